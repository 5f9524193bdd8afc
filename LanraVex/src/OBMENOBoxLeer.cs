/*
 * Serves as an always-on-top dialog shell that derived forms fill by adding controls to
 * PNL_Meldung and unhiding some of its three buttons. The header label is the drag handle, and its
 * mouse handlers share MausPosition and FensterBewegen. The close picture and Escape both end the
 * dialog with Cancel, while a button wired to BTN_Alle_Click ends it with that button's own
 * DialogResult.
 */
namespace LanraVex {

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class OBMENOBoxLeer : Form {
        //Variablen
        private Point MausPosition;

        /// <summary>
        /// True only between MouseDown and MouseUp on the header, so hovering without a pressed
        /// button never moves the window.
        /// </summary>
        private bool FensterBewegen = false;


        //Konstruktoren
        public OBMENOBoxLeer() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shared by all three buttons; if reading the button's DialogResult throws, the dialog
        /// ends with Cancel instead.
        /// </summary>
        private void BTN_Alle_Click(System.Object sender, System.EventArgs e) {
            TelsaNex.CustomButton Button_Angeklickt = ((TelsaNex.CustomButton)(sender));
            try {
                this.DialogResult = ((System.Windows.Forms.Button)(Button_Angeklickt)).DialogResult;
            }
            catch {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void PIC_OBMENO_Logo_Click(System.Object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e) {
            this.FensterBewegen = true;
            this.MausPosition = new Point(e.X, e.Y);
        }

        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e) {
            if (this.FensterBewegen) {
                // MausPosition is the grab offset inside LBL_Kopf, which sits at the form's
                // top-left; grabbed at (100, 20) with the cursor at screen (500, 300), the window
                // moves to (400, 280).
                this.Location = new Point(System.Windows.Forms.Form.MousePosition.X - this.MausPosition.X, System.Windows.Forms.Form.MousePosition.Y - this.MausPosition.Y);
            }
        }

        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e) {
            this.FensterBewegen = false;
        }

        /// <summary>
        /// Catches Escape even while a child control has focus, because InitializeComponent sets
        /// KeyPreview.
        /// </summary>
        private void OBMENOBoxLeer_KeyDown(object sender, KeyEventArgs e) {
            if ((e.KeyCode == System.Windows.Forms.Keys.Escape)) {
                this.PIC_OBMENO_Logo_Click(null, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        //Form überschreibt den Löschvorgang der Komponentenliste.

        //Hinweis: Die folgende Prozedur wird vom Windows Form-Designer benötigt.
        //Das Bearbeiten ist mit dem Windows Form-Designer möglich. Verwenden Sie nicht den Code-Editor zum Bearbeiten.
        
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Label LBL_Kopf;
        internal TelsaNex.CustomButton BTN_Rechts;
        internal TelsaNex.CustomButton BTN_Links;
        internal TelsaNex.CustomButton BTN_Mitte;
        internal System.Windows.Forms.Label LBL_Oben_Links;
        internal System.Windows.Forms.Label LBL_Ueberschrift;
        protected internal System.Windows.Forms.Panel PNL_Meldung;
        internal System.Windows.Forms.Label LBL_Links_Unten;
        private System.Windows.Forms.PictureBox PIC_OBMENO_Logo;
        private void InitializeComponent() {
            this.LBL_Kopf = new System.Windows.Forms.Label();
            this.PNL_Meldung = new System.Windows.Forms.Panel();
            this.BTN_Links = new TelsaNex.CustomButton();
            this.BTN_Rechts = new TelsaNex.CustomButton();
            this.BTN_Mitte = new TelsaNex.CustomButton();
            this.LBL_Ueberschrift = new System.Windows.Forms.Label();
            this.LBL_Links_Unten = new System.Windows.Forms.Label();
            this.LBL_Oben_Links = new System.Windows.Forms.Label();
            this.PIC_OBMENO_Logo = new System.Windows.Forms.PictureBox();
            this.PNL_Meldung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).BeginInit();
            this.SuspendLayout();
            //
            //LBL_Kopf
            //
            this.LBL_Kopf.BackColor = System.Drawing.Color.Black;
            this.LBL_Kopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Kopf.ForeColor = System.Drawing.Color.White;
            this.LBL_Kopf.Location = new System.Drawing.Point(0, 0);
            this.LBL_Kopf.Name = "LBL_Kopf";
            this.LBL_Kopf.Size = new System.Drawing.Size(728, 50);
            this.LBL_Kopf.TabIndex = 5;
            this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_Kopf.MouseDown += LBL_Kopf_MouseDown;
            this.LBL_Kopf.MouseMove += this.LBL_Kopf_MouseMove;
            this.LBL_Kopf.MouseUp += LBL_Kopf_MouseUp;
            //
            //PNL_Meldung
            //
            this.PNL_Meldung.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Meldung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(236)))));
            this.PNL_Meldung.Controls.Add(this.BTN_Links);
            this.PNL_Meldung.Controls.Add(this.BTN_Rechts);
            this.PNL_Meldung.Controls.Add(this.BTN_Mitte);
            this.PNL_Meldung.Controls.Add(this.LBL_Ueberschrift);
            this.PNL_Meldung.Location = new System.Drawing.Point(234, 50);
            this.PNL_Meldung.Name = "PNL_Meldung";
            this.PNL_Meldung.Size = new System.Drawing.Size(482, 360);
            this.PNL_Meldung.TabIndex = 7;
            //
            //BTN_Links
            //
            this.BTN_Links.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Links.ActiveBackgroundImage = null;
            this.BTN_Links.ActiveImageIndex = -1;
            this.BTN_Links.ActiveText = "";
            this.BTN_Links.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.BTN_Links.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(193)))), ((int)(((byte)(194)))));
            this.BTN_Links.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Links.BorderColor = System.Drawing.Color.Black;
            this.BTN_Links.CornerRadius = 32;
            this.BTN_Links.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Links.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Links.DisableImage = true;
            this.BTN_Links.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Links.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Links.Location = new System.Drawing.Point(20, 296);
            this.BTN_Links.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Links.Name = "BTN_Links";
            this.BTN_Links.RoundCorners = TelsaNex.Corners.TopLeft | TelsaNex.Corners.BottomLeft | TelsaNex.Corners.TopRight | TelsaNex.Corners.BottomRight;
            this.BTN_Links.Size = new System.Drawing.Size(139, 47);
            this.BTN_Links.TabIndex = 6;
            this.BTN_Links.Translate = false;
            this.BTN_Links.UseVisualStyleBackColor = false;
            this.BTN_Links.Visible = false;
            this.BTN_Links.Click += this.BTN_Alle_Click;
            //
            //BTN_Rechts
            //
            this.BTN_Rechts.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rechts.ActiveBackgroundImage = null;
            this.BTN_Rechts.ActiveImageIndex = -1;
            this.BTN_Rechts.ActiveText = "";
            this.BTN_Rechts.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.BTN_Rechts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(193)))), ((int)(((byte)(194)))));
            this.BTN_Rechts.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Rechts.BorderColor = System.Drawing.Color.Black;
            this.BTN_Rechts.CornerRadius = 32;
            this.BTN_Rechts.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Rechts.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Rechts.DisableImage = true;
            this.BTN_Rechts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Rechts.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Rechts.Location = new System.Drawing.Point(332, 297);
            this.BTN_Rechts.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Rechts.Name = "BTN_Rechts";
            this.BTN_Rechts.RoundCorners = TelsaNex.Corners.TopLeft | TelsaNex.Corners.BottomLeft | TelsaNex.Corners.TopRight | TelsaNex.Corners.BottomRight;
            this.BTN_Rechts.Size = new System.Drawing.Size(132, 47);
            this.BTN_Rechts.TabIndex = 8;
            this.BTN_Rechts.Translate = false;
            this.BTN_Rechts.UseVisualStyleBackColor = false;
            this.BTN_Rechts.Visible = false;
            this.BTN_Rechts.Click += this.BTN_Alle_Click;
            //
            //BTN_Mitte
            //
            this.BTN_Mitte.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Mitte.ActiveBackgroundImage = null;
            this.BTN_Mitte.ActiveImageIndex = -1;
            this.BTN_Mitte.ActiveText = "";
            this.BTN_Mitte.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_Mitte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(193)))), ((int)(((byte)(194)))));
            this.BTN_Mitte.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Mitte.BorderColor = System.Drawing.Color.Black;
            this.BTN_Mitte.CornerRadius = 32;
            this.BTN_Mitte.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Mitte.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Mitte.DisableImage = true;
            this.BTN_Mitte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Mitte.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Mitte.Location = new System.Drawing.Point(174, 296);
            this.BTN_Mitte.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Mitte.Name = "BTN_Mitte";
            this.BTN_Mitte.RoundCorners = TelsaNex.Corners.TopLeft | TelsaNex.Corners.BottomLeft | TelsaNex.Corners.TopRight | TelsaNex.Corners.BottomRight;
            this.BTN_Mitte.Size = new System.Drawing.Size(142, 47);
            this.BTN_Mitte.TabIndex = 7;
            this.BTN_Mitte.Translate = false;
            this.BTN_Mitte.UseVisualStyleBackColor = false;
            this.BTN_Mitte.Visible = false;
            this.BTN_Mitte.Click += this.BTN_Alle_Click;
            //
            //LBL_Ueberschrift
            //
            this.LBL_Ueberschrift.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_Ueberschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Ueberschrift.Location = new System.Drawing.Point(30, 13);
            this.LBL_Ueberschrift.Name = "LBL_Ueberschrift";
            this.LBL_Ueberschrift.Size = new System.Drawing.Size(423, 30);
            this.LBL_Ueberschrift.TabIndex = 5;
            this.LBL_Ueberschrift.Text = "Überschrift";
            //
            //LBL_Links_Unten
            //
            this.LBL_Links_Unten.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_Links_Unten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Links_Unten.ForeColor = System.Drawing.Color.Black;
            this.LBL_Links_Unten.Location = new System.Drawing.Point(3, 254);
            this.LBL_Links_Unten.Name = "LBL_Links_Unten";
            this.LBL_Links_Unten.Size = new System.Drawing.Size(225, 157);
            this.LBL_Links_Unten.TabIndex = 8;
            this.LBL_Links_Unten.Text = "SUPPORT-HOTLINE\r\nWenn Sie nicht weiterkommen,\r\nrufen Sie uns einfach an:\r\nTel: +49 1234 5678-900\r\n\r\nMail: 3D-Support@hotline.example\r\n\r\nwww.hotline.example";
            this.LBL_Links_Unten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //LBL_Oben_Links
            //
            this.LBL_Oben_Links.Location = new System.Drawing.Point(12, 50);
            this.LBL_Oben_Links.Name = "LBL_Oben_Links";
            this.LBL_Oben_Links.Size = new System.Drawing.Size(210, 210);
            this.LBL_Oben_Links.TabIndex = 9;
            //
            //PIC_OBMENO_Logo
            //
            this.PIC_OBMENO_Logo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.PIC_OBMENO_Logo.BackColor = System.Drawing.Color.Black;
            this.PIC_OBMENO_Logo.Image = global::LanraVex.Properties.Resources.Close_Box_Red_1_;
            this.PIC_OBMENO_Logo.Location = new System.Drawing.Point(666, 0);
            this.PIC_OBMENO_Logo.Name = "PIC_OBMENO_Logo";
            this.PIC_OBMENO_Logo.Size = new System.Drawing.Size(50, 50);
            this.PIC_OBMENO_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_OBMENO_Logo.TabIndex = 6;
            this.PIC_OBMENO_Logo.TabStop = false;
            this.PIC_OBMENO_Logo.Click += this.PIC_OBMENO_Logo_Click;
            //
            //OBMENOBoxLeer
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(193)))), ((int)(((byte)(194)))));
            this.ClientSize = new System.Drawing.Size(728, 423);
            this.ControlBox = false;
            this.Controls.Add(this.LBL_Oben_Links);
            this.Controls.Add(this.LBL_Links_Unten);
            this.Controls.Add(this.PNL_Meldung);
            this.Controls.Add(this.PIC_OBMENO_Logo);
            this.Controls.Add(this.LBL_Kopf);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(800, 500);
            this.MinimumSize = new System.Drawing.Size(730 + 4, 426 + 3);
            this.Name = "OBMENOBoxLeer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.KeyDown += this.OBMENOBoxLeer_KeyDown;
            this.PNL_Meldung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).EndInit();
            this.ResumeLayout(false);

        }

    }

}
