using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using Image = System.Drawing.Image;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarreRex;
using Xunit;

namespace ScientificComputing.Tests.GarreRexTests
{
    /// <summary>
    /// GarreRex's jobs 3, 10 and 11 as the start joins them: NTRIP corrections to the rover stand-in
    /// and the correction dialog; the protocol PDF and the coverage check; help, version and language.
    /// </summary>
    [Collection("Forms")]
    public class KorrekturProtokollHilfeTests
    {
        /// <summary>GarreRex keeps the root of the first test that touched it.</summary>
        private static readonly string Root;

        static KorrekturProtokollHilfeTests()
        {
            // The start's tests set GarreRex's SystemDrive (a driver process gets it from its caller).
            if (Environment.GetEnvironmentVariable("SystemDrive") == null)
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarreRexStartTests).TypeHandle);
            Root = Wurzel();
        }

        /// <summary>
        /// Apart from the static constructor: Mono sets up a class's static fields when it compiles
        /// a method that reads them, before SystemDrive would be set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Wurzel()
        {
            Directory.CreateDirectory(Path.Combine(global::GarreRex.Util.SystemRoot, "obmeno-pilot-data"));
            return global::GarreRex.Util.SystemRoot;
        }

        private static T Offen<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        private static readonly List<Exception> Klickfehler = new List<Exception>();

        /// <summary>A press as the user makes it, run after the timer tick so a modal dialog it opens does not hold the tick.</summary>
        private static bool Druecken(Control c)
        {
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Mono keeps an exception of a BeginInvoke for EndInvoke: it is handed to the running test here.
            c.BeginInvoke((Action)(() =>
            {
                try { onClick.Invoke(c, new object[] { EventArgs.Empty }); }
                catch (TargetInvocationException ex) { lock (Klickfehler) Klickfehler.Add(ex.InnerException); }
            }));
            return true;
        }

        /// <summary>
        /// Runs the program as Main does with the given command line; once the main window is shown
        /// each step runs from a timer until it returns true, then the window closes. An exception
        /// in the window or a step fails the test.
        /// </summary>
        private static void Starten(string[] kommandozeile, params Func<FRM_Lokalisierung, bool>[] schritte)
        {
            List<Exception> fehler = Klickfehler;
            lock (fehler) fehler.Clear();
            System.Threading.ThreadExceptionEventHandler melden = (s, e) => fehler.Add(e.Exception);
            Application.ThreadException += melden;
            int schritt = 0;
            bool beschaeftigt = false, begonnen = false, hinweisGeschlossen = false, schliessen = false;
            Stopwatch uhr = Stopwatch.StartNew();
            using (Timer t = new Timer { Interval = 200 })
            {
                t.Tick += (s, e) =>
                {
                    FRM_Lokalisierung haupt = Offen<FRM_Lokalisierung>();
                    if (beschaeftigt || haupt == null) return;
                    Form[] andere = Application.OpenForms.Cast<Form>().Where(o => o != haupt).ToArray();
                    // The start's hint is closed first; at the end the boxes the closing asks are confirmed.
                    if (!begonnen || schliessen)
                    {
                        foreach (Form o in andere) { if (o.Modal) o.DialogResult = DialogResult.OK; else o.Close(); hinweisGeschlossen = true; }
                        if (schliessen && andere.Length == 0) haupt.BeginInvoke((Action)haupt.Close);
                        begonnen = andere.Length == 0 && (hinweisGeschlossen || uhr.ElapsedMilliseconds > 10000);
                        return;
                    }
                    beschaeftigt = true;
                    try
                    {
                        if (schritt < schritte.Length && schritte[schritt](haupt)) schritt++;
                        schliessen = schritt == schritte.Length || uhr.ElapsedMilliseconds > 120000;
                    }
                    catch (Exception ex) { fehler.Add(ex); schliessen = true; }
                    finally { beschaeftigt = false; }
                };
                t.Start();
                try { Program.Start(kommandozeile); }
                finally { Application.ThreadException -= melden; }
            }
            Assert.Empty(fehler);
            Assert.True(schritt == schritte.Length, "stopped at step " + schritt);
        }

        /// <summary>
        /// The test assembly run as a program (ProcessDriver), on a SystemDrive of its own: the change
        /// log and the protocol's logo are read beside the running program.
        /// </summary>
        private static string Treiber(string job, string wurzel)
        {
            return ProcessDriver.Run(job, wurzel, 120000);
        }

        private static string NeueWurzel()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "GarreRex_" + Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void HelpOverlaysVersionChoiceAndLanguageSwitch()
        {
            string changelog = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Changelog.txt")).Trim().Replace("\r\n", "\n");
            // The licence overview makes the machine's licence files where there were none: removed after.
            using (new MitaVel.LizenzTests.EigeneLizenzdateien())
                Assert.Equal(string.Join("\n", "FRM_Hilfe_Karte", "Form", changelog, "LizenzOverview_View", "en-GB", ""), Treiber("garrerex-hilfe", NeueWurzel()));
        }

        [Fact]
        public void TheProgramsChangeLogShowsItsBuildDateAndItsLibraries()
        {
            string[] zeilen = Treiber("garrerex-dll", NeueWurzel()).Split('\n');
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScientificComputing.Tests.exe");
            Assert.InRange(DateTime.Parse(zeilen[0], new System.Globalization.CultureInfo("de-DE")), File.GetLastWriteTime(exe).AddDays(-1), DateTime.Now.AddDays(1));
            Assert.StartsWith("OBMENO-Lokalisierung ", zeilen[1]);
            Assert.Contains(zeilen, z => z.StartsWith("aldenor.GEO "));
        }

        /// <summary>Job 11 in the driver process: help on two tabs, version (change log, licence overview), language.</summary>
        internal static string HilfeVersionSprache()
        {
            List<string> gesehen = new List<string>();
            Starten(new[] { "OBMENO-Lokalisierung.exe" },
                // Help on the plan tab, then on the first tab (an empty window).
                f => { Fenster.Control<TabControl>(f, "TAB_Daten").SelectedIndex = 2; return Druecken(Fenster.Control<Control>(f, "BTN_Hilfe")); },
                f => { Form h = Offen<FRM_Hilfe_Karte>(); if (h == null) return false; gesehen.Add(h.GetType().Name); h.Close(); return true; },
                f => { Fenster.Control<TabControl>(f, "TAB_Daten").SelectedIndex = 0; return Druecken(Fenster.Control<Control>(f, "BTN_Hilfe")); },
                f => { Form h = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType() == typeof(Form)); if (h == null) return false; gesehen.Add("Form"); h.Close(); return true; },
                // Version: the choice, its change log, then its licence overview.
                f => Druecken(Fenster.Control<Control>(f, "BTN_Version")),
                f => { FRM_Choice c = Offen<FRM_Choice>(); return c != null && Druecken(Fenster.Control<Control>(c, "BUT1")); },
                f => { Form l = Offen<ZenlaTo.FRM_ChangeLog>(); if (l == null) return false; gesehen.Add(Fenster.Control<Control>(l, "RTB_ChangeLog").Text.Trim()); l.Close(); return true; },
                f => Offen<FRM_Choice>() == null && Druecken(Fenster.Control<Control>(f, "BTN_Version")),
                f => { FRM_Choice c = Offen<FRM_Choice>(); return c != null && Druecken(Fenster.Control<Control>(c, "BUT2")); },
                f => { Form l = Offen<obmeno.LizenzServer.View.LizenzOverview_View>(); if (l == null) return false; gesehen.Add(l.GetType().Name); l.Close(); return true; },
                // Language: the flags, English chosen.
                f => Offen<FRM_Choice>() == null && Druecken(Fenster.Control<Control>(f, "PIC_Sprache")),
                f => { Form w = Offen<OBMENO_Sprache.FRM_Flaggen>(); return w != null && Druecken(Fenster.Control<Control>(w, "BTN_en-GB")); },
                f => { if (Offen<OBMENO_Sprache.FRM_Flaggen>() != null) return false; gesehen.Add(((OBMENO_Sprache.FRM_Sprache)typeof(FRM_Lokalisierung).GetField("Uebersetzung", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Code); return true; });

            return string.Join("\n", gesehen) + "\n";
        }

        [Fact]
        public void CorrectionsFromTheCasterReachTheRoverWhileConnectedAndStopWhenDisconnectedOrSwitchedOff()
        {
            using (var caster = new DorraNix.DorraNixTests.Caster("user", "pw", "MOUNT1"))
            using (var roverStandIn = new DorraNix.DorraNixTests.Rover(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "DorraNix", "rover.nmea")))
            {
                // The rover of the start option -R: on TCP at the stand-in's port; DorraNix keeps its profiles under GarreRex's root.
                string roverDir = Path.Combine(Root, "obmeno-pilot-data", "current", "Maschine", "Rover", "RoverNtrip");
                Directory.CreateDirectory(roverDir);
                File.WriteAllText(Path.Combine(roverDir, "Rover.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex", "Rover1", "Rover.xml"))
                    .Replace("<ipPort>9001</ipPort>", "<ipPort>" + roverStandIn.Port + "</ipPort>").Replace("Rover1", "RoverNtrip"));
                global::DorraNix.Util.Root = Root;
                // The profile is made anew (an earlier run on the same root left it).
                string profile = Path.Combine(global::DorraNix.Util.Verzeichnis, "KorrekturdatenParameter.xml");
                if (File.Exists(profile)) File.Delete(profile);

                System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding("ISO-8859-1");
                Func<int, bool> korrekturBeimRoverAb = ab => latin1.GetString(roverStandIn.Empfangen).IndexOf(latin1.GetString(DorraNix.DorraNixTests.Korrektur), ab) >= 0;
                Func<Control, bool> setzen = c => { c.BeginInvoke((Action)(() => ((CheckBox)c).Checked = !((CheckBox)c).Checked)); return true; };
                Func<string, Control> ntrip = name => Fenster.Control<Control>(Offen<global::DorraNix.NTRIP>(), name);
                Stopwatch getrennt = new Stopwatch(), aus = new Stopwatch();
                int laengeGetrennt = -1, laengeSpaeter = -2, laengeAus = -3, laengeAusSpaeter = -4;
                Color signal = Color.Empty;
                bool setupSichtbarAus = true;
                Starten(new[] { "OBMENO-Lokalisierung.exe", "-R:RoverNtrip" },
                    // Corrections on, then the profile made in the correction dialog.
                    f => setzen(Fenster.Control<Control>(f, "ChBox_Korrekturdaten")),
                    f => Fenster.Control<Control>(f, "BTN_Korrekturdaten_Setup").Visible && Druecken(Fenster.Control<Control>(f, "BTN_Korrekturdaten_Setup")),
                    f => Offen<global::DorraNix.NTRIP>() != null && Druecken(ntrip("BTN_New")),
                    f => { var t = Offen<OBMENOTastatur.neueTastatur>(); if (t == null) return false; t.WelcheTextbox.Text = "Baustelle Nord"; t.DialogResult = DialogResult.OK; return true; },
                    f =>
                    {
                        if (Offen<OBMENOTastatur.neueTastatur>() != null) return false;
                        ntrip("TXT_Adresse").Text = "127.0.0.1"; ntrip("TXT_Port").Text = caster.Port.ToString(); ntrip("TXT_Mountpoint").Text = "MOUNT1";
                        ntrip("TXT_User").Text = "user"; ntrip("TXT_Passwort").Text = "pw";
                        return setzen(ntrip("CHK_Aktiv"));
                    },
                    f => { var b = Offen<LanraVex.ObmenoMessageBox>(); if (b == null) return false; b.DialogResult = DialogResult.OK; return true; },
                    f => Offen<LanraVex.ObmenoMessageBox>() == null && Druecken(ntrip("BTN_Ende")),
                    // Connected: the caster's bytes go through clKDD to the rover.
                    f => Offen<global::DorraNix.NTRIP>() == null && Druecken(Fenster.Control<Control>(f, "BUT_Connect")),
                    f =>
                    {
                        if (!korrekturBeimRoverAb(0)) return false;
                        signal = Fenster.Control<Control>(f, "PNL_Korrekturdaten_Signal").BackColor;
                        return Druecken(Fenster.Control<Control>(f, "BUT_Connect"));
                    },
                    // Disconnected: no more corrections; then connected again.
                    f => { if (Fenster.Control<Control>(f, "BUT_Connect").Text != "Verbinden") return false; laengeGetrennt = roverStandIn.Empfangen.Length; getrennt.Start(); return true; },
                    f => { if (getrennt.ElapsedMilliseconds < 2000) return false; laengeSpaeter = roverStandIn.Empfangen.Length; return Druecken(Fenster.Control<Control>(f, "BUT_Connect")); },
                    // Corrections off while the rover stays connected: the caster's bytes stop.
                    f => korrekturBeimRoverAb(laengeSpaeter) && setzen(Fenster.Control<Control>(f, "ChBox_Korrekturdaten")),
                    f => { if (((CheckBox)Fenster.Control<Control>(f, "ChBox_Korrekturdaten")).Checked) return false; aus.Start(); return true; },
                    f => { if (aus.ElapsedMilliseconds < 1000) return false; laengeAus = roverStandIn.Empfangen.Length; return true; },
                    f =>
                    {
                        if (aus.ElapsedMilliseconds < 3000) return false;
                        laengeAusSpaeter = roverStandIn.Empfangen.Length;
                        setupSichtbarAus = Fenster.Control<Control>(f, "BTN_Korrekturdaten_Setup").Visible;
                        return Fenster.Control<Control>(f, "BUT_Connect").Text == "Trennen";
                    });

                Assert.Equal(Color.LimeGreen, signal);
                Assert.Equal(laengeGetrennt, laengeSpaeter);
                Assert.Equal(laengeAus, laengeAusSpaeter);
                Assert.False(setupSichtbarAus);
            }
        }

        [Fact]
        public void CoverageCheckWritesItsPngAndTheProtocolPdfIsMadeForTheSite()
        {
            // A site with its general entries and a measured-data file of four measured points and one not measured.
            string wurzel = NeueWurzel();
            string daten = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex", "protokoll");
            string site = Path.Combine(wurzel, "obmeno-pilot-data", "current", "Baustelle", "BV-Protokoll", "Lokalisierung");
            Directory.CreateDirectory(site);
            foreach (string datei in Directory.GetFiles(daten)) File.Copy(datei, Path.Combine(site, Path.GetFileName(datei)), true);
            // The program's folder for its coverage image, as the installation makes it.
            string png = Path.Combine(wurzel, "obmeno-pilot-data", "OBMENO-Lokalisierung", "ueberdeckung.png");
            Directory.CreateDirectory(Path.GetDirectoryName(png));

            string meldungen = Treiber("garrerex-protokoll", wurzel);

            Assert.Contains("berdeckung 50.00% des Gesamtbereichs", meldungen);   // the driver writes ASCII
            using (Image bild = Image.FromFile(png))
                Assert.Equal(new Size(745, 550), bild.Size);
            Assert.Contains("erfolgreich erstellt", meldungen);
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(site, "Protokoll_Hannover_BV-Protokoll.pdf")));
            Assert.True(File.Exists(Path.Combine(site, "ueberdeckung.png")));
        }

        /// <summary>
        /// The protocol of the localization's test points (data/GarreRex/calc, see CalcTests) with
        /// P5 used neither for position nor for height: the corners' shear is no part of the fit,
        /// so their computed positions are the true ones.
        /// </summary>
        [Fact]
        public void TheProtocolShowsTheComputedValuesAsIstAndTheGivenOnesAsSoll()
        {
            string wurzel = NeueWurzel();
            string site = Path.Combine(wurzel, "obmeno-pilot-data", "current", "Baustelle", "BV-Protokoll", "Lokalisierung");
            Directory.CreateDirectory(site);
            Directory.CreateDirectory(Path.Combine(wurzel, "obmeno-pilot-data", "OBMENO-Lokalisierung"));
            string daten = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex");
            File.Copy(Path.Combine(daten, "protokoll", "GeneralInfo.xml"), Path.Combine(site, "GeneralInfo.xml"));
            File.WriteAllText(Path.Combine(site, "Messdaten.txt"), File.ReadAllText(Path.Combine(daten, "calc", "Messdaten.txt")).Replace("448.025;True;True;5", "448.025;False;False;5"));

            Treiber("garrerex-protokoll", wurzel);

            ProcessStartInfo start = new ProcessStartInfo("pdftotext", "-layout Protokoll_Hannover_BV-Protokoll.pdf -") { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = site };
            using (Process p = Process.Start(start))
            {
                string protokoll = p.StandardOutput.ReadToEnd();
                Assert.Matches(@"R = 950\.000 m +R = 949\.990 m", protokoll);
                Assert.Matches(@"H = 1950\.000 m +H = 1950\.010 m", protokoll);
                // the height through the corners' mean offset (47.000); P5's height is not used: no value
                Assert.Matches(@"Höhe = 401\.245 +Höhe = 401\.250", protokoll);
                Assert.DoesNotContain("598.000", protokoll);
            }
        }

        /// <summary>Job 10 in the driver process: the coverage check on the plan, then the protocol; the two messages.</summary>
        internal static string UeberdeckungUndProtokoll()
        {
            List<string> meldungen = new List<string>();
            Func<FRM_Lokalisierung, bool> meldung = f =>
            {
                var box = Offen<LanraVex.ObmenoMessageBox>();
                if (box == null) return false;
                meldungen.Add(Fenster.Texte(box));
                box.DialogResult = DialogResult.OK;
                return true;
            };
            string site = Path.Combine(Root, "obmeno-pilot-data", "current", "Baustelle", "BV-Protokoll");
            Starten(new[] { "OBMENO-Lokalisierung.exe", "-V:\"" + site + "\"" },
                f => Fenster.Control<TextBox>(f, "TXT_Box_Baustelle").Text == "BV-Protokoll" && Druecken(Fenster.Control<Control>(f, "BTN_Ueberdeckung")),
                meldung,
                f => Offen<LanraVex.ObmenoMessageBox>() == null && Druecken(Fenster.Control<Control>(f, "BUT_Protocol")),
                meldung);
            return string.Join("\n", meldungen) + "\n";
        }
    }
}
