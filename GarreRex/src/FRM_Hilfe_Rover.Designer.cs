namespace GarreRex
{
    partial class FRM_Hilfe_Rover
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_Hilfe_Rover));
            this.PNL_Liste_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Liste_Vorne = new System.Windows.Forms.Panel();
            this.PNL_COM_Hinten = new System.Windows.Forms.Panel();
            this.PNL_COM_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Durchschnitt_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Durchschnitt_Vorne = new System.Windows.Forms.Panel();
            this.PNL_NMEA_Hinten = new System.Windows.Forms.Panel();
            this.PNL_NMEA_Vorne = new System.Windows.Forms.Panel();
            this.PNL_PunktManuell_Hinten = new System.Windows.Forms.Panel();
            this.PNL_PunktManuell_Vorne = new System.Windows.Forms.Panel();
            this.PNL_RoverStatus_Hinten = new System.Windows.Forms.Panel();
            this.PNL_RoverStatus_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Import_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Import_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Einlesen_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Einlesen_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Stab_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Stab_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Messdaten_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Messdaten_Vorne = new System.Windows.Forms.Panel();
            this.PNL_MessZeitraum_Hinten = new System.Windows.Forms.Panel();
            this.PNL_MessZeitraum_Vorne = new System.Windows.Forms.Panel();
            this.PNL_RoverVerbinden_Hinten = new System.Windows.Forms.Panel();
            this.PNL_RoverVerbinden_Vorne = new System.Windows.Forms.Panel();
            this.PNL_TAB_Hinten = new System.Windows.Forms.Panel();
            this.PNL_TAB_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Messen_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Messen_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Ende_hinten = new System.Windows.Forms.Panel();
            this.PNL_Ende_Vorne = new System.Windows.Forms.Panel();
            this.BTN_PDF = new TelsaNex.CustomButton();
            this.BTN_Hilfe_Ende = new TelsaNex.CustomButton();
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.PNL_Neu_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Neu_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Einstellungen_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Einstellungen_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Korrekturdaten_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Korrekturdaten_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Sprache_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Sprache_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Korrektur_Hinten = new System.Windows.Forms.Panel();
            this.PNL_Korrektur_Vorne = new System.Windows.Forms.Panel();
            this.PNL_Liste_Hinten.SuspendLayout();
            this.PNL_COM_Hinten.SuspendLayout();
            this.PNL_Durchschnitt_Hinten.SuspendLayout();
            this.PNL_NMEA_Hinten.SuspendLayout();
            this.PNL_PunktManuell_Hinten.SuspendLayout();
            this.PNL_RoverStatus_Hinten.SuspendLayout();
            this.PNL_Import_Hinten.SuspendLayout();
            this.PNL_Einlesen_Hinten.SuspendLayout();
            this.PNL_Stab_Hinten.SuspendLayout();
            this.PNL_Messdaten_Hinten.SuspendLayout();
            this.PNL_MessZeitraum_Hinten.SuspendLayout();
            this.PNL_RoverVerbinden_Hinten.SuspendLayout();
            this.PNL_TAB_Hinten.SuspendLayout();
            this.PNL_Messen_Hinten.SuspendLayout();
            this.PNL_Ende_hinten.SuspendLayout();
            this.PNL_Allgemein.SuspendLayout();
            this.PNL_Hilfe.SuspendLayout();
            this.PNL_Info_Hinten.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.PNL_Neu_Hinten.SuspendLayout();
            this.PNL_Einstellungen_Hinten.SuspendLayout();
            this.PNL_Korrekturdaten_Hinten.SuspendLayout();
            this.PNL_Sprache_Hinten.SuspendLayout();
            this.PNL_Korrektur_Hinten.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Liste_Hinten
            // 
            this.PNL_Liste_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Liste_Hinten.Controls.Add(this.PNL_Liste_Vorne);
            this.PNL_Liste_Hinten.Location = new System.Drawing.Point(98, 270);
            this.PNL_Liste_Hinten.Name = "PNL_Liste_Hinten";
            this.PNL_Liste_Hinten.Size = new System.Drawing.Size(346, 495);
            this.PNL_Liste_Hinten.TabIndex = 0;
            // 
            // PNL_Liste_Vorne
            // 
            this.PNL_Liste_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Liste_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Liste_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Liste_Vorne.Name = "PNL_Liste_Vorne";
            this.PNL_Liste_Vorne.Size = new System.Drawing.Size(338, 487);
            this.PNL_Liste_Vorne.TabIndex = 1;
            this.PNL_Liste_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_COM_Hinten
            // 
            this.PNL_COM_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_COM_Hinten.Controls.Add(this.PNL_COM_Vorne);
            this.PNL_COM_Hinten.Location = new System.Drawing.Point(100, 60);
            this.PNL_COM_Hinten.Name = "PNL_COM_Hinten";
            this.PNL_COM_Hinten.Size = new System.Drawing.Size(725, 49);
            this.PNL_COM_Hinten.TabIndex = 1;
            // 
            // PNL_COM_Vorne
            // 
            this.PNL_COM_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_COM_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_COM_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_COM_Vorne.Name = "PNL_COM_Vorne";
            this.PNL_COM_Vorne.Size = new System.Drawing.Size(717, 41);
            this.PNL_COM_Vorne.TabIndex = 2;
            this.PNL_COM_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Durchschnitt_Hinten
            // 
            this.PNL_Durchschnitt_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Durchschnitt_Hinten.Controls.Add(this.PNL_Durchschnitt_Vorne);
            this.PNL_Durchschnitt_Hinten.Location = new System.Drawing.Point(465, 353);
            this.PNL_Durchschnitt_Hinten.Name = "PNL_Durchschnitt_Hinten";
            this.PNL_Durchschnitt_Hinten.Size = new System.Drawing.Size(405, 285);
            this.PNL_Durchschnitt_Hinten.TabIndex = 2;
            // 
            // PNL_Durchschnitt_Vorne
            // 
            this.PNL_Durchschnitt_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Durchschnitt_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Durchschnitt_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Durchschnitt_Vorne.Name = "PNL_Durchschnitt_Vorne";
            this.PNL_Durchschnitt_Vorne.Size = new System.Drawing.Size(397, 277);
            this.PNL_Durchschnitt_Vorne.TabIndex = 3;
            this.PNL_Durchschnitt_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_NMEA_Hinten
            // 
            this.PNL_NMEA_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_NMEA_Hinten.Controls.Add(this.PNL_NMEA_Vorne);
            this.PNL_NMEA_Hinten.Location = new System.Drawing.Point(465, 640);
            this.PNL_NMEA_Hinten.Name = "PNL_NMEA_Hinten";
            this.PNL_NMEA_Hinten.Size = new System.Drawing.Size(405, 105);
            this.PNL_NMEA_Hinten.TabIndex = 3;
            // 
            // PNL_NMEA_Vorne
            // 
            this.PNL_NMEA_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_NMEA_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_NMEA_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_NMEA_Vorne.Name = "PNL_NMEA_Vorne";
            this.PNL_NMEA_Vorne.Size = new System.Drawing.Size(397, 97);
            this.PNL_NMEA_Vorne.TabIndex = 4;
            this.PNL_NMEA_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_PunktManuell_Hinten
            // 
            this.PNL_PunktManuell_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_PunktManuell_Hinten.Controls.Add(this.PNL_PunktManuell_Vorne);
            this.PNL_PunktManuell_Hinten.Location = new System.Drawing.Point(903, 611);
            this.PNL_PunktManuell_Hinten.Name = "PNL_PunktManuell_Hinten";
            this.PNL_PunktManuell_Hinten.Size = new System.Drawing.Size(277, 211);
            this.PNL_PunktManuell_Hinten.TabIndex = 5;
            // 
            // PNL_PunktManuell_Vorne
            // 
            this.PNL_PunktManuell_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_PunktManuell_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_PunktManuell_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_PunktManuell_Vorne.Name = "PNL_PunktManuell_Vorne";
            this.PNL_PunktManuell_Vorne.Size = new System.Drawing.Size(269, 203);
            this.PNL_PunktManuell_Vorne.TabIndex = 6;
            this.PNL_PunktManuell_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_RoverStatus_Hinten
            // 
            this.PNL_RoverStatus_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_RoverStatus_Hinten.Controls.Add(this.PNL_RoverStatus_Vorne);
            this.PNL_RoverStatus_Hinten.Location = new System.Drawing.Point(460, 115);
            this.PNL_RoverStatus_Hinten.Name = "PNL_RoverStatus_Hinten";
            this.PNL_RoverStatus_Hinten.Size = new System.Drawing.Size(410, 162);
            this.PNL_RoverStatus_Hinten.TabIndex = 6;
            // 
            // PNL_RoverStatus_Vorne
            // 
            this.PNL_RoverStatus_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_RoverStatus_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_RoverStatus_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_RoverStatus_Vorne.Name = "PNL_RoverStatus_Vorne";
            this.PNL_RoverStatus_Vorne.Size = new System.Drawing.Size(402, 154);
            this.PNL_RoverStatus_Vorne.TabIndex = 7;
            this.PNL_RoverStatus_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Import_Hinten
            // 
            this.PNL_Import_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Import_Hinten.Controls.Add(this.PNL_Import_Vorne);
            this.PNL_Import_Hinten.Location = new System.Drawing.Point(908, 345);
            this.PNL_Import_Hinten.Name = "PNL_Import_Hinten";
            this.PNL_Import_Hinten.Size = new System.Drawing.Size(250, 70);
            this.PNL_Import_Hinten.TabIndex = 7;
            // 
            // PNL_Import_Vorne
            // 
            this.PNL_Import_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Import_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Import_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Import_Vorne.Name = "PNL_Import_Vorne";
            this.PNL_Import_Vorne.Size = new System.Drawing.Size(242, 62);
            this.PNL_Import_Vorne.TabIndex = 8;
            this.PNL_Import_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Einlesen_Hinten
            // 
            this.PNL_Einlesen_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Einlesen_Hinten.Controls.Add(this.PNL_Einlesen_Vorne);
            this.PNL_Einlesen_Hinten.Location = new System.Drawing.Point(908, 270);
            this.PNL_Einlesen_Hinten.Name = "PNL_Einlesen_Hinten";
            this.PNL_Einlesen_Hinten.Size = new System.Drawing.Size(250, 70);
            this.PNL_Einlesen_Hinten.TabIndex = 6;
            // 
            // PNL_Einlesen_Vorne
            // 
            this.PNL_Einlesen_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Einlesen_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Einlesen_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Einlesen_Vorne.Name = "PNL_Einlesen_Vorne";
            this.PNL_Einlesen_Vorne.Size = new System.Drawing.Size(242, 62);
            this.PNL_Einlesen_Vorne.TabIndex = 7;
            this.PNL_Einlesen_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Stab_Hinten
            // 
            this.PNL_Stab_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Stab_Hinten.Controls.Add(this.PNL_Stab_Vorne);
            this.PNL_Stab_Hinten.Location = new System.Drawing.Point(940, 132);
            this.PNL_Stab_Hinten.Name = "PNL_Stab_Hinten";
            this.PNL_Stab_Hinten.Size = new System.Drawing.Size(257, 53);
            this.PNL_Stab_Hinten.TabIndex = 6;
            // 
            // PNL_Stab_Vorne
            // 
            this.PNL_Stab_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Stab_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Stab_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Stab_Vorne.Name = "PNL_Stab_Vorne";
            this.PNL_Stab_Vorne.Size = new System.Drawing.Size(249, 45);
            this.PNL_Stab_Vorne.TabIndex = 7;
            this.PNL_Stab_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Messdaten_Hinten
            // 
            this.PNL_Messdaten_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Messdaten_Hinten.Controls.Add(this.PNL_Messdaten_Vorne);
            this.PNL_Messdaten_Hinten.Location = new System.Drawing.Point(175, 12);
            this.PNL_Messdaten_Hinten.Name = "PNL_Messdaten_Hinten";
            this.PNL_Messdaten_Hinten.Size = new System.Drawing.Size(267, 70);
            this.PNL_Messdaten_Hinten.TabIndex = 8;
            // 
            // PNL_Messdaten_Vorne
            // 
            this.PNL_Messdaten_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Messdaten_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Messdaten_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Messdaten_Vorne.Name = "PNL_Messdaten_Vorne";
            this.PNL_Messdaten_Vorne.Size = new System.Drawing.Size(259, 62);
            this.PNL_Messdaten_Vorne.TabIndex = 9;
            this.PNL_Messdaten_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_MessZeitraum_Hinten
            // 
            this.PNL_MessZeitraum_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_MessZeitraum_Hinten.Controls.Add(this.PNL_MessZeitraum_Vorne);
            this.PNL_MessZeitraum_Hinten.Location = new System.Drawing.Point(887, 63);
            this.PNL_MessZeitraum_Hinten.Name = "PNL_MessZeitraum_Hinten";
            this.PNL_MessZeitraum_Hinten.Size = new System.Drawing.Size(327, 60);
            this.PNL_MessZeitraum_Hinten.TabIndex = 6;
            // 
            // PNL_MessZeitraum_Vorne
            // 
            this.PNL_MessZeitraum_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_MessZeitraum_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_MessZeitraum_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_MessZeitraum_Vorne.Name = "PNL_MessZeitraum_Vorne";
            this.PNL_MessZeitraum_Vorne.Size = new System.Drawing.Size(319, 52);
            this.PNL_MessZeitraum_Vorne.TabIndex = 7;
            this.PNL_MessZeitraum_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_RoverVerbinden_Hinten
            // 
            this.PNL_RoverVerbinden_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_RoverVerbinden_Hinten.Controls.Add(this.PNL_RoverVerbinden_Vorne);
            this.PNL_RoverVerbinden_Hinten.Location = new System.Drawing.Point(113, 116);
            this.PNL_RoverVerbinden_Hinten.Name = "PNL_RoverVerbinden_Hinten";
            this.PNL_RoverVerbinden_Hinten.Size = new System.Drawing.Size(286, 70);
            this.PNL_RoverVerbinden_Hinten.TabIndex = 6;
            // 
            // PNL_RoverVerbinden_Vorne
            // 
            this.PNL_RoverVerbinden_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_RoverVerbinden_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_RoverVerbinden_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_RoverVerbinden_Vorne.Name = "PNL_RoverVerbinden_Vorne";
            this.PNL_RoverVerbinden_Vorne.Size = new System.Drawing.Size(278, 62);
            this.PNL_RoverVerbinden_Vorne.TabIndex = 7;
            this.PNL_RoverVerbinden_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_TAB_Hinten
            // 
            this.PNL_TAB_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_TAB_Hinten.Controls.Add(this.PNL_TAB_Vorne);
            this.PNL_TAB_Hinten.Location = new System.Drawing.Point(0, 0);
            this.PNL_TAB_Hinten.Name = "PNL_TAB_Hinten";
            this.PNL_TAB_Hinten.Size = new System.Drawing.Size(524, 59);
            this.PNL_TAB_Hinten.TabIndex = 9;
            // 
            // PNL_TAB_Vorne
            // 
            this.PNL_TAB_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_TAB_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_TAB_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_TAB_Vorne.Name = "PNL_TAB_Vorne";
            this.PNL_TAB_Vorne.Size = new System.Drawing.Size(516, 51);
            this.PNL_TAB_Vorne.TabIndex = 10;
            this.PNL_TAB_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Messen_Hinten
            // 
            this.PNL_Messen_Hinten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Messen_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Messen_Hinten.Controls.Add(this.PNL_Messen_Vorne);
            this.PNL_Messen_Hinten.Location = new System.Drawing.Point(1294, 1);
            this.PNL_Messen_Hinten.Name = "PNL_Messen_Hinten";
            this.PNL_Messen_Hinten.Size = new System.Drawing.Size(110, 110);
            this.PNL_Messen_Hinten.TabIndex = 10;
            // 
            // PNL_Messen_Vorne
            // 
            this.PNL_Messen_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Messen_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Messen_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Messen_Vorne.Name = "PNL_Messen_Vorne";
            this.PNL_Messen_Vorne.Size = new System.Drawing.Size(102, 102);
            this.PNL_Messen_Vorne.TabIndex = 11;
            this.PNL_Messen_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Ende_hinten
            // 
            this.PNL_Ende_hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Ende_hinten.Controls.Add(this.PNL_Ende_Vorne);
            this.PNL_Ende_hinten.Location = new System.Drawing.Point(21, 12);
            this.PNL_Ende_hinten.Name = "PNL_Ende_hinten";
            this.PNL_Ende_hinten.Size = new System.Drawing.Size(70, 70);
            this.PNL_Ende_hinten.TabIndex = 11;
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
            this.BTN_PDF.ImageIndex = 0;
            this.BTN_PDF.ImageList = this.imageList1;
            this.BTN_PDF.Location = new System.Drawing.Point(225, 1);
            this.BTN_PDF.MarkerColor = System.Drawing.Color.Red;
            this.BTN_PDF.Name = "BTN_PDF";
            this.BTN_PDF.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight) 
            | TelsaNex.Corners.BottomLeft) 
            | TelsaNex.Corners.BottomRight)));
            this.BTN_PDF.Size = new System.Drawing.Size(64, 64);
            this.BTN_PDF.TabIndex = 73;
            this.BTN_PDF.Translate = false;
            this.BTN_PDF.UseVisualStyleBackColor = false;
            this.BTN_PDF.Click += new System.EventHandler(this.BTN_PDF_Click);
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
            this.BTN_Hilfe_Ende.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight) 
            | TelsaNex.Corners.BottomLeft) 
            | TelsaNex.Corners.BottomRight)));
            this.BTN_Hilfe_Ende.Size = new System.Drawing.Size(239, 50);
            this.BTN_Hilfe_Ende.TabIndex = 74;
            this.BTN_Hilfe_Ende.Text = "Hilfe schliessen";
            this.BTN_Hilfe_Ende.Translate = false;
            this.BTN_Hilfe_Ende.UseVisualStyleBackColor = false;
            this.BTN_Hilfe_Ende.Click += new System.EventHandler(this.BTN_Ende_Click);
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
            this.PNL_Allgemein.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PNL_Allgemein.Location = new System.Drawing.Point(292, 6);
            this.PNL_Allgemein.Name = "PNL_Allgemein";
            this.PNL_Allgemein.Size = new System.Drawing.Size(883, 361);
            this.PNL_Allgemein.TabIndex = 76;
            // 
            // LBL_AllgemeinUnten
            // 
            this.LBL_AllgemeinUnten.AutoSize = true;
            this.LBL_AllgemeinUnten.Font = new System.Drawing.Font("Microsoft Sans Serif", 24.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_AllgemeinUnten.ForeColor = System.Drawing.Color.White;
            this.LBL_AllgemeinUnten.Location = new System.Drawing.Point(76, 80);
            this.LBL_AllgemeinUnten.Name = "LBL_AllgemeinUnten";
            this.LBL_AllgemeinUnten.Size = new System.Drawing.Size(707, 185);
            this.LBL_AllgemeinUnten.TabIndex = 77;
            this.LBL_AllgemeinUnten.Text = "Für eine kurze Beschreibung klicken Sie bitte in \r\neinen grün markierten Bereich" +
    ".\r\n\r\nFür die komplette und detailierte Dokumentation \r\nklicken Sie bitte auf den" +
    " PDF-Button.";
            // 
            // LBL_AllgemeinOben
            // 
            this.LBL_AllgemeinOben.Font = new System.Drawing.Font("Microsoft Sans Serif", 24.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_AllgemeinOben.ForeColor = System.Drawing.Color.White;
            this.LBL_AllgemeinOben.Location = new System.Drawing.Point(37, 25);
            this.LBL_AllgemeinOben.Name = "LBL_AllgemeinOben";
            this.LBL_AllgemeinOben.Size = new System.Drawing.Size(805, 37);
            this.LBL_AllgemeinOben.TabIndex = 76;
            this.LBL_AllgemeinOben.Text = "Allgemein";
            this.LBL_AllgemeinOben.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.BTN_Allgemein_Weiter.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight) 
            | TelsaNex.Corners.BottomLeft) 
            | TelsaNex.Corners.BottomRight)));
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
            this.PNL_Hilfe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PNL_Hilfe.Location = new System.Drawing.Point(268, 111);
            this.PNL_Hilfe.Name = "PNL_Hilfe";
            this.PNL_Hilfe.Size = new System.Drawing.Size(883, 361);
            this.PNL_Hilfe.TabIndex = 79;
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
            this.BTN_Hilfe_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN_Hilfe_OK.ImageIndex = 11;
            this.BTN_Hilfe_OK.Location = new System.Drawing.Point(400, 308);
            this.BTN_Hilfe_OK.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Hilfe_OK.Name = "BTN_Hilfe_OK";
            this.BTN_Hilfe_OK.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight) 
            | TelsaNex.Corners.BottomLeft) 
            | TelsaNex.Corners.BottomRight)));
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
            this.PNL_Info_Hinten.TabIndex = 8;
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
            // panel3
            // 
            this.panel3.Controls.Add(this.PNL_Ende_hinten);
            this.panel3.Controls.Add(this.PNL_Messdaten_Hinten);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 935);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1440, 95);
            this.panel3.TabIndex = 80;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.PNL_Liste_Hinten);
            this.panel4.Controls.Add(this.PNL_Hilfe);
            this.panel4.Controls.Add(this.PNL_Neu_Hinten);
            this.panel4.Controls.Add(this.PNL_Einstellungen_Hinten);
            this.panel4.Controls.Add(this.PNL_Korrekturdaten_Hinten);
            this.panel4.Controls.Add(this.PNL_TAB_Hinten);
            this.panel4.Controls.Add(this.PNL_RoverVerbinden_Hinten);
            this.panel4.Controls.Add(this.PNL_MessZeitraum_Hinten);
            this.panel4.Controls.Add(this.PNL_Stab_Hinten);
            this.panel4.Controls.Add(this.PNL_Einlesen_Hinten);
            this.panel4.Controls.Add(this.PNL_Import_Hinten);
            this.panel4.Controls.Add(this.PNL_RoverStatus_Hinten);
            this.panel4.Controls.Add(this.PNL_NMEA_Hinten);
            this.panel4.Controls.Add(this.PNL_Durchschnitt_Hinten);
            this.panel4.Controls.Add(this.PNL_COM_Hinten);
            this.panel4.Location = new System.Drawing.Point(21, 70);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1411, 856);
            this.panel4.TabIndex = 81;
            // 
            // PNL_Neu_Hinten
            // 
            this.PNL_Neu_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Neu_Hinten.Controls.Add(this.PNL_Neu_Vorne);
            this.PNL_Neu_Hinten.Location = new System.Drawing.Point(882, 471);
            this.PNL_Neu_Hinten.Name = "PNL_Neu_Hinten";
            this.PNL_Neu_Hinten.Size = new System.Drawing.Size(277, 70);
            this.PNL_Neu_Hinten.TabIndex = 9;
            this.PNL_Neu_Hinten.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Neu_Vorne
            // 
            this.PNL_Neu_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Neu_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Neu_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Neu_Vorne.Name = "PNL_Neu_Vorne";
            this.PNL_Neu_Vorne.Size = new System.Drawing.Size(269, 62);
            this.PNL_Neu_Vorne.TabIndex = 8;
            this.PNL_Neu_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Einstellungen_Hinten
            // 
            this.PNL_Einstellungen_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Einstellungen_Hinten.Controls.Add(this.PNL_Einstellungen_Vorne);
            this.PNL_Einstellungen_Hinten.Location = new System.Drawing.Point(329, 190);
            this.PNL_Einstellungen_Hinten.Name = "PNL_Einstellungen_Hinten";
            this.PNL_Einstellungen_Hinten.Size = new System.Drawing.Size(70, 70);
            this.PNL_Einstellungen_Hinten.TabIndex = 13;
            this.PNL_Einstellungen_Hinten.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Einstellungen_Vorne
            // 
            this.PNL_Einstellungen_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Einstellungen_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Einstellungen_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Einstellungen_Vorne.Name = "PNL_Einstellungen_Vorne";
            this.PNL_Einstellungen_Vorne.Size = new System.Drawing.Size(62, 62);
            this.PNL_Einstellungen_Vorne.TabIndex = 12;
            this.PNL_Einstellungen_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Korrekturdaten_Hinten
            // 
            this.PNL_Korrekturdaten_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Korrekturdaten_Hinten.Controls.Add(this.PNL_Korrekturdaten_Vorne);
            this.PNL_Korrekturdaten_Hinten.Location = new System.Drawing.Point(113, 190);
            this.PNL_Korrekturdaten_Hinten.Name = "PNL_Korrekturdaten_Hinten";
            this.PNL_Korrekturdaten_Hinten.Size = new System.Drawing.Size(203, 70);
            this.PNL_Korrekturdaten_Hinten.TabIndex = 8;
            this.PNL_Korrekturdaten_Hinten.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Korrekturdaten_Vorne
            // 
            this.PNL_Korrekturdaten_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Korrekturdaten_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Korrekturdaten_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Korrekturdaten_Vorne.Name = "PNL_Korrekturdaten_Vorne";
            this.PNL_Korrekturdaten_Vorne.Size = new System.Drawing.Size(195, 62);
            this.PNL_Korrekturdaten_Vorne.TabIndex = 7;
            this.PNL_Korrekturdaten_Vorne.Click += new System.EventHandler(this.PNL_Click);
            // 
            // PNL_Sprache_Hinten
            // 
            this.PNL_Sprache_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Sprache_Hinten.Controls.Add(this.PNL_Sprache_Vorne);
            this.PNL_Sprache_Hinten.Location = new System.Drawing.Point(396, 1);
            this.PNL_Sprache_Hinten.Name = "PNL_Sprache_Hinten";
            this.PNL_Sprache_Hinten.Size = new System.Drawing.Size(64, 64);
            this.PNL_Sprache_Hinten.TabIndex = 83;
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
            // PNL_Korrektur_Hinten
            // 
            this.PNL_Korrektur_Hinten.BackColor = System.Drawing.Color.Green;
            this.PNL_Korrektur_Hinten.Controls.Add(this.PNL_Korrektur_Vorne);
            this.PNL_Korrektur_Hinten.Location = new System.Drawing.Point(501, 1);
            this.PNL_Korrektur_Hinten.Name = "PNL_Korrektur_Hinten";
            this.PNL_Korrektur_Hinten.Size = new System.Drawing.Size(64, 64);
            this.PNL_Korrektur_Hinten.TabIndex = 84;
            // 
            // PNL_Korrektur_Vorne
            // 
            this.PNL_Korrektur_Vorne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Korrektur_Vorne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Korrektur_Vorne.BackgroundImage = global::GarreRex.Properties.Resources.air_signal_black;
            this.PNL_Korrektur_Vorne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PNL_Korrektur_Vorne.Location = new System.Drawing.Point(4, 4);
            this.PNL_Korrektur_Vorne.Name = "PNL_Korrektur_Vorne";
            this.PNL_Korrektur_Vorne.Size = new System.Drawing.Size(56, 56);
            this.PNL_Korrektur_Vorne.TabIndex = 7;
            // 
            // FRM_Hilfe_Rover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(1440, 1030);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_Korrektur_Hinten);
            this.Controls.Add(this.PNL_Sprache_Hinten);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.PNL_Info_Hinten);
            this.Controls.Add(this.BTN_Hilfe_Ende);
            this.Controls.Add(this.BTN_PDF);
            this.Controls.Add(this.PNL_Messen_Hinten);
            this.Controls.Add(this.PNL_PunktManuell_Hinten);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.PNL_Allgemein);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FRM_Hilfe_Rover";
            this.Opacity = 0.99;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FRM_Hilfe_Rover_Load);
            this.PNL_Liste_Hinten.ResumeLayout(false);
            this.PNL_COM_Hinten.ResumeLayout(false);
            this.PNL_Durchschnitt_Hinten.ResumeLayout(false);
            this.PNL_NMEA_Hinten.ResumeLayout(false);
            this.PNL_PunktManuell_Hinten.ResumeLayout(false);
            this.PNL_RoverStatus_Hinten.ResumeLayout(false);
            this.PNL_Import_Hinten.ResumeLayout(false);
            this.PNL_Einlesen_Hinten.ResumeLayout(false);
            this.PNL_Stab_Hinten.ResumeLayout(false);
            this.PNL_Messdaten_Hinten.ResumeLayout(false);
            this.PNL_MessZeitraum_Hinten.ResumeLayout(false);
            this.PNL_RoverVerbinden_Hinten.ResumeLayout(false);
            this.PNL_TAB_Hinten.ResumeLayout(false);
            this.PNL_Messen_Hinten.ResumeLayout(false);
            this.PNL_Ende_hinten.ResumeLayout(false);
            this.PNL_Allgemein.ResumeLayout(false);
            this.PNL_Allgemein.PerformLayout();
            this.PNL_Hilfe.ResumeLayout(false);
            this.PNL_Hilfe.PerformLayout();
            this.PNL_Info_Hinten.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.PNL_Neu_Hinten.ResumeLayout(false);
            this.PNL_Einstellungen_Hinten.ResumeLayout(false);
            this.PNL_Korrekturdaten_Hinten.ResumeLayout(false);
            this.PNL_Sprache_Hinten.ResumeLayout(false);
            this.PNL_Korrektur_Hinten.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PNL_Liste_Hinten;
        private System.Windows.Forms.Panel PNL_COM_Hinten;
        private System.Windows.Forms.Panel PNL_Durchschnitt_Hinten;
        private System.Windows.Forms.Panel PNL_NMEA_Hinten;
        private System.Windows.Forms.Panel PNL_PunktManuell_Hinten;
        private System.Windows.Forms.Panel PNL_RoverStatus_Hinten;
        private System.Windows.Forms.Panel PNL_Import_Hinten;
        private System.Windows.Forms.Panel PNL_Einlesen_Hinten;
        private System.Windows.Forms.Panel PNL_Stab_Hinten;
        private System.Windows.Forms.Panel PNL_Messdaten_Hinten;
        private System.Windows.Forms.Panel PNL_MessZeitraum_Hinten;
        private System.Windows.Forms.Panel PNL_RoverVerbinden_Hinten;
        private System.Windows.Forms.Panel PNL_Liste_Vorne;
        private System.Windows.Forms.Panel PNL_COM_Vorne;
        private System.Windows.Forms.Panel PNL_Durchschnitt_Vorne;
        private System.Windows.Forms.Panel PNL_NMEA_Vorne;
        private System.Windows.Forms.Panel PNL_PunktManuell_Vorne;
        private System.Windows.Forms.Panel PNL_RoverStatus_Vorne;
        private System.Windows.Forms.Panel PNL_Import_Vorne;
        private System.Windows.Forms.Panel PNL_Einlesen_Vorne;
        private System.Windows.Forms.Panel PNL_Stab_Vorne;
        private System.Windows.Forms.Panel PNL_Messdaten_Vorne;
        private System.Windows.Forms.Panel PNL_MessZeitraum_Vorne;
        private System.Windows.Forms.Panel PNL_RoverVerbinden_Vorne;
        private System.Windows.Forms.Panel PNL_TAB_Hinten;
        private System.Windows.Forms.Panel PNL_TAB_Vorne;
        private System.Windows.Forms.Panel PNL_Messen_Hinten;
        private System.Windows.Forms.Panel PNL_Messen_Vorne;
        private System.Windows.Forms.Panel PNL_Ende_hinten;
        private System.Windows.Forms.Panel PNL_Ende_Vorne;
        private TelsaNex.CustomButton BTN_PDF;
        private TelsaNex.CustomButton BTN_Hilfe_Ende;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel PNL_Allgemein;
        private System.Windows.Forms.Label LBL_AllgemeinUnten;
        private System.Windows.Forms.Label LBL_AllgemeinOben;
        private TelsaNex.CustomButton BTN_Allgemein_Weiter;
        private System.Windows.Forms.TextBox TXT_Hilfe;
        private TelsaNex.CustomButton BTN_Hilfe_OK;
        private System.Windows.Forms.Panel PNL_Hilfe;
        private System.Windows.Forms.Panel PNL_Info_Hinten;
        private System.Windows.Forms.Panel PNL_Info_Vorne;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel PNL_Korrekturdaten_Hinten;
        private System.Windows.Forms.Panel PNL_Korrekturdaten_Vorne;
        private System.Windows.Forms.Panel PNL_Einstellungen_Hinten;
        private System.Windows.Forms.Panel PNL_Einstellungen_Vorne;
        private System.Windows.Forms.Panel PNL_Neu_Hinten;
        private System.Windows.Forms.Panel PNL_Neu_Vorne;
        private System.Windows.Forms.Panel PNL_Sprache_Hinten;
        private System.Windows.Forms.Panel PNL_Sprache_Vorne;
        private System.Windows.Forms.Panel PNL_Korrektur_Hinten;
        private System.Windows.Forms.Panel PNL_Korrektur_Vorne;
    }
}
