using System;
using System.Collections.Generic;

namespace aldenor.GEO
{
    /// <summary>
    /// A point of a profile trace: where the trace cuts something. m_bOrgPkt marks a point taken
    /// from the original line, as opposed to a cut point added along the trace.
    /// </summary>
    [Serializable]
    public class aldenorPointCut3D
    {
        public Point3D m_clPoint = new Point3D();
        public string m_csPunktnr = "";
        public bool m_bOrgPkt;
    }

    /// <summary>The points of a profile trace in order.</summary>
    [Serializable]
    public class CL_aldenorProfilePoly : List<aldenorPointCut3D>
    {
        /// <summary>
        /// The length along the trace in plan (X/Y) from its first point up to point nIndex;
        /// 0 for the first point, and an index past the end counts to the last point.
        /// </summary>
        public double SchnittLaengeBis(int nIndex)
        {
            double dLaenge = 0.0;
            for (int i = 1; i <= nIndex && i < Count; i++)
            {
                double dX = this[i].m_clPoint.X - this[i - 1].m_clPoint.X;
                double dY = this[i].m_clPoint.Y - this[i - 1].m_clPoint.Y;
                dLaenge += Math.Sqrt(dX * dX + dY * dY);
            }
            return dLaenge;
        }
    }
}
