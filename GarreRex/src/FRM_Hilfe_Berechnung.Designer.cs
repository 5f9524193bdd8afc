namespace GarreRex
{
  partial class FRM_Hilfe_Berechnung
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_Hilfe_Berechnung));
      this.PNL_Liste_Hinten = new System.Windows.Forms.Panel();
      this.PNL_Liste_Vorne = new System.Windows.Forms.Panel();
      this.PNL_Punkte_Hinten = new System.Windows.Forms.Panel();
      this.PNL_Punkte_Vorne = new System.Windows.Forms.Panel();
      this.PNL_Lage_Hinten = new System.Windows.Forms.Panel();
      this.PNL_Lage_Vorne = new System.Windows.Forms.Panel();
      this.PNL_Hoehe_Hinten = new System.Windows.Forms.Panel();
      this.PNL_Hoehe_Vorne = new System.Windows.Forms.Panel();
      this.PNL_LOCSpeichern_Hinten = new System.Windows.Forms.Panel();
      this.PNL_LOCSpeichern_Vorne = new System.Windows.Forms.Panel();
      this.PNL_TAB_Hinten = new System.Windows.Forms.Panel();
      this.PNL_TAB_Vorne = new System.Windows.Forms.Panel();
      this.PNL_Ende_hinten = new System.Windows.Forms.Panel();
      this.PNL_Ende_Vorne = new System.Windows.Forms.Panel();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.PNL_Allgemein = new System.Windows.Forms.Panel();
      this.LBL_AllgemeinUnten = new System.Windows.Forms.Label();
      this.LBL_AllgemeinOben = new System.Windows.Forms.Label();
      this.BTN_Allgemein_Weiter = new TelsaNex.CustomButton();
      this.PNL_Hilfe = new System.Windows.Forms.Panel();
      this.TXT_Hilfe = new System.Windows.Forms.TextBox();
      this.BTN_Hilfe_OK = new TelsaNex.CustomButton();
      this.PNL_Info_Hinten = new System.Windows.Forms.Panel();
      this.PNL_Info_Vorne = new System.Windows.Forms.Panel();
      this.PNL_Rotation_Hinten = new System.Windows.Forms.Panel();
      this.PNL_Rotation_Vorne = new System.Windows.Forms.Panel();
      this.PNL_Sprache_Hinten = new System.Windows.Forms.Panel();
      this.PNL_Sprache_Vorne = new System.Windows.Forms.Panel();
      this.BTN_Hilfe_Ende = new TelsaNex.CustomButton();
      this.BTN_PDF = new TelsaNex.CustomButton();
      this.PNL_Liste_Hinten.SuspendLayout();
      this.PNL_Punkte_Hinten.SuspendLayout();
      this.PNL_Lage_Hinten.SuspendLayout();
      this.PNL_Hoehe_Hinten.SuspendLayout();
      this.PNL_LOCSpeichern_Hinten.SuspendLayout();
      this.PNL_TAB_Hinten.SuspendLayout();
      this.PNL_Ende_hinten.SuspendLayout();
      this.PNL_Allgemein.SuspendLayout();
      this.PNL_Hilfe.SuspendLayout();
      this.PNL_Info_Hinten.SuspendLayout();
      this.PNL_Rotation_Hinten.SuspendLayout();
      this.PNL_Sprache_Hinten.SuspendLayout();
      this.SuspendLayout();
      // 
      // PNL_Liste_Hinten
      // 
      this.PNL_Liste_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Liste_Hinten.Controls.Add(this.PNL_Liste_Vorne);
      this.PNL_Liste_Hinten.Location = new System.Drawing.Point(165, 153);
      this.PNL_Liste_Hinten.Name = "PNL_Liste_Hinten";
      this.PNL_Liste_Hinten.Size = new System.Drawing.Size(248, 654);
      this.PNL_Liste_Hinten.TabIndex = 0;
      this.PNL_Liste_Hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Liste_Vorne
      // 
      this.PNL_Liste_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Liste_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Liste_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Liste_Vorne.Name = "PNL_Liste_Vorne";
      this.PNL_Liste_Vorne.Size = new System.Drawing.Size(240, 646);
      this.PNL_Liste_Vorne.TabIndex = 1;
      this.PNL_Liste_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Punkte_Hinten
      // 
      this.PNL_Punkte_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Punkte_Hinten.Controls.Add(this.PNL_Punkte_Vorne);
      this.PNL_Punkte_Hinten.Location = new System.Drawing.Point(419, 153);
      this.PNL_Punkte_Hinten.Name = "PNL_Punkte_Hinten";
      this.PNL_Punkte_Hinten.Size = new System.Drawing.Size(833, 654);
      this.PNL_Punkte_Hinten.TabIndex = 1;
      this.PNL_Punkte_Hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Punkte_Vorne
      // 
      this.PNL_Punkte_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Punkte_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Punkte_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Punkte_Vorne.Name = "PNL_Punkte_Vorne";
      this.PNL_Punkte_Vorne.Size = new System.Drawing.Size(825, 646);
      this.PNL_Punkte_Vorne.TabIndex = 2;
      this.PNL_Punkte_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Lage_Hinten
      // 
      this.PNL_Lage_Hinten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Lage_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Lage_Hinten.Controls.Add(this.PNL_Lage_Vorne);
      this.PNL_Lage_Hinten.Location = new System.Drawing.Point(1271, 144);
      this.PNL_Lage_Hinten.Name = "PNL_Lage_Hinten";
      this.PNL_Lage_Hinten.Size = new System.Drawing.Size(117, 70);
      this.PNL_Lage_Hinten.TabIndex = 2;
      this.PNL_Lage_Hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Lage_Vorne
      // 
      this.PNL_Lage_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Lage_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Lage_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Lage_Vorne.Name = "PNL_Lage_Vorne";
      this.PNL_Lage_Vorne.Size = new System.Drawing.Size(109, 62);
      this.PNL_Lage_Vorne.TabIndex = 3;
      this.PNL_Lage_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Hoehe_Hinten
      // 
      this.PNL_Hoehe_Hinten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Hoehe_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Hoehe_Hinten.Controls.Add(this.PNL_Hoehe_Vorne);
      this.PNL_Hoehe_Hinten.Location = new System.Drawing.Point(1271, 223);
      this.PNL_Hoehe_Hinten.Name = "PNL_Hoehe_Hinten";
      this.PNL_Hoehe_Hinten.Size = new System.Drawing.Size(117, 70);
      this.PNL_Hoehe_Hinten.TabIndex = 3;
      this.PNL_Hoehe_Hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Hoehe_Vorne
      // 
      this.PNL_Hoehe_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Hoehe_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Hoehe_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Hoehe_Vorne.Name = "PNL_Hoehe_Vorne";
      this.PNL_Hoehe_Vorne.Size = new System.Drawing.Size(109, 62);
      this.PNL_Hoehe_Vorne.TabIndex = 4;
      this.PNL_Hoehe_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_LOCSpeichern_Hinten
      // 
      this.PNL_LOCSpeichern_Hinten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.PNL_LOCSpeichern_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_LOCSpeichern_Hinten.Controls.Add(this.PNL_LOCSpeichern_Vorne);
      this.PNL_LOCSpeichern_Hinten.Location = new System.Drawing.Point(461, 947);
      this.PNL_LOCSpeichern_Hinten.Name = "PNL_LOCSpeichern_Hinten";
      this.PNL_LOCSpeichern_Hinten.Size = new System.Drawing.Size(187, 70);
      this.PNL_LOCSpeichern_Hinten.TabIndex = 6;
      this.PNL_LOCSpeichern_Hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_LOCSpeichern_Vorne
      // 
      this.PNL_LOCSpeichern_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_LOCSpeichern_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_LOCSpeichern_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_LOCSpeichern_Vorne.Name = "PNL_LOCSpeichern_Vorne";
      this.PNL_LOCSpeichern_Vorne.Size = new System.Drawing.Size(179, 62);
      this.PNL_LOCSpeichern_Vorne.TabIndex = 7;
      this.PNL_LOCSpeichern_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_TAB_Hinten
      // 
      this.PNL_TAB_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_TAB_Hinten.Controls.Add(this.PNL_TAB_Vorne);
      this.PNL_TAB_Hinten.Location = new System.Drawing.Point(37, 69);
      this.PNL_TAB_Hinten.Name = "PNL_TAB_Hinten";
      this.PNL_TAB_Hinten.Size = new System.Drawing.Size(526, 67);
      this.PNL_TAB_Hinten.TabIndex = 9;
      this.PNL_TAB_Hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_TAB_Vorne
      // 
      this.PNL_TAB_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_TAB_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_TAB_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_TAB_Vorne.Name = "PNL_TAB_Vorne";
      this.PNL_TAB_Vorne.Size = new System.Drawing.Size(518, 59);
      this.PNL_TAB_Vorne.TabIndex = 10;
      this.PNL_TAB_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Ende_hinten
      // 
      this.PNL_Ende_hinten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.PNL_Ende_hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Ende_hinten.Controls.Add(this.PNL_Ende_Vorne);
      this.PNL_Ende_hinten.Location = new System.Drawing.Point(21, 947);
      this.PNL_Ende_hinten.Name = "PNL_Ende_hinten";
      this.PNL_Ende_hinten.Size = new System.Drawing.Size(70, 70);
      this.PNL_Ende_hinten.TabIndex = 11;
      this.PNL_Ende_hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Ende_Vorne
      // 
      this.PNL_Ende_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Ende_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Ende_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Ende_Vorne.Name = "PNL_Ende_Vorne";
      this.PNL_Ende_Vorne.Size = new System.Drawing.Size(62, 62);
      this.PNL_Ende_Vorne.TabIndex = 12;
      this.PNL_Ende_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "PDF.png");
      // 
      // PNL_Allgemein
      // 
      this.PNL_Allgemein.BackColor = System.Drawing.Color.Green;
      this.PNL_Allgemein.Controls.Add(this.LBL_AllgemeinUnten);
      this.PNL_Allgemein.Controls.Add(this.LBL_AllgemeinOben);
      this.PNL_Allgemein.Controls.Add(this.BTN_Allgemein_Weiter);
      this.PNL_Allgemein.Location = new System.Drawing.Point(328, 8);
      this.PNL_Allgemein.Name = "PNL_Allgemein";
      this.PNL_Allgemein.Size = new System.Drawing.Size(883, 361);
      this.PNL_Allgemein.TabIndex = 77;
      // 
      // LBL_AllgemeinUnten
      // 
      this.LBL_AllgemeinUnten.AutoSize = true;
      this.LBL_AllgemeinUnten.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LBL_AllgemeinUnten.ForeColor = System.Drawing.Color.White;
      this.LBL_AllgemeinUnten.Location = new System.Drawing.Point(76, 80);
      this.LBL_AllgemeinUnten.Name = "LBL_AllgemeinUnten";
      this.LBL_AllgemeinUnten.Size = new System.Drawing.Size(707, 185);
      this.LBL_AllgemeinUnten.TabIndex = 77;
      this.LBL_AllgemeinUnten.Text = "Für eine kurze Beschreibung klicken Sie bitte in \r\neinen grün markierten Bereich." +
          "\r\n\r\nFür die komplette und detailierte Dokumentation \r\nklicken Sie bitte auf den P" +
          "DF-Button.";
      // 
      // LBL_AllgemeinOben
      // 
      this.LBL_AllgemeinOben.AutoSize = true;
      this.LBL_AllgemeinOben.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LBL_AllgemeinOben.ForeColor = System.Drawing.Color.White;
      this.LBL_AllgemeinOben.Location = new System.Drawing.Point(365, 25);
      this.LBL_AllgemeinOben.Name = "LBL_AllgemeinOben";
      this.LBL_AllgemeinOben.Size = new System.Drawing.Size(157, 37);
      this.LBL_AllgemeinOben.TabIndex = 76;
      this.LBL_AllgemeinOben.Text = "Allgemein";
      // 
      // BTN_Allgemein_Weiter
      // 
      this.BTN_Allgemein_Weiter.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
      this.BTN_Allgemein_Weiter.ActiveBackgroundImage = null;
      this.BTN_Allgemein_Weiter.ActiveImageIndex = -1;
      this.BTN_Allgemein_Weiter.ActiveText = "";
      this.BTN_Allgemein_Weiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.BTN_Allgemein_Weiter.BackColor = System.Drawing.Color.WhiteSmoke;
      this.BTN_Allgemein_Weiter.BorderColor = System.Drawing.Color.Black;
      this.BTN_Allgemein_Weiter.CornerRadius = 20;
      this.BTN_Allgemein_Weiter.DisabledBackColor = System.Drawing.Color.LightGray;
      this.BTN_Allgemein_Weiter.DisabledTextColor = System.Drawing.Color.White;
      this.BTN_Allgemein_Weiter.DisableImage = true;
      this.BTN_Allgemein_Weiter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.BTN_Allgemein_Weiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BTN_Allgemein_Weiter.ImageIndex = 11;
      this.BTN_Allgemein_Weiter.Location = new System.Drawing.Point(400, 308);
      this.BTN_Allgemein_Weiter.MarkerColor = System.Drawing.Color.Red;
      this.BTN_Allgemein_Weiter.Name = "BTN_Allgemein_Weiter";
      this.BTN_Allgemein_Weiter.RoundCorners = TelsaNex.Corners.All;
      this.BTN_Allgemein_Weiter.Size = new System.Drawing.Size(100, 50);
      this.BTN_Allgemein_Weiter.TabIndex = 75;
      this.BTN_Allgemein_Weiter.Text = "Weiter";
      this.BTN_Allgemein_Weiter.Translate = false;
      this.BTN_Allgemein_Weiter.UseVisualStyleBackColor = false;
      this.BTN_Allgemein_Weiter.Click += new System.EventHandler(this.BTN_Allgemein_Weiter_Click);
      // 
      // PNL_Hilfe
      // 
      this.PNL_Hilfe.BackColor = System.Drawing.Color.Green;
      this.PNL_Hilfe.Controls.Add(this.TXT_Hilfe);
      this.PNL_Hilfe.Controls.Add(this.BTN_Hilfe_OK);
      this.PNL_Hilfe.Location = new System.Drawing.Point(371, 143);
      this.PNL_Hilfe.Name = "PNL_Hilfe";
      this.PNL_Hilfe.Size = new System.Drawing.Size(883, 361);
      this.PNL_Hilfe.TabIndex = 78;
      this.PNL_Hilfe.Visible = false;
      // 
      // TXT_Hilfe
      // 
      this.TXT_Hilfe.BackColor = System.Drawing.Color.Green;
      this.TXT_Hilfe.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.TXT_Hilfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TXT_Hilfe.ForeColor = System.Drawing.Color.White;
      this.TXT_Hilfe.Location = new System.Drawing.Point(40, 30);
      this.TXT_Hilfe.Multiline = true;
      this.TXT_Hilfe.Name = "TXT_Hilfe";
      this.TXT_Hilfe.Size = new System.Drawing.Size(805, 257);
      this.TXT_Hilfe.TabIndex = 76;
      // 
      // BTN_Hilfe_OK
      // 
      this.BTN_Hilfe_OK.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
      this.BTN_Hilfe_OK.ActiveBackgroundImage = null;
      this.BTN_Hilfe_OK.ActiveImageIndex = -1;
      this.BTN_Hilfe_OK.ActiveText = "";
      this.BTN_Hilfe_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.BTN_Hilfe_OK.BackColor = System.Drawing.Color.WhiteSmoke;
      this.BTN_Hilfe_OK.BorderColor = System.Drawing.Color.Black;
      this.BTN_Hilfe_OK.CornerRadius = 20;
      this.BTN_Hilfe_OK.DisabledBackColor = System.Drawing.Color.LightGray;
      this.BTN_Hilfe_OK.DisabledTextColor = System.Drawing.Color.White;
      this.BTN_Hilfe_OK.DisableImage = true;
      this.BTN_Hilfe_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.BTN_Hilfe_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BTN_Hilfe_OK.ImageIndex = 11;
      this.BTN_Hilfe_OK.Location = new System.Drawing.Point(400, 308);
      this.BTN_Hilfe_OK.MarkerColor = System.Drawing.Color.Red;
      this.BTN_Hilfe_OK.Name = "BTN_Hilfe_OK";
      this.BTN_Hilfe_OK.RoundCorners = TelsaNex.Corners.All;
      this.BTN_Hilfe_OK.Size = new System.Drawing.Size(100, 50);
      this.BTN_Hilfe_OK.TabIndex = 75;
      this.BTN_Hilfe_OK.Text = "OK";
      this.BTN_Hilfe_OK.Translate = false;
      this.BTN_Hilfe_OK.UseVisualStyleBackColor = false;
      this.BTN_Hilfe_OK.Click += new System.EventHandler(this.BTN_OK_Click);
      // 
      // PNL_Info_Hinten
      // 
      this.PNL_Info_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Info_Hinten.Controls.Add(this.PNL_Info_Vorne);
      this.PNL_Info_Hinten.Location = new System.Drawing.Point(305, 1);
      this.PNL_Info_Hinten.Name = "PNL_Info_Hinten";
      this.PNL_Info_Hinten.Size = new System.Drawing.Size(64, 64);
      this.PNL_Info_Hinten.TabIndex = 79;
      this.PNL_Info_Hinten.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Info_Vorne
      // 
      this.PNL_Info_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Info_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Info_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Info_Vorne.Name = "PNL_Info_Vorne";
      this.PNL_Info_Vorne.Size = new System.Drawing.Size(56, 56);
      this.PNL_Info_Vorne.TabIndex = 7;
      this.PNL_Info_Vorne.Click += new System.EventHandler(this.PNL_Click);
      // 
      // PNL_Rotation_Hinten
      // 
      this.PNL_Rotation_Hinten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Rotation_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Rotation_Hinten.Controls.Add(this.PNL_Rotation_Vorne);
      this.PNL_Rotation_Hinten.Location = new System.Drawing.Point(1271, 299);
      this.PNL_Rotation_Hinten.Name = "PNL_Rotation_Hinten";
      this.PNL_Rotation_Hinten.Size = new System.Drawing.Size(117, 70);
      this.PNL_Rotation_Hinten.TabIndex = 5;
      // 
      // PNL_Rotation_Vorne
      // 
      this.PNL_Rotation_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Rotation_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Rotation_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Rotation_Vorne.Name = "PNL_Rotation_Vorne";
      this.PNL_Rotation_Vorne.Size = new System.Drawing.Size(109, 62);
      this.PNL_Rotation_Vorne.TabIndex = 4;
      // 
      // PNL_Sprache_Hinten
      // 
      this.PNL_Sprache_Hinten.BackColor = System.Drawing.Color.Green;
      this.PNL_Sprache_Hinten.Controls.Add(this.PNL_Sprache_Vorne);
      this.PNL_Sprache_Hinten.Location = new System.Drawing.Point(396, 1);
      this.PNL_Sprache_Hinten.Name = "PNL_Sprache_Hinten";
      this.PNL_Sprache_Hinten.Size = new System.Drawing.Size(64, 64);
      this.PNL_Sprache_Hinten.TabIndex = 80;
      // 
      // PNL_Sprache_Vorne
      // 
      this.PNL_Sprache_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PNL_Sprache_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.PNL_Sprache_Vorne.Location = new System.Drawing.Point(4, 4);
      this.PNL_Sprache_Vorne.Name = "PNL_Sprache_Vorne";
      this.PNL_Sprache_Vorne.Size = new System.Drawing.Size(56, 56);
      this.PNL_Sprache_Vorne.TabIndex = 7;
      // 
      // BTN_Hilfe_Ende
      // 
      this.BTN_Hilfe_Ende.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
      this.BTN_Hilfe_Ende.ActiveBackgroundImage = null;
      this.BTN_Hilfe_Ende.ActiveImageIndex = -1;
      this.BTN_Hilfe_Ende.ActiveText = "";
      this.BTN_Hilfe_Ende.BackColor = System.Drawing.Color.Green;
      this.BTN_Hilfe_Ende.BorderColor = System.Drawing.Color.Black;
      this.BTN_Hilfe_Ende.CornerRadius = 20;
      this.BTN_Hilfe_Ende.DisabledBackColor = System.Drawing.Color.LightGray;
      this.BTN_Hilfe_Ende.DisabledTextColor = System.Drawing.Color.White;
      this.BTN_Hilfe_Ende.DisableImage = true;
      this.BTN_Hilfe_Ende.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.BTN_Hilfe_Ende.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BTN_Hilfe_Ende.ForeColor = System.Drawing.Color.White;
      this.BTN_Hilfe_Ende.ImageIndex = 11;
      this.BTN_Hilfe_Ende.Location = new System.Drawing.Point(632, 9);
      this.BTN_Hilfe_Ende.MarkerColor = System.Drawing.Color.Red;
      this.BTN_Hilfe_Ende.Name = "BTN_Hilfe_Ende";
      this.BTN_Hilfe_Ende.RoundCorners = TelsaNex.Corners.All;
      this.BTN_Hilfe_Ende.Size = new System.Drawing.Size(239, 50);
      this.BTN_Hilfe_Ende.TabIndex = 74;
      this.BTN_Hilfe_Ende.Text = "Hilfe schliessen";
      this.BTN_Hilfe_Ende.Translate = false;
      this.BTN_Hilfe_Ende.UseVisualStyleBackColor = false;
      this.BTN_Hilfe_Ende.Click += new System.EventHandler(this.BTN_Ende_Click);
      // 
      // BTN_PDF
      // 
      this.BTN_PDF.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
      this.BTN_PDF.ActiveBackgroundImage = null;
      this.BTN_PDF.ActiveImageIndex = -1;
      this.BTN_PDF.ActiveText = "";
      this.BTN_PDF.BackColor = System.Drawing.Color.Green;
      this.BTN_PDF.BorderColor = System.Drawing.Color.Black;
      this.BTN_PDF.CornerRadius = 20;
      this.BTN_PDF.DisabledBackColor = System.Drawing.Color.LightGray;
      this.BTN_PDF.DisabledTextColor = System.Drawing.Color.White;
      this.BTN_PDF.DisableImage = true;
      this.BTN_PDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.BTN_PDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BTN_PDF.ForeColor = System.Drawing.Color.White;
      this.BTN_PDF.ImageIndex = 0;
      this.BTN_PDF.ImageList = this.imageList1;
      this.BTN_PDF.Location = new System.Drawing.Point(225, 1);
      this.BTN_PDF.MarkerColor = System.Drawing.Color.Red;
      this.BTN_PDF.Name = "BTN_PDF";
      this.BTN_PDF.RoundCorners = TelsaNex.Corners.All;
      this.BTN_PDF.Size = new System.Drawing.Size(64, 64);
      this.BTN_PDF.TabIndex = 73;
      this.BTN_PDF.Translate = false;
      this.BTN_PDF.UseVisualStyleBackColor = false;
      this.BTN_PDF.Click += new System.EventHandler(this.BTN_PDF_Click);
      // 
      // FRM_Hilfe_Berechnung
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.ClientSize = new System.Drawing.Size(1440, 1030);
      this.ControlBox = false;
      this.Controls.Add(this.PNL_Sprache_Hinten);
      this.Controls.Add(this.PNL_Rotation_Hinten);
      this.Controls.Add(this.PNL_Info_Hinten);
      this.Controls.Add(this.BTN_Hilfe_Ende);
      this.Controls.Add(this.BTN_PDF);
      this.Controls.Add(this.PNL_Ende_hinten);
      this.Controls.Add(this.PNL_TAB_Hinten);
      this.Controls.Add(this.PNL_LOCSpeichern_Hinten);
      this.Controls.Add(this.PNL_Hoehe_Hinten);
      this.Controls.Add(this.PNL_Lage_Hinten);
      this.Controls.Add(this.PNL_Punkte_Hinten);
      this.Controls.Add(this.PNL_Liste_Hinten);
      this.Controls.Add(this.PNL_Hilfe);
      this.Controls.Add(this.PNL_Allgemein);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FRM_Hilfe_Berechnung";
      this.Opacity = 0.99D;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "FRM_Hilfe_Karte";
      this.TopMost = true;
      this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.FRM_Hilfe_Berechnung_Load);
      this.Click += new System.EventHandler(this.PNL_Click);
      this.PNL_Liste_Hinten.ResumeLayout(false);
      this.PNL_Punkte_Hinten.ResumeLayout(false);
      this.PNL_Lage_Hinten.ResumeLayout(false);
      this.PNL_Hoehe_Hinten.ResumeLayout(false);
      this.PNL_LOCSpeichern_Hinten.ResumeLayout(false);
      this.PNL_TAB_Hinten.ResumeLayout(false);
      this.PNL_Ende_hinten.ResumeLayout(false);
      this.PNL_Allgemein.ResumeLayout(false);
      this.PNL_Allgemein.PerformLayout();
      this.PNL_Hilfe.ResumeLayout(false);
      this.PNL_Hilfe.PerformLayout();
      this.PNL_Info_Hinten.ResumeLayout(false);
      this.PNL_Rotation_Hinten.ResumeLayout(false);
      this.PNL_Sprache_Hinten.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel PNL_Liste_Hinten;
    private System.Windows.Forms.Panel PNL_Punkte_Hinten;
    private System.Windows.Forms.Panel PNL_Lage_Hinten;
    private System.Windows.Forms.Panel PNL_Hoehe_Hinten;
    private System.Windows.Forms.Panel PNL_LOCSpeichern_Hinten;
    private System.Windows.Forms.Panel PNL_Liste_Vorne;
    private System.Windows.Forms.Panel PNL_Punkte_Vorne;
    private System.Windows.Forms.Panel PNL_Lage_Vorne;
    private System.Windows.Forms.Panel PNL_Hoehe_Vorne;
    private System.Windows.Forms.Panel PNL_LOCSpeichern_Vorne;
    private System.Windows.Forms.Panel PNL_TAB_Hinten;
    private System.Windows.Forms.Panel PNL_TAB_Vorne;
    private System.Windows.Forms.Panel PNL_Ende_hinten;
    private System.Windows.Forms.Panel PNL_Ende_Vorne;
    private TelsaNex.CustomButton BTN_PDF;
    private TelsaNex.CustomButton BTN_Hilfe_Ende;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Panel PNL_Allgemein;
    private System.Windows.Forms.Label LBL_AllgemeinUnten;
    private System.Windows.Forms.Label LBL_AllgemeinOben;
    private TelsaNex.CustomButton BTN_Allgemein_Weiter;
    private System.Windows.Forms.Panel PNL_Hilfe;
    private TelsaNex.CustomButton BTN_Hilfe_OK;
    private System.Windows.Forms.TextBox TXT_Hilfe;
    private System.Windows.Forms.Panel PNL_Info_Hinten;
    private System.Windows.Forms.Panel PNL_Info_Vorne;
    private System.Windows.Forms.Panel PNL_Rotation_Hinten;
    private System.Windows.Forms.Panel PNL_Rotation_Vorne;
    private System.Windows.Forms.Panel PNL_Sprache_Hinten;
    private System.Windows.Forms.Panel PNL_Sprache_Vorne;
  }
}
