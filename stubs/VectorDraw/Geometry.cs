// Stand-in for VectorDraw's geometry (VectorDraw.Geometry), written from the project's calls:
// points, 4x4 matrices (column vectors, p' = M * p) and angle helpers. The math is real.
using System;

namespace VectorDraw.Geometry
{
    /// <summary>A point (or vector) in space.</summary>
    [Serializable]
    public class gPoint
    {
        public double x;
        public double y;
        public double z;

        public gPoint()
        {
        }

        public gPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public gPoint(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public gPoint(gPoint other)
            : this(other.x, other.y, other.z)
        {
        }

        public static gPoint operator *(gPoint p, double d)
        {
            return new gPoint(p.x * d, p.y * d, p.z * d);
        }

        /// <summary>Distance to another point.</summary>
        public double Distance3D(gPoint other)
        {
            double dx = other.x - x, dy = other.y - y, dz = other.z - z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2}", x, y, z);
        }
    }

    /// <summary>A direction or offset.</summary>
    [Serializable]
    public class Vector : gPoint
    {
        public Vector()
        {
        }

        public Vector(double x, double y, double z)
            : base(x, y, z)
        {
        }
    }

    /// <summary>
    /// A 4x4 transformation matrix, identity when new. The Translate/Rotate/Scale/Multiply methods
    /// append a transformation: it applies after the one the matrix already holds (this = T * this).
    /// </summary>
    [Serializable]
    public class Matrix
    {
        private double[,] m = new double[4, 4];

        public Matrix()
        {
            IdentityMatrix();
        }

        public Matrix(Matrix other)
        {
            m = (double[,])other.m.Clone();
        }

        public double A03 { get { return m[0, 3]; } set { m[0, 3] = value; } }
        public double A13 { get { return m[1, 3]; } set { m[1, 3] = value; } }
        public double A23 { get { return m[2, 3]; } set { m[2, 3] = value; } }

        public void IdentityMatrix()
        {
            m = new double[4, 4];
            for (int i = 0; i < 4; i++)
                m[i, i] = 1.0;
        }

        /// <summary>Appends <paramref name="mat"/>: this = mat * this.</summary>
        public void Multiply(Matrix mat)
        {
            double[,] r = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++)
                        s += mat.m[i, k] * m[k, j];
                    r[i, j] = s;
                }
            m = r;
        }

        public void TranslateMatrix(gPoint offset)
        {
            TranslateMatrix(offset.x, offset.y, offset.z);
        }

        public void TranslateMatrix(double dx, double dy, double dz)
        {
            Matrix t = new Matrix();
            t.m[0, 3] = dx;
            t.m[1, 3] = dy;
            t.m[2, 3] = dz;
            Multiply(t);
        }

        public void ScaleMatrix(double sx, double sy, double sz)
        {
            Matrix s = new Matrix();
            s.m[0, 0] = sx;
            s.m[1, 1] = sy;
            s.m[2, 2] = sz;
            Multiply(s);
        }

        /// <summary>Rotation about the X axis by <paramref name="rad"/> radians (counter-clockwise seen from +X).</summary>
        public void RotateXMatrix(double rad)
        {
            Multiply(Rotation(1, 2, rad));
        }

        public void RotateYMatrix(double rad)
        {
            Multiply(Rotation(2, 0, rad));
        }

        public void RotateZMatrix(double rad)
        {
            Multiply(Rotation(0, 1, rad));
        }

        // Rotation in the plane of axes a -> b.
        private static Matrix Rotation(int a, int b, double rad)
        {
            Matrix r = new Matrix();
            double c = Math.Cos(rad), s = Math.Sin(rad);
            r.m[a, a] = c;
            r.m[a, b] = -s;
            r.m[b, a] = s;
            r.m[b, b] = c;
            return r;
        }

        /// <summary>The inverse matrix (Gauss-Jordan with pivoting); a singular matrix gives the identity.</summary>
        public Matrix GetInvertion()
        {
            double[,] a = (double[,])m.Clone();
            Matrix inv = new Matrix();
            double[,] b = inv.m;
            for (int col = 0; col < 4; col++)
            {
                int piv = col;
                for (int r = col + 1; r < 4; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[piv, col]))
                        piv = r;
                if (Math.Abs(a[piv, col]) < 1e-300)
                    return new Matrix();
                for (int k = 0; k < 4; k++)
                {
                    double t = a[col, k]; a[col, k] = a[piv, k]; a[piv, k] = t;
                    t = b[col, k]; b[col, k] = b[piv, k]; b[piv, k] = t;
                }
                double d = a[col, col];
                for (int k = 0; k < 4; k++)
                {
                    a[col, k] /= d;
                    b[col, k] /= d;
                }
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col];
                    if (f == 0) continue;
                    for (int k = 0; k < 4; k++)
                    {
                        a[r, k] -= f * a[col, k];
                        b[r, k] -= f * b[col, k];
                    }
                }
            }
            return inv;
        }

        /// <summary>Transforms a point, dividing by the homogeneous coordinate.</summary>
        public gPoint projectTransform(double x, double y, double z)
        {
            double w = m[3, 0] * x + m[3, 1] * y + m[3, 2] * z + m[3, 3];
            if (w == 0) w = 1;
            return new gPoint((m[0, 0] * x + m[0, 1] * y + m[0, 2] * z + m[0, 3]) / w,
                              (m[1, 0] * x + m[1, 1] * y + m[1, 2] * z + m[1, 3]) / w,
                              (m[2, 0] * x + m[2, 1] * y + m[2, 2] * z + m[2, 3]) / w);
        }

        public gPoint Transform(gPoint p)
        {
            return projectTransform(p.x, p.y, p.z);
        }

        /// <summary>
        /// Sets the world-to-view rotation for a viewer that looks from the direction given by
        /// azimuth (in the XY plane, from +X) and tilt (above the XY plane), turned by twist about
        /// the view axis; the translation is cleared. Azimuth 270 deg, tilt 90 deg, twist 0 is the
        /// top view (identity).
        /// </summary>
        public void SetToViewAngles(double azimuth, double tilt, double twist)
        {
            IdentityMatrix();
            RotateZMatrix(-(azimuth + Math.PI / 2.0));
            RotateXMatrix(tilt - Math.PI / 2.0);
            RotateZMatrix(twist);
        }

        /// <summary>The reverse of <see cref="SetToViewAngles"/> plus the translation column; angles in radians, 0 to 2 pi.</summary>
        public void GetWorldToViewProperties(out Vector offset, out double azimuth, out double tilt, out double twist)
        {
            offset = new Vector(m[0, 3], m[1, 3], m[2, 3]);
            // The third row of the rotation is the direction towards the viewer.
            double ex = m[2, 0], ey = m[2, 1], ez = Math.Max(-1.0, Math.Min(1.0, m[2, 2]));
            tilt = Math.Asin(ez);
            azimuth = (Math.Abs(ex) < 1e-12 && Math.Abs(ey) < 1e-12) ? 1.5 * Math.PI : Math.Atan2(ey, ex);
            Matrix n = new Matrix();
            n.RotateZMatrix(-(azimuth + Math.PI / 2.0));
            n.RotateXMatrix(tilt - Math.PI / 2.0);
            // What remains of this rotation after azimuth and tilt is the twist about Z:
            // R * N^T = Rz(twist); its first column is (cos, sin).
            double c = 0, s = 0;
            for (int k = 0; k < 3; k++)
            {
                c += m[0, k] * n.m[0, k];
                s += m[1, k] * n.m[0, k];
            }
            twist = Math.Atan2(s, c);
            azimuth = Globals.Normalize(azimuth);
            tilt = Globals.Normalize(tilt);
            twist = Globals.Normalize(twist);
        }
    }

    /// <summary>Angle helpers.</summary>
    public static class Globals
    {
        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        /// <summary>An angle brought into [0, 2 pi); values within 1e-12 of 2 pi give 0.</summary>
        internal static double Normalize(double rad)
        {
            double twoPi = 2.0 * Math.PI;
            rad %= twoPi;
            if (rad < 0) rad += twoPi;
            if (twoPi - rad < 1e-12) rad = 0;
            return rad;
        }
    }
}
