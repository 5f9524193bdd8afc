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
        public const double IDENT_3D = 0.0005;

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

        public override string ToString()
        {
            return X + " " + Y + " " + Z;
        }
    }
}
