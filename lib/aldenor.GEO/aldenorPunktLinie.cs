using System;
using System.Collections.Generic;

namespace aldenor.GEO
{
    /// <summary>
    /// A measured point of a line: its coordinates, its point number, and its place in a profile
    /// diagram (R: distance along the line from its start, H: height).
    /// </summary>
    [Serializable]
    public class aldenorMessPunkt
    {
        public Point3D m_clKoordinaten = new Point3D();
        public string m_csPunktnr = "";
        public double m_dR;
        public double m_dH;
    }

    /// <summary>
    /// A line of measured points in order. Rmin is where the line starts on the diagram's R axis:
    /// the points' R values count from there.
    /// </summary>
    [Serializable]
    public class aldenorPunktLinie : List<aldenorMessPunkt>
    {
        public double Rmin { get; set; }
    }
}
