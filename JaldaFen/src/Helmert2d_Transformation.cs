/*
 * Fits a two-dimensional rotation-plus-shift transformation between corresponding point sets and
 * applies it to further points. The fit reduces both sets to their centroids and solves for the
 * rotation terms A and O by least squares. It rescales them so that A² + O² = 1, derives the
 * shift, and reports residuals, a standard deviation and one transformed point. The parameters are
 * kept in static fields through Init, so the stored-parameter transform depends on a previous fit.
 * All work arrays are sized by the static NR_OF_POINTS.
 */
using System;
using System.Linq;

namespace JaldaFen
{
    public static class Helmert2d_Transformation
    {
        /// <summary>
        /// Row count for every work array and for VecInit. The input arrays need at least this many
        /// rows, and every one of these rows enters the means and sums.
        /// </summary>
        static int NR_OF_POINTS = 100;
        /// <summary>
        /// Parameters of the last fit, written only through Init and read by the two-argument
        /// Global_Local_Helmert2d_Transform.
        /// </summary>
        static double m_A = 0.0, m_O = 0.0;
        static double m_X0 = 0.0, m_Y0 = 0.0;

        public static void Init(double X0, double Y0,
            double A, double O)
        {
            m_X0 = X0;
            m_Y0 = Y0;
            m_A = A;
            m_O = O;
        }

        //Helmert - Transformation
        public static bool Global_Local_Helmert2d_Transformation(
            double[,] inKO, double[,] inko, double[] inpn,
            ref double sx, ref double rotation,
            ref double[] klaffenLage, ref double[] pN,
            ref double X0, ref double Y0, 
            ref double A, ref double O)
        {
            double[] pn = new double[2];
            double[] n_KO = new double[NR_OF_POINTS];
            double[] n_ko = new double[NR_OF_POINTS];
            double[] k_KO = new double[NR_OF_POINTS];
            double[] k_ko = new double[NR_OF_POINTS];
            double n_A, n_O, v_A, v_O;
            double[] dKO_k = new double[NR_OF_POINTS];
            double[] dko_k = new double[NR_OF_POINTS];
            double[] dKO_p = new double[NR_OF_POINTS];
            double[] dko_p = new double[NR_OF_POINTS];
            double[] A_Z = new double[NR_OF_POINTS];
            double[] B_Z = new double[NR_OF_POINTS];
            double[] a = new double[NR_OF_POINTS];
            double[] b = new double[NR_OF_POINTS];
            double z_a, z_b;
            double[] c_t = new double[NR_OF_POINTS];
            double[] d_u = new double[NR_OF_POINTS];
            double[] bc = new double[NR_OF_POINTS];
            double[] ad = new double[NR_OF_POINTS];
            double n_X0, n_Y0, v_X0, v_Y0;
            double p_H, p_R;
            double[] e = new double[NR_OF_POINTS];
            double[] f = new double[NR_OF_POINTS];
            double[] g = new double[NR_OF_POINTS];
            double[] h = new double[NR_OF_POINTS];

            double[,] inK = new double[NR_OF_POINTS, 2];//HK
            double[,] ink = new double[NR_OF_POINTS, 2];//BK

            double[] in_pn = inpn;

            // inKO supplies the source coordinates (the n_ values) and inko the target coordinates
            // (the k_ values).
            ink = inko;
            inK = inKO;

            // inpn is the single extra point to transform; its elements 0 and 1 feed p_H and p_R.
            p_R = in_pn[1];
            p_H = in_pn[0];

            //eins
            VecInit(ref n_KO, ref inK, 0, what.col);
            VecInit(ref n_ko, ref inK, 1, what.col);

            //zwei
            VecInit(ref k_KO, ref ink, 0, what.col);
            VecInit(ref k_ko, ref ink, 1, what.col);
            // Centroids: n_A and n_O for the source, v_A and v_O for the target, each the mean
            // over all NR_OF_POINTS rows.
            n_A = Sum(n_KO) / Length(n_KO);
            n_O = Sum(n_ko) / Length(n_ko);

            v_A = Sum(k_KO) / Length(k_KO);
            v_O = Sum(k_ko) / Length(k_ko);

            for (int i = 0; i < Length(n_KO); i++)
            {
                dKO_k[i] = n_KO[i] - n_A;
                dko_k[i] = n_ko[i] - n_O;

                dKO_p[i] = k_KO[i] - v_A;
                dko_p[i] = k_ko[i] - v_O;

            }
            for (int i = 0; i < Length(n_ko); i++)
            {
                b[i] = dko_k[i] * dKO_p[i];
                c_t[i] = dKO_k[i] * dko_p[i];
                e[i] = Math.Pow(dko_k[i], 2.0);
                f[i] = Math.Pow(dKO_k[i], 2.0);
                g[i] = Math.Pow(dko_p[i], 2.0);
                h[i] = Math.Pow(dKO_p[i], 2.0);

                d_u[i] = dko_k[i] * dko_p[i];
                bc[i] = dKO_k[i] * dKO_p[i];
            }

            // The sum of ad divided by the summed squared source deviations gives O; d_u plus bc,
            // divided the same way, gives A.
            kMinus(b, c_t, ref ad);

            kPlus(e, f, ref A_Z);

            z_a = Sum(A_Z);
            O = Sum(ad) / z_a;

            kPlus(d_u, bc, ref A_Z);
            A = Sum(A_Z) / z_a;

            // Dividing by the length of (A, O) fixes the scale at 1 and keeps only the rotation.
            // For example, A = 1.2 and O = 1.6 have length 2 and become 0.6 and 0.8.
            z_b = Math.Sqrt(Math.Pow(A, 2.0) + Math.Pow(O, 2.0));
            A = A / z_b;
            O = O / z_b;


            // Shift that maps the source centroid onto the target centroid. Example: source
            // (0,0),(1,0) and target (10,20),(11,20) give A = 1, O = 0, n_X0 = 10 and n_Y0 = 20.
            n_X0 = v_A - A * n_A - O * n_O;
            n_Y0 = v_O - A * n_O + O * n_A;

            for (int i = 0; i < Length(n_ko); i++)
            {
                // Reuses dKO_p and dko_p for each source point mapped with the fitted parameters:
                // x' = n_X0 + A·x + O·y and y' = n_Y0 + A·y − O·x.
                dKO_p[i] = n_X0 + A * n_KO[i] + O * n_ko[i];
                dko_p[i] = n_Y0 + A * n_ko[i] - O * n_KO[i];
            }


            // a and b become per-point residuals (target minus mapped source). klaffenLage
            // receives each residual distance sqrt(a² + b²), so the caller must allocate it with
            // at least NR_OF_POINTS entries.
            kMinus(k_KO, dKO_p, ref a);
            kMinus(k_ko, dko_p, ref b);
            kPlus(b, a, ref A_Z);
            kTimes(b, b, ref e);//h
            kTimes(a, a, ref f);//v
            kSqrt(e, f, ref klaffenLage);

            // Standard deviation from the squared residuals over 2n − 4 degrees of freedom. With n
            // = 2 the divisor is 0, so a finite value needs more than two points.
            z_b = Math.Sqrt((Sum(e) + Sum(f)) / (2.0 * Length(b) - 4.0));

            // Applies the fitted parameters to inpn; pN must already hold two elements.
            v_X0 = n_X0 + A * p_H + O * p_R;
            v_Y0 = n_Y0 + A * p_R - O * p_H;

            sx = z_b;
            pN[0] = v_X0;
            pN[1] = v_Y0;

            // Rotation in degrees from atan2(O, A); negative angles get 360 added, so the result
            // lies in [0, 360).
            rotation = (Math.Atan2(O, A) * 180.0 / Math.PI);
            if (rotation < 0.0)
                rotation += 360.0;

            // X0 receives the y shift and Y0 the x shift. The transform overloads read them back
            // in the same crossed order.
            X0 = n_Y0;
            Y0 = n_X0;
            Init(X0, Y0, A, O);


            // Returns true on every completed run; bad input surfaces as an exception, such as an
            // index error, rather than as false.
            return true;
        }

        public static void Global_Local_Helmert2d_Transform(
            double X0, double Y0, double A, double O,
            double[] inpn, ref double[] pN)
        {
            // Expects X0 and Y0 in the crossed order produced by the fit: Y0 holds the x shift and
            // X0 the y shift.
            pN[0] = Y0 + A * inpn[0] + O * inpn[1];
            pN[1] = X0 + A * inpn[1] - O * inpn[0];
        }

        /// <summary>
        /// Uses the parameters from the last fit or Init call. Before either has run, all four are
        /// 0 and every point maps to (0, 0).
        /// </summary>
        public static void Global_Local_Helmert2d_Transform(double[] inpn, ref double[] pN)
        {
            Global_Local_Helmert2d_Transform(
                m_X0, m_Y0, m_A, m_O,
                  inpn, ref pN);

        }

        enum what
        {
            col,
            row,
            none
        };
        //vector init
        private static void VecInit(
            ref double[] l, ref double[,] m,
            int index, what what)
        {
            // Copies column index of the first NR_OF_POINTS rows into l, which must be at least
            // that long.
            for (int i = 0; i < NR_OF_POINTS; i++)
            {
               l[i] = m[i, index];
            }
        }
        /// <summary>
        /// Must be called before fitting whenever the number of point pairs differs from the
        /// current value, which starts at 100.
        /// </summary>
        public static void SetNrOfPoints(int noP)
        {
            NR_OF_POINTS = noP;
        }
        /// <summary>
        /// Returns the array length as a double, so the means computed from it use floating-point
        /// division.
        /// </summary>
        private static double Length(double[] l)
        { return l.Count(); }
        private static double Sum(double[] l)
        {
            double result = 0.0;
            for (int i = 0; i < Length(l); i++)
                result += l[i];
            return result;
        }
        /// <summary>
        /// The element-wise helpers loop over the length of s1 and write into an existing result
        /// array, which must be at least that long.
        /// </summary>
        private static void kPlus(double[] s1, double[] s2,
            ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
                result[i] = s1[i] + s2[i];
        }
        private static void kMinus(double[] s1, double[] s2,
            ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
                result[i] = s1[i] - s2[i];
        }
        private static void kTimes(double[] s1, double[] s2,
            ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
                result[i] = s1[i] * s2[i];
        }
        private static void kSqrt(double[] s1, double[] s2,
            ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
                result[i] = Math.Sqrt(s1[i] + s2[i]);
        }
    }
}
