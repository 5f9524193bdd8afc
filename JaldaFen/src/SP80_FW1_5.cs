/*
 * Builds command lists for an SP80 receiver and parses its replies. Each command member clears a
 * list inherited from Rovertyp, fills it with $PASHS set or $PASHQ query sentences, mostly ending
 * in CR LF, and returns that same list, so a caller must use the contents before calling that
 * member again. The private fields supply fixed modem and caster parameters for SetModemToDienst.
 * RoverBefehle_Verarbeiten handles one reply line at a time while holding the static mutexNEMA
 * shared by every Rovertyp instance. It stores recognised values in the given RoverSettings, sets
 * m_LesenOK for answered queries, and sets m_SchreibenOK (plus m_SchreibenFehler on NAK or FAIL)
 * for set commands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;

namespace JaldaFen
{

    internal class SP80_FW1_5 : Rovertyp
    {
        /// <summary>
        /// m_LGN, m_PWD and m_PHN stay empty, so they appear as adjacent commas in the MDM
        /// sentence, e.g. ",LGN,,PWD,,PHN,,". The caster login passed to SetModemToDienst goes into
        /// the NTR sentence instead.
        /// </summary>
        private string m_PWR = "AUT";
        private string m_PTC = "1";           //Primary channel
        private string m_CBS = "1";           //Wählbereich für Sekundärkanal
        private string m_LGN = string.Empty;  //Login
        private string m_PWD = string.Empty;  //Password
        private string m_PHN = string.Empty;
        private string m_ADL = "Y";           //Auto Dial
        private string m_RNO = "2";           //Rufbereich
        private string m_NET = "0";           //Netzwahl
        private string m_TYP = "0";           //GNSS nach RTCM 2.3
        private string m_IPP = "P";           //IP protokol (U -UDP, T - TCP, P - (NTRIP, HTTP/1.1))
        private string m_PWR_GSM = "MAN";

        /// <summary>
        /// Rebuilt on every get. GGA uses the inherited m_csGGARate, e.g. "5" gives
        /// $PASHS,NME,GGA,C,ON,5. GSA, GST and GSV are fixed at rate 1 on both ports C and A, and
        /// ANR,ARP ends the list.
        /// </summary>
        public override List<string> DefStandard
        {
            get
            {
                 this.m_DefStandard.Clear();

                this.m_DefStandard.Add("$PASHS,BEEP,OFF\r\n");
                this.m_DefStandard.Add("$PASHS,NME,GGA,C,ON," + this.m_csGGARate + "\r\n"); //Aktiviert die GGA-Position 
                this.m_DefStandard.Add("$PASHS,NME,GSA,C,ON," + "1" + "\r\n");
                this.m_DefStandard.Add("$PASHS,NME,GST,C,ON," + "1" + "\r\n");
                this.m_DefStandard.Add("$PASHS,NME,GSV,C,ON," + "1" + "\r\n");
                this.m_DefStandard.Add("$PASHS,NME,GGA,A,ON," + this.m_csGGARate + "\r\n"); //Ausgabe der Positionsdaten auf der Dienstschnittstelle
                this.m_DefStandard.Add("$PASHS,NME,GSA,A,ON," + "1" + "\r\n");
                this.m_DefStandard.Add("$PASHS,NME,GST,A,ON," + "1" + "\r\n");
                this.m_DefStandard.Add("$PASHS,NME,GSV,A,ON," + "1" + "\r\n");
                this.m_DefStandard.Add("$PASHS,NME,PWR,C,ON," + 1 + "\r\n");
                this.m_DefStandard.Add("$PASHS,ANR,ARP\r\n");

                return this.m_DefStandard;
            }
        }

        public override eRoverType RoverTyp
        {
            get { return eRoverType.SP_80; }
        }

        /// <summary>
        /// Liefert den Funkkanal, Protokoll , Baudrate, IP zurück
        /// </summary>
        public override List<string> GetRoverSetting
        {
            get
            {
                this.m_GetRoverSetting.Clear();

                // The answer is handled by the PAR branch of RoverBefehle_Verarbeiten, which needs
                // more than 20 fields.
                this.m_GetRoverSetting.Add("$PASHQ,RDP,PAR,D" + "\r\n");

                return this.m_GetRoverSetting;
            }
        }
        /// <summary>
        /// List Port GSM
        /// </summary>
        public override List<string> GetRoverKorrekurdatenPort
        {
            get
            {
                this.m_GetRoverKorrekturdatenPort.Clear();
                // The answer is read by the DIF branch, which stores field 3 as the corrections
                // port.
                this.m_GetRoverKorrekturdatenPort.Add("$PASHQ,DIF,PRT" + "\r\n");

                return this.m_GetRoverKorrekturdatenPort;
            }
        }
        
        /// <summary>
        /// getting channels settings
        /// entspricht alle vorhandenen Kanäle anzeigen
        /// </summary>
        public override List<string> GetRoverChannel
        {
            get
            {
                this.m_GetRoverChannel.Clear();

                // The answer is read by the CHT branch, which expects a channel count and then
                // three fields per channel.
                this.m_GetRoverChannel.Add("$PASHQ,RDP,CHT,D" + "\r\n");

                return this.m_GetRoverChannel;
            }
        }

        /// <summary>
        /// Get ModemSettings
        /// </summary>
        public override List<string> GetRoverModemSetting
        {
            get
            {
                this.m_GetRoverModemSetting.Clear();

                // Full answers of at least 11 fields fill the modem settings; short OK or FAIL
                // answers are treated as acknowledgements of a set command.
                this.m_GetRoverModemSetting.Add("$PASHQ,MDM" + "\r\n");                           //Get all parameters

                return this.m_GetRoverModemSetting;
            }
        }

        /// <summary>
        /// Get Korrekturdatensetting
        /// </summary>
        public override List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
                this.m_GetRoverKorrekturdatenSetting.Clear();

                // Two queries in this order: first the caster parameters, read by the NTR branch,
                // then the mountpoint, read by its MTP sub-branch.
                this.m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR" + "\r\n");

                this.m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR,MTP" + "\r\n");

                return this.m_GetRoverKorrekturdatenSetting;
            }
        }

        /// <summary>
        /// Modem auf Basis einstellen
        /// </summary>
        /// <returns></returns>
        public override List<string> SetModemToBasic()
        {
            // Compared with SetModemToDienst, this switches GSV output on port P off and sends
            // corrections to port D instead of P. It does no modem or caster setup.
            this.m_SetModemToBasic.Clear();

            this.m_SetModemToBasic.Add("$PASHS,NME,GGA,C,ON,1" + "\r\n"); //Aktiviert die GGA-Position 
            this.m_SetModemToBasic.Add("$PASHS,NME,GSA,C,ON,1" + "\r\n");
            this.m_SetModemToBasic.Add("$PASHS,NME,GST,C,ON,1" + "\r\n");
            this.m_SetModemToBasic.Add("$PASHS,NME,GSV,C,ON,1" + "\r\n");
            this.m_SetModemToBasic.Add("$PASHS,NME,GSV,P,OFF,1" + "\r\n");
            this.m_SetModemToBasic.Add("$PASHS,ANR,ARP" + "\r\n");
            this.m_SetModemToBasic.Add("$PASHS,DIF,PRT,D,ALL" + "\r\n");

            return this.m_SetModemToBasic;

        }

        /// <summary>
        /// Baseline einstellen
        /// </summary>
        /// <param name="ChannelNo"></param>
        /// <param name="RadioProtocol"></param>
        /// <param name="RadioBaudRate"></param>
        /// <returns></returns>
        public override List<string> SetRoverChannel(int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate)
        {

            this.m_SetRoverChannel.Clear();

            // Channel 3 with SATEL at 9600 gives $PASHS,RDP,PAR,D,XDL,3,AUT,3,9600. Protocol and
            // baud rate are sent as their enum values, the same codes the PAR branch maps back.
            this.m_SetRoverChannel.Add("$PASHS,RDP,PAR,D,XDL," + ChannelNo.ToString() + ",AUT," + ((int)RadioProtocol).ToString() + "," + ((int) RadioBaudRate).ToString()+ "\r\n");//Automatische suche Datenlink

            return this.m_SetRoverChannel;

        }

        /// <summary>
        /// Enable SBAS to receive SBAS corrections
        /// Parameters
        /// <param name="PIN">Pin-Code SIM-Karte </param>
        /// <param name="APN">APN GPRS-Benutzerzugangspunkt</param>
        /// <param name="IP">Adresse des Korrekturdatendienstes</param>
        /// <param name="Port">Portnummer des Korrekturdatendienstes</param>
        /// <param name="LGN">Login NtripCaster</param>
        /// <param name="PWD">Password NtripCaster</param>
        /// <param name="MTP">Mountpoint</param> 
        /// </summary>
        public override List<string> SetModemToDienst(string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
        {

            // Entries are built in this order: GGA and status output, modem parameters, caster
            // parameters, INI,5, the bare modem status query, then the mountpoint and the routing
            // of corrections to port P.
            this.m_SetModemToDienst.Clear();
            this.m_SetModemToDienst.Add("$PASHS,BEEP,OFF" + "\r\n");
            this.m_SetModemToDienst.Add("$PASHS,NME,GGA,C,ON,1" + "\r\n"); //Aktiviert die GGA-Position 
            this.m_SetModemToDienst.Add("$PASHS,NME,GSA,C,ON,1" + "\r\n");
            this.m_SetModemToDienst.Add("$PASHS,NME,GST,C,ON,1" + "\r\n");
            this.m_SetModemToDienst.Add("$PASHS,NME,GSV,C,ON,1" + "\r\n");
            this.m_SetModemToDienst.Add("$PASHS,NME,GGA,P,ON," + 1 + "\r\n"); //Sendet GGA-Nachrichten über Primärport
            this.m_SetModemToDienst.Add("$PASHS,ANR,ARP" + "\r\n");
            // PWR, PTC, CBS, ADL, RNO and NET come from the fixed fields; only PIN and APN vary
            // per call.
            this.m_SetModemToDienst.Add("$PASHS,MDM,PAR" + ",PWR," + this.m_PWR + 
                                                         ",PIN," + PIN +
                                                         ",PTC," + this.m_PTC +
                                                         ",CBS," + this.m_CBS + 
                                                         ",APN," + APN + 
                                                         ",LGN," + this.m_LGN + 
                                                         ",PWD," + this.m_PWD + 
                                                         ",PHN," + this.m_PHN + 
                                                         ",ADL," + this.m_ADL + 
                                                         ",RNO," + this.m_RNO + 
                                                         ",NET," + this.m_NET + "\r\n");
            // Caster address, port and credentials come from the caller; TYP and IPP come from
            // m_TYP and m_IPP, giving ",TYP,0,IPP,P" at the end.
            this.m_SetModemToDienst.Add("$PASHS,NTR,PAR" + ",ADD," + IP + ",PRT," + Port + ",LGN," + LGN + ",PWD," + PWD + ",TYP," + this.m_TYP + ",IPP," + this.m_IPP + "\r\n");
            this.m_SetModemToDienst.Add("$PASHS,INI,5" + "\r\n");                                                        //Initialisiert Modem Parameter
            // Without CR LF, Befehl_senden knows this query and repeats it until the modem is online.
            this.m_SetModemToDienst.Add("$PASHQ,MDM");
            // The parser's NTR,MTP branch reads this mountpoint back; a reply of OFF is stored as
            // a no-connection message.
            this.m_SetModemToDienst.Add("$PASHS,NTR" + ",MTP," + MTP + "\r\n");                                           //Aktiviert die Korrekturdatenübertragung über einen Kanal
            this.m_SetModemToDienst.Add("$PASHS,DIF,PRT,P,ALL" + "\r\n");                                               //Korrekturdaten werden auf dem Primärkanal an den Rover ausgegeben

            return this.m_SetModemToDienst;
        }

        /// <summary>
        /// Modem auf Abjustungsport hängen
        /// </summary>
        public override List<string> SetModemToPad()
        {
            this.m_SetModemToPad.Clear();

            // Routes all correction data to port C; this is the only command in the list.
            this.m_SetModemToPad.Add("$PASHS,DIF,PRT,C,ALL" + "\r\n");

            return this.m_SetModemToPad;
        }

        /// <summary>
        /// EBM-Eichung
        /// </summary>
        public override List<string> SetEBMCalibration()
        {
            this.m_SetEBMCalibration.Clear();

            this.m_SetEBMCalibration.Add("$PASHS,EBC,NUL" + "\r\n");

            return this.m_SetEBMCalibration;
        }


        /// <summary>
        /// Fields are found by position after splitting on commas, and each branch checks its own
        /// tag in field 1 or 2 independently. WaitOne has no timeout, so this blocks while another
        /// thread holds mutexNEMA. Any exception, such as an index beyond a short reply or a
        /// non-numeric count, is swallowed by the empty catch. Values written before it stay in
        /// place, and later branches are skipped, the ACK/NAK check included.
        /// </summary>
        public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            bool m_mutexAquired = false;

            try
            {
                m_mutexAquired = Rovertyp.mutexNEMA.WaitOne();

                // Split keeps empty entries, so ",," yields an empty string at that index and
                // field positions stay fixed.
                string[] m_segments = Message.Split(',');



                // Cuts the checksum from the last field, e.g. "OK*hh" becomes "OK", so the
                // comparisons below see plain values.
                if (m_segments[m_segments.Length - 1].Contains("*"))
                {
                    m_segments[m_segments.Length - 1] = m_segments[m_segments.Length - 1].Substring(0, m_segments[m_segments.Length - 1].LastIndexOf("*"));
                }

                // Replies with only two fields skip these branches and go straight to the ACK/NAK
                // check below.
                if (m_segments.Length > 2)
                {
                    //STATUS (EBM) ==========================================================
                    if (m_segments[1] == "EBM")
                    {
                        if (m_segments.Length > 5)
                        {
                            // HasEBM is set as soon as the reply is long enough, even if both
                            // numbers fail to parse and end up 0.
                            m_RoverSettings.RoverSetting.HasEBM = true;

                            double tempbx, tempby;
                            tempbx = 0.0; tempby = 0.0;
                            // The values are parsed with the invariant culture, so the point is
                            // read as the decimal separator whatever the machine's culture is;
                            // when parsing fails the value is 0.
                            double.TryParse(m_segments[3], NumberStyles.Float, CultureInfo.InvariantCulture, out tempbx);
                            double.TryParse(m_segments[4], NumberStyles.Float, CultureInfo.InvariantCulture, out tempby);
                            m_RoverSettings.RoverSetting.Bubble_X = tempbx;
                            m_RoverSettings.RoverSetting.Bubble_Y = tempby;
                        }
                    }
                    //STATUS ($PASHQ,PWR) ==========================================================
                    if (m_segments[1] == "PWR")
                    {
                        // Example: field 2 "1", field 5 "12.5" and an empty field 6 give
                        // PowerSource 1, PowerLevel_A 12.5 and PowerLevel_B 999.0.
                        if (m_segments.Length > 10)
                        {

                            int tempPS; double tempP_A, tempP_B;
                            // Defaults used when a field is empty or cannot be read: source 2 and
                            // levels 999.0.
                            tempPS = 2; tempP_A = 999.0; tempP_B = 999.0;
                            if (!int.TryParse(m_segments[2], out tempPS)) tempPS = 2;
                            if (!String.IsNullOrEmpty(m_segments[5])) if (!double.TryParse(m_segments[5], NumberStyles.Float, CultureInfo.InvariantCulture, out tempP_A)) tempP_A = 999.0;
                            if (!String.IsNullOrEmpty(m_segments[6])) if (!double.TryParse(m_segments[6], NumberStyles.Float, CultureInfo.InvariantCulture, out tempP_B)) tempP_B = 999.0;
                            m_RoverSettings.RoverSetting.PowerSource = tempPS;
                            m_RoverSettings.RoverSetting.PowerLevel_A = tempP_A;
                            m_RoverSettings.RoverSetting.PowerLevel_B = tempP_B;

                        }
                    }

                    //STATUS ($PASHQ,RDP,PAR) ==========================================================
                    if (m_segments[2] == "PAR")
                    {
                        // Field layout: 4 modem type, 5 power, 6 channel, 7 power mode, 8
                        // protocol, 9 air-link speed, 10 sensitivity, 19 current power, 20
                        // modulation.
                        if (m_segments.Length > 20)
                        {

                            m_RoverSettings.RoverSetting.Modem_Typ = m_segments[4];              //Gettet Modemtyp
                            // Protocol codes outside 0 to 8, and speeds other than the four
                            // listed, match no case and leave the previous setting unchanged.
                            switch (m_segments[8])                     //Get Proocol
                            {
                                case "0": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.transparent; break;
                                case "1": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TrimTalk_450S; break;
                                case "2": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.not_used; break;
                                case "3": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.SATEL; break;
                                case "4": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TrimMarkII_IIe; break;
                                case "5": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TT450S_HW; break;
                                case "6": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TRIMMARK3; break;
                                case "7": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.Transparent_FST; break;
                                case "8": m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.U_Link; break;
                            }
                            switch (m_segments[9])                     //Get AirLinkSpeed
                            {
                                case "4800": m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._4800; break;
                                case "9600": m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._9600; break;
                                case "16000": m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._16000; break;
                                case "19200": m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._19200; break;
                            }

                            m_RoverSettings.RoverSetting.Power = m_segments[5];                              //Schreibt Sendeleitung 
                            m_RoverSettings.RoverSetting.PowerMode = m_segments[7];                              //Schreib PowerMode
                            m_RoverSettings.RoverSetting.Channel = m_segments[6];                              //Schreibt Funktkanal
                            m_RoverSettings.RoverSetting.Sensitivity = m_segments[10];                             //Schreibt Sensitivity
                            m_RoverSettings.RoverSetting.Modulation = m_segments[20];                             //Schreib Modulation
                            m_RoverSettings.RoverSetting.CurrentPower = m_segments[19];                              //Schreibt aktuelle Sendeleistung
                            m_RoverSettings.RoverSetting.m_LesenOK = true;                                 //Es liegen alle Daten vor
                        }
                    }

                    //Channel ========================================================================== 
                    if (m_segments[2] == "CHT")
                    {
                        m_RoverSettings.RoverSetting.ChannelCount = m_segments[4];         //Anzahl der verfügbaren Kanäle

                        // Channel i starts at field 5 + 3(i - 1): with a count of 2, the triples
                        // are fields 5-7 and 8-10. A count larger than the fields present throws,
                        // so the catch ends processing with the earlier channels already stored
                        // and m_LesenOK not set; a non-numeric count also throws here.
                        for (int i = 1; i <= System.Convert.ToInt32(m_segments[4]); i++)
                        {
                            int c = 5 + (i - 1) * 3;

                            if (m_segments[c + 2].Contains("*"))
                            {
                                m_segments[c + 2] = m_segments[c + 2].Substring(0, m_segments[c + 2].LastIndexOf("*"));
                            }

                            m_RoverSettings.RoverSetting.SetChannel(m_segments[c], m_segments[c + 1], m_segments[c + 2]);

                        }

                        // Set only after every listed channel has been stored.
                        m_RoverSettings.RoverSetting.m_LesenOK = true;

                    }

                    //STATUS ($PASHQ,MDM) ========================================================================== 
                    if (m_segments[1] == "MDM")
                    {
                        // Field layout: 2 modem port, 4 power, 6 PIN and 9 APN, with the "PIN="
                        // and "APN=" prefixes removed.
                        if (m_segments.Length >= 11)
                        {
                            m_RoverSettings.RoverSetting.Modem_ModemPort = m_segments[2];
                            m_RoverSettings.RoverSetting.Modem_Power = m_segments[4];
                            m_RoverSettings.RoverSetting.Modem_Pin = m_segments[6].Replace("PIN=", String.Empty);
                            m_RoverSettings.RoverSetting.Modem_APN = m_segments[9].Replace("APN=", String.Empty);

                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                        else
                        {
                            if (m_segments.Length >= 2)
                            {
                                // A short reply with OK or FAIL in field 2 is a set
                                // acknowledgement rather than a status report.
                                if (m_segments[2].Contains("*")) m_segments[2] = m_segments[2].Substring(0, m_segments[2].LastIndexOf("*"));

                                // A failed modem status counts as read and written, with the error
                                // flag set in addition, as for a NAK.
                                if (m_segments[2] == "FAIL")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                                }
                                if (m_segments[2] == "OK")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                }
                            }

                        }
                    }

                    //STATUS ($PASHQ,NTR) ========================================================================== 
                    if (m_segments[1] == "NTR")
                    {
                        // Without MTP in field 2, this is the caster parameter reply: fields 2 to
                        // 5 lose their ADD=, PRT=, LGN= and PWD= prefixes, e.g. "PRT=2101" becomes
                        // "2101".
                        if (m_segments[2] != "MTP")
                        {
                            if (m_segments.Length >= 7)
                            {
                                m_RoverSettings.RoverSetting.Modem_IP = m_segments[2].Replace("ADD=", String.Empty);
                                m_RoverSettings.RoverSetting.Modem_Port = m_segments[3].Replace("PRT=", String.Empty);
                                m_RoverSettings.RoverSetting.Modem_Login = m_segments[4].Replace("LGN=", String.Empty);
                                m_RoverSettings.RoverSetting.Modem_Password = m_segments[5].Replace("PWD=", String.Empty);


                                m_RoverSettings.RoverSetting.m_LesenOK = true;
                            }
                        }
                        else
                        {
                            if (m_segments.Length >= 3)
                            {
                                if (m_segments[3].Contains("*")) m_segments[3] = m_segments[3].Substring(0, m_segments[3].LastIndexOf("*"));

                                // OFF in field 3 means no mountpoint is active, and a fixed German
                                // message is stored in place of the name; both outcomes count as
                                // read.
                                if (m_segments[3] != "OFF")
                                {
                                    m_RoverSettings.RoverSetting.Modem_MoundPoint = m_segments[3].ToString();

                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                }
                                else
                                {
                                    m_RoverSettings.RoverSetting.Modem_MoundPoint = "Keine Verbindung zum Dienst möglich";

                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                }
                            }
                        }
                    }

                    //STATUS ($PASHQ,DIF) ==========================================================================
                    if (m_segments[1] == "DIF")
                    {
                        // Field 3 is stored as text, without checking it, as the corrections port.
                        if (m_segments.Length >= 3)
                        {
                            if (m_segments[3].Contains("*")) m_segments[3] = m_segments[3].Substring(0, m_segments[3].LastIndexOf("*"));

                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = m_segments[3].ToString();

                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }

                }

                // Runs for every reply that got this far, including two-field ones such as
                // header,ACK. ACK marks a set command as answered; NAK marks it as answered and
                // failed.
                if (m_segments.Length >= 1)
                {
                    if (m_segments[1].Contains("*")) m_segments[1] = m_segments[1].Substring(0, m_segments[1].LastIndexOf("*"));

                    if (m_segments[1] == "ACK")
                    {
                        m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                    }
                    if (m_segments[1] == "NAK")
                    {
                        m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                        m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                    }
                }

            }
            catch { }
            finally
            {
                // The mutex is released only when WaitOne returned true, and the 5 ms pause
                // follows every line, even after an exception.
                if (m_mutexAquired)
                    Rovertyp.mutexNEMA.ReleaseMutex();
                System.Threading.Thread.Sleep(5);
            }

        }






    }
}
