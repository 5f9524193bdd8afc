using System;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Render;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Actions;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Control;
using MathNet.Numerics.LinearAlgebra;
using System.Threading;
using System.Windows.Media;
using System.Xml.Serialization;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using obmeno.Util;
using aldenor.VDRAW;
using tab = System.Windows.Forms.TabControl;
using System;
using System.Threading;
using System.Linq;

using System.Drawing;
using OBMENO_COM;
using Column = MigraDocCore.DocumentObjectModel.Tables.Column;
using PdfSharpCore.Drawing;
using Document = MigraDocCore.DocumentObjectModel.Document;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using aldenor.GEO;

namespace GarreRex
{
	public partial class FRM_Lokalisierung : Form
	{
		#region Zoom mittels Button
		/////"Rein-Zoomen" mittels Button
		private void BTN_Zoom_In_Click(object sender, EventArgs e)
		{
			// Panning is cancelled before zooming so the pan action cannot swallow the zoom or the
			// next click.
			PANAbschalten();
			m_vdDocument.CommandAction.Zoom("S", 1.25, 0);  // rein zoomen
			// The centring half-widths shrink with the view, e.g. 20 becomes 16, so later centring
			// on a point or the rover keeps the zoom level the user chose.
			Zoom_Faktor_Breite /= 1.25;                     // Zoom faktor speichern für Repeater-Button
			Zoom_Faktor_Hoehe /= 1.25;



			// PunktMarkieren is called again because the marker radius depends on the current
			// pixel size and must be recomputed after every zoom.
			if (listPunkte.Count > 0)           // Wenn Punkte in der Liste gibt
			{
				PunktMarkieren();               // Wenn Punkte in der Liste gibt
			}
		}
		/////"Raus-Zoomen" mittels Button
		private void BTN_Zoom_Out_Click(object sender, EventArgs e)
		{
			PANAbschalten();
			m_vdDocument.CommandAction.Zoom("S", 0.75, 0);  // raus zoomen
			// Dividing by 0.75 widens the centring half-widths, e.g. 20 becomes about 26.67,
			// matching the wider view.
			Zoom_Faktor_Breite /= 0.75;                     // Zoom faktor speichern für Repeater-Button
			Zoom_Faktor_Hoehe /= 0.75;

			if (listPunkte.Count > 0)           // Wenn Punkte in der Liste gibt
			{
				PunktMarkieren();               // Wenn Punkte in der Liste gibt
			}
		}
		#endregion Zoom mittels Button

		#region Pan Control
		/////PAN Button
		private void BTN_Pan_Click(object sender, EventArgs e)
		{
			if (!PAN_aktiv)
			{
				RoverZentrieren = false;
				BTN_Center_Rover.BackColor = FarbeButtonInaktiv;

				BTN_Pan.BackColor = FarbeButtonAktiv;
				PAN_aktiv = true;
				m_vdDocument.ActionUtility.getUserPan();
			}
			else
			{
				PANAbschalten();
			}
		}
		/////PAN abschalten
		private void PANAbschalten()
		{
			// Focus goes to the panel and then to the drawing control before cancelling, so the
			// pending action ends without extra ESC presses.
			PNL_Karte.Focus();          // Fokus abgeben, sonst wird dreimaliges ESC benötigt um PAN zu aktivieren
			vdBaseControl1.Focus();		// Fokus abgeben, sonst wird dreimaliges ESC benötigt um PAN zu aktivieren
			m_vdDocument.CommandAction.Cancel1();
			BTN_Pan.BackColor = FarbeButtonInaktiv;
			PAN_aktiv = false;
		}
		#endregion Pan Control

		#region Punkte Zeichnen
		/////Zeichnen der Punkte in der Karte
		private void PunkteZeichnen()
		{
			if (m_vdDocument == null) return;
			// The symbol name carries over from one loop pass to the next and is only reassigned
			// in the branches below.
			string blockSymbolName = SymbolFestpunkt;

			// Punkte-Block löschen und Liste punkteInsertListe leeren
			AllePunkteAusKarteLoschen(string.Empty);
			SymbolInsertListe.Clear();

			PunktLayerAnlegen();
			if (listPunkte.Count != 0)
			{
				for (int i = 0; i < listPunkte.Count; i++)          // durchlaufe alle Punkte in der Liste
				{
					// Points at exactly 0,0 count as having no coordinates and are left out of the
					// zoom extents, so the view is not stretched out to the origin.
					if (listPunkte[i].KoGelesen.X != 0 || listPunkte[i].KoGelesen.Y != 0)
					{
						Zoom_X_Links = Math.Min(Zoom_X_Links, listPunkte[i].KoGelesen.X); // X und Y Links herausfinden für Zoom ALL
						Zoom_X_Rechts = Math.Max(Zoom_X_Rechts, listPunkte[i].KoGelesen.X);// X und Y Rechts herausfinden für Zoom ALL
						Zoom_Y_Links = Math.Min(Zoom_Y_Links, listPunkte[i].KoGelesen.Y); // X und Y Links herausfinden für Zoom ALL
						Zoom_Y_Rechts = Math.Max(Zoom_Y_Rechts, listPunkte[i].KoGelesen.Y);// X und Y Rechts herausfinden für Zoom ALL
					}

					// Rover fix points are recognised only by the "RoverTemp" name prefix given in
					// BTN_Rover_Fix_Click.
					if (listPunkte[i].Bezeichnung.StartsWith("RoverTemp"))   // wenn ein Fix Punkt vom Rover, dann anderes Symbol
					{
						blockSymbolName = SymbolRoverTemp;                             // anderes Symbol
					}
					else
					{
						if ((listPunkte[i].KoGelesen.X != 0 || (listPunkte[i].KoGelesen.Y != 0)))
						{
							blockSymbolName = SymbolFestpunkt;                         // Verwendung des normalen Symbols
							if (listPunkte[i].Manuell == true)                                  // Ausfuer, wenn Punkt Manuell angelegt wurde
							{
								blockSymbolName = SymbolmanuellerPunkt;    // Manuell erstelltes Symbol
							}
						}
					}
					// Inserts are placed at Z 999.
					vdHandle valHandle = CL_aldenorVDRAW.BlockInsert_HDL(
						m_vdDocument,
						blockSymbolName,
						new Point3D(listPunkte[i].KoGelesen.X,
						listPunkte[i].KoGelesen.Y,
						999),
						1.0,            // scale
						0.0,            // angle
						"HDPunktLayer",
																		null);
					vdInsert val = (vdInsert)m_vdDocument.FindFromHandle(valHandle, typeof(vdInsert));
					if (val != null)
					{
						val.Label = listPunkte[i].Bezeichnung;

						// Only the first insert for a name is kept in the map, so a duplicate name
						// is drawn but cannot be reached through SymbolInsertListe.
						if (!SymbolInsertListe.ContainsKey(listPunkte[i].Bezeichnung))
						{
							SymbolInsertListe.Add(listPunkte[i].Bezeichnung, val);
							listPunkte[i].Gezeichnet = true;
						}
					}

				}
				m_vdDocument.Redraw(true);
				// A 20-unit margin is added on each side, so the outermost points are not drawn on
				// the edge of the view.
				m_vdDocument.CommandAction.Zoom("W", new gPoint(Zoom_X_Links - 20, Zoom_Y_Links - 20), new gPoint(Zoom_X_Rechts + 20, Zoom_Y_Rechts + 20));  // Zoom bis alle Punkte angezeigt werden
				// The half-widths are a tenth of the extents, e.g. a Y span of 200 gives 20.
				// Breite comes from Y and Hoehe from X, and BTN_Center_Punkt_Click pairs them the
				// same way.
				Zoom_Faktor_Breite = (Zoom_Y_Rechts - Zoom_Y_Links) / 10;                                               // Zoom Faktor für Vergleichspunkt-Zentrieren
				Zoom_Faktor_Hoehe = (Zoom_X_Rechts - Zoom_X_Links) / 10;                                                // Zoom Faktor für Vergleichspunkt Zentrieren
				PunkteGeladen = true;
				BTN_Rover_Runter.Enabled = KarteGeladen;
				// A handler is added on every call that reaches this line.
				m_vdDocument.GripSelectionModified += new vdDocument.GripSelectionModifiedEventHandler(OnGripSelectionModified);
			}
		}
		#endregion Punkte Zeichnen

		#region Punkte Haendeln
		/////Auswahl des Punktes in der Liste
		private void LST_Punkte_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The two list boxes are kept on the same index. The map list handler writes back
			// here, and the write stops once both indices match.
			LST_Punkte_Karte.SelectedIndex = LST_Punkte.SelectedIndex;
			if (LST_Punkte.SelectedIndex != -1)
			{
				//Punktnr. im Bezeichnung finden
				PunktNummer(LST_Punkte.SelectedItem.ToString());
				TXT_Manuell_Name.Text = listPunkte[intGewaehlterPunkt].Bezeichnung;
				TXT_Manuell_Rechts.Text = String.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.X);
				TXT_Manuell_Hoch.Text = String.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.Y);
				TXT_Manuell_Hoehe.Text = String.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.Z);
				// Sperrung der Berarbeitungsbutton für Rover
				BTN_Punkt_Aendern.Enabled = !listPunkte[intGewaehlterPunkt].Bezeichnung.StartsWith("RoverTemp");
				PanelPunktAendernAnAus(false);
			}
			PunktMarkieren();
			// The distance line is rebuilt so it ends at the newly selected point. The first call only
			// creates the line; the second fills in the distances, which the map timer may not do.
			if (RubberBandAnzeigen)
			{
				ClearRubberBand();
				DrawRubberband();
				DrawRubberband();
			}

			if (VerbindungOk)
			{
				if (LST_Punkte.SelectedItem != null) BTN_Punkt_Messen_Oben.Enabled = !LST_Punkte.SelectedItem.ToString().StartsWith("RoverTemp");
			}
		}
		/////Auswahl des Punktes in der Karte
		private void LST_Punkte_Karte_SelectedIndexChanged(object sender, EventArgs e)
		{
			LST_Punkte.SelectedIndex = LST_Punkte_Karte.SelectedIndex;
		}

		/// <summary>
		/// Clicking a point symbol on the map selects the matching list entry. The grip selection
		/// is always cancelled at the end, so the figure itself is never edited or moved.
		/// </summary>
		private void OnGripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
		{
			if (listPunkte.Count == 0)    // keine Punkte, raus hier
			{
				m_vdDocument.CommandAction.Cancel1();
				return;
			}

			if (gripSelection.Count == 1)       // Man befindet sich im grip selection mode
			{
				vdFigure figure = gripSelection[0];
				if (CL_aldenorVDRAW.IsTypeOf(figure, typeof(vdInsert)))		// Figur ist vom Type vdInsert, also Block für Punkte in der Karte
				{
					try
					{
						vdInsert val = (vdInsert)figure;
						string lableText = "";

						foreach (Punkte p in listPunkte)
						{
							if (val.Label == p.Bezeichnung)
							{
								lableText = p.Bezeichnung;	// Wert von figure.Label in lableText kopieren
							}
						}

						// Both list prefixes are tried, because the entry may be either marked or
						// unmarked.
						int intIndexPunkte = LST_Punkte_Karte.FindStringExact("  " + lableText);	// Index für ListBox in der Karte

						// Fix Punkt fehler abfangen
						if (intIndexPunkte == -1)
							intIndexPunkte = LST_Punkte_Karte.FindStringExact("* " + lableText);	// Index für die ListBox in der Karte

						if (intIndexPunkte > -1)
						{
							LST_Punkte_Karte.SelectedIndex = intIndexPunkte;		// wähle aktuellen Punkt aus
							// The list box index is used as the index into listPunkte, which
							// assumes both share the same order.
							intGewaehlterPunkt = intIndexPunkte;
						}
					}
					catch { }
				}
			}
			m_vdDocument.CommandAction.Cancel1();
		}

		private void PunktMarkieren()
		{
			if (intGewaehlterPunkt > -1)
			{
				string PunktName = listPunkte[intGewaehlterPunkt].Bezeichnung;

				// Marking needs both X and Y to be non-zero, which is stricter than the either-or
				// test used when drawing.
				if (listPunkte[intGewaehlterPunkt].KoGelesen.X != 0 && listPunkte[intGewaehlterPunkt].KoGelesen.Y != 0)
				{
					LBL_KeineKoordinaten.Visible = false;
					BTN_RubberBand.Enabled = true;
					KreisZeichnen(listPunkte[intGewaehlterPunkt].KoGelesen.X, listPunkte[intGewaehlterPunkt].KoGelesen.Y);
				}
				else
				{
					ClearRubberBand();
					BTN_RubberBand.Enabled = false;
					LBL_KeineKoordinaten.Visible = true;
					LBL_KeineKoordinaten.BringToFront();
				}
			}
		}

		private void KreisZeichnen(double X, double Y)
		{
			#region PixelsizeFactor herausfinden
			// The radius follows the on-screen grip size, so the marker keeps the same pixel size
			// at any zoom. For example, a pixel size of 0.05 with a grip size of 10 gives a radius
			// of 1.0. The minimum is 0.1.
			double PixelsizeFactor = (m_vdDocument.ActiveActionRender.PixelSize) * m_vdDocument.ActiveActionRender.GlobalProperties.GripSize * 2.0;
			if (PixelsizeFactor < 0.1)
				PixelsizeFactor = 0.1;
			#endregion PixelsizeFactor herausfinden

			#region Kreis Zeichnen/Bewegen
			// One marker circle is created once and then only moved and resized, so markers never
			// pile up.
			if (MarkierungHandle == null)
			{
				Point3D refpoint = new Point3D(X, Y, 0);
				MarkierungHandle = CL_aldenorVDRAW.CreateCircle(m_vdDocument, refpoint, PixelsizeFactor, "Temp");
				vdCircle circle = (vdCircle)m_vdDocument.FindFromHandle(MarkierungHandle, typeof(vdCircle));
				if (circle != null)
				{
					circle.PenWidth = 0.2;
					circle.Update();
				}
				TempLayerUnlock();  // Temp-Layer muss für Zeichenvorgang geöffnet werden
			}
			else
			{
				vdCircle circle = (vdCircle)m_vdDocument.FindFromHandle(MarkierungHandle, typeof(vdCircle));
				circle.Radius = PixelsizeFactor;
				circle.Center = new gPoint(X, Y);
				circle.Update();
			}
			#endregion Kreis Zeichnen/Bewegen
			m_vdDocument.Redraw(true);

		}
		#endregion Punkte Haendeln

		#region Button Zentrieren
		/////Zentriert auf den ausgewählten Punkt in der Liste
		private void BTN_Center_Punkt_Click(object sender, EventArgs e)
		{
			RoverZentrieren = false;
			BTN_Center_Rover.BackColor = FarbeButtonInaktiv;

			if (listPunkte.Count > 0)           // Wenn Punkte in der Liste gibt
			{
				// A window of twice the stored half-widths is set around the point, the same size
				// as the current view.
				if (intGewaehlterPunkt != -1)
					m_vdDocument.CommandAction.Zoom("W",
						new gPoint(listPunkte[intGewaehlterPunkt].KoGelesen.X - Zoom_Faktor_Hoehe,
									listPunkte[intGewaehlterPunkt].KoGelesen.Y - Zoom_Faktor_Breite),
						new gPoint(listPunkte[intGewaehlterPunkt].KoGelesen.X + Zoom_Faktor_Hoehe,
									listPunkte[intGewaehlterPunkt].KoGelesen.Y + Zoom_Faktor_Breite));    // Zoom auf ausgewählten Punkt
			}
			PunktMarkieren();
		}

		/////Zentriert auf den Rover-Symbol
		private void BTN_Center_Rover_Click(object sender, EventArgs e)
		{
			// This does nothing until at least one rover position has been fixed.
			if (RoverPositionFix)          // Prüfung, ob überhaupt Rover Positionen gesetzt wurden
			{
				if (!RoverZentrieren)
				{
					BTN_Center_Rover.BackColor = FarbeButtonAktiv;
					RoverZentrieren = true;
					// The fixed window is 12 m wide and 40 m high. The half-widths are stored as 6
					// and 20 so the timer keeps following the rover with this window.
					m_vdDocument.CommandAction.Zoom("W", new gPoint(RoverPositionGPoint.x - 6,
						RoverPositionGPoint.y - 20), new gPoint(RoverPositionGPoint.x + 6,
						RoverPositionGPoint.y + 20));// Zentrieren auf Rover-Symbol
					Zoom_Faktor_Breite = 20;                                                        // Abstand unten-oben soll 40 m sein
					Zoom_Faktor_Hoehe = 6;                                                          // Abstand links-rechts soll 12 m sein
				}
				else
				{
					BTN_Center_Rover.BackColor = FarbeButtonInaktiv;
					RoverZentrieren = false;
				}

			}
		}
		#endregion Button Zentrieren

		#region Rover setzen
		/////Kartenklick
		private void KarteClick(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
		{
			// Re-entrancy guard, so a second mouse-down while one is being handled is logged and
			// ignored.
			if (inMouseDown)
			{
				obmeno.Util.Logger.writeToLogFile("mouse down while in mouseDown");
				return;
			}
			inMouseDown = true;

			// The first click creates the rover symbol. Later clicks only move it.
			if (!RoverBewegen)
			{
				#region erstes Mal in der Karte Klicken
				RoverPosListe = new gPoints(); 
				// This list holds screen pixels, not drawing coordinates.
				RoverPosListe.Add(new gPoint(e.X, e.Y));

				RoverPositionGPoint = m_vdDocument.CursorPos(new System.Drawing.Point(e.X, e.Y));
				RoverPosition3D.X = RoverPositionGPoint.x;
				RoverPosition3D.Y = RoverPositionGPoint.y;
				RoverPosition3D.Z = RoverPositionGPoint.z;

				RoverSymbolSetzenBewegen();
				RoverBewegen = true;
				#endregion erstes Mal in der Karte Klicken
			}
			else
			{
				// nur Rover-Symbol bewegen, das andere wird per Timer bewegt
				#region nur Rover-Symbol bewegen
				RoverPositionGPoint = m_vdDocument.CursorPos(new System.Drawing.Point(e.X, e.Y));
				vdInsert inst = (vdInsert)m_vdDocument.FindFromHandle(RoverHandle, typeof(vdInsert));
				inst.InsertionPoint = RoverPositionGPoint;
				inst.Update();
				#endregion nur Rover-Symbol bewegen
			}

			m_vdDocument.Redraw(true);
			inMouseDown = false;
		}

		/////Temp-Rover liste öffnen um Punkt zu streichen
		private void BTN_Rover_Hoch_Click(object sender, EventArgs e)
		{
			RoverTempListBoxAktualisieren();

			PNL_RoverTemp.BringToFront();
			PNL_RoverTemp.Visible = true;
		}

		/////Kartenklick ein- bzw. ausschalten
		private void BTN_Rover_Runter_Click(object sender, EventArgs e)
		{
			if (PAN_aktiv == true)// PAN ausschalten
			{
				PANAbschalten();
			}

			// While positions are being placed by click, the timer is stopped so GNSS updates do
			// not overwrite the clicked position.
			if (RoverSetzen)
			{
				RoverSetzen = false;
				BTN_Rover_Fix.Enabled = false;
				PNL_Unten.Enabled = true;
				BTN_Punkt_Messen_Oben.Enabled = VerbindungOk;
				vdBaseControl1.vdMouseDown -= KarteClick;

				// The timer is restarted only once at least one position has been fixed.
				if (KartenPositionen >= 1 && timerKarteRunning == false)
				{
					timerKarte.Start();
					timerKarteRunning = true;
				}
			}
			else
			{
				if (timerKarteRunning)
				{
					timerKarte.Stop();
					timerKarteRunning = false;
				}
				BTN_Punkt_Messen_Oben.Enabled = false;
				BTN_Rover_Fix.Enabled = true;
				RoverSetzen = true;
				PNL_Unten.Enabled = false;
				vdBaseControl1.vdMouseDown += KarteClick;
			}
			BTN_Rover_Runter.BackColor = RoverSetzen ? FarbeButtonAktiv : FarbeButtonInaktiv;
		}

		/////Festlegen des Standpunktes vom Rover
		private void BTN_Rover_Fix_Click(object sender, EventArgs e)
		{
			// The counter gives each fix a unique "RoverTemp<n>" name. Add on SymbolInsertListe
			// would throw for a name that is already present.
			RoverTemp++;
			KartenPositionen++;
			BTN_Punkt_Messen_Oben.Enabled = VerbindungOk;
			BTN_Rover_Hoch.Enabled = (RoverTemp >= 1) ? true : false;
			BTN_Center_Rover.Enabled = true;
			BTN_Rover_Fix.Enabled = false;
			RoverPositionFix = true;

			Punkte p = new Punkte();
			p.Use_Vertical = false;
			// Each fix pairs the clicked local position (KoGelesen) with the GNSS position at that
			// moment (KoGemessen).
			p.KoGelesen.X = RoverPositionGPoint.x;
			p.KoGelesen.Y = RoverPositionGPoint.y;
			p.KoGelesen.Z = GlobalLocal.VermesserFormat(RoverPositionGPoint.z, 3);
			p.KoGemessen.X = RoverGPS.X;
			p.KoGemessen.Y = RoverGPS.Y;
			p.KoGemessen.Z = GlobalLocal.VermesserFormat(RoverGPS.Z, 3);
			p.Bezeichnung = "RoverTemp" + RoverTemp.ToString();
			p.Gemessen = true;
			p.lfdNr = GetNextRoverFixIndex();
			maxLfdNr = p.lfdNr;

			listPunkte.Add(p);

			vdHandle symbolHandle = CL_aldenorVDRAW.BlockInsert_HDL(
				m_vdDocument,
				SymbolRoverTemp,
				new Point3D(p.KoGelesen.X, p.KoGelesen.Y, 999),
				1.0,            // scale
				0.0,            // angle
				"HDPunktLayer");
			vdInsert benchVal = (vdInsert)m_vdDocument.FindFromHandle(symbolHandle, typeof(vdInsert));
			benchVal.Label = p.Bezeichnung;
			benchVal.Update();
			SymbolInsertListe.Add(p.Bezeichnung, benchVal);



			// Click placement ends after a fix, which mirrors the off branch of
			// BTN_Rover_Runter_Click.
			RoverSetzen = false;
			PNL_Unten.Enabled = true;
			BTN_Rover_Runter.BackColor = FarbeButtonInaktiv;
			vdBaseControl1.vdMouseDown -= KarteClick;

			DropDownPunkteAktualisieren();

			KarteFarbeAnzeigen();

			if (KartenPositionen >= 1 && timerKarteRunning == false)
			{
				timerKarte.Start();
				timerKarteRunning = true;
			}
			// Table aktualisieren
			ValStruct tmpValStruct = null;
			// The second fill uses the result of the first, so the two calls must stay in this
			// order.
			tmpValStruct = TabelleFuellen(tmpValStruct);
			TabelleFuellen2(tmpValStruct);
			GlobalLocal.setTable(m_table);
		}
		
		/////setze neues Rover-Symbol oder bewege altes, je nachdem ob Handle schon existiert 
		private void RoverSymbolSetzenBewegen()
		{
			if (RoverHandle == null)
			{
				RoverHandle = CL_aldenorVDRAW.BlockInsert_HDL(
						m_vdDocument,
						SymbolRover,
						RoverPosition3D,
						1.0,            // scale
						0.0,            // angle
						"HDPunktLayer");
			}
			else
			{
				vdInsert inst = (vdInsert)m_vdDocument.FindFromHandle(RoverHandle, typeof(vdInsert));
				inst.InsertionPoint = RoverPositionGPoint;
				inst.Update();

				if (RoverZentrieren == true)
				{
					m_vdDocument.CommandAction.Zoom("W", new gPoint(RoverPositionGPoint.x - Zoom_Faktor_Hoehe,
					RoverPositionGPoint.y - Zoom_Faktor_Breite),
					new gPoint(RoverPositionGPoint.x + Zoom_Faktor_Hoehe,
					RoverPositionGPoint.y + Zoom_Faktor_Breite));
				}
			}
		}

		/////Timer, kontrolliert zeitlich die Rover Koordinaten aus dem Server
		private void timerKarte_Tick(object sender, EventArgs e)
		{
			if (LogTest)
			{
				Util.TabelleLog(listPunkte, m_helmertX0, m_helmertY0, m_helmertA, m_helmertO, true);
			}

			// Verhindert, dass der Rover bei 0,0 auf der Karte angezeigt wird
			if (RoverGPS.X == 0 && RoverGPS.Y == 0) return;

			if (m_bSetZone)
			{
				if (!zoneDynamicallyDetermined)
				{
					// The zone is taken once from the first valid GNSS position and then stays
					// fixed for the session.
					m_Zone = Transformations.KarneyVeness.GetZoneKV(RoverGPS.X, RoverGPS.Y);
					// in Tabelle schreiben
					m_table.Zone = (int)m_Zone;
					GlobalLocal.Init(m_Zone);
					// The central meridian of the zone in degrees is converted with RHO. For
					// example, zone 32 gives (2*6-3) = 9 degrees.
					m_L0 = ((m_Zone - 30) * 6 - 3) / RHO;
					UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
					zoneDynamicallyDetermined = true;
				}
			}

			// transformiere die globalen GPS-Koords vom Rover in lokale Koordinaten
			RoverPosition3D = GlobalLocal.TransformGL(RoverGPS);

			// The table is logged once before the transformation and once after it. Then LogTest
			// is cleared so it does not repeat on every tick.
			if (LogTest)
			{
				Util.TabelleLog(listPunkte, m_helmertX0, m_helmertY0, m_helmertA, m_helmertO, false);
				LogTest = false;
			}

			Util.Loggen("global Koordinaten : " + RoverGPS.X.ToString() + " : " + RoverGPS.Y.ToString() + " : " + RoverGPS.Z.ToString() + "\r\n");
			Util.Loggen("lokale Koordinaten : " + RoverPosition3D.X.ToString() + " : " + RoverPosition3D.Y.ToString() + " : " + RoverPosition3D.Z.ToString() + "\r\n");

			RoverPositionGPoint.x = RoverPosition3D.X;
			RoverPositionGPoint.y = RoverPosition3D.Y;
			RoverPositionGPoint.z = RoverPosition3D.Z;

			RoverSymbolSetzenBewegen();

			// The line is only updated if it exists, so the timer never creates it on its own.
			if (RubberBandHandle != null) DrawRubberband();     // Wenn Linie angezeigt wird, Länge aktualisieren

			m_vdDocument.Redraw(true);      // Neu Zeichnen
		}
		#endregion Rover setzen

		#region Entfernung RubberBand

		private void DrawRubberband()
		{
			if (intGewaehlterPunkt > -1)
			{
				double endX = listPunkte[intGewaehlterPunkt].KoGelesen.X;
				double endY = listPunkte[intGewaehlterPunkt].KoGelesen.Y;

				if (endX != 0 && endY != 0)
				{
					BTN_RubberBand.Enabled = true;
					// The first call only creates the line and shows the panel. The distance texts
					// are filled on later calls, such as the next timer tick.
					if (RubberBandHandle == null)
					{
						RubberBandHandle = CL_aldenorVDRAW.CreateLine(
							m_vdDocument,
							RoverPosition3D,
							new Point3D(endX, endY, 0),
							"Temp",
							0,
							0.5,
							null);
						vdLine line = (vdLine)m_vdDocument.FindFromHandle(RubberBandHandle, typeof(vdLine));
						line.LineType = m_vdDocument.LineTypes.FindName("HIDDEN2");
						line.LineTypeScale = 30;
						line.Update();
						line.Invalidate();
						PNL_Entfernung.Visible = true;
						PNL_Entfernung.BringToFront();

						TempLayerUnlock();  // Temp-Layer muss für Zeichenvorgang geöffnet werden
					}
					else
					{
						vdLine line = (vdLine)m_vdDocument.FindFromHandle(RubberBandHandle, typeof(vdLine));
						if (line != null)
						{
							line.StartPoint = RoverPositionGPoint;
							line.EndPoint = new gPoint(endX, endY, 0);
							line.Update();
							line.Invalidate();
						}
						// R and H are the rover position minus the point position. The distance is
						// planar, e.g. differences of 3 and 4 give 5.00 m.
						LBL_Rechtswert.Text = "R: " + String.Format(cultInfo.NumberFormat, "{0:0.00 m}",
							(RoverPositionGPoint.x - endX));
						LBL_Hochwert.Text = "H: " + String.Format(cultInfo.NumberFormat, "{0:0.00 m}",
							(RoverPositionGPoint.y - endY));
						LBL_Entfernung.Text = "Entf: " + String.Format(cultInfo.NumberFormat, "{0:0.00 m}",
							(Math.Sqrt(Math.Pow(RoverPositionGPoint.x - endX, 2) +
							Math.Pow(RoverPositionGPoint.y - endY, 2))));
					}
				}
				else
				{
					BTN_RubberBand.Enabled = false;
				}
			}

		}

		private void ClearRubberBand()
		{
			PNL_Entfernung.Visible = false;
			if (RubberBandHandle == null)
				return;

			vdLine line = (vdLine)m_vdDocument.FindFromHandle(RubberBandHandle, typeof(vdLine));
			if (line != null)
			{
				// The line is marked as deleted and the handle is cleared, so the next
				// DrawRubberband creates a new line.
				line.Deleted = true;
				line.Update();
				line.Invalidate();
			}
			RubberBandHandle = null;
		}
		public void KarteFarbeAnzeigen()
		{
			System.Drawing.Color statusFarbe = System.Drawing.Color.Red;
			// The colour follows the number of fixed positions: 0 is red, 1 is yellow, 2 or more
			// is green.
			switch (KartenPositionen)
			{
				case 0:    // keine Punkte in Karte geladen, rot 
					statusFarbe = System.Drawing.Color.Red;
					break;
				case 1:    // Punkt gestetzt, gelb
					statusFarbe = System.Drawing.Color.Yellow;
					break;
				default:   // Punkt gesetzt und Punktliste gefüllt, grün
					statusFarbe = System.Drawing.Color.LimeGreen;
					break;
			}
			PNL_Karte_Status.BackColor = statusFarbe;
		}

		/////Entfernungslinie ein- bzw. ausschalten
		private void BTN_RubberBand_Click(object sender, EventArgs e)
		{
			if (RubberBandHandle == null)
			{
				RubberBandAnzeigen = true;
				DrawRubberband();
				BTN_RubberBand.BackColor = FarbeButtonAktiv;
			}
			else
			{
				RubberBandAnzeigen = false;
				ClearRubberBand();
				BTN_RubberBand.BackColor = FarbeButtonInaktiv;
				PNL_Entfernung.Visible = false;
			}
		}
		#endregion Entfernung Rubberband

		#region Hilfe
		/////Aufruf für Hilfe
		private void BTN_Hilfe_Click(object sender, EventArgs e)
		{
			// Unknown tabs show this empty form.
			Form frmHilfe = new Form();
			switch (TAB_Daten.SelectedTab.Name.ToString())
			{
				case "TAB_Rover":
					frmHilfe = new FRM_Hilfe_Rover(Uebersetzung);
					break;
				case "TAB_Karte":
					frmHilfe = new FRM_Hilfe_Karte(Uebersetzung);
					break;
				case "TAB_Berechnung":
					frmHilfe = new FRM_Hilfe_Berechnung(Uebersetzung);
					break;
				default:
					break;
			}
			frmHilfe.Show();
		}
		#endregion Hilfe
		#region Versions-Button
		/////Aufruf für Versionnummer
		private void BTN_Version_Click(object sender, EventArgs e)
		{
			string strChangeLog = Uebersetzung.UebersetzeText("Glossar_ChangeLog");
			string strLizenzInfo = Uebersetzung.UebersetzeText("Glossar_LizenzInfo");
			// The first button is left blank, so BTN_1 is the change log and BTN_2 is the licence
			// view.
			using (var frm = new FRM_Choice(new string[] { "", strChangeLog, strLizenzInfo }))
			{
				if (frm.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}

				switch (frm.ChoosenResult)
				{
					case FRM_Choice.eResult.BTN_1:    // change Log
						{
							ZenlaTo.FRM_ChangeLog frmChangeLog = new ZenlaTo.FRM_ChangeLog();
							frmChangeLog.ShowDialog();
							break;
						}
					case FRM_Choice.eResult.BTN_2:    // Lizenzview
						{
							obmeno.LizenzServer.View.LizenzOverview_View frmView = new obmeno.LizenzServer.View.LizenzOverview_View(Uebersetzung.aktuellesLand.Wieland);
							frmView.ShowDialog();
							break;
						}
				}
			}
		}
		#endregion Versions-Button
		#region Punkte Funktionen

		/////Funktion Punktnummer, über Punktnamen, herausfinden
		private void PunktNummer(string PunktName)
		{
			// Removes the two-character list prefix. If no point matches, intGewaehlterPunkt keeps
			// its previous value.
			PunktName = PunktName.Substring(2);          // Sternchen und Punktname trennen
			int i = 0;
			foreach (Punkte p in listPunkte)
			{
				if (p.Bezeichnung.Equals(PunktName)) intGewaehlterPunkt = i;
				i += 1;
			}
			intPositionListBox = LST_Punkte_Karte.FindStringExact("  " + PunktName);            // Position in der ListBox für ausgewählten Punkt
			if (intPositionListBox == -1) intPositionListBox = LST_Punkte_Karte.FindStringExact("* " + PunktName);            // Position in der ListBox für ausgewählten Punkt

			// An entry that cannot be found falls back to the first list position.
			if (intPositionListBox == -1) intPositionListBox = 0;
		}


		/////Funktion um Punkte mit maximaler Abweichung gelb zu kennzeichnen.
		private void AbweichungMarkieren()
		{
			double AbweichungL = 0.0;
			double AbweichungH = 0.0;
			double AbweichungHoehe = 0.0;

			foreach (var control in panel7.Controls)
			{ // löse die Controls-Liste auf
				if (control is PointItemControl P)
				{   // für alle PointItemControl - Instanzen....
					// Tag holds the point number, compared with row 0 (position) and row 1
					// (height) of MaxAbweichung.
					P.LBL_RestklaffenLage.BackColor = (int)(control as PointItemControl).Tag == MaxAbweichung[0, 0] ? System.Drawing.Color.Yellow : System.Drawing.Color.White;
					P.LBL_RestklaffeHoch.BackColor = (int)(control as PointItemControl).Tag == MaxAbweichung[1, 0] ? System.Drawing.Color.Yellow : System.Drawing.Color.White;
					if ((int)(control as PointItemControl).Tag == MaxAbweichung[0, 0])
						GlobalLocal.PunktName_MaxAbweichung_Lage = (control as PointItemControl).Id;
					if ((int)(control as PointItemControl).Tag == MaxAbweichung[1, 0])
						GlobalLocal.PunktName_MaxAbweichung_Hoehe = (control as PointItemControl).Id;
				}
			}
		}
		#endregion Punkte Funktionen

		#region BTN Schraffur

		/////Funktion um Schraffur in Karte abzustellen
		private void BTN_Schraffur_Click(object sender, EventArgs e)
		{
			if (BTN_Schraffur.BackColor == FarbeButtonAktiv)
			{
				BTN_Schraffur.BackColor = FarbeButtonInaktiv;
				// The first toggle opens the layers for the hatch change and the second toggle
				// restores the previous lock state. The point layer is never touched.
				LayerLockUnlock();
				obmeno.VD_Tools.CL_obmenoVDRAW.SetVisibilityOfAllHatches(m_vdDocument, false);
				LayerLockUnlock();
				m_vdDocument.Redraw(true);
			}
			else
			{
				BTN_Schraffur.BackColor = FarbeButtonAktiv;
				LayerLockUnlock();
				obmeno.VD_Tools.CL_obmenoVDRAW.SetVisibilityOfAllHatches(m_vdDocument, true);
				LayerLockUnlock();
				m_vdDocument.Redraw(true);
			}
		}

		/////Funktion um alle Layers außer Punktelayer zu locken und entlocken
		private void LayerLockUnlock()
		{
			foreach (vdLayer l in m_vdDocument.Layers)
			{
				//PunktLayer ist immer entlockt
				if (!l.Equals(PunktLayer)) l.Lock = !l.Lock;
			}
		}

		/////Funktion um Temp-Layer zu entlocken
		private void TempLayerUnlock()
		{
			foreach (vdLayer l in m_vdDocument.Layers)
			{
				//Temp-Layer ist immer entlockt
				if (l.Name.Equals("Temp")) l.Lock = false;
			}
		}
		#endregion BTN Schraffur

		#region Korrekturdaten


		private void BTN_Korrekturdaten_Click(object sender, EventArgs e)
		{
			Korrekturdaten = !Korrekturdaten;
			BTN_Korrekturdaten_Setup.Enabled = Korrekturdaten;
			PNL_Korrekturdaten_Signal.Visible = Korrekturdaten;
			// The flag is mirrored into the table so it is stored with the results.
			m_table.Mit_Korrekturdaten = Korrekturdaten; 
		}

		private void BTN_Korrekturdaten_Setup_Click(object sender, EventArgs e)
		{
			DorraNix.NTRIP.Parameter(string.Empty, new System.Drawing.Point(0, 0), Uebersetzung.Code);
		}
		#endregion Korrekturdaten
	}
}
