using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarreRex;
using ScientificComputing.Tests.JaldaFen;
using Xunit;

namespace ScientificComputing.Tests.GarreRexTests
{
    /// <summary>
    /// The rover jobs of the main window: select a rover and connect it (TCP, serial), measure a
    /// control point, fix the rover on the map as a temporary point and delete it. The rover is
    /// socat replaying rover/rtk.nmea (RTK fixed, GST within the accuracy limit).
    /// </summary>
    [Collection("Forms")]
    public class RoverTests
    {
        private static readonly string Root = GarreRexStartTests.Root;
        private static readonly string Log = Data("rtk.nmea");

        /// <summary>Texts of the message boxes answered so far; the rover FRM_Rover picks.</summary>
        private readonly List<string> meldungen = new List<string>();
        private string roverWahl;
        private DialogResult antwort = DialogResult.OK;

        static RoverTests()
        {
            RootPruefen();
        }

        /// <summary>
        /// GarreRex takes its root once: fix it before the rover stand-in sets SystemDrive (in a
        /// method of its own, as Mono sets Util up when it compiles the method that names it).
        /// </summary>
        private static void RootPruefen()
        {
            Assert.Equal(Root + Path.DirectorySeparatorChar, GarreRex.Util.SystemRoot);
        }

        private static void Warten(Func<bool> bedingung, int ms, string was)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!bedingung())
            {
                Assert.True(sw.ElapsedMilliseconds < ms, "timed out: " + was);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Writes Rover.xml of a rover as FRM_Rover lists it.</summary>
        private static void RoverAnlegen(string name, Connection.ConnectionMode mode, int port, string comPort, bool korrektur = false)
        {
            string dir = Path.Combine(Root, "obmeno-pilot-data", "current", "Maschine", "Rover", name);
            Directory.CreateDirectory(dir);
            CL_Rover rover = new CL_Rover(name) { APC = 0.058 };
            rover.Connection = new Connection(mode, "127.0.0.1", port, 0, comPort, 19200, false, false, false);
            Connection.Connection_Data daten = rover.Connection.ConnectionData;
            daten.corrDataService = korrektur;
            rover.Connection.ConnectionData = daten;
            using (StreamWriter sw = new StreamWriter(Path.Combine(dir, "Rover.xml")))
                new System.Xml.Serialization.XmlSerializer(typeof(CL_Rover)).Serialize(sw, rover);
        }

        /// <summary>Answers the dialogs: FRM_Rover picks roverWahl, message boxes are noted and confirmed.</summary>
        private void Dialoge(object sender, EventArgs e)
        {
            foreach (Form o in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!o.Visible || o is FRM_Lokalisierung) continue;
                if (o is FRM_Rover)
                {
                    Fenster.Control<ListBox>(o, "LBX_Rovers").SelectedItem = roverWahl;
                    Fenster.Control<Button>(o, "BUT_Ok").PerformClick();
                }
                else
                {
                    meldungen.Add(Fenster.Texte(o));
                    o.DialogResult = antwort;
                }
            }
        }

        /// <summary>The main window as the start makes it, shown, with the start hint closed.</summary>
        private FRM_Lokalisierung Zeigen(params string[] optionen)
        {
            Application.Idle += Dialoge;
            FRM_Lokalisierung f = Program.Hauptfenster(new[] { "OBMENO-Lokalisierung.exe" }.Concat(optionen).ToArray());
            f.Show();
            Warten(() => f.Visible && Application.OpenForms.Count == 1, 10000, "main window");
            Application.DoEvents();
            return f;
        }

        private void Schliessen(FRM_Lokalisierung f)
        {
            f.Close();
            f.Dispose();
            Application.Idle -= Dialoge;
        }

        /// <summary>Selects the rover through FRM_Rover, connects it and waits for fix and accuracy.</summary>
        private void Verbinden(FRM_Lokalisierung f, string name)
        {
            roverWahl = name;
            Fenster.Control<Button>(f, "BUT_SelectRover").PerformClick();
            Assert.Equal(name, Fenster.Control<Label>(f, "LBL_SelectedRover").Text);
            Assert.Equal("0.058", Fenster.Control<Label>(f, "LBL_ApcValue").Text);

            Fenster.Control<Button>(f, "BUT_Connect").PerformClick();
            Assert.DoesNotContain(meldungen, m => m.Contains("Keine Verbindung"));
            Assert.Equal("Trennen", Fenster.Control<Button>(f, "BUT_Connect").Text);
            Warten(() => Fenster.Control<Label>(f, "LBL_Rover").Text == "RTK fixed" && Fenster.Control<TextBox>(f, "TXT_Alt_Abweichung").Text != "", 15000, "fix and accuracy");
        }

        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex", "rover", name);
        }

        /// <summary>Starts with a site, its control points (CARD/1 ASC), the rover and a 2 m rod, and connects the rover.</summary>
        private FRM_Lokalisierung BaustelleMitRover(RoverReplay tcp, string baustelle)
        {
            RoverAnlegen("RoverTcp", Connection.ConnectionMode.ConnTcp, tcp.Port, "");
            FRM_Lokalisierung f = Zeigen("-V:\"/baustellen/" + baustelle + "\"", "-K:\"" + Data("festpunkte.asc") + "\"", "-R:RoverTcp", "-S:2");
            Fenster.Control<Button>(f, "BUT_Connect").PerformClick();
            Warten(() => Fenster.Control<Label>(f, "LBL_Rover").Text == "RTK fixed" && Fenster.Control<TextBox>(f, "TXT_Alt_Abweichung").Text != "", 15000, "fix and accuracy");
            Assert.Empty(meldungen);
            return f;
        }

        [Fact]
        public void ControlPointMeasuredUntilThePeriodEndsAndTheMeasuredDataFileWritten()
        {
            string site = Path.Combine(Root, "obmeno-pilot-data", "current", "Baustelle", "Messen");
            using (RoverReplay tcp = RoverReplay.Tcp(Log, true))
            {
                FRM_Lokalisierung f = BaustelleMitRover(tcp, "Messen");
                try
                {
                    Fenster.Control<ComboBox>(f, "CBO_Messzeit").SelectedItem = "10 sec";
                    Fenster.Control<TabControl>(f, "TAB_Daten").SelectedTab = Fenster.Control<TabPage>(f, "TAB_Rover");
                    ListBox punkte = Fenster.Control<ListBox>(f, "LST_Punkte");
                    Assert.Equal(3, punkte.Items.Count);
                    punkte.SelectedIndex = 1;
                    Fenster.Control<Button>(f, "BTN_Punkt_Messen_Oben").PerformClick();
                    Assert.True(Fenster.Feld<bool>(f, "Messen"));
                    // the file is written when the period ends, then the cancel button goes
                    Warten(() => !Fenster.Control<Button>(f, "BTN_MessungAbbrechen").Visible, 30000, "end of the period");
                    Assert.False(Fenster.Feld<bool>(f, "Messen"));

                    Assert.True(Fenster.Feld<int>(f, "intGemachteMessung") > 1);
                    Assert.StartsWith("*", punkte.Items[1].ToString());
                    Assert.Equal("48.11730000", Fenster.Control<TextBox>(f, "TXT_Lat").Text);
                    // ellipsoidal height (545.40 + 46.90) less the rod
                    Assert.Equal("590.300", Fenster.Control<TextBox>(f, "TXT_Alt").Text);
                    string datei = Directory.GetFiles(Path.Combine(site, "Lokalisierung"), "Lokalisierung-*.txt").Single();
                    string zeile = File.ReadAllLines(datei).Single(z => z.StartsWith("P2"));
                    Assert.Contains(";True;48.11730000000000;11.51666667000000;590.300;", zeile);

                    // the list is free again: a second point measured goes into the same file
                    Assert.True(punkte.Enabled);
                    punkte.SelectedIndex = 0;
                    Fenster.Control<Button>(f, "BTN_Punkt_Messen_Oben").PerformClick();
                    Warten(() => !Fenster.Control<Button>(f, "BTN_MessungAbbrechen").Visible, 30000, "end of the second period");
                    Assert.Contains(";True;", File.ReadAllLines(datei).Single(z => z.StartsWith("P1")));
                    Assert.Contains(";True;", File.ReadAllLines(datei).Single(z => z.StartsWith("P2")));

                    // with every running number below the count taken, the last point measured
                    // still gets a number of its own
                    punkte.SelectedIndex = 2;
                    Fenster.Control<Button>(f, "BTN_Punkt_Messen_Oben").PerformClick();
                    Warten(() => !Fenster.Control<Button>(f, "BTN_MessungAbbrechen").Visible, 30000, "end of the third period");
                    string[] zeilen = File.ReadAllLines(datei);
                    string[] nummern = new[] { "P1", "P2", "P3" }.Select(n => zeilen.Single(z => z.StartsWith(n)).Split(';')[10]).ToArray();
                    Assert.Equal(3, nummern.Distinct().Count());
                }
                finally { Schliessen(f); }
            }
        }

        [Fact]
        public void RoverPlacedOnTheMapFixedAsTemporaryPointAndDeleted()
        {
            using (RoverReplay tcp = RoverReplay.Tcp(Log, true))
            {
                FRM_Lokalisierung f = BaustelleMitRover(tcp, "Karte");
                try
                {
                    Fenster.Control<TabControl>(f, "TAB_Daten").SelectedTab = Fenster.Control<TabPage>(f, "TAB_Karte");
                    Warten(() => Fenster.Control<Panel>(f, "PNL_Rover_Positionieren").Enabled, 5000, "rover placing enabled by the fix");

                    // place the rover: switch placing on, click into the map, fix the position
                    Control karte = f.Controls.Find("vdBaseControl1", true)[0];
                    MouseEventArgs klick = new MouseEventArgs(MouseButtons.Left, 1, karte.Width / 2 + 10, karte.Height / 2 - 20, 0);
                    Action fixieren = () =>
                    {
                        Fenster.Control<Button>(f, "BTN_Rover_Runter").PerformClick();
                        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(karte, new object[] { klick });
                        Fenster.Control<Button>(f, "BTN_Rover_Fix").PerformClick();
                    };
                    fixieren();
                    VectorDraw.Geometry.gPoint geklickt = ((VectorDraw.Professional.Control.VectorDrawBaseControl)karte).PixelToWorld(klick.X, klick.Y);

                    Punkte temp = Fenster.Feld<List<Punkte>>(f, "listPunkte").Single(p => p.Bezeichnung == "RoverTemp1");
                    Assert.True(temp.Gemessen);
                    Assert.Equal(geklickt.x, temp.KoGelesen.X, 6);
                    Assert.Equal(geklickt.y, temp.KoGelesen.Y, 6);
                    Assert.Equal(48.1173, temp.KoGemessen.X, 6);
                    Assert.Equal(11.5 + 1.0 / 60, temp.KoGemessen.Y, 6);
                    Assert.Equal(590.3, temp.KoGemessen.Z, 3);

                    // nine more, RoverTemp2 to RoverTemp10; then RoverTemp1 deleted from the list of temporary points
                    for (int i = 2; i <= 10; i++) fixieren();
                    Fenster.Control<Button>(f, "BTN_Rover_Hoch").PerformClick();
                    ListBox tempListe = Fenster.Control<ListBox>(f, "LST_RoverTemp");
                    Assert.Equal("RoverTemp1", tempListe.Items[0]);
                    tempListe.SelectedIndex = 0;
                    Fenster.Control<Button>(f, "BTN_RoverTempLoeschen_Loeschen").PerformClick();
                    Assert.Equal(9, tempListe.Items.Count);
                    // no selection left: pressing delete again deletes nothing
                    Fenster.Control<Button>(f, "BTN_RoverTempLoeschen_Loeschen").PerformClick();
                    Assert.Equal(9, tempListe.Items.Count);
                    Assert.DoesNotContain(Fenster.Feld<List<Punkte>>(f, "listPunkte"), p => p.Bezeichnung == "RoverTemp1");
                    // only its own map symbol goes, not RoverTemp10's
                    Assert.False(Fenster.Feld<Dictionary<string, VectorDraw.Professional.vdFigures.vdInsert>>(f, "SymbolInsertListe")["RoverTemp10"].Deleted);
                }
                finally { Schliessen(f); }
            }
        }

        [Fact]
        public void ARoverWithoutItsRoverXmlIsWarnedOfHoweverTheWarningIsClosed()
        {
            Directory.CreateDirectory(Path.Combine(Root, "obmeno-pilot-data", "current", "Maschine", "Rover", "OhneXml"));
            FRM_Lokalisierung f = Zeigen();
            try
            {
                roverWahl = "OhneXml";
                antwort = DialogResult.Cancel;
                Fenster.Control<Button>(f, "BUT_SelectRover").PerformClick();
                antwort = DialogResult.OK;
                Assert.Contains(meldungen, m => m.Contains("nicht vorhanden"));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void RoverSelectedAndConnectedByTcpAndSerialShowsFixAndAccuracy()
        {
            using (RoverReplay tcp = RoverReplay.Tcp(Log, true))
            using (RoverReplay serial = RoverReplay.Serial(Log))
            // A port stays when the rover type probe closes it; socat's pty ends when no one
            // holds its other side: the test holds it.
            using (FileStream halten = new FileStream(serial.PortName, FileMode.Open, FileAccess.Read))
            {
                RoverAnlegen("RoverTcp", Connection.ConnectionMode.ConnTcp, tcp.Port, "");
                RoverAnlegen("RoverSerial", Connection.ConnectionMode.ConnSerial, 0, serial.PortName, true);
                FRM_Lokalisierung f = Zeigen();
                try
                {
                    foreach (string name in new[] { "RoverTcp", "RoverSerial" })
                    {
                        Verbinden(f, name);
                        Assert.Equal("0.012", Fenster.Control<TextBox>(f, "TXT_Lat_Abweichung").Text);
                        Assert.Equal("0.009", Fenster.Control<TextBox>(f, "TXT_Long_Abweichung").Text);
                        Assert.Equal("0.018", Fenster.Control<TextBox>(f, "TXT_Alt_Abweichung").Text);
                        // the serial rover uses correction data: their age from GGA is shown
                        Assert.Equal(name == "RoverSerial" ? "1.0" : "", Fenster.Control<Label>(f, "LBL_CorrAge_Value").Text);

                        Fenster.Control<Button>(f, "BUT_Connect").PerformClick();
                        Warten(() => Fenster.Control<Label>(f, "LBL_Rover").Text == "keine Position", 5000, "disconnect of " + name);
                        Assert.Equal("Verbinden", Fenster.Control<Button>(f, "BUT_Connect").Text);
                        // the link is closed: the rover's sentences no longer reach the window
                        Stopwatch sw = Stopwatch.StartNew();
                        while (sw.ElapsedMilliseconds < 1000) { Application.DoEvents(); Thread.Sleep(20); }
                        Assert.Equal("keine Position", Fenster.Control<Label>(f, "LBL_Rover").Text);
                    }
                }
                finally { Schliessen(f); }
            }
        }
    }
}
