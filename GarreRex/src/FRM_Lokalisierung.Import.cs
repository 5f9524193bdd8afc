/*
 * Reads survey point files in several formats into listPunkte, and loads a DXF map for display.
 * Each point pairs a measured coordinate (KoGemessen) with a read coordinate (KoGelesen) under a
 * name. The Trimble, PointsAndLines and Leica importers fix the zone from the first point they
 * accept while zoneDynamicallyDetermined is false. They then initialise GlobalLocal and the UTM
 * projection and set the flag, so later points keep that zone. Each importer that runs to its end
 * calls DropDownPunkteAktualisieren and then PunkteZeichnen; the Leica import first needs
 * TrennerFinden to set the shared fields SpaltenTrenner, ZeichenIgnorieren and TrennerGefunden
 * before any row is split. KarteAnzeigen replaces the VectorDraw document with the chosen file,
 * redraws the points and restarts timerKarte.
 */
#region Usings
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using MathNet.Numerics.LinearAlgebra;
using OBMENO_Explorer_WPF;
using System.Linq;
using DorraNix;
using obmeno.PaL;
using OBMENO_Sprache;
#endregion

namespace GarreRex{
    public partial class FRM_Lokalisierung : Form{
        #region Punktewolken Trimble
        /// <summary>
        /// Reads the file line by line and sorts each record by its first four characters into
        /// dictionaries keyed by point name; points are only built afterwards by pairing records of
        /// different kinds. Three pairings run in order: 66TM with 69TM, 66CN with 69CC (or with
        /// 69KI when no 69CC exists), and, when any 66TP was read, 66TP with 69KI through the B1CB
        /// name map. Only paired names become points; lone records are dropped. The only value
        /// returned is true.
        /// </summary>
        private bool TrimbleImportDC(string ImportDatei)
        { 
            // Measured coordinates from 66TM records, matched by name against _Points69TM after
            // the loop.
            Dictionary<string, double[]> _Points66TM = new Dictionary<string, double[]>();
            // 66TP coordinates keyed by the trimmed name in columns 4–19; the first record of a
            // name is kept.
            Dictionary<string, double[]> _Points66TP = new Dictionary<string, double[]>();
            Dictionary<string, double[]> _Points69TM = new Dictionary<string, double[]>();
            // 69KI coordinates, used both for the 66CN pairing when no 69CC exists and for the
            // B1CB pairing.
            Dictionary<string, double[]> _Points69KI = new Dictionary<string, double[]>();

            // Name map from B1CB records: the name in columns 4–19 maps to the name in columns
            // 20–35, linking a 66TP key to a 69KI key.
            Dictionary<string, string> _Points66CN = new Dictionary<string, string>();
            // Coordinates from 66CN records, paired after the loop with 69CC or 69KI.
            Dictionary<string, double[]> _Points66CN_KO = new Dictionary<string, double[]>();
            Dictionary<string, double[]> _Points69CC = new Dictionary<string, double[]>();

            StreamReader oSR = new StreamReader(ImportDatei, Encoding.UTF7);

            // Only the list control is emptied; this method does not clear listPunkte, so new
            // points are appended to it.
            LST_Punkte.Items.Clear();
            string Satz = "";
            int z = 0;

            Punkte oPunkt = new Punkte();

            string PunktName = "";
            string PunktWert = "";

            Regex rgxMeas, rgxShortNames, rgxShortNamesIETF, rgxShortNamesPrefixG, rgxShortNamesCarlson;
            Match oMatch;

            // Set when at least one new 66TP record is stored; it turns on the third pairing pass.
            bool CarlsonDC = false;

            while ((Satz = oSR.ReadLine()) != null)
            {
                // A fresh array per line, because each dictionary keeps a reference to this array.
                double[] KO = new double[3];
                // Lines shorter than four characters have no record code and are skipped.
                if (Satz.Length < 4)
                {
                    continue;
                }
                // Unknown record codes match no case and have no effect.
                switch (Satz.Substring(0, 4))
                {
                    case "66TM":

                        // The patterns are tried from most to least specific because the later
                        // ones also match prefixed lines and would keep part of the prefix in the
                        // name: for 66TMGPS_P1 the first pattern captures P1, the G-prefix pattern
                        // would capture PS_P1 and the bare pattern GPS_P1.
                        rgxShortNames = new Regex(@"66TMGPS_(?<x>[A-Z0-9_]+)\s+(?<y>[0-9\.]+)");
                        rgxShortNamesIETF = new Regex(@"66TM(?<x>[A-Z0-9_]+)\s+wgs\s+(?<y>[0-9\.]+)");
                        rgxShortNamesPrefixG = new Regex(@"66TMG(?<x>[A-Z0-9_]+)\s+(?<y>[0-9\.]+)");
                        rgxShortNamesCarlson = new Regex(@"66TM(?<x>[A-Z0-9_]+)\s+(?<y>[0-9\.]+)");
                        oMatch = rgxShortNames.Match(Satz);
                        if (!oMatch.Success)
                        {
                            oMatch = rgxShortNamesIETF.Match(Satz);
                            if (!oMatch.Success)
                            {
                                oMatch = rgxShortNamesPrefixG.Match(Satz);
                                if (!oMatch.Success)
                                {
                                    oMatch = rgxShortNamesCarlson.Match(Satz);
                                    if (!oMatch.Success)
                                    {
                                        // A 66TM line matching none of the four patterns is
                                        // ignored.
                                        break;
                                    }
                                }
                            }
                        }

                        // Result expands the named groups; y is the unbroken run of digits and
                        // dots that follows the name.
                        PunktName = oMatch.Result("${x}");
                        PunktWert = oMatch.Result("${y}");

                        // The run is cut into three 16-character fields for X, Y and Z, so it has
                        // to be at least 48 characters long; a field that fails to parse leaves 0.
                        double.TryParse(PunktWert.Substring(0, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                        double.TryParse(PunktWert.Substring(16, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                        double.TryParse(PunktWert.Substring(32, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);

                        _Points66TM.Add(PunktName, KO);

                        break;

                    case "69TM":

                        // Same capture as the bare 66TM pattern: the name is fused to the code and
                        // the value follows after whitespace.
                        rgxMeas = new Regex(@"69TM(?<x>[A-Z0-9_]+)[\s]+(?<y>[0-9\.]+)");
                        oMatch = rgxMeas.Match(Satz);
                        if (!oMatch.Success)
                        {
                            break;
                        }


                        PunktName = oMatch.Result("${x}");
                        PunktWert = oMatch.Result("${y}");

                        // The first two fields are stored swapped: field one goes to KO[1] (later
                        // KoGelesen.Y) and field two to KO[0] (later KoGelesen.X), while 66TM
                        // keeps them in order.
                        double.TryParse(PunktWert.Substring(0, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                        double.TryParse(PunktWert.Substring(16, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                        double.TryParse(PunktWert.Substring(32, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);

                        _Points69TM.Add(PunktName, KO);
                        break;

                    case "66TP":
                        // Fixed-column record with the name in columns 4–19, X in 20–35, Y in
                        // 36–51 and height from 52; a repeated name keeps its first coordinates.
                        if (!_Points66TP.ContainsKey(Satz.Substring(4, 16).Trim()))
                        {
                            KO = new double[3];
                            double.TryParse(Satz.Substring(20, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                            double.TryParse(Satz.Substring(36, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                            // A height is read only when the record extends past column 53, as far
                            // as it goes. Otherwise KO[2] stays 0.
                            if (Satz.Length > 53)
                            {
                                double.TryParse(Satz.Substring(52, Math.Min(16, Satz.Length - 52)), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);
                            }
                            _Points66TP.Add(Satz.Substring(4, 16).Trim(), KO);

                            // Marks the file as holding 66TP records, which enables the B1CB
                            // pairing after the loop.
                            CarlsonDC = true;
                        }
                        break;
                    case "66CN":
                        // Two layouts are accepted: name, spaces, value; or name, a hyphen and a
                        // run of G, N or S letters fused to the value, as in P1-N followed by the
                        // digits.
                        rgxShortNamesIETF = new Regex(@"66CN\s+(?<x>[A-Za-z0-9_]+)-[GNSgns]+(?<y>[0-9\.]+)");
                        rgxShortNames = new Regex(@"66CN\s+(?<x>[A-Za-z0-9_]+)\s+(?<y>[0-9\.]+)");

                        // The space-separated form is tried first, and KurzNameGefunden records
                        // whether it matched.
                        oMatch = rgxShortNames.Match(Satz);
                        bool KurzNameGefunden = false;

                        if (!oMatch.Success)
                        {
                            oMatch = rgxShortNamesIETF.Match(Satz);
                            if (!oMatch.Success)
                            {
                                break;
                            }
                        }
                        else
                        {
                            KurzNameGefunden = true;
                        }

                        // Names from the space-separated form ending in lowercase gps, e.g. P1gps,
                        // are skipped; names from the hyphen form are not filtered.
                        if (KurzNameGefunden && oMatch.Result("${x}").EndsWith("gps"))
                        {
                            break;
                        }

                        PunktName = oMatch.Result("${x}");
                        PunktWert = oMatch.Result("${y}");

                        // Same three 16-character fields as 66TM, kept in X, Y, Z order.
                        double.TryParse(PunktWert.Substring(0, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                        double.TryParse(PunktWert.Substring(16, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                        double.TryParse(PunktWert.Substring(32, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);
                        _Points66CN_KO.Add(PunktName, KO);
                        break;

                    case "69CC":
                        // Like 69TM but with whitespace between code and name, and with the fields
                        // kept in X, Y, Z order.
                        rgxMeas = new Regex(@"69CC\s+(?<x>[A-Z0-9_]+)[\s]+(?<y>[0-9\.]+)");
                        oMatch = rgxMeas.Match(Satz);
                        if (!oMatch.Success)
                        {
                            break;
                        }


                        PunktName = oMatch.Result("${x}");
                        PunktWert = oMatch.Result("${y}");

                        double.TryParse(PunktWert.Substring(0, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                        double.TryParse(PunktWert.Substring(16, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                        double.TryParse(PunktWert.Substring(32, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);

                    _Points69CC.Add(PunktName, KO);
                        break;

                    case "69KI":
                        // Fixed columns as in 66TP; a repeated name keeps its first values.
                        if (!_Points69KI.ContainsKey(Satz.Substring(4, 16).Trim()))
                        {
                            KO = new double[3];
                            // The character at column 4, the first of the name field, decides the
                            // field order: a blank there takes columns 20–35 as X and 36–51 as Y,
                            // anything else swaps them. So a line starting "69KI  P7" keeps the
                            // order and one starting "69KIP7" swaps it.
                            if (Satz[4] == ' ') // keine N-E Ausgabe von Trimble
                            {
                                double.TryParse(Satz.Substring(20, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                                double.TryParse(Satz.Substring(36, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                            }
                            else
                            {
                                double.TryParse(Satz.Substring(20, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                                double.TryParse(Satz.Substring(36, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                            }
                            // Height is read as in 66TP; otherwise KO[2] stays 0.
                            if (Satz.Length > 53)
                            {
                                double.TryParse(Satz.Substring(52, Math.Min(16, Satz.Length - 52)), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);
                            }

                            _Points69KI.Add(Satz.Substring(4, 16).Trim(), KO);
                        }
                        break;

                    case "B1CB":
                        // Only the first B1CB line for a name is kept; both names are trimmed.
                        if (!_Points66CN.ContainsKey(Satz.Substring(4, 16).Trim()))
                        {
                            _Points66CN.Add(Satz.Substring(4, 16).Trim(), Satz.Substring(20, 16).Trim());
                        }
                        break;
                }
            }

            // The reader is closed before pairing; everything after this works on the dictionaries
            // only.
            oSR.Close();
            oSR.Dispose();

            // First pairing: each 66TM name also present in 69TM becomes one point, measured from
            // 66TM and read from 69TM.
            foreach (string key in _Points66TM.Keys)
            {
                // A new object is created for every key, but only matched keys are added to
                // listPunkte.
                oPunkt = new Punkte();
                if (_Points69TM.Keys.Contains(key))
                {
                    z++;

                    oPunkt.Gemessen = true;
                    oPunkt.KoGemessen.X = _Points66TM[key][0];
                    oPunkt.KoGemessen.Y = _Points66TM[key][1];
                    oPunkt.KoGemessen.Z = _Points66TM[key][2];
                    oPunkt.KoGelesen.X = _Points69TM[key][0];
                    oPunkt.KoGelesen.Y = _Points69TM[key][1];
                    oPunkt.KoGelesen.Z = _Points69TM[key][2];
                    oPunkt.Bezeichnung = key;

                    // Only the first point reaching this block while the flag is false sets the
                    // zone; every later point keeps it.
                    if (!zoneDynamicallyDetermined)
                    {
                        // The zone is derived from the measured X and Y of that first point.
                        m_Zone = Transformations.KarneyVeness.GetZoneKV(oPunkt.KoGemessen.X, oPunkt.KoGemessen.Y);
                        m_table.Zone = Convert.ToInt32(m_Zone);

                        GlobalLocal.Init(m_Zone);

                        // (zone − 30)·6 − 3 equals 6·zone − 183, the central meridian of a UTM
                        // zone in degrees (zone 32 gives 9); it is divided by RHO before being
                        // passed to InitProjection.
                        m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                        UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                        zoneDynamicallyDetermined = true;
                    }

                    listPunkte.Add(oPunkt);
                }
            }
            // Second pairing: each 66CN name is matched against 69CC when any 69CC record exists,
            // and otherwise against 69KI.
            foreach (string key in _Points66CN_KO.Keys)
            {
                oPunkt = new Punkte();
                // The branch depends on whether _Points69CC is empty, not on whether it holds the
                // key: with even one 69CC record, a 66CN name found only in 69KI is not paired.
                if (_Points69CC.Count > 0)
                {
                    if (_Points69CC.Keys.Contains(key))
                    {
                        z++;

                        oPunkt.Gemessen = true;
                        oPunkt.KoGemessen.X = _Points66CN_KO[key][0];
                        oPunkt.KoGemessen.Y = _Points66CN_KO[key][1];
                        oPunkt.KoGemessen.Z = _Points66CN_KO[key][2];
                        oPunkt.KoGelesen.X = _Points69CC[key][0];
                        oPunkt.KoGelesen.Y = _Points69CC[key][1];
                        oPunkt.KoGelesen.Z = _Points69CC[key][2];
                        oPunkt.Bezeichnung = key;

                        if (!zoneDynamicallyDetermined)
                        {
                            m_Zone = Transformations.KarneyVeness.GetZoneKV(oPunkt.KoGemessen.X, oPunkt.KoGemessen.Y);
                            m_table.Zone = Convert.ToInt32(m_Zone);

                            GlobalLocal.Init(m_Zone);

                            m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                            UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                            zoneDynamicallyDetermined = true;
                        }

                        listPunkte.Add(oPunkt);
                    }
                }
                else
                {
                    if (_Points69KI.Count > 0)
                    {
                        if (_Points69KI.Keys.Contains(key))
                        {
                            z++;

                            oPunkt.Gemessen = true;
                            oPunkt.KoGemessen.X = _Points66CN_KO[key][0];
                            oPunkt.KoGemessen.Y = _Points66CN_KO[key][1];
                            oPunkt.KoGemessen.Z = _Points66CN_KO[key][2];
                            oPunkt.KoGelesen.X = _Points69KI[key][0];
                            oPunkt.KoGelesen.Y = _Points69KI[key][1];
                            oPunkt.KoGelesen.Z = _Points69KI[key][2];
                            oPunkt.Bezeichnung = key;

                            if (!zoneDynamicallyDetermined)
                            {
                                m_Zone = Transformations.KarneyVeness.GetZoneKV(oPunkt.KoGemessen.X, oPunkt.KoGemessen.Y);
                                m_table.Zone = Convert.ToInt32(m_Zone);

                                GlobalLocal.Init(m_Zone);

                                m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                                UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                                zoneDynamicallyDetermined = true;
                            }

                            listPunkte.Add(oPunkt);
                        }
                    }
                }
            }
            // Third pairing, only for files with 66TP records: each B1CB entry links a 66TP name
            // (key) to a 69KI name (value). The point is measured from 66TP, read from 69KI and
            // named after the 69KI name. For example, B1CB mapping A1 to P7 with 66TP A1 and 69KI
            // P7 gives a point named P7.
            if (CarlsonDC)
            {
                foreach (string key in _Points66CN.Keys)
                {
                    oPunkt = new Punkte();
                    if (_Points66TP.ContainsKey(key) && _Points69KI.ContainsKey(_Points66CN[key]))
                    {
                        z++;
                        oPunkt.Gemessen = true;
                        oPunkt.KoGemessen.X = _Points66TP[key][0];
                        oPunkt.KoGemessen.Y = _Points66TP[key][1];
                        oPunkt.KoGemessen.Z = _Points66TP[key][2];
                        oPunkt.KoGelesen.X = _Points69KI[_Points66CN[key]][0];
                        oPunkt.KoGelesen.Y = _Points69KI[_Points66CN[key]][1];
                        oPunkt.KoGelesen.Z = _Points69KI[_Points66CN[key]][2];
                        oPunkt.Bezeichnung = _Points66CN[key];

                        if (!zoneDynamicallyDetermined)
                        {
                            m_Zone = Transformations.KarneyVeness.GetZoneKV(oPunkt.KoGemessen.X, oPunkt.KoGemessen.Y);
                            m_table.Zone = Convert.ToInt32(m_Zone);

                            GlobalLocal.Init(m_Zone);

                            m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                            UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                            zoneDynamicallyDetermined = true;
                        }

                        listPunkte.Add(oPunkt);
                    }
                }
            }

            // Dropdown and drawing are refreshed once, after all three pairings have added their
            // points.
            DropDownPunkteAktualisieren();
            PunkteZeichnen();

            return true;
        }
        #endregion
        #region Trimble
        /// <summary>
        /// Handles two kinds of data in one pass. 66TMGPS and 69TM lines are collected by name and
        /// paired after the loop. A 66TP line starts a point, and the following 69KI line completes
        /// it and adds it. Any exception inside the try shows the format message, closes the reader
        /// and returns false.
        /// </summary>
        private bool TrimbleImportCAL(string ImportDatei)
        {
            Dictionary<string, double[]> _Points66TM = new Dictionary<string, double[]>();
            Dictionary<string, double[]> _Points69TM = new Dictionary<string, double[]>();

            string PunktName = "";
            string PunktWert = "";

            // Resets the form field CarlsonImport for this import.
            CarlsonImport = false;

            StreamReader oSR = new StreamReader(ImportDatei);

            Match oMatch;
            string[] Splits = new string[4];
            try
            {
                LST_Punkte.Items.Clear();
                string Zeile;
                int z = 0;
                Punkte oPunkt = new Punkte();

                while ((Zeile = oSR.ReadLine()) != null)
                {
                    double[] KO = new double[3];
                    // Splitting on spaces with RemoveEmptyEntries gives the same column indexes
                    // however many spaces separate them; only the 66TP and 69KI branches use these
                    // columns.
                    string[] Spalten = Zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // An empty line has no columns and is skipped.
                    if (Spalten.Length == 0)
                    {
                        continue;
                    }
                    // Prefix tests come before the switch because these codes are fused with the
                    // name, as in 66TMGPS_P1, so the first column is not the bare code.
                    if (Spalten[0].StartsWith("66TMGPS"))
                    {
                        // Only the GPS_ form is recognised here, not the other three 66TM patterns
                        // used by TrimbleImportDC.
                        Regex rgxMeas = new Regex(@"66TMGPS_(?<x>[A-Z0-9_]+)[\s]+(?<y>[0-9\.]+)");
                        oMatch = rgxMeas.Match(Zeile);
                        if (!oMatch.Success)
                        {
                            continue;
                        }

                        PunktName = oMatch.Result("${x}");
                        PunktWert = oMatch.Result("${y}");

                        double.TryParse(PunktWert.Substring(0, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                        double.TryParse(PunktWert.Substring(16, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                        double.TryParse(PunktWert.Substring(32, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);

                        _Points66TM.Add(PunktName, KO);
                    }
                    else if (Spalten[0].StartsWith("69TM"))
                    {
                        Regex rgxMeas = new Regex(@"69TM(?<x>[A-Z0-9_]+)[\s]+(?<y>[0-9\.]+)");
                        oMatch = rgxMeas.Match(Zeile);
                        if (!oMatch.Success)
                        {
                            continue;
                        }


                        PunktName = oMatch.Result("${x}");
                        PunktWert = oMatch.Result("${y}");

                        // Fields two and one are swapped into X and Y, as in TrimbleImportDC.
                        double.TryParse(PunktWert.Substring(0, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[1]);
                        double.TryParse(PunktWert.Substring(16, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[0]);
                        double.TryParse(PunktWert.Substring(32, 16), System.Globalization.NumberStyles.Any, cultInfo, out KO[2]);

                        _Points69TM.Add(PunktName, KO);
                    }
                    else
                    {
                        switch (Spalten[0])
                        {
                            // A 66TP line starts a new point. Column 1 is skipped, columns 2 and 3
                            // are the measured X and Y, and column 4 is the height, passed through
                            // GlobalLocal.VermesserFormat with 3. A column that fails to parse
                            // gives 0.
                            case "66TP":
                                double dValue = 0;
                                oPunkt = new Punkte();
                                oPunkt.Gemessen = true;

                                double.TryParse(Spalten[2], System.Globalization.NumberStyles.Any, cultInfo, out dValue);

                                oPunkt.KoGemessen.X = dValue;
                                dValue = 0.0;

                                double.TryParse(Spalten[3], System.Globalization.NumberStyles.Any, cultInfo, out dValue);
                                oPunkt.KoGemessen.Y = dValue;
                                dValue = 0.0;

                                double.TryParse(Spalten[4], System.Globalization.NumberStyles.Any, cultInfo, out dValue);
                                oPunkt.KoGemessen.Z = GlobalLocal.VermesserFormat(dValue, 3);

                                // The zone is fixed from this 66TP point before its 69KI partner
                                // is read.
                                if (!zoneDynamicallyDetermined)
                                {
                                    m_Zone = Transformations.KarneyVeness.GetZoneKV(oPunkt.KoGemessen.X, oPunkt.KoGemessen.Y);
                                    m_table.Zone = Convert.ToInt32(m_Zone);

                                    GlobalLocal.Init(m_Zone);

                                    m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                                    UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                                    zoneDynamicallyDetermined = true;
                                }
                                break;

                            // Completes the point started by the preceding 66TP line, so each 69KI
                            // must follow its 66TP. The name comes from column 1, X from column 3,
                            // Y from column 2 and the height from column 4, each through
                            // VermesserFormat.
                            case "69KI":
                                oPunkt.Bezeichnung = Spalten[1];

                                double.TryParse(Spalten[3], System.Globalization.NumberStyles.Any, cultInfo, out dValue);
                                oPunkt.KoGelesen.X = GlobalLocal.VermesserFormat(dValue, 3); dValue = 0.0;

                                double.TryParse(Spalten[2], System.Globalization.NumberStyles.Any, cultInfo, out dValue);
                                oPunkt.KoGelesen.Y = GlobalLocal.VermesserFormat(dValue, 3); dValue = 0.0;

                                double.TryParse(Spalten[4], System.Globalization.NumberStyles.Any, cultInfo, out dValue);
                                oPunkt.KoGelesen.Z = GlobalLocal.VermesserFormat(dValue, 3);


                                // The point is added only here, so a 66TP line followed by another
                                // 66TP instead of a 69KI is never added.
                                listPunkte.Add(oPunkt);
                                z++;
                                break;
                            default:
                                break;
                        }
                    }
                }
                oSR.Close();
                oSR.Dispose();

                #region Darstellung Rover 69KI 69TM
                // Pairs the collected 66TMGPS and 69TM entries by name, as the first pairing of
                // TrimbleImportDC does.
                foreach (string s in _Points66TM.Keys)
                {
                    oPunkt = new Punkte();
                    if (_Points69TM.Keys.Contains(s))
                    {
                        z++;

                        oPunkt.Gemessen = true;
                        oPunkt.KoGemessen.X = _Points66TM[s][0];
                        oPunkt.KoGemessen.Y = _Points66TM[s][1];
                        oPunkt.KoGemessen.Z = _Points66TM[s][2];
                        oPunkt.KoGelesen.X = _Points69TM[s][0];
                        oPunkt.KoGelesen.Y = _Points69TM[s][1];
                        oPunkt.KoGelesen.Z = _Points69TM[s][2];
                        oPunkt.Bezeichnung = s;

                        if (!zoneDynamicallyDetermined)
                        {
                            m_Zone = Transformations.KarneyVeness.GetZoneKV(oPunkt.KoGemessen.X, oPunkt.KoGemessen.Y);
                            m_table.Zone = Convert.ToInt32(m_Zone);

                            GlobalLocal.Init(m_Zone);

                            m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                            UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                            zoneDynamicallyDetermined = true;
                        }

                        listPunkte.Add(oPunkt);
                    }
                }
                #endregion

                DropDownPunkteAktualisieren();
                PunkteZeichnen();
            }
            catch
            {
                // Reached by any exception in the try, e.g. a 66TP or 69KI line with fewer than
                // five columns.
                MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_DateiFalsch"
                    , "Datei hat\r\nfalsches Format\r\n\r\nnicht verwendbar"));

                oSR.Close();
                oSR.Dispose();

                return false;
            }
            return true;
        }
        #endregion
        #region PointsAndLines CSV
        /// <summary>
        /// Reads an XML file through Cl_XmlSerDeser and adds one point per entry. Read coordinates
        /// come from obmenoPoint X, Y and Z, measured coordinates from the WGS84 attributes B, L
        /// and H, and the name from PointNo.
        /// </summary>
        private void PointsAndLinesImport(string ImportDatei)
        {
            CL_obmenoPointsAndLines obmenoPoinAndLines = null;

            // Each entry's Value must carry obmenoPoint and Attributes.WGS84, which are read
            // without checks.
            obmenoPoinAndLines = obmeno.Util.Cl_XmlSerDeser<CL_obmenoPointsAndLines>.DeserializeXMLFile(ImportDatei);

            int z = 0;
            foreach (var item in obmenoPoinAndLines.Points.PointEntries)
            {
                Punkte NeuerPunkt = new Punkte();
                z++;

                NeuerPunkt.KoGelesen.X = item.Value.obmenoPoint.X;
                NeuerPunkt.KoGelesen.Y = item.Value.obmenoPoint.Y;
                NeuerPunkt.KoGelesen.Z = item.Value.obmenoPoint.Z;

                NeuerPunkt.KoGemessen.X = item.Value.Attributes.WGS84.B;
                NeuerPunkt.KoGemessen.Y = item.Value.Attributes.WGS84.L;
                NeuerPunkt.KoGemessen.Z = item.Value.Attributes.WGS84.H;
                NeuerPunkt.Bezeichnung = item.Value.Attributes.PointNo;

                // While the flag is false, the first entry fixes the zone from its B and L.
                if (!zoneDynamicallyDetermined)
                {
                    m_Zone = Transformations.KarneyVeness.GetZoneKV(NeuerPunkt.KoGemessen.X, NeuerPunkt.KoGemessen.Y);
                    m_table.Zone = Convert.ToInt32(m_Zone);

                    GlobalLocal.Init(m_Zone);

                    m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                    UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                    zoneDynamicallyDetermined = true;
                }
                listPunkte.Add(NeuerPunkt);
            }

            DropDownPunkteAktualisieren();
            PunkteZeichnen();
        }
        #endregion
        #region Leica
        /// <summary>
        /// Reads the file in two passes. The first finds the header line (the first line containing
        /// Punktname), picks the separator and notes the column count. The second maps header names
        /// to indexes and rereads the whole file. Each row with that column count and a parsable,
        /// nonzero Ostwert becomes a point. Measured coordinates are Breite and Länge, converted by
        /// GradUmrechnen, plus the ellipsoidal height; read coordinates are Ostwert, Nordwert and
        /// Höhe.
        /// </summary>
        private bool LeicaImportCSV(string ImportDatei)
        {
            //Kopf muss diese Spalten enthalten
            List<string> scdIstSpalten = new List<string>() { "Punktname", "Ostwert", "Nordwert", "Höhe", "Breite", "Länge", "Ellipsoid. Höhe" };
            //und Kopfspaltenpositionen sollte man ermiteln

            int KopfIndex_Name = -1;
            // Each index stays -1 until its header name is found.
            int KopfIndex_E = -1;
            int KopfIndex_N = -1;
            int KopfIndex_H_Ortho = -1;
            int KopfIndex_Breite = -1;
            int KopfIndex_Länge = -1;
            int KopfIndex_H_Ellipsoid = -1;

            bool KopfGefunden = false;

            neueDatei = true;   // Standard für Lokalisierung

            StreamReader oSR = new StreamReader(ImportDatei);

            string Zeile;

            #region Eine Datei nach KopfZeile mit trennerhaltigen Texten durchsuchen
            // Lines before the first one containing Punktname are ignored, and reading stops
            // there.
            while ((Zeile = oSR.ReadLine()) != null)
            {
                if (!KopfGefunden)
                {
                    if (Zeile.Contains(scdIstSpalten[0]))
                    {
                        KopfGefunden = true;
                        // The separator is chosen from the header line alone and then used for
                        // every row.
                        TrennerFinden(Zeile);

                        WerteZeile = Zeile.Split(new char[] { SpaltenTrenner }, ZeichenIgnorieren);

                        // Later rows are accepted only when they split into exactly this many
                        // fields.
                        AnzahlSpalten = WerteZeile.Length;

                        break;
                    }
                }
            }
            #endregion

            oSR.Close();
            oSR.Dispose();

            // The separator test comes first, so a header without any separator gets the separator
            // message.
            if (TrennerGefunden == false)
            {
                MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_Trenner", "Kein Trenner gefunden\r\n\r\nDatei nicht verwendbar"));
                return false;
            }
            else if (KopfGefunden == false)
            {
                MeldungAnzeigen(Uebersetzung.UebersetzeText("ERR_Kopf", "Kein Spaltenkopf gefunden\r\n\r\nDatei nicht verwendbar"));
                return false;
            }
            else
            {
                #region Eine Datei auf Spaltenposition mit trennerhaltigen Texten durchsuchen
                // Header cells are matched exactly and case-sensitively. Both spellings of the
                // ellipsoidal height share one index, and a name that appears twice keeps its last
                // position.
                for (int i = 0; i < WerteZeile.Length; i++)
                {
                    switch (WerteZeile[i])
                    {
                        case "Punktname":
                            KopfIndex_Name = i;
                            break;
                        case "Ostwert":
                            KopfIndex_E = i;
                            break;
                        case "Nordwert":
                            KopfIndex_N = i;
                            break;
                        case "Höhe":
                            KopfIndex_H_Ortho = i;
                            break;
                        case "Breite":
                            KopfIndex_Breite = i;
                            break;
                        case "Länge":
                            KopfIndex_Länge = i;
                            break;
                        case "Ellipsoid. Höhe":
                            KopfIndex_H_Ellipsoid = i;
                            break;
                        case "Ellipsoidische Höhe":
                            KopfIndex_H_Ellipsoid = i;
                            break;
                        default:
                            break;
                    }
                }
                #endregion

                LST_Punkte.Items.Clear();
                int z = 0;
                Punkte NeuerPunkt = new Punkte();
                // The file is reopened from the start, so the header line is read again; its
                // Ostwert cell does not parse as a number, so that line is skipped.
                oSR = new StreamReader(ImportDatei);


                #region Eine Datei mit bestätigter Kopfstruktur durchsuchen
                while ((Zeile = oSR.ReadLine()) != null)
                {
                    double[] KO = new double[3];

                    if (Zeile.Length == 0)
                    {
                        continue;
                    }
                    WerteZeile = Zeile.Split(new char[] { SpaltenTrenner }, ZeichenIgnorieren);
                    
                    // Rows whose field count differs from the header's are skipped.
                    if (WerteZeile.Length == AnzahlSpalten)
                    {
                        double dtemp = 0.000;
                        // A row becomes a point only if its Ostwert parses and is not 0, so an
                        // empty or zero Ostwert skips the row.
                        if (WertErmitteln(WerteZeile[KopfIndex_E], ref dtemp))
                        {
                            if (dtemp != 0.000d)
                            {
                                NeuerPunkt = new Punkte();
                                z++;

                                NeuerPunkt.Gemessen = true;
                                // Breite and Länge cells must be in the degree, minute, second
                                // form that GradUmrechnen parses.
                                NeuerPunkt.KoGemessen.X = GradUmrechnen(WerteZeile[KopfIndex_Breite]);
                                NeuerPunkt.KoGemessen.Y = GradUmrechnen(WerteZeile[KopfIndex_Länge]);
                                // dtemp is shared by all cells, but a cell that fails to parse
                                // leaves its coordinate at the default rather than at the previous
                                // cell's value.
                                if (WertErmitteln(WerteZeile[KopfIndex_H_Ellipsoid], ref dtemp))
                                {
                                    NeuerPunkt.KoGemessen.Z = dtemp;
                                }

                                if (WertErmitteln(WerteZeile[KopfIndex_E], ref dtemp))
                                {
                                    NeuerPunkt.KoGelesen.X = dtemp;
                                }
                                if (WertErmitteln(WerteZeile[KopfIndex_N], ref dtemp))
                                {
                                    NeuerPunkt.KoGelesen.Y = dtemp;
                                }
                                if (WertErmitteln(WerteZeile[KopfIndex_H_Ortho], ref dtemp))
                                {
                                    NeuerPunkt.KoGelesen.Z = dtemp;
                                }
                                // Leica points fix the zone from the converted Breite and Länge.
                                if (!zoneDynamicallyDetermined)
                                {
                                    m_Zone = Transformations.KarneyVeness.GetZoneKV(NeuerPunkt.KoGemessen.X, NeuerPunkt.KoGemessen.Y);
                                    m_table.Zone = Convert.ToInt32(m_Zone);

                                    GlobalLocal.Init(m_Zone);

                                    m_L0 = (((double)(m_Zone) - 30.0) * 6.0 - 3.0) / RHO;
                                    UTM_Projection.InitProjection(m_L0, m_e2, m_GrosseHalbachse, m_m0);
                                    zoneDynamicallyDetermined = true;
                                }

                                // The name cell is used as it stands, untrimmed.
                                NeuerPunkt.Bezeichnung = WerteZeile[KopfIndex_Name];
                                listPunkte.Add(NeuerPunkt);
                            }
                        }
                    }
                }
                #endregion

                DropDownPunkteAktualisieren();
                PunkteZeichnen();
                return true;
            }
        }
        #endregion
        #region CardImport
        /// <summary>
        /// Reads fixed-width text: each line yields one point whose name and read X, Y, Z come from
        /// the column table. No measured coordinates are set and no zone is determined. The only
        /// value returned is true.
        /// </summary>
        private bool CARD1ImportAsc(string ImportDatei)
        {
            neueDatei = true;   // Standard für Lokalisierung

            LST_Punkte.Items.Clear();
            StreamReader oSR = new StreamReader(ImportDatei);
            WerteZeile = new string[5];
            string Zeile;
            Punkte NeuerPunkt = new Punkte();

            //Nr. Definition in Source-Datei Card1. XX nahclesehen
            Dictionary<int, int> Zahlenraster = new Dictionary<int, int>() { { 0, 11 }, { 12, 12 }, { 24, 12 }, { 38, 9 }, { 68, 9999 } };
          
            // A line that ends early (e.g. without a height) is read as far as it goes.
            while ((Zeile = oSR.ReadLine()) != null)
            {
                // lokalerCounter numbers the columns in the order the loop visits them: the first
                // visited fills WerteZeile[0] as the name, then X, Y and Z. The fifth column (from
                // 68 to the end) is stored but not mapped to a field.
                int lokalerCounter = 0;
                double dtemp = 0.000;
                NeuerPunkt = new Punkte();

                foreach (var AnfangBreite in Zahlenraster)
                {
                    int Anfangsstelle = AnfangBreite.Key;
                    int Breite = AnfangBreite.Value;

                    // 9999 marks the last column, which runs to the end of the line; for a
                    // 100-character line it spans characters 68–99.
                    if (Breite == 9999)
                    {
                        Breite = Zeile.Length - Anfangsstelle;
                    }

                    // A column the line does not reach stays empty, as an empty column does.
                    Breite = Math.Min(Breite, Zeile.Length - Anfangsstelle);
                    // For a 30-character line: the name is 0–10 and X is 12–23. Y gets width
                    // min(12, 6) = 6. Z (start 38) and the last column get negative widths and
                    // stay empty.
                    WerteZeile[lokalerCounter] = Breite > 0 ? Zeile.Substring(Anfangsstelle, Breite) : string.Empty;

                    switch (lokalerCounter)
                    {
                        case 0:
                            // The name keeps its padding spaces.
                            NeuerPunkt.Bezeichnung = WerteZeile[0]; 
                            break;
                        case 1:
                            // An empty or unparsable cell leaves the coordinate unset.
                            if (WertErmitteln(WerteZeile[1], ref dtemp))
                            {
                                NeuerPunkt.KoGelesen.X = dtemp;
                            }
                            break;
                        case 2:
                            if (WertErmitteln(WerteZeile[2], ref dtemp))
                            {
                                NeuerPunkt.KoGelesen.Y = dtemp;
                            }
                            break;
                        case 3:
                            if (WertErmitteln(WerteZeile[3], ref dtemp))
                            {
                                NeuerPunkt.KoGelesen.Z = dtemp;
                            }
                            break;
                        default:
                            break;
                    }
                    lokalerCounter++;
                }
                // Every line read is added, including an empty one, which gives a point with an
                // empty name and unset coordinates.
                listPunkte.Add(NeuerPunkt);
            }
            DropDownPunkteAktualisieren();
            PunkteZeichnen();
            return true;
        }
        #endregion
        #region Formateinlese-Tools
        /// <summary>
        /// Returns false, leaving Wert unchanged, when the text begins with a dot. Otherwise it
        /// removes all but the last dot and parses with NumberStyles.Any and cultInfo. A failed
        /// parse sets Wert to 0 and returns false.
        /// </summary>
        private bool WertErmitteln(string Satz, ref double Wert)
        {
            if (Satz.IndexOf(".") == 0) // erster punkt
                return false;

            // When the text contains more than one dot, the dots before the last one (thousands
            // dots) are removed before parsing, from the back so no character is skipped.
            if (Satz.IndexOf(".") != Satz.LastIndexOf("."))
            {
                int ende = Satz.LastIndexOf(".");
                for (int i = ende - 1; i >= 0; i--)
                {
                    if (Satz[i] == '.')
                    {
                        Satz = Satz.Remove(i, 1);
                    }
                }
            }

            if (double.TryParse(Satz, NumberStyles.Any, cultInfo, out Wert))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Converts text of the form D°M'S" to decimal degrees. Degrees and minutes must be whole
        /// numbers, and the °, ' and " marks must appear in that order; seconds are parsed with
        /// cultInfo. Example: 48°12'30.5" gives 48 + (30.5/60 + 12)/60 = 48.2084722.
        /// </summary>
        private double GradUmrechnen(string Satz)
        {
            double Grad = 0.0d;

            int delpos = Satz.IndexOf("°");
            Grad = int.Parse(Satz.Substring(0, delpos));

            double Minute = 0.0d;
            int delposM = Satz.IndexOf("'");
            Minute = int.Parse(Satz.Substring(delpos + 1, delposM - delpos - 1));

            double Sekunde = 0.0d;
            int delposS = Satz.IndexOf("\"");
            Sekunde = double.Parse(Satz.Substring(delposM + 1, delposS - delposM - 1), NumberStyles.Any, cultInfo);

            // South and west (a minus sign, also before 0°) take minutes and seconds away.
            if (Satz.TrimStart().StartsWith("-"))
            {
                // Example: -11°30'00" gives -11 - 0.5 = -11.5, and -0°30'00" gives -0.5 because
                // int.Parse turns -0 into 0.
                return Grad - ((Sekunde / 60) + Minute) / 60;
            }
            return ((Sekunde / 60) + Minute) / 60 + Grad;
        }
        /// <summary>
        /// Tries semicolon, space, comma and tab in that order and keeps the first one the header
        /// contains, so a header with both semicolons and the space in Ellipsoid. Höhe uses the
        /// semicolon. The result goes into the shared fields SpaltenTrenner, TrennerGefunden and
        /// ZeichenIgnorieren. The return value is true in every case, so callers read
        /// TrennerGefunden instead.
        /// </summary>
        private bool TrennerFinden(string Satz)
        {
            char[] mögrennerhaltendeTexte = new char[] { ';', ' ', ',', '\t' };
            // Each file finds its own separator.
            TrennerGefunden = false;
            ZeichenIgnorieren = StringSplitOptions.None;

            //Erste Trennergefundene Überprüfung durchführen:-)
            foreach (char v in mögrennerhaltendeTexte)
            {
                // Once a separator is found, the later candidates are not taken.
                if (TrennerGefunden == false)
                {
                    if (Satz.Contains(v))
                    {
                        SpaltenTrenner = v;
                        TrennerGefunden = true;
                    }
                }
            }
            // Runs of spaces or tabs between columns would otherwise create empty columns and
            // change the column count.
            if (SpaltenTrenner == ' ' || SpaltenTrenner == '\t')
            {
                ZeichenIgnorieren = StringSplitOptions.RemoveEmptyEntries;
            }
            return true;
        }
        #endregion

        #region Karte laden
        /// <summary>
        /// Lets the user pick a .dxf file in the Transfer dialog, starting in ladenVerzeichnis. On
        /// a confirmed, non-empty choice the folder is kept for the next dialog, the map is shown
        /// and its file name is written to TXTbox_Map.
        /// </summary>
        private void BTN_Karte_laden_Click(object sender, EventArgs e)
        {
            Transfer transfer = new Transfer();
            transfer.LoadSave = DialogType.load;
            transfer.Title = "Plan laden";
            transfer.InitialDirectory = ladenVerzeichnis;
            transfer.Filter = "Plan Dateien (*.dxf)|*.dxf";
            transfer.PC = false;

            // Cancelling the dialog leaves the current map as it is.
            if (transfer.ShowDialog() == true)
            {
                KartenDatei = transfer.FileComplete;

                if (!string.IsNullOrEmpty(KartenDatei))
                {
                    ladenVerzeichnis = Path.GetDirectoryName(KartenDatei);
                    KarteAnzeigen();

                    TXTbox_Map.Text = Path.GetFileName(KartenDatei);
                }
            }
        }
        /// <summary>
        /// Does nothing unless a map is loaded. The document is cleared and KarteGeladen reset only
        /// when timerKarte is running, so a loaded map with a stopped timer stays as it is.
        /// </summary>
        private void KarteSchliessen()
        {
            if (!KarteGeladen) return;

            if (timerKarteRunning)
            {
                timerKarte.Stop();
                timerKarteRunning = false;
                vdBaseControl1.ActiveDocument.ClearAll();
                KarteGeladen = false;
            }
        }
        /// <summary>
        /// Replaces the active VectorDraw document with KartenDatei and prepares it for point
        /// display. timerKarte is stopped at the start and started again at the end, so it is not
        /// running while the document is replaced.
        /// </summary>
        private void KarteAnzeigen()
        {
            if (timerKarteRunning)
            {
                timerKarte.Stop();
                timerKarteRunning = false;
            }

            // RoverHandle, MarkierungHandle and PunktLayer are cleared as the document is replaced
            // by New and Open; PunktLayerAnlegen then creates the point layer again.
            RoverHandle = null;

            TAB_Daten.SelectedTab = TAB_Karte;
            // The white background is set both before and after Open, so the final background is
            // white whatever file is loaded.
            vdBaseControl1.ActiveDocument.New();
            vdBaseControl1.ActiveDocument.Palette.Background = System.Drawing.Color.White;
            vdBaseControl1.ActiveDocument.Redraw(true);
            vdBaseControl1.ActiveDocument.Open(KartenDatei);
            vdBaseControl1.ActiveDocument.Palette.Background = System.Drawing.Color.White;
            m_vdDocument = vdBaseControl1.ActiveDocument;

            m_vdDocument.EnableAutoFocus = true;
            m_vdDocument.ShowUCSAxis = false;
            // Resets the view offset, marks the drawing as unitless and hides all hatches.
            m_vdDocument.ActiveLayOut.World2ViewMatrix.Offset = new VectorDraw.Geometry.gPoint();
            m_vdDocument.InsUnits = VectorDraw.Professional.vdObjects.vdDocument.InsUnitsEnum.ieUnitless;
            obmeno.VD_Tools.CL_obmenoVDRAW.SetVisibilityOfAllHatches(m_vdDocument, false);

            TAB_Daten.SelectedTab = TAB_Allgemein;
            PNL_Karte_Buttons_Zoom.Enabled = true;
            KarteGeladen = true;
            MarkierungHandle = null;
            PunktLayer = null;

            PunktLayerAnlegen();

            // With points present, PunkteZeichnen runs and the view zooms to a window 20 drawing
            // units wider on each side than Zoom_X_Links to Zoom_Y_Rechts, e.g. left 1000 becomes
            // 980 and right 1500 becomes 1520. Without points it uses the zoom command E.
            if (listPunkte.Count != 0)
            {
                PunkteZeichnen();
                m_vdDocument.CommandAction.Zoom("W"
                   , new VectorDraw.Geometry.gPoint(Zoom_X_Links - 20.0, Zoom_Y_Links - 20.0)
                   , new VectorDraw.Geometry.gPoint(Zoom_X_Rechts + 20.0, Zoom_Y_Rechts + 20.0));
                PunktMarkieren();
            }
            else
            {
                m_vdDocument.CommandAction.Zoom("E", 0, 0);
            }

            // Subscribes OnGripSelectionModified on the newly opened document.
            m_vdDocument.GripSelectionModified += OnGripSelectionModified;

            if (!timerKarteRunning)
            {
                timerKarte.Start();
                timerKarteRunning = true;
            }
        }
        #endregion
    }
}
