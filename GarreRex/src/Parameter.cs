/*
 * Holds the program's settings as plain values: connection type and addresses for network or
 * bluetooth, rover and measurement details, site names, import folder, language, and logging and
 * calculation switches. Each public property reads and writes one backing field with no checking
 * or conversion, so any value a caller assigns is kept exactly as given. Most backing fields are
 * internal, so code in the same assembly can set them directly without going through the
 * properties; only the APC field is private. Defaults come from the field initialisers, so a new
 * instance starts with bluetooth, German culture, zero numbers and empty strings rather than
 * nulls.
 */
namespace GarreRex
{
    /// <summary>
    /// Verwaltung der Parameter
    /// </summary>
    public class Parameter
    {
        /// <summary>Verbindungsart</summary>
        public eVerbindungsart Verbindungsart
        {
            // The cast is to the field's own type, so the getter returns the stored enum value
            // unchanged.
            get { return (eVerbindungsart)m_Verbindungsart; }
            set { m_Verbindungsart = value; }
        }

        /// <summary>IP-Adresse der Station für network</summary>
        public string IPAdresse
        {
            get { return (string)m_IPAdresse; }
            set { m_IPAdresse = value; }
        }

        /// <summary>IPPort bzw. Datenport für network</summary>
        public short IPPort
        {
            // A short holds -32768 to 32767; the default 0 stays until a port is assigned.
            get { return (short)m_IPPort; }
            set { m_IPPort = value; }
        }

        /// <summary>COM-Port wo der Rover angeschlossen ist für bluetooth</summary>
        public string COMPortRover
        {
            get { return (string)m_COMPortRover; }
            set { m_COMPortRover = value; }
        }

        /// <summary>Baudrate für die Verbindung</summary>
        public int Baudrate
        {
            get { return (int)m_Baudrate; }
            set { m_Baudrate = value; }
        }
        /// <summary>letzte Softwareversion Checkversion</summary>
        public string letzteVersion
        {
            get { return (string)m_letzteVersion; }
            set { m_letzteVersion = value; }
        }

        /// <summary>Messzeitraum</summary>
        public string Messzeitraum
        {
            get { return (string)m_Messzeitraum; }
            set { m_Messzeitraum = value; }
        }

        /// <summary>Stablänge</summary>
        public string Stablaenge
        {
            get { return (string)m_Stablaenge; }
            set { m_Stablaenge = value; }
        }

        /// <summary>
        /// Antennenphasenzentrumskorrektur
        /// </summary>
        public double APC
        {
            get { return (double)m_apc; }
            set { m_apc = value; }
        }


        /// <summary>Ort</summary>
        public string Ort
        {
            get { return (string)m_Ort; }
            set { m_Ort = value; }
        }

        /// <summary>Baustelle</summary>
        public string Baustelle
        {
            get { return (string)m_Baustelle; }
            set { m_Baustelle = value; }
        }

        /// <summary>Plan</summary>
        public string Plan
        {
            get { return (string)m_Plan; }
            set { m_Plan = value; }
        }

        /// <summary>Dateipfad zum Importieren</summary>
        public string ImportVZ
        {
            get { return (string)m_ImportVZ; }
            set { m_ImportVZ = value; }
        }

        /// <summary>
        /// Sprache des aktuellen Formular
        /// </summary>
        public string SprachCode
        {
            get { return (string)m_SprachCode; }
            set { m_SprachCode = value; }
        }

        /// <summary>Loggfile eröffnen</summary>
        public bool Loggen
        {
            get { return (bool)m_Loggen; }
            set { m_Loggen = value; }
        }


        /// <summary>Der verwendete Rover</summary>
        public string Rover
        {
            get { return (string)m_Rover; }
            set { m_Rover = value; }
        }

        /// <summary>Genauigkeitslimit, ab dem eine Messung als gut gilt</summary>
        public double GenauigkeitsLimit
        {
            get { return (double)m_GenauigkeitsLimit; }
            set { m_GenauigkeitsLimit = value; }
        }

        /// <summary>Für HoehenbezugGemittelt</summary>
        public bool HoehenbezugGemittelt
        {
            get { return (bool)m_HoehenbezugGemittelt; }
            set { m_HoehenbezugGemittelt = value; }
        }

        /// <summary>Für MasstabAngepasst</summary>
        public bool MasstabAngepasst
        {
            get { return (bool)m_MasstabAngepasst; }
            set { m_MasstabAngepasst = value; }
        }

        /// <summary>
        /// Bluetooth is the starting connection type until a caller sets another.
        /// </summary>
        internal eVerbindungsart m_Verbindungsart = eVerbindungsart.bluetooth;
        /// <summary>
        /// Empty rather than null, so callers can compare or concatenate it without a null check.
        /// </summary>
        internal string m_IPAdresse = "";
        internal short m_IPPort = 0;
        internal string m_COMPortRover = "";
        internal string m_letzteVersion = "";
        internal string m_Messzeitraum = "";
        internal string m_Stablaenge = "";
        /// <summary>
        /// The default is a culture name in language-region form, German as used in Germany.
        /// </summary>
        internal string m_SprachCode = "de-DE";
        /// <summary>
        /// Stays 0 until a caller sets a rate; no value is checked here.
        /// </summary>
        internal int m_Baudrate = 0;
        internal string m_Ort = "";
        internal string m_Baustelle = "";
        /// <summary>
        /// The import folder defaults to a fixed absolute path on drive C, written with an escaped
        /// backslash.
        /// </summary>
        internal string m_ImportVZ = "c:\\obmeno-pilot-data";
        internal string m_Plan = "";
        internal string m_Rover = "";
        internal bool m_Loggen = false;
        /// <summary>
        /// The default limit is 0.025; the property passes it through unchanged, so any comparison
        /// against it happens in the code that reads it.
        /// </summary>
        internal double m_GenauigkeitsLimit = 0.025;
        /// <summary>
        /// Private unlike its neighbours, so the antenna phase centre correction can only be read
        /// or set through APC.
        /// </summary>
        private double m_apc = 0.0;
        internal bool m_HoehenbezugGemittelt = false;
        internal bool m_MasstabAngepasst = false;

    }
}
