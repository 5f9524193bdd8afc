using System.Drawing;

namespace OBMENO_Sprache
{
    /// <summary>
    /// A country whose language can be chosen: its code, its flag and the code other windows are
    /// opened with.
    /// </summary>
    public class Land
    {
        /// <summary>
        /// The languages FRM_Flaggen offers.
        /// </summary>
        public static readonly string[] Codes = { "de-DE", "en-GB", "fr-FR" };

        /// <summary>
        /// Language code such as "de-DE".
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// The code windows such as the licence overview are opened with.
        /// </summary>
        public string Wieland { get; private set; }

        /// <summary>
        /// Flag, 64 x 64 pixels (a blank placeholder: the flag images are missing).
        /// </summary>
        public Image Bild_64 { get; private set; }

        private Land(string Code)
        {
            this.Code = Code;
            Wieland = Code;
            Bild_64 = new Bitmap(64, 64);
        }

        /// <summary>
        /// The country of a code; an unknown or empty code gives German.
        /// </summary>
        public static Land Suchen(string Code)
        {
            return new Land(System.Array.IndexOf(Codes, Code) >= 0 ? Code : Codes[0]);
        }
    }
}
