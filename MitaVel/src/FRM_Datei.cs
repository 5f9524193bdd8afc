/*
 * Shows a licence error dialog. The constructor fills a hidden protocol list with the security
 * file's lines and the creation times of the security and licence files, then shows the product,
 * contact data and an error code built from the enum ordinal. Clicking the error-code caption
 * reveals that panel, where a password is typed through an on-screen keyboard. A match against a
 * string built from today's day and month closes with OK; every other exit closes with Cancel.
 * Dragging the header label moves the window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;




namespace MitaVel
{
    public partial class FRM_Datei : Form
    {
       
        /// <summary>
        /// Cursor offset inside the header label, taken at MouseDown and subtracted from the screen
        /// cursor while dragging.
        /// </summary>
        internal Point MausPosition;
         /// <summary>
         /// True only between MouseDown and MouseUp on the header label.
         /// </summary>
         internal Boolean FensterBewegen = false;

        public FRM_Datei(Fehler welcherFehler, LizenzProdukte welchesProdukt, string ProduktVersion)
        {
            InitializeComponent();

            
            string Zeile;
            // The file is read before anything else, so an exception from opening or reading it
            // escapes the constructor.
            System.IO.StreamReader Datei = new System.IO.StreamReader(Konstante.SicherheitsDatei);
            while ((Zeile = Datei.ReadLine()) != null)
            {
                LST_Protokoll.Items.Add(Zeile);
            }
             Datei.Close();

             // For None, the product panel keeps the hidden state set in the designer.
             if (welchesProdukt != LizenzProdukte.None)
             {
                 PNL_Produkt.Visible = true;
                 LBL_Produkt.Text = welchesProdukt.ToString();
                 LBL_Version_Nummer.Text = ProduktVersion;
             }
                
             LBL_Telefon.Text = MitaVel.Texte.OBMENO_Telefonnummer;
           
             LBL_Mail.Text = MitaVel.Texte.OBMENO_Mailadresse;

             // Code is "00CEF" plus the enum ordinal, e.g. DateiGeloescht gives 00CEF0 and
             // LizenzKopiert 00CEF3; the same string with "ERR_" is the translation key.
             LBL_FehlerCode.Text = "00CEF" + ((int)welcherFehler).ToString(); 
             LBL_FehlerCodeHidden.Text = "00CEF" + ((int)welcherFehler).ToString();
             LBL_FehlerTextHidden.Text = MitaVel.Maincontroller.Daten.Laendereinstellung.UebersetzeText("ERR_00CEF" + ((int)welcherFehler).ToString());



             DateTime acm_created = System.IO.File.GetCreationTime(Konstante.SicherheitsDatei);
             DateTime lizenz_created = System.IO.File.GetCreationTime(Konstante.LizenzDatei);

             LST_Protokoll.Items.Add(acm_created.ToString());
             LST_Protokoll.Items.Add(lizenz_created.ToString());
            
        }


        /// <summary>
        /// Codes come from member order, so reordering or inserting members changes every shown
        /// code.
        /// </summary>
        public enum Fehler
        {
            DateiGeloescht,
            unterschiedlichesDatum,
            Decrypt,
            LizenzKopiert,
        }


        private void LBL_Fehlercode_Click(object sender, EventArgs e)
        {
            // The hidden panel sits at the same location as PNL_Daten, so it must be brought to
            // front to cover it.
            PNL_Hidden.BringToFront();
            PNL_Hidden.Visible = true;
        }

        private void BTN_Freigeben_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;

            // Cancel is set first so any mismatch still closes with Cancel. Day 5, month 3 expects
            // "05MTSPILOT03"; the date is read again here, so passing midnight changes the
            // expected text.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            if (String.Format("{0:00}MTSPILOT{1:00}", dt.Day, dt.Month) == TXT_PWD.Text)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }

           this.Close();
        
        }

        private void TXT_PWD_TextChanged(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
                 // Recomputed on every change, so empty text shows the hint and keeps the button
                 // disabled.
                 LBL_PasswortFalsch.Visible = String.Format("{0:00}MTSPILOT{1:00}", dt.Day, dt.Month) != TXT_PWD.Text;


                 BTN_Freigeben.Enabled = (String.Format("{0:00}MTSPILOT{1:00}", dt.Day, dt.Month) == TXT_PWD.Text);
        }

        private void BTN_weitertesten_Click(object sender, EventArgs e)
        {
        }

	    private void BTN_Abbruch_Click(object sender, EventArgs e)
	    {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
	        Close();

	    }

        /// <summary>
        /// Shared by the label, text box and list clicks; each click opens a new non-modal keyboard
        /// bound to TXT_PWD.
        /// </summary>
        private void TXT_PWD_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.neueTastatur OBMENOTastaturFormular = new OBMENOTastatur.neueTastatur();
            OBMENOTastaturFormular.Passwort = true;
            OBMENOTastaturFormular.MitTextAnzeige = true;
            
            OBMENOTastaturFormular.WelcheTextbox = TXT_PWD;
            OBMENOTastaturFormular.Show();
        }




        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            MausPosition = new Point(e.X, e.Y);
        }

        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            if (FensterBewegen)
            {
                // MousePosition is the screen cursor, not the MausPosition field: grab at (30,10),
                // cursor at (500,300) puts the form at (470,290).
                this.Location = new Point(MousePosition.X - MausPosition.X, MousePosition.Y - MausPosition.Y);
            }
        }

        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }
    }
}
