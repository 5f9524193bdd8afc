namespace MitaVel
{
    partial class FRM_Datei
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LBL_Mail = new System.Windows.Forms.Label();
            this.LBL_Telefon = new System.Windows.Forms.Label();
            this.LBL_MailText = new System.Windows.Forms.Label();
            this.LBL_TelefonText = new System.Windows.Forms.Label();
            this.PNL_Produkt = new System.Windows.Forms.Panel();
            this.LBL_Version_Nummer = new System.Windows.Forms.Label();
            this.LBL_Version = new System.Windows.Forms.Label();
            this.LBL_Produkt = new System.Windows.Forms.Label();
            this.LBL_Mitte = new System.Windows.Forms.Label();
            this.LBL_Oben = new System.Windows.Forms.Label();
            this.LBL_Web = new System.Windows.Forms.Label();
            this.LBL_FehlerText = new System.Windows.Forms.Label();
            this.LBL_Kopf_links = new System.Windows.Forms.Label();
            this.PNL_Oben = new System.Windows.Forms.Panel();
            this.LBL_Kopf = new System.Windows.Forms.Label();
            this.PNL_Daten = new System.Windows.Forms.Panel();
            this.LBL_FehlerCode = new System.Windows.Forms.Label();
            this.BTN_Abbruch1 = new TelsaNex.CustomButton();
            this.PNL_Hidden = new System.Windows.Forms.Panel();
            this.LBL_FehlerCodeHidden = new System.Windows.Forms.Label();
            this.LBL_FehlerTextHidden = new System.Windows.Forms.Label();
            this.LBL_PasswortFalsch = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TXT_PWD = new System.Windows.Forms.TextBox();
            this.LST_Protokoll = new System.Windows.Forms.ListBox();
            this.BTN_Abbruch = new TelsaNex.CustomButton();
            this.BTN_Freigeben = new TelsaNex.CustomButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PNL_Produkt.SuspendLayout();
            this.PNL_Oben.SuspendLayout();
            this.PNL_Daten.SuspendLayout();
            this.PNL_Hidden.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_Mail
            // 
            this.LBL_Mail.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Mail.Location = new System.Drawing.Point(122, 233);
            this.LBL_Mail.Name = "LBL_Mail";
            this.LBL_Mail.Size = new System.Drawing.Size(232, 16);
            this.LBL_Mail.TabIndex = 33;
            this.LBL_Mail.Text = "Tel.:";
            // 
            // LBL_Telefon
            // 
            this.LBL_Telefon.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Telefon.Location = new System.Drawing.Point(122, 206);
            this.LBL_Telefon.Name = "LBL_Telefon";
            this.LBL_Telefon.Size = new System.Drawing.Size(232, 16);
            this.LBL_Telefon.TabIndex = 32;
            this.LBL_Telefon.Text = "Tel.:";
            // 
            // LBL_MailText
            // 
            this.LBL_MailText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_MailText.Location = new System.Drawing.Point(21, 233);
            this.LBL_MailText.Name = "LBL_MailText";
            this.LBL_MailText.Size = new System.Drawing.Size(82, 16);
            this.LBL_MailText.TabIndex = 31;
            this.LBL_MailText.Text = "E-Mail:";
            // 
            // LBL_TelefonText
            // 
            this.LBL_TelefonText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TelefonText.Location = new System.Drawing.Point(21, 206);
            this.LBL_TelefonText.Name = "LBL_TelefonText";
            this.LBL_TelefonText.Size = new System.Drawing.Size(82, 16);
            this.LBL_TelefonText.TabIndex = 30;
            this.LBL_TelefonText.Text = "Tel.:";
            // 
            // PNL_Produkt
            // 
            this.PNL_Produkt.Controls.Add(this.LBL_Version_Nummer);
            this.PNL_Produkt.Controls.Add(this.LBL_Version);
            this.PNL_Produkt.Controls.Add(this.LBL_Produkt);
            this.PNL_Produkt.Location = new System.Drawing.Point(7, 369);
            this.PNL_Produkt.Name = "PNL_Produkt";
            this.PNL_Produkt.Size = new System.Drawing.Size(166, 84);
            this.PNL_Produkt.TabIndex = 46;
            this.PNL_Produkt.Visible = false;
            // 
            // LBL_Version_Nummer
            // 
            this.LBL_Version_Nummer.AutoSize = true;
            this.LBL_Version_Nummer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Version_Nummer.Location = new System.Drawing.Point(101, 53);
            this.LBL_Version_Nummer.Name = "LBL_Version_Nummer";
            this.LBL_Version_Nummer.Size = new System.Drawing.Size(55, 16);
            this.LBL_Version_Nummer.TabIndex = 36;
            this.LBL_Version_Nummer.Text = "1.0.0.0";
            // 
            // LBL_Version
            // 
            this.LBL_Version.AutoSize = true;
            this.LBL_Version.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Version.Location = new System.Drawing.Point(15, 53);
            this.LBL_Version.Name = "LBL_Version";
            this.LBL_Version.Size = new System.Drawing.Size(55, 16);
            this.LBL_Version.TabIndex = 35;
            this.LBL_Version.Text = "Version";
            // 
            // LBL_Produkt
            // 
            this.LBL_Produkt.AutoSize = true;
            this.LBL_Produkt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Produkt.Location = new System.Drawing.Point(15, 14);
            this.LBL_Produkt.Name = "LBL_Produkt";
            this.LBL_Produkt.Size = new System.Drawing.Size(125, 18);
            this.LBL_Produkt.TabIndex = 34;
            this.LBL_Produkt.Text = "OBMENO-Pilot XXl";
            // 
            // LBL_Mitte
            // 
            this.LBL_Mitte.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Mitte.Location = new System.Drawing.Point(21, 94);
            this.LBL_Mitte.Name = "LBL_Mitte";
            this.LBL_Mitte.Size = new System.Drawing.Size(441, 62);
            this.LBL_Mitte.TabIndex = 29;
            this.LBL_Mitte.Text = "Bitte kontaktieren Sie unseren Support und teilen Sie diesem den Fehlercode mit. Ein weiteres Arbeiten ist derzeit nicht möglich.";
            this.LBL_Mitte.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_Oben
            // 
            this.LBL_Oben.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Oben.Location = new System.Drawing.Point(21, 54);
            this.LBL_Oben.Name = "LBL_Oben";
            this.LBL_Oben.Size = new System.Drawing.Size(441, 40);
            this.LBL_Oben.TabIndex = 28;
            this.LBL_Oben.Text = "Bei Prüfung der Lizenz ist ein schwerwiegender Fehler aufgetreten.";
            this.LBL_Oben.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_Web
            // 
            this.LBL_Web.AutoSize = true;
            this.LBL_Web.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Web.Location = new System.Drawing.Point(22, 456);
            this.LBL_Web.Name = "LBL_Web";
            this.LBL_Web.Size = new System.Drawing.Size(141, 16);
            this.LBL_Web.TabIndex = 43;
            this.LBL_Web.Text = "www.hersteller.example";
            // 
            // LBL_FehlerText
            // 
            this.LBL_FehlerText.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_FehlerText.Location = new System.Drawing.Point(24, 156);
            this.LBL_FehlerText.Name = "LBL_FehlerText";
            this.LBL_FehlerText.Size = new System.Drawing.Size(230, 20);
            this.LBL_FehlerText.TabIndex = 38;
            this.LBL_FehlerText.Text = "Fehlercode :";
            this.LBL_FehlerText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LBL_FehlerText.Click += new System.EventHandler(this.LBL_Fehlercode_Click);
            // 
            // LBL_Kopf_links
            // 
            this.LBL_Kopf_links.BackColor = System.Drawing.Color.Black;
            this.LBL_Kopf_links.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Kopf_links.ForeColor = System.Drawing.Color.White;
            this.LBL_Kopf_links.Location = new System.Drawing.Point(0, 8);
            this.LBL_Kopf_links.Name = "LBL_Kopf_links";
            this.LBL_Kopf_links.Size = new System.Drawing.Size(400, 33);
            this.LBL_Kopf_links.TabIndex = 13;
            this.LBL_Kopf_links.Text = "Fehlermeldung";
            this.LBL_Kopf_links.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_Kopf_links.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Kopf_links.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Kopf_links.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseUp);
            // 
            // PNL_Oben
            // 
            this.PNL_Oben.BackColor = System.Drawing.Color.Black;
            this.PNL_Oben.Controls.Add(this.LBL_Kopf_links);
            this.PNL_Oben.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_Oben.Location = new System.Drawing.Point(0, 0);
            this.PNL_Oben.Name = "PNL_Oben";
            this.PNL_Oben.Size = new System.Drawing.Size(749, 50);
            this.PNL_Oben.TabIndex = 41;
            // 
            // LBL_Kopf
            // 
            this.LBL_Kopf.Font = new System.Drawing.Font("Frutiger LT Com 55 Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Kopf.Location = new System.Drawing.Point(19, 10);
            this.LBL_Kopf.Name = "LBL_Kopf";
            this.LBL_Kopf.Size = new System.Drawing.Size(443, 29);
            this.LBL_Kopf.TabIndex = 17;
            this.LBL_Kopf.Text = "Schwerwiegender Lizenz-Fehler";
            this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PNL_Daten
            // 
            this.PNL_Daten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(236)))));
            this.PNL_Daten.Controls.Add(this.LBL_FehlerCode);
            this.PNL_Daten.Controls.Add(this.LBL_Mail);
            this.PNL_Daten.Controls.Add(this.LBL_FehlerText);
            this.PNL_Daten.Controls.Add(this.LBL_Telefon);
            this.PNL_Daten.Controls.Add(this.LBL_MailText);
            this.PNL_Daten.Controls.Add(this.LBL_TelefonText);
            this.PNL_Daten.Controls.Add(this.LBL_Mitte);
            this.PNL_Daten.Controls.Add(this.LBL_Oben);
            this.PNL_Daten.Controls.Add(this.BTN_Abbruch1);
            this.PNL_Daten.Controls.Add(this.LBL_Kopf);
            this.PNL_Daten.Location = new System.Drawing.Point(245, 58);
            this.PNL_Daten.Name = "PNL_Daten";
            this.PNL_Daten.Size = new System.Drawing.Size(508, 428);
            this.PNL_Daten.TabIndex = 42;
            // 
            // LBL_FehlerCode
            // 
            this.LBL_FehlerCode.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_FehlerCode.Location = new System.Drawing.Point(254, 156);
            this.LBL_FehlerCode.Name = "LBL_FehlerCode";
            this.LBL_FehlerCode.Size = new System.Drawing.Size(213, 20);
            this.LBL_FehlerCode.TabIndex = 40;
            this.LBL_FehlerCode.Text = "00CEFx";
            // 
            // BTN_Abbruch1
            // 
            this.BTN_Abbruch1.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Abbruch1.ActiveBackgroundImage = null;
            this.BTN_Abbruch1.ActiveImageIndex = -1;
            this.BTN_Abbruch1.ActiveText = "";
            this.BTN_Abbruch1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Abbruch1.BorderColor = System.Drawing.Color.Black;
            this.BTN_Abbruch1.CornerRadius = 32;
            this.BTN_Abbruch1.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Abbruch1.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Abbruch1.DisableImage = true;
            this.BTN_Abbruch1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Abbruch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Abbruch1.Location = new System.Drawing.Point(163, 336);
            this.BTN_Abbruch1.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Abbruch1.Name = "BTN_Abbruch1";
            this.BTN_Abbruch1.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Abbruch1.Size = new System.Drawing.Size(168, 68);
            this.BTN_Abbruch1.TabIndex = 18;
            this.BTN_Abbruch1.Text = "Abbruch";
            this.BTN_Abbruch1.Translate = false;
            this.BTN_Abbruch1.UseVisualStyleBackColor = false;
            this.BTN_Abbruch1.Click += new System.EventHandler(this.BTN_Abbruch_Click);
            // 
            // PNL_Hidden
            // 
            this.PNL_Hidden.Controls.Add(this.LBL_FehlerCodeHidden);
            this.PNL_Hidden.Controls.Add(this.LBL_FehlerTextHidden);
            this.PNL_Hidden.Controls.Add(this.LBL_PasswortFalsch);
            this.PNL_Hidden.Controls.Add(this.label1);
            this.PNL_Hidden.Controls.Add(this.TXT_PWD);
            this.PNL_Hidden.Controls.Add(this.LST_Protokoll);
            this.PNL_Hidden.Controls.Add(this.BTN_Abbruch);
            this.PNL_Hidden.Controls.Add(this.BTN_Freigeben);
            this.PNL_Hidden.Location = new System.Drawing.Point(245, 58);
            this.PNL_Hidden.Name = "PNL_Hidden";
            this.PNL_Hidden.Size = new System.Drawing.Size(508, 420);
            this.PNL_Hidden.TabIndex = 39;
            this.PNL_Hidden.Visible = false;
            // 
            // LBL_FehlerCodeHidden
            // 
            this.LBL_FehlerCodeHidden.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_FehlerCodeHidden.Location = new System.Drawing.Point(29, 18);
            this.LBL_FehlerCodeHidden.Name = "LBL_FehlerCodeHidden";
            this.LBL_FehlerCodeHidden.Size = new System.Drawing.Size(74, 20);
            this.LBL_FehlerCodeHidden.TabIndex = 42;
            this.LBL_FehlerCodeHidden.Text = "00CEFx";
            // 
            // LBL_FehlerTextHidden
            // 
            this.LBL_FehlerTextHidden.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_FehlerTextHidden.Location = new System.Drawing.Point(109, 18);
            this.LBL_FehlerTextHidden.Name = "LBL_FehlerTextHidden";
            this.LBL_FehlerTextHidden.Size = new System.Drawing.Size(364, 20);
            this.LBL_FehlerTextHidden.TabIndex = 41;
            this.LBL_FehlerTextHidden.Text = "Fehlertext";
            // 
            // LBL_PasswortFalsch
            // 
            this.LBL_PasswortFalsch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.LBL_PasswortFalsch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PasswortFalsch.Location = new System.Drawing.Point(211, 303);
            this.LBL_PasswortFalsch.Name = "LBL_PasswortFalsch";
            this.LBL_PasswortFalsch.Size = new System.Drawing.Size(262, 24);
            this.LBL_PasswortFalsch.TabIndex = 24;
            this.LBL_PasswortFalsch.Text = "Passwort falsch";
            this.LBL_PasswortFalsch.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(79, 274);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 24);
            this.label1.TabIndex = 23;
            this.label1.Text = "Passwort";
            this.label1.Click += new System.EventHandler(this.TXT_PWD_Click);
            // 
            // TXT_PWD
            // 
            this.TXT_PWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_PWD.Location = new System.Drawing.Point(211, 271);
            this.TXT_PWD.Name = "TXT_PWD";
            this.TXT_PWD.Size = new System.Drawing.Size(262, 29);
            this.TXT_PWD.TabIndex = 22;
            this.TXT_PWD.UseSystemPasswordChar = true;
            this.TXT_PWD.Click += new System.EventHandler(this.TXT_PWD_Click);
            this.TXT_PWD.TextChanged += new System.EventHandler(this.TXT_PWD_TextChanged);
            // 
            // LST_Protokoll
            // 
            this.LST_Protokoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LST_Protokoll.FormattingEnabled = true;
            this.LST_Protokoll.ItemHeight = 24;
            this.LST_Protokoll.Location = new System.Drawing.Point(32, 54);
            this.LST_Protokoll.Name = "LST_Protokoll";
            this.LST_Protokoll.Size = new System.Drawing.Size(441, 196);
            this.LST_Protokoll.TabIndex = 21;
            this.LST_Protokoll.Click += new System.EventHandler(this.TXT_PWD_Click);
            // 
            // BTN_Abbruch
            // 
            this.BTN_Abbruch.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Abbruch.ActiveBackgroundImage = null;
            this.BTN_Abbruch.ActiveImageIndex = -1;
            this.BTN_Abbruch.ActiveText = "";
            this.BTN_Abbruch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Abbruch.BorderColor = System.Drawing.Color.Black;
            this.BTN_Abbruch.CornerRadius = 32;
            this.BTN_Abbruch.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Abbruch.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Abbruch.DisableImage = true;
            this.BTN_Abbruch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Abbruch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Abbruch.Location = new System.Drawing.Point(24, 336);
            this.BTN_Abbruch.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Abbruch.Name = "BTN_Abbruch";
            this.BTN_Abbruch.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Abbruch.Size = new System.Drawing.Size(168, 68);
            this.BTN_Abbruch.TabIndex = 20;
            this.BTN_Abbruch.Text = "Abbruch";
            this.BTN_Abbruch.Translate = false;
            this.BTN_Abbruch.UseVisualStyleBackColor = false;
            this.BTN_Abbruch.Click += new System.EventHandler(this.BTN_Abbruch_Click);
            // 
            // BTN_Freigeben
            // 
            this.BTN_Freigeben.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Freigeben.ActiveBackgroundImage = null;
            this.BTN_Freigeben.ActiveImageIndex = -1;
            this.BTN_Freigeben.ActiveText = "";
            this.BTN_Freigeben.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Freigeben.BorderColor = System.Drawing.Color.Black;
            this.BTN_Freigeben.CornerRadius = 32;
            this.BTN_Freigeben.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Freigeben.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Freigeben.DisableImage = true;
            this.BTN_Freigeben.Enabled = false;
            this.BTN_Freigeben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Freigeben.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Freigeben.Location = new System.Drawing.Point(305, 336);
            this.BTN_Freigeben.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Freigeben.Name = "BTN_Freigeben";
            this.BTN_Freigeben.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Freigeben.Size = new System.Drawing.Size(168, 68);
            this.BTN_Freigeben.TabIndex = 19;
            this.BTN_Freigeben.Text = "freigeben";
            this.BTN_Freigeben.Translate = false;
            this.BTN_Freigeben.UseVisualStyleBackColor = false;
            this.BTN_Freigeben.Click += new System.EventHandler(this.BTN_Freigeben_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::MitaVel.Properties.Resources.mtslogo;
            this.pictureBox3.Location = new System.Drawing.Point(179, 422);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(50, 50);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 45;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MitaVel.Properties.Resources.Bagger_klein;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(16, 58);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(213, 300);
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // FRM_Datei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 482);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_Produkt);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.LBL_Web);
            this.Controls.Add(this.PNL_Oben);
            this.Controls.Add(this.PNL_Hidden);
            this.Controls.Add(this.PNL_Daten);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FRM_Datei";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.PNL_Produkt.ResumeLayout(false);
            this.PNL_Produkt.PerformLayout();
            this.PNL_Oben.ResumeLayout(false);
            this.PNL_Daten.ResumeLayout(false);
            this.PNL_Hidden.ResumeLayout(false);
            this.PNL_Hidden.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LBL_Mail;
        private System.Windows.Forms.Label LBL_Telefon;
        private System.Windows.Forms.Label LBL_MailText;
        private System.Windows.Forms.Label LBL_TelefonText;
        private System.Windows.Forms.Panel PNL_Produkt;
        private System.Windows.Forms.Label LBL_Version_Nummer;
        private System.Windows.Forms.Label LBL_Version;
        private System.Windows.Forms.Label LBL_Produkt;
        private System.Windows.Forms.Label LBL_Mitte;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label LBL_Oben;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label LBL_Web;
        private System.Windows.Forms.Label LBL_FehlerText;
        private System.Windows.Forms.Label LBL_Kopf_links;
        private System.Windows.Forms.Panel PNL_Oben;
        private System.Windows.Forms.Label LBL_Kopf;
        private System.Windows.Forms.Panel PNL_Daten;
        private TelsaNex.CustomButton BTN_Abbruch1;
        private System.Windows.Forms.Panel PNL_Hidden;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TXT_PWD;
        private System.Windows.Forms.ListBox LST_Protokoll;
        private TelsaNex.CustomButton BTN_Abbruch;
        private TelsaNex.CustomButton BTN_Freigeben;
        private System.Windows.Forms.Label LBL_FehlerCode;
        private System.Windows.Forms.Label LBL_PasswortFalsch;
        private System.Windows.Forms.Label LBL_FehlerCodeHidden;
        private System.Windows.Forms.Label LBL_FehlerTextHidden;
    }
}
