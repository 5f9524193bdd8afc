/*
 * Builds a modal picker from a caster's source-table text. Each line is split on ';', and only STR
 * lines with a non-empty mountpoint become rows showing the mountpoint, identifier, format and
 * country. The row whose name equals the current mountpoint starts selected. OK, Enter, Cancel,
 * Escape or a double-click on a row closes the dialog. The caller then reads GetMountpoint, which
 * falls back to the current mountpoint when no row is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelsaNex;

namespace DorraNix
{
    /// <summary>
    /// Lists the mountpoints of a caster's source table (its STR lines) and gives back the one
    /// chosen; the current mountpoint is preselected.
    /// </summary>
    public class FRM_Mountpoint : Form
    {
        private readonly ListView LV_Mountpoints = new ListView();
        /// <summary>
        /// Never null. It is compared exactly and case-sensitively with each STR line's mountpoint
        /// field, and GetMountpoint returns it while nothing is selected.
        /// </summary>
        private readonly string aktuell;

        public FRM_Mountpoint(string sourcetable, string current)
        {
            aktuell = current ?? string.Empty;
            Text = Connector.Daten.Laendereinstellung.UebersetzeText("TXT_MountpointAuswahl", "Mountpoint auswählen");
            Size = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Microsoft Sans Serif", 14.25F);

            LV_Mountpoints.Name = "LV_Mountpoints";
            LV_Mountpoints.View = View.Details;
            LV_Mountpoints.FullRowSelect = true;
            LV_Mountpoints.MultiSelect = false;
            // Keeps the preselected row highlighted even while the list does not have focus.
            LV_Mountpoints.HideSelection = false;
            LV_Mountpoints.Dock = DockStyle.Fill;
            LV_Mountpoints.Columns.Add("Mountpoint", 200);
            LV_Mountpoints.Columns.Add(Connector.Daten.Laendereinstellung.UebersetzeText("TXT_Kennung", "Kennung"), 250);
            LV_Mountpoints.Columns.Add("Format", 180);
            LV_Mountpoints.Columns.Add(Connector.Daten.Laendereinstellung.UebersetzeText("TXT_Land", "Land"), 100);
            // A double-click closes with OK only when a row is selected. Setting DialogResult on a
            // modal form ends ShowDialog.
            LV_Mountpoints.DoubleClick += (s, e) => { if (LV_Mountpoints.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };

            // A null source table gives an empty list. Splitting on '\n' and trimming '\r' below
            // accepts both LF and CRLF line ends.
            foreach (string zeile in (sourcetable ?? string.Empty).Split('\n'))
            {
                // STR;mountpoint;identifier;format;format-details;carrier;nav-system;network;country;...
                string[] f = zeile.TrimEnd('\r').Split(';');
                // Non-STR lines and STR lines with an empty mountpoint are skipped, so every row
                // has a name to return.
                if (f.Length < 2 || f[0] != "STR" || f[1].Length == 0) continue;
                // The columns take fields 1, 2, 3 and 8. Feld fills any missing field with empty
                // text, so a short line such as "STR;ABC;X" gives the row ABC, X, "", "".
                ListViewItem item = new ListViewItem(new[] { f[1], Feld(f, 2), Feld(f, 3), Feld(f, 8) });
                LV_Mountpoints.Items.Add(item);
                // If nothing matches, nothing is selected, and GetMountpoint then returns the
                // current value unchanged.
                if (f[1] == aktuell) item.Selected = true;
            }

            // The OK button closes with OK even when no row is selected. GetMountpoint then gives
            // back the current mountpoint.
            CustomButton BTN_OK = new CustomButton { Text = "OK", Dock = DockStyle.Right, Width = 190, DialogResult = DialogResult.OK, BackColor = Color.WhiteSmoke };
            CustomButton BTN_Abbruch = new CustomButton { Text = Connector.Daten.Laendereinstellung.UebersetzeText("BTN_Abbruch", "Abbruch"), Dock = DockStyle.Left, Width = 190, DialogResult = DialogResult.Cancel, BackColor = Color.WhiteSmoke };
            Panel PNL_Buttons = new Panel { Dock = DockStyle.Bottom, Height = 64 };
            PNL_Buttons.Controls.Add(BTN_OK);
            PNL_Buttons.Controls.Add(BTN_Abbruch);
            // Docking is laid out from the last-added control backwards. The bottom panel
            // therefore takes its 64 pixels first, and the list fills what remains.
            Controls.Add(LV_Mountpoints);
            Controls.Add(PNL_Buttons);
            // Enter and Escape map to OK and Cancel.
            AcceptButton = BTN_OK;
            CancelButton = BTN_Abbruch;
        }

        /// <summary>The chosen mountpoint; the current one while none is chosen.</summary>
        public string GetMountpoint
        {
            // The item's Text is its first column, which holds the mountpoint.
            get { return LV_Mountpoints.SelectedItems.Count > 0 ? LV_Mountpoints.SelectedItems[0].Text : aktuell; }
        }

        private static string Feld(string[] f, int i)
        {
            return i < f.Length ? f[i] : string.Empty;
        }
    }
}
