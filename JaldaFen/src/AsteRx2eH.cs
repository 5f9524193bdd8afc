/*
 * Rover type whose command builders all return empty lists and whose reply handler stores nothing
 * in the settings. Each list member empties an inherited list field and returns that same object,
 * so repeated calls keep handing out one shared instance. The handler waits on the inherited
 * mutexNEMA and splits the message into lines while holding it. It releases the mutex in finally
 * and then pauses briefly.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace JaldaFen
{
	class AsteRx2eH : Rovertyp
	{
		public override eRoverType RoverTyp
        {
            get
			{
                // The reported type is OBMENO_ReceiverBox, not a value named after this class.
                return eRoverType.OBMENO_ReceiverBox;
            }
        }

		/// <summary>
		/// Clear leaves the list empty on every read; a caller holding an earlier result sees it
		/// cleared as well.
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

		/// <summary>
		/// SetModemToBasic, SetRoverChannel, SetModemToDienst and SetModemToPad each return their
		/// cleared list, whatever arguments they are given.
		/// </summary>
		public override List<string> SetModemToBasic()
        {
			m_SetModemToBasic.Clear();
			
            return m_SetModemToBasic;
        }

		public override List<string> SetRoverChannel( int ChannelNo, eRadioProtocol RadioProtocol, eRadioBaudRate RadioBaudRate )
        {
			m_SetRoverChannel.Clear();
			
            return m_SetRoverChannel;
        }

		public override List<string> SetModemToDienst( string PIN, string APN, string IP, string Port, string LGN, string PWD, string MTP )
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
            // Stays false unless WaitOne succeeds, so the release in finally is skipped when the
            // wait never returned.
            bool m_mutexWasAcquired = false;

            try
            {
                try
                {
                    //Einfügen
                    m_mutexWasAcquired = mutexNEMA.WaitOne();


                    // Splits on CRLF or LF and keeps empty entries; an exception raised here ends
                    // in the empty catch and is not passed on.
                    string[] mNEMAParameter = Message.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                }
                catch
                {
                }
            }
            finally
            {
                if ( m_mutexWasAcquired ) mutexNEMA.ReleaseMutex();
                // Executes after the release on every exit path, including a swallowed exception,
                // and adds a 5 ms pause to each call.
                Thread.Sleep( 5 );
            }
        }
	}
}
