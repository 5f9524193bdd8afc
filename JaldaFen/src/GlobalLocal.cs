/*
 * Holds the process-wide state for turning global coordinates into a local system: the
 * localization table (OBMENO_xml, or OBMENO_TD_xml in transGK mode), the UTM zone with its central
 * meridian, and a mode flag that picks the conversion path. setMode or a Create…Structure method
 * must run first, because they load or build a table, set the mode and initialise UTM_Projection
 * and Helmert2d_Transformation, which Transform relies on. Transform either projects to UTM and
 * applies a 2D Helmert step plus a planar height correction, or only projects and subtracts a
 * constant height. Scale and convergence computed during a transform can be written back into the
 * table and saved to the localization file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using aldenor.GEO;

namespace JaldaFen
{
    public static class GlobalLocal
    {
        /// <summary>
        /// Selects the branch in Transform: nirwana and empty both project only, and locNormal adds
        /// the Helmert step. none and transGK have no case there and yield the origin.
        /// </summary>
        public enum eMode { nirwana = 0, empty = 1, locNormal = 2, transGK = 3, none = 4 };
        internal static OBMENO_xml m_table = null;
        private static OBMENO_TD_xml m_tableTD = null;
        private static string m_localizationFile = string.Empty;
        /// <summary>
        /// Starts as none, so Transform returns (0,0,0) until setMode, SetMode or a
        /// Create…Structure method changes it.
        /// </summary>
        private static eMode mode = eMode.none;
        private static double vTranslation = 0; // Vt
        /// <summary>
        /// When false, the next TransformGU call with nonzero X and Y takes scale and convergence
        /// from the projection call, stores them in m_table, saves the file and sets this back to
        /// true.
        /// </summary>
        public static bool nirwanaMassstabCalculated = true;
        public static bool merconvCalculated = true;

        private static double m_GrosseHalbachse = 6378137.0;
        /// <summary>
        /// Stored as a double but only ever set from ints here; the Zone property rounds it up with
        /// Math.Ceiling.
        /// </summary>
        private static double m_Zone = 32;
        private static readonly double RHO = (180.0 / Math.PI);

        private static double m_e2 = 0.0066943800229;
        /// <summary>
        /// Central meridian in radians from the zone: zone 32 gives (32 - 30) * 6 - 3 = 9 degrees,
        /// divided by RHO. SetZone and Init recompute it the same way.
        /// </summary>
        private static double m_L0 = ((m_Zone - 30) * 6 - 3) / RHO;
        private static double m_m0 = 0.9996;
        private static int m_nrOfAddedEntriesFromFile = 0;
        private static int m_nrOfPointsFromFile = 0;
        private static int m_nrOfPointsLageUse = 0;
        private static int m_nrOfPointsHoeheUse = 0;

        private static double m_helmertX0 = 0;
        private static double m_helmertY0 = 0;
        private static double m_helmertA = 0;
        private static double m_helmertO = 0;

        private static double[,] m_ko;
        private static double[,] m_KO;

        private static double m_L = 0;
        private static double m_B = 0;
        private static OBMENO_LocTabu.eLocMode m_locMode = OBMENO_LocTabu.eLocMode.none;
        private static System.Globalization.CultureInfo EnglishCulture = new System.Globalization.CultureInfo("en-US");

        public static OBMENO_xml TransformationTable
        {
            get { return m_table; }
        }

        public static OBMENO_LocTabu.eLocMode LocMode
        {
            get { return m_locMode; }
        }

        public static OBMENO_TD_xml TransformationTableTD
        {
            get { return m_tableTD; }
        }
        /// <summary>
        /// Falls keine Transformationstabelle existiert, wird 0 zurückgegeben.
        /// </summary>
        public static double VTranslation
        {
            // In transGK mode the TD table is read if it exists; otherwise, or outside that mode,
            // the main table is used.
            get
            {
                if (LocMode == OBMENO_LocTabu.eLocMode.transGK && m_tableTD != null)
                    return m_tableTD.Vtranslation;
                else if (m_table != null)
                    return m_table.Vtranslation;
                else return 0;
            }
            // The value is dropped when the table for the current mode is null; in transGK mode
            // the main table is not written even if it exists.
            set
            {
                if (LocMode == OBMENO_LocTabu.eLocMode.transGK)
                {
                    if (m_tableTD != null)
                        m_tableTD.Vtranslation = value;
                }
                else
                {
                    if (m_table != null)
                        m_table.Vtranslation = value;
                }
            }
        }

        /// <summary>
        /// Uses the same table choice as VTranslation: the TD table in transGK mode, else the main
        /// table, and 0 when neither applies. The setter writes nothing if the chosen table is
        /// null.
        /// </summary>
        public static double StdDeviation
        {
            get
            {
                if ((LocMode == OBMENO_LocTabu.eLocMode.transGK) && (m_tableTD != null))
                    return m_tableTD.StdAbweichung;
                else if (m_table != null)
                    return m_table.StdAbweichung;
                else
                    return 0;
            }
            set
            {
                if (LocMode == OBMENO_LocTabu.eLocMode.transGK)
                {
                    if (m_tableTD != null)
                        m_tableTD.StdAbweichung = value;
                }
                else
                {
                    if (m_table != null)
                        m_table.StdAbweichung = value;
                }
            }
        }

        public static int Zone
        {
            get { return (int)Math.Ceiling(m_Zone); }
        }

        /// <summary>
        /// Replaces the TD table with a fresh one stamped with the current time and sets both mode
        /// and m_locMode to transGK. Later VTranslation and StdDeviation calls then go to this
        /// table, and SaveNirwanaLoc writes it.
        /// </summary>
        public static void CreateTDStructure()
        {
            OBMENO_TD_xml locData = new OBMENO_TD_xml();
            locData.DateTime = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
            locData.Vtranslation = 0;
            locData.StdAbweichung = 0;
            m_tableTD = locData;
            m_locMode = OBMENO_LocTabu.eLocMode.transGK;
            mode = eMode.transGK;
        }

        /// <summary>
        /// Builds a default table whose Helmert parameters (A = 1, O = 0, shifts 0) leave
        /// coordinates unchanged and installs it as m_table. It clears both calculated flags so the
        /// first TransformGU computes and saves scale and convergence. mode, m_locMode, the zone
        /// and the projection are not changed here.
        /// </summary>
        public static void CreateNirwanaStructure()
        {
            OBMENO_xml locData = new OBMENO_xml();

            locData.DateTime = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");

            locData.Helmert_X0 = 0;
            locData.Helmert_Y0 = 0;
            locData.Helmert_A = 1;
            locData.Helmert_O = 0;
            locData.Helmert_Massstab = 1;

            locData.Vtranslation = 0;
            locData.StdAbweichung = 0;
            locData.Rotation = 0;
            locData.MassstabProjektion = 1;
            locData.ScaleMiddleMeridian = 0.9996;
            locData.SemiMajorAxis = 6378137.0;
            locData.SquFirstNumericExcentrity = 0.0066943800229;
            locData.Zone = 32;
            locData.MeridianKonvergenz = 0;
            locData.COG_X = 0;
            locData.COG_Y = 0;
            locData.E1 = 0;
            locData.E2 = 0;

            m_table = locData;

            nirwanaMassstabCalculated = false;
            merconvCalculated = false;

            setTable(m_table);
        }

        /// <summary>
        /// Outside transGK the zone is applied only after CreateNirwanaStructure, because SetZone
        /// does nothing while m_table is null. The file path is stored so SaveNirwanaLoc later
        /// writes there. In transGK the zone and showZone arguments are not used.
        /// </summary>
        public static void CreateNirwanaStructure(OBMENO_LocTabu.eLocMode locMode, int zone, bool showZone, string fnam)
        {
            if (locMode == OBMENO_LocTabu.eLocMode.transGK)
            {
                CreateTDStructure();
                setLocFile(fnam);
                mode = eMode.transGK;
            }
            else
            {
                CreateNirwanaStructure();
                m_locMode = locMode;
                SetZone(zone);
                m_table.ShowZone = showZone;
                setLocFile(fnam);
            }
        }

        public static void SetShowZone(bool showZone)
        {
            if (m_table != null)
                m_table.ShowZone = showZone;
        }

        /// <summary>
        /// Keeps m_Zone, m_L0 and the table's Zone in step. It then reinitialises UTM_Projection
        /// with the new central meridian and the table's own ellipsoid and central scale. With no
        /// table loaded nothing changes, including m_Zone.
        /// </summary>
        public static void SetZone(int zone)
        {
            if (m_table != null)
            {
                m_Zone = zone;
                m_L0 = ((m_Zone - 30) * 6 - 3) / RHO;
                m_table.Zone = zone;
                UTM_Projection.InitProjection(m_L0, m_table.SquFirstNumericExcentrity, m_table.SemiMajorAxis,
                    m_table.ScaleMiddleMeridian);
            }
        }

        public static void SetMode(eMode m)
        {
            mode = m;
        }

        /// <summary>
        /// Loads or creates the localization file and sets mode from the file name and height.
        /// Returns false when the table cannot be loaded.
        /// </summary>
        public static bool setMode(string file, double height)
        {
            m_localizationFile = file;

            // Datei existiert nicht
            if (!File.Exists(file))
            {
                // A missing file is first filled with defaults through LocTabu. mode must be empty
                // beforehand, so that LocHöhe stores height as Vtranslation and writes the file
                // again.
                mode = eMode.empty;
                return LocTabu(file, height);
            }

            // utm-Datei
            else if (file.EndsWith("utm"))
            {
                // Height 0 selects nirwana, which loads the file without saving. Any other height
                // selects empty, so LocHöhe writes the height into the table and saves it. The
                // test matches any name ending in the letters utm, with or without a dot.
                if (height == 0)
                    mode = eMode.nirwana;
                else
                    mode = eMode.empty;

                bool loaded = LocHöhe(file, height);
                // A failed load leaves m_table null, and mode none then makes Transform return the
                // origin.
                if (m_table == null)
                    mode = eMode.none;
                return loaded;
            }

            else
            {
                // .loc_trans existiert
                if (file.EndsWith(".loc_trans"))
                {
                    // A TD file only replaces m_tableTD; m_table, the projection and the Helmert
                    // step stay as they were.
                    m_tableTD = LocSerializeTD.DeSerializeFromXML(file);
                    if (m_tableTD == null)
                    {
                        mode = eMode.none;
                        return false;
                    }

                    mode = eMode.transGK;
                    m_locMode = OBMENO_LocTabu.eLocMode.transGK;
                }

                // .loc existiert
                else if (file.EndsWith(".loc"))
                {
                    m_table = LocSerialize.DeSerializeFromXML(file);
                    if (m_table == null)
                    {
                        mode = eMode.none;
                        return false;
                    }
                    setTable(m_table);
                    // The central meridian comes from the file's Zone and the scale from m_m0.
                    // The file's ScaleMiddleMeridian is not applied here.
                    SetZone(m_table.Zone);
                    UTM_Projection.InitProjection(m_L0, m_table.SquFirstNumericExcentrity, m_table.SemiMajorAxis, m_m0);
                    Helmert2d_Transformation.Init(m_table.Helmert_X0, m_table.Helmert_Y0, m_table.Helmert_A,
                        m_table.Helmert_O);
                    nirwanaMassstabCalculated = true;
                    merconvCalculated = true;
                    mode = eMode.locNormal;
                }

                // An existing file whose name matches none of the tested endings leaves mode and
                // both tables untouched and still returns true.
                return true;
            }
        }

        /// <summary>
        /// Recomputes m_L0 from m_Zone; with the default zone 32 this is 9 degrees in radians.
        /// </summary>
        public static void Init()
        {
            m_L0 = ((m_Zone - 30) * 6 - 3) / RHO;
        }

        public static void setTable(OBMENO_xml table)
        {
            m_table = table;
        }

        public static void setLocFile(string file)
        {
            m_localizationFile = file;
        }

        public static Point3D Transform(Point3D pGlobal)
        {
            switch (mode)
            {
                case eMode.none:
                    return new Point3D() { X = 0, Y = 0, Z = 0 };
                case eMode.nirwana:
                    return TransformGU(pGlobal);
                case eMode.locNormal:
                    return TransformGL(pGlobal);
                case eMode.empty:
                    return TransformGU(pGlobal);
                default:
                    return new Point3D() { X = 0, Y = 0, Z = 0 };
            }
        }

        /// <summary>
        /// Projects the point into the fixed zone m_Zone, then maps the UTM result to local
        /// coordinates with the parameters given to Helmert2d_Transformation.Init. Height is
        /// lowered by the tilted plane from GetVtranslation. Coordinates are handed on as (Y, X)
        /// pairs and swapped back into p at the end. The scale and convergence returned by the
        /// projection call are not kept.
        /// </summary>
        public static Point3D TransformGL(Point3D pGlobal)
        {
            if (m_table == null) return new Point3D() { X = 0, Y = 0, Z = 0 };
            Point3D p = new Point3D();

            PointDouble resultUTM;
            double[] dXdY = new double[2];
            double[] dXgYg = new double[2];

            // Massstab und Konvergenz neu bestimmen
            double m = m_table.MassstabProjektion;
            double conv_Meridian = 0;
            resultUTM = UTM_Projection.lbh2utm2(m_Zone, pGlobal.Y, pGlobal.X, ref m, false, ref conv_Meridian);

            dXdY[0] = resultUTM.Y;
            dXdY[1] = resultUTM.X;
            Helmert2d_Transformation.Global_Local_Helmert2d_Transform(dXdY, ref dXgYg);

            p.X = dXgYg[1];
            p.Y = dXgYg[0];
            // GetVtranslation receives (p.Y, p.X), so its x parameter, compared with COG_X, is the
            // local Y.
            p.Z = pGlobal.Z - GetVtranslation(p.Y, p.X);
            return p;
        }

        /// <summary>
        /// Projection-only path: the local point is the UTM result, and height drops by the
        /// constant Vtranslation. If scale and convergence were already taken, the stored values
        /// seed the projection call; otherwise it starts from scale 1 and convergence 0.
        /// </summary>
        public static Point3D TransformGU(Point3D pGlobal)
        {
            Point3D p = new Point3D();

            PointDouble resultUTM;
            double m = 1;
            double conv_Meridian = 0;
            if (nirwanaMassstabCalculated)
            {
                m = m_table.MassstabProjektion;
                conv_Meridian = m_table.MeridianKonvergenz;
            }

            p.Z = pGlobal.Z;

            resultUTM = UTM_Projection.lbh2utm2(m_Zone, pGlobal.Y, pGlobal.X, ref m, !nirwanaMassstabCalculated,
                ref conv_Meridian);
            
            // wenn nirwanaMassstabCalculated nicht ok, aber pGlobal.Y nicht null, dann werden diese Parameter gefüllt und ins lok gespeichert
            if (!nirwanaMassstabCalculated && pGlobal.Y != 0 && pGlobal.X != 0)
            {
                // In MappingMode and ModificationFluidMode the stored scale is forced to 1, while
                // the convergence is still taken from the call. The save runs in both cases, to
                // the path last given by setMode or setLocFile.
                if (m_locMode == OBMENO_LocTabu.eLocMode.MappingMode ||
                    m_locMode == OBMENO_LocTabu.eLocMode.ModificationFluidMode)
                    m_table.MassstabProjektion = 1;
                else m_table.MassstabProjektion = m;

                m_table.MeridianKonvergenz = conv_Meridian;
                SaveNirwanaLoc(m_localizationFile);
                nirwanaMassstabCalculated = true;
            }

            p.Y = resultUTM.Y;
            p.X = resultUTM.X;
            // Only the constant Vtranslation is used here, not the E1 and E2 terms that
            // TransformGL applies.
            p.Z = p.Z - m_table.Vtranslation;

            return p;
        }

        /// <summary>
        /// Writes the TD table to the given path in transGK mode, and the main table in every other
        /// mode.
        /// </summary>
        public static void SaveNirwanaLoc(string path)
        {
            if (m_locMode != OBMENO_LocTabu.eLocMode.transGK)
                LocSerialize.SerializeToXML(m_table, path);
            else
                LocSerializeTD.SerializeToXML(m_tableTD, path);
        }

        /// <summary>
        /// Height offset at (x, y): Vtranslation plus E1 and E2 times the distance from COG_X and
        /// COG_Y. Example: Vtranslation 2, E1 0.001, COG_X 1000, x 1500 and E2 0 gives 2 + 0.5 =
        /// 2.5.
        /// </summary>
        public static double GetVtranslation(double x, double y)
        {
            double Vtrans = (m_table.Vtranslation + m_table.E1 * (x - m_table.COG_X) + m_table.E2 * (y - m_table.COG_Y));
            return Vtrans;
        }

        /// <summary>
        /// Builds a default table, saves it to SavePath and reloads it through LocHöhe, which in
        /// empty mode stores height and saves again. False means only that something in those calls
        /// threw; a false return from LocHöhe does not change the result. Clearing
        /// nirwanaMassstabCalculated makes the first TransformGU recompute scale and convergence.
        /// </summary>
        public static bool LocTabu(string SavePath, double height)
        {
            OBMENO_xml locData = new OBMENO_xml();

            locData.DateTime = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");

            locData.Helmert_X0 = 0;
            locData.Helmert_Y0 = 0;
            locData.Helmert_A = 1;
            locData.Helmert_O = 0;

            locData.Vtranslation = 0;
            locData.StdAbweichung = 0;
            locData.Rotation = 0;
            locData.MassstabProjektion = 0.9996150595474178;
            locData.ScaleMiddleMeridian = 0.9996;
            locData.SemiMajorAxis = 6378137.0;
            locData.SquFirstNumericExcentrity = 0.0066943800229;
            locData.Zone = 32;
            locData.MeridianKonvergenz = 0;

            m_table = locData;
            nirwanaMassstabCalculated = false;
            try
            {
                SaveNirwanaLoc(SavePath);
                LocHöhe(SavePath, height);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// m_table is nulled first, so a failed read shows as null and returns false. The
        /// projection is initialised with the current m_L0 and the fixed scale m_m0, not with the
        /// file's Zone or ScaleMiddleMeridian. Only in empty mode is height written as Vtranslation
        /// and the file saved back. A save error returns false after the table and both inits are
        /// already in place.
        /// </summary>
        public static bool LocHöhe(string LoadFilePath, double height)
        {
            m_table = null;
            LoadLocTabu(LoadFilePath);
            setTable(m_table);
            if (m_table == null)
                return false;
            if (mode == eMode.empty)
                m_table.Vtranslation = height;
            UTM_Projection.InitProjection(m_L0, m_table.SquFirstNumericExcentrity, m_table.SemiMajorAxis, m_m0);
            Helmert2d_Transformation.Init(m_table.Helmert_X0, m_table.Helmert_Y0, m_table.Helmert_A, m_table.Helmert_O);

            try
            {
                if (mode == eMode.empty)
                    SaveNirwanaLoc(LoadFilePath);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries the XML table format first and falls back to XmlIo.ReadPoints only if that throws.
        /// When both throw, m_table ends up null.
        /// </summary>
        private static void LoadLocTabu(string LoadFilePath)
        {
            OBMENO_xml locTableSample = null;

            try
            {
                locTableSample = LocSerialize.DeSerializeFromXML(LoadFilePath);
            }
            catch
            {
                try
                {
                    locTableSample = XmlIo.ReadPoints(LoadFilePath);
                }
                catch
                {
                }
            }

            m_table = locTableSample;
        }
    }
}
