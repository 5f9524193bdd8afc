/*
 * Converts global WGS84 positions (latitude, longitude, ellipsoidal height) into local grid
 * coordinates using a shared calibration table, and derives height and geoid-plane parameters from
 * the table's control points. setTable must supply the table before the counters, GetOneAndOnly,
 * GeoidPlaneParams or GetVtranslation run, because they read m_table.table without a null check;
 * Init supplies the UTM zone for projecting. TransformGL projects a point to UTM and applies the
 * stored 2D Helmert parameters, but switches to TransformGLfromSinglePointBase when exactly one
 * point is enabled for position. That path rewrites the table itself as a pure-translation
 * calibration and pushes it and its offsets to Maincontroller and FRM_Lokalisierung.
 */
using System;
using JaldaFen;
using MathNet.Numerics.LinearAlgebra;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace GarreRex
{
    public static class GlobalLocal
    {
        public enum eWho
        {
            Trimble_Cal,
            Trimble_Dc,
            Leica_csv,
            Carlson_Loc,
            Us,
            Card1_asc,
            Simple_csv
        };
        public enum eModeCalculateUndulation
        {
            gemittelt,
            flaeche
        }
        public static sGeoidPlane GeoidPlaneParameters;
        public static string PunktName_MaxAbweichung_Lage { get; set; }
        public static string PunktName_MaxAbweichung_Hoehe { get; set; }
        public static GlobalLocal.eModeCalculateUndulation ModeCalculateUndulation { get; set; }
        public static sGeoidPlaneParams AllGeoidPlaneParameters { get; set; }

        /// <summary>
        /// Calibration table shared by every method here; the two transform methods return the
        /// origin while it is null, and all other methods assume it is set.
        /// </summary>
        private static OBMENO_xml m_table = null;
        private static double m_Zone = 0;
        private static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        static double[,] MaxAbweichung = new double[2, 2];
        static double stdDevV = 0;
        public static OBMENO_xml TransformationTable { get { return m_table; } }


        /// <summary>
        /// Stores the zone for later projections, selects averaged undulation mode and replaces the
        /// geoid-plane parameters with zeros and a one-element zero vector.
        /// </summary>
        public static void Init(double zone)
        {
            m_Zone = zone;
            ModeCalculateUndulation = GlobalLocal.eModeCalculateUndulation.gemittelt;
            AllGeoidPlaneParameters = new sGeoidPlaneParams
            {
                e1 = 0,
                e2 = 0,
                s0_d = 0,
                vtranslation = 0,
                v = Vector<double>.Build.Dense(1)
            };
        }
        /// <summary>
        /// pGlobal.Y goes into the argument slot that receives the Lon attribute in
        /// TransformGLfromSinglePointBase, and pGlobal.X into the Lat slot.
        /// </summary>
        public static aldenor.GEO.Point3D TransformGL(aldenor.GEO.Point3D pGlobal)
        {
            if (m_table == null) return new aldenor.GEO.Point3D() { X = 0, Y = 0, Z = 0 };
            aldenor.GEO.Point3D pLocal = new aldenor.GEO.Point3D();
            PointDouble p;
            double[] local = new double[2];
            double[] global = new double[2];

            // The table's projection scale only seeds the by-ref scale argument of lbh2utm2.
            double StBookMittlererMassstab = m_table.MassstabProjektion;
            double StmassContinuatsMerid = StBookMittlererMassstab;
            double StMeridianConvergenz = 0;

            // With exactly one position point a four-parameter Helmert fit needs more points than
            // exist, so the offset-only calculation is used; zero or several points go through the
            // projection and the stored Helmert parameters.
            int UsedPoints = GetNrOfPointsLageUse();
            if (UsedPoints == 1)
            {
                return TransformGLfromSinglePointBase(pGlobal);
            }
            p = UTM_Projection.lbh2utm2(m_Zone, pGlobal.Y, pGlobal.X, ref StMeridianConvergenz, ref StmassContinuatsMerid);

            // Projected coordinates are swapped into the [0]/[1] order the Helmert routine uses
            // and swapped back on output, so pLocal.X receives local[1].
            global[0] = p.Y;
            global[1] = p.X;

            // Uses the parameters last stored in Helmert2d_Transformation by Init or a fit, not
            // values read from m_table.
            Helmert2d_Transformation.Global_Local_Helmert2d_Transform(global, ref local);  //local

            pLocal.X = local[1];
            pLocal.Y = local[0];
            // Height is reduced by the table's vertical translation only; no geoid plane is
            // applied here.
            pLocal.Z = pGlobal.Z - m_table.Vtranslation;

            return pLocal;
        }

        public static void setTable(OBMENO_xml table)
        {
            GlobalLocal.m_table = table;
        }

        /// <summary>
        /// Calibrates from one control point: it takes the first point flagged "Yes" for position,
        /// projects its WGS84 coordinates to UTM and uses the difference to its local coordinates
        /// as a shift for the query point. Example: control UTM X 5,300,100 with local X 100 gives
        /// deltaX 5,300,000, so a query at UTM X 5,300,250 maps to local X 250.
        /// </summary>
        public static aldenor.GEO.Point3D TransformGLfromSinglePointBase(aldenor.GEO.Point3D pGlobal)
        {
            aldenor.GEO.Point3D pLocal = new aldenor.GEO.Point3D();
            double StmassContinuatsMerid; //Kontinuatsmassstab nach StandardBuch
            double StBookMittlererMassstab = 1; //mittlerer Massstab nach Standardbuch
            double StMeridianConvergenz = 0;    //Meridiankonvergenz nach StandardBuch
            ValStruct vs = null;
            double latWGS, lonWGS, elvWGS;
            double localX, localY, localZ;

            if (m_table == null)
            {
                Util.Loggen("TransformGLfromSinglePointBase: m_table ist null !!!");

                return new aldenor.GEO.Point3D(0, 0, 0);
            }
            LocEntry lp = GetOneAndOnly();

            vs = Array.Find(lp.PointAttrs, o => o.Name == ePointAttributes.Lat.ToString());
            double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out latWGS);
            vs = Array.Find(lp.PointAttrs, o => o.Name == ePointAttributes.Lon.ToString());
            double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out lonWGS);
            vs = Array.Find(lp.PointAttrs, o => o.Name == ePointAttributes.Ellipsoid_Elv.ToString());
            double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out elvWGS);
            // StmassContinuatsMerid and StMeridianConvergenz are passed by ref to both
            // projections, so whatever the control point's projection leaves in them feeds the
            // query point's projection and is written into the table.
            StmassContinuatsMerid = StBookMittlererMassstab;

            PointDouble pUTM = UTM_Projection.lbh2utm2(m_Zone, lonWGS, latWGS, ref StMeridianConvergenz, ref StmassContinuatsMerid);

            vs = Array.Find(lp.PointAttrs, o => o.Name == ePointAttributes.Local_Y.ToString());
            double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out localY);
            vs = Array.Find(lp.PointAttrs, o => o.Name == ePointAttributes.Local_X.ToString());
            double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out localX);
            vs = Array.Find(lp.PointAttrs, o => o.Name == ePointAttributes.Local_Z.ToString());
            double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out localZ);
            // Offsets are UTM minus local, so local = projected minus delta; the Z offset is the
            // control point's ellipsoidal height minus its local height.
            double deltaY = pUTM.Y - localY;
            double deltaX = pUTM.X - localX;
            double deltaZ = elvWGS - localZ;

            Maincontroller.getInstance.DeltaX = deltaX;
            Maincontroller.getInstance.DeltaY = deltaY;


            PointDouble pGeo = UTM_Projection.lbh2utm2(m_Zone, pGlobal.Y, pGlobal.X, ref StMeridianConvergenz, ref StmassContinuatsMerid);

            pLocal.Y = pGeo.Y - deltaY;
            pLocal.X = pGeo.X - deltaX;
            pLocal.Z = pGlobal.Z - deltaZ;

            int nrPointsLage = GetNrOfPointsLageUse();
            int nrPointsHoehe = GetNrOfPointsHoeheUse();

            // Vertical translation is zero if no point is enabled for position or for height;
            // otherwise it is the mean-based value from GetVtranslation, which also refreshes
            // stdDevV.
            if ((nrPointsHoehe == 0) || (nrPointsLage == 0))
                m_table.Vtranslation = 0;
            else if (nrPointsHoehe < 1)
                m_table.Vtranslation = deltaZ;
            else
            {
                m_table.Vtranslation = GetVtranslation();
            }


            // The table is overwritten with UTM on the WGS84 ellipsoid (scale 0.9996, semi-major
            // axis 6378137 m, first eccentricity squared) and identity rotation with unit scale,
            // so its Helmert terms describe the pure shift; the zone is recomputed from the query
            // point rather than taken from m_Zone.
            m_table.ScaleMiddleMeridian = 0.9996;
            m_table.SemiMajorAxis = 6378137;
            m_table.Zone = Transformations.KarneyVeness.GetZoneKV(pGlobal.X, pGlobal.Y);
            m_table.SquFirstNumericExcentrity = 0.0066943800229;
            m_table.Helmert_X0 = -deltaX;
            m_table.Helmert_Y0 = -deltaY;
            m_table.Helmert_A = 1.0f;
            m_table.Helmert_O = 0f;
            m_table.Helmert_Massstab = 1;
            m_table.Rotation = 0.0;
            m_table.StdAbweichung = 0;
            m_table.MassstabProjektion = StmassContinuatsMerid;
            m_table.MeridianKonvergenz = StMeridianConvergenz;
            // Publishes the rewritten table and the query point's UTM coordinates, a side effect
            // of every call.
            FRM_Lokalisierung.Table = m_table;
            Maincontroller.getInstance.UTMX = pGeo.X;
            Maincontroller.getInstance.UTMY = pGeo.Y;
            return pLocal;
        }

        /// <summary>
        /// Counts the points of all groups that are not marked "No"; only an
        /// exact "No" excludes a point.
        /// </summary>
        public static int GetNrOfPointsLageUse()
        {
            ValStruct vs = null;
            int retVal = 0;

            foreach (LocPoints pts in m_table.table)
            {
                foreach (LocEntry ep in pts.Points)
                {
                    vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Use_Horizontal.ToString());
                    if (vs.Value != "No")
                        retVal++;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Same rule as GetNrOfPointsLageUse, applied to Use_Vertical: every value except exactly
        /// "No" counts.
        /// </summary>
        public static int GetNrOfPointsHoeheUse()
        {
            ValStruct vs = null;
            int retVal = 0;

            foreach (LocPoints pts in m_table.table)
            {
                foreach (LocEntry ep in pts.Points)
                {
                    vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Use_Vertical.ToString());
                    if (vs.Value != "No")
                        retVal++;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Collects input for the geoid plane fit. The centre of gravity is the running mean of
        /// local Y (M_uA) and local X (M_uO) over points whose position flag is exactly "Yes";
        /// points whose height flag is exactly "Yes" add local Y to V1, local X to V2 and
        /// ellipsoidal minus local height to V3. The full result goes to AllGeoidPlaneParameters;
        /// the returned struct carries only the centre and slopes E1, E2, with COG_X taken from the
        /// local-Y mean.
        /// </summary>
        public static sGeoidPlane GeoidPlaneParams()
        {
            ValStruct vs = null;
            double curX, curY, curZ;
            curX = curY = curZ = 0;
            int cnt = 1;

            double M_uA, M_uO;
            M_uA = M_uO = 0;

            int nP_H = GetNrOfPointsHoeheUse();
            // Vectors are sized by GetNrOfPointsHoeheUse; pointCounter fills them in table order
            // for points flagged exactly "Yes".
            Vector<double> V1 = Vector<double>.Build.Dense(nP_H); //linear regression
            Vector<double> V2 = Vector<double>.Build.Dense(nP_H); //linear regression
            Vector<double> V3 = Vector<double>.Build.Dense(nP_H); //ellipsoidischer minus lokaler Höhenunterschied
            int pointCounter = 0;

            foreach (LocPoints pts in m_table.table)
            {
                foreach (LocEntry ep in pts.Points)
                {
                    vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Use_Horizontal.ToString());
                    if (vs.Value == "Yes")
                    {
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Local_X.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out curX);
                        M_uO = aMean(curX, M_uO, cnt);
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Local_Y.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out curY);
                        M_uA = aMean(curY, M_uA, cnt);
                        cnt++;
                    }
                    vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Use_Vertical.ToString());
                    if (vs.Value == "Yes")
                    {
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Local_X.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out curX);
                        V2[pointCounter] = curX;
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Local_Y.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out curY);
                        V1[pointCounter] = curY;
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Local_Z.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out curZ);
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Ellipsoid_Elv.ToString());
                        double height;
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out height);
                        V3[pointCounter] = height - curZ;
                        pointCounter++;
                    }

                }
            }
            AllGeoidPlaneParameters = GeoidPlane.GetGeoidPlaneParams(M_uA, M_uO, V1, V2, V3);
            sGeoidPlane sgp = new sGeoidPlane
            {
                COG_X = M_uA,
                COG_Y = M_uO,
                E1 = AllGeoidPlaneParameters.e1,
                E2 = AllGeoidPlaneParameters.e2
            };
            return sgp;
        }

        // Werden nur 1 Punkt für die Transformation herangezogen, so wird
        // der 1. Punkt für die Transformation herangezogen.
        public static LocEntry GetOneAndOnly()
        {
            // Returns the first point in table order whose position flag is exactly "Yes", or null
            // when there is none.
            ValStruct vs = null;
            foreach (LocPoints pts in m_table.table)
            {
                foreach (LocEntry ep in pts.Points)
                {
                    vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Use_Horizontal.ToString());
                    if (vs.Value == "Yes")
                        return ep;
                }
            }
            return null;
        }

        /// <summary>
        /// Derives the shift from local to ellipsoidal heights in two passes over points whose
        /// height flag is exactly "Yes": the first builds running means of both heights, the second
        /// collects each point's difference relative to those means, whose sample deviation goes to
        /// stdDevV. Example: ellipsoidal 50 and 52 with local 2 and 3 give means 51 and 2.5, result
        /// 48.5, deviations -0.5 and 0.5, stdDevV 0.707.
        /// </summary>
        private static double GetVtranslation()
        {
            ValStruct vs = null;
            double e0, hlocal;
            double[] HArray = new double[GetNrOfPointsHoeheUse()];
            int cnt = 1;
            MaxAbweichung[0, 0] = 0;
            MaxAbweichung[0, 1] = 0;
            MaxAbweichung[1, 0] = 0;
            MaxAbweichung[1, 1] = 0;

            double ellip_mean, local_mean;
            ellip_mean = local_mean = 0;
            double ellip_height, local_height;
            ellip_height = local_height = 0;
            List<double> Vertical_Abweichungen = new List<double>();
            double temp2 = 0;
            foreach (LocPoints pts in m_table.table)
            {
                foreach (LocEntry ep in pts.Points)
                {
                    vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Use_Vertical.ToString());
                    if (vs.Value == "Yes")
                    {
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Ellipsoid_Elv.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out e0);
                        ellip_mean = aMean(e0, ellip_mean, cnt);
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Local_Z.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out hlocal);
                        local_mean = aMean(hlocal, local_mean, cnt);
                        cnt++;
                    }
                }
            }
            foreach (LocPoints pts in m_table.table)
            {
                foreach (LocEntry ep in pts.Points)
                {
                    vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Use_Vertical.ToString());
                    if (vs.Value == "Yes")
                    {
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Ellipsoid_Elv.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out ellip_height);
                        vs = Array.Find(ep.PointAttrs, o => o.Name == ePointAttributes.Local_Z.ToString());
                        double.TryParse(vs.Value, NumberStyles.Any, cultInfo, out local_height);
                        temp2 = ellip_height - ellip_mean - (local_height - local_mean);
                        Vertical_Abweichungen.Add(temp2);
                    }
                }
            }

            stdDevV = Standardabweichung(Vertical_Abweichungen, 3);
            double translate = ellip_mean - local_mean;
            return translate;
        }

        /// <summary>
        /// Sample standard deviation (divides by count minus one), rounded to Kommastellen
        /// decimals; fewer than two values give 0. Example: 1 and 3 have mean 2, squared errors sum
        /// to 2, result 1.414 at three decimals.
        /// </summary>
        public static double Standardabweichung(List<double> Liste, int Kommastellen)
        {
            if (Liste.Count < 2) return 0; //Invalid data entered
            double errorSum = 0;
            double mean = Liste.Average();

            foreach (double lagediff in Liste)
            {
                errorSum += Math.Pow(lagediff - mean, 2);
            }
            return (Math.Round(Math.Sqrt(errorSum / (Liste.Count - 1)), Kommastellen));
        }
        /// <summary>
        /// Running mean: count is the 1-based position of newItemValue, so callers start at 1.
        /// Example: 10 then 20 give 10, then 10 + (20 - 10) / 2 = 15.
        /// </summary>
        public static double aMean(double newItemValue, double oldaMean, int count)
        {
            if (count == 1)
            {
                return newItemValue;
            }
            else
            {
                return oldaMean + (newItemValue - oldaMean) / (double)count;
            }
        }
        /// <summary>
        /// Rounds halves away from zero instead of Math.Round's default to-even rule: 2.5 with 0
        /// digits becomes 3, not 2.
        /// </summary>
        public static double VermesserFormat(double value, int decDigs)
        {
            return Math.Round(value, decDigs, MidpointRounding.AwayFromZero);
        }
    }
}
