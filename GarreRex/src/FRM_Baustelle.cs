/*
 * Lets the user pick a construction site folder under rootDir or create a new one, and leaves the
 * chosen name in Baustelle. The constructor fills the list box once from GetBaustellen. After
 * that, selection changes and BUT_New_Click update Baustelle, and the OK button or the close image
 * end the dialog by setting DialogResult. The title label's three mouse handlers share moveWindow
 * and mousePosition to drag the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GarreRex
{
    /// <summary>
    /// Dialog for choosing or creating a construction site. Each site is a subfolder of rootDir,
    /// and Baustelle holds the chosen folder name.
    /// </summary>
    public class FRM_Baustelle : Form
    {
        /// <summary>
        /// Cursor offset inside the title label at MouseDown; it is only used while moveWindow is
        /// true.
        /// </summary>
        private Point mousePosition;

        private Label LBL_SimpleList;
        private PictureBox pictureBox1;
        private Label label1;
        private Button BUT_Ok;
        private ListBox LBX_Baustellen;
        private TextBox TXT_Baustelle;

        public string Baustelle { get; set; }

        private bool moveWindow = false;
        /// <summary>
        /// Names from the list and from BUT_New_Click are both resolved against this folder.
        /// </summary>
        string rootDir = Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "current", "Baustelle");

        private IContainer components = null;

        public FRM_Baustelle()
        {
            InitializeComponent();

            // Stays empty until the user selects an entry or enters a new name.
            Baustelle = string.Empty;

            // The folder is read only here; sites created later appear because BUT_New_Click adds
            // them to the list directly.
            string[] items = GetBaustellen();
            this.LBX_Baustellen.Items.AddRange(items);
        }

        /// <summary>
        /// Stores the cursor offset inside the title label so dragging moves the window without a
        /// jump.
        /// </summary>
        private void LBL_SimpleList_MouseDown(object sender, MouseEventArgs e)
        {
            this.moveWindow = true;
            this.mousePosition = new Point(e.X, e.Y);
        }

        private void LBL_SimpleList_MouseMove(object sender, MouseEventArgs e)
        {
            if (moveWindow == true)
            {
                // Subtracting the grab offset from the screen cursor keeps the grabbed spot under
                // the cursor, e.g. a grab at (40, 10) with the cursor at (500, 300) puts the form
                // at (460, 290).
                Location = new Point(Control.MousePosition.X - mousePosition.X, Control.MousePosition.Y - mousePosition.Y);
            }
        }

        private void LBL_SimpleList_MouseUp(object sender, MouseEventArgs e)
        {
            this.moveWindow = false;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it. Baustelle is
            // not reset, so callers must check the result before using the name.
            this.DialogResult = DialogResult.Cancel;
        }

        private void BUT_Ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The on-screen keyboard writes into the hidden TXT_Baustelle; the name is listed before
        /// the existence check.
        /// </summary>
        private void BUT_New_Click(object sender, EventArgs e)
        {
            using (OBMENOTastatur.TastaturAlpha tast = new OBMENOTastatur.TastaturAlpha(TXT_Baustelle))
            {
                tast.TopMost = true;
                if (tast.ShowDialog() != DialogResult.OK)
                {
                    tast.Dispose();
                    return;
                }
                // Set before the existence check so the folder path built below uses the typed
                // name.
                this.Baustelle = this.TXT_Baustelle.Text;
                LBX_Baustellen.Items.Add(this.TXT_Baustelle.Text);
            }

            // On an existing folder the dialog re-prompts recursively. When that call returns,
            // this frame still creates the folder for the name now in Baustelle.
            // Directory.CreateDirectory does not fail on an existing path.
            if (Directory.Exists(Path.Combine(rootDir, Baustelle)))
            {
                using (var msg = new LanraVex.ObmenoMessageBox(
                    LanraVex.MsgTitle.Error,
                    LanraVex.ButLayout.Ok,
                    "\r\nBaustelle existiert bereits:\r\nBitte anderen Namen wählen!\r\n",
                    new Point(0, 0),
                    new Size(720, 560)))
                {

                    if (msg.ShowDialog() == DialogResult.OK) msg.Dispose();

                    BUT_New_Click(sender, e);
                }
            }

            // Creates the site folder and its Lokalisierung subfolder in one call.
            Directory.CreateDirectory(Path.Combine(rootDir, Baustelle, "Lokalisierung"));
        }

        private void LBX_Baustellen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means nothing is selected; the previous value is kept.
            if (LBX_Baustellen.SelectedIndex != -1)
            {
                // Items are plain strings, either folder names from GetBaustellen or names typed
                // in BUT_New_Click.
                this.Baustelle = LBX_Baustellen.SelectedItem.ToString();
            }
        }


        /// <summary>
        /// Returns folder names only. Directory.GetDirectories throws if rootDir does not exist.
        /// </summary>
        private string[] GetBaustellen()
        {
            string[] dirs = Directory.GetDirectories(this.rootDir);
            string[] dirShortname = new string[dirs.Length];
            // nr walks dirShortname in step with dirs, so the returned array has exactly one entry
            // per folder found.
            int nr = 0;
            foreach (string dir in dirs)
            {
                dirShortname[nr++] = Path.GetFileName(dir);
            }
            return dirShortname;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that also wires the label drag handlers, the close image, the OK button
        /// and the list selection event. TXT_Baustelle is hidden, so it only serves as the
        /// on-screen keyboard's target.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_SimpleList = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BUT_Ok = new System.Windows.Forms.Button();
            this.LBX_Baustellen = new System.Windows.Forms.ListBox();
            this.TXT_Baustelle = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            // LBL_SimpleList
            this.LBL_SimpleList.BackColor = System.Drawing.Color.Black;
            this.LBL_SimpleList.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_SimpleList.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_SimpleList.ForeColor = System.Drawing.Color.White;
            this.LBL_SimpleList.Location = new System.Drawing.Point(0, 0);
            this.LBL_SimpleList.Name = "LBL_SimpleList";
            this.LBL_SimpleList.Size = new System.Drawing.Size(580, 50);
            this.LBL_SimpleList.TabIndex = 27;
            this.LBL_SimpleList.Text = "Baustellen-Auswahl";
            this.LBL_SimpleList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_SimpleList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseDown);
            this.LBL_SimpleList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseMove);
            this.LBL_SimpleList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseUp);

            // pictureBox1
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Image = global::GarreRex.Properties.Resources.Close_Box_Red;
            this.pictureBox1.Location = new System.Drawing.Point(520, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);

            // label1
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(-4, 394);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(584, 6);
            this.label1.TabIndex = 32;

            // BUT_Ok
            this.BUT_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Ok.Location = new System.Drawing.Point(235, 418);
            this.BUT_Ok.Name = "BUT_Ok";
            this.BUT_Ok.Size = new System.Drawing.Size(102, 53);
            this.BUT_Ok.TabIndex = 33;
            this.BUT_Ok.Text = "Ok";
            this.BUT_Ok.UseVisualStyleBackColor = true;
            this.BUT_Ok.Click += new System.EventHandler(this.BUT_Ok_Click);

            // LBX_Baustellen
            this.LBX_Baustellen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBX_Baustellen.FormattingEnabled = true;
            this.LBX_Baustellen.ItemHeight = 24;
            this.LBX_Baustellen.Location = new System.Drawing.Point(28, 83);
            this.LBX_Baustellen.Name = "LBX_Baustellen";
            this.LBX_Baustellen.Size = new System.Drawing.Size(526, 268);
            this.LBX_Baustellen.TabIndex = 34;
            this.LBX_Baustellen.SelectedIndexChanged += new System.EventHandler(this.LBX_Baustellen_SelectedIndexChanged);

            // TXT_Baustelle
            this.TXT_Baustelle.Location = new System.Drawing.Point(30, 357);
            this.TXT_Baustelle.Name = "TXT_Baustelle";
            this.TXT_Baustelle.Size = new System.Drawing.Size(100, 20);
            this.TXT_Baustelle.TabIndex = 36;
            this.TXT_Baustelle.Visible = false;

            // FRM_Baustelle
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 492);
            this.ControlBox = false;
            this.Controls.Add(this.TXT_Baustelle);
            this.Controls.Add(this.LBX_Baustellen);
            this.Controls.Add(this.BUT_Ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.LBL_SimpleList);
            this.Name = "FRM_Baustelle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
