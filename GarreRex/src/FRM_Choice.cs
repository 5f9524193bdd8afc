/*
 * Modal choice dialog with a title and up to five labelled option buttons, all set from a string
 * list. Clicking an option records which one in ChoosenResult and closes the dialog with OK. The
 * Ok button and the close image instead close it with Cancel and leave ChoosenResult at None.
 * Callers can grey out single options with DisableButton before showing the dialog. The title
 * label doubles as a drag handle, and its three mouse handlers share moveWindow and mousePosition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarreRex
{
    /// <summary>
    /// Für ein gewisses Dialogfenster
    /// </summary>
    public partial class FRM_Choice : Form
    {
        #region Constructors

        public FRM_Choice()
        {
            // This stays None unless BUT_Click runs, so a dialog closed with Cancel reports None.
            ChoosenResult = eResult.None;
            InitializeComponent();
        }

        /// <summary>
        /// list[0] becomes the title and list[1] to list[5] the texts of BUT1 to BUT5, and buttons
        /// without a text are hidden. For example, ("Save?", "Yes", "No") shows "Yes" on BUT1 and
        /// "No" on BUT2 and hides the rest. With zero or one entry, or more than six, no case hides
        /// anything, so all five buttons keep their designer texts.
        /// </summary>
        public FRM_Choice(params string[] list)
            : this()
        {
            if (list.Length > 0)
                LBL_SimpleList.Text = list[0];

            switch (list.Length)
            {
                case 0:
                case 1: break;
                case 2:
                    BUT1.Text = list[1];
                    BUT2.Visible = false;
                    BUT3.Visible = false;
                    BUT4.Visible = false;
                    BUT5.Visible = false;
                    break;
                case 3:
                    BUT1.Text = list[1];
                    BUT2.Text = list[2];
                    BUT3.Visible = false;
                    BUT4.Visible = false;
                    BUT5.Visible = false;
                    break;
                case 4:
                    BUT1.Text = list[1];
                    BUT2.Text = list[2];
                    BUT3.Text = list[3];
                    BUT4.Visible = false;
                    BUT5.Visible = false;
                    break;
                case 5:
                    BUT1.Text = list[1];
                    BUT2.Text = list[2];
                    BUT3.Text = list[3];
                    BUT4.Text = list[4];
                    BUT5.Visible = false;
                    break;
                case 6:
                    BUT1.Text = list[1];
                    BUT2.Text = list[2];
                    BUT3.Text = list[3];
                    BUT4.Text = list[4];
                    BUT5.Text = list[5];
                    break;
            }
        }

        #endregion


        #region Public Function

        /// <summary>
        /// ix counts from 1, matching the number in the button name, and values outside 1 to 5
        /// change nothing.
        /// </summary>
        public void DisableButton(int ix)
        {
            switch (ix)
            {
                case 1: BUT1.Enabled = false; break;
                case 2: BUT2.Enabled = false; break;
                case 3: BUT3.Enabled = false; break;
                case 4: BUT4.Enabled = false; break;
                case 5: BUT5.Enabled = false; break;
            }
        }


        #endregion
        #region Event Handler

        /// <summary>
        /// All five option buttons share this handler, which reads the number from the control name
        /// after its three-letter prefix, so "BUT3" yields 3 and eResult.BTN_3. A button renamed
        /// away from this pattern makes int.Parse throw. Setting DialogResult closes a form shown
        /// with ShowDialog.
        /// </summary>
        private void BUT_Click(object sender, EventArgs e)
        {
            switch (int.Parse((sender as TelsaNex.CustomButton).Name.Substring(3)))
            {
                case 1: ChoosenResult = eResult.BTN_1; break;
                case 2: ChoosenResult = eResult.BTN_2; break;
                case 3: ChoosenResult = eResult.BTN_3; break;
                case 4: ChoosenResult = eResult.BTN_4; break;
                case 5: ChoosenResult = eResult.BTN_5; break;
                case 6: ChoosenResult = eResult.BTN_6; break;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Despite its "Ok" text this button cancels, so only an option button produces
        /// DialogResult.OK.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Stores the grab point in label coordinates, and MouseMove later subtracts it from the
        /// cursor position.
        /// </summary>
        private void LBL_SimpleList_MouseDown(object sender, MouseEventArgs e)
        {
            moveWindow = true;
            mousePosition = new Point(e.X, e.Y);
        }

        private void LBL_SimpleList_MouseMove(object sender, MouseEventArgs e)
        {
            if (moveWindow)
            {
                // Moves the form so the grabbed point follows the screen cursor: a grab at (40,10)
                // with the cursor at (500,300) puts the form at (460,290).
                this.Location = new Point(Cursor.Position.X - mousePosition.X, Cursor.Position.Y - mousePosition.Y);
            }
        }

        private void LBL_SimpleList_MouseUp(object sender, MouseEventArgs e)
        {
            moveWindow = false;
        }

        #endregion

        #region Properties

        public eResult ChoosenResult { get; set; }

        #endregion
        #region Public Enums

        public enum eResult : int
        {
            None = 0,
            BTN_1 = 1,
            BTN_2 = 2,
            BTN_3 = 3,
            BTN_4 = 4,
            BTN_5 = 5,
            BTN_6 = 6
        }

        #endregion
        #region Private Variables

        /// <summary>
        /// Set only between MouseDown and MouseUp on the title label.
        /// </summary>
        bool moveWindow = false;
        System.Drawing.Point mousePosition;

        #endregion
    }
}
