using OBMENO_Sprache;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZendaVex
{
    class SpracheToolTips
    {
        /// <summary>
        /// Keys are control names on the export window; each entry marked true is handed to the
        /// translation together with the tooltip object.
        /// </summary>
        static Dictionary<string, ListenEintrag> UebersetzungsListe = new Dictionary<string, ListenEintrag>()
        {
            { "LBL_Kopf", new ListenEintrag(true)},
            { "BTN_LandXML", new ListenEintrag(true)},
            { "BTN_DXF", new ListenEintrag(true)},
            { "BTN_REB", new ListenEintrag(true)},
            { "BTN_UCD", new ListenEintrag(true)},
            { "BTN_DG1", new ListenEintrag(true)},
            { "BTN_Abbruch", new ListenEintrag(true)}
        };

        /// <summary>
        /// Translates the texts and tooltips of welchesControl with the window's own translation
        /// (FRM_Export.m_Uebersetzung) using the fixed key list.
        /// </summary>
        public static void Erstellen(Control welchesControl, ToolTip welcherToolTip)
        {
            FRM_Sprache Uebersetzung = (welchesControl as FRM_Export)?.m_Uebersetzung ?? new FRM_Sprache();
            Uebersetzung.UebersetzteAlles(welchesControl, false, UebersetzungsListe, welcherToolTip, false, false);
        }
    }
}
