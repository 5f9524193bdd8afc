/*
 * Splits a byte buffer of NMEA sentences into single sentences and uses GGA, GMP and GST data to
 * update the rover position, its accuracy display and, while a measurement runs, running sums and
 * averages of the measured position. A GGA with a valid position sets ggaOutOutstanding, and the
 * next GST whose deviations are within Limit uses that position once and clears the flag, so each
 * GGA adds at most one sample. The remaining handlers marshal PointItemControl changes onto the UI
 * thread and pick free running numbers for manual and rover-fix points. They also fill report
 * counts and warning flags in m_table and render a PDF protocol from listPunkte. Others create a
 * new construction site folder and reset the form, or load a rover's Rover.xml to set up the
 * connection controls and the correction-data switch.
 */
using obmeno.Util;
using PointDouble = JaldaFen.PointDouble;
using ePointAttributes = JaldaFen.ePointAttributes;
using OxyPlot;
using OxyPlot.WindowsForms;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
namespace GarreRex
{
    public partial class FRM_Lokalisierung : Form
    {
        #region NEW

        /// <summary>
        /// A sentence is taken as the bytes from a '$' up to the next '$'. The last sentence in the
        /// buffer stays there until a later '$' arrives, so the loop ends at the break below.
        /// </summary>
        private void NMEA_VerarbeitenNew()
        {
            try
            {
                // A result of -1 means the buffer holds no sentence start, and the loop is skipped
                // entirely.
                int index = Array.IndexOf(m_blockBuffer, (byte)'$');

                while (index >= 0)
                {
                    // Verwerfe das Bytearray vor (includiv) dem Buchstaben '$' 
                    if (index > 0)
                    {
                        // Shifts the buffer left so the '$' sits at position 0. For example, with
                        // '$' at 5, bytes 5 onward move to 0 and m_actualBuflen drops by 5.
                        Array.Copy(m_blockBuffer, index, m_blockBuffer, 0, m_blockBuffer.Length - index);
                        m_actualBuflen -= index;
                    }

                    // Suche den Nächsten '$'
                    int index2 = Array.IndexOf(m_blockBuffer, (byte)'$', 1);

                    // A second '$' means the current sentence is complete, so it can be decoded
                    // and dropped.
                    if (index2 > 0)
                    {
                        // The sentence is decoded with enc, and every CR and LF is removed so
                        // StartsWith and the parsers see a single line.
                        string str = enc.GetString(m_blockBuffer, 0, index2);
                        str = str.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");

                        // The GP and GN talker prefixes are treated alike, as they are for GMP and
                        // GST below.
                        if ((str.StartsWith("$GPGGA")) || (str.StartsWith("$GNGGA")))
                        {
                            // Korrekturdaten follows the rover's corrDataService setting (see
                            // AdjustConnectionControls). The raw GGA text is stored before
                            // parsing, so even a GGA that parses as bad is kept.
                            if (Korrekturdaten)
                            {
                                CorrData.m_GGA_asNMEA = str;
                            }
                            // The parse result is compared with the sentinel values badGGA and
                            // nullGGA to pick one of three cases.
                            m_LastGGA = ParseNMEA.ParseGGA(str);

                            // For a bad GGA the pending flag is cleared, so a later GST cannot add
                            // a sample from an older position.
                            if (ParseNMEA.GPGGA_IsEqual(m_LastGGA, ParseNMEA.badGGA))
                            {
                                Util.Loggen(DateTime.Now.ToLongTimeString() + "*** bad GGA:  " + str + "\r\n");
                                ggaOutOutstanding = false;
                            }
                            else if (ParseNMEA.GPGGA_IsEqual(m_LastGGA, ParseNMEA.nullGGA))
                            {
                                // A null GGA leaves the stored coordinates untouched and only
                                // refreshes the rover status and map colour.
                                RoverStatusWechsel(m_LastGGA.PositionType, m_LastGST.sdev_horizontal, m_LastGST.sdev_vertical);
                                KarteFarbeAnzeigen();
                            }
                            else
                            {
                                // The latitude and longitude keep the ddmm.mmmm form that the
                                // conversion in the GST branch expects.
                                dblLatitude = m_LastGGA.Latitude;
                                dblLongitude = m_LastGGA.Longitude;
                                dblAltitude = m_LastGGA.Altitude;
                                dblGeoidKorrektur = m_LastGGA.GeoidalSeparation;
                                // The altitude is raised by the geoidal separation. Example: 100.0
                                // plus 47.5 gives 147.5.
                                dblAltitude += dblGeoidKorrektur;
                                // GlobalInDecimalDegrees takes longitude first, and its X and Y
                                // are crossed over into RoverGPS.
                                PointDouble pd = GlobalInDecimalDegrees(dblLongitude, dblLatitude);
                                RoverGPS.X = pd.Y;
                                RoverGPS.Y = pd.X;
                                // The rod length is subtracted and the result is rounded to 3
                                // decimals. Example: 147.5 minus a 2.0 rod gives 145.5.
                                RoverGPS.Z = GlobalLocal.VermesserFormat(dblAltitude - dblStabLaenge, 3);
                                // This marks one fresh position as ready to be used by the next
                                // good GST.
                                ggaOutOutstanding = true;

                                Util.Loggen(intGemachteMessung.ToString("000000") + ":  " + str + "\r\n");
                                if (Korrekturdaten)
                                {
                                    CorrData.GetCorrectiondata();
                                    // The correction age is shown with one decimal in both labels.
                                    LBL_CorrAge_Value.Text =
                                        string.Format(cultInfo.NumberFormat, "{0:F1}", m_LastGGA.correctionAge);
                                    LBL_CorrAge_Value_2.Text = LBL_CorrAge_Value.Text;
                                }
                                // The status uses the deviations from the most recent GST, which
                                // arrives as a separate sentence.
                                RoverStatusWechsel(m_LastGGA.PositionType, m_LastGST.sdev_horizontal, m_LastGST.sdev_vertical);
                                KarteFarbeAnzeigen();
                            }
                            // Every branch ends the same way. The processed sentence is dropped,
                            // the next '$' moves to position 0, and the search restarts there.
                            Array.Copy(m_blockBuffer, index2, m_blockBuffer, 0, m_blockBuffer.Length - index2);
                            m_actualBuflen -= index2;
                            index = Array.IndexOf(m_blockBuffer, (byte)'$');
                        }

                        else if ((str.StartsWith("$GNGMP")) || (str.StartsWith("$GLGMP")) || (str.StartsWith("$GPGMP")))
                        {
                            // The GMP is kept only if its Hochwert differs from nullGMP's, so a
                            // failed parse leaves the previous m_LastGMP in place.
                            ParseNMEA.GPGMP_Data gmp = ParseNMEA.ParseGMP(str);
                            if (gmp.Hochwert != ParseNMEA.nullGMP.Hochwert)
                                m_LastGMP = gmp;

                            Array.Copy(m_blockBuffer, index2, m_blockBuffer, 0, m_blockBuffer.Length - index2);
                            m_actualBuflen -= index2;
                            index = Array.IndexOf(m_blockBuffer, (byte)'$');
                        }

                        else if ((str.StartsWith("$GNGST")) || (str.StartsWith("$GPGST")) || (str.StartsWith("$GLGST")))
                        {
                            // The GST line is logged with two trailing spaces and no line break.
                            m_LastGST = ParseNMEA.ParseWildcardGST(str);

                            Util.Loggen(intGemachteMessung.ToString("000000") + ":  " + str + "  ");

                            // The three deviations are shown with 3 decimals, and only for a
                            // non-null GST.
                            if (!ParseNMEA.GPGST_IsEqual(m_LastGST, ParseNMEA.nullGST))
                            {
                                AnzeigeAbweichung(
                                    string.Format(cultInfo.NumberFormat, "{0:F3}", m_LastGST.sdev_latitude),
                                    string.Format(cultInfo.NumberFormat, "{0:F3}", m_LastGST.sdev_longitude),
                                    string.Format(cultInfo.NumberFormat, "{0:F3}", m_LastGST.sdev_altitude));

                                // A sample needs both the horizontal deviation, sqrt(lat² + lon²),
                                // and the altitude deviation to be within Limit. Example: 0.012
                                // and 0.016 give 0.02, which passes a Limit of 0.03 if the
                                // altitude deviation is 0.025.
                                if (Messen)
                                {
                                    // Messung starten / pausieren
                                    if ((Math.Sqrt(Math.Pow(m_LastGST.sdev_latitude, 2) + Math.Pow(m_LastGST.sdev_longitude, 2)) <= Limit)
                                            && m_LastGST.sdev_altitude <= Limit)
                                    {
                                        // On good accuracy the progress bar turns green, the
                                        // stopwatch starts if it was stopped, and the measurement
                                        // is un-paused.
                                        progMessungNew.ForeColor = Color.FromArgb(0, 176, 80);
                                        if (!stopwatch.IsRunning)
                                            stopwatch.Start();

                                        MessungPause(false);

                                        Util.Loggen(intGemachteMessung.ToString("000000") + ":  " + str + "  ");

                                        // The lock makes the test and the clearing of
                                        // ggaOutOutstanding one step against any other holder of
                                        // ggaLock.
                                        lock (ggaLock)
                                        {
                                            if (ggaOutOutstanding)
                                            {
                                                boolPunkteGemessen = true;
                                                // The counter rises before the averages are
                                                // computed, so they never divide by zero.
                                                intGemachteMessung++;

                                                // NMEA gives positions as ddmm.mmmm. Example:
                                                // 4807.038 gives the whole part 48 of 48.07038, then 48 +
                                                // 7.038/60 = 48.1173 decimal degrees.
                                                tempLatitude = Math.Truncate(dblLatitude / 100);
                                                // Longitude is converted the same way. Example:
                                                // 1131.000 gives 11 + 31/60 = 11.5167.
                                                tempLongitude = Math.Truncate(dblLongitude / 100);
                                                tempLatitude = tempLatitude + ((dblLatitude - (tempLatitude * 100)) / 60);
                                                tempLongitude = tempLongitude + ((dblLongitude - (tempLongitude * 100)) / 60);
                                                // The rod length is subtracted from the shared
                                                // dblAltitude field here. The next valid GGA sets
                                                // that field afresh.
                                                dblAltitude = dblAltitude - dblStabLaenge;
                                                dblLatitudeGesamt = dblLatitudeGesamt + tempLatitude;
                                                dblLongitudeGesamt = dblLongitudeGesamt + tempLongitude;
                                                dblAltitudeGesamt = dblAltitudeGesamt + dblAltitude;
                                                // Each average is the sum over the count. Example:
                                                // samples 48.1 and 48.3 give a sum of 96.4, a count
                                                // of 2 and a mean of 48.2.
                                                dblLatitudeSchnitt = dblLatitudeGesamt / intGemachteMessung;
                                                dblLongitudeSchnitt = dblLongitudeGesamt / intGemachteMessung;
                                                dblAltitudeSchnitt = dblAltitudeGesamt / intGemachteMessung;


                                                // The individual samples are kept alongside the
                                                // sums.
                                                listLatitude.Add(tempLatitude);
                                                listLongitude.Add(tempLongitude);
                                                listAltitude.Add(dblAltitude);


                                                // This is called once for each accepted sample.
                                                this.tcpMesszeitraumTick();


                                                // The flag is cleared so the next sample waits for a
                                                // new GGA.
                                                ggaOutOutstanding = false;

                                                Util.Loggen("*** " + tempLatitude.ToString() + "  " + tempLongitude.ToString() + "  " + dblAltitude.ToString() + "\r\n");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On too large a deviation the measurement is paused, and
                                        // the pending GGA flag is left as it was.
                                        MessungPause(true);
                                    }
                                }
                            }
                            else
                            {
                                Util.Loggen("(in GST) strDaten: " + str + "\r\n");
                            }
                            Array.Copy(m_blockBuffer, index2, m_blockBuffer, 0, m_blockBuffer.Length - index2);
                            m_actualBuflen -= index2;
                            index = Array.IndexOf(m_blockBuffer, (byte)'$');

                        }
                        else
                        {
                            // ignore other NMEA-Strings
                            Array.Copy(m_blockBuffer, index2, m_blockBuffer, 0, m_blockBuffer.Length - index2);
                            m_actualBuflen -= index2;
                            index = Array.IndexOf(m_blockBuffer, (byte)'$');
                        }
                    }
                    else
                    {
                        // An unfinished sentence stays at the front of the buffer for the next
                        // call.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends processing of this block. The sentence that failed is logged
                // below and dropped from the buffer once its end is known.
                Logger.writeToLogFile("1.NMEA Parsing interrupted: " + e.Message);

                // The search from 1 finds where the failing sentence ends. If it has no end yet,
                // it is only logged and stays in the buffer.
                int index = Array.IndexOf(m_blockBuffer, (byte)'$', 1);
                if (index > 0)
                {
                    string str = enc.GetString(m_blockBuffer, 0, index);
                    Logger.writeToLogFile("1.Bad NMEA: message: " + str);
                    Array.Copy(m_blockBuffer, index, m_blockBuffer, 0, m_blockBuffer.Length - index);
                    m_actualBuflen -= index;
                }
                else
                {
                    string str = enc.GetString(m_blockBuffer);
                    Logger.writeToLogFile("1.Bad NMEA: message does not end with newline" + str);
                }
            }
        }
        #endregion NEW

        #region private functions

        /// <summary>
        /// Called off the UI thread, this posts the add through BeginInvoke and returns before the
        /// control is added. ControlDelete and ControlsRearrange follow the same pattern.
        /// </summary>
        private void ControlAdd(PointItemControl pictrl)
        {
            if (panel7.InvokeRequired)
            {
                this.BeginInvoke(m_ctrlAddCallback, pictrl);
            }
            else
            {
                panel7.Controls.Add(pictrl);
            }
        }
        private void ControlDelete(PointItemControl pictrl)
        {
            if (panel7.InvokeRequired)
            {
                this.BeginInvoke(m_ctrlDeleteCallback, pictrl);
            }
            else
            {
                panel7.Controls.Remove(pictrl);
            }
        }
        private void ControlsRearrange(int i)
        {
            if (panel7.InvokeRequired)
            {
                this.BeginInvoke(m_ctrlsRearrangeCallback, i);
            }
            else
            {
                Rearrange_PointItemControls(i);
            }
        }

        /// <summary>
        /// Stops measuring, drops any pending GGA and stops the stopwatch without resetting it. The
        /// running sums are not touched here. Controls are re-enabled and the map timer restarts if
        /// it was not running.
        /// </summary>
        private void BTN_MessungAbbrechen_Click(object sender, EventArgs e)
        {
            Messen = false;
            ggaOutOutstanding = false;
            stopwatch.Stop();
            LST_Punkte.Enabled = true;
            PNL_Messung.Visible = false;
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

            BTN_MessungAbbrechen.Visible = false;

            if (!timerKarteRunning)
            {
                timerKarte.Start();
                timerKarteRunning = true;
            }
        }
        /// <summary>
        /// Returns the first lfdNr, counting up from manuellerPunktAktIndex, that no point in
        /// listPunkte uses. The field advances as it goes, so the next call resumes there. Example:
        /// field 5 with points 5 and 6 taken moves the field to 7 and returns 7. At
        /// MAX_MANUALLY_INDEX that value is returned without checking it.
        /// </summary>
        private int GetNextManualIndex()
        {
            Punkte pkt = null;
            int result;
            try
            {
                pkt = listPunkte.Find((Punkte o) => { return (o.lfdNr == manuellerPunktAktIndex); });
                if (pkt == null)
                {
                    result = manuellerPunktAktIndex;
                    return result;
                }
            }
            catch
            {
                result = manuellerPunktAktIndex;
                return result;
            }

            manuellerPunktAktIndex++;
            if (manuellerPunktAktIndex < MAX_MANUALLY_INDEX)
                result = GetNextManualIndex();
            else
                result = MAX_MANUALLY_INDEX;

            return result;
        }

        /// <summary>
        /// Uses the same scheme as GetNextManualIndex, with roverFixAktIndex and a cap of
        /// MAX_ROVERFIX_INDEX.
        /// </summary>
        private int GetNextRoverFixIndex()
        {
            Punkte pkt = null;
            int result;
            try
            {
                pkt = listPunkte.Find((Punkte o) => { return (o.lfdNr == roverFixAktIndex); });
                if (pkt == null)
                {
                    result = roverFixAktIndex;
                    return result;
                }
            }
            catch
            {
                result = roverFixAktIndex;
                return result;
            }

            roverFixAktIndex++;
            if (roverFixAktIndex < MAX_ROVERFIX_INDEX)
                result = GetNextRoverFixIndex();
            else
                result = MAX_ROVERFIX_INDEX;

            return result;
        }

        #endregion private functions

        #region Event Helper Functions

        private void Combo_Baudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Int32.Parse throws if the selected item is not a whole number.
            Maincontroller.getInstance.ProgrammParameter.Baudrate = Int32.Parse(Combo_Baudrate.SelectedItem.ToString());
            Baudrate = Maincontroller.getInstance.ProgrammParameter.Baudrate;
        }

        private void progMessung_Click(object sender, EventArgs e)
        {

        }

        private void progMessungNew_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// For each PointItemControl in panel7, finds the entry in table[0] whose Description
        /// equals the control's Id. Its HRMS and VRMS are then set to the control's residuals, or
        /// to "NaN" when the position or height is not used. Only the first matching entry per
        /// control is changed.
        /// </summary>
        private void UpdateBerechnugspunkteRMS()
        {
            ValStruct tempValStruct = null;

            foreach (Control ctrl in panel7.Controls)
            {
                if (ctrl is PointItemControl)
                {
                    PointItemControl PointItemControl = ctrl as PointItemControl;
                    foreach (LocEntry le in m_table.table[0].Points)
                    {
                        try
                        {
                            // Entries where this lookup throws or finds no Description are
                            // skipped.
                            tempValStruct = Array.Find(le.PointAttrs, (ValStruct o) => { return (o.Name == ePointAttributes.Description.ToString()); });
                        }
                        catch
                        {
                            continue;
                        }

                        if (tempValStruct == null)
                            continue;

                        if (tempValStruct.Value == PointItemControl.Id)
                        {
                            tempValStruct = Array.Find(le.PointAttrs, (ValStruct o) => { return (o.Name == ePointAttributes.HRMS.ToString()); });
                            if (PointItemControl.UseLage)
                            {
                                tempValStruct.Value = PointItemControl.RestklaffenLage;
                            }
                            else
                            {
                                tempValStruct.Value = "NaN";
                            }

                            tempValStruct = Array.Find(le.PointAttrs, (ValStruct o) => { return (o.Name == ePointAttributes.VRMS.ToString()); });
                            if (PointItemControl.UseHoehe)
                            {
                                tempValStruct.Value = PointItemControl.RestklaffenHoehe;
                            }
                            else
                            {
                                tempValStruct.Value = "NaN";
                            }

                            break;
                        }
                    }
                }
            }
        }

        #endregion Event Helper Functions

        #region "Events"

        private void RB_Gemittelt_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both radio buttons on a switch, so only the newly checked
            // one acts. It sets the undulation mode and recomputes the residuals.
            if (RB_Gemittelt.Checked)
            {
                Maincontroller.getInstance.ProgrammParameter.HoehenbezugGemittelt = true;
                GlobalLocal.ModeCalculateUndulation = GlobalLocal.eModeCalculateUndulation.gemittelt;
                Recalculate_Restklaffen();
            }
        }

        private void RB_Flaeche_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_Flaeche.Checked)
            {
                Maincontroller.getInstance.ProgrammParameter.HoehenbezugGemittelt = false;
                GlobalLocal.ModeCalculateUndulation = GlobalLocal.eModeCalculateUndulation.flaeche;
                Recalculate_Restklaffen();
            }
        }

        private void BUT_Protocol_Click(object sender, EventArgs e)
        {
            // The storage path is refreshed first. General info is saved only when that path is
            // set, and after that the report values and the PDF follow.
            UpdateStorageDir();

            if (storageDir.ConstructionSitePath != null && storageDir.ConstructionSitePath != String.Empty)
            {
                ltTextDict.SetGuiGeneralEntries(ref ltTextDict, ltDict, renewDate);
                ltTextDict.SaveGeneralInfo(storageDir.ConstructionSitePath, ref ltTextDict, ltDict, renewDate);
            }

            LokalisierungsWerteSetzen();
            generateProtocol = true;
            GenerateProtocol();
        }

        /// <summary>
        /// Counts the measured fixed points and RoverTemp points that are used, by position and by
        /// height, and sets the warning flags for the report. The warnings are: maximum deviation
        /// over 3 cm, fewer than 3 fixed points for position, fewer than 2 for height, and any
        /// RoverTemp point in use.
        /// </summary>
        public void LokalisierungsWerteSetzen()
        {
            // All counters and flags are reset, so repeated reports do not add up.
            m_table.Festpunkte_Horizontal = 0;
            m_table.Festpunkte_Vertical = 0;
            m_table.RoverTemp_Horizontal = 0;
            m_table.RoverTemp_Vertical = 0;

            m_table.Meldung_Abweichung_Hoehe = false;
            m_table.Meldung_Abweichung_Lage = false;
            m_table.Meldung_AnzPunkte_Hoehe = false;
            m_table.Meldung_AnzPunkte_Lage = false;
            m_table.Meldung_TempPunkte = false;

            int i = 0;
            // The RMS values are written into m_table before the points are counted.
            UpdateBerechnugspunkteRMS();
            foreach (Punkte pkt in listPunkte)
            {
                if ((pkt.Use_Horizontal || pkt.Use_Vertical) && pkt.Gemessen)
                {
                    i++;
                }

                // A point counts only when it is measured and used. Names starting with
                // "RoverTemp" are counted apart from fixed points.
                if (pkt.Bezeichnung.StartsWith("RoverTemp"))
                {
                    if (pkt.Use_Horizontal && pkt.Gemessen)
                        m_table.RoverTemp_Horizontal++;
                    if (pkt.Use_Vertical && pkt.Gemessen)
                        m_table.RoverTemp_Vertical++;
                }
                else
                {
                    if (pkt.Use_Horizontal && pkt.Gemessen)
                        m_table.Festpunkte_Horizontal++;
                    if (pkt.Use_Vertical && pkt.Gemessen)
                        m_table.Festpunkte_Vertical++;
                }
            }

            m_table.MaxAbweichung_Lage = MaxAbweichung[0, 1];
            m_table.MaxAbweichung_Hoehe = MaxAbweichung[1, 1];

            // The limits are strict. Example: 0.031 sets a warning, while 0.03 does not.
            if (m_table.MaxAbweichung_Lage > 0.03)
                m_table.Meldung_Abweichung_Lage = true;
            if (m_table.MaxAbweichung_Hoehe > 0.03)
                m_table.Meldung_Abweichung_Hoehe = true;
            if (m_table.Festpunkte_Horizontal < 3)
                m_table.Meldung_AnzPunkte_Lage = true;
            if (m_table.Festpunkte_Vertical < 2)
                m_table.Meldung_AnzPunkte_Hoehe = true;
            if (m_table.RoverTemp_Horizontal + m_table.RoverTemp_Vertical > 0)
                m_table.Meldung_TempPunkte = true;

            //Keine doubles mehr an HostSoftware übergeben
            try
            {
                // Position values are rounded to 3 decimals and angles to 4. An exception stops
                // the rounding, and the values not yet reached keep their previous form.
                m_table.Helmert_X0 = GlobalLocal.VermesserFormat(m_table.Helmert_X0, 3);
                m_table.Helmert_Y0 = GlobalLocal.VermesserFormat(m_table.Helmert_Y0, 3);
                m_table.Vtranslation = GlobalLocal.VermesserFormat(m_table.Vtranslation, 3);
                m_table.StdAbweichung = GlobalLocal.VermesserFormat(m_table.StdAbweichung, 3);
                m_table.Rotation = GlobalLocal.VermesserFormat(m_table.Rotation, 4);
                m_table.MeridianKonvergenz = GlobalLocal.VermesserFormat(m_table.MeridianKonvergenz, 4);
                m_table.MaxAbweichung_Lage = GlobalLocal.VermesserFormat(m_table.MaxAbweichung_Lage, 3);
                m_table.MaxAbweichung_Hoehe = GlobalLocal.VermesserFormat(m_table.MaxAbweichung_Hoehe,3);
            }
            catch
            { }
        }

        private void BUT_Neu_Click(object sender, EventArgs e)
        {
            // Cancelling the keyboard dialog leaves everything unchanged.
            using (OBMENOTastatur.TastaturAlpha tastAlpha = new OBMENOTastatur.TastaturAlpha(TXT_Box_Baustelle))
            {
                tastAlpha.TopMost = true;
                if (tastAlpha.ShowDialog() != DialogResult.OK)
                {
                    tastAlpha.Dispose();
                    return;
                }
                else
                {
                    Baustelle = TXT_Box_Baustelle.Text;
                }
            }

            //bestehende Verzeichnisse finden
            if (System.IO.Directory.Exists(System.IO.Path.Combine(rootDir, Baustelle)))
            {
                using (LanraVex.ObmenoMessageBox msgBox = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.FEHLER, LanraVex.ButLayout.OK, Uebersetzung.UebersetzeText("ERR_BaustelleExistiert", "\r\nBaustelle existiert bereits:\r\nBitte anderen Namen wählen!\r\n"), new Point(0, 0), new Size(720, 560)))
                {
                    if (msgBox.ShowDialog() == DialogResult.OK)
                        msgBox.Dispose();
                }
                return;
            }
            else
            {

                string strDatum = System.DateTime.Now.ToShortDateString();
                TXT_Box_NameBasisPosition.Text = "";
                TXT_Box_Datum.Text = strDatum;
                TXT_Box_Ort.Text = "";
                TXT_Box_Observer.Text = "";
                TXTbox_Map.Text = "";

                // The Lokalisierung subfolder is created, and then storage, points and map are
                // reset.
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(rootDir, Baustelle, "Lokalisierung"));
                UpdateStorageDir();
                AllePunkteLoeschen();

                KarteSchliessen();

                // an dieser Stelle wird Zone neu besstimmt.
                zoneDynamicallyDetermined = false;
                ltTextDict.Baustelle = TXT_Box_Baustelle.Text;
                ltTextDict.NameBasisPosition = "";
                ltTextDict.Datum = strDatum;
                ltTextDict.Ort = "";
                ltTextDict.Beobachter = "";
                ltTextDict.Besonderheiten = "";
                ltTextDict.Karte = "";

                ltTextDict.FillGuiGeneralEntries(ltTextDict, ref ltDict);


                KartenDatei = string.Empty;

                if (nrPointItemControl > 0)
                {
                    // The count is copied first, so the loop bounds stay fixed while controls are
                    // deleted from the highest number down.
                    int anzControls = nrPointItemControl;
                    for (int i = anzControls; i > 0; i--)
                    {
                        DeletePointItemControl(i);
                    }
                }
                if (vdBaseControl1.ActiveDocument != null) vdBaseControl1.ActiveDocument.ClearAll();
                KarteAnzeigen();

                KarteGeladen = false;
            }
        }

        private void BUT_MapLoad_Click(object sender, EventArgs e)
        {
            Map_Click(sender, e);
        }

        /// <summary>
        /// Builds rootDir/site/Lokalisierung from the text boxes and creates it if it is missing.
        /// It returns true in every case, including when creation failed.
        /// </summary>
        private bool UpdateStorageDir()
        {
            String Error = String.Empty;

            storageDir.Locality = TXT_Box_Ort.Text;
            storageDir.ConstructionSite = TXT_Box_Baustelle.Text;
            storageDir.ConstructionSitePath = System.IO.Path.Combine(storageDir.rootDir, storageDir.ConstructionSite, "Lokalisierung");

            if (!System.IO.Directory.Exists(storageDir.ConstructionSitePath))
            {
                try
                {
                    System.IO.DirectoryInfo dInfo2 = System.IO.Directory.CreateDirectory(storageDir.ConstructionSitePath);

                }
                catch (Exception e)
                {
                    Error = "Directory " + storageDir.ConstructionSitePath + " konnte nicht angelegt werden.\r\nSystemError: " + e.Message;
                }
            }

            ltTextDict.Baustelle = storageDir.ConstructionSite;
            ltTextDict.Ort = storageDir.Locality;

            speichernVerzeichnis = storageDir.ConstructionSitePath;

            return true;
        }

        private Boolean GenerateProtocol()
        {
            int i = 0;
            ListPoints.Clear();
            // Counts measured points that are not RoverTemp points.
            int anzFestpunkte = listPunkte.FindAll((Punkte o) => { return (!o.Bezeichnung.StartsWith("RoverTemp") && o.Gemessen); }).Count;

            foreach (Punkte pkt in listPunkte)
            {
                if (pkt.Bezeichnung.StartsWith("RoverTemp") || !pkt.Gemessen)
                {
                }
                else
                {
                    i++;
                    // Once a second measured fixed point is reached, rover positioning is
                    // disabled.
                    if (i > 1)
                    {
                        PNL_Rover_Positionieren.Enabled = false;
                    }
                }

                // With more than one measured fixed point, RoverTemp points are marked unmeasured
                // and left out of the report. Otherwise they are included.
                if (anzFestpunkte > 1 && pkt.Bezeichnung.StartsWith("RoverTemp"))
                {
                    pkt.Gemessen = false;
                    continue;
                }
                else
                {
                    double X = GlobalLocal.VermesserFormat(pkt.KoGelesen.X, 3);
                    double Y = GlobalLocal.VermesserFormat(pkt.KoGelesen.Y, 3);

                    // Calculated points report 0 for their read X and Y. Z is passed unrounded.
                    if (pkt.Gerechnet)
                    {
                        X = 0.0;
                        Y = 0.0;
                    }

                    ListPoints.Add(new sPointAttributes
                    {
                        Id = pkt.Bezeichnung,
                        RechtswertGelesen = X,
                        HochwertGelesen = Y,
                        HoeheGelesen = pkt.KoGelesen.Z,
                        Gemessen = pkt.Gemessen,
                        Latitude = pkt.KoGemessen.X,
                        Longitude = pkt.KoGemessen.Y,
                        Altitude = pkt.KoGemessen.Z,
                        UseLage = pkt.Use_Horizontal,
                        UseHoehe = pkt.Use_Vertical,
                        InternalLfdNr = pkt.lfdNr,
                        RodHeight = pkt.RodHeight,
                        APC = pkt.APC,
                        MeasureTime= pkt.MeasureTime
                    });
                }
            }

            // The deviations are parsed from the label texts with cultInfo, so a non-numeric label
            // throws before any PDF is made. The last two characters of the rotation text are cut
            // off before parsing.
            sStddevs stddevs = new sStddevs
            {
                StdDevPos = double.Parse(LBL_StandardAbweichung_Lage.Text, cultInfo),
                StdDevHeight = double.Parse(LBL_StandardAbweichung_Hoehe.Text, cultInfo),
                Rotation = double.Parse(LBL_RotationValue.Text.Substring(0, (LBL_RotationValue.Text.Length - 2)), cultInfo),
                ProjectionScale = m_table.MassstabProjektion
            };

            double usableLimit = 0.0;
            Ueberdeckung neuDeckung = new Ueberdeckung();
            // usableLimit comes from the fixed-point coverage check and is passed into the
            // document.
            neuDeckung.CheckEnoughFixpointsMeasured(listPunkte, true, out usableLimit);
            MigraDocCore.DocumentObjectModel.Document Document = EvaluationProtocol.CreateDocument(ltTextDict, ListPoints, ListMeasuredPoints, stddevs, PointsFromWhom, usableLimit);

            MigraDocCore.Rendering.PdfDocumentRenderer renderer = new MigraDocCore.Rendering.PdfDocumentRenderer(true);
            renderer.Document = Document;
            renderer.RenderDocument();
            // The file is named Protokoll_<Ort>_<Baustelle>.pdf. Only saving is inside the try,
            // while rendering happens before it.
            string filename = System.IO.Path.Combine(storageDir.ConstructionSitePath, "Protokoll_" + ltDict["Ort"].Text + "_" + ltDict["Baustelle"].Text + ".pdf");

            try
            {
                renderer.PdfDocument.Save(filename);
                using (LanraVex.ObmenoMessageBox msgBox = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.KEIN_FEHLER, LanraVex.ButLayout.OK, "\r\nProtokoll:\r\n" + filename + "\r\nwurde erfolgreich erstellt", new Point(0, 0), new Size(0, 0)))
                {
                    if (msgBox.ShowDialog() == DialogResult.OK)
                    {
                        msgBox.Dispose();
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                using (LanraVex.ObmenoMessageBox msgBox = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.FEHLER, LanraVex.ButLayout.OK, "\r\nProtokoll:\r\n" + filename + "\r\nkonnte nicht erstellt werden!\r\nSystemmeldung; " + e.Message, new Point(0, 0), new Size(0, 0)))
                {
                    if (msgBox.ShowDialog() == DialogResult.OK)
                    {
                        msgBox.Dispose();
                    }
                }
                return false;
            }
        }

        private void BUT_SelectRover_Click(object sender, EventArgs e)
        {
            using (FRM_Rover selectRover = new FRM_Rover())
            {
                // Cancel leaves the current rover and label unchanged.
                if (selectRover.ShowDialog() == DialogResult.Cancel)
                {

                    return;
                }
                LBL_SelectedRover.Text = selectRover.Rover;
                bool ok = false;
                // ok is false when Rover.xml is missing. In that case rover is null, and the
                // method returns after the warning box, however it is closed.
                rover = GetRoverFromFile(selectRover.Rover, out ok);
                if (ok == false)
                {
                    string msg = "Datei " + System.IO.Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "current", "Maschine", "Rover", selectRover.Rover, "Rover.xml") + " nicht vorhanden oder nicht lesbar!\r\n";
                    using (LanraVex.ObmenoMessageBox msgBox = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.WARNUNG, LanraVex.ButLayout.OK, msg, new Point(0, 0), new Size(720, 560)))
                    {
                        msgBox.ShowDialog();
                    }
                    return;
                }
                // Adjust Connection Controls
                AdjustConnectionControls(rover);
            }
        }
        /// <summary>
        /// A serial connection gets the COM port and baud controls. Any other mode gets the IP port
        /// and address boxes.
        /// </summary>
        private void AdjustConnectionControls(CL_Rover rover)
        {


            if (rover.Connection.ConnectionData.connMode == Connection.ConnectionMode.ConnSerial)
            {

                Combo_comports.Size = new Size(250, Combo_comports.Size.Height);
                LBL_Comport.Text = "COM Port";
                // A port that is not in the list is added first, so that it can be selected.
                if (!Combo_comports.Items.Contains(rover.Connection.ConnectionData.comPort))
                {
                    Combo_comports.Items.Add(rover.Connection.ConnectionData.comPort);
                }
                Combo_comports.SelectedItem = rover.Connection.ConnectionData.comPort;
                Combo_comports.BringToFront();
                LBL_Baudrate.Text = "Baudrate";
                Combo_Baudrate.Text = rover.Connection.ConnectionData.baudrate.ToString();
                Combo_Baudrate.BringToFront();

            }
            else  // LAN / WLAN
            {
                LBL_Comport.Text = "IP Address";
                TXT_Box_IpPort.Text = rover.Connection.ConnectionData.ipPort.ToString();
                TXT_Box_IpPort.BringToFront();

                LBL_Baudrate.Text = "IP Port";
                TXT_Box_IpAddress.Text = rover.Connection.ConnectionData.ipAddress;
                TXT_Box_IpAddress.BringToFront();
                Combo_comports.Size = new Size(170, Combo_comports.Size.Height);

            }

            // This switch also decides whether NMEA processing hands GGA sentences to CorrData.
            if (rover.Connection.ConnectionData.corrDataService == true)
            {
                Korrekturdaten = true;
                BTN_Korrekturdaten_Setup.Visible = true;
                ChBox_Korrekturdaten.Checked = true;
            }
            else
            {
                Korrekturdaten = false;
                BTN_Korrekturdaten_Setup.Visible = false;
                ChBox_Korrekturdaten.Checked = false;
            }


            // APC is shown with 3 decimals and parsed back from the label, so the stored value
            // equals the shown one. Example: 0.1234 is stored as 0.123.
            LBL_ApcValue.Text = string.Format(cultInfo.NumberFormat, "{0:F3}", rover.APC);
            LBL_Messung_APC.Text= LBL_ApcValue.Text;
            Maincontroller.getInstance.ProgrammParameter.APC = double.Parse(LBL_ApcValue.Text, cultInfo);
        }

        /// <summary>
        /// The path is SystemRoot/obmeno-pilot-data/current/Maschine/Rover/&lt;name&gt;/Rover.xml.
        /// A missing file gives null with ok set to false.
        /// </summary>
        private CL_Rover GetRoverFromFile(string name, out bool ok)
        {
            ok = true;
            string xmlFile = System.IO.Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "current", "Maschine", "Rover", name, "Rover.xml");
            if (!System.IO.File.Exists(xmlFile))
            {
                ok = false;
                return null;
            }
            else
            {
                // m_IsInEditMode is passed by ref, and its value afterwards is not used.
                bool m_IsInEditMode = true;
                CL_Rover rover = Cl_XmlSerDeser<CL_Rover>.DeserializeXMLFile(xmlFile, ref m_IsInEditMode);
                return rover;
            }
        }

        private void BUT_Connect_Click(object sender, EventArgs e)
        {
            if (rover == null)
            {
                using (LanraVex.ObmenoMessageBox msgBox = new LanraVex.ObmenoMessageBox(LanraVex.MsgTitle.FEHLER, LanraVex.ButLayout.OK, Uebersetzung.UebersetzeText("ERR_KeinRoverAusgewaehlt", "\r\nKein Rover ausgewählt!\r\n"), new Point(0, 0), new Size(720, 560)))
                {
                    if (msgBox.ShowDialog() == DialogResult.OK) msgBox.Dispose();
                }
            }
            else
            {
                // Both states call ConnectRover. From disconnected, the top measure button shows
                // only on a tab other than "Allgemein". From any other state it always shows, and
                // the correction-age labels are cleared.
                if (connectionState == eConnectionState.disconnected)
                {
                    ConnectRover();
                    if (curTabPage != null && curTabPage.Name != "Allgemein") BTN_Punkt_Messen_Oben.Visible = true;
                    else BTN_Punkt_Messen_Oben.Visible = false;

                    BTN_Lokalisierung_speichern.Visible = false;
                    BTN_Messdaten_Laden.Visible = true;
                    PNL_Karte_Buttons.Visible = false;
                }
                else
                {
                    ConnectRover();
                    BTN_Punkt_Messen_Oben.Visible = true;

                    BTN_Lokalisierung_speichern.Visible = false;
                    BTN_Messdaten_Laden.Visible = true;
                    PNL_Karte_Buttons.Visible = false;

                    LBL_CorrAge_Value.Text = string.Empty;
                    LBL_CorrAge_Value_2.Text = string.Empty;
                }
            }
        }

        #endregion "Events"
    }
}
