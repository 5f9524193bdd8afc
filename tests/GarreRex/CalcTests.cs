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

        private static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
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
        /// + (0.005, -0.005, 0.005, -0.005, 0.025).
        /// </summary>
        [Fact]
        public void LocalizationOnTabBerechnungFollowsTheHeightModelAndEachPointsUse()
        {
            string site = Path.Combine(Root, "obmeno-pilot-data", "current", "Baustelle", "Calc");
            if (Directory.Exists(site)) Directory.Delete(site, true);
            Directory.CreateDirectory(Path.Combine(site, "Lokalisierung"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex", "calc", "Messdaten.txt"), Path.Combine(site, "Lokalisierung", "Messdaten.txt"));

            Starten(new[] { "GarreRex.exe", "-V:\"/daten/Calc\"" }, f =>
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
                Func<OBMENO_xml> table = () => Feld<OBMENO_xml>(f, "m_table");
                double nan = double.NaN;

                // Loaded: Helmert over five points (the centre's error e shifts the fit by e/5).
                Assert.Equal(5, tabelle.Controls.OfType<PointItemControl>().Count());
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
            });
        }
    }
}
