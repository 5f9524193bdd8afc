using System;

namespace aldenor.GEO
{
    /// <summary>
    /// A point in space (X, Y, Z). A class with a public parameterless constructor and settable
    /// coordinates, so that XmlSerializer can write and read it.
    /// </summary>
    [Serializable]
    public class Point3D
    {
        /// <summary>The tolerance under which two coordinates count as the same.</summary>
        private const double IDENT_TOLERANZ = 0.0005;

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3D()
        {
        }

        public Point3D(double x, double y, double z)
        {
            Set(x, y, z);
        }

        public Point3D(Point3D other)
        {
            Set(other.X, other.Y, other.Z);
        }

        public void Set(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public void Set(Point3D other)
        {
            Set(other.X, other.Y, other.Z);
        }

        /// <summary>True when the other point lies within the tolerance in X, Y and Z.</summary>
        public bool IDENT_3D(Point3D other)
        {
            return Math.Abs(X - other.X) < IDENT_TOLERANZ && Math.Abs(Y - other.Y) < IDENT_TOLERANZ && Math.Abs(Z - other.Z) < IDENT_TOLERANZ;
        }

        public override string ToString()
        {
            return X + " " + Y + " " + Z;
        }
    }
}
