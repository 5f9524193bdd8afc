/*
 * Shows a licence error dialog and returns the user's choice as its DialogResult. Each constructor
 * picks the message text for the error kind. FehlerAnzeigen then fills the labels with that text,
 * an error code built from the enum value, and fixed contact data. OK and Cancel close the form
 * with the matching DialogResult. The header label drags the window: MouseDown records the grab
 * offset, MouseMove repositions while FensterBewegen is set, and MouseUp ends the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MitaVel
{
    /// <summary>
    /// The licence's error window: says why the product can't run (demo or rental period over,
    /// unlock code too old, licence deleted) and lets the user go on to code entry (OK) or stop (Cancel).
    /// </summary>
    public partial class FRM_Fehler : Form
    {
        /// <summary>
        /// Cursor offset inside LBL_Kopf at the moment of the grab; MouseMove subtracts it from the
        /// screen cursor position to place the form.
        /// </summary>
        internal Point MausPosition;
        internal Boolean FensterBewegen = false;

        /// <summary>
        /// Each member's integer value becomes the tail of the shown error code, so inserting or
        /// reordering members changes the codes users see.
        /// </summary>
        public enum FehlerFenster
        {
            Demo,
            Miete,
            FreigabeEnde,
            LizenzGelöscht,
        }

        public FRM_Fehler(FehlerFenster welcherFehler, LizenzProdukte welchesProdukt, string ProduktVersion)
        {
            InitializeComponent();
            if (welchesProdukt != LizenzProdukte.None)
                LBL_Produkt.Text = welchesProdukt.ToString() + "  " + ProduktVersion;
            // Demo uses the fixed text. Every other kind is looked up under "ERR_" plus the member
            // name, e.g. "ERR_Miete", with the German sentence passed alongside it.
            FehlerAnzeigen(welcherFehler, welcherFehler == FehlerFenster.Demo ? Texte.TXT_DemoAbgelaufen
                : Maincontroller.Daten.Laendereinstellung.UebersetzeText("ERR_" + welcherFehler, "Der Lizenzzeitraum ist abgelaufen"));
        }

        public FRM_Fehler(FehlerFenster welcherFehler, int Tage)
        {
            InitializeComponent();
            // The day count goes in twice: as a string, and as the argument filling the {0}
            // placeholder.
            FehlerAnzeigen(welcherFehler, Maincontroller.Daten.Laendereinstellung.UebersetzeText("", "ERR_" + welcherFehler, "",
                "Der Freigabecode ist seit {0} Tagen abgelaufen", Tage.ToString(), new string[] { Tage.ToString() }));
            // With OK hidden, Cancel is the only button left, so this variant offers no way on to
            // code entry.
            BTN_OK.Visible = false;
        }

        private void FehlerAnzeigen(FehlerFenster welcherFehler, string Text)
        {
            LBL_FehlerText.Text = Text;
            // The error code is the fixed prefix plus the enum's integer; e.g. FreigabeEnde (2)
            // gives "00CEF2" and Demo gives "00CEF0".
            LBL_FehlerCode.Text = "00CEF" + ((int)welcherFehler).ToString();
            LBL_Telefon.Text = Texte.OBMENO_Telefonnummer;
            LBL_Mail.Text = Texte.OBMENO_Mailadresse;
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTN_Abbruch_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            MausPosition = new Point(e.X, e.Y);
        }

        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            if (FensterBewegen)
                this.Location = new Point(MousePosition.X - MausPosition.X, MousePosition.Y - MausPosition.Y);
        }

        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }
    }
}
