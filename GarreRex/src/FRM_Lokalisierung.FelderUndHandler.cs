/*
 * Holds the state of the main localization window and the helpers that the other parts of the
 * partial class call. The constructor takes over the program parameters and the start options, and
 * Load opens the chosen site. Points live in listPunkte. TabelleFuellen turns the measured ones
 * into the single point set of m_table. TabelleFuellen2 rebuilds one PointItemControl row per
 * table entry on the window's thread and recomputes the residuals. Daten_Einlesen chooses between
 * building the table from measurements and taking an imported table as it is. Toggling a row's use
 * box writes the choice into both m_table and listPunkte before recomputing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using aldenor.GEO;
using JaldaFen;
using LanraVex;
using obmeno.Util;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace GarreRex
{
    /// <summary>
    /// The main window's state, its constructor and the methods the other parts of the class call:
    /// list and table filling, the imports, the table rows on tab Berechnung and the designer's
    /// handlers that no other part holds.
    /// </summary>
    public partial class FRM_Lokalisierung : System.Windows.Forms.Form
    {
        #region Felder
        // Start
        private bool StartVonExtern = false;
        /// <summary>
        /// Points file given with -K at start. Empty when none was given.
        /// </summary>
        private string StartParameterPunkte = string.Empty;
        /// <summary>
        /// Plan given with -D at start. Load keeps it across ChangeEnvironment and sets it again
        /// afterwards.
        /// </summary>
        private string KartenDatei = string.Empty;
        /// <summary>
        /// Site name from -V. When -V is empty, the site stored in the program parameters is used
        /// instead.
        /// </summary>
        private string Baustelle = string.Empty;
        private OBMENO_Sprache.FRM_Sprache Uebersetzung;
        /// <summary>
        /// Invariant culture, so numbers are read and written with '.' as the decimal point
        /// whatever the system's setting is.
        /// </summary>
        private CultureInfo cultInfo = CultureInfo.InvariantCulture;

        /// <summary>The transformation table the single-point transformation wrote last.</summary>
        internal static OBMENO_xml Table { get; set; }

        // Ordner und allgemeine Angaben
        private static readonly string rootBaustelle = Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "current", "Baustelle");
        private string rootDir = rootBaustelle;
        private StorageDir storageDir = new StorageDir();
        private string m_baustelleDir = string.Empty;
        private string speichernVerzeichnis = string.Empty;
        /// <summary>
        /// File name combined with speichernVerzeichnis when the last measured data is written on
        /// closing.
        /// </summary>
        private string speichernDatei = "Lokalisierung.txt";
        private string savePath = string.Empty;
        /// <summary>
        /// Start folder of the import dialog. The constructor replaces it with Parameter.ImportVZ
        /// when that is set, and ImportDateiWaehlen replaces it with the folder of each chosen
        /// file.
        /// </summary>
        private string ladenVerzeichnis = Path.Combine(Util.SystemRoot, "obmeno-pilot-data");
        private GeneralInformation ltTextDict = new GeneralInformation();
        /// <summary>
        /// Maps the header keys to their text boxes. It is filled in the constructor, after
        /// InitializeComponent has made the boxes.
        /// </summary>
        private Dictionary<string, TextBox> ltDict;
        private bool renewDate = false;

        // Punkte
        private List<Punkte> listPunkte = new List<Punkte>();
        private List<sPointAttributes> ListPoints = new List<sPointAttributes>();
        private List<sMeasuredPoint> ListMeasuredPoints = new List<sMeasuredPoint>();
        private GlobalLocal.eWho PointsFromWhom = GlobalLocal.eWho.Us;
        private FreeNodes m_freeNodes = new FreeNodes();
        /// <summary>
        /// Index of the chosen point in listPunkte, or -1 for none. DropDownPunkteAktualisieren
        /// clamps it when the list has shrunk.
        /// </summary>
        private int intGewaehlterPunkt = -1;
        private int intPositionListBox = 0;
        private int letzteLfdNr = 0;
        private int maxLfdNr = 0;
        /// <summary>
        /// Running-number ranges: manual points start at 1000 with a ceiling of 1999, and rover-fix
        /// points start at 2000 with a ceiling of 2999.
        /// </summary>
        private const int MAX_MANUALLY_INDEX = 1999;
        private int manuellerPunktAktIndex = 1000;
        private const int MAX_ROVERFIX_INDEX = 2999;
        private int roverFixAktIndex = 2000;
        private int RoverTemp = 0;
        private int KartenPositionen = 0;
        private int PunkteGemessen = 0;
        private int FestpunkteGemessen = 0;
        private bool boolPunkteGemessen = false;
        private bool neuenPunktAnlegen = false;
        private bool neueDatei = false;
        private bool GotPointsFromGeo = false;
        private bool CarlsonImport = false;
        private bool DatenVonBaustellenTXT = false;
        private bool DatenEinlesenProcessing = false;
        private bool alreadySaved = false;
        private bool noLocGenerated = false;
        /// <summary>
        /// Set when a measurement starts. On closing it makes the window ask about unsaved work and
        /// write the measured data once more.
        /// </summary>
        private bool somethingMeasured = false;
        private bool generateProtocol = false;
        private string PunktNameMesspunkt = string.Empty;

        // Messdatendatei: Kopf und Parameterzeilen ("xx-...-xx")
        private const string csPara = "xx-Para-xx";
        private const string csMesszeit = "xx-Messzeit-xx";
        private const string csStab = "xx-Stab-xx";
        private const string csHoehenbezug = "xx-Hoehenbezug-xx";
        private const string csMassstab = "xx-Massstab-xx";
        /// <summary>
        /// The marker of a measured-data file is the parameter token itself.
        /// </summary>
        private const string messdatenPattern = csPara;

        // Import
        private string[] WerteZeile;
        private int AnzahlSpalten = 0;
        private char SpaltenTrenner = ';';
        private bool TrennerGefunden = false;
        private StringSplitOptions ZeichenIgnorieren = StringSplitOptions.None;

        // Berechnung
        private OBMENO_xml m_table = new OBMENO_xml(new LocPoints("Lokalisierung"));
        private double[,] MaxAbweichung = new double[2, 2];
        private double[,] m_KO;
        private double[,] m_ko;
        /// <summary>
        /// Number of entries in the table's point set. TabelleFuellen and the Import path of
        /// Daten_Einlesen both set it.
        /// </summary>
        private int m_nrOfPointsFromFile = 0;
        private int m_nrOfPointsLageUse = 0;
        private int m_nrOfPointsHoeheUse = 0;
        private double m_B, m_L;
        private double m_helmertX0, m_helmertY0, m_helmertA, m_helmertO, m_helmertM;

        // Projektion (UTM, WGS84)
        private double m_Zone = 0;
        private double m_L0 = 0;
        /// <summary>
        /// Degrees per radian, which is 180/π. Dividing a degree value by it gives radians.
        /// </summary>
        private const double RHO = 57.29577951308232;
        /// <summary>
        /// WGS84 first eccentricity squared and semi-major axis in metres. 0.9996 is the UTM scale
        /// factor on the central meridian.
        /// </summary>
        private double m_e2 = 0.0066943800229;
        private double m_GrosseHalbachse = 6378137.0;
        private double m_m0 = 0.9996;
        private bool m_bSetZone = true;
        /// <summary>
        /// Set once the zone is fixed, either by the first measured point in TabelleFuellen or by a
        /// non-zero zone of an imported table. Until then, each table build derives the zone again.
        /// </summary>
        private bool zoneDynamicallyDetermined = false;

        // Rover und Verbindung
        private CL_Rover rover = null;
        private obmeno.Util.eRoverType RoverType = obmeno.Util.eRoverType.Unknown;
        private string SERIAL_PORT = string.Empty;
        private int Baudrate = 19200;
        private SerialClient m_serialClient = null;
        private AsyncTcpClient RoverMainTCPClient = null;
        private Mutex RoverTCPMutex = null;
        /// <summary>
        /// Starts disconnected. Closing calls ConnectRover only while the state is connected.
        /// </summary>
        private eConnectionState connectionState = eConnectionState.disconnected;
        private bool VerbindungOk = false;
        /// <summary>
        /// Taken from the start options only together with a serial port.
        /// </summary>
        private bool Korrekturdaten = false;
        private CorrectionData CorrData = null;
        private Dictionary<string, ComPort> dictComPorts = new Dictionary<string, ComPort>();
        private byte[] m_blockBuffer = new byte[65536];
        private int m_actualBuflen = 0;
        private Encoding enc = Encoding.ASCII;
        private string strEmpfang = string.Empty;
        private readonly object thisLock = new object();
        private readonly object ggaLock = new object();
        private ParseNMEA.GPGGA_Data m_LastGGA;
        private ParseNMEA.GPGST_Data m_LastGST;
        private ParseNMEA.GPGMP_Data m_LastGMP;
        private bool ggaOutOutstanding = false;
        /// <summary>Fix display: none or autonomous, float or coarse fix, good fix.</summary>
        private Color[] RoverFarben = { Color.Red, Color.Yellow, Color.LimeGreen };
        /// <summary>One text per ParseNMEA.e_GPPPM_POSITION_TYPE.</summary>
        private string[] RoverHinweis = { "keine Position", "autonom", "DGPS", "nicht verwendet", "RTK fixed", "RTK float", "geschätzt", "manuell", "Simulation" };
        /// <summary>Correction data status 0 (none), 1 (connected), 2 (data flowing).</summary>
        private Color[] FarbeKorrekturSignal = { Color.Red, Color.Yellow, Color.LimeGreen };
        /// <summary>
        /// Colour of a button that is switched on. BTN_Ueberdeckung's back colour is compared with
        /// it to tell whether the coverage area is shown.
        /// </summary>
        private Color FarbeButtonAktiv = Color.FromArgb(255, 204, 0);
        private Color FarbeButtonInaktiv = Color.WhiteSmoke;

        // Messung
        private bool Messen = false;
        /// <summary>
        /// Measuring period in seconds, 10 by default. CBO_Messzeit sets it and turns "min" entries
        /// into seconds.
        /// </summary>
        private int intMesszeitraum = 10;
        private int intGemachteMessung = 0;
        private int intTicks = 0;
        /// <summary>
        /// The measuring timer shows its whole elapsed seconds. A measurement start resets it
        /// without starting it.
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();
        private double dblLatitude, dblLongitude, dblAltitude, dblGeoidKorrektur, dblStabLaenge;
        private double dblLatitudeGesamt, dblLongitudeGesamt, dblAltitudeGesamt;
        private double dblLatitudeSchnitt, dblLongitudeSchnitt, dblAltitudeSchnitt;
        private double tempLatitude, tempLongitude;
        private List<double> listLatitude = new List<double>();
        private List<double> listLongitude = new List<double>();
        private List<double> listAltitude = new List<double>();
        private bool LogTest = false;

        /// <summary>Accuracy a GST must reach for a sample to count (Parameter.GenauigkeitsLimit).</summary>
        private double Limit
        {
            get { return Maincontroller.getInstance.ProgrammParameter.GenauigkeitsLimit; }
        }

        // Karte
        private vdDocument m_vdDocument;
        private vdHandle RoverHandle = null;
        private vdHandle MarkierungHandle = null;
        private vdHandle RubberBandHandle = null;
        private vdLayer PunktLayer = null;
        private vdFigure KonvexeHuelleFlaechig = null;
        private Dictionary<string, vdInsert> SymbolInsertListe = new Dictionary<string, vdInsert>();
        private const string SymbolFestpunkt = "Festpunkt";
        private const string SymbolRoverTemp = "RoverTemp";
        private const string SymbolmanuellerPunkt = "ManuellerPunkt";
        private const string SymbolRover = "Rover";
        private Point3D RoverGPS = new Point3D();
        private Point3D RoverPosition3D = new Point3D();
        private gPoint RoverPositionGPoint = new gPoint();
        private gPoints RoverPosListe = null;
        private bool KarteGeladen = false;
        private bool PunkteGeladen = false;
        private bool timerKarteRunning = false;
        private bool PAN_aktiv = false;
        private bool RoverSetzen = false;
        private bool RoverBewegen = false;
        private bool RoverZentrieren = false;
        private bool RoverPositionFix = false;
        private bool RubberBandAnzeigen = false;
        private bool inMouseDown = false;
        /// <summary>
        /// These start inverted: the left edges at double.MaxValue and the right edges at
        /// double.MinValue, so any real coordinate is smaller, or larger, respectively.
        /// </summary>
        private double Zoom_X_Links = double.MaxValue;
        private double Zoom_X_Rechts = double.MinValue;
        private double Zoom_Y_Links = double.MaxValue;
        private double Zoom_Y_Rechts = double.MinValue;
        private double Zoom_Faktor_Breite = 20;
        private double Zoom_Faktor_Hoehe = 20;
        private TabPage curTabPage = null;

        // Tabelle auf Tab Berechnung: eine PointItemControl-Zeile je Punkt, Tag = Punktnummer ab 1
        private const int ZeileOben = 68;
        private const int ZeilenAbstand = 55;
        /// <summary>
        /// Number of rows now in panel7. TabelleFuellen2 counts up and DeletePointItemControl
        /// counts down.
        /// </summary>
        private int nrPointItemControl = 0;
        private delegate void PointItemControlCallback(PointItemControl pictrl);
        private delegate void PointItemControlsRearrangeCallback(int i);
        /// <summary>
        /// Bound in the constructor before any row is made.
        /// </summary>
        private PointItemControlCallback m_ctrlAddCallback;
        private PointItemControlCallback m_ctrlDeleteCallback;
        private PointItemControlsRearrangeCallback m_ctrlsRearrangeCallback;

        /// <summary>A serial port of the machine, as the port list shows it.</summary>
        private class ComPort
        {
            public string Bezeichnung;
        }
        #endregion Felder

        /// <summary>
        /// The main window. The start's options (ParseArgs) are taken over here: site (-V), points
        /// (-K), plan (-D), rover (-R), serial port and correction data (-P) and rod length (-S);
        /// any option makes it a start from outside.
        /// </summary>
        public FRM_Lokalisierung(OBMENO_Sprache.FRM_Sprache sprache, ParseArgs.sArgsFromExtern args)
        {
            // The designer controls must exist before the lines below use them.
            InitializeComponent();
            Uebersetzung = sprache;

            m_ctrlAddCallback = ControlAdd;
            m_ctrlDeleteCallback = ControlDelete;
            m_ctrlsRearrangeCallback = ControlsRearrange;

            // The two rows the designer shows are samples: the rows are made per point.
            panel7.Controls.Remove(pointItemControl1);
            panel7.Controls.Remove(pointItemControl2);

            ltDict = new Dictionary<string, TextBox>
            {
                { "Baustelle", TXT_Box_Baustelle }, { "NameBasisPosition", TXT_Box_NameBasisPosition }, { "Datum", TXT_Box_Datum },
                { "Ort", TXT_Box_Ort }, { "Beobachter", TXT_Box_Observer }, { "Besonderheiten", TXT_Box_Besonderheiten }, { "Karte", TXTbox_Map }
            };

            // Each port from the port list, keyed as the list gives it. A repeated key keeps the
            // last description.
            foreach (KeyValuePair<string, string> port in new OBMENO_COM.OBMENO_COM().Liste())
                dictComPorts[port.Key] = new ComPort { Bezeichnung = port.Value };

            m_vdDocument = vdBaseControl1.ActiveDocument;

            Parameter parameter = Maincontroller.getInstance.ProgrammParameter;
            // A stored baud rate of 0 keeps the default of 19200.
            Baudrate = parameter.Baudrate != 0 ? parameter.Baudrate : Baudrate;
            TXT_Stab.Text = parameter.Stablaenge;
            speichernVerzeichnis = Maincontroller.getInstance.StandardPfad;
            if (!string.IsNullOrEmpty(parameter.ImportVZ)) ladenVerzeichnis = parameter.ImportVZ;

            // Any option, even one without a value, makes this a start from outside. Load then
            // opens the site without checking that its folder exists.
            StartVonExtern = args.paramTypeList != null && args.paramTypeList.Count > 0;
            StartParameterPunkte = args.punktePath ?? string.Empty;
            KartenDatei = args.planPath ?? string.Empty;
            Baustelle = string.IsNullOrEmpty(args.baustelle) ? parameter.Baustelle : args.baustelle;

            if (!string.IsNullOrEmpty(args.rover))
            {
                bool ok;
                LBL_SelectedRover.Text = args.rover;
                // If ok is false, the label still shows the rover name, but the connection
                // controls stay as they were.
                rover = GetRoverFromFile(args.rover, out ok);
                if (ok) AdjustConnectionControls(rover);
            }
            if (!string.IsNullOrEmpty(args.comport))
            {
                SERIAL_PORT = args.comport;
                parameter.COMPortRover = args.comport;
                // Corrections are taken from the options only when a port was also given. The port
                // is written into the parameters as well.
                Korrekturdaten = args.corrDataSvcOn;
            }
            // A rod length from the start wins over the stored one. It is written with three
            // decimals in invariant culture, so 2 becomes "2.000".
            if (args.stabLaenge > 0)
                TXT_Stab.Text = args.stabLaenge.ToString("F3", cultInfo);
            TXT_BoxConnection_RodLength.Text = TXT_Stab.Text;
            // Text that does not parse leaves dblStabLaenge at 0.
            double.TryParse(TXT_Stab.Text, NumberStyles.Any, cultInfo, out dblStabLaenge);
        }

        #region Designer-Handler
        private void FRM_Lokalisierung_Load(object sender, EventArgs e)
        {
            SpracheUmschalten();

            // Selecting raises CBO_Messzeit_SelectedIndexChanged, which sets intMesszeitraum and
            // writes the period back. A stored value that matches no entry leaves the index at -1,
            // so the first entry is taken.
            CBO_Messzeit.SelectedItem = Maincontroller.getInstance.ProgrammParameter.Messzeitraum;
            if (CBO_Messzeit.SelectedIndex < 0) CBO_Messzeit.SelectedIndex = 0;

            // The site of the start (or the last one) is opened when its folder is there.
            if (!string.IsNullOrEmpty(Baustelle) && (StartVonExtern || Directory.Exists(Path.Combine(rootBaustelle, Baustelle))))
            {
                // ChangeEnvironment runs between these lines. The plan of the start is saved
                // before it and set again after it.
                string plan = KartenDatei;
                ChangeEnvironment(Baustelle);
                if (!string.IsNullOrEmpty(plan)) KartenDatei = plan;
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only if something was measured, it was not saved, and a localization was
            // generated.
            if (somethingMeasured && !alreadySaved && !noLocGenerated)
            {
                using (ObmenoMessageBox msg = new ObmenoMessageBox(MsgTitle.Frage, ButLayout.OK_CANCEL, Uebersetzung.UebersetzeText("TXT_NichtGespeichert", "Lokalisierung wurde nicht gespeichert.\r\nTrotzdem beenden?"), new Point(0, 0), new Size(0, 0), Uebersetzung.aktuellesLand.Code))
                {
                    if (msg.ShowDialog() == DialogResult.Cancel)
                    {
                        // Cancel keeps the window open, and none of the shutdown steps below run.
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Both timers stop and Messen is cleared before the rover is disconnected and the data
            // is written.
            timerKarte.Stop();
            timerKarteRunning = false;
            timerMesszeitraum.Stop();
            Messen = false;
            if (connectionState == eConnectionState.connected) ConnectRover();

            // The last measured data is written once more, as the final file of the session.
            if (somethingMeasured && !string.IsNullOrEmpty(speichernVerzeichnis) && Directory.Exists(speichernVerzeichnis))
                MessdatenSchreiben(Path.Combine(speichernVerzeichnis, speichernDatei), true);

            // Place, site and rod length are stored for the next start. The constructor falls back
            // to this site when -V is empty.
            Maincontroller.getInstance.ProgrammParameter.Ort = TXT_Box_Ort.Text;
            Maincontroller.getInstance.ProgrammParameter.Baustelle = TXT_Box_Baustelle.Text;
            Maincontroller.getInstance.ProgrammParameter.Stablaenge = TXT_Stab.Text;
        }

        private void BTN_Ende_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Opens a site of the site folder.</summary>
        private void BUT_Laden_Click(object sender, EventArgs e)
        {
            using (FRM_Baustelle frm = new FRM_Baustelle())
            {
                // Cancelling, or choosing no name, leaves the current site open.
                if (frm.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(frm.Baustelle)) return;
                ChangeEnvironment(frm.Baustelle);
            }
        }

        /// <summary>Imports a localization made elsewhere (Trimble DC/CAL, Leica CSV).</summary>
        private void BUT_Einlesen_Click(object sender, EventArgs e)
        {
            // Both import buttons call PunkteImport. It chooses the reader by the file's
            // extension, not by the button pressed or the filter shown.
            string datei = ImportDateiWaehlen("Lokalisierung (*.dc;*.cal;*.csv)|*.dc;*.cal;*.csv|Alle Dateien (*.*)|*.*");
            if (datei != null) PunkteImport(datei, true);
        }

        /// <summary>Imports control points (CARD/1 ASC, PointsAndLines XML, CSV).</summary>
        private void BTN_CSV_Click(object sender, EventArgs e)
        {
            string datei = ImportDateiWaehlen("Punkte (*.asc;*.xml;*.kxl;*.csv)|*.asc;*.xml;*.kxl;*.csv|Alle Dateien (*.*)|*.*");
            if (datei != null) PunkteImport(datei, true);
        }

        /// <summary>Loads the measured data of the current site.</summary>
        private void BTN_Messdaten_Laden_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TXT_Box_Baustelle.Text))
            {
                MeldungAnzeigen(Uebersetzung.UebersetzeText("TXT_erstBaustelle", "Bitte erst Baustelle auswählen"));
                return;
            }
            // The storage paths are refreshed from the current site before its measured data is
            // read.
            UpdateStorageDir();
            LoadMeasuredData(storageDir.ConstructionSitePath);
        }

        /// <summary>Starts measuring the selected point for the chosen period.</summary>
        private void BTN_Punkt_Messen_Click(object sender, EventArgs e)
        {
            if (LST_Punkte.SelectedIndex < 0)
            {
                MeldungAnzeigen(Uebersetzung.UebersetzeText("TXT_erstPunkt", "Bitte erst einen Punkt auswählen"));
                return;
            }
            // The entry text passed here includes its "* " or "  " prefix.
            PunktNummer(LST_Punkte.SelectedItem.ToString());
            // The rod length is read again, because its text may have changed since the last
            // measurement.
            double.TryParse(TXT_Stab.Text, NumberStyles.Any, cultInfo, out dblStabLaenge);

            // Counters, sums, averages and sample lists start empty, so the new point's average
            // uses only its own samples.
            intGemachteMessung = 0;
            intTicks = 0;
            dblLatitudeGesamt = dblLongitudeGesamt = dblAltitudeGesamt = 0;
            dblLatitudeSchnitt = dblLongitudeSchnitt = dblAltitudeSchnitt = 0;
            listLatitude.Clear();
            listLongitude.Clear();
            listAltitude.Clear();
            // The stopwatch is reset but not started, so the bar stays at zero until the stopwatch
            // is started.
            stopwatch.Reset();
            ggaOutOutstanding = false;
            somethingMeasured = true;

            // The bar's maximum is the period in seconds, and the timer fills it from the
            // stopwatch.
            progMessungNew.Maximum = intMesszeitraum;
            progMessungNew.Value = 0;
            LBL_NMEA.Text = "Messungen : " + string.Format(cultInfo.NumberFormat, "{0,4}", 0);
            LBL_Messung.Text = Uebersetzung.UebersetzeText("TXT_Messungangehalten", "Messung angehalten");
            PNL_Messung.Visible = true;
            PNL_Messung.BringToFront();
            BTN_MessungAbbrechen.Visible = true;
            BTN_MessungAbbrechen.BringToFront();

            // Controls that could change the point list, the period or the rod length, or leave
            // the window, are locked while measuring.
            LST_Punkte.Enabled = false;
            BTN_Punkt_Messen_Oben.Enabled = false;
            BTN_CSV.Enabled = false;
            BTN_Carlson.Enabled = false;
            BTN_Ende.Enabled = false;
            CBO_Messzeit.Enabled = false;
            PNL_Punkt_Aendern.Enabled = false;
            BTN_Punkt_Aendern.Enabled = false;
            BTN_Punkt_manuell.Enabled = false;
            BTN_Messdaten_Laden.Enabled = false;
            TXT_Stab.Enabled = false;
            BTN_Hilfe.Enabled = false;
            BTN_Version.Enabled = false;
            // The map timer is stopped while measuring.
            if (timerKarteRunning)
            {
                timerKarte.Stop();
                timerKarteRunning = false;
            }

            // Messen is set before the timer starts, because the first tick stops the timer when
            // Messen is false.
            Messen = true;
            timerMesszeitraum.Start();
        }

        /// <summary>While measuring, shows the time measured with a good fix.</summary>
        private void timerMesszeitraum_Tick(object sender, EventArgs e)
        {
            // Clearing Messen stops this timer on its next tick.
            if (!Messen)
            {
                timerMesszeitraum.Stop();
                return;
            }
            // Capped at the maximum, because a Value above Maximum throws. The division is integer
            // division: with a 10 s period and 12,400 ms elapsed, 12 is capped to 10.
            progMessungNew.Value = (int)Math.Min(progMessungNew.Maximum, stopwatch.ElapsedMilliseconds / 1000);
        }

        /// <summary>Opens the point panel for a new point.</summary>
        private void BTN_Punkt_manuell_Click(object sender, EventArgs e)
        {
            // The flag is set before the point panel opens.
            neuenPunktAnlegen = true;
            PanelPunktAendernAnAus(true);
        }

        /// <summary>Shows (or removes) the area the used control points cover on the map.</summary>
        private void BTN_Ueberdeckung_Click(object sender, EventArgs e)
        {
            // The button's colour holds the on/off state. If the area is shown, a second press
            // removes it and the button returns to inactive.
            if (BTN_Ueberdeckung.BackColor == FarbeButtonAktiv)
            {
                if (KonvexeHuelleFlaechig != null)
                    m_vdDocument.ActionLayout.Entities.RemoveItem(KonvexeHuelleFlaechig);
                KonvexeHuelleFlaechig = null;
                BTN_Ueberdeckung.BackColor = FarbeButtonInaktiv;
                m_vdDocument.Redraw(true);
                return;
            }

            double ueberdeckung = 0;
            using (Ueberdeckung fUeberdeckung = new Ueberdeckung())
            {
                // Writes the covered share in percent to ueberdeckung. The area is drawn only with
                // at least three hull points, because fewer make no surface.
                fUeberdeckung.CheckEnoughFixpointsMeasured(listPunkte, true, out ueberdeckung);
                if (fUeberdeckung.VdConvexHullSelectedPoints != null && fUeberdeckung.VdConvexHullSelectedPoints.Count >= 3)
                    Flaeche((gPoints)fUeberdeckung.VdConvexHullSelectedPoints.Clone());
            }
            // The message shows even when no area was drawn. For example, 37.456 shows as 37.46%.
            MeldungAnzeigen(string.Format(cultInfo.NumberFormat, Uebersetzung.UebersetzeText("TXT_Ueberdeckung", "Festpunktüberdeckung {0:F2}% des Gesamtbereichs"), ueberdeckung));
        }

        private void CBO_Messzeit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBO_Messzeit.SelectedItem == null) return;
            // "2 min" gives 120 s, and "30 s" or "30" gives 30. A first word that is no number
            // keeps the old period, but the text is still stored.
            string zeit = CBO_Messzeit.SelectedItem.ToString();
            string[] teile = zeit.Split(' ');
            int wert;
            if (int.TryParse(teile[0], NumberStyles.Integer, cultInfo, out wert))
                intMesszeitraum = (teile.Length > 1 && teile[1] == "min") ? wert * 60 : wert;
            Maincontroller.getInstance.ProgrammParameter.Messzeitraum = zeit;
        }

        /// <summary>Takes the port name of an entry "COM3 : description".</summary>
        private void Combo_comports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Combo_comports.SelectedItem == null) return;
            string eintrag = Combo_comports.SelectedItem.ToString();
            // "COM3 : USB serial" gives COM3, and an entry without the separator is taken whole.
            // The whole entry text is stored in the parameters.
            int trenner = eintrag.IndexOf(" : ", StringComparison.Ordinal);
            SERIAL_PORT = trenner >= 0 ? eintrag.Substring(0, trenner) : eintrag;
            Maincontroller.getInstance.ProgrammParameter.COMPortRover = eintrag;
        }

        private void GeneralInfo_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturAlpha.Eingabe((TextBox)sender, Uebersetzung.Code);
        }

        private void TXT_Stab_Click(object sender, EventArgs e)
        {
            // The rod length changes only when the keypad closes with OK. StabLaengeSetzen then
            // keeps both rod-length boxes in step.
            if (OBMENOTastatur.TastaturNum.Eingabe(TXT_Stab, Uebersetzung.Code) == DialogResult.OK)
                StabLaengeSetzen(TXT_Stab.Text);
        }

        private void TXT_RodLength_Click(object sender, EventArgs e)
        {
            if (OBMENOTastatur.TastaturNum.Eingabe(TXT_BoxConnection_RodLength, Uebersetzung.Code) == DialogResult.OK)
                StabLaengeSetzen(TXT_BoxConnection_RodLength.Text);
        }

        /// <summary>Rod length: both text boxes, the parameters and the measurement.</summary>
        private void StabLaengeSetzen(string text)
        {
            TXT_Stab.Text = text;
            TXT_BoxConnection_RodLength.Text = text;
            Maincontroller.getInstance.ProgrammParameter.Stablaenge = text;
            // Invalid text sets dblStabLaenge to 0, while both boxes and the parameters keep the
            // text.
            double.TryParse(text, NumberStyles.Any, cultInfo, out dblStabLaenge);
        }

        private void TXT_Manuell_Hoehe_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturNum.Eingabe((TextBox)sender, Uebersetzung.Code);
        }

        private void TXT_Manuell_Name_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturAlpha.Eingabe(TXT_Manuell_Name, Uebersetzung.Code);
        }

        /// <summary>Coordinate fields take digits, one decimal point and a leading minus.</summary>
        private void Eingabe_Textfeld_Nur_Zahlen(object sender, KeyPressEventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Control keys and digits pass. A '.' passes only if none is present yet, and a '-'
            // only at caret position 0 when none is present. For example, '-' typed before "12"
            // gives "-12".
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            if (e.KeyChar == '.' && !box.Text.Contains(".")) return;
            if (e.KeyChar == '-' && box.SelectionStart == 0 && !box.Text.Contains("-")) return;
            e.Handled = true;
        }

        /// <summary>A row of the table selects its point.</summary>
        private void pointItemControl_Click(object sender, EventArgs e)
        {
            PointItemControl pic = sender as PointItemControl;
            if (pic == null) return;
            // The list entries carry a "* " or "  " prefix, so the row's name is tried with both.
            int index = LST_Punkte.FindStringExact("* " + pic.Id);
            if (index < 0) index = LST_Punkte.FindStringExact("  " + pic.Id);
            if (index >= 0) LST_Punkte.SelectedIndex = index;
        }

        /// <summary>The user switched a point's use for position or height: the localization is computed again.</summary>
        private void PunktVerwendungUmschalten(PointItemControl pic, bool lage)
        {
            // Tag is the 1-based row number, so entry n − 1 of the single point set changes. Rows
            // outside the table are ignored.
            int n = (int)pic.Tag;
            if (m_table.table.Count == 0 || n < 1 || n > m_table.table[0].Points.Count) return;
            bool verwenden = lage ? pic.UseLage : pic.UseHoehe;
            string name = lage ? ePointAttributes.Use_Horizontal.ToString() : ePointAttributes.Use_Vertical.ToString();
            // The table stores "Yes"/"No" text, and the point list stores booleans. Both are
            // updated, so a table rebuilt from listPunkte keeps the choice.
            Array.Find(m_table.table[0].Points[n - 1].PointAttrs, o => o.Name == name).Value = verwenden ? "Yes" : "No";
            // Matched by name, and the first point with that name is taken.
            Punkte punkt = listPunkte.Find(o => o.Bezeichnung == pic.Id);
            if (punkt != null)
            {
                if (lage) punkt.Use_Horizontal = verwenden;
                else punkt.Use_Vertical = verwenden;
            }
            // The residuals are computed again with the new use set.
            Recalculate_Restklaffen();
        }
        #endregion Designer-Handler

        #region Punkte und Tabelle
        /// <summary>
        /// Fills both point lists from listPunkte, in its order ("* " measured, "  " not), and
        /// selects the chosen point again.
        /// </summary>
        private void DropDownPunkteAktualisieren()
        {
            // Both lists are refilled in listPunkte order, so an index in either list is also the
            // index in listPunkte.
            LST_Punkte.Items.Clear();
            LST_Punkte_Karte.Items.Clear();
            foreach (Punkte p in listPunkte)
            {
                string eintrag = (p.Gemessen ? "* " : "  ") + p.Bezeichnung;
                LST_Punkte.Items.Add(eintrag);
                LST_Punkte_Karte.Items.Add(eintrag);
            }
            // A removed point can leave the chosen index past the end. An empty list gives -1, and
            // nothing is selected.
            if (intGewaehlterPunkt >= listPunkte.Count) intGewaehlterPunkt = listPunkte.Count - 1;
            if (intGewaehlterPunkt > -1)
            {
                LST_Punkte.SelectedIndex = intGewaehlterPunkt;
                intPositionListBox = intGewaehlterPunkt;
            }
        }

        /// <summary>
        /// Builds the transformation table from the measured points: WGS84 (Lat, Lon, ellipsoidal
        /// height), local X/Y/Z and their use. The first measured point fixes the UTM zone if none
        /// is set yet. Returns the last point's position-use entry, null when nothing is measured.
        /// </summary>
        private ValStruct TabelleFuellen(ValStruct valStruct)
        {
            LocPoints lps = new LocPoints("Lokalisierung");
            // The argument is overwritten. Only the returned value counts.
            valStruct = null;
            foreach (Punkte p in listPunkte)
            {
                // Unmeasured points are left out of the table.
                if (!p.Gemessen) continue;
                if (!zoneDynamicallyDetermined)
                {
                    // The zone comes from the first measured point's X (latitude) and Y
                    // (longitude).
                    m_Zone = Transformations.KarneyVeness.GetZoneKV(p.KoGemessen.X, p.KoGemessen.Y);
                    m_table.Zone = (int)m_Zone;
                    GlobalLocal.Init(m_Zone);
                    // Central meridian in radians: (zone − 30) × 6 − 3 degrees. For example, zone
                    // 32 gives 9°, which is about 0.157 rad.
                    m_L0 = ((m_Zone - 30) * 6 - 3) / RHO;
                    UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                    zoneDynamicallyDetermined = true;
                }
                // The entry id is the point's running number.
                LocEntry le = new LocEntry(p.lfdNr.ToString(cultInfo));
                // The "R" format round-trips the double, so reading the text back gives the same
                // value.
                Setzen(le, ePointAttributes.Lat, p.KoGemessen.X.ToString("R", cultInfo));
                Setzen(le, ePointAttributes.Lon, p.KoGemessen.Y.ToString("R", cultInfo));
                Setzen(le, ePointAttributes.Ellipsoid_Elv, p.KoGemessen.Z.ToString("R", cultInfo));
                Setzen(le, ePointAttributes.Local_X, p.KoGelesen.X.ToString("R", cultInfo));
                Setzen(le, ePointAttributes.Local_Y, p.KoGelesen.Y.ToString("R", cultInfo));
                Setzen(le, ePointAttributes.Local_Z, p.KoGelesen.Z.ToString("R", cultInfo));
                Setzen(le, ePointAttributes.Use_Vertical, p.Use_Vertical ? "Yes" : "No");
                Setzen(le, ePointAttributes.Description, p.Bezeichnung);
                // Use_Horizontal is set last, and its ValStruct is returned. The caller therefore
                // gets non-null only when at least one point was measured.
                valStruct = Setzen(le, ePointAttributes.Use_Horizontal, p.Use_Horizontal ? "Yes" : "No");
                lps.Points.Add(le);
            }
            // The whole table is replaced by this one point set.
            m_table.table = new List<LocPoints> { lps };
            m_nrOfPointsFromFile = lps.Points.Count;
            return valStruct;
        }

        private static ValStruct Setzen(LocEntry le, ePointAttributes attribut, string wert)
        {
            // Attributes are matched by the enum member's name. The changed ValStruct is returned.
            ValStruct vs = Array.Find(le.PointAttrs, o => o != null && o.Name == attribut.ToString());
            vs.Value = wert;
            return vs;
        }

        private static string Lesen(LocEntry le, ePointAttributes attribut)
        {
            ValStruct vs = Array.Find(le.PointAttrs, o => o != null && o.Name == attribut.ToString());
            // A missing attribute or a null value reads as empty text.
            return vs == null ? string.Empty : vs.Value ?? string.Empty;
        }

        private double Zahl(LocEntry le, ePointAttributes attribut)
        {
            double wert;
            // Text that does not parse gives 0, which TabelleFuellen2 reads as "no local value".
            double.TryParse(Lesen(le, attribut), NumberStyles.Any, cultInfo, out wert);
            return wert;
        }

        /// <summary>
        /// Makes one table row per point of the transformation table and computes the
        /// localization with its residuals (Recalculate_Restklaffen). Null: nothing to compute.
        /// </summary>
        private void TabelleFuellen2(ValStruct valStruct)
        {
            // Null means no measured point, and the rows and residuals stay as they are.
            if (valStruct == null) return;
            // After a measurement this runs on the rover's reader thread: the rows are made and
            // filled on the window's thread, before the caller goes on.
            if (panel7.InvokeRequired)
            {
                Invoke(new Action<ValStruct>(TabelleFuellen2), valStruct);
                return;
            }

            // The old rows are removed from the highest number down to 1, each found by its Tag.
            for (int i = nrPointItemControl; i > 0; i--)
                DeletePointItemControl(i);
            int n = 0;
            foreach (LocEntry le in m_table.table[0].Points)
            {
                n++;
                PointItemControl pic = new PointItemControl();
                pic.Tag = n;
                pic.Id = Lesen(le, ePointAttributes.Description);
                pic.Location = new Point(3, ZeileOben + (n - 1) * ZeilenAbstand);
                // LageUse 1 marks a point with local X and Y both 0, and HoeheUse 1 marks a point
                // with local Z of 0. For example, local 0/0/12.5 gives LageUse 1 and HoeheUse 0.
                pic.LageUse = (Zahl(le, ePointAttributes.Local_X) == 0 && Zahl(le, ePointAttributes.Local_Y) == 0) ? 1 : 0;
                pic.HoeheUse = Zahl(le, ePointAttributes.Local_Z) == 0 ? 1 : 0;
                pic.UseLage = Lesen(le, ePointAttributes.Use_Horizontal) == "Yes";
                pic.UseHoehe = Lesen(le, ePointAttributes.Use_Vertical) == "Yes";
                // Toggling a use box in the row calls PunktVerwendungUmschalten with this row.
                pic.ClickUseDelegate = PunktVerwendungUmschalten;
                pic.Click += pointItemControl_Click;
                ControlAdd(pic);
                nrPointItemControl++;
            }
            // The table is handed to GlobalLocal before the residuals are computed from it.
            GlobalLocal.setTable(m_table);
            Recalculate_Restklaffen();
        }

        /// <summary>Removes the row with that point number; the rows below move up.</summary>
        private void DeletePointItemControl(int i)
        {
            // Only the first row with Tag i is removed. The loop ends at once, so the collection
            // is not changed while the loop goes on over it.
            foreach (Control ctrl in panel7.Controls)
            {
                PointItemControl pic = ctrl as PointItemControl;
                if (pic != null && pic.Tag is int && (int)pic.Tag == i)
                {
                    ControlDelete(pic);
                    nrPointItemControl--;
                    ControlsRearrange(i);
                    return;
                }
            }
        }

        /// <summary>Rows after point number i take the number before and move one row up.</summary>
        private void Rearrange_PointItemControls(int i)
        {
            // Rows after i shift up by one. For example, Tag 4 becomes 3 and Top moves from 233 to
            // 178.
            foreach (Control ctrl in panel7.Controls)
            {
                PointItemControl pic = ctrl as PointItemControl;
                if (pic != null && pic.Tag is int && (int)pic.Tag > i)
                {
                    pic.Tag = (int)pic.Tag - 1;
                    pic.Top -= ZeilenAbstand;
                }
            }
        }

        /// <summary>
        /// Computes the table (mode "Berechnen", from the measured points) or takes the one read
        /// from a .loc file (mode "Import", the file's zone sets up the projection), makes its rows
        /// and computes the localization.
        /// </summary>
        private void Daten_Einlesen(string Modus, string Datei)
        {
            // The flag stays set for the whole run and is cleared in finally, even when reading
            // throws.
            DatenEinlesenProcessing = true;
            try
            {
                ValStruct valStruct = null;
                if (Modus == "Import")
                {
                    // A zone of 0 from the file keeps the zone already set up.
                    if (m_table.Zone != 0)
                    {
                        m_Zone = m_table.Zone;
                        GlobalLocal.Init(m_Zone);
                        m_L0 = ((m_Zone - 30) * 6 - 3) / RHO;
                        UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                        zoneDynamicallyDetermined = true;
                    }
                    // An empty table gets one empty point set, so index 0 is valid below.
                    if (m_table.table.Count == 0) m_table.table.Add(new LocPoints("Lokalisierung"));
                    List<LocEntry> punkte = m_table.table[0].Points;
                    m_nrOfPointsFromFile = punkte.Count;
                    if (punkte.Count > 0)
                        valStruct = Array.Find(punkte[punkte.Count - 1].PointAttrs, o => o != null && o.Name == ePointAttributes.Use_Horizontal.ToString());
                }
                else
                {
                    valStruct = TabelleFuellen(valStruct);
                }
                // The table is also set again inside TabelleFuellen2. That method returns early
                // when valStruct is null.
                GlobalLocal.setTable(m_table);
                TabelleFuellen2(valStruct);
            }
            finally
            {
                DatenEinlesenProcessing = false;
            }
        }

        /// <summary>The points of a transformation table read from a .loc file, as measured points.</summary>
        private void MessdatenAusTabelle()
        {
            int nr = 0;
            // Every point of every point set becomes a measured point added to listPunkte. Running
            // numbers start at 1 here.
            foreach (LocPoints lps in m_table.table)
            {
                foreach (LocEntry le in lps.Points)
                {
                    Punkte p = new Punkte();
                    p.Bezeichnung = Lesen(le, ePointAttributes.Description);
                    // A point without a description is named by its table id.
                    if (string.IsNullOrEmpty(p.Bezeichnung)) p.Bezeichnung = le.id;
                    p.KoGemessen.X = Zahl(le, ePointAttributes.Lat);
                    p.KoGemessen.Y = Zahl(le, ePointAttributes.Lon);
                    p.KoGemessen.Z = Zahl(le, ePointAttributes.Ellipsoid_Elv);
                    p.KoGelesen.X = Zahl(le, ePointAttributes.Local_X);
                    p.KoGelesen.Y = Zahl(le, ePointAttributes.Local_Y);
                    p.KoGelesen.Z = Zahl(le, ePointAttributes.Local_Z);
                    // KoGelesenOR receives the same local values as KoGelesen.
                    p.KoGelesenOR.X = p.KoGelesen.X;
                    p.KoGelesenOR.Y = p.KoGelesen.Y;
                    p.KoGelesenOR.Z = p.KoGelesen.Z;
                    p.Use_Horizontal = Lesen(le, ePointAttributes.Use_Horizontal) == "Yes";
                    p.Use_Vertical = Lesen(le, ePointAttributes.Use_Vertical) == "Yes";
                    p.Gemessen = true;
                    p.lfdNr = ++nr;
                    listPunkte.Add(p);
                    PunkteGemessen++;
                    KartenPositionen++;
                }
            }
            letzteLfdNr = nr;
            maxLfdNr = nr;
            // True when at least one point was taken over.
            RoverPositionFix = PunkteGemessen > 0;
        }

        /// <summary>
        /// A measured point without local position gets it (and its height, when it has none)
        /// from the localization of the other points; it then counts as computed and is not used
        /// for the position fit. zeichnen draws the points again.
        /// </summary>
        private void KoordinatenHoehenFestpunkteBerechnen(Punkte punkt, bool zeichnen, int index)
        {
            // The table is rebuilt from all measured points in listPunkte.
            ValStruct valStruct = TabelleFuellen(null);
            GlobalLocal.setTable(m_table);
            // Nothing is computed without a measured point, or without at least one point used for
            // position.
            if (valStruct == null || GlobalLocal.GetNrOfPointsLageUse() < 1) return;
            TabelleFuellen2(valStruct);

            // The measured latitude, longitude and ellipsoidal height are taken into local
            // coordinates.
            Point3D lokal = GlobalLocal.TransformGL(new Point3D(punkt.KoGemessen.X, punkt.KoGemessen.Y, punkt.KoGemessen.Z));
            punkt.KoGelesen.X = GlobalLocal.VermesserFormat(lokal.X, 3);
            punkt.KoGelesen.Y = GlobalLocal.VermesserFormat(lokal.Y, 3);
            // A height already given (non-zero) is kept. Only a Z of 0 is filled.
            if (punkt.KoGelesen.Z == 0)
                punkt.KoGelesen.Z = GlobalLocal.VermesserFormat(lokal.Z, 3);
            punkt.Gerechnet = true;
            // Set after the fit above, so it affects the next table build, not the one just made.
            punkt.Use_Horizontal = false;

            if (zeichnen)
            {
                // The index becomes the chosen point before the points are drawn and marked.
                intGewaehlterPunkt = index;
                PunkteZeichnen();
                PunktMarkieren();
            }
        }

        /// <summary>
        /// Imports a point file by its kind: Trimble DC or CAL, Leica CSV (or a CSV of the same
        /// columns), CARD/1 ASC, PointsAndLines XML (.xml, .kxl). mitMeldung: an unknown kind is
        /// reported.
        /// </summary>
        private bool PunkteImport(string ImportDatei, bool mitMeldung)
        {
            // A missing file gets the same wrong-format message as an unusable one.
            if (!File.Exists(ImportDatei))
            {
                if (mitMeldung) MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_DateiFalsch", "Datei hat\r\nfalsches Format\r\n\r\nnicht verwendbar"));
                return false;
            }
            bool ok = true;
            // Case is ignored, so ".CSV" counts as ".csv".
            switch (Path.GetExtension(ImportDatei).ToLowerInvariant())
            {
                case ".dc":
                    PointsFromWhom = GlobalLocal.eWho.Trimble_Dc;
                    ok = TrimbleImportDC(ImportDatei);
                    break;
                case ".cal":
                    PointsFromWhom = GlobalLocal.eWho.Trimble_Cal;
                    ok = TrimbleImportCAL(ImportDatei);
                    break;
                case ".csv":
                    // Both CSV kinds go through the same reader. Only PointsFromWhom differs.
                    PointsFromWhom = isLeica(ImportDatei) ? GlobalLocal.eWho.Leica_csv : GlobalLocal.eWho.Simple_csv;
                    ok = LeicaImportCSV(ImportDatei);
                    break;
                // ASC and XML imports leave PointsFromWhom as it was.
                case ".asc":
                    ok = CARD1ImportAsc(ImportDatei);
                    break;
                case ".xml":
                case ".kxl":
                    // An XML or KXL file for which isCarlson is true is refused.
                    if (isCarlson(ImportDatei))
                    {
                        ok = false;
                        break;
                    }
                    // ok stays true after PointsAndLinesImport.
                    PointsAndLinesImport(ImportDatei);
                    break;
                default:
                    ok = false;
                    break;
            }
            // With mitMeldung false, the import reports nothing and leaves that to the caller
            // through the return value.
            if (!ok && mitMeldung)
                MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_DateiFalsch", "Datei hat\r\nfalsches Format\r\n\r\nnicht verwendbar"));
            return ok;
        }

        /// <summary>A point file from the import folder (Parameter.ImportVZ); null when none is chosen.</summary>
        private string ImportDateiWaehlen(string filter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filter;
                // If the stored folder no longer exists, the dialog uses its own start folder.
                if (Directory.Exists(ladenVerzeichnis)) dlg.InitialDirectory = ladenVerzeichnis;
                if (dlg.ShowDialog(this) != DialogResult.OK) return null;
                // The chosen file's folder becomes the next start folder and is stored in the
                // parameters.
                ladenVerzeichnis = Path.GetDirectoryName(dlg.FileName);
                Maincontroller.getInstance.ProgrammParameter.ImportVZ = ladenVerzeichnis;
                return dlg.FileName;
            }
        }
        #endregion Punkte und Tabelle

        #region Karte und Rover
        /// <summary>Shows the area of the used control points on the map as a filled outline.</summary>
        private void Flaeche(gPoints huelle)
        {
            // Only one area exists at a time, so the old one is removed first.
            if (KonvexeHuelleFlaechig != null)
                m_vdDocument.ActionLayout.Entities.RemoveItem(KonvexeHuelleFlaechig);
            vdPolyline flaeche = new vdPolyline(m_vdDocument, huelle);
            // A closed polyline with a solid light-green fill.
            flaeche.Flag = VectorDraw.Professional.Constants.VdConstPlineFlag.PlFlagCLOSE;
            flaeche.HatchProperties = new vdHatchProperties(VectorDraw.Professional.Constants.VdConstFill.VdFillModeSolid);
            flaeche.HatchProperties.FillColor = new vdColor(Color.LightGreen);
            m_vdDocument.ActionLayout.Entities.AddItem(flaeche);
            KonvexeHuelleFlaechig = flaeche;
            // The button colour is set here too, so the next press of BTN_Ueberdeckung removes the
            // area.
            BTN_Ueberdeckung.BackColor = FarbeButtonAktiv;
            m_vdDocument.Redraw(true);
        }

        /// <summary>The serial twin of TcpReadCallback: the bytes from the serial rover.</summary>
        private void receiveNMEAHandler(object sender, obmeno.Util.DataStreamEventArgs e)
        {
            // A null response is dropped. The whole array is passed with its length.
            if (e.Response != null) TcpReadCallback(e.Response, e.Response.Length);
        }
        #endregion Karte und Rover
    }
}
