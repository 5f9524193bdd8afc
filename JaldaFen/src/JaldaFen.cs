/*
 * Connects to a GNSS rover over a serial port or TCP, sends receiver commands, and turns the
 * incoming NMEA text into one shared Punkte position record and a satellite list for a sky plot.
 * Opening a link with ComPort or TCP_IP attaches a receive callback and starts a 10-second
 * watchdog timer; every received chunk is appended to a text buffer and then cut into "$"
 * sentences by NMEA_Verarbeiten. GGA gives the position, which is converted from ddmm.mmmm to
 * decimal degrees and transformed through GlobalLocal; GSA, GST, GMP and GSV add PDOP, accuracy,
 * local grid coordinates and satellites. $PASHR and $R replies pick the Rovertyp subclass that
 * builds later command lists, and they set the read and write flags that Abfrage_senden and
 * Befehl_senden poll while waiting for an answer. The satellite list, rover settings, rover type,
 * serial client and timer are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Timers;
using System.Threading;
using System.Globalization;
using OBMENO_LocTabu;
using System.IO;

namespace JaldaFen
{
  /// <summary>
  /// Class for rover connector
  /// </summary>
  public class JaldaFen
  {
    #region "enums"
    /// <summary>
    /// Solution types with the numeric codes of the GGA quality field; ParseGGA turns that field
    /// into this enum with Enum.Parse, so the numbers must match what the receiver sends. A numeric
    /// string that no member defines still parses and gives an unnamed value.
    /// </summary>
    public enum eLösung
    {
      No_Position = 0,
      Autonomous_Position = 1,
      DGPS = 2,
      Not_used = 3,
      RTK_Fixed = 4,
      RTK_Float = 5,
      Estimated = 6,
      Manual = 7,
      Simulationf = 8
    }

    /// <summary>
    /// Same codes as eLösung, with int given explicitly as the underlying type.
    /// </summary>
    public enum e_GPPPM_POSITION_TYPE:  int
    {
      /// invalid signal (no position)
      No_Position = 0,            // Invalid Fix
      Autonomous_Position = 1,    // Autonomous Position or SPP
      DGPS = 2,                   // Code Pseudorange
      /// no usage
      Not_used = 3,               // Not used
      RTK_Fixed = 4,              // Pseudorange and carrier phase processing
      RTK_Float = 5,              // Pseudorange and carrier phase processing
      Estimated = 6,              // Deadreckoning
      Manual = 7,                 // Inputted position
      Simulation = 8              // Simulation
    }
    #endregion

    #region "structs"
    /// <summary>
    /// One parsed GGA sentence as filled by ParseGGA. Latitude and longitude keep the sentence's
    /// ddmm.mmmm form, with a minus sign for south or west. A numeric field that fails to parse
    /// becomes NaN, except SatelliteCount (0) and GeoidalSeparation (0).
    /// </summary>
    public struct GPGGA_Data
    {

      /// <summary>
      /// Built from the time field alone; because the format holds no date, ParseExact puts in the
      /// current day.
      /// </summary>
      public System.DateTime Dt;
      public double Latitude;
      public double Longitude;
      /// <summary>
      /// From field 6 of the sentence.
      /// </summary>
      public eLösung PositionType;
      public int SatelliteCount;
      public double HDOP;
      /// <summary>
      /// From field 13; an empty field, which is common, gives NaN.
      /// </summary>
      public double correctionAge;
      public double Altitude;
      public double GeoidalSeparation;
      /// <summary>
      /// Text of field 14 before the "*", e.g. "0000" from "0000*64".
      /// </summary>
      public string BaseStationId;   // optional, not mostly given

    }
    /// <summary>
    /// Local grid position from a GMP sentence whose projection field is "LOC", filled in
    /// NMEA_Verarbeiten. Hochwert is read from field 4 and Rechtswert from field 5; in tachymeter
    /// mode Hochwert goes to Y and Rechtswert to X, and a Hochwert of 0 is taken to mean no local
    /// position.
    /// </summary>
    public struct GPGMP_Data
    {
      public System.DateTime Dt;
      public string MapProjId;                 // "LOC" , US: $PASHDR,ALL,20,LOC,MTSUT*21403965
      public string MapZone;                   // "MTSUT"
      public Double Hochwert;                        //x
      public Double Rechtswert;                      //y
      public string ModeIndicator;             // N = NoPosition, A = AutonomousPosition, D = DGPS,R = Float RTK, F = Fixed RTK, E = Estimated
      public int NrOfSatellites;         // 00...64
      public Double HDOP;                          // hor. dilution of precision 99.9
      public Double Altitude;                       // 
      public Double GeoidalSeparation;              // M (M = Meter)
      public double AgeOfDifferentialData;         // age of differential data, 99.9
      public string DiffRefStationId_And_Checksum; // e.g. 0000*79; optional, not mostly given
    }

    //structs
    #endregion

    #region "public members"
    /// <summary>
    /// only for testing purposes - must not be initialized
    /// </summary>
    public static GPGMP_Data nullGMP = new GPGMP_Data
      {
        Dt = DateTime.Now,
        MapProjId = "",
        MapZone = "",
        Hochwert = 0.0,
        Rechtswert = 0.0,
        ModeIndicator = "",
        NrOfSatellites = 0,
        HDOP = 0.0,
        Altitude = 0.0,
        GeoidalSeparation = 0.0,
        AgeOfDifferentialData = 0.0,
        DiffRefStationId_And_Checksum = ""
      };
    /// <summary>
    /// only for testing purposes - must not be initialized
    /// </summary>
    public static GPGGA_Data nullGGA = new GPGGA_Data
      {
        Dt = DateTime.Now,
        Latitude = double.NaN,
        Longitude = double.NaN,
        PositionType = eLösung.No_Position,
        SatelliteCount = 0,
        HDOP = double.NaN,
        correctionAge = double.NaN,
        Altitude = double.NaN,
        GeoidalSeparation = double.NaN,
        BaseStationId = "0000"
      };
    /// <summary>
    /// Property for Punkte Class
    /// Attributes for Rover Data (Coordinate, PDOP, Connection, Age of differential, Satellitenanzahl)
    /// </summary>
    public Punkte Koordinaten 
    { 
      // The same object the parser updates in place, so callers see new values without setting it
      // again.
      get { return m_Koordinaten; } 
      set { m_Koordinaten = value; } 
    }
    /// <summary>
    /// Rover Coordinates in switch mode LocTabu
    /// get coordinates in local system in LocTabu-Mode
    /// </summary>
    public Punkte KoordinatenLokal 
    { 
      // Returns and replaces the same m_Koordinaten object as Koordinaten, so both properties
      // always give the same record.
      get { return m_Koordinaten; } 
      set { m_Koordinaten = value; } 
    }
    /// <summary>
    /// NMEA Puffer
    /// </summary>
    public string NMEA { get { return m_NMEAGGA; } }
    /// <summary>
    /// The settings for rover
    /// </summary>
    public RoverSettings roverSettings { get { return m_RoverSettings; } }
    /// <summary>
    /// Get the satellites for sky plot
    /// </summary>
    public List<Satellite> SatelliteforSkyPlot
    {
      // Waits in 1 ms steps while this instance's GSV handling rebuilds the shared static list,
      // then copies it.
      get
      {
        // This local list hides the static field of the same name; the static one is reached as
        // JaldaFen.m_Satellite.
        List<Satellite> m_Satellite = new List<Satellite>();
        while (m_SatekkiteIsChange) { Thread.Sleep(1); }
        try
        {
          // If the list changes during the loop, the exception is swallowed and the satellites
          // copied so far are returned.
          foreach (Satellite mSat in JaldaFen.m_Satellite)
          {
            // Clones are returned so the caller can keep them while the parser clears and refills
            // the shared list.
            m_Satellite.Add(mSat.Clone());
          }
        }
        catch
        {
        }
        // An empty list means no complete GSV group has arrived yet or the list was cleared after
        // missing heights.
        return m_Satellite;
      }
    }
    /// <summary>
    /// Return the actual LocTabu name
    /// </summary>
    public String LocTabuName { get { return m_csLocTabu; } }
    /// <summary>
    /// Get type of actual rover
    /// </summary>
    public Rovertyp RoverTyp { get { return m_Rovertyp; } }
    /// <summary>
    /// Get the number of received GGA telegrams for test
    /// </summary>
    public Int32 AnzahlGGA { get { return m_GGA; } }
    /// <summary>
    /// This function
    /// does NOT change the actual coordinate!! 
    /// do this via "calculateGaussKrueger" method
    /// </summary>
    public Boolean AutomaticZoneSelection
    {
      // When true, each GGA position sets ZoneDetermined from its own coordinates and passes that
      // zone to GlobalLocal before it is transformed.
      get { return m_automaticZoneSelection; }
      set { m_automaticZoneSelection = value; }
    }
    /// <summary>
    /// Gets or sets if zhe zone is defined automatically
    /// </summary>
    public Int32 ZoneDetermined { get; set; }


    /// <summary>
    /// In tachymeter mode, when this is true or the TD table has a nonzero vertical translation,
    /// the height is GGA altitude plus geoid separation minus that translation instead of the GMP
    /// height.
    /// </summary>
    public Boolean TD_HeightDefining
    {
      get { return m_TD_HeightDefining; }
      set { m_TD_HeightDefining = value; }
    }
    //public members
    #endregion

    #region "private members"

    private string strEmpfang = "";
    /// <summary>
    /// The one sentence being handled, cut from the receive buffer strEmpfang and stripped of its
    /// checksum before the prefix tests.
    /// </summary>
    private string strDaten = "";
    /// <summary>
    /// The record that the parser, the watchdog and the command methods share; its Verbindung flag
    /// is the connection state that Befehl_senden and Abfrage_senden check.
    /// </summary>
    private Punkte m_Koordinaten = new Punkte();

    /// <summary>
    /// Latitude, longitude and height of the last GGA that had a height, still in ddmm.mmmm form.
    /// </summary>
    private double dblLatitude = 0;
    private double dblLongitude = 0;
    /// <summary>
    /// Holds GGA altitude plus geoid separation once a GGA has been accepted.
    /// </summary>
    private double dblAltitude = 0;
    private double dblGeoidKorrektur = 0;
    private double dblAgeOfDifferencal = 0;
    private bool ausPunktliste = false;
    /// <summary>
    /// Last GGA sentence without its checksum, exposed by NMEA.
    /// </summary>
    private string m_NMEAGGA = "";
    /// <summary>
    /// Port, baud rate, address and TCP port are stored on a successful connect so that reconnects
    /// after an INI command or repeated empty reads can reuse them.
    /// </summary>
    private string m_ComPort = string.Empty;
    private int m_BaudRate = 115200;
    private string m_IPAdresse = string.Empty;
    private int m_IPPort = 0;
    /// <summary>
    /// Set true when a non-empty serial read arrives or a TCP reconnect succeeds; the reconnect
    /// loop after an INI command waits on it.
    /// </summary>
    private bool m_Verbindung = false;
    /// <summary>
    /// Shared counter: empty serial reads and GGA sentences without a height both raise it, and an
    /// accepted GGA or a new serial connection sets it back to 0.
    /// </summary>
    private int m_NoNMEADaten = 0;
    private bool m_Lokalisierung = false;
    private bool m_LocTabu = false;
    private bool m_LocHöhe = false;
    /// <summary>
    /// Raised once per received chunk; Abfrage_senden sets it to 0 after sending and gives up once
    /// it reaches 10.
    /// </summary>
    private int m_NMEAHandler_update = 0;
    /// <summary>
    /// Static 10-second watchdog: each receive stops it and starts it again, so it only fires after
    /// 10 s with no data and then marks the link as lost.
    /// </summary>
    private static System.Timers.Timer m_tiNMEADaten = new System.Timers.Timer(10000);
    private byte[] m_Message = ASCIIEncoding.ASCII.GetBytes(string.Empty);
    /// <summary>
    /// Combined list for the sky plot, rebuilt from the four per-system lists when the last
    /// sentence of a GSV group arrives.
    /// </summary>
    private static List<Satellite> m_Satellite = new List<Satellite>();
    /// <summary>
    /// Per-system lists that collect satellites over the sentences of one GSV group.
    /// </summary>
    private List<Satellite> m_SatelliteInternGPS = new List<Satellite>();
    private List<Satellite> m_SatelliteInternGLONASS = new List<Satellite>();
    private List<Satellite> m_SatelliteInternGALILEO = new List<Satellite>();
    private List<Satellite> m_SatelliteInternSBAS = new List<Satellite>();
    /// <summary>
    /// True while the combined list is being rebuilt; SatelliteforSkyPlot waits on it.
    /// </summary>
    private Boolean m_SatekkiteIsChange = false;
    private string m_csLocTabu = "";
    /// <summary>
    /// Static settings object whose m_LesenOK, m_SchreibenOK and m_SchreibenFehler flags carry the
    /// answer from the receive handler to the thread waiting in a send method.
    /// </summary>
    private static RoverSettings m_RoverSettings = new RoverSettings();
    /// <summary>
    /// Replaced by a subclass when the receiver identifies itself; it supplies every command list
    /// and interprets $PASHR and $R replies.
    /// </summary>
    private static Rovertyp m_Rovertyp = new Rovertyp();
    /// <summary>
    /// Number of GGA sentences with a height since the last Close.
    /// </summary>
    private int m_GGA = 0;
    /// <summary>
    /// receiveNMEAHandler appends and parses serial data only when this is true; Close sets it back
    /// to false.
    /// </summary>
    private bool m_ConnectionChecked = false;
    /// <summary>
    /// These two flags choose the client Transmit writes to and the way Befehl_senden reconnects.
    /// </summary>
    private bool m_IsComVerbindung = false;
    private bool m_IsTcpVerbindung = false;
    private Boolean m_automaticZoneSelection = true;
    /// <summary>
    /// Last parsed GMP and GGA; both start as the test defaults, so a Hochwert of 0 means no local
    /// position yet.
    /// </summary>
    private GPGMP_Data m_LastGMP = nullGMP;
    private GPGGA_Data m_LastGGA = nullGGA;
    private Boolean m_TD_HeightDefining = false;
    #endregion

    #region "fields"
    /// <summary>
    /// serial / com port
    /// </summary>
    private static SerialClient RoverSerialClient;
    /// <summary>
    /// TCP connection by lan or wlan
    /// </summary>
    private AsyncTcpClient RoverTCPClient;
    /// <summary>
    /// needed, because the TCP connection throws async lock events => avoiding parallel access
    /// </summary>
    private static Mutex RoverTCPMutex;

    /// <summary>
    /// needed for parsing floationg point values - besides floating point values are processed as doubles here
    /// </summary>
    private static System.Globalization.CultureInfo EnglishCulture = new System.Globalization.CultureInfo("en-US");
    /// <summary>
    /// needed for parsing floationg point values - besides floating point values are processed as doubles here
    /// </summary>
    private static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;


    #endregion

    #region functions

    /// <summary>
    /// Each instance initialises the GlobalLocal transformation state before any connection is
    /// opened.
    /// </summary>
    public JaldaFen() 
    { 
      GlobalLocal.Init(); 
    }
    /// <summary>
    /// calls com port with 115200 baudrate.
    /// </summary>
    /// <param name="COMPort">COM1 COM2 COM3 USB0 ...</param>
    /// <returns>ture if serialclient is opened, otherwise false</returns>
    public bool ComPort(string COMPort)
    {
      // Default baud rate 115200.
      return ComPort(COMPort, 115200);
    }
    /// <summary>
    /// calls com port with default read timeout.
    /// </summary>
    /// <param name="COMPort">COM1 COM2 COM3 USB0 ...</param>
    /// <param name="BaudRate">Baudrate - 115200</param>
    /// <returns>ture if serialclient is opened, otherwise false</returns>
    public bool ComPort(string COMPort, Int32 BaudRate)
    {
      // Default read timeout 10000.
      return ComPort(COMPort, BaudRate, 10000);
    }
    public bool ComPort(string COMPort, Int32 BaudRate, Int32 ReadTimeOut)
    {
      // Default output rate Hz_02; every ComPort overload ends in the four-argument version.
      return ComPort(COMPort, BaudRate, ReadTimeOut, eRoverOutputRate.Hz_02);
    }
    /// <summary>
    /// calls com port with default 115200 baudrate.
    /// </summary>
    /// <param name="COMPort">COM1 COM2 COM3 USB0 ...</param>
    /// <param name="eRate">Rate of Output GGA Telegram</param>
    /// <returns>ture if serialclient is opened, otherwise false</returns>
    public bool ComPort(string COMPort, eRoverOutputRate eRate)
    {
      // 115200 baud and 10000 read timeout with the given rate.
      return ComPort(COMPort, 115200, 10000, eRate);
    }
    public bool ComPort(string COMPort, Int32 BaudRate, eRoverOutputRate eRate)
    {
      // Given baud rate with the 10000 read timeout.
      return ComPort(COMPort, BaudRate, 10000, eRate);
    }
    /// <summary>
    /// Opens the serial port, checks it, and only then wires the receive handler and watchdog and
    /// identifies the receiver. Returns Koordinaten.Verbindung, which is true only when the whole
    /// sequence got as far as starting the timer.
    /// </summary>
    public bool ComPort(string COMPort, Int32 BaudRate, Int32 ReadTimeOut, eRoverOutputRate eRate)
    {
      // Set before anything else so that Transmit, used by the connection check path and
      // DefRoverTyp, writes to the serial client.
      m_IsTcpVerbindung = false;
      m_IsComVerbindung = true;

      // Stays false until the port has opened and passed the check.
      Koordinaten.Verbindung = false;
      // Only the reference to an earlier client is dropped here before a new one is created on the
      // given port and baud rate.
      if (RoverSerialClient != null) 
        (RoverSerialClient) = null;
      
      RoverSerialClient = new SerialClient(COMPort, BaudRate);
      RoverSerialClient.ReadTimeOut = ReadTimeOut;
      // When the port does not open, nothing else is set up and false is returned at the end.
      if (!RoverSerialClient.OpenConn())
      {
        Koordinaten.Verbindung = false;
      }
      else
      {
        // Stored for the reconnect paths in Befehl_senden and receiveNMEAHandler.
        m_ComPort = COMPort;
        m_BaudRate = BaudRate;
        m_NoNMEADaten = 0;

        System.Threading.Thread.Sleep(500);

        //if its not equal test send, no fitting COM -Port was chosen
        if (!RoverSerialClient.CheckConnection())
        {
          // When the check fails, the GGA enable commands are still written to the port, then it
          // is closed and false is returned without the timer or handler attached.
          EnableGGA();

          Close();
          return false;
        }

        // Attached only after the check, so bytes received during the check never reach the NMEA
        // buffer.
        RoverSerialClient.OnReceiving += new EventHandler<DataStreamEventArgs>(receiveNMEAHandler);

        // From here on receiveNMEAHandler appends and parses incoming data.
        m_ConnectionChecked = true;
        
        // Each successful open adds one Elapsed subscription and Close removes one, so opens and
        // closes need to stay paired to avoid repeated Tick calls.
        m_tiNMEADaten.Elapsed += new System.Timers.ElapsedEventHandler(m_tiNMEADaten_Tick);
        m_tiNMEADaten.Enabled = true;
        
        m_tiNMEADaten.Start();
        // Must be true before DefRoverTyp, because Abfrage_senden stops waiting as soon as this
        // flag is false.
        Koordinaten.Verbindung = true;

        // Sends the identification query; the reply, handled in NMEA_Verarbeiten, replaces
        // m_Rovertyp and sets RoverSetting.Type.
        DefRoverTyp();

        // Only for a recognised receiver are the GGA output rate and the standard configuration
        // sent; with an unknown type the port stays open with the current receiver settings.
        if (roverSettings.RoverSetting.Type != eRoverType.Unbekannt && roverSettings.RoverSetting.Type != eRoverType.Unkown)
        {
          m_Rovertyp.DefGGARate(eRate);
          this.Def_Standard();
        }
      }
      return Koordinaten.Verbindung;
    }
    /// <summary>
    /// calls TCP_IP connection
    /// </summary>
    /// <param name="IPAdresse">IP Adresse for TCP Connection</param>
    /// <param name="IPPort">Port for TCP Connection</param>
    /// <returns>true if TCP_IP is connected, otherwise false</returns>
    public bool TCP_IP(string IPAdresse,
              int IPPort)
    {
      // Set even when the connection fails, so a later Transmit writes to the TCP client.
      m_IsTcpVerbindung = true;
      m_IsComVerbindung = false;

      Koordinaten.Verbindung = false;
      if (RoverTCPClient != null) (RoverTCPClient) = null;
      // IPAddress.Parse throws on text that is not an address, and this call is outside the try,
      // so the exception reaches the caller.
      RoverTCPClient = new AsyncTcpClient(IPAddress.Parse(IPAdresse), IPPort);
      RoverTCPClient.Connect();
      // Fixed 2 s wait before Connected is checked.
      Thread.Sleep(2000);
      try
      {
        if (RoverTCPClient.Connected)
        {
          m_IPAdresse = IPAdresse;
          m_IPPort = IPPort;
          // Clears text left from an earlier link so it is not parsed as part of the new stream.
          strEmpfang = string.Empty;

          // A named mutex, which the system shares across processes; TcpReadCallback holds it
          // while it appends and parses.
          RoverTCPMutex = new Mutex(false, "TCP-Connection"); //access for the socket needs to be mutex'ed
          // All received TCP data goes through TcpReadCallback.
          RoverTCPClient.ResultProcessDelegate += new ResultProcess_delegate(TcpReadCallback);

          m_tiNMEADaten.Elapsed += new System.Timers.ElapsedEventHandler(m_tiNMEADaten_Tick);
          m_tiNMEADaten.Enabled = true;
          m_tiNMEADaten.Start();
          Koordinaten.Verbindung = true;

          // Unlike the serial path, no output rate or standard configuration is sent after
          // identification here.
          DefRoverTyp();
        }
        else
        {
          try
          {
            // A failed connect closes the client, ignores errors from that, and waits 5 s before
            // returning false.
            RoverTCPClient.Close();
          }
          catch
          {
          }
          Thread.Sleep(5000);
          Koordinaten.Verbindung = false;
        }
      }
      catch
      {
      }

      return Koordinaten.Verbindung;
    }
    /// <summary>
    /// get the NMEA-Data from tcp-Stream
    /// </summary>
    /// <param name="data"></param>
    /// <param name="nrBytesRead"></param>
    /// <returns>true for NMEA-Data</returns>
    private bool TcpReadCallback(byte[] data, int nrBytesRead)
    {
      // Counts the chunk for the 10-chunk limit in Abfrage_senden.
      m_NMEAHandler_update++;
      // The watchdog is stopped during processing and only started again after bytes were
      // appended, so a zero-byte read leaves it stopped.
      m_tiNMEADaten.Stop();
      bool mutexBesetzt = false;
      try
      {
        // acquire mutex for socket
        mutexBesetzt = RoverTCPMutex.WaitOne();

        //check if n==0
        if (nrBytesRead == 0)
          return false;

        // Each byte becomes one character with the same code, 0 to 255, so the NMEA ASCII text
        // reaches strEmpfang unchanged.
        byte[] tmpBuf = new byte[nrBytesRead + 1];
        System.Array.Copy(data, tmpBuf, nrBytesRead);

        for (int i = 0; i < nrBytesRead; i++)
          strEmpfang += char.ConvertFromUtf32(tmpBuf[i]);
        // Restarted before parsing so the 10 s count runs from this chunk.
        m_tiNMEADaten.Start();

        // Parses every complete sentence now in the buffer; an incomplete tail stays for the next
        // chunk.
        NMEA_Verarbeiten();
      }
      catch
      {
      }
      finally
      {
        // Released only when WaitOne succeeded, so an early return or exception does not release a
        // mutex this thread does not own.
        if (mutexBesetzt)
        {
          RoverTCPMutex.ReleaseMutex();
          Thread.Sleep(5);
        }
      }
      // Also reached when parsing threw, because the exception is swallowed above.
      return true;
    }
    /// <summary>
    /// closes the serialclient connection
    /// </summary>
    public void Close()
    {
      //Timer stoppen
      m_tiNMEADaten.Stop();
      // Removes the Elapsed handler that ComPort or TCP_IP added.
      m_tiNMEADaten.Elapsed -= new System.Timers.ElapsedEventHandler(m_tiNMEADaten_Tick);

      //Client freigeben
      if (RoverSerialClient != null)
      {
        // Unsubscribed before closing so no further chunks reach the parser.
        RoverSerialClient.OnReceiving -= new EventHandler<DataStreamEventArgs>(receiveNMEAHandler);
        
        RoverSerialClient.CloseConn();
        (RoverSerialClient).Dispose();
        RoverSerialClient = null;
        // Empty-read count starts again with the next port.
        m_NoNMEADaten = 0;
        Koordinaten.Verbindung = false;        
      }
      if (RoverTCPClient != null)
      {
        try
        {
          // Errors while unsubscribing are ignored so the client is still closed.
          RoverTCPClient.ResultProcessDelegate -= new ResultProcess_delegate(TcpReadCallback);
        }
        catch
        {
        }
        if (RoverTCPClient != null)
        {
          RoverTCPClient.Close();
          (RoverTCPClient) = null;
          Koordinaten.Verbindung = false;
          
        }
      }

      // With the checked flag cleared, a reopened serial link only parses data after it has passed
      // its check again.
      m_GGA = 0;
      m_ConnectionChecked = false;
    }
    /// <summary>
    /// 
    /// Aktiviert die Punkteabfrage im Lokalisierungsmodus
    /// 
    /// </summary>
    /// <param name="locFile"></param>
    /// <param name="height"></param>
    /// <returns></returns>
    public bool LokalisierungsDatei(string LocDatei, double height)
    {
      // The file and height go to GlobalLocal.setMode; its result is returned unchanged.
      return GlobalLocal.setMode(LocDatei, height);
    }
    /// <summary>
    /// Def Rover
    /// </summary>
    /// <returns></returns>
    public bool DefRoverTyp()
    {
      // The commands are joined into one message and sent as a single query. The result is true
      // even when the query gets no answer, and false only when an exception is thrown.
      List<string> m_Befehl = m_Rovertyp.DefRoverTyp;

      try
      {
        string sBefehl = string.Empty;
        foreach (string strBefehl in m_Befehl)
        {
          sBefehl += strBefehl;
        }
        Abfrage_senden(sBefehl);

        return true;
      }
      catch { return false; }
    }
    public void Def_Standard()
    {
      // The joined commands are sent without waiting for a reply, and exceptions are ignored.
      List<string> m_Befehl = m_Rovertyp.DefStandard;
      try
      {
        string sBefehl = string.Empty;
        foreach (string strBefehl in m_Befehl)
        {
          sBefehl += strBefehl;
        }
        Befehl_senden_OhneAntwort(sBefehl);
      }
      catch
      {
      }
    }
    public bool EnableGGA()
    {
      // A fixed $PASHS command goes out first, then each enable command. Since
      // Befehl_senden_OhneAntwort returns true whenever it returns, false comes only from an
      // exception.
      List<string> m_Befehl = m_Rovertyp.EnableGGA();
      try
      {
        Befehl_senden_OhneAntwort("$PASHS,RDP,PAR,D,XDL,10,MAN\r\n");
        foreach (string strBefehl in m_Befehl)
        {
          if (!Befehl_senden_OhneAntwort(strBefehl)) return false;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }
    public bool GetRoverSetting()
    {
      // Queries are sent in order; the first one that gets no answer stops the loop and returns
      // false.
      List<string> m_Befehl = m_Rovertyp.GetRoverSetting;
      try
      {
        foreach (string strBefehl in m_Befehl)
        {
          if (!Abfrage_senden(strBefehl)) return false;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }
    public bool GetRoverKorrekturdatenPort()
    {
      // Same query pattern for the correction data port.
      List<string> m_Befehl = m_Rovertyp.GetRoverKorrekurdatenPort;
      try
      {
        foreach (string strBefehl in m_Befehl)
        {
          if (!Abfrage_senden(strBefehl)) return false;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }
    public bool GetRoverChannel()
    {
      // Same query pattern for the radio channel.
      List<string> m_Befehl = m_Rovertyp.GetRoverChannel;
      try
      {
        foreach (string strBefehl in m_Befehl)
        {
          if (!Abfrage_senden(strBefehl)) return false;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }
    /// <summary>
    /// gets RoverModemSetting
    /// </summary>
    /// <returns></returns>
    public bool GetRoverModemSetting()
    {
      // Same query pattern; SetModemToDienst uses it as its precondition.
      List<string> m_Befehl = m_Rovertyp.GetRoverModemSetting;
      try
      {
        foreach (string strBefehl in m_Befehl)
        {
          if (!Abfrage_senden(strBefehl)) return false;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }
    public bool GetRoverKorrekturdatenSetting()
    {
      // Same query pattern; SetModemToBasic uses it as its precondition.
      List<string> m_Befehl = m_Rovertyp.GetRoverKorrekturdatenSetting;
      try
      {
        foreach (string strBefehl in m_Befehl)
        {
          if (!Abfrage_senden(strBefehl)) return false;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }
    /// <summary>
    /// Modem Ausschalten
    /// </summary>
    /// <returns></returns>
    public bool SetModemToBasic()
    {
      // The correction data settings must be read first; only then are the commands sent, each one
      // waiting for an acknowledgement, and the first failure stops the sequence.
      if (GetRoverKorrekturdatenSetting())
      {
        List<string> m_Befehl = m_Rovertyp.SetModemToBasic();
        foreach (string strBefehl in m_Befehl)
        {
          if (!Befehl_senden(strBefehl)) return false;
        }
        return true;
      }
      else
        return false;
    }
    public bool SetRoverChannel(int ChannelNo, eRadioProtocol Protocol, eRadioBaudRate BaudRate)
    {
      // The command list is built from the channel, protocol and baud rate and sent without a
      // preceding query; the first command that is not acknowledged stops the loop.
      List<string> m_Befehl = m_Rovertyp.SetRoverChannel(ChannelNo, Protocol, BaudRate);
      foreach (string strBefehl in m_Befehl)
      {
        if (!Befehl_senden(strBefehl)) return false;
      }
      return true;
    }
    /// <summary>
    /// Modem EIn schalten
    /// </summary>
    /// <returns></returns>
    public bool SetModemToDienst(string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
    {
      // The modem settings are read first; the connection parameters go to the rover type, which
      // builds the commands.
      if (GetRoverModemSetting())
      {
        List<string> m_Befehl = m_Rovertyp.SetModemToDienst(PIN, APN, IP, Port, LGN, PWD, MTP);
        foreach (string strBefehl in m_Befehl)
        {
          if (!Befehl_senden(strBefehl)) return false;
        }
        return true;
      }
      else
        return false;
    }
    public bool SetModemToPad()
    {
        // Uses the general rover settings query as its precondition.
        if (GetRoverSetting())
        {
            List<string> m_Befehl = m_Rovertyp.SetModemToPad();
            foreach (string strBefehl in m_Befehl)
            {
                if (!Befehl_senden(strBefehl)) return false;
            }
            return true;
        }
        else return false;
    }
    public bool SetEBMCalibration()
    {
      // The first command that is not acknowledged, for example an EBM switch-on the receiver
      // rejects, returns false.
      List<string> m_Befehl = m_Rovertyp.SetEBMCalibration();
      foreach (string strBefehl in m_Befehl)
      {
        if (!Befehl_senden(strBefehl)) return false;
      }
      return true;
    }
    /// <summary>
    /// Sends one command and waits for its acknowledgement; false when not connected, when no
    /// acknowledgement comes, or when the receiver flags an error.
    /// </summary>
    private bool Befehl_senden(string Befehl)
    {
      if (Koordinaten.Verbindung == true)
      {
        // Exactly "$PASHQ,MDM" is treated as a modem poll: it is re-sent every 2 s until
        // Modem_Power reads ONLINE, ON or INIT, with no limit on tries and no acknowledgement
        // wait.
        if (Befehl == "$PASHQ,MDM")
        {
          while (roverSettings.RoverSetting.Modem_Power != "ONLINE" && roverSettings.RoverSetting.Modem_Power != "ON" && roverSettings.RoverSetting.Modem_Power != "INIT")
          {
            Abfrage_senden(Befehl + "\r\n");
            System.Threading.Thread.Sleep(2000);
          }
        }
        else
        {
          // The write flags are cleared before sending so that only a reply to this command can
          // end the wait.
          m_Message = ASCIIEncoding.ASCII.GetBytes(Befehl);
          m_RoverSettings.RoverSetting.m_SchreibenOK = false;
          m_RoverSettings.RoverSetting.m_SchreibenFehler = false;

          this.Transmit(m_Message);

          // Waits for m_SchreibenOK, set by the receiver type or by an "Invalid command!" reply,
          // at most 10 s (200 x 50 ms); no reply counts as an error.
          int iWarten = 0;
          while (!m_RoverSettings.RoverSetting.m_SchreibenOK && iWarten < 200)
          {
            System.Threading.Thread.Sleep(50);
            iWarten++;
          }
          // A rejected or unanswered EBM switch-on command marks the receiver as having no EBM.
          if (!m_RoverSettings.RoverSetting.m_SchreibenOK || m_RoverSettings.RoverSetting.m_SchreibenFehler)
          {
            if (Befehl.Contains("$PASHS,NME,EBM,C,ON,"))
              m_RoverSettings.RoverSetting.HasEBM = false;

            return false;
          }
        }

        // Reached only after an acknowledgement, so HasEBM becomes true only when the receiver
        // accepted the EBM switch-on.
        if (Befehl.Contains("$PASHS,NME,EBM,C,ON,"))
          m_RoverSettings.RoverSetting.HasEBM = true;


        // An INI command restarts the receiver: the link is closed, the method waits 100 s, then
        // reopens it the way it was opened (COM port or TCP) until it stands again.
        if (Befehl.Contains("$PASHS,INI,"))
        {
          this.Close();
          System.Threading.Thread.Sleep(100000);
          // For a serial link, ComPort's result is not used; the loop ends once receiveNMEAHandler
          // sets m_Verbindung on the first non-empty read.
          m_Verbindung = false;
          while (!m_Verbindung)
          {
            if (m_IsTcpVerbindung)
            {
              m_Verbindung = TCP_IP(m_IPAdresse, m_IPPort);
            }
            else
            {
              // Reopens with the default read timeout and output rate.
              ComPort(m_ComPort, m_BaudRate);
            }
            System.Threading.Thread.Sleep(1000);
          }
        }
        return true;
      }
      else
      {
        return false;
      }

    }
    private bool Befehl_senden_OhneAntwort(string Befehl)
    {
      // Flags are cleared so a later wait is not ended by an older reply; the connection state is
      // not checked, and an exception from Transmit goes to the caller.
      m_Message = ASCIIEncoding.ASCII.GetBytes(Befehl);
      m_RoverSettings.RoverSetting.m_SchreibenOK = false;
      m_RoverSettings.RoverSetting.m_SchreibenFehler = false;
      this.Transmit(m_Message);
      
      return true;
    }
    private bool Abfrage_senden(string Befehl)
    {
      // Cleared before sending so only a new reply can end the wait.
      m_RoverSettings.RoverSetting.m_LesenOK = false;
      // With no client at all, nothing is sent.
      if (RoverSerialClient == null && RoverTCPClient == null)
        return false;

      try
      {
        m_Message = ASCIIEncoding.ASCII.GetBytes(Befehl);
        this.Transmit(m_Message);
        // The wait ends when a reply sets m_LesenOK, when 10 chunks have arrived without one, or
        // when the connection flag drops; the 10 s watchdog clears that flag when no data comes,
        // so the loop cannot wait for ever on a silent link.
        m_NMEAHandler_update = 0;


        while (!m_RoverSettings.RoverSetting.m_LesenOK && m_NMEAHandler_update < 10 && Koordinaten.Verbindung == true)
        {
          System.Threading.Thread.Sleep(50);
        }
      }
      catch { return false; }
      // Example: the reply arrives in the third chunk, the counter stands at 3 and the link is up,
      // so the result is true; ten chunks without a reply give false.
      if (m_NMEAHandler_update < 10 && Koordinaten.Verbindung == true) return true; else return false;
    }
    /// <summary>
    /// Transmit teß
    /// </summary>
    /// <param name="m_Message"></param>
    private void Transmit(byte[] m_Message)
    {
      // ComPort and TCP_IP each set exactly one of the two flags, so only one client is written
      // to.
      if (m_IsComVerbindung) RoverSerialClient.Transmit(m_Message);
      if (m_IsTcpVerbindung) RoverTCPClient.Write(m_Message);
    }
    /// <summary>
    /// Splits a GGA sentence on commas and reads fields by position, each numeric field in its own
    /// try. Example: "$GPGGA,134658.00,5106.9792,N,11402.3003,E,2,09,1.0,1048.47,M,-16.27,M,,0000"
    /// gives 13:46:58, 5106.9792, 11402.3003, DGPS, 9 satellites, HDOP 1.0, altitude 1048.47,
    /// separation -16.27, correctionAge NaN and base "0000". A failure in the time, type or base
    /// field jumps to the outer catch and returns the struct as filled so far.
    /// </summary>
    public static GPGGA_Data ParseGGA(string str)
    {
      //maximum nmea length is 80 + 2
      System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;

      string[] parts = str.Split(',');
      var gpggaData = new GPGGA_Data();
      try
      {
        try
        {
          //HHmmss + Nachkommastellen der Sekunden, das besten brute force
          gpggaData.Dt = System.DateTime.ParseExact(parts[1], "HHmmss.ff", culture);
        }
        catch (Exception)
        {
          // Second try with three decimals; if this also fails, no later field is read and they
          // all stay 0.
          gpggaData.Dt = System.DateTime.ParseExact(parts[1], "HHmmss.fff", culture);
        }
        try
        {
          // Parsed with the invariant culture so the decimal point is read the same on any
          // machine.
          gpggaData.Latitude = double.Parse(parts[2], culture);
          // South and west count negative, as in ddmm.mmmm with a sign.
          if (parts[3] == "S")
          {
            gpggaData.Latitude = -gpggaData.Latitude;
          }
        }
        catch
        {
          gpggaData.Latitude = double.NaN;
        }
        try
        {
          gpggaData.Longitude = double.Parse(parts[4], culture);
          if (parts[5] == "W")
          {
            gpggaData.Longitude = -gpggaData.Longitude;
          }
        }
        catch
        {
          gpggaData.Longitude = double.NaN;
        }
        // A non-numeric or empty type field throws to the outer catch, so satellites, HDOP,
        // altitude and the rest stay 0 rather than NaN.
        gpggaData.PositionType = (eLösung)(System.Enum.Parse(typeof(JaldaFen.eLösung), parts[6]));
        try
        {
          gpggaData.SatelliteCount = int.Parse(parts[7]);
        }
        catch
        {
          gpggaData.SatelliteCount = 0;
        }
        try
        {
          gpggaData.HDOP = double.Parse(parts[8], culture);
        }
        catch
        {
          gpggaData.HDOP = double.NaN;
        }
        try
        {
          gpggaData.Altitude = double.Parse(parts[9], culture);
        }
        catch
        {
          gpggaData.Altitude = double.NaN;
        }
        try
        {
          // Field 13 is the correction age; an empty field gives NaN.
          gpggaData.correctionAge = double.Parse(parts[13], culture);
        }
        catch
        {
          gpggaData.correctionAge = double.NaN;
        }
        try
        {
          // Field 11; a failure here is logged and set to 0, unlike the other numbers, which
          // become NaN.
          gpggaData.GeoidalSeparation = double.Parse(parts[11], culture);
        }
        catch (Exception e)
        {
          Logger.writeToLogFile("*** exception parsing GPGGA string : " + str + 
                        "excCode: " + e.Message + " !! ***\r\nsetting GeoidalSeparation to zero ...");

          gpggaData.GeoidalSeparation = 0;
        }

        // A sentence with fewer than 15 fields throws here, after all other fields are already
        // set.
        String[] baseAndChecksum = parts[14].Split('*');
        gpggaData.BaseStationId = baseAndChecksum[0];

      }
      catch (Exception e)
      {
        Logger.writeToLogFile("*** exception parsing GPGGA string : " + str +
                        "excCode: " + e.Message + " !! ***\r\nsetting GeoidalSeparation to zero ...");
      }
      // Callers test Altitude for 0 or NaN to decide whether the sentence holds a position.
      return gpggaData;
    }
    /// <summary>
    /// Serial receive callback: counts the chunk, watches for empty reads and feeds non-empty data
    /// to the parser.
    /// </summary>
    private void receiveNMEAHandler(object sender, DataStreamEventArgs e)
    {
      // Counts the chunk for the 10-chunk limit in Abfrage_senden.
      m_NMEAHandler_update++;
      // For an empty read the watchdog is not started again here.
      m_tiNMEADaten.Stop();

      if (e.Response.Length == 0)
      {
        // The counter is shared with the GGA height check and is set back to 0 by the next GGA
        // with a height.
        m_NoNMEADaten++;
        // More than 20 empty reads in a row close and reopen the port at its baud rate.
        if (m_NoNMEADaten > 20)
        {
          Close();
          // Reopens at the stored port and baud rate with the default timeout and output rate.
          ComPort(m_ComPort, m_BaudRate);
        }
      }
      else
      {
        // Any non-empty read ends the reconnect loop that follows an INI command.
        m_Verbindung = true;
        if (m_ConnectionChecked)
        {
          // Each byte becomes one character with the same code, so the ASCII sentences reach the
          // buffer unchanged.
          for (int i = 0; i < e.Response.Length; i++)
            strEmpfang += char.ConvertFromUtf32(e.Response[i]);

          NMEA_Verarbeiten();
          // Restarted after parsing, so the next 10 s count starts once this chunk is handled.
          m_tiNMEADaten.Start();
        }
      }
    }

    //Rover Socket Communication
    /// <summary>
    /// parse NMEA
    /// </summary>
    /// <remarks></remarks>
    private void NMEA_Verarbeiten()
    {
      // Every call marks the link alive, which undoes a watchdog timeout as soon as data arrives
      // again.
      Koordinaten.Verbindung = true;
      //NMEA Handling
      try
      {
        // A sentence is handled only when another "$" follows it, so a sentence still arriving
        // stays in the buffer; the "*3D" test at index 10 lets a lone ten-character
        // "$PASHR,ACK*3D" through. The & and | operators here evaluate both sides.
        while (strEmpfang.IndexOf("$") != -1 & (strEmpfang.IndexOf("$", strEmpfang.IndexOf("$") + 1) != -1 | strEmpfang.IndexOf("*3D") == 10))
        {
          try
          {
            // Drops anything before the first "$".
            strEmpfang = strEmpfang.Substring(strEmpfang.IndexOf("$"));
            // Takes the text up to one character before the next "$", which drops the "\n" of a
            // "\r\n" line end; with no second "$" the length is negative, Substring throws and the
            // catch path runs.
            strDaten = strEmpfang.Substring(0, strEmpfang.IndexOf("$", 1) - 1);
          }
          catch
          {
            try
            {
              // Without a following "$", the sentence ends at "*3D"; an ACK or EBM reply then
              // empties the buffer, and if there is no "*3D" either, the buffer is discarded.
              strDaten = strEmpfang.Substring(0, strEmpfang.IndexOf("*3D", 1));
              if (strDaten == "$PASHR,ACK") strEmpfang = string.Empty;
              if (strDaten.StartsWith("$PASHR,EBM")) strEmpfang = string.Empty;
            }
            catch
            {
              strEmpfang = string.Empty;
            }
          }
          // Moves the buffer to the next sentence, so the loop handles the sentences one by one.
          if (strEmpfang.IndexOf("$", strEmpfang.IndexOf("$") + 1) != -1) strEmpfang = strEmpfang.Substring(strEmpfang.IndexOf("$", 1));

          if (strDaten.Contains("*"))
          {
            // Cuts from the last "*", which removes the checksum and any "\r" after it.
            strDaten = strDaten.Substring(0, strDaten.LastIndexOf("*"));
          }

          // Every sentence is logged, whatever its type.
          Logger.writeToLogFile(strDaten);



          if (strDaten.StartsWith("$GPGGA")) //"$GPGGA,134658.00,5106.9792,N,11402.3003,E,2,09,1.0,1048.47,M,-16.27,M,,0000*64";
          {
            m_NMEAGGA = strDaten;

            m_LastGGA = ParseGGA(strDaten);

            // An altitude of exactly 0 or an empty one (NaN) is treated as no data; after more
            // than 10 such GGA sentences in a row the position, accuracy and satellite list are
            // reset.
            if (m_LastGGA.Altitude == 0 || double.IsNaN(m_LastGGA.Altitude))
            {
              this.m_NoNMEADaten++;
              // The clearing starts at the eleventh GGA in a row without a height; in tachymeter
              // mode X, Y and Z are kept because GMP supplies them.
              if (m_NoNMEADaten > 10)
              {
                if (GlobalLocal.LocMode != OBMENO_LocTabu.eLocMode.Tachymeter)
                {
                  m_Koordinaten.Koordinaten.X = 0;
                  m_Koordinaten.Koordinaten.Y = 0;
                  m_Koordinaten.Koordinaten.Z = 0;
                }
                m_Koordinaten.Satelliten = 0;
                m_Koordinaten.Genauigkeit_H = 0;
                m_Koordinaten.Genauigkeit_V = 0;
                m_Koordinaten.Loesung = eLösung.No_Position;
                m_Koordinaten.AgeOfDifferentialGPSdata = 99.9;
                m_Satellite.Clear();

              }
            }
            else
            {
              // A GGA with a height ends any run of missing data.
              m_NoNMEADaten = 0;

              m_GGA++;

              dblLatitude = m_LastGGA.Latitude;
              dblLongitude = m_LastGGA.Longitude;
              dblAltitude = m_LastGGA.Altitude;
              dblGeoidKorrektur = m_LastGGA.GeoidalSeparation;

              // Adding the geoid separation to the altitude of the GGA sentence gives the
              // ellipsoidal height that the transformation receives.
              dblAltitude += dblGeoidKorrektur;

              // Replaced further down by the GGA time of the same sentence.
              m_Koordinaten.UTCTime = System.DateTime.Now;

              if (GlobalLocal.LocMode != OBMENO_LocTabu.eLocMode.Tachymeter)
              {
                aldenor.GEO.Point3D p = new aldenor.GEO.Point3D(dblLatitude, dblLongitude, dblAltitude);
                //Degree-Minute/Decimal DegreeFormat
                double dblGradeL = Math.Truncate(dblLatitude / 100);                                    //Grade
                // Converts ddmm.mmmm to decimal degrees: truncating value/100 gives degrees, and
                // the rest of value/100 is minutes/100, so multiplying by 5/3 gives minutes/60.
                // Example: 5106.9792 gives 51 and 0.069792 × 5/3 = 0.11632, so 51.11632°.
                double dblGradeB = Math.Truncate(dblLongitude / 100);                                   //Grade
                double dblMinutsL = ((dblLatitude / 100) - dblGradeL) * 5 / 3;                          //Minutes
                double dblMinutsB = ((dblLongitude / 100) - dblGradeB) * 5 / 3;                         //Minutes
                double dblDecimalDegreeL = dblGradeL + dblMinutsL;                                      //
                double dblDecimalDegreeB = dblGradeB + dblMinutsB;                                      //

                if (AutomaticZoneSelection)
                {
                  // Automatic zone choice uses the decimal degrees and also stores the zone in
                  // GlobalLocal, so the transformation below already uses it.
                  ZoneDetermined = Transformations.KarneyVeness.GetZoneKV(dblDecimalDegreeL, dblDecimalDegreeB);
                  GlobalLocal.SetZone(ZoneDetermined);
                }

                // Transforms latitude, longitude and ellipsoidal height into the active local or
                // grid system.
                p = GlobalLocal.Transform(new aldenor.GEO.Point3D(dblDecimalDegreeL, dblDecimalDegreeB, dblAltitude));

                m_Koordinaten.Koordinaten.X = p.X;
                m_Koordinaten.Koordinaten.Y = p.Y;
                m_Koordinaten.Koordinaten.Z = p.Z;

                // With ShowZone set, the zone number is put in front of X: zone 32 adds 32000000.
                if ((GlobalLocal.m_table != null) && (GlobalLocal.m_table.ShowZone))
                  m_Koordinaten.Koordinaten.X += GlobalLocal.m_table.Zone * 1000000;

                // Fills the WGS84 fields from the raw GGA values, converted to decimal degrees,
                // with height as altitude plus separation.
                aldenor.GEO.Point3D W = WGS84_Umrechung(m_LastGGA.Latitude, m_LastGGA.Longitude, m_LastGGA.Altitude, m_LastGGA.GeoidalSeparation);
                m_Koordinaten.Koordinaten.WGS84_L = W.X;
                m_Koordinaten.Koordinaten.WGS84_B = W.Y;
                m_Koordinaten.Koordinaten.WGS84_H =W.Z;

              }
              else
              {
                // In tachymeter mode the position comes from the last LOC GMP sentence instead of
                // a transformation.
                GPGMP_Data lastGMP = m_LastGMP;
                // A Hochwert of 0 means no usable GMP yet, and the coordinates are then set to the
                // zero defaults.
                if (lastGMP.Hochwert != nullGMP.Hochwert)
                {
                  m_Koordinaten.Koordinaten.Y = lastGMP.Hochwert;
                  m_Koordinaten.Koordinaten.X = lastGMP.Rechtswert;
                  // The GMP height is used only when height definition is off and the TD table has
                  // no vertical translation; otherwise it is GGA altitude plus separation minus
                  // that translation.
                  if (!TD_HeightDefining && GlobalLocal.TransformationTableTD.Vtranslation == 0)
                    m_Koordinaten.Koordinaten.Z = lastGMP.Altitude;
                  else
                    m_Koordinaten.Koordinaten.Z = m_LastGGA.Altitude + m_LastGGA.GeoidalSeparation - GlobalLocal.TransformationTableTD.Vtranslation;
                }
                else
                {
                  m_Koordinaten.Koordinaten.Y = nullGMP.Hochwert;
                  m_Koordinaten.Koordinaten.X = nullGMP.Rechtswert;
                  m_Koordinaten.Koordinaten.Z = nullGMP.Altitude;
                }
              }
              // These common fields are set in both modes, and UTCTime now holds the GGA time
              // instead of the local clock.
              m_Koordinaten.Verbindung = true;
              m_Koordinaten.Loesung = m_LastGGA.PositionType;
              m_Koordinaten.Satelliten = m_LastGGA.SatelliteCount;
              m_Koordinaten.UTCTime = m_LastGGA.Dt;
              m_Koordinaten.AgeOfDifferentialGPSdata = m_LastGGA.correctionAge;
            }
          }

          //GSA
          if (strDaten.StartsWith("$GPGSA") || strDaten.StartsWith("$GLGSA") || strDaten.StartsWith("$GNGSA"))//GPGSA,A,3,01,02,03,04,13,14,16,19,24,31,177,178,180,,1.2,0.6,0.9,*3c
          {
            try
            {
              string[] parts = strDaten.Split(',');
              // Shorter GSA sentences leave PDOP unchanged.
              if (parts.Length > 7)
              {
                double dblPDOP;
                // The value third from the end is taken as PDOP, read with the invariant culture
                // whatever the machine's culture is.
                double.TryParse(parts[parts.Length - 3], NumberStyles.Float, cultInfo, out dblPDOP);
                // A field that does not parse sets PDOP to 0, because TryParse gives 0 on failure.
                m_Koordinaten.PDOP = dblPDOP;
              }
            }
            catch
            { }
          }
          //GST
          if (strDaten.StartsWith("$GPGST") || strDaten.StartsWith("$GLGST") || strDaten.StartsWith("$GNGST"))//GPGST,083521.00,1.4,0.6,0.4,125.8,0.3,0.3,1.2*53
          {
            // Standardabweichungen (50%-Gewinn/Verlust-Bereich) der Ausgleichung

            string[] parts = strDaten.Split(',');
            // Only GST sentences with exactly 9 fields are used; fields 6, 7 and 8 are the
            // latitude, longitude and height standard deviations.
            if (parts.Length == 9)
            {
              double dblBreiteSD;
              double.TryParse(parts[6], NumberStyles.Float, cultInfo, out dblBreiteSD);
              double dblLaengeSD;
              double.TryParse(parts[7], NumberStyles.Float, cultInfo, out dblLaengeSD);
              double dblHoeheSD;
              if (parts[8].Contains("*"))
                double.TryParse(parts[8].Substring(0, parts[8].LastIndexOf("*")), NumberStyles.Float, cultInfo, out dblHoeheSD);
              else
                try
                {
                  double.TryParse(parts[8], NumberStyles.Float, cultInfo, out dblHoeheSD);
                }
                catch
                {
                  dblHoeheSD = 99.9;
                }

              // Horizontal accuracy is the root of the summed squares of the latitude and
              // longitude deviations. Example: "…,0.3,0.3,1.2" gives √0.18 ≈ 0.424 horizontally
              // and 1.2 vertically.
              m_Koordinaten.Genauigkeit_H = Math.Sqrt(Math.Pow(dblBreiteSD, 2) + Math.Pow(dblLaengeSD, 2));
              m_Koordinaten.Genauigkeit_V = dblHoeheSD;

              // The point is out of limit when either accuracy is 0.025 or more, either is exactly
              // 0, or the last GGA solution is not RTK_Fixed; the example above is out of limit.
              if ((m_Koordinaten.Genauigkeit_H >= 0.025 || m_Koordinaten.Genauigkeit_V >= 0.025 || m_Koordinaten.Genauigkeit_H == 0 || m_Koordinaten.Genauigkeit_V == 0) || m_Koordinaten.Loesung != eLösung.RTK_Fixed)
              {
                m_Koordinaten.OutLimit = true;
              }
              else
              {
                m_Koordinaten.OutLimit = false; ;
              }
            }
          }
          //GMP LOCABO Message
          if (strDaten.StartsWith("$GPGMP") || strDaten.StartsWith("$GLGMP") || strDaten.StartsWith("$GNGMP"))
          {
            string[] parts = strDaten.Split(',');
            /*
			  GMP     Receiver position and local grid projection coordinates 200
				LogHeader
			1	dt                              2	UTC time of position (hhmmss.ss)
			2	map projection used 	            3	State plane or UTM map projection used
			3	map zone                          4	State plane or UTM map zone
			4	locX	                            5	Local grid X
			5	locY	                           6	Local grid Y
			6	MODE 	                            7	Mode indicator, autonomous or WAAS/DGPS computed solution
			7	NSV 	                            8	Number of satellites vehicles used
			8	HDOP                              9	Horizontal dilution of precision
				HEIGHT 	                          10	Height relative to vertical datum defined in associated GRF file
				SEP 	                        11	Separation model value at this location // http://www.javad.com/jgnss/manuals/SBF-docu-13.2.1/ 
			9	AGE 	                            12	Age of GPS corrections, 99.9 if not applicable
				DIFF_REF_ID*CKSUM                    With the following latest bitfield: 0000*CK, DIFF_REF_WIS_FULL_MSG
			10	*CKSUM 
			*/
            try
            {
              // Only GMP sentences with the LOC projection are read; others leave the last GMP
              // unchanged.
              if (parts[2] == "LOC")
              {
			    // Starts from a blank struct so that fields missing in this sentence are 0 rather
			    // than old values.
			    m_LastGMP = new GPGMP_Data(); // set to null

                // Same two time formats as ParseGGA; if both fail, the outer catch logs and the
                // remaining fields stay 0.
                try { m_LastGMP.Dt = System.DateTime.ParseExact(parts[1], "HHmmss.ff", cultInfo); }
                catch { m_LastGMP.Dt = System.DateTime.ParseExact(parts[1], "HHmmss.fff", cultInfo); }
                m_LastGMP.MapProjId = parts[2];
                m_LastGMP.MapZone = parts[3];
                // A field that fails to parse gives 0, and a Hochwert of 0 is then treated as no
                // local position.
                try { m_LastGMP.Hochwert = double.Parse(parts[4], cultInfo); }
                catch { m_LastGMP.Hochwert = 0.0; }
                try { m_LastGMP.Rechtswert = double.Parse(parts[5], cultInfo); }
                catch { m_LastGMP.Rechtswert = 0.0; }
                m_LastGMP.ModeIndicator = parts[6];
                try { m_LastGMP.NrOfSatellites = int.Parse(parts[7]); }
                catch { m_LastGMP.NrOfSatellites = 0; }
                try { m_LastGMP.HDOP = double.Parse(parts[8], cultInfo); }
                catch { m_LastGMP.HDOP = 0.0; }
                try { m_LastGMP.Altitude = double.Parse(parts[9], cultInfo); }
                catch { m_LastGMP.Altitude = 0.0; }
                try { m_LastGMP.GeoidalSeparation = double.Parse(parts[10], cultInfo); }
                catch { m_LastGMP.GeoidalSeparation = 0.0; }
				// Field 11 is the correction age; field 10, the separation, is read just above.
				try { m_LastGMP.AgeOfDifferentialData = double.Parse(parts[11], cultInfo); }
                catch { m_LastGMP.AgeOfDifferentialData = 0.0; }
              }
            }
            catch (System.Exception ex)
            {
              string msg = ex.Message;
              Logger.writeToLogFile("*** exception parsing GPGMP string : " + msg + 
                            "excCode: " + msg + " !! ***");
            }

            // In tachymeter mode the coordinates are updated straight from each GMP with the same
            // height rule as the GGA branch, without waiting for the next GGA.
            if (GlobalLocal.LocMode == eLocMode.Tachymeter)
            {
                aldenor.GEO.Point3D p;
			    if (m_LastGMP.Hochwert != nullGMP.Hochwert)
			    {
                    if (!TD_HeightDefining && GlobalLocal.TransformationTableTD.Vtranslation == 0)
                        p = new aldenor.GEO.Point3D(m_LastGMP.Rechtswert, m_LastGMP.Hochwert, m_LastGMP.Altitude);
                    else
				        p = new aldenor.GEO.Point3D(m_LastGMP.Rechtswert, m_LastGMP.Hochwert, 
					m_LastGGA.Altitude + m_LastGGA.GeoidalSeparation - GlobalLocal.TransformationTableTD.Vtranslation);
                }
			    else {
				    p = new aldenor.GEO.Point3D(nullGMP.Rechtswert,nullGMP.Hochwert, nullGMP.Altitude);
			    }
				m_Koordinaten.Koordinaten.X = p.X;
				m_Koordinaten.Koordinaten.Y = p.Y;
				m_Koordinaten.Koordinaten.Z = p.Z;
            }
          }

          //GSV
          if (strDaten.StartsWith("$GPGSV") || strDaten.StartsWith("$GLGSV") || strDaten.StartsWith("$GNGSV") || strDaten.StartsWith("$GAGSV"))
          {
            // m_NoNMEADaten also counts empty serial reads and GGA sentences without height, so
            // from the tenth such event in a row every GSV sentence is skipped.
            if (m_NoNMEADaten < 10) //da sonst die Liste von Satelliten gelöscht wird sobald 2 NMEA Daten ausfallen
            {
              string[] parts = strDaten.Split(',');

              // Field 2 is the sentence number within the group; the first sentence clears the
              // list of its system, and only the GP, GL and GA lists are cleared here.
              if (parts[2] == "1")
              {
                switch (parts[0])
                {
                  case "$GPGSV":
                    m_SatelliteInternGPS.Clear();
                    break;
                  case "$GLGSV":
                    m_SatelliteInternGLONASS.Clear();
                    break;
                  case "$GAGSV":
                    m_SatelliteInternGALILEO.Clear();
                    break;
                }
              }

              // Each satellite takes four fields after the four leading ones. Example: 20 fields
              // give (20 − 4) / 4 = 4 satellites, read from fields 4–7, 8–11, 12–15 and 16–19; 7
              // fields give none.
              if (parts.Length >= 7)
              {
                for (int j = 1; j <= (int)((parts.Length - 1 - 3) / 4); j++)
                {
                  int mSatelliteID = 0;
                  double mElevation = 0;
                  double mAzimuth = 0;
                  int mdB = 0;

                  Satellite mSat = new Satellite();

                  // A field that fails to parse leaves 0; the doubles are parsed with the
                  // machine's current culture.
                  int.TryParse(parts[4 * j + 0], out mSatelliteID);
                  double.TryParse(parts[4 * j + 1], out mElevation);
                  double.TryParse(parts[4 * j + 2], out mAzimuth);
                  int.TryParse(parts[4 * j + 3], out mdB);

                  switch (parts[0])
                  {
                    case "$GPGSV":
                      mSat.SatTyp = eSatelliteTyp.GPS;
                      mSatelliteID = mSatelliteID;
                      break;
                    case "$GLGSV":
                      mSat.SatTyp = eSatelliteTyp.GLONASS;
                      // The shifted ID is what Name holds and what the duplicate check compares.
                      mSatelliteID = mSatelliteID - 64;
                      break;
                    case "$GAGSV":
                      mSat.SatTyp = eSatelliteTyp.GALILEO;
                      mSatelliteID = mSatelliteID - 33;
                      break;
                  }

                  mSat.Name = mSatelliteID;
                  mSat.Elevation = mElevation;
                  mSat.Azimuth = mAzimuth;
                  mSat.dB = mdB;

                  switch (mSat.SatTyp)
                  {
                    case eSatelliteTyp.GPS:
                      // If the list already holds a satellite equal to this one, the entry named
                      // by ToRemove is removed before a fresh clone is added.
                      if (m_SatelliteInternGPS.Contains(mSat))
                      {
                        m_SatelliteInternGPS.Remove(mSat.ToRemove);
                      }
                      m_SatelliteInternGPS.Add(mSat.Clone());
                      break;
                    case eSatelliteTyp.GLONASS:
                      if (m_SatelliteInternGLONASS.Contains(mSat))
                      {
                        m_SatelliteInternGLONASS.Remove(mSat.ToRemove);
                      }
                      m_SatelliteInternGLONASS.Add(mSat.Clone());
                      break;
                    case eSatelliteTyp.GALILEO:
                      if (m_SatelliteInternGALILEO.Contains(mSat))
                      {
                        m_SatelliteInternGALILEO.Remove(mSat.ToRemove);
                      }
                      m_SatelliteInternGALILEO.Add(mSat.Clone());
                      break;
                    case eSatelliteTyp.SBAS:
                      if (m_SatelliteInternSBAS.Contains(mSat))
                      {
                        m_SatelliteInternSBAS.Remove(mSat.ToRemove);
                      }
                      m_SatelliteInternSBAS.Add(mSat.Clone());
                      break;
                  }
                  mSat = null;

                  // When the sentence number equals the total, the combined list is rebuilt from
                  // all four system lists; this runs inside the loop, so it repeats for each
                  // satellite of that last sentence.
                  if (parts[1] == parts[2])
                  {
                    m_SatekkiteIsChange = true;
                    m_Satellite.Clear();
                    foreach (Satellite mSat2 in m_SatelliteInternGPS)
                    {
                      m_Satellite.Add(mSat2.Clone());
                    }
                    foreach (Satellite mSat2 in m_SatelliteInternGLONASS)
                    {
                      m_Satellite.Add(mSat2.Clone());
                    }
                    foreach (Satellite mSat2 in m_SatelliteInternGALILEO)
                    {
                      m_Satellite.Add(mSat2.Clone());
                    }
                    foreach (Satellite mSat2 in m_SatelliteInternSBAS)
                    {
                      m_Satellite.Add(mSat2.Clone());
                    }
                    m_SatekkiteIsChange = false;
                  }
                }
              }
            }
          }

          #region "Rover-Geräte Vefügbarkeit"
          //Get Rover-Type
          if (strDaten.StartsWith("$PASHR"))
          {
            try
            {
              // The checksum is cut from the last field, since some replies still carry one here.
              string[] mstrParts = strDaten.Split(',');
              //Steht Sternchen, Checksumme an ende wegschneiden (bei EBM Befehlssatz falsch vorhanden.
              if (mstrParts[mstrParts.Length - 1].Contains("*"))
              {
                mstrParts[mstrParts.Length - 1] =
                  mstrParts[mstrParts.Length - 1].Substring(0, mstrParts[mstrParts.Length - 1].LastIndexOf("*"));
              }
              if (mstrParts.Length > 2)
              {
                // A RID reply with more than 7 fields identifies the receiver: field 2 selects the
                // model, and setting m_LesenOK ends the wait in Abfrage_senden.
                if (mstrParts[1] == "RID")
                {
                  if (mstrParts.Length > 7)
                  {
                    switch (mstrParts[2])
                    {
                      case "SP60":
                        m_RoverSettings.RoverSetting.Type = eRoverType.SP_60;
                        m_Rovertyp = new SP60();
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                        break;
                      case "SP80":
                        m_RoverSettings.RoverSetting.Type = eRoverType.SP_80;
                        switch (mstrParts[3])
                        {
                          // For SP80 the firmware in field 3 chooses the subclass; any other
                          // firmware string gets the plain SP80 type.
                          case "1.5":
                            m_Rovertyp = new SP80_FW1_5();
                            break;
                          case "2.12":
                            m_Rovertyp = new SP80_FW2_1();
                            break;
                          case "3.10":
                          case "3.37":
                          case "3.38":
                          case "3.45":
                            m_Rovertyp = new SP80_FW3_10();
                            break;
                          default:
                            m_Rovertyp = new SP80();
                            break;
                        }
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                        break;
                      case "PM":
                        m_RoverSettings.RoverSetting.Type = eRoverType.PM_800;
                        m_Rovertyp = new PM800();
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                        break;
                    }
                  }
                }
              }
              // Every $PASHR reply, including the RID that may just have replaced m_Rovertyp, is
              // passed to the current rover type to update the settings; its exceptions are
              // ignored.
              m_Rovertyp.RoverBefehle_Verarbeiten(strDaten, m_RoverSettings);
            }
            catch { }
          }
          if (strDaten.StartsWith("$R"))//Aster-Receiver
          {
            // An "Invalid command!" reply ends a Befehl_senden wait at once with the error flag
            // set, so that call returns false.
            if (!strDaten.Contains("Invalid command!"))
            {
              try
              {
                // Replies of this type span several lines; at least five are needed, and the first
                // must echo getReceiverInterface.
                string[] mstrParts = strDaten.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                if (mstrParts.Length >= 5)
                {
                  if (mstrParts[0] == @"$R: getReceiverInterface")
                  {
                    // The receiver name is the rest of the second line after the fixed prefix, and
                    // it keeps its quotes, which the cases below match.
                    string mID = mstrParts[1].Replace("  ReceiverInterface, RxName, ", string.Empty).Trim();
                    switch (mID)
                    {
                      case @"""SSRC7""":
                        m_RoverSettings.RoverSetting.Type = eRoverType.APS_3G;
                        m_Rovertyp = new APS_3G();
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                        break;
                      case @"""SSRC3""":
                        m_RoverSettings.RoverSetting.Type = eRoverType.APS_3L;
                        m_Rovertyp = new APS_3L();
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                        break;
                      case @"""SSRC2""":
                        m_RoverSettings.RoverSetting.Type = eRoverType.OBMENO_ReceiverBox;
                        m_Rovertyp = new AsteRx2eH();
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                        break;
                    }
                  }
                }
                // Passed to the current rover type whether or not the reply identified a receiver.
                m_Rovertyp.RoverBefehle_Verarbeiten(strDaten, m_RoverSettings);
              }
              catch { }
            }
            else
            {
              m_RoverSettings.RoverSetting.m_SchreibenOK = true;
              m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
            }
          }
          #endregion
        }
      }
      catch (System.Exception e)
      {
        // An exception ends parsing for this call; text left in the buffer is parsed when the next
        // chunk arrives.
        Logger.writeToLogFile(e.Message);
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="Zone"></param>
    /// <remarks></remarks>
    public void SetZone(int zone)
    {
      // Sets the zone used by later transformations; while automatic selection is on, each GGA
      // replaces it again.
      GlobalLocal.SetZone(zone);
    }
    /// <summary>
    /// abortion if no NMEA-data received
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void m_tiNMEADaten_Tick(object sender, EventArgs e)
    {
      (Koordinaten.Verbindung) = false;
      // Fires only after 10 s with no data; stopping keeps it from firing again until the next
      // chunk starts it, and NMEA_Verarbeiten then marks the link alive again.
      m_tiNMEADaten.Stop();
    }
    /// <summary>
    /// 
    /// Transforms to NonGlobal Coordinates (local coordinates)
    /// </summary>
    /// <param name="einPunkt"></param>
    /// <returns></returns>
    public Punkte GlobalLokal(Punkte einPunkt)
    {
      // Without a transformation table the point is returned unchanged.
      if (GlobalLocal.m_table != null)
      {
        aldenor.GEO.Point3D p = new aldenor.GEO.Point3D(dblLatitude, dblLongitude, dblAltitude);
        // The point's global X, Y and Z are transformed through TransformGL into its local
        // coordinates, and Gerechnet records that this was done.
        p = GlobalLocal.TransformGL(new aldenor.GEO.Point3D((Convert.ToDouble(einPunkt.KoordinatenGlobal.X)),
                      Convert.ToDouble(einPunkt.KoordinatenGlobal.Y),
                      Convert.ToDouble(einPunkt.KoordinatenGlobal.Z)));
        einPunkt.Koordinaten.X = p.X;
        einPunkt.Koordinaten.Y = p.Y;
        einPunkt.Koordinaten.Z = p.Z;
        einPunkt.Gerechnet = true;
      }
      return einPunkt;
    }
    /// <summary>
    /// Running mean where count includes the new value: old + (new − old) / count. Example: mean 2
    /// over two values, a third value 5 gives 2 + 3/3 = 3; count 1 returns the value itself.
    /// </summary>
    private double aMean(double newItemValue, double oldaMean, int count)
    {
      if (count == 1)
      {
        return newItemValue;
      }
      else
      {
        return oldaMean + (newItemValue - oldaMean) / count;
      }
    }

    private PointDouble GlobalInDecimalDegrees(double L, double B)
    {
      // Same ddmm.mmmm to decimal degree conversion as in the GGA branch: 5106.9792 becomes
      // 51.11632.
      double dGradeL = Math.Truncate(L / 100);          //Grade
      double dGradeB = Math.Truncate(B / 100);          //Grade
      double dMinutesL = ((L / 100) - dGradeL) * 5 / 3; //Minuten
      double dMinutesB = ((B / 100) - dGradeB) * 5 / 3; //Minuten
      double dX = dGradeL + dMinutesL;
      double dY = dGradeB + dMinutesB;

      return new PointDouble() { X = dX, Y = dY };
    }
    /// <summary>
    /// 
    ///	Umrechung der Globalen Koordinaten von Grad-Dezimalminuten in Gon-Minutesekunden
    /// Globale Koordinaten müssen als Grad/Gonminuten in die Punktklasse einfließen
    /// </summary>
    /// <param name="L"></param>
    /// <param name="B"></param>
    /// <returns></returns>
    private PointDouble GlobalInDegMinutes(double L, double B)
    {
      // Reverse of the conversion above: whole degrees × 100 plus the fraction × 60 as minutes.
      // Example: 51.11632 gives 5100 + 6.9792 = 5106.9792.
      double dGradeL = Math.Floor(L) * 100;             //Grade
      double dGradeB = Math.Floor(B) * 100;             //Grade
      double dMinutesL = (L - Math.Floor(L)) * 60;      //Minuten
      double dMinutesB = (B - Math.Floor(B)) * 60;      //Minuten
      double dX = dGradeL + dMinutesL;
      double dY = dGradeB + dMinutesB;

      return new PointDouble() { X = dX, Y = dY };
    }

    /// <summary>
    /// L and B are the GGA values in ddmm.mmmm form; the result holds decimal degrees in X and Y
    /// and altitude plus separation in Z.
    /// </summary>
    private aldenor.GEO.Point3D WGS84_Umrechung(double L, double B, double A, double Offset)
    {
      aldenor.GEO.Point3D p = new aldenor.GEO.Point3D();
      PointDouble p2 = GlobalInDecimalDegrees(L, B);

      p.X = p2.X;
      p.Y = p2.Y;
      p.Z = A + Offset;

      return p;
    }
    #endregion
  }
}
