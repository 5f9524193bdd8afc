/*
 * Two receiver profiles derived from Rovertyp turn settings into lists of proprietary $PASHS (set)
 * and $PASHQ (query) command lines, and parse the receiver's comma-separated replies back into
 * m_RoverSettings.RoverSetting. Each command property or method clears an inherited list field,
 * fills it in send order and returns that same list. Replies arrive one line at a time in
 * RoverBefehle_Verarbeiten, which holds mutexNEMA while it splits the line, cuts the checksum
 * after '*' and picks branches by the second or third field, setting values and the flags
 * m_LesenOK, m_SchreibenOK and m_SchreibenFehler. The two classes share the reply parser and most
 * commands. They differ in how correction-data output is routed: SP80 uses DIF,PRT with a port
 * letter, and SP80_FW2_1 uses three BLN commands with the same letters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace JaldaFen
{
    /// <summary>
    /// Receiver profile that routes correction data with $PASHS,DIF,PRT: port letter D in
    /// SetModemToBasic, P in SetModemToDienst and C in SetModemToPad.
    /// </summary>
    internal class SP80 : Rovertyp
    {
        #region Kommandos
        /// <summary>
        /// Definition Standard-Meldungen per NEMA vom Empfänger
        /// </summary>
        public override List<string> DefStandard
        {
            // Rebuilt on every read: the inherited list is cleared and refilled, so callers get
            // the current m_csGGARate, and any earlier result that refers to the same list sees
            // the new contents.
            get
            {
                m_DefStandard.Clear();
                m_DefStandard.Add("$PASHS,BEEP,OFF\r\n");

                // The four NME lines for C and the four for A enable the same GGA, GSA, GST and
                // GSV sentences on two outputs; only GGA takes its rate from m_csGGARate, and the
                // others are fixed at 1.
                m_DefStandard.Add("$PASHS,NME,GGA,C,ON," + m_csGGARate + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSA,C,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GST,C,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSV,C,ON," + "1" + "\r\n");
                //Antenne
                m_DefStandard.Add("$PASHS,NME,GGA,A,ON," + m_csGGARate + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSA,A,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GST,A,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSV,A,ON," + "1" + "\r\n");

                // EBM output is disabled and PWR output enabled on C; these are the sentence types
                // that the EBM and PWR branches of RoverBefehle_Verarbeiten read.
                m_DefStandard.Add("$PASHS,NME,EBM,OFF" + "\r\n");
                // The integer 1 is concatenated as text and gives the same ",1" suffix as the
                // quoted "1" on the other lines.
                m_DefStandard.Add("$PASHS,NME,PWR,C,ON," + 1 + "\r\n");

                m_DefStandard.Add("$PASHS,ANR,ARP\r\n");

                return m_DefStandard;
            }
        }

        public override eRoverType RoverTyp
        {
            get
            {
                // Both classes in this file return SP_80, so RoverTyp alone does not tell the two
                // command sets apart.
                return eRoverType.SP_80;
            }
        }

        public override List<string> GetRoverSetting
        {
            get
            {
                m_GetRoverSetting.Clear();
                // The reply is read by the PAR branch of RoverBefehle_Verarbeiten, which needs at
                // least 21 fields.
                m_GetRoverSetting.Add("$PASHQ,RDP,PAR,D\r\n");
                return m_GetRoverSetting;
            }
        }

        public override List<string> GetRoverKorrekurdatenPort
        {
            get
            {
                m_GetRoverKorrekturdatenPort.Clear();
                // The reply is read by the DIF branch, which stores field 3 as
                // Modem_Korrekturdatenport.
                m_GetRoverKorrekturdatenPort.Add("$PASHQ,DIF,PRT\r\n");
                return m_GetRoverKorrekturdatenPort;
            }
        }

        public override List<string> GetRoverChannel
        {
            get
            {
                m_GetRoverChannel.Clear();
                // The reply is read by the CHT branch, which takes the channel count from field 4
                // and three fields per channel after it.
                m_GetRoverChannel.Add("$PASHQ,RDP,CHT,D\r\n");
                return m_GetRoverChannel;
            }
        }

        public override List<string> GetRoverModemSetting
        {
            get
            {
                m_GetRoverModemSetting.Clear();
                // The reply is read by the MDM branch: a line with at least 11 fields fills the
                // modem values, and a shorter one is read as an OK or FAIL status.
                m_GetRoverModemSetting.Add("$PASHQ,MDM\r\n");
                return m_GetRoverModemSetting;
            }
        }

        public override List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
                m_GetRoverKorrekturdatenSetting.Clear();
                // Two queries in this order: the first returns server address, port, login and
                // password (NTR branch, fields 2 to 5), and the second returns the mount point
                // (NTR,MTP branch).
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR\r\n");
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR,MTP\r\n");
                return m_GetRoverKorrekturdatenSetting;
            }
        }

        /// <summary>
        /// Returns the receiver to local use: sentences on C at rate 1, GSV on P switched off, and
        /// DIF,PRT set to port D.
        /// </summary>
        public override List<string> SetModemToBasic()
        {
            m_SetModemToBasic.Clear();
            m_SetModemToBasic.Add("$PASHS,NME,GGA,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSA,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GST,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSV,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSV,P,OFF," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,ANR,ARP\r\n");
            m_SetModemToBasic.Add("$PASHS,DIF,PRT,D,ALL" + "\r\n");

            return m_SetModemToBasic;
        }

        /// <summary>
        /// Builds one RDP,PAR command. ChannelNo is written as a decimal and both enums as their
        /// underlying integer values, so the numbers sent depend on how eRadioProtocol and
        /// eRadioBaudRate are numbered; AUT is fixed.
        /// </summary>
        public override List<string> SetRoverChannel(int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate)
        {
            /*
             * Message Format:
             * $PASHS,RDP,PAR,D,XDL,Channel,[AUT/MAN],[01/02/03/04],[9600/14000/19200],*hh<CR><LF> 
             */

            m_SetRoverChannel.Clear();
            // Example: channel 3, a protocol of value 1 and a baud rate of value 2 give
            // $PASHS,RDP,PAR,D,XDL,3,AUT,1,2 followed by CR LF.
            m_SetRoverChannel.Add("$PASHS,RDP,PAR,D,XDL," + ChannelNo.ToString() + ",AUT," + ((int)RadioProtocol).ToString() + "," + ((int)RadioBaudRate).ToString() + "\r\n");
            return m_SetRoverChannel;
        }

        /// <summary>
        /// Builds the full sequence that moves the receiver to an IP correction service, in send
        /// order. Caller values fill the PIN and APN of the modem command and the address, port,
        /// login, password and mount point of the NTR commands; every other field comes from the
        /// private defaults at the end of the class.
        /// </summary>
        public override List<string> SetModemToDienst(string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
        {
            m_SetModemToDienst.Clear();
            m_SetModemToDienst.Add("$PASHS,BEEP,OFF" + "\r\n");
            // ---- Basic ----
            m_SetModemToDienst.Add("$PASHS,NME,GGA,C,ON," + "1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GSA,C,ON," + "1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GST,C,ON," + "1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GSV,C,ON," + "1" + "\r\n");

            // Unlike SetModemToBasic, this list also enables GGA on P.
            m_SetModemToDienst.Add("$PASHS,NME,GGA,P,ON," + "1" + "\r\n");

            m_SetModemToDienst.Add("$PASHS,ANR,ARP\r\n");
            // Modem parameters: LGN and PWD here come from m_LGN and m_PWD, both empty, and not
            // from the LGN and PWD arguments, which go only into the NTR command below.
            m_SetModemToDienst.Add("$PASHS,MDM,PAR" +
                ",PWR," + m_PWR +
                ",PIN," + PIN +
                ",PTC," + m_PTC +
                ",CBS," + m_CBS +
                ",APN," + APN +
                ",LGN," + m_LGN +
                ",PWD," + m_PWD +
                ",PHN," + m_PHN +
                ",ADL," + m_ADL +
                ",RNO," + m_RNO +
                ",NET," + m_NET +
                "\r\n");
            // Server parameters: IP, Port, LGN and PWD come from the caller, and TYP and IPP come
            // from m_TYP and m_IPP.
            m_SetModemToDienst.Add("$PASHS,NTR,PAR" +
                ",ADD," + IP +
                ",PRT," + Port +
                ",LGN," + LGN +
                ",PWD," + PWD +
                ",TYP," + m_TYP +
                ",IPP," + m_IPP +
                "\r\n");
            // INI,5 follows both parameter blocks and comes before the MDM status query.
            m_SetModemToDienst.Add("$PASHS,INI,5\r\n");

            // Without CR LF, Befehl_senden knows this query and repeats it until the modem is online.
            m_SetModemToDienst.Add("$PASHQ,MDM");
            // The mount point and the switch of DIF,PRT to P come after the MDM query, so they are
            // sent only once the sequence has passed that wait.
            m_SetModemToDienst.Add("$PASHS,NTR" + ",MTP," + MTP + "\r\n");
            m_SetModemToDienst.Add("$PASHS,DIF,PRT,P,ALL" + "\r\n");
            return m_SetModemToDienst;
        }

        /// <summary>
        /// Routes correction data by DIF,PRT with C, the third letter alongside D in
        /// SetModemToBasic and P in SetModemToDienst.
        /// </summary>
        public override List<string> SetModemToPad()
        {
            m_SetModemToPad.Clear();
            m_SetModemToPad.Add("$PASHS,DIF,PRT,C,ALL" + "\r\n");
            return m_SetModemToPad;
        }

        /// <summary>
        /// A single EBC,NUL command; like the other lists, it is cleared and rebuilt on each call.
        /// </summary>
        public override List<string> SetEBMCalibration()
        {
            m_SetEBMCalibration.Clear();
            m_SetEBMCalibration.Add("$PASHS,EBC,NUL" + "\r\n");
            return m_SetEBMCalibration;
        }

        /// <summary>
        /// Parses one reply line into m_RoverSettings.RoverSetting. The branches are separate if
        /// statements, not else-if, so every line is tested against all of them: field 1 selects
        /// EBM, PWR, MDM, NTR, DIF, ACK and NAK, and field 2 selects PAR and CHT. Any exception,
        /// such as an index past the end of a short line or a non-numeric channel count, is caught
        /// and dropped, and values written before it keep their new state.
        /// </summary>
        public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            // ret records whether the mutex was taken, so finally releases it only in that case.
            bool ret = false;

            try
            {
                // WaitOne without a timeout blocks until mutexNEMA is free, which serialises this
                // update with anything else that holds the same mutex.
                ret = mutexNEMA.WaitOne();
                // Example: "hdr,MDM,OK*hh" splits into "hdr", "MDM" and "OK*hh".
                string[] strValues = Message.Split(new char[] { ',' });

                // Only the last field carries the '*' checksum suffix, so it is cut at the last
                // '*' and "OK*hh" becomes "OK". Later branches repeat this cut on the field they
                // read, which changes nothing when that field was the last one.
                if (strValues[strValues.Length - 1].Contains("*"))
                {
                    strValues[strValues.Length - 1] = strValues[strValues.Length - 1].Substring(0, strValues[strValues.Length - 1].LastIndexOf("*"));
                }

                // Lines with only one or two fields skip every branch in this block and reach only
                // the ACK/NAK check below.
                if (strValues.Length > 2)
                {
                    //EBM Nachricht
                    if (strValues[1] == "EBM")
                    {
                        // EBM needs at least six fields; the bubble X and Y values are fields 3
                        // and 4.
                        if(strValues.Length > 5)
                        {
                            m_RoverSettings.RoverSetting.HasEBM = true;
                            // TryParse writes 0 on failure, so an unreadable value is stored as 0
                            // and does not keep the earlier bubble value.
                            double X = 0;
                            double Y = 0;
                            // The values are parsed with the invariant culture, so the point is
                            // read as the decimal separator whatever the machine's culture is.
                            double.TryParse(strValues[3], NumberStyles.Float, CultureInfo.InvariantCulture, out X);
                            double.TryParse(strValues[4], NumberStyles.Float, CultureInfo.InvariantCulture, out Y);
                            m_RoverSettings.RoverSetting.Bubble_X = X;
                            m_RoverSettings.RoverSetting.Bubble_Y = Y;
                        }
                    }

                    //PWR Nachricht
                    if (strValues[1] == "PWR")
                    {
                        // At least 11 fields are required, although only fields 2, 5 and 6 are
                        // read.
                        if(strValues.Length > 10)
                        {
                            // On failure int.TryParse writes 0 into source, which is why source is
                            // set back to 2 afterwards; failed level parses are likewise reset to
                            // 999. An empty level field skips parsing and keeps 999. Example:
                            // source "x" and level A "" store 2 and 999.
                            int source = 2;
                            double levelA = 999;
                            double levelB = 999;
                            if (!int.TryParse(strValues[2], out source)) source = 2;
                            if(!string.IsNullOrEmpty(strValues[5]))
                                if (!double.TryParse(strValues[5], NumberStyles.Float, CultureInfo.InvariantCulture, out levelA)) levelA = 999;
                            if (!string.IsNullOrEmpty(strValues[6]))
                                if (!double.TryParse(strValues[6], NumberStyles.Float, CultureInfo.InvariantCulture, out levelB)) levelB = 999;
                            m_RoverSettings.RoverSetting.PowerSource = source;
                            m_RoverSettings.RoverSetting.PowerLevel_A = levelA;
                            m_RoverSettings.RoverSetting.PowerLevel_B = levelB;
                        }
                    }

                    //Radio
                    if (strValues[2] == "PAR")
                    {
                        if (strValues.Length > 20)
                        {
                            m_RoverSettings.RoverSetting.Modem_Typ = strValues[4];

                            // Field 8 holds the protocol code "0" to "8"; any other text leaves
                            // eProtocol unchanged.
                            switch (strValues[8])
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

                            // Field 9 is the air link speed as text; only 4800, 9600, 16000 and
                            // 19200 are mapped, and any other value leaves eAirLinkSpeed as it
                            // was.
                            switch (strValues[9])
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

                            // Fields are stored as raw strings: 5 power, 6 channel, 7 power mode,
                            // 10 sensitivity, 19 current power and 20 modulation.
                            m_RoverSettings.RoverSetting.Power = strValues[5];
                            m_RoverSettings.RoverSetting.PowerMode = strValues[7];
                            m_RoverSettings.RoverSetting.Channel = strValues[6];
                            m_RoverSettings.RoverSetting.Sensitivity = strValues[10];
                            m_RoverSettings.RoverSetting.Modulation = strValues[20];
                            m_RoverSettings.RoverSetting.CurrentPower = strValues[19];
                            // m_LesenOK is set only after all of the assignments above, so an
                            // exception earlier leaves the read flag unset.
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }

                    //Channel
                    if (strValues[2] == "CHT")
                    {
                        // CHT reply: field 4 is the channel count, followed by three fields per
                        // channel from field 5. Example with count 2: channel 1 uses fields 5, 6
                        // and 7, and channel 2 uses fields 8, 9 and 10.
                        m_RoverSettings.RoverSetting.ChannelCount = strValues[4];

                        // The count is converted again on each iteration. A non-numeric count
                        // throws into the empty catch, and a count larger than the fields present
                        // fails at the missing index after the earlier channels are already set.
                        for (int i = 1; i <= Convert.ToInt32(strValues[4]); i++)
                        {
                            int slot = 5 + (i - 1) * 3;
                            // Cuts a checksum suffix from each channel's third field; for the last
                            // channel this repeats the earlier cut.
                            if (strValues[slot + 2].Contains("*"))
                            {
                                strValues[slot + 2] = strValues[slot + 2].Substring(0, strValues[slot + 2].LastIndexOf("*"));
                            }
                            // SetChannel receives the three fields in line order for every
                            // channel.
                            m_RoverSettings.RoverSetting.SetChannel(strValues[slot], strValues[slot + 1], strValues[slot + 2]);
                        }
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                    }

                    //Modemeinstellungen
                    if (strValues[1] == "MDM")
                    {
                        if (strValues.Length >= 11)
                        {
                            // A full MDM reply supplies port, power, PIN and APN from fields 2, 4,
                            // 6 and 9; Replace removes the PIN= and APN= prefixes.
                            m_RoverSettings.RoverSetting.Modem_ModemPort = strValues[2];
                            m_RoverSettings.RoverSetting.Modem_Power = strValues[4];
                            m_RoverSettings.RoverSetting.Modem_Pin = strValues[6].Replace("PIN=", string.Empty);
                            m_RoverSettings.RoverSetting.Modem_APN = strValues[9].Replace("APN=", string.Empty);
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                        else
                        {
                            // Shorter MDM lines are status replies whose field 2 is OK or FAIL;
                            // any other text sets no flag.
                            if (strValues.Length >= 2)
                            {
                                if (strValues[2].Contains("*")) 
                                    strValues[2] = strValues[2].Substring(0, strValues[2].LastIndexOf("*"));
                                // FAIL sets the same flags as OK and also the error flag, so the
                                // caller learns whether the command succeeded.
                                if (strValues[2] == "FAIL")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                                }
                                if (strValues[2] == "OK")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                }
                            }
                        }
                    }

                    //NTR Einstellungen IP-Dienst!
                    if (strValues[1] == "NTR")
                    {
                        // NTR replies other than MTP carry the server values in fields 2 to 5 with
                        // the ADD=, PRT=, LGN= and PWD= prefixes, and need at least 7 fields.
                        if (strValues[2] != "MTP")
                        {
                            if (strValues.Length >= 7)
                            {
                                m_RoverSettings.RoverSetting.Modem_IP = strValues[2].Replace("ADD=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Port = strValues[3].Replace("PRT=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Login = strValues[4].Replace("LGN=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Password = strValues[5].Replace("PWD=", string.Empty);
                                m_RoverSettings.RoverSetting.m_LesenOK = true;
                            }
                        }
                        else
                        {
                            // MTP reply: field 3 is the mount point, and OFF is stored as a fixed
                            // German message instead. m_LesenOK is set in both cases, so the read
                            // counts as complete even without a mount point.
                            if (strValues.Length >= 3)
                            {
                                if (strValues[3].Contains("*")) 
                                    strValues[3] = strValues[3].Substring(0, strValues[3].LastIndexOf("*"));
                                if (strValues[3] != "OFF")
                                {
                                    m_RoverSettings.RoverSetting.Modem_MoundPoint = strValues[3];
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

                    //Korrekturdatenports
                    if (strValues[1] == "DIF")
                    {
                        if (strValues.Length >= 3)
                        {
                            // Field 3 is stored as the correction-data port after the checksum
                            // cut.
                            if (strValues[3].Contains("*")) strValues[3] = strValues[3].Substring(0, strValues[3].LastIndexOf("*"));
                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = strValues[3];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }
                }

                // This check runs for every line, including lines already handled above. Field 1
                // is cut at '*' because a two-field line such as "hdr,ACK*hh" ends there.
                if (strValues.Length >= 1)
                {
                    if (strValues[1].Contains("*")) strValues[1] = strValues[1].Substring(0, strValues[1].LastIndexOf("*"));
                    if (strValues[1] == "ACK")
                    {
                        m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                    }
                    // NAK sets m_SchreibenOK as well as m_SchreibenFehler, so the first flag means
                    // a reply arrived and the second gives its outcome; ACK sets only the first.
                    if (strValues[1] == "NAK")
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
                // Releases the mutex only if this call acquired it; the 5 ms sleep runs after
                // every message, including one that threw.
                if (ret) mutexNEMA.ReleaseMutex();
                System.Threading.Thread.Sleep(5);
            }
        }
        #endregion

        /// <summary>
        /// Fixed modem and server values for SetModemToDienst; nothing in the class assigns them.
        /// m_LGN, m_PWD and m_PHN are empty, so the MDM command carries empty LGN, PWD and PHN
        /// fields.
        /// </summary>
        private string m_PWR = "AUT";
        private string m_PTC = "1";
        private string m_CBS = "1";
        private string m_LGN = string.Empty;
        private string m_PWD = string.Empty;
        private string m_PHN = string.Empty;
        private string m_ADL = "Y";
        private string m_RNO = "2";
        private string m_NET = "0";
        private string m_TYP = "0";
        private string m_IPP = "P";
        private string m_PWR_GSM = "MAN";
    }

    /// <summary>
    /// Receiver profile with the same queries and reply parser as SP80, but it routes correction
    /// data with three BLN commands, using D for basic, P for the IP service and C for Pad, in
    /// place of DIF,PRT.
    /// </summary>
    internal class SP80_FW2_1 : Rovertyp
    {
        #region Kommandos
        /// <summary>
        /// Definition Standard-Meldungen per NEMA vom Empfänger
        /// </summary>
        public override List<string> DefStandard
        {
            get
            {
                // Same sentence set as SP80.DefStandard: GGA follows m_csGGARate on C and A, the
                // other sentences are fixed at 1, EBM is off and PWR is on.
                m_DefStandard.Clear();
                m_DefStandard.Add("$PASHS,BEEP,OFF\r\n");

                m_DefStandard.Add("$PASHS,NME,GGA,C,ON," + m_csGGARate + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSA,C,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GST,C,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSV,C,ON," + "1" + "\r\n");
                //Antenne
                m_DefStandard.Add("$PASHS,NME,GGA,A,ON," + m_csGGARate + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSA,A,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GST,A,ON," + "1" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,GSV,A,ON," + "1" + "\r\n");

                m_DefStandard.Add("$PASHS,NME,EBM,OFF" + "\r\n");
                m_DefStandard.Add("$PASHS,NME,PWR,C,ON," + 1 + "\r\n");

                m_DefStandard.Add("$PASHS,ANR,ARP\r\n");

                return m_DefStandard;
            }
        }

        public override eRoverType RoverTyp
        {
            get
            {
                // Also reports SP_80, the same value as the SP80 class.
                return eRoverType.SP_80;
            }
        }

        public override List<string> GetRoverSetting
        {
            get
            {
                m_GetRoverSetting.Clear();
                // Handled by the PAR branch below, which needs at least 21 fields.
                m_GetRoverSetting.Add("$PASHQ,RDP,PAR,D\r\n");
                return m_GetRoverSetting;
            }
        }

        public override List<string> GetRoverKorrekurdatenPort
        {
            get
            {
                m_GetRoverKorrekturdatenPort.Clear();
                m_GetRoverKorrekturdatenPort.Add("$PASHQ,DIF,PRT\r\n");
                return m_GetRoverKorrekturdatenPort;
            }
        }

        public override List<string> GetRoverChannel
        {
            get
            {
                m_GetRoverChannel.Clear();
                // Handled by the CHT branch, which reads three fields per channel starting at
                // field 5.
                m_GetRoverChannel.Add("$PASHQ,RDP,CHT,D\r\n");
                return m_GetRoverChannel;
            }
        }

        public override List<string> GetRoverModemSetting
        {
            get
            {
                m_GetRoverModemSetting.Clear();
                m_GetRoverModemSetting.Add("$PASHQ,MDM\r\n");
                return m_GetRoverModemSetting;
            }
        }

        public override List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
                m_GetRoverKorrekturdatenSetting.Clear();
                // The server parameter query and the mount point query, in that order, handled by
                // the two NTR branches below.
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR\r\n");
                m_GetRoverKorrekturdatenSetting.Add("$PASHQ,NTR,MTP\r\n");
                return m_GetRoverKorrekturdatenSetting;
            }
        }

        /// <summary>
        /// Same local setup as SP80.SetModemToBasic, except that correction routing is set by the
        /// three BLN lines with D instead of DIF,PRT,D,ALL.
        /// </summary>
        public override List<string> SetModemToBasic()
        {
            m_SetModemToBasic.Clear();
            m_SetModemToBasic.Add("$PASHS,NME,GGA,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSA,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GST,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSV,C,ON," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,NME,GSV,P,OFF," + "1" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,ANR,ARP\r\n");

            // The BLN lines for 1, 2 and 3 all carry the same letter; SetModemToDienst uses P and
            // SetModemToPad uses C for the same three entries.
            m_SetModemToBasic.Add("$PASHS,1,BLN,ON,D" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,2,BLN,ON,D" + "\r\n");
            m_SetModemToBasic.Add("$PASHS,3,BLN,ON,D" + "\r\n");

            return m_SetModemToBasic;
        }

        public override List<string> SetRoverChannel(int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate)
        {
            /*
             * Message Format:
             * $PASHS,RDP,PAR,D,XDL,Channel,[AUT/MAN],[01/02/03/04],[9600/14000/19200],*hh<CR><LF> 
             */

            m_SetRoverChannel.Clear();
            // The numbers come from the enums' underlying values, as in SP80.SetRoverChannel.
            m_SetRoverChannel.Add("$PASHS,RDP,PAR,D,XDL," + ChannelNo.ToString() + ",AUT," + ((int)RadioProtocol).ToString() + "," + ((int)RadioBaudRate).ToString() + "\r\n");
            return m_SetRoverChannel;
        }

        /// <summary>
        /// Same sequence as SP80.SetModemToDienst up to the mount point; it then finishes with
        /// three BLN,ON,P lines instead of DIF,PRT,P,ALL.
        /// </summary>
        public override List<string> SetModemToDienst(string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
        {
            m_SetModemToDienst.Clear();
            m_SetModemToDienst.Add("$PASHS,BEEP,OFF" + "\r\n");
            // ---- Basic ----
            m_SetModemToDienst.Add("$PASHS,NME,GGA,C,ON," + "1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GSA,C,ON," + "1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GST,C,ON," + "1" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,NME,GSV,C,ON," + "1" + "\r\n");

            m_SetModemToDienst.Add("$PASHS,NME,GGA,P,ON," + "1" + "\r\n");

            m_SetModemToDienst.Add("$PASHS,ANR,ARP\r\n");
            // LGN and PWD in the modem command come from the empty fields m_LGN and m_PWD; the
            // caller's LGN and PWD go only into the NTR command.
            m_SetModemToDienst.Add("$PASHS,MDM,PAR" +
                ",PWR," + m_PWR +
                ",PIN," + PIN +
                ",PTC," + m_PTC +
                ",CBS," + m_CBS +
                ",APN," + APN +
                ",LGN," + m_LGN +
                ",PWD," + m_PWD +
                ",PHN," + m_PHN +
                ",ADL," + m_ADL +
                ",RNO," + m_RNO +
                ",NET," + m_NET +
                "\r\n");
            m_SetModemToDienst.Add("$PASHS,NTR,PAR" +
                ",ADD," + IP +
                ",PRT," + Port +
                ",LGN," + LGN +
                ",PWD," + PWD +
                ",TYP," + m_TYP +
                ",IPP," + m_IPP +
                "\r\n");
            // INI,5 comes after both parameter blocks and before the MDM status query.
            m_SetModemToDienst.Add("$PASHS,INI,5\r\n");

            // Without CR LF, Befehl_senden knows this query and repeats it until the modem is online.
            m_SetModemToDienst.Add("$PASHQ,MDM");
            // The mount point and the BLN routing follow the MDM query, so they are sent after the
            // sequence has waited there.
            m_SetModemToDienst.Add("$PASHS,NTR" + ",MTP," + MTP + "\r\n");
            m_SetModemToDienst.Add("$PASHS,1,BLN,ON,P" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,2,BLN,ON,P" + "\r\n");
            m_SetModemToDienst.Add("$PASHS,3,BLN,ON,P" + "\r\n");
            return m_SetModemToDienst;
        }

        /// <summary>
        /// Pad mode sets the three BLN entries to C and sends nothing else.
        /// </summary>
        public override List<string> SetModemToPad()
        {
            m_SetModemToPad.Clear();
            m_SetModemToPad.Add("$PASHS,1,BLN,ON,C" + "\r\n");
            m_SetModemToPad.Add("$PASHS,2,BLN,ON,C" + "\r\n");
            m_SetModemToPad.Add("$PASHS,3,BLN,ON,C" + "\r\n");
            return m_SetModemToPad;
        }

        public override List<string> SetEBMCalibration()
        {
            m_SetEBMCalibration.Clear();
            // Same single EBC,NUL command as in SP80.
            m_SetEBMCalibration.Add("$PASHS,EBC,NUL" + "\r\n");
            return m_SetEBMCalibration;
        }

        /// <summary>
        /// Same parsing as SP80.RoverBefehle_Verarbeiten: every branch is tested for each line, and
        /// any exception is swallowed, leaving earlier assignments in place.
        /// </summary>
        public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            bool ret = false;

            try
            {
                // Blocks without a timeout until mutexNEMA is free; ret allows finally to release
                // only a mutex that was taken.
                ret = mutexNEMA.WaitOne();
                string[] strValues = Message.Split(new char[] { ',' });

                // Cuts the checksum from the last field; later cuts of that same field then change
                // nothing.
                if (strValues[strValues.Length - 1].Contains("*"))
                {
                    strValues[strValues.Length - 1] = strValues[strValues.Length - 1].Substring(0, strValues[strValues.Length - 1].LastIndexOf("*"));
                }

                // One- and two-field lines reach only the ACK/NAK check at the end.
                if (strValues.Length > 2)
                {
                    //EBM Nachricht
                    if (strValues[1] == "EBM")
                    {
                        if(strValues.Length > 5)
                        {
                            m_RoverSettings.RoverSetting.HasEBM = true;
                            // A failed TryParse leaves 0, so an unreadable bubble value is stored
                            // as 0.
                            double X = 0;
                            double Y = 0;
                            // The values are parsed with the invariant culture, so the point is
                            // read as the decimal separator whatever the machine's culture is.
                            double.TryParse(strValues[3], NumberStyles.Float, CultureInfo.InvariantCulture, out X);
                            double.TryParse(strValues[4], NumberStyles.Float, CultureInfo.InvariantCulture, out Y);
                            m_RoverSettings.RoverSetting.Bubble_X = X;
                            m_RoverSettings.RoverSetting.Bubble_Y = Y;
                        }
                    }

                    //PWR Nachricht
                    if (strValues[1] == "PWR")
                    {
                        if(strValues.Length > 10)
                        {
                            int source = 2;
                            double levelA = 999;
                            double levelB = 999;
                            // int.TryParse writes 0 on failure, so source is set back to the
                            // default 2; failed level parses return to 999, and empty level fields
                            // keep 999.
                            if (!int.TryParse(strValues[2], out source)) source = 2;
                            if(!string.IsNullOrEmpty(strValues[5]))
                                if (!double.TryParse(strValues[5], NumberStyles.Float, CultureInfo.InvariantCulture, out levelA)) levelA = 999;
                            if (!string.IsNullOrEmpty(strValues[6]))
                                if (!double.TryParse(strValues[6], NumberStyles.Float, CultureInfo.InvariantCulture, out levelB)) levelB = 999;
                            m_RoverSettings.RoverSetting.PowerSource = source;
                            m_RoverSettings.RoverSetting.PowerLevel_A = levelA;
                            m_RoverSettings.RoverSetting.PowerLevel_B = levelB;
                        }
                    }

                    //Radio
                    if (strValues[2] == "PAR")
                    {
                        // Field 20 is the highest index read, hence the requirement of at least 21
                        // fields.
                        if (strValues.Length > 20)
                        {
                            m_RoverSettings.RoverSetting.Modem_Typ = strValues[4];

                            // Unknown protocol codes leave eProtocol unchanged, as do unknown
                            // speeds in the next switch.
                            switch (strValues[8])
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

                            switch (strValues[9])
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

                            m_RoverSettings.RoverSetting.Power = strValues[5];
                            m_RoverSettings.RoverSetting.PowerMode = strValues[7];
                            m_RoverSettings.RoverSetting.Channel = strValues[6];
                            m_RoverSettings.RoverSetting.Sensitivity = strValues[10];
                            m_RoverSettings.RoverSetting.Modulation = strValues[20];
                            m_RoverSettings.RoverSetting.CurrentPower = strValues[19];
                            // Set last, so an exception earlier in this branch leaves m_LesenOK
                            // unset.
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }

                    //Channel
                    if (strValues[2] == "CHT")
                    {
                        m_RoverSettings.RoverSetting.ChannelCount = strValues[4];

                        // Channel i reads fields 5+(i-1)*3 to 7+(i-1)*3; for example, i = 3 reads
                        // fields 11, 12 and 13.
                        for (int i = 1; i <= Convert.ToInt32(strValues[4]); i++)
                        {
                            int slot = 5 + (i - 1) * 3;
                            if (strValues[slot + 2].Contains("*"))
                            {
                                strValues[slot + 2] = strValues[slot + 2].Substring(0, strValues[slot + 2].LastIndexOf("*"));
                            }
                            m_RoverSettings.RoverSetting.SetChannel(strValues[slot], strValues[slot + 1], strValues[slot + 2]);
                        }
                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                    }

                    //Modemeinstellungen
                    if (strValues[1] == "MDM")
                    {
                        // At least 11 fields means a full modem reply; shorter lines are read as
                        // an OK or FAIL status in field 2.
                        if (strValues.Length >= 11)
                        {
                            m_RoverSettings.RoverSetting.Modem_ModemPort = strValues[2];
                            m_RoverSettings.RoverSetting.Modem_Power = strValues[4];
                            m_RoverSettings.RoverSetting.Modem_Pin = strValues[6].Replace("PIN=", string.Empty);
                            m_RoverSettings.RoverSetting.Modem_APN = strValues[9].Replace("APN=", string.Empty);
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                        else
                        {
                            if (strValues.Length >= 2)
                            {
                                if (strValues[2].Contains("*")) 
                                    strValues[2] = strValues[2].Substring(0, strValues[2].LastIndexOf("*"));
                                // FAIL sets the error flag as well as both OK flags; OK sets only
                                // the two OK flags.
                                if (strValues[2] == "FAIL")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                                }
                                if (strValues[2] == "OK")
                                {
                                    m_RoverSettings.RoverSetting.m_LesenOK = true;
                                    m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                                }
                            }
                        }
                    }

                    //NTR Einstellungen IP-Dienst!
                    if (strValues[1] == "NTR")
                    {
                        // Server values come from fields 2 to 5 after removing their prefixes; the
                        // MTP form carries the mount point in field 3.
                        if (strValues[2] != "MTP")
                        {
                            if (strValues.Length >= 7)
                            {
                                m_RoverSettings.RoverSetting.Modem_IP = strValues[2].Replace("ADD=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Port = strValues[3].Replace("PRT=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Login = strValues[4].Replace("LGN=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Password = strValues[5].Replace("PWD=", string.Empty);
                                m_RoverSettings.RoverSetting.m_LesenOK = true;
                            }
                        }
                        else
                        {
                            if (strValues.Length >= 3)
                            {
                                if (strValues[3].Contains("*")) 
                                    strValues[3] = strValues[3].Substring(0, strValues[3].LastIndexOf("*"));
                                // OFF is stored as a fixed German message in place of a mount
                                // point, and m_LesenOK is set in both cases.
                                if (strValues[3] != "OFF")
                                {
                                    m_RoverSettings.RoverSetting.Modem_MoundPoint = strValues[3];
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

                    //Korrekturdatenports
                    if (strValues[1] == "DIF")
                    {
                        // The correction-data port is taken from field 3 after the checksum cut.
                        if (strValues.Length >= 3)
                        {
                            if (strValues[3].Contains("*")) strValues[3] = strValues[3].Substring(0, strValues[3].LastIndexOf("*"));
                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = strValues[3];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }
                }

                // Runs for every line, including those already handled above. Field 1 is cut at
                // '*' because a short line such as "hdr,NAK*hh" ends there.
                if (strValues.Length >= 1)
                {
                    if (strValues[1].Contains("*")) strValues[1] = strValues[1].Substring(0, strValues[1].LastIndexOf("*"));
                    if (strValues[1] == "ACK")
                    {
                        m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                    }
                    // NAK sets both m_SchreibenOK and m_SchreibenFehler; ACK sets only
                    // m_SchreibenOK.
                    if (strValues[1] == "NAK")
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
                // The mutex is released only if acquired, and the 5 ms sleep follows every
                // message, including one that threw.
                if (ret) mutexNEMA.ReleaseMutex();
                System.Threading.Thread.Sleep(5);
            }
        }
        #endregion

        /// <summary>
        /// The same fixed values as in SP80; nothing in this class assigns them, and the empty
        /// m_LGN, m_PWD and m_PHN give empty fields in the MDM command.
        /// </summary>
        private string m_PWR = "AUT";
        private string m_PTC = "1";
        private string m_CBS = "1";
        private string m_LGN = string.Empty;
        private string m_PWD = string.Empty;
        private string m_PHN = string.Empty;
        private string m_ADL = "Y";
        private string m_RNO = "2";
        private string m_NET = "0";
        private string m_TYP = "0";
        private string m_IPP = "P";
        private string m_PWR_GSM = "MAN";
    }
}
