/*
 * Projects geographic coordinates given in degrees onto a transverse Mercator grid in meters.
 * InitProjection has to run first: it stores the ellipsoid, central meridian and scale factor in
 * static fields and precomputes the meridian arc coefficients. lbh2utm2 converts to radians, lets
 * KonformeKoordinaten sum the series for northing and easting, adds the 500000 m false easting and
 * divides by the scale factor. All state is static, so one projection is in force per process.
 */
using System;

namespace JaldaFen
{
    public enum ePointType
    {
        Festpunkt,
        Passpunkt,
        NichtBekannt
    }

    public enum ePointAttributes
    {
        Lat,                   //NS Abstand vom Aequator [?]
        Lon,                   //OW Abstand vom Nullmerian [?]
        Ellipsoid_Elv,         //Hoehe ueber Null Meridian [m]
        Geoid_Separation,      //Differenz von Ellipsoid_Elv und Hoehenueber Geiod (undulation) [m]
        Local_X,               //Hochwert der Gauss-Krueger/UTM-Projektion [m]
        Local_Y,               //Rechtswert der Gauss-Krueger/UTM-Projektion [m]
        Local_Z,               //Sollte i.d.R. eigentlich Local_Elv sein [?]
        HRMS,                  //Standardabweichung in Lage [m]
        VRMS,                  //Standardabweichung in Hoehe [m]
        Use_Horizontal,
        Use_Vertical,
        Description,           //Text/Beschreibung
    }

    /// <summary>
    /// Gauß-Krüger-Koordinaten für Zone ohne Maßstabsfaktor
    /// </summary>
    public struct PointDouble
    {
        public double X;
        public double Y;
    }

    /// <summary>
    /// UTM Projektion für Bessel
    /// Alle Eingabe- und Ausgabewerte in METER
    /// </summary>
    internal static class UTM_Projection
    {
        private const double RHO = 180.0 / Math.PI;

        private static double cL0;
        private static double ce2;
        private static double cA;
        private static double cm0;

        private static double cc;
        private static double cE0;
        private static double cE2;
        private static double cE4;
        private static double cE6;

        /// <summary>
        /// L0 must be in radians, because KonformeKoordinaten subtracts it from a longitude already
        /// converted to radians; e2 is the squared eccentricity. cc is the polar radius of
        /// curvature a/sqrt(1-e2), and tmp_n is the second eccentricity squared, e2/(1-e2).
        /// </summary>
        public static void InitProjection(double L0, double e2, double A, double m0)
        {
            cL0 = L0;    // Lage des Hauptmeridians
            ce2 = e2;    // Exzentrizität
            cA = A;      // Radius der Großen Halbachse
            cm0 = m0;    // Maßstabsfaktor

            cc = (A / Math.Sqrt(1.0 - e2));

            // Koeffizienten für die Meridianbogenlängenformel
            double tmp_n = e2 / (1.0 - e2);
            double tmp_sqrt_n = Math.Sqrt(tmp_n);
            double tmp_pow2_n = Math.Pow(tmp_n, 2.0);
            double tmp_pow3_n = Math.Pow(tmp_n, 3.0);
            double tmp_pow4_n = Math.Pow(tmp_n, 4.0);

            // Each coefficient is cc times a series in n, so the arc length is cE0*B plus cE2, cE4
            // and cE6 times the sines of 2B, 4B and 6B; Math.Pow(tmp_sqrt_n, 2.0) in cE2 equals
            // tmp_n.
            cE0 = cc * (1.0 - 0.75 * tmp_n + 0.7031250 * tmp_pow2_n - 0.6835937500 * tmp_pow3_n + 0.67291259765625 * tmp_pow4_n);
            cE2 = cc * (-0.375 * Math.Pow(tmp_sqrt_n, 2.0) + 0.4687500 * tmp_pow2_n - 0.5126953125 * tmp_pow3_n + 0.5383300781250 * tmp_pow4_n);
            cE4 = cc * (0.0585937500 * tmp_pow2_n - 0.1025390625 * tmp_pow3_n + 0.13458251953125 * tmp_pow4_n);
            cE6 = cc * (-0.011393229166666666 * tmp_pow3_n + 0.02563476562500 * tmp_pow4_n);
        }

        /// <summary>
        /// B and L are in radians. tmp_V is the transverse radius of curvature, c/sqrt(1+eta^2),
        /// where tmp_n here is eta^2 = e'^2 cos^2 B. X (northing) is the arc length plus even
        /// powers of l = L - L0; Y (easting, without false easting) takes the odd powers. m is
        /// written only when recalculateMassstab is true. On the central meridian l = 0, which
        /// gives Y = 0, X = m0 times the arc, m = m0 and merconv = 0.
        /// </summary>
        private static PointDouble KonformeKoordinaten(double L, double B, double L0, double E_2, double a, double m0, ref double m, bool recalculateMassstab, ref double merconv)
        {
            PointDouble result = new PointDouble();

            double b_cos = Math.Cos(B);
            double b_sin = Math.Sin(B);
            double b_tan = Math.Tan(B);
            double tmp_N = a / Math.Sqrt(1.0 - E_2);  // Querkrümmungsradius
            double tmp_n = (E_2 / (1 - E_2)) * Math.Pow(b_cos, 2.0);
            double tmp_V = tmp_N / Math.Sqrt(1.0 + tmp_n);

            // Formel (3-4), S.379
            double X_xq = m0 * tmp_V * b_cos;
            double X_xq3 = (m0 / 6.0) * tmp_V * Math.Pow(b_cos, 3.0) * (1.0 - Math.Pow(b_tan, 2.0) + tmp_n);
            double X_xq5 = (m0 / 120.0) * tmp_V * Math.Pow(b_cos, 5.0) * (5.0 - 18.0 * Math.Pow(b_tan, 2.0) + Math.Pow(b_tan, 4.0) + tmp_n * (14.0 - 58.0 * Math.Pow(b_tan, 2.0)));
            double X_yq2 = (m0 / 2.0) * tmp_V * Math.Pow(b_cos, 2.0) * b_tan;
            double X_yq4 = (m0 / 24.0) * tmp_V * Math.Pow(b_cos, 4.0) * b_tan * (5.0 - Math.Pow(b_tan, 2.0) + 9.0 * tmp_n);
            double X_yq6 = (m0 / 720.0) * tmp_V * Math.Pow(b_cos, 6.0) * b_tan * (61.0 - 58.0 * Math.Pow(b_tan, 2.0) + Math.Pow(b_tan, 4.0));

            //Formel (3-5), S.379
            double MB = Meridianbogenlaenge2(B, Math.Sqrt(E_2), a);
            double tmp_Xf = L - L0;

            result.X = m0 * MB + X_yq2 * Math.Pow(tmp_Xf, 2.0) + X_yq4 * Math.Pow(tmp_Xf, 4.0) + X_yq6 * Math.Pow(tmp_Xf, 6.0);
            result.Y = X_xq * tmp_Xf + X_xq3 * Math.Pow(tmp_Xf, 3.0) + X_xq5 * Math.Pow(tmp_Xf, 5.0);

            if (recalculateMassstab)
            {
                double tmp_Xm = (m0 / 2.0) * Math.Pow(b_cos, 2.0) * (1.0 + tmp_n);
                double tmp_Xn = (m0 / 24.0) * Math.Pow(b_cos, 4.0) * (5.0 - 4.0 * Math.Pow(b_tan, 2.0) + tmp_n * (14.0 - 28.0 * Math.Pow(b_tan, 2.0)));
                m = m0 + tmp_Xm * Math.Pow(tmp_Xf, 2.0) + tmp_Xn * Math.Pow(tmp_Xf, 4.0);
            }

            double tmp_Xh = Math.Cos(B) * Math.Tan(B);
            // cos B times tan B equals sin B, so this is sin B times the longitude difference,
            // converted to degrees by RHO.
            merconv = tmp_Xh * (L - L0) * RHO;

            return result;
        }


        /// <summary>
        /// Berechnung der Meridianbogenlänge
        /// </summary>
        /// <param name="B">Breite in Bogenmaß</param>
        /// <param name="e">Exzentrizität</param>
        /// <param name="a">Große Halbachse</param>
        private static double Meridianbogenlaenge2(double B, double e, double a)
        {
            //Formel (4-10)
            double MBLcqe = cE0 * B + cE2 * Math.Sin(2.0 * B) + cE4 * Math.Sin(4.0 * B) + cE6 * Math.Sin(6.0 * B);
            // The result comes from the coefficients cached by InitProjection, so it matches the
            // ellipsoid given there.
            return MBLcqe;
        }

        /// <summary>
        /// WGS84-ET89
        /// </summary>
        public static PointDouble lbh2utm2(double Zone, double Lin, double Bin, ref double MP, bool recalcMP, ref double merconv)
        {
            // Degrees to radians, e.g. 9.0 / RHO = 0.15708.
            double L = Lin / RHO;
            double B = Bin / RHO;

            PointDouble ptg = UTM_Projection.KonformeKoordinaten(L, B, cL0, ce2, cA, cm0, ref MP, recalcMP, ref merconv);

            // The returned X holds the easting and Y the northing, the reverse of
            // KonformeKoordinaten's fields. Both are divided by MP, so MP must be non-zero when
            // recalcMP is false. With recalcMP true, a point on the central meridian gets MP = m0
            // and an easting of 500000/m0.
            double tmp_250m_dif_Zone = (ptg.Y + 500000.0) / MP;
            double tmp_eastPos_Zone = (ptg.X) / MP;
               
            PointDouble pt;
            pt.X = tmp_250m_dif_Zone;
            pt.Y = tmp_eastPos_Zone;

            return pt;
        }
    }
}
