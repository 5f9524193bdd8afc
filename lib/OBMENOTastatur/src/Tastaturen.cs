using System.Windows.Forms;

namespace OBMENOTastatur
{
    /// <summary>Letters and digits, with its own text line.</summary>
    public class TastaturAlpha : neueTastatur
    {
        public TastaturAlpha(TextBox textBox)
        {
            WelcheTextbox = textBox;
            WelchesLayout = TastaturLayout.Alpha;
            MitTextAnzeige = true;
        }

        /// <summary>Edits the text box; it takes the new text on OK.</summary>
        public static DialogResult Eingabe(TextBox textBox, string sprache) => Zeigen(textBox, TastaturLayout.Alpha, sprache, true);

        /// <summary>The text entered, or the given text when cancelled.</summary>
        public static string Eingabe(string text, string sprache)
        {
            using (TextBox textBox = new TextBox { Text = text })
            {
                Eingabe(textBox, sprache);
                return textBox.Text;
            }
        }
    }

    /// <summary>Digits only.</summary>
    public static class TastaturNum
    {
        public static DialogResult Eingabe(TextBox textBox, string sprache) => neueTastatur.Zeigen(textBox, neueTastatur.TastaturLayout.Numerisch, sprache, true);
    }

    /// <summary>Letters, digits and symbols.</summary>
    public static class TastaturKomplett
    {
        public static DialogResult Eingabe(TextBox textBox) => neueTastatur.Zeigen(textBox, neueTastatur.TastaturLayout.Komplett, null, true);
    }
}
