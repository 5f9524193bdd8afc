/*
 * Turns the shell into a list picker: a list box fills the message panel, and the left and right
 * buttons become visible as Abbruch and OK. The constructors set the header title, the hint text
 * left of the panel, and the bound list with its preselected entry.
 */
namespace LanraVex {

    using OBMENO_Sprache;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class OBMENODropdownBox : OBMENOBoxLeer {
        //Konstruktoren
        public OBMENODropdownBox() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Places the form's top-left corner at the centre of the given rectangle, which works
        /// because the base sets StartPosition to Manual; for example, location (100, 50) and size
        /// (800, 600) give (500, 350). listWerte must not be null; when it is empty, nothing is
        /// bound and strVorauswahl is ignored.
        /// </summary>
        public OBMENODropdownBox(List<string> listWerte, string strVorauswahl, string strTitel, string strHinweisText, Point pLocation, Size pSize) : this() {
            this.Location = new Point(pLocation.X + (pSize.Width / 2), pLocation.Y + (pSize.Height / 2));
            this.LBL_Kopf.Text = strTitel;
            this.LBL_Oben_Links.Text = strHinweisText;
            if ((listWerte.Count > 0)) {
                this.listBoxWerte.DataSource = listWerte;
                this.listBoxWerte.SelectedItem = strVorauswahl;
            }
        }

        public OBMENODropdownBox(List<string> listWerte, string strVorauswahl, string strTitel, string strHinweisText, int FensterX, int FensterY) : this() {
            this.Location = new Point(FensterX, FensterY);
            this.LBL_Kopf.Text = strTitel;
            this.LBL_Oben_Links.Text = strHinweisText;
            if ((listWerte.Count > 0)) {
                this.listBoxWerte.DataSource = listWerte;
                this.listBoxWerte.SelectedItem = strVorauswahl;
            }
        }

        /// <summary>
        /// These buttons also run the base BTN_Alle_Click, which was subscribed earlier, so the
        /// value set by this later handler is the one that stays.
        /// </summary>
        private void BTN_Links_Click(System.Object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void BTN_Rechts_Click(System.Object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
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
        private System.Windows.Forms.ListBox listBoxWerte;

        private void InitializeComponent() {
            this.listBoxWerte = new System.Windows.Forms.ListBox();
            this.PNL_Meldung.SuspendLayout();
            this.SuspendLayout();
            //
            //PNL_Meldung
            //
            this.PNL_Meldung.Controls.Add(this.listBoxWerte);
            this.PNL_Meldung.Controls.SetChildIndex((System.Windows.Forms.Control)(this.LBL_Ueberschrift), 0);
            this.PNL_Meldung.Controls.SetChildIndex((System.Windows.Forms.Control)(this.BTN_Mitte), 0);
            this.PNL_Meldung.Controls.SetChildIndex((System.Windows.Forms.Control)(this.BTN_Rechts), 0);
            this.PNL_Meldung.Controls.SetChildIndex((System.Windows.Forms.Control)(this.BTN_Links), 0);
            this.PNL_Meldung.Controls.SetChildIndex((System.Windows.Forms.Control)(this.listBoxWerte), 0);
            //
            //BTN_Links
            //
            this.BTN_Links.Text = "Abbruch";
            this.BTN_Links.Visible = true;
            this.BTN_Links.Click += this.BTN_Links_Click;
            //
            //BTN_Rechts
            //
            this.BTN_Rechts.Text = "OK";
            this.BTN_Rechts.Visible = true;
            this.BTN_Rechts.Click += this.BTN_Rechts_Click;
            //
            //listBoxWerte
            //
            this.listBoxWerte.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxWerte.FormattingEnabled = true;
            this.listBoxWerte.ItemHeight = 24;
            this.listBoxWerte.Location = new System.Drawing.Point(33, 46);
            this.listBoxWerte.Name = "listBoxWerte";
            this.listBoxWerte.Size = new System.Drawing.Size(419, 220);
            this.listBoxWerte.TabIndex = 9;
            //
            //OBMENODropdownBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.ClientSize = new System.Drawing.Size(728, 423);
            this.Name = "OBMENODropdownBox";
            this.PNL_Meldung.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
