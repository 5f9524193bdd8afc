using System;
using System.IO;
using System.Text;

namespace DorraNix
{
    /// <summary>Delegate of the GGA timer: sends the rover's GGA to the caster.</summary>
    public delegate void Gga_Send_delegate();

    /// <summary>DorraNix's logs, processing state, password coding and the HiTarget GGA quality.</summary>
    public static class Util
    {
        /// <summary>The drive that holds obmeno-pilot-data: SystemDrive (C: on Windows) and a separator.</summary>
        public static string Root = Environment.GetEnvironmentVariable("SystemDrive") + Path.DirectorySeparatorChar;

        /// <summary>DorraNix's folder under obmeno-pilot-data (profiles; logs in its Log folder).</summary>
        public static string Verzeichnis
        {
            get { return Path.Combine(Root, "obmeno-pilot-data", "OBMENO-Korrekturdaten"); }
        }

        public static string LogVerzeichnis
        {
            get { return Path.Combine(Verzeichnis, "Log"); }
        }

        /// <summary>State of the exchange with a program that hands in GGA and takes the corrections.</summary>
        public static volatile Kommunikation.eProcessingState ProcessingState = Kommunikation.eProcessingState.None;

        private static readonly object sperre = new object();

        public static void LoggerNTRIP(string Text) { Schreiben("NTRIPLog.txt", Text); }
        public static void LoggerGGA(string Text) { Schreiben("GGALog.txt", Text); }
        public static void LoggerRover(string Text) { Schreiben("RoverLog.txt", Text); }
        public static void LoggerTest(string Text) { Schreiben("TestLog.txt", Text); }

        private static void Schreiben(string Datei, string Text)
        {
            lock (sperre)
            {
                try
                {
                    Directory.CreateDirectory(LogVerzeichnis);
                    File.AppendAllText(Path.Combine(LogVerzeichnis, Datei), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + Text + Environment.NewLine);
                }
                catch (Exception) { }   // a log that cannot be written stops no transfer
            }
        }

        /// <summary>Codes a password for the profile file (not readable at a glance).</summary>
        public static string pwdKodieren(string Passwort)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Passwort ?? string.Empty));
        }

        /// <summary>Turns a password coded by pwdKodieren back.</summary>
        public static string pwdDekodieren(string Kodiert)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(Kodiert ?? string.Empty));
        }

        /// <summary>
        /// A HiTarget rover reports its RTK state in the GGA quality field; the caster is given the
        /// position as a plain GPS fix (quality 1), with the checksum made anew. Other sentences,
        /// and GGA without a fix (quality 0), stay as they are.
        /// </summary>
        public static void HITarget_GPS_Quali()
        {
            string gga = Connector.Daten.GGAvonRover;
            if (string.IsNullOrEmpty(gga) || !gga.StartsWith("$") || !gga.Substring(3).StartsWith("GGA")) return;
            int stern = gga.IndexOf('*');
            string[] felder = (stern < 0 ? gga : gga.Substring(0, stern)).Split(',');
            if (felder.Length < 7 || felder[6] == "" || felder[6] == "0" || felder[6] == "1") return;
            felder[6] = "1";
            string satz = string.Join(",", felder);
            byte summe = 0;
            for (int i = 1; i < satz.Length; i++) summe ^= (byte)satz[i];
            Connector.Daten.GGAvonRover = satz + "*" + summe.ToString("X2");
        }
    }
}
