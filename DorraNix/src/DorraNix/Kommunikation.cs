/*
 * Connects a GNSS rover to an NTRIP caster. One thread talks to the rover over a serial port or
 * TCP. Another fetches correction data from the caster. A local listener relays rover output to a
 * client on the same machine, and a watchdog restarts the caster thread on request. The threads
 * coordinate only through Connector.Daten: stop flags, status codes (0 idle, 1 connecting, 2
 * running), the latest GGA sentence from the rover and a pending correction buffer.
 * KorrekturUebertragen fills Connector.Daten.Korrektur from the caster socket, RoverUebertragen
 * drains it to the rover, and rover bytes parsed in Datenverarbeitung become
 * Connector.Daten.GGAvonRover, which goes back to the caster; a Starten overload starts this and
 * UebertragungBeenden raises every stop flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net;

using System.Text.RegularExpressions;
using System.Globalization;

using System.Net.NetworkInformation;
using LanraVex;
using obmeno.Util;
using obmeno.Korrekturdatendienst;
using System.IO;

namespace DorraNix
{
    /// <summary>
    /// Many fields here are static (KorrekturSocket, strEmpfang, caller, ggaTimer, m_Verbindungart,
    /// the mutexes), so every instance of this class shares one connection state and one rover
    /// buffer.
    /// </summary>
    public class Kommunikation
    {
        /// <summary>
        /// Signature of the host callback that receives each correction packet together with its
        /// byte count; KorrekturUebertragen invokes it after every receive in Geo mode, and in Navi
        /// mode only while ProcessingState is ReceivedGGA.
        /// </summary>
        public delegate void ReceivedCorrData_delegate(byte[] data, int dataLen);

        private TimerCallback m_timerDelegate;
        private System.Threading.Timer tmr_ReadMaxWait;
        /// <summary>
        /// Set only when the rover is reached over TCP; the rover pump loop and TransmitToMaschine
        /// write to it, and RoverUebertragen closes it and sets it to null when it tears down.
        /// </summary>
        private AsyncTcpClient RoverTCPClient;
        /// <summary>
        /// The one client currently accepted by the local listener in GGAServer; a second client
        /// waits in the listener queue until this one is closed.
        /// </summary>
        private Socket GGASocket;
        /// <summary>
        /// Loopback listener created by GGAServer; GGAServer stops it and sets it to null when it
        /// exits.
        /// </summary>
        private TcpListener myList = null;

        /// <summary>
        /// Named mutexes are system-wide objects, so the name also reaches other processes that
        /// open it; RoverUebertragen creates a new one on each start, and the receive handlers lock
        /// it so concurrent callbacks do not interleave appends to strEmpfang.
        /// </summary>
        private static Mutex ComMutex;
        private static Mutex TCPMutex;

        /// <summary>
        /// 0 means no rover link, 1 connecting, 2 connected, as set by RoverUebertragen.
        /// </summary>
        public int RoverStatus
        {
            get { return Connector.Daten.RoverStatus; }
        }

        public int NTRIPStatus
        {
            get { return Connector.Daten.NTRIPStatus; }
        }

        /// <summary>
        /// Index into m_NTRIPFehlermeldung, written by KorrekturVerbindungAufbau: 0 connected, 1 no
        /// internet, 2 caster unreachable, 3 source table returned, 4 login refused, 5 any other
        /// reply. A value outside 0–5 makes NTRIPFehlermeldung throw IndexOutOfRangeException.
        /// </summary>
        public int NTRIPFehler { get; set; }

        /// <summary>
        /// Returns the German default text unless the language constructor has replaced the entries
        /// through SpracheUmstellen.
        /// </summary>
        public string NTRIPFehlermeldung { get { return m_NTRIPFehlermeldung[NTRIPFehler]; } }

        public int GGAStatus
        {
            get { return Connector.Daten.GGAStatus; }
        }

        /// <summary>
        /// The setter persists the whole parameter list at once through DatenListe.Schreiben. While
        /// Flatrate is false, KorrekturUebertragen asks the user to confirm before its first
        /// connection.
        /// </summary>
        public bool Flatrate
        {
            get { return Connector.Daten.Parameter.Flatrate; }
            set
            {
                Connector.Daten.Parameter.Flatrate = value;
                DatenListe.Schreiben();
            }
        }

        /// <summary>
        /// Lets the host supply the GGA sentence itself. In Navi or Lokalisierung mode, setting it
        /// also marks ProcessingState as ReceivedGGA, and KorrekturUebertragen needs that state
        /// before it raises ReceivedCorrData in Navi mode.
        /// </summary>
        public string GGA
        {
            get { return Connector.Daten.GGAvonRover; }
            set
            {
                Connector.Daten.GGAvonRover = value;

                if (caller == eCaller.Navi || caller == eCaller.Lokalisierung)
                {
                    if (Connector.Daten.ParameterListe.Loggen) Util.LoggerNTRIP("setting ProcessingState = eProcessingState.ReceivedGGA");
                    Util.ProcessingState = eProcessingState.ReceivedGGA;
                }
            }
        }

        /// <summary>
        /// One-shot text for the rover: the pump loop in RoverUebertragen sends it as ASCII right
        /// after the next correction packet and then clears it, so it is never sent while no
        /// correction data arrives.
        /// </summary>
        public string RoverConfig
        {
            get;
            set;
        }

        /// <summary>
        /// Reading this property consumes the packet. The getter returns the pending buffer and
        /// sets Connector.Daten.Korrektur to null, so each packet is handed out once. It competes
        /// with RoverUebertragen, which also clears the same buffer after sending it to the rover.
        /// </summary>
        public byte[] KorrekturDaten
        {
            get
            {
                byte[] b;
                b = Connector.Daten.Korrektur;

                if (Connector.Daten.ParameterListe.Loggen && b != null && b.Length > 0  )
                {
                    Util.LoggerNTRIP("KorrData: " + BitConverter.ToString(b));
                }

                Connector.Daten.Korrektur = null;
                return b;
            }

            set  
            {
                Connector.Daten.Korrektur = value;
            }
        }

        /// <summary>
        /// Plain wrapper over receivedCorrDataDelegate; a null value means packets are not passed
        /// to the host.
        /// </summary>
        public ReceivedCorrData_delegate ReceivedCorrData
        {
            get { return receivedCorrDataDelegate; }

            set { receivedCorrDataDelegate = value; }
        }

        /// <summary>
        /// Names of the configured correction services; any of them can be passed to the Starten
        /// overload that takes WelcherDienst.
        /// </summary>
        public List<string> ListeDienste
        {
            get { return Connector.Daten.ListeNamen; }
        }

        /// <summary>
        /// Reads and writes the shared Util.ProcessingState; the GGA setter and StartenCoreNTRIP
        /// change the same value.
        /// </summary>
        public eProcessingState NaviProcessingState
        {
            get { return Util.ProcessingState; }
            set { Util.ProcessingState = value; }

        }

        private ReceivedCorrData_delegate receivedCorrDataDelegate = null;
        private SerialClient RoverSerialClient = null;

        /// <summary>
        /// Order matters: position i is the message for NTRIPFehler value i, and SpracheUmstellen
        /// overwrites the entries by the same indices.
        /// </summary>
        private string[] m_NTRIPFehlermeldung = {"kein Fehler",
                                                     "keine Internet-Verbindung",
                                                     "falsche Adresse",
                                                     "falscher Mountpoint",
                                                     "falsches Login/Passwort",
                                                     "Unbekannt"
                                                    };

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Kommunikation()
        {
            // Validates the configuration without loading a language, so error messages keep the
            // German defaults.
            Daten.DatenPruefen();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Kommunikation(string LaenderCode)
        {
            // The language settings and the resource stream must be set before SpracheUmstellen,
            // because it translates through Laendereinstellung.
            Connector.Daten.Laendereinstellung.DLLName = "Korrekturdaten";
            Connector.Daten.Laendereinstellung.Code = LaenderCode;
            Connector.Daten.Laendereinstellung.ResourceStream = new MemoryStream(global::DorraNix.Properties.Resources.aldenorOBMENO_Resources_Korrekturdaten);
            SpracheUmstellen();
            Daten.DatenPruefen();

        }

        /// <summary>
        /// Raises all four stop flags; each worker loop polls its own flag and exits on its next
        /// pass. IsThis is true only while a serial rover session is open, so with a TCP rover the
        /// wait ends at once, and the fixed two-second pause after it gives the other loops time to
        /// finish.
        /// </summary>
        public static void UebertragungBeenden()
        {
            Util.LoggerNTRIP("UebertragungBeenden");

            Connector.Daten.KorrekturStop = true;
            Connector.Daten.RoverStop = true;
            Connector.Daten.ServerStop = true;
            Connector.Daten.RestartStop = true;

            while (Connector.Daten.IsThis)
            {
                Thread.Sleep(500);
            }
            Thread.Sleep(2000);
        }

        /// <summary>
        /// Returns false without starting anything when the service name is unknown; otherwise it
        /// makes that service's parameters current, records it as the last choice and persists the
        /// list before starting.
        /// </summary>
        public bool Starten(string COMPort_IPAdresse, int BaudRate_IPPort, Verbindungsart Verbindungstyp, string WelcherDienst)
        {

            if (!Connector.Daten.ParameterListe.Liste.ContainsKey(WelcherDienst)) return false;

            Connector.Daten.Parameter = Connector.Daten.ParameterListe.Liste[WelcherDienst];
            Connector.Daten.ParameterListe.LetzteAuswahl = WelcherDienst;
            DatenListe.Schreiben();

            return Starten(COMPort_IPAdresse, BaudRate_IPPort, Verbindungstyp);

        }

        /// <summary>
        /// Passes eRoverType.NoRover on; RoverUebertragen later replaces RoverType with the result
        /// of RoverWhoIsWho.GetType anyway.
        /// </summary>
        public bool Starten(string COMPort_IPAdresse, int BaudRate_IPPort, Verbindungsart Verbindungstyp)
        {

            return Starten(COMPort_IPAdresse, BaudRate_IPPort, Verbindungstyp, obmeno.Util.eRoverType.NoRover);
        }

        /// <summary>
        /// Clears the stop flags first; otherwise threads started after a previous
        /// UebertragungBeenden would see the old flags and exit at once. Returns true as soon as
        /// the four threads are started, not when anything is connected; the status properties
        /// report progress after that.
        /// </summary>
        public bool Starten(string COMPort_IPAdresse, int BaudRate_IPPort, Verbindungsart Verbindungstyp, obmeno.Util.eRoverType RoverType)
        {

            Connector.Daten.KorrekturStop = false;
            Connector.Daten.RoverStop = false;
            Connector.Daten.ServerStop = false;
            Connector.Daten.RestartStop = false;

            Connector.Daten.RoverType = RoverType;
            // The rover's GGA goes to the caster through the GGA timer, as in Navi mode.
            caller = eCaller.Navi;

            bool Ergebnis = false;

            // Validation runs only once per process; later starts reuse the stored result in
            // Daten.Ok.
            if (!Daten.DatenGeprueft) Daten.DatenPruefen();
            if (Daten.Ok)
            {

                Thread RoverThread;
                // These are foreground threads, so the process stays alive until the stop flags
                // end their loops.
                RoverThread = new Thread(() => RoverUebertragen(COMPort_IPAdresse, BaudRate_IPPort, Verbindungstyp));
                RoverThread.Start();

                Thread NtripThread;
                NtripThread = new Thread(() => KorrekturUebertragen());
                NtripThread.Start();

                Thread ServerThread;
                ServerThread = new Thread(() => GGAServer());
                ServerThread.Start();

                Thread RestartThread;
                // The watchdog gets the NTRIP thread so it can replace it with a fresh one when a
                // restart is requested.
                RestartThread = new Thread(() => KorrekturRestart(NtripThread));
                RestartThread.Start();


                Ergebnis = true;
            }
            return Ergebnis;
        }

        /// <summary>
        /// Runs in three phases on its own thread: open the serial or TCP link, then pump pending
        /// correction packets to the rover until RoverStop is set, then detach the handlers and
        /// close the link.
        /// </summary>
        public void RoverUebertragen(string COMPort_IPAdresse, int BaudRate_IPPort, Verbindungsart Verbindungstyp)
        {

            Connector.Daten.RoverStop = false;
            Connector.Daten.RoverStatus = 1;

            string strResult = "";
            bool Ergebnis = false;
            int VerbindungsVersuche = 0;

            //sicherstellen das die Logging Einstellung eingelesen wird
            DatenListe.Lesen();

            // Asks RoverWhoIsWho for a rover type with no connection details; the result
            // overwrites any type passed to Starten.
            IRoverWhoIsWho RoverWhoIsWho = new RoverWhoIsWho();
            Connector.Daten.RoverType = RoverWhoIsWho.GetType(ConnectionMode.NoConn, string.Empty, -1, string.Empty, -1);

            if (Verbindungstyp == Verbindungsart.Seriell)
            {
                m_Verbindungart = Verbindungsart.Seriell;
                // A fresh named mutex for RoverCOMHandler; it exists before the receive handler is
                // attached further down.
                ComMutex = new Mutex(false, "COM-Connection");
                RoverSerialClient = new SerialClient(COMPort_IPAdresse, BaudRate_IPPort);

                // Opening is retried every 500 ms, and the loop ends once the port opens,
                // RoverStop is set, or the attempt counter reaches 21.
                while (!(RoverSerialClient.OpenConn()) && (!Connector.Daten.RoverStop) && (VerbindungsVersuche < 21))
                {
                    if (Connector.Daten.ParameterListe.Loggen)
                    {
                        Util.LoggerRover("warte auf com");
                    }
                    Thread.Sleep(500);
                    VerbindungsVersuche++;
                }

                // When opening fails or a stop arrives during the retries, all four workers are
                // told to stop and RoverFehler tells the host the rover could not be reached.
                if (VerbindungsVersuche > 20 || Connector.Daten.RoverStop)
                {
                    Util.LoggerNTRIP("VerbindungsVersuche: " + VerbindungsVersuche.ToString());
                    Connector.Daten.RoverStop = true;
                    Connector.Daten.RestartStop = true;
                    Connector.Daten.KorrekturStop = true;
                    Connector.Daten.ServerStop = true;
                    Connector.Daten.RoverFehler = true;
                }
                else
                {
                    // From here on, serial data arrives in RoverCOMHandler and goes through
                    // Datenverarbeitung.
                    RoverSerialClient.OnReceiving += new EventHandler<DataStreamEventArgs>(RoverCOMHandler);

                    RoverWhoIsWho = new RoverWhoIsWho();
                    Connector.Daten.RoverType = RoverWhoIsWho.GetType(ConnectionMode.NoConn, string.Empty, -1, string.Empty, -1);

                    if (!Connector.Daten.RoverStop)
                    {

                        if (RoverSerialClient != null)
                        {
                            // IsThis marks an open serial session; UebertragungBeenden waits for
                            // it to drop back to false during teardown.
                            Connector.Daten.IsThis = true;
                            Connector.Daten.RoverStatus = 2;
                        }
                    }
                }
            }

            else
            {

                m_Verbindungart = Verbindungsart.TcpIp;
                TCPMutex = new Mutex(false, "TCP-Connection");

                // Probes the rover endpoint with a 2000 timeout and sleeps 2 s between probes,
                // with no retry limit; only reachability or RoverStop ends the wait. The
                // non-short-circuit & evaluates both operands on every pass.
                while (!TestConnection.TestTcpConnection(COMPort_IPAdresse, BaudRate_IPPort, 2000) & !Connector.Daten.RoverStop)
                {
                    if (Connector.Daten.ParameterListe.Loggen)
                    {
                        Util.LoggerRover("warte auf tcp");
                    }
                    Thread.Sleep(2000);
                }

                if (!Connector.Daten.RoverStop)
                {

                    // COMPort_IPAdresse must hold a literal IP address here, since IPAddress.Parse
                    // does not resolve host names.
                    RoverTCPClient = new AsyncTcpClient(IPAddress.Parse(COMPort_IPAdresse), BaudRate_IPPort);
                    Connector.Daten.RoverStatus = 2;

                    try
                    {
                        RoverTCPClient.Connect();
                        // Waits one second after Connect before reading Connected.
                        Thread.Sleep(1000);
                        if (RoverTCPClient.Connected)
                        {

                            if (Connector.Daten.ParameterListe.Loggen)
                            {
                                Util.LoggerRover("tcp verbunden");
                            }

                            // Received TCP data now goes to TcpReadCallback_Maschine and from
                            // there to Datenverarbeitung.
                            RoverTCPClient.ResultProcessDelegate += new ResultProcess_delegate(this.TcpReadCallback_Maschine);
                            Ergebnis = true;
                        }
                        else
                        {
                            // Errors from closing the failed client are ignored; RoverStatus falls
                            // back to 0 so the host sees there is no rover link.
                            try { RoverTCPClient.Close(); }
                            catch { }
                            Thread.Sleep(2000);
                            Ergebnis = false;
                            Connector.Daten.RoverStatus = 0;
                        }
                    }
                    catch (Exception)
                    {
                        Connector.Daten.RoverStatus = 0;
                    }
                }
            }

            //Daten senden oder, wenn Abbruch angefordert wurde, Rover trennen und Thread beenden
            while (!Connector.Daten.RoverStop)
            {
                // Polls every 5 ms. Connector.Daten.Korrektur holds one packet at a time:
                // KorrekturUebertragen fills it, and this loop sends it and sets it to null.
                Thread.Sleep(5);
                //Data Processed
                if (Connector.Daten.Korrektur != null)
                {
                    if (Verbindungstyp == Verbindungsart.Seriell)
                    {
                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerRover("com senden");
                        }

                        // Checked again because the KorrekturDaten getter on another thread may
                        // have taken the packet since the outer check.
                        if (Connector.Daten.Korrektur != null)
                            RoverSerialClient.Transmit(Connector.Daten.Korrektur);

                        Connector.Daten.Korrektur = null;
                        // KorrekturText is the progress text shown to the host;
                        // KorrekturUebertragen writes the receive side of it.
                        Connector.Daten.KorrekturText = "Senden";

                        // The config string follows the correction packet on the same link and is
                        // cleared so it is sent only once.
                        if (!string.IsNullOrEmpty(RoverConfig))
                        {
                            RoverSerialClient.Transmit(Encoding.ASCII.GetBytes(RoverConfig));
                            RoverConfig = string.Empty;
                        }

                    }
                    else
                    {
                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerRover("TCP senden");
                            Util.LoggerRover("TCP senden an Rover: " + BitConverter.ToString(Connector.Daten.Korrektur));
                        }

                        RoverTCPClient.Write(Connector.Daten.Korrektur);
                        Connector.Daten.Korrektur = null;
                        Connector.Daten.KorrekturText = "Senden";
                        if (!string.IsNullOrEmpty(RoverConfig))
                        {
                            // The TCP client gets the config as a string, whereas the serial path
                            // converts it to ASCII bytes first.
                            RoverTCPClient.Write(RoverConfig);
                            RoverConfig = string.Empty;
                        }
                    }
                }
            }

            //Verbindung trennen
            if (Verbindungstyp == Verbindungsart.Seriell)
            {
                // Cleared first so that a waiting UebertragungBeenden can continue while the port
                // is closed.
                Connector.Daten.IsThis = false;
                if (Connector.Daten.ParameterListe.Loggen)
                {
                    Util.LoggerRover("com trennen");
                }
                Thread.Sleep(500);
                // Overwrites the stored GGA with the text "Stop"; any later GgaSend call transmits
                // this text to the caster.
                Connector.Daten.GGAvonRover = "Stop";
                // Removing works with a new delegate instance because delegate equality compares
                // target and method.
                RoverSerialClient.OnReceiving -= new EventHandler<DataStreamEventArgs>(RoverCOMHandler);
                RoverSerialClient.CloseConn();
                RoverSerialClient.Dispose();
                RoverSerialClient = null;
                Thread.Sleep(500);
            }
            else
            {
                if (Connector.Daten.ParameterListe.Loggen)
                {
                    Util.LoggerRover("tcp trennen");
                }
                try
                {
                    // Errors while detaching are ignored so that the close below still runs.
                    RoverTCPClient.ResultProcessDelegate -= new ResultProcess_delegate(this.TcpReadCallback_Maschine);
                }
                catch { }

                if (Connector.Daten.ParameterListe.Loggen) Util.LoggerNTRIP("Setting GGA");
                Connector.Daten.GGAvonRover = "Stop";

                if (RoverTCPClient != null)
                {
                    RoverTCPClient.Close();
                    RoverTCPClient = null;
                }
                Thread.Sleep(500);
            }

            // With m_Verbindungart set to None, TransmitToMaschine drops anything the local client
            // sends afterwards.
            Connector.Daten.RoverStatus = 0;

            m_Verbindungart = Verbindungsart.None;

        }

        /// <summary>
        /// Copies exactly nrBytesRead bytes because the client's buffer can be longer than the data
        /// it holds. Returns false for a zero-length read and true otherwise, including when
        /// processing threw and the exception was swallowed.
        /// </summary>
        public bool TcpReadCallback_Maschine(byte[] data, int nrBytesRead)
        {
            bool HaveMutex = false;

            try
            {
                // WaitOne blocks with no timeout. HaveMutex records whether the lock was taken, so
                // the finally block releases it only when it is held, also after the early return.
                HaveMutex = TCPMutex.WaitOne();

                if (nrBytesRead == 0)
                    return false;

                byte[] RoverIncommingData = new byte[nrBytesRead];
                Array.Copy(data, RoverIncommingData, nrBytesRead);
                Datenverarbeitung(RoverIncommingData);

            }
            catch { }
            finally
            {
                if (HaveMutex)
                {
                    TCPMutex.ReleaseMutex();
                    Thread.Sleep(5);
                }
            }

            return true;
        }

        /// <summary>
        /// Static handler for the serial client's receive event, with the same lock pattern as the
        /// TCP callback but using ComMutex.
        /// </summary>
        public static void RoverCOMHandler(object sender, DataStreamEventArgs Daten)
        {
            bool HaveMutex = false;

            byte[] GGAEssential = Daten.Response;

            try
            {
                HaveMutex = ComMutex.WaitOne();

                if (Connector.Daten.ParameterListe.Loggen)
                {
                    Util.LoggerRover("com Empfang");
                }

                // An empty response is skipped; the finally block still releases the mutex.
                if (Daten.Response.Length == 0)
                    return;

                Thread.Sleep(5);
                Datenverarbeitung(GGAEssential);

            }
            catch { }
            finally
            {
                if (HaveMutex)
                {
                    ComMutex.ReleaseMutex();
                    Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// Appends raw rover text to strEmpfang across calls because a sentence can be split
        /// between reads, and mirrors it into AllesVonRover for GGAServer. A GGA sentence is cut
        /// out only when a later '$' exists to mark its end, so an unfinished tail stays buffered
        /// for the next call. Example: "$GPGGA,123519.00,…*47\r\n$GPGSV…" yields the GGA text
        /// ending in "\r" (the cut stops one character before the next '$', dropping "\n"), and
        /// "$GPGSV…" remains in the buffer.
        /// </summary>
        private static void Datenverarbeitung(byte[] data)
        {
            strEmpfang += Encoding.ASCII.GetString(data);

            Connector.Daten.AllesVonRover += Encoding.ASCII.GetString(data);

            string strWrkStr;

            int nPosGPGGA = strEmpfang.IndexOf("$GPGGA");
            int nPosGNGGA = strEmpfang.IndexOf("$GNGGA");

            // nPosGPGGA and nPosGNGGA are taken once before the loop, and a $GPGGA found then is
            // preferred over $GNGGA on every pass.
            while ((nPosGPGGA != -1 || nPosGNGGA != -1) && strEmpfang.IndexOf("$", strEmpfang.IndexOf("$")+1) != -1)
            {
                if (nPosGPGGA != -1)
                    strEmpfang = strEmpfang.Substring(strEmpfang.IndexOf("$GPGGA"));
                else
                    strEmpfang = strEmpfang.Substring(strEmpfang.IndexOf("$GNGGA"));

                strWrkStr = strEmpfang.Substring(0, strEmpfang.IndexOf("$", 1) - 1);
                strEmpfang = strEmpfang.Substring(strEmpfang.IndexOf("$", 1));

                if (strWrkStr.StartsWith("$GPGGA") || strWrkStr.StartsWith("$GNGGA"))
                {

                    string[] strArray = strWrkStr.Split(new char[] { ',' });
                    // A complete GGA sentence splits into 15 comma fields, the last carrying the
                    // checksum; any other count is discarded.
                    if (strArray.Length == 15)
                    {
                        double resultTest = 0;
                        // Field 1 is the UTC time; parsing with the invariant culture keeps '.' as
                        // the decimal point whatever the system locale.
                        if (double.TryParse(strArray[1], System.Globalization.NumberStyles.Any, cultInfo, out resultTest))
                        {

                            // Only whole-second fixes are stored: "123519.00" gives 123519, which
                            // equals its floor, while "123519.50" is dropped. This limits updates
                            // to one GGA per second.
                            if (resultTest == Math.Floor(resultTest))
                            {
                                if (Connector.Daten.ParameterListe.Loggen) Util.LoggerNTRIP("Setting GGA (Zeit)");
                                Connector.Daten.GGAvonRover = strWrkStr;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on its own thread. It confirms with the user when needed, connects to the caster,
        /// then loops: it skips unchanged GGA, sends GGA itself in Geo mode, reads whatever
        /// correction bytes are waiting and publishes them to Connector.Daten.Korrektur and the
        /// host callback. When the loop ends, a pending restart request is converted into
        /// KorrekturRestart for the watchdog.
        /// </summary>
        public void KorrekturUebertragen()
        {
            Connector.Daten.NTRIPStatus = 1;
            Connector.Daten.KorrekturStop = false;
            // Logging is switched on for the whole process each time this method runs, whatever
            // the stored setting.
            Connector.Daten.ParameterListe.Loggen = true;
            int iCounter = 0;

            // The dialog appears only without a flatrate and not on a watchdog restart, because
            // KorrekturRestart sets KorrekturNeustart. Cancel raises the stop flags, so
            // KorrekturVerbindungAufbau makes no connection attempt and the exchange loop is
            // skipped.
            if (!Connector.Daten.Parameter.Flatrate & !Connector.Daten.KorrekturNeustart)
            {
                using (ObmenoMessageBox ObmenoMb = new ObmenoMessageBox(
                        MsgTitle.Information,
                        ButLayout.OkCancel,
                        Connector.Daten.Laendereinstellung.UebersetzeText("MLD_DienstAktivieren"),
                        0, 0,
                        Connector.Daten.Laendereinstellung.Code)
                        )
                {
                    if (ObmenoMb.ShowDialog() != DialogResult.OK)
                    {
                        Connector.Daten.KorrekturStop = true;
                        Connector.Daten.RoverStop = true;
                        Connector.Daten.ServerStop = true;
                        KorrekturSocket = null;
                        Connector.Daten.NTRIPStatus = 0;
                    }
                }


            }

            //NTRIP Verbindung aufbauen
            //Rückmeldung im NTRIPStatus

            KorrekturVerbindungAufbau();

            if (!Connector.Daten.KorrekturStop)
            {

                Connector.Daten.NTRIPStatus = 2;

                //Daten austauschen
                //Abbruch, wenn Anforderung kommt
                do
                {
                    // A pass does work only when GGAvonRover differs from lastGGAvonRover;
                    // otherwise the thread just sleeps 5 ms and checks again.
                    if (lastGGAvonRover.Equals(Connector.Daten.GGAvonRover))
                    {
                        //same TimeStamp => no senden
                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerNTRIP("ProcessingState: " + Util.ProcessingState.ToString());
                            Util.LoggerNTRIP("NTRIP nicht senden wegen gleicher Uhrzeit: " + Connector.Daten.GGAvonRover);
                        }

                        Thread.Sleep(5);        // CPU-Auslastung verbessern
                    }
                    else
                    {

                        // Util.HITarget_GPS_Quali runs once per pass for eRoverType.HiTarget,
                        // before any data is exchanged.
                        if (Connector.Daten.RoverType == eRoverType.HiTarget)
                        {
                            Util.HITarget_GPS_Quali();
                        }


                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerNTRIP("NTRIP GGA\r\n" + Connector.Daten.GGAvonRover);
                        }

                        //Inhaltskontrolle der GGA-Nachricht 

                        if (caller == eCaller.Geo)
                        {
                            // In Geo mode this loop sends the GGA to the caster itself; in Navi
                            // mode the GGA timer does it through GgaSend instead.
                            Regex patGGA = new Regex(@"\$G[PN]GGA,(?<Time>\d*.\d*)\,");
                            Match MGGA = patGGA.Match(Connector.Daten.GGAvonRover);

                            if (MGGA.Success)
                            {

                                string sTime = MGGA.Result("${Time}");
                                double Time = 0;
                                double.TryParse(sTime, NumForm, cultInfo, out Time);

                                // Same whole-second rule as Datenverarbeitung: "083000.00" gives
                                // 83000 and is sent, while a fractional time is skipped.
                                if (Time % 1 == 0)     // immer volle Sekunden
                                {
                                    if (Connector.Daten.ParameterListe.Loggen)
                                    {
                                        Util.LoggerNTRIP("NTRIP GGA senden\r\n" + Connector.Daten.GGAvonRover);
                                    }

                                    byte[] Response = Encoding.ASCII.GetBytes(Connector.Daten.GGAvonRover);
                                    try
                                    {
                                        // When sending fails, KorrekturVerbindungAufbau blocks
                                        // this thread until it reconnects, is stopped, or gives up
                                        // after six attempts.
                                        KorrekturSocket.Send(Response);
                                    }
                                    catch (Exception Exc)
                                    {
                                        string Message = Exc.Message;
                                        KorrekturVerbindungAufbau();
                                        Util.LoggerNTRIP("NTRIP exception " + Message);
                                    }
                                }

                            }
                        }

                        // Checked again because a failed reconnect above may have set
                        // KorrekturStop.
                        if (!Connector.Daten.KorrekturStop)
                        {

                            if (Connector.Daten.ParameterListe.Loggen)
                            {
                                Util.LoggerNTRIP("NTRIP in loop" + Connector.Daten.KorrekturStop.ToString());
                                Util.LoggerNTRIP("NTRIP empfangen2");
                            }

                            // Reads only what Available reports, so Receive returns without
                            // waiting for more data.
                            int bytes = KorrekturSocket.Available;
                            Byte[] response = new Byte[bytes];
                            if (bytes == 0)
                            {
                                if (Connector.Daten.ParameterListe.Loggen) { Util.LoggerNTRIP("NTRIP 0 Byte"); }
                            }
                            else
                            {
                                try
                                {
                                    if (Connector.Daten.ParameterListe.Loggen) Util.LoggerNTRIP("NTRIP in loop ReceiveWarten");
                                    KorrekturSocket.Receive(response, bytes, SocketFlags.None);
                                }
                                catch (Exception Exc)
                                {
                                    string Message = Exc.Message;
                                    Util.LoggerNTRIP("Exception Received: " + Message);
                                    KorrekturVerbindungAufbau();
                                }
                            }

                            if (Connector.Daten.RoverType == eRoverType.HiTarget)
                            {
                                // For eRoverType.HiTarget the raw caster bytes pass through
                                // HiTargetMessage.GenGgiMessages before they are stored.
                                Connector.Daten.Korrektur = HiTargetMessage.GenGgiMessages(response);
                            }
                            else
                            {
                                Connector.Daten.Korrektur = response;
                            }

                            // Navi mode passes packets to the host only after a GGA has arrived
                            // through the GGA setter; Geo mode passes every packet.
                            if (caller == eCaller.Navi && Util.ProcessingState == eProcessingState.ReceivedGGA)
                            {
                                if (ReceivedCorrData != null) ReceivedCorrData(Connector.Daten.Korrektur, Connector.Daten.Korrektur.Length);
                            }

                            if (caller == eCaller.Geo)
                            {
                                if (ReceivedCorrData != null) ReceivedCorrData(Connector.Daten.Korrektur, Connector.Daten.Korrektur.Length);
                            }

                            if (Connector.Daten.ParameterListe.Loggen) Util.LoggerNTRIP("Empfang " + bytes.ToString());
                            Connector.Daten.KorrekturText = iCounter.ToString() + ":Empfangen";
                        }

                        // Sets the pace of the exchange loop: about 50 ms between passes when the
                        // GGA has changed.
                        Thread.Sleep(50);

                    }
                }
                while (!Connector.Daten.KorrekturStop);

                Thread.Sleep(500);
                // The pause before closing lets the rover loop take the last packet.
                KorrekturVerbindungAbbau();
            }

            if (Connector.Daten.ParameterListe.Loggen)
            {
                Util.LoggerNTRIP("NTRIP beenden");
            }

            Connector.Daten.KorrekturText = "Stop";

            // KorrekturStop is reset so a later start is not ended at once. Restart chain: six
            // failed attempts in KorrekturVerbindungAufbau set KorrekturStop and
            // RestartAnforderung, this loop ends, KorrekturRestart is raised here, and the
            // watchdog starts a new thread within 5 s.
            Connector.Daten.KorrekturStop = false;
            Connector.Daten.NTRIPStatus = 0;

            if (Connector.Daten.RestartAnforderung)
            {
                Connector.Daten.RestartAnforderung = false;
                Connector.Daten.KorrekturRestart = true;
            }


        }
        /// <summary>
        /// Can be called repeatedly: the socket is closed only when present. In Navi mode it also
        /// detaches GgaSend and removes the GGA timer, so GGA sending stops together with the
        /// connection.
        /// </summary>
        private void KorrekturVerbindungAbbau()
        {
            Util.LoggerNTRIP("KorrekturVerbindungAbbau");

            if (KorrekturSocket != null)
            {
                KorrekturSocket.Shutdown(SocketShutdown.Both);
                KorrekturSocket.Close();
                KorrekturSocket = null;
                Connector.Daten.NTRIPStatus = 0;
            }

            if (caller == eCaller.Navi)
            {
                if (ggaTimer != null)
                {
                    ggaTimer.Gga_SendDelegate -= new Gga_Send_delegate(GgaSend);
                    ggaTimer.RemoveTimer();
                    ggaTimer = null;
                }
            }

        }

        /// <summary>
        /// Always tears down first, so calling this on a live link reconnects it. In Navi mode it
        /// then installs a timer driving GgaSend. Each attempt uses a new socket: a connect failure
        /// sets NTRIPFehler 2 (or 1 if the internet check fails) and waits 1 s; a successful
        /// connect sends the NTRIP request and checks the caster's reply.
        /// </summary>
        public void KorrekturVerbindungAufbau()
        {

            KorrekturVerbindungAbbau();
            Util.LoggerNTRIP("KorrekturVerbindungAufbau");

            if (caller == eCaller.Navi)
            {
                if (ggaTimer == null)
                    ggaTimer = new GGA_Timer(1000);

                ggaTimer.Gga_SendDelegate += new Gga_Send_delegate(GgaSend);
                ggaTimer.AddTimer();

                Util.LoggerNTRIP("ggaTimer initialized");
            }


            string strResult = "";
            bool Ergebnis = false;
            int VerbindungsVersuche = 0;

            Connector.Daten.NTRIPStatus = 1;

            // The loop ends on success, on KorrekturStop, or when the sixth failed attempt sets
            // KorrekturStop below.
            while (!Connector.Daten.KorrekturStop & !Ergebnis)
            {
                KorrekturSocket = new Socket(AddressFamily.InterNetwork,
                         SocketType.Stream, ProtocolType.Tcp);

                try
                {
                    if (Connector.Daten.ParameterListe.Loggen)
                    {
                        Util.LoggerNTRIP("NTRIP verbinden");
                    }

                    // Connect to server

                    KorrekturSocket.Connect(Connector.Daten.Parameter.Adresse, Connector.Daten.Parameter.Port);
                }

                catch
                {
                    VerbindungsVersuche++;
                    NTRIPFehler = 2;
                    Util.LoggerTest("FEHLER :  Keine Verbindung zu " + Connector.Daten.Parameter.Adresse + " Port : " + Connector.Daten.Parameter.Port.ToString() + "Versuch " + VerbindungsVersuche.ToString());


                    KorrekturSocket = null;

                    // The internet check only refines the error code; it has no effect on the
                    // retry.
                    bool Internet= obmeno.Util.CheckInternetConnection.GetStatus(75);

                    if (!Internet)
                    {
                        NTRIPFehler = 1;
                        Util.LoggerTest("FEHLER : Keine InternetVerbindung");
                    }

                    Thread.Sleep(1000);
                }

                if (KorrekturSocket != null)
                {
                    strResult = "";

                    // NTRIP-Aufruf erstellen
                    String Request = "GET /" + Connector.Daten.Parameter.Mountpoint + " HTTP/1.0\r\n";
                    Request += "User-Agent: DorraNix/1.0\r\n";
                    Request += "Accept: */*\r\nConnection: close\r\n";

                    // HTTP Basic credentials are the Base64 of "user:password"; the stored
                    // password is decoded with Util.pwdDekodieren first.
                    byte[] bytes = Encoding.UTF8.GetBytes(Connector.Daten.Parameter.User + ":" + Util.pwdDekodieren(Connector.Daten.Parameter.Passwort));
                    string test = Util.pwdDekodieren(Connector.Daten.Parameter.Passwort);
                    string encodedName = Convert.ToBase64String(bytes);

                    Request = Request + "Authorization: Basic " + encodedName + "\r\n";
                    Request = Request + "\r\n";

                    // Encode the NTRIP-Request string / Sending the NTRIP-Request to the server
                    Byte[] ba = Encoding.ASCII.GetBytes(Request);
                    KorrekturSocket.Send(ba);

                    if (Connector.Daten.ParameterListe.Loggen)
                    {
                        Util.LoggerNTRIP("NTRIP senden");
                    }

                    //Hole Antwort des Servers und prüfe sie

                    try
                    {
                        // Waits at most 300 × 100 ms = 30 s and stops at the first non-empty read,
                        // so only that first chunk is checked; a receive exception leaves
                        // strResult empty and ends in error 5.
                        for (int i = 0; i < 300; i++)
                        {
                            Thread.Sleep(100);
                            int available = KorrekturSocket.Available;
                            if (available > 0)
                            {
                                Byte[] response = new Byte[available];
                                KorrekturSocket.Receive(response, available, SocketFlags.None);
                                strResult = Encoding.ASCII.GetString(response, 0, response.Length);
                            }
                            if (strResult.Length > 0) // gab es schon eine Antwort?
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (Connector.Daten.ParameterListe.Loggen)
                    {
                        Util.LoggerNTRIP("NTRIP empfangen1");
                    }


                    // Inhaltliche Pruefung

                    if (!(strResult.Contains("ICY 200 OK")))
                    {
                        // Error 5 is the default for any reply other than "ICY 200 OK"; a 401
                        // reply becomes 4, and a source table (which a caster returns when it does
                        // not serve the requested mountpoint) becomes 3.
                        NTRIPFehler = 5;
                        if (strResult.Contains("401 Unauthorized"))
                        {
                            NTRIPFehler = 4;
                            //Passwort falsch

                        }
                        else if (strResult.Contains("SOURCETABLE 200 OK"))
                        {
                            NTRIPFehler = 3;
                            //Mountpoint falsch

                        }

                        if (Connector.Daten.VerbindungsTest) { Util.LoggerTest("FEHLER : " + strResult); }

                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerNTRIP("NTRIP empfangen " + strResult);
                        }

                        // Closes the rejected socket and sets NTRIPStatus to 0 before the next
                        // attempt.
                        KorrekturVerbindungAbbau();
                        Thread.Sleep(1000);
                        VerbindungsVersuche++;
                    }
                    else
                    {
                        Ergebnis = true;
                        NTRIPFehler = 0;
                    }
                }
                // Connect failures and rejected replies both add exactly one to the counter, so
                // after the sixth failure the loop stops and asks for a restart.
                if (VerbindungsVersuche == 6 & !Ergebnis)
                {
                    Util.LoggerNTRIP("VerbindungsVersuche: " + VerbindungsVersuche.ToString());
                    Connector.Daten.KorrekturStop = true;
                    Connector.Daten.RestartAnforderung = true;


                }
            }
        }
        /// <summary>
        /// A single static caster socket shared by every instance, the exchange loop and GgaSend.
        /// </summary>
        public static System.Net.Sockets.
                      Socket KorrekturSocket = null;

        /// <summary>
        /// Static receive buffer for rover text; Datenverarbeitung appends to it and trims it as it
        /// extracts sentences.
        /// </summary>
        public static string strEmpfang = "";

        /// <summary>
        /// Fetches the caster's source table with a request for "/" and no credentials, using the
        /// address and port of the current parameters. Returns the first non-empty response chunk
        /// (waiting up to 30 s), the exception text if connecting fails, or an empty string if
        /// nothing arrived.
        /// </summary>
        public static string KorrekturMountpoint()
        {
            Socket MountpointSocket = null;

            string strResult = "";

            MountpointSocket = new Socket(AddressFamily.InterNetwork,
             SocketType.Stream, ProtocolType.Tcp);

            try
            {

                // Connect to server

                MountpointSocket.Connect(Connector.Daten.Parameter.Adresse, Connector.Daten.Parameter.Port);
            }

            catch (Exception ex)
            {



                MountpointSocket = null;

                string Message = ex.ToString();

                return Message;
            }

            try
            {
                String Request = "GET / HTTP/1.0\r\n";
                Request += "User-Agent: DorraNix/1.0\r\n";
                Request += "Accept: */*\r\nConnection: close\r\n";
                Request += "\r\n";
                MountpointSocket.Send(Encoding.ASCII.GetBytes(Request));

                for (int i = 0; i < 300; i++)
                {
                    Thread.Sleep(100);
                    int bytes = MountpointSocket.Available;
                    if (bytes > 0)
                    {
                        byte[] response = new Byte[bytes];
                        MountpointSocket.Receive(response, bytes, SocketFlags.None);
                        strResult = Encoding.ASCII.GetString(response, 0, response.Length);
                    }
                    if (strResult.Length > 0) // gab es schon eine Antwort?
                    {
                        break;
                    }
                }
            }
            catch
            {
            }

            return strResult;

        }

        /// <summary>
        /// The exchange loop in KorrekturUebertragen compares GGAvonRover with this value and skips
        /// passes while they are equal.
        /// </summary>
        public static string lastGGAvonRover = string.Empty;

        /// <summary>
        /// Per-connection state for the asynchronous receive chain in readCallback: the socket, a
        /// receive buffer of _bufferSize bytes, and the text collected so far.
        /// </summary>
        private class StateObject
        {
            // Client socket.
            public Socket workSocket = null;

            // Receive buffer.
            public byte[] buffer = new byte[_bufferSize];
            // Received data string.
            public StringBuilder sb = new StringBuilder();
        }


        public const int _bufferSize = 1024;

        /// <summary>
        /// Selects how GGA reaches the caster and when ReceivedCorrData fires; the four-argument
        /// Starten sets Navi, and StartenCoreNTRIP sets Geo or Navi.
        /// </summary>
        static eCaller caller = eCaller.None;
        static string RoverSettingDaten = string.Empty;

        /// <summary>
        /// Chooses the link used by TransmitToMaschine; RoverUebertragen sets it while a rover is
        /// connected and resets it to None afterwards.
        /// </summary>
        static Verbindungsart m_Verbindungart = Verbindungsart.None;

        /// <summary>
        /// The numbers are explicit, with None as 0, the default of the static field
        /// m_Verbindungart.
        /// </summary>
        public enum Verbindungsart
        {
            None = 0,
            Seriell = 1,
            TcpIp = 2,
        }

        public enum eCaller
        {
            Navi,
            Geo,
            Lokalisierung,
            None
        }

        /// <summary>
        /// In this class, StartenCoreNTRIP sets WaitingForGGA and the GGA setter sets ReceivedGGA;
        /// in Navi mode correction packets reach the host only in ReceivedGGA.
        /// </summary>
        public enum eProcessingState
        {
            None,
            WaitingForGGA,
            WaitingForCorrData,
            ReceivedGGA,
            ReceivedCorrData
        }

        public enum RoverSpecialTyp
        {
            None,
            HiTarget,
            Hemisphere,

        }

        /// <summary>
        /// Signalled by acceptCallback once an asynchronous accept has completed.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);

        /// <summary>
        /// Serves one loopback client at a time. Bytes the client sends go to the rover through
        /// TransmitToMaschine, and the rover text collected in AllesVonRover is pushed back to the
        /// client about every 50 ms with a trailing "\n". The read and write timeouts are one
        /// second.
        /// </summary>
        private void GGAServer()
        {
            Connector.Daten.GGAStatus = 1;

            string strResult = "";
            string Test = "";

            IPAddress localAddr = IPAddress.Parse("127.0.0.1");
            myList = new TcpListener(localAddr, 2707);

            if (Connector.Daten.ParameterListe.Loggen)
            {
                Util.LoggerGGA("listener");
            }
            myList.Server.ReceiveTimeout = 1000;

            if (Connector.Daten.ParameterListe.Loggen)
            {
                Util.LoggerGGA("list start");
            }
            myList.Start();
            Byte[] bytes = new Byte[256];
            String data = String.Empty;
            if (Connector.Daten.ParameterListe.Loggen)
            {
                Util.LoggerGGA("list start ok" + "  " + Connector.Daten.ServerStop.ToString());
            }

            while (!Connector.Daten.ServerStop)
            {
                try
                {
                    // Pending is polled every 500 ms instead of blocking in AcceptSocket, so a
                    // ServerStop set while no client is waiting is noticed within half a second.
                    while (!myList.Pending() & !Connector.Daten.ServerStop)
                    {
                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerGGA("GGA warten");
                        }
                        Thread.Sleep(500);
                    }
                    Connector.Daten.GGAStatus = 2;
                    if (myList.Pending())
                    {
                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerGGA("GGA senden");
                        }
                        GGASocket = myList.AcceptSocket();
                        data = null;

                        NetworkStream stream = new NetworkStream(GGASocket);


                        stream.ReadTimeout = 1000;
                        stream.WriteTimeout = 1000;
                        while (!Connector.Daten.ServerStop)
                        {

                            if (GGASocket.Connected)
                            {
                                try
                                {
                                    int i;
                                    // DataAvailable is tested before each Read so the loop never
                                    // blocks waiting for the client.
                                    while (stream.DataAvailable && ((i = stream.Read(bytes, 0, bytes.Length)) != 0))
                                    {


                                        data = Encoding.ASCII.GetString(bytes, 0, i);
                                        if (!string.IsNullOrEmpty(data)) TransmitToMaschine(data);
                                        data = string.Empty;
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // Takes and clears AllesVonRover; Datenverarbeitung keeps appending to
                            // it from the rover thread. NUL characters are removed before sending.
                            strResult += Connector.Daten.AllesVonRover;
                            Connector.Daten.AllesVonRover = "";
                            strResult = strResult.Replace("\0", string.Empty);
                            if (Connector.Daten.ParameterListe.Loggen) Util.LoggerGGA("l: " + strResult.Length.ToString() + " str: " + strResult);
                            if (!string.IsNullOrEmpty(strResult))
                            {

                                ASCIIEncoding asen = new ASCIIEncoding();
                                byte[] senden = asen.GetBytes(strResult + "\n");
                                // A failed or timed-out write throws into the outer catch, which
                                // closes the client socket.
                                stream.Write(senden, 0, senden.Length);

                                strResult = string.Empty;
                            }

                            Thread.Sleep(50);
                            strResult = string.Empty;
                        }
                    }
                    if (Connector.Daten.ParameterListe.Loggen)
                    {
                        Util.LoggerGGA("GGA trennen");
                    }
                    if (GGASocket != null)
                    {
                        GGASocket.Shutdown(SocketShutdown.Both);
                        if (Connector.Daten.ParameterListe.Loggen)
                        {
                            Util.LoggerGGA("GGA shutdown");
                        }
                        GGASocket.Close();
                        GGASocket = null;
                    }
                    myList.Stop();
                    myList = null;
                }
                catch (Exception)
                {

                    if (Connector.Daten.ParameterListe.Loggen)
                    {
                        Util.LoggerGGA("Fehler");
                    }

                    if (GGASocket != null)
                    {
                        GGASocket.Shutdown(SocketShutdown.Both);
                        GGASocket.Close();
                        GGASocket = null;
                    }
                }
            }

            if (GGASocket != null)
            {
                GGASocket.Shutdown(SocketShutdown.Both);
                GGASocket.Close();
            }

            if (myList != null)
            {
                myList.Stop();
                myList = null;
            }
            // ServerStop is reset so the next start is not ended at once.
            Connector.Daten.ServerStop = false;
            Connector.Daten.GGAStatus = 0;
        }


        /// <summary>
        /// Sends the client's text as ASCII over whichever rover link is open; with m_Verbindungart
        /// None, or the client object gone, the data is dropped.
        /// </summary>
        private void TransmitToMaschine(string Data)
        {
            System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding();
            byte[] senden = asen.GetBytes(Data);

            switch (m_Verbindungart)
            {
                case Verbindungsart.Seriell:
                    if (RoverSerialClient != null) RoverSerialClient.Transmit(senden);
                    break;

                case Verbindungsart.TcpIp:
                    if (RoverTCPClient != null) RoverTCPClient.Write(senden);
                    break;
            }
        }

        /// <summary>
        /// Poll's timeout is in microseconds, so this waits at most 1 ms. A readable socket with no
        /// bytes available means the peer has closed; that case or Connected being false counts as
        /// disconnected.
        /// </summary>
        static bool IsSocketConnected(Socket s)
        {
            return !((s.Poll(1000, SelectMode.SelectRead) && (s.Available == 0))
                    || !s.Connected);
        }

        /// <summary>
        /// Completes an asynchronous accept, signals allDone, and starts the receive chain on the
        /// new socket with a fresh StateObject.
        /// </summary>
        private static void acceptCallback(IAsyncResult ar)
        {

            Socket listener = (Socket)ar.AsyncState;

            if (listener != null)
            {
                Socket handler = listener.EndAccept(ar);
                allDone.Set();

                StateObject state = new StateObject();
                state.workSocket = handler;
                handler.BeginReceive(state.buffer, 0, _bufferSize, SocketFlags.None,
                     new AsyncCallback(readCallback), state);
            }
        }

        /// <summary>
        /// Collects UTF-8 text across reads until the "&lt;!--ENDSOCKET--&gt;" marker arrives, then
        /// sends a reply; without the marker it starts another read on the same state. A zero-byte
        /// read or a detected disconnect closes the socket.
        /// </summary>
        private static void readCallback(IAsyncResult ar)
        {

            StateObject state = (StateObject)ar.AsyncState;
            Socket handler = state.workSocket;

            if (!IsSocketConnected(handler))
            {
                // Client disconnected
                handler.Close();
            }

            else
            {
                // Read the data from the client socket.
                int bytesRead = handler.EndReceive(ar);
                if (bytesRead > 0)
                {
                    state.sb.Append(Encoding.UTF8.GetString(state.buffer, 0, bytesRead));

                    // Check if its the end...
                    if (state.sb.ToString().Contains("<!--ENDSOCKET-->"))
                    {
                        // Build Response

                        string Response = "";

                        string content = String.Empty;

                        switch (content)
                        {
                            case "Hi!":
                                Response = "How are you?";
                                break;

                            case "Milky Way?":
                                Response = "No I am not.";
                                break;
                        }

                        // Every reply is wrapped in the RESPONSE markers, even when its text is
                        // empty.
                        Response = "<!--RESPONSE-->" + Response + "<!--ENDRESPONSE-->";

                        byte[] bytes = Encoding.UTF8.GetBytes(Response);

                        handler.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(sendCallback), state);
                    }
                    else
                    {
                        // There may be more data, continue reading
                        handler.BeginReceive(state.buffer, 0, _bufferSize, SocketFlags.None, new AsyncCallback(readCallback), state);
                    }
                }
                else
                {
                    handler.Close();
                }
            }
        }

        /// <summary>
        /// Finishes the send, then starts the next receive with a new StateObject so the text of
        /// the previous request, which contains the end marker, does not count toward the next one.
        /// </summary>
        private static void sendCallback(IAsyncResult ar)
        {
            StateObject state = (StateObject)ar.AsyncState;
            Socket handler = state.workSocket;

            // Finish sending the data to the remote device
            handler.EndSend(ar);

            // Create a new state object and give it the client socket
            state = new StateObject();
            state.workSocket = handler;

            // Start an async operation to receive data from the client socket
            handler.BeginReceive(
                state.buffer,
                0,
                state.buffer.Length,
                SocketFlags.None,
                new AsyncCallback(readCallback),
                state);
        }

        /// <summary>
        /// Returns the stream of a new TcpClient, or null if connecting or GetStream fails;
        /// exceptions are swallowed.
        /// </summary>
        public static NetworkStream IPVerbindungAufbauen(string Server, int Port)
        {
            TcpClient zClient = null;
            NetworkStream Stream = null;

            try
            {
                zClient = new TcpClient(Server, Port);
            }
            catch
            {
            }

            if (zClient != null)
            {
                try
                {
                    Stream = zClient.GetStream();
                }
                catch { }
            }

            return Stream;
        }

        /// <summary>
        /// Polls every 5 s until RestartStop. On a restart request it aborts the old NTRIP thread,
        /// starts a new KorrekturUebertragen, and keeps that new thread for the next restart.
        /// KorrekturNeustart makes the new thread skip the confirmation dialog.
        /// </summary>
        public void KorrekturRestart(Thread NtripThread)
        {
            while (!Connector.Daten.RestartStop)
            {
                Thread.Sleep(5000);

                if (Connector.Daten.KorrekturRestart)
                {
                    Connector.Daten.KorrekturStop = false;
                    NtripThread.Abort();
                    Thread.Sleep(50);

                    NtripThread = new Thread(() => KorrekturUebertragen());
                    NtripThread.Start();

                    Connector.Daten.KorrekturRestart = false;
                    Connector.Daten.KorrekturNeustart = true;
                }
            }
        }

        /// <summary>
        /// Starts only the caster thread in Geo mode: the host supplies GGA through the GGA
        /// property and receives corrections through ReceivedCorrData.
        /// </summary>
        public bool StartenGeo(bool IsHiTarget)
        {
            return (StartenCoreNTRIP(IsHiTarget, eCaller.Geo));
        }

        public bool StartenLokalisierung(bool IsHiTarget)
        {
            // Localisation runs exactly like Navi mode, so caller becomes Navi.
            return StartenNAVI(IsHiTarget);
        }

        public bool StartenNAVI(bool IsHiTarget)
        {
            return (StartenCoreNTRIP(IsHiTarget, eCaller.Navi));
        }

        /// <summary>
        /// Requires that validation has already run and passed; unlike Starten it does not call
        /// DatenPruefen itself, and it returns false without starting anything otherwise.
        /// IsHiTarget can only set the HiTarget rover type, never clear it.
        /// </summary>
        private bool StartenCoreNTRIP(bool IsHiTarget, eCaller NTRIPcaller)
        {

            bool Ergebnis = false;
            if (Daten.DatenGeprueft && Daten.Ok)
            {

                if (IsHiTarget) Connector.Daten.RoverType = eRoverType.HiTarget;

                Thread NtripThread;
                NtripThread = new Thread(() => KorrekturUebertragen());
                NtripThread.Start();

                Ergebnis = true;

                caller = NTRIPcaller;
                Util.ProcessingState = eProcessingState.WaitingForGGA;
            }

            return Ergebnis;
        }

        private void SpracheUmstellen()
        {

            // The translation keys map to the same indices as the NTRIPFehler codes.
            m_NTRIPFehlermeldung[0] = Connector.Daten.Laendereinstellung.UebersetzeText("ERR_keiner");
            m_NTRIPFehlermeldung[1] = Connector.Daten.Laendereinstellung.UebersetzeText("ERR_keinInternet");
            m_NTRIPFehlermeldung[2] = Connector.Daten.Laendereinstellung.UebersetzeText("ERR_Adresse");
            m_NTRIPFehlermeldung[3] = Connector.Daten.Laendereinstellung.UebersetzeText("ERR_Mountpoint");
            m_NTRIPFehlermeldung[4] = Connector.Daten.Laendereinstellung.UebersetzeText("ERR_Login");
            m_NTRIPFehlermeldung[5] = Connector.Daten.Laendereinstellung.UebersetzeText("ERR_Unbekannt");
        }

        /// <summary>
        /// Sends the current GGAvonRover unchanged; in Navi mode the GGA timer calls it through
        /// Gga_SendDelegate. A failed send reconnects through KorrekturVerbindungAufbau on the
        /// calling thread, which replaces the timer as part of the reconnect.
        /// </summary>
        public void GgaSend()
        {
            if (Connector.Daten.ParameterListe.Loggen)
            {
                Util.LoggerNTRIP("NTRIP GGA senden\r\n" + Connector.Daten.GGAvonRover);
            }

            byte[] Response = Encoding.ASCII.GetBytes(Connector.Daten.GGAvonRover);
            try
            {
                KorrekturSocket.Send(Response);
            }
            catch (Exception Exc)
            {
                string Message = Exc.Message;
                KorrekturVerbindungAufbau();
                Util.LoggerNTRIP("NTRIP exception " + Message);
            }
        }

        /// <summary>
        /// The invariant culture keeps '.' as the decimal separator when GGA times are parsed.
        /// </summary>
        static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        static NumberStyles NumForm = System.Globalization.NumberStyles.Any;

        /// <summary>
        /// Static GGA timer; KorrekturVerbindungAufbau creates it and KorrekturVerbindungAbbau
        /// removes it, both in Navi mode only.
        /// </summary>
        static GGA_Timer ggaTimer = null;
    }



}
