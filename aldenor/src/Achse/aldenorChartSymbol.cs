/*
 * Holds the display settings for point symbols on a chart: whether symbols are drawn, the block
 * name of the symbol, its scale, its color number, and whether result lines are turned off. The
 * constructor sets the defaults. The properties read and write the fields directly, with no
 * checks. Clone gives a caller a copy it can change without touching the original.
 */
namespace aldenor.Achse
{
    public class aldenorChartSymbol
    {
        // --- Daten ------------------------------------------------------------------
        internal bool m_bDrawPointSymbol;               // Symbole f. Messwerte und Grenzwerte zeichnen (ja = true)
        internal bool m_bDisableLines;                  // Linien för Ergebnisse deaktiv.
        internal short m_sColorSymbol;                  // Farbe f. die Messpunkt- und Grenzwert-Symbole
        internal double m_dScale_Symbol;                // Skalierung f. Symbol
        internal string m_csPointSymbolName;            // Name (Blockname) f. Punktsymbol
        // -----------------------------------------------------------------------------
        public aldenorChartSymbol()
        {
            // Defaults: symbols off, lines on, scale 10, color number 3 and the named circle
            // block, taken as they stand.
            m_bDrawPointSymbol = false;
            m_csPointSymbolName = "PktSym_Kreis";
            m_dScale_Symbol = 10;
            m_bDisableLines = false;
            m_sColorSymbol = 3;
        }
        /// <summary>
        /// Copies each of the five fields one by one. Strings are immutable and the rest are value
        /// types, so later changes to either instance never affect the other.
        /// </summary>
        public aldenorChartSymbol Clone()
        {
            aldenorChartSymbol l = new aldenorChartSymbol();
            l.m_bDrawPointSymbol = this.m_bDrawPointSymbol;
            l.m_csPointSymbolName = this.m_csPointSymbolName;
            l.m_dScale_Symbol = this.m_dScale_Symbol;
            l.m_bDisableLines = this.m_bDisableLines;
            l.m_sColorSymbol = this.m_sColorSymbol;
            return l;
        }
        public bool DrawPointSymbols
        {
            get { return m_bDrawPointSymbol; }
            set { m_bDrawPointSymbol = value; }
        }
        public string PointSymbolName
        {
            get { return m_csPointSymbolName; }
            set { m_csPointSymbolName = value; }
        }
        public double ScaleFactor
        {
            get { return m_dScale_Symbol; }
            set { m_dScale_Symbol = value; }
        }
        public short SymbolColor
        {
            get { return m_sColorSymbol; }
            set { m_sColorSymbol = value; }
        }
        public bool DisableChartLines
        {
            get { return m_bDisableLines; }
            set { m_bDisableLines= value; }
        }
    }
}
