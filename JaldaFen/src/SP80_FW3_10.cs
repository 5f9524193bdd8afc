/*
 * Builds the command strings for this rover type and parses its replies into a RoverSettings
 * object. Each list property or method clears an inherited list field, adds $PASHS set or $PASHQ
 * query lines ending in CRLF, and returns that same list. RoverBefehle_Verarbeiten handles one
 * comma-separated reply while holding the inherited mutexNEMA. It strips the checksum and
 * dispatches on field 1 or field 2. It then writes the values it finds and sets the flags that
 * mark a finished read, a finished write and a write error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace JaldaFen
{
	class SP80_FW3_10 : Rovertyp
	{
		private string m_PWR = "AUT";
		private string m_PTC = "1";
		private string m_CBS = "1";
		private string m_LGN = string.Empty;	//Login
		private string m_PWD = string.Empty;	//Passwort
		private string m_PHN = string.Empty;		//Ziel - Telefonnummer
		private string m_ADL = "Y";
		private string m_RNO = "2";
		private string m_NET = "0";		//GSM -Netzbetreiber, default 0
		private string m_TYP = "0";		//Einwahltyp, 0 = GPRS
		private string m_IPP = "P";		//IP-Protokoll, "P" = UDP, "T" = TCP
		private string m_PWR_GSM = "MAN";

		/// <summary>
		/// Start-up command set: beep off; GGA, GSA, GST and GSV output on ports C and A; EBM
		/// output off; PWR output on port C; and an ANR,ARP line. GGA uses the inherited
		/// m_csGGARate, and the other messages use 1.
		/// </summary>
		public override List<string> DefStandard
		{
			get
			{
                // Clearing first keeps repeated reads from appending a second copy of the commands
                // to the shared list.
                m_DefStandard.Clear();
                m_DefStandard.Add( "$PASHS,BEEP,OFF\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GGA,C,ON," + m_csGGARate + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GSA,C,ON," + 1.ToString() + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GST,C,ON," + 1.ToString() + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GSV,C,ON," + 1.ToString() + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GGA,A,ON," + m_csGGARate + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GSA,A,ON," + 1.ToString() + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GST,A,ON," + 1.ToString() + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,GSV,A,ON," + 1.ToString() + "\r\n" );

                m_DefStandard.Add( "$PASHS,NME,EBM,OFF" + "\r\n" );
                m_DefStandard.Add( "$PASHS,NME,PWR,C,ON," + 1 + "\r\n" );
                m_DefStandard.Add( "$PASHS,ANR,ARP\r\n" );
				return m_DefStandard;
			}
		}

        public override eRoverType RoverTyp
        {
            get
            {
                return eRoverType.SP_80;
            }
        }

		public override List<string> GetRoverSetting
        {
            get
            {
				m_GetRoverSetting.Clear();
				
				//Funkkanal
				//$PASHQ,RDP,PAR,D,16,10,MAN
				m_GetRoverSetting.Add( "$PASHQ,RDP,PAR,D\r\n" );
				
				return m_GetRoverSetting;
            }
        }

		public override List<string> GetRoverKorrekurdatenPort
        {
            get
            {
				m_GetRoverKorrekturdatenPort.Clear();
				
				//Funkkanal
				//$PASHQ,RDP,PAR,D,16,10,MAN
				m_GetRoverKorrekturdatenPort.Add( "$PASHQ,RDP,PAR,D\r\n" );
				
				return m_GetRoverKorrekturdatenPort;
            }
        }

		public override List<string> GetRoverChannel
        {
            get
            {
				m_GetRoverChannel.Clear();
				
				//Funkkanal
				m_GetRoverChannel.Add( "$PASHQ,RDP,CHT,D\r\n" );
				
				return m_GetRoverChannel;
            }
        }
		
        public override List<string> GetRoverModemSetting
        {
            get
            {
				m_GetRoverModemSetting.Clear();
					
				// A long MDM reply sets modem port, power, PIN and APN; a short reply sets only
				// the status flags.
				m_GetRoverModemSetting.Add( "$PASHQ,MDM\r\n" );
				
				return m_GetRoverModemSetting;
            }
        }

        public override List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
				m_GetRoverKorrekturdatenSetting.Clear();
				
			    //$PASHQ,NTR
				//$PASHQ,NTR,MTP
				m_GetRoverKorrekturdatenSetting.Add( "$PASHQ,NTR\r\n" );
				m_GetRoverKorrekturdatenSetting.Add( "$PASHQ,NTR,MTP\r\n" );
				
				return m_GetRoverKorrekturdatenSetting;
            }
        }
		
        public override List<string> SetModemToBasic()
        {
			m_SetModemToBasic.Clear();
			
			// Turns the radio on and then sets port D to XDL, channel 10, AUT. SetModemToPad sends
			// the reverse: MAN first, then OFF.
			m_SetModemToBasic.Add( "$PASHS,RDP,ON\r\n" );
			m_SetModemToBasic.Add( "$PASHS,RDP,PAR,D,XDL,10,AUT\r\n" );
			
            return m_SetModemToBasic;
        }

		public override List<string> SetRoverChannel( int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate )
        {
			m_SetRoverChannel.Clear();
			
			// Sends the numeric value of each enum, so the eRadioProtocol and eRadioBaudRate
			// values must match the receiver's codes. Example: channel 5 gives
			// "$PASHS,RDP,PAR,D,XDL,5,AUT," followed by the two numbers and CRLF.
			m_SetRoverChannel.Add( "$PASHS,RDP,PAR,D,XDL," + ChannelNo.ToString() + ",AUT," + ( (int)RadioProtocol ).ToString() + "," + ( (int)RadioBaudRate ).ToString() + "\r\n" );
			
            return m_SetRoverChannel;
        }

		public override List<string> SetModemToPad()
        {
			m_SetModemToPad.Clear();
			
			m_SetModemToPad.Add( "$PASHS,RDP,PAR,D,XDL,10,MAN\r\n" );
			m_SetModemToPad.Add( "$PASHS,RDP,OFF\r\n" );
			
            return m_SetModemToPad;
        }
		
        public override List<string> SetEBMCalibration()
        {
			m_SetEBMCalibration.Clear();
			
			//$PASHS,EBC,NUL
			m_SetEBMCalibration.Add( "$PASHS,EBC,NUL\r\n" );
			
            return m_SetEBMCalibration;
        }
		
		#region 

		public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            // Stays false unless WaitOne succeeds, so finally releases only a mutex that this call
            // owns.
            bool m_mutexWasAcquired = false;

            try
            {
                try
                {
                //Einfügen
                m_mutexWasAcquired = mutexNEMA.WaitOne();


                string[] mNEMA_Setting;

                // Splits on commas only, so Message must hold a single reply. Field 0 is the
                // header, and the command name sits in field 1 or 2.
                mNEMA_Setting = Message.Split( new char[] { ',' } );
				
				#region Entfernen der Prüfsumme beim letzten Parameter
				// Drops the checksum from the last field: "4.3*hh" becomes "4.3", keeping
				// everything before the final '*'.
				if ( mNEMA_Setting[ mNEMA_Setting.Length - 1 ].Contains( "*" ) )
				{
					mNEMA_Setting[ mNEMA_Setting.Length - 1 ] = mNEMA_Setting[ mNEMA_Setting.Length - 1 ].Substring( 0, mNEMA_Setting[ mNEMA_Setting.Length - 1 ].LastIndexOf("*")) ;
				}
				#endregion
				
				
                //$PASHR,EBM,7.7,18.5,3.2,4.3
                //$PASHS,MDM,OFF,1223,33.3
                //$PASHS,MDM,RDP,OFF,-1,-1,MAN,1,3800,0,1223,33.3,16,16,50,100,50
                //$PASHS,MDM,RDL,791,0
				
				#region Kommandos verarbeiten
                if ( mNEMA_Setting.Length > 2 )
                {
					// The enclosing check guarantees at least three fields. Each test below is a
					// separate if, not an else-if, so one reply can enter more than one branch.
					if ( mNEMA_Setting[ 1 ] == "EBM" )
                    {
						// $PASHR,EBM,7.7,18.5,3.2,4.3
                        if ( mNEMA_Setting.Length > 5 )
                        {
                            // HasEBM is set as soon as the reply has at least six fields, even if
                            // the numbers below fail to parse.
                            m_RoverSettings.RoverSetting.HasEBM = true;
                            //OK
                            double mBubble_X = 0.0, mBubble_Y = 0.0;
                            // Reads fields 3 and 4 and skips field 2. Replacing '.' with ','
                            // assumes a current culture that uses comma decimals; a failed parse
                            // stores 0.0.
                            double.TryParse( mNEMA_Setting[ 3 ].Replace( ".", "," ), out mBubble_X );
                            double.TryParse( mNEMA_Setting[ 4 ].Replace( ".", "," ), out mBubble_Y );
                            m_RoverSettings.RoverSetting.Bubble_X = mBubble_X;
                            m_RoverSettings.RoverSetting.Bubble_Y = mBubble_Y;
                        }
					}

                    if ( mNEMA_Setting[ 1 ] == "PWR" )
                    {
                        //$PASHS,PWR,C,0,1,AUT,7.5,13.0,9.0,AUT
                        //$PASHS,PWR,D,0,1,AUT,8.1,12.9,9.0,AUT
                        if ( mNEMA_Setting.Length > 10 )
                        {
							// PowerSource comes from field 2, and the two levels from fields 5 and
							// 6. An empty level field keeps 999.0. A non-empty field that does not
							// parse becomes 0, and so does a non-numeric field 2.
							int mPowerSource = 2;
							double mPower_A = 999.0, mPower_B = 999.0;
							int.TryParse( mNEMA_Setting[ 2 ], out mPowerSource );
                            if ( !string.IsNullOrEmpty( mNEMA_Setting[ 5 ] ) ) double.TryParse( mNEMA_Setting[ 5 ].Replace( ".", "," ), out mPower_A );
                            if ( !string.IsNullOrEmpty( mNEMA_Setting[ 6 ] ) ) double.TryParse( mNEMA_Setting[ 6 ].Replace( ".", "," ), out mPower_B );
                            m_RoverSettings.RoverSetting.PowerSource = mPowerSource;
                            m_RoverSettings.RoverSetting.PowerLevel_A = mPower_A;
                            m_RoverSettings.RoverSetting.PowerLevel_B = mPower_B;
                        }
					} 
					// Radio parameter reply; it needs at least 21 fields because index 20 is read.
					if ( mNEMA_Setting[ 2 ] == "PAR" )
                    {
                        //$PASHS,MDM,RDP,PAR,RDB,ON,0,0,16,38400,OFF,0,A2,1,50,100,50,494,-100,4,100,NAR
						//$PASHS,OFF,C,-1,-1,MAN,1,4800,0,490,41.6,16,16,50,100,50
						//Der Empfänger hat weitere Paramater zu senden
						if ( mNEMA_Setting.Length > 20 )
                        {
							m_RoverSettings.RoverSetting.Modem_Typ = mNEMA_Setting[ 4 ];
							
							// Protocol code in field 8, from 0 to 8; any other value leaves
							// eProtocol as it was.
							switch( mNEMA_Setting[ 8 ] )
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
							
							// Air link speed in field 9; any value other than the four listed
							// leaves eAirLinkSpeed unchanged.
							switch( mNEMA_Setting[ 9 ] )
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
							
							// ON in field 5 maps the correction data port to D, and OFF maps it to
							// C; other values leave the port unchanged, while Power takes field 5
							// as it stands.
							if ( mNEMA_Setting[ 5 ] == "ON" ) m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = "D";
							if ( mNEMA_Setting[ 5 ] == "OFF" ) m_RoverSettings.RoverSetting.Modem_Korrekturdatenport = "C";
							
                            m_RoverSettings.RoverSetting.Power = mNEMA_Setting[ 5 ];
                            m_RoverSettings.RoverSetting.PowerMode = mNEMA_Setting[ 7 ];
                            m_RoverSettings.RoverSetting.Channel = mNEMA_Setting[ 6 ];
                            m_RoverSettings.RoverSetting.Sensitivity = mNEMA_Setting[ 10 ];
							
							m_RoverSettings.RoverSetting.Modulation = mNEMA_Setting[ 20 ];
							m_RoverSettings.RoverSetting.CurrentPower = mNEMA_Setting[ 19 ];
							// Reaching this point means fields 4 to 20 were all present, so the
							// read counts as complete.
							m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
					}
                    if ( mNEMA_Setting[ 2 ] == "CHT" )
                    {
						//Kanalrecord einlesen..
						m_RoverSettings.RoverSetting.ChannelCount = mNEMA_Setting[ 4 ];

                        // Convert.ToInt32 throws on a non-numeric count, and a table shorter than
                        // the count raises an index error. Both end in the empty catch, which
                        // keeps the channels already stored and leaves m_LesenOK unset.
                        for ( int i = 1; i <= Convert.ToInt32( mNEMA_Setting[ 4 ] ); i++ )
                        {
                            // Start index of the i-th triple: i = 1 gives 5 and i = 2 gives 8.
                            // With the 16-channel sample, the last triple sits at fields 50 to 52.
                            int mCount = 5 + ( i - 1 ) * 3;
							
							//$PASHS,MDM,RDP,CHT,RDX
							//--> Vorlage
							//$PASHS,MDM,RDP,CHT,16,235,01,2,235,02,2,235,03,2,235,04,2,236,01,2,236,02,2,236,16,2,237,01,2,237,02,2,237,16,2,238,01,2,238,02,2,238,16,2
							
							//--> Anzahl der Kanäle
							//16

							//--> Kanal
							//235
							
							//--> Slot
							//01
							
							if ( mNEMA_Setting[ mCount + 2 ].Contains( "*" ) )
							{
								mNEMA_Setting[ mCount + 2 ] = mNEMA_Setting[ mCount + 2 ].Substring( 0, mNEMA_Setting[ mCount + 2 ].LastIndexOf("*")) ;
							}
							
							// SetChannel receives the three strings of one triple unchanged.
							m_RoverSettings.RoverSetting.SetChannel( mNEMA_Setting[ mCount ], mNEMA_Setting[ mCount + 1 ], mNEMA_Setting[ mCount + 2 ] );
                        }

						m_RoverSettings.RoverSetting.m_LesenOK = true;
                    }
                    // MDM replies with 11 or more fields carry modem data; shorter ones carry only
                    // a status word in field 2.
                    if ( mNEMA_Setting[ 1 ] == "MDM" )
                    {
                        //MDM ist ein spezieller Befehl 
                        if ( mNEMA_Setting.Length < 2 )
                        { }
                        else if ( mNEMA_Setting.Length >= 11 )
                        {
                            //$PASHR,MDM,RDL,SINGLE,0,233,206,256,7.7,57600,10.0,8.0,0,A8,OFF,RMC,GPGGA,GPGSA,GPGSV,GPRMC,OFF,0,0,0,0

                            m_RoverSettings.RoverSetting.Modem_ModemPort = mNEMA_Setting[ 2 ];
                            // Field 3 is skipped. The PIN= and APN= prefixes are removed, and
                            // fields without them are stored as they are.
                            m_RoverSettings.RoverSetting.Modem_Power = mNEMA_Setting[ 4 ];
                            m_RoverSettings.RoverSetting.Modem_Pin = mNEMA_Setting[ 6 ].Replace( "PIN=", string.Empty );
                            m_RoverSettings.RoverSetting.Modem_APN = mNEMA_Setting[ 9 ].Replace( "APN=", string.Empty );


                            m_RoverSettings.RoverSetting.m_LesenOK = true;
                        }
                        else
                        {
							// Short MDM replies carry only a status; both FAIL and OK mark reading
							// and writing as finished, FAIL with the error flag.
							if ( mNEMA_Setting[ 2 ].Contains( "*" ) ) mNEMA_Setting[ 2 ] = mNEMA_Setting[ 2 ].Substring( 0, mNEMA_Setting[ 2 ].LastIndexOf("*")) ;

							if ( mNEMA_Setting[ 2 ] == "FAIL" )
							{
								m_RoverSettings.RoverSetting.m_LesenOK = true;
								m_RoverSettings.RoverSetting.m_SchreibenOK = true;
								m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
							}
							if ( mNEMA_Setting[ 2 ] == "OK" )
							{
								m_RoverSettings.RoverSetting.m_LesenOK = true;
								m_RoverSettings.RoverSetting.m_SchreibenOK = true;
							}
						}
					}
					// Field 2 set to MTP marks the mount-point reply; any other value marks the
					// connection data reply.
					if ( mNEMA_Setting[ 1 ] == "NTR" )
					{
                        if ( mNEMA_Setting[ 2 ] != "MTP" )
                        {
                            if ( mNEMA_Setting.Length >= 7 )
                            {
                                // Stores fields 2 to 5 with their ADD=, PRT=, LGN= and PWD=
                                // prefixes removed; the length check requires seven fields.
                                m_RoverSettings.RoverSetting.Modem_IP = mNEMA_Setting[ 2 ].Replace( "ADD=", string.Empty );
                                m_RoverSettings.RoverSetting.Modem_Port = mNEMA_Setting[ 3 ].Replace( "PRT=", string.Empty );
                                m_RoverSettings.RoverSetting.Modem_Login = mNEMA_Setting[ 4 ].Replace( "LGN=", string.Empty );
                                m_RoverSettings.RoverSetting.Modem_Password = mNEMA_Setting[ 5 ].Replace( "PWD=", string.Empty );


                                m_RoverSettings.RoverSetting.m_LesenOK = true;
                            }
							
                        }
                        else
                        {
							if ( mNEMA_Setting.Length >= 3 )
							{
								//$PASHS,NTR,MTP
								if ( mNEMA_Setting[ 3 ].Contains( "*" ) ) mNEMA_Setting[ 3 ] = mNEMA_Setting[ 3 ].Substring( 0, mNEMA_Setting[ 3 ].LastIndexOf("*")) ;
								// Field 3 is compared only after any trailing checksum has been
								// removed.
								if ( mNEMA_Setting[ 3 ] != "OFF" )
								{
									m_RoverSettings.RoverSetting.Modem_MoundPoint = mNEMA_Setting[ 3 ];
									m_RoverSettings.RoverSetting.m_LesenOK = true;
								}
								else
								{
									// OFF stores a fixed German message text in place of a mount
									// point name, and the read still counts as complete.
									m_RoverSettings.RoverSetting.Modem_MoundPoint = "Keine Verbindung zum Dienst möglich";
									m_RoverSettings.RoverSetting.m_LesenOK = true;
								}
							}
						}
					}	
                }
				#endregion
				
                // Runs for every reply after the command block, so an ACK or NAK is recognised
                // whatever the reply's length.
                if ( mNEMA_Setting.Length >= 1 )
                {
					// Stripping the checksum makes "ACK*hh" compare equal to "ACK". A reply
					// without any comma has no field 1, and the resulting exception ends in the
					// empty catch.
					if ( mNEMA_Setting[ 1 ].Contains( "*" ) ) mNEMA_Setting[ 1 ] = mNEMA_Setting[ 1 ].Substring( 0, mNEMA_Setting[ 1 ].LastIndexOf("*")) ;

                    

                    // ACK marks a write as finished, and NAK marks it finished with the error
                    // flag. This method only ever sets these flags to true and never clears them.
                    if ( mNEMA_Setting[ 1 ] == "ACK" )
                    {
						m_RoverSettings.RoverSetting.m_SchreibenOK = true;
                    }
                    if ( mNEMA_Setting[ 1 ] == "NAK" )
                    {
						m_RoverSettings.RoverSetting.m_SchreibenOK = true;
						m_RoverSettings.RoverSetting.m_SchreibenFehler = true;
                    }
                }
                }
                catch
                {
                }
            }
            finally
            {
                // Releases the mutex only if it was acquired, then waits 5 ms on every exit path,
                // including after a swallowed exception.
                if ( m_mutexWasAcquired ) mutexNEMA.ReleaseMutex();
                Thread.Sleep( 5 );
            }
        }
		#endregion
	}
}
