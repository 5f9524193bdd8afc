/*
 * Parses reply sentences from a PM_700 rover and stores what they report in the shared
 * RoverSettings object. RoverBefehle_Verarbeiten takes one comma-separated reply and strips the
 * trailing checksum. It then branches on the second and third fields: PAR, CHT, MDM, NTR and CPD
 * replies fill in modem, channel, NTRIP and correction-port values, while ACK and NAK report a
 * write outcome. Outcomes are signalled through m_LesenOK, m_SchreibenOK and m_SchreibenFehler,
 * which this code only ever sets to true. Parsing runs while the inherited mutexNEMA is held.
 */
using System;
// Projekt "OBMENO-RoverLokal"
// Filename=PM700.cs
using System.Linq;
using System.Threading;

namespace JaldaFen
{
    /// <summary>
    /// Typ PM700
    /// </summary>
    // ReSharper disable InconsistentNaming
    internal class PM700 : Rovertyp
    // ReSharper restore InconsistentNaming
    {
        #region Parameter

        // interne Variablehn

        internal string m_IPT = "0";        //  PRT_0=0/PRT_1=2/PRT_2=3/PRT_3=9/PRT_4=11/Modem=64/UART3=4/USB=65    
        internal string m_BND = string.Empty; //  GSM-Band=Leer
        internal string m_PWR = "AUT";      //  M für Manuell oder AUT für Auto 
        internal string m_PTC = "1";        //  Kanalsuche 1=aktiviert/0=deaktiviert 
        internal string m_CBS = "1";        //  0=CSD/1=GPRS
        internal string m_LGN = string.Empty; // Login
        internal string m_PWD = string.Empty; // Password
        internal string m_PHN = string.Empty; // Pinnummer
        internal string m_ADL = "Y";        //  Y=Aut. Wählen
        internal string m_RNO = "2";        //  Anzahl Verbindungsversuche
        internal string m_NET = "0";        //  0=EU/1=USA/2=AUTO
        internal string m_TYP = "0";        //  NTR Typ 0=dll. Server/ 1=RTMP
        internal string m_IPP = "P";        //  NTR Protocol UDP, IP, P(Personal)
        #endregion

        #region Properties

        /// <summary>
        /// Always reports PM_700 as the rover type handled by this class.
        /// </summary>
        public override eRoverType RoverTyp
        {
            get { return eRoverType.PM_700; }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Parses one reply line into m_RoverSettings.RoverSetting. It never throws, because the
        /// empty catch swallows every exception, such as an index past the end of a short reply or
        /// a non-numeric channel count. Any values already stored before the exception stay in
        /// place, and the completion flags may stay unset.
        /// </summary>
        public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            bool LockTaken = false;
            try
            {
                // Blocks without a timeout until mutexNEMA is owned; LockTaken lets the finally
                // block release it only when this call actually holds it.
                LockTaken = mutexNEMA.WaitOne();

                //Message zerlegen
                string[] S = Message.Split(',');

                // The checksum is cut from the last field before any comparison, so a final token
                // such as OK or OFF matches; for example "...,OK*XX" leaves "OK".
                if (S[S.Length - 1].Contains("*"))
                {
                    S[S.Length - 1] = S[S.Length - 1].Substring(0, S[S.Length - 1].LastIndexOf("*"));
                }

                // All sub-type checks read S[2], so replies with at most two fields skip straight
                // to the ACK/NAK check below. The ifs are not exclusive, so one message can pass
                // through several of them.
                if (S.Length > 2)
                {
                    if (S[2] == "PAR")
                    {
                        // A PAR reply needs at least 8 fields, and only S[4] is kept, as the modem
                        // type.
                        if (!(S.Length < 8))
                        {
                            //Modem-Typ
                            m_RoverSettings.RoverSetting.Modem_Typ = S[4];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }
                    if (S[2] == "CHT")
                    {
                        m_RoverSettings.RoverSetting.ChannelCount = S[4];

                        // Each channel is a triple of fields starting at index 5, so channel i
                        // starts at 5 + (i-1)*3. With a count of 2, the triples are S[5..7] and
                        // S[8..10]. A count larger than the fields present throws, and m_LesenOK
                        // is then not set.
                        for (int i = 1; i <= Convert.ToInt32(S[4]); i++)
                        {
                            int Offset = 5 + (i - 1) * 3;

                            // Strips a checksum from the third field of a triple, which matters
                            // only when that field is the last one.
                            if (S[Offset + 2].Contains("*"))
                            {
                                S[Offset + 2] = S[Offset + 2].Substring(0, S[Offset + 2].LastIndexOf("*"));
                            }
                            m_RoverSettings.RoverSetting.SetChannel(S[Offset], S[Offset + 1], S[Offset + 2]);
                        }

                        m_RoverSettings.RoverSetting.m_LesenOK = true;
                    }

                    if (S[1] == "MDM")
                    {
                        // A full MDM reply has at least 11 fields; the PIN= and APN= prefixes are
                        // removed so only the values are stored.
                        if (!(S.Length < 11))
                        {

                            m_RoverSettings.RoverSetting.Modem_ModemPort = S[2];
                            m_RoverSettings.RoverSetting.Modem_Power = S[4];
                            m_RoverSettings.RoverSetting.Modem_Pin = S[6].Replace("PIN=",string.Empty);
                            m_RoverSettings.RoverSetting.Modem_APN = S[10].Replace("APN=",string.Empty);
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                        else
                        {
                            // A shorter MDM reply is a write result carried in S[2].
                            if (!(S.Length < 2))
                            {
                                if (S[2].Contains("*"))
                                    S[2] = S[2].Substring(0, S[2].LastIndexOf("*"));

                                // FAIL and OK both end the wait, FAIL also sets m_SchreibenFehler
                                // so the caller learns that the write did not succeed.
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
                        // Every NTR reply other than MTP is read as server settings. These need at
                        // least 7 fields, and the ADD=, PRT=, LGN= and PWD= prefixes are removed
                        // from S[2] to S[5].
                        if (S[2] != "MTP")
                        {
                            if (!(S.Length < 7))
                            {
                                m_RoverSettings.RoverSetting.Modem_IP = S[2].Replace("ADD=",string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Port = S[3].Replace("PRT=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Login = S[4].Replace("LGN=", string.Empty);
                                m_RoverSettings.RoverSetting.Modem_Password = S[5].Replace("PWD=", string.Empty);
                                m_RoverSettings.RoverSetting.m_LesenOK = true;
                            }
                        }
                        else
                        {
                            // The mount point is read from S[3], so a reply with exactly three
                            // fields throws there and the catch absorbs it. OFF is replaced by a
                            // fixed German message, and both outcomes count as a completed read.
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

                    if (S[1] == "CPD")
                    {
                        // The correction port arrives in one of two lengths: with 4 fields it is
                        // S[3], and with 5 fields it is S[4]. Any other length changes nothing.
                        if (S.Length == 4)
                        {
                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = S[3];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }

                        if (S.Length == 5)
                        {
                            m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = S[4];
                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                    }
                }

                // Split always returns at least one field, so this check runs for every message. A
                // message without a comma throws on S[1], and the catch absorbs it.
                if (!(S.Length < 1))
                {
                    if (S[1].Contains("*"))
                        S[1] = S[1].Substring(0, S[1].LastIndexOf("*"));

                    // ACK and NAK both set m_SchreibenOK, which ends a write wait; only NAK also
                    // marks the write as failed.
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
                // Releases the mutex only if this call owns it. The 5 ms pause follows every
                // message, whether parsing succeeded or not.
                if (LockTaken) mutexNEMA.ReleaseMutex();
                Thread.Sleep(5);
            }
        }

        #endregion
    }
}
