/*
 * Handles a GNSS rover localisation form: it writes measured points to a text file and a PDF
 * protocol, connects and disconnects the rover over serial or TCP, and reacts to position quality
 * and tab changes. Incoming TCP data flows from TcpReadCallback into a shared block buffer for
 * NMEA processing, while RoverStatusWechsel turns position type and precision into panel colours
 * and pauses or resumes a running measurement through MessungPause. The connection type stored in
 * ProgrammParameter.Verbindungsart on connect decides which client ConnectRover closes on
 * disconnect. Tab selection runs a chain of guards, and the order of those guards decides which
 * tab the user actually ends up on.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Collections.Generic;

using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using System.Linq;

using obmeno.Util;

using GarreRex;
using VectorDraw.Render;


namespace GarreRex
{
	public partial class FRM_Lokalisierung : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes every measured point to a new Lokalisierung-*.txt beside DateiMitPfad, fills
		/// ListPoints for the protocol and optionally renders a PDF protocol. Once more than one
		/// fixed point is measured, temporary rover points are dropped from the file and deleted
		/// afterwards. With an empty point list nothing is written and existing files stay in
		/// place, although the storage directory has already been refreshed.
		/// </summary>
		void MessdatenSchreiben(string DateiMitPfad, bool final)
		{
			UpdateStorageDir();
			List<string> listTempRover = new List<string>();

			if (listPunkte.Count == 0)
			{
				return;
			}

			// In a custom date format, 'x' is not a specifier and is copied literally, so
			// non-final files get a name ending in "-xxxxxx.txt". The next call deletes such
			// files, so only one unfinished file per construction site survives.
			if (final)
				speichernDatei = "Lokalisierung-" + DateTime.Now.ToString("yyyy-MM-dd-HHmmss", CultureInfo.InvariantCulture) + ".txt";
			else
				speichernDatei = "Lokalisierung-" + DateTime.Now.ToString("yyyy-MM-dd-xxxxxx", CultureInfo.InvariantCulture) + ".txt";

			// Only the directory of the passed path is kept; the file name is always replaced by
			// the generated one.
			DateiMitPfad = Path.Combine(Path.GetDirectoryName(DateiMitPfad), speichernDatei);

			//move old files at construction site into folder Lokalisierung Backup
			string[] filesToMove = Directory.GetFiles(storageDir.ConstructionSitePath, "Lokalisierung-*.txt");
			// The sweep runs before the new file is written, so the new file is not moved. Because
			// the catch sits outside the loop, the first failing move or delete ends the sweep,
			// and the remaining files stay where they are.
			try
			{
				foreach (string fileToMove in filesToMove)
				{
					//Unfertige Dateien löschen
					if (fileToMove.Contains("xxxxxx"))
						File.Delete(fileToMove);
					else
						File.Move(fileToMove, Path.Combine(speichernVerzeichnis,"LocBackup", Path.GetFileName(fileToMove)));
				}
			}
			catch { }

            // count and anzFestpunkte both count measured points not named RoverTemp*, so count
            // equals anzFestpunkte after the loop. For example, three measured fixed points plus
            // one RoverTemp point give 3 for both values.
            int count = 0;
            ListPoints.Clear();
            int anzFestpunkte = listPunkte.FindAll((Punkte o) => { return (!o.Bezeichnung.StartsWith("RoverTemp") && o.Gemessen); }).Count;

            //datei schreiben
            using (StreamWriter sw = new StreamWriter(DateiMitPfad))
			{
				// The header line names the semicolon-separated columns written for each point
				// below. The four parameter lines appended at the end use a key;value form.
				sw.WriteLine("xx-Para-xx;KoGelesenX;KoGelesenY;KoGelesenZ;Gemessen;KoGemessenX;KoGemessenY;KoGemessenZ;UseHori;UseVerti;SortNummer;KoGelesenORX;KoGelesenORY;KoGelesenORZ;Geaendert;Manuell;RodHeight;APC;MeasureTime");
                foreach (Punkte x in listPunkte)
				{
                    if (x.Bezeichnung.StartsWith("RoverTemp") || !x.Gemessen)
					{}
					else
					{
						count++;
						// On the second measured fixed point, rover positioning is switched off.
						// MessungPause applies the same rule through FestpunkteGemessen.
						if (count > 1)
						{
							PNL_Rover_Positionieren.Enabled = false;
						}
					}

					// Once two points are measured, a RoverTemp point is marked unmeasured, left out
					// of the file and collected for deletion, wherever it stands in the list.
					if ((anzFestpunkte > 1) && x.Bezeichnung.StartsWith("RoverTemp"))
					{
						x.Gemessen = false;
						listTempRover.Add(x.Bezeichnung);
					}
					else
					{
                        // Easting and northing are rounded to three decimals before they are
                        // written and before they are stored in ListPoints, so the file and the
                        // protocol show the same values.
                        double readEast = GlobalLocal.VermesserFormat(x.KoGelesen.X, 3);
                        double readNorth = GlobalLocal.VermesserFormat(x.KoGelesen.Y, 3);

                        // Computed points are written with 0 for easting and northing, but their
                        // height is kept.
                        if (x.Gerechnet)
                        {
                            readEast = 0;
                            readNorth = 0;
                        }

                        // Measured latitude and longitude use F14, while the other coordinates use
                        // F3. Numbers follow cultInfo, so the decimal separator depends on that
                        // culture.
                        sw.WriteLine(x.Bezeichnung + ";" +
                                                 readEast.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 readNorth.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.KoGelesen.Z.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.Gemessen.ToString() + ";" +
                                                 x.KoGemessen.X.ToString("F14", cultInfo.NumberFormat) + ";" +
                                                 x.KoGemessen.Y.ToString("F14", cultInfo.NumberFormat) + ";" +
                                                 x.KoGemessen.Z.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.Use_Horizontal.ToString() + ";" +
                                                 x.Use_Vertical.ToString() + ";" +
                                                 x.lfdNr.ToString() + ";" +
                                                 x.KoGelesenOR.X.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.KoGelesenOR.Y.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.KoGelesenOR.Z.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.KoGeaendert.ToString() + ";" +
                                                 x.Manuell.ToString() + ";" +
                                                 x.RodHeight.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.APC.ToString("F3", cultInfo.NumberFormat) + ";" +
                                                 x.MeasureTime.ToString("F0", cultInfo.NumberFormat));

                        // ListPoints receives exactly the rows written to the file, so the
                        // protocol lists the same points as the text file.
                        ListPoints.Add(new sPointAttributes { Id = x.Bezeichnung, RechtswertGelesen = readEast, HochwertGelesen = readNorth, HoeheGelesen = x.KoGelesen.Z, Gemessen = x.Gemessen, Latitude = x.KoGemessen.X, Longitude = x.KoGemessen.Y, Altitude = x.KoGemessen.Z, UseLage = x.Use_Horizontal, UseHoehe = x.Use_Vertical, InternalLfdNr = x.lfdNr, RodHeight = x.RodHeight, APC = x.APC, MeasureTime = x.MeasureTime});
                    }
                }

                //report
                if (generateProtocol)
                {
                    // If any label fails to parse, the object initializer is never assigned, and
                    // the protocol gets the all-default sStddevs instead of partly filled values.
                    sStddevs stddevs = new sStddevs();

                    try
                    {
                        stddevs = new sStddevs
                        {
                            StdDevPos = double.Parse(LBL_StandardAbweichung_Lage.Text, cultInfo),
                            StdDevHeight = double.Parse(LBL_StandardAbweichung_Hoehe.Text, cultInfo),
                            Rotation = double.Parse(LBL_RotationValue.Text.Substring(0, LBL_RotationValue.Text.Length - 2), cultInfo),
                            ProjectionScale = m_table.MassstabProjektion
                        };
                    }
                    catch { }

                    //remove older protocol files. Not only the last one, because we may do multiple evaluation of measurements
                    //in one construction site
                    string[] filesToRemove = Directory.GetFiles(storageDir.ConstructionSitePath, "Protokoll*.pdf");
                    try
                    {
                        foreach (string fileToMove in filesToRemove)
                            File.Delete(fileToMove);
                    }
                    catch { }

                    double precision = 0;

                    //Get percentage of covered construction site
                    Ueberdeckung ueberdeckung = new Ueberdeckung();
                    // precision is the output value passed into the protocol. The boolean argument
                    // is passed as true here.
                    ueberdeckung.CheckEnoughFixpointsMeasured(listPunkte, true, out precision);

                    MigraDocCore.DocumentObjectModel.Document doc =
                        EvaluationProtocol.CreateDocument(ltTextDict, ListPoints, ListMeasuredPoints, stddevs, PointsFromWhom, precision);

                    // The PDF is rendered while the text file is still open, so the protocol is
                    // produced even though the parameter lines come later in the file.
                    MigraDocCore.Rendering.PdfDocumentRenderer pdfRenderer =
                    new MigraDocCore.Rendering.PdfDocumentRenderer(true);

                    pdfRenderer.Document = doc;

                    pdfRenderer.RenderDocument();

                    // The protocol file name is built from the Ort and Baustelle entries. The name
                    // is Protokoll_<Ort>_<Baustelle>.pdf, and it matches the Protokoll*.pdf
                    // pattern deleted above on the next run.
                    string constrSiteTitle = ltDict["Ort"].Text + "_" + ltDict["Baustelle"].Text;
                    string file = Path.Combine(storageDir.ConstructionSitePath, "Protokoll_" + constrSiteTitle + ".pdf");

                    // A failed save, for example when the PDF is open in a viewer, is ignored, and
                    // the text file is still completed.
                    try
                    {
                        pdfRenderer.PdfDocument.Save(file);
                    }
                    catch { }
                }

					//Schreibe ProgrammParameter
					sw.WriteLine(csMesszeit + ";" + Maincontroller.getInstance.ProgrammParameter.Messzeitraum);
					// The program parameters follow the point rows, each as a constant key, a
					// semicolon and the current value from ProgrammParameter.
					sw.WriteLine(csStab + ";" + Maincontroller.getInstance.ProgrammParameter.Stablaenge);
					sw.WriteLine(csHoehenbezug + ";" + Maincontroller.getInstance.ProgrammParameter.HoehenbezugGemittelt);
					sw.WriteLine(csMassstab + ";" + Maincontroller.getInstance.ProgrammParameter.MasstabAngepasst);
					
				// The writer is closed before copying so that File.Copy sees the complete, flushed
				// file. The later Dispose by using does nothing more.
				sw.Close();
				//Datei auch ins Hauptverzeichnis kopieren
				string localWorkDir = speichernVerzeichnis;
				// This is a plain string comparison, so a trailing separator or different letter
				// case counts as a different folder and triggers an overwriting copy.
				if (!Path.GetDirectoryName(DateiMitPfad).Equals(localWorkDir))
					File.Copy(DateiMitPfad, Path.Combine(localWorkDir, speichernDatei), true);
			}

			// Temporary rover points are deleted only after the file is closed, using the names
			// collected during the loop.
			if (count > 1)
			{
				RoverTempPunktLoeschen(listTempRover);
			}
		}

        /// <summary>
        /// Toggles the rover connection: when disconnected it connects over serial or TCP,
        /// otherwise it tears the active connection down. On a failed connect the method shows a
        /// message and returns with the state still disconnected, and the button text is not
        /// changed.
        /// </summary>
        private void ConnectRover()
        {
            obmeno.Util.IRoverWhoIsWho clWho = new obmeno.Util.RoverWhoIsWho();

			if (connectionState == eConnectionState.disconnected)
			{
                // Verbindungsart is stored before connecting, and the disconnect branch later
                // relies on it to pick the client to close.
                Maincontroller.getInstance.ProgrammParameter.Verbindungsart = rover.Connection.ConnectionData.connMode == Connection.ConnectionMode.ConnSerial ? eVerbindungsart.bluetooth : eVerbindungsart.tcp;
                if (rover.Connection.ConnectionData.connMode == Connection.ConnectionMode.ConnSerial)
                {
                    // The rover type is queried before the port is opened. A card-type rover is
                    // marked with a yellow border, any other type with green.
                    RoverType = clWho.GetType(obmeno.Util.ConnectionMode.ConnSerial, string.Empty, -1, SERIAL_PORT, Baudrate);
                    if (RoverType == obmeno.Util.eRoverType.card)
                    {
                        BUT_Connect.BorderColor = Color.Yellow;
                    }
                    else
                    {
                        BUT_Connect.BorderColor = Color.Green;
                    }

                    // The one-second pause sits between the type query and opening the serial
                    // client.
                    Thread.Sleep(1000);

                    m_serialClient = new SerialClient(SERIAL_PORT, Baudrate);

                    if (!m_serialClient.OpenConn())
                    {
                        MeldungAnzeigen(Uebersetzung.UebersetzeText("TXT_RoverVerbindungFehler1", "Keine Verbindung"));
                        return;
                    }

                    VerbindungOk = true;
                    BTN_Punkt_Messen_Oben.Enabled = true;

                    strEmpfang = "";

                    // The handler is attached only after a successful open, and the receive string
                    // is reset before it, so no old text is mixed into new data.
                    m_serialClient.OnReceiving += this.receiveNMEAHandler;

                    if (Korrekturdaten)
                    {
                        if (CorrData == null)
                            CorrData = new CorrectionData();

                        // The serial client is passed and the TCP client argument is null. The TCP
                        // branch does it the other way round.
                        CorrData.InitCorrData(rover.Connection.ConnectionData.connMode, null, Uebersetzung.Code, m_serialClient, RoverType);
                    }

                    connectionState = eConnectionState.connected;
                }
                else
                {
                    RoverType = clWho.GetType(obmeno.Util.ConnectionMode.ConnTcp, rover.Connection.ConnectionData.ipAddress, rover.Connection.ConnectionData.ipPort, string.Empty, -1);

                    RoverMainTCPClient = new AsyncTcpClient(rover.Connection.ConnectionData.ipAddress, rover.Connection.ConnectionData.ipPort);

                    // Connect is followed by a fixed three-second wait, and Connected is checked
                    // only once afterwards.
                    RoverMainTCPClient.Connect();

                    Thread.Sleep(3000);

                    try
                    {
                        if (RoverMainTCPClient.Connected)
                        {
                            connectionState = eConnectionState.connected;
                            VerbindungOk = true;
                            BTN_Punkt_Messen_Oben.Enabled = true;

                            strEmpfang = "";

                            // A named mutex is visible to every process on the machine under the
                            // same name. It is created here without being owned.
                            RoverTCPMutex = new System.Threading.Mutex(false, "TCP-Connection");

                            RoverMainTCPClient.ResultProcessDelegate += TcpReadCallback;

                            if (Korrekturdaten)
                            {
                                if (CorrData == null)
                                    CorrData = new CorrectionData();

                                CorrData.InitCorrData(rover.Connection.ConnectionData.connMode, RoverMainTCPClient, Uebersetzung.Code, null, RoverType);
                            }
                        }
                        else
                        {
                            try
                            {
                                RoverMainTCPClient.Close();
                            }
                            catch { }

                            // After a failed TCP attempt the UI thread waits another five seconds
                            // before showing the message.
                            Thread.Sleep(5000);

                            connectionState = eConnectionState.disconnected;
                            MeldungAnzeigen(Uebersetzung.UebersetzeText("TXT_RoverVerbindungFehler1", "Keine Verbindung"));
                            return;
                        }
                    }
                    catch
                    { }
				}

				BUT_Connect.Text = "Trennen";
				BUT_Test.ImageIndex = 0;
            }
			else
			{
				if (Korrekturdaten)
				{
					CorrData.CorrDataStop();
				}

                if (Maincontroller.getInstance.ProgrammParameter.Verbindungsart == eVerbindungsart.tcp)
				{
				    // The callback is unsubscribed before Close, so no further data reaches
				    // TcpReadCallback while the client shuts down.
				    RoverMainTCPClient.ResultProcessDelegate -= TcpReadCallback;
                    RoverMainTCPClient.Close();
                    RoverMainTCPClient = null;
				}
                else if (Maincontroller.getInstance.ProgrammParameter.Verbindungsart == eVerbindungsart.bluetooth)
                {
                    try
                    {
                        //ensure proper close of serial connection (since it is not handled anywhere else)
                        m_serialClient.CloseConn();
                        m_serialClient.OnReceiving -= this.receiveNMEAHandler;
                        m_serialClient.Dispose();
                    }
                    catch { }
                }
				// Both precisions are passed as NaN. Every comparison with NaN is false, so the
				// panels show RoverFarben[0] and any running measurement is paused.
				RoverStatusWechsel(ParseNMEA.e_GPPPM_POSITION_TYPE.No_Position, double.NaN, double.NaN);

                // Empty strings clear the three deviation fields.
                AnzeigeAbweichung("", "", "");
				VerbindungOk = false;
				connectionState = eConnectionState.disconnected;
				BUT_Connect.Text = "Verbinden";
				BUT_Test.ImageIndex = 1;
            }
		}

		/// <summary>
		/// Receives raw TCP bytes, appends them to m_blockBuffer under thisLock and starts NMEA
		/// processing on the accumulated buffer. It returns false for an empty read or a missing
		/// buffer, and true otherwise, even when processing threw.
		/// </summary>
		bool TcpReadCallback(byte[] data, int nrBytesRead)
		{
            // The correction status is refreshed before the lock is taken, so the status colour
            // also updates for reads that are rejected below.
            if (Korrekturdaten)
				KorrekturStatus();

			bool LockWasTaken = false;
			lock (thisLock)
			{
				try
				{
					Util.Loggen(DateTime.Now.ToLongTimeString() + "TcpReadCallback: got mutex lock\r\n");

                    // Returning inside the try still runs the finally block, so the release
                    // message is also logged for rejected reads.
                    if (nrBytesRead == 0 || m_blockBuffer == null)
                    { return false; }

                    // strEmpfang holds only the latest chunk, while m_blockBuffer keeps growing.
                    // For example, after chunks of 40 and 25 bytes, m_actualBuflen is 65 and
                    // strEmpfang holds just the last 25 bytes as text.
                    strEmpfang = enc.GetString(data, 0, nrBytesRead);

                    // If the appended data would run past the end of m_blockBuffer, Array.Copy
                    // throws, and the exception is logged in the catch below.
                    Array.Copy(data, 0, m_blockBuffer, m_actualBuflen, nrBytesRead);
					m_actualBuflen += nrBytesRead;

					Util.Loggen(DateTime.Now.ToLongTimeString() + "Starting NMEA_Verarbeiten\r\n");
                    Thread.Sleep(5);
                    NMEA_VerarbeitenNew();
				}
				catch (Exception ex)
				{
					obmeno.Util.Logger.writeToLogFile(DateTime.Now.ToLongTimeString() + "Error in TcpReadCallback:" + ex.Message + "\r\n");
					LockWasTaken = true;
				}
				finally
				{
					Util.Loggen(DateTime.Now.ToLongTimeString() + "TcpReadCallback: releasing  lock\r\n");
					Thread.Sleep(5);
				}
			}
			return true;
		}

        /// <summary>
        /// Maps the position type and horizontal and vertical precision (both compared against the
        /// same limits) to a status colour and hint text, and pauses or resumes the measurement.
        /// For example, RTK_Fixed with 0.03/0.03 gives RoverFarben[2] and resumes; RTK_Fixed with
        /// 0.05/0.03 gives RoverFarben[1] and pauses; RTK_Float always gives [1] and pauses.
        /// </summary>
        public void RoverStatusWechsel(ParseNMEA.e_GPPPM_POSITION_TYPE postype, double Precision_H, double Precision_V)
        {
            // The enum value is used directly as the index into RoverHinweis, so that array needs
            // one entry per position type.
            int index = (int)postype;
            MethodInvoker mi = (() =>
            {
                if ((postype == ParseNMEA.e_GPPPM_POSITION_TYPE.RTK_Fixed) && (Precision_H < 0.04) && (Precision_V < 0.04))
                {
                    PNL_Fixed.BackColor = RoverFarben[2];
                    PNL_Fixed_Karte.BackColor = RoverFarben[2];
                }
                else
                {
                    if ((postype == ParseNMEA.e_GPPPM_POSITION_TYPE.RTK_Float) || (postype == ParseNMEA.e_GPPPM_POSITION_TYPE.RTK_Fixed && Precision_H < 0.1 && Precision_V < 0.1))
                    {
                        PNL_Fixed.BackColor = RoverFarben[1];
                        PNL_Fixed_Karte.BackColor = RoverFarben[1];
                    }
                    else
                    {
                        PNL_Fixed.BackColor = RoverFarben[0];
                        PNL_Fixed_Karte.BackColor = RoverFarben[0];
                    }
                }
                LBL_Rover.Text = RoverHinweis[index];

                // Measuring continues only under the same strict condition that gives the green
                // state. The middle colour still pauses the measurement.
                if (postype == ParseNMEA.e_GPPPM_POSITION_TYPE.RTK_Fixed
                    && Precision_H < 0.04
                    && Precision_V < 0.04)
                {
                    MessungPause(false);
                }
                else
                {
                    MessungPause(true);
                }
            });
            // The UI work is posted to the control's thread. If that fails, for example because
            // the control's handle does not exist yet, the update is silently skipped.
            try
            {
                PNL_Fixed.BeginInvoke(mi);
            }
            catch { }
        }

        /// <summary>
        /// Status true pauses and false resumes. On resume, rover positioning stays off once more
        /// than one fixed point is measured, and the measure button is only enabled when neither a
        /// measurement nor rover placement is active.
        /// </summary>
        private void MessungPause(bool Status)
        {
            if (!Status)
            {
                PNL_Rover_Positionieren.Enabled = (FestpunkteGemessen > 1) ? false : true;

                if (!Messen && !RoverSetzen)
                {
                    BTN_Punkt_Messen_Oben.Enabled = true;
                }
                if (Messen)
                {
                    progMessungNew.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    LBL_Messung.Text = Uebersetzung.UebersetzeText("TXT_Messunglaeuft", "Messung läuft");
                    // The stopwatch is stopped on every pause and restarted here, so time spent
                    // without a good fix is left out of the elapsed measurement time.
                    if (!stopwatch.IsRunning) stopwatch.Start();
                }
            }
            else
            {
                PNL_Rover_Positionieren.Enabled = false;

                if (!Messen)
                {
                    BTN_Punkt_Messen_Oben.Enabled = false;
                }
                if (Messen)
                {
                    progMessungNew.ForeColor = System.Drawing.Color.Red;
                    LBL_Messung.Text = Uebersetzung.UebersetzeText("TXT_Messungangehalten", "Messung angehalten");
                    stopwatch.Stop();
                }
            }
        }

		/// <summary>
		/// The three deviation texts are posted to the UI thread in one batch. Callers pass empty
		/// strings to clear them.
		/// </summary>
		public void AnzeigeAbweichung(string LatitudeAbweichung, string LongitudeAbweichung, string AltitudeAbweichung)
		{
			MethodInvoker mi = (() => 
			{
                TXT_Lat_Abweichung.Text = LatitudeAbweichung;
                TXT_Long_Abweichung.Text = LongitudeAbweichung;
                TXT_Alt_Abweichung.Text = AltitudeAbweichung;
			});
			TXT_Long_Abweichung.BeginInvoke(mi);
		}

		/// <summary>
		/// The status value of the active correction source indexes FarbeKorrekturSignal. If both
		/// sources exist, the second assignment wins.
		/// </summary>
		private void KorrekturStatus()
		{
			MethodInvoker mi = (() =>
			{
				if (CorrData.comsvc != null) PNL_Korrekturdaten_Signal.BackColor = FarbeKorrekturSignal[CorrData.comsvc.NTRIPStatus];
				if (CorrData.m_clKDD != null) PNL_Korrekturdaten_Signal.BackColor = FarbeKorrekturSignal[CorrData.m_clKDD.Status];
			});
			PNL_Korrekturdaten_Signal.BeginInvoke(mi);
		}

		/// <summary>
		/// Guards the tab change before it happens. Pages other than general and map need a
		/// construction site, and the rover page needs a selected rover. During rover placement,
		/// any page except the map forces index 2. After that, it stores the page, copies Ort and
		/// Baustelle into the parameters and sets button visibility.
		/// </summary>
		private void TAB_Daten_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            if ((e.TabPage.Name != "TAB_Allgemein") && (e.TabPage.Name != "TAB_Karte") && (string.IsNullOrEmpty(TXT_Box_Baustelle.Text)))
            {
                MeldungAnzeigen(Uebersetzung.UebersetzeText("TXT_erstBaustelle", "Bitte erst Baustelle auswählen"));
                TAB_Daten.SelectedIndex = 0;
                return;
            }

			if ((e.TabPage.Name == "TAB_Rover") && ((LBL_SelectedRover.Text == "") || (LBL_SelectedRover.Text == "None")))
			{
				MeldungAnzeigen(Uebersetzung.UebersetzeText("TXT_erstRover", "Bitte erst Rover auswählen"));
				TAB_Daten.SelectedIndex = 0;
				return;
			}

			// This compares against "TAB_Karte", like the other checks; the comparison is case
			// sensitive.
			if ((e.TabPage.Name != "TAB_Karte") && RoverSetzen)
			{
                TAB_Daten.SelectedIndex = 2;
				return;
			}

			// curTabPage and the parameter copy are only updated for changes that passed all three
			// guards above.
			curTabPage = e.TabPage;

			PanelPunktAendernAnAus(false);

            try
            {
                Maincontroller.getInstance.ProgrammParameter.Ort = TXT_Box_Ort.Text;
                Maincontroller.getInstance.ProgrammParameter.Baustelle = TXT_Box_Baustelle.Text;
            }
            catch { }

            BTN_Lokalisierung_speichern.Visible = false;

			switch (e.TabPage.Name)
			{
				case "TAB_Allgemein":

                    if (storageDir.ConstructionSite != null)
                        UpdateStorageDir();

                    PNL_Karte_Buttons.Visible = false;
					PNL_Karte_Buttons_Zoom.Visible = false;

                    BTN_Messdaten_Laden.Visible = false;
                    BTN_Punkt_Messen_Oben.Visible = false;
                    break;

                default:

                    PNL_Karte_Buttons.Visible = true;
					PNL_Karte_Buttons_Zoom.Visible = true;

                    BTN_Messdaten_Laden.Visible = true;

                    // General info is rewritten to the construction site folder on each switch to
                    // a non-general tab, as long as a site and a path exist.
                    if (storageDir.ConstructionSite != null)
                        if (!String.IsNullOrEmpty(TXT_Box_Baustelle.Text))
                        {
                            UpdateStorageDir();

                            if (!String.IsNullOrEmpty(storageDir.ConstructionSitePath))
                            {
                                ltTextDict.SetGuiGeneralEntries(ref ltTextDict, ltDict, renewDate);
                                ltTextDict.SaveGeneralInfo(storageDir.ConstructionSitePath, ref ltTextDict, ltDict, renewDate);
                            }
                        }
                    break;
            }

			BUT_Protocol.Visible = false;

			// Only the map page can reach this point while RoverSetzen is true, because of the
			// guard above. In that case the selection is sent to index 1.
			if (this.RoverSetzen)
            {
                TAB_Daten.SelectedIndex = 1; //Messung beginnen
            }
            else if (this.Messen)
            {
                // A running measurement sends the selection back to index 0, and none of the
                // per-tab setup below is done.
                TAB_Daten.SelectedIndex = 0;             //Wenn läuft, dann nicht wechseln
            }
            else
            {
                switch (e.TabPage.Name)
                {
                    case "TAB_Rover":
						BTN_Punkt_Messen_Oben.Visible = true;

						BTN_Lokalisierung_speichern.Visible = false;
                        BTN_Messdaten_Laden.Visible = true;

						PNL_Karte_Buttons.Visible = false;
                        
						break;

                    case "TAB_Karte":

						// The flag keeps the map timer from being started twice. The calculation
						// page stops it again.
						if (!timerKarteRunning)
						{
							Util.Loggen("(TAB_Karte) timerKarteStart");
							timerKarte.Start();
							timerKarteRunning = true;
						}
						BTN_Punkt_Messen_Oben.Visible = true;
                        BTN_Messdaten_Laden.Visible = false;

                        PNL_Karte_Buttons.Visible = true;
                        break;

					case "TAB_Berechnung":
						if (timerKarteRunning)
                        {
                            timerKarte.Stop();
							timerKarteRunning = false;
						}

                        bool atLeast1PointMeasured = false;

                        foreach (Punkte p in listPunkte)
                        {
                            if (p.Gemessen)
                            {
                                atLeast1PointMeasured = true;
                                break;
                            }
                        }

						// Calculation needs at least one measured point, unless the data comes
						// from a Carlson import. Otherwise the user is sent back to index 1.
						if (((listPunkte.Count == 0) || (atLeast1PointMeasured == false)) && !CarlsonImport)
						{
							MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_KeineMessung", "keine Messung durchgeführt\r\nBerechnung nicht möglich"));
							TAB_Daten.SelectedIndex = 1;
							return;
						}

						if (!CarlsonImport)
						{
							BTN_Punkt_Messen_Oben.Visible = false;
							Daten_Einlesen("Berechnen", "");
							BTN_Messdaten_Laden.Visible = false;
						}

                        BTN_Lokalisierung_speichern.Visible = true;

						// An active coverage overlay is removed from the drawing and its button
						// reset, so the calculation view starts without the hull.
						if (BTN_Ueberdeckung.BackColor == this.FarbeButtonAktiv)
						{
							if (KonvexeHuelleFlaechig != null)
								m_vdDocument.ActionLayout.Entities.RemoveItem(this.KonvexeHuelleFlaechig);
							BTN_Ueberdeckung.BackColor = this.FarbeButtonInaktiv;
							KonvexeHuelleFlaechig = null;
						}

                        PNL_Karte_Buttons.Visible = false;

                        BUT_Protocol.Visible = true;
                        BUT_Protocol.BringToFront();

                        break;

                    default:
				    break;
			    }
			}
		}

		/// <summary>
		/// Gives focus to the newly selected page and turns on validation for it.
		/// </summary>
		private void tabDaten_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TAB_Daten.TabPages[TAB_Daten.SelectedIndex].Focus();
			TAB_Daten.TabPages[TAB_Daten.SelectedIndex].CausesValidation = true;
		}

		private void tabDaten_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		
		/// <summary>
		/// Shows a modal warning box with a single OK button in the current language, and blocks
		/// until the user closes it.
		/// </summary>
		private void MeldungAnzeigen(string Meldungstext)
		{
			using (LanraVex.ObmenoMessageBox mbx = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.Warning, LanraVex.ButLayout.OK, Meldungstext, new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0), Uebersetzung.aktuellesLand.Code))
			{
				mbx.ShowDialog();
				mbx.Dispose();
			}
		}

		/// <summary>
		/// Runs once when the form is first shown. It sets the correction data controls, hooks the
		/// resize handler, then imports points and a map for external starts or shows the auto-save
		/// notice otherwise. After that it fills the COM port list and restores the saved port,
		/// baud rate and measuring parameters.
		/// </summary>
		private void FRM_Lokalisierung_Shown(object sender, System.EventArgs e)
		{
            BTN_Korrekturdaten_Setup.Enabled = Korrekturdaten;
            BTN_Korrekturdaten_Setup.Visible = Korrekturdaten;
            PNL_Korrekturdaten_Signal.Visible = Korrekturdaten;

			// The resize handler is attached only here, so resizes that happen during construction
			// do not trigger a repaint.
			this.Resize += new System.EventHandler(this.FRM_Lokalisierung_Resize);

			if (!StartVonExtern)
			{
                // The auto-save notice is skipped for one specific user account name.
                if (!Environment.UserName.ToLower().Equals("dev.user"))
                {
                    using (LanraVex.ObmenoMessageBox msgbox = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.Info, LanraVex.ButLayout.OK, Uebersetzung.UebersetzeText("TXT_Start", "\r\nMessdaten werden nach jeder Messung automatisch gespeichert"), new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0), Uebersetzung.aktuellesLand.Code))
                    {
                        msgbox.ShowDialog();
                        msgbox.Dispose();
                    }
                }
			}
			else
			{
				if (!string.IsNullOrEmpty(StartParameterPunkte))
				{
					PunkteImport(StartParameterPunkte, false);
					GotPointsFromGeo = true;
				}

				if (!string.IsNullOrEmpty(KartenDatei))
				{
					KarteAnzeigen();
					TXTbox_Map.Text = Path.GetFileName(KartenDatei);
				}
			}

			CBO_RoverUpdate();

            Combo_comports.Items.Clear();
            foreach(var port in dictComPorts)
            {
                // Each entry reads "<port> : <Bezeichnung>", so the saved COMPortRover string can
                // only be selected when it has exactly this form.
                Combo_comports.Items.Add(port.Key + " : " + port.Value.Bezeichnung);
            }

            try
            {
                if (!string.IsNullOrEmpty(Maincontroller.getInstance.ProgrammParameter.COMPortRover))
                {
                    Combo_comports.SelectedItem = Maincontroller.getInstance.ProgrammParameter.COMPortRover;
                }
                if (Maincontroller.getInstance.ProgrammParameter.Baudrate != 0)
                {
                    Combo_Baudrate.SelectedItem = Maincontroller.getInstance.ProgrammParameter.Baudrate.ToString();
                }
            }
            catch { }

            Maincontroller.getInstance.ProgrammParameter.Messzeitraum = CBO_Messzeit.SelectedItem.ToString();
			Maincontroller.getInstance.ProgrammParameter.Stablaenge = TXT_Stab.Text;

            ChBox_Korrekturdaten.Checked = Korrekturdaten;
            BTN_Korrekturdaten_Setup.Visible = Korrekturdaten;
            PNL_Korrekturdaten_Signal.Visible = Korrekturdaten;

            // For network rovers the IP address and port boxes are brought to the front. Otherwise
            // the address box is sent behind the other controls.
            if (rover != null && rover.Connection.ConnectionData.connMode != Connection.ConnectionMode.ConnSerial)
            {
                TXT_Box_IpPort.BringToFront();
                TXT_Box_IpAddress.BringToFront();
            }
            else
            {
                TXT_Box_IpAddress.SendToBack();
            }
            BUT_ConnectionRetry.Visible = false;
        }

        private void CBO_RoverUpdate()
        {
        }

        /// <summary>
        /// Forces a full repaint after each resize.
        /// </summary>
        private void FRM_Lokalisierung_Resize(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

        private bool NaviXMLImport(string ImportDatei)
        {
            bool retVal = false;
            XmlDataDocument xmldoc = new XmlDataDocument();
            // Setting the resolver to null stops the document from fetching external DTDs or
            // entities while it loads.
            xmldoc.XmlResolver = null;

            // The file is opened read-only and closed as soon as the load finishes.
            using (System.IO.FileStream stream = new System.IO.FileStream(ImportDatei, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                xmldoc.Load(stream);
            }

            return retVal;
        }
    }
}
