using System.Drawing;
using System.Windows.Forms;
using OBMENO_Sprache;

namespace LanraVex
{
    /// <summary>
    /// Title of a message box. Spellings of one meaning share one value.
    /// </summary>
    public enum MsgTitle
    {
        Fehler = 0, FEHLER = Fehler, Error = Fehler, ERROR = Fehler,
        Warnung = 1, WARNUNG = Warnung, Warning = Warnung, Achtung = Warnung,
        Information = 2, Info = Information, INFO = Information, MsgInfo = Information,
        Hinweis = 3,
        Frage = 4,
        KEIN_FEHLER = 5,
        LOCALIZATION = 6,
    }

    /// <summary>
    /// Buttons of a message box and the results they give. Spellings of one meaning share one value.
    /// </summary>
    public enum ButLayout
    {
        /// <summary>One button: OK.</summary>
        OK = 0, Ok = OK, ok = OK, ONLYOK = OK,
        /// <summary>Abbrechen (Cancel) and OK.</summary>
        OKAbbrechen = 1, OK_CANCEL = OKAbbrechen, OK_Cancel = OKAbbrechen, OkCancel = OKAbbrechen,
        /// <summary>Nein (No) and Ja (Yes).</summary>
        YesNo = 2, rightalytonein = YesNo,
        /// <summary>Nein (Cancel) and Ja (OK).</summary>
        Binary = 3, BinaryExport = Binary,
    }

    /// <summary>
    /// Message box: a title, a text, optionally an image, and the buttons of a ButLayout; ShowDialog
    /// gives the result of the button pressed, Cancel on Esc or the close picture.
    /// </summary>
    public class ObmenoMessageBox : OBMENOBoxText
    {
        private readonly FRM_Sprache Uebersetzung = new FRM_Sprache();

        /// <summary>
        /// Box with its top left corner at (FensterX, FensterY).
        /// </summary>
        public ObmenoMessageBox(MsgTitle Titel, ButLayout Layout, string Text, int FensterX, int FensterY, string Laendercode)
        {
            Location = new Point(FensterX, FensterY);
            Aufbauen(Titel, Layout, Text, null, Laendercode);
        }

        /// <summary>
        /// Box with its top left corner at the centre of the given area, as OBMENODropdownBox places it.
        /// </summary>
        public ObmenoMessageBox(MsgTitle Titel, ButLayout Layout, string Text, Point pLocation, Size pSize)
            : this(Titel, Layout, Text, null, pLocation, pSize, null)
        {
        }

        public ObmenoMessageBox(MsgTitle Titel, ButLayout Layout, string Text, Point pLocation, Size pSize, string Laendercode)
            : this(Titel, Layout, Text, null, pLocation, pSize, Laendercode)
        {
        }

        /// <summary>
        /// Box with an image shown left of the text.
        /// </summary>
        public ObmenoMessageBox(MsgTitle Titel, ButLayout Layout, string Text, Image Bild, Point pLocation, Size pSize, string Laendercode)
        {
            Location = new Point(pLocation.X + (pSize.Width / 2), pLocation.Y + (pSize.Height / 2));
            Aufbauen(Titel, Layout, Text, Bild, Laendercode);
        }

        private void Aufbauen(MsgTitle Titel, ButLayout Layout, string Text, Image Bild, string Laendercode)
        {
            if (Laendercode != null)
                Uebersetzung.Code = Laendercode;
            LBL_Kopf.Text = "  " + TitelText(Titel);
            LBL_Ueberschrift.Text = TitelText(Titel);
            LBL_Rechts.Text = Text;
            LBL_Oben_Links.Image = Bild;

            switch (Layout)
            {
                case ButLayout.OKAbbrechen:
                    Knopf(BTN_Links, "BTN_Abbrechen", "Abbrechen", DialogResult.Cancel);
                    Knopf(BTN_Rechts, "BTN_OK", "OK", DialogResult.OK);
                    break;
                case ButLayout.YesNo:
                    Knopf(BTN_Links, "BTN_Nein", "Nein", DialogResult.No);
                    Knopf(BTN_Rechts, "BTN_Ja", "Ja", DialogResult.Yes);
                    break;
                case ButLayout.Binary:
                    Knopf(BTN_Links, "BTN_Nein", "Nein", DialogResult.Cancel);
                    Knopf(BTN_Rechts, "BTN_Ja", "Ja", DialogResult.OK);
                    break;
                default:
                    Knopf(BTN_Rechts, "BTN_OK", "OK", DialogResult.OK);
                    break;
            }
        }

        private void Knopf(TelsaNex.CustomButton Button, string Schluessel, string Text, DialogResult Ergebnis)
        {
            Button.Text = Uebersetzung.UebersetzeText("ObmenoMessageBox_" + Schluessel, Text);
            Button.DialogResult = Ergebnis;
            Button.Visible = true;
        }

        private string TitelText(MsgTitle Titel)
        {
            switch (Titel)
            {
                case MsgTitle.Fehler: return Uebersetzung.UebersetzeText("ObmenoMessageBox_Fehler", "Fehler");
                case MsgTitle.Warnung: return Uebersetzung.UebersetzeText("ObmenoMessageBox_Warnung", "Warnung");
                case MsgTitle.Information: return Uebersetzung.UebersetzeText("ObmenoMessageBox_Information", "Information");
                case MsgTitle.Hinweis: return Uebersetzung.UebersetzeText("ObmenoMessageBox_Hinweis", "Hinweis");
                case MsgTitle.Frage: return Uebersetzung.UebersetzeText("ObmenoMessageBox_Frage", "Frage");
                case MsgTitle.KEIN_FEHLER: return Uebersetzung.UebersetzeText("ObmenoMessageBox_KeinFehler", "Erfolgreich");
                default: return Uebersetzung.UebersetzeText("ObmenoMessageBox_Lokalisierung", "Lokalisierung");
            }
        }
    }
}
