using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarreRex;
using Xunit;

namespace ScientificComputing.Tests.GarreRexTests
{
    /// <summary>
    /// GarreRex's start (Program): the launcher's options reach the main window, the window opens
    /// with its four tabs and closes, and Parameter.xml written on close is read on the next start.
    /// </summary>
    [Collection("Forms")]
    public class GarreRexStartTests
    {
        /// <summary>GarreRex keeps its root for the whole process: one SystemDrive for all its tests.</summary>
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "GarreRex_" + Guid.NewGuid().ToString("N"));

        static GarreRexStartTests()
        {
            Environment.SetEnvironmentVariable("SystemDrive", Root);
            Directory.CreateDirectory(Root);
        }

        /// <summary>The TCP rover Rover1 (data/GarreRex/Rover1) under the rovers of GarreRex's root.</summary>
        internal static void Rover1Anlegen()
        {
            string roverDir = Path.Combine(Root, "obmeno-pilot-data", "current", "Maschine", "Rover", "Rover1");
            Directory.CreateDirectory(roverDir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex", "Rover1", "Rover.xml"), Path.Combine(roverDir, "Rover.xml"), true);
        }

        [Fact]
        public void StartOptionsReachTheMainWindow()
        {
            Rover1Anlegen();

            string[] kommandozeile = { "OBMENO-Lokalisierung.exe", "-V:\"/daten/BV-0815\"", "-K:\"/daten/punkte.kxl\"", "-R:Rover1", "-P:COM7;true", "-S:1.8" };
            using (FRM_Lokalisierung f = Program.Hauptfenster(kommandozeile))
            {
                Assert.True(Fenster.Feld<bool>(f, "StartVonExtern"));
                Assert.Equal("BV-0815", Fenster.Feld<string>(f, "Baustelle"));
                Assert.Equal("/daten/punkte.kxl", Fenster.Feld<string>(f, "StartParameterPunkte"));
                Assert.Equal("COM7", Fenster.Feld<string>(f, "SERIAL_PORT"));
                Assert.True(Fenster.Feld<bool>(f, "Korrekturdaten"));
                Assert.Equal("1.800", Fenster.Control<TextBox>(f, "TXT_Stab").Text);
                Assert.Equal(1.8, Fenster.Feld<double>(f, "dblStabLaenge"), 6);
                // -R: the rover's file was read (its APC and network address are shown).
                Assert.Equal("Rover1", Fenster.Control<Label>(f, "LBL_SelectedRover").Text);
                Assert.Equal("0.058", Fenster.Control<Label>(f, "LBL_ApcValue").Text);
                Assert.Equal("127.0.0.1", Fenster.Control<TextBox>(f, "TXT_Box_IpAddress").Text);
            }
            // A serial port on this host is a path.
            Assert.Equal("/dev/ttyUSB0", ParseArgs.ParseArguments(new[] { "OBMENO-Lokalisierung.exe", "-P:/dev/ttyUSB0;true" }).comport);
        }

        [Fact]
        public void TcpRoverAndPlanOfTheStartAreShownInTheWindow()
        {
            Rover1Anlegen();
            string plan = Path.Combine(Root, "Plan.dxf");
            File.WriteAllText(plan, "");
            Starten(f =>
            {
                // the network address lies in front of the serial port list
                TextBox ip = Fenster.Control<TextBox>(f, "TXT_Box_IpAddress");
                Assert.True(ip.Parent.Controls.GetChildIndex(ip) < ip.Parent.Controls.GetChildIndex(Fenster.Control<ComboBox>(f, "Combo_comports")));
                Assert.Equal("Plan.dxf", Fenster.Control<TextBox>(f, "TXTbox_Map").Text);
            }, "-R:Rover1", "-D:\"" + plan + "\"");
        }

        /// <summary>
        /// Runs the program as Main does; aktion gets the main window once it is shown and the
        /// start hint is closed. Other windows are closed; an exception in the window fails the test.
        /// </summary>
        private static void Starten(Action<FRM_Lokalisierung> aktion, params string[] optionen)
        {
            List<Exception> fehler = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler melden = (s, e) => fehler.Add(e.Exception);
            Application.ThreadException += melden;
            bool hinweisGeschlossen = false, erledigt = false;
            int ticks = 0;
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    ticks++;
                    Form[] offen = Application.OpenForms.Cast<Form>().ToArray();
                    FRM_Lokalisierung haupt = offen.OfType<FRM_Lokalisierung>().FirstOrDefault();
                    Form[] andere = offen.Where(o => !(o is FRM_Lokalisierung)).ToArray();
                    foreach (Form o in andere) { o.Close(); hinweisGeschlossen = true; }
                    if (andere.Length > 0 || haupt == null || !haupt.Visible || erledigt) return;
                    if (!hinweisGeschlossen && ticks < 50) return;
                    erledigt = true;
                    try { aktion(haupt); }
                    catch (Exception ex) { fehler.Add(ex); }
                    haupt.Close();
                };
                t.Start();
                try { Program.Start(new[] { "OBMENO-Lokalisierung.exe" }.Concat(optionen).ToArray()); }
                finally { Application.ThreadException -= melden; }
            }
            Assert.True(erledigt, "the main window was not shown");
            Assert.Empty(fehler);
        }

        [Fact]
        public void WindowOpensWithFourTabsAndParameterXmlCarriesOverToTheNextStart()
        {
            string parameterDatei = Path.Combine(Root, "obmeno-pilot-data", "Lokalisierung", "Parameter.xml");
            if (File.Exists(parameterDatei)) File.Delete(parameterDatei);

            string[] tabs = null;
            Starten(f =>
            {
                tabs = Fenster.Control<TabControl>(f, "TAB_Daten").TabPages.Cast<TabPage>().Select(p => p.Text.Trim()).ToArray();
                Fenster.Control<ComboBox>(f, "CBO_Messzeit").SelectedItem = "2 min";
            });
            Assert.Equal(new[] { "Allgemein", "Messung", "Plan", "Berechnung" }, tabs);
            Assert.True(File.Exists(parameterDatei));

            object messzeit = null;
            Starten(f => messzeit = Fenster.Control<ComboBox>(f, "CBO_Messzeit").SelectedItem);
            Assert.Equal("2 min", messzeit);
        }
    }

    /// <summary>
    /// Reaching into the program's windows, for the GarreRex tests. A class of its own: touching
    /// GarreRexStartTests would run its static constructor, which sets SystemDrive.
    /// </summary>
    internal static class Fenster
    {
        /// <summary>A private field of a window (or any object) of the program, for the GarreRex tests.</summary>
        public static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>A control of a window by its designer name, for the GarreRex tests.</summary>
        public static T Control<T>(Control f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>The texts of a window and its controls.</summary>
        public static string Texte(Control c)
        {
            return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Texte));
        }
    }
}
