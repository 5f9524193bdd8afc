/*
 * Holds one triangulated terrain model and moves it between LandXML, a .koo points file and a
 * binary DG1 file. Every loader first clears the model with Leeren, then fills the points,
 * triangles and lines, and ends with Pruefen, which checks the point count and the triangle
 * references. The savers write from that same state. LandXML lists coordinates as northing,
 * easting, height, while Point3D keeps X as easting and Y as northing, so reading and writing swap
 * the first two numbers. eLoad_LandXML and the savers report a DGM_Result; LoadKomplett returns a
 * bool or throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using aldenor.GEO;

namespace aldenor.DGM
{
    /// <summary>
    /// A digital terrain model (DGM) as a TIN: points by point number (X easting, Y northing, Z height),
    /// triangles naming three point numbers, and the breaklines and boundaries of its source data.
    /// It reads and writes LandXML 1.2 and its own pair of files: the points file (.koo, one line
    /// "number easting northing height" per point) and the DG1 beside it under the same name
    /// (BinaryWriter: the string "GETEC-DGM", the surface name, the triangles, the lines).
    /// </summary>
    public class CL_aldenorDGM
    {
        /// <summary>
        /// Written first into every DG1; LoadKomplett rejects a file whose leading string does not
        /// contain it.
        /// </summary>
        private const string DG1_KENNUNG = "GETEC-DGM";
        /// <summary>
        /// Used only when writing. Reading goes through Kinder, which matches local names in any
        /// namespace.
        /// </summary>
        private static readonly XNamespace NS_LANDXML = "http://www.landxml.org/schema/LandXML-1.2";
        /// <summary>
        /// Invariant culture keeps "." as the decimal separator in every file, whatever the
        /// machine's culture.
        /// </summary>
        private static readonly CultureInfo ci = CultureInfo.InvariantCulture;

        private class Dreieck
        {
            /// <summary>
            /// Three point numbers, each meant to be a key of m_Punkte; Pruefen checks this.
            /// </summary>
            public long[] P;
            public bool Unsichtbar;     // LandXML F i="1": a triangle outside the model's boundary
        }

        private class Linie
        {
            public bool Rand;           // true: Boundary, false: Breakline
            public bool Is3D;           // PntList3D, else PntList2D (Z = 0)
            /// <summary>
            /// Name/value pairs kept in source order, so LinienListe writes them back as they were
            /// read.
            /// </summary>
            public List<KeyValuePair<string, string>> Attribute = new List<KeyValuePair<string, string>>();
            public List<Point3D> Punkte = new List<Point3D>();
        }

        private string m_Name = string.Empty;
        /// <summary>
        /// Keys are unique point numbers; sorting makes both savers write points in ascending
        /// number order.
        /// </summary>
        private SortedDictionary<long, Point3D> m_Punkte = new SortedDictionary<long, Point3D>();
        private List<Dreieck> m_Dreiecke = new List<Dreieck>();
        private List<Linie> m_Linien = new List<Linie>();

        /// <summary>The points file (.koo); the DG1 stands beside it under the same name.</summary>
        public string FileName_Pkt { get; set; }

        /// <summary>
        /// Reads TIN surface number nr (0 = the first) of a LandXML file: its points, triangles, and
        /// the breaklines and boundaries of its source data.
        /// </summary>
        public DGM_Result eLoad_LandXML(string fileName, int nr)
        {
            // Clearing first keeps a load from mixing with a model read earlier.
            Leeren();
            try
            {
                // An nr past the last surface, or below zero, gives null and so NamedDTM_NotFound.
                XElement surface = Kinder(XDocument.Load(fileName).Root, "Surfaces", "Surface").ElementAtOrDefault(nr);
                if (surface == null)
                    return DGM_Result.eErr_Load_NamedDTM_NotFound;
                m_Name = (string)surface.Attribute("name") ?? string.Empty;

                List<XElement> punkte = Kinder(surface, "Definition", "Pnts", "P").ToList();
                List<XElement> dreiecke = Kinder(surface, "Definition", "Faces", "F").ToList();
                // No points and no faces at all counts as an empty surface; some points but fewer
                // than three gets its own code.
                if (punkte.Count == 0 && dreiecke.Count == 0)
                    return DGM_Result.eErr_Load_NoDTMElementsFound;
                if (punkte.Count < 3)
                    return DGM_Result.eErr_CreateLndPolyg_LessThan3Points;

                foreach (XElement p in punkte)
                {
                    // A missing id, a non-numeric id or fewer than three numbers throws, and the
                    // catch below turns that into eErr_Load_ReadingFile.
                    long id = long.Parse((string)p.Attribute("id"), ci);
                    double[] neh = Zahlen(p.Value);
                    if (m_Punkte.ContainsKey(id))
                        return DGM_Result.eErr_SortingPoints_MultiplePointNo;
                    // Example: "5000 3000 12" becomes X 3000, Y 5000, Z 12.
                    m_Punkte.Add(id, new Point3D(neh[1], neh[0], neh[2]));
                }

                foreach (XElement f in dreiecke)
                {
                    // A null separator array splits on any whitespace; empty entries from repeated
                    // spaces are dropped.
                    long[] ids = f.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                        .Select(s => long.Parse(s, ci)).ToArray();
                    if (ids.Length != 3)
                        return DGM_Result.eErr_DefineKanten_Dreiecke;
                    // Only i="1" marks a triangle as outside; any other value or no attribute
                    // means inside.
                    m_Dreiecke.Add(new Dreieck { P = ids, Unsichtbar = (string)f.Attribute("i") == "1" });
                }

                foreach (XElement b in Kinder(surface, "SourceData", "Breaklines", "Breakline"))
                {
                    // LinieLesen has already added the line to m_Linien; this loop only checks its
                    // size. A breakline needs 2 points, a boundary 3.
                    Linie linie = LinieLesen(b, false);
                    if (linie.Punkte.Count < 2)
                        return DGM_Result.eErr_DefineKante_BRK;
                }
                foreach (XElement b in Kinder(surface, "SourceData", "Boundaries", "Boundary"))
                {
                    Linie linie = LinieLesen(b, true);
                    if (linie.Punkte.Count < 3)
                        return DGM_Result.eErr_DefineKante_RND;
                }
            }
            catch (Exception)
            {
                return DGM_Result.eErr_Load_ReadingFile;
            }
            // Runs only after a full read, so triangles naming unknown point numbers are caught
            // here.
            return Pruefen();
        }

        /// <summary>Writes the points file FileName_Pkt and the DG1 beside it.</summary>
        public DGM_Result SaveDgmToFile()
        {
            try
            {
                // Each line reads "number X Y Z", easting before northing, which is the reverse of
                // LandXML. The R format lets the doubles read back unchanged.
                using (StreamWriter koo = new StreamWriter(FileName_Pkt))
                {
                    foreach (KeyValuePair<long, Point3D> p in m_Punkte)
                        koo.WriteLine(string.Format(ci, "{0} {1:R} {2:R} {3:R}", p.Key, p.Value.X, p.Value.Y, p.Value.Z));
                }
                // Example: "gelaende.koo" gives "gelaende.dg1" in the same folder.
                using (BinaryWriter w = new BinaryWriter(File.Create(Path.ChangeExtension(FileName_Pkt, ".dg1"))))
                {
                    // BinaryWriter writes strings with a length prefix. The order of every field
                    // here must match the reads in LoadKomplett exactly.
                    w.Write(DG1_KENNUNG);
                    w.Write(m_Name);
                    // The count comes first, then three Int64 point numbers and the visibility
                    // flag for each triangle.
                    w.Write(m_Dreiecke.Count);
                    foreach (Dreieck d in m_Dreiecke)
                    {
                        foreach (long id in d.P)
                            w.Write(id);
                        w.Write(d.Unsichtbar);
                    }
                    // Each line is written as kind, 3D flag, attribute count and pairs, then point
                    // count and X, Y, Z doubles.
                    w.Write(m_Linien.Count);
                    foreach (Linie l in m_Linien)
                    {
                        w.Write(l.Rand);
                        w.Write(l.Is3D);
                        w.Write(l.Attribute.Count);
                        foreach (KeyValuePair<string, string> a in l.Attribute)
                        {
                            w.Write(a.Key);
                            w.Write(a.Value);
                        }
                        w.Write(l.Punkte.Count);
                        foreach (Point3D p in l.Punkte)
                        {
                            w.Write(p.X);
                            w.Write(p.Y);
                            w.Write(p.Z);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return DGM_Result.eErr_Save_WritingFile;
            }
            return DGM_Result.eOK;
        }

        /// <summary>
        /// Reads a DG1 and the points file beside it (same name, .koo). Returns false when either
        /// can't be read or the model they hold is not whole; with bFehlerWerfen the reason is thrown
        /// instead.
        /// </summary>
        public bool LoadKomplett(string fileName, bool bFehlerWerfen)
        {
            Leeren();
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
                {
                    // The leading string only has to contain the marker, not equal it.
                    if (!r.ReadString().Contains(DG1_KENNUNG))
                        throw new InvalidDataException(fileName + ": not a DG1 file");
                    m_Name = r.ReadString();
                    // Reads the stored count and counts it down; a count of zero or below adds no
                    // triangles.
                    for (int i = r.ReadInt32(); i > 0; i--)
                        m_Dreiecke.Add(new Dreieck { P = new[] { r.ReadInt64(), r.ReadInt64(), r.ReadInt64() }, Unsichtbar = r.ReadBoolean() });
                    for (int i = r.ReadInt32(); i > 0; i--)
                    {
                        Linie l = new Linie { Rand = r.ReadBoolean(), Is3D = r.ReadBoolean() };
                        for (int k = r.ReadInt32(); k > 0; k--)
                            l.Attribute.Add(new KeyValuePair<string, string>(r.ReadString(), r.ReadString()));
                        for (int k = r.ReadInt32(); k > 0; k--)
                            l.Punkte.Add(new Point3D(r.ReadDouble(), r.ReadDouble(), r.ReadDouble()));
                        m_Linien.Add(l);
                    }
                }

                // The points file is always taken from the DG1's name, and kept in FileName_Pkt so
                // that a later SaveDgmToFile writes the same pair.
                FileName_Pkt = Path.ChangeExtension(fileName, ".koo");
                // Blank lines are skipped; columns beyond the fourth are ignored.
                foreach (string zeile in File.ReadLines(FileName_Pkt).Where(z => z.Trim().Length > 0))
                {
                    string[] t = zeile.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    long nr = long.Parse(t[0], ci);
                    if (m_Punkte.ContainsKey(nr))
                        throw new InvalidDataException(FileName_Pkt + ": " + DGM_Result.eErr_SortingPoints_MultiplePointNo + " " + nr);
                    m_Punkte.Add(nr, new Point3D(double.Parse(t[1], ci), double.Parse(t[2], ci), double.Parse(t[3], ci)));
                }

                // Both files are read before the check, because triangles can only be checked
                // against the points.
                DGM_Result ergebnis = Pruefen();
                if (ergebnis != DGM_Result.eOK)
                    throw new InvalidDataException(fileName + ": " + ergebnis);
                return true;
            }
            catch (Exception) when (!bFehlerWerfen)
            {
                return false;
            }
        }

        /// <summary>Writes the model as LandXML 1.2: one TIN surface with its source data.</summary>
        public DGM_Result eExportToLandXML(string fileName)
        {
            XNamespace ns = NS_LANDXML;
            DateTime jetzt = DateTime.Now;
            // Built every time, but included only when there are lines. LinienListe returns null
            // for a kind with no lines, and LINQ to XML skips null content.
            XElement quelle = new XElement(ns + "SourceData", LinienListe(true), LinienListe(false));
            XElement surface = new XElement(ns + "Surface", new XAttribute("name", m_Name),
                m_Linien.Count > 0 ? quelle : null,
                new XElement(ns + "Definition", new XAttribute("surfType", "TIN"),
                    new XElement(ns + "Pnts", m_Punkte.Select(p => new XElement(ns + "P", new XAttribute("id", p.Key),
                        string.Format(ci, "{0:R} {1:R} {2:R}", p.Value.Y, p.Value.X, p.Value.Z)))),
                    new XElement(ns + "Faces", m_Dreiecke.Select(d => new XElement(ns + "F",
                        d.Unsichtbar ? new XAttribute("i", "1") : null, string.Join(" ", d.P))))));
            XDocument doc = new XDocument(new XElement(ns + "LandXML",
                new XAttribute("version", "1.2"),
                new XAttribute("date", jetzt.ToString("yyyy-MM-dd", ci)),
                new XAttribute("time", jetzt.ToString("HH:mm:ss", ci)),
                new XElement(ns + "Units", new XElement(ns + "Metric", new XAttribute("linearUnit", "meter"),
                    new XAttribute("areaUnit", "squareMeter"), new XAttribute("volumeUnit", "cubicMeter"))),
                new XElement(ns + "Surfaces", surface)));
            try
            {
                // Writes indented UTF-8 without a byte order mark.
                using (XmlWriter w = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                    doc.Save(w);
            }
            catch (Exception)
            {
                return DGM_Result.eErr_Save_WritingFile;
            }
            return DGM_Result.eOK;
        }

        private void Leeren()
        {
            m_Name = string.Empty;
            m_Punkte.Clear();
            m_Dreiecke.Clear();
            m_Linien.Clear();
        }

        /// <summary>A model needs 3 points, and each triangle must name points of the model.</summary>
        private DGM_Result Pruefen()
        {
            if (m_Punkte.Count < 3)
                return DGM_Result.eErr_CreateLndPolyg_LessThan3Points;
            // A triangle fails when any of its three numbers is not a point of the model.
            if (m_Dreiecke.Any(d => !d.P.All(m_Punkte.ContainsKey)))
                return DGM_Result.eErr_DefineKanten_Dreiecke;
            return DGM_Result.eOK;
        }

        /// <summary>A LandXML Breakline or Boundary: its attributes and its PntList3D or PntList2D ("northing easting [height]" ...).</summary>
        private Linie LinieLesen(XElement e, bool bRand)
        {
            // PntList3D wins when present. Without it PntList2D is used with Z set to 0, and with
            // neither the line gets no points.
            XElement liste = Kinder(e, "PntList3D").FirstOrDefault();
            Linie linie = new Linie { Rand = bRand, Is3D = liste != null };
            m_Linien.Add(linie);
            // Namespace declarations are skipped so that export does not write xmlns back as an
            // ordinary attribute.
            foreach (XAttribute a in e.Attributes().Where(a => !a.IsNamespaceDeclaration))
                linie.Attribute.Add(new KeyValuePair<string, string>(a.Name.LocalName, a.Value));
            double[] v = Zahlen((liste ?? Kinder(e, "PntList2D").FirstOrDefault())?.Value ?? string.Empty);
            int n = linie.Is3D ? 3 : 2;
            // Points are taken only when the numbers split evenly into pairs or triples; otherwise
            // the line stays empty and the caller rejects it. Example (3D): "100 200 5 110 210 6"
            // gives (200,100,5) and (210,110,6).
            if (v.Length % n == 0)
            {
                for (int i = 0; i < v.Length; i += n)
                    linie.Punkte.Add(new Point3D(v[i + 1], v[i], linie.Is3D ? v[i + 2] : 0));
            }
            return linie;
        }

        private XElement LinienListe(bool bRand)
        {
            XNamespace ns = NS_LANDXML;
            // Returning null when a kind has no lines leaves out its empty Boundaries or
            // Breaklines element.
            List<Linie> linien = m_Linien.Where(l => l.Rand == bRand).ToList();
            if (linien.Count == 0)
                return null;
            return new XElement(ns + (bRand ? "Boundaries" : "Breaklines"), linien.Select(l =>
                new XElement(ns + (bRand ? "Boundary" : "Breakline"),
                    l.Attribute.Select(a => new XAttribute(a.Key, a.Value)),
                    new XElement(ns + (l.Is3D ? "PntList3D" : "PntList2D"), string.Join(" ", l.Punkte.Select(p =>
                        l.Is3D ? string.Format(ci, "{0:R} {1:R} {2:R}", p.Y, p.X, p.Z) : string.Format(ci, "{0:R} {1:R}", p.Y, p.X)))))));
        }

        /// <summary>The elements reached from e through the given local names, whatever the LandXML namespace.</summary>
        private static IEnumerable<XElement> Kinder(XElement e, params string[] namen)
        {
            // Starts at e and, for each name, steps one level down to the child elements with that
            // local name. Example: Kinder(root, "Surfaces", "Surface") yields every Surface inside
            // every Surfaces.
            IEnumerable<XElement> ergebnis = new[] { e };
            foreach (string name in namen)
                ergebnis = ergebnis.Elements().Where(k => k.Name.LocalName == name);
            return ergebnis;
        }

        private static double[] Zahlen(string text)
        {
            // Any token that is not a number throws, which ends a LandXML load with
            // eErr_Load_ReadingFile.
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, ci)).ToArray();
        }
    }
}
