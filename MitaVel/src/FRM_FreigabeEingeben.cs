/*
 * Shows a dialog that asks for an activation code for one product and version, or starts a demo
 * licence instead. The constructors store the product and version and may set the language code,
 * then fill the texts through Maincontroller.Daten.Laendereinstellung. The Load handler then fills
 * the product, version and serial fields and asks Lizenz.WelcheLizenz whether a demo or expired
 * licence already exists. BTN_OK checks the entered code with Freigabe.Pruefen. BTN_Test and the
 * close image start a demo unless one exists, and every path closes the form. The header panel and
 * its labels let the user drag the window.
 */
namespace MitaVel
{
    using TelsaNex;
    using LanraVex;
    using OBMENOTastatur;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class FRM_FreigabeEingeben : Form
    {
        /// <summary>
        /// Offset of the mouse press, in the coordinates of the header control that was pressed; it
        /// is used while dragging.
        /// </summary>
        internal System.Drawing.Point MausPosition;
        private LizenzProdukte ProduktUebergeben;
        private string ProduktVersionUebergeben;
        private Label label1;
        private Label LBL_Telefon_Mitte;
        private CustomButton BTN_Test;
        private CustomButton BTN_OK;
        private Label LBL_Seriennummer;
        private Label LBL_Freischaltcode;
        private TextBox TXT_Code;
        private Label LBL_Mail;
        private Label LBL_SupportTelefon;
        private Label LBL_SupportMail;
        private Label LBL_Kopf_links;
        private Label LBL_Info;
        private Label LBL_Produkt_Info;
        private Label LBL_Version;
        private Label LBL_Version_Info;
        private Label label10;
        private Panel panel1;
        private TextBox TXT_Seriennummer;
        private PictureBox pictureBox1;
        private Label LBL_Produkt_Bezeichnung;
        private Label LBL_Willkommen;
        private Panel panel2;
        private PictureBox pictureBox3;
        private Label LBL_Telefon_Oben;
        private Panel PNL_Oben;
        private PictureBox pictureBox2;
        private Panel PNL_Entwicklung;
        private Label label2;
        private DateTimePicker dateTimePicker1;
        internal bool FensterBewegen = false;
        /// <summary>
        /// User names that see the date panel and send a date part with the code check.
        /// </summary>
        internal List<string> Entwickler = new List<string>() { "entwickler.eins", "entwickler.zwei", "entwickler.drei" };
        /// <summary>
        /// Set in Load when the licence status is Demo or Abgelaufen; it blocks a second demo
        /// start.
        /// </summary>
        private bool IstSchonDemo = false;
        private IContainer components = null;

        public FRM_FreigabeEingeben()
        {
            // These settings run after the designer code, so the designer's Fixed3D border and
            // Font scaling are replaced here.
            this.InitializeComponent();
            this.Text = string.Empty;
            base.AutoScaleMode = AutoScaleMode.None;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.WindowState = FormWindowState.Normal;
            base.ControlBox = false;
            base.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>
        /// ProduktUebergeben keeps its default value with this constructor.
        /// </summary>
        public FRM_FreigabeEingeben(string Laendercode) : this()
        {
            Maincontroller.Daten.Laendereinstellung.Code = Laendercode;
            Maincontroller.Daten.Laendereinstellung.ResourceStream = new MemoryStream(Properties.Resources.aldenorOBMENO_Resources_Lizenz);
            this.SpracheUmschalten();
        }

        public FRM_FreigabeEingeben(LizenzProdukte Produkt, string ProduktVersion) : this()
        {
            this.ProduktUebergeben = Produkt;
            this.ProduktVersionUebergeben = ProduktVersion;
            this.SpracheUmschalten();
        }

        /// <summary>
        /// The chained constructor already translates with the previous language; translating again
        /// after the code is set applies the new one.
        /// </summary>
        public FRM_FreigabeEingeben(LizenzProdukte Produkt, string ProduktVersion, string Laendercode) : this(Produkt, ProduktVersion)
        {
            Maincontroller.Daten.Laendereinstellung.Code = Laendercode;
            Maincontroller.Daten.Laendereinstellung.ResourceStream = new MemoryStream(Properties.Resources.aldenorOBMENO_Resources_Lizenz);
            this.SpracheUmschalten();
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            string son = "";
            // Only for listed users is the picker date sent; everyone else passes an empty string.
            if (Entwickler.Contains(Environment.UserName))
            {
                son = dateTimePicker1.Value.ToShortDateString();
                // Takes the characters at positions 0–1 and 3–4 of the culture's short date, so
                // dd.MM.yyyy gives ddMM.
                son = son.Substring(0, 2) + son.Substring(3, 2);
            }
            if (Freigabe.Pruefen(TXT_Code.Text, ProduktUebergeben, son) == LizenzStatus.Gueltig)
            {
                Util.Meldunganzeigen(Texte.TXT_Freigeschaltet);
            }
            else
            {
                // A rejected code sets Cancel. A valid one leaves DialogResult as it is here.
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// Also wired to the close image in the header, so closing starts a demo when none exists
        /// yet.
        /// </summary>
        private void BTN_Test_Click(object sender, EventArgs e)
        {
            if (!IstSchonDemo)
            {
                Freigabe.Demo(ProduktUebergeben, ProduktVersionUebergeben);
                Util.Meldunganzeigen(Texte.TXT_DemoFreigeschaltet);
            }
            Close();
        }

        private void FRM_FreigabeEingeben_Load(object sender, EventArgs e)
        {
            // The date panel is shown only to listed developer accounts.
            this.PNL_Entwicklung.Visible = this.Entwickler.Contains(Environment.UserName);
            // The enum name is shown with underscores turned into hyphens.
            this.LBL_Produkt_Bezeichnung.Text = this.ProduktUebergeben.ToString().Replace("_", "-");
            this.LBL_Produkt_Info.Text = this.ProduktUebergeben.ToString().Replace("_", "-");
            this.LBL_Version_Info.Text = this.ProduktVersionUebergeben;
            // Shows what Util.WMISearcher returns for Processor and SystemName.
            this.TXT_Seriennummer.Text = Util.WMISearcher("Processor", "SystemName");
            LizenzStatus status = Lizenz.WelcheLizenz(this.ProduktUebergeben, this.ProduktVersionUebergeben);
            this.IstSchonDemo = (status == LizenzStatus.Demo) || (status == LizenzStatus.Abgelaufen);
            // This runs after SpracheUmschalten, so the translated BTN_Test text is overwritten.
            this.BTN_Test.Text = this.IstSchonDemo ? "Abbruch" : "Demo";
        }

        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            MausPosition = new System.Drawing.Point(e.X, e.Y);
        }

        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            if (FensterBewegen)
            {
                // Places the form so the pressed point stays under the cursor, by subtracting the
                // stored offset from the screen position.
                this.Location = new System.Drawing.Point(Control.MousePosition.X - MausPosition.X, Control.MousePosition.Y - MausPosition.Y);
            }
        }

        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }

        private void SpracheUmschalten()
        {
            // The DLL name must be set before the lookups below, which read texts keyed with the
            // form prefix.
            Maincontroller.Daten.Laendereinstellung.DLLName = "Lizenz";
            LBL_Telefon_Mitte.Text = Maincontroller.Daten.Laendereinstellung.UebersetzeText("OBMENO_Telefonnummer");
            LBL_Telefon_Oben.Text = LBL_Telefon_Mitte.Text;
            LBL_Mail.Text = Maincontroller.Daten.Laendereinstellung.UebersetzeText("OBMENO_Mailadresse");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", BTN_OK, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", BTN_Test, "", "24");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_Freischaltcode, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_Info, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_Kopf_links, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_Seriennummer, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_SupportMail, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_SupportTelefon, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_Version, "");
            Maincontroller.Daten.Laendereinstellung.UebersetzeObjekt("FRM_FreigabeEingeben_", LBL_Willkommen, "");
        }

        private void TXT_Code_Click(object sender, EventArgs e)
        {
            TextBox eingabeFeld = (TextBox)sender;
            // Opens the on-screen keyboard for the clicked box in the current language.
            TastaturAlpha.Eingabe(eingabeFeld, Maincontroller.Daten.Laendereinstellung.Code);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The header panel, both header labels and the close image are wired here
        /// to the drag and demo handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.LBL_Telefon_Mitte = new Label();
            this.LBL_Seriennummer = new Label();
            this.LBL_Freischaltcode = new Label();
            this.TXT_Code = new TextBox();
            this.LBL_Mail = new Label();
            this.LBL_SupportTelefon = new Label();
            this.LBL_SupportMail = new Label();
            this.LBL_Kopf_links = new Label();
            this.LBL_Info = new Label();
            this.LBL_Produkt_Info = new Label();
            this.LBL_Version = new Label();
            this.LBL_Version_Info = new Label();
            this.label10 = new Label();
            this.panel1 = new Panel();
            this.PNL_Entwicklung = new Panel();
            this.label2 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.LBL_Produkt_Bezeichnung = new Label();
            this.LBL_Willkommen = new Label();
            this.panel2 = new Panel();
            this.TXT_Seriennummer = new TextBox();
            this.BTN_OK = new CustomButton();
            this.BTN_Test = new CustomButton();
            this.LBL_Telefon_Oben = new Label();
            this.PNL_Oben = new Panel();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.PNL_Entwicklung.SuspendLayout();
            this.PNL_Oben.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(293, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(327, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bitte Freigabecode eingeben";
            // LBL_Telefon_Mitte
            this.LBL_Telefon_Mitte.AutoSize = true;
            this.LBL_Telefon_Mitte.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Telefon_Mitte.Location = new System.Drawing.Point(222, 92);
            this.LBL_Telefon_Mitte.Name = "LBL_Telefon_Mitte";
            this.LBL_Telefon_Mitte.Size = new Size(84, 25);
            this.LBL_Telefon_Mitte.TabIndex = 1;
            this.LBL_Telefon_Mitte.Text = "Telefon";
            // LBL_Seriennummer
            this.LBL_Seriennummer.AutoSize = true;
            this.LBL_Seriennummer.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Seriennummer.Location = new System.Drawing.Point(80, 166);
            this.LBL_Seriennummer.Name = "LBL_Seriennummer";
            this.LBL_Seriennummer.Size = new Size(136, 24);
            this.LBL_Seriennummer.TabIndex = 4;
            this.LBL_Seriennummer.Text = "Seriennummer";
            // LBL_Freischaltcode
            this.LBL_Freischaltcode.AutoSize = true;
            this.LBL_Freischaltcode.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Freischaltcode.Location = new System.Drawing.Point(164, 254);
            this.LBL_Freischaltcode.Name = "LBL_Freischaltcode";
            this.LBL_Freischaltcode.Size = new Size(134, 24);
            this.LBL_Freischaltcode.TabIndex = 6;
            this.LBL_Freischaltcode.Text = "Freischaltcode";
            // TXT_Code
            this.TXT_Code.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TXT_Code.Location = new System.Drawing.Point(24, 282);
            this.TXT_Code.Name = "TXT_Code";
            this.TXT_Code.Size = new Size(458, 31);
            this.TXT_Code.TabIndex = 1;
            this.TXT_Code.Click += new EventHandler(this.TXT_Code_Click);
            // LBL_Mail
            this.LBL_Mail.AutoSize = true;
            this.LBL_Mail.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Mail.Location = new System.Drawing.Point(222, 122);
            this.LBL_Mail.Name = "LBL_Mail";
            this.LBL_Mail.Size = new Size(52, 25);
            this.LBL_Mail.TabIndex = 10;
            this.LBL_Mail.Text = "Mail";
            // LBL_SupportTelefon
            this.LBL_SupportTelefon.AutoSize = true;
            this.LBL_SupportTelefon.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_SupportTelefon.Location = new System.Drawing.Point(70, 92);
            this.LBL_SupportTelefon.Name = "LBL_SupportTelefon";
            this.LBL_SupportTelefon.Size = new Size(146, 24);
            this.LBL_SupportTelefon.TabIndex = 11;
            this.LBL_SupportTelefon.Text = "Support-Hotline:";
            // LBL_SupportMail
            this.LBL_SupportMail.AutoSize = true;
            this.LBL_SupportMail.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_SupportMail.Location = new System.Drawing.Point(95, 122);
            this.LBL_SupportMail.Name = "LBL_SupportMail";
            this.LBL_SupportMail.Size = new Size(121, 24);
            this.LBL_SupportMail.TabIndex = 12;
            this.LBL_SupportMail.Text = "Support-Mail:";
            // LBL_Kopf_links
            this.LBL_Kopf_links.BackColor = Color.Black;
            this.LBL_Kopf_links.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Kopf_links.ForeColor = Color.White;
            this.LBL_Kopf_links.Location = new System.Drawing.Point(0, 8);
            this.LBL_Kopf_links.Name = "LBL_Kopf_links";
            this.LBL_Kopf_links.Size = new Size(400, 33);
            this.LBL_Kopf_links.TabIndex = 13;
            this.LBL_Kopf_links.Text = "Beispiel Anlagenbau GmbH - Support-Hotline: ";
            this.LBL_Kopf_links.TextAlign = ContentAlignment.MiddleLeft;
            this.LBL_Kopf_links.MouseDown += new MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Kopf_links.MouseMove += new MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Kopf_links.MouseUp += new MouseEventHandler(this.LBL_Kopf_MouseUp);
            // LBL_Info
            this.LBL_Info.AutoSize = true;
            this.LBL_Info.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Info.Location = new System.Drawing.Point(12, 376);
            this.LBL_Info.Name = "LBL_Info";
            this.LBL_Info.Size = new Size(40, 16);
            this.LBL_Info.TabIndex = 14;
            this.LBL_Info.Text = "Info:";
            // LBL_Produkt_Info
            this.LBL_Produkt_Info.AutoSize = true;
            this.LBL_Produkt_Info.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Produkt_Info.Location = new System.Drawing.Point(12, 396);
            this.LBL_Produkt_Info.Name = "LBL_Produkt_Info";
            this.LBL_Produkt_Info.Size = new Size(98, 16);
            this.LBL_Produkt_Info.TabIndex = 15;
            this.LBL_Produkt_Info.Text = "OBMENO-Pilot XXl";
            // LBL_Version
            this.LBL_Version.AutoSize = true;
            this.LBL_Version.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Version.Location = new System.Drawing.Point(12, 416);
            this.LBL_Version.Name = "LBL_Version";
            this.LBL_Version.Size = new Size(55, 16);
            this.LBL_Version.TabIndex = 16;
            this.LBL_Version.Text = "Version";
            // LBL_Version_Info
            this.LBL_Version_Info.AutoSize = true;
            this.LBL_Version_Info.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Version_Info.Location = new System.Drawing.Point(72, 416);
            this.LBL_Version_Info.Name = "LBL_Version_Info";
            this.LBL_Version_Info.Size = new Size(55, 16);
            this.LBL_Version_Info.TabIndex = 17;
            this.LBL_Version_Info.Text = "1.0.0.0";
            // label10
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(12, 436);
            this.label10.Name = "label10";
            this.label10.Size = new Size(141, 16);
            this.label10.TabIndex = 18;
            this.label10.Text = "www.hersteller.example";
            // panel1
            this.panel1.BackColor = Color.FromArgb(235, 235, 236);
            this.panel1.Controls.Add(this.PNL_Entwicklung);
            this.panel1.Controls.Add(this.LBL_Produkt_Bezeichnung);
            this.panel1.Controls.Add(this.LBL_Willkommen);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.TXT_Seriennummer);
            this.panel1.Controls.Add(this.LBL_SupportMail);
            this.panel1.Controls.Add(this.LBL_SupportTelefon);
            this.panel1.Controls.Add(this.LBL_Mail);
            this.panel1.Controls.Add(this.TXT_Code);
            this.panel1.Controls.Add(this.LBL_Freischaltcode);
            this.panel1.Controls.Add(this.LBL_Seriennummer);
            this.panel1.Controls.Add(this.BTN_OK);
            this.panel1.Controls.Add(this.BTN_Test);
            this.panel1.Controls.Add(this.LBL_Telefon_Mitte);
            this.panel1.Location = new System.Drawing.Point(245, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(508, 428);
            this.panel1.TabIndex = 19;
            // PNL_Entwicklung
            this.PNL_Entwicklung.Controls.Add(this.label2);
            this.PNL_Entwicklung.Controls.Add(this.dateTimePicker1);
            this.PNL_Entwicklung.Location = new System.Drawing.Point(138, 212);
            this.PNL_Entwicklung.Name = "PNL_Entwicklung";
            this.PNL_Entwicklung.Size = new Size(236, 42);
            this.PNL_Entwicklung.TabIndex = 20;
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(14, 14);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 24);
            this.label2.TabIndex = 19;
            this.label2.Text = "Datum";
            // dateTimePicker1
            this.dateTimePicker1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(89, 10);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(132, 29);
            this.dateTimePicker1.TabIndex = 18;
            // LBL_Produkt_Bezeichnung
            this.LBL_Produkt_Bezeichnung.Font = new Font("Frutiger LT Com 55 Roman", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LBL_Produkt_Bezeichnung.Location = new System.Drawing.Point(24, 43);
            this.LBL_Produkt_Bezeichnung.Name = "LBL_Produkt_Bezeichnung";
            this.LBL_Produkt_Bezeichnung.Size = new Size(438, 29);
            this.LBL_Produkt_Bezeichnung.TabIndex = 17;
            this.LBL_Produkt_Bezeichnung.Text = "Produktbezeichnung";
            this.LBL_Produkt_Bezeichnung.TextAlign = ContentAlignment.TopCenter;
            // LBL_Willkommen
            this.LBL_Willkommen.AutoSize = true;
            this.LBL_Willkommen.Font = new Font("Frutiger LT Com 55 Roman", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LBL_Willkommen.Location = new System.Drawing.Point(19, 10);
            this.LBL_Willkommen.Name = "LBL_Willkommen";
            this.LBL_Willkommen.Size = new Size(443, 29);
            this.LBL_Willkommen.TabIndex = 16;
            this.LBL_Willkommen.Text = "Willkommen bei der Freischaltung";
            // panel2
            this.panel2.BackColor = Color.FromArgb(188, 189, 191);
            this.panel2.Location = new System.Drawing.Point(24, 326);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(457, 11);
            this.panel2.TabIndex = 15;
            // TXT_Seriennummer
            this.TXT_Seriennummer.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TXT_Seriennummer.Location = new System.Drawing.Point(227, 162);
            this.TXT_Seriennummer.Name = "TXT_Seriennummer";
            this.TXT_Seriennummer.Size = new Size(255, 31);
            this.TXT_Seriennummer.TabIndex = 13;
            // BTN_OK
            this.BTN_OK.ActiveBackColor = Color.FromArgb(255, 204, 0);
            this.BTN_OK.ActiveBackgroundImage = null;
            this.BTN_OK.ActiveImageIndex = -1;
            this.BTN_OK.ActiveText = "";
            this.BTN_OK.BackColor = Color.WhiteSmoke;
            this.BTN_OK.BorderColor = Color.Black;
            this.BTN_OK.CornerRadius = 32;
            this.BTN_OK.DialogResult = DialogResult.OK;
            this.BTN_OK.DisabledBackColor = Color.LightGray;
            this.BTN_OK.DisabledTextColor = Color.White;
            this.BTN_OK.DisableImage = true;
            this.BTN_OK.FlatStyle = FlatStyle.Flat;
            this.BTN_OK.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BTN_OK.Location = new System.Drawing.Point(314, 349);
            this.BTN_OK.MarkerColor = Color.Red;
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
            this.BTN_OK.Size = new Size(168, 68);
            this.BTN_OK.TabIndex = 3;
            this.BTN_OK.Text = "Freischalten";
            this.BTN_OK.Translate = false;
            this.BTN_OK.UseVisualStyleBackColor = false;
            this.BTN_OK.Click += new EventHandler(this.BTN_OK_Click);
            // BTN_Test
            this.BTN_Test.ActiveBackColor = Color.FromArgb(255, 204, 0);
            this.BTN_Test.ActiveBackgroundImage = null;
            this.BTN_Test.ActiveImageIndex = -1;
            this.BTN_Test.ActiveText = "";
            this.BTN_Test.BackColor = Color.WhiteSmoke;
            this.BTN_Test.BorderColor = Color.Black;
            this.BTN_Test.CornerRadius = 32;
            this.BTN_Test.DialogResult = DialogResult.Cancel;
            this.BTN_Test.DisabledBackColor = Color.LightGray;
            this.BTN_Test.DisabledTextColor = Color.White;
            this.BTN_Test.DisableImage = true;
            this.BTN_Test.FlatStyle = FlatStyle.Flat;
            this.BTN_Test.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BTN_Test.Location = new System.Drawing.Point(24, 349);
            this.BTN_Test.MarkerColor = Color.Red;
            this.BTN_Test.Name = "BTN_Test";
            this.BTN_Test.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
            this.BTN_Test.Size = new Size(168, 68);
            this.BTN_Test.TabIndex = 2;
            this.BTN_Test.Text = "X Tage Test";
            this.BTN_Test.Translate = false;
            this.BTN_Test.UseVisualStyleBackColor = false;
            this.BTN_Test.Click += new EventHandler(this.BTN_Test_Click);
            // LBL_Telefon_Oben
            this.LBL_Telefon_Oben.BackColor = Color.Black;
            this.LBL_Telefon_Oben.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_Telefon_Oben.ForeColor = Color.White;
            this.LBL_Telefon_Oben.Location = new System.Drawing.Point(401, 8);
            this.LBL_Telefon_Oben.Name = "LBL_Telefon_Oben";
            this.LBL_Telefon_Oben.Size = new Size(267, 33);
            this.LBL_Telefon_Oben.TabIndex = 22;
            this.LBL_Telefon_Oben.Text = "Telefon";
            this.LBL_Telefon_Oben.TextAlign = ContentAlignment.MiddleLeft;
            this.LBL_Telefon_Oben.MouseDown += new MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Telefon_Oben.MouseMove += new MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Telefon_Oben.MouseUp += new MouseEventHandler(this.LBL_Kopf_MouseUp);
            // PNL_Oben
            this.PNL_Oben.BackColor = Color.Black;
            this.PNL_Oben.Controls.Add(this.pictureBox2);
            this.PNL_Oben.Controls.Add(this.LBL_Kopf_links);
            this.PNL_Oben.Controls.Add(this.LBL_Telefon_Oben);
            this.PNL_Oben.Dock = DockStyle.Top;
            this.PNL_Oben.Location = new System.Drawing.Point(0, 0);
            this.PNL_Oben.Name = "PNL_Oben";
            this.PNL_Oben.Size = new Size(767, 50);
            this.PNL_Oben.TabIndex = 22;
            this.PNL_Oben.MouseDown += new MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.PNL_Oben.MouseMove += new MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.PNL_Oben.MouseUp += new MouseEventHandler(this.LBL_Kopf_MouseUp);
            // pictureBox2
            this.pictureBox2.BackColor = Color.Black;
            this.pictureBox2.Image = Properties.Resources.Close_Box_Red_1_;
            this.pictureBox2.Location = new System.Drawing.Point(703, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(50, 50);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.BTN_Test_Click);
            // pictureBox3
            this.pictureBox3.Image = Properties.Resources.mtslogo;
            this.pictureBox3.Location = new System.Drawing.Point(179, 402);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(50, 50);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 21;
            this.pictureBox3.TabStop = false;
            // pictureBox1
            this.pictureBox1.BackgroundImage = Properties.Resources.Bagger_klein;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(16, 54);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(213, 300);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // FRM_FreigabeEingeben
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 193, 194);
            this.BackgroundImageLayout = ImageLayout.Zoom;
            base.ClientSize = new Size(767, 490);
            base.ControlBox = false;
            base.Controls.Add(this.PNL_Oben);
            base.Controls.Add(this.pictureBox3);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.LBL_Version_Info);
            base.Controls.Add(this.LBL_Version);
            base.Controls.Add(this.LBL_Produkt_Info);
            base.Controls.Add(this.LBL_Info);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Name = "FRM_FreigabeEingeben";
            base.ShowInTaskbar = false;
            base.TopMost = true;
            base.Load += new EventHandler(this.FRM_FreigabeEingeben_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PNL_Entwicklung.ResumeLayout(false);
            this.PNL_Entwicklung.PerformLayout();
            this.PNL_Oben.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
