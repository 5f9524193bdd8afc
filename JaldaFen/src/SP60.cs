/*
 * Builds the command lists for an SP_60 rover and parses its replies into RoverSettings. Each
 * property or Set method clears one list inherited from the base class, fills it with $PASHS set
 * or $PASHQ query commands, and returns that same list object. A later call therefore overwrites
 * what an earlier caller received. The queries RDP,PAR, RDP,CHT, MDM, NTR and DIF,PRT each have a
 * matching branch in RoverBefehle_Verarbeiten. That method stores the reported values and raises
 * the m_LesenOK, m_SchreibenOK and m_SchreibenFehler flags while holding the inherited mutexNEMA.
 */
using System;
using System.Collections.Generic;
// Projekt "OBMENO-RoverLokal"
// Filename=SP60.cs
using System.Linq;
using System.Threading;

namespace JaldaFen
{
    /// <summary>
    /// Typ SP60
    /// </summary>
    //ReSharper disable InconsistentNaming
    internal class SP60 : Rovertyp
    //ReSharper restore InconsistentNaming
    {

        #region Parameter

        /// <summary>
        /// Appended to nearly every command string built below as its line terminator.
        /// </summary>
        private const string CRLF = "\r\n";
        // interne Variablehn
        private string m_PWR = "AUT"; //  M für Manuell 
        /// <summary>
        /// Fixed modem and NTRIP parameters written verbatim into the MDM,PAR and NTR,PAR commands
        /// of SetModemToDienst. m_LGN, m_PWD and m_PHN stay empty there, while the NTRIP login and
        /// password come from that method's arguments.
        /// </summary>
        private string m_PTC = "1"; //  Kanalsuche 1=aktiviert/0=deaktiviert 
        private string m_CBS = "1"; //  0=CSD/1=GPRS
        private string m_LGN = string.Empty; // Login
        private string m_PWD = string.Empty; // Password
        private string m_PHN = string.Empty; // Pinnummer
        private string m_ADL = "Y"; //  Y=Aut. Wählen
        private string m_RNO = "2"; //  Anzahl Verbindungsversuche
        private string m_NET = "0"; //  0=EU/1=USA/2=AUTO
        private string m_TYP = "0"; //  NTR Typ 0=dll. Server/ 1=RTMP
        private string m_IPP = "P"; //  NTR Protocol UDP, IP, P(Personal)
        private string m_PWR_GSM = "MAN"; //  M für Manuell oder AUT 

        #endregion

        #region Propies

        /// <summary>
        /// Standard output setup: beeper off, GGA, GSA, GST and GSV enabled on ports C and A, then
        /// ANR,ARP. Only GGA uses the inherited m_csGGARate; the other sentences are fixed at 1.
        /// </summary>
        public override List<string> DefStandard
        {
            get
            {
                m_DefStandard.Clear();
                m_DefStandard.Add("$PASHS,BEEP,OFF" + CRLF);
                m_DefStandard.Add("$PASHS,NME,GGA,C,ON," + m_csGGARate + CRLF);
                m_DefStandard.Add("$PASHS,NME,GSA,C,ON,1" + CRLF);
                m_DefStandard.Add("$PASHS,NME,GST,C,ON,1" + CRLF);
                m_DefStandard.Add("$PASHS,NME,GSV,C,ON,1" + CRLF);
                m_DefStandard.Add("$PASHS,NME,GGA,A,ON," + m_csGGARate + CRLF);
                m_DefStandard.Add("$PASHS,NME,GSA,A,ON,1" + CRLF);
                m_DefStandard.Add("$PASHS,NME,GST,A,ON,1" + CRLF);
                m_DefStandard.Add("$PASHS,NME,GSV,A,ON,1" + CRLF);
                m_DefStandard.Add("$PASHS,ANR,ARP" + CRLF);
                return m_DefStandard;
            }
        }

        public override eRoverType RoverTyp
        {
            get { return eRoverType.SP_60; }
        }
        /// <summary>
        /// The reply to this query is handled by the PAR branch of RoverBefehle_Verarbeiten.
        /// </summary>
        public override List<string> GetRoverSetting
        {
            get
            {
                m_GetRoverSetting.Clear();
                m_GetRoverSetting.Add("$PASHQ,RDP,PAR,D" + CRLF);
                return m_GetRoverSetting;
            }
        }
        /// <summary>
        /// The reply to this query is handled by the DIF branch of RoverBefehle_Verarbeiten.
        /// </summary>
        public override List<string> GetRoverKorrekurdatenPort
        {
            get
            {
                m_GetRoverKorrekturdatenPort.Clear();
                m_GetRoverKorrekturdatenPort.Add("$PASHQ,DIF,PRT" + CRLF);
                return m_GetRoverKorrekturdatenPort;
            }
        }
        /// <summary>
        /// The channel table reply is handled by the CHT branch, which reads a count followed by
        /// triples.
        /// </summary>
        public override List<string> GetRoverChannel
        {
            get
            {
                m_GetRoverChannel.Clear();
                m_GetRoverChannel.Add("$PASHQ,RDP,CHT,D" + CRLF);
                return m_GetRoverChannel;
            }
        }

        /// <summary>
        /// The reply is handled by the MDM branch, which needs at least 11 fields to count as a
        /// full settings reply.
        /// </summary>
        public override List<string> GetRoverModemSetting
        {
            get
            {
                m_GetRoverModemSetting.Clear();
                m_GetRoverModemSetting.Add("$PASHQ,MDM" + CRLF);

                return m_GetRoverModemSetting;
            }
        }

        /// <summary>
        /// Sends two queries, server settings first and then the mount point. Both replies reach
        /// the NTR branch, which tells them apart by whether S[2] is MTP.
        /// </summary>
        public override List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
                m_GetRoverKorrekturdatenSetting.Clear();
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR" + CRLF);
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR,MTP" + CRLF);
                return m_GetRoverKorrekturdatenSetting;
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Keeps NMEA output on port C, switches GSV on port P off, and sets correction-data output
        /// to D, which the trailing comment marks as disabling it.
        /// </summary>
        public override List<string> SetModemToBasic()
        {
            m_SetModemToBasic.Clear();
            m_SetModemToBasic.Add("$PASHS,NME,GGA,C,ON,1" + CRLF);
            m_SetModemToBasic.Add("$PASHS,NME,GSA,C,ON,1" + CRLF);
            m_SetModemToBasic.Add("$PASHS,NME,GST,C,ON,1" + CRLF);
            m_SetModemToBasic.Add("$PASHS,NME,GSV,C,ON,1" + CRLF);
            m_SetModemToBasic.Add("$PASHS,NME,GSV,P,OFF,1" + CRLF);
            m_SetModemToBasic.Add("$PASHS,ANR,ARP" + CRLF);
            m_SetModemToBasic.Add("$PASHS,DIF,PRT,D" + CRLF); // Korrekturdatenausgabe deaktivieren

            return m_SetModemToBasic;
        }

        /// <summary>
        /// Builds a single RDP,PAR,D command in which protocol and baud rate are written as the
        /// enums' integer values, not their names. For example, ChannelNo 3 yields
        /// "$PASHS,RDP,PAR,D,XDL,3,AUT," followed by those two numbers.
        /// </summary>
        public override List<string> SetRoverChannel(int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate)
        {
            m_SetRoverChannel.Clear();

            m_SetRoverChannel.Add("$PASHS,RDP,PAR,D,XDL," + ChannelNo.ToString() + ",AUT," +
                                  ((int)RadioProtocol).ToString() + "," + ((int)RadioBaudRate).ToString() + CRLF);

            return m_SetRoverChannel;
        }

        /// <summary>
        /// The commands are built in this order: beeper off, NMEA output, modem parameters with the
        /// given PIN and APN, NTRIP server parameters, a restart, a modem query, the mount point
        /// from MTP, and correction output on port P. Modem and server parameters come before the
        /// restart; mount point and output selection come after it.
        /// </summary>
        public override List<string> SetModemToDienst(string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
        {
            m_SetModemToDienst.Clear();
            m_SetModemToDienst.Add("$PASHS,BEEP,OFF" + CRLF);
            m_SetModemToDienst.Add("$PASHS,NME,GGA,C,ON,1" + CRLF);
            m_SetModemToDienst.Add("$PASHS,NME,GSA,C,ON,1" + CRLF);
            m_SetModemToDienst.Add("$PASHS,NME,GST,C,ON,1" + CRLF);
            m_SetModemToDienst.Add("$PASHS,NME,GSV,C,ON,1" + CRLF);
            m_SetModemToDienst.Add("$PASHS,NME,GGA,P,ON,1" + CRLF);
            m_SetModemToDienst.Add("$PASHS,ANR,ARP" + CRLF);
            // The MDM,PAR login and password come from the fields m_LGN and m_PWD, which are empty
            // by default. The LGN and PWD arguments go only into NTR,PAR.
            m_SetModemToDienst.Add("$PASHS,MDM,PAR" + ",PWR," + m_PWR + ",PIN," + PIN + ",PTC," + m_PTC + ",CBS," + m_CBS + ",APN," + APN + ",LGN," +
                                   m_LGN + ",PWD," + m_PWD + ",PHN," + m_PHN + ",ADL," + m_ADL + ",RNO," + m_RNO + ",NET," + m_NET + CRLF);
            m_SetModemToDienst.Add("$PASHS,NTR,PAR" + ",ADD," + IP + ",PRT," + Port + ",LGN," + LGN + ",PWD," + PWD + ",TYP," + m_TYP + ",IPP," +
                                     m_IPP + CRLF);
            m_SetModemToDienst.Add("$PASHS,INI,5" + CRLF); // Neustart
            m_SetModemToDienst.Add("$PASHQ,MDM"); // Prüfung
            m_SetModemToDienst.Add("$PASHS,NTR" + ",MTP," + MTP + CRLF);
            m_SetModemToDienst.Add("$PASHS,DIF,PRT,P" + CRLF); // Korrekturdatenausgabe aktivieren

            return m_SetModemToDienst;
        }

        /// <summary>
        /// Builds a single command that switches correction-data output to port C.
        /// </summary>
        public override List<string> SetModemToPad()
        {
            m_SetModemToPad.Clear();
            m_SetModemToPad.Add("$PASHS,DIF,PRT,C" + CRLF);
            return m_SetModemToPad;
        }

        /// <summary>
        /// Follows the same parsing scheme as PM700, with three differences. PAR replies carry the
        /// full radio setup, the MDM APN sits at S[9], and the correction port arrives as a DIF
        /// reply instead of CPD. The empty catch swallows every exception, so values stored before
        /// a failure remain while the flags may stay unset.
        /// </summary>
        public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            bool LockTaken = false;
            try
            {
                // Blocks without a timeout until mutexNEMA is owned; LockTaken ensures only an
                // owned mutex is released.
                LockTaken = mutexNEMA.WaitOne();

                //Message zerlegen
                string[] S = Message.Split(',');

                // Stripping the checksum from the last field first matters for PAR, whose
                // Modulation in S[20] is the final field of a 21-field reply, and for short status
                // replies ending in OK or FAIL.
                if (S[S.Length - 1].Contains("*"))
                {
                    S[S.Length - 1] = S[S.Length - 1].Substring(0, S[S.Length - 1].LastIndexOf("*"));
                }

                if (S.Length > 2)
                {
                    if (S[2] == "PAR")
                    {
                        // A PAR reply needs at least 21 fields because Modulation is read from
                        // S[20]; shorter PAR replies are ignored without setting m_LesenOK.
                        if (S.Length > 20)
                        {
                            //Protokoll
                            m_RoverSettings.RoverSetting.Modem_Typ = S[4];
                            // Protocol codes 0 to 8 map to eRadioProtocol; any other code leaves
                            // the previous eProtocol unchanged.
                            switch (S[8])
                            {
                                case "0":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.transparent;
                                    break;
                                case "1":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TrimTalk_450S;
                                    break;
                                case "2":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.not_used;
                                    break;
                                case "3":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.SATEL;
                                    break;
                                case "4":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TrimMarkII_IIe;
                                    break;
                                case "5":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TT450S_HW;
                                    break;
                                case "6":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.TRIMMARK3;
                                    break;
                                case "7":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.Transparent_FST;
                                    break;
                                case "8":
                                    m_RoverSettings.RoverSetting.eProtocol = eRadioProtocol.U_Link;
                                    break;
                            }
                            // Only 4800, 9600, 16000 and 19200 are recognised; any other speed
                            // keeps the previous eAirLinkSpeed.
                            switch (S[9])
                            {
                                case "4800":
                                    m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._4800;
                                    break;
                                case "9600":
                                    m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._9600;
                                    break;
                                case "16000":
                                    m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._16000;
                                    break;
                                case "19200":
                                    m_RoverSettings.RoverSetting.eAirLinkSpeed = eRadioBaudRate._19200;
                                    break;
                            }
                            //Leistung
                            m_RoverSettings.RoverSetting.Power = S[5];
                            //Power Mode
                            m_RoverSettings.RoverSetting.PowerMode = S[7];
                            //Kanal
                            m_RoverSettings.RoverSetting.Channel = S[6];
                            //Sensitivitiy
                            m_RoverSettings.RoverSetting.Sensitivity = S[10];
                            //Modulation
                            m_RoverSettings.RoverSetting.Modulation = S[20];
                            //Aktuelle Leistung
                            m_RoverSettings.RoverSetting.CurrentPower = S[19];
                            // Set only after every PAR value above has been stored; fields S[11]
                            // to S[18] are not read.
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }
                    // S[4] is the channel count, and each channel is a triple from index 5. A
                    // count of 3 reads S[5..7], S[8..10] and S[11..13]. A count larger than the
                    // fields present throws, and m_LesenOK stays unset.
                    if (S[2] == "CHT")
                    {
                        m_RoverSettings.RoverSetting.ChannelCount = S[4];

                        for (int i = 1; i <= Convert.ToInt32(S[4]); i++)
                        {
                            int Offset = 5 + (i - 1) * 3;

                            if (S[Offset + 2].Contains("*"))
                            {
                                S[Offset + 2] = S[Offset + 2].Substring(0, S[Offset + 2].LastIndexOf("*"));
                            }
                            m_RoverSettings.RoverSetting.SetChannel(S[Offset], S[Offset + 1], S[Offset + 2]);
                        }

                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                    }

                    // At least 11 fields marks a full settings reply, with the PIN= and APN=
                    // prefixes removed before storing.
                    if (S[1] == "MDM")
                    {
                        if (!(S.Length < 11))
                        {

                            m_RoverSettings.RoverSetting.Modem_ModemPort = S[2];
                            m_RoverSettings.RoverSetting.Modem_Power = S[4];
                            m_RoverSettings.RoverSetting.Modem_Pin = S[6].Replace("PIN=", string.Empty);
                            m_RoverSettings.RoverSetting.Modem_APN = S[9].Replace("APN=", string.Empty);
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                        else
                        {
                            // A shorter MDM reply is a write result in S[2]. FAIL sets all three
                            // flags, and OK sets m_LesenOK and m_SchreibenOK.
                            if (!(S.Length < 2))
                            {
                                if (S[2].Contains("*"))
                                    S[2] = S[2].Substring(0, S[2].LastIndexOf("*"));

                                if (S[2] == "FAIL")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                                }
                                if (S[2] == "OK")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                }
                            }
                        }
                    }

                    if (S[1] == "NTR")
                    {
                        // Any NTR reply whose S[2] is not MTP is read as server settings. These
                        // need at least 7 fields, with the ADD=, PRT=, LGN= and PWD= prefixes
                        // removed.
                        if (S[2] != "MTP")
                        {
                            if (!(S.Length < 7))
                            {
                                m_RoverSettings.RoverSetting.Modem_IP = S[2].Replace("ADD=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Port = S[3].Replace("PRT=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Login = S[4].Replace("LGN=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Password = S[5].Replace("PWD=", string.Empty);
                                m_RoverSettings.RoverSetting.m_LesenOK = true;
                            }
                        }
                        else
                        {
                            // Reads S[3], so a reply with exactly three fields throws there and
                            // the catch absorbs it. OFF is stored as a fixed German message, and
                            // both outcomes set m_LesenOK.
                            if (!(S.Length < 3))
                            {
                                if (S[3].Contains("*"))
                                    S[3] = S[3].Substring(0, S[3].LastIndexOf("*"));

                                if (S[3] != "OFF")
                                {
                                    m_RoverSettings.RoverSetting.Modem_MoundPoint = S[3];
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

                    // The port is taken from S[3], after any checksum is removed, for every DIF
                    // reply with at least four fields.
                    if (S[1] == "DIF")
                    {
                        if (!(S.Length < 3))
                        {
                            if (S[3].Contains("*"))
                                S[3] = S[3].Substring(0, S[3].LastIndexOf("*"));

                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = S[3];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }
                }

                // Split always returns at least one field, so this check runs for every message. A
                // reply without a comma throws on S[1], and the catch absorbs it.
                if (!(S.Length < 1))
                {
                    if (S[1].Contains("*"))
                        S[1] = S[1].Substring(0, S[1].LastIndexOf("*"));

                    // ACK and NAK both set m_SchreibenOK; only NAK adds m_SchreibenFehler.
                    if (S[1] == "ACK")
                    {
                        m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                    }

                    if (S[1] == "NAK")
                    {
                        m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                        m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Releases only an owned mutex, then pauses 5 ms after every message, including
                // ones whose parsing failed.
                if (LockTaken) mutexNEMA.ReleaseMutex();
                Thread.Sleep(5);
            }
        }

        #endregion
    }
}
