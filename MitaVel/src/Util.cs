/*
 * Manages the encrypted licence file and a hidden companion file, and reads hardware and
 * installation data through WMI. LizenzLesen and AlleLizenzenSchreiben both run LizendateiAnlegen
 * first. When its dialog is cancelled, they return an empty list or write nothing. Line n of the
 * licence file holds product n's entry, encrypted with n as its prefix, so list order is the
 * product mapping. The companion file's creation date must match the licence file's date, and
 * Protokoll also uses the companion file as a log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using LanraVex;

namespace MitaVel
{
    public class Util
    {
        public static void Meldunganzeigen(string Meldungstext)
        {
            // Shows the message in the current language code.
            using (ObmenoMessageBox box = new ObmenoMessageBox(MsgTitle.Info, ButLayout.OK, Meldungstext, new Point(0, 0), new Size(0, 0), Maincontroller.Daten.Laendereinstellung.Code))
            {
                box.ShowDialog();
                box.Dispose();
            }
        }

        /// <summary>
        /// Returns the field of the last object the query yields, "" if there are none, or "Fehler"
        /// on any exception. A null field also throws on ToString and so gives "Fehler".
        /// </summary>
        public static string WMISearcher(string Klasse, string Feld)
        {
            string wert = "";
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_" + Klasse);
                foreach (ManagementObject obj in searcher.Get())
                    wert = obj[Feld].ToString();
            }
            catch
            {
                wert = "Fehler";
            }
            return wert;
        }

        /// <summary>
        /// Returns an empty list when the file check is cancelled, and LizenzCheck maps that to
        /// Ungueltig.
        /// </summary>
        public static List<string> LizenzLesen()
        {
            List<string> lizenzen = new List<string>();
            if (LizendateiAnlegen())
            {
                StreamReader reader = new StreamReader(Konstante.LizenzDatei);
                string zeile;
                int produkt = 0;
                while ((zeile = reader.ReadLine()) != null)
                {
                    // Each line is decrypted with its position as the product index.
                    lizenzen.Add(OBMENOCrypt.Decrypt(produkt, zeile));
                    produkt++;
                }
                // Pads the list to at least 8 entries, one for each product 0 to 7.
                while (lizenzen.Count < 8)
                    lizenzen.Add("");
                reader.Close();
            }
            return lizenzen;
        }

        /// <summary>
        /// Pads the list so the product's index exists, replaces that entry, then rewrites the
        /// whole file.
        /// </summary>
        public static void LizenzSchreiben(LizenzProdukte einProdukt, string einSchluessel)
        {
            List<string> lizenzen = LizenzLesen();
            while (lizenzen.Count < 1 + (int)einProdukt)
                lizenzen.Add("");
            if (einProdukt != LizenzProdukte.None)
                lizenzen[(int)einProdukt] = einSchluessel;
            AlleLizenzenSchreiben(lizenzen);
        }

        /// <summary>
        /// Overwrites the file. Empty entries are also encrypted and written, so each later entry
        /// keeps its position.
        /// </summary>
        public static void AlleLizenzenSchreiben(List<string> Lizenzen)
        {
            if (LizendateiAnlegen())
            {
                StreamWriter writer = new StreamWriter(Konstante.LizenzDatei);
                int produkt = 0;
                foreach (string lizenz in Lizenzen)
                {
                    writer.WriteLine(OBMENOCrypt.Encrypt(produkt, lizenz));
                    produkt++;
                }
                writer.Close();
            }
        }

        /// <summary>
        /// Builds one digit per enum member in value order: the first character of the installed
        /// version, or 0 if the product is missing, plus a trailing 0. With only GEO installed at
        /// "3.1", the result is "0.3.0.0.0.0.0.0.0.0.0".
        /// </summary>
        public static string PseudoVersion()
        {
            Dictionary<string, string> installiert = new Dictionary<string, string>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Product WHERE Vendor='OBMENO'");
            foreach (ManagementObject obj in searcher.Get())
                installiert.Add(Convert.ToString(obj["Name"]), Convert.ToString(obj["Version"]));

            string version = "";
            foreach (LizenzProdukte produkt in Enum.GetValues(typeof(LizenzProdukte)))
            {
                // Underscores become hyphens, so OBMENO_GbS_Flex is matched against the installed
                // name "OBMENO-GbS-Flex".
                string name = produkt.ToString().Replace("_", "-");
                if (installiert.ContainsKey(name))
                    version = version + installiert[name].Substring(0, 1) + ".";
                else
                    version += "0.";
            }
            version += "0";
            return version;
        }

        /// <summary>
        /// Returns true once both files exist with matching creation dates. It returns false only
        /// when the user cancels one of the two dialogs.
        /// </summary>
        private static bool LizendateiAnlegen()
        {
            if (!File.Exists(Konstante.LizenzDatei))
            {
                // A companion file without a licence file shows the deleted-file dialog. On OK the
                // companion file is deleted and both files are recreated.
                if (File.Exists(Konstante.SicherheitsDatei))
                {
                    FRM_Datei dateiFenster = new FRM_Datei(FRM_Datei.Fehler.DateiGeloescht, LizenzProdukte.None, "");
                    if (dateiFenster.ShowDialog() == DialogResult.Cancel)
                        return false;
                    File.Delete(Konstante.SicherheitsDatei);
                }

                FileStream sicherheit = File.Create(Konstante.SicherheitsDatei);
                sicherheit.Close();
                File.SetAttributes(Konstante.SicherheitsDatei, FileAttributes.Hidden);
                FileStream lizenzDatei = File.Create(Konstante.LizenzDatei);
                lizenzDatei.Close();
                File.SetCreationTime(Konstante.SicherheitsDatei, DateTime.Now);
                File.SetCreationTime(Konstante.LizenzDatei, DateTime.Now);

                StreamWriter writer = new StreamWriter(Konstante.LizenzDatei);
                // A new licence file gets 8 lines, one encrypted empty entry for each product 0 to
                // 7.
                for (int produkt = 0; produkt < 8; produkt++)
                    writer.WriteLine(OBMENOCrypt.Encrypt(produkt, ""));
                writer.Close();
            }
            else
            {
                if (!File.Exists(Konstante.SicherheitsDatei))
                {
                    FileStream sicherheit = File.Create(Konstante.SicherheitsDatei);
                    sicherheit.Close();
                    File.SetAttributes(Konstante.SicherheitsDatei, FileAttributes.Hidden);
                    DateTime lizenzErstellt = File.GetCreationTime(Konstante.LizenzDatei);
                    // The companion file takes the licence file's date, so the comparison below
                    // passes.
                    File.SetCreationTime(Konstante.SicherheitsDatei, lizenzErstellt.Date);
                }

                DateTime sicherheitDatum = File.GetCreationTime(Konstante.SicherheitsDatei);
                DateTime lizenzDatum = File.GetCreationTime(Konstante.LizenzDatei);
                // Only calendar dates are compared. On OK both files are set to the companion
                // file's date.
                if (sicherheitDatum.Date != lizenzDatum.Date)
                {
                    FRM_Datei dateiFenster = new FRM_Datei(FRM_Datei.Fehler.unterschiedlichesDatum, LizenzProdukte.None, "");
                    if (dateiFenster.ShowDialog() == DialogResult.Cancel)
                        return false;
                    File.SetCreationTime(Konstante.SicherheitsDatei, sicherheitDatum.Date);
                    File.SetCreationTime(Konstante.LizenzDatei, sicherheitDatum.Date);
                }
            }
            return true;
        }

        /// <summary>
        /// Appends "Fehlerart : Produkt", the current time and Text to the companion file. It skips
        /// this when a line already starts with that error kind and contains the product name, so
        /// each pair is logged once.
        /// </summary>
        public static void Protokoll(FRM_Fehler.FehlerFenster WelcheFehler, LizenzProdukte welchesProdukt, string Text)
        {
            bool neuerEintrag = true;
            StreamReader reader = new StreamReader(Konstante.SicherheitsDatei);
            string zeile;
            while ((zeile = reader.ReadLine()) != null)
            {
                if (zeile.StartsWith(WelcheFehler.ToString()) && zeile.Contains(welchesProdukt.ToString()))
                    neuerEintrag = false;
            }
            reader.Close();

            if (neuerEintrag)
                File.AppendAllText(Konstante.SicherheitsDatei, WelcheFehler.ToString() + " : " + welchesProdukt.ToString() + " " + DateTime.Now.ToString() + Text + "\r\n");
        }
    }
}
