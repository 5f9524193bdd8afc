/*
 * Recomputes the residuals of a localisation and saves the result. The recalculation projects each
 * position point's latitude and longitude to UTM and fits a 2D Helmert transformation onto the
 * local coordinates. Height residuals come either from mean heights or from a geoid plane.
 * Per-point residuals go into the PointItemControl on panel7, and the fitted parameters go back
 * into m_table and GlobalLocal. The save handler checks fixpoint coverage and builds warnings from
 * the counts and from the MaxAbweichung values the recalculation leaves behind. It then moves
 * older .loc and .pdf files to a "modified" folder and serializes m_table. Two helpers convert
 * longitude and latitude between degrees·100+minutes packing and decimal degrees.
 */
using LanraVex;
using System;
using JaldaFen;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;
using VectorDraw.Geometry;
using VectorDraw.Render;
using static GarreRex.GlobalLocal;

namespace GarreRex
{
    public partial class FRM_Lokalisierung : Form
    {
        /// <summary>
        /// Runs in this order: sync the radio buttons when loading, count the points in use, and
        /// handle the single-point case. It then collects "No" flags into skip queues, gathers the
        /// coordinate pairs and running height means, and fits the Helmert transformation. Next it
        /// writes the residuals for each point to its control and ListMeasuredPoints, and stores
        /// every result in m_table. Later steps depend on values set by earlier ones (count, ox,
        /// iVonNPoints).
        /// </summary>
        private void Recalculate_Restklaffen()
        {
            double meanHoehe = 0.0;
            double meanHoeheGeoid = 0.0;
            double ellipsoidHoehe = 0.0;
            double lokalHoehe = 0.0;

            bool pdop = false;
            bool standardIni = false;


            Queue<int> qDelHori = new Queue<int>();
            Queue<int> qDelVert = new Queue<int>();
            // Passed to GlobalLocal.aMean as the 1-based number of the current height sample.
            // After the gathering loop it is one higher than the number of height points, which
            // the decrement further down corrects.
            int count = 1; // must be 1 !!

            double convergence = 0.0;
            // Row 0 is position and row 1 is height. Column 0 holds the 1-based point number with
            // the largest deviation, and column 1 holds that absolute deviation in metres. Both
            // rows are reset on every run and read by the save handler.
            MaxAbweichung[0, 0] = 0;
            MaxAbweichung[0, 1] = 0;
            MaxAbweichung[1, 0] = 0;
            MaxAbweichung[1, 1] = 0;
            ValStruct valStruct = null;
            PointDouble imp_ergebnisse;
            double[] RoverLage = new double[2];

            #region Katasterzone anpassen
            // Only while data is being read in are the radio buttons forced to match the source.
            // For a table, non-zero COG_X and E1 mean that plane parameters were stored, so area
            // mode is chosen. Otherwise mean mode is chosen.
            if (DatenEinlesenProcessing)
            {
                if (!DatenVonBaustellenTXT)
                {
                    if (m_table.COG_X != 0 && m_table.E1 != 0)
                    {
                        RB_Flaeche.Checked = true;
                    }
                    else
                    {
                        RB_Gemittelt.Checked = true;
                    }
                    if (m_table.Helmert_Massstab == 1)
                    { RB_MassstabAnpassen.Checked = true; }
                    else RB_MassstabGleich1Setzen.Checked = true;
                }
                else
                {
                    // For data from the construction-site text file, the stored program parameters
                    // decide the height mode and the scale mode instead of the table.
                    if (Maincontroller.getInstance.ProgrammParameter.HoehenbezugGemittelt) RB_Gemittelt.Checked = true; else RB_Flaeche.Checked = true;
                    if (Maincontroller.getInstance.ProgrammParameter.MasstabAngepasst)
                    { RB_MassstabAnpassen.Checked = true; }
                    else RB_MassstabGleich1Setzen.Checked = true;
                }
            }
            #endregion

            // The table is pushed to GlobalLocal first so that the two point counts below are
            // taken from the current m_table.
            GlobalLocal.setTable(m_table);
            m_nrOfPointsHoeheUse = GlobalLocal.GetNrOfPointsHoeheUse();
            m_nrOfPointsLageUse = GlobalLocal.GetNrOfPointsLageUse();

            #region Projektion
            // With a single position point no Helmert fit is possible. The transformation is
            // derived from that one point's latitude, longitude and ellipsoid height instead. A
            // projection scale of 0 is replaced by 1 before use.
            if (m_nrOfPointsLageUse == 1)
            {
                if (m_table.MassstabProjektion == 0)
                    m_table.MassstabProjektion = 1;

                if (m_table.MassstabProjektion != 0)
                {
                    var locEntry = GlobalLocal.GetOneAndOnly();
                    GlobalLocal.setTable(m_table);
                    // Each point must carry the named attribute, because Array.Find returns null
                    // when none matches and the following .Value access then throws. A value that
                    // fails to parse leaves the out variable at 0.
                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Lat.ToString());
                    double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out m_B);
                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Lon.ToString());
                    double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out m_L);
                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Ellipsoid_Elv.ToString());
                    double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out ellipsoidHoehe);
                    GlobalLocal.TransformGLfromSinglePointBase(new aldenor.GEO.Point3D() { X = m_B, Y = m_L, Z = ellipsoidHoehe });
                }
                else
                {
                    Util.Loggen("TabelleFuellen2:\r\n m_table.MassstabProjektion 0 !!!");
                    return;
                }
            }
            #endregion

            #region DontUse
            // Collects, per table entry, the 0-based positions of points flagged exactly "No". The
            // display loop later dequeues them in ascending order to know which points to skip.
            // Values other than "No" and "Yes" are neither queued nor used.
            foreach (var loc in m_table.table)
            {
                int p = 0;
                foreach (var locEntry in loc.Points)
                {
                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Use_Horizontal.ToString());
                    if (valStruct.Value == "No")
                    {
                        qDelHori.Enqueue(p);
                    }
                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Use_Vertical.ToString());
                    if (valStruct.Value == "No")
                    {
                        qDelVert.Enqueue(p);
                    }
                    p++;
                }
            }
            #endregion

            #region Punkte für die Helmert-Transformation
            foreach (var loc in m_table.table)
            {
                int p = 0;
                // The arrays are sized by the number of position points in use and rebuilt for
                // every table entry. The count of "Yes" points in an entry must not exceed
                // m_nrOfPointsLageUse, or the p index runs past the array.
                m_KO = new double[m_nrOfPointsLageUse, 2];
                m_ko = new double[m_nrOfPointsLageUse, 2];
                foreach (var locEntry in loc.Points)
                {
                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Use_Horizontal.ToString());
                    if (valStruct.Value == "Yes")
                    {
                        valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Lat.ToString());
                        double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out m_B);
                        valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Lon.ToString());
                        double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out m_L);
                        double factorMp = 1;
                        // Projects the point into UTM zone m_Zone. Column 0 gets the Y result and
                        // column 1 the X result, matching the Local_Y and Local_X order used for
                        // m_KO. RoverLage keeps the last projected point and is handed to the
                        // Helmert fit.
                        imp_ergebnisse = UTM_Projection.lbh2utm2(m_Zone, m_L, m_B, ref convergence, ref factorMp);
                        m_ko[p, 0] = GlobalLocal.VermesserFormat(imp_ergebnisse.Y, 3);
                        m_ko[p, 1] = GlobalLocal.VermesserFormat(imp_ergebnisse.X, 3);
                        RoverLage[0] = GlobalLocal.VermesserFormat(imp_ergebnisse.Y, 3);
                        RoverLage[1] = GlobalLocal.VermesserFormat(imp_ergebnisse.X, 3);
                        valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Local_Y.ToString());
                        double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out m_KO[p, 0]);
                        valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Local_X.ToString());
                        double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out m_KO[p, 1]);
                        p++;
                    }
                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Use_Vertical.ToString());
                    if (valStruct.Value == "Yes")
                    {
                        valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Ellipsoid_Elv.ToString());
                        double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out ellipsoidHoehe);
                        // Running means over the height points of the ellipsoid heights and of the
                        // local heights. Their difference becomes the vertical translation in mean
                        // mode.
                        meanHoehe = GlobalLocal.aMean(ellipsoidHoehe, meanHoehe, count);
                        valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Local_Z.ToString());
                        double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out lokalHoehe);
                        meanHoeheGeoid = GlobalLocal.aMean(lokalHoehe, meanHoeheGeoid, count);
                        count++;
                    }
                }
            }
            #endregion
            double rmsLage = 0.0;
            double rmsHoehe = 0.0;
            double rotation = 0.0;
            double[] x = new double[2];
            double[] ox = new double[m_nrOfPointsLageUse];
            double[] ofx = new double[m_nrOfPointsLageUse];
            double[] ofy = new double[m_nrOfPointsLageUse];
            List<double> listOfHeights = new List<double>();
            double helmertX0 = 0;
            double helmertY0 = 0;
            double helmertA = 0;
            double helmertO = 0;
            double helmertM = 0;

            Helmert2d_Transformation.SetNrOfPoints(m_nrOfPointsLageUse);

            // count now equals the number of height points used. The display loop reads the value
            // 1 as "single, uncontrolled height point".
            count--;
            if (m_nrOfPointsLageUse > 1)
            {
                Helmert2d_Transformation.MassstabAnpassen = Maincontroller.getInstance.ProgrammParameter.MasstabAngepasst;
                // Fits the Helmert transformation from projected to local coordinates. The return
                // value only signals success. On success the parameters are kept in the m_helmert
                // fields. ox, ofx and ofy are read below per position point, indexed like the rows
                // of m_ko.
                pdop = Helmert2d_Transformation.Global_Local_Helmert2d_Transformation(m_ko, m_KO, RoverLage, ref rmsLage, ref rotation, ref ofx, ref ofy, ref ox, ref x, ref helmertX0, ref helmertY0, ref helmertA, ref helmertO, ref helmertM);
                if (pdop)
                {
                    m_helmertX0 = helmertX0;
                    m_helmertY0 = helmertY0;
                    m_helmertA = helmertA;
                    m_helmertO = helmertO;
                    m_helmertM = helmertM;
                    LBL_StandardAbweichung_Lage.Text = String.Format(cultInfo.NumberFormat, "{0:F3}", rmsLage);
                    LBL_RotationValue.Text = String.Format(cultInfo.NumberFormat, "{0:F3} °", rotation);
                }
                else
                {
                    MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_Transformation", "Transformation fehlgeschlagen"));
                }
            }
            // Plane parameters are only computed in area mode. They are read back when the COG and
            // E values are written to m_table at the end.
            if (ModeCalculateUndulation == eModeCalculateUndulation.flaeche)
                GlobalLocal.GeoidPlaneParameters = GlobalLocal.GeoidPlaneParams();
            // Walks every point of the file in order and matches it to the control whose Tag is
            // its 1-based number. skippedH and skippedV hold the next 0-based index to skip.
            // addIdForPoints counts skipped position points so far, so that ox can be indexed
            // densely. Example: with four points and point 2 flagged "No", point 1 uses ox[0],
            // point 2 shows "------", and points 3 and 4 use ox[1] and ox[2].
            foreach (var loc in m_table.table)
            {
                int skippedH = 0;
                int skippedV = 0;
                bool noH = !nextDontUse(ref qDelHori, ref skippedH);
                bool noV = !nextDontUse(ref qDelVert, ref skippedV);
                int addIdForPoints = 0;
                int iVonNPoints = 0;
                bool dontUseH = false;
                bool dontUseV = false;
                // The list is rebuilt for each table entry, so it ends up describing only the
                // points of the last entry.
                ListMeasuredPoints.Clear();
                for (int n = 1; n <= m_nrOfPointsFromFile; n++)
                {
                    if (!noH && skippedH == n - 1)
                    {
                        dontUseH = true;
                        addIdForPoints++;
                    }
                    if (!noV && skippedV == n - 1)
                    {
                        dontUseV = true;
                    }

                    var locEntry = loc.Points[n - 1];
                    foreach (Control ctr in panel7.Controls)
                    {
                        if (ctr is PointItemControl)
                        {
                            if ((int)ctr.Tag == n)
                            {
                                //Lage Abweichungen in (cm)-Format
                                #region Lage Abweichungen in (cm)-Format
                                if (dontUseH == false)
                                {
                                    // With two or fewer position points the residual is shown as
                                    // "0". The maximum is still tracked from ox.
                                    if (m_nrOfPointsLageUse > 2) ((PointItemControl)ctr).RestklaffenLage = string.Format(cultInfo.NumberFormat, "{0:F3}", ox[n - 1 - addIdForPoints]);
                                    else ((PointItemControl)ctr).RestklaffenLage = "0";
                                    if (Math.Abs(ox[n - 1 - addIdForPoints]) > MaxAbweichung[0, 1])
                                    {
                                        MaxAbweichung[0, 1] = Math.Abs(ox[n - 1 - addIdForPoints]);
                                        MaxAbweichung[0, 0] = n;
                                    }
                                }
                                else
                                    ((PointItemControl)ctr).RestklaffenLage = "------";
                                #endregion

                                //Höhen-Abweichungen in (cm)-Format
                                #region Höhen-Abweichungen in (cm)-Format
                                double v;
                                if (dontUseV == false)
                                {
                                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Ellipsoid_Elv.ToString());
                                    double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out ellipsoidHoehe);
                                    valStruct = Array.Find(locEntry.PointAttrs, o => o.Name == ePointAttributes.Local_Z.ToString());
                                    double.TryParse(valStruct.Value, NumberStyles.Any, cultInfo, out lokalHoehe);

                                    // Taken when the number of height points is anything but one.
                                    // In mean mode, or with exactly two height points, the
                                    // residual is the ellipsoid height's offset from its mean
                                    // minus the local height's offset from its mean. Example:
                                    // ellipsoid heights 50.30 and 50.10 (mean 50.20) and local
                                    // heights 3.32 and 3.08 (mean 3.20) give -0.02 and +0.02. In
                                    // area mode the plane residual is taken instead, indexed by
                                    // the count of height points used so far.
                                    if (count != 1)
                                    {
                                        if (ModeCalculateUndulation == eModeCalculateUndulation.gemittelt
                                            || m_nrOfPointsHoeheUse == 2)
                                        {
                                            v = ellipsoidHoehe - meanHoehe - (lokalHoehe - meanHoeheGeoid);
                                        }
                                        else
                                        {
                                            v = AllGeoidPlaneParameters.v[iVonNPoints];
                                        }
                                        if (m_nrOfPointsHoeheUse > 1)
                                        {
                                            ((PointItemControl)ctr).RestklaffenHoehe = string.Format(cultInfo.NumberFormat, "{0:F3}", v);
                                        }
                                        else ((PointItemControl)ctr).RestklaffenHoehe = "0";
                                        if (Math.Abs(v) > MaxAbweichung[1, 1])
                                        {
                                            MaxAbweichung[1, 1] = Math.Abs(v);
                                            MaxAbweichung[1, 0] = n;
                                        }
                                        listOfHeights.Add(v);
                                    }
                                    else
                                    {
                                        // With one height point there is nothing to compare
                                        // against, so the raw ellipsoid minus local difference is
                                        // shown and marked as not controlled. It still enters
                                        // MaxAbweichung[1, 1], so the whole offset becomes the
                                        // maximum height deviation.
                                        v = ellipsoidHoehe - lokalHoehe;
                                        ((PointItemControl)ctr).RestklaffenHoehe = string.Format(cultInfo.NumberFormat, "{0:F3} ", v) + Uebersetzung.UebersetzeText("TXT_HoeheKontrolliert", "Höhe|nicht kontrolliert");
                                        if (Math.Abs(v) > MaxAbweichung[1, 1])
                                        {
                                            MaxAbweichung[1, 1] = Math.Abs(v);
                                            MaxAbweichung[1, 0] = n;
                                        }
                                    }
                                    // Advances only for used height points, so the next plane
                                    // residual index lines up with the plane's own point order.
                                    iVonNPoints++;
                                }
                                else
                                {
                                    ((PointItemControl)ctr).RestklaffenHoehe = "------";
                                    // -999 marks an unused height in the measured-point record.
                                    v = -999;
                                }
                                #endregion
                                // A point not used for position has no position residual (for a
                                // leading one the shifted index would be -1).
                                int k = dontUseH ? -1 : n - 1 - addIdForPoints;
                                ListMeasuredPoints.Add(new sMeasuredPoint()
                                {
                                    Id = ((PointItemControl)ctr).Id,
                                    DeviationPosition = k > -1 ? ox[k] : 0,
                                    DeviationHeight = v,
                                    DeviationX = k > -1 ? ofx[k] : 0,
                                    DeviationY = k > -1 ? ofy[k] : 0,
                                    UsePosition = ((PointItemControl)ctr).UseLage,
                                    UseHeight = ((PointItemControl)ctr).UseHoehe
                                });
                                // Stops scanning the controls once the matching point is found.
                                break;
                            }
                        }
                    }
                    // After a skipped point, the next skip index is fetched. Once a queue is
                    // empty, its flag stops any further skipping.
                    if (dontUseH) noH = !nextDontUse(ref qDelHori, ref skippedH);
                    if (dontUseV) noV = !nextDontUse(ref qDelVert, ref skippedV);
                    dontUseH = false;
                    dontUseV = false;
                }
            }

            #region Anzeigen der Standardabweichung
            if (m_nrOfPointsLageUse > 2)
            {
                LBL_StandardAbweichung_Lage.Text = String.Format(cultInfo.NumberFormat, "{0:F3}", rmsLage);
            }
            else
            {
                LBL_StandardAbweichung_Lage.Text = "0";
            }
            if (m_nrOfPointsHoeheUse > 1)
            {
                // The height standard deviation is only meaningful with at least two height
                // points. Otherwise "0" is shown.
                LBL_StandardAbweichung_Hoehe.Text = String.Format(cultInfo.NumberFormat, "{0:F3}", Standardabweichung(listOfHeights, 3));
            }
            else
            {
                LBL_StandardAbweichung_Hoehe.Text = "0";
            }
            // In mean mode the height RMS is parsed back from the label, so it is the value
            // already rounded to three decimals. In area mode it comes from the plane fit.
            if (ModeCalculateUndulation == eModeCalculateUndulation.gemittelt)
                double.TryParse(LBL_StandardAbweichung_Hoehe.Text, NumberStyles.Any, cultInfo, out rmsHoehe);
            else
                rmsHoehe = AllGeoidPlaneParameters.s0_d;

            #endregion
            // An infinite position RMS is stored as 0 instead.
            if (Double.IsInfinity(rmsLage))
                rmsLage = 0;
            m_table.StdAbweichung = rmsLage;
            m_table.StdAbweichung_V = rmsHoehe;
            // Helmert parameters are only written with more than one position point. Otherwise
            // m_table keeps whatever Helmert values it had and only its rotation is zeroed. In
            // mean mode Vtranslation is mean ellipsoid height minus mean local height, for example
            // 50.20 - 3.20 = 47.00.
            if (m_nrOfPointsLageUse > 1)
            {
                LBL_RotationValue.Text = String.Format(cultInfo.NumberFormat, "{0:F3} °", rotation);

                m_table.Helmert_X0 = m_helmertX0;
                m_table.Helmert_Y0 = m_helmertY0;
                m_table.Helmert_A = m_helmertA;
                m_table.Helmert_O = m_helmertO;
                m_table.Helmert_Massstab = m_helmertM;
                if (ModeCalculateUndulation == eModeCalculateUndulation.gemittelt)
                    m_table.Vtranslation = meanHoehe - meanHoeheGeoid;
                else
                    m_table.Vtranslation = AllGeoidPlaneParameters.vtranslation;
                m_table.Rotation = rotation;
                // Takes the projection scale and meridian convergence left by the last UTM
                // projection in the gathering loop.
                m_table.MassstabProjektion = UTM_Projection.Massstabproj;
                m_table.MeridianKonvergenz = convergence;
            }
            else
            {
                LBL_RotationValue.Text = String.Format(cultInfo.NumberFormat, "{0:F3} °", rotation);
                m_table.Rotation = 0;
            }
            // Mean mode clears the plane parameters. Because of this, a later load (the COG_X/E1
            // test above) selects mean mode again.
            if (ModeCalculateUndulation == eModeCalculateUndulation.gemittelt)
            {
                m_table.COG_X = 0.0;
                m_table.COG_Y = 0.0;
                m_table.E1 = 0.0;
                m_table.E2 = 0.0;
            }
            else
            {
                m_table.COG_X = GlobalLocal.GeoidPlaneParameters.COG_X;
                m_table.COG_Y = GlobalLocal.GeoidPlaneParameters.COG_Y;
                m_table.E1 = GlobalLocal.GeoidPlaneParameters.E1;
                m_table.E2 = GlobalLocal.GeoidPlaneParameters.E2;
            }
            // Pushes the updated table back so that GlobalLocal works with the new parameters.
            GlobalLocal.setTable(m_table);
            if (m_nrOfPointsFromFile > 2)
                AbweichungMarkieren();
        }

        /// <summary>
        /// Dequeues the next index into result. Dequeue throws on an empty queue, which is caught
        /// and reported as false, leaving result unchanged.
        /// </summary>
        private bool nextDontUse(ref Queue<int> qu, ref int result)
        {
            try
            {
                result = qu.Dequeue();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits a value packed as degrees·100 plus minutes into decimal degrees. The fractional
        /// part of value/100 is minutes/100, and multiplying by 5/3 turns it into minutes/60.
        /// Example: 4830 becomes 48 + 0.30·5/3 = 48.5. The result has X from L and Y from B.
        /// </summary>
        private PointDouble GlobalInDecimalDegrees(double L, double B)
        {
            double LGrad, BGrad, LSekunden, BSekunden, L_, B_;
            LGrad = Math.Truncate(L / 100);
            BGrad = Math.Truncate(B / 100);
            LSekunden = ((L / 100) - LGrad) * 5.0 / 3;
            BSekunden = ((B / 100) - BGrad) * 5.0 / 3;
            L_ = LGrad + LSekunden;
            B_ = BGrad + BSekunden;

            return new PointDouble() { X = L_, Y = B_ };
        }

        /// <summary>
        /// The reverse packing: the whole degrees are multiplied by 100 and the fraction times 60
        /// gives the minutes. Example: 48.5 becomes 4800 + 30 = 4830.
        /// </summary>
        private PointDouble GlobalInDegMinutes(double L, double B)
        {
            double LGrad, BGrad, LSekunden, BSekunden, L_, B_;
            LGrad = Math.Floor(L) * 100;
            BGrad = Math.Floor(B) * 100;
            LSekunden = (L - Math.Floor(L)) * 60;
            BSekunden = (B - Math.Floor(B)) * 60;
            L_ = LGrad + LSekunden;
            B_ = BGrad + BSekunden;

            return new PointDouble() { X = L_, Y = B_ };
        }

        /// <summary>
        /// Saves the localisation. It first checks fixpoint coverage and may return to the map. It
        /// then recounts the points, builds a warning text, asks for a target file, archives older
        /// files and writes the table.
        /// </summary>
        private void BTN_Lokalisierung_Speichern_Click(object sender, EventArgs e)
        {
            string infoAnzeigen = "Bitte beachten :\r\n";
            #region Meldungstext
            // Counters and flags are reset because the loop below increments them and would
            // otherwise add to the values from a previous save.
            m_table.Festpunkte_Horizontal = 0;
            m_table.Festpunkte_Vertical = 0;
            m_table.RoverTemp_Horizontal = 0;
            m_table.RoverTemp_Vertical = 0;
            m_table.Meldung_Abweichung_Hoehe = false;
            m_table.Meldung_Abweichung_Lage = false;
            m_table.Meldung_AnzPunkte_Hoehe = false;
            m_table.Meldung_AnzPunkte_Lage = false;
            m_table.Meldung_TempPunkte = false;

            int count = 0;
            UpdateBerechnugspunkteRMS();
            double ueberdeckung = 100;
            bool goBackAfterMessage = false;
            gPoints hull = null;

            Ueberdeckung fUeberdeckung = new Ueberdeckung();

            // When coverage is too low, the user may cancel. In that case the hull of the selected
            // points (at least three) is cloned before the coverage form is closed and passed to
            // Flaeche on the map tab. Without such a hull the coverage button is highlighted
            // instead.
            if (!fUeberdeckung.CheckEnoughFixpointsMeasured(listPunkte, true, out ueberdeckung))
            {
                Image img = Image.FromFile(Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "OBMENO-Lokalisierung", "ueberdeckung.png"));
                using(ObmenoMessageBox dlg = new ObmenoMessageBox(MsgTitle.INFO, ButLayout.rightalytonein, string.Format(cultInfo.NumberFormat, "Festpunktüberdeckung nur {0:F2}% des Gesamtbereichs!\r\n\r\nTrotzdem speichern? ", ueberdeckung), img, new Point(0, 0), new Size(1100, 850), Uebersetzung.aktuellesLand.Code))
                {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.No)
                    {
                        if (fUeberdeckung.VdConvexHullSelectedPoints != null && fUeberdeckung.VdConvexHullSelectedPoints.Count >= 3)
                            hull = (gPoints)fUeberdeckung.VdConvexHullSelectedPoints.Clone();
                        goBackAfterMessage = true;
                    }
                    fUeberdeckung.Close();
                    fUeberdeckung = null;
                }
            }
            if (goBackAfterMessage)
            {
                this.TAB_Daten.SelectedTab = this.TAB_Karte;
                if (hull != null && hull.Count >= 3)
                    Flaeche(hull);
                else
                    BTN_Ueberdeckung.BackColor = FarbeButtonAktiv;
                return;
            }
            
            
                // Points named with the "RoverTemp" prefix are counted as temporary, and all
                // others as fixpoints, separately for position and height.
                foreach (Punkte punkt in listPunkte)
                {
                    if (punkt.Use_Horizontal || punkt.Use_Vertical)
                    {
                        count++;
                    }
                    if (punkt.Bezeichnung.StartsWith("RoverTemp"))
                    {
                        if (punkt.Use_Horizontal)
                        {
                            m_table.RoverTemp_Horizontal++;
                        }
                        if (punkt.Use_Vertical)
                        {
                            m_table.RoverTemp_Vertical++;
                        }
                    }
                    else
                    {
                        if (punkt.Use_Horizontal)
                        {
                            m_table.Festpunkte_Horizontal++;
                        }
                        if (punkt.Use_Vertical)
                        {
                            m_table.Festpunkte_Vertical++;
                        }
                    }
                }
                // Takes the maxima that the recalculation left in MaxAbweichung.
                m_table.MaxAbweichung_Lage = MaxAbweichung[0, 1];
                m_table.MaxAbweichung_Hoehe = MaxAbweichung[1, 1];

                // The deviations are in metres, the limit is 3 cm.
                if (m_table.MaxAbweichung_Lage > 0.03)
                {
                    m_table.Meldung_Abweichung_Lage = true;
                    infoAnzeigen = infoAnzeigen + "- " + Uebersetzung.UebersetzeText("TXT_AbwLage", "Abweichungen Lage") + string.Format(" {0:F3}", m_table.MaxAbweichung_Lage) + " m > " + 3.ToString() + " cm\r\n";
                }
                if (m_table.MaxAbweichung_Hoehe > 0.03)
                {
                    m_table.Meldung_Abweichung_Hoehe = true;
                    infoAnzeigen = infoAnzeigen + "- " + Uebersetzung.UebersetzeText("TXT_AbwHoehe", "Abweichungen Höhe") + string.Format(" {0:F3}", m_table.MaxAbweichung_Hoehe) + " m > " + 3.ToString() + " cm\r\n";
                }
                // Only fixpoints count toward the minimums of three position points and two height
                // points. Temporary points raise a warning of their own.
                if (m_table.Festpunkte_Horizontal < 3)
                {
                    m_table.Meldung_AnzPunkte_Lage = true;
                    infoAnzeigen = infoAnzeigen + "- " + Uebersetzung.UebersetzeText("TXT_AnzLage", "Anzahl Lagepunkte") + " " + m_table.Festpunkte_Horizontal + " < 3";
                }
                if (m_table.Festpunkte_Vertical < 2)
                {
                    m_table.Meldung_AnzPunkte_Hoehe = true;
                    infoAnzeigen = infoAnzeigen + "- " + Uebersetzung.UebersetzeText("TXT_AnzHoehe", "Anzahl Höhenpunkte") + " " + m_table.Festpunkte_Vertical + " < 2";
                }
                if (m_table.RoverTemp_Horizontal + m_table.RoverTemp_Vertical > 0)
                {
                    m_table.Meldung_TempPunkte = true;
                    infoAnzeigen = infoAnzeigen + "- " + Uebersetzung.UebersetzeText("TXT_tempPunkte", "Lokalisierung beinhaltet temporäre Punkte!");
                }



                // The warning is only shown. The save continues afterwards whatever was reported.
                if ((m_table.Meldung_Abweichung_Hoehe
                    || m_table.Meldung_Abweichung_Lage
                    || m_table.Meldung_AnzPunkte_Hoehe
                    || m_table.Meldung_AnzPunkte_Lage)
                    || m_table.Meldung_TempPunkte
                    )
                {
                    MeldungAnzeigen(infoAnzeigen);
                }
            #endregion

            #region 5.4 speichern
            // The WPF save dialog gets this form's window handle as owner through
            // WindowInteropHelper. The default file name ends in _dd_MM_yyyy and the .loc
            // extension.
            OBMENO_Explorer_WPF.Transfer dialog = new OBMENO_Explorer_WPF.Transfer();
            new WindowInteropHelper(dialog).Owner = this.Handle; // lock Program until Pane closed
            dialog.LoadSave = OBMENO_Explorer_WPF.DialogType.Save;
            dialog.Title = "OBMENO Lokalisierung";
            dialog.OverwritePrompt = true;
            dialog.AddExtension = true;
            dialog.DefaultExt = "loc";
            dialog.FileName = "lokalisierung" + DateTime.Now.ToString("_dd_MM_yyyy") + ".loc";

            dialog.PC = false;
            // The storage paths are refreshed first because the initial folder is the parent of
            // the construction-site path.
            UpdateStorageDir();
            dialog.InitialDirectory = Directory.GetParent(storageDir.ConstructionSitePath).FullName; 


            if (dialog.ShowDialog() == true)
            {
                savePath = dialog.FileComplete;
                
                // A ".*" extension from the dialog is replaced by ".loc" in the chosen folder.
                if (Path.GetExtension(savePath) == ".*")
                {
                    string directory = dialog.FileDirectory;
                    string filenName = Path.GetFileNameWithoutExtension(dialog.FileComplete) + ".loc";
                    savePath = Path.Combine(directory, filenName);
                }
                try
                {
                    // Values are rounded before serialization: three decimals for distances and
                    // metres, and four for the rotation and convergence angles.
                    m_table.Helmert_X0 = GlobalLocal.VermesserFormat(m_table.Helmert_X0, 3);
                    m_table.Helmert_Y0 = GlobalLocal.VermesserFormat(m_table.Helmert_Y0, 3);
                    m_table.Vtranslation = GlobalLocal.VermesserFormat(m_table.Vtranslation, 3);
                    m_table.StdAbweichung = GlobalLocal.VermesserFormat(m_table.StdAbweichung, 3);
                    m_table.StdAbweichung_V = GlobalLocal.VermesserFormat(m_table.StdAbweichung_V, 3);
                    m_table.COG_X = GlobalLocal.VermesserFormat(m_table.COG_X, 3);
                    m_table.COG_Y = GlobalLocal.VermesserFormat(m_table.COG_Y, 3);
                    m_table.Rotation = GlobalLocal.VermesserFormat(m_table.Rotation, 4);
                    m_table.MeridianKonvergenz = GlobalLocal.VermesserFormat(m_table.MeridianKonvergenz, 4);
                    m_table.MaxAbweichung_Lage = GlobalLocal.VermesserFormat(m_table.MaxAbweichung_Lage, 3);
                    m_table.MaxAbweichung_Hoehe = GlobalLocal.VermesserFormat(m_table.MaxAbweichung_Hoehe, 3);
                    m_table.DateTime = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");

                    string pat = Directory.GetParent(storageDir.ConstructionSitePath).FullName;
                    // The archive folder is found by replacing "current" with "modified" in the
                    // site folder's path. The same scheme applies to its Lokalisierung subfolder.
                    string pathCurrent = pat.Replace("current", "modified");
                    string pathFrom = Path.Combine(pat, @"Lokalisierung");
                    string pathTo = Path.Combine(pathCurrent, @"Lokalisierung");
                    string saveToLocation = Path.Combine(Directory.GetParent(storageDir.ConstructionSitePath).FullName, Path.GetFileName(savePath));

                    /* Try move file in modified if exists */
                    string[] locFileList = Directory.GetFiles(pat, "*.loc");
                    // Existing .loc files in the site folder are moved to the archive. The
                    // archive's own .loc files are deleted first because File.Move throws when the
                    // target exists, so only one older generation is kept.
                    if (locFileList.Length != 0)
                    {
                        if (!Directory.Exists(pathCurrent))
                            Directory.CreateDirectory(pathCurrent);
                        string[] locFilesInModified = Directory.GetFiles(pathCurrent, "*.loc");
                        foreach (string f in locFilesInModified)
                        {
                            File.Delete(f);
                        }
                        /* move old loc files from current to modified */
                        foreach (string f in locFileList)
                            File.Move(f, Path.Combine(pathCurrent, Path.GetFileName(f)));

                    }


                    // The Lokalisierung subfolder must exist. Otherwise Directory.GetFiles throws
                    // and the catch below reports a save error.
                    string[] pdf = Directory.GetFiles(pathFrom, "*.loc");
                    if (pdf.Length != 0)
                    {
                        if (!Directory.Exists(pathTo))
                            Directory.CreateDirectory(pathTo);
                        string[] pdfFilesInModified = Directory.GetFiles(pathTo, "*.loc");
                        foreach (string f in pdfFilesInModified)
                        {
                            File.Delete(f);
                        }
                        foreach (string f in pdf)
                            File.Move(f, Path.Combine(pathTo, Path.GetFileName(f)));
                    }

                    // The list of existing protocol PDFs is taken before the new file is written.
                    // Only files that existed before this save are archived.
                    string[] pdfGenerated = Directory.GetFiles(pathFrom, "*.pdf");

                    // Writes the table to the chosen path. A copy goes into the site folder,
                    // overwriting, when that path lies elsewhere.
                    LocSerialize.SerializeToXML(m_table, savePath);
                    if (savePath != saveToLocation)
                        File.Copy(savePath, saveToLocation, true);

                    // Old protocols are archived and a new one is generated only when none has
                    // been generated yet and PDFs already exist. Setting the flag before
                    // generating makes later saves skip this block while it stays true.
                    if (!generateProtocol && pdfGenerated.Length != 0)
                    {

                        if (!Directory.Exists(pathTo))
                            Directory.CreateDirectory(pathTo);
                        string[] pdfFilesInModified = Directory.GetFiles(pathTo, "*.pdf");
                        foreach (string f in pdfFilesInModified)
                        {
                            File.Delete(f);
                        }
                        /* move old protocol files from current to modified */
                        foreach (string f in pdfGenerated)
                            File.Move(f, Path.Combine(pathTo, Path.GetFileName(f)));


                        generateProtocol = true;
                        GenerateProtocol();
                    }
                    // Only reached when every step succeeded.
                    alreadySaved = true;
                }
                catch
                {
                    // Any failure in rounding, moving, serializing or copying ends here. Files
                    // already moved before the failure stay in the archive.
                    MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_Speichern", "Fehler beim Speichern der Lokalisierungsdatei!"));
                }
            }
            #endregion
        }
    }
}
