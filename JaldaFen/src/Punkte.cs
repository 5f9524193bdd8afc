/*
 * Holds the data of one received point: its name, status flags, running number, accuracy values,
 * rover reception status, and a local and a global coordinate set. Every property is a plain
 * wrapper over its field, and VergleichLfdNr orders points by their running number, so it can be
 * passed to List<Punkte>.Sort as a Comparison<Punkte>.
 */
using System;

namespace JaldaFen
{
    #region Computerpunkt

    /// <summary>
    /// Empfangene Punkte. 
    /// </summary>
    public class Punkte
    {
        /// <summary>
        /// Each field starts with the value given here and keeps it until a caller assigns a new
        /// one; the class has no constructor and does no checks or conversions.
        /// </summary>
        private string m_Bezeichnung = "";
        private bool m_Gemessen = false;
        private bool m_Gerechnet = false;
        private bool m_Use_Horizontal = true;
        private bool m_Use_Vertical = true;
        /// <summary>
        /// The running number is the only value VergleichLfdNr looks at. Points that never get a
        /// number all compare equal at 998, and List.Sort is not stable, so their relative order
        /// after sorting is not fixed.
        /// </summary>
        private int   m_lfdNr = 998;
        private int m_Kartennummer = 0;
        private double m_Genauigkeit_V = 99.9;
        private double m_Genauigkeit_H = 99.9;
        private double m_PDOP = 99.9;
        private int m_Satelliten = 0;
        private JaldaFen.eLösung m_Loesung = JaldaFen.eLösung.No_Position;
        /// <summary>
        /// DateTime.Now is the local clock time at the moment the object is created. It is not
        /// converted to UTC here.
        /// </summary>
        private DateTime m_UTCTime = DateTime.Now;
        private bool m_Verbindung = false;
        private bool m_OutLimit = true;
        private double m_AgeOfDifferentialGPSdata = 99.9;
        
        private RoverSettings m_RoverSetting = new RoverSettings();
        /// <summary>
        /// Each point creates its own two Koordinaten instances. Two points share coordinates only
        /// if a caller assigns the same instance through a setter.
        /// </summary>
        private Koordinaten m_KoLokal = new Koordinaten();
        private Koordinaten m_KoGlobal = new Koordinaten();
        
        #region Properties

        #region Punkt
        public string Bezeichnung { get { return m_Bezeichnung; } set { m_Bezeichnung = value; } }
        public bool Gemessen { get { return m_Gemessen; } set { m_Gemessen = value; } }
        public bool Gerechnet { get { return m_Gerechnet; } set { m_Gerechnet = value; } }
        public bool Use_Horizontal { get { return m_Use_Horizontal; } set { m_Use_Horizontal = value; } }
        public bool Use_Vertical { get { return m_Use_Vertical; } set { m_Use_Vertical = value; } }
        public int   lfdNr { get { return m_lfdNr; } set { m_lfdNr = value; } }
        public int Kartennummer { get { return m_Kartennummer; } set { m_Kartennummer = value; } }

        #endregion
        #region Genauigkeit
        public double Genauigkeit_V { get { return m_Genauigkeit_V; } set { m_Genauigkeit_V = value; } }
        public double Genauigkeit_H { get { return m_Genauigkeit_H; } set { m_Genauigkeit_H = value; } }
        public double PDOP { get { return m_PDOP; } set { m_PDOP = value; } }
      
        #endregion
        #region Rover
        public int Satelliten { get { return m_Satelliten; } set { m_Satelliten = value; } }
        public JaldaFen.eLösung Loesung { get { return m_Loesung; } set { m_Loesung = value; } }
        public DateTime UTCTime { get { return m_UTCTime; } set { m_UTCTime = value; } }
        public bool Verbindung { get { return m_Verbindung; } set { m_Verbindung = value; } }
        public bool OutLimit { get { return m_OutLimit; } set { m_OutLimit = value; } }
        public double AgeOfDifferentialGPSdata { get { return m_AgeOfDifferentialGPSdata; } set { m_AgeOfDifferentialGPSdata = value; } }
        
        #endregion
        #region Koordinaten
        /// <summary>
        /// The getter returns the stored instance itself, so changing X, Y or Z on the result
        /// changes this point. The setter replaces the reference and does not copy the values.
        /// </summary>
        public Koordinaten Koordinaten { get { return m_KoLokal; } set { m_KoLokal = value; } }
        public Koordinaten KoordinatenGlobal { get { return m_KoGlobal; } set { m_KoGlobal = value; } }
        #endregion     
        #endregion
        #region Sortierung

        /// <summary>
        /// Sortierung im Listview aufheben
        /// </summary>
        /// <param name="Punkt1">erster Punkt</param>
        /// <param name="Punkt2">zweiter Punkt</param>
        /// <returns></returns>
        public static int VergleichLfdNr(Punkte Punkt1, Punkte Punkt2)
        {
            // CompareTo returns a negative number, zero or a positive number. For example, lfdNr 3
            // against 7 gives a negative value, so the point with 3 sorts first. A null argument
            // throws NullReferenceException.
            return Punkt1.lfdNr.CompareTo(Punkt2.lfdNr);
        }      

        #endregion

    }

    #endregion
    #region Koordinaten
    /// <summary>
    /// Stores a Cartesian X/Y/Z set and a WGS84 L/B/H set side by side. All six values start at
    /// 0.0, and the class never converts between the two sets.
    /// </summary>
    public class Koordinaten
    {
        private double m_X = 0.0;
        private double m_Y = 0.0;
        private double m_Z = 0.0;   
        private double m_WGS84_L = 0.0;
        private double m_WGS84_B = 0.0;
        private double m_WGS84_H = 0.0;
        #region Properties

        public double X { get { return m_X; } set { m_X = value; } }
        public double Y { get { return m_Y; } set { m_Y = value; } }
        public double Z { get { return m_Z; } set { m_Z = value; } }      
        public double WGS84_L { get { return m_WGS84_L; } set { m_WGS84_L = value; } }
        public double WGS84_B { get { return m_WGS84_B; } set { m_WGS84_B = value; } }
        public double WGS84_H { get { return m_WGS84_H; } set { m_WGS84_H = value; } }

        #endregion
    }
    #endregion
}
