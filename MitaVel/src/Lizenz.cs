/*
 * Decides whether a product may run by reading its decrypted entry from the licence file and
 * mapping it to a LizenzStatus. The public entry points store product and version in the shared
 * Maincontroller instance and then call LizenzCheck with different flags. LizenzPruefen is
 * interactive and may open dialogs to enter or renew a release code. LizenzAnzeigen and
 * WelcheLizenz show nothing, and only WelcheLizenz reports a running demo as Demo. Each entry's
 * first four characters select the kind ("Voll", "Miet", "Schu"), and any other prefix is treated
 * as a demo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LanraVex;

namespace MitaVel
{
    public class Lizenz
    {
        /// <summary>
        /// Nineteen characters long, which matches Substring(4, 19) in LizenzCheck and the dates
        /// that ZeitlizenzBeenden writes.
        /// </summary>
        private const string DatumsFormat = "dd.MM.yyyy HH:mm:ss";

        /// <summary>
        /// NurAnzeigen suppresses every dialog. LizenzArt makes a demo still within its period
        /// return Demo instead of Gueltig.
        /// </summary>
        private static LizenzStatus LizenzCheck(LizenzProdukte einProdukt, string Version, bool NurAnzeigen, bool LizenzArt)
        {
            List<string> lizenzen = Util.LizenzLesen();
            // The entry list is indexed by the enum value. LizenzLesen pads the list to 8 entries,
            // so products 0 to 7 pass this check. None (99), OBMENO_GbS_Flex (100), or an empty
            // list after a cancelled file check give Ungueltig.
            if (lizenzen.Count <= (int)einProdukt)
                return LizenzStatus.Ungueltig;

            string lizenz = lizenzen[(int)einProdukt];
            if (NurAnzeigen & lizenz.Equals(string.Empty))
                return LizenzStatus.Ungueltig;

            if (!NurAnzeigen & lizenz.Equals(string.Empty))
            {
                // The file is reread after the dialog, so an entry stored while the dialog was
                // open is picked up.
                FRM_FreigabeEingeben freigabeFenster = new FRM_FreigabeEingeben(einProdukt, Version, Maincontroller.Daten.Laendereinstellung.Code);
                freigabeFenster.ShowDialog();
                lizenzen = Util.LizenzLesen();
                lizenz = lizenzen[(int)einProdukt];
            }

            if (lizenz.Equals(string.Empty))
                return LizenzStatus.Ungueltig;

            // The text after the last colon is taken as the licensed major version.
            string lizenzVersion = lizenz.Substring(lizenz.LastIndexOf(":") + 1);
            // The caller's major version is the part before the first dot, so "3.2" gives 3.
            // Version must contain a dot, otherwise Substring receives -1 and throws.
            int hauptVersion = Convert.ToInt32(Version.Substring(0, Version.IndexOf(".")));
            if (hauptVersion > Convert.ToInt32(lizenzVersion))
            {
                if (!NurAnzeigen)
                {
                    // On OK the release-code entry runs and Gueltig is returned without reading
                    // the file again.
                    using (ObmenoMessageBox box = new ObmenoMessageBox(MsgTitle.Frage, ButLayout.OKAbbrechen, Texte.TXT_NeueVersion, new Point(0, 0), new Size(0, 0)))
                    {
                        if (box.ShowDialog() == DialogResult.OK)
                        {
                            Freigabe.FreigabeEingeben(einProdukt, Version);
                            return LizenzStatus.Gueltig;
                        }
                        box.Dispose();
                    }
                }
                return LizenzStatus.Abgelaufen;
            }

            // The date is parsed for every kind, so even a "Voll" entry needs a valid date at
            // characters 4 to 22 or ParseExact throws.
            DateTime lizenzDatum = DateTime.ParseExact(lizenz.Substring(4, 19), DatumsFormat, null);

            if (lizenz.StartsWith("Voll"))
                return LizenzStatus.Gueltig;

            if (lizenz.StartsWith("Miet"))
            {
                DateTime jetzt = DateTime.Now;
                // A rental runs one year and one month. With ZeitraumErreicht comparing only year
                // and month, an entry made in March expires at the start of April of the following
                // year.
                DateTime ende = lizenzDatum.AddYears(1).AddMonths(1);
                if (!ZeitraumErreicht(jetzt, ende))
                    return LizenzStatus.Gueltig;

                // Rewriting the entry as "Demo" with today's date starts a fresh demo period on
                // the next check.
                ZeitlizenzBeenden(lizenzen, "Miet", jetzt, einProdukt, Version, NurAnzeigen);
                return LizenzStatus.Abgelaufen;
            }

            if (lizenz.StartsWith("Schu"))
            {
                DateTime jetzt = DateTime.Now;
                // Six months: an entry made in March expires at the start of September.
                DateTime ende = lizenzDatum.AddMonths(6);
                if (!ZeitraumErreicht(jetzt, ende))
                    return LizenzStatus.Gueltig;

                ZeitlizenzBeenden(lizenzen, "Schu", jetzt, einProdukt, Version, NurAnzeigen);
                return LizenzStatus.Abgelaufen;
            }

            // TimeSpan.Days counts whole days only, so a demo is valid until 24 full days have
            // passed; at 23.9 days it is still valid.
            if ((DateTime.Now - lizenzDatum).Days < Convert.ToInt32(Konstante.Demozeitraum))
                return LizenzArt ? LizenzStatus.Demo : LizenzStatus.Gueltig;

            if (!NurAnzeigen)
            {
                // The loop repeats until the error dialog is cancelled or the release-code dialog
                // ends with OK. Either way the status returned is Abgelaufen.
                bool fertig = false;
                do
                {
                    FRM_Fehler fehlerFenster = new FRM_Fehler(FRM_Fehler.FehlerFenster.Demo, einProdukt, Version);
                    if (fehlerFenster.ShowDialog() == DialogResult.OK)
                    {
                        FRM_FreigabeEingeben freigabeFenster = new FRM_FreigabeEingeben(einProdukt, Version);
                        if (freigabeFenster.ShowDialog() == DialogResult.OK)
                            fertig = true;
                    }
                    else
                    {
                        fertig = true;
                    }
                } while (!fertig);
            }
            return LizenzStatus.Abgelaufen;
        }

        /// <summary>
        /// Compares only year and month, so the period ends on the first day of the end month,
        /// whatever the day in ende.
        /// </summary>
        private static bool ZeitraumErreicht(DateTime jetzt, DateTime ende)
        {
            return jetzt.Year > ende.Year || (jetzt.Year == ende.Year && jetzt.Month >= ende.Month);
        }

        /// <summary>
        /// Entries beginning with lizenzArt become "Demo" + now + their old last character, and the
        /// whole list is written back.
        /// </summary>
        private static void ZeitlizenzBeenden(List<string> lizenzen, string lizenzArt, DateTime jetzt, LizenzProdukte einProdukt, string Version, bool NurAnzeigen)
        {
            for (int i = 0; i < lizenzen.Count - 1; i++)
            {
                if (lizenzen[i].StartsWith(lizenzArt))
                    lizenzen[i] = "Demo" + jetzt.ToString(DatumsFormat) + lizenzen[i].Substring(lizenzen[i].Length - 1);
            }
            Util.AlleLizenzenSchreiben(lizenzen);

            if (!NurAnzeigen)
            {
                FRM_Fehler fehlerFenster = new FRM_Fehler(FRM_Fehler.FehlerFenster.Miete, einProdukt, Version);
                if (fehlerFenster.ShowDialog() == DialogResult.OK)
                {
                    FRM_FreigabeEingeben freigabeFenster = new FRM_FreigabeEingeben();
                    freigabeFenster.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Uses "de-DE" as the language code.
        /// </summary>
        public static LizenzStatus LizenzPruefen(LizenzProdukte Produkt, string Version)
        {
            return LizenzPruefen(Produkt, Version, "de-DE");
        }

        /// <summary>
        /// The language code, translation resource stream, product and version must be set before
        /// the check, because Texte and the dialogs read them from Maincontroller.Daten.
        /// </summary>
        public static LizenzStatus LizenzPruefen(LizenzProdukte Produkt, string Version, string Laendercode)
        {
            Maincontroller.Daten.Laendereinstellung.Code = Laendercode;
            Maincontroller.Daten.Laendereinstellung.ResourceStream = new MemoryStream(MitaVel.Properties.Resources.aldenorOBMENO_Resources_Lizenz);
            Maincontroller.Daten.Produkt = Produkt;
            Maincontroller.Daten.Version = Version;
            return LizenzCheck(Produkt, Version, false, false);
        }

        public static LizenzStatus LizenzAnzeigen(LizenzProdukte Produkt, string Version)
        {
            Maincontroller.Daten.Produkt = Produkt;
            Maincontroller.Daten.Version = Version;
            return LizenzCheck(Produkt, Version, true, false);
        }

        /// <summary>
        /// The product and version arguments of the LizenzInfo overloads are not used. Each
        /// overload only opens the licence display dialog.
        /// </summary>
        public static void LizenzInfo(LizenzProdukte LizenzRein, string VersionRein)
        {
            FRM_LizenzAnzeigen anzeige = new FRM_LizenzAnzeigen(false);
            anzeige.ShowDialog();
        }

        public static void LizenzInfo(LizenzProdukte LizenzRein, string VersionRein, bool IstEinPC)
        {
            FRM_LizenzAnzeigen anzeige = new FRM_LizenzAnzeigen(IstEinPC);
            anzeige.ShowDialog();
        }

        public static void LizenzInfo(LizenzProdukte LizenzRein, string VersionRein, string LaenderCode)
        {
            FRM_LizenzAnzeigen anzeige = new FRM_LizenzAnzeigen(LaenderCode, false);
            anzeige.ShowDialog();
        }

        public static void LizenzInfo(LizenzProdukte LizenzRein, string VersionRein, string LaenderCode, bool IstEinPC)
        {
            FRM_LizenzAnzeigen anzeige = new FRM_LizenzAnzeigen(LaenderCode, IstEinPC);
            anzeige.ShowDialog();
        }

        public static LizenzStatus WelcheLizenz(LizenzProdukte Produkt, string Version)
        {
            Maincontroller.Daten.Produkt = Produkt;
            Maincontroller.Daten.Version = Version;
            return LizenzCheck(Produkt, Version, true, true);
        }
    }
}
