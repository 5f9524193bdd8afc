namespace GarreRex
{
    partial class FRM_Lokalisierung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_Lokalisierung));
            this.TAB_Daten = new System.Windows.Forms.TabControl();
            this.TAB_Allgemein = new System.Windows.Forms.TabPage();
            this.GRPBox_Connection = new System.Windows.Forms.GroupBox();
            this.LBL_CorrAge_Value = new System.Windows.Forms.Label();
            this.LBL_CorrAge_1 = new System.Windows.Forms.Label();
            this.TXT_Box_IpAddress = new System.Windows.Forms.TextBox();
            this.TXT_Box_IpPort = new System.Windows.Forms.TextBox();
            this.TXT_BoxConnection_RodLength = new System.Windows.Forms.TextBox();
            this.LBL_RodLengthValue = new System.Windows.Forms.Label();
            this.LBL_ApcValue = new System.Windows.Forms.Label();
            this.Combo_Baudrate = new System.Windows.Forms.ComboBox();
            this.Combo_comports = new System.Windows.Forms.ComboBox();
            this.LBL_Baudrate = new System.Windows.Forms.Label();
            this.LBL_Comport = new System.Windows.Forms.Label();
            this.BUT_Connect = new TelsaNex.CustomButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.LBL_SelectedRover = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.GrBox_Korrekturdaten = new System.Windows.Forms.GroupBox();
            this.ChBox_Korrekturdaten = new System.Windows.Forms.CheckBox();
            this.Icons50_50 = new System.Windows.Forms.ImageList(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.BUT_SelectRover = new TelsaNex.CustomButton();
            this.TXT_Box_Besonderheiten = new System.Windows.Forms.TextBox();
            this.LBL_Besonderheiten = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LBL_Baustelle = new System.Windows.Forms.Label();
            this.TXT_Box_Baustelle = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.BUT_Laden = new TelsaNex.CustomButton();
            this.BUT_Neu = new TelsaNex.CustomButton();
            this.BUT_Import = new TelsaNex.CustomButton();
            this.BUT_Export = new TelsaNex.CustomButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TXTbox_Map = new System.Windows.Forms.TextBox();
            this.BUT_MapLoad = new TelsaNex.CustomButton();
            this.LBL_Plan = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TXT_Box_Observer = new System.Windows.Forms.TextBox();
            this.TXT_Box_Ort = new System.Windows.Forms.TextBox();
            this.TXT_Box_Datum = new System.Windows.Forms.TextBox();
            this.TXT_Box_NameBasisPosition = new System.Windows.Forms.TextBox();
            this.LBL_NameBasisPosition = new System.Windows.Forms.Label();
            this.LBL_Datum = new System.Windows.Forms.Label();
            this.LBL_Ort = new System.Windows.Forms.Label();
            this.LBL_Observer = new System.Windows.Forms.Label();
            this.TAB_Rover = new System.Windows.Forms.TabPage();
            this.LBL_CorrAge_Value_2 = new System.Windows.Forms.Label();
            this.LBL_CorrAge_2 = new System.Windows.Forms.Label();
            this.LBL_Abweichung = new System.Windows.Forms.Label();
            this.LBL_Messung_APC = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.LBL_Apc = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BTN_Carlson = new TelsaNex.CustomButton();
            this.BTN_CSV = new TelsaNex.CustomButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TXT_Lat_Abweichung = new System.Windows.Forms.TextBox();
            this.TXT_Alt_Abweichung = new System.Windows.Forms.TextBox();
            this.TXT_Long_Abweichung = new System.Windows.Forms.TextBox();
            this.PNL_Fixed = new System.Windows.Forms.Panel();
            this.LBL_Rover = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TXT_Stab = new System.Windows.Forms.TextBox();
            this.LBL_Stab = new System.Windows.Forms.Label();
            this.LBL_Zeitraum = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BTN_MessungAbbrechen = new TelsaNex.CustomButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PNL_Messung = new System.Windows.Forms.Panel();
            this.LBL_Messung = new System.Windows.Forms.Label();
            this.progMessungNew = new GarreRex.NewProgressBar();
            this.LBL_NMEA = new System.Windows.Forms.Label();
            this.TXT_Alt_Standard = new System.Windows.Forms.TextBox();
            this.LST_Punkte = new System.Windows.Forms.ListBox();
            this.TXT_Long_Standard = new System.Windows.Forms.TextBox();
            this.TXT_Lat_Standard = new System.Windows.Forms.TextBox();
            this.LBL_Alt = new System.Windows.Forms.Label();
            this.LBL_Long = new System.Windows.Forms.Label();
            this.LBL_Lat = new System.Windows.Forms.Label();
            this.TXT_Alt = new System.Windows.Forms.TextBox();
            this.TXT_Lat = new System.Windows.Forms.TextBox();
            this.TXT_Long = new System.Windows.Forms.TextBox();
            this.CBO_Messzeit = new System.Windows.Forms.ComboBox();
            this.GRP_PunkteManuell = new System.Windows.Forms.GroupBox();
            this.BTN_Punkt_Aendern = new TelsaNex.CustomButton();
            this.LBL_Punkt_Ueberschrift = new System.Windows.Forms.Label();
            this.LBL_Manuell_Hoch = new System.Windows.Forms.Label();
            this.TXT_Manuell_Hoch = new System.Windows.Forms.TextBox();
            this.LBL_Manuell_Rechts = new System.Windows.Forms.Label();
            this.TXT_Manuell_Rechts = new System.Windows.Forms.TextBox();
            this.BTN_Punkt_manuell = new TelsaNex.CustomButton();
            this.TXT_Manuell_Name = new System.Windows.Forms.TextBox();
            this.LBL_Manuell_Hoehe = new System.Windows.Forms.Label();
            this.TXT_Manuell_Hoehe = new System.Windows.Forms.TextBox();
            this.LBL_Manuell_Name = new System.Windows.Forms.Label();
            this.PNL_Punkt_Aendern = new System.Windows.Forms.Panel();
            this.BTN_Punkt_Abbruch = new TelsaNex.CustomButton();
            this.BTN_Punkt_OK = new TelsaNex.CustomButton();
            this.BUT_ConnectionRetry = new TelsaNex.CustomButton();
            this.TAB_Karte = new System.Windows.Forms.TabPage();
            this.PNL_Karte = new System.Windows.Forms.Panel();
            this.PNL_RoverTemp = new System.Windows.Forms.Panel();
            this.LST_RoverTemp = new System.Windows.Forms.ListBox();
            this.PNL_Entfernung = new System.Windows.Forms.Panel();
            this.LBL_Rechtswert = new System.Windows.Forms.Label();
            this.LBL_Hochwert = new System.Windows.Forms.Label();
            this.LBL_Entfernung = new System.Windows.Forms.Label();
            this.LBL_KeineKoordinaten = new System.Windows.Forms.Label();
            this.PNL_Rover_Positionieren = new System.Windows.Forms.Panel();
            this.LBL_Plan_Plan = new System.Windows.Forms.Label();
            this.PNL_Karte_Status = new System.Windows.Forms.Panel();
            this.LBL_Plan_Rover = new System.Windows.Forms.Label();
            this.PNL_Fixed_Karte = new System.Windows.Forms.Panel();
            this.LST_Punkte_Karte = new System.Windows.Forms.ListBox();
            this.vdBaseControl1 = new VectorDraw.Professional.Control.VectorDrawBaseControl();
            this.TAB_Berechnung = new System.Windows.Forms.TabPage();
            this.LBL_StandardAbweichung_Hoehe = new System.Windows.Forms.Label();
            this.LBL_Berechnung_Hoehe = new System.Windows.Forms.Label();
            this.LBL_Berechnung_Rotation = new System.Windows.Forms.Label();
            this.LBL_Berechnung_Lage = new System.Windows.Forms.Label();
            this.LBL_RotationValue = new System.Windows.Forms.Label();
            this.LBL_StandardAbweichung_Lage = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.GB_Massstab = new System.Windows.Forms.GroupBox();
            this.RB_MassstabAnpassen = new System.Windows.Forms.RadioButton();
            this.RB_MassstabGleich1Setzen = new System.Windows.Forms.RadioButton();
            this.titlePointControl1 = new GarreRex.TitlePointControl();
            this.GB_Hoehenbezug = new System.Windows.Forms.GroupBox();
            this.RB_Gemittelt = new System.Windows.Forms.RadioButton();
            this.RB_Flaeche = new System.Windows.Forms.RadioButton();
            this.pointItemControl1 = new GarreRex.PointItemControl();
            this.pointItemControl2 = new GarreRex.PointItemControl();
            this.PNL_Unten = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.PNL_Karte_Buttons = new System.Windows.Forms.Panel();
            this.PNL_Karte_Buttons_Zoom = new System.Windows.Forms.Panel();
            this.BTN_Lokalisierung_speichern = new TelsaNex.CustomButton();
            this.BUT_Protocol = new TelsaNex.CustomButton();
            this.BTN_Messdaten_Laden = new TelsaNex.CustomButton();
            this.PNL_Messdaten = new System.Windows.Forms.Panel();
            this.LBL_Messdaten = new System.Windows.Forms.Label();
            this.timerMesszeitraum = new System.Windows.Forms.Timer(this.components);
            this.LBL_Ueberschrift = new System.Windows.Forms.Label();
            this.lblEmpty = new System.Windows.Forms.Label();
            this.timerKarte = new System.Windows.Forms.Timer(this.components);
            this.BTN_Version = new TelsaNex.CustomButton();
            this.BTN_Hilfe = new TelsaNex.CustomButton();
            this.PIC_Sprache = new System.Windows.Forms.PictureBox();
            this.PNL_Korrekturdaten_Signal = new System.Windows.Forms.Panel();
            this.BTN_Punkt_Messen_Oben = new TelsaNex.CustomButton();
            this.PIC_OBMENO = new System.Windows.Forms.PictureBox();
            this.BUT_Test = new TelsaNex.CustomButton();
            this.BTN_Korrekturdaten_Setup = new TelsaNex.CustomButton();
            this.BTN_RoverTempLoeschen_Cancel = new TelsaNex.CustomButton();
            this.BTN_RoverTempLoeschen_Loeschen = new TelsaNex.CustomButton();
            this.BTN_Rover_Hoch = new TelsaNex.CustomButton();
            this.BTN_Rover_Fix = new TelsaNex.CustomButton();
            this.BTN_Rover_Runter = new TelsaNex.CustomButton();
            this.BTN_Ueberdeckung = new TelsaNex.CustomButton();
            this.BTN_Layer = new TelsaNex.CustomButton();
            this.BTN_Schraffur = new TelsaNex.CustomButton();
            this.BTN_RubberBand = new TelsaNex.CustomButton();
            this.BTN_Center_Punkt = new TelsaNex.CustomButton();
            this.BTN_Zoom_In = new TelsaNex.CustomButton();
            this.BTN_Pan = new TelsaNex.CustomButton();
            this.BTN_Zoom_Out = new TelsaNex.CustomButton();
            this.BTN_Center_Rover = new TelsaNex.CustomButton();
            this.BTN_Karte_laden = new TelsaNex.CustomButton();
            this.BTN_Ende = new TelsaNex.CustomButton();
            this.TAB_Daten.SuspendLayout();
            this.TAB_Allgemein.SuspendLayout();
            this.GRPBox_Connection.SuspendLayout();
            this.GrBox_Korrekturdaten.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.TAB_Rover.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PNL_Fixed.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.PNL_Messung.SuspendLayout();
            this.GRP_PunkteManuell.SuspendLayout();
            this.PNL_Punkt_Aendern.SuspendLayout();
            this.TAB_Karte.SuspendLayout();
            this.PNL_Karte.SuspendLayout();
            this.PNL_RoverTemp.SuspendLayout();
            this.PNL_Entfernung.SuspendLayout();
            this.PNL_Rover_Positionieren.SuspendLayout();
            this.TAB_Berechnung.SuspendLayout();
            this.panel7.SuspendLayout();
            this.GB_Massstab.SuspendLayout();
            this.GB_Hoehenbezug.SuspendLayout();
            this.PNL_Unten.SuspendLayout();
            this.PNL_Karte_Buttons.SuspendLayout();
            this.PNL_Karte_Buttons_Zoom.SuspendLayout();
            this.PNL_Messdaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Sprache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO)).BeginInit();
            this.SuspendLayout();
            // 
            // TAB_Daten
            // 
            this.TAB_Daten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TAB_Daten.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.TAB_Daten.Controls.Add(this.TAB_Allgemein);
            this.TAB_Daten.Controls.Add(this.TAB_Rover);
            this.TAB_Daten.Controls.Add(this.TAB_Karte);
            this.TAB_Daten.Controls.Add(this.TAB_Berechnung);
            this.TAB_Daten.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TAB_Daten.ItemSize = new System.Drawing.Size(240, 50);
            this.TAB_Daten.Location = new System.Drawing.Point(3, 75);
            this.TAB_Daten.Multiline = true;
            this.TAB_Daten.Name = "TAB_Daten";
            this.TAB_Daten.SelectedIndex = 0;
            this.TAB_Daten.Size = new System.Drawing.Size(1434, 747);
            this.TAB_Daten.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TAB_Daten.TabIndex = 0;
            this.TAB_Daten.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TAB_Daten_Selecting);
            // 
            // TAB_Allgemein
            // 
            this.TAB_Allgemein.Controls.Add(this.GRPBox_Connection);
            this.TAB_Allgemein.Controls.Add(this.TXT_Box_Besonderheiten);
            this.TAB_Allgemein.Controls.Add(this.LBL_Besonderheiten);
            this.TAB_Allgemein.Controls.Add(this.panel1);
            this.TAB_Allgemein.Controls.Add(this.panel2);
            this.TAB_Allgemein.Controls.Add(this.panel3);
            this.TAB_Allgemein.Location = new System.Drawing.Point(4, 54);
            this.TAB_Allgemein.Name = "TAB_Allgemein";
            this.TAB_Allgemein.Size = new System.Drawing.Size(1426, 689);
            this.TAB_Allgemein.TabIndex = 5;
            this.TAB_Allgemein.Text = "Allgemein";
            this.TAB_Allgemein.UseVisualStyleBackColor = true;
            // 
            // GRPBox_Connection
            // 
            this.GRPBox_Connection.BackColor = System.Drawing.SystemColors.ControlLight;
            this.GRPBox_Connection.Controls.Add(this.LBL_CorrAge_Value);
            this.GRPBox_Connection.Controls.Add(this.LBL_CorrAge_1);
            this.GRPBox_Connection.Controls.Add(this.TXT_Box_IpAddress);
            this.GRPBox_Connection.Controls.Add(this.TXT_Box_IpPort);
            this.GRPBox_Connection.Controls.Add(this.TXT_BoxConnection_RodLength);
            this.GRPBox_Connection.Controls.Add(this.LBL_RodLengthValue);
            this.GRPBox_Connection.Controls.Add(this.LBL_ApcValue);
            this.GRPBox_Connection.Controls.Add(this.Combo_Baudrate);
            this.GRPBox_Connection.Controls.Add(this.Combo_comports);
            this.GRPBox_Connection.Controls.Add(this.LBL_Baudrate);
            this.GRPBox_Connection.Controls.Add(this.LBL_Comport);
            this.GRPBox_Connection.Controls.Add(this.BUT_Connect);
            this.GRPBox_Connection.Controls.Add(this.BUT_Test);
            this.GRPBox_Connection.Controls.Add(this.LBL_SelectedRover);
            this.GRPBox_Connection.Controls.Add(this.label13);
            this.GRPBox_Connection.Controls.Add(this.label14);
            this.GRPBox_Connection.Controls.Add(this.label15);
            this.GRPBox_Connection.Controls.Add(this.GrBox_Korrekturdaten);
            this.GRPBox_Connection.Controls.Add(this.label16);
            this.GRPBox_Connection.Controls.Add(this.BUT_SelectRover);
            this.GRPBox_Connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRPBox_Connection.Location = new System.Drawing.Point(553, 452);
            this.GRPBox_Connection.Name = "GRPBox_Connection";
            this.GRPBox_Connection.Size = new System.Drawing.Size(880, 269);
            this.GRPBox_Connection.TabIndex = 87;
            this.GRPBox_Connection.TabStop = false;
            // 
            // LBL_CorrAge_Value
            // 
            this.LBL_CorrAge_Value.AutoSize = true;
            this.LBL_CorrAge_Value.Location = new System.Drawing.Point(270, 116);
            this.LBL_CorrAge_Value.Name = "LBL_CorrAge_Value";
            this.LBL_CorrAge_Value.Size = new System.Drawing.Size(0, 29);
            this.LBL_CorrAge_Value.TabIndex = 106;
            // 
            // LBL_CorrAge_1
            // 
            this.LBL_CorrAge_1.AutoSize = true;
            this.LBL_CorrAge_1.Location = new System.Drawing.Point(37, 116);
            this.LBL_CorrAge_1.Name = "LBL_CorrAge_1";
            this.LBL_CorrAge_1.Size = new System.Drawing.Size(227, 29);
            this.LBL_CorrAge_1.TabIndex = 105;
            this.LBL_CorrAge_1.Text = "KorrekturdatenAlter:";
            // 
            // TXT_Box_IpAddress
            // 
            this.TXT_Box_IpAddress.Location = new System.Drawing.Point(573, 84);
            this.TXT_Box_IpAddress.Name = "TXT_Box_IpAddress";
            this.TXT_Box_IpAddress.Size = new System.Drawing.Size(170, 35);
            this.TXT_Box_IpAddress.TabIndex = 104;
            // 
            // TXT_Box_IpPort
            // 
            this.TXT_Box_IpPort.Location = new System.Drawing.Point(573, 137);
            this.TXT_Box_IpPort.Name = "TXT_Box_IpPort";
            this.TXT_Box_IpPort.Size = new System.Drawing.Size(138, 35);
            this.TXT_Box_IpPort.TabIndex = 103;
            // 
            // TXT_BoxConnection_RodLength
            // 
            this.TXT_BoxConnection_RodLength.Location = new System.Drawing.Point(570, 8);
            this.TXT_BoxConnection_RodLength.Name = "TXT_BoxConnection_RodLength";
            this.TXT_BoxConnection_RodLength.Size = new System.Drawing.Size(100, 35);
            this.TXT_BoxConnection_RodLength.TabIndex = 102;
            this.TXT_BoxConnection_RodLength.Click += new System.EventHandler(this.TXT_RodLength_Click);
            // 
            // LBL_RodLengthValue
            // 
            this.LBL_RodLengthValue.AutoSize = true;
            this.LBL_RodLengthValue.Location = new System.Drawing.Point(528, 20);
            this.LBL_RodLengthValue.Name = "LBL_RodLengthValue";
            this.LBL_RodLengthValue.Size = new System.Drawing.Size(0, 29);
            this.LBL_RodLengthValue.TabIndex = 101;
            // 
            // LBL_ApcValue
            // 
            this.LBL_ApcValue.AutoSize = true;
            this.LBL_ApcValue.Location = new System.Drawing.Point(568, 46);
            this.LBL_ApcValue.Name = "LBL_ApcValue";
            this.LBL_ApcValue.Size = new System.Drawing.Size(71, 29);
            this.LBL_ApcValue.TabIndex = 100;
            this.LBL_ApcValue.Text = "0.006";
            this.LBL_ApcValue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Combo_Baudrate
            // 
            this.Combo_Baudrate.FormattingEnabled = true;
            this.Combo_Baudrate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.Combo_Baudrate.Location = new System.Drawing.Point(573, 135);
            this.Combo_Baudrate.Name = "Combo_Baudrate";
            this.Combo_Baudrate.Size = new System.Drawing.Size(138, 37);
            this.Combo_Baudrate.TabIndex = 99;
            this.Combo_Baudrate.SelectedIndexChanged += new System.EventHandler(this.Combo_Baudrate_SelectedIndexChanged);
            // 
            // Combo_comports
            // 
            this.Combo_comports.FormattingEnabled = true;
            this.Combo_comports.Location = new System.Drawing.Point(573, 82);
            this.Combo_comports.Name = "Combo_comports";
            this.Combo_comports.Size = new System.Drawing.Size(250, 37);
            this.Combo_comports.TabIndex = 98;
            this.Combo_comports.SelectedIndexChanged += new System.EventHandler(this.Combo_comports_SelectedIndexChanged);
            // 
            // LBL_Baudrate
            // 
            this.LBL_Baudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Baudrate.Location = new System.Drawing.Point(398, 137);
            this.LBL_Baudrate.Name = "LBL_Baudrate";
            this.LBL_Baudrate.Size = new System.Drawing.Size(143, 29);
            this.LBL_Baudrate.TabIndex = 97;
            this.LBL_Baudrate.Text = "BaudRate";
            this.LBL_Baudrate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_Comport
            // 
            this.LBL_Comport.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Comport.Location = new System.Drawing.Point(394, 85);
            this.LBL_Comport.Name = "LBL_Comport";
            this.LBL_Comport.Size = new System.Drawing.Size(147, 29);
            this.LBL_Comport.TabIndex = 96;
            this.LBL_Comport.Text = "COM Port";
            this.LBL_Comport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BUT_Connect
            // 
            this.BUT_Connect.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Connect.ActiveBackgroundImage = null;
            this.BUT_Connect.ActiveImageIndex = -1;
            this.BUT_Connect.ActiveText = "";
            this.BUT_Connect.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Connect.BorderColor = System.Drawing.Color.Black;
            this.BUT_Connect.BorderWidth = 2;
            this.BUT_Connect.CornerRadius = 16;
            this.BUT_Connect.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_Connect.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_Connect.DisableImage = true;
            this.BUT_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_Connect.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Connect.Location = new System.Drawing.Point(499, 202);
            this.BUT_Connect.MarkerColor = System.Drawing.Color.PowderBlue;
            this.BUT_Connect.Name = "BUT_Connect";
            this.BUT_Connect.RoundCorners = TelsaNex.Corners.All;
            this.BUT_Connect.Size = new System.Drawing.Size(153, 47);
            this.BUT_Connect.TabIndex = 95;
            this.BUT_Connect.Text = "Verbinden";
            this.BUT_Connect.Translate = false;
            this.BUT_Connect.UseVisualStyleBackColor = true;
            this.BUT_Connect.Click += new System.EventHandler(this.BUT_Connect_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Green_Orb.png");
            this.imageList1.Images.SetKeyName(1, "Red_Orb.png");
            // 
            // LBL_SelectedRover
            // 
            this.LBL_SelectedRover.AutoSize = true;
            this.LBL_SelectedRover.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_SelectedRover.ForeColor = System.Drawing.Color.Navy;
            this.LBL_SelectedRover.Location = new System.Drawing.Point(142, 36);
            this.LBL_SelectedRover.Name = "LBL_SelectedRover";
            this.LBL_SelectedRover.Size = new System.Drawing.Size(76, 29);
            this.LBL_SelectedRover.TabIndex = 93;
            this.LBL_SelectedRover.Text = "None";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(687, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 29);
            this.label13.TabIndex = 92;
            this.label13.Text = "m";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(308, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(177, 29);
            this.label14.TabIndex = 90;
            this.label14.Text = "APC";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(687, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 29);
            this.label15.TabIndex = 89;
            this.label15.Text = "m";
            // 
            // GrBox_Korrekturdaten
            // 
            this.GrBox_Korrekturdaten.BackColor = System.Drawing.SystemColors.Control;
            this.GrBox_Korrekturdaten.Controls.Add(this.ChBox_Korrekturdaten);
            this.GrBox_Korrekturdaten.Controls.Add(this.BTN_Korrekturdaten_Setup);
            this.GrBox_Korrekturdaten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GrBox_Korrekturdaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrBox_Korrekturdaten.Location = new System.Drawing.Point(28, 160);
            this.GrBox_Korrekturdaten.Name = "GrBox_Korrekturdaten";
            this.GrBox_Korrekturdaten.Size = new System.Drawing.Size(323, 91);
            this.GrBox_Korrekturdaten.TabIndex = 86;
            this.GrBox_Korrekturdaten.TabStop = false;
            this.GrBox_Korrekturdaten.Text = "Korrekturdatendienst";
            // 
            // ChBox_Korrekturdaten
            // 
            this.ChBox_Korrekturdaten.AutoSize = true;
            this.ChBox_Korrekturdaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChBox_Korrekturdaten.Location = new System.Drawing.Point(16, 50);
            this.ChBox_Korrekturdaten.Name = "ChBox_Korrekturdaten";
            this.ChBox_Korrekturdaten.Size = new System.Drawing.Size(58, 33);
            this.ChBox_Korrekturdaten.TabIndex = 84;
            this.ChBox_Korrekturdaten.Text = "off";
            this.ChBox_Korrekturdaten.UseVisualStyleBackColor = true;
            this.ChBox_Korrekturdaten.CheckedChanged += new System.EventHandler(this.ChBox_Korrekturdaten_CheckedChanged_1);
            // 
            // Icons50_50
            // 
            this.Icons50_50.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Icons50_50.ImageStream")));
            this.Icons50_50.TransparentColor = System.Drawing.Color.Transparent;
            this.Icons50_50.Images.SetKeyName(0, "pan.png");
            this.Icons50_50.Images.SetKeyName(1, "zentrieren.png");
            this.Icons50_50.Images.SetKeyName(2, "ZoomIn.png");
            this.Icons50_50.Images.SetKeyName(3, "ZoomOut.png");
            this.Icons50_50.Images.SetKeyName(4, "zentrierenRover.png");
            this.Icons50_50.Images.SetKeyName(5, "Rover_Fix.png");
            this.Icons50_50.Images.SetKeyName(6, "Rover Loeschen.png");
            this.Icons50_50.Images.SetKeyName(7, "Rover_Runter.png");
            this.Icons50_50.Images.SetKeyName(8, "Kompass.png");
            this.Icons50_50.Images.SetKeyName(9, "RubberBand.png");
            this.Icons50_50.Images.SetKeyName(10, "RubberBand1.png");
            this.Icons50_50.Images.SetKeyName(11, "Hilfe.png");
            this.Icons50_50.Images.SetKeyName(12, "Green_Orb.png");
            this.Icons50_50.Images.SetKeyName(13, "map.png");
            this.Icons50_50.Images.SetKeyName(14, "Schraffur.png");
            this.Icons50_50.Images.SetKeyName(15, "Settings.png");
            this.Icons50_50.Images.SetKeyName(16, "Layer.png");
            this.Icons50_50.Images.SetKeyName(17, "Trash.png");
            this.Icons50_50.Images.SetKeyName(18, "Cancel.png");
            this.Icons50_50.Images.SetKeyName(19, "Version.png");
            this.Icons50_50.Images.SetKeyName(20, "Abdeckung.png");
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(364, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(177, 29);
            this.label16.TabIndex = 87;
            this.label16.Text = "Stablänge";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BUT_SelectRover
            // 
            this.BUT_SelectRover.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_SelectRover.ActiveBackgroundImage = null;
            this.BUT_SelectRover.ActiveImageIndex = -1;
            this.BUT_SelectRover.ActiveText = "";
            this.BUT_SelectRover.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_SelectRover.BorderColor = System.Drawing.Color.Black;
            this.BUT_SelectRover.CornerRadius = 16;
            this.BUT_SelectRover.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_SelectRover.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_SelectRover.DisableImage = true;
            this.BUT_SelectRover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_SelectRover.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_SelectRover.Location = new System.Drawing.Point(18, 20);
            this.BUT_SelectRover.MarkerColor = System.Drawing.Color.PowderBlue;
            this.BUT_SelectRover.Name = "BUT_SelectRover";
            this.BUT_SelectRover.RoundCorners = TelsaNex.Corners.All;
            this.BUT_SelectRover.Size = new System.Drawing.Size(112, 61);
            this.BUT_SelectRover.TabIndex = 13;
            this.BUT_SelectRover.Text = "Rover";
            this.BUT_SelectRover.Translate = false;
            this.BUT_SelectRover.UseVisualStyleBackColor = true;
            this.BUT_SelectRover.Click += new System.EventHandler(this.BUT_SelectRover_Click);
            // 
            // TXT_Box_Besonderheiten
            // 
            this.TXT_Box_Besonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Box_Besonderheiten.Location = new System.Drawing.Point(38, 452);
            this.TXT_Box_Besonderheiten.Multiline = true;
            this.TXT_Box_Besonderheiten.Name = "TXT_Box_Besonderheiten";
            this.TXT_Box_Besonderheiten.Size = new System.Drawing.Size(472, 241);
            this.TXT_Box_Besonderheiten.TabIndex = 4;
            this.TXT_Box_Besonderheiten.Click += new System.EventHandler(this.GeneralInfo_Click);
            // 
            // LBL_Besonderheiten
            // 
            this.LBL_Besonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Besonderheiten.Location = new System.Drawing.Point(37, 425);
            this.LBL_Besonderheiten.Name = "LBL_Besonderheiten";
            this.LBL_Besonderheiten.Size = new System.Drawing.Size(177, 25);
            this.LBL_Besonderheiten.TabIndex = 3;
            this.LBL_Besonderheiten.Text = "Besonderheiten";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.LBL_Baustelle);
            this.panel1.Controls.Add(this.TXT_Box_Baustelle);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Location = new System.Drawing.Point(38, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1382, 87);
            this.panel1.TabIndex = 19;
            // 
            // LBL_Baustelle
            // 
            this.LBL_Baustelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Baustelle.Location = new System.Drawing.Point(2, 25);
            this.LBL_Baustelle.Name = "LBL_Baustelle";
            this.LBL_Baustelle.Size = new System.Drawing.Size(166, 25);
            this.LBL_Baustelle.TabIndex = 10;
            this.LBL_Baustelle.Text = "Baustelle";
            this.LBL_Baustelle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXT_Box_Baustelle
            // 
            this.TXT_Box_Baustelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Box_Baustelle.Location = new System.Drawing.Point(249, 21);
            this.TXT_Box_Baustelle.Name = "TXT_Box_Baustelle";
            this.TXT_Box_Baustelle.ReadOnly = true;
            this.TXT_Box_Baustelle.Size = new System.Drawing.Size(332, 29);
            this.TXT_Box_Baustelle.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(584, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 37);
            this.label8.TabIndex = 7;
            this.label8.Text = "*";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableLayoutPanel2.Controls.Add(this.BUT_Laden, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.BUT_Neu, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.BUT_Import, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.BUT_Export, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(658, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(706, 69);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // BUT_Laden
            // 
            this.BUT_Laden.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Laden.ActiveBackgroundImage = null;
            this.BUT_Laden.ActiveImageIndex = -1;
            this.BUT_Laden.ActiveText = "";
            this.BUT_Laden.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Laden.BorderColor = System.Drawing.Color.Black;
            this.BUT_Laden.CornerRadius = 16;
            this.BUT_Laden.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_Laden.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_Laden.DisableImage = true;
            this.BUT_Laden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_Laden.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Laden.Location = new System.Drawing.Point(3, 3);
            this.BUT_Laden.MarkerColor = System.Drawing.Color.PowderBlue;
            this.BUT_Laden.Name = "BUT_Laden";
            this.BUT_Laden.RoundCorners = TelsaNex.Corners.All;
            this.BUT_Laden.Size = new System.Drawing.Size(148, 60);
            this.BUT_Laden.TabIndex = 12;
            this.BUT_Laden.Text = "Laden";
            this.BUT_Laden.Translate = false;
            this.BUT_Laden.UseVisualStyleBackColor = true;
            this.BUT_Laden.Click += new System.EventHandler(this.BUT_Laden_Click);
            // 
            // BUT_Neu
            // 
            this.BUT_Neu.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Neu.ActiveBackgroundImage = null;
            this.BUT_Neu.ActiveImageIndex = -1;
            this.BUT_Neu.ActiveText = "";
            this.BUT_Neu.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Neu.BorderColor = System.Drawing.Color.Black;
            this.BUT_Neu.CornerRadius = 16;
            this.BUT_Neu.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_Neu.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_Neu.DisableImage = true;
            this.BUT_Neu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_Neu.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Neu.Location = new System.Drawing.Point(182, 3);
            this.BUT_Neu.MarkerColor = System.Drawing.Color.PowderBlue;
            this.BUT_Neu.Name = "BUT_Neu";
            this.BUT_Neu.RoundCorners = TelsaNex.Corners.All;
            this.BUT_Neu.Size = new System.Drawing.Size(148, 60);
            this.BUT_Neu.TabIndex = 13;
            this.BUT_Neu.Text = "Neu";
            this.BUT_Neu.Translate = false;
            this.BUT_Neu.UseVisualStyleBackColor = true;
            this.BUT_Neu.Click += new System.EventHandler(this.BUT_Neu_Click);
            // 
            // BUT_Import
            // 
            this.BUT_Import.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Import.ActiveBackgroundImage = null;
            this.BUT_Import.ActiveImageIndex = -1;
            this.BUT_Import.ActiveText = "";
            this.BUT_Import.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Import.BorderColor = System.Drawing.Color.Black;
            this.BUT_Import.CornerRadius = 16;
            this.BUT_Import.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_Import.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_Import.DisableImage = true;
            this.BUT_Import.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_Import.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Import.Location = new System.Drawing.Point(356, 3);
            this.BUT_Import.MarkerColor = System.Drawing.Color.PowderBlue;
            this.BUT_Import.Name = "BUT_Import";
            this.BUT_Import.RoundCorners = TelsaNex.Corners.All;
            this.BUT_Import.Size = new System.Drawing.Size(148, 60);
            this.BUT_Import.TabIndex = 8;
            this.BUT_Import.Text = "Import";
            this.BUT_Import.Translate = false;
            this.BUT_Import.UseVisualStyleBackColor = true;
            this.BUT_Import.Click += new System.EventHandler(this.BUT_Import_Click);
            // 
            // BUT_Export
            // 
            this.BUT_Export.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Export.ActiveBackgroundImage = null;
            this.BUT_Export.ActiveImageIndex = -1;
            this.BUT_Export.ActiveText = "";
            this.BUT_Export.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Export.BorderColor = System.Drawing.Color.Black;
            this.BUT_Export.CornerRadius = 16;
            this.BUT_Export.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_Export.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_Export.DisableImage = true;
            this.BUT_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_Export.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Export.Location = new System.Drawing.Point(541, 3);
            this.BUT_Export.MarkerColor = System.Drawing.Color.Red;
            this.BUT_Export.Name = "BUT_Export";
            this.BUT_Export.RoundCorners = TelsaNex.Corners.All;
            this.BUT_Export.Size = new System.Drawing.Size(148, 60);
            this.BUT_Export.TabIndex = 9;
            this.BUT_Export.Text = "Export";
            this.BUT_Export.Translate = false;
            this.BUT_Export.UseVisualStyleBackColor = true;
            this.BUT_Export.Click += new System.EventHandler(this.BUT_Export_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.TXTbox_Map);
            this.panel2.Controls.Add(this.BUT_MapLoad);
            this.panel2.Controls.Add(this.LBL_Plan);
            this.panel2.Location = new System.Drawing.Point(38, 95);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1382, 95);
            this.panel2.TabIndex = 20;
            // 
            // TXTbox_Map
            // 
            this.TXTbox_Map.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTbox_Map.Location = new System.Drawing.Point(249, 33);
            this.TXTbox_Map.Name = "TXTbox_Map";
            this.TXTbox_Map.ReadOnly = true;
            this.TXTbox_Map.Size = new System.Drawing.Size(364, 29);
            this.TXTbox_Map.TabIndex = 18;
            // 
            // BUT_MapLoad
            // 
            this.BUT_MapLoad.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_MapLoad.ActiveBackgroundImage = null;
            this.BUT_MapLoad.ActiveImageIndex = -1;
            this.BUT_MapLoad.ActiveText = "";
            this.BUT_MapLoad.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_MapLoad.BorderColor = System.Drawing.Color.Black;
            this.BUT_MapLoad.CornerRadius = 16;
            this.BUT_MapLoad.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_MapLoad.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_MapLoad.DisableImage = true;
            this.BUT_MapLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_MapLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_MapLoad.Location = new System.Drawing.Point(658, 16);
            this.BUT_MapLoad.MarkerColor = System.Drawing.Color.PowderBlue;
            this.BUT_MapLoad.Name = "BUT_MapLoad";
            this.BUT_MapLoad.RoundCorners = TelsaNex.Corners.All;
            this.BUT_MapLoad.Size = new System.Drawing.Size(148, 60);
            this.BUT_MapLoad.TabIndex = 16;
            this.BUT_MapLoad.Text = "Laden";
            this.BUT_MapLoad.Translate = false;
            this.BUT_MapLoad.UseVisualStyleBackColor = true;
            this.BUT_MapLoad.Click += new System.EventHandler(this.BUT_MapLoad_Click);
            // 
            // LBL_Plan
            // 
            this.LBL_Plan.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Plan.Location = new System.Drawing.Point(3, 33);
            this.LBL_Plan.Name = "LBL_Plan";
            this.LBL_Plan.Size = new System.Drawing.Size(199, 25);
            this.LBL_Plan.TabIndex = 15;
            this.LBL_Plan.Text = "Plan";
            // 
            // panel3
            // 
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Location = new System.Drawing.Point(38, 196);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1382, 211);
            this.panel3.TabIndex = 21;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            this.tableLayoutPanel1.Controls.Add(this.TXT_Box_Observer, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TXT_Box_Ort, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.TXT_Box_Datum, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TXT_Box_NameBasisPosition, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.LBL_NameBasisPosition, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LBL_Datum, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LBL_Ort, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.LBL_Observer, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(582, 191);
            this.tableLayoutPanel1.TabIndex = 1;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // TXT_Box_Observer
            // 
            this.TXT_Box_Observer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TXT_Box_Observer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Box_Observer.Location = new System.Drawing.Point(247, 159);
            this.TXT_Box_Observer.Name = "TXT_Box_Observer";
            this.TXT_Box_Observer.Size = new System.Drawing.Size(332, 29);
            this.TXT_Box_Observer.TabIndex = 12;
            this.TXT_Box_Observer.Click += new System.EventHandler(this.GeneralInfo_Click);
            // 
            // TXT_Box_Ort
            // 
            this.TXT_Box_Ort.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TXT_Box_Ort.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Box_Ort.Location = new System.Drawing.Point(247, 109);
            this.TXT_Box_Ort.Name = "TXT_Box_Ort";
            this.TXT_Box_Ort.Size = new System.Drawing.Size(332, 29);
            this.TXT_Box_Ort.TabIndex = 11;
            this.TXT_Box_Ort.Click += new System.EventHandler(this.GeneralInfo_Click);
            // 
            // TXT_Box_Datum
            // 
            this.TXT_Box_Datum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TXT_Box_Datum.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Box_Datum.Location = new System.Drawing.Point(247, 62);
            this.TXT_Box_Datum.Name = "TXT_Box_Datum";
            this.TXT_Box_Datum.Size = new System.Drawing.Size(332, 29);
            this.TXT_Box_Datum.TabIndex = 10;
            // 
            // TXT_Box_NameBasisPosition
            // 
            this.TXT_Box_NameBasisPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TXT_Box_NameBasisPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Box_NameBasisPosition.Location = new System.Drawing.Point(247, 15);
            this.TXT_Box_NameBasisPosition.Name = "TXT_Box_NameBasisPosition";
            this.TXT_Box_NameBasisPosition.Size = new System.Drawing.Size(332, 29);
            this.TXT_Box_NameBasisPosition.TabIndex = 3;
            this.TXT_Box_NameBasisPosition.Click += new System.EventHandler(this.GeneralInfo_Click);
            // 
            // LBL_NameBasisPosition
            // 
            this.LBL_NameBasisPosition.AutoSize = true;
            this.LBL_NameBasisPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LBL_NameBasisPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_NameBasisPosition.Location = new System.Drawing.Point(3, 22);
            this.LBL_NameBasisPosition.Name = "LBL_NameBasisPosition";
            this.LBL_NameBasisPosition.Size = new System.Drawing.Size(238, 25);
            this.LBL_NameBasisPosition.TabIndex = 2;
            this.LBL_NameBasisPosition.Text = "Name Basis-Position";
            // 
            // LBL_Datum
            // 
            this.LBL_Datum.AutoSize = true;
            this.LBL_Datum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LBL_Datum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Datum.Location = new System.Drawing.Point(3, 69);
            this.LBL_Datum.Name = "LBL_Datum";
            this.LBL_Datum.Size = new System.Drawing.Size(238, 25);
            this.LBL_Datum.TabIndex = 4;
            this.LBL_Datum.Text = "Datum";
            // 
            // LBL_Ort
            // 
            this.LBL_Ort.AutoSize = true;
            this.LBL_Ort.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LBL_Ort.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Ort.Location = new System.Drawing.Point(3, 116);
            this.LBL_Ort.Name = "LBL_Ort";
            this.LBL_Ort.Size = new System.Drawing.Size(238, 25);
            this.LBL_Ort.TabIndex = 5;
            this.LBL_Ort.Text = "Ort";
            // 
            // LBL_Observer
            // 
            this.LBL_Observer.AutoSize = true;
            this.LBL_Observer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LBL_Observer.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Observer.Location = new System.Drawing.Point(3, 166);
            this.LBL_Observer.Name = "LBL_Observer";
            this.LBL_Observer.Size = new System.Drawing.Size(238, 25);
            this.LBL_Observer.TabIndex = 6;
            this.LBL_Observer.Text = "Beobachter";
            // 
            // TAB_Rover
            // 
            this.TAB_Rover.Controls.Add(this.LBL_CorrAge_Value_2);
            this.TAB_Rover.Controls.Add(this.LBL_CorrAge_2);
            this.TAB_Rover.Controls.Add(this.LBL_Abweichung);
            this.TAB_Rover.Controls.Add(this.LBL_Messung_APC);
            this.TAB_Rover.Controls.Add(this.label12);
            this.TAB_Rover.Controls.Add(this.LBL_Apc);
            this.TAB_Rover.Controls.Add(this.groupBox1);
            this.TAB_Rover.Controls.Add(this.label11);
            this.TAB_Rover.Controls.Add(this.label10);
            this.TAB_Rover.Controls.Add(this.label9);
            this.TAB_Rover.Controls.Add(this.TXT_Lat_Abweichung);
            this.TAB_Rover.Controls.Add(this.TXT_Alt_Abweichung);
            this.TAB_Rover.Controls.Add(this.TXT_Long_Abweichung);
            this.TAB_Rover.Controls.Add(this.PNL_Fixed);
            this.TAB_Rover.Controls.Add(this.label1);
            this.TAB_Rover.Controls.Add(this.TXT_Stab);
            this.TAB_Rover.Controls.Add(this.LBL_Stab);
            this.TAB_Rover.Controls.Add(this.LBL_Zeitraum);
            this.TAB_Rover.Controls.Add(this.groupBox3);
            this.TAB_Rover.Controls.Add(this.CBO_Messzeit);
            this.TAB_Rover.Controls.Add(this.GRP_PunkteManuell);
            this.TAB_Rover.Controls.Add(this.BUT_ConnectionRetry);
            this.TAB_Rover.Location = new System.Drawing.Point(4, 54);
            this.TAB_Rover.Name = "TAB_Rover";
            this.TAB_Rover.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Rover.Size = new System.Drawing.Size(1426, 689);
            this.TAB_Rover.TabIndex = 3;
            this.TAB_Rover.Text = "Messung ";
            this.TAB_Rover.UseVisualStyleBackColor = true;
            this.TAB_Rover.Click += new System.EventHandler(this.TAB_Rover_Click);
            // 
            // LBL_CorrAge_Value_2
            // 
            this.LBL_CorrAge_Value_2.AutoSize = true;
            this.LBL_CorrAge_Value_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrAge_Value_2.Location = new System.Drawing.Point(715, 125);
            this.LBL_CorrAge_Value_2.Name = "LBL_CorrAge_Value_2";
            this.LBL_CorrAge_Value_2.Size = new System.Drawing.Size(0, 29);
            this.LBL_CorrAge_Value_2.TabIndex = 107;
            // 
            // LBL_CorrAge_2
            // 
            this.LBL_CorrAge_2.AutoSize = true;
            this.LBL_CorrAge_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrAge_2.Location = new System.Drawing.Point(464, 125);
            this.LBL_CorrAge_2.Name = "LBL_CorrAge_2";
            this.LBL_CorrAge_2.Size = new System.Drawing.Size(227, 29);
            this.LBL_CorrAge_2.TabIndex = 106;
            this.LBL_CorrAge_2.Text = "KorrekturdatenAlter:";
            // 
            // LBL_Abweichung
            // 
            this.LBL_Abweichung.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Abweichung.Location = new System.Drawing.Point(547, 18);
            this.LBL_Abweichung.Name = "LBL_Abweichung";
            this.LBL_Abweichung.Size = new System.Drawing.Size(202, 29);
            this.LBL_Abweichung.TabIndex = 45;
            this.LBL_Abweichung.Text = "Abweichung";
            this.LBL_Abweichung.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_Messung_APC
            // 
            this.LBL_Messung_APC.AutoSize = true;
            this.LBL_Messung_APC.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Messung_APC.Location = new System.Drawing.Point(1078, 153);
            this.LBL_Messung_APC.Name = "LBL_Messung_APC";
            this.LBL_Messung_APC.Size = new System.Drawing.Size(71, 29);
            this.LBL_Messung_APC.TabIndex = 83;
            this.LBL_Messung_APC.Text = "0.006";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1155, 145);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 37);
            this.label12.TabIndex = 82;
            this.label12.Text = "m";
            // 
            // LBL_Apc
            // 
            this.LBL_Apc.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Apc.Location = new System.Drawing.Point(874, 156);
            this.LBL_Apc.Name = "LBL_Apc";
            this.LBL_Apc.Size = new System.Drawing.Size(177, 29);
            this.LBL_Apc.TabIndex = 80;
            this.LBL_Apc.Text = "APC";
            this.LBL_Apc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BTN_Carlson);
            this.groupBox1.Controls.Add(this.BTN_CSV);
            this.groupBox1.Location = new System.Drawing.Point(869, 255);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 174);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // BTN_Carlson
            // 
            this.BTN_Carlson.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Carlson.ActiveBackgroundImage = null;
            this.BTN_Carlson.ActiveImageIndex = -1;
            this.BTN_Carlson.ActiveText = "";
            this.BTN_Carlson.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Carlson.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Carlson.BorderColor = System.Drawing.Color.Black;
            this.BTN_Carlson.CornerRadius = 32;
            this.BTN_Carlson.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Carlson.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Carlson.DisableImage = true;
            this.BTN_Carlson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Carlson.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Carlson.Location = new System.Drawing.Point(38, 104);
            this.BTN_Carlson.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Carlson.Name = "BTN_Carlson";
            this.BTN_Carlson.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Carlson.Size = new System.Drawing.Size(240, 60);
            this.BTN_Carlson.TabIndex = 39;
            this.BTN_Carlson.Text = "Import";
            this.BTN_Carlson.Translate = false;
            this.BTN_Carlson.UseVisualStyleBackColor = false;
            this.BTN_Carlson.Click += new System.EventHandler(this.BUT_Einlesen_Click);
            // 
            // BTN_CSV
            // 
            this.BTN_CSV.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_CSV.ActiveBackgroundImage = null;
            this.BTN_CSV.ActiveImageIndex = -1;
            this.BTN_CSV.ActiveText = "";
            this.BTN_CSV.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_CSV.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_CSV.BorderColor = System.Drawing.Color.Black;
            this.BTN_CSV.CornerRadius = 32;
            this.BTN_CSV.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_CSV.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_CSV.DisableImage = true;
            this.BTN_CSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_CSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_CSV.Location = new System.Drawing.Point(38, 29);
            this.BTN_CSV.MarkerColor = System.Drawing.Color.Red;
            this.BTN_CSV.Name = "BTN_CSV";
            this.BTN_CSV.RoundCorners = TelsaNex.Corners.All;
            this.BTN_CSV.Size = new System.Drawing.Size(240, 60);
            this.BTN_CSV.TabIndex = 40;
            this.BTN_CSV.Text = "Punkte einlesen";
            this.BTN_CSV.Translate = false;
            this.BTN_CSV.UseVisualStyleBackColor = false;
            this.BTN_CSV.Click += new System.EventHandler(this.BTN_CSV_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(721, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 29);
            this.label11.TabIndex = 71;
            this.label11.Text = "H";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(584, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 29);
            this.label10.TabIndex = 70;
            this.label10.Text = "B";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(447, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 29);
            this.label9.TabIndex = 69;
            this.label9.Text = "L";
            // 
            // TXT_Lat_Abweichung
            // 
            this.TXT_Lat_Abweichung.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Lat_Abweichung.Location = new System.Drawing.Point(475, 56);
            this.TXT_Lat_Abweichung.Name = "TXT_Lat_Abweichung";
            this.TXT_Lat_Abweichung.Size = new System.Drawing.Size(100, 38);
            this.TXT_Lat_Abweichung.TabIndex = 68;
            // 
            // TXT_Alt_Abweichung
            // 
            this.TXT_Alt_Abweichung.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Alt_Abweichung.Location = new System.Drawing.Point(753, 56);
            this.TXT_Alt_Abweichung.Name = "TXT_Alt_Abweichung";
            this.TXT_Alt_Abweichung.Size = new System.Drawing.Size(100, 38);
            this.TXT_Alt_Abweichung.TabIndex = 67;
            // 
            // TXT_Long_Abweichung
            // 
            this.TXT_Long_Abweichung.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Long_Abweichung.Location = new System.Drawing.Point(615, 56);
            this.TXT_Long_Abweichung.Name = "TXT_Long_Abweichung";
            this.TXT_Long_Abweichung.Size = new System.Drawing.Size(100, 38);
            this.TXT_Long_Abweichung.TabIndex = 66;
            this.TXT_Long_Abweichung.TextChanged += new System.EventHandler(this.TXT_Long_Abweichung_TextChanged);
            // 
            // PNL_Fixed
            // 
            this.PNL_Fixed.BackColor = System.Drawing.Color.Red;
            this.PNL_Fixed.Controls.Add(this.LBL_Rover);
            this.PNL_Fixed.Location = new System.Drawing.Point(37, 34);
            this.PNL_Fixed.Name = "PNL_Fixed";
            this.PNL_Fixed.Size = new System.Drawing.Size(350, 60);
            this.PNL_Fixed.TabIndex = 41;
            // 
            // LBL_Rover
            // 
            this.LBL_Rover.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Rover.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_Rover.Location = new System.Drawing.Point(3, 9);
            this.LBL_Rover.Name = "LBL_Rover";
            this.LBL_Rover.Size = new System.Drawing.Size(344, 37);
            this.LBL_Rover.TabIndex = 0;
            this.LBL_Rover.Text = "Status";
            this.LBL_Rover.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1155, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 37);
            this.label1.TabIndex = 33;
            this.label1.Text = "m";
            // 
            // TXT_Stab
            // 
            this.TXT_Stab.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Stab.Location = new System.Drawing.Point(1082, 98);
            this.TXT_Stab.Name = "TXT_Stab";
            this.TXT_Stab.Size = new System.Drawing.Size(63, 35);
            this.TXT_Stab.TabIndex = 31;
            this.TXT_Stab.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TXT_Stab.Click += new System.EventHandler(this.TXT_Stab_Click);
            // 
            // LBL_Stab
            // 
            this.LBL_Stab.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Stab.Location = new System.Drawing.Point(874, 106);
            this.LBL_Stab.Name = "LBL_Stab";
            this.LBL_Stab.Size = new System.Drawing.Size(177, 29);
            this.LBL_Stab.TabIndex = 30;
            this.LBL_Stab.Text = "Stablänge";
            this.LBL_Stab.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_Zeitraum
            // 
            this.LBL_Zeitraum.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Zeitraum.Location = new System.Drawing.Point(838, 49);
            this.LBL_Zeitraum.Name = "LBL_Zeitraum";
            this.LBL_Zeitraum.Size = new System.Drawing.Size(200, 29);
            this.LBL_Zeitraum.TabIndex = 11;
            this.LBL_Zeitraum.Text = "Messzeitraum";
            this.LBL_Zeitraum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BTN_MessungAbbrechen);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.PNL_Messung);
            this.groupBox3.Controls.Add(this.LBL_NMEA);
            this.groupBox3.Controls.Add(this.TXT_Alt_Standard);
            this.groupBox3.Controls.Add(this.LST_Punkte);
            this.groupBox3.Controls.Add(this.TXT_Long_Standard);
            this.groupBox3.Controls.Add(this.TXT_Lat_Standard);
            this.groupBox3.Controls.Add(this.LBL_Alt);
            this.groupBox3.Controls.Add(this.LBL_Long);
            this.groupBox3.Controls.Add(this.LBL_Lat);
            this.groupBox3.Controls.Add(this.TXT_Alt);
            this.groupBox3.Controls.Add(this.TXT_Lat);
            this.groupBox3.Controls.Add(this.TXT_Long);
            this.groupBox3.Location = new System.Drawing.Point(82, 227);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(785, 525);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            // 
            // BTN_MessungAbbrechen
            // 
            this.BTN_MessungAbbrechen.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_MessungAbbrechen.ActiveBackgroundImage = null;
            this.BTN_MessungAbbrechen.ActiveImageIndex = -1;
            this.BTN_MessungAbbrechen.ActiveText = "";
            this.BTN_MessungAbbrechen.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_MessungAbbrechen.BorderColor = System.Drawing.Color.Black;
            this.BTN_MessungAbbrechen.CornerRadius = 32;
            this.BTN_MessungAbbrechen.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_MessungAbbrechen.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_MessungAbbrechen.DisableImage = true;
            this.BTN_MessungAbbrechen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_MessungAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_MessungAbbrechen.Location = new System.Drawing.Point(463, 28);
            this.BTN_MessungAbbrechen.MarkerColor = System.Drawing.Color.Red;
            this.BTN_MessungAbbrechen.Name = "BTN_MessungAbbrechen";
            this.BTN_MessungAbbrechen.RoundCorners = TelsaNex.Corners.All;
            this.BTN_MessungAbbrechen.Size = new System.Drawing.Size(259, 66);
            this.BTN_MessungAbbrechen.TabIndex = 26;
            this.BTN_MessungAbbrechen.Text = "Messung abbrechen";
            this.BTN_MessungAbbrechen.Translate = false;
            this.BTN_MessungAbbrechen.UseVisualStyleBackColor = true;
            this.BTN_MessungAbbrechen.Click += new System.EventHandler(this.BTN_MessungAbbrechen_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(454, 356);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 29);
            this.label5.TabIndex = 25;
            this.label5.Text = "σ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(449, 260);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 29);
            this.label4.TabIndex = 24;
            this.label4.Text = "σ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(449, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 29);
            this.label3.TabIndex = 23;
            this.label3.Text = "σ";
            // 
            // PNL_Messung
            // 
            this.PNL_Messung.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_Messung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_Messung.Controls.Add(this.LBL_Messung);
            this.PNL_Messung.Controls.Add(this.progMessungNew);
            this.PNL_Messung.Location = new System.Drawing.Point(369, 434);
            this.PNL_Messung.Name = "PNL_Messung";
            this.PNL_Messung.Size = new System.Drawing.Size(398, 83);
            this.PNL_Messung.TabIndex = 21;
            this.PNL_Messung.Tag = "Fortschritt Messung";
            this.PNL_Messung.Visible = false;
            // 
            // LBL_Messung
            // 
            this.LBL_Messung.AutoSize = true;
            this.LBL_Messung.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Messung.Location = new System.Drawing.Point(114, 0);
            this.LBL_Messung.Name = "LBL_Messung";
            this.LBL_Messung.Size = new System.Drawing.Size(161, 29);
            this.LBL_Messung.TabIndex = 12;
            this.LBL_Messung.Text = "Messung läuft";
            // 
            // progMessungNew
            // 
            this.progMessungNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(176)))), ((int)(((byte)(80)))));
            this.progMessungNew.Location = new System.Drawing.Point(3, 46);
            this.progMessungNew.Name = "progMessungNew";
            this.progMessungNew.Size = new System.Drawing.Size(390, 32);
            this.progMessungNew.TabIndex = 80;
            this.progMessungNew.Click += new System.EventHandler(this.progMessungNew_Click);
            // 
            // LBL_NMEA
            // 
            this.LBL_NMEA.AutoSize = true;
            this.LBL_NMEA.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_NMEA.Location = new System.Drawing.Point(517, 403);
            this.LBL_NMEA.Name = "LBL_NMEA";
            this.LBL_NMEA.Size = new System.Drawing.Size(150, 29);
            this.LBL_NMEA.TabIndex = 13;
            this.LBL_NMEA.Text = "Messungen :";
            // 
            // TXT_Alt_Standard
            // 
            this.TXT_Alt_Standard.Enabled = false;
            this.TXT_Alt_Standard.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Alt_Standard.Location = new System.Drawing.Point(482, 350);
            this.TXT_Alt_Standard.Name = "TXT_Alt_Standard";
            this.TXT_Alt_Standard.Size = new System.Drawing.Size(240, 35);
            this.TXT_Alt_Standard.TabIndex = 22;
            // 
            // LST_Punkte
            // 
            this.LST_Punkte.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LST_Punkte.FormattingEnabled = true;
            this.LST_Punkte.ItemHeight = 37;
            this.LST_Punkte.Location = new System.Drawing.Point(12, 28);
            this.LST_Punkte.Name = "LST_Punkte";
            this.LST_Punkte.Size = new System.Drawing.Size(336, 448);
            this.LST_Punkte.TabIndex = 19;
            this.LST_Punkte.SelectedIndexChanged += new System.EventHandler(this.LST_Punkte_SelectedIndexChanged);
            // 
            // TXT_Long_Standard
            // 
            this.TXT_Long_Standard.Enabled = false;
            this.TXT_Long_Standard.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Long_Standard.Location = new System.Drawing.Point(482, 257);
            this.TXT_Long_Standard.Name = "TXT_Long_Standard";
            this.TXT_Long_Standard.Size = new System.Drawing.Size(240, 35);
            this.TXT_Long_Standard.TabIndex = 21;
            // 
            // TXT_Lat_Standard
            // 
            this.TXT_Lat_Standard.Enabled = false;
            this.TXT_Lat_Standard.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Lat_Standard.Location = new System.Drawing.Point(482, 163);
            this.TXT_Lat_Standard.Name = "TXT_Lat_Standard";
            this.TXT_Lat_Standard.Size = new System.Drawing.Size(240, 35);
            this.TXT_Lat_Standard.TabIndex = 20;
            // 
            // LBL_Alt
            // 
            this.LBL_Alt.AutoSize = true;
            this.LBL_Alt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Alt.Location = new System.Drawing.Point(411, 315);
            this.LBL_Alt.Name = "LBL_Alt";
            this.LBL_Alt.Size = new System.Drawing.Size(65, 29);
            this.LBL_Alt.TabIndex = 17;
            this.LBL_Alt.Text = "Ø Alt";
            // 
            // LBL_Long
            // 
            this.LBL_Long.AutoSize = true;
            this.LBL_Long.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Long.Location = new System.Drawing.Point(384, 221);
            this.LBL_Long.Name = "LBL_Long";
            this.LBL_Long.Size = new System.Drawing.Size(92, 29);
            this.LBL_Long.TabIndex = 16;
            this.LBL_Long.Text = "Ø Long";
            // 
            // LBL_Lat
            // 
            this.LBL_Lat.AutoSize = true;
            this.LBL_Lat.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Lat.Location = new System.Drawing.Point(406, 128);
            this.LBL_Lat.Name = "LBL_Lat";
            this.LBL_Lat.Size = new System.Drawing.Size(70, 29);
            this.LBL_Lat.TabIndex = 15;
            this.LBL_Lat.Text = "Ø Lat";
            // 
            // TXT_Alt
            // 
            this.TXT_Alt.Enabled = false;
            this.TXT_Alt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Alt.Location = new System.Drawing.Point(482, 309);
            this.TXT_Alt.Name = "TXT_Alt";
            this.TXT_Alt.Size = new System.Drawing.Size(240, 35);
            this.TXT_Alt.TabIndex = 6;
            // 
            // TXT_Lat
            // 
            this.TXT_Lat.Enabled = false;
            this.TXT_Lat.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Lat.Location = new System.Drawing.Point(482, 122);
            this.TXT_Lat.Name = "TXT_Lat";
            this.TXT_Lat.Size = new System.Drawing.Size(240, 35);
            this.TXT_Lat.TabIndex = 4;
            // 
            // TXT_Long
            // 
            this.TXT_Long.Enabled = false;
            this.TXT_Long.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Long.Location = new System.Drawing.Point(482, 216);
            this.TXT_Long.Name = "TXT_Long";
            this.TXT_Long.Size = new System.Drawing.Size(240, 35);
            this.TXT_Long.TabIndex = 5;
            // 
            // CBO_Messzeit
            // 
            this.CBO_Messzeit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBO_Messzeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBO_Messzeit.FormattingEnabled = true;
            this.CBO_Messzeit.Items.AddRange(new object[] {
            "10 sec",
            "20 sec",
            "30 sec",
            "40 sec",
            "50 sec",
            "60 sec",
            "70 sec",
            "80 sec",
            "90 sec",
            "100 sec",
            "110 sec",
            "2 min",
            "5 min",
            "10 min",
            "15 min"});
            this.CBO_Messzeit.Location = new System.Drawing.Point(1044, 34);
            this.CBO_Messzeit.Name = "CBO_Messzeit";
            this.CBO_Messzeit.Size = new System.Drawing.Size(155, 50);
            this.CBO_Messzeit.TabIndex = 8;
            this.CBO_Messzeit.SelectedIndexChanged += new System.EventHandler(this.CBO_Messzeit_SelectedIndexChanged);
            // 
            // GRP_PunkteManuell
            // 
            this.GRP_PunkteManuell.Controls.Add(this.BTN_Punkt_Aendern);
            this.GRP_PunkteManuell.Controls.Add(this.LBL_Punkt_Ueberschrift);
            this.GRP_PunkteManuell.Controls.Add(this.LBL_Manuell_Hoch);
            this.GRP_PunkteManuell.Controls.Add(this.TXT_Manuell_Hoch);
            this.GRP_PunkteManuell.Controls.Add(this.LBL_Manuell_Rechts);
            this.GRP_PunkteManuell.Controls.Add(this.TXT_Manuell_Rechts);
            this.GRP_PunkteManuell.Controls.Add(this.BTN_Punkt_manuell);
            this.GRP_PunkteManuell.Controls.Add(this.TXT_Manuell_Name);
            this.GRP_PunkteManuell.Controls.Add(this.LBL_Manuell_Hoehe);
            this.GRP_PunkteManuell.Controls.Add(this.TXT_Manuell_Hoehe);
            this.GRP_PunkteManuell.Controls.Add(this.LBL_Manuell_Name);
            this.GRP_PunkteManuell.Controls.Add(this.PNL_Punkt_Aendern);
            this.GRP_PunkteManuell.Location = new System.Drawing.Point(869, 408);
            this.GRP_PunkteManuell.Name = "GRP_PunkteManuell";
            this.GRP_PunkteManuell.Size = new System.Drawing.Size(311, 344);
            this.GRP_PunkteManuell.TabIndex = 28;
            this.GRP_PunkteManuell.TabStop = false;
            // 
            // BTN_Punkt_Aendern
            // 
            this.BTN_Punkt_Aendern.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_Aendern.ActiveBackgroundImage = null;
            this.BTN_Punkt_Aendern.ActiveImageIndex = -1;
            this.BTN_Punkt_Aendern.ActiveText = "";
            this.BTN_Punkt_Aendern.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Punkt_Aendern.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_Aendern.BorderColor = System.Drawing.Color.Black;
            this.BTN_Punkt_Aendern.CornerRadius = 32;
            this.BTN_Punkt_Aendern.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Punkt_Aendern.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Punkt_Aendern.DisableImage = true;
            this.BTN_Punkt_Aendern.Enabled = false;
            this.BTN_Punkt_Aendern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Punkt_Aendern.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Punkt_Aendern.Location = new System.Drawing.Point(15, 75);
            this.BTN_Punkt_Aendern.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Punkt_Aendern.Name = "BTN_Punkt_Aendern";
            this.BTN_Punkt_Aendern.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Punkt_Aendern.Size = new System.Drawing.Size(126, 60);
            this.BTN_Punkt_Aendern.TabIndex = 47;
            this.BTN_Punkt_Aendern.Text = "ändern";
            this.BTN_Punkt_Aendern.Translate = false;
            this.BTN_Punkt_Aendern.UseVisualStyleBackColor = false;
            this.BTN_Punkt_Aendern.Click += new System.EventHandler(this.BTN_Punkt_Aendern_Click);
            // 
            // LBL_Punkt_Ueberschrift
            // 
            this.LBL_Punkt_Ueberschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Punkt_Ueberschrift.Location = new System.Drawing.Point(75, 34);
            this.LBL_Punkt_Ueberschrift.Name = "LBL_Punkt_Ueberschrift";
            this.LBL_Punkt_Ueberschrift.Size = new System.Drawing.Size(137, 29);
            this.LBL_Punkt_Ueberschrift.TabIndex = 46;
            this.LBL_Punkt_Ueberschrift.Text = "Punkt";
            this.LBL_Punkt_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_Manuell_Hoch
            // 
            this.LBL_Manuell_Hoch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Manuell_Hoch.Location = new System.Drawing.Point(7, 252);
            this.LBL_Manuell_Hoch.Name = "LBL_Manuell_Hoch";
            this.LBL_Manuell_Hoch.Size = new System.Drawing.Size(83, 24);
            this.LBL_Manuell_Hoch.TabIndex = 45;
            this.LBL_Manuell_Hoch.Text = "Hoch\r";
            this.LBL_Manuell_Hoch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXT_Manuell_Hoch
            // 
            this.TXT_Manuell_Hoch.Enabled = false;
            this.TXT_Manuell_Hoch.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Manuell_Hoch.Location = new System.Drawing.Point(96, 245);
            this.TXT_Manuell_Hoch.Name = "TXT_Manuell_Hoch";
            this.TXT_Manuell_Hoch.Size = new System.Drawing.Size(180, 35);
            this.TXT_Manuell_Hoch.TabIndex = 44;
            this.TXT_Manuell_Hoch.Click += new System.EventHandler(this.TXT_Manuell_Hoehe_Click);
            this.TXT_Manuell_Hoch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Eingabe_Textfeld_Nur_Zahlen);
            // 
            // LBL_Manuell_Rechts
            // 
            this.LBL_Manuell_Rechts.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Manuell_Rechts.Location = new System.Drawing.Point(7, 204);
            this.LBL_Manuell_Rechts.Name = "LBL_Manuell_Rechts";
            this.LBL_Manuell_Rechts.Size = new System.Drawing.Size(83, 24);
            this.LBL_Manuell_Rechts.TabIndex = 43;
            this.LBL_Manuell_Rechts.Text = "Rechts";
            this.LBL_Manuell_Rechts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXT_Manuell_Rechts
            // 
            this.TXT_Manuell_Rechts.Enabled = false;
            this.TXT_Manuell_Rechts.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Manuell_Rechts.Location = new System.Drawing.Point(96, 197);
            this.TXT_Manuell_Rechts.Name = "TXT_Manuell_Rechts";
            this.TXT_Manuell_Rechts.Size = new System.Drawing.Size(181, 35);
            this.TXT_Manuell_Rechts.TabIndex = 42;
            this.TXT_Manuell_Rechts.Click += new System.EventHandler(this.TXT_Manuell_Hoehe_Click);
            this.TXT_Manuell_Rechts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Eingabe_Textfeld_Nur_Zahlen);
            // 
            // BTN_Punkt_manuell
            // 
            this.BTN_Punkt_manuell.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_manuell.ActiveBackgroundImage = null;
            this.BTN_Punkt_manuell.ActiveImageIndex = -1;
            this.BTN_Punkt_manuell.ActiveText = "";
            this.BTN_Punkt_manuell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Punkt_manuell.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_manuell.BorderColor = System.Drawing.Color.Black;
            this.BTN_Punkt_manuell.CornerRadius = 32;
            this.BTN_Punkt_manuell.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Punkt_manuell.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Punkt_manuell.DisableImage = true;
            this.BTN_Punkt_manuell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Punkt_manuell.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Punkt_manuell.Location = new System.Drawing.Point(152, 75);
            this.BTN_Punkt_manuell.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Punkt_manuell.Name = "BTN_Punkt_manuell";
            this.BTN_Punkt_manuell.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Punkt_manuell.Size = new System.Drawing.Size(126, 60);
            this.BTN_Punkt_manuell.TabIndex = 41;
            this.BTN_Punkt_manuell.Text = "neu";
            this.BTN_Punkt_manuell.Translate = false;
            this.BTN_Punkt_manuell.UseVisualStyleBackColor = false;
            this.BTN_Punkt_manuell.Click += new System.EventHandler(this.BTN_Punkt_manuell_Click);
            // 
            // TXT_Manuell_Name
            // 
            this.TXT_Manuell_Name.Enabled = false;
            this.TXT_Manuell_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Manuell_Name.Location = new System.Drawing.Point(96, 147);
            this.TXT_Manuell_Name.Name = "TXT_Manuell_Name";
            this.TXT_Manuell_Name.Size = new System.Drawing.Size(180, 35);
            this.TXT_Manuell_Name.TabIndex = 25;
            this.TXT_Manuell_Name.Click += new System.EventHandler(this.TXT_Manuell_Name_Click);
            // 
            // LBL_Manuell_Hoehe
            // 
            this.LBL_Manuell_Hoehe.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Manuell_Hoehe.Location = new System.Drawing.Point(7, 302);
            this.LBL_Manuell_Hoehe.Name = "LBL_Manuell_Hoehe";
            this.LBL_Manuell_Hoehe.Size = new System.Drawing.Size(83, 24);
            this.LBL_Manuell_Hoehe.TabIndex = 28;
            this.LBL_Manuell_Hoehe.Text = "Höhe";
            this.LBL_Manuell_Hoehe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXT_Manuell_Hoehe
            // 
            this.TXT_Manuell_Hoehe.Enabled = false;
            this.TXT_Manuell_Hoehe.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Manuell_Hoehe.Location = new System.Drawing.Point(96, 295);
            this.TXT_Manuell_Hoehe.Name = "TXT_Manuell_Hoehe";
            this.TXT_Manuell_Hoehe.Size = new System.Drawing.Size(180, 35);
            this.TXT_Manuell_Hoehe.TabIndex = 26;
            this.TXT_Manuell_Hoehe.Click += new System.EventHandler(this.TXT_Manuell_Hoehe_Click);
            this.TXT_Manuell_Hoehe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Eingabe_Textfeld_Nur_Zahlen);
            // 
            // LBL_Manuell_Name
            // 
            this.LBL_Manuell_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Manuell_Name.Location = new System.Drawing.Point(3, 155);
            this.LBL_Manuell_Name.Name = "LBL_Manuell_Name";
            this.LBL_Manuell_Name.Size = new System.Drawing.Size(87, 24);
            this.LBL_Manuell_Name.TabIndex = 27;
            this.LBL_Manuell_Name.Text = "Name";
            this.LBL_Manuell_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_Punkt_Aendern
            // 
            this.PNL_Punkt_Aendern.Controls.Add(this.BTN_Punkt_Abbruch);
            this.PNL_Punkt_Aendern.Controls.Add(this.BTN_Punkt_OK);
            this.PNL_Punkt_Aendern.Location = new System.Drawing.Point(15, 75);
            this.PNL_Punkt_Aendern.Name = "PNL_Punkt_Aendern";
            this.PNL_Punkt_Aendern.Size = new System.Drawing.Size(263, 60);
            this.PNL_Punkt_Aendern.TabIndex = 76;
            this.PNL_Punkt_Aendern.Visible = false;
            // 
            // BTN_Punkt_Abbruch
            // 
            this.BTN_Punkt_Abbruch.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_Abbruch.ActiveBackgroundImage = null;
            this.BTN_Punkt_Abbruch.ActiveImageIndex = -1;
            this.BTN_Punkt_Abbruch.ActiveText = "";
            this.BTN_Punkt_Abbruch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Punkt_Abbruch.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_Abbruch.BorderColor = System.Drawing.Color.Black;
            this.BTN_Punkt_Abbruch.CornerRadius = 32;
            this.BTN_Punkt_Abbruch.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Punkt_Abbruch.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Punkt_Abbruch.DisableImage = true;
            this.BTN_Punkt_Abbruch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Punkt_Abbruch.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Punkt_Abbruch.Location = new System.Drawing.Point(0, 0);
            this.BTN_Punkt_Abbruch.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Punkt_Abbruch.Name = "BTN_Punkt_Abbruch";
            this.BTN_Punkt_Abbruch.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Punkt_Abbruch.Size = new System.Drawing.Size(126, 60);
            this.BTN_Punkt_Abbruch.TabIndex = 49;
            this.BTN_Punkt_Abbruch.Text = "Abbruch";
            this.BTN_Punkt_Abbruch.Translate = false;
            this.BTN_Punkt_Abbruch.UseVisualStyleBackColor = false;
            this.BTN_Punkt_Abbruch.Click += new System.EventHandler(this.BTN_Punkt_Abbruch_Click);
            // 
            // BTN_Punkt_OK
            // 
            this.BTN_Punkt_OK.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_OK.ActiveBackgroundImage = null;
            this.BTN_Punkt_OK.ActiveImageIndex = -1;
            this.BTN_Punkt_OK.ActiveText = "";
            this.BTN_Punkt_OK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Punkt_OK.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Punkt_OK.BorderColor = System.Drawing.Color.Black;
            this.BTN_Punkt_OK.CornerRadius = 32;
            this.BTN_Punkt_OK.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Punkt_OK.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Punkt_OK.DisableImage = true;
            this.BTN_Punkt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Punkt_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Punkt_OK.Location = new System.Drawing.Point(137, 0);
            this.BTN_Punkt_OK.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Punkt_OK.Name = "BTN_Punkt_OK";
            this.BTN_Punkt_OK.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Punkt_OK.Size = new System.Drawing.Size(126, 60);
            this.BTN_Punkt_OK.TabIndex = 48;
            this.BTN_Punkt_OK.Text = "OK";
            this.BTN_Punkt_OK.Translate = false;
            this.BTN_Punkt_OK.UseVisualStyleBackColor = false;
            this.BTN_Punkt_OK.Click += new System.EventHandler(this.BTN_Punkt_OK_Click);
            // 
            // BUT_ConnectionRetry
            // 
            this.BUT_ConnectionRetry.BorderColor = System.Drawing.Color.Black;
            this.BUT_ConnectionRetry.CornerRadius = 32;
            this.BUT_ConnectionRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_ConnectionRetry.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_ConnectionRetry.Location = new System.Drawing.Point(37, 125);
            this.BUT_ConnectionRetry.Name = "BUT_ConnectionRetry";
            this.BUT_ConnectionRetry.RoundCorners = TelsaNex.Corners.All;
            this.BUT_ConnectionRetry.Size = new System.Drawing.Size(350, 76);
            this.BUT_ConnectionRetry.TabIndex = 84;
            this.BUT_ConnectionRetry.Text = "Verbindungsversuch\n neu";
            this.BUT_ConnectionRetry.UseVisualStyleBackColor = true;
            // 
            // TAB_Karte
            // 
            this.TAB_Karte.Controls.Add(this.PNL_Karte);
            this.TAB_Karte.Location = new System.Drawing.Point(4, 54);
            this.TAB_Karte.Name = "TAB_Karte";
            this.TAB_Karte.Size = new System.Drawing.Size(1426, 689);
            this.TAB_Karte.TabIndex = 4;
            this.TAB_Karte.Text = " Plan ";
            this.TAB_Karte.UseVisualStyleBackColor = true;
            // 
            // PNL_Karte
            // 
            this.PNL_Karte.Controls.Add(this.PNL_RoverTemp);
            this.PNL_Karte.Controls.Add(this.PNL_Entfernung);
            this.PNL_Karte.Controls.Add(this.LBL_KeineKoordinaten);
            this.PNL_Karte.Controls.Add(this.PNL_Rover_Positionieren);
            this.PNL_Karte.Controls.Add(this.LBL_Plan_Plan);
            this.PNL_Karte.Controls.Add(this.PNL_Karte_Status);
            this.PNL_Karte.Controls.Add(this.LBL_Plan_Rover);
            this.PNL_Karte.Controls.Add(this.PNL_Fixed_Karte);
            this.PNL_Karte.Controls.Add(this.LST_Punkte_Karte);
            this.PNL_Karte.Controls.Add(this.vdBaseControl1);
            this.PNL_Karte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Karte.Location = new System.Drawing.Point(0, 0);
            this.PNL_Karte.Name = "PNL_Karte";
            this.PNL_Karte.Size = new System.Drawing.Size(1426, 689);
            this.PNL_Karte.TabIndex = 0;
            // 
            // PNL_RoverTemp
            // 
            this.PNL_RoverTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_RoverTemp.Controls.Add(this.LST_RoverTemp);
            this.PNL_RoverTemp.Controls.Add(this.BTN_RoverTempLoeschen_Cancel);
            this.PNL_RoverTemp.Controls.Add(this.BTN_RoverTempLoeschen_Loeschen);
            this.PNL_RoverTemp.Location = new System.Drawing.Point(1141, 0);
            this.PNL_RoverTemp.Name = "PNL_RoverTemp";
            this.PNL_RoverTemp.Size = new System.Drawing.Size(200, 686);
            this.PNL_RoverTemp.TabIndex = 75;
            this.PNL_RoverTemp.Visible = false;
            // 
            // LST_RoverTemp
            // 
            this.LST_RoverTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LST_RoverTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LST_RoverTemp.FormattingEnabled = true;
            this.LST_RoverTemp.ItemHeight = 37;
            this.LST_RoverTemp.Location = new System.Drawing.Point(0, 0);
            this.LST_RoverTemp.Name = "LST_RoverTemp";
            this.LST_RoverTemp.Size = new System.Drawing.Size(200, 448);
            this.LST_RoverTemp.TabIndex = 77;
            this.LST_RoverTemp.SelectedIndexChanged += new System.EventHandler(this.LST_RoverTemp_SelectedIndexChanged);
            // 
            // PNL_Entfernung
            // 
            this.PNL_Entfernung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PNL_Entfernung.Controls.Add(this.LBL_Rechtswert);
            this.PNL_Entfernung.Controls.Add(this.LBL_Hochwert);
            this.PNL_Entfernung.Controls.Add(this.LBL_Entfernung);
            this.PNL_Entfernung.Location = new System.Drawing.Point(593, 656);
            this.PNL_Entfernung.Name = "PNL_Entfernung";
            this.PNL_Entfernung.Size = new System.Drawing.Size(485, 29);
            this.PNL_Entfernung.TabIndex = 77;
            this.PNL_Entfernung.Visible = false;
            // 
            // LBL_Rechtswert
            // 
            this.LBL_Rechtswert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.LBL_Rechtswert.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Rechtswert.Location = new System.Drawing.Point(0, 0);
            this.LBL_Rechtswert.Name = "LBL_Rechtswert";
            this.LBL_Rechtswert.Size = new System.Drawing.Size(145, 29);
            this.LBL_Rechtswert.TabIndex = 78;
            this.LBL_Rechtswert.Text = "R: 900,00 m";
            this.LBL_Rechtswert.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_Hochwert
            // 
            this.LBL_Hochwert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.LBL_Hochwert.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Hochwert.Location = new System.Drawing.Point(145, 0);
            this.LBL_Hochwert.Name = "LBL_Hochwert";
            this.LBL_Hochwert.Size = new System.Drawing.Size(145, 29);
            this.LBL_Hochwert.TabIndex = 77;
            this.LBL_Hochwert.Text = "H: 900,00 m";
            this.LBL_Hochwert.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_Entfernung
            // 
            this.LBL_Entfernung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.LBL_Entfernung.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Entfernung.Location = new System.Drawing.Point(290, 0);
            this.LBL_Entfernung.Name = "LBL_Entfernung";
            this.LBL_Entfernung.Size = new System.Drawing.Size(194, 29);
            this.LBL_Entfernung.TabIndex = 76;
            this.LBL_Entfernung.Text = "Entf: 9000,00 m";
            this.LBL_Entfernung.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_KeineKoordinaten
            // 
            this.LBL_KeineKoordinaten.AutoSize = true;
            this.LBL_KeineKoordinaten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.LBL_KeineKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_KeineKoordinaten.Location = new System.Drawing.Point(636, 41);
            this.LBL_KeineKoordinaten.Name = "LBL_KeineKoordinaten";
            this.LBL_KeineKoordinaten.Size = new System.Drawing.Size(423, 29);
            this.LBL_KeineKoordinaten.TabIndex = 1;
            this.LBL_KeineKoordinaten.Text = "Punkt hat keine Koordinaten, nur Höhe";
            this.LBL_KeineKoordinaten.Visible = false;
            // 
            // PNL_Rover_Positionieren
            // 
            this.PNL_Rover_Positionieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Rover_Positionieren.Controls.Add(this.BTN_Rover_Hoch);
            this.PNL_Rover_Positionieren.Controls.Add(this.BTN_Rover_Fix);
            this.PNL_Rover_Positionieren.Controls.Add(this.BTN_Rover_Runter);
            this.PNL_Rover_Positionieren.Enabled = false;
            this.PNL_Rover_Positionieren.Location = new System.Drawing.Point(1349, 362);
            this.PNL_Rover_Positionieren.Name = "PNL_Rover_Positionieren";
            this.PNL_Rover_Positionieren.Size = new System.Drawing.Size(68, 240);
            this.PNL_Rover_Positionieren.TabIndex = 75;
            // 
            // LBL_Plan_Plan
            // 
            this.LBL_Plan_Plan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Plan_Plan.AutoSize = true;
            this.LBL_Plan_Plan.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Plan_Plan.Location = new System.Drawing.Point(1354, 163);
            this.LBL_Plan_Plan.Name = "LBL_Plan_Plan";
            this.LBL_Plan_Plan.Size = new System.Drawing.Size(61, 29);
            this.LBL_Plan_Plan.TabIndex = 72;
            this.LBL_Plan_Plan.Text = "Plan";
            // 
            // PNL_Karte_Status
            // 
            this.PNL_Karte_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Karte_Status.BackColor = System.Drawing.Color.Red;
            this.PNL_Karte_Status.Location = new System.Drawing.Point(1355, 195);
            this.PNL_Karte_Status.Name = "PNL_Karte_Status";
            this.PNL_Karte_Status.Size = new System.Drawing.Size(60, 60);
            this.PNL_Karte_Status.TabIndex = 71;
            // 
            // LBL_Plan_Rover
            // 
            this.LBL_Plan_Rover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Plan_Rover.AutoSize = true;
            this.LBL_Plan_Rover.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Plan_Rover.Location = new System.Drawing.Point(1348, 17);
            this.LBL_Plan_Rover.Name = "LBL_Plan_Rover";
            this.LBL_Plan_Rover.Size = new System.Drawing.Size(77, 29);
            this.LBL_Plan_Rover.TabIndex = 70;
            this.LBL_Plan_Rover.Text = "Rover";
            // 
            // PNL_Fixed_Karte
            // 
            this.PNL_Fixed_Karte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Fixed_Karte.BackColor = System.Drawing.Color.Red;
            this.PNL_Fixed_Karte.Location = new System.Drawing.Point(1355, 49);
            this.PNL_Fixed_Karte.Name = "PNL_Fixed_Karte";
            this.PNL_Fixed_Karte.Size = new System.Drawing.Size(60, 60);
            this.PNL_Fixed_Karte.TabIndex = 69;
            // 
            // LST_Punkte_Karte
            // 
            this.LST_Punkte_Karte.Dock = System.Windows.Forms.DockStyle.Left;
            this.LST_Punkte_Karte.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LST_Punkte_Karte.FormattingEnabled = true;
            this.LST_Punkte_Karte.ItemHeight = 37;
            this.LST_Punkte_Karte.Location = new System.Drawing.Point(0, 0);
            this.LST_Punkte_Karte.Name = "LST_Punkte_Karte";
            this.LST_Punkte_Karte.Size = new System.Drawing.Size(330, 689);
            this.LST_Punkte_Karte.TabIndex = 20;
            this.LST_Punkte_Karte.SelectedIndexChanged += new System.EventHandler(this.LST_Punkte_Karte_SelectedIndexChanged);
            // 
            // vdBaseControl1
            // 
            this.vdBaseControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.vdBaseControl1.AllowDrop = true;
            this.vdBaseControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vdBaseControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.vdBaseControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.vdBaseControl1.DisableVdrawDxf = false;
            this.vdBaseControl1.EnableAutoGripOn = true;
            this.vdBaseControl1.Location = new System.Drawing.Point(330, 0);
            this.vdBaseControl1.Name = "vdBaseControl1";
            this.vdBaseControl1.Size = new System.Drawing.Size(1012, 689);
            this.vdBaseControl1.TabIndex = 0;
            // 
            // TAB_Berechnung
            // 
            this.TAB_Berechnung.Controls.Add(this.LBL_StandardAbweichung_Hoehe);
            this.TAB_Berechnung.Controls.Add(this.LBL_Berechnung_Hoehe);
            this.TAB_Berechnung.Controls.Add(this.LBL_Berechnung_Rotation);
            this.TAB_Berechnung.Controls.Add(this.LBL_Berechnung_Lage);
            this.TAB_Berechnung.Controls.Add(this.LBL_RotationValue);
            this.TAB_Berechnung.Controls.Add(this.LBL_StandardAbweichung_Lage);
            this.TAB_Berechnung.Controls.Add(this.panel7);
            this.TAB_Berechnung.Location = new System.Drawing.Point(4, 54);
            this.TAB_Berechnung.Name = "TAB_Berechnung";
            this.TAB_Berechnung.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Berechnung.Size = new System.Drawing.Size(1426, 689);
            this.TAB_Berechnung.TabIndex = 2;
            this.TAB_Berechnung.Text = "Berechnung ";
            this.TAB_Berechnung.UseVisualStyleBackColor = true;
            // 
            // LBL_StandardAbweichung_Hoehe
            // 
            this.LBL_StandardAbweichung_Hoehe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_StandardAbweichung_Hoehe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LBL_StandardAbweichung_Hoehe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBL_StandardAbweichung_Hoehe.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_StandardAbweichung_Hoehe.Location = new System.Drawing.Point(1307, 126);
            this.LBL_StandardAbweichung_Hoehe.Name = "LBL_StandardAbweichung_Hoehe";
            this.LBL_StandardAbweichung_Hoehe.Size = new System.Drawing.Size(92, 24);
            this.LBL_StandardAbweichung_Hoehe.TabIndex = 41;
            // 
            // LBL_Berechnung_Hoehe
            // 
            this.LBL_Berechnung_Hoehe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Berechnung_Hoehe.AutoSize = true;
            this.LBL_Berechnung_Hoehe.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Berechnung_Hoehe.Location = new System.Drawing.Point(1302, 97);
            this.LBL_Berechnung_Hoehe.Name = "LBL_Berechnung_Hoehe";
            this.LBL_Berechnung_Hoehe.Size = new System.Drawing.Size(71, 29);
            this.LBL_Berechnung_Hoehe.TabIndex = 40;
            this.LBL_Berechnung_Hoehe.Text = "Höhe";
            // 
            // LBL_Berechnung_Rotation
            // 
            this.LBL_Berechnung_Rotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Berechnung_Rotation.AutoSize = true;
            this.LBL_Berechnung_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Berechnung_Rotation.Location = new System.Drawing.Point(1302, 177);
            this.LBL_Berechnung_Rotation.Name = "LBL_Berechnung_Rotation";
            this.LBL_Berechnung_Rotation.Size = new System.Drawing.Size(102, 29);
            this.LBL_Berechnung_Rotation.TabIndex = 39;
            this.LBL_Berechnung_Rotation.Text = "Rotation";
            // 
            // LBL_Berechnung_Lage
            // 
            this.LBL_Berechnung_Lage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Berechnung_Lage.AutoSize = true;
            this.LBL_Berechnung_Lage.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Berechnung_Lage.Location = new System.Drawing.Point(1302, 23);
            this.LBL_Berechnung_Lage.Name = "LBL_Berechnung_Lage";
            this.LBL_Berechnung_Lage.Size = new System.Drawing.Size(67, 29);
            this.LBL_Berechnung_Lage.TabIndex = 38;
            this.LBL_Berechnung_Lage.Text = "Lage";
            // 
            // LBL_RotationValue
            // 
            this.LBL_RotationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_RotationValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LBL_RotationValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBL_RotationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RotationValue.Location = new System.Drawing.Point(1307, 206);
            this.LBL_RotationValue.Name = "LBL_RotationValue";
            this.LBL_RotationValue.Size = new System.Drawing.Size(113, 24);
            this.LBL_RotationValue.TabIndex = 26;
            // 
            // LBL_StandardAbweichung_Lage
            // 
            this.LBL_StandardAbweichung_Lage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_StandardAbweichung_Lage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LBL_StandardAbweichung_Lage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBL_StandardAbweichung_Lage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_StandardAbweichung_Lage.Location = new System.Drawing.Point(1307, 52);
            this.LBL_StandardAbweichung_Lage.Name = "LBL_StandardAbweichung_Lage";
            this.LBL_StandardAbweichung_Lage.Size = new System.Drawing.Size(92, 24);
            this.LBL_StandardAbweichung_Lage.TabIndex = 25;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.AutoScroll = true;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.GB_Massstab);
            this.panel7.Controls.Add(this.titlePointControl1);
            this.panel7.Controls.Add(this.GB_Hoehenbezug);
            this.panel7.Controls.Add(this.pointItemControl1);
            this.panel7.Controls.Add(this.pointItemControl2);
            this.panel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel7.Location = new System.Drawing.Point(6, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1290, 666);
            this.panel7.TabIndex = 15;
            // 
            // GB_Massstab
            // 
            this.GB_Massstab.Controls.Add(this.RB_MassstabAnpassen);
            this.GB_Massstab.Controls.Add(this.RB_MassstabGleich1Setzen);
            this.GB_Massstab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Massstab.Location = new System.Drawing.Point(891, 488);
            this.GB_Massstab.Name = "GB_Massstab";
            this.GB_Massstab.Size = new System.Drawing.Size(200, 145);
            this.GB_Massstab.TabIndex = 45;
            this.GB_Massstab.TabStop = false;
            this.GB_Massstab.Text = "Maßstab";
            // 
            // RB_MassstabAnpassen
            // 
            this.RB_MassstabAnpassen.AutoSize = true;
            this.RB_MassstabAnpassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_MassstabAnpassen.Location = new System.Drawing.Point(24, 50);
            this.RB_MassstabAnpassen.Name = "RB_MassstabAnpassen";
            this.RB_MassstabAnpassen.Size = new System.Drawing.Size(161, 33);
            this.RB_MassstabAnpassen.TabIndex = 43;
            this.RB_MassstabAnpassen.Text = "M anpassen";
            this.RB_MassstabAnpassen.UseVisualStyleBackColor = true;
            this.RB_MassstabAnpassen.CheckedChanged += new System.EventHandler(this.RB_MassstabAnpassen_CheckedChanged);
            // 
            // RB_MassstabGleich1Setzen
            // 
            this.RB_MassstabGleich1Setzen.AutoSize = true;
            this.RB_MassstabGleich1Setzen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_MassstabGleich1Setzen.Location = new System.Drawing.Point(24, 89);
            this.RB_MassstabGleich1Setzen.Name = "RB_MassstabGleich1Setzen";
            this.RB_MassstabGleich1Setzen.Size = new System.Drawing.Size(166, 33);
            this.RB_MassstabGleich1Setzen.TabIndex = 44;
            this.RB_MassstabGleich1Setzen.Text = "M = 1 setzen";
            this.RB_MassstabGleich1Setzen.UseVisualStyleBackColor = true;
            this.RB_MassstabGleich1Setzen.CheckedChanged += new System.EventHandler(this.RB_MassstabGleich1Setzen_CheckedChanged);
            // 
            // titlePointControl1
            // 
            this.titlePointControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titlePointControl1.Location = new System.Drawing.Point(259, 3);
            this.titlePointControl1.Name = "titlePointControl1";
            this.titlePointControl1.Size = new System.Drawing.Size(832, 59);
            this.titlePointControl1.TabIndex = 0;
            // 
            // GB_Hoehenbezug
            // 
            this.GB_Hoehenbezug.Controls.Add(this.RB_Gemittelt);
            this.GB_Hoehenbezug.Controls.Add(this.RB_Flaeche);
            this.GB_Hoehenbezug.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Hoehenbezug.Location = new System.Drawing.Point(891, 311);
            this.GB_Hoehenbezug.Name = "GB_Hoehenbezug";
            this.GB_Hoehenbezug.Size = new System.Drawing.Size(200, 145);
            this.GB_Hoehenbezug.TabIndex = 46;
            this.GB_Hoehenbezug.TabStop = false;
            this.GB_Hoehenbezug.Text = "Höhenbezug";
            // 
            // RB_Gemittelt
            // 
            this.RB_Gemittelt.AutoSize = true;
            this.RB_Gemittelt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_Gemittelt.Location = new System.Drawing.Point(24, 50);
            this.RB_Gemittelt.Name = "RB_Gemittelt";
            this.RB_Gemittelt.Size = new System.Drawing.Size(123, 33);
            this.RB_Gemittelt.TabIndex = 43;
            this.RB_Gemittelt.Text = "gemittelt";
            this.RB_Gemittelt.UseVisualStyleBackColor = true;
            this.RB_Gemittelt.CheckedChanged += new System.EventHandler(this.RB_Gemittelt_CheckedChanged);
            // 
            // RB_Flaeche
            // 
            this.RB_Flaeche.AutoSize = true;
            this.RB_Flaeche.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_Flaeche.Location = new System.Drawing.Point(24, 89);
            this.RB_Flaeche.Name = "RB_Flaeche";
            this.RB_Flaeche.Size = new System.Drawing.Size(104, 33);
            this.RB_Flaeche.TabIndex = 44;
            this.RB_Flaeche.Text = "Fläche";
            this.RB_Flaeche.UseVisualStyleBackColor = true;
            this.RB_Flaeche.CheckedChanged += new System.EventHandler(this.RB_Flaeche_CheckedChanged);
            // 
            // pointItemControl1
            // 
            this.pointItemControl1.ClickDelegate = null;
            this.pointItemControl1.ClickUseDelegate = null;
            this.pointItemControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointItemControl1.HoeheUse = 0;
            this.pointItemControl1.Id = "4711";
            this.pointItemControl1.LageUse = 0;
            this.pointItemControl1.Location = new System.Drawing.Point(3, 68);
            this.pointItemControl1.Name = "pointItemControl1";
            this.pointItemControl1.RestklaffenHoehe = "0";
            this.pointItemControl1.RestklaffenLage = "0";
            this.pointItemControl1.Size = new System.Drawing.Size(1064, 42);
            this.pointItemControl1.TabIndex = 1;
            this.pointItemControl1.UseHoehe = true;
            this.pointItemControl1.UseLage = true;
            this.pointItemControl1.Click += new System.EventHandler(this.pointItemControl_Click);
            // 
            // pointItemControl2
            // 
            this.pointItemControl2.ClickDelegate = null;
            this.pointItemControl2.ClickUseDelegate = null;
            this.pointItemControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointItemControl2.HoeheUse = 0;
            this.pointItemControl2.Id = "4711";
            this.pointItemControl2.LageUse = 0;
            this.pointItemControl2.Location = new System.Drawing.Point(3, 123);
            this.pointItemControl2.Name = "pointItemControl2";
            this.pointItemControl2.RestklaffenHoehe = "0";
            this.pointItemControl2.RestklaffenLage = "0";
            this.pointItemControl2.Size = new System.Drawing.Size(1064, 42);
            this.pointItemControl2.TabIndex = 2;
            this.pointItemControl2.UseHoehe = true;
            this.pointItemControl2.UseLage = true;
            this.pointItemControl2.Click += new System.EventHandler(this.pointItemControl_Click);
            // 
            // PNL_Unten
            // 
            this.PNL_Unten.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_Unten.Controls.Add(this.label19);
            this.PNL_Unten.Controls.Add(this.PNL_Karte_Buttons);
            this.PNL_Unten.Controls.Add(this.BTN_Lokalisierung_speichern);
            this.PNL_Unten.Controls.Add(this.BUT_Protocol);
            this.PNL_Unten.Controls.Add(this.BTN_Ende);
            this.PNL_Unten.Controls.Add(this.BTN_Messdaten_Laden);
            this.PNL_Unten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_Unten.Location = new System.Drawing.Point(0, 825);
            this.PNL_Unten.Name = "PNL_Unten";
            this.PNL_Unten.Size = new System.Drawing.Size(1440, 95);
            this.PNL_Unten.TabIndex = 29;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(0)))), ((int)(((byte)(26)))));
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(1440, 4);
            this.label19.TabIndex = 65;
            this.label19.Text = " ";
            // 
            // PNL_Karte_Buttons
            // 
            this.PNL_Karte_Buttons.Controls.Add(this.BTN_Ueberdeckung);
            this.PNL_Karte_Buttons.Controls.Add(this.BTN_Layer);
            this.PNL_Karte_Buttons.Controls.Add(this.BTN_Schraffur);
            this.PNL_Karte_Buttons.Controls.Add(this.PNL_Karte_Buttons_Zoom);
            this.PNL_Karte_Buttons.Controls.Add(this.BTN_Karte_laden);
            this.PNL_Karte_Buttons.Location = new System.Drawing.Point(461, 17);
            this.PNL_Karte_Buttons.Name = "PNL_Karte_Buttons";
            this.PNL_Karte_Buttons.Size = new System.Drawing.Size(757, 66);
            this.PNL_Karte_Buttons.TabIndex = 64;
            this.PNL_Karte_Buttons.Visible = false;
            // 
            // PNL_Karte_Buttons_Zoom
            // 
            this.PNL_Karte_Buttons_Zoom.Controls.Add(this.BTN_RubberBand);
            this.PNL_Karte_Buttons_Zoom.Controls.Add(this.BTN_Center_Punkt);
            this.PNL_Karte_Buttons_Zoom.Controls.Add(this.BTN_Zoom_In);
            this.PNL_Karte_Buttons_Zoom.Controls.Add(this.BTN_Pan);
            this.PNL_Karte_Buttons_Zoom.Controls.Add(this.BTN_Zoom_Out);
            this.PNL_Karte_Buttons_Zoom.Controls.Add(this.BTN_Center_Rover);
            this.PNL_Karte_Buttons_Zoom.Location = new System.Drawing.Point(285, 0);
            this.PNL_Karte_Buttons_Zoom.Name = "PNL_Karte_Buttons_Zoom";
            this.PNL_Karte_Buttons_Zoom.Size = new System.Drawing.Size(464, 66);
            this.PNL_Karte_Buttons_Zoom.TabIndex = 69;
            // 
            // BTN_Lokalisierung_speichern
            // 
            this.BTN_Lokalisierung_speichern.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Lokalisierung_speichern.ActiveBackgroundImage = null;
            this.BTN_Lokalisierung_speichern.ActiveImageIndex = -1;
            this.BTN_Lokalisierung_speichern.ActiveText = "";
            this.BTN_Lokalisierung_speichern.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Lokalisierung_speichern.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Lokalisierung_speichern.BorderColor = System.Drawing.Color.Black;
            this.BTN_Lokalisierung_speichern.CornerRadius = 32;
            this.BTN_Lokalisierung_speichern.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Lokalisierung_speichern.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Lokalisierung_speichern.DisableImage = true;
            this.BTN_Lokalisierung_speichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Lokalisierung_speichern.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Lokalisierung_speichern.Location = new System.Drawing.Point(466, 17);
            this.BTN_Lokalisierung_speichern.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Lokalisierung_speichern.Name = "BTN_Lokalisierung_speichern";
            this.BTN_Lokalisierung_speichern.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Lokalisierung_speichern.Size = new System.Drawing.Size(177, 60);
            this.BTN_Lokalisierung_speichern.TabIndex = 35;
            this.BTN_Lokalisierung_speichern.Text = "LOC erstellen";
            this.BTN_Lokalisierung_speichern.Translate = false;
            this.BTN_Lokalisierung_speichern.UseVisualStyleBackColor = false;
            this.BTN_Lokalisierung_speichern.Visible = false;
            this.BTN_Lokalisierung_speichern.Click += new System.EventHandler(this.BTN_Lokalisierung_Speichern_Click);
            // 
            // BUT_Protocol
            // 
            this.BUT_Protocol.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Protocol.ActiveBackgroundImage = null;
            this.BUT_Protocol.ActiveImageIndex = -1;
            this.BUT_Protocol.ActiveText = "";
            this.BUT_Protocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BUT_Protocol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BUT_Protocol.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BUT_Protocol.BorderColor = System.Drawing.Color.Black;
            this.BUT_Protocol.CornerRadius = 32;
            this.BUT_Protocol.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BUT_Protocol.DisabledTextColor = System.Drawing.Color.White;
            this.BUT_Protocol.DisableImage = true;
            this.BUT_Protocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_Protocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Protocol.Location = new System.Drawing.Point(800, 17);
            this.BUT_Protocol.MarkerColor = System.Drawing.Color.Red;
            this.BUT_Protocol.Name = "BUT_Protocol";
            this.BUT_Protocol.RoundCorners = TelsaNex.Corners.All;
            this.BUT_Protocol.Size = new System.Drawing.Size(163, 60);
            this.BUT_Protocol.TabIndex = 46;
            this.BUT_Protocol.Tag = "Protokoll";
            this.BUT_Protocol.Text = "Protokoll";
            this.BUT_Protocol.Translate = false;
            this.BUT_Protocol.UseVisualStyleBackColor = false;
            this.BUT_Protocol.Click += new System.EventHandler(this.BUT_Protocol_Click);
            // 
            // BTN_Messdaten_Laden
            // 
            this.BTN_Messdaten_Laden.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Messdaten_Laden.ActiveBackgroundImage = null;
            this.BTN_Messdaten_Laden.ActiveImageIndex = -1;
            this.BTN_Messdaten_Laden.ActiveText = "";
            this.BTN_Messdaten_Laden.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Messdaten_Laden.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Messdaten_Laden.BorderColor = System.Drawing.Color.Black;
            this.BTN_Messdaten_Laden.CornerRadius = 32;
            this.BTN_Messdaten_Laden.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Messdaten_Laden.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Messdaten_Laden.DisableImage = true;
            this.BTN_Messdaten_Laden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Messdaten_Laden.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Messdaten_Laden.Location = new System.Drawing.Point(180, 17);
            this.BTN_Messdaten_Laden.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Messdaten_Laden.Name = "BTN_Messdaten_Laden";
            this.BTN_Messdaten_Laden.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Messdaten_Laden.Size = new System.Drawing.Size(257, 60);
            this.BTN_Messdaten_Laden.TabIndex = 61;
            this.BTN_Messdaten_Laden.Tag = "Messdaten laden";
            this.BTN_Messdaten_Laden.Text = "Messdaten laden";
            this.BTN_Messdaten_Laden.Translate = false;
            this.BTN_Messdaten_Laden.UseVisualStyleBackColor = false;
            this.BTN_Messdaten_Laden.Click += new System.EventHandler(this.BTN_Messdaten_Laden_Click);
            // 
            // PNL_Messdaten
            // 
            this.PNL_Messdaten.Controls.Add(this.LBL_Messdaten);
            this.PNL_Messdaten.Location = new System.Drawing.Point(26, 17);
            this.PNL_Messdaten.Name = "PNL_Messdaten";
            this.PNL_Messdaten.Size = new System.Drawing.Size(434, 60);
            this.PNL_Messdaten.TabIndex = 62;
            // 
            // LBL_Messdaten
            // 
            this.LBL_Messdaten.AutoSize = true;
            this.LBL_Messdaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Messdaten.Location = new System.Drawing.Point(3, 8);
            this.LBL_Messdaten.Name = "LBL_Messdaten";
            this.LBL_Messdaten.Size = new System.Drawing.Size(172, 37);
            this.LBL_Messdaten.TabIndex = 60;
            this.LBL_Messdaten.Text = "Messdaten";
            // 
            // timerMesszeitraum
            // 
            this.timerMesszeitraum.Tick += new System.EventHandler(this.timerMesszeitraum_Tick);
            // 
            // LBL_Ueberschrift
            // 
            this.LBL_Ueberschrift.AutoSize = true;
            this.LBL_Ueberschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Ueberschrift.Location = new System.Drawing.Point(632, 9);
            this.LBL_Ueberschrift.Name = "LBL_Ueberschrift";
            this.LBL_Ueberschrift.Size = new System.Drawing.Size(239, 42);
            this.LBL_Ueberschrift.TabIndex = 31;
            this.LBL_Ueberschrift.Text = "Lokalisierung";
            // 
            // lblEmpty
            // 
            this.lblEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmpty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(0)))), ((int)(((byte)(26)))));
            this.lblEmpty.Location = new System.Drawing.Point(-3, 68);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(1430, 4);
            this.lblEmpty.TabIndex = 42;
            this.lblEmpty.Text = " ";
            // 
            // timerKarte
            // 
            this.timerKarte.Interval = 500;
            this.timerKarte.Tick += new System.EventHandler(this.timerKarte_Tick);
            // 
            // BTN_Version
            // 
            this.BTN_Version.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Version.ActiveBackgroundImage = null;
            this.BTN_Version.ActiveImageIndex = -1;
            this.BTN_Version.ActiveText = "";
            this.BTN_Version.BackColor = System.Drawing.Color.Gainsboro;
            this.BTN_Version.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Version.BorderColor = System.Drawing.Color.Black;
            this.BTN_Version.CornerRadius = 20;
            this.BTN_Version.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Version.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Version.DisableImage = true;
            this.BTN_Version.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 39F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Version.Location = new System.Drawing.Point(305, 1);
            this.BTN_Version.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Version.Name = "BTN_Version";
            this.BTN_Version.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Version.Size = new System.Drawing.Size(64, 64);
            this.BTN_Version.TabIndex = 73;
            this.BTN_Version.Text = "i";
            this.BTN_Version.Translate = false;
            this.BTN_Version.UseVisualStyleBackColor = false;
            this.BTN_Version.Click += new System.EventHandler(this.BTN_Version_Click);
            // 
            // BTN_Hilfe
            // 
            this.BTN_Hilfe.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Hilfe.ActiveBackgroundImage = null;
            this.BTN_Hilfe.ActiveImageIndex = -1;
            this.BTN_Hilfe.ActiveText = "";
            this.BTN_Hilfe.BackColor = System.Drawing.Color.Gainsboro;
            this.BTN_Hilfe.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Hilfe.BorderColor = System.Drawing.Color.Black;
            this.BTN_Hilfe.CornerRadius = 20;
            this.BTN_Hilfe.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Hilfe.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Hilfe.DisableImage = true;
            this.BTN_Hilfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Hilfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 39F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Hilfe.Location = new System.Drawing.Point(225, 1);
            this.BTN_Hilfe.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Hilfe.Name = "BTN_Hilfe";
            this.BTN_Hilfe.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Hilfe.Size = new System.Drawing.Size(64, 64);
            this.BTN_Hilfe.TabIndex = 72;
            this.BTN_Hilfe.Text = "?";
            this.BTN_Hilfe.Translate = false;
            this.BTN_Hilfe.UseVisualStyleBackColor = false;
            this.BTN_Hilfe.Click += new System.EventHandler(this.BTN_Hilfe_Click);
            // 
            // PIC_Sprache
            // 
            this.PIC_Sprache.Location = new System.Drawing.Point(396, 1);
            this.PIC_Sprache.Name = "PIC_Sprache";
            this.PIC_Sprache.Size = new System.Drawing.Size(64, 64);
            this.PIC_Sprache.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_Sprache.TabIndex = 196;
            this.PIC_Sprache.TabStop = false;
            this.PIC_Sprache.Click += new System.EventHandler(this.PIC_Sprache_Click);
            // 
            // PNL_Korrekturdaten_Signal
            // 
            this.PNL_Korrekturdaten_Signal.BackColor = System.Drawing.Color.Red;
            this.PNL_Korrekturdaten_Signal.BackgroundImage = global::GarreRex.Properties.Resources.air_signal_black;
            this.PNL_Korrekturdaten_Signal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PNL_Korrekturdaten_Signal.Location = new System.Drawing.Point(501, 1);
            this.PNL_Korrekturdaten_Signal.Name = "PNL_Korrekturdaten_Signal";
            this.PNL_Korrekturdaten_Signal.Size = new System.Drawing.Size(64, 64);
            this.PNL_Korrekturdaten_Signal.TabIndex = 74;
            this.PNL_Korrekturdaten_Signal.Visible = false;
            // 
            // BTN_Punkt_Messen_Oben
            // 
            this.BTN_Punkt_Messen_Oben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Punkt_Messen_Oben.BackColor = System.Drawing.Color.White;
            this.BTN_Punkt_Messen_Oben.BorderColor = System.Drawing.Color.Black;
            this.BTN_Punkt_Messen_Oben.CornerRadius = 100;
            this.BTN_Punkt_Messen_Oben.Enabled = false;
            this.BTN_Punkt_Messen_Oben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Punkt_Messen_Oben.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Punkt_Messen_Oben.ImageIndex = 12;
            this.BTN_Punkt_Messen_Oben.ImageList = this.Icons50_50;
            this.BTN_Punkt_Messen_Oben.Location = new System.Drawing.Point(1329, 1);
            this.BTN_Punkt_Messen_Oben.Name = "BTN_Punkt_Messen_Oben";
            this.BTN_Punkt_Messen_Oben.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Punkt_Messen_Oben.Size = new System.Drawing.Size(104, 97);
            this.BTN_Punkt_Messen_Oben.TabIndex = 41;
            this.BTN_Punkt_Messen_Oben.Text = "Punkt\r\nmessen";
            this.BTN_Punkt_Messen_Oben.UseVisualStyleBackColor = false;
            this.BTN_Punkt_Messen_Oben.Click += new System.EventHandler(this.BTN_Punkt_Messen_Click);
            // 
            // PIC_OBMENO
            // 
            this.PIC_OBMENO.Image = global::GarreRex.Properties.Resources.Hauptlogo_RGB_183x45;
            this.PIC_OBMENO.Location = new System.Drawing.Point(26, 1);
            this.PIC_OBMENO.Name = "PIC_OBMENO";
            this.PIC_OBMENO.Size = new System.Drawing.Size(188, 64);
            this.PIC_OBMENO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_OBMENO.TabIndex = 30;
            this.PIC_OBMENO.TabStop = false;
            // 
            // BUT_Test
            // 
            this.BUT_Test.BorderColor = System.Drawing.Color.Black;
            this.BUT_Test.CornerRadius = 48;
            this.BUT_Test.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT_Test.ImageIndex = 1;
            this.BUT_Test.ImageList = this.imageList1;
            this.BUT_Test.Location = new System.Drawing.Point(669, 205);
            this.BUT_Test.Name = "BUT_Test";
            this.BUT_Test.RoundCorners = TelsaNex.Corners.All;
            this.BUT_Test.Size = new System.Drawing.Size(40, 40);
            this.BUT_Test.TabIndex = 94;
            this.BUT_Test.UseVisualStyleBackColor = true;
            // 
            // BTN_Korrekturdaten_Setup
            // 
            this.BTN_Korrekturdaten_Setup.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Korrekturdaten_Setup.ActiveBackgroundImage = null;
            this.BTN_Korrekturdaten_Setup.ActiveImageIndex = -1;
            this.BTN_Korrekturdaten_Setup.ActiveText = "";
            this.BTN_Korrekturdaten_Setup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Korrekturdaten_Setup.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Korrekturdaten_Setup.BorderColor = System.Drawing.Color.Black;
            this.BTN_Korrekturdaten_Setup.CornerRadius = 25;
            this.BTN_Korrekturdaten_Setup.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Korrekturdaten_Setup.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Korrekturdaten_Setup.DisableImage = true;
            this.BTN_Korrekturdaten_Setup.Enabled = false;
            this.BTN_Korrekturdaten_Setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Korrekturdaten_Setup.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Korrekturdaten_Setup.ImageIndex = 15;
            this.BTN_Korrekturdaten_Setup.ImageList = this.Icons50_50;
            this.BTN_Korrekturdaten_Setup.Location = new System.Drawing.Point(249, 23);
            this.BTN_Korrekturdaten_Setup.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Korrekturdaten_Setup.Name = "BTN_Korrekturdaten_Setup";
            this.BTN_Korrekturdaten_Setup.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Korrekturdaten_Setup.Size = new System.Drawing.Size(60, 60);
            this.BTN_Korrekturdaten_Setup.TabIndex = 64;
            this.BTN_Korrekturdaten_Setup.Tag = "Karten laden";
            this.BTN_Korrekturdaten_Setup.Translate = false;
            this.BTN_Korrekturdaten_Setup.UseVisualStyleBackColor = false;
            this.BTN_Korrekturdaten_Setup.Click += new System.EventHandler(this.BTN_Korrekturdaten_Setup_Click_1);
            // 
            // BTN_RoverTempLoeschen_Cancel
            // 
            this.BTN_RoverTempLoeschen_Cancel.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_RoverTempLoeschen_Cancel.ActiveBackgroundImage = null;
            this.BTN_RoverTempLoeschen_Cancel.ActiveImageIndex = -1;
            this.BTN_RoverTempLoeschen_Cancel.ActiveText = "";
            this.BTN_RoverTempLoeschen_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_RoverTempLoeschen_Cancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_RoverTempLoeschen_Cancel.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_RoverTempLoeschen_Cancel.BorderColor = System.Drawing.Color.Black;
            this.BTN_RoverTempLoeschen_Cancel.CornerRadius = 32;
            this.BTN_RoverTempLoeschen_Cancel.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_RoverTempLoeschen_Cancel.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_RoverTempLoeschen_Cancel.DisableImage = true;
            this.BTN_RoverTempLoeschen_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_RoverTempLoeschen_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_RoverTempLoeschen_Cancel.ImageIndex = 18;
            this.BTN_RoverTempLoeschen_Cancel.ImageList = this.Icons50_50;
            this.BTN_RoverTempLoeschen_Cancel.Location = new System.Drawing.Point(18, 609);
            this.BTN_RoverTempLoeschen_Cancel.MarkerColor = System.Drawing.Color.Red;
            this.BTN_RoverTempLoeschen_Cancel.Name = "BTN_RoverTempLoeschen_Cancel";
            this.BTN_RoverTempLoeschen_Cancel.RoundCorners = TelsaNex.Corners.All;
            this.BTN_RoverTempLoeschen_Cancel.Size = new System.Drawing.Size(60, 60);
            this.BTN_RoverTempLoeschen_Cancel.TabIndex = 76;
            this.BTN_RoverTempLoeschen_Cancel.Translate = false;
            this.BTN_RoverTempLoeschen_Cancel.UseVisualStyleBackColor = false;
            this.BTN_RoverTempLoeschen_Cancel.Click += new System.EventHandler(this.BTN_RoverTempLoeschen_Cancel_Click);
            // 
            // BTN_RoverTempLoeschen_Loeschen
            // 
            this.BTN_RoverTempLoeschen_Loeschen.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_RoverTempLoeschen_Loeschen.ActiveBackgroundImage = null;
            this.BTN_RoverTempLoeschen_Loeschen.ActiveImageIndex = -1;
            this.BTN_RoverTempLoeschen_Loeschen.ActiveText = "";
            this.BTN_RoverTempLoeschen_Loeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_RoverTempLoeschen_Loeschen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_RoverTempLoeschen_Loeschen.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_RoverTempLoeschen_Loeschen.BorderColor = System.Drawing.Color.Black;
            this.BTN_RoverTempLoeschen_Loeschen.CornerRadius = 32;
            this.BTN_RoverTempLoeschen_Loeschen.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_RoverTempLoeschen_Loeschen.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_RoverTempLoeschen_Loeschen.DisableImage = true;
            this.BTN_RoverTempLoeschen_Loeschen.Enabled = false;
            this.BTN_RoverTempLoeschen_Loeschen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_RoverTempLoeschen_Loeschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_RoverTempLoeschen_Loeschen.ImageIndex = 17;
            this.BTN_RoverTempLoeschen_Loeschen.ImageList = this.Icons50_50;
            this.BTN_RoverTempLoeschen_Loeschen.Location = new System.Drawing.Point(121, 609);
            this.BTN_RoverTempLoeschen_Loeschen.MarkerColor = System.Drawing.Color.Red;
            this.BTN_RoverTempLoeschen_Loeschen.Name = "BTN_RoverTempLoeschen_Loeschen";
            this.BTN_RoverTempLoeschen_Loeschen.RoundCorners = TelsaNex.Corners.All;
            this.BTN_RoverTempLoeschen_Loeschen.Size = new System.Drawing.Size(60, 60);
            this.BTN_RoverTempLoeschen_Loeschen.TabIndex = 75;
            this.BTN_RoverTempLoeschen_Loeschen.Translate = false;
            this.BTN_RoverTempLoeschen_Loeschen.UseVisualStyleBackColor = false;
            this.BTN_RoverTempLoeschen_Loeschen.Click += new System.EventHandler(this.BTN_RoverTempLoeschen_Loeschen_Click);
            // 
            // BTN_Rover_Hoch
            // 
            this.BTN_Rover_Hoch.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rover_Hoch.ActiveBackgroundImage = null;
            this.BTN_Rover_Hoch.ActiveImageIndex = -1;
            this.BTN_Rover_Hoch.ActiveText = "";
            this.BTN_Rover_Hoch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Rover_Hoch.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rover_Hoch.BorderColor = System.Drawing.Color.Black;
            this.BTN_Rover_Hoch.CornerRadius = 32;
            this.BTN_Rover_Hoch.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Rover_Hoch.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Rover_Hoch.DisableImage = true;
            this.BTN_Rover_Hoch.Enabled = false;
            this.BTN_Rover_Hoch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Rover_Hoch.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Rover_Hoch.ImageIndex = 6;
            this.BTN_Rover_Hoch.ImageList = this.Icons50_50;
            this.BTN_Rover_Hoch.Location = new System.Drawing.Point(6, 13);
            this.BTN_Rover_Hoch.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Rover_Hoch.Name = "BTN_Rover_Hoch";
            this.BTN_Rover_Hoch.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Rover_Hoch.Size = new System.Drawing.Size(60, 60);
            this.BTN_Rover_Hoch.TabIndex = 73;
            this.BTN_Rover_Hoch.Translate = false;
            this.BTN_Rover_Hoch.UseVisualStyleBackColor = false;
            this.BTN_Rover_Hoch.Click += new System.EventHandler(this.BTN_Rover_Hoch_Click);
            // 
            // BTN_Rover_Fix
            // 
            this.BTN_Rover_Fix.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rover_Fix.ActiveBackgroundImage = null;
            this.BTN_Rover_Fix.ActiveImageIndex = -1;
            this.BTN_Rover_Fix.ActiveText = "";
            this.BTN_Rover_Fix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Rover_Fix.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rover_Fix.BorderColor = System.Drawing.Color.Black;
            this.BTN_Rover_Fix.CornerRadius = 32;
            this.BTN_Rover_Fix.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Rover_Fix.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Rover_Fix.DisableImage = true;
            this.BTN_Rover_Fix.Enabled = false;
            this.BTN_Rover_Fix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Rover_Fix.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Rover_Fix.ImageIndex = 5;
            this.BTN_Rover_Fix.ImageList = this.Icons50_50;
            this.BTN_Rover_Fix.Location = new System.Drawing.Point(6, 165);
            this.BTN_Rover_Fix.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Rover_Fix.Name = "BTN_Rover_Fix";
            this.BTN_Rover_Fix.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Rover_Fix.Size = new System.Drawing.Size(60, 60);
            this.BTN_Rover_Fix.TabIndex = 74;
            this.BTN_Rover_Fix.Translate = false;
            this.BTN_Rover_Fix.UseVisualStyleBackColor = false;
            this.BTN_Rover_Fix.Click += new System.EventHandler(this.BTN_Rover_Fix_Click);
            // 
            // BTN_Rover_Runter
            // 
            this.BTN_Rover_Runter.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rover_Runter.ActiveBackgroundImage = null;
            this.BTN_Rover_Runter.ActiveImageIndex = -1;
            this.BTN_Rover_Runter.ActiveText = "";
            this.BTN_Rover_Runter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Rover_Runter.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rover_Runter.BorderColor = System.Drawing.Color.Black;
            this.BTN_Rover_Runter.CornerRadius = 32;
            this.BTN_Rover_Runter.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Rover_Runter.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Rover_Runter.DisableImage = true;
            this.BTN_Rover_Runter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Rover_Runter.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Rover_Runter.ImageIndex = 7;
            this.BTN_Rover_Runter.ImageList = this.Icons50_50;
            this.BTN_Rover_Runter.Location = new System.Drawing.Point(6, 90);
            this.BTN_Rover_Runter.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Rover_Runter.Name = "BTN_Rover_Runter";
            this.BTN_Rover_Runter.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Rover_Runter.Size = new System.Drawing.Size(60, 60);
            this.BTN_Rover_Runter.TabIndex = 68;
            this.BTN_Rover_Runter.Translate = false;
            this.BTN_Rover_Runter.UseVisualStyleBackColor = false;
            this.BTN_Rover_Runter.Click += new System.EventHandler(this.BTN_Rover_Runter_Click);
            // 
            // BTN_Ueberdeckung
            // 
            this.BTN_Ueberdeckung.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Ueberdeckung.ActiveBackgroundImage = null;
            this.BTN_Ueberdeckung.ActiveImageIndex = -1;
            this.BTN_Ueberdeckung.ActiveText = "";
            this.BTN_Ueberdeckung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Ueberdeckung.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Ueberdeckung.BorderColor = System.Drawing.Color.Black;
            this.BTN_Ueberdeckung.CornerRadius = 25;
            this.BTN_Ueberdeckung.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Ueberdeckung.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Ueberdeckung.DisableImage = true;
            this.BTN_Ueberdeckung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Ueberdeckung.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Ueberdeckung.ImageIndex = 20;
            this.BTN_Ueberdeckung.ImageList = this.Icons50_50;
            this.BTN_Ueberdeckung.Location = new System.Drawing.Point(21, 0);
            this.BTN_Ueberdeckung.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Ueberdeckung.Name = "BTN_Ueberdeckung";
            this.BTN_Ueberdeckung.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Ueberdeckung.Size = new System.Drawing.Size(60, 60);
            this.BTN_Ueberdeckung.TabIndex = 0;
            this.BTN_Ueberdeckung.Tag = "Ueberdeckung anzeigen";
            this.BTN_Ueberdeckung.Translate = false;
            this.BTN_Ueberdeckung.UseVisualStyleBackColor = false;
            this.BTN_Ueberdeckung.Click += new System.EventHandler(this.BTN_Ueberdeckung_Click);
            // 
            // BTN_Layer
            // 
            this.BTN_Layer.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Layer.ActiveBackgroundImage = null;
            this.BTN_Layer.ActiveImageIndex = -1;
            this.BTN_Layer.ActiveText = "";
            this.BTN_Layer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Layer.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Layer.BorderColor = System.Drawing.Color.Black;
            this.BTN_Layer.CornerRadius = 25;
            this.BTN_Layer.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Layer.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Layer.DisableImage = true;
            this.BTN_Layer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Layer.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Layer.ImageIndex = 16;
            this.BTN_Layer.ImageList = this.Icons50_50;
            this.BTN_Layer.Location = new System.Drawing.Point(87, 0);
            this.BTN_Layer.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Layer.Name = "BTN_Layer";
            this.BTN_Layer.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Layer.Size = new System.Drawing.Size(60, 60);
            this.BTN_Layer.TabIndex = 71;
            this.BTN_Layer.Tag = "Karten laden";
            this.BTN_Layer.Translate = false;
            this.BTN_Layer.UseVisualStyleBackColor = false;
            this.BTN_Layer.Click += new System.EventHandler(this.BTN_Layer_Click);
            // 
            // BTN_Schraffur
            // 
            this.BTN_Schraffur.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Schraffur.ActiveBackgroundImage = null;
            this.BTN_Schraffur.ActiveImageIndex = -1;
            this.BTN_Schraffur.ActiveText = "";
            this.BTN_Schraffur.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Schraffur.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Schraffur.BorderColor = System.Drawing.Color.Black;
            this.BTN_Schraffur.CornerRadius = 25;
            this.BTN_Schraffur.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Schraffur.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Schraffur.DisableImage = true;
            this.BTN_Schraffur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Schraffur.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Schraffur.ImageIndex = 14;
            this.BTN_Schraffur.ImageList = this.Icons50_50;
            this.BTN_Schraffur.Location = new System.Drawing.Point(219, 0);
            this.BTN_Schraffur.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Schraffur.Name = "BTN_Schraffur";
            this.BTN_Schraffur.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Schraffur.Size = new System.Drawing.Size(60, 60);
            this.BTN_Schraffur.TabIndex = 70;
            this.BTN_Schraffur.Tag = "Schraffuren ein/ausblenden";
            this.BTN_Schraffur.Translate = false;
            this.BTN_Schraffur.UseVisualStyleBackColor = false;
            this.BTN_Schraffur.Click += new System.EventHandler(this.BTN_Schraffur_Click);
            // 
            // BTN_RubberBand
            // 
            this.BTN_RubberBand.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_RubberBand.ActiveBackgroundImage = null;
            this.BTN_RubberBand.ActiveImageIndex = -1;
            this.BTN_RubberBand.ActiveText = "";
            this.BTN_RubberBand.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_RubberBand.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_RubberBand.BorderColor = System.Drawing.Color.Black;
            this.BTN_RubberBand.CornerRadius = 25;
            this.BTN_RubberBand.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_RubberBand.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_RubberBand.DisableImage = true;
            this.BTN_RubberBand.Enabled = false;
            this.BTN_RubberBand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_RubberBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_RubberBand.ImageIndex = 9;
            this.BTN_RubberBand.ImageList = this.Icons50_50;
            this.BTN_RubberBand.Location = new System.Drawing.Point(66, 0);
            this.BTN_RubberBand.MarkerColor = System.Drawing.Color.Red;
            this.BTN_RubberBand.Name = "BTN_RubberBand";
            this.BTN_RubberBand.RoundCorners = TelsaNex.Corners.All;
            this.BTN_RubberBand.Size = new System.Drawing.Size(60, 60);
            this.BTN_RubberBand.TabIndex = 71;
            this.BTN_RubberBand.Tag = "Rubberband von Rover zu Punkt";
            this.BTN_RubberBand.Translate = false;
            this.BTN_RubberBand.UseVisualStyleBackColor = false;
            this.BTN_RubberBand.Click += new System.EventHandler(this.BTN_RubberBand_Click);
            // 
            // BTN_Center_Punkt
            // 
            this.BTN_Center_Punkt.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Center_Punkt.ActiveBackgroundImage = null;
            this.BTN_Center_Punkt.ActiveImageIndex = -1;
            this.BTN_Center_Punkt.ActiveText = "";
            this.BTN_Center_Punkt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Center_Punkt.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Center_Punkt.BorderColor = System.Drawing.Color.Black;
            this.BTN_Center_Punkt.CornerRadius = 25;
            this.BTN_Center_Punkt.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Center_Punkt.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Center_Punkt.DisableImage = true;
            this.BTN_Center_Punkt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Center_Punkt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Center_Punkt.ImageIndex = 1;
            this.BTN_Center_Punkt.ImageList = this.Icons50_50;
            this.BTN_Center_Punkt.Location = new System.Drawing.Point(264, 0);
            this.BTN_Center_Punkt.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Center_Punkt.Name = "BTN_Center_Punkt";
            this.BTN_Center_Punkt.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Center_Punkt.Size = new System.Drawing.Size(60, 60);
            this.BTN_Center_Punkt.TabIndex = 69;
            this.BTN_Center_Punkt.Tag = "Punkt zentrieren";
            this.BTN_Center_Punkt.Translate = false;
            this.BTN_Center_Punkt.UseVisualStyleBackColor = false;
            this.BTN_Center_Punkt.Click += new System.EventHandler(this.BTN_Center_Punkt_Click);
            // 
            // BTN_Zoom_In
            // 
            this.BTN_Zoom_In.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Zoom_In.ActiveBackgroundImage = null;
            this.BTN_Zoom_In.ActiveImageIndex = -1;
            this.BTN_Zoom_In.ActiveText = "";
            this.BTN_Zoom_In.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Zoom_In.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Zoom_In.BorderColor = System.Drawing.Color.Black;
            this.BTN_Zoom_In.CornerRadius = 25;
            this.BTN_Zoom_In.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Zoom_In.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Zoom_In.DisableImage = true;
            this.BTN_Zoom_In.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Zoom_In.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Zoom_In.ImageIndex = 2;
            this.BTN_Zoom_In.ImageList = this.Icons50_50;
            this.BTN_Zoom_In.Location = new System.Drawing.Point(132, 0);
            this.BTN_Zoom_In.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Zoom_In.Name = "BTN_Zoom_In";
            this.BTN_Zoom_In.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Zoom_In.Size = new System.Drawing.Size(60, 60);
            this.BTN_Zoom_In.TabIndex = 64;
            this.BTN_Zoom_In.Tag = "Zoom in";
            this.BTN_Zoom_In.Translate = false;
            this.BTN_Zoom_In.UseVisualStyleBackColor = false;
            this.BTN_Zoom_In.Click += new System.EventHandler(this.BTN_Zoom_In_Click);
            // 
            // BTN_Pan
            // 
            this.BTN_Pan.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Pan.ActiveBackgroundImage = null;
            this.BTN_Pan.ActiveImageIndex = -1;
            this.BTN_Pan.ActiveText = "";
            this.BTN_Pan.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Pan.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Pan.BorderColor = System.Drawing.Color.Black;
            this.BTN_Pan.CornerRadius = 25;
            this.BTN_Pan.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Pan.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Pan.DisableImage = true;
            this.BTN_Pan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Pan.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Pan.ImageIndex = 0;
            this.BTN_Pan.ImageList = this.Icons50_50;
            this.BTN_Pan.Location = new System.Drawing.Point(396, 0);
            this.BTN_Pan.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Pan.Name = "BTN_Pan";
            this.BTN_Pan.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Pan.Size = new System.Drawing.Size(60, 60);
            this.BTN_Pan.TabIndex = 68;
            this.BTN_Pan.Tag = "Karte verschieben";
            this.BTN_Pan.Translate = false;
            this.BTN_Pan.UseVisualStyleBackColor = false;
            this.BTN_Pan.Click += new System.EventHandler(this.BTN_Pan_Click);
            // 
            // BTN_Zoom_Out
            // 
            this.BTN_Zoom_Out.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Zoom_Out.ActiveBackgroundImage = null;
            this.BTN_Zoom_Out.ActiveImageIndex = -1;
            this.BTN_Zoom_Out.ActiveText = "";
            this.BTN_Zoom_Out.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Zoom_Out.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Zoom_Out.BorderColor = System.Drawing.Color.Black;
            this.BTN_Zoom_Out.CornerRadius = 25;
            this.BTN_Zoom_Out.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Zoom_Out.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Zoom_Out.DisableImage = true;
            this.BTN_Zoom_Out.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Zoom_Out.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Zoom_Out.ImageIndex = 3;
            this.BTN_Zoom_Out.ImageList = this.Icons50_50;
            this.BTN_Zoom_Out.Location = new System.Drawing.Point(198, 0);
            this.BTN_Zoom_Out.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Zoom_Out.Name = "BTN_Zoom_Out";
            this.BTN_Zoom_Out.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Zoom_Out.Size = new System.Drawing.Size(60, 60);
            this.BTN_Zoom_Out.TabIndex = 65;
            this.BTN_Zoom_Out.Tag = "Zoom out";
            this.BTN_Zoom_Out.Translate = false;
            this.BTN_Zoom_Out.UseVisualStyleBackColor = false;
            this.BTN_Zoom_Out.Click += new System.EventHandler(this.BTN_Zoom_Out_Click);
            // 
            // BTN_Center_Rover
            // 
            this.BTN_Center_Rover.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Center_Rover.ActiveBackgroundImage = null;
            this.BTN_Center_Rover.ActiveImageIndex = -1;
            this.BTN_Center_Rover.ActiveText = "";
            this.BTN_Center_Rover.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Center_Rover.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Center_Rover.BorderColor = System.Drawing.Color.Black;
            this.BTN_Center_Rover.CornerRadius = 25;
            this.BTN_Center_Rover.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Center_Rover.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Center_Rover.DisableImage = true;
            this.BTN_Center_Rover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Center_Rover.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Center_Rover.ImageIndex = 4;
            this.BTN_Center_Rover.ImageList = this.Icons50_50;
            this.BTN_Center_Rover.Location = new System.Drawing.Point(330, 0);
            this.BTN_Center_Rover.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Center_Rover.Name = "BTN_Center_Rover";
            this.BTN_Center_Rover.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Center_Rover.Size = new System.Drawing.Size(60, 60);
            this.BTN_Center_Rover.TabIndex = 67;
            this.BTN_Center_Rover.Tag = "Rover zentrieren";
            this.BTN_Center_Rover.Translate = false;
            this.BTN_Center_Rover.UseVisualStyleBackColor = false;
            this.BTN_Center_Rover.Click += new System.EventHandler(this.BTN_Center_Rover_Click);
            // 
            // BTN_Karte_laden
            // 
            this.BTN_Karte_laden.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Karte_laden.ActiveBackgroundImage = null;
            this.BTN_Karte_laden.ActiveImageIndex = -1;
            this.BTN_Karte_laden.ActiveText = "";
            this.BTN_Karte_laden.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Karte_laden.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Karte_laden.BorderColor = System.Drawing.Color.Black;
            this.BTN_Karte_laden.CornerRadius = 25;
            this.BTN_Karte_laden.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Karte_laden.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Karte_laden.DisableImage = true;
            this.BTN_Karte_laden.Enabled = false;
            this.BTN_Karte_laden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Karte_laden.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Karte_laden.ImageIndex = 13;
            this.BTN_Karte_laden.ImageList = this.Icons50_50;
            this.BTN_Karte_laden.Location = new System.Drawing.Point(153, 0);
            this.BTN_Karte_laden.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Karte_laden.Name = "BTN_Karte_laden";
            this.BTN_Karte_laden.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Karte_laden.Size = new System.Drawing.Size(60, 60);
            this.BTN_Karte_laden.TabIndex = 63;
            this.BTN_Karte_laden.Tag = "Karten laden";
            this.BTN_Karte_laden.Translate = false;
            this.BTN_Karte_laden.UseVisualStyleBackColor = false;
            this.BTN_Karte_laden.Click += new System.EventHandler(this.BTN_Karte_laden_Click);
            // 
            // BTN_Ende
            // 
            this.BTN_Ende.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Ende.ActiveBackgroundImage = null;
            this.BTN_Ende.ActiveImageIndex = -1;
            this.BTN_Ende.ActiveText = "";
            this.BTN_Ende.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Ende.BackgroundImage = global::GarreRex.Properties.Resources.Home;
            this.BTN_Ende.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Ende.BorderColor = System.Drawing.Color.Black;
            this.BTN_Ende.CornerRadius = 32;
            this.BTN_Ende.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Ende.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Ende.DisableImage = true;
            this.BTN_Ende.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Ende.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Ende.Location = new System.Drawing.Point(26, 17);
            this.BTN_Ende.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Ende.Name = "BTN_Ende";
            this.BTN_Ende.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Ende.Size = new System.Drawing.Size(60, 60);
            this.BTN_Ende.TabIndex = 34;
            this.BTN_Ende.Tag = "Ende";
            this.BTN_Ende.Translate = false;
            this.BTN_Ende.UseVisualStyleBackColor = false;
            this.BTN_Ende.Click += new System.EventHandler(this.BTN_Ende_Click);
            // 
            // FRM_Lokalisierung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1440, 920);
            this.ControlBox = false;
            this.Controls.Add(this.PIC_Sprache);
            this.Controls.Add(this.PNL_Korrekturdaten_Signal);
            this.Controls.Add(this.BTN_Version);
            this.Controls.Add(this.BTN_Hilfe);
            this.Controls.Add(this.BTN_Punkt_Messen_Oben);
            this.Controls.Add(this.lblEmpty);
            this.Controls.Add(this.LBL_Ueberschrift);
            this.Controls.Add(this.PIC_OBMENO);
            this.Controls.Add(this.TAB_Daten);
            this.Controls.Add(this.PNL_Unten);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FRM_Lokalisierung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.FRM_Lokalisierung_Load);
            this.Shown += new System.EventHandler(this.FRM_Lokalisierung_Shown);
            this.TAB_Daten.ResumeLayout(false);
            this.TAB_Allgemein.ResumeLayout(false);
            this.TAB_Allgemein.PerformLayout();
            this.GRPBox_Connection.ResumeLayout(false);
            this.GRPBox_Connection.PerformLayout();
            this.GrBox_Korrekturdaten.ResumeLayout(false);
            this.GrBox_Korrekturdaten.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.TAB_Rover.ResumeLayout(false);
            this.TAB_Rover.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.PNL_Fixed.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.PNL_Messung.ResumeLayout(false);
            this.PNL_Messung.PerformLayout();
            this.GRP_PunkteManuell.ResumeLayout(false);
            this.GRP_PunkteManuell.PerformLayout();
            this.PNL_Punkt_Aendern.ResumeLayout(false);
            this.TAB_Karte.ResumeLayout(false);
            this.PNL_Karte.ResumeLayout(false);
            this.PNL_Karte.PerformLayout();
            this.PNL_RoverTemp.ResumeLayout(false);
            this.PNL_Entfernung.ResumeLayout(false);
            this.PNL_Rover_Positionieren.ResumeLayout(false);
            this.TAB_Berechnung.ResumeLayout(false);
            this.TAB_Berechnung.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.GB_Massstab.ResumeLayout(false);
            this.GB_Massstab.PerformLayout();
            this.GB_Hoehenbezug.ResumeLayout(false);
            this.GB_Hoehenbezug.PerformLayout();
            this.PNL_Unten.ResumeLayout(false);
            this.PNL_Karte_Buttons.ResumeLayout(false);
            this.PNL_Karte_Buttons_Zoom.ResumeLayout(false);
            this.PNL_Messdaten.ResumeLayout(false);
            this.PNL_Messdaten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Sprache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TelsaNex.CustomButton BTN_Center_Rover;
        private TelsaNex.CustomButton BTN_Karte_laden;
        private TelsaNex.CustomButton BTN_Zoom_Out;
        private TelsaNex.CustomButton BTN_Zoom_In;
        private TelsaNex.CustomButton BTN_Pan;
        private TelsaNex.CustomButton BTN_Rover_Runter;
        private TelsaNex.CustomButton BTN_Rover_Hoch;
        private TelsaNex.CustomButton BTN_Rover_Fix;
        private System.Windows.Forms.TextBox TXT_Box_Besonderheiten;
        private System.Windows.Forms.Label LBL_Besonderheiten;
        private TelsaNex.CustomButton BUT_Laden;
        private TelsaNex.CustomButton BUT_Neu;
        private TelsaNex.CustomButton BUT_Export;
        private TelsaNex.CustomButton BUT_Import;
        private TelsaNex.CustomButton BUT_Test;
        public System.Windows.Forms.GroupBox GRPBox_Connection;
        public TelsaNex.CustomButton BUT_Connect;
        private System.Windows.Forms.Label LBL_SelectedRover;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox GrBox_Korrekturdaten;
        public System.Windows.Forms.CheckBox ChBox_Korrekturdaten;
        private System.Windows.Forms.ImageList Icons50_50;
        private System.Windows.Forms.Label LBL_Comport;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TXT_Stab;
        private System.Windows.Forms.Label LBL_Stab;
        private System.Windows.Forms.Panel PNL_Fixed;
        private System.Windows.Forms.Label LBL_Rover;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox TXT_Alt_Standard;
        private System.Windows.Forms.ListBox LST_Punkte;
        private System.Windows.Forms.TextBox TXT_Long_Standard;
        private System.Windows.Forms.TextBox TXT_Lat_Standard;
        private System.Windows.Forms.Label LBL_Alt;
        private System.Windows.Forms.Label LBL_Long;
        private System.Windows.Forms.Label LBL_Lat;
        private System.Windows.Forms.TextBox TXT_Alt;
        private System.Windows.Forms.TextBox TXT_Lat;
        private System.Windows.Forms.TextBox TXT_Long;
        private System.Windows.Forms.Label LBL_NMEA;
        private System.Windows.Forms.Label LBL_Zeitraum;
        private TelsaNex.CustomButton BTN_MessungAbbrechen;
        private NewProgressBar progMessungNew;
        private System.Windows.Forms.Label LBL_Messung;
        private System.Windows.Forms.Panel PNL_Messung;
        private System.Windows.Forms.Label LBL_Abweichung;
        private System.Windows.Forms.Label LBL_Apc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TXT_Lat_Abweichung;
        private System.Windows.Forms.TextBox TXT_Alt_Abweichung;
        private System.Windows.Forms.TextBox TXT_Long_Abweichung;
        private TelsaNex.CustomButton BTN_CSV;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private TelsaNex.CustomButton BTN_Carlson;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LBL_Manuell_Name;
        private System.Windows.Forms.TextBox TXT_Manuell_Name;
        private System.Windows.Forms.Label LBL_Manuell_Hoehe;
        private System.Windows.Forms.TextBox TXT_Manuell_Hoehe;
        private TelsaNex.CustomButton BTN_Punkt_manuell;
        private System.Windows.Forms.ComboBox Combo_Baudrate;
        private System.Windows.Forms.ComboBox Combo_comports;
        private System.Windows.Forms.Label LBL_Baudrate;
        private System.Windows.Forms.Panel PNL_Karte;
        private System.Windows.Forms.Panel PNL_Entfernung;
        private System.Windows.Forms.Label LBL_Entfernung;
        private System.Windows.Forms.ListBox LST_Punkte_Karte;
        private System.Windows.Forms.Label LBL_Hochwert;
        private System.Windows.Forms.Label LBL_Rechtswert;
        private System.Windows.Forms.Label LBL_Messung_APC;
        private System.Windows.Forms.Label label12;
        private TelsaNex.CustomButton BTN_RubberBand;
        private TelsaNex.CustomButton BTN_Center_Punkt;
        private System.Windows.Forms.Panel PNL_Karte_Buttons_Zoom;
        private System.Windows.Forms.Panel PNL_Karte_Buttons;
        private TelsaNex.CustomButton BTN_Ueberdeckung;
        private TelsaNex.CustomButton BTN_Layer;
        private TelsaNex.CustomButton BTN_Schraffur;
        private System.Windows.Forms.Panel PNL_Fixed_Karte;
        private System.Windows.Forms.Panel PNL_Karte_Status;
        private System.Windows.Forms.Label LBL_Plan_Rover;
        private System.Windows.Forms.Label LBL_Plan_Plan;
        private System.Windows.Forms.Panel PNL_RoverTemp;
        private TelsaNex.CustomButton BTN_RoverTempLoeschen_Cancel;
        private TelsaNex.CustomButton BTN_RoverTempLoeschen_Loeschen;
        private System.Windows.Forms.ListBox LST_RoverTemp;
        private TelsaNex.CustomButton BUT_SelectRover;
        private TelsaNex.CustomButton BTN_Punkt_Messen_Oben;
        private System.Windows.Forms.Panel PNL_Unten;
        private TelsaNex.CustomButton BTN_Lokalisierung_speichern;
        private TelsaNex.CustomButton BUT_Protocol;
        private TelsaNex.CustomButton BTN_Ende;
        private System.Windows.Forms.Panel PNL_Messdaten;
        private System.Windows.Forms.Label LBL_Messdaten;
        private TelsaNex.CustomButton BTN_Messdaten_Laden;
        private System.Windows.Forms.Timer timerMesszeitraum;
        private System.Windows.Forms.Label LBL_Ueberschrift;
        private System.Windows.Forms.PictureBox PIC_OBMENO;
        private System.Windows.Forms.Label lblEmpty;
        private System.Windows.Forms.Timer timerKarte;
        private TelsaNex.CustomButton BTN_Korrekturdaten_Setup;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private TelsaNex.CustomButton BUT_MapLoad;
        private System.Windows.Forms.Label LBL_Plan;
        private System.Windows.Forms.TextBox TXTbox_Map;
        private System.Windows.Forms.Label LBL_KeineKoordinaten;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox TXT_Box_Observer;
        private System.Windows.Forms.TextBox TXT_Box_Ort;
        private System.Windows.Forms.TextBox TXT_Box_Datum;
        private System.Windows.Forms.TextBox TXT_Box_NameBasisPosition;
        private System.Windows.Forms.Label LBL_NameBasisPosition;
        private System.Windows.Forms.Label LBL_Datum;
        private System.Windows.Forms.Label LBL_Ort;
        private System.Windows.Forms.Label LBL_Observer;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox CBO_Messzeit;
        private TelsaNex.CustomButton BUT_ConnectionRetry;
        
        private System.Windows.Forms.Panel PNL_Rover_Positionieren;
        private System.Windows.Forms.Label LBL_Punkt_Ueberschrift;
        private System.Windows.Forms.Label LBL_Manuell_Hoch;
        private System.Windows.Forms.TextBox TXT_Manuell_Hoch;
        private System.Windows.Forms.Label LBL_Manuell_Rechts;
        private System.Windows.Forms.TextBox TXT_Manuell_Rechts;

        private TelsaNex.CustomButton BTN_Version;
        private TelsaNex.CustomButton BTN_Hilfe;
        private TelsaNex.CustomButton BTN_Punkt_Abbruch;
        private TelsaNex.CustomButton BTN_Punkt_OK;
        private System.Windows.Forms.GroupBox GRP_PunkteManuell;
        private System.Windows.Forms.Panel PNL_Punkt_Aendern;
        private TelsaNex.CustomButton BTN_Punkt_Aendern;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label LBL_RotationValue;
        public System.Windows.Forms.Label LBL_ApcValue;
        public System.Windows.Forms.Label LBL_RodLengthValue;
        private System.Windows.Forms.TabPage TAB_Rover;
        private System.Windows.Forms.Label LBL_StandardAbweichung_Lage;
        private System.Windows.Forms.Panel panel7;
        private TitlePointControl titlePointControl1;
        private PointItemControl pointItemControl1;
        private PointItemControl pointItemControl2;
        private System.Windows.Forms.RadioButton RB_MassstabAnpassen;
        private System.Windows.Forms.RadioButton RB_MassstabGleich1Setzen;
        private System.Windows.Forms.RadioButton RB_Gemittelt;
        private System.Windows.Forms.RadioButton RB_Flaeche;
        private System.Windows.Forms.GroupBox GB_Massstab;
        private System.Windows.Forms.GroupBox GB_Hoehenbezug;
        private System.Windows.Forms.Label LBL_Berechnung_Hoehe;
        private System.Windows.Forms.Label LBL_Berechnung_Rotation;
        private System.Windows.Forms.Label LBL_Berechnung_Lage;
        private System.Windows.Forms.Label LBL_StandardAbweichung_Hoehe;
        internal System.Windows.Forms.TextBox TXT_BoxConnection_RodLength;
        private System.Windows.Forms.TextBox TXT_Box_IpAddress;
        private System.Windows.Forms.TextBox TXT_Box_IpPort;
        private System.Windows.Forms.PictureBox PIC_Sprache;
        private System.Windows.Forms.Panel PNL_Korrekturdaten_Signal;
        private System.Windows.Forms.Label LBL_Baustelle;
        private System.Windows.Forms.TextBox TXT_Box_Baustelle;
        private System.Windows.Forms.Label LBL_CorrAge_Value;
        private System.Windows.Forms.Label LBL_CorrAge_1;
        private System.Windows.Forms.Label LBL_CorrAge_Value_2;
        private System.Windows.Forms.Label LBL_CorrAge_2;
        private System.Windows.Forms.TabControl TAB_Daten;
        private System.Windows.Forms.TabPage TAB_Allgemein;
        private System.Windows.Forms.TabPage TAB_Karte;
        private System.Windows.Forms.TabPage TAB_Berechnung;
        private VectorDraw.Professional.Control.VectorDrawBaseControl vdBaseControl1;
    }
}
