/*
 * These tests drive the GarreRex main window through its real start path. Starten deletes
 * Parameter.xml, runs Program.Start and, from a 100 ms timer, waits until the main window stands
 * alone and visible, then runs the test's action on it and closes it. A second 300 ms timer
 * answers each modal window that opens during the action with the next queued response, in order,
 * and notes any window beyond them. Sample sites and import files come from the output folder's
 * data/GarreRex/sites. Exceptions raised in the window's message loop are gathered and asserted
 * only after Program.Start returns.
 */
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
    /// GarreRex's site and point jobs, run as the start runs them, by pressing the window's
    /// buttons: new site, open a site (.loc or measured data), a point by hand, the control point
    /// imports, loading measured data. Sites and point files: data/GarreRex/sites.
    /// </summary>
    [Collection("Forms")]
    public class SiteAndPointsTests
    {
        private static string Baustellen => Path.Combine(GarreRexStartTests.Root, "obmeno-pilot-data", "current", "Baustelle");
        /// <summary>
        /// Appends the parts to the output folder's data/GarreRex/sites; Daten("import",
        /// "punkte.csv") gives that folder's import/punkte.csv.
        /// </summary>
        private static string Daten(params string[] teile) => Path.Combine(new[] { AppDomain.CurrentDomain.BaseDirectory, "data", "GarreRex", "sites" }.Concat(teile).ToArray());


        /// <summary>
        /// Copies every file of a sample site, subfolders included, to the same relative path under
        /// Baustellen, overwriting copies left by earlier runs.
        /// </summary>
        private static void SiteKopieren(string site)
        {
            foreach (string datei in Directory.GetFiles(Daten(site), "*", SearchOption.AllDirectories))
            {
                // Substring drops the source folder and one separator, so
                // sites/Nord/Lokalisierung/x.txt lands at Baustellen/Nord/Lokalisierung/x.txt.
                string ziel = Path.Combine(Baustellen, site, datei.Substring(Daten(site).Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(ziel));
                File.Copy(datei, ziel, true);
            }
        }

        /// <summary>
        /// The launcher's options for a site and the rover Rover1 (the tab Messung, with the
        /// point buttons, opens once a rover is chosen).
        /// </summary>
        private static string[] MitRover(string site)
        {
            GarreRexStartTests.Rover1Anlegen();
            // With a null site only the rover option is passed, so the start opens no site.
            return site == null ? new[] { "-R:Rover1" } : new[] { "-V:\"/daten/" + site + "\"", "-R:Rover1" };
        }

        /// <summary>Shows the button's tab, then presses it.</summary>
        private static void Druecken(Form f, string name)
        {
            Button b = Fenster.Control<Button>(f, name);
            // Selects every TabPage found above the button, so a button on nested tabs has all of
            // its pages shown.
            for (Control c = b.Parent; c != null; c = c.Parent)
                if (c is TabPage seite) ((TabControl)seite.Parent).SelectedTab = seite;
            // Lets the tab change take effect before the click.
            Application.DoEvents();
            b.PerformClick();
        }

        /// <summary>The on-screen keyboard: types the text key by key, then OK.</summary>
        private static Action<Form> Tippen(string text) => k =>
        {
            Button[] tasten = k.Controls.OfType<Button>().ToArray();
            // Each character must match a key's caption; First throws when no key has it.
            foreach (char c in text) tasten.First(t => t.Text == c.ToString()).PerformClick();
            tasten.First(t => t.Text == "OK").PerformClick();
        };

        /// <summary>Mono's file dialog: the file's full path in its name box, then Open.</summary>
        private static Action<Form> Datei(string pfad) => d =>
        {
            // Reaches the FileDialog behind Mono's dialog form through its private field owner,
            // then its private name box and open button by their field names.
            object dialog = d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
            FieldInfo feld(string n) => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic);
            ((ComboBox)feld("fileNameComboBox").GetValue(dialog)).Text = pfad;
            ((Button)feld("openSaveButton").GetValue(dialog)).PerformClick();
        };

        /// <summary>
        /// Runs the program as Main does (Parameter.xml of earlier runs removed); aktion gets the
        /// main window once the start hint is closed. Each modal window that opens meanwhile gets
        /// the next of antworten; one more, or an exception in the window, fails the test.
        /// </summary>
        private static void Starten(Action<FRM_Lokalisierung> aktion, params Action<Form>[] antworten) => Starten(new string[0], aktion, antworten);

        private static void Starten(string[] optionen, Action<FRM_Lokalisierung> aktion, params Action<Form>[] antworten)
        {
            // Removed so no parameters saved by an earlier run change the start.
            File.Delete(Path.Combine(GarreRexStartTests.Root, "obmeno-pilot-data", "Lokalisierung", "Parameter.xml"));
            // Collects thread exceptions, exceptions of the action and unexpected windows; all of
            // them fail the test at the end.
            List<string> fehler = new List<string>();
            System.Threading.ThreadExceptionEventHandler melden = (s, e) => fehler.Add(e.Exception.ToString());
            Application.ThreadException += melden;
            Queue<Action<Form>> offen = new Queue<Action<Form>>(antworten);
            // A dialog stays in OpenForms until it closes, while the timer ticks every 300 ms;
            // this set keeps a window from getting a second answer.
            HashSet<Form> beantwortet = new HashSet<Form>();
            bool erledigt = false;
            int ticks = 0;
            // Windows Forms timers, so both handlers run on the UI thread inside Program.Start's
            // message loop.
            using (Timer t = new Timer { Interval = 100 })
            using (Timer dialoge = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    Form[] alle = Application.OpenForms.Cast<Form>().ToArray();
                    FRM_Lokalisierung haupt = alle.OfType<FRM_Lokalisierung>().FirstOrDefault();
                    Form[] andere = alle.Where(o => !(o is FRM_Lokalisierung)).ToArray();
                    // Any other window, such as the start hint, is closed on every tick before the
                    // action runs.
                    foreach (Form o in andere) o.Close();
                    // Because of the short circuit, ticks only counts ticks with the main window
                    // visible and alone, so the action needs five such ticks, at least 500 ms.
                    if (andere.Length > 0 || haupt == null || !haupt.Visible || ++ticks < 5) return;
                    // Stopped first because the action pumps messages through DoEvents and would
                    // otherwise let this handler run again.
                    t.Stop();
                    erledigt = true;
                    // Started before the action, as its button presses open modal windows that
                    // only this timer answers.
                    dialoge.Start();
                    try { aktion(haupt); }
                    catch (Exception ex) { fehler.Add(ex.ToString()); }
                    haupt.Close();
                };
                dialoge.Tick += (s, e) =>
                {
                    // Takes the last open window, so a dialog opened from within another gets
                    // answered first.
                    Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && !(o is FRM_Lokalisierung) && !beantwortet.Contains(o));
                    if (dlg == null) return;
                    beantwortet.Add(dlg);
                    if (offen.Count > 0) offen.Dequeue()(dlg);
                    else
                    {
                        // An extra window is noted and closed, so the run fails without waiting on
                        // it.
                        fehler.Add("unexpected window " + dlg.GetType().Name + ": " + Fenster.Texte(dlg));
                        dlg.Close();
                    }
                };
                t.Start();
                // The executable's name leads the options, in the form the program receives its
                // arguments.
                try { Program.Start(new[] { "OBMENO-Lokalisierung.exe" }.Concat(optionen).ToArray()); }
                finally { Application.ThreadException -= melden; }
            }
            // Fails when the action never ran, for example if the main window never stood alone.
            Assert.True(erledigt, "the main window was not shown");
            Assert.True(fehler.Count == 0, string.Join("\n", fehler));
            // A response left over means an expected dialog never appeared.
            Assert.Empty(offen);
        }

        /// <summary>
        /// The point list's texts; a measured point shows as "* FP1", an unmeasured one as "  MP1".
        /// </summary>
        private static string[] Liste(Form f) => Fenster.Control<ListBox>(f, "LST_Punkte").Items.Cast<object>().Select(o => o.ToString()).ToArray();

        [Fact]
        public void NewSiteMakesItsFolderAndClearsTheGeneralEntries()
        {
            // The queued Tippen answers the on-screen keyboard that asks for the name of the new
            // site.
            Starten(f =>
            {
                Druecken(f, "BUT_Neu");
                Assert.Equal("west7", Fenster.Control<TextBox>(f, "TXT_Box_Baustelle").Text);
                Assert.Equal(DateTime.Now.ToShortDateString(), Fenster.Control<TextBox>(f, "TXT_Box_Datum").Text);
                Assert.Empty(Liste(f));
            }, Tippen("west7"));
            Assert.True(Directory.Exists(Path.Combine(Baustellen, "west7", "Lokalisierung")));
        }

        /// <summary>Nord holds a .loc beside its folder Lokalisierung, Sued a measured-data file in it.</summary>
        [Theory]
        [InlineData("Nord", "Stuttgart")]
        [InlineData("Sued", "Esslingen")]
        public void OpenSiteReadsGeneralInfoAndItsPoints(string site, string ort)
        {
            // Copied before the start, so the site selection dialog lists it.
            SiteKopieren(site);
            Starten(f =>
            {
                Druecken(f, "BUT_Laden");
                Assert.Equal(site, Fenster.Control<TextBox>(f, "TXT_Box_Baustelle").Text);
                Assert.Equal(ort, Fenster.Control<TextBox>(f, "TXT_Box_Ort").Text);
                Assert.Equal("Maier", Fenster.Control<TextBox>(f, "TXT_Box_Observer").Text);
                Assert.Equal(new[] { "* FP1", "* FP2", "* FP3", "* FP4" }, Liste(f));
                Assert.Equal(4, Fenster.Control<Panel>(f, "panel7").Controls.OfType<PointItemControl>().Count());
                Assert.Equal(32, Fenster.Feld<OBMENO_xml>(f, "m_table").Zone);
            }, b =>
            {
                // The single queued answer picks the site in the selection dialog and confirms it.
                Fenster.Control<ListBox>(b, "LBX_Baustellen").SelectedItem = site;
                Fenster.Control<Button>(b, "BUT_Ok").PerformClick();
            });
        }

        [Fact]
        public void PointAddedByHandAndEdited()
        {
            Starten(MitRover("hand1"), f =>
            {
                // Enters MP1 through the manual point panel; rechts, hoch and hoehe go to
                // KoGelesen X, Y and Z.
                Action<string, string, string> mp1 = (rechts, hoch, hoehe) =>
                {
                    Druecken(f, "BTN_Punkt_manuell");
                    Fenster.Control<TextBox>(f, "TXT_Manuell_Name").Text = "MP1";
                    Fenster.Control<TextBox>(f, "TXT_Manuell_Rechts").Text = rechts;
                    Fenster.Control<TextBox>(f, "TXT_Manuell_Hoch").Text = hoch;
                    Fenster.Control<TextBox>(f, "TXT_Manuell_Hoehe").Text = hoehe;
                    Druecken(f, "BTN_Punkt_OK");
                };
                mp1("513300.5", "5403100.25", "250.5");
                Assert.Equal(new[] { "  MP1" }, Liste(f));
                Punkte p = Fenster.Feld<List<Punkte>>(f, "listPunkte").Single();
                Assert.True(p.Manuell);
                Assert.Equal(5403100.25, p.KoGelesen.Y, 3);

                Druecken(f, "BTN_Punkt_Aendern");
                // Editing shows the stored height with three decimals.
                Assert.Equal("250.500", Fenster.Control<TextBox>(f, "TXT_Manuell_Hoehe").Text);
                Fenster.Control<TextBox>(f, "TXT_Manuell_Hoehe").Text = "251.75";
                Druecken(f, "BTN_Punkt_OK");
                Assert.Equal(251.75, p.KoGelesen.Z, 3);
                // An edit marks the point as changed and closes the edit panel.
                Assert.True(p.KoGeaendert);
                Assert.False(Fenster.Control<Panel>(f, "PNL_Punkt_Aendern").Visible);

                // a decimal comma is reported, the point stays as it was
                Druecken(f, "BTN_Punkt_Aendern");
                // The comma brings the first queued message box, which checks for "nicht
                // gespeichert" and closes it.
                Fenster.Control<TextBox>(f, "TXT_Manuell_Hoehe").Text = "251,8";
                Druecken(f, "BTN_Punkt_OK");
                Assert.Equal(251.75, p.KoGelesen.Z, 3);
                // Abbruch leaves the edit panel without saving.
                Druecken(f, "BTN_Punkt_Abbruch");

                // The same name again: asked first, then the point and its map symbol replaced.
                mp1("513310", "5403110", "252");
                // The second queued answer confirms overwriting, so the list still holds one MP1,
                // now with the new coordinates.
                Assert.Equal(513310, Fenster.Feld<List<Punkte>>(f, "listPunkte").Single().KoGelesen.X, 3);
                // The map symbol under the point's name moves to the new easting as well.
                Assert.Equal(513310, Fenster.Feld<Dictionary<string, VectorDraw.Professional.vdFigures.vdInsert>>(f, "SymbolInsertListe")["MP1"].InsertionPoint.x, 3);
            }, b => { Assert.Contains("nicht gespeichert", Fenster.Texte(b)); b.Close(); },
               b => { Assert.Contains("Überschreiben", Fenster.Texte(b)); b.DialogResult = DialogResult.OK; });
        }

        /// <summary>
        /// Trimble DC/CAL and Leica CSV through the localization import, CARD/1 and PointsAndLines
        /// through the point import; without a button, the file is the launcher's -K option.
        /// </summary>
        [Theory]
        [InlineData("punkte.dc", "BTN_Carlson", true)]
        [InlineData("punkte.cal", "BTN_Carlson", true)]
        [InlineData("punkte.csv", "BTN_Carlson", true)]
        [InlineData("punkte.asc", "BTN_CSV", false)]
        [InlineData("punkte.xml", "BTN_CSV", false)]
        [InlineData("punkte.xml", null, false)]
        public void ControlPointsImported(string datei, string knopf, bool mitWgs84)
        {
            // Each case gets its own site: punkte.dc with BTN_Carlson gives import-dcBTN_Carlson,
            // while punkte.xml with no button gives import-xml, since a null string concatenates
            // as empty.
            string[] optionen = MitRover("import-" + Path.GetExtension(datei).Substring(1) + knopf);
            // With no button, the file comes in through the -K option at the start and no file
            // dialog is answered.
            if (knopf == null) optionen = optionen.Concat(new[] { "-K:\"" + Daten("import", datei) + "\"" }).ToArray();
            Starten(optionen, f =>
            {
                if (knopf != null) Druecken(f, knopf);
                List<Punkte> punkte = Fenster.Feld<List<Punkte>>(f, "listPunkte");
                Assert.Equal(new[] { "FP1", "FP2", "FP3", "FP4" }, punkte.Select(p => p.Bezeichnung.Trim()));
                // Index 2 is FP3, as the order checked just above shows.
                Punkte fp3 = punkte[2];
                Assert.Equal(513554.397, fp3.KoGelesen.X, 3);
                Assert.Equal(5402905.149, fp3.KoGelesen.Y, 3);
                Assert.Equal(253.2, fp3.KoGelesen.Z, 3);
                // Only the localization import formats carry geographic coordinates, read into
                // KoGemessen.
                if (mitWgs84)
                {
                    Assert.Equal(48.779, fp3.KoGemessen.X, 6);
                    Assert.Equal(9.1845, fp3.KoGemessen.Y, 6);
                    // the UTM zone of the points read, not of a rover position not yet had
                    Assert.Equal(32, Fenster.Feld<OBMENO_xml>(f, "m_table").Zone);
                }
            }, knopf == null ? new Action<Form>[0] : new[] { Datei(Daten("import", datei)) });
        }

        /// <summary>A Leica CSV after one with another separator (spaces) finds its own.</summary>
        [Fact]
        public void ASecondLeicaCsvFindsItsOwnSeparator()
        {
            string leerzeichen = Path.Combine(GarreRexStartTests.Root, "leerzeichen.csv");
            // The same points with each semicolon turned into a space.
            File.WriteAllText(leerzeichen, File.ReadAllText(Daten("import", "punkte.csv")).Replace(';', ' '));
            Starten(MitRover("import-csv2"), f =>
            {
                // The first press reads the space-separated copy, the second the original file, in
                // the order of the queued Datei answers.
                Druecken(f, "BTN_Carlson");
                Druecken(f, "BTN_Carlson");
                Assert.Equal(5402905.149, Fenster.Feld<List<Punkte>>(f, "listPunkte").Single(p => p.Bezeichnung == "FP3").KoGelesen.Y, 3);
            }, Datei(leerzeichen), Datei(Daten("import", "punkte.csv")));
        }

        /// <summary>
        /// A Leica CSV with a value in thousands dots and south-west degrees, then a Trimble DC whose
        /// 66TP and 69KI records end within the height field.
        /// </summary>
        [Fact]
        public void ControlPointsWithThousandsDotsSouthWestAndShortHeightsImported()
        {
            string csv = Path.Combine(GarreRexStartTests.Root, "suedwest.csv");
            // Turns the easting 513554.397 into 513.554.397 and prefixes the latitude and
            // longitude with minus signs.
            File.WriteAllText(csv, File.ReadAllText(Daten("import", "punkte.csv")).Replace("513554.397", "513.554.397").Replace(";48°", ";-48°").Replace(";9°", ";-9°"));
            string dc = Path.Combine(GarreRexStartTests.Root, "kurz.dc");
            // Fixed-width records: a four-character code, a 16-character name, two 16-character
            // values, then a height that ends before the field's full width.
            File.WriteAllLines(dc, new[]
            {
                "66TP" + "FP5".PadRight(16) + "-33.866666666667" + "-151.20000000000" + "30.5",
                "69KI" + " FP5".PadRight(16) + "6250000.00000000" + "334000.000000000" + "20.25",
                "B1CB" + "FP5".PadRight(16) + "FP5".PadRight(16),
            });
            Starten(MitRover("import-kurz"), f =>
            {
                Druecken(f, "BTN_Carlson");
                Punkte fp3 = Fenster.Feld<List<Punkte>>(f, "listPunkte").Single(p => p.Bezeichnung == "FP3");
                // The thousands dots are removed when read, giving the plain value back.
                Assert.Equal(513554.397, fp3.KoGelesen.X, 3);
                Assert.Equal(-48.779, fp3.KoGemessen.X, 6);
                Assert.Equal(-9.1845, fp3.KoGemessen.Y, 6);
                Druecken(f, "BTN_Carlson");
                Punkte fp5 = Fenster.Feld<List<Punkte>>(f, "listPunkte").Single(p => p.Bezeichnung == "FP5");
                // The 66TP height goes to the measured coordinates, the 69KI height to the read
                // ones.
                Assert.Equal(30.5, fp5.KoGemessen.Z, 3);
                Assert.Equal(20.25, fp5.KoGelesen.Z, 3);
            }, Datei(csv), Datei(dc));
        }

        [Fact]
        public void MeasuredDataLoadedIntoTheSite()
        {
            Starten(MitRover(null), f =>
            {
                // Creates the site ost3, whose name the queued Tippen types, along with its
                // Lokalisierung folder, which the copy below needs.
                Druecken(f, "BUT_Neu");
                File.Copy(Daten("Sued", "Lokalisierung", "Lokalisierung-2026-12-01-101010.txt"), Path.Combine(Baustellen, "ost3", "Lokalisierung", "Lokalisierung-2026-12-01-101010.txt"));
                Fenster.Control<TabControl>(f, "TAB_Daten").SelectedTab = Fenster.Control<TabPage>(f, "TAB_Rover");
                Druecken(f, "BTN_Messdaten_Laden");
                Assert.Equal(new[] { "* FP1", "* FP2", "* FP3", "* FP4" }, Liste(f));
                // The rod length comes from the loaded measured-data file.
                Assert.Equal("2.000", Fenster.Control<TextBox>(f, "TXT_Stab").Text);
                Assert.Equal(48.7822, Fenster.Feld<List<Punkte>>(f, "listPunkte")[3].KoGemessen.X, 6);
                Assert.Equal(4, Fenster.Control<Panel>(f, "panel7").Controls.OfType<PointItemControl>().Count());
            }, Tippen("ost3"));
        }
    }
}
