/*
 * Connects to an NTRIP caster over TCP, logs in with HTTP Basic authentication, and passes the
 * received correction data to subscribers, converting it first for special rover types. The public
 * Starten_* methods set caller, reload and check the DorraNix settings, open the socket, and then
 * log in with protocol version 1, 2 or both in turn; the Beenden_* methods tear the session down
 * again. OnReceivingHandler first waits for the caster's login reply, which sets the m_bAnmeldung
 * flag that the login loops poll, and afterwards forwards each packet through
 * Internal_OnReceiving. GGA_Timer is a one-shot timer that rearms itself after each tick and sends
 * the rover's GGA sentence via GGA_Send. In Navi mode it also restarts the session when Status has
 * dropped to 0.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;


using System.Xml.XPath;

using System.Globalization;

using System.Net;
using System.Net.Sockets;

namespace obmeno.Korrekturdatendienst
{
    #region Klasse OBMENO-KDD

    /// <summary>
    /// Holds one caster session at a time in m_clTCP. m_nStatus tracks its progress: 0 means not
    /// connected, 1 means connected, and 2 means logged in. The flags m_bConnect and m_bAnmeldung
    /// are shared between the starting thread and the receive handler.
    /// </summary>
    public class clKDD
    {
        /// <summary>Caller of Program</summary>
        public enum eCaller { 
            ///<summary>OBMENO-Navigator</summary> 
            Navi, 
            ///<summary>OBMENO_Geokomm mit OBMENO-Tools interface</summary> 
            Geo,
            ///<summary>Private Import-File Lokalisierung</summary> 
            Lokalisierung,
            ///<summary>No Program loaded</summary> 
            None
        }

        ///<summary>OnReceiving Delegate</summary>
        public delegate void KDDReceivedCorrData_delegate(byte[] data, int dataLen);
        ///<summary>OnReceiving Delegate und EventArg</summary>
        public event EventHandler<obmeno.Util.TCPDataStreamEventArgs> OnReceiving;
        
        ///<summary>Alt nicht mehr verwenden, da diese Schnittstelle in Verschiedenen Programmen genutz wird. -> OnReceiving_Delegate</summary>
        private KDDReceivedCorrData_delegate m_OnReceiving_forGeo = null;
        ///<summary>Alt nicht mehr verwenden, da diese Schnittstelle in Verschiedenen Programmen genutz wird. -> OnReceiving_Delegate</summary>
        [Obsolete("Alt nicht mehr verwenden, da diese Schnittstelle in Verschiedenen Programmen genutz wird. -> OnReceiving_Delegate", false)]
        public KDDReceivedCorrData_delegate OnReceiving_forGeo { get { return m_OnReceiving_forGeo; } set { m_OnReceiving_forGeo = value; } }
        ///<summary>OnReceiving Delegate</summary>
        private KDDReceivedCorrData_delegate m_OnReceiving_Delegate = null;
        ///<summary>OnReceiving Delegate</summary>
        public KDDReceivedCorrData_delegate OnReceiving_Delegate { get { return m_OnReceiving_Delegate; } set { m_OnReceiving_Delegate = value; } }
        
    #region TCP/IP

        ///<summary>Socked für kommunikation mit KDD-Server</summary>
        private obmeno.Util.AsyncTCPClientExtend m_clTCP = null;

    #endregion

    #region Variablen

        ///<summary>Aufrufer des KDD (Geokomm, OBMENO-Tools, etc)</summary>
        internal eCaller caller = eCaller.None;
        ///<summary>Ist KDD schon verbunden, um mehrfach Versuch zu unterbinden</summary>
        private bool m_bConnect = false;
        ///<summary>Ist KDD schon angemeldet, um mehrfach Versuch zu unterbinden</summary>
        private bool m_bAnmeldung = false;
        ///<summary>Anmeldeinformation am New-Protokol</summary>
        private string m_csAnmeldung = string.Empty;
        ///<summary>Timingsender für Koordinaten</summary>
        private GGA_Timer m_tiGGA = null;
        ///<summary>Culture Info für Zahlen mit Punkt zu double</summary>
        static private CultureInfo cultInfo = CultureInfo.InvariantCulture;
        ///<summary>Number Parsing</summary>
        static private NumberStyles NumForm = NumberStyles.Any;
        ///<summary>Status</summary>
        private int m_nStatus = 0;

    #endregion

    #region Konstruktor

        ///<summary>Konstruktor</summary>
        public clKDD() { 
            // Settings are loaded and checked once here, and Starten does the same again on every
            // start, so changed parameters are picked up without creating a new instance.
            DorraNix.Daten.DatenLesen();
            DorraNix.Daten.DatenPruefen();
        }

    #endregion

    #region öffentliche Routinen

        ///<summary>Receiver model</summary>
        ///<param name="IsHiTarget">true = 2, fals = 5</param>
        ///<remarks>Use Starten_GEO( eRoverType ) wherever possible</remarks>
        public bool Starten_GEO(bool IsHiTarget)
        {
            // Maps the flag onto the enum overload: true selects Special_HiTarget and false
            // selects Normal.
            if (IsHiTarget) return Starten_GEO(Util.eRoverType.Special_HiTarget);
            return Starten_GEO(Util.eRoverType.Normal);
        }


        /// <summary>
        /// Starten wird im Modus 'Geo' aufgerufen.
        /// Es wird der wichtige Parameter 'caller' gesetzt und die interne Sartenroutine aufgerufen.
        /// </summary>
        /// <param name="roverType">Art des Receiver (eRoverType)</param>
        /// <returns>true - OK, false - nicht OK</returns>
        public bool Starten_GEO(Util.eRoverType roverType)
        {
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD_Start_Geo");
            // caller must be set before Starten, because GGA_Send and the timer handler branch on
            // it when they reconnect.
            caller = eCaller.Geo;
            return Starten(roverType);
        }
        /// <summary>
        /// Beenden wird im Modus 'Geo' aufgerufen.
        /// Es wird die interne Beendenroutine aufgerufen.
        /// </summary>
        public void Beenden_GEO()
        {
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD_Beenden_Geo");
            VerbindungBeenden();
        }

        /// <summary>Receiver model</summary>
        /// <param name="IsHiTarget">true = 2, false = 3</param>
        /// <param name="GGATimer">ms in timer (15000)</param>
        /// <remarks>Use Starten_Lokalisierung( eRoverType, GGATimer ) wherever possible</remarks>
        [Obsolete("Use new Starten with enums", true)]
        public bool Starten_Lokalisierung(bool IsHiTarget, int GGATimer)
        {
            if (IsHiTarget) return Starten_Lokalisierung(Util.eRoverType.Special_HiTarget, GGATimer);
            // Unlike the other bool overloads, false maps to Special_Hemisphere here rather than
            // Normal.
            return Starten_Lokalisierung(Util.eRoverType.Special_Hemisphere, GGATimer);
        }
       
        /// <summary>
        /// Starten wird im Modus 'Lokalisierung' aufgerufen.
        /// Es wird der wichtige Parameter 'caller' gesetzt und die interne Sartenroutine aufgerufen.
        /// Es wird der GGA-Timer mit festem Intervall von 15000 ms aufgerufen.
        /// </summary>
        /// <param name="roverType">Art des Receiver (eRoverType)</param>
        /// <param name="GGATimer">Zeitintervall in ms (wird nicht ausgewertet)</param>
        /// <returns>true - OK, false - nicht OK</returns>
        public bool Starten_Lokalisierung(Util.eRoverType roverType, int GGATimer)
        {
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD_Start_Lokalisierung");
            caller = eCaller.Lokalisierung;
            if (Starten(roverType))
            {
                // The timer is created only after a successful start and always with 15000 ms,
                // whatever value GGATimer has. An existing timer object is reused.
                if (m_tiGGA == null) m_tiGGA = new GGA_Timer(15000, this);
                m_tiGGA.AddTimer();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Beenden wird im Modus 'Lokalisierung' aufgerufen.
        /// Es wird die interne Beendenroutine aufgerufen.
        /// Der GGA-Timer wird zurück gesetzt
        /// </summary>
        public void Beenden_Lokalisierung()
        {
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD_Beenden_Lokalisierung");
            // The timer is removed before the socket is closed. The field is cleared afterwards,
            // so the next start builds a fresh GGA_Timer.
            if (m_tiGGA != null) m_tiGGA.RemoveTimer();
            VerbindungBeenden();
            m_tiGGA = null;
        }
        
        /// <summary>Receiver model</summary>
        /// <param name="IsHiTarget">true = 2, false = 5</param>
        /// <param name="nGGATimer">ms in timer</param>
        /// <remarks>Use Starten_Navi with enums wherever possible</remarks>
        [Obsolete("Use new Starten_Navi with enums", true)]
        public bool Starten_Navi(bool IsHiTarget, int nGGATimer)
        {
            if (IsHiTarget) return Starten_Navi(Util.eRoverType.Special_HiTarget, nGGATimer);
            return Starten_Navi(Util.eRoverType.Normal, nGGATimer);
        }

        /// <summary>
        /// Starten wird im Modus 'Navi' aufgerufen.
        /// Es wird der wichtige Parameter 'caller' gesetzt und die interne Sartenroutine aufgerufen.
        /// Es wird der GGA-Timer aufgerufen.
        /// </summary>
        /// <param name="_roverType">Art des Receiver (eRoverType)</param>
        /// <param name="_nGGATimer">Zeitintervaal in ms</param>
        /// <returns>true - OK, false - nicht OK</returns>
        public bool Starten_Navi(Util.eRoverType _roverType, int _nGGATimer)
        {
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD_Start_Navi");
            caller = eCaller.Navi;
            // In Navi mode the timer is armed before the connection attempt, and it stays armed
            // even if Starten fails. This lets the timer handler retry the start while Status is
            // still 0.
            if (m_tiGGA == null) m_tiGGA = new GGA_Timer(_nGGATimer, this);
            m_tiGGA.AddTimer();
            return Starten(_roverType);
        }
        /// <summary>
        /// Beenden wird im Modus 'Navi' aufgerufen.
        /// Es wird die interne Beendenroutine aufgerufen.
        /// Der GGA-Timer wird zurück gesetzt.
        /// </summary>
        public void Beenden_Navi()
        {
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD_Beenden_Navi");
            // Same teardown order as Beenden_Lokalisierung: stop the timer, close the connection,
            // then drop the timer reference.
            if (m_tiGGA != null) m_tiGGA.RemoveTimer();
            VerbindungBeenden();
            m_tiGGA = null;
        }

        ///<summary>Receiver model</summary>
        ///<param name="IsHiTarget">true = 2, false = 5</param>
        /// <remarks>Use Starten - with enums wherever possible</remarks>
        [Obsolete("Use new Starten with enums", true)]
        private bool Starten(bool IsHiTarget)
        {
            // Bool shim kept for old callers: true selects Special_HiTarget and false selects
            // Normal.
            if (IsHiTarget) return Starten(Util.eRoverType.Special_HiTarget);
            return Starten(Util.eRoverType.Normal);
        }

        #endregion Routinen für Geokomm, Navi und Lokalisierung
    #region Internas
        
        ///<summary>Daten einlesen, Daten prüfen</summary>
        ///<param name="_roverType"></param>
         private bool Starten(Util.eRoverType _roverType)
        {
            // The login flag is reset first, so the login loop below waits for a fresh caster
            // reply instead of trusting the previous session.
            m_bAnmeldung = false;
            DorraNix.Daten.DatenLesen();
            DorraNix.Daten.DatenPruefen();
            // Nothing is connected unless the settings were both checked and found valid; in that
            // case the method returns false straight away.
            if (DorraNix.Daten.DatenGeprueft && DorraNix.Daten.Ok)
            {
                if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Daten geprüft und OK");
                switch (_roverType)
                {
                    // Only the two special types are written to
                    // DorraNix.Connector.Daten.RoverType. For this group the stored value is left
                    // as it is, and OnReceivingHandler later routes data by that stored value.
                    case Util.eRoverType.Normal:
                    case Util.eRoverType.Spectra:
                    case Util.eRoverType.None:
                    case Util.eRoverType.Unknown:
                        if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Rover ist Normal");
                        break;

                    case Util.eRoverType.Special_HiTarget:
                        if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Rover ist Special_HiTarget");
                        DorraNix.Connector.Daten.RoverType = Util.eRoverType.Special_HiTarget;
                        break;

                    case Util.eRoverType.Special_Hemisphere:
                        if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Rover ist Special_Hemisphere");
                        DorraNix.Connector.Daten.RoverType = Util.eRoverType.Special_Hemisphere;
                        break;
                }

                // Login is attempted only on an established connection. The result of Starten is
                // the login result.
                if (VerbindungAufbauen())
                {
                    return Anmelden();
                }
            }
            return false;
        }

        /// <summary>Connect zum KDD-Mountpoint</summary>
        private bool VerbindungAufbauen()
        {
            // m_bConnect blocks a second, concurrent connect attempt, for example from the timer
            // thread. Such a call returns false immediately rather than waiting.
            if (m_bConnect) return false; else m_bConnect = true;
            // An older client is closed first. Note that VerbindungBeenden also pushes its closing
            // line to subscribers and resets Status to 0.
            if (m_clTCP != null) { VerbindungBeenden(); }
            m_clTCP = new obmeno.Util.AsyncTCPClientExtend(DorraNix.Connector.Daten.Parameter.Adresse, DorraNix.Connector.Daten.Parameter.Port);
            m_clTCP.Connect();
            // Gives the asynchronous connect a short head start before the receive handler is
            // attached and the connection is checked.
            System.Threading.Thread.Sleep(50);
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD Connect");
            // The handler has to be attached before any login request is sent, because the
            // caster's reply is what sets m_bAnmeldung.
            m_clTCP.OnReceiving += OnReceivingHandler;
            if (m_clTCP != null) if (m_clTCP.CheckConnection())
                {
                    if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD Connected");
                    m_nStatus = 1;
                    // Waits half a second after a confirmed connect before returning, so the login
                    // request starts after this pause.
                    System.Threading.Thread.Sleep(500);
                    m_bConnect = false;
                    return true;
                }
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD NotConnected");
            // On failure, everything is torn down, which also leaves m_clTCP null. The guard flag
            // is then cleared again so a later attempt can run.
            VerbindungBeenden();
            m_bConnect = false;
            return false;
        }

        /// <summary>
        /// Ggf. Letzte Botschaft versenden,
        /// Ereignishandler entfernen
        /// Socket schliessen
        /// Status auf Initialisierung
        /// </summary>
        private void VerbindungBeenden()
        {
            // This fixed ASCII line is delivered to every subscriber on each teardown, even when
            // no client exists.
            Internal_OnReceiving(Encoding.ASCII.GetBytes("SSSSSSSSSS\r\n"));
            if (m_clTCP != null)
            {
                if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KDD Close");
                // The handler is detached before Close, so no late packet reaches this instance
                // once the socket is gone.
                m_clTCP.OnReceiving -= OnReceivingHandler;
                m_clTCP.Close();
            }
            m_clTCP = null;
            m_bAnmeldung = false;
            m_bConnect = false;
            m_nStatus = 0;
        }

        /// <summary>Anmeldung mit Versionierung</summary>
        private bool Anmelden()
        {
            bool v1 = false;
            bool v2 = false;
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Anmelden");
            // Version 1 and version 2 are used directly. Any other stored value tries version 2
            // first, then version 1, and saves whichever worked. Example: a stored 0, where V2
            // fails and V1 succeeds, leads to 1 being written via DatenListe.Schreiben, so later
            // starts go straight to Anmelden_V1.
            switch (DorraNix.Connector.Daten.Parameter.AnmeldeVersion)
            {
                case 1:
                    return Anmelden_V1();
                case 2:
                    return Anmelden_V2();
                default:
                    v2 = Anmelden_V2();
                    if (! v2)
                    {
                        v1 = Anmelden_V1();
                        if (v1)
                        {
                            DorraNix.Connector.Daten.Parameter.AnmeldeVersion = 1;
                            DorraNix.DatenListe.Schreiben();
                            return true;
                        }
                    }
                    else
                    {
                        DorraNix.Connector.Daten.Parameter.AnmeldeVersion = 2;
                        DorraNix.DatenListe.Schreiben();
                        return true;
                    }
                    // If both versions fail, nothing is saved and the method returns false.
                    break;
            }
            return false;
        }

        #region Anmeldung

        /// <summary>Anmeldung - Version 1 - HTTP/1.0</summary>
        private bool Anmelden_V1()
        {
            // The receive buffer is shrunk to 100 bytes only while the login runs. Both exit paths
            // restore the saved size.
            int nBufferSizeDefault = m_clTCP.BufferSize;
            m_clTCP.BufferSize = 100;
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Anmelden_V1");
            string request;
            // Builds a plain HTTP/1.0 GET for the mountpoint, with Basic authentication made from
            // "User:decoded password" in Base64 and ending in an empty line.
            request = "GET /" + DorraNix.Connector.Daten.Parameter.Mountpoint + " HTTP/1.0\r\n";
            request += "User-Agent: DorraNix/1.0\r\n";
            request += "Accept: */*\r\nConnection: close\r\n";
            byte[] authBytes = Encoding.UTF8.GetBytes(DorraNix.Connector.Daten.Parameter.User + ":" + DorraNix.Util.pwdDekodieren(DorraNix.Connector.Daten.Parameter.Passwort));
            string base64 = System.Convert.ToBase64String(authBytes);
            request += "Authorization: Basic " + base64 + "\r\n";
            request += "\r\n";
            byte[] requestBytes = Encoding.ASCII.GetBytes(request);
            int nAnmeldeVersuch = 0;
            int nAnmeldungWdh = 10;
            // Resends the request every 1.5 s, for at most 10 rounds. The loop ends early once
            // OnReceivingHandler sets m_bAnmeldung or the socket drops. A write failure is only
            // logged, and the loop carries on.
            while (!m_bAnmeldung && nAnmeldeVersuch < nAnmeldungWdh && m_clTCP.Connected)
            {
                if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Anmeldeversuch " + nAnmeldeVersuch);
                try
                {
                    m_clTCP.Write(requestBytes);
                }
                catch (Exception) { Util.Logger.writeToLogFile("KDD: Error Write Anmeldung"); }
                System.Threading.Thread.Sleep(1500);
                nAnmeldeVersuch++;
            }
            // Success is judged by the counter: fewer than ten rounds with the socket still
            // connected sets Status 2. Otherwise Status falls back to 1, meaning connected but not
            // logged in.
            if (nAnmeldeVersuch < nAnmeldungWdh && m_clTCP.Connected)
            {
                Util.Logger.writeToLogFile("Anmeldung erfolgreich " + nAnmeldeVersuch);
                m_nStatus = 2;
                m_clTCP.BufferSize = nBufferSizeDefault;
                return true;
            }
            Util.Logger.writeToLogFile("Anmeldung NICHT erfolgreich" + nAnmeldeVersuch);
            m_nStatus = 1;
            m_clTCP.BufferSize = nBufferSizeDefault;
            return false;
        }

        ///<summary>Anmeldung - Version 2 - HTTP1.1 und Ntrip-Version: Ntrip/2.0</summary>
        /// <returns></returns>
        private bool Anmelden_V2()
        {
            int nBufferSizeDefault = m_clTCP.BufferSize;
            m_clTCP.BufferSize = 100;
            if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Anmelden_V2");
            byte[] authBytes = Encoding.UTF8.GetBytes(DorraNix.Connector.Daten.Parameter.User + ":" + DorraNix.Util.pwdDekodieren(DorraNix.Connector.Daten.Parameter.Passwort));
            string base64 = System.Convert.ToBase64String(authBytes);
            string request;
            // Same request as version 1, but as HTTP/1.1 with a Host header built from address and
            // port, plus the Ntrip-Version: Ntrip/2.0 header.
            request = "GET /" + DorraNix.Connector.Daten.Parameter.Mountpoint + " HTTP/1.1\r\n";
            request += "Host: " + DorraNix.Connector.Daten.Parameter.Adresse + ":" + DorraNix.Connector.Daten.Parameter.Port.ToString() + "\r\n";
            request += "Ntrip-Version: Ntrip/2.0\r\n";
            request += "User-Agent: DorraNix/1.0\r\n";
            request += "Authorization: Basic " + base64 + "\r\n";
            request += "\r\n";
            byte[] requestBytes = Encoding.ASCII.GetBytes(request);
            int nAnmeldeVersuch = 0;
            int nAnmeldungWdh = 10;
            // Same retry loop and success rule as Anmelden_V1: up to 10 sends, 1.5 s apart,
            // stopping when the login flag is set or the connection is lost.
            while (!m_bAnmeldung && nAnmeldeVersuch < nAnmeldungWdh && m_clTCP.Connected)
            {
                if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("Anmeldeversuch " + nAnmeldeVersuch);
                try
                {
                    m_clTCP.Write(requestBytes);
                }
                catch (Exception) { Util.Logger.writeToLogFile("KDD: Error Write Anmeldung"); }
                System.Threading.Thread.Sleep(1500);
                nAnmeldeVersuch++;
            }
            if (nAnmeldeVersuch < nAnmeldungWdh && m_clTCP.Connected)
            {
                Util.Logger.writeToLogFile("Anmeldung erfolgreich " + nAnmeldeVersuch);
                m_nStatus = 2;
                m_clTCP.BufferSize = nBufferSizeDefault;
                return true;
            }
            Util.Logger.writeToLogFile("Anmeldung NICHT erfolgreich" + nAnmeldeVersuch);
            m_nStatus = 1;
            m_clTCP.BufferSize = nBufferSizeDefault;
            return false;
        }

        #endregion

        #region Empfangen

        ///<summary>Empfangspuffer</summary>
        private void OnReceivingHandler(object sender, obmeno.Util.TCPDataStreamEventArgs e)
        {
            // Before login, each packet is treated as the caster's reply text and is not passed on
            // to subscribers.
            if (!m_bAnmeldung)
            {
                for (int i = 0; i < 300; i++)
                {
                    if (e.Response.Length > 0) m_csAnmeldung = Encoding.ASCII.GetString(e.Response);
                }
                if (m_csAnmeldung.Length > 0)
                {
                    // Only a "200 OK" reply counts as a login. A "SOURCETABLE 200 OK" reply is a
                    // source table rather than a data stream, so the flag stays false.
                    if (m_csAnmeldung.Contains("200 OK"))
                    {
                        if (!m_csAnmeldung.Contains("SOURCETABLE 200 OK"))
                            m_bAnmeldung = true;
                    }
                }
            }
            else
            {
                // After login, every packet is correction data and is routed by the stored rover
                // type.
                var response = e.Response;
                var responseString = Encoding.ASCII.GetString(response);
                switch (DorraNix.Connector.Daten.RoverType)
                {
                    case Util.eRoverType.Normal:
                    case Util.eRoverType.None:
                    case Util.eRoverType.Spectra:
                    case Util.eRoverType.Unknown:
                        if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KD Normal to Rover");
                        Internal_OnReceiving(response);
                        break;
                    case Util.eRoverType.Special_HiTarget:
                        if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KD Spezial_HiTarget to Rover");
                        // HiTarget receivers get the data converted by
                        // HiTargetMessage.GenGgiMessages, and Hemisphere receivers get it via
                        // HemisphereMessage.ProcessData. All other types get the raw bytes.
                        Internal_OnReceiving(DorraNix.HiTargetMessage.GenGgiMessages(response));
                        break;
                    case Util.eRoverType.Special_Hemisphere:
                        if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KD Spezial_Hemisphere to Rover");
                        Internal_OnReceiving(DorraNix.HemisphereMessage.ProcessData(response));
                        break;
                    default:
                        if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("KD Normal to Rover");
                        Internal_OnReceiving(response);
                        break;
                }
            }
        }

        #endregion

        ///<summary>Für GGA Satz notwendigen</summary>
        public string GGA { set { DorraNix.Connector.Daten.GGAvonRover = value; if (DorraNix.Connector.Daten.RoverType == Util.eRoverType.Special_HiTarget) DorraNix.Util.HITarget_GPS_Quali(); } }
        ///<summary>GGA setzen und senden</summary>
        ///<param name="_GGA">GGA als Text</param>
        ///<remarks>Use GGa = {_GGA}; GGA_Send(); wherever possible</remarks>
        public void   GGA_Send(string _GGA) { GGA = _GGA; GGA_Send(); }

        ///<summary>GGA-Timer Ereignishandler</summary>
        public void   GGA_Send()
        {
            try
            {
                if (DorraNix.Connector.Daten.ParameterListe.Loggen) Util.Logger.writeToLogFile("GGA to KDD : " + DorraNix.Connector.Daten.GGAvonRover);
                // A bare "\r\n" is not sent. After a successful write the stored text is cleared
                // through the setter, so the same sentence is sent only once.
                if (DorraNix.Connector.Daten.GGAvonRover != "\r\n")
                {
                    m_clTCP.Write(Encoding.ASCII.GetBytes(DorraNix.Connector.Daten.GGAvonRover));
                    GGA = string.Empty;
                }
            }
            catch
            {
                // Any exception drops Status to 0, including a null m_clTCP after a teardown.
                // Unless no caller is set, the method then reconnects and logs in. Errors from
                // that retry are swallowed, so the timer thread keeps running.
                m_nStatus = 0;
                switch (caller)
                {
                    case eCaller.None:
                        break;

                    default:
                        try
                        {
                            if (VerbindungAufbauen()) Anmelden();
                        }
                        catch
                        {
                        }
                        break;
                }
            }
        }

        ///<summary>Status der Internetverbindung
        ///<para>0 = Keine Verbindung</para>
        ///<para>1 = Ok nicht angemeldet</para>
        ///<para>2 = Ok angemeldet</para>
        ///</summary>
        public int Status { get { return m_nStatus; } }

        /// <summary>Delegate aufrufen</summary>
        /// <param name="data">byte[] mit Korrekturdaten</param>
        private void Internal_OnReceiving(byte[] data)
        {
            // A null buffer is ignored; a converter may return one.
            if (data != null)
            {
                // The same buffer is raised on all three channels in turn, so a receiver
                // subscribed to more than one gets each packet several times.
                if (this.OnReceiving != null) this.OnReceiving(this, new obmeno.Util.TCPDataStreamEventArgs(data));
                if (this.OnReceiving_forGeo != null) this.OnReceiving_forGeo(data, data.Length);
                if (this.OnReceiving_Delegate != null) this.OnReceiving_Delegate(data, data.Length);
            }
        }

        #endregion
    }
    #endregion

    #region Timer-Handling mit Ereignishandler

    /// <summary>Timer fuer das senden der GGA-Sätze </summary>
    public class GGA_Timer
    {
            /// <summary>aufgerufener Ereignishandler</summary>
            public DorraNix.Gga_Send_delegate Gga_SendDelegate { get { return m_Gga_Send_delegate; } set { m_Gga_Send_delegate = value; } }

            /// <summary>
            /// The timer stays null until AddTimer runs, and RemoveTimer sets it back to null.
            /// </summary>
            private System.Timers.Timer aTimer = null;
            private DorraNix.Gga_Send_delegate m_Gga_Send_delegate = null;
            /// <summary>
            /// Interval in milliseconds. It defaults to 1000 but is always replaced by the
            /// constructor argument.
            /// </summary>
            private int milliSeconds = 1000;
            /// <summary>
            /// Null when built with the delegate-only constructor. In that case the tick only calls
            /// Gga_SendDelegate.
            /// </summary>
            private clKDD m_clKDD = null;

            /// <summary>Senden der GGA-Sätze an den NTRIP-Decoder.</summary>
            /// <param name="mSecs">Zeitinitervall in Millisekunden</param>
            /// <param name="_clKDD">KDD</param>
            public GGA_Timer(int mSecs, clKDD _clKDD) { milliSeconds = mSecs; m_clKDD = _clKDD; }

            /// <summary>Senden der GGA-Sätze über Gga_SendDelegate (ohne KDD).</summary>
            /// <param name="mSecs">Zeitinitervall in Millisekunden</param>
            public GGA_Timer(int mSecs) { milliSeconds = mSecs; }

            /// <summary>Timer hinzufögen</summary>
            public void AddTimer()
            {
                // Each call creates a new timer and attaches the handler. AutoReset is false, so
                // it fires once, and GgaWaitTimeElasped rearms it through ResetTimer.
                aTimer = new System.Timers.Timer(milliSeconds);
                aTimer.Elapsed += GgaWaitTimeElasped;
                aTimer.Interval = milliSeconds;
                aTimer.AutoReset = false;
                aTimer.Enabled = true;
                aTimer.Start();
            }

            /// <summary>Timer entfernen</summary>
            public void RemoveTimer()
            {
                if (aTimer != null)
                {
                    // The handler is detached first, so a tick already queued after this call does
                    // not reach GgaWaitTimeElasped.
                    aTimer.Elapsed -= GgaWaitTimeElasped;
                    aTimer.Stop();
                    aTimer.Close();
                    aTimer.Dispose();
                    aTimer = null;
                }
            }

            /// <summary>Timer stoppen</summary>
            public void StopTimer()
            {
                // Assumes AddTimer has run, because aTimer is used without a null check.
                aTimer.Stop();
            }

            /// <summary>Timer starten</summary>
            public void StartTimer()
            {
                // Assumes AddTimer has run, because aTimer is used without a null check.
                aTimer.Start();
            }

            /// <summary>Timer neu starten</summary>
            public void ResetTimer()
            {
                // Stop followed by Start restarts the countdown from the full interval. Exceptions
                // are swallowed, so a call after RemoveTimer has nulled aTimer does nothing.
                try
                {
                    aTimer.Stop();
                    aTimer.Start();
                }
                catch { }
            }

            /// <summary>Ereignishandler für den Timer</summary>
            /// <param name="source">The source of the event.</param><param name="e">An ElapsedEventArgs that contains the event data.</param>
            private void GgaWaitTimeElasped(object source, System.Timers.ElapsedEventArgs e)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so this runs
                // alongside the caller's thread. Without a clKDD the caller is treated as None.
                switch (m_clKDD == null ? clKDD.eCaller.None : m_clKDD.caller)
                {
                    case clKDD.eCaller.Navi:
                        // In Navi mode, a lost connection (Status 0) triggers a full restart with
                        // the stored rover type and this timer's interval before the GGA is sent.
                        if (m_clKDD.Status == 0)
                        {
                            m_clKDD.Starten_Navi(DorraNix.Connector.Daten.RoverType, milliSeconds);
                        }
                        break;
                }
                // Every tick then sends the pending GGA to the caster and calls the optional
                // delegate. Rearming comes last, so the next tick is one full interval after this
                // work ends.
                if (m_clKDD != null) m_clKDD.GGA_Send();
                if (m_Gga_Send_delegate != null) m_Gga_Send_delegate();
                ResetTimer();
            }
    }
    #endregion
}
