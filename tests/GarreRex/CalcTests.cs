using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarreRex;
using Xunit;
using ePointAttributes = JaldaFen.ePointAttributes;

namespace ScientificComputing.Tests.GarreRexTests
{
    /// <summary>
    /// Job 9, the localization on tab Berechnung, and the rules it rests on: the Helmert fit, the
    /// height models, NMEA parsing, the site folders.
    /// </summary>
    [Collection("Forms")]
    public class CalcTests
    {
        /// <summary>GarreRex keeps one root per process: the start tests' SystemDrive.</summary>
        private static readonly string Root;

        static CalcTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarreRexStartTests).TypeHandle);
            Root = Util.SystemRoot;
        }

        /// <summary>A value as the window shows it (three decimals) is within 1.5 mm or 0.002° of the expected one.</summary>
        private static void Nah(double erwartet, string text)
        {
            double wert = double.Parse(text.Replace("°", "").Trim(), CultureInfo.InvariantCulture);
            Assert.True(Math.Abs(wert - erwartet) <= 0.0015, text + " expected " + erwartet);
        }

        /// <summary>
        /// Starts the program as the launcher does with -V: (no start hint), runs aktion on the shown
        /// main window and closes it; other windows are closed as they open.
        /// </summary>
        private static void Starten(string[] kommandozeile, Action<FRM_Lokalisierung> aktion)
        {
            List<Exception> fehler = new List<Exception>();
            ThreadExceptionEventHandler melden = (s, e) => fehler.Add(e.Exception);
            Application.ThreadException += melden;
            bool erledigt = false;
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => !(o is FRM_Lokalisierung)).ToArray()) o.Close();
                    FRM_Lokalisierung haupt = Application.OpenForms.OfType<FRM_Lokalisierung>().FirstOrDefault();
                    if (haupt == null || !haupt.Visible || erledigt) return;
                    erledigt = true;
                    try { aktion(haupt); }
                    catch (Exception ex) { fehler.Add(ex); }
                    haupt.Close();
                };
                t.Start();
                try { Program.Start(kommandozeile); }
                finally { Application.ThreadException -= melden; }
            }
            Assert.True(erledigt, "the main window was not shown");
            Assert.Empty(fehler);
        }

        /// <summary>
        /// Measured data made for the test (data/GarreRex/calc/Messdaten.txt): P1-P4 at the corners
        /// of a 100 m square (local E 950/1050, N 1950/2050), P5 at its centre (1000, 2000). Their
        /// WGS84 positions were computed (Krüger series) from the projected positions that GarreRex's
        /// UTM (divided by the point scale 0.9996 at 9°E) gives, rotated by -30° about the centre,
        /// so the localization is a rotation of 30° at scale 1. The local positions carry
        /// errors: P1-P4 a shear (E ± 0.01, N ∓ 0.01: no part of it is a shift, rotation or
        /// scale), P5 (0.030, 0.040). Heights: ellipsoidal = local + 47 + 0.0004 dE - 0.0002 dN
        /// + (0.005, -0.005, 0.005, -0.005, 0.025). P6 has only its measured position.
        /// </summary>
        [Fact]
        public void LocalizationOnTabBerechnungFollowsTheHeightModelAndEachPointsUse()
        {
            string site = Path.Combine(Root, "obmeno-pilot-data", "current", "Baustelle", "Calc");
            if (Directory.Exists(site)) Directory.Delete(site, true);
            Directory.CreateDirectory(Path.Combine(site, "Lokalisierung"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex", "calc", "Messdaten.txt"), Path.Combine(site, "Lokalisierung", "Messdaten.txt"));

            Starten(new[] { "OBMENO-Lokalisierung.exe", "-V:\"/daten/Calc\"" }, f =>
            {
                TabControl tabs = (TabControl)f.Controls.Find("TAB_Daten", true)[0];
                tabs.SelectedTab = (TabPage)f.Controls.Find("TAB_Berechnung", true)[0];
                Panel tabelle = (Panel)f.Controls.Find("panel7", true)[0];
                Func<string, PointItemControl> zeile = id => tabelle.Controls.OfType<PointItemControl>().Single(p => p.Id == id);
                string[] ids = { "P1", "P2", "P3", "P4", "P5" };
                Func<string, string> label = name => f.Controls.Find(name, true)[0].Text;
                Action<double[], Func<PointItemControl, string>> residuals = (expected, wert) =>
                {
                    for (int i = 0; i < ids.Length; i++)
                    {
                        string text = wert(zeile(ids[i]));
                        if (double.IsNaN(expected[i])) Assert.Equal("------", text);
                        else Nah(expected[i], text);
                    }
                };
                Func<OBMENO_xml> table = () => Fenster.Feld<OBMENO_xml>(f, "m_table");
                double nan = double.NaN;

                // Loaded: Helmert over five points (the centre's error e shifts the fit by e/5).
                Assert.Equal(6, tabelle.Controls.OfType<PointItemControl>().Count());
                // P6, measured without local position, got it from the localization: its true
                // position (1020, 1970) shifted with the fit by e/5, its height less 47.005.
                Punkte p6 = Fenster.Feld<List<Punkte>>(f, "listPunkte").Single(p => p.Bezeichnung == "P6");
                Nah(1020.006, p6.KoGelesen.X.ToString(CultureInfo.InvariantCulture));
                Nah(1970.008, p6.KoGelesen.Y.ToString(CultureInfo.InvariantCulture));
                Nah(400.0, p6.KoGelesen.Z.ToString(CultureInfo.InvariantCulture));
                Assert.Equal("------", zeile("P6").RestklaffenLage);
                Nah(30.0, label("LBL_RotationValue"));
                residuals(new[] { Math.Sqrt(0.00026), Math.Sqrt(0.00002), Math.Sqrt(0.00034), Math.Sqrt(0.00058), 0.040 }, p => p.RestklaffenLage);
                Nah(Math.Sqrt(0.0028 / 6), label("LBL_StandardAbweichung_Lage"));

                // Heights by the mean offset.
                ((RadioButton)f.Controls.Find("RB_Gemittelt", true)[0]).PerformClick();
                residuals(new[] { -0.010, 0.020, 0.010, -0.040, 0.020 }, p => p.RestklaffenHoehe);
                Assert.Equal(47.005, table().Vtranslation, 6);

                // Geoid plane: the tilt is taken out, the checkerboard pattern less P5's share stays.
                ((RadioButton)f.Controls.Find("RB_Flaeche", true)[0]).PerformClick();
                residuals(new[] { 0.000, -0.010, 0.000, -0.010, 0.020 }, p => p.RestklaffenHoehe);
                Assert.Equal(0.0004, table().E2, 6);
                Assert.Equal(-0.0002, table().E1, 6);

                // P5's height left out: the plane through the corners leaves ±0.005.
                ((CheckBox)zeile("P5").Controls.Find("CHK_Hoehe", false)[0]).Checked = false;
                residuals(new[] { 0.005, -0.005, 0.005, -0.005, nan }, p => p.RestklaffenHoehe);
                Assert.Equal(47.0, table().Vtranslation, 3);

                // P5's position left out: the shear alone remains, 0.01414 at each corner.
                ((CheckBox)zeile("P5").Controls.Find("CHK_Lage", false)[0]).Checked = false;
                residuals(new[] { 0.01414, 0.01414, 0.01414, 0.01414, nan }, p => p.RestklaffenLage);
                Nah(0.01414, label("LBL_StandardAbweichung_Lage"));
                Nah(30.0, label("LBL_RotationValue"));

                // Back to the mean offset, still without P5's height.
                ((RadioButton)f.Controls.Find("RB_Gemittelt", true)[0]).PerformClick();
                residuals(new[] { -0.005, 0.025, 0.015, -0.035, nan }, p => p.RestklaffenHoehe);
                Assert.Equal(47.0, table().Vtranslation, 6);
                // The warning limit is 3 cm: the position residuals (0.014) stay below it, P4's height (0.035) not.
                f.LokalisierungsWerteSetzen();
                Assert.False(table().Meldung_Abweichung_Lage);
                Assert.True(table().Meldung_Abweichung_Hoehe);

                // P1's position left out too: as the first point it stays in the protocol's list, with its height residual.
                ((CheckBox)zeile("P1").Controls.Find("CHK_Lage", false)[0]).Checked = false;
                Assert.Equal(-0.005, Fenster.Feld<List<sMeasuredPoint>>(f, "ListMeasuredPoints").Single(m => m.Id == "P1").DeviationHeight, 3);
            });
            // Parameter.xml now names the site: later starts of other tests don't open it.
            Directory.Delete(site, true);
        }

        /// <summary>
        /// The fit on four points of a square (column 0, column 1) mapped by a known similarity:
        /// scale 1.0002, rotation -30° (folded to 330°), shifts 500 and -300. With the scale adapted
        /// the fit is exact and its parameters transform further points; with the scale set to 1
        /// the scale is only reported and each corner keeps 0.0002 × 70.71 m = 0.01414 m.
        /// </summary>
        [Fact]
        public void HelmertFitRecoversAKnownSimilarityWithTheScaleAdaptedOrSetToOne()
        {
            double s = 1.0002, phi = -30 * Math.PI / 180, a = s * Math.Cos(phi), o = s * Math.Sin(phi);
            double[,] global = { { 950, 1950 }, { 1050, 1950 }, { 1050, 2050 }, { 950, 2050 } };
            double[,] lokal = new double[4, 2];
            for (int i = 0; i < 4; i++)
            {
                lokal[i, 0] = 500 + a * global[i, 0] + o * global[i, 1];
                lokal[i, 1] = -300 + a * global[i, 1] - o * global[i, 0];
            }
            double[] neu = { 1200, 1900 };
            double[] erwartet = { 500 + a * 1200 + o * 1900, -300 + a * 1900 - o * 1200 };

            foreach (bool anpassen in new[] { true, false })
            {
                double sx = 0, rotation = 0, x0 = 0, y0 = 0, A = 0, O = 0, M = 0;
                double[] kx = null, ky = null, klaffen = new double[4], pN = new double[2];
                Helmert2d_Transformation.SetNrOfPoints(4);
                Helmert2d_Transformation.MassstabAnpassen = anpassen;
                Assert.True(Helmert2d_Transformation.Global_Local_Helmert2d_Transformation(global, lokal, neu, ref sx, ref rotation, ref kx, ref ky, ref klaffen, ref pN, ref x0, ref y0, ref A, ref O, ref M));
                Assert.Equal(330.0, rotation, 9);
                if (anpassen)
                {
                    Assert.Equal(a, A, 12);
                    Assert.Equal(o, O, 12);
                    Assert.Equal(1.0, M, 12);
                    Assert.Equal(500.0, y0, 6);
                    Assert.Equal(-300.0, x0, 6);
                    Assert.All(klaffen, k => Assert.Equal(0.0, k, 6));
                    Assert.Equal(0.0, sx, 6);
                    Assert.Equal(erwartet[0], pN[0], 6);
                    Assert.Equal(erwartet[1], pN[1], 6);
                    double[] weiter = new double[2];
                    Helmert2d_Transformation.Global_Local_Helmert2d_Transform(neu, ref weiter);
                    Assert.Equal(erwartet, weiter, new Toleranz(1e-6));
                }
                else
                {
                    Assert.Equal(Math.Cos(phi), A, 12);
                    Assert.Equal(Math.Sin(phi), O, 12);
                    Assert.Equal(s, M, 12);
                    Assert.All(klaffen, k => Assert.Equal(0.0002 * Math.Sqrt(5000), k, 6));
                    Assert.Equal(0.0002 * Math.Sqrt(5000), sx, 6);
                }
            }
        }

        private class Toleranz : IEqualityComparer<double>
        {
            private readonly double d;
            public Toleranz(double d) { this.d = d; }
            public bool Equals(double x, double y) { return Math.Abs(x - y) <= d; }
            public int GetHashCode(double x) { return 0; }
        }

        private static LocEntry Punkt(string name, double e, double n, double hLokal, double hEllipsoid, bool lage, bool hoehe)
        {
            LocEntry le = new LocEntry(name);
            Action<ePointAttributes, string> setzen = (attr, wert) => Array.Find(le.PointAttrs, v => v.Name == attr.ToString()).Value = wert;
            setzen(ePointAttributes.Local_X, e.ToString("R", CultureInfo.InvariantCulture));
            setzen(ePointAttributes.Local_Y, n.ToString("R", CultureInfo.InvariantCulture));
            setzen(ePointAttributes.Local_Z, hLokal.ToString("R", CultureInfo.InvariantCulture));
            setzen(ePointAttributes.Ellipsoid_Elv, hEllipsoid.ToString("R", CultureInfo.InvariantCulture));
            setzen(ePointAttributes.Use_Horizontal, lage ? "Yes" : "No");
            setzen(ePointAttributes.Use_Vertical, hoehe ? "Yes" : "No");
            return le;
        }

        /// <summary>
        /// The geoid plane is centred on the position points (P1-P3) but fitted to the height points
        /// (P2-P5, P4 and P5 without position): undulation 47 + 0.0004 dE - 0.0002 dN exactly. The
        /// stored centre, slopes and shift give the undulation anywhere as JaldaFen reads them:
        /// Vtranslation + E1 (N - COG_X) + E2 (E - COG_Y).
        /// </summary>
        [Fact]
        public void GeoidPlaneStoredForAPointSetPredictsTheUndulationElsewhere()
        {
            Func<double, double, double> undulation = (e, n) => 47 + 0.0004 * (e - 1000) - 0.0002 * (n - 2000);
            double[,] p = { { 950, 1950 }, { 1050, 1950 }, { 1050, 2080 }, { 900, 2100 }, { 1120, 1990 } };
            LocPoints lps = new LocPoints("Lokalisierung");
            for (int i = 0; i < 5; i++)
                lps.Points.Add(Punkt("P" + (i + 1), p[i, 0], p[i, 1], 400 + i, 400 + i + undulation(p[i, 0], p[i, 1]), i < 3, i > 0));
            GlobalLocal.setTable(new OBMENO_xml(lps));

            sGeoidPlane ebene = GlobalLocal.GeoidPlaneParams();
            double shift = GlobalLocal.AllGeoidPlaneParameters.vtranslation;
            Assert.Equal((1950 + 1950 + 2080) / 3.0, ebene.COG_X, 9);
            Assert.Equal((950 + 1050 + 1050) / 3.0, ebene.COG_Y, 9);
            Assert.Equal(undulation(1700, 500), shift + ebene.E1 * (500 - ebene.COG_X) + ebene.E2 * (1700 - ebene.COG_Y), 6);
            Assert.All(GlobalLocal.AllGeoidPlaneParameters.v, v => Assert.Equal(0.0, v, 9));
        }

        /// <summary>
        /// GGA, GST and GMP as GarreRex reads them on a German system: numbers with a decimal point,
        /// signs from the hemisphere letters, fields a receiver may leave empty, sentences too short
        /// or unreadable (the fallbacks the reader compares against).
        /// </summary>
        [Fact]
        public void NmeaSentencesParseOnAGermanSystem()
        {
            CultureInfo vorher = CultureInfo.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                ParseNMEA.GPGGA_Data gga = ParseNMEA.ParseGGA("$GNGGA,101346.00,4807.0381,S,01131.0002,W,4,12,0.8,545.4,M,46.9,M,1.2,0007*5A");
                Assert.Equal(new TimeSpan(10, 13, 46), gga.Dt.TimeOfDay);
                Assert.Equal(-4807.0381, gga.Latitude, 9);
                Assert.Equal(-1131.0002, gga.Longitude, 9);
                Assert.Equal(ParseNMEA.e_GPPPM_POSITION_TYPE.RTK_Fixed, gga.PositionType);
                Assert.Equal(12, gga.SatelliteCount);
                Assert.Equal(545.4, gga.Altitude, 9);
                Assert.Equal(46.9, gga.GeoidalSeparation, 9);
                Assert.Equal(1.2, gga.correctionAge, 9);
                Assert.Equal("0007", gga.BaseStationId);

                gga = ParseNMEA.ParseGGA("$GPGGA,101346.123,4807.0381,N,01131.0002,E,5,9,1.1,545.4,M,,M,,*6B");
                Assert.Equal(123, gga.Dt.Millisecond);
                Assert.Equal(4807.0381, gga.Latitude, 9);
                Assert.Equal(ParseNMEA.e_GPPPM_POSITION_TYPE.RTK_Float, gga.PositionType);
                Assert.Equal(0.0, gga.GeoidalSeparation);
                Assert.True(double.IsNaN(gga.correctionAge));

                Assert.True(ParseNMEA.GPGGA_IsEqual(ParseNMEA.badGGA, ParseNMEA.ParseGGA("$GPGGA,101346.00,4807.0381,N,01131.0002,E,1,5*41")));
                Assert.True(ParseNMEA.GPGGA_IsEqual(ParseNMEA.nullGGA, ParseNMEA.ParseGGA("$GPGGA,101346.00,,,,,0,0,,,M,,M,,*66")));

                ParseNMEA.GPGST_Data gst = ParseNMEA.ParseWildcardGST("$GNGST,101346.00,1.6,1.4,0.9,331.1,0.012,0.016,0.025*69");
                Assert.Equal(101346.0, gst.UTC_Time, 9);
                Assert.Equal(331.1, gst.orient_major, 9);
                Assert.Equal(0.012, gst.sdev_latitude, 9);
                Assert.Equal(0.016, gst.sdev_longitude, 9);
                Assert.Equal(0.02, gst.sdev_horizontal, 9);
                Assert.Equal(0.025, gst.sdev_vertical, 9);
                gst = ParseNMEA.ParseWildcardGST("$GPGST,101346.00,,,,,0.012,0.016,0.025*69");
                Assert.Equal(0.0, gst.RMS_Value);
                Assert.Equal(0.02, gst.sdev_horizontal, 9);
                Assert.True(ParseNMEA.GPGST_IsEqual(ParseNMEA.nullGST, ParseNMEA.ParseWildcardGST("$GNGST,101346.00,1.6,1.4,0.9,331.1,0.012,0.016,0.025")));
                Assert.True(ParseNMEA.GPGST_IsEqual(ParseNMEA.nullGST, ParseNMEA.ParseWildcardGST("$GNGST,101346.00,1.6")));

                ParseNMEA.GPGMP_Data gmp = ParseNMEA.ParseGMP("$GNGMP,101346.00,UTM,32U,5372812.345,500000.123,R,12,0.8,545.4,46.9,1.2,0000*5A");
                Assert.Equal(5372812.345, gmp.Hochwert, 9);
                Assert.Equal(500000.123, gmp.Rechtswert, 9);
                Assert.Equal(545.4, gmp.Altitude, 9);
                Assert.Equal(ParseNMEA.nullGMP.Hochwert, ParseNMEA.ParseGMP("$GNGMP,101346.00,UTM").Hochwert);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = vorher;
            }
        }

        /// <summary>
        /// What the main window makes of the rover's sentences south and west of the equator and
        /// Greenwich (GSA and GSV pass by unread): the position shown (RoverGPS) and, while a
        /// point is measured, the sample a good GST takes, in signed decimal degrees.
        /// </summary>
        [Fact]
        public void RoverSentencesSouthAndWestGiveSignedDegrees()
        {
            using (FRM_Lokalisierung f = Program.Hauptfenster(new[] { "OBMENO-Lokalisierung.exe" }))
            {
                typeof(FRM_Lokalisierung).GetField("Messen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, true);
                // The accuracy shown goes to its text box by BeginInvoke: it needs its window.
                Assert.NotEqual(IntPtr.Zero, f.Controls.Find("TXT_Long_Abweichung", true)[0].Handle);
                byte[] nmea = System.Text.Encoding.ASCII.GetBytes(
                    "$GNGGA,101346.00,4807.0381,S,01131.0002,W,4,12,0.8,545.4,M,46.9,M,1.2,0007*5A\r\n" +
                    "$GPGSA,A,3,02,05,12,15,18,25,29,,,,,,1.6,0.8,1.4*3A\r\n" +
                    "$GPGSV,2,1,08,02,45,123,44,05,30,210,41,12,62,080,47,15,12,300,35*7B\r\n" +
                    "$GNGST,101346.00,1.6,1.4,0.9,331.1,0.012,0.016,0.025*69\r\n$");
                typeof(FRM_Lokalisierung).GetMethod("TcpReadCallback", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { nmea, nmea.Length });

                aldenor.GEO.Point3D rover = Fenster.Feld<aldenor.GEO.Point3D>(f, "RoverGPS");
                Assert.Equal(-(48 + 7.0381 / 60), rover.X, 9);
                Assert.Equal(-(11 + 31.0002 / 60), rover.Y, 9);
                Assert.Equal(1, Fenster.Feld<int>(f, "intGemachteMessung"));
                Assert.Equal(-(48 + 7.0381 / 60), Fenster.Feld<double>(f, "dblLatitudeSchnitt"), 9);
                Assert.Equal(-(11 + 31.0002 / 60), Fenster.Feld<double>(f, "dblLongitudeSchnitt"), 9);
            }
        }

        /// <summary>
        /// A site's folders as opening it makes them: Baustelle/&lt;site&gt;/Lokalisierung with its
        /// LocBackup under the root; .loc files left in the folder go to LocBackup, replacing an
        /// older copy of the same name. No site: no folder.
        /// </summary>
        [Fact]
        public void SiteFoldersAreMadeAndOldLocFilesGoToTheBackup()
        {
            string ordner = Path.Combine(Root, "obmeno-pilot-data", "current", "Baustelle", "Ordner", "Lokalisierung");
            if (Directory.Exists(Path.GetDirectoryName(ordner))) Directory.Delete(Path.GetDirectoryName(ordner), true);
            string msg;
            StorageDir dir = new StorageDir("", "Ordner", out msg);
            Assert.Equal("", msg);
            Assert.Equal("", dir.Locality);
            Assert.Equal(ordner, dir.ConstructionSitePath);
            Assert.True(Directory.Exists(Path.Combine(ordner, "LocBackup")));

            File.WriteAllText(Path.Combine(ordner, "LocBackup", "a.loc"), "alt");
            File.WriteAllText(Path.Combine(ordner, "a.loc"), "neu");
            File.WriteAllText(Path.Combine(ordner, "b.loc"), "b");
            dir = new StorageDir("Ort", "Ordner", out msg);
            Assert.Equal("Ort", dir.Locality);
            Assert.Empty(Directory.GetFiles(ordner, "*.loc"));
            Assert.Equal("neu", File.ReadAllText(Path.Combine(ordner, "LocBackup", "a.loc")));
            Assert.True(File.Exists(Path.Combine(ordner, "LocBackup", "b.loc")));

            dir = new StorageDir("Ort", "", out msg);
            Assert.Null(dir.ConstructionSitePath);
        }
    }
}
