/*
 * Exposes user-facing messages as static properties that are translated on every access through
 * the language form in Maincontroller.Daten. A change to the language code therefore shows up on
 * the next read without any caching. Texts are looked up by key through several UebersetzeText
 * overloads, some with a German fallback text. The demo texts also pass Konstante.Demozeitraum as
 * an argument.
 */
namespace MitaVel
{
    public class Texte
    {
        public static string OBMENO_Telefonnummer
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("OBMENO_Telefonnummer"); }
        }

        public static string OBMENO_TelefonAuftrag
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("OBMENO_TelefonAuftrag"); }
        }

        public static string OBMENO_Mailadresse
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("OBMENO_Mailadresse"); }
        }

        public static string OBMENO_AuftragMailAdresse
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("OBMENO_AuftragMailAdresse"); }
        }

        public static string TXT_FreigabeCodeFalsch
        {
            // Six-argument form: a key, a fallback text and Konstante.Demozeitraum as a further
            // argument.
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("", "TXT_FreigabeCodeFalsch", "", "ÿKein gültiger Freigabecode\r\n\r\ngültigen Code eingeben\r\n\r\noder 24 Tage Demo verwenden", Konstante.Demozeitraum, new string[0]); }
        }

        public static string TXT_DemoAbgelaufen
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("", "TXT_DemoAbgelaufen", "", "ÿDer 24 Tage Demo Zeitraum ist abgelaufen\r\n\r\nMöchten Sie die Software jetzt lizensieren ?", Konstante.Demozeitraum, new string[0]); }
        }

        public static string TXT_Installation
        {
            // OBMENO_Telefonnummer is translated twice here: once appended to the fallback text
            // and once passed as an argument.
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("", "TXT_Installation", "", "ÿProdukt nicht korrekt installiert\r\n\r\nBitte OBMENO kontaktieren\r\n\r\n" + OBMENO_Telefonnummer, OBMENO_Telefonnummer, new string[0]); }
        }

        public static string TXT_NeueVersion
        {
            // Two-argument form: the key plus a German fallback text.
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("TXT_NeueVersion", "ÿLizenz für diese\r\n\r\nVersion nicht mehr gültig\r\n\r\n\r\nNeue Lizenz anfordern"); }
        }

        public static string TXT_Freigeschaltet
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("TXT_Freigeschaltet", "ÿSoftware freigeschaltet"); }
        }

        public static string TXT_DemoFreigeschaltet
        {
            // No fallback text is given. The demo period travels only in the string array.
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("", "TXT_DemoFreigeschaltet", "", "", "", new string[] { Konstante.Demozeitraum }); }
        }

        public static string TXT_Seriennummer
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("TXT_Seriennummer", "ÿSeriennummer eingeben"); }
        }

        public static string TXT_keinProdukt
        {
            get { return Maincontroller.Daten.Laendereinstellung.UebersetzeText("TXT_keinProdukt", "ÿKein Produkt\r\n\r\nausgewählt"); }
        }
    }
}
