using System;
using System.Windows.Forms;

namespace JaldaFen
{
    /// <summary>
    /// Delegate for Nmea message processing routines. 
    /// </summary>
    public delegate bool ResultProcess_delegate(byte[] buffer, int buflen);
    
    /// <summary>
    /// Stellt nützliche Funktionen zur verfügung
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The system drive's root ("C:\" on Windows), under which the obmeno-pilot-data folder lies.
        /// </summary>
        internal static readonly string SystemRoot = Environment.GetEnvironmentVariable("SystemDrive") + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// Rundet ein Double auf die gewünschte Anzahl an Nachkommastellen
        /// </summary>
        public static double RoundDouble(int nFractDigits, double numToConvert)
        {

            // Rounds to significant digits, not decimal places: 1234.5 with 2 digits gives order
            // 1000, round(1.2345, 2) = 1.23, and the result is 1230. Zero input returns zero;
            // negative input takes its order from its magnitude.
            if (numToConvert == 0.0)
                return 0.0;
            double _order = Math.Pow(10.0, (int)Math.Floor(Math.Log10(Math.Abs(numToConvert))));

            double tempd = Math.Round(numToConvert / _order, nFractDigits);
            return tempd * _order;
        }


    }
}
