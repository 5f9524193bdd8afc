/*
 * Dialog that lists rover names, taken from the subfolder names of a fixed data directory, and
 * lets the user pick one. Selecting a list entry stores its text in Rover. Both OK and the close
 * image end the dialog, and the caller reads Rover afterwards. The title label acts as a drag
 * handle, the same way as in the choice dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarreRex
{
    /// <summary>
    /// Rover-Auswahl
    /// </summary>
    public partial class FRM_Rover : Form
    {
        #region Ctor

        public FRM_Rover()
        {
            InitializeComponent();
            // Rover stays empty if the user presses OK without selecting an entry.
            Rover = String.Empty;

            // rootDir is set by its field initializer, so it already has its value when this runs.
            List<string> rover = GetRovers();
            LBX_Rovers.Items.AddRange(rover.ToArray());
        }

        #endregion
        #region Event Handler

        private void LBL_SimpleList_MouseDown(object sender, MouseEventArgs e)
        {
            moveWindow = true;
            mousePosition = new Point(e.X, e.Y);
        }

        private void LBL_SimpleList_MouseMove(object sender, MouseEventArgs e)
        {
            if (moveWindow)
            {
                this.Location = new Point(Cursor.Position.X - mousePosition.X, Cursor.Position.Y - mousePosition.Y);
            }
        }

        private void LBL_SimpleList_MouseUp(object sender, MouseEventArgs e)
        {
            moveWindow = false;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void BUT_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void LBX_Rovers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and the previously chosen Rover
            // is kept in that case.
            if (LBX_Rovers.SelectedIndex == -1)
                return;

            Rover = LBX_Rovers.SelectedItem.ToString();
        }

        #endregion

        #region Public Properties

        public string Rover { get; set; }

        #endregion

        #region Private Functions

        /// <summary>
        /// Returns the last path segment of each subfolder of rootDir, in the order
        /// Directory.GetDirectories gives them, and throws if rootDir does not exist.
        /// </summary>
        private List<string> GetRovers()
        {
            // alle Rover-Ordner im Datenverzeichnis aufsammeln
            string[] files = System.IO.Directory.GetDirectories(rootDir);

            // Liste der Rover aufbauen
            List<string> rovers = new List<string>();

            for (int i = 0; i < files.Length; ++i)
            {
                // For a folder path GetFileName returns its final name, so "...\Rover\A" gives
                // "A". The check against "Stab" is case-sensitive.
                string roverPath = System.IO.Path.GetFileName(files[i]);


                // Stab-Ordner nicht hinzufügen
                if (roverPath == "Stab")
                    continue;

                rovers.Add(roverPath);
            }

            return rovers;
        }

        #endregion
        #region Private Variables

        bool moveWindow = false;
        System.Drawing.Point mousePosition;

        /// <summary>
        /// Built from Util.SystemRoot each time a form instance is created.
        /// </summary>
        string rootDir = System.IO.Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "current", "Maschine", "Rover");

        #endregion
    }
}
