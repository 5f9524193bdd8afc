namespace MitaVel
{
    partial class FRM_LizenzAnzeigen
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

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.GRD_Daten = new System.Windows.Forms.DataGridView();
            this.Col1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PNL_PWD = new System.Windows.Forms.Panel();
            this.LBL_LoeschenProdukt = new System.Windows.Forms.Label();
            this.LBL_HinweisLoeschen = new System.Windows.Forms.Label();
            this.LBL_Name = new System.Windows.Forms.Label();
            this.TXT_Name = new System.Windows.Forms.TextBox();
            this.LBL_PasswortFalsch = new System.Windows.Forms.Label();
            this.LBL_PWD = new System.Windows.Forms.Label();
            this.TXT_PWD = new System.Windows.Forms.TextBox();
            this.BTN_OKDel = new TelsaNex.CustomButton();
            this.BTN_Cancel = new TelsaNex.CustomButton();
            this.BTN_Freischalten = new TelsaNex.CustomButton();
            this.BTN_OK = new TelsaNex.CustomButton();
            this.LBL_Kopf = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.LBL_Info = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GRD_Daten)).BeginInit();
            this.panel1.SuspendLayout();
            this.PNL_PWD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // GRD_Daten
            // 
            this.GRD_Daten.AllowUserToAddRows = false;
            this.GRD_Daten.AllowUserToDeleteRows = false;
            this.GRD_Daten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GRD_Daten.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(236)))));
            this.GRD_Daten.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GRD_Daten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GRD_Daten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2,
            this.Col3,
            this.Col4,
            this.Col5});
            this.GRD_Daten.Location = new System.Drawing.Point(16, 15);
            this.GRD_Daten.Name = "GRD_Daten";
            this.GRD_Daten.ReadOnly = true;
            this.GRD_Daten.RowHeadersVisible = false;
            this.GRD_Daten.RowTemplate.Height = 30;
            this.GRD_Daten.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GRD_Daten.Size = new System.Drawing.Size(480, 335);
            this.GRD_Daten.TabIndex = 9;
            this.GRD_Daten.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRD_Daten_CellClick);
            // 
            // Col1
            // 
            this.Col1.HeaderText = "";
            this.Col1.Name = "Col1";
            this.Col1.ReadOnly = true;
            this.Col1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Col1.Width = 30;
            // 
            // Col2
            // 
            this.Col2.HeaderText = "Produkt";
            this.Col2.Name = "Col2";
            this.Col2.ReadOnly = true;
            this.Col2.Width = 150;
            // 
            // Col3
            // 
            this.Col3.HeaderText = "Version";
            this.Col3.Name = "Col3";
            this.Col3.ReadOnly = true;
            // 
            // Col4
            // 
            this.Col4.HeaderText = "Lizenz";
            this.Col4.Name = "Col4";
            this.Col4.ReadOnly = true;
            // 
            // Col5
            // 
            this.Col5.HeaderText = "aktiviert";
            this.Col5.Name = "Col5";
            this.Col5.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(236)))));
            this.panel1.Controls.Add(this.PNL_PWD);
            this.panel1.Controls.Add(this.BTN_Freischalten);
            this.panel1.Controls.Add(this.GRD_Daten);
            this.panel1.Controls.Add(this.BTN_OK);
            this.panel1.Location = new System.Drawing.Point(245, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 428);
            this.panel1.TabIndex = 10;
            // 
            // PNL_PWD
            // 
            this.PNL_PWD.Controls.Add(this.LBL_LoeschenProdukt);
            this.PNL_PWD.Controls.Add(this.LBL_HinweisLoeschen);
            this.PNL_PWD.Controls.Add(this.LBL_Name);
            this.PNL_PWD.Controls.Add(this.TXT_Name);
            this.PNL_PWD.Controls.Add(this.LBL_PasswortFalsch);
            this.PNL_PWD.Controls.Add(this.LBL_PWD);
            this.PNL_PWD.Controls.Add(this.TXT_PWD);
            this.PNL_PWD.Controls.Add(this.BTN_OKDel);
            this.PNL_PWD.Controls.Add(this.BTN_Cancel);
            this.PNL_PWD.Location = new System.Drawing.Point(16, 71);
            this.PNL_PWD.Name = "PNL_PWD";
            this.PNL_PWD.Size = new System.Drawing.Size(480, 352);
            this.PNL_PWD.TabIndex = 11;
            this.PNL_PWD.Visible = false;
            // 
            // LBL_LoeschenProdukt
            // 
            this.LBL_LoeschenProdukt.AutoSize = true;
            this.LBL_LoeschenProdukt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_LoeschenProdukt.Location = new System.Drawing.Point(167, 58);
            this.LBL_LoeschenProdukt.Name = "LBL_LoeschenProdukt";
            this.LBL_LoeschenProdukt.Size = new System.Drawing.Size(61, 24);
            this.LBL_LoeschenProdukt.TabIndex = 31;
            this.LBL_LoeschenProdukt.Text = "Name";
            // 
            // LBL_HinweisLoeschen
            // 
            this.LBL_HinweisLoeschen.AutoSize = true;
            this.LBL_HinweisLoeschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_HinweisLoeschen.Location = new System.Drawing.Point(128, 16);
            this.LBL_HinweisLoeschen.Name = "LBL_HinweisLoeschen";
            this.LBL_HinweisLoeschen.Size = new System.Drawing.Size(241, 24);
            this.LBL_HinweisLoeschen.TabIndex = 30;
            this.LBL_HinweisLoeschen.Text = "Lizenz für Produkt löschen?";
            // 
            // LBL_Name
            // 
            this.LBL_Name.AutoSize = true;
            this.LBL_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Name.Location = new System.Drawing.Point(39, 147);
            this.LBL_Name.Name = "LBL_Name";
            this.LBL_Name.Size = new System.Drawing.Size(61, 24);
            this.LBL_Name.TabIndex = 29;
            this.LBL_Name.Text = "Name";
            // 
            // TXT_Name
            // 
            this.TXT_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Name.Location = new System.Drawing.Point(171, 144);
            this.TXT_Name.Name = "TXT_Name";
            this.TXT_Name.Size = new System.Drawing.Size(262, 29);
            this.TXT_Name.TabIndex = 25;
            this.TXT_Name.Click += new System.EventHandler(this.TXT_Name_Click);
            this.TXT_Name.TextChanged += new System.EventHandler(this.TXT_Name_TextChanged);
            // 
            // LBL_PasswortFalsch
            // 
            this.LBL_PasswortFalsch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.LBL_PasswortFalsch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PasswortFalsch.Location = new System.Drawing.Point(171, 232);
            this.LBL_PasswortFalsch.Name = "LBL_PasswortFalsch";
            this.LBL_PasswortFalsch.Size = new System.Drawing.Size(262, 24);
            this.LBL_PasswortFalsch.TabIndex = 27;
            this.LBL_PasswortFalsch.Text = "Passwort falsch";
            this.LBL_PasswortFalsch.Visible = false;
            // 
            // LBL_PWD
            // 
            this.LBL_PWD.AutoSize = true;
            this.LBL_PWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PWD.Location = new System.Drawing.Point(39, 203);
            this.LBL_PWD.Name = "LBL_PWD";
            this.LBL_PWD.Size = new System.Drawing.Size(85, 24);
            this.LBL_PWD.TabIndex = 26;
            this.LBL_PWD.Text = "Passwort";
            // 
            // TXT_PWD
            // 
            this.TXT_PWD.Enabled = false;
            this.TXT_PWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_PWD.Location = new System.Drawing.Point(171, 200);
            this.TXT_PWD.Name = "TXT_PWD";
            this.TXT_PWD.Size = new System.Drawing.Size(262, 29);
            this.TXT_PWD.TabIndex = 28;
            this.TXT_PWD.UseSystemPasswordChar = true;
            this.TXT_PWD.Click += new System.EventHandler(this.TXT_PWD_Click);
            this.TXT_PWD.TextChanged += new System.EventHandler(this.TXT_PWD_TextChanged);
            // 
            // BTN_OKDel
            // 
            this.BTN_OKDel.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_OKDel.ActiveBackgroundImage = null;
            this.BTN_OKDel.ActiveImageIndex = -1;
            this.BTN_OKDel.ActiveText = "";
            this.BTN_OKDel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_OKDel.BorderColor = System.Drawing.Color.Black;
            this.BTN_OKDel.CornerRadius = 32;
            this.BTN_OKDel.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_OKDel.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_OKDel.DisableImage = true;
            this.BTN_OKDel.Enabled = false;
            this.BTN_OKDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_OKDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_OKDel.Location = new System.Drawing.Point(336, 285);
            this.BTN_OKDel.MarkerColor = System.Drawing.Color.Red;
            this.BTN_OKDel.Name = "BTN_OKDel";
            this.BTN_OKDel.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight)
            | TelsaNex.Corners.BottomLeft)
            | TelsaNex.Corners.BottomRight)));
            this.BTN_OKDel.Size = new System.Drawing.Size(112, 60);
            this.BTN_OKDel.TabIndex = 5;
            this.BTN_OKDel.Text = "OK";
            this.BTN_OKDel.Translate = false;
            this.BTN_OKDel.UseVisualStyleBackColor = false;
            this.BTN_OKDel.Click += new System.EventHandler(this.BTN_OKDel_Click);
            // 
            // BTN_Cancel
            // 
            this.BTN_Cancel.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Cancel.ActiveBackgroundImage = null;
            this.BTN_Cancel.ActiveImageIndex = -1;
            this.BTN_Cancel.ActiveText = "";
            this.BTN_Cancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Cancel.BackgroundImage = global::MitaVel.Properties.Resources.rueckpfeil;
            this.BTN_Cancel.BorderColor = System.Drawing.Color.Black;
            this.BTN_Cancel.CornerRadius = 32;
            this.BTN_Cancel.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Cancel.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Cancel.DisableImage = true;
            this.BTN_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Cancel.Location = new System.Drawing.Point(38, 285);
            this.BTN_Cancel.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Cancel.Name = "BTN_Cancel";
            this.BTN_Cancel.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight)
            | TelsaNex.Corners.BottomLeft)
            | TelsaNex.Corners.BottomRight)));
            this.BTN_Cancel.Size = new System.Drawing.Size(112, 60);
            this.BTN_Cancel.TabIndex = 4;
            this.BTN_Cancel.Translate = false;
            this.BTN_Cancel.UseVisualStyleBackColor = false;
            this.BTN_Cancel.Click += new System.EventHandler(this.BTN_Cancel_Click);
            // 
            // BTN_Freischalten
            // 
            this.BTN_Freischalten.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Freischalten.ActiveBackgroundImage = null;
            this.BTN_Freischalten.ActiveImageIndex = -1;
            this.BTN_Freischalten.ActiveText = "";
            this.BTN_Freischalten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Freischalten.BorderColor = System.Drawing.Color.Black;
            this.BTN_Freischalten.CornerRadius = 32;
            this.BTN_Freischalten.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Freischalten.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Freischalten.DisableImage = true;
            this.BTN_Freischalten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Freischalten.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Freischalten.Location = new System.Drawing.Point(31, 356);
            this.BTN_Freischalten.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Freischalten.Name = "BTN_Freischalten";
            this.BTN_Freischalten.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight)
            | TelsaNex.Corners.BottomLeft)
            | TelsaNex.Corners.BottomRight)));
            this.BTN_Freischalten.Size = new System.Drawing.Size(150, 60);
            this.BTN_Freischalten.TabIndex = 10;
            this.BTN_Freischalten.Text = "Freischalten";
            this.BTN_Freischalten.Translate = false;
            this.BTN_Freischalten.UseVisualStyleBackColor = false;
            this.BTN_Freischalten.Click += new System.EventHandler(this.BTN_Freischalten_Click);
            // 
            // BTN_OK
            // 
            this.BTN_OK.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_OK.ActiveBackgroundImage = null;
            this.BTN_OK.ActiveImageIndex = -1;
            this.BTN_OK.ActiveText = "";
            this.BTN_OK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_OK.BorderColor = System.Drawing.Color.Black;
            this.BTN_OK.CornerRadius = 32;
            this.BTN_OK.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_OK.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_OK.DisableImage = true;
            this.BTN_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_OK.Location = new System.Drawing.Point(352, 356);
            this.BTN_OK.MarkerColor = System.Drawing.Color.Red;
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.RoundCorners = ((TelsaNex.Corners)((((TelsaNex.Corners.TopLeft | TelsaNex.Corners.TopRight)
            | TelsaNex.Corners.BottomLeft)
            | TelsaNex.Corners.BottomRight)));
            this.BTN_OK.Size = new System.Drawing.Size(112, 60);
            this.BTN_OK.TabIndex = 3;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.Translate = false;
            this.BTN_OK.UseVisualStyleBackColor = false;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // LBL_Kopf
            // 
            this.LBL_Kopf.BackColor = System.Drawing.Color.Black;
            this.LBL_Kopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Kopf.ForeColor = System.Drawing.Color.White;
            this.LBL_Kopf.Location = new System.Drawing.Point(0, 0);
            this.LBL_Kopf.Name = "LBL_Kopf";
            this.LBL_Kopf.Size = new System.Drawing.Size(767, 50);
            this.LBL_Kopf.TabIndex = 14;
            this.LBL_Kopf.Text = "OBMENO - Lizenzangaben";
            this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_Kopf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Kopf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Kopf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(12, 432);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(148, 20);
            this.label10.TabIndex = 26;
            this.label10.Text = "www.hersteller.example";
            // 
            // LBL_Info
            // 
            this.LBL_Info.AutoSize = true;
            this.LBL_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Info.Location = new System.Drawing.Point(12, 402);
            this.LBL_Info.Name = "LBL_Info";
            this.LBL_Info.Size = new System.Drawing.Size(41, 20);
            this.LBL_Info.TabIndex = 22;
            this.LBL_Info.Text = "Info:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::MitaVel.Properties.Resources.mtslogo;
            this.pictureBox3.Location = new System.Drawing.Point(179, 402);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(50, 50);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 27;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MitaVel.Properties.Resources.Bagger_klein;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(16, 55);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(213, 300);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Image = global::MitaVel.Properties.Resources.Close_Box_Red_1_;
            this.pictureBox2.Location = new System.Drawing.Point(703, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 16;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // FRM_LizenzAnzeigen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(193)))), ((int)(((byte)(194)))));
            this.ClientSize = new System.Drawing.Size(767, 490);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.LBL_Info);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.LBL_Kopf);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FRM_LizenzAnzeigen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.FRM_LizenzAnzeigen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GRD_Daten)).EndInit();
            this.panel1.ResumeLayout(false);
            this.PNL_PWD.ResumeLayout(false);
            this.PNL_PWD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private TelsaNex.CustomButton BTN_OK;
        private System.Windows.Forms.DataGridView GRD_Daten;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LBL_Kopf;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label LBL_Info;
        private System.Windows.Forms.DataGridViewImageColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private TelsaNex.CustomButton BTN_Freischalten;
        private System.Windows.Forms.Panel PNL_PWD;
        private TelsaNex.CustomButton BTN_OKDel;
        private TelsaNex.CustomButton BTN_Cancel;
        private System.Windows.Forms.Label LBL_PasswortFalsch;
        private System.Windows.Forms.Label LBL_PWD;
        private System.Windows.Forms.TextBox TXT_PWD;
        private System.Windows.Forms.Label LBL_Name;
        private System.Windows.Forms.TextBox TXT_Name;
        private System.Windows.Forms.Label LBL_LoeschenProdukt;
        private System.Windows.Forms.Label LBL_HinweisLoeschen;
    }
}
