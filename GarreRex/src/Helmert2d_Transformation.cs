/*
 * Fits a four-parameter 2D Helmert transformation between matching point sets by least squares on
 * centroid-reduced coordinates, and applies stored parameters to single points. A fit stores
 * translations, rotation terms and scale through Init, which the two-argument
 * Global_Local_Helmert2d_Transform uses, so a fit or an explicit Init must precede that overload.
 * SetNrOfPoints must equal the row count of the input matrices, since every working array and the
 * column copy use that count.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Linq;

namespace GarreRex
{
    public static class Helmert2d_Transformation
    {
        /// <summary>
        /// Size of every working array; 100 until SetNrOfPoints changes it.
        /// </summary>
        static int NR_OF_POINTS = 100;

        static double
            m_A = 0,
            m_O = 0,
            m_X0 = 0,
            m_Y0 = 0,
            m_Massstab = 0;

        private enum what
        {
            col,
            row,
            none
        }
        /// <summary>
        /// When true the fit sets the scale divisor to 1, so A and O keep the fitted scale and M
        /// reports 1; otherwise A and O are unit rotation terms and M carries the scale.
        /// </summary>
        public static bool MassstabAnpassen { get; set; }

        public static void Init(double X0, double Y0, double A, double O, double M)
        {
            m_X0 = X0;
            m_Y0 = Y0;
            m_A = A;
            m_O = O;
            m_Massstab = M;
        }

        /// <summary>
        /// inKO holds source and inko target coordinates in columns 0 and 1; inpn is one extra
        /// source point returned transformed in pN, and the klaffen arrays receive per-point
        /// residuals.
        /// </summary>
        public static bool Global_Local_Helmert2d_Transformation(
            double[,] inKO,
            double[,] inko,
            double[] inpn,
            ref double sx,
            ref double rotation,
            ref double[] klaffenX,
            ref double[] klaffenY,
            ref double[] klaffenLage,
            ref double[] pN,
            ref double X0, ref double Y0, ref double A, ref double O, ref double M)
        {
            double[] A_KO = new double[NR_OF_POINTS];
            double[] O_KO = new double[NR_OF_POINTS];
            double[] A_ko = new double[NR_OF_POINTS];
            double[] O_ko = new double[NR_OF_POINTS];
            double A_KOm, O_KOm, A_kom, O_kom;
            double[] A_KO_red = new double[NR_OF_POINTS];
            double[] O_KO_red = new double[NR_OF_POINTS];
            double[] A_ko_red = new double[NR_OF_POINTS];
            double[] O_ko_red = new double[NR_OF_POINTS];
            double[] O_KO_X_O_ko = new double[NR_OF_POINTS];
            double[] A_KO_X_A_ko = new double[NR_OF_POINTS];
            double[] O_KO_QUAD = new double[NR_OF_POINTS];
            double[] A_KO_QUAD = new double[NR_OF_POINTS];
            double[] O_KO_X_A_ko = new double[NR_OF_POINTS];
            double[] A_KO_X_O_ko = new double[NR_OF_POINTS];
            double a_temp, o_temp, e1, e2;
            double[] A_KO_trans = new double[NR_OF_POINTS];
            double[] O_KO_trans = new double[NR_OF_POINTS];
            double[] kytempA = new double[NR_OF_POINTS];
            double[] kytempO = new double[NR_OF_POINTS];
            double b, c, koT1, kyT2;
            double[] AZUL_UL = new double[NR_OF_POINTS];
            double[] VVErgebnis = new double[NR_OF_POINTS];
            double[] WERgebnis = new double[NR_OF_POINTS];
            double[] kGlobalOrigsQuad = new double[NR_OF_POINTS];
            double[] kLokalsQuad = new double[NR_OF_POINTS];
            koT1 = inpn[1];       //  = A
            kyT2 = inpn[0];       //  = O
            VecInit(ref A_KO, ref inKO, 0, what.col);
            VecInit(ref O_KO, ref inKO, 1, what.col);
            VecInit(ref A_ko, ref inko, 0, what.col);
            VecInit(ref O_ko, ref inko, 1, what.col);
            A_KOm = Sum(A_KO) / Length(A_KO);
            O_KOm = Sum(O_KO) / Length(O_KO);
            A_kom = Sum(A_ko) / Length(A_ko);
            O_kom = Sum(O_ko) / Length(O_ko);

            for (int i = 0; i < Length(A_KO); i++)
            {
                A_KO_red[i] = A_KO[i] - A_KOm;
                O_KO_red[i] = O_KO[i] - O_KOm;
                A_ko_red[i] = A_ko[i] - A_kom;
                O_ko_red[i] = O_ko[i] - O_kom;
            }
            for (int i = 0; i < Length(O_KO); i++)
            {
                O_KO_X_A_ko[i] = O_KO_red[i] * A_ko_red[i];
                A_KO_X_O_ko[i] = A_KO_red[i] * O_ko_red[i];
                O_KO_QUAD[i] = Math.Pow(O_KO_red[i], 2);
                A_KO_QUAD[i] = Math.Pow(A_KO_red[i], 2);
                O_KO_X_O_ko[i] = O_KO_red[i] * O_ko_red[i];
                A_KO_X_A_ko[i] = A_KO_red[i] * A_ko_red[i];
            }
            kMinus(O_KO_X_A_ko, A_KO_X_O_ko, ref VVErgebnis);
            kPlus(O_KO_QUAD, A_KO_QUAD, ref AZUL_UL);

            // Least-squares terms over reduced coordinates. Example: sources (1,0) and (-1,0) with
            // targets (0,-1) and (0,1) give o = (1 + 1) / 2 = 1 and a = 0, so c = 1 and rotation
            // 90°.
            b = Sum(AZUL_UL);
            o_temp = Sum(VVErgebnis) / b;

            kPlus(O_KO_X_O_ko, A_KO_X_A_ko, ref WERgebnis);
            a_temp = Sum(WERgebnis) / b;

            c = Math.Sqrt(Math.Pow(a_temp, 2) + Math.Pow(o_temp, 2));
            if (MassstabAnpassen)
                c = 1;
            A = a_temp / c;
            O = o_temp / c;
            M = c;
            // Translations put the source centroid onto the target centroid under the A and O
            // actually used; M is not part of this mapping.
            e1 = A_kom - A * A_KOm - O * O_KOm;
            e2 = O_kom - A * O_KOm + O * A_KOm;

            for (int i = 0; i < Length(O_KO); i++)
            {
                A_KO_trans[i] = e1 + A * A_KO[i] + O * O_KO[i];
                O_KO_trans[i] = e2 + A * O_KO[i] - O * A_KO[i];
            }
            // Residuals are target minus transformed; klaffenX takes second-coordinate and
            // klaffenY first-coordinate residuals, and klaffenLage each point's sqrt(dx² + dy²).
            kMinus(A_ko, A_KO_trans, ref kytempA);
            kMinus(O_ko, O_KO_trans, ref kytempO);

            klaffenX = kytempO;
            klaffenY = kytempA;
            kTimes(kytempO, kytempO, ref kGlobalOrigsQuad);
            kTimes(kytempA, kytempA, ref kLokalsQuad);
            kSqrt(kGlobalOrigsQuad, kLokalsQuad, ref klaffenLage);

            // 2n observations minus four unknowns; two points give a zero denominator.
            sx = Math.Sqrt((Sum(kGlobalOrigsQuad) + Sum(kLokalsQuad)) / ((2 * Length(kytempO)) - 4));

            pN[0] = e1 + A * kyT2 + O * koT1;
            pN[1] = e2 + A * koT1 - O * kyT2;
            // Degrees mapped into [0, 360): -90° becomes 270°.
            rotation = Math.Atan2(O, A) * 180 / Math.PI;
            if (rotation < 0)
                rotation = rotation + 360;

            // e2 belongs to the second coordinate and e1 to the first, hence the crossed
            // assignment before Init stores the fit.
            X0 = e2;
            Y0 = e1;
            Init(X0, Y0, A, O, M);

            return true;
        }
        
        /// <summary>
        /// M is not applied. Example: A = 1, O = 0, X0 = -5, Y0 = -3 maps (100, 200) to (97, 195).
        /// </summary>
        public static void Global_Local_Helmert2d_Transform(double X0, double Y0, double A, double O, double[] inpn, ref double[] pN)
        {
            pN[0] = Y0 + A * inpn[0] + O * inpn[1];
            pN[1] = X0 + A * inpn[1] - O * inpn[0];
        }

        public static void Global_Local_Helmert2d_Transform(double[] inpn, ref double[] pN)
        {
            Global_Local_Helmert2d_Transform(m_X0, m_Y0, m_A, m_O, inpn, ref pN);
        }

        static void VecInit(ref double[] l, ref double[,] m, int index, what what)
        {
            for (int i = 0; i < NR_OF_POINTS; i++)
            {
                l[i] = m[i, index];
            }
        }

        public static void SetNrOfPoints(int noP)
        {
            NR_OF_POINTS = noP;
        }

        /// <summary>
        /// Returned as double so means and the sx denominator divide in floating point.
        /// </summary>
        static double Length(double[] l)
        {
            return l.Count();
        }

        static double Sum(double[] l)
        {
            double sum = 0;
            for (int i = 0; i < Length(l); i++)
            {
                sum += l[i];
            }
            return sum;
        }

        /// <summary>
        /// These element-wise helpers loop over s1's length, so s2 and result must be at least as
        /// long.
        /// </summary>
        static void kPlus(double[] s1, double[] s2, ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
            {
                result[i] = s1[i] + s2[i];
            }
        }

        static void kMinus(double[] s1, double[] s2, ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
            {
                result[i] = s1[i] - s2[i];
            }
        }

        static void kTimes(double[] s1, double[] s2, ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
            {
                result[i] = s1[i] * s2[i];
            }
        }

        static void kSqrt(double[] s1, double[] s2, ref double[] result)
        {
            for (int i = 0; i < Length(s1); i++)
            {
                result[i] = Math.Sqrt(s1[i] + s2[i]);
            }
        }
    }
}
