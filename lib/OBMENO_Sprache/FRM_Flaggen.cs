using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBMENO_Sprache
{
    /// <summary>
    /// Choice of the language: one flag button per country. The chosen country is
    /// neueLaendereinstellung; closing without a choice keeps the current one.
    /// </summary>
    public class FRM_Flaggen : Form
    {
        /// <summary>
        /// Size of the flags shown.
        /// </summary>
        public enum Bildformate { Pixel64 = 64 }

        /// <summary>
        /// The chosen country.
        /// </summary>
        public Land neueLaendereinstellung { get; private set; }

        /// <param name="Uebersetzung">Current language.</param>
        /// <param name="AnPosition">true: the window opens at Position; false: centred on the screen.</param>
        /// <param name="Position">Top left corner of the window in screen coordinates.</param>
        /// <param name="Format">Size of the flags.</param>
        public FRM_Flaggen(FRM_Sprache Uebersetzung, bool AnPosition, Point Position, Bildformate Format)
        {
            neueLaendereinstellung = Uebersetzung.aktuellesLand;
            int Groesse = (int)Format;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = AnPosition ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            Location = Position;
            ClientSize = new Size(Land.Codes.Length * (Groesse + 6) + 6, Groesse + 30);
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            for (int i = 0; i < Land.Codes.Length; i++)
            {
                Land Kandidat = Land.Suchen(Land.Codes[i]);
                Button Flagge = new Button
                {
                    Name = "BTN_" + Kandidat.Code,
                    Text = Kandidat.Code,
                    Image = Kandidat.Bild_64,
                    TextImageRelation = TextImageRelation.ImageAboveText,
                    Bounds = new Rectangle(6 + i * (Groesse + 6), 3, Groesse, Groesse + 24),
                };
                Flagge.Click += (s, e) =>
                {
                    neueLaendereinstellung = Kandidat;
                    DialogResult = DialogResult.OK;
                };
                Controls.Add(Flagge);
            }
        }
    }
}
