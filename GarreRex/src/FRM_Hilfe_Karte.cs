/*
 * A maximized, borderless, always-on-top help overlay for the map view. Green "Hinten" panels
 * frame screen regions, and each "Vorne" panel inside them uses the form's TransparencyKey colour,
 * so whatever lies behind the window shows through. The constructor builds the controls, stores
 * the translator and fills HilfeTexte with translated texts keyed by panel base name. On load the
 * general intro panel is raised; its Weiter button hides it. PNL_Click, wired to most inner
 * panels, looks up the matching text and shows it in PNL_Hilfe until OK hides it, while the PDF
 * button opens a separate help dialog modally.
 */
#pragma warning disable
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OBMENO_Sprache;

#endregion

namespace GarreRex
{
    /// <summary>
    /// Help form for the map screen; every text it shows comes from HilfeTexte or from the
    /// translator passed to the constructor.
    /// </summary>
    public class FRM_Hilfe_Karte : Form
    {
        /// <summary>
        /// Green outer frames, each holding one inner panel inset by 4 pixels on every side.
        /// </summary>
        private Panel PNL_Liste_Hinten;
        private Panel PNL_Karte_Hinten;
        private Panel PNL_RoverStatus_Hinten;
        private Panel PNL_KarteStatus_Hinten;
        private Panel PNL_RoverLoeschen_Hinten;
        private Panel PNL_RoverSetzen_Hinten;
        private Panel PNL_RoverFix_Hinten;
        private Panel PNL_RoverZoom_Hinten;
        private Panel PNL_PAN_Hinten;
        private Panel PNL_PunktZoom_Hinten;
        private Panel PNL_ZoomOut_Hinten;
        private Panel PNL_ZoomIn_Hinten;
        private Panel PNL_Rubberband_Hinten;
        private Panel PNL_Schraffur_Hinten;
        private Panel PNL_KarteLaden_Hinten;
        /// <summary>
        /// Inner panels in the transparency colour; a panel's Name minus its last "_" part is the
        /// lookup key into HilfeTexte.
        /// </summary>
        private Panel PNL_Liste_Vorne;
        private Panel PNL_Karte_Vorne;
        private Panel PNL_RoverStatus_Vorne;
        private Panel PNL_KarteStatus_Vorne;
        private Panel PNL_RoverLoeschen_Vorne;
        private Panel PNL_RoverSetzen_Vorne;
        private Panel PNL_RoverFix_Vorne;
        private Panel PNL_RoverZoom_Vorne;
        private Panel PNL_PAN_Vorne;
        private Panel PNL_PunktZoom_Vorne;
        private Panel PNL_ZoomOut_Vorne;
        private Panel PNL_ZoomIn_Vorne;
        private Panel PNL_Rubberband_Vorne;
        private Panel PNL_Schraffur_Vorne;
        private Panel PNL_KarteLaden_Vorne;
        private Panel PNL_TAB_Hinten;
        private Panel PNL_TAB_Vorne;
        private Panel PNL_Messen_Hinten;
        private Panel PNL_Messen_Vorne;
        private Panel PNL_Ende_hinten;
        private Panel PNL_Ende_Vorne;
        private TelsaNex.CustomButton BTN_PDF;
        private TelsaNex.CustomButton BTN_Hilfe_Ende;
        private ImageList imageList1;
        private Panel PNL_Allgemein;
        private Label LBL_AllgemeinUnten;
        private Label LBL_AllgemeinOben;
        private TelsaNex.CustomButton BTN_Allgemein_Weiter;
        private Panel PNL_Hilfe;
        private TextBox TXT_Hilfe;
        private TelsaNex.CustomButton BTN_Hilfe_OK;
        private Panel PNL_Info_Hinten;
        private Panel PNL_Info_Vorne;
        private Panel PNL_Layer_Hinten;
        private Panel PNL_Layer_Vorne;
        private Panel panel3;
        private Panel PNL_Sprache_Hinten;
        private Panel PNL_Sprache_Vorne;

        /// <summary>
        /// Maps a base name such as "PNL_Karte" to its translated help text; filled once by
        /// SpracheUmschalten, because Dictionary.Add throws on a key that is already present.
        /// </summary>
        private Dictionary<string, string> HilfeTexte = new Dictionary<string, string>();
        /// <summary>
        /// Replaced by the constructor argument before any use, so translations come from the
        /// caller's language setting.
        /// </summary>
        private FRM_Sprache m_Uebersetzung = new FRM_Sprache();
        /// <summary>
        /// Container owning imageList1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FRM_Hilfe_Karte(FRM_Sprache Uebersetzung)
        {
            // Must run first: SpracheUmschalten translates BTN_Hilfe_Ende and the labels, which
            // are null until InitializeComponent creates them.
            InitializeComponent();

            m_Uebersetzung = Uebersetzung;
            // Runs exactly once per instance; calling it again would hit duplicate keys in
            // HilfeTexte.
            SpracheUmschalten();
        }

        private void BTN_PDF_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the PDF help dialog is closed.
            FRM_Hilfe_PDF hilfe = new FRM_Hilfe_PDF();
            hilfe.ShowDialog();
        }

        private void BTN_Ende_Click(object sender, EventArgs e)
        {
            // Closes only this help overlay.
            Close();
        }

        private void FRM_Hilfe_Karte_Load(object sender, EventArgs e)
        {
            // PNL_Allgemein was added near the end of Controls, so in WinForms z-order it lies
            // beneath the earlier panels; BringToFront puts the intro on top at start.
            PNL_Allgemein.BringToFront();
        }

        private void PNL_Click(object sender, EventArgs e)
        {
            // The cast requires a Panel sender, which holds because this handler is attached only
            // to "Vorne" panels.
            Panel p = (Panel) sender;
            string name = p.Name.ToString();
            // Cuts at the last underscore: "PNL_RoverStatus_Vorne" becomes "PNL_RoverStatus",
            // which matches its key. A name without "_" gives -1 and Substring would throw.
            name = name.Substring(0, name.LastIndexOf("_"));

            // PNL_Hilfe starts hidden and is hidden again by OK, so it is both shown and raised
            // above the intro and marker panels on every click.
            PNL_Hilfe.Visible = true;
            PNL_Hilfe.BringToFront();

            // An unregistered base name shows a translated fallback message rather than failing.
            if (HilfeTexte.ContainsKey(name))
                TXT_Hilfe.Text = HilfeTexte[name];
            else
                TXT_Hilfe.Text = m_Uebersetzung.UebersetzeText("HLP_ERR", "Kein Hilfetext gefunden");
        }

        /// <summary>
        /// Only hides the panel; TXT_Hilfe keeps its text until the next click replaces it.
        /// </summary>
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            PNL_Hilfe.Visible = false;
        }

        /// <summary>
        /// Load runs once, so the intro does not reappear while this instance is open.
        /// </summary>
        private void BTN_Allgemein_Weiter_Click(object sender, EventArgs e)
        {
            PNL_Allgemein.Visible = false;
        }

        /// <summary>
        /// Translates the fixed captions, then registers one help text per region. Each
        /// UebersetzeText call passes a translation key and the German default text to use for it.
        /// </summary>
        private void SpracheUmschalten()
        {
            m_Uebersetzung.UebersetzeObjekt(BTN_Hilfe_Ende);
            m_Uebersetzung.UebersetzeObjekt(BTN_Allgemein_Weiter);
            m_Uebersetzung.UebersetzeObjekt(BTN_Hilfe_OK);

            m_Uebersetzung.UebersetzeObjekt(LBL_AllgemeinOben);
            m_Uebersetzung.UebersetzeObjekt(LBL_AllgemeinUnten);

            // Keys with the "HLP_Karte_" prefix are texts specific to the map screen; the
            // dictionary key must equal the Vorne panel name without "_Vorne".
            HilfeTexte.Add("PNL_Karte", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_Karte",
                                            "Hier wird ein geladener Plan angezeigt." + "\r\n" +
                                            "Ein ausgewählter Punkt wird mit einem roten Kreis auf dem Plan markiert." + "\r\n" +
                                            "Bei einem Höhenfestpunkt erscheint lediglich ein Hinweis dass dieser Punkt keine Koordinaten hat."));
            HilfeTexte.Add("PNL_RoverStatus", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_RoverStatus",
                                                  "Hier wird der Status des Rovers angezeigt."));
            HilfeTexte.Add("PNL_KarteStatus", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_KarteStatus",
                                                  "Hier wird der Status der Karte angezeigt."));
            HilfeTexte.Add("PNL_RoverLoeschen", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_RoverLoeschen",
                                                    "Löscht den letzten temporären Rover-Punkt." + "\r\n\r\n" +
                                                    "Eine detailierte Beschreibung entnehmen Sie bitte der Dokumentation."));
            HilfeTexte.Add("PNL_RoverSetzen", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_RoverSetzen",
                                                  "Positioniert den Rover manuell auf dem Plan." + "\r\n\r\n" +
                                                  "Eine detailierte Beschreibung entnehmen Sie bitte der Dokumentation."));
            HilfeTexte.Add("PNL_RoverFix", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_RoverFix",
                                               "Fixiert die manuell gesetzte Rover-Position." + "\r\n\r\n" +
                                               "Eine detailierte Beschreibung entnehmen Sie bitte der Dokumentation."));
            HilfeTexte.Add("PNL_RoverZoom", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_RoverZoom",
                                                "Ist der Button aktiviert (Button gelb) wird der Rover auch während der Bewegung immer in der Anzeigemitte gehalten und der Plan bewegt sich"));
            HilfeTexte.Add("PNL_PAN", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_PAN",
                                         "Aktiviert (Button gelb) und deaktiviert (Button grau) die Verschiebe-Funktion des Planes." + "\r\n"));
            HilfeTexte.Add("PNL_PunktZoom", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_PunktZoom",
                                                "Zentriert den Plan auf den ausgewählten Punkt."));
            HilfeTexte.Add("PNL_ZoomOut", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_ZoomOut",
                                              "Verkleinert die Plan-Ansicht."));
            HilfeTexte.Add("PNL_ZoomIn", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_ZoomIn",
                                             "Vergrößert die Plan-Ansicht."));
            HilfeTexte.Add("PNL_Rubberband", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_Rubberband",
                                                 "Schaltet eine Verbindungslinie zwischen Rover und ausgewähltem Punkt ein (Button gelb) oder aus (Button grau)." + "\r\n" +
                                                 "Steht bei Höhenfestpunkten nicht zur Verfügung."));
            HilfeTexte.Add("PNL_Schraffur", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_Schraffur",
                                               "Beinhaltet der Plan Schraffuren oder 3D-Flächen, so lassen sich diese zur besseren Übersicht ein-/ausschalten."));
            HilfeTexte.Add("PNL_KarteLaden", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_KarteLaden",
                                               "Hiermit lässt sich ein Plan (.dxf – Datei) laden."));
            HilfeTexte.Add("PNL_Messen", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_Messen",
                                            "Löst die Messung des aktuell ausgewählten Punktes aus."));
            HilfeTexte.Add("PNL_Layer", m_Uebersetzung.UebersetzeText("HLP_Karte_PNL_Layer",
                                            "Anzeigen der im Plan enthaltenen Layer"));

            // "HLP_Alle_" keys are texts shared across views; only their translation key differs,
            // while lookup still uses the panel base name.
            HilfeTexte.Add("PNL_TAB", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_TAB",
                                          "Wechsel zwischen den drei Ansichten 'Rover' / 'Plan' / 'Berechnung'." + "\r\n\r\n" +
                                          "In die Ansicht 'Berechnung' kann nur gewechselt werden wenn mindestens 1 Messung durchgeführt wurde."));
            HilfeTexte.Add("PNL_Info", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Info",
                                           "Zeigt die Versionsnummer und die Änderungshistorie an."));
            HilfeTexte.Add("PNL_Liste", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Liste",
                                           "Hier werden alle eingelesenen oder manuell angelegten Festpunkte angezeigt. Bereits gemessene Punkte werden mit einem '*' gekennzeichnet."));
            HilfeTexte.Add("PNL_Ende", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Ende",
                                           "Beendet das Programm." + "\r\n" + "Alle Daten werden automatisch gespeichert."));
            HilfeTexte.Add("PNL_Sprache", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Sprache",
                                              "Hier können Sie das gewünschte Land und die Sprache einstellen"));
        }


        #region Dispose

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed dispose path releases the components container; the finalizer path
            // (disposing false) skips it.
            if (disposing && (components != null))
                components.Dispose();

            // Always forwards to Form so the window handle and child controls are released.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_Hilfe_Karte));
            PNL_Liste_Hinten = new Panel();
            PNL_Liste_Vorne = new Panel();
            PNL_Karte_Hinten = new Panel();
            PNL_Karte_Vorne = new Panel();
            PNL_RoverStatus_Hinten = new Panel();
            PNL_RoverStatus_Vorne = new Panel();
            PNL_KarteStatus_Hinten = new Panel();
            PNL_KarteStatus_Vorne = new Panel();
            PNL_RoverLoeschen_Hinten = new Panel();
            PNL_RoverLoeschen_Vorne = new Panel();
            PNL_RoverSetzen_Hinten = new Panel();
            PNL_RoverSetzen_Vorne = new Panel();
            PNL_RoverFix_Hinten = new Panel();
            PNL_RoverFix_Vorne = new Panel();
            PNL_RoverZoom_Hinten = new Panel();
            PNL_RoverZoom_Vorne = new Panel();
            PNL_PAN_Hinten = new Panel();
            PNL_PAN_Vorne = new Panel();
            PNL_PunktZoom_Hinten = new Panel();
            PNL_PunktZoom_Vorne = new Panel();
            PNL_ZoomOut_Hinten = new Panel();
            PNL_ZoomOut_Vorne = new Panel();
            PNL_ZoomIn_Hinten = new Panel();
            PNL_ZoomIn_Vorne = new Panel();
            PNL_Rubberband_Hinten = new Panel();
            PNL_Rubberband_Vorne = new Panel();
            PNL_Schraffur_Hinten = new Panel();
            PNL_Schraffur_Vorne = new Panel();
            PNL_KarteLaden_Hinten = new Panel();
            PNL_KarteLaden_Vorne = new Panel();
            PNL_TAB_Hinten = new Panel();
            PNL_TAB_Vorne = new Panel();
            PNL_Messen_Hinten = new Panel();
            PNL_Messen_Vorne = new Panel();
            PNL_Ende_hinten = new Panel();
            PNL_Ende_Vorne = new Panel();
            imageList1 = new ImageList(components);
            PNL_Allgemein = new Panel();
            LBL_AllgemeinUnten = new Label();
            LBL_AllgemeinOben = new Label();
            BTN_Allgemein_Weiter = new TelsaNex.CustomButton();
            PNL_Hilfe = new Panel();
            TXT_Hilfe = new TextBox();
            BTN_Hilfe_OK = new TelsaNex.CustomButton();
            PNL_Info_Hinten = new Panel();
            PNL_Info_Vorne = new Panel();
            PNL_Layer_Hinten = new Panel();
            PNL_Layer_Vorne = new Panel();
            panel3 = new Panel();
            PNL_Sprache_Hinten = new Panel();
            PNL_Sprache_Vorne = new Panel();
            BTN_Hilfe_Ende = new TelsaNex.CustomButton();
            BTN_PDF = new TelsaNex.CustomButton();
            PNL_Liste_Hinten.SuspendLayout();
            PNL_Karte_Hinten.SuspendLayout();
            PNL_RoverStatus_Hinten.SuspendLayout();
            PNL_KarteStatus_Hinten.SuspendLayout();
            PNL_RoverLoeschen_Hinten.SuspendLayout();
            PNL_RoverSetzen_Hinten.SuspendLayout();
            PNL_RoverFix_Hinten.SuspendLayout();
            PNL_RoverZoom_Hinten.SuspendLayout();
            PNL_PAN_Hinten.SuspendLayout();
            PNL_PunktZoom_Hinten.SuspendLayout();
            PNL_ZoomOut_Hinten.SuspendLayout();
            PNL_ZoomIn_Hinten.SuspendLayout();
            PNL_Rubberband_Hinten.SuspendLayout();
            PNL_Schraffur_Hinten.SuspendLayout();
            PNL_KarteLaden_Hinten.SuspendLayout();
            PNL_TAB_Hinten.SuspendLayout();
            PNL_Messen_Hinten.SuspendLayout();
            PNL_Ende_hinten.SuspendLayout();
            PNL_Allgemein.SuspendLayout();
            PNL_Hilfe.SuspendLayout();
            PNL_Info_Hinten.SuspendLayout();
            PNL_Layer_Hinten.SuspendLayout();
            panel3.SuspendLayout();
            PNL_Sprache_Hinten.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Liste_Hinten
            // 
            PNL_Liste_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Liste_Hinten.Controls.Add(PNL_Liste_Vorne);
            PNL_Liste_Hinten.Location = new System.Drawing.Point(59, 153);
            PNL_Liste_Hinten.Name = "PNL_Liste_Hinten";
            PNL_Liste_Hinten.Size = new System.Drawing.Size(286, 654);
            PNL_Liste_Hinten.TabIndex = 0;
            // 
            // PNL_Liste_Vorne
            // 
            PNL_Liste_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Liste_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Liste_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Liste_Vorne.Name = "PNL_Liste_Vorne";
            PNL_Liste_Vorne.Size = new System.Drawing.Size(278, 646);
            PNL_Liste_Vorne.TabIndex = 1;
            PNL_Liste_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Karte_Hinten
            // 
            PNL_Karte_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Karte_Hinten.Controls.Add(PNL_Karte_Vorne);
            PNL_Karte_Hinten.Location = new System.Drawing.Point(419, 153);
            PNL_Karte_Hinten.Name = "PNL_Karte_Hinten";
            PNL_Karte_Hinten.Size = new System.Drawing.Size(880, 654);
            PNL_Karte_Hinten.TabIndex = 1;
            // 
            // PNL_Karte_Vorne
            // 
            PNL_Karte_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Karte_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Karte_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Karte_Vorne.Name = "PNL_Karte_Vorne";
            PNL_Karte_Vorne.Size = new System.Drawing.Size(872, 646);
            PNL_Karte_Vorne.TabIndex = 2;
            PNL_Karte_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_RoverStatus_Hinten
            // 
            PNL_RoverStatus_Hinten.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            PNL_RoverStatus_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_RoverStatus_Hinten.Controls.Add(PNL_RoverStatus_Vorne);
            PNL_RoverStatus_Hinten.Location = new System.Drawing.Point(1353, 147);
            PNL_RoverStatus_Hinten.Name = "PNL_RoverStatus_Hinten";
            PNL_RoverStatus_Hinten.Size = new System.Drawing.Size(81, 119);
            PNL_RoverStatus_Hinten.TabIndex = 2;
            // 
            // PNL_RoverStatus_Vorne
            // 
            PNL_RoverStatus_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_RoverStatus_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_RoverStatus_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_RoverStatus_Vorne.Name = "PNL_RoverStatus_Vorne";
            PNL_RoverStatus_Vorne.Size = new System.Drawing.Size(73, 111);
            PNL_RoverStatus_Vorne.TabIndex = 3;
            PNL_RoverStatus_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_KarteStatus_Hinten
            // 
            PNL_KarteStatus_Hinten.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            PNL_KarteStatus_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_KarteStatus_Hinten.Controls.Add(PNL_KarteStatus_Vorne);
            PNL_KarteStatus_Hinten.Location = new System.Drawing.Point(1353, 292);
            PNL_KarteStatus_Hinten.Name = "PNL_KarteStatus_Hinten";
            PNL_KarteStatus_Hinten.Size = new System.Drawing.Size(81, 119);
            PNL_KarteStatus_Hinten.TabIndex = 3;
            // 
            // PNL_KarteStatus_Vorne
            // 
            PNL_KarteStatus_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_KarteStatus_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_KarteStatus_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_KarteStatus_Vorne.Name = "PNL_KarteStatus_Vorne";
            PNL_KarteStatus_Vorne.Size = new System.Drawing.Size(73, 111);
            PNL_KarteStatus_Vorne.TabIndex = 4;
            PNL_KarteStatus_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_RoverLoeschen_Hinten
            // 
            PNL_RoverLoeschen_Hinten.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            PNL_RoverLoeschen_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_RoverLoeschen_Hinten.Controls.Add(PNL_RoverLoeschen_Vorne);
            PNL_RoverLoeschen_Hinten.Location = new System.Drawing.Point(1357, 499);
            PNL_RoverLoeschen_Hinten.Name = "PNL_RoverLoeschen_Hinten";
            PNL_RoverLoeschen_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_RoverLoeschen_Hinten.TabIndex = 4;
            // 
            // PNL_RoverLoeschen_Vorne
            // 
            PNL_RoverLoeschen_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_RoverLoeschen_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_RoverLoeschen_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_RoverLoeschen_Vorne.Name = "PNL_RoverLoeschen_Vorne";
            PNL_RoverLoeschen_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_RoverLoeschen_Vorne.TabIndex = 5;
            PNL_RoverLoeschen_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_RoverSetzen_Hinten
            // 
            PNL_RoverSetzen_Hinten.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            PNL_RoverSetzen_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_RoverSetzen_Hinten.Controls.Add(PNL_RoverSetzen_Vorne);
            PNL_RoverSetzen_Hinten.Location = new System.Drawing.Point(1357, 576);
            PNL_RoverSetzen_Hinten.Name = "PNL_RoverSetzen_Hinten";
            PNL_RoverSetzen_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_RoverSetzen_Hinten.TabIndex = 5;
            // 
            // PNL_RoverSetzen_Vorne
            // 
            PNL_RoverSetzen_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_RoverSetzen_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_RoverSetzen_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_RoverSetzen_Vorne.Name = "PNL_RoverSetzen_Vorne";
            PNL_RoverSetzen_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_RoverSetzen_Vorne.TabIndex = 6;
            PNL_RoverSetzen_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_RoverFix_Hinten
            // 
            PNL_RoverFix_Hinten.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            PNL_RoverFix_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_RoverFix_Hinten.Controls.Add(PNL_RoverFix_Vorne);
            PNL_RoverFix_Hinten.Location = new System.Drawing.Point(1357, 651);
            PNL_RoverFix_Hinten.Name = "PNL_RoverFix_Hinten";
            PNL_RoverFix_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_RoverFix_Hinten.TabIndex = 5;
            // 
            // PNL_RoverFix_Vorne
            // 
            PNL_RoverFix_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_RoverFix_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_RoverFix_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_RoverFix_Vorne.Name = "PNL_RoverFix_Vorne";
            PNL_RoverFix_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_RoverFix_Vorne.TabIndex = 6;
            PNL_RoverFix_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_RoverZoom_Hinten
            // 
            PNL_RoverZoom_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_RoverZoom_Hinten.Controls.Add(PNL_RoverZoom_Vorne);
            PNL_RoverZoom_Hinten.Location = new System.Drawing.Point(1043, 12);
            PNL_RoverZoom_Hinten.Name = "PNL_RoverZoom_Hinten";
            PNL_RoverZoom_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_RoverZoom_Hinten.TabIndex = 5;
            // 
            // PNL_RoverZoom_Vorne
            // 
            PNL_RoverZoom_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_RoverZoom_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_RoverZoom_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_RoverZoom_Vorne.Name = "PNL_RoverZoom_Vorne";
            PNL_RoverZoom_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_RoverZoom_Vorne.TabIndex = 6;
            PNL_RoverZoom_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_PAN_Hinten
            // 
            PNL_PAN_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_PAN_Hinten.Controls.Add(PNL_PAN_Vorne);
            PNL_PAN_Hinten.Location = new System.Drawing.Point(1109, 12);
            PNL_PAN_Hinten.Name = "PNL_PAN_Hinten";
            PNL_PAN_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_PAN_Hinten.TabIndex = 6;
            // 
            // PNL_PAN_Vorne
            // 
            PNL_PAN_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_PAN_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_PAN_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_PAN_Vorne.Name = "PNL_PAN_Vorne";
            PNL_PAN_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_PAN_Vorne.TabIndex = 7;
            PNL_PAN_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_PunktZoom_Hinten
            // 
            PNL_PunktZoom_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_PunktZoom_Hinten.Controls.Add(PNL_PunktZoom_Vorne);
            PNL_PunktZoom_Hinten.Location = new System.Drawing.Point(977, 12);
            PNL_PunktZoom_Hinten.Name = "PNL_PunktZoom_Hinten";
            PNL_PunktZoom_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_PunktZoom_Hinten.TabIndex = 7;
            // 
            // PNL_PunktZoom_Vorne
            // 
            PNL_PunktZoom_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_PunktZoom_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_PunktZoom_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_PunktZoom_Vorne.Name = "PNL_PunktZoom_Vorne";
            PNL_PunktZoom_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_PunktZoom_Vorne.TabIndex = 8;
            PNL_PunktZoom_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_ZoomOut_Hinten
            // 
            PNL_ZoomOut_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_ZoomOut_Hinten.Controls.Add(PNL_ZoomOut_Vorne);
            PNL_ZoomOut_Hinten.Location = new System.Drawing.Point(911, 12);
            PNL_ZoomOut_Hinten.Name = "PNL_ZoomOut_Hinten";
            PNL_ZoomOut_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_ZoomOut_Hinten.TabIndex = 6;
            // 
            // PNL_ZoomOut_Vorne
            // 
            PNL_ZoomOut_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_ZoomOut_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_ZoomOut_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_ZoomOut_Vorne.Name = "PNL_ZoomOut_Vorne";
            PNL_ZoomOut_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_ZoomOut_Vorne.TabIndex = 7;
            PNL_ZoomOut_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_ZoomIn_Hinten
            // 
            PNL_ZoomIn_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_ZoomIn_Hinten.Controls.Add(PNL_ZoomIn_Vorne);
            PNL_ZoomIn_Hinten.Location = new System.Drawing.Point(845, 12);
            PNL_ZoomIn_Hinten.Name = "PNL_ZoomIn_Hinten";
            PNL_ZoomIn_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_ZoomIn_Hinten.TabIndex = 6;
            // 
            // PNL_ZoomIn_Vorne
            // 
            PNL_ZoomIn_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_ZoomIn_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_ZoomIn_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_ZoomIn_Vorne.Name = "PNL_ZoomIn_Vorne";
            PNL_ZoomIn_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_ZoomIn_Vorne.TabIndex = 7;
            PNL_ZoomIn_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Rubberband_Hinten
            // 
            PNL_Rubberband_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Rubberband_Hinten.Controls.Add(PNL_Rubberband_Vorne);
            PNL_Rubberband_Hinten.Location = new System.Drawing.Point(779, 12);
            PNL_Rubberband_Hinten.Name = "PNL_Rubberband_Hinten";
            PNL_Rubberband_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_Rubberband_Hinten.TabIndex = 8;
            // 
            // PNL_Rubberband_Vorne
            // 
            PNL_Rubberband_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Rubberband_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Rubberband_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Rubberband_Vorne.Name = "PNL_Rubberband_Vorne";
            PNL_Rubberband_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_Rubberband_Vorne.TabIndex = 9;
            PNL_Rubberband_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Schraffur_Hinten
            // 
            PNL_Schraffur_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Schraffur_Hinten.Controls.Add(PNL_Schraffur_Vorne);
            PNL_Schraffur_Hinten.Location = new System.Drawing.Point(636, 12);
            PNL_Schraffur_Hinten.Name = "PNL_Schraffur_Hinten";
            PNL_Schraffur_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_Schraffur_Hinten.TabIndex = 6;
            // 
            // PNL_Schraffur_Vorne
            // 
            PNL_Schraffur_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Schraffur_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Schraffur_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Schraffur_Vorne.Name = "PNL_Schraffur_Vorne";
            PNL_Schraffur_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_Schraffur_Vorne.TabIndex = 7;
            PNL_Schraffur_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_KarteLaden_Hinten
            // 
            PNL_KarteLaden_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_KarteLaden_Hinten.Controls.Add(PNL_KarteLaden_Vorne);
            PNL_KarteLaden_Hinten.Location = new System.Drawing.Point(570, 12);
            PNL_KarteLaden_Hinten.Name = "PNL_KarteLaden_Hinten";
            PNL_KarteLaden_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_KarteLaden_Hinten.TabIndex = 6;
            // 
            // PNL_KarteLaden_Vorne
            // 
            PNL_KarteLaden_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_KarteLaden_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_KarteLaden_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_KarteLaden_Vorne.Name = "PNL_KarteLaden_Vorne";
            PNL_KarteLaden_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_KarteLaden_Vorne.TabIndex = 7;
            PNL_KarteLaden_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_TAB_Hinten
            // 
            PNL_TAB_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_TAB_Hinten.Controls.Add(PNL_TAB_Vorne);
            PNL_TAB_Hinten.Location = new System.Drawing.Point(20, 69);
            PNL_TAB_Hinten.Name = "PNL_TAB_Hinten";
            PNL_TAB_Hinten.Size = new System.Drawing.Size(526, 67);
            PNL_TAB_Hinten.TabIndex = 9;
            // 
            // PNL_TAB_Vorne
            // 
            PNL_TAB_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_TAB_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_TAB_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_TAB_Vorne.Name = "PNL_TAB_Vorne";
            PNL_TAB_Vorne.Size = new System.Drawing.Size(518, 59);
            PNL_TAB_Vorne.TabIndex = 10;
            PNL_TAB_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Messen_Hinten
            // 
            PNL_Messen_Hinten.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            PNL_Messen_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Messen_Hinten.Controls.Add(PNL_Messen_Vorne);
            PNL_Messen_Hinten.Location = new System.Drawing.Point(1294, 1);
            PNL_Messen_Hinten.Name = "PNL_Messen_Hinten";
            PNL_Messen_Hinten.Size = new System.Drawing.Size(110, 110);
            PNL_Messen_Hinten.TabIndex = 10;
            // 
            // PNL_Messen_Vorne
            // 
            PNL_Messen_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Messen_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Messen_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Messen_Vorne.Name = "PNL_Messen_Vorne";
            PNL_Messen_Vorne.Size = new System.Drawing.Size(102, 102);
            PNL_Messen_Vorne.TabIndex = 11;
            PNL_Messen_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Ende_hinten
            // 
            PNL_Ende_hinten.BackColor = System.Drawing.Color.Green;
            PNL_Ende_hinten.Controls.Add(PNL_Ende_Vorne);
            PNL_Ende_hinten.Location = new System.Drawing.Point(21, 12);
            PNL_Ende_hinten.Name = "PNL_Ende_hinten";
            PNL_Ende_hinten.Size = new System.Drawing.Size(70, 70);
            PNL_Ende_hinten.TabIndex = 11;
            // 
            // PNL_Ende_Vorne
            // 
            PNL_Ende_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Ende_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Ende_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Ende_Vorne.Name = "PNL_Ende_Vorne";
            PNL_Ende_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_Ende_Vorne.TabIndex = 12;
            PNL_Ende_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "PDF.png");
            // 
            // PNL_Allgemein
            // 
            PNL_Allgemein.BackColor = System.Drawing.Color.Green;
            PNL_Allgemein.Controls.Add(LBL_AllgemeinUnten);
            PNL_Allgemein.Controls.Add(LBL_AllgemeinOben);
            PNL_Allgemein.Controls.Add(BTN_Allgemein_Weiter);
            PNL_Allgemein.Location = new System.Drawing.Point(328, 8);
            PNL_Allgemein.Name = "PNL_Allgemein";
            PNL_Allgemein.Size = new System.Drawing.Size(883, 361);
            PNL_Allgemein.TabIndex = 76;
            // 
            // LBL_AllgemeinUnten
            // 
            LBL_AllgemeinUnten.AutoSize = true;
            LBL_AllgemeinUnten.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LBL_AllgemeinUnten.ForeColor = System.Drawing.Color.White;
            LBL_AllgemeinUnten.Location = new System.Drawing.Point(76, 80);
            LBL_AllgemeinUnten.Name = "LBL_AllgemeinUnten";
            LBL_AllgemeinUnten.Size = new System.Drawing.Size(707, 185);
            LBL_AllgemeinUnten.TabIndex = 77;
            LBL_AllgemeinUnten.Text = "Für eine kurze Beschreibung klicken Sie bitte in \r\neinen grün markierten Bereich." +
                "\r\n\r\nFür die komplette und detailierte Dokumentation \r\nklicken Sie bitte auf den PD" +
                "F-Button.";
            // 
            // LBL_AllgemeinOben
            // 
            LBL_AllgemeinOben.AutoSize = true;
            LBL_AllgemeinOben.BackColor = System.Drawing.Color.Green;
            LBL_AllgemeinOben.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LBL_AllgemeinOben.ForeColor = System.Drawing.Color.White;
            LBL_AllgemeinOben.Location = new System.Drawing.Point(365, 25);
            LBL_AllgemeinOben.Name = "LBL_AllgemeinOben";
            LBL_AllgemeinOben.Size = new System.Drawing.Size(157, 37);
            LBL_AllgemeinOben.TabIndex = 76;
            LBL_AllgemeinOben.Text = "Allgemein";
            // 
            // BTN_Allgemein_Weiter
            // 
            BTN_Allgemein_Weiter.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            BTN_Allgemein_Weiter.ActiveBackgroundImage = null;
            BTN_Allgemein_Weiter.ActiveImageIndex = -1;
            BTN_Allgemein_Weiter.ActiveText = "";
            BTN_Allgemein_Weiter.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            BTN_Allgemein_Weiter.BackColor = System.Drawing.Color.WhiteSmoke;
            BTN_Allgemein_Weiter.BorderColor = System.Drawing.Color.Black;
            BTN_Allgemein_Weiter.CornerRadius = 20;
            BTN_Allgemein_Weiter.DisabledBackColor = System.Drawing.Color.LightGray;
            BTN_Allgemein_Weiter.DisabledTextColor = System.Drawing.Color.White;
            BTN_Allgemein_Weiter.DisableImage = true;
            BTN_Allgemein_Weiter.FlatStyle = FlatStyle.Flat;
            BTN_Allgemein_Weiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            BTN_Allgemein_Weiter.ImageIndex = 11;
            BTN_Allgemein_Weiter.Location = new System.Drawing.Point(400, 308);
            BTN_Allgemein_Weiter.MarkerColor = System.Drawing.Color.Red;
            BTN_Allgemein_Weiter.Name = "BTN_Allgemein_Weiter";
            BTN_Allgemein_Weiter.RoundCorners = TelsaNex.Corners.All;
            BTN_Allgemein_Weiter.Size = new System.Drawing.Size(100, 50);
            BTN_Allgemein_Weiter.TabIndex = 75;
            BTN_Allgemein_Weiter.Text = "Weiter";
            BTN_Allgemein_Weiter.Translate = false;
            BTN_Allgemein_Weiter.UseVisualStyleBackColor = false;
            BTN_Allgemein_Weiter.Click += new System.EventHandler(this.BTN_Allgemein_Weiter_Click);
            // 
            // PNL_Hilfe
            // 
            PNL_Hilfe.BackColor = System.Drawing.Color.Green;
            PNL_Hilfe.Controls.Add(TXT_Hilfe);
            PNL_Hilfe.Controls.Add(BTN_Hilfe_OK);
            PNL_Hilfe.Location = new System.Drawing.Point(371, 143);
            PNL_Hilfe.Name = "PNL_Hilfe";
            PNL_Hilfe.Size = new System.Drawing.Size(883, 361);
            PNL_Hilfe.TabIndex = 79;
            PNL_Hilfe.Visible = false;
            // 
            // TXT_Hilfe
            // 
            TXT_Hilfe.BackColor = System.Drawing.Color.Green;
            TXT_Hilfe.BorderStyle = BorderStyle.None;
            TXT_Hilfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TXT_Hilfe.ForeColor = System.Drawing.Color.White;
            TXT_Hilfe.Location = new System.Drawing.Point(40, 30);
            TXT_Hilfe.Multiline = true;
            TXT_Hilfe.Name = "TXT_Hilfe";
            TXT_Hilfe.Size = new System.Drawing.Size(805, 257);
            TXT_Hilfe.TabIndex = 76;
            // 
            // BTN_Hilfe_OK
            // 
            BTN_Hilfe_OK.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            BTN_Hilfe_OK.ActiveBackgroundImage = null;
            BTN_Hilfe_OK.ActiveImageIndex = -1;
            BTN_Hilfe_OK.ActiveText = "";
            BTN_Hilfe_OK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            BTN_Hilfe_OK.BackColor = System.Drawing.Color.WhiteSmoke;
            BTN_Hilfe_OK.BorderColor = System.Drawing.Color.Black;
            BTN_Hilfe_OK.CornerRadius = 20;
            BTN_Hilfe_OK.DisabledBackColor = System.Drawing.Color.LightGray;
            BTN_Hilfe_OK.DisabledTextColor = System.Drawing.Color.White;
            BTN_Hilfe_OK.DisableImage = true;
            BTN_Hilfe_OK.FlatStyle = FlatStyle.Flat;
            BTN_Hilfe_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            BTN_Hilfe_OK.ImageIndex = 11;
            BTN_Hilfe_OK.Location = new System.Drawing.Point(400, 308);
            BTN_Hilfe_OK.MarkerColor = System.Drawing.Color.Red;
            BTN_Hilfe_OK.Name = "BTN_Hilfe_OK";
            BTN_Hilfe_OK.RoundCorners = TelsaNex.Corners.All;
            BTN_Hilfe_OK.Size = new System.Drawing.Size(100, 50);
            BTN_Hilfe_OK.TabIndex = 75;
            BTN_Hilfe_OK.Text = "OK";
            BTN_Hilfe_OK.Translate = false;
            BTN_Hilfe_OK.UseVisualStyleBackColor = false;
            BTN_Hilfe_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // PNL_Info_Hinten
            // 
            PNL_Info_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Info_Hinten.Controls.Add(PNL_Info_Vorne);
            PNL_Info_Hinten.Location = new System.Drawing.Point(305, 1);
            PNL_Info_Hinten.Name = "PNL_Info_Hinten";
            PNL_Info_Hinten.Size = new System.Drawing.Size(64, 64);
            PNL_Info_Hinten.TabIndex = 80;
            // 
            // PNL_Info_Vorne
            // 
            PNL_Info_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Info_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Info_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Info_Vorne.Name = "PNL_Info_Vorne";
            PNL_Info_Vorne.Size = new System.Drawing.Size(56, 56);
            PNL_Info_Vorne.TabIndex = 7;
            // 
            // PNL_Layer_Hinten
            // 
            PNL_Layer_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Layer_Hinten.Controls.Add(PNL_Layer_Vorne);
            PNL_Layer_Hinten.Location = new System.Drawing.Point(504, 12);
            PNL_Layer_Hinten.Name = "PNL_Layer_Hinten";
            PNL_Layer_Hinten.Size = new System.Drawing.Size(70, 70);
            PNL_Layer_Hinten.TabIndex = 8;
            // 
            // PNL_Layer_Vorne
            // 
            PNL_Layer_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Layer_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Layer_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Layer_Vorne.Name = "PNL_Layer_Vorne";
            PNL_Layer_Vorne.Size = new System.Drawing.Size(62, 62);
            PNL_Layer_Vorne.TabIndex = 7;
            // 
            // panel3
            // 
            panel3.Controls.Add(PNL_Layer_Hinten);
            panel3.Controls.Add(PNL_Ende_hinten);
            panel3.Controls.Add(PNL_KarteLaden_Hinten);
            panel3.Controls.Add(PNL_Schraffur_Hinten);
            panel3.Controls.Add(PNL_Rubberband_Hinten);
            panel3.Controls.Add(PNL_ZoomIn_Hinten);
            panel3.Controls.Add(PNL_ZoomOut_Hinten);
            panel3.Controls.Add(PNL_PunktZoom_Hinten);
            panel3.Controls.Add(PNL_PAN_Hinten);
            panel3.Controls.Add(PNL_RoverZoom_Hinten);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 935);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1440, 95);
            panel3.TabIndex = 81;
            // 
            // PNL_Sprache_Hinten
            // 
            PNL_Sprache_Hinten.BackColor = System.Drawing.Color.Green;
            PNL_Sprache_Hinten.Controls.Add(PNL_Sprache_Vorne);
            PNL_Sprache_Hinten.Location = new System.Drawing.Point(396, 1);
            PNL_Sprache_Hinten.Name = "PNL_Sprache_Hinten";
            PNL_Sprache_Hinten.Size = new System.Drawing.Size(64, 64);
            PNL_Sprache_Hinten.TabIndex = 82;
            // 
            // PNL_Sprache_Vorne
            // 
            PNL_Sprache_Vorne.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                | AnchorStyles.Right;
            PNL_Sprache_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            PNL_Sprache_Vorne.Location = new System.Drawing.Point(4, 4);
            PNL_Sprache_Vorne.Name = "PNL_Sprache_Vorne";
            PNL_Sprache_Vorne.Size = new System.Drawing.Size(56, 56);
            PNL_Sprache_Vorne.TabIndex = 7;
            // 
            // BTN_Hilfe_Ende
            // 
            BTN_Hilfe_Ende.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            BTN_Hilfe_Ende.ActiveBackgroundImage = null;
            BTN_Hilfe_Ende.ActiveImageIndex = -1;
            BTN_Hilfe_Ende.ActiveText = "";
            BTN_Hilfe_Ende.BackColor = System.Drawing.Color.Green;
            BTN_Hilfe_Ende.BorderColor = System.Drawing.Color.Black;
            BTN_Hilfe_Ende.CornerRadius = 20;
            BTN_Hilfe_Ende.DisabledBackColor = System.Drawing.Color.LightGray;
            BTN_Hilfe_Ende.DisabledTextColor = System.Drawing.Color.White;
            BTN_Hilfe_Ende.DisableImage = true;
            BTN_Hilfe_Ende.FlatStyle = FlatStyle.Flat;
            BTN_Hilfe_Ende.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            BTN_Hilfe_Ende.ForeColor = System.Drawing.Color.White;
            BTN_Hilfe_Ende.ImageIndex = 11;
            BTN_Hilfe_Ende.Location = new System.Drawing.Point(632, 9);
            BTN_Hilfe_Ende.MarkerColor = System.Drawing.Color.Red;
            BTN_Hilfe_Ende.Name = "BTN_Hilfe_Ende";
            BTN_Hilfe_Ende.RoundCorners = TelsaNex.Corners.All;
            BTN_Hilfe_Ende.Size = new System.Drawing.Size(239, 50);
            BTN_Hilfe_Ende.TabIndex = 74;
            BTN_Hilfe_Ende.Text = "Hilfe schliessen";
            BTN_Hilfe_Ende.Translate = false;
            BTN_Hilfe_Ende.UseVisualStyleBackColor = false;
            BTN_Hilfe_Ende.Click += new System.EventHandler(this.BTN_Ende_Click);
            // 
            // BTN_PDF
            // 
            BTN_PDF.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            BTN_PDF.ActiveBackgroundImage = null;
            BTN_PDF.ActiveImageIndex = -1;
            BTN_PDF.ActiveText = "";
            BTN_PDF.BackColor = System.Drawing.Color.Green;
            BTN_PDF.BorderColor = System.Drawing.Color.Black;
            BTN_PDF.CornerRadius = 20;
            BTN_PDF.DisabledBackColor = System.Drawing.Color.LightGray;
            BTN_PDF.DisabledTextColor = System.Drawing.Color.White;
            BTN_PDF.DisableImage = true;
            BTN_PDF.FlatStyle = FlatStyle.Flat;
            BTN_PDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            BTN_PDF.ForeColor = System.Drawing.Color.White;
            BTN_PDF.ImageIndex = 0;
            BTN_PDF.ImageList = imageList1;
            BTN_PDF.Location = new System.Drawing.Point(225, 1);
            BTN_PDF.MarkerColor = System.Drawing.Color.Red;
            BTN_PDF.Name = "BTN_PDF";
            BTN_PDF.RoundCorners = TelsaNex.Corners.All;
            BTN_PDF.Size = new System.Drawing.Size(64, 64);
            BTN_PDF.TabIndex = 73;
            BTN_PDF.Translate = false;
            BTN_PDF.UseVisualStyleBackColor = false;
            BTN_PDF.Click += new System.EventHandler(this.BTN_PDF_Click);
            // 
            // FRM_Hilfe_Karte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(1440, 1030);
            this.ControlBox = false;
            this.Controls.Add(PNL_Sprache_Hinten);
            this.Controls.Add(panel3);
            this.Controls.Add(PNL_Info_Hinten);
            this.Controls.Add(BTN_Hilfe_Ende);
            this.Controls.Add(BTN_PDF);
            this.Controls.Add(PNL_Messen_Hinten);
            this.Controls.Add(PNL_TAB_Hinten);
            this.Controls.Add(PNL_RoverFix_Hinten);
            this.Controls.Add(PNL_RoverSetzen_Hinten);
            this.Controls.Add(PNL_RoverLoeschen_Hinten);
            this.Controls.Add(PNL_KarteStatus_Hinten);
            this.Controls.Add(PNL_RoverStatus_Hinten);
            this.Controls.Add(PNL_Karte_Hinten);
            this.Controls.Add(PNL_Liste_Hinten);
            this.Controls.Add(PNL_Allgemein);
            this.Controls.Add(PNL_Hilfe);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FRM_Hilfe_Karte";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "FRM_Hilfe_Karte";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FRM_Hilfe_Karte_Load);
            PNL_Liste_Hinten.ResumeLayout(false);
            PNL_Karte_Hinten.ResumeLayout(false);
            PNL_RoverStatus_Hinten.ResumeLayout(false);
            PNL_KarteStatus_Hinten.ResumeLayout(false);
            PNL_RoverLoeschen_Hinten.ResumeLayout(false);
            PNL_RoverSetzen_Hinten.ResumeLayout(false);
            PNL_RoverFix_Hinten.ResumeLayout(false);
            PNL_RoverZoom_Hinten.ResumeLayout(false);
            PNL_PAN_Hinten.ResumeLayout(false);
            PNL_PunktZoom_Hinten.ResumeLayout(false);
            PNL_ZoomOut_Hinten.ResumeLayout(false);
            PNL_ZoomIn_Hinten.ResumeLayout(false);
            PNL_Rubberband_Hinten.ResumeLayout(false);
            PNL_Schraffur_Hinten.ResumeLayout(false);
            PNL_KarteLaden_Hinten.ResumeLayout(false);
            PNL_TAB_Hinten.ResumeLayout(false);
            PNL_Messen_Hinten.ResumeLayout(false);
            PNL_Ende_hinten.ResumeLayout(false);
            PNL_Allgemein.ResumeLayout(false);
            PNL_Allgemein.PerformLayout();
            PNL_Hilfe.ResumeLayout(false);
            PNL_Hilfe.PerformLayout();
            PNL_Info_Hinten.ResumeLayout(false);
            PNL_Layer_Hinten.ResumeLayout(false);
            panel3.ResumeLayout(false);
            PNL_Sprache_Hinten.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
