/*
 * Defines the table of window tooltip keys and passes it, together with a control and a tooltip,
 * to the FRM_Sprache translator so that those tooltip texts are translated.
 */
using OBMENO_Sprache;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenlaTo
{
    class SpracheToolTips
    {

        /// <summary>
        /// The keys, such as LBL_Kopf or BTN_DLL, are the entries handed to the translator. The
        /// table is static and shared by every call of Erstellen.
        /// </summary>
        static Dictionary<string, ListenEintrag> UebersetzungsListe = new Dictionary<string, ListenEintrag>()
        {
            #region"Tooltips des Fensters"
            { "LBL_TXT_Version", new ListenEintrag(true)},
            { "LBL_TXT_erstellt", new ListenEintrag(true)},
            { "LBL_TXT_Historie", new ListenEintrag(true)},
            { "LBL_Kopf", new ListenEintrag(true)},
            { "BTN_Lizenz", new ListenEintrag(true)},
            { "BTN_DLL", new ListenEintrag(true)},
            { "LBL_TREE", new ListenEintrag(true)},
            { "LBL_DLLInfo", new ListenEintrag(true)},
            { "LBL_Info1", new ListenEintrag(true)},
            { "LBL_Info2", new ListenEintrag(true)},
            { "LBL_Info3", new ListenEintrag(true)},
            { "BTN_VersionsListe", new ListenEintrag(true)}
            #endregion


        };

        

        /// <summary>
        /// Each call passes the same shared table. The tooltip and the three false flags go
        /// unchanged to UebersetzteAlles, which decides what they do.
        /// </summary>
        public static void Erstellen(Control welchesControl, ToolTip welcherToolTip, FRM_Sprache Uebersetzung)
        {

            // Übersetzungen durchführen
            Uebersetzung.UebersetzteAlles(welchesControl, false, UebersetzungsListe, welcherToolTip, false, false);
        }
    }
}
