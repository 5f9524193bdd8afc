/*
 * Encrypts and decrypts single licence-file lines with Triple DES in ECB mode with PKCS7 padding.
 * The key is derived from the mainboard serial number read through WMI. Each plaintext is prefixed
 * with its product index before encryption, and Decrypt checks and strips that prefix. A line
 * therefore decrypts to an empty string if it was written under a different key or sits at another
 * product's position.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MitaVel
{
    internal class OBMENOCrypt
    {
        public static string Encrypt(int einProdukt, string temp)
        {
            // For example, product 2 with "Voll…" is encrypted as "2Voll…".
            string klartext = einProdukt.ToString() + temp;
            byte[] daten = Encoding.UTF8.GetBytes(klartext);

            TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
            tripleDes.Key = Encoding.UTF8.GetBytes(MainboardSeriennummer());
            tripleDes.Mode = CipherMode.ECB;
            tripleDes.Padding = PaddingMode.PKCS7;

            ICryptoTransform transform = tripleDes.CreateEncryptor();
            byte[] ergebnis = transform.TransformFinalBlock(daten, 0, daten.Length);
            tripleDes.Clear();
            return Convert.ToBase64String(ergebnis, 0, ergebnis.Length);
        }

        public static string Decrypt(int einProdukt, string input)
        {
            string klartext = "";
            try
            {
                byte[] daten = Convert.FromBase64String(input);

                TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
                tripleDes.Key = Encoding.UTF8.GetBytes(MainboardSeriennummer());
                tripleDes.Mode = CipherMode.ECB;
                tripleDes.Padding = PaddingMode.PKCS7;

                ICryptoTransform transform = tripleDes.CreateDecryptor();
                byte[] ergebnis = transform.TransformFinalBlock(daten, 0, daten.Length);
                tripleDes.Clear();
                klartext = Encoding.UTF8.GetString(ergebnis);
            }
            catch (CryptographicException)
            {
                // A wrong key or bad padding yields an empty entry, which LizenzCheck treats as no
                // licence.
                klartext = "";
            }

            // For product 1, "1Voll…" becomes "Voll…", while a plaintext without the leading "1"
            // gives "".
            if (!klartext.StartsWith(einProdukt.ToString()))
                klartext = "";
            else
                klartext = klartext.Substring(einProdukt.ToString().Length);
            return klartext;
        }

        /// <summary>
        /// On a WMI error ("Fehler") or an empty result, a fixed fallback string replaces the
        /// serial.
        /// </summary>
        private static string MainboardSeriennummer()
        {
            string seriennummer = Util.WMISearcher("BaseBoard", "SerialNumber");
            if (seriennummer.Equals("Fehler") || seriennummer.Length == 0)
                seriennummer = "PLACEHOLDER_FALLBACK_KEY";

            do
            {
                // The loop runs at least once and doubles the string until it reaches 27
                // characters. A 10-character serial becomes 20, then 40 characters, and the first
                // 24 become the key.
                seriennummer += seriennummer;
            } while (seriennummer.Length < 27);

            // A key that Triple DES rejects as weak is replaced by a fixed string.
            if (TripleDES.IsWeakKey(Encoding.UTF8.GetBytes(seriennummer.Substring(0, 24))))
                seriennummer = "PLACEHOLDER_REPLACEMENT_KEY";
            return seriennummer.Substring(0, 24);
        }
    }
}
