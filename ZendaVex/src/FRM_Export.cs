/*
 * Lets the user pick an export format from a dialog of buttons: each format button stores its
 * label and tag in ExportFormat and closes the form with OK, while the close image and the cancel
 * button close it with Cancel. Dragging the header label moves the window.
 */
using System.Windows.Forms;
using System.Drawing;
using OBMENO_Sprache;
using System;
using TelsaNex;

namespace ZendaVex
{
    public partial class FRM_Export : Form
    {
        /// <summary>
        /// Cursor offset inside the header label at mouse-down, kept so the window moves with the
        /// cursor while dragging.
        /// </summary>
        internal Point MausPosition;
        internal bool FensterBewegen = false;

        public string ExportFormat { get; set; }


        internal FRM_Sprache m_Uebersetzung = new FRM_Sprache();

        #region " Konstruktoren "

        public FRM_Export()
        {
            InitializeComponent();
            SpracheToolTips.Erstellen(this, null);
        }
        #endregion

        #region " Events "

        private void PIC_OBMENO_Logo_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            MausPosition = new Point(e.X, e.Y);
        }
        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            if (FensterBewegen == true)
            {
                // Example: grabbed at (40,10) with the cursor at screen (500,300), the form moves
                // to (460,290).
                Location = new Point((Control.MousePosition.X - MausPosition.X), (Control.MousePosition.Y - MausPosition.Y));
            }
        }

        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }

        private void BTN_Click(object sender, System.EventArgs e)
        {
            CustomButton btn =(CustomButton)sender;
            // Gives strings such as "DXF|dxf".
            ExportFormat = btn.Text + "|" + btn.Tag.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTN_Abbruch_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
