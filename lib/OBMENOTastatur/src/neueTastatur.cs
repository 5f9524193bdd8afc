/*
 * On-screen keyboard dialog whose whole layout is built in OnLoad from the properties set before
 * ShowDialog. Reihen picks the key rows from the layout and language, and OnLoad sizes the form to
 * fit the widest row. OnLoad then adds one button per character and a bottom row of control keys.
 * Character keys append their own caption to ziel, which is either the keyboard's read-only text
 * line or the caller's text box. Fertig uses the button pressed to decide whether to copy that
 * line out or restore the saved text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace OBMENOTastatur
{
    /// <summary>
    /// On-screen keyboard: a grid of keys. With MitTextAnzeige the keys type into the keyboard's own
    /// text line and OK writes it into WelcheTextbox; without, they type straight into WelcheTextbox
    /// and Abbrechen puts its old text back.
    /// </summary>
    public class neueTastatur : Form
    {
        public enum TastaturLayout { Alpha, Numerisch, Komplett }

        /// <summary>
        /// Taste is a key's side in pixels and Abstand the gap between keys and at the border, so
        /// every key position is a multiple of Taste + Abstand.
        /// </summary>
        private const int Taste = 60, Abstand = 4;
        private TextBox anzeige;
        private TextBox ziel;
        private string alterText;
        /// <summary>
        /// Shift state toggled by Umschalten; it starts false, so letters first show in lower case.
        /// </summary>
        private bool gross;

        public neueTastatur()
        {
            Text = "Tastatur";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Sprache = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public bool Passwort { get; set; }

        public bool MitTextAnzeige { get; set; }

        public TastaturLayout WelchesLayout { get; set; }

        public TextBox WelcheTextbox { get; set; }

        /// <summary>Language code: German ("de...") gets QWERTZ with umlauts, any other QWERTY.</summary>
        internal string Sprache { get; set; }

        internal static DialogResult Zeigen(TextBox textBox, TastaturLayout layout, string sprache, bool mitTextAnzeige)
        {
            using (neueTastatur tastatur = new neueTastatur { WelcheTextbox = textBox, WelchesLayout = layout, MitTextAnzeige = mitTextAnzeige })
            {
                // A null language keeps the current UI culture set in the constructor.
                if (sprache != null) tastatur.Sprache = sprache;
                return tastatur.ShowDialog();
            }
        }

        /// <summary>
        /// A null Sprache counts as not German.
        /// </summary>
        private bool Deutsch => (Sprache ?? "").StartsWith("de", StringComparison.OrdinalIgnoreCase);

        private string[] Reihen()
        {
            if (WelchesLayout == TastaturLayout.Numerisch) return new[] { "789", "456", "123", "0." };
            string[] reihen = Deutsch
                ? new[] { "1234567890ß", "qwertzuiopü", "asdfghjklöä", "yxcvbnm,.-_" }
                : new[] { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm,.-_" };
            // Komplett is the letter layout plus one symbol row at the bottom; Alpha uses the same
            // rows without it.
            return WelchesLayout == TastaturLayout.Komplett ? reihen.Concat(new[] { "@#$%&*+=/:;!?()" }).ToArray() : reihen;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without a target box a spare one is made, so the dialog still works.
            if (WelcheTextbox == null) WelcheTextbox = new TextBox();
            // alterText is kept so Abbrechen can undo typing straight into the target box.
            alterText = WelcheTextbox.Text;
            string[] reihen = Reihen();
            // At least five columns, so the numeric bottom row fits: ← plus OK and Cancel of two
            // columns each is 5, and 5 * 64 + 4 = 324 px, the same as breite.
            int spalten = 5;
            foreach (string reihe in reihen) spalten = Math.Max(spalten, reihe.Length);
            int breite = spalten * (Taste + Abstand) + Abstand;
            int y = Abstand;

            anzeige = new TextBox { Location = new Point(Abstand, y), Width = breite - 2 * Abstand, Font = new Font(Font.FontFamily, 20), Text = alterText, ReadOnly = true, Visible = MitTextAnzeige };
            // Passwort forces masking; otherwise the line copies the target box's own mask.
            anzeige.PasswordChar = Passwort ? '*' : WelcheTextbox.PasswordChar;
            Controls.Add(anzeige);
            // ziel is where Tippen and Loeschen write.
            ziel = MitTextAnzeige ? anzeige : WelcheTextbox;
            if (MitTextAnzeige) y += anzeige.Height + Abstand;

            foreach (string reihe in reihen)
            {
                for (int i = 0; i < reihe.Length; i++)
                    NeueTaste(reihe[i].ToString(), i, y, 1, Tippen);
                y += Taste + Abstand;
            }
            int x = 0;
            if (WelchesLayout != TastaturLayout.Numerisch)
            {
                NeueTaste("⇧", x++, y, 1, Umschalten);
                // The space key is three columns wide and types its caption, a blank.
                NeueTaste(" ", x, y, 3, Tippen);
                x += 3;
            }
            NeueTaste("←", x++, y, 1, Loeschen);
            AcceptButton = NeueTaste("OK", x, y, 2, Fertig);
            x += 2;
            CancelButton = NeueTaste(Deutsch ? "Abbrechen" : "Cancel", x, y, 2, Fertig);
            x += 2;
            y += Taste + Abstand;
            // The wider of the rows and the bottom row wins; the letter layouts need 11 columns,
            // more than the 9 of their bottom row.
            ClientSize = new Size(Math.Max(breite, x * (Taste + Abstand) + Abstand), y);
            base.OnLoad(e);
        }

        private Button NeueTaste(string text, int spalte, int y, int breite, EventHandler klick)
        {
            Button taste = new Button
            {
                Text = text,
                Location = new Point(Abstand + spalte * (Taste + Abstand), y),
                Size = new Size(breite * Taste + (breite - 1) * Abstand, Taste),
                Font = new Font(Font.FontFamily, text.Length > 1 ? 11 : 16),
                TabStop = false
            };
            taste.Click += klick;
            Controls.Add(taste);
            return taste;
        }

        private void Tippen(object sender, EventArgs e) { ziel.Text += ((Button)sender).Text; }

        private void Loeschen(object sender, EventArgs e)
        {
            if (ziel.Text.Length > 0) ziel.Text = ziel.Text.Substring(0, ziel.Text.Length - 1);
        }

        private void Umschalten(object sender, EventArgs e)
        {
            gross = !gross;
            foreach (Control c in Controls)
                if (c is Button b && b.Text.Length == 1 && char.IsLetter(b.Text[0]) && b.Text != "ß")
                    b.Text = gross ? b.Text.ToUpper() : b.Text.ToLower();
        }

        private void Fertig(object sender, EventArgs e)
        {
            bool ok = sender == AcceptButton;
            // With the text line, only OK hands text back; typing straight into the box has
            // already changed it, so cancelling must restore alterText.
            if (ok && MitTextAnzeige) WelcheTextbox.Text = anzeige.Text;
            if (!ok && !MitTextAnzeige) WelcheTextbox.Text = alterText;
            DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
    }
}
