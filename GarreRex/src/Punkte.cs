using System;
using JaldaFen;

using DorraNix;

namespace GarreRex
{
    /// <summary>
    /// Klasse für die Passpunkte bzw. Messpunkte
    /// </summary>
    public class Punkte
    {
        /// <summary>Messpunkt- bzw. Passpunktbezeichnung</summary>
        public string Bezeichnung
        {
            get { return (string)m_Bezeichnung; }
            set { m_Bezeichnung = value; }
        }

        /// <summary>Punkt wurde gemessen (; er hat Istwerte)</summary>
        public bool Gemessen
        {
            get { return (bool)m_Gemessen; }
            set { m_Gemessen = value; }
        }

        /// <summary>Punkt wurde gerechnet</summary>
        public bool Gerechnet
        {
            get { return (bool)m_Gerechnet; }
            set { m_Gerechnet = value; }
        }

        /// <summary>Punkt wurde manuell im Formular angelegt</summary>
        public bool Manuell
        {
            get { return (bool)m_Manuell; }
            set { m_Manuell = value; }
        }

        /// <summary>Punkt wurde auf Zeichnung übernommen</summary>
        public bool Gezeichnet
        {
            get { return (bool)m_Gezeichnet; }
            set { m_Gezeichnet = value; }
        }


        /// <summary>Punkt ist für die horizontale Berechnung verw.</summary>
        public bool Use_Horizontal
        {
            get { return (bool) m_Use_Horizontal; }
            set { m_Use_Horizontal = value; }
        }

        // Punkt ist für die vertikale Berechnung verwendet
        public bool Use_Vertical
        {
            get { return (bool)m_Use_Vertical; }
            set { m_Use_Vertical = value; }
        }

        /// <summary>Koordinaten des Punktes wurden geändert</summary>
        public bool KoGeaendert
        {
            get { return (bool)m_KoGeaendert; }
            set { m_KoGeaendert = value; }
        }

        /// <summary>Gelesene Koordinaten des Punktes, alle Koordinaten sind in Grad</summary>
        public Koordinaten KoGelesen
        {
            // KoGelesen may be replaced on every read, while KoGelesenOR keeps the values from the
            // first read of the control point, so the two can be compared to see what changed.
            get { return (Koordinaten)m_KoGelesen; }
            set { m_KoGelesen = value; }
        }

        /// <summary>Koordinaten beim 1. Lesen des Passpunktes, alle Koordinaten sind in Grad</summary>
        public Koordinaten KoGelesenOR
        {
            get { return (Koordinaten)m_KoGelesenOR; }
            set { m_KoGelesenOR = value; }
        }


        /// <summary>
        /// gemessene Passpunktkoordinaten
        ///  - bei gerechneten Punkten sind gemessene aus dem
        ///    Soll berechnet worden
        ///  - bei gemessenen Punkten sind es die aus dem Soll
        ///    umgerechneten Ist-Werte
        /// </summary>
        public Koordinaten KoGemessen
        {
            // For calculated points this holds values derived from the target data; for measured
            // points it holds the actual values converted via the target data.
            get { return (Koordinaten)m_KoGemessen; }
            set { m_KoGemessen = value; }
        }

        /// <summary>
        /// Laufnummer für das Messformular
        /// </summary>
        public int lfdNr
        {
            get { return (int)m_lfdNr; }
            set { m_lfdNr = value; }
        }

        /// <summary>
        /// Abweichung in X-Richtung von den Solldaten
        /// </summary>
        public double AbweichungX
        {
            get { return (double)m_abweichungX; }
            set { m_abweichungX = value; }
        }

        /// <summary>
        /// Abweichung in Y-Richtung von den Solldaten
        /// </summary>
        public double AbweichungY
        {
            get { return (double)m_abweichungY; }
            set { m_abweichungY = value; }
        }

        /// <summary>
        /// Abweichung in Höhe
        /// </summary>
        public double AbweichungHoehe
        {
            get { return (double)m_abweichungHoehe; }
            set { m_abweichungHoehe = value; }
        }

        /// <summary>
        /// Zeitdifferenz von server zu rover
        /// </summary>
        public int MeasureTime
        {
            // Stored as a whole number, so any fractional part of a time difference is lost on
            // assignment.
            get { return (int)m_nMeasureTime; }
            set { m_nMeasureTime = value; }
        }

        /// <summary>
        /// Lagegenauigkeit des Punktes
        /// </summary>
        public double AbweichungLage
        {
            get { return (double)m_abweichungLage; }
            set { m_abweichungLage = value; }
        }

        /// <summary>
        /// Antennenhöhe in einer IST Messung
        /// </summary>
        public double RodHeight
        {
            get { return (double)m_dRodHeight; }
            set { m_dRodHeight = value; }
        }

        /// <summary>
        /// Antennenphasenzentrumskorrektur
        /// </summary>
        public double APC
        {
            get { return (double)m_dAPC; }
            set { m_dAPC = value; }
        }
        
        /// <summary>
        /// Vergleichsfunktion zum Sortieren der Liste
        /// </summary>
        public static int VergleichLfdNr(Punkte Punkt1, Punkte Punkt2)
        {
            // Orders ascending by lfdNr, for use as a Comparison delegate in List.Sort; equal
            // numbers compare as 0, so their relative order is not kept stable by the sort.
            return Punkt1.lfdNr.CompareTo(Punkt2.lfdNr);
        }

        /// <summary>
        /// Each Punkte starts with its own empty Koordinaten instances, so the three coordinate
        /// properties never return null unless a caller assigns null.
        /// </summary>
        private string m_Bezeichnung = "";
        private bool m_Gemessen = false;
        private bool m_Gerechnet = false;
        private bool m_Manuell = false;
        private bool m_Gezeichnet = false;
        /// <summary>
        /// New points take part in both the horizontal and the vertical fit by default; a caller
        /// must clear these flags to exclude a point.
        /// </summary>
        private bool m_Use_Horizontal = true;
        private bool m_Use_Vertical = true;
        private bool m_KoGeaendert = false;
        private Koordinaten m_KoGelesen = new Koordinaten();
        private Koordinaten m_KoGelesenOR = new Koordinaten();
        private Koordinaten m_KoGemessen = new Koordinaten();
        /// <summary>
        /// Unnumbered points get 997, which makes them sort after any point given a smaller running
        /// number by VergleichLfdNr.
        /// </summary>
        private int m_lfdNr = 997;
        private double m_abweichungX = 0.0;
        private double m_abweichungY = 0.0;
        private double m_abweichungLage = 0.0;
        private double m_abweichungHoehe = 0.0;
        private double m_dRodHeight = 0.0;
        private double m_dAPC = 0.0;
        private int m_nMeasureTime = 0;

    }
}
