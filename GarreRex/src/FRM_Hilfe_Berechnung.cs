/*
 * Shows a maximized, topmost help overlay with green framed panels that the user can click for a
 * short help text. The constructor builds the designer controls, then translates the captions and
 * fills a dictionary of help texts keyed by panel-name prefix. Clicking a marked panel maps its
 * name to a key and shows the matching text in a help panel; OK hides it again. On load the intro
 * panel comes to the front, and its Weiter button dismisses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OBMENO_Sprache;

namespace GarreRex
{
  public partial class FRM_Hilfe_Berechnung : System.Windows.Forms.Form
  {
    #region Private Deklarationen

    /// <summary>
    /// Keys are panel names without their last underscore segment, such as "PNL_Lage". The
    /// dictionary is filled with Add, so filling it a second time would throw on duplicate keys.
    /// </summary>
    private Dictionary<string, string> HilfeTexte = new Dictionary<string, string>();
    private FRM_Sprache m_Uebersetzung = new FRM_Sprache();
        
    #endregion
    #region Konstruktoren
    public FRM_Hilfe_Berechnung(FRM_Sprache Uebersetzung)
    {
      InitializeComponent();
      // The passed translator replaces the default instance and must be set before
      // SpracheUmschalten reads it.
      m_Uebersetzung = Uebersetzung;
      
      // This call runs after InitializeComponent because it translates the controls that
      // InitializeComponent creates.
      SpracheUmschalten();
    }
    #endregion
       

    #region Event Handler
    private void BTN_PDF_Click(object sender, EventArgs e)
    {
      var frmHilfePDF = new FRM_Hilfe_PDF();
      frmHilfePDF.ShowDialog();
    }

    private void BTN_Ende_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void BTN_Allgemein_Weiter_Click(object sender, EventArgs e)
    {
      PNL_Allgemein.Visible = false;
    }

    private void PNL_Click(object sender, EventArgs e)
    {
      var pnl = (Panel)sender;

      string strText = pnl.Name.ToString();
      // Cutting at the last underscore maps both the frame and its inner panel to one key:
      // "PNL_Lage_Vorne" and "PNL_Lage_Hinten" both become "PNL_Lage", and "PNL_Ende_hinten"
      // becomes "PNL_Ende".
      strText = strText.Substring(0, strText.LastIndexOf("_"));

      PNL_Hilfe.Visible = true;
      // BringToFront lifts the help panel above the marked panels it overlaps.
      PNL_Hilfe.BringToFront();

      if (HilfeTexte.ContainsKey(strText))
      {
        TXT_Hilfe.Text = HilfeTexte[strText];
      }
      else
      {
        // Names with no entry get a translated fallback message instead of help text.
        TXT_Hilfe.Text = m_Uebersetzung.UebersetzeText("HLP_ERR", "Kein Hilfetext gefunden");
      }
    }

    private void BTN_OK_Click(object sender, EventArgs e)
    {
      PNL_Hilfe.Visible = false;
    }
    #endregion

    #region Private Methoden

    private void FRM_Hilfe_Berechnung_Load(object sender, EventArgs e)
    {
      // This keeps the intro panel above the marked panels, so it is seen first.
      PNL_Allgemein.BringToFront();
    }

    private void SpracheUmschalten()
    {

      m_Uebersetzung.UebersetzeObjekt(BTN_Hilfe_Ende);
      m_Uebersetzung.UebersetzeObjekt(BTN_Allgemein_Weiter);
      m_Uebersetzung.UebersetzeObjekt(BTN_Hilfe_OK);
      m_Uebersetzung.UebersetzeObjekt(LBL_AllgemeinOben);
      m_Uebersetzung.UebersetzeObjekt(LBL_AllgemeinUnten);        
      
      // Each entry stores whatever UebersetzeText returns for the translation key, with the German
      // text as the default.
      HilfeTexte.Add("PNL_Punkte", m_Uebersetzung.UebersetzeText("HLP_Berechnung_PNL_Punkte", "Hier werden die Abweichungen von Lage und Höhe angezeigt.\r\nDie größten Werte werden dabei gelb markiert.\r\nIn der Spalte 'verwenden' können Sie festlegen ob dieser Wert zur Berechnung der Lokalisierung verwendet werden soll."));
      HilfeTexte.Add("PNL_Lage", m_Uebersetzung.UebersetzeText("HLP_Berechnung_PNL_Lage", "Standardabweichung der Lage.\r\nDieser Wert sollte so klein wie möglich sein."));
      HilfeTexte.Add("PNL_Hoehe", m_Uebersetzung.UebersetzeText("HLP_Berechnung_PNL_Hoehe", "Standardabweichung der Höhe.\r\nDieser Wert sollte so klein wie möglich sein."));
      HilfeTexte.Add("PNL_Rotation", m_Uebersetzung.UebersetzeText("HLP_Berechnung_PNL_Rotation", "Zeigt die Verdrehung der lokalen und globalen Koordinatensysteme in Grad an."));
      HilfeTexte.Add("PNL_LOCSpeichern", m_Uebersetzung.UebersetzeText("HLP_Berechnung_PNL_LOCSpeichern", "Speichert die berechnete Lokalisierung zur Verwendung in den OBMENO-Produkten."));

      HilfeTexte.Add("PNL_TAB", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_TAB", "Wechsel zwischen den drei Ansichten 'Rover' / 'Plan' / 'Berechnung'.\r\n\r\nIn die Ansicht 'Berechnung' kann nur gewechselt werden wenn mindestens 1 Messung durchgeführt wurde."));
      HilfeTexte.Add("PNL_Info", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Info", "Zeigt die Versionsnummer und die Änderungshistorie an."));
      HilfeTexte.Add("PNL_Liste", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Liste", "Hier werden alle eingelesenen oder manuell angelegten Festpunkte angezeigt. Bereits gemessene Punkte werden mit einem '*' gekennzeichnet."));
      HilfeTexte.Add("PNL_Ende", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Ende", "Beendet das Programm.\r\nAlle Daten werden automatisch gespeichert."));
      HilfeTexte.Add("PNL_Sprache", m_Uebersetzung.UebersetzeText("HLP_Alle_PNL_Sprache", "Hier können Sie das gewünschte Land und die Sprache einstellen"));
    }
    #endregion
  }
}
