/*
 * Manages the correction-data switch and moves construction sites in and out as zip archives, then
 * loads a site's localization or measured point data into the form. Import unzips a chosen
 * "Baustelle_" archive into a fixed staging folder, copies the site folder into the current sites
 * folder (asking before replacing one), and hands the site name to ChangeEnvironment.
 * ChangeEnvironment resets the form's point and map state, reads GeneralInfo.xml, moves stray .loc
 * files into LocBackup, and then loads either a .loc table or a measured-data text file through
 * LoadMeasuredData and MessdatenLesen. Export copies the site folder next to the target, zips it
 * to Baustelle\Baustelle_<name>.zip and removes the copy. A splash screen is started before the
 * long file work and stopped before each handled return.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using obmeno.Util;
using LanraVex;
using DorraNix;
using SplashScreenClientLib;

namespace GarreRex {
	/// <summary>
	/// Hauptprogramm für die Lokalisierung
	/// </summary>
	public partial class FRM_Lokalisierung : System.Windows.Forms.Form {
		#region Korrekturdaten-Steuerung
		private void ChBox_Korrekturdaten_CheckedChanged_1(object sender, EventArgs e) {
			// Statuswechsel ordentlich einlesen
			if (ChBox_Korrekturdaten.Checked) {
				// Turning the switch on shows the four correction-age labels and enables the setup
				// button.
				Korrekturdaten = true;
				ChBox_Korrekturdaten.Text = "on";
				BTN_Korrekturdaten_Setup.Enabled = Korrekturdaten;
				LBL_CorrAge_1.Visible = true;
				LBL_CorrAge_Value.Visible = true;
				LBL_CorrAge_2.Visible = true;
				LBL_CorrAge_Value_2.Visible = true;
			}
			else {
				Korrekturdaten = false;
				ChBox_Korrekturdaten.Text = "off";
				// The correction stream is only stopped when a connection exists and CorrData is
				// set, so switching off while offline just updates the GUI.
				if (VerbindungOk && CorrData != null) {
					CorrData.CorrDataStop();
				}
				LBL_CorrAge_1.Visible = false;
				LBL_CorrAge_Value.Visible = false;
				LBL_CorrAge_2.Visible = false;
				LBL_CorrAge_Value_2.Visible = false;
			}

			// GUI horchmachen
			PNL_Korrekturdaten_Signal.Visible = Korrekturdaten;
			// The panel and setup button follow the flag in both branches; the same flag is then
			// stored in m_table so it is kept with the parameter set.
			BTN_Korrekturdaten_Setup.Visible = Korrekturdaten;
			BTN_Korrekturdaten_Setup.BringToFront();

			// ModusKorrekturdaten in den Parameterssatz legen
			m_table.Mit_Korrekturdaten = Korrekturdaten;
		}
		#endregion Korrekturdaten-Steuerung

		#region Button-Events
		/// <summary>
		/// Opens the NTRIP parameter dialog at the origin point with the current translation code.
		/// </summary>
		private void BTN_Korrekturdaten_Setup_Click_1(object sender, EventArgs e) {
			// aufrufen des Dialogs mit Übergabe der ModusKorrekturdaten
			NTRIP.Parameter("", new Point(0, 0), Uebersetzung.Code);
		}
		#endregion

		private void TXT_Stab_TextChanged(object sender, EventArgs e) {
		}
		private void TAB_Rover_Click(object sender, EventArgs e) {
		}

		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e) {
		}
		#region ImportExport
		private void BUT_Import_Click(object sender, EventArgs e) {
			string importDir = string.Empty;
			string fileName = string.Empty;
			string baustellenverzeichnis = string.Empty;
			CL_ZipUtils m_zip = new CL_ZipUtils();
			var dlg2 = new OBMENO_Explorer_WPF.Transfer() {
				LoadSave = OBMENO_Explorer_WPF.DialogType.IMPORT,
				Title = Uebersetzung.UebersetzeText("TXT_ImportLocData", "Import Lokalisierung ...")
			};
			new System.Windows.Interop.WindowInteropHelper(dlg2).Owner = this.Handle;
			// Cancelling the dialog returns before the splash screen is started, so nothing needs
			// stopping on that path.
			if (dlg2.ShowDialog() == true) {
				importDir = dlg2.FileComplete;
				// A SaveAs name that differs from the chosen file's name wins; e.g. choosing
				// D:\x\Baustelle_Nord.zip with no SaveAs gives fileName "Baustelle_Nord".
				if (!String.IsNullOrEmpty(dlg2.SaveAs) && (!dlg2.SaveAs.Equals(Path.GetFileName(importDir)))) { 
					fileName = Path.GetFileNameWithoutExtension(dlg2.SaveAs);
				} else fileName = Path.GetFileNameWithoutExtension(importDir);
			}
			else return;

			// init splash screen
			var PointSplashScreen = new Point(300, 100);
			if (!SplashScreenClient.Start(PointSplashScreen))
				Util.Loggen("*** SplashScreenService not available! ***");
			// Only archives whose name starts with "Baustelle_" are accepted; Replace removes
			// every occurrence, so "Baustelle_Nord" becomes "Nord".
			if (fileName.StartsWith("Baustelle_")) {
				fileName = fileName.Replace("Baustelle_", "");
			}
			else {
		    	using (var msg = new ObmenoMessageBox(MsgTitle.ERROR, ButLayout.ONLYOK, $"\r\nDateiname beginnt nicht mit \"Baustelle_\"!\r\nImport abgelehnt",new Point(0,0),new Size(720, 560),Uebersetzung.aktuellesLand.Code)) 
				{
			        if (msg.ShowDialog() == DialogResult.OK)
						msg.Dispose();
			    }
				if (!SplashScreenClient.Stop())
					Util.Loggen("*** SplashScreenService not available! ***");
				return;
			}
			// Every import unzips into the same fixed staging folder, and the site is then
			// expected there as a subfolder named after the archive, e.g. imported\Baustelle\Nord.
			if (!Directory.Exists(@"C:\obmeno-pilot-data\imported\Baustelle")) Directory.CreateDirectory(@"C:\obmeno-pilot-data\imported\Baustelle");
			CL_ZipUtils.UnZipFiles(importDir, @"C:\obmeno-pilot-data\imported\Baustelle", string.Empty, false);
			baustellenverzeichnis = Path.Combine(@"C:\obmeno-pilot-data\current\Baustelle", fileName);

			// A new site is copied straight in; an existing one goes through the confirmation
			// dialog below.
			if (!Directory.Exists(baustellenverzeichnis)) {
				DirectoryUtil.DirectoryCopy(Path.Combine(@"C:\obmeno-pilot-data\imported\Baustelle",fileName), baustellenverzeichnis, true);
			} else {
		    	// An existing site is only replaced after confirmation; failures while deleting or
		    	// copying are reported and the import stops.
		    	using (var msg = new ObmenoMessageBox(MsgTitle.LOCALIZATION,ButLayout.Binary,Uebersetzung.UebersetzeText("ERR_KatalogExistiert"),new Point(0,0),new Size(0, 0))) {
			        if (msg.ShowDialog() == DialogResult.OK) {
						try {
							// The old site folder is deleted before copying, so files missing from
							// the archive do not survive in the replaced site.
							Directory.Delete(baustellenverzeichnis, true);
							DirectoryUtil.DirectoryCopy(Path.Combine(@"C:\obmeno-pilot-data\imported\Baustelle", fileName), baustellenverzeichnis, true);
						} catch (Exception ex) {
							using (var err = new ObmenoMessageBox(MsgTitle.ERROR, ButLayout.ONLYOK, $"Import nach \r\n{baustellenverzeichnis}\r\nfehlgeschlagen!\r\nSystemmeldung: {ex.Message}", new Point(0,0), new Size(720, 560), Uebersetzung.aktuellesLand.Code)) {
								err.ShowDialog();
							}
							if (!SplashScreenClient.Stop())
								Util.Loggen("*** SplashScreenService not available! ***");
							return;
						}
					} else {
						if (!SplashScreenClient.Stop())
							Util.Loggen("*** SplashScreenService not available! ***");
			            return;
					}
			    }
			}
			if (!SplashScreenClient.Stop())
				Util.Loggen("*** SplashScreenService not available! ***");
	    	using (var msg = new ObmenoMessageBox(MsgTitle.LOCALIZATION ,ButLayout.ONLYOK, $"Import nach \r\n{baustellenverzeichnis}\r\n erfolgreich abgeschlossen.",new Point(0,0),new Size(0, 0))) {
				if (msg.ShowDialog() == DialogResult.OK) {
		    		msg.Dispose();
				}
			}
			// um das Verzeichnis auch auswählen zu können ...
			ChangeEnvironment(fileName);
			return;
		}

		private void BUT_Export_Click(object sender, EventArgs e) {
			// The export source is the parent of ConstructionSitePath, so the whole site folder is
			// exported, not only its localization subfolder.
			string baustellenverzeichnis = Directory.GetParent(storageDir.ConstructionSitePath).FullName;
			string fileName = string.Empty;
			string baustellenzielverzeichnis = string.Empty;
			string exportDir = null;
			CL_ZipUtils m_zip = new CL_ZipUtils();
			var dlg2 = new OBMENO_Explorer_WPF.Transfer() {
				LoadSave = OBMENO_Explorer_WPF.DialogType.EXPORT,
				Title = Uebersetzung.UebersetzeText("", "TXT_ExportLocData", "", "Export Lokalisierung {0}/{1}", baustellenverzeichnis, string.Empty)
			};
			new System.Windows.Interop.WindowInteropHelper(dlg2).Owner = this.Handle;
			dlg2.PreviewWindow = false;
			if (dlg2.ShowDialog() == true) {
				exportDir = dlg2.FileComplete;
				if (!Directory.Exists(exportDir)) Directory.CreateDirectory(exportDir);
				// As in import, a differing SaveAs name is used; otherwise the current site name
				// from storageDir names the export.
				if (!String.IsNullOrEmpty(dlg2.SaveAs) && (!dlg2.SaveAs.Equals(Path.GetFileName(dlg2.FileComplete))))
					fileName = dlg2.SaveAs;
				else fileName = storageDir.ConstructionSite;
			}
			else return;

			// init splash screen
			var PointSplashScreen = new Point(300, 100);
			if (!SplashScreenClient.Start(PointSplashScreen))
				Util.Loggen("*** SplashScreenService not available! ***");
			// The site is first copied to exportDir\<fileName> as a staging folder; e.g. exportDir
			// E:\Export and fileName Nord give E:\Export\Nord and later
			// E:\Export\Baustelle\Baustelle_Nord.zip.
			baustellenzielverzeichnis = Path.Combine(exportDir, fileName);
			DirectoryUtil.DirectoryCopy(baustellenverzeichnis, baustellenzielverzeichnis, true);

			// Ist die Baustelle_ .zip Datei am Zielort schon vorhanden, wird sie nach Rückfrage gelöscht
			if (!Directory.Exists(Path.Combine(exportDir, "Baustelle"))) Directory.CreateDirectory(Path.Combine(exportDir, "Baustelle"));
			if (File.Exists($@"{Path.Combine(exportDir, "Baustelle", "Baustelle_" + fileName)}.zip")) {
		    	using (var msg = new ObmenoMessageBox(MsgTitle.LOCALIZATION,ButLayout.BinaryExport, $"Baustellen-Export-Datei \r\n{Path.Combine(exportDir, "Baustelle", "Baustelle_" + fileName + ".zip")} \r\nschon vorhanden: \r\nÜberschreiben?",new Point(0,0),new Size(720, 560),Uebersetzung.aktuellesLand.Code)) {
			        // Declining the overwrite stops the splash screen and ends the export before
			        // anything is zipped.
			        if (msg.ShowDialog() != DialogResult.OK) {
						msg.Dispose();
						if (!SplashScreenClient.Stop())
							Logger.writeToLogFile("*** SplashScreenService not available! ***");
			            return;
			        }
			    }
				try {
					// The old archive is removed first so ZipFiles writes a new file at the same
					// path.
					File.Delete($@"{Path.Combine(exportDir, "Baustelle", "Baustelle_" + fileName)}.zip");
				}
				catch(Exception ex) {
			    	using (var msg = new ObmenoMessageBox(MsgTitle.LOCALIZATION ,ButLayout.ONLYOK, $"Schon vorhandene .zip Datei: \r\n{Path.Combine(exportDir, "Baustelle", "Baustelle_" + fileName)}.zip\r\nkonnte nicht gelöscht werden!\r\nSystemmeldung: {ex.Message}",new Point(0,0),new Size(720, 560),Uebersetzung.aktuellesLand.Code)) {
				        if (msg.ShowDialog() == DialogResult.OK) {
							msg.Dispose();
							if (!SplashScreenClient.Stop())
								Logger.writeToLogFile("*** SplashScreenService not available! ***");
				            return;
				        }
				    }
				}
			}
			CL_ZipUtils.ZipFiles(baustellenzielverzeichnis, $@"{Path.Combine(exportDir, "Baustelle", "Baustelle_" + fileName)}.zip", string.Empty);
			// After zipping, the staging copy is deleted so only the archive remains in the export
			// folder.
			Directory.Delete(baustellenzielverzeichnis, true);
			if (!SplashScreenClient.Stop())
				Util.Loggen("*** SplashScreenService not available! ***");
		    using (var msg = new ObmenoMessageBox(MsgTitle.LOCALIZATION ,ButLayout.ONLYOK, $"Export nach \r\n{exportDir}{@"\Baustelle\Baustelle_" + fileName}.zip \r\n erfolgreich abgeschlossen.",new Point(0,0),new Size(0, 0))) {
				if (msg.ShowDialog() == DialogResult.OK) {
		    		msg.Dispose();
				}
			}
		}

        /// <summary>
        /// Scans every .txt file in the folder and reads only its first line; the first file whose
        /// first line contains messdatenPattern is parsed and the scan stops.
        /// </summary>
        private void LoadMeasuredData(string path) {
            // Festpunktdatei laden
            var files = Directory.GetFiles(path, "*.txt");
            StreamReader sr = null;
            foreach (string _path in files) {
                try {
                    sr = File.OpenText(_path);
                    string line = sr.ReadLine();
                    if (line != null) {
                        if (line.Contains(messdatenPattern)) {
                            // The reader is closed before MessdatenLesen opens the same file
                            // again.
                            sr.Close();
                            MessdatenLesen(_path);
                            break;
                        }
                    }
                }
                catch {
                    if (sr != null)
                        sr.Close();
                    continue;
                }
                sr.Close();
            }
        }

        #region Funktionen
        /// <summary>
        /// Reads a semicolon file line by line: rows whose first field holds "xx-" and "-xx" set
        /// program parameters, all other rows become Punkte added to listPunkte.
        /// </summary>
        private void MessdatenLesen(string path) {
			// Messdaten laden
			var messdaten = File.OpenText(path);
			CarlsonImport = false;
				ValStruct temptable;
				try {
					// neue Datei geladen und Punkte bereits vorhanden, reset noch nicht erfolgter Speicherung
					if (listPunkte.Count > 0) {
						neueDatei = true;
					}
					// Without points from the geo source the list and measured counter are
					// cleared; with them, existing points stay and duplicate names are skipped
					// further down.
					if (!GotPointsFromGeo) {
						AllePunkteLoeschen();
						PunkteGemessen = 0;
					}
					string messd;
					// Commas are turned into dots before splitting, so decimal commas parse as
					// dots and commas can never act as separators.
					while ((messd = messdaten.ReadLine()) != null) {
						// das Dezimalkomma soll ein Punkt sein
						string contents = messd.Replace(',', '.');
						// die Daten jetzt anhand Semikolons in Array splitten (sd = string Bereich)
						string[] sd = contents.Split(';');
						//Unterscheidung zwischen den Zeilen welche Programmparameter beinhalten md.[0] soll dann "xx-xx-xx" starten
						if (sd[0].Contains("xx-") && sd[0].Contains("-xx")) {
							switch (sd[0]) {
							// Sollparameter erkannt und Application-Maincontroller-myPara aufgefüllt
							case csPara:
								break;
							case csMesszeit:
								if (sd[1] != "") {
									Maincontroller.getInstance.ProgrammParameter.Messzeitraum = sd[1];
									CBO_Messzeit.SelectedItem = sd[1];
								}
								break;
							case csStab:
								if (sd[1] != "") {
									Maincontroller.getInstance.ProgrammParameter.Stablaenge = sd[1];
									TXT_Stab.Text = sd[1];
									TXT_BoxConnection_RodLength.Text = TXT_Stab.Text;
								}
								break;
							case csHoehenbezug:
								if (sd[1] != "") Maincontroller.getInstance.ProgrammParameter.HoehenbezugGemittelt = Convert.ToBoolean(sd[1]);
								break;
							case csMassstab:
								if (sd[1] != "") Maincontroller.getInstance.ProgrammParameter.MasstabAngepasst = Convert.ToBoolean(sd[1]);
								break;
							}
						}
						// Messdaten erkannt und Punkte-Array*neuen_Punkt* aufgefüllt
						else {
							// Point row fields: 0 name, 1-3 read coordinates, 4 measured flag, 5-7
							// measured coordinates, then optional blocks selected by the field
							// count.
							Punkte tempPunkt = new Punkte();
							double tempDbl = 0; 
				    		tempPunkt.Bezeichnung = sd[0];
							if (GotPointsFromGeo) {
								// Names already in the list from the geo source win; the file row
								// is dropped.
								Punkte existingPunkt = listPunkte.Find(o => o.Bezeichnung == tempPunkt.Bezeichnung);
								if (existingPunkt != null) {
									continue;
								}
							}
							// A field TryParse cannot read leaves 0; read coordinates are rounded
							// to three decimals by VermesserFormat.
							Double.TryParse(sd[1], NumberStyles.Any, cultInfo, out tempDbl);
							tempPunkt.KoGelesen.X = GlobalLocal.VermesserFormat(tempDbl, 3);
							tempDbl = 0;
							Double.TryParse(sd[2], NumberStyles.Any, cultInfo, out tempDbl);
							tempPunkt.KoGelesen.Y = GlobalLocal.VermesserFormat(tempDbl, 3);
							tempDbl = 0;
							Double.TryParse(sd[3], NumberStyles.Any, cultInfo, out tempDbl);
							tempPunkt.KoGelesen.Z = GlobalLocal.VermesserFormat(tempDbl, 3);
							tempDbl = 0;
							// The flag accepts "1"/"0" or boolean text; an empty field also
							// matches "01", so it counts as not measured, while text such as "yes"
							// makes Convert.ToBoolean throw and the file is rejected.
							if ("01".Contains(sd[4])) {
								tempPunkt.Gemessen = (sd[4].Equals("1"));
							} else {
								tempPunkt.Gemessen = Convert.ToBoolean(sd[4]);
							}
							tempDbl = 0;
							Double.TryParse(sd[5], NumberStyles.Any, cultInfo, out tempDbl);
							// Measured X and Y are stored unrounded; only measured Z goes through
							// VermesserFormat.
							tempPunkt.KoGemessen.X = tempDbl;
							tempDbl = 0;
							Double.TryParse(sd[6], NumberStyles.Any, cultInfo, out tempDbl);
							tempPunkt.KoGemessen.Y = tempDbl;
							tempDbl = 0;
							Double.TryParse(sd[7], NumberStyles.Any, cultInfo, out tempDbl);
							tempPunkt.KoGemessen.Z = GlobalLocal.VermesserFormat(tempDbl, 3);
							// Rows with more than 8 fields must carry both usage flags at indexes
							// 8 and 9.
							if (sd.Length > 8) {
								tempPunkt.Use_Horizontal = Convert.ToBoolean(sd[8]);
								tempPunkt.Use_Vertical = Convert.ToBoolean(sd[9]);
							}
							if (sd.Length > 10) {
								tempPunkt.lfdNr = Convert.ToInt16(sd[10]);
								// letzteLfdNr keeps the highest running number below 998; e.g. 5,
								// 12 and 998 leave it at 12.
								if (tempPunkt.lfdNr > letzteLfdNr && tempPunkt.lfdNr < 998) {
									letzteLfdNr = tempPunkt.lfdNr;
								}
							}
							// Rows with more than 12 fields must have fields 11 to 14; an original
							// coordinate of 0 falls back to the read coordinate.
							if (sd.Length > 12) {
								tempDbl = 0;
								Double.TryParse(sd[11], NumberStyles.Any, cultInfo, out tempDbl);
								tempPunkt.KoGelesenOR.X = GlobalLocal.VermesserFormat(tempDbl, 3);
								if (tempPunkt.KoGelesenOR.X == 0) {
									tempPunkt.KoGelesenOR.X = tempPunkt.KoGelesen.X;
								}
								tempDbl = 0;
								Double.TryParse(sd[12], NumberStyles.Any, cultInfo, out tempDbl);
								tempPunkt.KoGelesenOR.Y = GlobalLocal.VermesserFormat(tempDbl, 3);
								if (tempPunkt.KoGelesenOR.Y == 0) {
									tempPunkt.KoGelesenOR.Y = tempPunkt.KoGelesen.Y;
								}
								tempDbl = 0;
								Double.TryParse(sd[13], NumberStyles.Any, cultInfo, out tempDbl);
								tempPunkt.KoGelesenOR.Z = GlobalLocal.VermesserFormat(tempDbl, 3);
								if (tempPunkt.KoGelesenOR.Z == 0) {
									tempPunkt.KoGelesenOR.Z = tempPunkt.KoGelesen.Z;
								}
								tempPunkt.KoGeaendert = Convert.ToBoolean(sd[14]);
							}
							if (sd.Length > 15) {
								tempPunkt.Manuell = Convert.ToBoolean(sd[15]);
							}
							// These overrides run after the file's flags: a zero read X or Y
							// disables horizontal use, and an unmeasured point is used neither
							// horizontally nor vertically.
							if ((tempPunkt.KoGelesen.X == 0) || (tempPunkt.KoGelesen.Y == 0)) {
								tempPunkt.Use_Horizontal = false;
							}
							if (tempPunkt.Gemessen == false) {
								tempPunkt.Use_Horizontal = false;
								tempPunkt.Use_Vertical = false;
							}
							// These fields use Parse rather than TryParse, so a bad value throws
							// and the whole file is reported as wrong.
							if (sd.Length > 18) {
								tempPunkt.RodHeight = double.Parse(sd[16], cultInfo);
								tempPunkt.APC = double.Parse(sd[17], cultInfo);
								tempPunkt.MeasureTime = (int)int.Parse(sd[18], cultInfo);
							}
							listPunkte.Add(tempPunkt);

							String status = "  ";
							// gemessene Punkte zum zeichnen holen
							if (tempPunkt.Gemessen) {
								// Each measured point raises both the measured counter and the map
								// position counter.
								boolPunkteGemessen = true;
								status = "* ";
								PunkteGemessen++;
								KartenPositionen++;
							}
						}
					}
					messdaten.Close();
					messdaten.Dispose();
					speichernDatei = path;
					// With at least two measured points the map status turns green, fixed points
					// with read X+Y of 0 but measured coordinates get their coordinates computed,
					// and the rover position counts as fixed.
					if (PunkteGemessen > 1) {
						PNL_Karte_Status.BackColor = System.Drawing.Color.LimeGreen;
						foreach (Punkte point in listPunkte) {
							if (point.KoGelesen.X + point.KoGelesen.Y == 0 && !(point.KoGemessen.X + point.KoGemessen.Y == 0)){
								//Berechnung der X, Y und Z Koordinaten der Festpunkte
								KoordinatenHoehenFestpunkteBerechnen(point, false, 0);
							}
						}
						// Hier haben wir gute GPS Daten und müssen keine Rovermessung mehr vornehmen
						RoverPositionFix = true;
					}
				}
				catch {
					// Any parse or index error ends reading; points added before the failing row
					// stay in listPunkte.
					MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_DateiFalsch", "Datei hat\r\nfalsches Format\r\n\r\nnicht verwendbar"));
					messdaten.Close();
					messdaten.Dispose();
					neueDatei = false;
				}
				// Punkte im Programm zeichnen
				PunkteZeichnen();
				// Runs after success or failure: running numbers, dropdown and both tables are
				// refreshed, and m_table is handed to GlobalLocal.
				maxLfdNr = letzteLfdNr;
				DropDownPunkteAktualisieren();
				temptable = null;
				// TabelleFuellen starts from null and its result feeds TabelleFuellen2.
				temptable = TabelleFuellen(temptable);
				TabelleFuellen2(temptable);
				GlobalLocal.setTable(m_table);
        }

        private void Map_Click(object sender, EventArgs e) {
            var dlg = new OBMENO_Explorer_WPF.Transfer() { LoadSave = OBMENO_Explorer_WPF.DialogType.LOAD, Title = "Plan auswählen", InitialDirectory = ladenVerzeichnis, Filter = "Plan Dateien (*.dxf)|*.dxf", PC = false };
			if (dlg.ShowDialog() == true) {
				// The chosen .dxf is copied into the site's Lokalisierung folder, overwriting a
				// same-named file, unless it already lies at that path.
				KartenDatei = Path.Combine(rootBaustelle, TXT_Box_Baustelle.Text, "Lokalisierung", dlg.FileName);
				if (!KartenDatei.Equals(dlg.FileComplete)) File.Copy(dlg.FileComplete, KartenDatei, true);
				TXTbox_Map.Text = Path.Combine(dlg.FileName);
                // Plan anzeigen
                KarteAnzeigen();
			}
        }

		/// <summary>
		/// Always clean up eveything from before ...
		/// </summary>
		private void ChangeEnvironment(string baustelle) {
			// Resets the data source flag, points and map before a different site is loaded.
			DatenVonBaustellenTXT = false;
			AllePunkteLoeschen();
			KarteSchliessen();
			zoneDynamicallyDetermined = false;
			// Point item controls are removed from the highest index down to 1.
			if (nrPointItemControl > 0) {
				var itigetoit = (int)nrPointItemControl;
				for (int iti = itigetoit; iti > 0; iti--) {
					// delete the controls from the table
					DeletePointItemControl(iti);
				}
			}
			// reset the CarlsonImport var
			CarlsonImport = false;
			// Bewahrt das Programm vor einer Speichermeldung beim Beenden
			noLocGenerated = true;
			// variable about whether somehing was measured
			somethingMeasured = false;
			m_baustelleDir = Path.Combine(rootBaustelle, baustelle, "Lokalisierung");
			string generalFile = Path.Combine(m_baustelleDir, "GeneralInfo.xml");
			string constructionSitePath;
			// Without GeneralInfo.xml the entries are blanked; Baustelle takes the text box value
			// before it is set to the new site below.
			if (File.Exists(generalFile)) {
				ltTextDict = Cl_XmlSerDeser<GeneralInformation>.DeserializeXMLFile(generalFile);   
			} else {
				ltTextDict.Baustelle = TXT_Box_Baustelle.Text;
				ltTextDict.NameBasisPosition = "";
				ltTextDict.Datum = "";
				ltTextDict.Ort = "";
				ltTextDict.Beobachter = "";
				ltTextDict.Besonderheiten = "";
				ltTextDict.Karte = "";
			}
			ltTextDict.FillGuiGeneralEntries(ltTextDict, ref ltDict);
			TXT_Box_Baustelle.Text = baustelle;
			// StorageDir derives the locality and site path from Ort and the site name; the save
			// directory and map path follow from it.
			storageDir = new StorageDir(ltTextDict.Ort, baustelle, out constructionSitePath);
			TXT_Box_Ort.Text = storageDir.Locality;
			speichernVerzeichnis = storageDir.ConstructionSitePath;
			TXTbox_Map.Text = ltTextDict.Karte;
			if (!string.IsNullOrEmpty(TXT_Box_Baustelle.Text) && !string.IsNullOrEmpty(TXTbox_Map.Text)) {
				KartenDatei = Path.Combine(speichernVerzeichnis, TXTbox_Map.Text);
			}
			else KartenDatei = string.Empty;
			TAB_Daten.SelectedTab = TAB_Karte;
			KarteAnzeigen();
			// Every .loc file directly inside ConstructionSitePath is moved into LocBackup,
			// replacing a backup with the same name.
			string backupFolder = Path.Combine(storageDir.ConstructionSitePath, "LocBackup");
			if (!Directory.Exists(backupFolder))Directory.CreateDirectory(backupFolder);
			// clean up möglicher Reste von früher
			var locsInBaustelle = Directory.GetFiles(storageDir.ConstructionSitePath, "*.loc");
			if (locsInBaustelle.Length != 0) {
				string backup = "";
				for (int c = 0; c < locsInBaustelle.Length; c++) {
					backup = Path.Combine(backupFolder, Path.GetFileName(locsInBaustelle[c]));
					if (File.Exists(backup)) File.Delete(backup);
					File.Move(locsInBaustelle[c], backup);
				}
			}
			// available .loc-Datei or messdaten .txt?
			var locs = Directory.GetFiles(Directory.GetParent(storageDir.ConstructionSitePath).FullName, "*.loc");
			// .loc tables are searched in the parent folder, measured .txt files in
			// ConstructionSitePath itself; only the first .loc found is used.
			var messdatens = Directory.GetFiles(storageDir.ConstructionSitePath, "*.txt");
			if (locs.Length != 0) {
				if (messdatens.Length != 0) {
					//choose correct loc .xml-Datei or messdatens
					using (var msg = new ObmenoMessageBox(MsgTitle.LOCALIZATION,ButLayout.YesNo,Uebersetzung.UebersetzeText("ERR_LokExistiert","Lokalisierung bereits vorhanden\r\n Soll diese fortgesetzt werden?\r\n"),new Point(0,0),new Size(0, 0))) {
						// Answering No loads the .loc table and its data and hides the save
						// button; Yes loads the measured text file instead.
						if (msg.ShowDialog() == DialogResult.No) {
							//fill Point_Declaration, Data and Parameters
							m_table = Cl_XmlSerDeser<OBMENO_xml>.DeserializeXMLFile(locs[0]);
			    			MessdatenAusTabelle();
							Daten_Einlesen("Import",locs[0]);
							DropDownPunkteAktualisieren();
							BTN_Lokalisierung_speichern.Visible = false;
							PunkteZeichnen();
						} else {
							// Messdatendatei (.txt) wurde ausgewählt
							if (messdatens.Length != 0) {
								LoadMeasuredData(storageDir.ConstructionSitePath);
							}
						}
					}
				} else {
					m_table = Cl_XmlSerDeser<OBMENO_xml>.DeserializeXMLFile(locs[0]);
			    	MessdatenAusTabelle();
					Daten_Einlesen("Import",locs[0]);
					DropDownPunkteAktualisieren();
					BTN_Lokalisierung_speichern.Visible = false;
					PunkteZeichnen();
				}
			} else {
				// no .loc-Datei available on construction sites parent path
				if (messdatens.Length != 0) {
					// With only measured text files present the data are marked as coming from the
					// site's .txt.
					DatenVonBaustellenTXT = true;
					LoadMeasuredData(storageDir.ConstructionSitePath);
				}
			}
		}
		private bool isCarlson(string path) {
			// The whole file is read, so the marker is found anywhere in it, not only in the first
			// row.
			string firstRow = System.IO.File.ReadAllText(path);
			var carlson = firstRow.Contains("carlson_xml");
			return carlson;
		}

		private bool isLeica(string path) {
			// Like isCarlson, the marker text may appear anywhere in the file.
			string firstRow = System.IO.File.ReadAllText(path);
			var leica = firstRow.Contains("Kontrollpunkte Details");
			return leica;
		}
        #endregion Funktionen
        #endregion ImportExport
	}
}
