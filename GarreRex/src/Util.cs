/*
 * Static helpers for a surveying program: significant-digit rounding, reading the build time from
 * the calling assembly's PE header, logging Helmert parameters and point coordinates, recursive
 * directory copying with an error dialog, and a transverse Mercator (UTM-style) projection. The
 * projection keeps its ellipsoid constants and scale in static fields, so InitProjection must run
 * before lbh2utm2. The scale found by the first conversion with nonzero coordinates is reused for
 * later conversions until InitProjection is called again.
 */
using System;
using PointDouble = JaldaFen.PointDouble;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using obmeno.Util;

using LanraVex;



namespace GarreRex
{

    public static class Util
    {
        /// <summary>
        /// The system drive's root that holds obmeno-pilot-data: "C:\" on Windows; runs elsewhere
        /// set SystemDrive to a folder of their own.
        /// </summary>
        public static readonly string SystemRoot = Environment.GetEnvironmentVariable("SystemDrive") + Path.DirectorySeparatorChar;

        /// <summary>
        /// The Win32 Beep call takes a frequency in hertz and a duration in milliseconds.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern Boolean Beep(Int32 Frequenz, Int32 Dauer);

        #region Math utility functions

        /// <summary>
        /// Keeps nFractDigits+1 significant digits: 12345.678 with 2 gives power 10000, 1.23, then
        /// 12300. Zero gives zero; a negative number takes its power from its magnitude.
        /// </summary>
        public static Double RoundDouble(Int32 nFractDigits, Double numToConvert)
        {
            // Without this check Log10(0) would give negative infinity, power would become 0, and
            // the division would give NaN.
            if (numToConvert == 0.0)
            {
                return 0.0;
            }
            // For small values the power is fractional: 0.00456 with 1 gives Log10 ≈ -2.34, floor
            // -3, power 0.001, then 4.56 rounds to 4.6, giving 0.0046. Math.Round without a mode
            // rounds midpoints to even.
            Double power = Math.Pow(10, (int)Math.Floor(Math.Log10(Math.Abs(numToConvert))));
            Double firstRound = Math.Round(numToConvert / power, nFractDigits);
            return firstRound * power;
        }

        #endregion

        /// <summary>
        /// GetCallingAssembly names the assembly of the method that calls this, not necessarily the
        /// one holding Util, so the timestamp belongs to the caller's file.
        /// </summary>
        public static DateTime RetrieveLinkerTimestamp()
        {
            string filePath = System.Reflection.Assembly.GetCallingAssembly().Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            byte[] b = new byte[2048];
            System.IO.Stream s = null;

            try
            {
                s = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                s.Read(b, 0, 2048);
            }
            finally
            {
                // The finally block closes the file even when Read throws.
                if (s != null)
                {
                    s.Close();
                }
            }
            // In the PE format, offset 60 holds the position of the PE header, and the linker's
            // TimeDateStamp lies 8 bytes into that header as seconds since 1970 UTC.
            int i = System.BitConverter.ToInt32(b, c_PeHeaderOffset);
            int secondsSince1970 = System.BitConverter.ToInt32(b, i + c_LinkerTimestampOffset);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(secondsSince1970);
            // Only the whole-hour part of the local UTC offset is added, so any minutes in the
            // offset are not applied.
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);
            return dt;
        }

        /// <summary>
        /// Writes unconditionally, unlike Loggen: a VOR or NACH header chosen by VorBerechnung, the
        /// four Helmert parameters, then for each point its name, KoGemessen as global XYZ,
        /// KoGelesen as local XYZ and its Gemessen value.
        /// </summary>
        public static void TabelleLog(List<Punkte> Punktliste, double helmertX0,double  helmertY0,double helmertA, double helmertO, bool VorBerechnung)
        {
            if(VorBerechnung) 
                Logger.writeToLogFile("VOR  Berechnung");
            else
               Logger.writeToLogFile("NACH Berechnung");

            Logger.writeToLogFile("Helmert X0 : " + helmertX0.ToString());
            Logger.writeToLogFile("Helmert Y0 : " + helmertY0.ToString());
            Logger.writeToLogFile("Helmert A  : " + helmertA.ToString()); 
            Logger.writeToLogFile("Helmert O  : " + helmertO.ToString()); 

            foreach (Punkte Punkt in Punktliste)
            {
                Logger.writeToLogFile("Name     : " + Punkt.Bezeichnung);
                Logger.writeToLogFile("global X : " + Punkt.KoGemessen.X.ToString());
                Logger.writeToLogFile("global Y : " + Punkt.KoGemessen.Y.ToString());
                Logger.writeToLogFile("global Z : " + Punkt.KoGemessen.Z.ToString());

                Logger.writeToLogFile("lokal  X : " + Punkt.KoGelesen.X.ToString());
                Logger.writeToLogFile("lokal  Y : " + Punkt.KoGelesen.Y.ToString());
                Logger.writeToLogFile("lokal  Z : " + Punkt.KoGelesen.Z.ToString());

                Logger.writeToLogFile("gemessen : " + Punkt.Gemessen.ToString());



            }


        }


        public static void Loggen(String Meldung)
        {
            // The program parameter is read on every call, so logging can be switched on or off
            // while the program runs.
            if (Maincontroller.getInstance.ProgrammParameter.Loggen)
                Logger.writeToLogFile(Meldung);

        }



    }


    public static class DirectoryUtil
    {

        /// <summary>
        /// Rekursives Kopieren eines Verzeichnisses als Rekursiver Aufruf
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        public static void DirectoryCopy(string sourceDirName, string destDirName,
            bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                // A missing source shows a modal error dialog and returns without copying or
                // throwing, so the caller cannot tell that nothing was copied.
                using (ObmenoMessageBox TypeForm = new ObmenoMessageBox(MsgTitle.Fehler, ButLayout.ok, "Verzeichnis " + sourceDirName + " nicht vorhanden oder nicht lesbar!" + "\r\n", new Point(0, 0), new Size(720, 560)))
                {

                    if (TypeForm.ShowDialog() == DialogResult.OK)
                    {
                        TypeForm.Dispose();
                        return;
                    }
                }
                // Reached when the dialog closes with any result other than OK; both paths end the
                // copy.
                return;
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                // CreateDirectory also creates any missing parent folders of the destination.
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Overwrite is true, so files already present in the destination are replaced.
                file.CopyTo(temppath, true);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                // Recursion uses the subdirectory list read before anything was copied and passes
                // copySubDirs on, so the whole tree is copied depth-first.
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
    }//DirectoryUtil


    internal static class UTM_Projection
	{
		/// <summary>
		/// cL0 is the central meridian in radians, because it is subtracted from a longitude
		/// already divided by RHO. ce2 is the squared first eccentricity, cA the semi-major axis,
		/// cm0 the scale on the central meridian, and cE0 to cE6 the meridian arc coefficients.
		/// </summary>
		private static double cL0;
		private static double ce2;
		private static double cA;
		private static double cm0;
		private static double cc;
		private static double cE0;
		private static double cE2;
		private static double cE4;
		private static double cE6;

        
		/// <summary>
		/// Degrees per radian (180/π), used to turn input degrees into radians and meridian
		/// convergence back into degrees.
		/// </summary>
		private static readonly double RHO = 57.29577951308232;
        static double m_massstab = 1.0;

        /// <summary>
        /// False until a conversion with nonzero longitude and latitude has stored its point scale
        /// in m_massstab.
        /// </summary>
        static bool m_massstab_alreadyDefined = false;

        public static double Massstabproj
        {
            get { return m_massstab; }
            // A value set here is replaced by the next qualifying conversion while
            // m_massstab_alreadyDefined is false.
            set { m_massstab = value; }
        }
	
		
		public static void InitProjection(double L0, double e2, double A, double m0)
		{
          
            cL0 = L0;
			ce2 = e2;
			cA = A;
			cm0 = m0;
			// cc is the polar radius of curvature a/√(1−e²); num is the squared second
			// eccentricity e²/(1−e²), the variable of the arc-length series below.
			cc = A / Math.Sqrt(1d - e2);
			double num = e2 / (1d - e2);
			double num2 = Math.Sqrt(num);
			double num3 = Math.Pow(num, 2d);
			double num4 = Math.Pow(num, 3d);
			double num5 = Math.Pow(num, 4d);
			cE0 = cc * (1d - 0.75 * num + 0.703125 * num3 - 0.68359375 * num4 + (0.672912597656250 * (double)num5));
			cE2 = cc * (-0.375 * (double)Math.Pow(num2, 2d) + 0.468750 * num3 - 0.512695312500000 * num4 + 0.538330078125000 * num5);
			cE4 = cc * (0.058593750 * num3 - 0.102539062500000 * num4 + 0.134582519531250 * num5);
			cE6 = cc * (-0.011393229166666666 * num4 + 0.025634765625 * (double)num5);

            
            // Clearing the flag makes the next qualifying conversion take its scale from the new
            // ellipsoid.
            m_massstab_alreadyDefined = false;

        }


		/// <summary>
		/// Series expansion in the longitude difference ΔL = L − L0: X (northing) is m0 times the
		/// meridian arc plus even powers of ΔL, and Y (easting offset) uses odd powers. num6 is the
		/// transverse radius of curvature. m returns the point scale and merconv the meridian
		/// convergence in degrees.
		/// </summary>
		private static PointDouble KonformeKoordinaten(double L, double B, double L0, double E_2, double a, double m0, ref double m, ref double merconv)
		{
			double num = Math.Cos(B);
			double num2 = Math.Sin(B);
			double num3 = Math.Tan(B);
			double num4 = a / Math.Sqrt(1d - E_2);
			double num5 = E_2 / (1d - E_2) * Math.Pow(num, 2d);
			double num6 = num4 / Math.Sqrt(1d + num5);
			double num7 = m0 * num6 * num;
			double num8 = m0 / 6d * num6 * Math.Pow(num, 3d) * (1d - Math.Pow(num3, 2d) + num5);
			double num9 = m0 / 120d * num6 * Math.Pow(num, 5d) * (5d - 18d * Math.Pow(num3, 2d) + Math.Pow(num3, 4d) + num5 * (14d - 58d * Math.Pow(num3, 2d)));
			double num10 = m0 / 2d * num6 * Math.Pow(num, 2d) * num3;
			double num11 = m0 / 24d * num6 * Math.Pow(num, 4d) * num3 * (5d - Math.Pow(num3, 2d) + 9d * num5);
			double num12 = m0 / 720d * num6 * Math.Pow(num, 6d) * num3 * (61d - 58d * Math.Pow(num3, 2d) + Math.Pow(num3, 4d));
			// Meridianbogenlaenge2 uses the static coefficients from InitProjection and not its e
			// and a arguments, so E_2 and a must match that call.
			double num13 = Meridianbogenlaenge2(B, Math.Sqrt(E_2), a);
			double num14 = L - L0;
			PointDouble result = new PointDouble();
			result.X = m0 * num13 + num10 * Math.Pow(num14, 2d) + num11 * Math.Pow(num14, 4d) + num12 * Math.Pow(num14, 6d);
			result.Y = num7 * num14 + num8 * Math.Pow(num14, 3d) + num9 * Math.Pow(num14, 5d);
			double num15 = m0 / 2d * Math.Pow(num, 2d) * (1d + num5);
			double num16 = m0 / 24d * Math.Pow(num, 4d) * (5d - 4d * Math.Pow(num3, 2d) + num5 * (14d - 28d * Math.Pow(num3, 2d)));
			// On the central meridian ΔL is 0, so m equals m0; the scale grows with the square of
			// ΔL.
			m = m0 + num15 * Math.Pow(num14, 2d) + num16 * Math.Pow(num14, 4d);
			double num17 = num * num3;
			merconv = num17 * num14 * RHO;
			return result;
		}


		/// <summary>
		/// Meridian arc length from the equator to latitude B in radians, as a sine series in 2B,
		/// 4B and 6B.
		/// </summary>
		private static double Meridianbogenlaenge2(double B, double e, double a)
		{
			return cE0 * B + cE2 * (double)Math.Sin(2d * B) + cE4 * (double)Math.Sin(4d * B) + cE6 * (double)Math.Sin(6d * B);
		}


		/// <summary>
		/// Lin and Bin are in degrees. massstab always receives the scale in use, and merconv
		/// receives the convergence from KonformeKoordinaten.
		/// </summary>
		public static PointDouble lbh2utm2(double Zone, double Lin, double Bin, ref double merconv, ref double massstab)
		{
			double L = Lin / RHO;
			double B = Bin / RHO;
			double m = 0d;
			PointDouble pointDouble = KonformeKoordinaten(L, B, cL0, ce2, cA, cm0, ref m, ref merconv);
            
            if (!m_massstab_alreadyDefined)
            {
                // A point with zero longitude or zero latitude never fixes the scale, so a later
                // point will.
                if (Lin != 0 && Bin!=0)
                {
                    m_massstab = m;
                    massstab = m;
                    m_massstab_alreadyDefined = true;
                }
            }
			// Rechtswert
			double num = ((double)pointDouble.Y + 500000.0) / m_massstab;
			double num2 = 0d;
			
            // Hochwert
            if (pointDouble.X < 0.0)
			{
				// Southern latitudes give a negative northing, so a false northing of 10,000,000
				// keeps it positive before scaling.
				num2 = ((double)pointDouble.X + (1.0E+7d)) / m_massstab;
			}
			else
			{
				num2 = (double)pointDouble.X / m_massstab;
			}					
			massstab = m_massstab;
			// The axes are swapped against KonformeKoordinaten: here X holds the easting and Y the
			// northing.
			PointDouble result = new PointDouble();
			result.X = num;
			result.Y = num2;
			return result;
		}

	}
}
