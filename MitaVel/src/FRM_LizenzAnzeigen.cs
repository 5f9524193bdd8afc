/*
 * Shows one grid row per licence product with a status icon and fields cut from its stored licence
 * string, and lets the user unlock a product or erase its licence. DatenAnzeigen reads all licence
 * strings into alleProduktLizenzen and rebuilds the grid; GRD_Daten_CellClick records the chosen
 * row in ZeileGeklickt, which the unlock and erase handlers then use. Erasing goes through a
 * hidden panel: a non-empty name enables the password box, and a matching password enables the
 * confirm button. Each change is followed by DatenAnzeigen, so the grid always reflects the stored
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using TelsaNex;

namespace MitaVel
{
    public partial class FRM_LizenzAnzeigen : Form
    {
        #region Variablen
        /// <summary>
        /// Set by MouseDown on the header label and cleared by MouseUp; MouseMove only moves the
        /// window while it is true.
        /// </summary>
        private bool FensterBewegen = false;
        private Point MausPosition;

        private Color FarbeGerade = Color.FromArgb(235, 235, 236);
        private Color FarbeUngerade = Color.FromArgb(192, 193, 194);
        private Color FarbeMarkiert = Color.FromArgb(238, 154, 0);

        /// <summary>
        /// Row index of the last clicked row; it starts at 0 and survives grid rebuilds.
        /// </summary>
        private int ZeileGeklickt = 0;
        private bool IstEinPC = false;

        private LizenzProdukte aktuellesProdukt = LizenzProdukte.None;
        List<string> alleProduktLizenzen = new List<string>();
        #endregion

        #region Form
        public FRM_LizenzAnzeigen(bool AmPC) : base()
        {
            IstEinPC = AmPC;
            InitializeComponent();
        }
        public FRM_LizenzAnzeigen() : base()
        {
            IstEinPC = false;
            InitializeComponent();
        }
		/// <summary>
		/// InitializeComponent must run before SpracheUmschalten, because SpracheUmschalten writes
		/// to the buttons, labels and grid columns it creates.
		/// </summary>
		public FRM_LizenzAnzeigen(string Laendercode, bool AmPC) : base()
        {
            InitializeComponent();
            IstEinPC = AmPC;

            Maincontroller.Daten.Laendereinstellung.Code = Laendercode;
			Maincontroller.Daten.Laendereinstellung.ResourceStream = new MemoryStream(Properties.Resources.aldenorOBMENO_Resources_Lizenz);
            SpracheUmschalten();
        }
        public FRM_LizenzAnzeigen(string Laendercode) : base()
        {
            InitializeComponent();
            IstEinPC = false;

            Maincontroller.Daten.Laendereinstellung.Code = Laendercode;
            Maincontroller.Daten.Laendereinstellung.ResourceStream = new MemoryStream(Properties.Resources.aldenorOBMENO_Resources_Lizenz);
            SpracheUmschalten();
        }

        private void FRM_LizenzAnzeigen_Load(object sender, System.EventArgs e)
        {
            DatenAnzeigen();
        }
        #endregion

        #region Tabelle
        /// <summary>
        /// Tabelle mit den Daten der Lizenz füllen
        /// </summary>
        private void DatenAnzeigen()
        {
            GRD_Daten.Rows.Clear();
            
            GRD_Daten.RowsDefaultCellStyle.BackColor = FarbeGerade;
            GRD_Daten.AlternatingRowsDefaultCellStyle.BackColor = FarbeUngerade;

            GRD_Daten.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
            GRD_Daten.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            GRD_Daten.EnableHeadersVisualStyles = false;
            
            // The list is indexed by the enum's integer value, which is why LizenzNr below uses
            // alleProduktLizenzen[(int)Lz].
            alleProduktLizenzen = Util.LizenzLesen();

            Image B1;
            string Gueltig;
            string LizenzNr;
            foreach (LizenzProdukte Lz in Enum.GetValues(typeof(LizenzProdukte)))
            {
                if (Lz != LizenzProdukte.None)
                {
                    LizenzStatus Lizenzstatus = Lizenz.LizenzAnzeigen(Lz, "0.");
                    // Demo and Gueltig get the OK icon, and Abgelaufen replaces the cross with the
                    // exclamation icon; every other status keeps the cross.
                    if(Lizenzstatus == LizenzStatus.Demo || Lizenzstatus == LizenzStatus.Gueltig)
                        B1 = Properties.Resources.OK25;
                    else
                        B1 = Properties.Resources.kreuz25;
                    if (Lizenzstatus == LizenzStatus.Abgelaufen)
                        B1 = Properties.Resources.Ausrufezeichen25;

                    // For Ungueltig a string of 30 spaces is used, so Substring(23) still yields 7
                    // spaces and the other cuts do not throw. A stored string shorter than 23
                    // characters would throw.
                    if (Lizenzstatus != LizenzStatus.Ungueltig)
                        LizenzNr = alleProduktLizenzen[(int)Lz];
                    else LizenzNr = "                              ";
                    if (Lizenzstatus == LizenzStatus.Abgelaufen)
                        Gueltig = " abgelaufen";
                    else Gueltig = "";

                    // Columns come from fixed positions: version from character 23 on, licence
                    // kind from the first 4 characters plus an expired note, and activation from
                    // the 10 characters at offset 4.
                    GRD_Daten.Rows.Add(B1, Lz.ToString().Replace("_", " "), LizenzNr.Substring(23), LizenzNr.Substring(0, 4) + Gueltig, LizenzNr.Substring(4, 10));
                }
            }
            GRD_Daten.ClearSelection();
        }
        private void GRD_Daten_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int x = 0;

            if (e.RowIndex < 0)
                return;

            ZeileGeklickt = e.RowIndex;

            // The row index is cast straight to the enum value, so row n is taken as the product
            // whose value is n.
            aktuellesProdukt = (LizenzProdukte)ZeileGeklickt;

            foreach (DataGridViewRow ro in GRD_Daten.Rows)
            {
                if (ZeileGeklickt == x)
                {
                    ro.DefaultCellStyle.BackColor = FarbeMarkiert;
                    // Unlocking is disabled when the licence column contains "Voll"; the product
                    // name is also copied into the erase panel.
                    BTN_Freischalten.Enabled = !ro.Cells[3].Value.ToString().Contains("Voll"); 
					LBL_LoeschenProdukt.Text = ro.Cells[1].Value.ToString();
                }
                else  ro.DefaultCellStyle.BackColor = (x % 2 == 0) ? FarbeGerade : FarbeUngerade;
                x++;
            }
            GRD_Daten.ClearSelection();
        }
        #endregion

        #region Freigabe
        private void BTN_Freischalten_Click(object sender, System.EventArgs e)
        {
            LizenzProdukte Pr = LizenzProdukte.NAVI;
            foreach (LizenzProdukte Lz in Enum.GetValues(typeof(LizenzProdukte)))
            {
                // Finds the product by its display name, with underscores shown as spaces. If no
                // name matches, NAVI is used, and with several matches the last one wins.
                if(Lz.ToString().Replace("_", " ").Equals(GRD_Daten.Rows[ZeileGeklickt].Cells[1].Value.ToString()))
                    Pr = Lz;
            }
            // The version text gets a trailing "." before it is passed on; the grid is then
            // rebuilt to show the new state.
            Freigabe.FreigabeEingeben(Pr, GRD_Daten.Rows[ZeileGeklickt].Cells[2].Value.ToString()+".");
            DatenAnzeigen();
        }
        #endregion

        #region Lizenz löschen
        private void pictureBox3_Click(object sender, System.EventArgs e)
        {
			// Row 0, which is also the starting value, never opens the erase panel.
			if (ZeileGeklickt > 0)
			{
				PNL_PWD.BringToFront();
				PNL_PWD.Visible = true;
			}
        }

        /// <summary>
        /// Passwort zum Löschen der Lizenz
        /// </summary>
        private void TXT_PWD_TextChanged(object sender, EventArgs e)
        {
            DateTime jetzt = DateTime.Now;
            // The expected text is the two-digit day, a fixed word, then the two-digit month,
            // taken from the current time on every keystroke. On 5 March the parts are 05 and 03.
            LBL_PasswortFalsch.Visible = String.Format("{0:00}MTSPILOT{1:00}", jetzt.Day, jetzt.Month) != TXT_PWD.Text;
            BTN_OKDel.Enabled = String.Format("{0:00}MTSPILOT{1:00}", jetzt.Day, jetzt.Month) == TXT_PWD.Text;
        }

        private void BTN_Cancel_Click(object sender, System.EventArgs e)
        {
            // Only hides the panel; the name and password already typed stay in the boxes.
            PNL_PWD.Visible = false;
        }

        private void TXT_Name_TextChanged(object sender, EventArgs e)
        {
            // A name must be entered first, because BTN_OKDel_Click writes it to the log.
            TXT_PWD.Enabled = !String.IsNullOrEmpty(TXT_Name.Text);
        }

        private void TXT_Name_Click(object sender, EventArgs e)
        {
            // Without a PC, an on-screen keyboard is opened for typing into the box.
            if (!IstEinPC)
                OBMENOTastatur.TastaturKomplett.Eingabe(TXT_Name);
        }

        private void TXT_PWD_Click(object sender, EventArgs e)
        {
            if (!IstEinPC)
                OBMENOTastatur.TastaturKomplett.Eingabe(TXT_PWD);
        }

        /// <summary>
        /// Lizenz löschen
        /// </summary>
        private void BTN_OKDel_Click(object sender, EventArgs e)
        {
            Util.Protokoll(FRM_Fehler.FehlerFenster.LizenzGelöscht, aktuellesProdukt, TXT_Name.Text);
            // Clears the entry at the row index, not at the enum value used when reading; the
            // whole list is then written back.
            alleProduktLizenzen[ZeileGeklickt] = "";
            Util.AlleLizenzenSchreiben(alleProduktLizenzen);
            PNL_PWD.Visible = false;
            DatenAnzeigen();
        }
        #endregion

        #region Sonstiges
        private void BTN_OK_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void LBL_Kopf_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FensterBewegen = true;
            // Stores the click offset inside the label, so the window keeps the same position
            // relative to the cursor while dragging.
            this.MausPosition = new Point(e.X, e.Y);
        }
        private void LBL_Kopf_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (FensterBewegen == true)
            {
                // New location is the cursor's screen position minus the stored offset.
                this.Location = new Point((Control.MousePosition.X - MausPosition.X), (Control.MousePosition.Y - MausPosition.Y));
            }
        }
        private void LBL_Kopf_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FensterBewegen = false;
        }

        private void SpracheUmschalten()
        {
            // Reloads the resource stream before translating, so translations also work when this
            // is called on its own.
            Maincontroller.Daten.Laendereinstellung.ResourceStream = new MemoryStream(Properties.Resources.aldenorOBMENO_Resources_Lizenz);
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_LizenzAnzeigen_", BTN_Freischalten);
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_LizenzAnzeigen_", BTN_OK);
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_LizenzAnzeigen_", LBL_Info);
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_LizenzAnzeigen_", LBL_Kopf);
            
            // Column headers are translated one by one with a German fallback text; column 0, the
            // icon column, has no header.
            GRD_Daten.Columns[1].HeaderText = Maincontroller.Daten.Laendereinstellung.UebersetzeText("FRM_LizenzAnzeigen_GRD_Produkt", "Produkt");
            GRD_Daten.Columns[2].HeaderText = Maincontroller.Daten.Laendereinstellung.UebersetzeText("FRM_LizenzAnzeigen_GRD_Version", "Version");
            GRD_Daten.Columns[3].HeaderText = Maincontroller.Daten.Laendereinstellung.UebersetzeText("FRM_LizenzAnzeigen_GRD_Lizenz", "Lizenz");
            GRD_Daten.Columns[4].HeaderText = Maincontroller.Daten.Laendereinstellung.UebersetzeText("FRM_LizenzAnzeigen_GRD_Aktiviert", "aktiviert");
        }

        /// <summary>
        /// ermittle das Produkt enhand der Zeilennummer (unabhängig von der Reihenfolge)
        /// </summary>
        private LizenzProdukte ZeileProdukt()
        {
            LizenzProdukte Pr = LizenzProdukte.NAVI;
            foreach (LizenzProdukte Lz in Enum.GetValues(typeof(LizenzProdukte)))
            {
                // Same name lookup as BTN_Freischalten_Click: NAVI if nothing matches, the last
                // match otherwise.
                if (Lz.ToString().Replace("_", " ").Equals(GRD_Daten.Rows[ZeileGeklickt].Cells[1].Value.ToString()))
                    Pr = Lz;
            }
            return Pr;
        }
        #endregion
    }
}
