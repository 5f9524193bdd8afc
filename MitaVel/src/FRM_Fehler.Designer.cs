namespace MitaVel
{
    partial class FRM_Fehler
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
            this.LBL_Kopf = new System.Windows.Forms.Label();
            this.LBL_Produkt = new System.Windows.Forms.Label();
            this.LBL_FehlerText = new System.Windows.Forms.Label();
            this.LBL_FehlerCode = new System.Windows.Forms.Label();
            this.LBL_Telefon = new System.Windows.Forms.Label();
            this.LBL_Mail = new System.Windows.Forms.Label();
            this.BTN_OK = new TelsaNex.CustomButton();
            this.BTN_Abbruch = new TelsaNex.CustomButton();
            this.SuspendLayout();
            // 
            // LBL_Kopf
            // 
            this.LBL_Kopf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.LBL_Kopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_Kopf.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold);
            this.LBL_Kopf.Name = "LBL_Kopf";
            this.LBL_Kopf.Size = new System.Drawing.Size(480, 40);
            this.LBL_Kopf.Text = "Lizenz";
            this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_Kopf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Kopf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Kopf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseUp);
            // 
            // LBL_Produkt
            // 
            this.LBL_Produkt.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.LBL_Produkt.Location = new System.Drawing.Point(20, 50);
            this.LBL_Produkt.Name = "LBL_Produkt";
            this.LBL_Produkt.Size = new System.Drawing.Size(440, 20);
            // 
            // LBL_FehlerText
            // 
            this.LBL_FehlerText.Font = new System.Drawing.Font("Verdana", 12F);
            this.LBL_FehlerText.Location = new System.Drawing.Point(20, 80);
            this.LBL_FehlerText.Name = "LBL_FehlerText";
            this.LBL_FehlerText.Size = new System.Drawing.Size(440, 110);
            this.LBL_FehlerText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBL_FehlerCode
            // 
            this.LBL_FehlerCode.Font = new System.Drawing.Font("Verdana", 9F);
            this.LBL_FehlerCode.Location = new System.Drawing.Point(20, 195);
            this.LBL_FehlerCode.Name = "LBL_FehlerCode";
            this.LBL_FehlerCode.Size = new System.Drawing.Size(440, 16);
            // 
            // LBL_Telefon
            // 
            this.LBL_Telefon.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.LBL_Telefon.Location = new System.Drawing.Point(20, 220);
            this.LBL_Telefon.Name = "LBL_Telefon";
            this.LBL_Telefon.Size = new System.Drawing.Size(440, 18);
            // 
            // LBL_Mail
            // 
            this.LBL_Mail.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.LBL_Mail.Location = new System.Drawing.Point(20, 245);
            this.LBL_Mail.Name = "LBL_Mail";
            this.LBL_Mail.Size = new System.Drawing.Size(440, 18);
            // 
            // BTN_OK
            // 
            this.BTN_OK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_OK.BorderColor = System.Drawing.Color.Black;
            this.BTN_OK.CornerRadius = 32;
            this.BTN_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BTN_OK.Location = new System.Drawing.Point(292, 280);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.RoundCorners = TelsaNex.Corners.All;
            this.BTN_OK.Size = new System.Drawing.Size(168, 68);
            this.BTN_OK.Text = "Freigabe";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_Abbruch
            // 
            this.BTN_Abbruch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Abbruch.BorderColor = System.Drawing.Color.Black;
            this.BTN_Abbruch.CornerRadius = 32;
            this.BTN_Abbruch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Abbruch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BTN_Abbruch.Location = new System.Drawing.Point(20, 280);
            this.BTN_Abbruch.Name = "BTN_Abbruch";
            this.BTN_Abbruch.RoundCorners = TelsaNex.Corners.All;
            this.BTN_Abbruch.Size = new System.Drawing.Size(168, 68);
            this.BTN_Abbruch.Text = "Abbruch";
            this.BTN_Abbruch.Click += new System.EventHandler(this.BTN_Abbruch_Click);
            // 
            // FRM_Fehler
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 365);
            this.Controls.Add(this.BTN_Abbruch);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.LBL_Mail);
            this.Controls.Add(this.LBL_Telefon);
            this.Controls.Add(this.LBL_FehlerCode);
            this.Controls.Add(this.LBL_FehlerText);
            this.Controls.Add(this.LBL_Produkt);
            this.Controls.Add(this.LBL_Kopf);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FRM_Fehler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_Kopf;
        private System.Windows.Forms.Label LBL_Produkt;
        private System.Windows.Forms.Label LBL_FehlerText;
        private System.Windows.Forms.Label LBL_FehlerCode;
        private System.Windows.Forms.Label LBL_Telefon;
        private System.Windows.Forms.Label LBL_Mail;
        private TelsaNex.CustomButton BTN_OK;
        private TelsaNex.CustomButton BTN_Abbruch;
    }
}
