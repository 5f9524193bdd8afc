/*
 * Rover type for which every query and setting builder returns an empty command list, and whose
 * reply handler writes nothing into the settings. Each list property and method clears an
 * inherited list field and hands back that same instance. A caller that keeps the reference will
 * see it emptied again on the next call. RoverBefehle_Verarbeiten holds the inherited mutexNEMA
 * while it splits the reply into lines.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace JaldaFen
{
	class APS_3L : Rovertyp
	{
		public override eRoverType RoverTyp
        {
            get
            {
                return eRoverType.APS_3L;
            }
        }

		/// <summary>
		/// Returns the inherited list itself, not a copy; since nothing is added, it is empty on
		/// every read.
		/// </summary>
		public override List<string> GetRoverSetting
        {
            get
            {
               	m_GetRoverSetting.Clear();
                
                return m_GetRoverSetting;
            }
        }

		public override List<string> GetRoverKorrekurdatenPort
        {
            get
            {
               	m_GetRoverKorrekturdatenPort.Clear();
                
                return m_GetRoverKorrekturdatenPort;
            }
        }

        public override List<string> GetRoverChannel
        {
            get
            {
               	m_GetRoverChannel.Clear();
                
                return m_GetRoverChannel;
            }
        }

        public override List<string> GetRoverModemSetting
        {
            get
            {
               	m_GetRoverModemSetting.Clear();
                
                return m_GetRoverModemSetting;
            }
        }

        public override List<string> GetRoverKorrekturdatenSetting
        {
            get
            {
               	m_GetRoverKorrekturdatenSetting.Clear();
                
                return m_GetRoverKorrekturdatenSetting;
            }
        }

        public override List<string> SetModemToBasic()
        {
			m_SetModemToBasic.Clear();
			
            return m_SetModemToBasic;
        }

		/// <summary>
		/// The channel, modem and service setters return their cleared lists whatever arguments
		/// they receive.
		/// </summary>
		public override List<string> SetRoverChannel( int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate )
        {
			m_SetRoverChannel.Clear();
			
            return m_SetRoverChannel;
        }

		public override List<string> SetModemToDienst( string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP)
        {
			m_SetModemToDienst.Clear();
			
            return m_SetModemToDienst;
        }

		public override List<string> SetModemToPad()
        {
			m_SetModemToPad.Clear();
			
            return m_SetModemToPad;
        }

        public override void RoverBefehle_Verarbeiten(string Message, RoverSettings m_RoverSettings)
        {
            // Records whether WaitOne returned true, so the finally block releases only a mutex
            // that this call owns.
            bool m_mutexWasAcquired = false;

            try
            {
                try
                {
                    //Einfügen
                    m_mutexWasAcquired = mutexNEMA.WaitOne();


                    // Splits on CRLF or LF, keeping empty entries; any exception here, such as a
                    // null Message, ends in the empty catch and never reaches the caller.
                    string[] mNEMAParameter = Message.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                }
                catch
                {
                }
            }
            finally
            {
                if ( m_mutexWasAcquired ) mutexNEMA.ReleaseMutex();
                // Runs on every exit path after the release and pauses 5 ms before the handler
                // returns.
                Thread.Sleep( 5 );
            }
        }
	}
}
