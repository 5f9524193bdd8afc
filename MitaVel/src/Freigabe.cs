/*
 * Creates and checks activation codes that unlock products on one machine. Erzeugen packs a date,
 * a count of products, a product bit mask and version characters into a digit string. It swaps
 * two-digit groups for letters from a fixed table, adds optional rental or training prefixes, and
 * appends the last two characters of a serial number. Pruefen reverses each step and checks the
 * code's age and the local board serial. It then writes one license entry per unlocked product
 * through Util.LizenzSchreiben. Demo writes a demo entry directly.
 */
using System;
using System.Windows.Forms;

namespace MitaVel
{
    public class Freigabe
    {
        /// <summary>
        /// Returns Gueltig for the literal "Demo" without writing anything. Empty input, or any
        /// exception while decoding (code too short, non-numeric parts, an impossible date), shows
        /// the wrong-code message and returns Ungueltig.
        /// </summary>
        public static LizenzStatus Pruefen (string FreigabeCode, LizenzProdukte aktuellesProdukt, string Datum)
        {
            bool Miet = false;
            bool Schulung = false;
            string DatumBereinigt = string.Empty;

            if (FreigabeCode == string.Empty)
            {
                Util.Meldunganzeigen(Texte.TXT_FreigabeCodeFalsch);
                return LizenzStatus.Ungueltig;
            }

            if (!FreigabeCode.Equals("Demo"))
            {
                try
                {

                    if (FreigabeCode.Substring(0, 2) == "-M")
                    {
                        Miet = true;
                        FreigabeCode = FreigabeCode.Substring(2);
                    }

                    if (FreigabeCode.Substring(0, 2) == "-S")
                    {
                        Schulung = true;
                        FreigabeCode = FreigabeCode.Substring(2);
                    }


                    // The last two characters are kept aside and later compared with the end of
                    // the board serial number.
                    string PruefString = FreigabeCode.Substring(FreigabeCode.Length - 2, 2);
                    FreigabeCode = FreigabeCode.Substring(0, FreigabeCode.Length - 2);

                    for (int i = 0; i < FreigabeCode.Length; i++)
                    {
                        // Reverses Erzeugen: each table letter becomes its table index as two
                        // digits, and any other character, such as a digit, passes through
                        // unchanged.
                        if ("QWERTZUPASDFGHJKYXCVBNmnbvcxykjhgfdsapiuztrewq".Contains(FreigabeCode.Substring(i, 1)))
                        {
                            DatumBereinigt += string.Format("{0:00}", "QWERTZUPASDFGHJKYXCVBNmnbvcxykjhgfdsapiuztrewq".IndexOf(FreigabeCode.Substring(i, 1)));
                        }
                        else
                        {
                            DatumBereinigt += FreigabeCode.Substring(i, 1);
                        }
                    }


                    // The first two decoded digits are the day and the last two are the month,
                    // with the current year. A non-empty Datum in ddMM form replaces this date.
                    DateTime Erstellungsdatum = new DateTime(DateTime.Now.Year, int.Parse(DatumBereinigt.Substring(DatumBereinigt.Length - 2, 2)), int.Parse(DatumBereinigt.Substring(0, 2)));
                    if (!String.IsNullOrEmpty(Datum))
                    {
                        Erstellungsdatum = new DateTime(DateTime.Now.Year, int.Parse(Datum.Substring(2, 2)), int.Parse(Datum.Substring(0, 2)));
                    }

                    TimeSpan FreigabeAlter = DateTime.Now - Erstellungsdatum;
                    // The check uses whole days, so a code from exactly ten days ago still passes.
                    // The dialog is told how many days past the limit the code is.
                    if (FreigabeAlter.Days > 10)
                    {
                        Erstellungsdatum = Erstellungsdatum.AddDays(10);
						FRM_Fehler fehler = new FRM_Fehler( FRM_Fehler.FehlerFenster.FreigabeEnde, FreigabeAlter.Days - 10);
						fehler.ShowDialog();

                        return LizenzStatus.Ungueltig;
                    }

                    // Strips the day and month. The next two digits give how many trailing
                    // characters are version characters, one per unlocked product. What remains is
                    // the decimal product mask.
                    DatumBereinigt = DatumBereinigt.Substring(2);
                    DatumBereinigt = DatumBereinigt.Substring(0, DatumBereinigt.Length - 2);

                    int ZahlenLaenge = int.Parse(DatumBereinigt.Substring(0, 2));
                    DatumBereinigt = DatumBereinigt.Substring(2);
                    string RandomString = DatumBereinigt.Substring(DatumBereinigt.Length - ZahlenLaenge);
                    DatumBereinigt = DatumBereinigt.Substring(0, DatumBereinigt.Length - ZahlenLaenge);

                    // The mask is turned back into binary and left-padded to eight places, so 160
                    // gives "10100000".
                    DatumBereinigt = Convert.ToString(long.Parse(DatumBereinigt), 2);
                    while (DatumBereinigt.Length < 8)
                        DatumBereinigt = "0" + DatumBereinigt;

                    string aktuelleSeriennummer = Util.WMISearcher("BaseBoard", "SerialNumber");
                    aktuelleSeriennummer = aktuelleSeriennummer.Substring(aktuelleSeriennummer.Length - 2);
                    if (!aktuelleSeriennummer.Equals(PruefString))
                    {
                        Util.Meldunganzeigen(Texte.TXT_FreigabeCodeFalsch);
                        return LizenzStatus.Ungueltig;
                    }

                    int Position = 0;
                    // Each non-zero bit at index i unlocks product i and uses the next version
                    // character. "10100000" unlocks products 0 and 2 with version characters 0 and
                    // 1. If both prefixes were set, "Schu" wins over "Miet".
                    for (int i = 0; i < DatumBereinigt.Length; i++)
                    {
                        if (!DatumBereinigt.Substring(i, 1).Equals("0"))
                        {
                            string Status = "Voll";
                            if (Miet)
                                Status = "Miet";
                            if (Schulung)
                                Status = "Schu";

                            Util.LizenzSchreiben((LizenzProdukte)i, Status + Erstellungsdatum.ToString("dd.MM.yyyy HH:mm:ss") + RandomString.Substring(Position, 1));
                            Position++;
                        }
                    }
                }
                catch (Exception)
                {
                    Util.Meldunganzeigen(Texte.TXT_FreigabeCodeFalsch);
                    return LizenzStatus.Ungueltig;
                }
            }
            return LizenzStatus.Gueltig;
        }

		public static void Demo(LizenzProdukte aktuellesProdukt, string ProduktVersion)
		{
			// Keeps the one character just before the first dot, so "3.1" gives "3". The version
			// needs a dot that is not its first character, otherwise Substring throws.
			ProduktVersion = ProduktVersion.Substring(ProduktVersion.IndexOf(".") - 1, 1);
        	Util.LizenzSchreiben (aktuellesProdukt, "Demo" + DateTime.Now.ToString() + ProduktVersion);
		}
			
        public static string Erzeugen (bool Miete, bool Schulung, string ProdukteFreischalten, string ProduktVersionen, string Seriennummer, string Datum)
        {
            // Datum, if given, must be in ddMM form like this default, because its first two and
            // last two characters are read separately.
            string Erstellungsdatum = DateTime.Now.ToString("ddMM");
            int AnzahlProdukte = 0;


            if (!string.IsNullOrEmpty(Datum))
                Erstellungsdatum = Datum;

            for (int i = 0; i < ProdukteFreischalten.Length; i++)
            {
                if (ProdukteFreischalten.Substring(i, 1) != "0")
                {
                    AnzahlProdukte++;
                }
            }

            // Pads the mask to whole bytes and then drops trailing all-zero bytes. "101" becomes
            // "10100000", which is 160 in decimal.
            while (ProdukteFreischalten.Length % 8 != 0)
                ProdukteFreischalten += "0";

            while (ProdukteFreischalten.EndsWith("00000000"))
                ProdukteFreischalten = ProdukteFreischalten.Substring(0, ProdukteFreischalten.Length - 8);

            Seriennummer = Seriennummer.Substring(Seriennummer.Length - 2);

            // With date "0503", 2 products, mask 160 and versions "12", this builds "05021601203".
            string upNumbers = Erstellungsdatum.Substring(0, 2) + string.Format("{0:00}", AnzahlProdukte) +
                Convert.ToInt64(ProdukteFreischalten, 2).ToString() + ProduktVersionen + Erstellungsdatum.Substring(2, 2);

            string Schluessel = string.Empty;

            // Two digits below the table length become one letter and consume two characters.
            // Otherwise one character is copied and consumed. "05021601203" yields letters for 05,
            // 02, 16, 01 and 20, and then the leftover "3" is appended.
            do
            {
                int Zahl = 0;
                if (int.TryParse(upNumbers.Substring(0, 2), out Zahl))
                {
                    if (Zahl < "QWERTZUPASDFGHJKYXCVBNmnbvcxykjhgfdsapiuztrewq".Length)
                    {
                        Schluessel += "QWERTZUPASDFGHJKYXCVBNmnbvcxykjhgfdsapiuztrewq".Substring(Zahl, 1);
                        upNumbers = upNumbers.Substring(2);
                    }
                    else
                    {
                        Schluessel += upNumbers.Substring(0, 1);
                        upNumbers = upNumbers.Substring(1);
                    }
                }
                else
                {
                    Schluessel += upNumbers.Substring(0, 1);
                    upNumbers = upNumbers.Substring(1);
                }
            }
            while (upNumbers.Length > 1);
            Schluessel += upNumbers;

            if (Miete)
            {
                Schluessel = "-M" + Schluessel;
            }

            // When both flags are set, the training prefix ends up in front of the rental prefix.
            if (Schulung)
            {
                Schluessel = "-S" + Schluessel;
            }

            Schluessel += Seriennummer;

            return Schluessel;
        }
			
		public static void FreigabeEingeben(LizenzProdukte Produkt, string ProduktVersion)
		{
            // Opens the code entry form modally, so the call returns only after the form closes.
            FRM_FreigabeEingeben fr = new FRM_FreigabeEingeben(Produkt, ProduktVersion);
            fr.ShowDialog();
		}
    }
}
