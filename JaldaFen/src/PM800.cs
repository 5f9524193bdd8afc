/*
 * Builds the PM_800 receiver's command lines and parses its replies. Each list property or method
 * clears one of the base class's reusable string lists and refills it with $PASHS or $PASHQ lines,
 * each ending in CR LF. RoverBefehle_Verarbeiten goes the other way: it parses one reply line into
 * the shared RoverSettings object and sets its m_LesenOK, m_SchreibenOK and m_SchreibenFehler
 * flags. Parsing runs under the base's mutexNEMA, so it never overlaps other code holding that
 * mutex. The internal m_ fields supply the fixed values of the modem and NTR parameter lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace JaldaFen
{
    /// <summary>
    /// Every list member follows one pattern: Clear the base's list, Add lines, and return that
    /// same instance. A list obtained earlier therefore changes whenever the member is used again.
    /// </summary>
    class PM800 : Rovertyp
    {
        /// <summary>
        /// Fixed values inserted into the $PASHS,MDM,PAR line by SetModemToDienst, except m_TYP,
        /// which goes into the NTR,PAR line. m_BND, m_LGN, m_PWD and m_PHN are empty, so those keys
        /// go out with nothing after their comma.
        /// </summary>
        internal string m_IPT = "0";
        internal string m_BND = string.Empty;
        internal string m_PWR = "AUT";
        internal string m_PTC = "1";
        internal string m_CBS = "1";
        internal string m_LGN = string.Empty;
        internal string m_PWD = string.Empty;
        internal string m_PHN = string.Empty;
        internal string m_ADL = "Y";
        internal string m_RNO = "2";
        internal string m_NET = "0";
        internal string m_TYP = "0";
        internal string m_IPP = "P";

        public override List<string> DefStandard
        {
            get
            {
                // Rebuilt on every read. The GGA lines for C and A use the base's m_csGGARate, so
                // a change to that rate shows up in the next read. GSA, GST and GSV stay at 1.
                m_DefStandard.Clear();
                m_DefStandard.Add("$PASHS,BEEP,OFF" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GGA,C,ON," + m_csGGARate + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSA,C,ON,1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GST,C,ON,1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSV,C,ON,1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GGA,A,ON," + m_csGGARate + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSA,A,ON,1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GST,A,ON,1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSV,A,ON,1" + "\r\n");
                m_DefStandard.Add("$PASHS,ANR,ARP" + "\r\n");

                return m_DefStandard;
            }
        }

        public override eRoverType RoverTyp
        {
            get { return eRoverType.PM_800; }
        }

        public override List<string> GetRoverSetting
        {
            get {
                // A reply whose third field is PAR fills the radio settings in
                // RoverBefehle_Verarbeiten.
                m_GetRoverSetting.Clear();
                m_GetRoverSetting.Add("$PASHQ,RDP,PAR,D" + "\r\n");
                return m_GetRoverSetting; }
        }

        public override List<string> GetRoverKorrekurdatenPort
        {
            get {
                m_GetRoverKorrekturdatenPort.Clear();
                // The reply is handled by the CPD branch of RoverBefehle_Verarbeiten.
                m_GetRoverKorrekturdatenPort.Add("$PASHQ,CPD,REM" + "\r\n");
                return m_GetRoverKorrekturdatenPort; }
        }

        public override List<string> GetRoverChannel
        {
            get
            {
                m_GetRoverChannel.Clear();
                // The reply is parsed by the CHT branch, which reads a channel count and then
                // three fields per channel.
                m_GetRoverChannel.Add("$PASHQ,RDP,CHT,D" + "\r\n");
                return m_GetRoverChannel;
            }
        }

        public override List<string> GetRoverModemSetting
        {
            get
            {
                m_GetRoverModemSetting.Clear();
                // The reply is handled by the MDM branch of RoverBefehle_Verarbeiten.
                m_GetRoverModemSetting.Add("$PASHQ,MDM" + "\r\n");
                return m_GetRoverModemSetting;
            }
        }

        public override List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
                m_GetRoverKorrekturdatenSetting.Clear();
                // Two queries in one list. The NTR branch of the parser treats a reply whose third
                // field is MTP as the mount point and any other as the ADD=, PRT=, LGN= and PWD=
                // fields.
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR" + "\r\n");
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR,MTP" + "\r\n");
                return m_GetRoverKorrekturdatenSetting;
            }
        }

        public override List<string> SetModemToBasic()
        {
            // Unlike DefStandard, these GGA lines use a fixed 1 instead of m_csGGARate, and only
            // the C outputs are switched on. The last line uses MAN with D, where SetModemToDienst
            // uses E and SetModemToPad uses C. The CPD branch of the parser reads that letter back
            // into Modem_Korrekturdatenport.
            m_SetModemToBasic.Clear();
            m_SetModemToBasic.Add("$PASHS,NME,GGA,C,ON,1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSA,C,ON,1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GST,C,ON,1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSV,C,ON,1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,MDM,OFF" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,ANR,ARP" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,CPD,REM,MAN,D" + "\r\n");
            return m_SetModemToBasic;
        }

        public override List<string> SetRoverChannel(int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate)
        {
            m_SetRoverChannel.Clear();
            // The enums are cast to int, so their numeric values are sent, not their names. For
            // ChannelNo 3 the line reads $PASHS,RDP,PAR,D,ADL,3,AUT, followed by the protocol
            // number and the baud rate number.
            m_SetRoverChannel.Add("$PASHS,RDP,PAR,D,ADL," + ChannelNo.ToString() + ",AUT," + ((int)RadioProtocol).ToString() + "," + ((int)RadioBaudRate).ToString() + "\r\n");//channel
            return m_SetRoverChannel;
        }

        public override List<string> SetModemToDienst(string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
        {
            // The lines go in this order: beeper off, CPD NET, NMEA on C plus GGA on E, ANR ARP,
            // modem on, modem parameters, NTR parameters, INI,0, mount point, and finally
            // CPD,REM,MAN,E.
            m_SetModemToDienst.Clear();
            m_SetModemToDienst.Add("$PASHS,BEEP,OFF" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,CPD,NET,1,1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,LCS,OFF" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GGA,C,ON,1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GSA,C,ON,1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GST,C,ON,1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GSV,C,ON,1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GGA,E,ON,1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,ANR,ARP" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,MDM,ON" + "\r\n");
            // PIN and APN come from the arguments, but this line's LGN and PWD take the empty
            // m_LGN and m_PWD fields. The LGN and PWD arguments go only into the NTR,PAR line
            // below.
            m_SetModemToDienst.Add("$PASHS,MDM,PAR" + ",PWR," + m_PWR + ",PIN," + PIN + ",BND," + m_BND + ",PTC," + m_PTC + ",CBS," + m_CBS + ",APN," + APN + ",LGN," + m_LGN + ",PWD," + m_PWD + ",IPT," + m_IPT + ",PHN," + m_PHN + ",ADL," + m_ADL + ",RNO," + m_RNO + ",NET," + m_NET + "\r\n");
            // IP and Port become the ADD and PRT keys, which the NTR reply branch strips again as
            // ADD= and PRT=.
            m_SetModemToDienst.Add("$PASHS,NTR,PAR" + ",ADD," + IP + ",PRT," + Port + ",LGN," + LGN + ",PWD," + PWD + ",TYP," + m_TYP + "\r\n");
            m_SetModemToDienst.Add("$PASHS,INI,0" + "\r\n");
            // MTP is passed through unchanged. The parser maps an MTP reply of OFF to a fixed
            // message.
            m_SetModemToDienst.Add("$PASHS,NTR" + ",MTP," + MTP + "\r\n");
            m_SetModemToDienst.Add("$PASHS,CPD,REM,MAN,E" + "\r\n");
            return m_SetModemToDienst;
        }

        public override List<string> SetModemToPad()
        {
            // Switches the modem off and sets CPD,REM,MAN to C, the third of the letters these
            // methods use.
            m_SetModemToPad.Clear();
            m_SetModemToPad.Add("$PASHS,ANR,ARP" + "\r\n");
            m_SetModemToPad.Add("$PASHS,MDM,OFF" + "\r\n");
            m_SetModemToPad.Add("$PASHS,CPD,REM,MAN,C" + "\r\n");

            return m_SetModemToPad;
        }

        /// <summary>
        /// Parses one reply line. PowerSource and HasEBM are reset on every call, before the mutex
        /// is taken, and nothing in this method sets them again. Fields are split on commas, and
        /// the final field is cut at its last *, so the checksum never reaches a setting. Any
        /// exception, such as an index past the end or a non-numeric channel count, lands in the
        /// empty catch. The values written up to that point are kept, and the flag of that branch
        /// stays unset.
        /// </summary>
        public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            m_RoverSettings.RoverSetting.PowerSource = -1;
            m_RoverSettings.RoverSetting.HasEBM = false;
            bool hasHandle = false;
            try
            {
                // WaitOne blocks until the mutex is free. hasHandle records the outcome, so
                // finally releases only a mutex this call holds.
                hasHandle = mutexNEMA.WaitOne();
                string[] rohCmdText = Message.Split(new char[] { ',' });
                if (rohCmdText[rohCmdText.Length - 1].Contains("*"))
                {
                    // Example: a final field E*3A becomes E.
                    rohCmdText[rohCmdText.Length - 1] = rohCmdText[rohCmdText.Length - 1].Substring(0, rohCmdText[rohCmdText.Length - 1].LastIndexOf("*"));
                }

                // Index 0 is the reply header. The branches below read the keyword at index 2
                // (PAR, CHT) or at index 1 (MDM, NTR, CPD), and each needs more than two fields.
                if (rohCmdText.Length > 2)
                {
                    if ((rohCmdText[2] == "PAR"))
                    {
                        // Eight fields give the modem type at index 4. Only replies with more than
                        // 20 fields also carry the radio details, but a shorter reply still sets
                        // m_LesenOK.
                        if (rohCmdText.Length >= 8)
                        {
                            m_RoverSettings.RoverSetting.Modem_Typ = rohCmdText[4];

                            if (rohCmdText.Length > 20)
                            {
                                // Index 8 holds the protocol as a digit from 0 to 8; any other
                                // text leaves eProtocol unchanged. Likewise the speed at index 9
                                // only matches 4800, 9600, 16000 or 19200.
                                switch (rohCmdText[8])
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
                                switch (rohCmdText[9])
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
                                // These values are kept as raw strings: power at 5, channel at 6,
                                // power mode at 7, sensitivity at 10, current power at 19 and
                                // modulation at 20.
                                m_RoverSettings.RoverSetting.Power = rohCmdText[5];
                                m_RoverSettings.RoverSetting.PowerMode = rohCmdText[7];
                                m_RoverSettings.RoverSetting.Channel = rohCmdText[6];
                                m_RoverSettings.RoverSetting.Sensitivity = rohCmdText[10];
                                m_RoverSettings.RoverSetting.Modulation = rohCmdText[20];
                                m_RoverSettings.RoverSetting.CurrentPower = rohCmdText[19];
                            }
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }

                    if (rohCmdText[2] == "CHT")
                    {
                        // Index 4 is the channel count, and entry x uses three fields starting at
                        // 5 + (x - 1) * 3. With a count of 2, the first channel reads fields 5, 6
                        // and 7 and the second reads 8, 9 and 10.
                        m_RoverSettings.RoverSetting.ChannelCount = rohCmdText[4];
                        for (int x = 1; x <= Convert.ToInt32(rohCmdText[4]); x++)
                        {
                            int idx = 5 + ((int)(x - 1) * 3);
                            if (rohCmdText[idx + 2].Contains("*"))
                            {
                                rohCmdText[idx + 2] = rohCmdText[idx + 2].Substring(0, rohCmdText[idx + 2].LastIndexOf("*"));
                            }
                            m_RoverSettings.RoverSetting.SetChannel(rohCmdText[idx], rohCmdText[idx + 1], rohCmdText[idx + 2]);
                        }
                        m_RoverSettings.RoverSetting.m_LesenOK = true;

                    }
                    // At least 11 fields is the full modem listing: port at 2, power at 4, PIN at
                    // 6 and APN at 10, with the PIN= and APN= prefixes removed.
                    if (rohCmdText[1] == "MDM")
                    {
                        if ((rohCmdText.Length >= 11))
                        {
                            m_RoverSettings.RoverSetting.Modem_ModemPort = rohCmdText[2];
                            m_RoverSettings.RoverSetting.Modem_Power = rohCmdText[4];
                            m_RoverSettings.RoverSetting.Modem_Pin = rohCmdText[6].Replace("PIN=", string.Empty);
                            m_RoverSettings.RoverSetting.Modem_APN = rohCmdText[10].Replace("APN=", string.Empty);
                            m_RoverSettings.RoverSetting.m_LesenOK = true;

                        }
                        else
                        {
                            if (rohCmdText.Length >= 2)
                            {
                                if (rohCmdText[2].Contains("*")) rohCmdText[2] = rohCmdText[2].Substring(0, rohCmdText[2].LastIndexOf("*"));

                                // A short MDM reply is a status. FAIL and OK set the same two
                                // flags; FAIL, like NAK below, also sets m_SchreibenFehler.
                                if (rohCmdText[2] == "FAIL")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                                }
                                if (rohCmdText[2] == "OK")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                }

                            }
                        }
                    }

                    if (rohCmdText[1] == "NTR")
                    {
                        // A third field other than MTP carries the server parameters in fields 2
                        // to 5, with the ADD=, PRT=, LGN= and PWD= prefixes removed. At least
                        // seven fields are needed.
                        if (rohCmdText[2] != "MTP")
                        {
                            if ((rohCmdText.Length >= 7))
                            {
                                m_RoverSettings.RoverSetting.Modem_IP = rohCmdText[2].Replace("ADD=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Port = rohCmdText[3].Replace("PRT=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Login = rohCmdText[4].Replace("LGN=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Password = rohCmdText[5].Replace("PWD=", string.Empty);
                                m_RoverSettings.RoverSetting.m_LesenOK = true;
                            }
                        }
                        else
                        {
                            if ((rohCmdText.Length >= 3))
                            {
                                // In an MTP reply, index 3 is the mount point. OFF stores a fixed
                                // text instead, saying that no connection to the service is
                                // possible. Both cases count as read.
                                if (rohCmdText[3].Contains("*")) rohCmdText[3] = rohCmdText[3].Substring(0, rohCmdText[3].LastIndexOf("*"));
                                if (rohCmdText[3] != "OFF")
                                {
                                    m_RoverSettings.RoverSetting.Modem_MoundPoint = rohCmdText[3];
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

                    if (rohCmdText[1] == "CPD")
                    {
                        // The setting is the last field: index 3 in a four-field reply and index 4
                        // in a five-field reply. Other lengths change nothing.
                        if (rohCmdText.Length == 4)
                        {//$PASHR,CPD,REM,RTCM2.3*1D
                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = rohCmdText[3];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                        if (rohCmdText.Length == 5)
                        {//$PASHR,CPD,REM,MAN,E*3A
                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = rohCmdText[4];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }

                }

                // Runs for every reply, including those handled above. A line such as $PASHR,ACK
                // has ACK at index 1. NAK sets m_SchreibenOK too, so that flag alone does not tell
                // acceptance from rejection; m_SchreibenFehler does.
                if (rohCmdText.Length >= 1)
                {
                    if (rohCmdText[1].Contains("*")) rohCmdText[1] = rohCmdText[1].Substring(0, rohCmdText[1].LastIndexOf("*"));

                    if (rohCmdText[1] == "ACK")
                    {
                        m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                    }
                    if (rohCmdText[1] == "NAK")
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
                // Releases only if WaitOne succeeded. The 5 ms sleep follows every call, including
                // one that ended in an exception.
                if (hasHandle) mutexNEMA.ReleaseMutex();
                Thread.Sleep(5);
            }

        }

    }

}
