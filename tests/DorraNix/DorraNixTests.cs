/*
 * Tests for DorraNix that drive the NTRIP parameter dialog from a timer on an STA thread. They
 * also run a real caster (str2str fed by socat) and a rover (socat replaying an NMEA log), both on
 * free loopback ports, and check that profiles, logins, GGA forwarding and correction relay hold.
 * Every test shares the static state in DorraNix.Connector.Daten and Util.Root, which the
 * constructor resets. Tests that connect first call Profil, which writes the profile to disk and
 * reads it back before clKDD or Kommunikation start. The helpers at the end find controls, click,
 * answer message boxes and start and stop the external processes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorraNix;
using LanraVex;
using OBMENOTastatur;
using obmeno.Korrekturdatendienst;
using ScientificComputing.Tests.JaldaFen;
using Xunit;

namespace ScientificComputing.Tests.DorraNix
{
    /// <summary>
    /// DorraNix's jobs on loopback: a real NTRIP caster (rtklib's str2str, fed by socat, its client
    /// data relayed back to the feeder) and a rover stand-in (socat replaying an NMEA log over TCP).
    /// </summary>
    [Collection("Forms")]
    public class DorraNixTests
    {
        /// <summary>An RTCM 3 frame (message 1005) with its CRC, which ends in 0x00 (a block's last byte that must reach the rover).</summary>
        internal static readonly byte[] Korrektur = { 0xD3, 0x00, 0x13, 0x3E, 0xD7, 0xD3, 0x02, 0x02, 0x98, 0x0E, 0xDE, 0xEF, 0x34, 0xB4, 0xBD, 0x62, 0xAC, 0x09, 0x41, 0x98, 0x6F, 0x9D, 0xB1, 0x2F, 0x00 };
        /// <summary>
        /// The log that Rover replays. The connection tests expect it to hold the GganzeSekunde
        /// sentence.
        /// </summary>
        private static readonly string RoverLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "DorraNix", "rover.nmea");
        /// <summary>
        /// A GGA prefix up to the '*' with no checksum, so the assertions match it with Contains or
        /// StartsWith whatever checksum follows.
        /// </summary>
        private const string GanzeSekunde = "$GPGGA,120000.00,5222.0000,N,00943.0000,E,1,08,0.9,55.0,M,46.0,M,,*";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and clears the
        /// static state the previous test left. Root is a fresh temp folder ending in a separator,
        /// so paths built by appending to it land inside it.
        /// </summary>
        public DorraNixTests()
        {
            // A SystemDrive of the test's own: profiles and logs under <it>/obmeno-pilot-data.
            global::DorraNix.Util.Root = Path.Combine(Path.GetTempPath(), "DorraNix_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Environment.SetEnvironmentVariable("DORRANIX_ROVER_SUBNET", "127.0.0.");
            global::DorraNix.Connector.Daten.GGAvonRover = string.Empty;
            global::DorraNix.Connector.Daten.ParameterListe = new ParameterListe();
            global::DorraNix.Connector.Daten.Parameter = new Daten();
            global::DorraNix.Connector.Daten.RoverType = obmeno.Util.eRoverType.None;
        }

        // ---- jobs ----

        [Fact]
        public void ParameterDialogCreatesSavesReloadsAndDeletesProfiles()
        {
            // Each step is retried on every tick until it returns true. The keyboard step waits
            // for the keyboard window that BTN_New opens, and the Box step waits for the
            // confirmation the active checkbox leads to.
            Dialog(() => NTRIP.Parameter(string.Empty, new Point(0, 0), "de-DE"),
                () => Klicken(Ntrip("BTN_New")),
                () => Tastatur("Baustelle Nord"),
                () => { Ntrip<TextBox>("TXT_Adresse").Text = "caster.example"; Ntrip<TextBox>("TXT_Port").Text = "2101";
                        Ntrip<TextBox>("TXT_Mountpoint").Text = "MOUNT1"; Ntrip<TextBox>("TXT_User").Text = "user";
                        Ntrip<TextBox>("TXT_Passwort").Text = "geheim:1"; return Klicken(Ntrip("CHK_Aktiv")); },
                () => Box(DialogResult.OK),
                () => Klicken(Ntrip("BTN_Ende")));

            // Reloading from disk makes the assertions check what was saved, not what the dialog
            // left in memory.
            DatenListe.Lesen();
            Daten gespeichert = global::DorraNix.Connector.Daten.ParameterListe.Liste["Baustelle Nord"];
            Assert.Equal("Baustelle Nord", global::DorraNix.Connector.Daten.ParameterListe.LetzteAuswahl);
            Assert.True(gespeichert.Aktiv);
            // The password is stored encoded, and pwdDekodieren must give back the typed text, ':'
            // included.
            Assert.Equal(new object[] { "caster.example", 2101, "MOUNT1", "user", "geheim:1" },
                new object[] { gespeichert.Adresse, gespeichert.Port, gespeichert.Mountpoint, gespeichert.User, global::DorraNix.Util.pwdDekodieren(gespeichert.Passwort) });

            string angezeigt = null;
            // The reopened dialog must preselect the saved profile from the file. The test records
            // what it shows, then deletes it.
            Dialog(() => NTRIP.Parameter(string.Empty, new Point(0, 0), "de-DE"),
                () => Ntrip<ComboBox>("CBO_Namen").SelectedItem != null,
                () => { angezeigt = Ntrip<ComboBox>("CBO_Namen").SelectedItem + "|" + Ntrip<TextBox>("TXT_Adresse").Text + "|" + Ntrip<TextBox>("TXT_Passwort").Text; return Klicken(Ntrip("BTN_Delete")); },
                () => Klicken(Ntrip("BTN_Ende")),
                () => Box(DialogResult.OK));   // empty password confirmed
            Assert.Equal("Baustelle Nord|caster.example|geheim:1", angezeigt);

            // The delete has to reach the file: the reloaded list is empty.
            DatenListe.Lesen();
            Assert.Empty(global::DorraNix.Connector.Daten.ParameterListe.Liste);
        }

        [Fact]
        public void MountpointSearchListsTheCastersMountpointsAndTakesTheChosenOne()
        {
            // Disposing the caster kills its str2str and socat processes.
            using (Caster caster = new Caster("user", "pw", "MOUNT1"))
            {
                string[] gelistet = null;
                Dialog(() => NTRIP.Parameter(string.Empty, new Point(0, 0), "de-DE"),
                    () => { Ntrip<TextBox>("TXT_Adresse").Text = "127.0.0.1"; Ntrip<TextBox>("TXT_Port").Text = caster.Port.ToString(); return Klicken(Ntrip("BTN_Mountpoint_Suchen")); },
                    () =>
                    {
                        // The search button opens FRM_Mountpoint as a modal. This step returns
                        // false until that window is visible.
                        FRM_Mountpoint auswahl = Application.OpenForms.OfType<FRM_Mountpoint>().FirstOrDefault(f => f.Visible);
                        if (auswahl == null) return false;
                        ListView liste = (ListView)auswahl.Controls.Find("LV_Mountpoints", true)[0];
                        // Each row is read as mountpoint plus its first sub-item. Hannover is the
                        // identifier from the source-table entry handed to str2str in the Caster
                        // constructor.
                        gelistet = liste.Items.Cast<ListViewItem>().Select(i => i.Text + ";" + i.SubItems[1].Text).ToArray();
                        liste.Items[0].Selected = true;
                        // Setting DialogResult closes the modal, and the dialog then takes the
                        // selected row.
                        auswahl.DialogResult = DialogResult.OK;
                        return true;
                    },
                    () => Ntrip<TextBox>("TXT_Mountpoint").Text == "MOUNT1" && Klicken(Ntrip("BTN_Abbruch")));
                Assert.Equal(new[] { "MOUNT1;Hannover" }, gelistet);
            }
        }

        [Fact]
        public void ConnectionTestWithTheEditedFieldsShowsRoverAndCasterConnected()
        {
            using (Caster caster = new Caster("user", "pw", "MOUNT1"))
            using (Rover rover = new Rover(RoverLog))
            {
                Profil(caster, "user", "pw", "MOUNT1");
                // Port 1 makes the stored profile wrong, so a green caster label proves that
                // BTN_Test uses the edited text box.
                global::DorraNix.Connector.Daten.Parameter.Port = 1;   // stored wrong, mended in the dialog
                Color rot = Color.Empty, rover2 = Color.Empty, dienst2 = Color.Empty;
                Dialog(() => NTRIP.Parameter(string.Empty, new Point(0, 0), "de-DE", Kommunikation.Verbindungsart.TcpIp, "127.0.0.1", rover.Port),
                    () => { rot = Ntrip("LBL_Dienst_Test").BackColor; Ntrip<TextBox>("TXT_Port").Text = caster.Port.ToString(); return Klicken(Ntrip("BTN_Test")); },
                    () =>
                    {
                        rover2 = Ntrip("LBL_Rover_Test").BackColor; dienst2 = Ntrip("LBL_Dienst_Test").BackColor;
                        // The step passes only once both labels are green. The next step waits for
                        // BTN_Test to return to WhiteSmoke before cancelling.
                        return rover2 == Color.LimeGreen && dienst2 == Color.LimeGreen && Klicken(Ntrip("BTN_Test"));
                    },
                    () => Ntrip("BTN_Test").BackColor == Color.WhiteSmoke && Klicken(Ntrip("BTN_Abbruch")));
                // Before a test the caster label shows 255,128,128.
                Assert.Equal(Color.FromArgb(255, 128, 128), rot);
                Assert.Equal(Color.LimeGreen, rover2);
                Assert.Equal(Color.LimeGreen, dienst2);
            }
        }

        [Fact]
        public void KddStartenLokalisierungLogsInWithV2AndV1SendsGgaAndHandsOnCorrections()
        {
            using (Caster caster = new Caster("user", "pw", "MOUNT1"))
            {
                Profil(caster, "user", "pw", "MOUNT1");
                // The same caster is used twice: first with login version 2, then with the stored
                // profile forced to version 1.
                foreach (int version in new[] { 2, 1 })
                {
                    // The version is changed on disk because Starten_Lokalisierung reads the
                    // profile from there.
                    if (version == 1) { DatenListe.Lesen(); global::DorraNix.Connector.Daten.ParameterListe.Liste["Test"].AnmeldeVersion = 1; DatenListe.Schreiben(); }
                    List<byte> empfangen = new List<byte>();
                    clKDD kdd = new clKDD();
                    // The handler adds under a lock because the wait below reads the list while
                    // responses may still arrive.
                    kdd.OnReceiving += (s, e) => { lock (empfangen) empfangen.AddRange(e.Response); };
                    Assert.True(kdd.Starten_Lokalisierung(obmeno.Util.eRoverType.Normal, 1000));
                    Assert.Equal(2, kdd.Status);
                    DatenListe.Lesen();
                    // After the start the stored profile carries the login version used. That is 2
                    // on the first pass, where Profil set none, and 1 on the second.
                    Assert.Equal(version, global::DorraNix.Connector.Daten.ParameterListe.Liste["Test"].AnmeldeVersion);

                    // The time field tells the passes apart: version 2 gives 120002.00 and version
                    // 1 gives 120001.00. The caster cannot then match a sentence left over from
                    // the first pass.
                    string gga = GanzeSekunde.Replace("120000.00", "12000" + version + ".00");
                    kdd.GGA = gga;
                    Assert.True(Wait.Until(() => caster.VomClient.Contains(gga), 20000), "GGA not at the caster");
                    // The caster's socat feeds the frame every 300 ms, so it must arrive through
                    // OnReceiving within 5 s.
                    Assert.True(Wait.Until(() => { lock (empfangen) return Enthaelt(empfangen, Korrektur); }, 5000), "no corrections");
                    kdd.Beenden_Lokalisierung();
                }
            }
        }

        [Fact]
        public void KommunikationRelaysCasterBytesToTheRoverAndTheRoversGgaToTheCaster()
        {
            using (Caster caster = new Caster("user", "pw", "MOUNT1"))
            using (Rover rover = new Rover(RoverLog))
            {
                Profil(caster, "user", "pw", "MOUNT1");
                // Here Kommunikation connects both sides itself: the rover at rover.Port and the
                // caster from the profile named "Test".
                Kommunikation komm = new Kommunikation();
                try
                {
                    Assert.True(komm.Starten("127.0.0.1", rover.Port, Kommunikation.Verbindungsart.TcpIp, "Test"));
                    // Rover.Empfangen reads back the file that the rover's socat appends to, so
                    // this sees every byte the rover was sent.
                    Assert.True(Wait.Until(() => Enthaelt(rover.Empfangen.ToList(), Korrektur), 20000), "no corrections at the rover");
                    Assert.True(Wait.Until(() => caster.VomClient.Contains(GanzeSekunde), 10000), "rover GGA not at the caster");
                }
                finally
                {
                    // The transfer is ended in finally so that its connections stop even when an
                    // assertion fails.
                    Kommunikation.UebertragungBeenden();
                }
            }
        }

        [Fact]
        public void WrongPasswordAndWrongMountpointGiveTheirErrorStates()
        {
            using (Caster caster = new Caster("user", "pw", "MOUNT1"))
            {
                // Each case breaks one thing in the profile and expects its own error number and
                // message: 4 for the login, 3 for the mountpoint.
                foreach (var fall in new[] { new { Passwort = "falsch", Mount = "MOUNT1", Fehler = 4, Text = "falsches Login/Passwort" },
                                             new { Passwort = "pw", Mount = "GIBTSNICHT", Fehler = 3, Text = "falscher Mountpoint" } })
                {
                    Profil(caster, "user", fall.Passwort, fall.Mount);
                    Kommunikation komm = new Kommunikation();
                    // KorrekturUebertragen keeps running, so it gets its own thread while the test
                    // polls NTRIPFehler.
                    Thread ntrip = new Thread(() => komm.KorrekturUebertragen());
                    ntrip.Start();
                    try
                    {
                        Assert.True(Wait.Until(() => komm.NTRIPFehler == fall.Fehler, 10000), "NTRIPFehler " + komm.NTRIPFehler);
                        Assert.Equal(fall.Text, komm.NTRIPFehlermeldung);
                        // A failed login must not leave the status at 2, the connected value that
                        // the clKDD test checks.
                        Assert.NotEqual(2, komm.NTRIPStatus);
                    }
                    finally
                    {
                        Kommunikation.UebertragungBeenden();
                        // The join is bounded so that a hung transfer thread cannot stall the
                        // second case.
                        ntrip.Join(20000);
                    }
                }
            }
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void ProfileStoreRoundTripAndCheck()
        {
            // The B profile holds characters that need escaping in XML (<, &, >, ", ü, ä, ;). It
            // is also LetzteAuswahl, so it becomes the current profile after reading.
            global::DorraNix.Connector.Daten.ParameterListe = new ParameterListe { Loggen = true, LetzteAuswahl = "B" };
            global::DorraNix.Connector.Daten.ParameterListe.Liste["A"] = new Daten { Adresse = "a.example", Port = 2101, Mountpoint = "M", Passwort = global::DorraNix.Util.pwdKodieren("x") };
            global::DorraNix.Connector.Daten.ParameterListe.Liste["B"] = new Daten { Aktiv = true, Flatrate = true, Adresse = "b.example", Port = 2102, Mountpoint = "N<&>", User = "ü", Passwort = global::DorraNix.Util.pwdKodieren("p;ä\"w"), AnmeldeVersion = 2 };
            DatenListe.Schreiben();
            Assert.True(File.Exists(Path.Combine(global::DorraNix.Util.Root, "obmeno-pilot-data", "OBMENO-Korrekturdaten", "KorrekturdatenParameter.xml")));

            // The list is replaced before reading, so every value checked below must come from the
            // file.
            global::DorraNix.Connector.Daten.ParameterListe = new ParameterListe();
            Daten.DatenLesen();
            Daten.DatenPruefen();
            // DatenLesen sets Parameter to the profile named by LetzteAuswahl, here B.
            Daten b = global::DorraNix.Connector.Daten.Parameter;
            Assert.True(global::DorraNix.Connector.Daten.ParameterListe.Loggen);
            // The names come out in the order A, B.
            Assert.Equal(new[] { "A", "B" }, global::DorraNix.Connector.Daten.ListeNamen);
            Assert.Equal(new object[] { true, true, "b.example", 2102, "N<&>", "ü", "p;ä\"w", 2 },
                new object[] { b.Aktiv, b.Flatrate, b.Adresse, b.Port, b.Mountpoint, b.User, global::DorraNix.Util.pwdDekodieren(b.Passwort), b.AnmeldeVersion });
            // B is active, so the check passes. The next lines select the inactive A and expect it
            // to fail.
            Assert.True(Daten.Ok);

            global::DorraNix.Connector.Daten.ParameterListe.LetzteAuswahl = "A";   // not active
            Daten.DatenPruefen();
            Assert.False(Daten.Ok);
        }

        [Fact]
        public void SourceTableParsingListsTheStrLinesAndPreselectsTheCurrentMountpoint()
        {
            // The table mixes CAS, NET and STR lines. Only STR lines with a mountpoint should be
            // listed, so the "STR;;leer" line is dropped.
            string tabelle = "SOURCETABLE 200 OK\r\nContent-Type: text/plain\r\n\r\n"
                + "CAS;caster.example;2101;Caster;BKG;0;DEU;50.1;8.7;0.0.0.0;0;http://x\r\n"
                + "NET;SAPOS;LGLN;B;N;http://x;none;x@y;none\r\n"
                + "STR;HANN0;Hannover;RTCM 3.2;1004(1);2;GPS+GLO;SAPOS;DEU;52.4;9.7;1;0;sNTRIP;none;B;N;9600;\r\n"
                + "STR;;leer;RTCM 3.2\r\n"
                + "STR;VRS3;Netz;RTCM 3.1;1004(1);2;GPS;SAPOS;DEU;52.0;9.0;1;1\r\n"
                + "ENDSOURCETABLE\r\n";
            using (FRM_Mountpoint auswahl = new FRM_Mountpoint(tabelle, "VRS3"))
            {
                ListView liste = (ListView)auswahl.Controls.Find("LV_Mountpoints", true)[0];
                // Each row shows STR fields 1, 2, 3 and 8. For HANN0 these are the mountpoint,
                // "Hannover", "RTCM 3.2" and "DEU".
                Assert.Equal(new[] { "HANN0|Hannover|RTCM 3.2|DEU", "VRS3|Netz|RTCM 3.1|DEU" },
                    liste.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                // The mountpoint given to the constructor is preselected when the table contains
                // it.
                Assert.Equal("VRS3", auswahl.GetMountpoint);
            }
            // With no table, GetMountpoint returns the mountpoint passed in.
            using (FRM_Mountpoint auswahl = new FRM_Mountpoint(null, "ALT"))
                Assert.Equal("ALT", auswahl.GetMountpoint);
        }

        [Fact]
        public void HemisphereRoverGetsOnlyWholeRtcmFramesWithAValidCrc()
        {
            // ProcessData keeps its input between calls. Junk followed by the first 10 bytes of a
            // frame gives null, and the next call with the other 15 bytes completes the frame.
            Assert.Null(HemisphereMessage.ProcessData(new byte[] { 0x41, 0x42 }.Concat(Korrektur.Take(10)).ToArray()));
            Assert.Equal(Korrektur, HemisphereMessage.ProcessData(Korrektur.Skip(10).ToArray()));
            byte[] verfaelscht = (byte[])Korrektur.Clone();
            verfaelscht[5] = 0x00;   // CRC no longer fits
            // The corrupted frame is dropped and the intact frame after it in the same input is
            // returned whole.
            Assert.Equal(Korrektur, HemisphereMessage.ProcessData(verfaelscht.Concat(Korrektur).ToArray()));
        }

        [Fact]
        public void HiTargetGgaReachesTheCasterAsAPlainGpsFix()
        {
            // For a HiTarget rover the fix quality 4 becomes 1 and the checksum is recomputed.
            // Changing '4' (0x34) to '1' (0x31) flips XOR bits 0x05, so 0x7E becomes 0x7B.
            global::DorraNix.Connector.Daten.RoverType = obmeno.Util.eRoverType.Special_HiTarget;
            clKDD kdd = new clKDD();
            kdd.GGA = "$GPGGA,120000.00,5222.0000,N,00943.0000,E,4,08,0.9,55.0,M,46.0,M,1.0,0001*7E";
            Assert.Equal("$GPGGA,120000.00,5222.0000,N,00943.0000,E,1,08,0.9,55.0,M,46.0,M,1.0,0001*7B", global::DorraNix.Connector.Daten.GGAvonRover);
            // A sentence with no fix, quality 0, passes through unchanged with its checksum.
            kdd.GGA = "$GPGGA,120000.00,,,,,0,00,,,M,,M,,*4B";
            Assert.Equal("$GPGGA,120000.00,,,,,0,00,,,M,,M,,*4B", global::DorraNix.Connector.Daten.GGAvonRover);
        }

        [Fact]
        public void KommunikationKeepsOnlyWholeSecondGgaWithFifteenFields()
        {
            using (Rover rover = new Rover(RoverLog))
            {
                Kommunikation komm = new Kommunikation();
                // RoverUebertragen loops until RoverStop is set, so it runs on its own thread.
                Thread thread = new Thread(() => komm.RoverUebertragen("127.0.0.1", rover.Port, Kommunikation.Verbindungsart.TcpIp));
                thread.Start();
                try
                {
                    Assert.True(Wait.Until(() => komm.GGA.StartsWith("$G"), 15000), "no GGA taken");
                    Thread.Sleep(1500);   // several replays of the log
                    // After several passes through the log, the kept GGA must be the whole-second
                    // sentence, not any other GGA in the log.
                    Assert.StartsWith(GanzeSekunde, komm.GGA);
                }
                finally
                {
                    // RoverStop ends the RoverUebertragen loop. The join waits for it so the next
                    // test does not see this rover thread.
                    global::DorraNix.Connector.Daten.RoverStop = true;
                    thread.Join(10000);
                }
            }
        }

        // ---- helpers ----

        private static void Profil(Caster caster, string user, string passwort, string mount)
        {
            // The profile goes through the same path the program uses: written to the file, read
            // back into Parameter, then checked, which sets Daten.Ok.
            global::DorraNix.Connector.Daten.ParameterListe = new ParameterListe { LetzteAuswahl = "Test" };
            global::DorraNix.Connector.Daten.ParameterListe.Liste["Test"] = new Daten
            {
                Aktiv = true, Flatrate = true, Adresse = "127.0.0.1", Port = caster.Port, Mountpoint = mount,
                User = user, Passwort = global::DorraNix.Util.pwdKodieren(passwort),
            };
            DatenListe.Schreiben();
            Daten.DatenLesen();
            Daten.DatenPruefen();
        }

        private static bool Enthaelt(List<byte> daten, byte[] teil)
        {
            // The search tries every start offset and compares all of teil there, for n·m steps.
            // With an empty teil it returns true at offset 0.
            for (int i = 0; i + teil.Length <= daten.Count; i++)
                if (!teil.Where((b, j) => daten[i + j] != b).Any()) return true;
            return false;
        }

        /// <summary>Opens a modal dialog on an STA thread and runs the steps from a timer, each until it returns true.</summary>
        private static void Dialog(Action oeffnen, params Func<bool>[] schritte)
        {
            // fehler is set on the STA thread and read here only after Join, which makes the write
            // visible.
            Exception fehler = null;
            Thread thread = new Thread(() =>
            {
                int schritt = 0;
                Stopwatch uhr = Stopwatch.StartNew();
                // A Forms timer ticks through the thread's message loop, and the modal loop in
                // oeffnen pumps that loop. Its ticks therefore run while the dialog blocks.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                // A step that opens a nested modal would pump messages and fire ticks inside the
                // step. This flag skips those ticks so steps never overlap.
                bool beschaeftigt = false;
                timer.Tick += (s, e) =>
                {
                    // No step runs until the NTRIP form is visible.
                    if (beschaeftigt || !Application.OpenForms.OfType<NTRIP>().Any(f => f.Visible)) return;
                    beschaeftigt = true;
                    try
                    {
                        if (schritt < schritte.Length && schritte[schritt]()) schritt++;
                        // After 60 s the test records the step it stopped at and closes all forms,
                        // which lets the blocking call return.
                        if (uhr.ElapsedMilliseconds > 60000)
                        {
                            fehler = new TimeoutException("dialog step " + schritt);
                            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                        }
                    }
                    catch (Exception ex) { fehler = ex; foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); }
                    finally { beschaeftigt = false; }
                };
                timer.Start();
                // This call returns only when the dialog closes, either from a step or from the
                // forced close above.
                try { oeffnen(); } catch (Exception ex) { fehler = ex; }
                timer.Stop();
                // A dialog that closes before the last step has succeeded counts as a failure,
                // with the step number given.
                if (fehler == null && schritt < schritte.Length) fehler = new Exception("dialog closed at step " + schritt);
            });
            // WinForms dialogs require an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The join limit is longer than the 60 s step timeout, so a timeout is reported with
            // its step rather than as a hang.
            Assert.True(thread.Join(90000), "dialog hangs");
            if (fehler != null) throw new Exception("dialog failed", fehler);
        }

        private static Control Ntrip(string name) { return Ntrip<Control>(name); }

        private static T Ntrip<T>(string name) where T : Control
        {
            // Find searches nested controls. A missing name throws on [0], and Dialog's catch
            // turns that into a failure.
            NTRIP form = Application.OpenForms.OfType<NTRIP>().First();
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>A click as the user makes it; run after the timer tick, so a dialog it opens does not hold the tick.</summary>
        private static bool Klicken(Control c)
        {
            // OnClick is protected, so it is called by reflection. That raises the same Click
            // event a user's click would.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // A checkbox is toggled instead, so its CheckedChanged handlers run.
            if (c is CheckBox box) c.BeginInvoke((Action)(() => box.Checked = !box.Checked));
            else c.BeginInvoke((Action)(() => onClick.Invoke(c, new object[] { EventArgs.Empty })));
            return true;
        }

        private static bool Tastatur(string text)
        {
            // Returns false until the on-screen keyboard is visible. It then writes the text into
            // the box that the keyboard edits and closes it with OK.
            neueTastatur tastatur = Application.OpenForms.OfType<neueTastatur>().FirstOrDefault(f => f.Visible);
            if (tastatur == null) return false;
            tastatur.WelcheTextbox.Text = text;
            tastatur.DialogResult = DialogResult.OK;
            return true;
        }

        private static bool Box(DialogResult antwort)
        {
            // Answers the first visible message box, and returns false while none is open.
            ObmenoMessageBox box = Application.OpenForms.OfType<ObmenoMessageBox>().FirstOrDefault(f => f.Visible);
            if (box == null) return false;
            box.DialogResult = antwort;
            return true;
        }

        private static int FreierPort()
        {
            // Port 0 makes the OS pick a free port. The listener is stopped again, so the caller
            // can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static Process Starten(string datei, string argumente, bool stdio)
        {
            // Stderr is always redirected and read asynchronously, even into an empty handler, so
            // a child that writes much to it cannot block on a full pipe.
            ProcessStartInfo psi = new ProcessStartInfo(datei, argumente)
            {
                UseShellExecute = false, RedirectStandardInput = stdio, RedirectStandardOutput = stdio, RedirectStandardError = true,
            };
            Process p = Process.Start(psi);
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            return p;
        }

        private static void Beenden(Process p)
        {
            // Kill only a process still running. Errors from a process that has already ended are
            // ignored.
            try { if (!p.HasExited) p.Kill(); p.WaitForExit(5000); } catch (Exception) { }
            p.Dispose();
        }

        /// <summary>str2str as NTRIP caster; a socat on its input feeds the corrections and collects what clients send.</summary>
        internal sealed class Caster : IDisposable
        {
            /// <summary>
            /// Clients connect to this port. It is fixed when the Caster is built.
            /// </summary>
            public readonly int Port = FreierPort();
            private readonly Process str2str, socat;
            private readonly StringBuilder vomClient = new StringBuilder();
            private volatile bool ende;

            public Caster(string user, string passwort, string mount)
            {
                // str2str listens for its input on this second port, and socat connects there.
                int eingang = FreierPort();
                str2str = Starten("str2str", "-in tcpsvr://:" + eingang + " -out \"ntripc://" + user + ":" + passwort + "@:" + Port + "/" + mount
                    + ":Hannover;RTCM 3.2;1004(1);2;GPS;SAPOS;DEU;52.4;9.7;1;0;str2str;none;B;N;9600;\" -b 1", false);
                // socat may start before str2str listens, so it retries the connection up to 50
                // times, 0.1 s apart.
                socat = Starten("socat", "STDIO TCP:127.0.0.1:" + eingang + ",retry=50,interval=0.1", true);
                new Thread(() =>
                {
                    byte[] puffer = new byte[4096];
                    int n;
                    // Reads socat's stdout until it ends at process exit. Everything a client sent
                    // to the caster collects in vomClient.
                    try { while ((n = socat.StandardOutput.BaseStream.Read(puffer, 0, puffer.Length)) > 0) lock (vomClient) vomClient.Append(Encoding.ASCII.GetString(puffer, 0, n)); }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                new Thread(() =>
                {
                    // Writes the frame every 300 ms until Dispose sets ende. A failed write once
                    // socat is gone ends the thread.
                    try { while (!ende) { socat.StandardInput.BaseStream.Write(Korrektur, 0, Korrektur.Length); socat.StandardInput.BaseStream.Flush(); Thread.Sleep(300); } }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                // The constructor returns only once the caster port accepts connections, checked
                // for up to 5 s.
                Assert.True(Wait.Until(() => obmeno.Util.TestConnection.TestTcpConnection("127.0.0.1", Port, 200), 5000), "caster not up");
            }

            /// <summary>
            /// Returns a snapshot of everything clients have sent so far, taken under the same lock
            /// the reader appends under.
            /// </summary>
            public string VomClient { get { lock (vomClient) return vomClient.ToString(); } }

            public void Dispose()
            {
                // ende is set first so the writer thread stops feeding before socat is killed.
                ende = true;
                Beenden(socat);
                Beenden(str2str);
            }
        }

        /// <summary>socat replaying the NMEA log to each connection and keeping what it is sent.</summary>
        internal sealed class Rover : IDisposable
        {
            public readonly int Port = FreierPort();
            /// <summary>
            /// A temp file collects every byte the rover is sent, across all connections.
            /// </summary>
            private readonly string empfangen = Path.GetTempFileName();
            private readonly Process socat;

            public Rover(string log)
            {
                // fork gives each connection its own shell. In the background it replays the log
                // every 0.3 s, and in the foreground cat appends whatever arrives to the file.
                socat = Starten("socat", "TCP-LISTEN:" + Port + ",bind=127.0.0.1,reuseaddr,fork \"SYSTEM:while cat " + log + "; do sleep 0.3; done & exec cat >> " + empfangen + "\"", false);
                Assert.True(Wait.Until(() => obmeno.Util.TestConnection.TestTcpConnection("127.0.0.1", Port, 200), 5000), "rover not up");
            }

            /// <summary>
            /// The whole file is read on each access, so a waiting loop sees bytes as they arrive.
            /// </summary>
            public byte[] Empfangen { get { return File.ReadAllBytes(empfangen); } }

            public void Dispose()
            {
                Beenden(socat);
                // The file is deleted only after socat is gone, since socat's cat keeps appending
                // to it.
                File.Delete(empfangen);
            }
        }
    }
}
