/*
 * Holds process-wide licence state in one instance that Daten creates on first access. The Lizenz
 * entry points store product and version here before each check. Texte, Util and the dialogs read
 * the language settings from Laendereinstellung to translate and display messages. Because every
 * caller shares this one object, a later LizenzPruefen call replaces the language code and
 * resource stream for everyone.
 */
using System.Timers;
using OBMENO_Sprache;

namespace MitaVel
{
    internal class Maincontroller
    {
        private static Maincontroller m_Daten;
        private LizenzProdukte m_Produkt;
        private string m_Version;
        private Timer m_DemoTimer = null;
        private bool m_DemoHinweis = false;
        /// <summary>
        /// Created with the controller. LizenzPruefen fills in its Code and ResourceStream.
        /// </summary>
        private FRM_Sprache m_Laendereinstellung = new FRM_Sprache();
        private bool m_Miete = false;

        public static Maincontroller Daten
        {
            get
            {
                if (m_Daten == null)
                    m_Daten = new Maincontroller();
                return m_Daten;
            }
        }

        public LizenzProdukte Produkt
        {
            get { return m_Produkt; }
            set { m_Produkt = value; }
        }

        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        public Timer DemoTimer
        {
            get { return m_DemoTimer; }
            set { m_DemoTimer = value; }
        }

        public bool DemoHinweis
        {
            get { return m_DemoHinweis; }
            set { m_DemoHinweis = value; }
        }

        public FRM_Sprache Laendereinstellung
        {
            get { return m_Laendereinstellung; }
            set { m_Laendereinstellung = value; }
        }

        public bool Miete
        {
            get { return m_Miete; }
            set { m_Miete = value; }
        }
    }
}
