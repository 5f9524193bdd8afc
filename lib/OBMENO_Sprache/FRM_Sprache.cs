// OBMENO_Sprache: the maker's language library, written from its callers. The language tables
// (aldenorOBMENO_Resources_* blobs handed in as ResourceStream) are hidden and missing; none is
// read or recreated, so every lookup gives the text its caller brings (see README, "Stand-ins").
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace OBMENO_Sprache
{
    /// <summary>
    /// Translation of texts and controls into the language of <see cref="Code"/>.
    /// </summary>
    public class FRM_Sprache
    {
        private Land m_Land = Land.Suchen("de-DE");

        /// <summary>
        /// Language code such as "de-DE"; the current country follows it.
        /// </summary>
        public string Code
        {
            get { return m_Land.Code; }
            set { m_Land = Land.Suchen(value); }
        }

        /// <summary>
        /// The country of the chosen language.
        /// </summary>
        public Land aktuellesLand
        {
            get { return m_Land; }
        }

        /// <summary>
        /// Name of the text table in use; kept, not read.
        /// </summary>
        public string DLLName { get; set; }

        /// <summary>
        /// The text table in use; kept, not read.
        /// </summary>
        public Stream ResourceStream { get; set; }

        /// <summary>
        /// Text of a key: without a table, the key itself.
        /// </summary>
        public string UebersetzeText(string Schluessel)
        {
            return Schluessel;
        }

        /// <summary>
        /// Text of a key: without a table, the default text.
        /// </summary>
        public string UebersetzeText(string Schluessel, string Vorgabe)
        {
            return Vorgabe;
        }

        /// <summary>
        /// Text of the key Vorsatz + Schluessel + Nachsatz, its placeholders {0}, {1}, ... filled with
        /// Wert and then Werte. Without a table the default text is formatted, or the key when there is none.
        /// </summary>
        public string UebersetzeText(string Vorsatz, string Schluessel, string Nachsatz, string Vorgabe, string Wert, params string[] Werte)
        {
            List<object> Parameter = new List<object> { Wert };
            if (Werte != null)
                Parameter.AddRange(Werte);
            string Text = string.IsNullOrEmpty(Vorgabe) ? Vorsatz + Schluessel + Nachsatz : Vorgabe;
            return string.Format(Text, Parameter.ToArray());
        }

        /// <summary>
        /// Translates the texts of a control named in the table; without a table they stay as the
        /// designer set them.
        /// </summary>
        public void UebersetzeObjekt(Control Objekt)
        {
        }

        /// <summary>
        /// Translates the object of a key (such as "FRM_Orbit_LBL_Kopf"); without a table nothing changes.
        /// </summary>
        public void UebersetzeObjekt(string Schluessel)
        {
        }

        /// <summary>
        /// Translates a control under the key Vorsatz + name + Nachsatz, filling its placeholders with
        /// Werte; without a table its texts stay as the designer set them.
        /// </summary>
        public void UebersetzeObjekt(string Vorsatz, Control Objekt, string Nachsatz = "", params string[] Werte)
        {
        }

        /// <summary>
        /// Translates the controls of a window listed in Liste (entries marked for a tooltip also get
        /// their tooltip in welcherToolTip); without a table texts and tooltips stay as they are.
        /// </summary>
        public void UebersetzteAlles(Control welchesControl, bool Rekursiv, Dictionary<string, ListenEintrag> Liste, ToolTip welcherToolTip, bool Spalten, bool Menues)
        {
        }
    }

    /// <summary>
    /// Entry of a window's translation list.
    /// </summary>
    public class ListenEintrag
    {
        /// <summary>
        /// The control also gets a translated tooltip.
        /// </summary>
        public bool MitToolTip { get; private set; }

        public ListenEintrag(bool MitToolTip)
        {
            this.MitToolTip = MitToolTip;
        }
    }
}
