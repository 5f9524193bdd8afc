namespace ZendaVex
{
    partial class FRM_Export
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
            this.LBL_Kopf = new System.Windows.Forms.Label();
            this.PIC_OBMENO_Logo = new System.Windows.Forms.PictureBox();
            this.BTN_LandXML = new TelsaNex.CustomButton();
            this.BTN_DXF = new TelsaNex.CustomButton();
            this.BTN_Abbruch = new TelsaNex.CustomButton();
            this.BTN_REB = new TelsaNex.CustomButton();
            this.BTN_UCD = new TelsaNex.CustomButton();
            this.BTN_DG1 = new TelsaNex.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_Kopf
            // 
            this.LBL_Kopf.BackColor = System.Drawing.Color.Black;
            this.LBL_Kopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Kopf.ForeColor = System.Drawing.Color.White;
            this.LBL_Kopf.Location = new System.Drawing.Point(0, 0);
            this.LBL_Kopf.Name = "LBL_Kopf";
            this.LBL_Kopf.Size = new System.Drawing.Size(317, 50);
            this.LBL_Kopf.TabIndex = 5;
            this.LBL_Kopf.Text = "exportieren als";
            this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_Kopf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Kopf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Kopf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseUp);
            // 
            // PIC_OBMENO_Logo
            // 
            this.PIC_OBMENO_Logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PIC_OBMENO_Logo.BackColor = System.Drawing.Color.Black;
            this.PIC_OBMENO_Logo.Image = global::ZendaVex.Properties.Resources.Close_Box_Red_1_;
            this.PIC_OBMENO_Logo.Location = new System.Drawing.Point(255, 0);
            this.PIC_OBMENO_Logo.Name = "PIC_OBMENO_Logo";
            this.PIC_OBMENO_Logo.Size = new System.Drawing.Size(50, 50);
            this.PIC_OBMENO_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_OBMENO_Logo.TabIndex = 6;
            this.PIC_OBMENO_Logo.TabStop = false;
            this.PIC_OBMENO_Logo.Click += new System.EventHandler(this.PIC_OBMENO_Logo_Click);
            // 
            // BTN_LandXML
            // 
            this.BTN_LandXML.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_LandXML.ActiveBackgroundImage = null;
            this.BTN_LandXML.ActiveImageIndex = -1;
            this.BTN_LandXML.ActiveText = "";
            this.BTN_LandXML.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_LandXML.BorderColor = System.Drawing.Color.Black;
            this.BTN_LandXML.CornerRadius = 32;
            this.BTN_LandXML.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BTN_LandXML.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_LandXML.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_LandXML.DisableImage = true;
            this.BTN_LandXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_LandXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_LandXML.Location = new System.Drawing.Point(12, 228);
            this.BTN_LandXML.MarkerColor = System.Drawing.Color.Red;
            this.BTN_LandXML.Name = "BTN_LandXML";
            this.BTN_LandXML.RoundCorners = TelsaNex.Corners.All;
            this.BTN_LandXML.Size = new System.Drawing.Size(291, 80);
            this.BTN_LandXML.TabIndex = 9;
            this.BTN_LandXML.Tag = "xml";
            this.BTN_LandXML.Text = "Land-XML";
            this.BTN_LandXML.Translate = false;
            this.BTN_LandXML.UseVisualStyleBackColor = false;
            this.BTN_LandXML.Click += new System.EventHandler(this.BTN_Click);
            // 
            // BTN_DXF
            // 
            this.BTN_DXF.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_DXF.ActiveBackgroundImage = null;
            this.BTN_DXF.ActiveImageIndex = -1;
            this.BTN_DXF.ActiveText = "";
            this.BTN_DXF.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_DXF.BorderColor = System.Drawing.Color.Black;
            this.BTN_DXF.CornerRadius = 32;
            this.BTN_DXF.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BTN_DXF.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_DXF.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_DXF.DisableImage = true;
            this.BTN_DXF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_DXF.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_DXF.Location = new System.Drawing.Point(12, 56);
            this.BTN_DXF.MarkerColor = System.Drawing.Color.Red;
            this.BTN_DXF.Name = "BTN_DXF";
            this.BTN_DXF.RoundCorners = TelsaNex.Corners.All;
            this.BTN_DXF.Size = new System.Drawing.Size(291, 80);
            this.BTN_DXF.TabIndex = 6;
            this.BTN_DXF.Tag = "dxf";
            this.BTN_DXF.Text = "DXF";
            this.BTN_DXF.Translate = false;
            this.BTN_DXF.UseVisualStyleBackColor = false;
            this.BTN_DXF.Click += new System.EventHandler(this.BTN_Click);
            // 
            // BTN_Abbruch
            // 
            this.BTN_Abbruch.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Abbruch.ActiveBackgroundImage = null;
            this.BTN_Abbruch.ActiveImageIndex = -1;
            this.BTN_Abbruch.ActiveText = "";
            this.BTN_Abbruch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_Abbruch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Abbruch.BorderColor = System.Drawing.Color.Black;
            this.BTN_Abbruch.CornerRadius = 32;
            this.BTN_Abbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Abbruch.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Abbruch.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Abbruch.DisableImage = true;
            this.BTN_Abbruch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Abbruch.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Abbruch.Location = new System.Drawing.Point(14, 559);
            this.BTN_Abbruch.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Abbruch.Name = "BTN_Abbruch";
            this.BTN_Abbruch.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Abbruch.Size = new System.Drawing.Size(291, 80);
            this.BTN_Abbruch.TabIndex = 8;
            this.BTN_Abbruch.Text = "Abbruch";
            this.BTN_Abbruch.Translate = false;
            this.BTN_Abbruch.UseVisualStyleBackColor = false;
            this.BTN_Abbruch.Click += new System.EventHandler(this.BTN_Abbruch_Click);
            // 
            // BTN_REB
            // 
            this.BTN_REB.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_REB.ActiveBackgroundImage = null;
            this.BTN_REB.ActiveImageIndex = -1;
            this.BTN_REB.ActiveText = "";
            this.BTN_REB.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_REB.BorderColor = System.Drawing.Color.Black;
            this.BTN_REB.CornerRadius = 32;
            this.BTN_REB.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BTN_REB.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_REB.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_REB.DisableImage = true;
            this.BTN_REB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_REB.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_REB.Location = new System.Drawing.Point(12, 142);
            this.BTN_REB.MarkerColor = System.Drawing.Color.Red;
            this.BTN_REB.Name = "BTN_REB";
            this.BTN_REB.RoundCorners = TelsaNex.Corners.All;
            this.BTN_REB.Size = new System.Drawing.Size(291, 80);
            this.BTN_REB.TabIndex = 7;
            this.BTN_REB.Tag = "reb";
            this.BTN_REB.Text = "REB";
            this.BTN_REB.Translate = false;
            this.BTN_REB.UseVisualStyleBackColor = false;
            this.BTN_REB.Click += new System.EventHandler(this.BTN_Click);
            // 
            // BTN_UCD
            // 
            this.BTN_UCD.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_UCD.ActiveBackgroundImage = null;
            this.BTN_UCD.ActiveImageIndex = -1;
            this.BTN_UCD.ActiveText = "";
            this.BTN_UCD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_UCD.BorderColor = System.Drawing.Color.Black;
            this.BTN_UCD.CornerRadius = 32;
            this.BTN_UCD.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BTN_UCD.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_UCD.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_UCD.DisableImage = true;
            this.BTN_UCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_UCD.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_UCD.Location = new System.Drawing.Point(14, 314);
            this.BTN_UCD.MarkerColor = System.Drawing.Color.Red;
            this.BTN_UCD.Name = "BTN_UCD";
            this.BTN_UCD.RoundCorners = TelsaNex.Corners.All;
            this.BTN_UCD.Size = new System.Drawing.Size(291, 80);
            this.BTN_UCD.TabIndex = 10;
            this.BTN_UCD.Tag = "ucd";
            this.BTN_UCD.Text = "WSA UCD";
            this.BTN_UCD.Translate = false;
            this.BTN_UCD.UseVisualStyleBackColor = false;
            this.BTN_UCD.Click += new System.EventHandler(this.BTN_Click);
            // 
            // BTN_DG1
            // 
            this.BTN_DG1.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_DG1.ActiveBackgroundImage = null;
            this.BTN_DG1.ActiveImageIndex = -1;
            this.BTN_DG1.ActiveText = "";
            this.BTN_DG1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_DG1.BorderColor = System.Drawing.Color.Black;
            this.BTN_DG1.CornerRadius = 32;
            this.BTN_DG1.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BTN_DG1.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_DG1.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_DG1.DisableImage = true;
            this.BTN_DG1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_DG1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_DG1.Location = new System.Drawing.Point(14, 400);
            this.BTN_DG1.MarkerColor = System.Drawing.Color.Red;
            this.BTN_DG1.Name = "BTN_DG1";
            this.BTN_DG1.RoundCorners = TelsaNex.Corners.All;
            this.BTN_DG1.Size = new System.Drawing.Size(291, 80);
            this.BTN_DG1.TabIndex = 11;
            this.BTN_DG1.Tag = "dg1";
            this.BTN_DG1.Text = "OBMENO DG1";
            this.BTN_DG1.Translate = false;
            this.BTN_DG1.UseVisualStyleBackColor = false;
            this.BTN_DG1.Click += new System.EventHandler(this.BTN_Click);
            // 
            // FRM_Export
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(317, 647);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_DG1);
            this.Controls.Add(this.BTN_UCD);
            this.Controls.Add(this.BTN_LandXML);
            this.Controls.Add(this.PIC_OBMENO_Logo);
            this.Controls.Add(this.BTN_DXF);
            this.Controls.Add(this.LBL_Kopf);
            this.Controls.Add(this.BTN_Abbruch);
            this.Controls.Add(this.BTN_REB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FRM_Export";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal System.Windows.Forms.PictureBox PIC_OBMENO_Logo;
        protected internal TelsaNex.CustomButton BTN_DXF;
        protected internal TelsaNex.CustomButton BTN_Abbruch;
        protected internal TelsaNex.CustomButton BTN_REB;
        protected internal System.Windows.Forms.Label LBL_Kopf;
        protected internal TelsaNex.CustomButton BTN_LandXML;
        protected internal TelsaNex.CustomButton BTN_UCD;
        protected internal TelsaNex.CustomButton BTN_DG1;
    }
}
