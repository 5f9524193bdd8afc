/*
 * Builds command strings for a GNSS receiver and reads its ACK/NAK replies, and also defines the
 * settings, channel, satellite and event-data types that go with it. Rovertyp is a base class:
 * RoverTyp and the Get/Set members are virtual, and except for DefRoverTyp and EnableGGA the base
 * versions return lists that it never fills. Each command member returns one of the class's own
 * list fields, clearing it first where it refills it, so a list returned earlier changes on the
 * next call. RoverBefehle_Verarbeiten takes one reply line, holds a named mutex while parsing it,
 * and writes its result into the RoverSettingsItem held by the RoverSettings it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace JaldaFen
{
    #region Allgemein

    /// <summary>
    /// In this class RoverTyp returns eRoverType.Unkown, and the command lists stay empty unless an
    /// overriding member or other code in the assembly fills them.
    /// </summary>
    public class Rovertyp
    {
        #region Felder
        /// <summary>
        /// These lists are reused buffers, one per command group. Callers get the field instance
        /// itself rather than a copy.
        /// </summary>
        internal List<string> m_DefRoverTyp = new List<string>();
        internal List<string> m_DefStandard = new List<string>();
        internal List<string> m_EnableGGA = new List<string>();
        /// <summary>
        /// Holds the output interval as text. EnableGGA builds it into the command, and DefGGARate
        /// replaces it.
        /// </summary>
        internal string m_csGGARate = "0.5";

        internal List<string> m_GetRoverSetting = new List<string>();
        internal List<string> m_GetRoverKorrekturdatenPort = new List<string>();
        internal List<string> m_GetRoverChannel = new List<string>();
        internal List<string> m_GetRoverModemSetting = new List<string>();
        internal List<string> m_GetRoverKorrekturdatenSetting = new List<string>();

        internal List<string> m_SetModemToBasic = new List<string>();
        internal List<string> m_SetRoverChannel = new List<string>();
        internal List<string> m_SetModemToDienst = new List<string>();
        internal List<string> m_SetModemToPad = new List<string>();
        internal List<string> m_SetEBMCalibration = new List<string>();

        #endregion

        #region Properties

        /// <summary>
        /// RoverTyp
        /// </summary>
        public virtual eRoverType RoverTyp
        {
            get
            {
                return eRoverType.Unkown;
            }
        }

        /// <summary>
        /// The list is rebuilt on every read: it is cleared first, so repeated reads never stack up
        /// duplicate commands. Both query strings end in CR LF.
        /// </summary>
        public List<string> DefRoverTyp
        {
            get
            {
                m_DefRoverTyp.Clear();
                m_DefRoverTyp.Add("$PASHQ,RID\r\n");
                m_DefRoverTyp.Add("$getReceiverInterface\r\n");
                return m_DefRoverTyp;
            }
        }
        
        /// <summary>
        /// The base version returns m_DefStandard, which nothing in this class adds to, so it is
        /// empty here.
        /// </summary>
        public virtual List<string> DefStandard
        {
            get
            {
                return m_DefStandard;
            }
        }

        /// <summary>
        /// GGA Meldung aktivieren
        /// </summary>
        /// <returns></returns>
		public List<string> EnableGGA()
        {
            // Clearing first means the list always holds exactly one command, however often
            // EnableGGA is called.
            m_EnableGGA.Clear();
            // The rate is read at the moment of the call, so DefGGARate must run before EnableGGA
            // for a new rate to appear in the command.
            m_EnableGGA.Add("$PASHS,NME,GGA,C,ON," + m_csGGARate + "\r\n");
			return m_EnableGGA;
        }

        /// <summary>
        /// GGA Meldungen
        /// </summary>
        /// <param name="eRate">Rate</param>
        /// <returns></returns>
        public void DefGGARate(eRoverOutputRate eRate)
        {
            // Converts a per-second count into an interval in seconds. For example, an enum whose
            // integer value is 2 gives 1.0/2 = 0.5, and a value of 10 gives 0.1. Because 1.0 is a
            // double, an integer value of 0 gives infinity instead of throwing.
            double dSec = 1.0/(int)eRate;
            // Invariant culture writes a point as the decimal separator whatever the system locale
            // is; a German locale, for example, would otherwise write 0,5.
            string csSec = string.Format(CultureInfo.InvariantCulture, "{0}", dSec);
            m_csGGARate = csSec.Replace(",", ".");
        }

        #endregion

        #region Get


        /// <summary>
        /// Like the other Get members in the base class, it clears its list and returns it empty;
        /// overriding members fill it with their own queries.
        /// </summary>
        public virtual List<string> GetRoverSetting
        {
            get
            {
                // Get Roversetting
                m_GetRoverSetting.Clear();
                return m_GetRoverSetting;
            }
        }
        public virtual List<string> GetRoverKorrekurdatenPort
        {
            get
            {
                // Get Korrekturdaten
                m_GetRoverKorrekturdatenPort.Clear();

                return m_GetRoverKorrekturdatenPort;
            }
        }
        public virtual List<string> GetRoverChannel
        {
            get
            {
                // Get Channel
                m_GetRoverChannel.Clear();

                return m_GetRoverChannel;
            }
        }
        public virtual List<string> GetRoverModemSetting
        {
            get
            {
                // Get ModemSetting
                m_GetRoverModemSetting.Clear();

                return m_GetRoverModemSetting;
            }
        }
        public virtual List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
                // Get ModemDienstSetting
                m_GetRoverKorrekturdatenSetting.Clear();

                return m_GetRoverKorrekturdatenSetting;
            }
        }
        #endregion

        #region Set
        /// <summary>
        /// In this class the Set members return their stored list as it is, without clearing or
        /// filling it and without using any parameters.
        /// </summary>
        public virtual List<string> SetModemToBasic()
        {
            return m_SetModemToBasic;
        }
        public virtual List<string> SetRoverChannel(int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate)
        {
            return m_SetRoverChannel;
        }
        /// <summary>
        /// The parameters are only used by overriding members; the base version ignores them all.
        /// </summary>
        public virtual List<string> SetModemToDienst(string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
        {
            return m_SetModemToDienst;
        }
        public virtual List<string> SetModemToPad()
        {
            return m_SetModemToPad;
        }
        public virtual List<string> SetEBMCalibration()
        {
            return m_SetEBMCalibration;
        }
        #endregion

        #region Event
        #region Rover

        /// <summary>
        /// Static, so every Rovertyp instance shares one mutex. Because it is a named system mutex
        /// created without initial ownership, any thread or process that opens the name "NEMA"
        /// waits on the same lock.
        /// </summary>
        internal static Mutex mutexNEMA = new Mutex(false, "NEMA");

        /// <summary>
        /// Splits a reply line at commas, strips a trailing checksum after '*', and sets the write
        /// flags when the second field is ACK or NAK. Any other reply leaves the flags untouched.
        /// </summary>
        public virtual void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            bool verarbeiten = false;

            try
            {
                // Daten auslesen
                verarbeiten = mutexNEMA.WaitOne();
                string[] data = Message.Split(',');

                // For example, "$PASHS,ACK*16" splits into "$PASHS" and "ACK*16". The last field
                // is also data[1], so it is cut to "ACK" here.
                if (data[data.Length - 1].Contains("*"))
                {
                    data[data.Length - 1] = data[data.Length - 1].Substring(0, data[data.Length - 1].LastIndexOf("*"));
                }
                if (data.Length < 1) return;

                // A line with no comma has only data[0], so reading data[1] throws
                // IndexOutOfRangeException; the empty catch swallows it and leaves both flags
                // unchanged. With more fields, data[1] carries no '*' and is used as it is.
                if (data[1].Contains("*")) data[1] = data[1].Substring(0, data[1].LastIndexOf("*"));
                // Empfang: Beispiel: 
                // Erfolgreiches Schreiben $PASHS,ACK*16
                if (data[1] == "ACK")
                {
                    // Kommando erfolgreich bearbeitet
                   m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                }
                // Empfang: Beispiel: 
                // Erfolgloses Schreiben $PASHS,NAK*15 
                if (data[1] == "NAK")
                {
                    // Kommando nicht erfolgreich bearbeitet
                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                    // NAK sets both flags, so SchreibenOK by itself only shows that a reply
                    // arrived, and SchreibenFehler marks the rejection. Nothing in these classes
                    // sets either flag back to false.
                    m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                }
            }
            catch
            {
            }
            finally
            {
                // ReleaseMutex must run on the thread that acquired the lock, which holds here
                // because acquire and release happen in the same call. The pause that follows runs
                // after every message, including failed ones.
                if (verarbeiten) mutexNEMA.ReleaseMutex();
                // 5 Millisekunde warten                
                Thread.Sleep(5);
            }
        }
        #endregion
		#endregion
    }
    #endregion RoverTyp

    #region RoverSettings
    /// <summary>
    /// Stores radio, modem and device state for one rover. The constructor sets every string field
    /// to string.Empty so that none of them start as null, Type and protocol start at None, and the
    /// air link speed starts at _9600.
    /// </summary>
    public class RoverSettingsItem
    {
        #region Felder
        private eRoverType m_Type;
        private string m_Power;
        private string m_PowerMode;
        private string m_Channel;
        private eRadioProtocol m_Protocol;
        private eRadioBaudRate m_AirLinkSpeed;
        private string m_Sensitivity;
        private string m_Scrambler;
        private string m_Fec;
        private string m_Modulation;
        private string m_CurrentPower;
        private string m_Version;

        private string m_ChannelCount;

        private string m_Modem_Typ;
        private string m_Modem_Power;
        private string m_Modem_Pin;
        private string m_Modem_Protocol;
        private string m_Modem_APN;
        private string m_Modem_IP;
        private string m_Modem_Port;
        private string m_Modem_Login;
        private string m_Modem_Password;
        private string m_Modem_Korrekturdatenport;
        private string m_Modem_MoundPoint;
        private string m_Modem_ModemPort;

        /// <summary>
        /// RoverBefehle_Verarbeiten writes these flags directly, which is why they are internal
        /// rather than exposed through properties.
        /// </summary>
        internal bool m_SchreibenOK = false;
        internal bool m_SchreibenFehler = false;
        internal bool m_LesenOK = false;
        private double m_Bubble_X = 0.0;
        private double m_Bubble_Y = 0.0;
        private int m_PowerSource = -1;
        private double m_PowerLevel_A = 999.0;
        private double m_PowerLevel_B = 999.0;
        private bool m_HasEBM = false;
        /// <summary>
        /// SetChannel appends to this table and GetChannel searches it; nothing removes entries or
        /// clears the table.
        /// </summary>
        private List<Channel> m_ChannelList = new List<Channel>();

        #endregion

        #region Konstruktor

        public RoverSettingsItem()
        {
            m_Type = eRoverType.None;
            m_Power = string.Empty;
            m_PowerMode = string.Empty;
            m_Channel = string.Empty;
            m_Protocol = eRadioProtocol.None;
            m_AirLinkSpeed = eRadioBaudRate._9600;
            m_Sensitivity = string.Empty;
            m_Scrambler = string.Empty;
            m_Fec = string.Empty;
            m_Modulation = string.Empty;
            m_CurrentPower = string.Empty;
            m_Version = string.Empty;

            m_ChannelCount = string.Empty;

            m_Modem_Typ = string.Empty;
            m_Modem_Power = string.Empty;
            m_Modem_Pin = string.Empty;
            m_Modem_Protocol = string.Empty;
            m_Modem_APN = string.Empty;
            m_Modem_IP = string.Empty;
            m_Modem_Port = string.Empty;
            m_Modem_Login = string.Empty;
            m_Modem_Password = string.Empty;
            m_Modem_Korrekturdatenport = string.Empty;
            m_Modem_MoundPoint = string.Empty;
            m_Modem_ModemPort = string.Empty;
        }

        #endregion

        #region Properties

        public eRoverType Type { get { return m_Type; } set { m_Type = value; } }
        public string Power { get { return m_Power; } set { m_Power = value; } }
        public string PowerMode { get { return m_PowerMode; } set { m_PowerMode = value; } }
        public string Channel { get { return m_Channel; } set { m_Channel = value; } }
        /// <summary>
        /// A read-only text form of the enum name; it is changed through eProtocol. AirLinkSpeed
        /// works the same way, so _9600 is returned as "_9600", including the underscore.
        /// </summary>
        public string Protocol { get { return m_Protocol.ToString(); } }
        public eRadioProtocol eProtocol { get { return m_Protocol; } set { m_Protocol = value; } }
        public string AirLinkSpeed { get { return m_AirLinkSpeed.ToString(); } }
        public eRadioBaudRate eAirLinkSpeed { get { return m_AirLinkSpeed; } set { m_AirLinkSpeed = value; } }
        public string Sensitivity { get { return m_Sensitivity; } set { m_Sensitivity = value; } }
        public string Scrambler { get { return m_Scrambler; } set { m_Scrambler = value; } }
        public string Fec { get { return m_Fec; } set { m_Fec = value; } }
        public string Modulation { get { return m_Modulation; } set { m_Modulation = value; } }
        public string CurrentPower { get { return m_CurrentPower; } set { m_CurrentPower = value; } }
        public string Version { get { return m_Version; } set { m_Version = value; } }

        public string ChannelCount { get { return m_ChannelCount; } set { m_ChannelCount = value; } }

        public string Modem_Typ { get { return m_Modem_Typ; } set { m_Modem_Typ = value; } }
        public string Modem_Power { get { return m_Modem_Power; } set { m_Modem_Power = value; } }
        public string Modem_Pin { get { return m_Modem_Pin; } set { m_Modem_Pin = value; } }
        public string Modem_Protocol { get { return m_Modem_Protocol; } set { m_Modem_Protocol = value; } }
        public string Modem_APN { get { return m_Modem_APN; } set { m_Modem_APN = value; } }
        public string Modem_IP { get { return m_Modem_IP; } set { m_Modem_IP = value; } }
        public string Modem_Port { get { return m_Modem_Port; } set { m_Modem_Port = value; } }
        public string Modem_Login { get { return m_Modem_Login; } set { m_Modem_Login = value; } }
        public string Modem_Password { get { return m_Modem_Password; } set { m_Modem_Password = value; } }
        public string Modem_Korrekturdatenport { get { return m_Modem_Korrekturdatenport; } set { m_Modem_Korrekturdatenport = value; } }
        public string Modem_MoundPoint { get { return m_Modem_MoundPoint; } set { m_Modem_MoundPoint = value; } }
        public string Modem_ModemPort { get { return m_Modem_ModemPort; } set { m_Modem_ModemPort = value; } }
        
        public double Bubble_X { get { return m_Bubble_X; } set { m_Bubble_X = value; } }
        public double Bubble_Y { get { return m_Bubble_Y; } set { m_Bubble_Y = value; } }
        public int PowerSource { get { return m_PowerSource; } set { m_PowerSource = value; } }
        public double PowerLevel_A { get { return m_PowerLevel_A; } set { m_PowerLevel_A = value; } }
        public double PowerLevel_B { get { return m_PowerLevel_B; } set { m_PowerLevel_B = value; } }
        public bool HasEBM { get { return m_HasEBM; } set { m_HasEBM = value; } }
        #endregion

        #region Methoden
        /// <summary>
        /// Always adds a new entry, even if one with the same No already exists.
        /// </summary>
        public void SetChannel(string No, string Rx, string Tx)
        {
            Channel cha = new Channel();
            cha.No = No;
            cha.Rx = Rx;
            cha.Tx = Tx;
            m_ChannelList.Add(cha);
        }
        /// <summary>
        /// Compares No by ordinal string equality, so "1" and "01" do not match. The loop does not
        /// stop at the first match, so with duplicate numbers the last matching entry wins. If
        /// nothing matches, Rx and Tx keep the values the caller passed in.
        /// </summary>
        public void GetChannel(string No, ref string Rx, ref string Tx)
        {
            Channel cha = new Channel();
            cha.No = No;
            foreach (Channel ch in m_ChannelList)
            {
                if (ch.No == cha.No)
                {
                    Rx = ch.Rx;
                    Tx = ch.Tx;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Wraps one RoverSettingsItem, which is reachable through both the public field and the
    /// property. Assigning RoverSetting replaces the item, so replies processed afterwards set
    /// their flags on the new item.
    /// </summary>
    public class RoverSettings
    {
        #region Felder
        public RoverSettingsItem m_RoverSettingsItem = new RoverSettingsItem();
        #endregion

        #region Konstruktor
        public RoverSettings()
        {
           
        }
        #endregion

        #region Methoden

        public RoverSettingsItem RoverSetting { get { return m_RoverSettingsItem; } set { m_RoverSettingsItem = value; } }

        #endregion
    }
    #endregion RoverSettings

    #region Kanal
    /// <summary>
    /// A plain record of channel number, receive and transmit values, and a count, all as strings.
    /// All four start as null; SetChannel never sets Count.
    /// </summary>
    public class Channel
    {
        #region Felder
        string m_No;
        string m_Rx;
        string m_Tx;
        string m_Count;
        #endregion

        #region Konstruktor
        public Channel()
        {

        }
        #endregion

        #region Methoden

        public string No { get { return m_No; } set { m_No = value; } }
        public string Rx { get { return m_Rx; } set { m_Rx = value; } }
        public string Tx { get { return m_Tx; } set { m_Tx = value; } }
        public string Count { get { return m_Count; } set { m_Count = value; } }
        #endregion

    }
    #endregion Kanal

    #region Satellite
    public class Satellite
    {
        #region Felder
        eSatelliteTyp m_eSatelliteTyp = eSatelliteTyp.None;
        int m_inName = 0;
        double m_doElevation = 0.0;
        double m_doAzimuth = 0.0;
        int m_inDB = 0;
        /// <summary>
        /// Static, so all Satellite instances share this field. Every successful Equals call on any
        /// instance overwrites it.
        /// </summary>
        static Satellite m_ToRemove = null;
        #endregion

        #region Konstruktor
        public Satellite()
        {

        }
        #endregion

        #region Methoden
        public eSatelliteTyp SatTyp { get { return m_eSatelliteTyp; } set { m_eSatelliteTyp = value; } }
        public int Name { get { return m_inName; } set { m_inName = value; } }
        public double Elevation { get { return m_doElevation; } set { m_doElevation = value; } }
        public double Azimuth { get { return m_doAzimuth; } set { m_doAzimuth = value; } }
        public int dB { get { return m_inDB; } set { m_inDB = value; } }
        /// <summary>
        /// Copies the five instance values into a new object. ToRemove is static, so it is shared
        /// rather than copied.
        /// </summary>
        public Satellite Clone()
        {
            Satellite satellite = new Satellite();
            satellite.Name = Name;
            satellite.SatTyp = SatTyp;
            satellite.Elevation = Elevation;
            satellite.Azimuth = Azimuth;
            satellite.dB = dB;
            return satellite;
        }
        /// <summary>
        /// Returns the argument of the most recent Equals call that matched on any instance, or
        /// null if none has matched yet.
        /// </summary>
        public Satellite ToRemove
        {
            get
            {
                return m_ToRemove;
            }
        }
        /// <summary>
        /// Two satellites are equal when their Name and SatTyp match; Elevation, Azimuth and dB are
        /// ignored. For example, number 12 of the same type at a different elevation counts as
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Satellite sat = obj as Satellite;
            if (sat == null)
            {
                return false;
            }
            else if (m_inName == sat.Name && m_eSatelliteTyp == sat.SatTyp)
            {
                // A side effect of the comparison: the matched argument is stored in the static
                // field that ToRemove reads.
                m_ToRemove = sat;
                return true;
            }
            else return false;
        }
        #endregion
    }
    #endregion Satellite

    #region EventArgs

    /// <summary>
    /// Carries a raw byte block. The constructor stores the array reference and Response returns
    /// that same array, so changes made through either reference are visible through the other.
    /// </summary>
    public class DataStreamEventArgs : System.EventArgs
    {
        #region Felder

        private byte[] _bytes;

        #endregion

        #region Konstrporter und Destruktor


        // constructor
        public DataStreamEventArgs(byte[] bytes)
        {
            _bytes = bytes;
        }

        #endregion

        #region Methoden

        public byte[] Response
        {
            get { return _bytes; }
        }

        #endregion
    }

    #endregion
}
