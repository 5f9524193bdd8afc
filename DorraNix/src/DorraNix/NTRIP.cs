/*
 * Shows a modal dialog for editing named correction-data profiles (address, port, mountpoint,
 * user, password, active and flatrate flags) and for testing a live link. The static Parameter
 * overloads set the language, and optionally the test port and a preselected serial or TCP
 * connection, before ShowDialog runs. Load fills the serial port list and Shown fills the profile
 * names. Field values are copied into tempParameter, and DatenUebernehmen stores that object in
 * Connector.Daten.ParameterListe under the selected name. The test button starts two threads on
 * TestVerbindung, and timerTest colours the status labels until the test ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using OBMENOTastatur;
using LanraVex;
using System.Dynamic;
using System.Runtime.InteropServices.ComTypes;

namespace DorraNix
{
    public partial class NTRIP : Form
    {
        #region "Variablen"
        /// <summary>
        /// Static, so a value set by a Parameter overload or the TCPTestPort setter also holds for
        /// every later dialog; the TCP test connects to this port.
        /// </summary>
        private static int TCPPortTest = 2011;
        /// <summary>
        /// The subnet of a rover on TCP/IP, to which the test appends TXT_IP: 169.254.1., or what
        /// the environment variable DORRANIX_ROVER_SUBNET sets (e.g. "127.0.0." for this machine).
        /// </summary>
        private static string RoverSubnetz
        {
            get { return Environment.GetEnvironmentVariable("DORRANIX_ROVER_SUBNET") ?? "169.254.1."; }
        }
        /// <summary>
        /// Offset of the press point inside the header label; the window keeps this offset under
        /// the cursor while it is dragged.
        /// </summary>
        private Point MausPosition;
        /// <summary>
        /// True only between MouseDown and MouseUp on the header label, so mouse moves without a
        /// pressed button do not move the window.
        /// </summary>
        private bool FensterBewegen = false;
        /// <summary>
        /// Chosen from RDB_Seriell in RDB_Seriell_CheckedChanged; BTN_Test_Click reads it to pick
        /// the channel and port.
        /// </summary>
        private Kommunikation.Verbindungsart TestVerbindungArt = Kommunikation.Verbindungsart.Seriell;
        /// <summary>
        /// Indexed by the status values of TestVerbindung: 0 gives light red, 1 gold and 2 lime
        /// green.
        /// </summary>
        List<Color> Verbindungsfarben = new List<Color> { Color.FromArgb(255, 128, 128), Color.Gold, Color.LimeGreen};
        /// <summary>
        /// One instance per dialog, shared by the rover thread, the correction thread and
        /// timerTest, which polls its status fields.
        /// </summary>
        Kommunikation TestVerbindung = new Kommunikation();
        OBMENO_COM.OBMENO_COM ComListe = new OBMENO_COM.OBMENO_COM();
        /// <summary>
        /// Port name to description, filled in NTRIP_Load; each combo entry is built as "key :
        /// value", so the name is the text before the first space.
        /// </summary>
        Dictionary<string, string> dictComPorts = new Dictionary<string, string>();
        /// <summary>
        /// Doubles as the running flag of the test: BTN_Test carries this colour while a test runs
        /// and FarbeButtonInaktiv when idle.
        /// </summary>
        Color FarbeButtonAktiv = Color.FromArgb(255, 204, 0);
        Color FarbeButtonInaktiv = Color.WhiteSmoke;

        /// <summary>
        /// Working copy of the edited profile; DatenInTempParameterUebernehmen replaces it with a
        /// new object before each save, so earlier references keep their old values.
        /// </summary>
        Daten tempParameter = new Daten();

        // Wird benötigt, um COM-Port auszuwählen
        string csToSelectCom = string.Empty;
        string csSelectedItem = string.Empty;
        #endregion

        public NTRIP()
        {
            // Controls must exist before label3 and the translation calls below touch them.
            InitializeComponent();
            label3.Text = RoverSubnetz;

            // Name and resource stream are set before SpracheUmstellen so the texts are translated
            // from this stream; the Parameter overloads set the language code before the
            // constructor runs.
            Connector.Daten.Laendereinstellung.DLLName = "Korrekturdaten";
            Connector.Daten.Laendereinstellung.ResourceStream = new System.IO.MemoryStream(DorraNix.Properties.Resources.aldenorOBMENO_Resources_Korrekturdaten);
            SpracheUmstellen();
        }

        #region "Konstruktoren"

        #region aktiv
        /// <summary>
        /// Sets the language, builds the dialog, adapts its buttons to the caller and shows it
        /// modally; the call returns only after the dialog closes.
        /// </summary>
        public static void Parameter(string Anwendung, Point Startpunkt, string LaenderCode)
        {
            Connector.Daten.Laendereinstellung.Code = LaenderCode;
            NTRIP Paramter1 = new NTRIP();
            // With an empty Anwendung the form keeps its default position; "Navi" also gets gold,
            // smaller buttons with smaller corners.
            if (!Anwendung.Equals(string.Empty))
            {
                Paramter1.Location = Startpunkt;
                Paramter1.FormBorderStyle = FormBorderStyle.Fixed3D;
                //Anpassen der Aplikation
                if (Anwendung.Equals("Navi"))
                {
                    //Benutzung des Formulars als Child
                    Paramter1.BTN_Ende.BackColor = Color.Gold;
                    Paramter1.BTN_Ende.CornerRadius = 5;
                    Paramter1.BTN_Ende.Text = "schliessen";
                    Paramter1.BTN_Ende.Height = 45;

                    Paramter1.BTN_Abbruch.BackColor = Color.Gold;
                    Paramter1.BTN_Abbruch.CornerRadius = 5;
                    Paramter1.BTN_Abbruch.Height = 45;
                }
            }
            Paramter1.ShowDialog();
        }
        // Einstellung des Ports
        public static void Parameter(string Anwendung, string LaenderCode, int TCPTestPort)
        {
            // Only configures language, resources and the test port; no dialog is shown, so a
            // later call that opens the form picks up these values.
            Connector.Daten.Laendereinstellung.DLLName = "Korrekturdaten";
            Connector.Daten.Laendereinstellung.Code = LaenderCode;
            Connector.Daten.Laendereinstellung.ResourceStream = new System.IO.MemoryStream(DorraNix.Properties.Resources.aldenorOBMENO_Resources_Korrekturdaten);
            TCPPortTest = TCPTestPort;
        }
        /// <summary>
        /// Same as the three-argument dialog overload, but the test port is set first, so the TCP
        /// test of this dialog and of later ones uses it.
        /// </summary>
        public static void Parameter(string Anwendung, Point Startpunkt, string LaenderCode, int TCPTestPort)
        {
            Connector.Daten.Laendereinstellung.Code = LaenderCode;
            TCPPortTest = TCPTestPort;
            NTRIP Paramter1 = new NTRIP();
            if (!Anwendung.Equals(string.Empty))
            {
                Paramter1.Location = Startpunkt;
                Paramter1.FormBorderStyle = FormBorderStyle.Fixed3D;
                //Anpassen der Aplikation
                if (Anwendung.Equals("Navi"))
                {
                    //Benutzung des Formulars als Child
                    Paramter1.BTN_Ende.BackColor = Color.Gold;
                    Paramter1.BTN_Ende.CornerRadius = 5;
                    Paramter1.BTN_Ende.Text = "schliessen";
                    Paramter1.BTN_Ende.Height = 45;

                    Paramter1.BTN_Abbruch.BackColor = Color.Gold;
                    Paramter1.BTN_Abbruch.CornerRadius = 5;
                    Paramter1.BTN_Abbruch.Height = 45;
                }
            }
            Paramter1.ShowDialog();
        }
        /// <summary>
        /// Like the first overload, but preselects the test connection: serial passes a port name
        /// to pick once the port list is loaded, TCP passes an address.
        /// </summary>
        public static void Parameter(string Anwendung, Point Startpunkt, string LaenderCode, Kommunikation.Verbindungsart Verbindung, string IP_Com)
        {
            Connector.Daten.Laendereinstellung.Code = LaenderCode;
            NTRIP Paramter1 = new NTRIP();
            if (!Anwendung.Equals(string.Empty))
            {
                Paramter1.Location = Startpunkt;
                Paramter1.FormBorderStyle = FormBorderStyle.Fixed3D;
                //Anpassen der Aplikation
                if (Anwendung.Equals("Navi"))
                {
                    //Benutzung des Formulars als Child
                    Paramter1.BTN_Ende.BackColor = Color.Gold;
                    Paramter1.BTN_Ende.CornerRadius = 5;
                    Paramter1.BTN_Ende.Text = "schliessen";
                    Paramter1.BTN_Ende.Height = 45;

                    Paramter1.BTN_Abbruch.BackColor = Color.Gold;
                    Paramter1.BTN_Abbruch.CornerRadius = 5;
                    Paramter1.BTN_Abbruch.Height = 45;
                }
            }
            // Setting RDB_Seriell fires RDB_Seriell_CheckedChanged, which switches
            // TestVerbindungArt and the rover label text.
            switch (Verbindung)
            {
                case Kommunikation.Verbindungsart.Seriell:
                    Paramter1.RDB_Seriell.Checked = true;
                    Paramter1.RDB_TCP.Checked = false;
                    // Der übergebene COM wird gemerkt und beim Laden in der Combobox ausgewählt
                    Paramter1.csToSelectCom = IP_Com;
                    break;
                case Kommunikation.Verbindungsart.TcpIp:
                    Paramter1.RDB_Seriell.Checked = false;
                    Paramter1.RDB_TCP.Checked = true;
                    // Keeps only the part after the last dot, e.g. "x.y.z.7" gives "7"; a value
                    // without a dot is kept whole because LastIndexOf returns -1.
                    Paramter1.TXT_IP.Text = IP_Com.Substring(IP_Com.LastIndexOf('.') + 1);
                    break;
            }
            Paramter1.ShowDialog();
        }
        #endregion

        #region apha
        /// <summary>
        /// Combines the preselected connection with a caller-given TCP test port; the port is set
        /// after the form is built, which still precedes the first test.
        /// </summary>
        public static void Parameter(string Anwendung, Point Startpunkt, string LaenderCode, Kommunikation.Verbindungsart Verbindung, string IP_Com, int TCPTestPort)
        {
            Connector.Daten.Laendereinstellung.Code = LaenderCode;
            NTRIP Paramter1 = new NTRIP();
            TCPPortTest = TCPTestPort;
            if (!Anwendung.Equals(string.Empty))
            {
                Paramter1.Location = Startpunkt;
                Paramter1.FormBorderStyle = FormBorderStyle.Fixed3D;
                //Anpassen der Aplikation
                if (Anwendung.Equals("Navi"))
                {
                    //Benutzung des Formulars als Child
                    Paramter1.BTN_Ende.BackColor = Color.Gold;
                    Paramter1.BTN_Ende.CornerRadius = 5;
                    Paramter1.BTN_Ende.Text = "schliessen";
                    Paramter1.BTN_Ende.Height = 45;

                    Paramter1.BTN_Abbruch.BackColor = Color.Gold;
                    Paramter1.BTN_Abbruch.CornerRadius = 5;
                    Paramter1.BTN_Abbruch.Height = 45;
                }
            }
            switch (Verbindung)
            {
                case Kommunikation.Verbindungsart.Seriell:
                    Paramter1.RDB_Seriell.Checked = true;
                    Paramter1.RDB_TCP.Checked = false;
                    // Der übergebene COM wird gemerkt und beim Laden in der Combobox ausgewählt
                    Paramter1.csToSelectCom = IP_Com;
                    break;
                case Kommunikation.Verbindungsart.TcpIp:
                    Paramter1.RDB_Seriell.Checked = false;
                    Paramter1.RDB_TCP.Checked = true;
                    // Only the last octet is kept; the test prepends RoverSubnetz again.
                    Paramter1.TXT_IP.Text = IP_Com.Substring(IP_Com.LastIndexOf('.') + 1);
                    break;
            }
            Paramter1.ShowDialog();
        }
        #endregion
        #endregion

        /// <summary>
        /// Write-only; sets the same static port as the Parameter overloads.
        /// </summary>
        public int TCPTestPort
        {
            set { TCPPortTest = value; }
        }

        public void Seriell(string COMPort, int BaudRate)
        {

        }

        public void TCPIP(string TCPAdresse, int IPPort)
        {

        }

        #region "Steurerungs-Events"
        /// <summary>
        /// Runs after NTRIP_Load, so the port list is already filled. Daten.DatenPruefen is called
        /// before the profile list is read.
        /// </summary>
        private void NTRIP_Shown(object sender, EventArgs e)
        {
            Daten.DatenPruefen();

            // Detached so that selecting the last choice below does not run the selection handler,
            // which would reload the entry; the fields are shown once below instead.
            CBO_Namen.SelectedIndexChanged -= CBO_Namen_SelectedIndexChanged;

            // Each name is added as is; no check for duplicates happens here.
            if (Connector.Daten.ListeNamen != null)
                foreach (string Eintrag in Connector.Daten.ListeNamen)
                    CBO_Namen.Items.Add(Eintrag);

            // Delete is enabled only when the list holds entries and a last choice is stored.
            if (Connector.Daten.ParameterListe != null)
                if (Connector.Daten.ParameterListe.Liste.Count > 0)
                    if (!string.IsNullOrEmpty(Connector.Daten.ParameterListe.LetzteAuswahl))
                    {
                        CBO_Namen.SelectedItem = Connector.Daten.ParameterListe.LetzteAuswahl;
                        csSelectedItem = Connector.Daten.ParameterListe.LetzteAuswahl;

                        //Der Button Löschen wird freigeschaltet
                        BTN_Delete.Enabled = true;
                    }

            // Datenanzeigen - aus 'neutralen Haltung' heraus auslösen
            DatenAnzeigen(Connector.Daten.Parameter);

            // Reattached only after the fields are filled, so from now on a user selection loads
            // the chosen profile.
            CBO_Namen.SelectedIndexChanged += CBO_Namen_SelectedIndexChanged;
        }

        /// <summary>
        /// Together with MouseMove and MouseUp, dragging the header label moves the
        /// borderless-looking window.
        /// </summary>
        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            MausPosition = new Point(e.X, e.Y);
        }

        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            if (FensterBewegen)
            {
                // Example: pressed at (100, 20) in the label, cursor now at screen (600, 300),
                // window goes to (500, 280).
                this.Location = new Point(Control.MousePosition.X - MausPosition.X, Control.MousePosition.Y - MausPosition.Y);
            }
        }

        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }

        /// <summary>
        /// Checking asks for confirmation; on cancel the box is unchecked, which runs this handler
        /// again with Checked false before the outer call finishes.
        /// </summary>
        private void CHK_Aktiv_CheckedChanged(object sender, EventArgs e)
        {
            if (CHK_Aktiv.Checked)
            {
                using (ObmenoMessageBox MB = new ObmenoMessageBox(MsgTitle.Hinweis, ButLayout.OK_Cancel, Connector.Daten.Laendereinstellung.UebersetzeText("MLD_DienstAktivieren"), 0, 0, Connector.Daten.Laendereinstellung.Code))
                    if (MB.ShowDialog() != DialogResult.OK) CHK_Aktiv.Checked = false;
            }

            // The flag goes straight into the current profile object, and the data panel is
            // enabled only while the profile is active.
            Connector.Daten.Parameter.Aktiv = CHK_Aktiv.Checked;
            PNL_Daten.Enabled = CHK_Aktiv.Checked;
        }

        /// <summary>
        /// Same confirm-then-store pattern as the active flag, but the data panel stays as it is.
        /// </summary>
        private void CHK_Flatrate_CheckedChanged(object sender, EventArgs e)
        {
            if (CHK_Flatrate.Checked)
            {
                using (ObmenoMessageBox MB = new ObmenoMessageBox(MsgTitle.Hinweis, ButLayout.OK_Cancel, Connector.Daten.Laendereinstellung.UebersetzeText("MLD_Flatrate"), 0, 0, Connector.Daten.Laendereinstellung.Code))
                    if (MB.ShowDialog() != DialogResult.OK) CHK_Flatrate.Checked = false;
            }

            Connector.Daten.Parameter.Flatrate = CHK_Flatrate.Checked;
        }

        private void BTN_Abbruch_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTN_Ende_Click(object sender, EventArgs e)
        {
            // An empty password only warns; cancelling keeps the dialog open without saving, OK
            // saves anyway.
            if (string.IsNullOrEmpty(TXT_Passwort.Text))
            {
                using (ObmenoMessageBox MB = new ObmenoMessageBox(MsgTitle.Warnung, ButLayout.OK_Cancel, Connector.Daten.Laendereinstellung.UebersetzeText("MLD_Passwort"), 0, 0, Connector.Daten.Laendereinstellung.Code))
                    if (MB.ShowDialog() != DialogResult.OK) return;
            }
            // Saves with a file write, unlike the test run which passes true.
            DatenUebernehmen(false);
            Close();
        }

        /// <summary>
        /// Builds a new profile object from the current field contents, so the entry stored later
        /// is never the object the fields were loaded from.
        /// </summary>
        private void DatenInTempParameterUebernehmen()
        {
            tempParameter = new Daten();
            tempParameter.Aktiv = CHK_Aktiv.Checked;
            tempParameter.Flatrate = CHK_Flatrate.Checked;
            tempParameter.Mountpoint = TXT_Mountpoint.Text;
            tempParameter.Adresse = TXT_Adresse.Text;
            // An empty, non-numeric or out-of-range port keeps the default port of the new entry.
            int Port;
            if (int.TryParse(TXT_Port.Text, out Port))
                tempParameter.Port = Port;
            tempParameter.User = TXT_User.Text;
            // The password is stored encoded; DatenAnzeigen decodes it for display.
            tempParameter.Passwort = Util.pwdKodieren(TXT_Passwort.Text);
        }

        /// <summary>
        /// Stores the fields under the selected name, adding the key if it is new, and makes that
        /// profile current. Without a selected name nothing is stored, yet a non-test call still
        /// writes the list.
        /// </summary>
        private void DatenUebernehmen(bool test)
        {
            DatenInTempParameterUebernehmen();

            if (CBO_Namen.SelectedItem != null)
            {
                Connector.Daten.ParameterListe.LetzteAuswahl = (string)CBO_Namen.SelectedItem;
                if (!Connector.Daten.ParameterListe.Liste.ContainsKey(Connector.Daten.ParameterListe.LetzteAuswahl))
                    Connector.Daten.ParameterListe.Liste.Add(Connector.Daten.ParameterListe.LetzteAuswahl, tempParameter);
                else
                    Connector.Daten.ParameterListe.Liste[Connector.Daten.ParameterListe.LetzteAuswahl] = tempParameter;
                Connector.Daten.Parameter = tempParameter;
            }
            // The test run passes true, so its profile enters the in-memory list without a file
            // write.
            if (!test)
                DatenListe.Schreiben();
        }

        /// <summary>
        /// Fills all fields from one profile. The checkbox handlers are detached meanwhile so
        /// loading a profile raises no confirmation dialogs and changes no stored flags.
        /// </summary>
        private void DatenAnzeigen(Daten EinEintrag)
        {
            CHK_Aktiv.CheckedChanged -= CHK_Aktiv_CheckedChanged;
            CHK_Flatrate.CheckedChanged -= CHK_Flatrate_CheckedChanged;

            CHK_Aktiv.Checked = EinEintrag.Aktiv;
            CHK_Flatrate.Checked = EinEintrag.Flatrate;
            TXT_Mountpoint.Text = EinEintrag.Mountpoint;
            TXT_Adresse.Text = EinEintrag.Adresse;
            TXT_Port.Text = EinEintrag.Port.ToString();
            TXT_User.Text = EinEintrag.User;
            // Cleared first so a profile without a password does not keep the previous one on
            // screen.
            TXT_Passwort.Text = "";
            if (EinEintrag.Passwort != null)
            {
                TXT_Passwort.Text = Util.pwdDekodieren(EinEintrag.Passwort);
            }
            PNL_Daten.Enabled = EinEintrag.Aktiv;

            CHK_Aktiv.CheckedChanged += CHK_Aktiv_CheckedChanged;
            CHK_Flatrate.CheckedChanged += CHK_Flatrate_CheckedChanged;
        }



        /// <summary>
        /// Opens the on-screen keyboard in numeric layout and password mode, writing into
        /// TXT_Passwort.
        /// </summary>
        private void TXT_Passwort_Click(object sender, EventArgs e)
        {
            neueTastatur Tastatur = new neueTastatur();
            Tastatur.MitTextAnzeige = true;
            Tastatur.WelchesLayout = neueTastatur.TastaturLayout.Numerisch;
            Tastatur.Passwort = true;
            Tastatur.WelcheTextbox = TXT_Passwort;
            Tastatur.ShowDialog();

            // Updates only the working copy; DatenInTempParameterUebernehmen rebuilds it from the
            // fields before saving anyway.
            tempParameter.Passwort = Util.pwdKodieren(TXT_Passwort.Text);
        }

        /// <summary>
        /// Fetches the source table text from the entered host, lets the user pick a mountpoint and
        /// copies it back only when the picker closes with OK.
        /// </summary>
        private void BTN_Mountpoint_Auswahl_Click(object sender, EventArgs e)
        {
            string sourceTable = string.Empty;

            // One exact host name gets its raw source table page; every other host is asked at its
            // root address.
            switch (TXT_Adresse.Text)
            {
                case "www.sapos-ntrip.de":
                    sourceTable = MountpointsSapos();
                    break;
                default:
                    sourceTable = MountpointDefault();
                    break;
            }

            FRM_Mountpoint NTRIPFormular = new FRM_Mountpoint(sourceTable, TXT_Mountpoint.Text);
            NTRIPFormular.ShowDialog();
            if (NTRIPFormular.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                TXT_Mountpoint.Text = NTRIPFormular.GetMountpoint;
            }
            return;
        }


        /// <summary>
        /// Requests the raw source table page on the entered host and port and returns the whole
        /// body as text.
        /// </summary>
        private string MountpointsSapos()
        {
            Uri LokaleAdresse = new Uri("http://" + TXT_Adresse.Text + ":" + TXT_Port.Text + "/RawSourceTable.html");

            HttpWebRequest HTTPAnfrage = (HttpWebRequest)WebRequest.Create(LokaleAdresse);
            HTTPAnfrage.UserAgent = ".NET Framework Test Client";
            HTTPAnfrage.Credentials = CredentialCache.DefaultCredentials;
            HTTPAnfrage.Method = "GET";
            WebResponse webResponse = null;
            Stream webStream = null;

            try
            {
                webResponse = HTTPAnfrage.GetResponse();
            }
            catch (Exception)
            {
            }
            // Any request failure leaves webResponse null, so the picker gets null instead of a
            // table.
            if (webResponse == null)
                return null;
            webStream = webResponse.GetResponseStream();
            StreamReader reader = new StreamReader(webStream);
            string data = reader.ReadToEnd();
            reader.Close();
            webStream.Close();
            webResponse.Close();

            return data;
        }

        /// <summary>
        /// Requests the root address of the entered host and port; any exception while building the
        /// address, sending or reading ends in a null or partial result.
        /// </summary>
        private string MountpointDefault()
        {
            string data = null;

            try
            { 
                //Einschalter in den Sonderbehandlungsstatus
                string Rueckkehr = string.Empty;
                // Runs before the request is built; its returned text in Rueckkehr is not
                // examined.
                CUUHP_CS.UseUnsafeHeaderParsing(ref Rueckkehr);

                //Baut einen URIHandle auf.
                Uri LokaleAdresse = new Uri("http://" + TXT_Adresse.Text + ":" + TXT_Port.Text);
                // Ein Request wird eingerichtet (Richtung HTTP-Server)
                WebRequest HTTPAnfrage = WebRequest.Create(LokaleAdresse);
                ((HttpWebRequest)HTTPAnfrage).UserAgent = "DorraNix/1.0";
                HTTPAnfrage.Credentials = CredentialCache.DefaultCredentials;
                HTTPAnfrage.Method = "GET";
                WebResponse webResponse = null;

                // Versuche eine Anfrage zu schicken
                webResponse = HTTPAnfrage.GetResponse();

                Stream webStream = webResponse.GetResponseStream();
                StreamReader reader = new StreamReader(webStream);
                data = reader.ReadToEnd();

                reader.Close();
                webStream.Close();
                webResponse.Close();
            }
            catch (Exception)
            {
            }
            return data;
        }

        /// <summary>
        /// Toggles the test: when idle it starts rover and correction threads, when running it ends
        /// the transfer and marks the test as finished.
        /// </summary>
        private void BTN_Test_Click(object sender, EventArgs e)
        {
            // The button colour is the only running flag; the timer resets it once the test has
            // wound down.
            if (BTN_Test.BackColor == FarbeButtonInaktiv)
            {
                string TestVerbindungKanal;
                // Removes any TestLog.txt left in the log directory before a new test begins.
                if (File.Exists(Path.Combine(Util.LogVerzeichnis, "TestLog.txt")))
                {
                    File.Delete(Path.Combine(Util.LogVerzeichnis, "TestLog.txt"));
                }

                // Set before the port check, so a missing serial port still leaves this flag true
                // while no thread starts.
                Connector.Daten.VerbindungsTest = true;
                if (RDB_Seriell.Checked & CBO_Ports.SelectedItem == null)
                {
                    using (ObmenoMessageBox MB = new ObmenoMessageBox(MsgTitle.Achtung, ButLayout.OK, Connector.Daten.Laendereinstellung.UebersetzeText("MLD_PortAuswaehlen"), 0, 0, Connector.Daten.Laendereinstellung.Code))
                        if (MB.ShowDialog() != DialogResult.OK) CHK_Aktiv.Checked = false;
                    return;
                }

                // Marks the test as running before the threads start, so a second click takes the
                // stop branch.
                BTN_Test.BackColor = FarbeButtonAktiv;
                TestVerbindungKanal = TXT_Adresse.Text;
                LBL_Rover_Test.Visible = false;
                LBL_Rover_Test.Visible = true;

                // Ein Thread wird erstellt
                Thread ComThread = null;

                switch (TestVerbindungArt)
                {
                    case Kommunikation.Verbindungsart.Seriell:

                        // The combo entry is "name : description"; the text before the first space
                        // is the port, e.g. "COM3 : USB" gives "COM3". The serial test always uses
                        // 19200 baud.
                        TestVerbindungKanal = CBO_Ports.SelectedItem.ToString().Substring(0, CBO_Ports.SelectedItem.ToString().IndexOf(" "));
                        ComThread = new Thread(() => TestVerbindung.RoverUebertragen(TestVerbindungKanal, 19200, Kommunikation.Verbindungsart.Seriell));
                        ComThread.Start();
                        break;
                    case Kommunikation.Verbindungsart.TcpIp:
                        // Aus dem Netz RoverSubnetz (169.254.1.X)
                        TestVerbindungKanal = RoverSubnetz + TXT_IP.Text;
                        // The address is the subnet prefix plus the typed last part; the port is
                        // the static test port.
                        ComThread = new Thread(() => TestVerbindung.RoverUebertragen(TestVerbindungKanal, TCPPortTest, Kommunikation.Verbindungsart.TcpIp));
                        ComThread.Start();
                        break;
                    // No thread is started and the timer stays off, though the button already
                    // shows the running colour.
                    case Kommunikation.Verbindungsart.None:
                        return;
                }

                // Starts polling the status of TestVerbindung to colour the labels.
                timerTest.Start();

                // The current field values enter the profile list under the selected name and
                // become Connector.Daten.Parameter, which the correction thread reads, without
                // writing the file.
                DatenUebernehmen(true);

                // Der zweite Thread zum Datenaustausch
                Thread RTKCoreThred = null;
                RTKCoreThred = new Thread(() => TestVerbindung.KorrekturUebertragen());
                RTKCoreThred.Start();
            }
            else
            {
                // die Kommunikation wird mit abbruchverlang abgebaut. Daten in Variablen werden vom Programm verwaltet
                Kommunikation.UebertragungBeenden();

                // Temperäre Daten aus der Scema-Datei löschen
                TmpDatenLöschenInDatei();

                // bredinungsschleife wird aufgelöst
                Connector.Daten.VerbindungsTest = false;
            }
        }

        /// <summary>
        /// Stores the selected name as last choice, drops the entry under the key "-1" from the
        /// profile list and writes the list.
        /// </summary>
        private void TmpDatenLöschenInDatei()
        {
            if (CBO_Namen.SelectedItem != null)
                Connector.Daten.ParameterListe.LetzteAuswahl = CBO_Namen.SelectedItem.ToString();
            Connector.Daten.ParameterListe.Liste.Remove("-1");
            DatenListe.Schreiben();
        }

        /// <summary>
        /// Fills the port combo; it runs before NTRIP_Shown and after the Parameter overloads have
        /// set csToSelectCom.
        /// </summary>
        private void NTRIP_Load(object sender, EventArgs e)
        {
            dictComPorts = ComListe.Liste();
            string comName;

            foreach (KeyValuePair<String, String> srComPort in dictComPorts)
                CBO_Ports.Items.Add(string.Format("{0} : {1}", srComPort.Key, srComPort.Value));

            // Hier wird ein COM ausgewählt, sofern der Wert schon beim Aufruf übergeben wurde
            if (!string.IsNullOrEmpty(csToSelectCom))
            {
                foreach (var item in CBO_Ports.Items)
                {
                    // Compares only the part before the first space; if several entries match, the
                    // last one ends up selected.
                    comName = item.ToString().Substring(0, item.ToString().IndexOf(" "));
                    if (comName == csToSelectCom)
                        CBO_Ports.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Also fired by the Parameter overloads before the form is shown, so the test mode follows
        /// the preselected connection.
        /// </summary>
        private void RDB_Seriell_CheckedChanged(object sender, EventArgs e)
        {
            LBL_Rover.Text = RDB_Seriell.Checked ? "Rover" : "Receiver";
            TestVerbindungArt = (RDB_Seriell.Checked ? Kommunikation.Verbindungsart.Seriell : Kommunikation.Verbindungsart.TcpIp);
        }

        /// <summary>
        /// Maps each status to a colour and shows an error text for the correction service when one
        /// is reported.
        /// </summary>
        private void timerTest_Tick(object sender, EventArgs e)
        {
            LBL_Rover_Test.BackColor = Verbindungsfarben[TestVerbindung.RoverStatus];
            LBL_Dienst_Test.BackColor = Verbindungsfarben[TestVerbindung.NTRIPStatus];

            LBL_Dienst_Test.Text = "";

            if (TestVerbindung.NTRIPFehler != 0)
            {
                LBL_Dienst_Test.Text = TestVerbindung.NTRIPFehlermeldung;
            }

            //Statusabgleich
            if (!Connector.Daten.VerbindungsTest & TestVerbindung.RoverStatus == 0 & TestVerbindung.NTRIPStatus == 0)
            {
                // Runs only once the test flag is cleared and both statuses are back to 0; then
                // the button returns to idle and polling stops.
                BTN_Test.BackColor = FarbeButtonInaktiv;
                timerTest.Stop();
            }
        }

        /// <summary>
        /// After input the mountpoint search is allowed only when both address and port hold text.
        /// </summary>
        private void TXT_Adresse_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturAlpha.Eingabe(TXT_Adresse, Connector.Daten.Laendereinstellung.Code);

            // Same check as in TXT_Port_Click, since either field can be the one emptied.
            if (!string.IsNullOrEmpty(TXT_Adresse.Text) & !string.IsNullOrEmpty(TXT_Port.Text))
                BTN_Mountpoint_Suchen.Enabled = true;
            else
                BTN_Mountpoint_Suchen.Enabled = false;

        }

        private void TXT_Port_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturNum.Eingabe(TXT_Port, Connector.Daten.Laendereinstellung.Code);

            if (!string.IsNullOrEmpty(TXT_Adresse.Text) & !string.IsNullOrEmpty(TXT_Port.Text))
                BTN_Mountpoint_Suchen.Enabled = true;
            else
                BTN_Mountpoint_Suchen.Enabled = false;
        }

        private void TXT_User_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturAlpha.Eingabe(TXT_User, Connector.Daten.Laendereinstellung.Code);
        }

        private void TXT_Mountpoint_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturAlpha.Eingabe(TXT_Mountpoint, Connector.Daten.Laendereinstellung.Code);
        }

        #endregion

        /// <summary>
        /// Translates control texts through the loaded language resource; BTN_Ende, BTN_New and
        /// BTN_Delete are not in this list.
        /// </summary>
        private void SpracheUmstellen()
        {
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(BTN_Mountpoint_Suchen);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(BTN_Test);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(BTN_Abbruch);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(CHK_Aktiv);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(CHK_Flatrate);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(GRP_Verbindungstest);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_Adresse);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_Kopf);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_KorrekturdatenDienst);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_Mountpoint);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_Passwort);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_Port);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_Rover);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_Seriell);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_TCPIP);
            Connector.Daten.Laendereinstellung.UebersetzeObjekt(LBL_User);
        }

        /// <summary>
        /// Removes the selected name from the list and the combo with the handler detached, so
        /// removal loads nothing.
        /// </summary>
        private void BTN_Delete_Click(object sender, EventArgs e)
        {
            CBO_Namen.SelectedIndexChanged -= CBO_Namen_SelectedIndexChanged;
            Connector.Daten.ParameterListe.Liste.Remove((string)CBO_Namen.SelectedItem);

            CBO_Namen.Items.Remove(CBO_Namen.SelectedItem);
            CBO_Namen.SelectedIndexChanged += CBO_Namen_SelectedIndexChanged;

            // Selecting the last remaining entry runs the reattached handler, which loads that
            // profile; with no entries left the fields show an empty profile.
            if (Connector.Daten.ParameterListe.Liste.Count > 0)
            {
                CBO_Namen.SelectedIndex = CBO_Namen.Items.Count - 1;
            }
            else
            {
                BTN_Delete.Enabled = false;
                Connector.Daten.ParameterListe.LetzteAuswahl = "";
                CBO_Namen.Text = "";
                DatenAnzeigen(new Daten());
            }
        }

        /// <summary>
        /// Asks for a name, creates an empty profile, adds it to the list at once and selects it
        /// without running the selection handler.
        /// </summary>
        private void BTN_New_Click(object sender, EventArgs e)
        {            
            string Name = OBMENOTastatur.TastaturAlpha.Eingabe("", Connector.Daten.Laendereinstellung.Code);
            if (NameOK("", Name))
            {
                tempParameter = new Daten();
                DatenAnzeigen(tempParameter);
                // The list entry and tempParameter are the same object until the next save
                // replaces tempParameter.
                Connector.Daten.ParameterListe.Liste.Add(Name, tempParameter);
                CBO_Namen.SelectedIndexChanged -= CBO_Namen_SelectedIndexChanged;
                CBO_Namen.Items.Add(Name);
                CBO_Namen.SelectedItem = Name;
                CBO_Namen.SelectedIndexChanged += CBO_Namen_SelectedIndexChanged;
                BTN_Delete.Enabled = true;
            }
        }


        /// <summary>
        /// Loads the selected profile into the fields and makes it current; a special translated
        /// entry instead asks for a new name.
        /// </summary>
        private void CBO_Namen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Connector.Daten.ParameterListe.Liste.Count > 0)
            {
                // Compares SelectedText with the translated text of TXT_CBO.
                if (CBO_Namen.SelectedText != Connector.Daten.Laendereinstellung.UebersetzeText("TXT_CBO"))
                {
                    // Da werden die Daten des ausgewählten Eintrags verwertet
                    Connector.Daten.ParameterListe.LetzteAuswahl = (string)CBO_Namen.SelectedItem;
                    Connector.Daten.Parameter = Connector.Daten.ParameterListe.Liste[Connector.Daten.ParameterListe.LetzteAuswahl];
                    DatenAnzeigen(Connector.Daten.Parameter);
                }
                else
                {
                    // Unlike BTN_New_Click, the name is added only to the combo; it enters the
                    // list when DatenUebernehmen stores it under the selected name.
                    string Name = OBMENOTastatur.TastaturAlpha.Eingabe("", Connector.Daten.Laendereinstellung.Code);
                    if (NameOK("", Name))
                    {
                        tempParameter = new Daten();
                        DatenAnzeigen(tempParameter);
                        CBO_Namen.SelectedIndexChanged -= CBO_Namen_SelectedIndexChanged;
                        CBO_Namen.Items.Add(Name);
                        CBO_Namen.SelectedItem = Name;
                        CBO_Namen.SelectedIndexChanged += CBO_Namen_SelectedIndexChanged;
                    }

                }
                // Enabled in both branches whenever the list holds entries.
                BTN_Delete.Enabled = true;

            }
            else
            {
                CBO_Namen.SelectedText = "";
            }
        }

        private void LBL_Name_Click(object sender, EventArgs e)
        {

        }

        private bool NameOK(string alterName, string neuerName)
        {
            // Rejects a new name that is empty, equal to the old name or already a key; every
            // caller passes "" as old name, so "" and existing names fail.
            bool istOK = true;

            //Namen bleibt gleich. Alte Daten bleiben erhalten
            if (alterName == neuerName || string.IsNullOrEmpty(neuerName))
            {
                istOK = false;
            }

            //Namen bereits vergeben. Alte Daten bleiben erhalten
            if (Connector.Daten.ParameterListe.Liste.ContainsKey(neuerName))
            {
                istOK = false;
            }

            if (!istOK)
            {

                using (ObmenoMessageBox MB = new ObmenoMessageBox(MsgTitle.Warnung, ButLayout.OK, Connector.Daten.Laendereinstellung.UebersetzeText("ERR_NameFalsch"), 0, 0, Connector.Daten.Laendereinstellung.Code))
                    if (MB.ShowDialog() != DialogResult.OK) CHK_Aktiv.Checked = false;
            }

            return istOK;
        }

        /// <summary>
        /// Closing during a running test takes the stop branch of the test button, ending the
        /// transfer before the form goes away.
        /// </summary>
        private void NTRIP_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BTN_Test.BackColor == FarbeButtonAktiv)
            {
                BTN_Test_Click(null, EventArgs.Empty);
            }
        }
    }
}
