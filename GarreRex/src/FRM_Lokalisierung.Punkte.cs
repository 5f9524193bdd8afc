/*
 * Manages a list of survey points (listPunkte) and the symbols drawn for them in a VectorDraw
 * document (SymbolInsertListe, keyed by point name and labelled with the same name). The user can
 * add, edit and delete points, lock layers, switch the UI language and choose how the Helmert
 * scale is handled. The list and the dictionary are kept in step: removing a point marks its
 * symbol Deleted and drops its dictionary entry, and a symbol is inserted only when X+Y of the
 * point's read coordinates is positive. Most handlers index listPunkte with intGewaehlterPunkt, so
 * that index must be valid before they run. tcpMesszeitraumTick refreshes the averages on each
 * call; once intMesszeitraum seconds have elapsed it stores the measured result in the selected
 * point and rebuilds the evaluation tables.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaFen;


using aldenor;
using VectorDraw;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;
using aldenor.GEO;
using aldenor.VDRAW;




namespace GarreRex
{
    public partial class FRM_Lokalisierung : System.Windows.Forms.Form
    {

        /// <summary>
        /// Opens the layer dialog modally with only the active and locked columns shown, and with
        /// colour, delete, group, create and rename hidden, so the user can only switch layers on
        /// or off and lock them.
        /// </summary>
        private void BTN_Layer_Click(System.Object sender, System.EventArgs e)
        {
            OBMENO_VD_UserInterface.Layer myUserInterface = new OBMENO_VD_UserInterface.Layer(m_vdDocument);

            myUserInterface.SpalteAktiv = true;
            myUserInterface.SpalteGesperrt = true;
            myUserInterface.SpalteLinieFarbe = false;
            myUserInterface.SpalteLoeschen = false;
            myUserInterface.ButtonGruppenAnzeigen = false;
            myUserInterface.ButtonLayerAnlegenAnzeigen = false;
            myUserInterface.ButtonLayerUmbenennenAnzeigen = false;
            myUserInterface.ShowDialog();
 
        }


        private void LST_RoverTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clearing the list leaves no selection: nothing to mark then.
            if (LST_RoverTemp.SelectedItem == null)
            {
                return;
            }
            BTN_RoverTempLoeschen_Loeschen.Enabled = true;
            // The selected text is a key of SymbolInsertListe, because
            // RoverTempListBoxAktualisieren fills the list from those keys; the circle is drawn at
            // that symbol's insertion point to mark it.
            KreisZeichnen(SymbolInsertListe[LST_RoverTemp.SelectedItem.ToString()].InsertionPoint.x, SymbolInsertListe[LST_RoverTemp.SelectedItem.ToString()].InsertionPoint.y);
        }

        private void BTN_RoverTempLoeschen_Cancel_Click(object sender, System.EventArgs e)
        {
            PNL_RoverTemp.Visible = false;

            // The map timer is restarted only if at least one measured position exists, and
            // timerKarteRunning stops it from being started twice.
            if ((KartenPositionen >= 1) & (!timerKarteRunning))
            {
                timerKarte.Start();
                timerKarteRunning = true;
            }
        }

        private void BTN_RoverTempLoeschen_Loeschen_Click(object sender, System.EventArgs e)
        {
            // SelectedItem is non-null here because the delete button is enabled only after a
            // selection and is disabled again whenever the list is rebuilt. RoverTempPunktLoeschen
            // returns true in every case, so PunktMarkieren runs after each delete.
            if (RoverTempPunktLoeschen(new List<string>() { LST_RoverTemp.SelectedItem.ToString() })) PunktMarkieren();   
            // Centering on the rover is only possible while a measured position remains, for
            // example after the last one is deleted and KartenPositionen drops to 0.
            BTN_Center_Rover.Enabled = KartenPositionen >= 1 ? true : false;
            RoverTempListBoxAktualisieren();

        }

        /// <summary>
        /// Removes each named point and its symbol, and returns true in every case. A name with no
        /// matching point only has its symbols marked Deleted. A matched point's name must be a key
        /// of SymbolInsertListe, otherwise the dictionary indexer throws. Each removed point lowers
        /// KartenPositionen by one.
        /// </summary>
        private bool RoverTempPunktLoeschen(List<string> ListeName)
        {
            foreach (string item in ListeName)
             {
                // Names passed in must not be empty, because AllePunkteAusKarteLoschen would then
                // mark every symbol Deleted.
                AllePunkteAusKarteLoschen(item);

                Punkte tempPunkt = null;

                // The loop does not stop at a match, so if two points share a name, the last one
                // in the list is removed.
                foreach (Punkte LocalPunkt in listPunkte)
                {
                    if (LocalPunkt.Bezeichnung.Equals(item))
                    {
                        tempPunkt = LocalPunkt;
                    }
                }
                if (tempPunkt != null)
                {
                    listPunkte.Remove(tempPunkt);
                    SymbolInsertListe[tempPunkt.Bezeichnung].Deleted = true;
                    SymbolInsertListe.Remove(tempPunkt.Bezeichnung);
                    KartenPositionen -= 1;
                    // Drawing the circle at 0,0 moves the selection marker away from the removed
                    // symbol.
                    KreisZeichnen(0.0, 0.0);
                    // With no points left, the selection index is reset to -1 and the panel and
                    // the upward rover button are turned off, so no handler indexes an empty list.
                    if (listPunkte.Count == 0)
                    {
                        intGewaehlterPunkt = -1;
                        PNL_RoverTemp.Visible = false;
                        BTN_Rover_Hoch.Enabled = false;
                    }
                }
             }

            // The drop-down is rebuilt once, after all names have been handled.
            DropDownPunkteAktualisieren();
            return true;
        }

        /// <summary>
        /// Lists the dictionary keys of symbols whose label starts with "RoverTemp". Keys and
        /// labels are set to the same point name when symbols are inserted, so the shown key
        /// matches the label that was tested. The order follows the dictionary's enumeration.
        /// </summary>
        private void RoverTempListBoxAktualisieren()
        {
            LST_RoverTemp.Items.Clear();
            // Without a selection there is nothing to delete.
            BTN_RoverTempLoeschen_Loeschen.Enabled = false;
            foreach (KeyValuePair<string, vdInsert> item in SymbolInsertListe)
            {
                if (item.Value.Label.StartsWith("RoverTemp"))
                {
                    LST_RoverTemp.Items.Add(item.Key);
                }
            }
        }

        /// <summary>
        /// Only sets Deleted on the figures and leaves the dictionary entries in place, so callers
        /// that remove a point also remove its key themselves.
        /// </summary>
        private void AllePunkteAusKarteLoschen(string TempName)
        {
            // An empty or null name marks every symbol deleted; otherwise only the one labelled
            // with the name.
            if ((SymbolInsertListe.Count != 0))
            {
                foreach (KeyValuePair<string, vdInsert> oEntity in SymbolInsertListe)
                {

                    if ((string.IsNullOrEmpty(TempName)))
                    {
                        oEntity.Value.Deleted = true;
                    }
                    else if ((oEntity.Value.Label.Equals(TempName)))
                    {
                        oEntity.Value.Deleted = true;
                    }
                }
            }
        }

        private void BTN_Punkt_Aendern_Click(System.Object sender, System.EventArgs e)
        {
            // In edit mode the panel keeps the current field values, and BTN_Punkt_OK_Click
            // changes listPunkte[intGewaehlterPunkt] instead of adding a point.
            neuenPunktAnlegen = false;

            PanelPunktAendernAnAus(!PNL_Punkt_Aendern.Visible);

        }

        private void BTN_Punkt_OK_Click(System.Object sender, System.EventArgs e)
        {
            // An empty field is skipped, so that component keeps the value the new Koordinaten
            // starts with.
            Koordinaten Gelesen = new Koordinaten();

            // Parsing uses cultInfo and no group separator, so the decimal separator must match
            // that culture; text that does not parse is reported and nothing is saved.
            try
            {
                if (!string.IsNullOrEmpty(TXT_Manuell_Rechts.Text)) Gelesen.X = double.Parse(TXT_Manuell_Rechts.Text, System.Globalization.NumberStyles.Float, cultInfo);
                if (!string.IsNullOrEmpty(TXT_Manuell_Hoch.Text)) Gelesen.Y = double.Parse(TXT_Manuell_Hoch.Text, System.Globalization.NumberStyles.Float, cultInfo);
                if (!string.IsNullOrEmpty(TXT_Manuell_Hoehe.Text)) Gelesen.Z = double.Parse(TXT_Manuell_Hoehe.Text, System.Globalization.NumberStyles.Float, cultInfo);
            }
            catch (FormatException)
            {
                MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_PunktUnvollstaendig","Daten nicht vollständig.\r\n\r\nPunkt nicht gespeichert!"));
                return;
            }


            // Besides a name, exactly one of three patterns is accepted: height only (X=0, Y=0,
            // Z≠0), position only (X≠0, Y≠0, Z=0), or all three non-zero. For example, X=100,
            // Y=200, Z=0 passes as position only, while X=0, Y=5, Z=0 is rejected. The
            // non-short-circuit | evaluates every term.
            if ((string.IsNullOrEmpty(TXT_Manuell_Name.Text) | !(((Gelesen.X == 0) & (Gelesen.Y == 0) & (Gelesen.Z != 0)) | ((Gelesen.X != 0) & (Gelesen.Y != 0) & (Gelesen.Z == 0)) | ((Gelesen.X != 0) & (Gelesen.Y != 0) & (Gelesen.Z != 0)))))
            {
                MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_PunktUnvollstaendig","Daten nicht vollständig.\r\n\r\nPunkt nicht gespeichert!"));
               
                return;
            }


            // neuenPunktAnlegen chooses between adding a point and overwriting the coordinates of
            // listPunkte[intGewaehlterPunkt].
            if (neuenPunktAnlegen) //neuer Punkt
            {
                // Ein Punkt gleichen Namens wird nur nach Rückfrage ersetzt, mit seinem Symbol.
                Punkte vorhanden = null;
                foreach (Punkte LocalPunkt in listPunkte)
                {
                    if (LocalPunkt.Bezeichnung.Equals(TXT_Manuell_Name.Text))
                    {
                        vorhanden = LocalPunkt;
                    }
                }
                if (vorhanden != null)
                {
                    using (LanraVex.ObmenoMessageBox msgBoxen = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.Frage, LanraVex.ButLayout.OK_CANCEL, "Punkt schon vorhanden.\r\nÜberschreiben ?", new Point(0, 0), new Size(0, 0), Uebersetzung.aktuellesLand.Code))
                    {
                        // Cancel returns before anything is changed, so the existing point and its
                        // symbol stay as they were.
                        if (msgBoxen.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }

                    }
                    // Removing the old entry first keeps point names unique, and the Add on
                    // SymbolInsertListe below would throw on a duplicate key. The symbol is
                    // removed only if present, because height-only points never get one.
                    listPunkte.Remove(vorhanden);
                    if (SymbolInsertListe.ContainsKey(vorhanden.Bezeichnung))
                    {
                        SymbolInsertListe[vorhanden.Bezeichnung].Deleted = true;
                        SymbolInsertListe.Remove(vorhanden.Bezeichnung);
                    }
                }

                //Erst mal Punkt anlegen
                Punkte Temp = new Punkte();
                Temp.Bezeichnung = TXT_Manuell_Name.Text;
                Temp.KoGelesen = Gelesen;
                Temp.KoGelesenOR = Gelesen;
                // Use_Horizontal is set from Z: a point entered with Z=0 gets false, and any other
                // Z gets true.
                Temp.Use_Horizontal = Temp.KoGelesen.Z == 0 ? false : true;
                Temp.Manuell = true;

                //Jetzt noch maln Kennzeichen setzen                            
                if (Temp.KoGelesen.X + Temp.KoGelesen.Y > 0)
                {
                    // The block is inserted on "HDPunktLayer", the layer created by
                    // PunktLayerAnlegen, and the returned handle is resolved to the vdInsert.
                    // Setting the label to the point name lets AllePunkteAusKarteLoschen and the
                    // RoverTemp list find the symbol.
                    vdHandle temp = CL_aldenorVDRAW.BlockInsert_HDL(m_vdDocument, SymbolmanuellerPunkt, new Point3D(Temp.KoGelesen.X, Temp.KoGelesen.Y, 999), 1, 0, "HDPunktLayer", null);
                    vdInsert vdInsertTemp = (vdInsert)m_vdDocument.FindFromHandle(temp, typeof(vdInsert));
                    vdInsertTemp.Label = Temp.Bezeichnung;
                    SymbolInsertListe.Add(Temp.Bezeichnung, vdInsertTemp);
                    Temp.Gezeichnet = true;
                }


                // The running number comes from GetNextManualIndex, and maxLfdNr keeps the highest
                // number handed out so far.
                Temp.lfdNr = GetNextManualIndex();
                maxLfdNr = Math.Max(maxLfdNr, Temp.lfdNr);
                listPunkte.Add(Temp);

                PunktNummer("  " + TXT_Manuell_Name.Text);                
                DropDownPunkteAktualisieren();

            }
            else //alter Punkt
            {
               // In edit mode the name field is used only for validation. The point keeps its
               // Bezeichnung, and the field is reset to it below.
               listPunkte[intGewaehlterPunkt].KoGelesen.X = GlobalLocal.VermesserFormat(Gelesen.X, 3);
               listPunkte[intGewaehlterPunkt].KoGelesen.Y = GlobalLocal.VermesserFormat(Gelesen.Y, 3);
               listPunkte[intGewaehlterPunkt].KoGelesen.Z = GlobalLocal.VermesserFormat(Gelesen.Z, 3);               
               listPunkte[intGewaehlterPunkt].KoGeaendert = true;

                //Wenn im Plan nicht vorhanden, dann Kennzeichen noch zeichnen
                if ((listPunkte[intGewaehlterPunkt].KoGelesen.X + listPunkte[intGewaehlterPunkt].KoGelesen.Y > 0))
                {
                    // A point that had no symbol, for example one first entered as height only,
                    // gets one now, so the indexer lines below find its key.
                    if ((!listPunkte[intGewaehlterPunkt].Gezeichnet))
                    {
                        vdHandle temp = CL_aldenorVDRAW.BlockInsert_HDL(m_vdDocument, SymbolmanuellerPunkt, new Point3D(listPunkte[intGewaehlterPunkt].KoGelesen.X, listPunkte[intGewaehlterPunkt].KoGelesen.Y, 999), 1, 0, "HDPunktLayer", null);
                        vdInsert vdInsertTemp = (vdInsert)m_vdDocument.FindFromHandle(temp, typeof(vdInsert));
                        vdInsertTemp.Label = listPunkte[intGewaehlterPunkt].Bezeichnung;
                        SymbolInsertListe.Add(listPunkte[intGewaehlterPunkt].Bezeichnung, vdInsertTemp);
                        listPunkte[intGewaehlterPunkt].Gezeichnet = true;
                    }

                    SymbolInsertListe[listPunkte[intGewaehlterPunkt].Bezeichnung].InsertionPoint.x = GlobalLocal.VermesserFormat(Gelesen.X,3);
                    SymbolInsertListe[listPunkte[intGewaehlterPunkt].Bezeichnung].InsertionPoint.y = GlobalLocal.VermesserFormat(Gelesen.Y,3);
                    SymbolInsertListe[listPunkte[intGewaehlterPunkt].Bezeichnung].InsertionPoint.z = GlobalLocal.VermesserFormat(Gelesen.Z, 3);
                    // Invalidate and Update make VectorDraw recompute the figure at its new
                    // insertion point before the document is redrawn.
                    SymbolInsertListe[listPunkte[intGewaehlterPunkt].Bezeichnung].Invalidate();
                    SymbolInsertListe[listPunkte[intGewaehlterPunkt].Bezeichnung].Update();
                }

                PunktMarkieren(); 
                m_vdDocument.Redraw(true);
            }

            // Both paths close the panel and refill the fields from
            // listPunkte[intGewaehlterPunkt], so that index must be valid here. A new point is
            // appended at the end of the list, so these fields show whichever point the index
            // selects.
            PanelPunktAendernAnAus(false);          
            PunktNummer("  " + listPunkte[intGewaehlterPunkt].Bezeichnung);
            TXT_Manuell_Name.Text = listPunkte[intGewaehlterPunkt].Bezeichnung;
            TXT_Manuell_Rechts.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.X);
            TXT_Manuell_Hoch.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.Y);
            TXT_Manuell_Hoehe.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.Z);

        }

        private void BTN_Punkt_Abbruch_Click(System.Object sender, System.EventArgs e)
        {

            // Toggles the panel rather than closing it, then throws away any typed values by
            // restoring the selected point in F3 format. With intGewaehlterPunkt at -1 the fields
            // are left as they are.
            PanelPunktAendernAnAus(!PNL_Punkt_Aendern.Visible);
            if ((intGewaehlterPunkt > -1) & (listPunkte.Count > 0))
            {
                TXT_Manuell_Name.Text = listPunkte[intGewaehlterPunkt].Bezeichnung;
                TXT_Manuell_Rechts.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.X);
                TXT_Manuell_Hoch.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.Y);
                TXT_Manuell_Hoehe.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", listPunkte[intGewaehlterPunkt].KoGelesen.Z);
            }
        }

        private void PanelPunktAendernAnAus(bool An)
        {

            // BringToFront keeps the panel above overlapping controls. The input fields are
            // enabled only while the panel is visible, and they are cleared only when it opens in
            // new-point mode.
            PNL_Punkt_Aendern.BringToFront();
            PNL_Punkt_Aendern.Visible = An;
            TXT_Manuell_Rechts.Enabled = An;
            TXT_Manuell_Hoch.Enabled = An;
            TXT_Manuell_Hoehe.Enabled = An;
            TXT_Manuell_Name.Enabled = An;

            if ((neuenPunktAnlegen & An))
            {
                TXT_Manuell_Rechts.Text = "";
                TXT_Manuell_Hoch.Text = "";
                TXT_Manuell_Hoehe.Text = "";
                TXT_Manuell_Name.Text = "";

            }

        }

        /// <summary>
        /// Runs only once, while PunktLayer is null. The layer is attached to the document and
        /// given defaults before it is added, and it becomes the active layer. Every other layer
        /// except "Temp" is then locked, so only point symbols and Temp content stay editable.
        /// </summary>
        private void PunktLayerAnlegen()
        {

            if (PunktLayer == null)
            {

                PunktLayer = new vdLayer();
                PunktLayer.SetUnRegisterDocument(m_vdDocument);
                PunktLayer.setDocumentDefaults();
                PunktLayer.Name = "HDPunktLayer";
                m_vdDocument.Layers.AddItem(PunktLayer);
                m_vdDocument.ActiveLayer = PunktLayer;


                foreach (vdLayer item in m_vdDocument.Layers)
                {
                    if (!item.Equals(PunktLayer))
                    {
                        if (!item.Name.Equals("Temp"))
                        {
                            item.Lock = true;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Marks every symbol Deleted before clearing the dictionary, so the figures leave the
        /// drawing too. intGewaehlterPunkt and KartenPositionen are left unchanged.
        /// </summary>
        private void AllePunkteLoeschen()
        {
            foreach (KeyValuePair<string, vdInsert> item in SymbolInsertListe)
            {
                item.Value.Deleted = true;
            }
            SymbolInsertListe.Clear();
            LST_Punkte.Items.Clear();
            LST_Punkte_Karte.Items.Clear();
            LST_RoverTemp.Items.Clear();
            listPunkte.Clear();
        }
        
        private void PIC_Sprache_Click(object sender, EventArgs e)
        {
            // The flag picker opens at the screen position of the language picture.
            OBMENO_Sprache.FRM_Flaggen LaenderWahl = new OBMENO_Sprache.FRM_Flaggen(Uebersetzung, true, PIC_Sprache.PointToScreen(Point.Empty), OBMENO_Sprache.FRM_Flaggen.Bildformate.Pixel64);
            LaenderWahl.ShowDialog();

            // Nothing happens unless a different language was chosen. The new code is stored in
            // the program parameters as well, so it persists beyond this form.
            if (LaenderWahl.neueLaendereinstellung.Code != Uebersetzung.Code)
            {
                Uebersetzung.Code = LaenderWahl.neueLaendereinstellung.Code;
                Maincontroller.getInstance.ProgrammParameter.SprachCode = Uebersetzung.Code;
                SpracheUmschalten();
            }

        }
        /// <summary>
        /// Translates a fixed list of controls, so a new control must be added here to follow
        /// language changes.
        /// </summary>
        private void SpracheUmschalten()
        {
            PIC_Sprache.Image = Uebersetzung.aktuellesLand.Bild_64; 

            Uebersetzung.UebersetzeObjekt(BTN_Carlson); 
            Uebersetzung.UebersetzeObjekt(BTN_CSV); 
            Uebersetzung.UebersetzeObjekt(BTN_Lokalisierung_speichern); 
            Uebersetzung.UebersetzeObjekt(BTN_Messdaten_Laden); 
            Uebersetzung.UebersetzeObjekt(BTN_Punkt_Abbruch); 
            Uebersetzung.UebersetzeObjekt(BTN_Punkt_Aendern); 
            Uebersetzung.UebersetzeObjekt(BTN_Punkt_manuell); 
            Uebersetzung.UebersetzeObjekt(BTN_Punkt_Messen_Oben); 
            Uebersetzung.UebersetzeObjekt(BTN_Punkt_OK); 
            Uebersetzung.UebersetzeObjekt(LBL_Alt); 
            Uebersetzung.UebersetzeObjekt(LBL_Berechnung_Hoehe); 
            Uebersetzung.UebersetzeObjekt(LBL_Berechnung_Lage); 
            Uebersetzung.UebersetzeObjekt(LBL_Berechnung_Rotation); 
            Uebersetzung.UebersetzeObjekt(LBL_Entfernung); 
            Uebersetzung.UebersetzeObjekt(LBL_KeineKoordinaten); 
            Uebersetzung.UebersetzeObjekt(LBL_Lat); 
            Uebersetzung.UebersetzeObjekt(LBL_Long); 
            Uebersetzung.UebersetzeObjekt(LBL_Manuell_Hoch); 
            Uebersetzung.UebersetzeObjekt(LBL_Manuell_Hoehe); 
            Uebersetzung.UebersetzeObjekt(LBL_Manuell_Name); 
            Uebersetzung.UebersetzeObjekt(LBL_Manuell_Rechts); 
            Uebersetzung.UebersetzeObjekt(LBL_Messung); 
            Uebersetzung.UebersetzeObjekt(LBL_NMEA); 
            Uebersetzung.UebersetzeObjekt(LBL_Plan_Plan); 
            Uebersetzung.UebersetzeObjekt(LBL_Plan_Rover); 
            Uebersetzung.UebersetzeObjekt(LBL_Punkt_Ueberschrift); 
            Uebersetzung.UebersetzeObjekt(LBL_Rover); 
            Uebersetzung.UebersetzeObjekt(LBL_Stab); 
            Uebersetzung.UebersetzeObjekt(LBL_Ueberschrift); 
            Uebersetzung.UebersetzeObjekt(LBL_Zeitraum); 
            Uebersetzung.UebersetzeObjekt(LBL_Abweichung);
            Uebersetzung.UebersetzeObjekt(TAB_Berechnung); 
            Uebersetzung.UebersetzeObjekt(TAB_Karte); 
            Uebersetzung.UebersetzeObjekt(TAB_Rover);

            Uebersetzung.UebersetzeObjekt(titlePointControl1.LBL_Title_Hverwenden);
            Uebersetzung.UebersetzeObjekt(titlePointControl1.LBL_Title_Restklaffe_Hoehe);
            Uebersetzung.UebersetzeObjekt(titlePointControl1.LBL_Title_Restklaffe_Lage);
            Uebersetzung.UebersetzeObjekt(titlePointControl1.LBL_Title_Typ);
            Uebersetzung.UebersetzeObjekt(titlePointControl1.LBL_Title_Vverwenden);

            Uebersetzung.UebersetzeObjekt(LBL_Baustelle);
            Uebersetzung.UebersetzeObjekt(LBL_Plan);
            Uebersetzung.UebersetzeObjekt(LBL_NameBasisPosition);
            Uebersetzung.UebersetzeObjekt(LBL_Datum);
            Uebersetzung.UebersetzeObjekt(LBL_Ort);
            Uebersetzung.UebersetzeObjekt(LBL_Observer);
            Uebersetzung.UebersetzeObjekt(LBL_Besonderheiten);
            Uebersetzung.UebersetzeObjekt(BUT_Laden);
            Uebersetzung.UebersetzeObjekt(BUT_MapLoad);
            Uebersetzung.UebersetzeObjekt(BUT_Neu);
            Uebersetzung.UebersetzeObjekt(BUT_Import);
            Uebersetzung.UebersetzeObjekt(BUT_Export);

            Uebersetzung.UebersetzeObjekt(GB_Hoehenbezug); 
            Uebersetzung.UebersetzeObjekt(RB_Gemittelt); 
            Uebersetzung.UebersetzeObjekt(RB_Flaeche);

            Uebersetzung.UebersetzeObjekt(GB_Massstab); 
            Uebersetzung.UebersetzeObjekt(RB_MassstabAnpassen); 
            Uebersetzung.UebersetzeObjekt(RB_MassstabGleich1Setzen);

        }
        private void RB_MassstabGleich1Setzen_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked button applies its setting, but Recalculate_Restklaffen also runs
            // when this button is being unchecked.
            if (RB_MassstabGleich1Setzen.Checked == true)
            {
                Helmert2d_Transformation.MassstabAnpassen = false;
                Maincontroller.getInstance.ProgrammParameter.MasstabAngepasst = false; 
            }
            Recalculate_Restklaffen();
        }
        private void RB_MassstabAnpassen_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_MassstabAnpassen.Checked == true)
            {
                Helmert2d_Transformation.MassstabAnpassen = true;
                Maincontroller.getInstance.ProgrammParameter.MasstabAngepasst = true;
                // The residuals are recalculated first, so m_helmertA and m_helmertO below come
                // from the scaled computation.
                Recalculate_Restklaffen();

                // While data is being loaded the message is skipped, and scaling stays on without
                // asking.
                if (!DatenEinlesenProcessing)
                {
                    // The scale is the length of the (a, o) Helmert vector. For example, a=1.0001
                    // and o=0 give M=1.000100, which is 0.01 m per 100 m.
                    double mittelwert = Math.Sqrt(Math.Pow(m_helmertA, 2) + Math.Pow(m_helmertO, 2));
                    double dblMaassstabAenderung = 100 * mittelwert - 100;
                    string strMsg = string.Format(cultInfo,"\r\nSie arbeiten jetzt mit einem Maßstab von\r\nM = {0:F6}\r\nDies entspricht auf 100 m einer Abweichung von {1:F2} m", mittelwert, dblMaassstabAenderung);

                    using (LanraVex.ObmenoMessageBox msgBox = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.Information, LanraVex.ButLayout.OK_CANCEL, strMsg, new Point(0, 0), new Size(720, 560)))
                    {
                        if (msgBox.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            // Declining reverts the choice by checking the other button, whose
                            // handler switches scaling off and recalculates.
                            RB_MassstabGleich1Setzen.Checked = true;
                        }
                    }
                }
            }
        }

        private void tcpMesszeitraumTick()
        {

            // Each call shows the running averages and the standard deviations of the collected
            // latitude, longitude and altitude values.
            intTicks += 1;
            LBL_NMEA.Text = "Messungen : " + string.Format(cultInfo.NumberFormat, "{0,4}", intGemachteMessung);
            Util.Loggen(System.DateTime.Now.ToLongTimeString() + ":Timer: " + intGemachteMessung.ToString("000000") + "\r\n");
            TXT_Lat.Text = string.Format(cultInfo.NumberFormat, "{0:F8}", dblLatitudeSchnitt);
            TXT_Long.Text = string.Format(cultInfo.NumberFormat, "{0:F8}", dblLongitudeSchnitt);
            TXT_Alt.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", dblAltitudeSchnitt);
            TXT_Lat_Standard.Text = string.Format(cultInfo.NumberFormat, "{0:F8}", GlobalLocal.Standardabweichung(listLatitude, 8));
            TXT_Long_Standard.Text = string.Format(cultInfo.NumberFormat, "{0:F8}", GlobalLocal.Standardabweichung(listLongitude, 8));
            TXT_Alt_Standard.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", GlobalLocal.Standardabweichung(listAltitude, 8));
           

            // ElapsedMilliseconds/1000 is integer division, so 2999 ms counts as 2 s. The bar is
            // set to its Maximum once the measuring period is reached.
            if ((stopwatch.ElapsedMilliseconds / 1000) < intMesszeitraum)
                progMessungNew.Value = (int)stopwatch.ElapsedMilliseconds/1000;
            else progMessungNew.Value = (int)progMessungNew.Maximum;
            PNL_Messung.Update();


            // The measuring period has ended: measuring stops, a sound resource plays and the
            // measuring panel is hidden.
            if ((stopwatch.ElapsedMilliseconds / 1000 >= intMesszeitraum))
            {
                Messen = false;
                ggaOutOutstanding = false;
                stopwatch.Stop();

                System.IO.Stream str = GarreRex.Properties.Resources.Bieps_4;
                System.Media.SoundPlayer snd = new System.Media.SoundPlayer(str);
                snd.Play();

                PNL_Messung.Visible = false;
                BTN_Punkt_Messen_Oben.Enabled = true;

                //nur wenn es auch eine Messung gab
                if (intGemachteMessung > 0)
                {

                    letzteLfdNr++;

                    m_freeNodes.MoveToHead(ref listPunkte, intGewaehlterPunkt, listPunkte.Count);
                    listPunkte[intGewaehlterPunkt].Gemessen = true;
                    // The results are parsed back from the text boxes, so the stored values carry
                    // the displayed precision (F8 for latitude and longitude, F3 for altitude) in
                    // cultInfo's format.
                    listPunkte[intGewaehlterPunkt].KoGemessen.X = double.Parse(TXT_Lat.Text, cultInfo);
                    listPunkte[intGewaehlterPunkt].KoGemessen.Y = double.Parse(TXT_Long.Text, cultInfo);
                    listPunkte[intGewaehlterPunkt].KoGemessen.Z = double.Parse(TXT_Alt.Text, cultInfo);

                    // The UTM zone is fixed once, from the first measured point. m_L0 is the
                    // zone's central meridian: zone 32 gives (2*6-3)=9, the central meridian of
                    // UTM zone 32 in degrees, which is then divided by RHO before the projection
                    // is initialised.
                    if (!zoneDynamicallyDetermined)
                    {
                        m_Zone = Transformations.KarneyVeness.GetZoneKV(listPunkte[intGewaehlterPunkt].KoGemessen.X, listPunkte[intGewaehlterPunkt].KoGemessen.Y);
                        m_table.Zone = (int)m_Zone;
                        GlobalLocal.Init(m_Zone);
                        m_L0 = (((Convert.ToDouble(m_Zone) - 30) * 6 - 3) / RHO);
                        UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                        zoneDynamicallyDetermined = true;
                    }

                    //Bei TempPunkten Höhenwerte aus Messung übernehmen
                    if (listPunkte[intGewaehlterPunkt].Bezeichnung.StartsWith("RoverTemp"))
                    {
                        listPunkte[intGewaehlterPunkt].KoGelesen.Z = listPunkte[intGewaehlterPunkt].KoGemessen.Z;
                    }
                    else
                    {
                        FestpunkteGemessen++;
                    }



                    listPunkte[intGewaehlterPunkt].Use_Horizontal = true;
                    listPunkte[intGewaehlterPunkt].Use_Vertical = true;
                    listPunkte[intGewaehlterPunkt].RodHeight = double.Parse(TXT_Stab.Text, cultInfo);
                    listPunkte[intGewaehlterPunkt].APC = rover.APC;
                    listPunkte[intGewaehlterPunkt].MeasureTime = intMesszeitraum;



                    //Wenn Soll Null, dann nicht verwenden
                    if ((listPunkte[intGewaehlterPunkt].KoGelesen.X == 0) & (listPunkte[intGewaehlterPunkt].KoGelesen.Y == 0))
                    {
                        listPunkte[intGewaehlterPunkt].Use_Horizontal = false;
                    }

                    if (listPunkte[intGewaehlterPunkt].KoGelesen.Z == 0)
                    {
                        listPunkte[intGewaehlterPunkt].Use_Vertical = false;
                    }

                    // A point with no read position but a measured one gets its coordinates
                    // computed. A failure there is only logged, and the measurement stays stored.
                    if ((listPunkte[intGewaehlterPunkt].KoGelesen.X + listPunkte[intGewaehlterPunkt].KoGelesen.Y == 0) & !(listPunkte[intGewaehlterPunkt].KoGemessen.X + listPunkte[intGewaehlterPunkt].KoGemessen.Y == 0))
                    {
                        try
                        {
                            KoordinatenHoehenFestpunkteBerechnen(listPunkte[intGewaehlterPunkt], true, intGewaehlterPunkt);
                        }
                        catch (System.Exception ex)
                        {
                            obmeno.Util.Logger.writeToLogFile("Exception in KoordinatenHoehenFestpunkteBerechnen : " + ex.Message + "\r\n");
                        }
                    }


                    // The first character of the entry at intPositionListBox is replaced by "*" in
                    // both lists, so both lists must hold the same entries at that position.
                    LST_Punkte.Items[intPositionListBox] = "*" + LST_Punkte.Items[intPositionListBox].ToString().Substring(1);
                    LST_Punkte_Karte.Items[intPositionListBox] = "*" + LST_Punkte_Karte.Items[intPositionListBox].ToString().Substring(1);
                    PunktNameMesspunkt = listPunkte[intGewaehlterPunkt].Bezeichnung;
                    DropDownPunkteAktualisieren();
                    KartenPositionen += 1;
                    RoverPositionFix = true;
                    // LST_Punkte must have a selected item here, or ToString on null throws.
                    Util.Loggen("Messpunkt : " + LST_Punkte.SelectedItem.ToString() + "\r\n");
                    Util.Loggen("intGewaehlterPunkt : " + intGewaehlterPunkt.ToString() + "\r\n");

                    ValStruct Lagen = null;
                    try {
                        // If TabelleFuellen throws, Lagen stays null and TabelleFuellen2 is called
                        // with null. Each failure is logged and the rest of the step continues.
                        Lagen = TabelleFuellen(Lagen);
                    } catch (System.Exception ex)
                    {
                        obmeno.Util.Logger.writeToLogFile("Exception in TabelleFuellen : " + ex.Message + "\r\n");
                    }

                    try {
                        TabelleFuellen2(Lagen);
                    }
                    catch (System.Exception ex)
                    {
                        obmeno.Util.Logger.writeToLogFile("Exception in TabelleFuellen2 : " + ex.Message + "\r\n");
                    }

                    GlobalLocal.setTable(m_table);
                }


                // The data file is written and the controls are re-enabled even when no reading
                // arrived, so a failed measurement still unlocks the form.
                MessdatenSchreiben(System.IO.Path.Combine(speichernVerzeichnis, speichernDatei),false);
                LST_Punkte.Enabled = true;
                BTN_CSV.Enabled = true;
                BTN_Carlson.Enabled = true;
                BTN_Ende.Enabled = true;
                CBO_Messzeit.Enabled = true;
                PNL_Punkt_Aendern.Enabled = true;
                BTN_Punkt_Aendern.Enabled = true;
                BTN_Punkt_manuell.Enabled = true;
                BTN_Messdaten_Laden.Enabled = true;
                TXT_Stab.Enabled = true;
                BTN_Hilfe.Enabled = true;
                BTN_Version.Enabled = true;
                // The map timer is restarted only if it is not already running, the same guard
                // used when the panel is cancelled.
                if ((!timerKarteRunning))
                {
                    timerKarte.Start();
                    timerKarteRunning = true;
                }


                BTN_MessungAbbrechen.Visible = false;


            }





        }


        private void ttt_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The short-circuit || means Connected is read only when the client exists; this
            // handler only logs and does not reconnect.
            if (RoverMainTCPClient == null || !RoverMainTCPClient.Connected) Util.Loggen("Verbindung verloren\r\n");
            
        }
        private void TXT_Long_Abweichung_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
