/*
 * Shows a small fixed-size dialog that looks for the help PDF in the program's startup folder and
 * names it in a label. The Open button is enabled only if the file exists at the moment the dialog
 * is built. Open hands the path to the shell so that the viewer registered for PDF starts, then
 * closes the dialog. If starting fails, the dialog stays open and the label shows the error text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GarreRex
{
    /// <summary>
    /// The help as a PDF (from the help overlays' PDF button): names the help file beside the
    /// program and opens it in the system's PDF viewer.
    /// </summary>
    public class FRM_Hilfe_PDF : Form
    {
        /// <summary>The help document, beside the program.</summary>
        public static string HilfeDatei
        {
            get { return Path.Combine(Application.StartupPath, "Hilfe_Lokalisierung.pdf"); }
        }

        private readonly Label LBL_Datei = new Label();
        private readonly Button BTN_Oeffnen = new Button();
        private readonly Button BTN_Schliessen = new Button();

        public FRM_Hilfe_PDF()
        {
            Text = "Hilfe";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 160);
            Font = new Font("Microsoft Sans Serif", 14F);
            // Existence is checked once, here. A file added or removed later is not noticed until
            // the dialog is opened again.
            bool vorhanden = File.Exists(HilfeDatei);
            LBL_Datei.Text = vorhanden ? HilfeDatei : "Hilfe-Datei nicht vorhanden:\r\n" + HilfeDatei;
            LBL_Datei.SetBounds(12, 12, 576, 80);
            BTN_Oeffnen.Text = "Öffnen";
            BTN_Oeffnen.Enabled = vorhanden;
            BTN_Oeffnen.SetBounds(300, 100, 140, 45);
            BTN_Oeffnen.Click += BTN_Oeffnen_Click;
            BTN_Schliessen.Text = "Schließen";
            BTN_Schliessen.DialogResult = DialogResult.Cancel;
            BTN_Schliessen.SetBounds(448, 100, 140, 45);
            CancelButton = BTN_Schliessen;
            Controls.AddRange(new Control[] { LBL_Datei, BTN_Oeffnen, BTN_Schliessen });
        }

        private void BTN_Oeffnen_Click(object sender, EventArgs e)
        {
            try
            {
                // With UseShellExecute, the shell picks the program registered for the file type.
                // Starting a document path directly would not work.
                Process.Start(new ProcessStartInfo(HilfeDatei) { UseShellExecute = true });
                Close();
            }
            catch (Exception ex)
            {
                // The error text replaces the path in the label. The dialog stays open, so the
                // user can retry or close.
                LBL_Datei.Text = ex.Message;
            }
        }
    }
}
