using System.Collections.Generic;
using System.Xml.Serialization;
using aldenor.GEO;

namespace obmeno.PaL
{
    /// <summary>
    /// The maker's points-and-lines exchange file (XML), written from its one caller, GarreRex's
    /// PointsAndLinesImport: each point entry has its local point (obmenoPoint) and its attributes
    /// (point number, WGS84 latitude B, longitude L, ellipsoidal height H).
    /// </summary>
    public class CL_obmenoPointsAndLines
    {
        public PaLPoints Points { get; set; } = new PaLPoints();
    }

    public class PaLPoints
    {
        /// <summary>Entries by key; a list, because XmlSerializer writes no dictionary.</summary>
        public List<PaLPointEntry> PointEntries { get; set; } = new List<PaLPointEntry>();
    }

    public class PaLPointEntry
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        public PaLPoint Value { get; set; } = new PaLPoint();
    }

    public class PaLPoint
    {
        public Point3D obmenoPoint { get; set; } = new Point3D();

        public PaLAttributes Attributes { get; set; } = new PaLAttributes();
    }

    public class PaLAttributes
    {
        public string PointNo { get; set; } = "";

        public PaLWGS84 WGS84 { get; set; } = new PaLWGS84();
    }

    public class PaLWGS84
    {
        public double B { get; set; }
        public double L { get; set; }
        public double H { get; set; }
    }
}
