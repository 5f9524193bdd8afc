/*
 * Adds a large text label, LBL_Rechts, to the inherited message panel between the heading and the
 * buttons. The base constructor has already built PNL_Meldung by the time this class's
 * InitializeComponent runs, and SetChildIndex 0 brings the label to the front.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LanraVex {

    public class OBMENOBoxText : OBMENOBoxLeer {

        //Konstruktoren
        public OBMENOBoxText() {
            this.InitializeComponent();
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
        internal System.Windows.Forms.Label LBL_Rechts;
        private void InitializeComponent() {
            this.LBL_Rechts = new System.Windows.Forms.Label();
            this.PNL_Meldung.SuspendLayout();
            this.SuspendLayout();
            //
            //PNL_Meldung
            //
            this.PNL_Meldung.Controls.Add(this.LBL_Rechts);
            this.PNL_Meldung.Controls.SetChildIndex((System.Windows.Forms.Control)(this.LBL_Rechts), 0);
            //
            //LBL_Rechts
            //
            this.LBL_Rechts.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Rechts.BackColor = System.Drawing.SystemColors.Control;
            this.LBL_Rechts.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Rechts.Location = new System.Drawing.Point(34, 47);
            this.LBL_Rechts.Name = "LBL_Rechts";
            this.LBL_Rechts.Size = new System.Drawing.Size(419, 228);
            this.LBL_Rechts.TabIndex = 6;
            this.LBL_Rechts.Text = "label1";
            //
            //OBMENOBoxText
            //
            this.ClientSize = new System.Drawing.Size(728, 423);
            this.Name = "OBMENOBoxText";
            this.PNL_Meldung.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }

}
