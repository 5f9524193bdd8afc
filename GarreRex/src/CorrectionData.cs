/*
 * Forwards GNSS correction data to a rover over either a TCP client or a serial client.
 * InitCorrData stores both clients and the mode, creates a clKDD service and hooks SendCorrData to
 * its OnReceiving event, so each received block goes to the client chosen by the mode.
 * GetCorrectiondata passes the current GGA line to clKDD, or to comsvc when m_clKDD is null.
 * CorrDataStop ends whichever path is active. InitCorrData must run first, since the other members
 * use the fields it sets.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using obmeno.Util;


namespace GarreRex
{
	public class CorrectionData
	{
        public void InitCorrData(
            Connection.ConnectionMode connMode, AsyncTcpClient client, 
            string languageCode, 
            SerialClient sClient,
            obmeno.Util.eRoverType RoverType)
        {
            this.asyncClient = client;
            this.serialClient = sClient;

            this.m_clKDD = new obmeno.Korrekturdatendienst.clKDD();

            this.m_connMode = connMode;

            // The handler is attached before Starten_Lokalisierung is called, so any block the
            // service raises once started reaches SendCorrData.
            this.m_clKDD.OnReceiving += new EventHandler<obmeno.Util.TCPDataStreamEventArgs>(this.SendCorrData);
            // A false result is taken to mean the connection parameters need setting or
            // correcting, and the user is told which configuration file to check.
            if (this.m_clKDD.Starten_Lokalisierung(RoverType, 1000) == false)
            {
                // Wenn die Verbindungsparameter für den OBMENO-Korrekturdatendienst noch gesetzt oder angepasst werden müssen,
                // erfolgt ein kurzer Dialog.
                using (LanraVex.ObmenoMessageBox msgForm = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.MsgInfo, LanraVex.ButLayout.OK, "Verbindungsparameter zum \r\nKorrekturdatendienst ungültig!" +
                    "\r\nBitte überprüfen Sie die Parameter\r\nin der " +
                    "Konfigurationsdatei\r\nC:\\obmeno-pilot-data\\KorrekturdatenParameter.xml",
                    new System.Drawing.Point(0, 0), new System.Drawing.Size(720, 560)))
                {
                    // Cancel returns at once; any other result also ends the method, because
                    // nothing follows the dialog, and the event handler stays attached.
                    if (msgForm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        msgForm.Dispose();
                        return;
                    }
                }
            }
        }

        public void CorrDataStop()
        {
            // With a clKDD instance only that service is stopped; otherwise the comsvc transfer is
            // ended and the TCP client is closed.
            if (this.m_clKDD != null)
            {
                this.m_clKDD.Beenden_Lokalisierung();
            }
            else
            {
                DorraNix.Kommunikation.UebertragungBeenden();
                if (this.asyncClient != null)
                    this.asyncClient.Close();
                // Clearing the field means a later call does not close the same client a second
                // time.
                this.asyncClient = null;
            }
        }

        #region Korrekturdaten

        /// <summary>
        /// Sendet die Korrekturdaten via TCP zum Empfänger (Software)
        /// </summary>
        private void SendCorrDataToReceiver(byte[] data, int length)
        {
            // Gibt es neue, noch nicht versandte Korrekturdaten ?
            if (data != null && length != 0)
            {
                string strLog;
                try
                {
                    // Korrekturdaten senden an Rover
                    asyncClient.Write(data);
                }
                catch (Exception ex)
                {
                    string str = ex.Message;
                }

                strLog = BitConverter.ToString(data);
                // Clearing KorrekturDaten marks the block as consumed, so the next check finds no
                // unsent data.
                comsvc.KorrekturDaten = null;
            }
        }

        /// <summary>
        /// Serial counterpart of SendCorrDataToReceiver: the same null and zero-length check, with
        /// output through serialClient.
        /// </summary>
        private void SendCorrDataToRoverSerial(byte[] data, int length)
        {
            if (data != null && length != 0)
            {
                try
                {
                    serialClient.Transmit(data);
                }
                catch (Exception ex)
                {
                    string str = ex.Message;
                }
                comsvc.KorrekturDaten = null;
            }
        }

        /// <summary>
        /// Abruf der aktuellen Korrekturdaten
        /// </summary>
        public void GetCorrectiondata()
        {
            // Entfernen des CRLF am Ende der GGA-Zeile
            if (m_clKDD != null)
            {
                // The GGA sentence arrives with a trailing CR/LF, which is stripped before it is
                // handed on, e.g. "$GPGGA,...*47\r\n" becomes "$GPGGA,...*47".
                char[] charsToTrim = { '\n', '\r' };
                Logger.writeToLogFile(" ---> CorrDataSvc: " + m_GGA_asNMEA);
                // Only the trimmed copy goes to clKDD; m_GGA_asNMEA itself keeps its line ending
                // in this branch.
                m_clKDD.GGA = m_GGA_asNMEA.TrimEnd(charsToTrim);
            }
            else
            {
                // comsvc receives the GGA line only while a processing state other than None is
                // active.
                if (DorraNix.Util.ProcessingState != DorraNix.Kommunikation.eProcessingState.None)
                {
                    try
                    {
                        char[] charsToTrim = { '\n', '\r' };
                        Logger.writeToLogFile(" ---> CorrDataSvc: " + m_GGA_asNMEA);
                        // Unlike the clKDD branch, the trimmed value is written back to the field
                        // before it is handed to comsvc.
                        m_GGA_asNMEA = m_GGA_asNMEA.TrimEnd(charsToTrim);

                        comsvc.GGA = m_GGA_asNMEA;
                    }
                    catch (Exception e)
                    {
                        string meldung = e.Message;
                        Logger.writeToLogFile("Exception caught in GetCorrectionData: " + meldung);
                    }
                }

                // This message is only logged; the method does not retry or reconnect.
                if (comsvc != null && comsvc.NTRIPFehlermeldung.Equals("keine Internet-Verbindung"))
                {
                    Logger.writeToLogFile("1 GNSS Korrekturdatendienst: keine Internet-Verbindung");
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Forwards e.Response unchanged to the client selected by m_connMode; any other mode,
        /// including None, drops the block.
        /// </summary>
        private void SendCorrData(object sender, obmeno.Util.TCPDataStreamEventArgs e)
        {
            // Quelle wird ignoriert (ohne Bedeutung)
            switch (m_connMode)
            {
                case Connection.ConnectionMode.ConnSerial:
                    // Wenn die SerialPort-Verbindung besteht, senden sie Korrekturdaten mittels SerialPort-Port
                    serialClient.Transmit(e.Response);
                    break;
                case Connection.ConnectionMode.ConnTcp:
                    // Wenn die TCP-Verbindung besteht, senden sie Korrekturdaten mittels TCP
                    asyncClient.Write(e.Response);
                    break;
            }
        }
        #endregion
        // Kommunikationmodul für den Korrekturdatenmanager
        public DorraNix.Kommunikation comsvc = null;

        private AsyncTcpClient asyncClient = null;

        private SerialClient serialClient = null;

        /// <summary>
        /// Callers set the latest GGA sentence here before calling GetCorrectiondata.
        /// </summary>
        public string m_GGA_asNMEA = String.Empty;

        /// <summary>
        /// Stays None until InitCorrData runs, so SendCorrData drops any block that arrives
        /// earlier.
        /// </summary>
        Connection.ConnectionMode m_connMode = Connection.ConnectionMode.None;
        public obmeno.Korrekturdatendienst.clKDD m_clKDD = null;
    }
}
