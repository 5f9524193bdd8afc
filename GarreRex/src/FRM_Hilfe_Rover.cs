/*
 * Shows a help overlay for the rover view: a borderless, maximized, topmost form whose
 * green-framed panels mark screen areas, and clicking one shows a short help text for that area.
 * The constructor builds the controls, takes the caller's translation object and fills a
 * dictionary of translated texts keyed by panel-name prefix. PNL_Click derives that prefix from
 * the clicked panel's name, looks up the text and shows it in the help panel, which the OK button
 * hides again. An intro panel is raised on load and dismissed with its Weiter button, and the PDF
 * button opens the full documentation modally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OBMENO_Sprache;

namespace GarreRex
{
    public partial class FRM_Hilfe_Rover : Form
    {
        /// <summary>
        /// Keys are panel names without their last "_" segment, e.g. "PNL_COM". It is filled once,
        /// by SpracheUmschalten.
        /// </summary>
        private Dictionary < string , string> HilfeTexte = new Dictionary<string, string>();

        /// <summary>
        /// The constructor overwrites this with the caller's instance before any text is looked up.
        /// </summary>
        private OBMENO_Sprache.FRM_Sprache m_Uebersetzung = new OBMENO_Sprache.FRM_Sprache();

        public FRM_Hilfe_Rover(OBMENO_Sprache.FRM_Sprache Uebersetzung)
        {
            // Must come first, because SpracheUmschalten translates controls that only exist after
            // InitializeComponent.
            InitializeComponent();

            m_Uebersetzung = Uebersetzung;

            SpracheUmschalten();
        }
       
        /// <summary>
        /// ShowDialog blocks this form until the PDF form is closed.
        /// </summary>
        private void BTN_PDF_Click ( object sender , EventArgs e )
        {
            FRM_Hilfe_PDF frm = new FRM_Hilfe_PDF();
            frm.ShowDialog();
        }

        private void BTN_Ende_Click ( object sender , EventArgs e )
        {
            this.Close();
        }

        /// <summary>
        /// Hides the intro panel that FRM_Hilfe_Rover_Load raised above the rest.
        /// </summary>
        private void BTN_Allgemein_Weiter_Click ( object sender , EventArgs e )
        {
            PNL_Allgemein.Visible = false;
        }

        // Touch-Panel-Klick

        private void PNL_Click ( object sender , EventArgs e )
        {
            // Only panels are wired to this handler, so the cast holds. Inner and outer panels of
            // a pair share it.
            Panel  PNL = (Panel) sender;

            string Name = PNL.Name.ToString();

            // Cuts at the last underscore, so "PNL_COM_Vorne" and "PNL_COM_Hinten" both give
            // "PNL_COM", and "PNL_Ende_hinten" gives "PNL_Ende". A name without "_" would make
            // LastIndexOf return -1, and Substring would throw.
            Name = Name.Substring ( 0 , Name.LastIndexOf ( "_" ) );

            PNL_Hilfe.Visible = true;
            // PNL_Hilfe sits inside panel4 among the marker panels, so it is raised to be drawn
            // above them.
            PNL_Hilfe.BringToFront();

            if ( HilfeTexte.ContainsKey ( Name ) )
            {
                TXT_Hilfe.Text = HilfeTexte[Name];
            }
            else
            {
                // Used for any panel whose prefix has no entry in HilfeTexte.
                TXT_Hilfe.Text = m_Uebersetzung.UebersetzeText ( "HLP_ERR" , "Kein Hilfetext gefunden" );
            }
        }

        /// <summary>
        /// Hides the help panel again. The text stays until the next panel click replaces it.
        /// </summary>
        private void BTN_OK_Click ( object sender , EventArgs e )
        {
            PNL_Hilfe.Visible = false;
        }

        private void FRM_Hilfe_Rover_Load ( object sender , EventArgs e )
        {
            // Raises the intro panel so it covers the other controls until Weiter is clicked.
            PNL_Allgemein.BringToFront();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this may run only once per form instance,
        /// which the constructor ensures.
        /// </summary>
        private void SpracheUmschalten()
        {
            m_Uebersetzung.UebersetzeObjekt ( BTN_Hilfe_Ende );
            m_Uebersetzung.UebersetzeObjekt ( BTN_Allgemein_Weiter );
            m_Uebersetzung.UebersetzeObjekt ( BTN_Hilfe_OK );

            m_Uebersetzung.UebersetzeObjekt ( LBL_AllgemeinOben );
            m_Uebersetzung.UebersetzeObjekt ( LBL_AllgemeinUnten );

            // Each entry pairs a translation key with German text, and is stored under the prefix
            // that PNL_Click computes from a panel name.
            HilfeTexte.Add ( "PNL_COM" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_COM" , "Hier kann der zu verwendende Rover ausgewählt werden." ) );
            HilfeTexte.Add ( "PNL_Durchschnitt" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Durchschnitt" , "Während einer Messung werden hier die laufenden Durchschnittswerte angezeigt.\r\nAm Ende der Messung erfolgt dazu noch die Anzeige der Standardabweichung für alle drei Werte." ) );
            HilfeTexte.Add ( "PNL_NMEA" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_NMEA" , "Hier werden während einer Messung die Anzahl der verwendbaren NMEA-Datensätze angezeigt.\r\nEin Fortschrittsbalken zeigt die verbleibende Zeit der Messung an." ) );
            HilfeTexte.Add ( "PNL_PunktManuell" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_PunktManuell" , "Hier werden die Daten des ausgewählten Punktes angezeigt.\r\nBei 'Neu' geben Sie hier die gewünschten Daten ein." ) );
            HilfeTexte.Add ( "PNL_RoverStatus" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_RoverStatus" , "Hier wird der aktuelle Status und die Abweichung des verbundenen Rover angezeigt." ) );
            HilfeTexte.Add ( "PNL_Import" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Import" , "Mit dieser Funktion lassen sich Punktlisten einlesen.\r\nDie Datei muss dabei folgenden Aufbau haben:\r\n- Punktname\r\n- Länge\r\n- Breite\r\n- Höhe\r\n\r\nAls Trennzeichen sind zulässig: Semikolon, Komma und Leerzeichen." ) );
            HilfeTexte.Add ( "PNL_Einlesen" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Einlesen" , "mit dieser Funktion lassen sich derzeit folgende Formate einlesen:\r\n- OBMENO-NAVI (.xml)\r\n- Carlson (.loc)\r\n- Trimble (.CAL)" ));
            HilfeTexte.Add ( "PNL_Stab" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Stab" , "Hier kann die Länge des verwendeten Stabes geändert werden.\r\nVoreingestellt sind 2m." ));
            HilfeTexte.Add ( "PNL_Messdaten" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Messdaten" , "Nach jedem Messvorgang und bei Beenden des Programmes werden automatisch alle Daten gespeichert.\r\nMit dieser Funktion können diese Daten wieder eingelesen und eine unterbrochene Lokalisierung beendet werden.\r\nWurde ein Plan verwendet, so wird dieser - solange er sich am selben Speicherort befindet - automatisch mit geladen." ));
            HilfeTexte.Add ( "PNL_MessZeitraum" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_MessZeitraum" , "Hier lässt sich der Messzeitraum von 10-600 sec einstellen.\r\nVoreingestellt sind 30sec.\r\n\r\nDabei gilt – je länger gemessen wird, desto genauer kann die Position bestimmt werden." ));
            HilfeTexte.Add ( "PNL_RoverVerbinden" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_RoverVerbinden" , "Verbindet den ausgewählten Rover." ));
            HilfeTexte.Add ( "PNL_Messen" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Messen" , "Löst die Messung des aktuell ausgewählten Punktes aus." ));
            HilfeTexte.Add ( "PNL_Korrekturdaten" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Korrekturdaten" , "Aktiviert (Button gelb) oder deaktiviert (Button grau) die verwendung eines Korrekturdatendienstes" ));
            HilfeTexte.Add ( "PNL_Einstellungen" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Einstellungen" , "Einstellungen für den Korrekturdatendients" ));
            HilfeTexte.Add ( "PNL_Neu" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Neu" , "Neuen Punkt anlegen oder vorhandenen ändern" ));
            HilfeTexte.Add ( "PNL_Korrektur" , m_Uebersetzung.UebersetzeText ( "HLP_Rover_PNL_Korrektur" , "Bei Verwendung von Korrekturdaten wird hier angezeigt ob eine Verbindung zum Korrekturdatendienst besteht." ));
            // Keys with "HLP_Alle_" instead of "HLP_Rover_" are used for the last entries, the
            // same lookup otherwise.
            HilfeTexte.Add ( "PNL_TAB" , m_Uebersetzung.UebersetzeText ( "HLP_Alle_PNL_TAB" , "Wechsel zwischen den drei Ansichten 'Rover' / 'Plan' / 'Berechnung'.\r\n\r\nIn die Ansicht 'Berechnung' kann nur gewechselt werden wenn mindestens 1 Messung durchgeführt wurde." ));
            HilfeTexte.Add ( "PNL_Info" , m_Uebersetzung.UebersetzeText ( "HLP_Alle_PNL_Info" , "Zeigt die Versionsnummer und die Änderungshistorie an." ));
            HilfeTexte.Add ( "PNL_Liste" , m_Uebersetzung.UebersetzeText ( "HLP_Alle_PNL_Liste" , "Hier werden alle eingelesenen oder manuell angelegten Festpunkte angezeigt. Bereits gemessene Punkte werden mit einem '*' gekennzeichnet." ));
            HilfeTexte.Add ( "PNL_Ende" , m_Uebersetzung.UebersetzeText ( "HLP_Alle_PNL_Ende" , "Beendet das Programm.\r\nAlle Daten werden automatisch gespeichert." ));
            HilfeTexte.Add ( "PNL_Sprache" , m_Uebersetzung.UebersetzeText ( "HLP_Alle_PNL_Sprache" , "Hier können Sie das gewünschte Land und die Sprache einstellen" ));

        }
    }
}
