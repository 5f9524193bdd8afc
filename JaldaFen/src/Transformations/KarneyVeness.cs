/*
 * Converts between geographic latitude/longitude in degrees and UTM easting/northing on an
 * ellipsoid fixed by the static fields. LatLon.ToUtm picks the zone, including four special zones,
 * and evaluates a sixth-order series in n with the α coefficients. Utm.ToLatLon reverses this with
 * the β coefficients and a Newton iteration for latitude. Both also give meridian convergence in
 * degrees and point scale, and round their results to fixed decimals. GetZoneKV repeats the zone
 * choice of ToUtm without projecting.
 */
using System;

namespace Transformations
{
    public class KarneyVeness
    {
        public Utm UTM { get; set; }
        internal LatLon LATLON { get; set; }

        public KarneyVeness()
        {
        }

        private static double ConvertToRadians(double angle)
        {
            return (Math.PI / 180) * angle;
        }

        private static double ConvertToDegrees(double angle)
        {
            return (180 / Math.PI) * angle;
        }

        /// <summary>
        /// Inverse hyperbolic tangent via logarithms, finite only for |x| &lt; 1. Here it is called
        /// with e times the sine of a latitude, which stays below 1.
        /// </summary>
        private static double ATanh(double x)
        {
            return (Math.Log(1 + x) - Math.Log(1 - x)) / 2;
        }

        /// <summary>
        /// Inverse hyperbolic sine via the logarithm identity.
        /// </summary>
        private static double ASinh(double x)
        {
            return Math.Log(x + Math.Sqrt(x * x + 1));
        }

        // UTM Zone inklusive der Sonderfälle 31V, 32X, 34X, 36X
        public static int GetZoneKV(double latitude, double longitude)
        {
            // Standard 6-degree zone: longitude 10 gives floor(190 / 6) + 1 = 32. Longitude
            // exactly 180 gives 61, since nothing wraps it.
            var zone = (int)Math.Floor((longitude + 180) / 6) + 1;

            const string lateral = "CDEFGHJKLMNPQRSTUVWXX";
            // Band letter index is floor(lat / 8 + 10), so 48 degrees gives 16, 'U'. X is listed
            // twice so that latitudes up to 84 (index 20) still read X. Latitudes below -80, or 88
            // and above, fall outside the string and throw.
            var letter = lateral[(int)Math.Floor(latitude / 8 + 10)];

            // UTM 31V
            if (zone == 31 && letter == 'V' && longitude >= 3) zone++;

            // UTM 32X
            if (zone == 32 && letter == 'X' && longitude < 9) zone--;
            // At most one shift applies per call: a zone moved to 31 or 33 no longer matches the
            // later tests for 34 or 36. Example: latitude 75, longitude 10 is band X, so zone 32
            // becomes 33.
            if (zone == 32 && letter == 'X' && longitude >= 9) zone++;

            // UTM 34X
            if (zone == 34 && letter == 'X' && longitude < 21) zone--;
            if (zone == 34 && letter == 'X' && longitude >= 21) zone++;

            // UTM 36X
            if (zone == 36 && letter == 'X' && longitude < 33) zone--;
            if (zone == 36 && letter == 'X' && longitude >= 33) zone++;

            return zone;
        }

        private static double falseEasting = 500000d;
        private static double falseNorthing = 10000000d;
        private static double a = 6378137d;
        private static double b = 6356752.314245;
        /// <summary>
        /// Flattening. e is the first eccentricity sqrt(f(2 - f)), and n = f / (2 - f), whose
        /// powers n2 to n6 feed both series.
        /// </summary>
        private static double f = 0.0033528106647474805;
        /// <summary>
        /// Central scale factor, applied in both directions of the conversion.
        /// </summary>
        private static double k0 = 0.9996;
        private static double e = Math.Sqrt(f * (2 - f));
        private static double n = f / (2 - f);
        private static double n2 = n * n;
        private static double n3 = n * n2;
        private static double n4 = n * n3;
        private static double n5 = n * n4;
        private static double n6 = n * n5;

        /// <summary>
        /// Inverse series coefficients used by ToLatLon. Index 0 is a placeholder, so the loops run
        /// j = 1 to 6 and use β[j] directly.
        /// </summary>
        private static double[] β = new double[]
        {
            0,
            0.5 * n - 0.6666666666666666 * n2 + 0.3854166666666667 * n3 - 0.002777777777777778 * n4 - 0.158203125 * n5 + 0.15905919312169312 * n6,
            0.020833333333333332 * n2 + 0.06666666666666667 * n3 - 0.3034722222222222 * n4 + 0.4380952380952381 * n5 - 0.2890188388723545 * n6,
            0.035416666666666666 * n3 - 0.04404761904761905 * n4 - 0.046651785714285715 * n5 + 0.06138668430335097 * n6,
            0.02726314484126984 * n4 - 0.021825396825396824 * n5 - 0.11439745921516754 * n6,
            0.02841641865079365 * n5 - 0.027268468414301746 * n6,
            0.03233083094085698 * n6
        };

        /// <summary>
        /// Forward series coefficients used by ToUtm, indexed the same way as β.
        /// </summary>
        private static double[] α = new double[]
        {
            0,
            0.5 * n - 0.6666666666666666 * n2 + 0.3125 * n3 + 0.22777777777777777 * n4 - 0.4409722222222222 * n5 + 0.20875661375661375 * n6,
            0.2708333333333333 * n2 - 0.6 * n3 + 0.38680555555555557 * n4 + 0.44603174603174606 * n5 - 1.0248393063822752 * n6,
            0.25416666666666665 * n3 - 0.7357142857142858 * n4 + 0.5603050595238095 * n5 + 0.9237378747795415 * n6,
            0.30729786706349205 * n4 - 1.0654761904761905 * n5 + 0.9096203979276896 * n6,
            0.4306671626984127 * n5 - 1.713007555715889 * n6,
            0.6650675310896665 * n6
        };

        /// <summary>
        /// Radius computed from a and n. Northing and easting are k0 * A times the series values.
        /// </summary>
        private static double A = a / (1 + n) * (1 + 0.25 * n2 + 0.015625 * n4 + 0.00390625 * n6);

        /// <summary>
        /// Holds a UTM position with its convergence and scale. ToLatLon reads only Zone,
        /// Hemisphere, Easting, Northing and Datum.
        /// </summary>
        public class Utm
        {
            public int Zone { get; set; }
            public eHemisphere Hemisphere { get; set; }
            public double Easting { get; set; }
            public double Northing { get; set; }
            public eDatum Datum { get; set; }
            public double Scale { get; set; }
            public double Convergence { get; set; }

            public Utm(int zone, eHemisphere hemisphere, double easting, double northing, eDatum datum, double convergence, double scale)
            {
                Zone = zone;
                Hemisphere = hemisphere;
                Easting = easting;
                Northing = northing;
                Datum = datum;
                Scale = scale;
                Convergence = convergence;
            }

            // Methode für die Transformation
            internal LatLon ToLatLon()
            {
                // Works on local copies, so the object's properties stay unchanged.
                var zone = Zone;
                var hemisphere = Hemisphere;
                var easting = Easting;
                var northing = Northing;

                // Prüfung auf gültige Eingabe
                if (Double.IsNaN(easting)) throw new Exception("Easting is not a number!");
                if (Double.IsNaN(northing)) throw new Exception("Northing is not a number!");

                // Offsets entfernen
                easting -= falseEasting;
                // Northing is reduced by 10,000,000 only for the south, which gives southern
                // points a negative offset from the equator. The band letter plays no role here.
                northing = hemisphere == eHemisphere.south ? northing - falseNorthing : northing;

                // Both offsets are normalised by k0 * A; here xi carries the east offset and eta
                // the north offset.
                var xi = easting / (k0 * A);
                var eta = northing / (k0 * A);
                var eta2 = eta;
                // Subtracting the β series removes the terms that ToUtm added with α.
                for (int j = 1; j <= 6; j++) eta2 -= β[j] * Math.Sin(2 * j * eta) * Math.Cosh(2 * j * xi);
                var xi2 = xi;
                for (int j = 1; j <= 6; j++) xi2 -= β[j] * Math.Cos(2 * j * eta) * Math.Sinh(2 * j * xi);

                var sinh_xi2 = Math.Sinh(xi2);
                var sin_eta2 = Math.Sin(eta2);

                var syn = Math.Cos(eta2);
                // tau2 is the tangent of the conformal latitude recovered from the series values.
                var tau2 = sin_eta2 / Math.Sqrt(sinh_xi2 * sinh_xi2 + syn * syn);

                // Newton iteration from tau2 toward the tangent of latitude, stopping once a step
                // is at most 1e-12. Each pass turns the estimate back into conformal form
                // (sigma_i) and corrects by its difference from tau2.
                var tau_i = tau2;
                var dtau = 0d;
                do
                {
                    var e_sinh_tau_i = Math.Sinh(e * ATanh(e * tau_i / Math.Sqrt(1 + tau_i * tau_i)));
                    var sigma_i = tau_i * Math.Sqrt(1 + e_sinh_tau_i * e_sinh_tau_i) - e_sinh_tau_i * Math.Sqrt(1 + tau_i * tau_i);
                    dtau = (tau2 - sigma_i) / Math.Sqrt(1 + sigma_i * sigma_i) * (1 + (1 - e * e) * tau_i * tau_i) / ((1 - e * e) * Math.Sqrt(1 + tau_i * tau_i));
                    tau_i += dtau;
                } while (Math.Abs(dtau) > 1e-12);
                var tau = tau_i;

                // Breite
                var latitude = Math.Atan(tau);
                // Länge
                var longitude = Math.Atan2(sinh_xi2, syn);
                // Convergence is the sum of a spherical term from eta2 and xi2 (gamma2_2a) and a
                // series term from the β sums (gamma2_2b).
                var gamma = 1d;
                for (int j = 1; j <= 6; j++) gamma -= 2 * j * β[j] * Math.Cos(2 * j * eta) * Math.Cosh(2 * j * xi);
                var gamma2 = 0d;
                for (int j = 1; j <= 6; j++) gamma2 += 2 * j * β[j] * Math.Sin(2 * j * eta) * Math.Sinh(2 * j * xi);
                var gamma2_2a = Math.Atan(Math.Tan(eta2) * Math.Tanh(xi2));
                var gamma2_2b = Math.Atan2(gamma2, gamma);
                var gamma2_2 = gamma2_2a + gamma2_2b;

                var sin_latitude = Math.Sin(latitude);
                var part_1 = Math.Sqrt(1 - e * e * sin_latitude * sin_latitude);
                var part_2 = Math.Sqrt(1 + tau * tau);
                var part_3 = Math.Sqrt(sinh_xi2 * sinh_xi2 + syn * syn);
                // k is the scale before the series correction __k; the final scale is k0 * k *
                // __k.
                var k = part_1 * part_2 * part_3;

                // Maßstab
                var amber = A / a;
                var Sqrt = Math.Sqrt(gamma * gamma + gamma2 * gamma2);
                var __k = amber / Sqrt;

                var scale = k0 * k * __k;

                // Längenversatz zum zentralen Meridian
                var l0 = ConvertToRadians((zone - 1) * 6 - 180 + 3);
                // Longitude so far is relative to the central meridian, so the zone's meridian is
                // added: zone 32 gives 31 * 6 - 180 + 3 = 9 degrees. The zone number alone sets
                // this meridian.
                longitude += l0;

                // Ergebnis runden
                var lat = Math.Round(ConvertToDegrees(latitude), 11);

                var lon = Math.Round(ConvertToDegrees(longitude), 11);

                var conv = Math.Round(ConvertToDegrees(gamma2_2), 9);

                var scal = Math.Round(scale, 12);
                // LatLon's constructor throws if the result is NaN or its latitude lies outside
                // -80 to 84.
                var result = new LatLon(lat, lon, Datum) { Convergence = conv, Scale = scal };

                return result;
            }
        }

        /// <summary>
        /// Geographic position in degrees. ToUtm also writes Convergence and Scale back into this
        /// object.
        /// </summary>
        internal class LatLon
        {
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public eDatum Datum { get; set; }
            public double Convergence { get; set; }
            public double Scale { get; set; }

            public LatLon(double lat, double lon, eDatum datum)
            {
                // Prüfung auf gültige Eingabe
                if (Double.IsNaN(lat)) throw new Exception("Latitude is not a number!");
                if (Double.IsNaN(lon)) throw new Exception("Longitude is not a number!");
                // These limits keep the band lookup in ToUtm inside the letter string.
                if (lat < -80 || lat > 84) throw new Exception("Latitude out of range!");

                Latitude = lat;
                Longitude = lon;
                Datum = eDatum.WGS84;
            }

            // Methode für die Transformation
            public Utm ToUtm()
            {
                var latitude = Latitude;
                var longitude = Longitude;

                // UTM Zone
                var zone = (int)Math.Floor((longitude + 180) / 6) + 1;

                // Längenversatz zum zentralen Meridian
                var l0 = ConvertToRadians((zone - 1) * 6 - 180 + 3);

                // Special exceptions for UTM 31V, 32X, 34X, 36X

                const string lateral = "CDEFGHJKLMNPQRSTUVWXX";
                // Same band lookup as GetZoneKV; the constructor's range check keeps the index
                // valid.
                var letter = lateral[(int)Math.Floor(latitude / 8 + 10)];

                // UTM 31V
                if (zone == 31 && letter == 'V' && longitude >= 3)
                {
                    // Each zone shift moves l0 by 6 degrees with it, so the central meridian
                    // matches the final zone. Example: latitude 75, longitude 10 starts in zone 32
                    // at 9 degrees and ends in 33 with l0 at 15 degrees.
                    zone++;
                    l0 += ConvertToRadians(6);
                }

                // UTM 32X
                if (zone == 32 && letter == 'X' && longitude < 9)
                {
                    zone--;
                    l0 -= ConvertToRadians(6);
                }
                if (zone == 32 && letter == 'X' && longitude >= 9)
                {
                    zone++;
                    l0 += ConvertToRadians(6);
                }

                // UTM 34X
                if (zone == 34 && letter == 'X' && longitude < 21)
                {
                    zone--;
                    l0 -= ConvertToRadians(6);
                }
                if (zone == 34 && letter == 'X' && longitude >= 21)
                {
                    zone++;
                    l0 += ConvertToRadians(6);
                }

                // UTM 36X
                if (zone == 36 && letter == 'X' && longitude < 33)
                {
                    zone--;
                    l0 -= ConvertToRadians(6);
                }
                if (zone == 36 && letter == 'X' && longitude >= 33)
                {
                    zone++;
                    l0 += ConvertToRadians(6);
                }

                var phi = ConvertToRadians(latitude);
                // Longitude relative to the central meridian, in radians.
                var lambda = ConvertToRadians(longitude) - l0;

                var cos_lambda = Math.Cos(lambda);
                var sin_lambda = Math.Sin(lambda);
                // tau is the tangent of the longitude difference and enters only the convergence;
                // phi2 is the tangent of latitude.
                var tau = Math.Tan(lambda);
                var phi2 = Math.Tan(phi);
                var sinh = Math.Sinh(e * ATanh(e * phi2 / Math.Sqrt(1 + phi2 * phi2)));
                // tau_ is the tangent of the conformal latitude derived from phi2.
                var tau_ = phi2 * Math.Sqrt(1 + sinh * sinh) - sinh * Math.Sqrt(1 + phi2 * phi2);
                var xi_ = Math.Atan2(tau_, cos_lambda);
                var eta_ = ASinh(sin_lambda / Math.Sqrt(tau_ * tau_ + cos_lambda * cos_lambda));
                var xi = xi_;
                // The α series adds the terms that ToLatLon later subtracts with β.
                for (int j = 1; j <= 6; j++) xi += α[j] * Math.Sin(2 * j * xi_) * Math.Cosh(2 * j * eta_);
                var eta = eta_;
                for (int j = 1; j <= 6; j++) eta += α[j] * Math.Cos(2 * j * xi_) * Math.Sinh(2 * j * eta_);
                // Here xi gives the northing and eta the easting.
                var northing = k0 * A * xi;
                var easting = k0 * A * eta;
                var partial_sum = 1d;
                for (int j = 1; j <= 6; j++) partial_sum += 2 * j * α[j] * Math.Cos(2 * j * xi_) * Math.Cosh(2 * j * eta_);
                var _partial_sum = 0d;
                for (int j = 1; j <= 6; j++) _partial_sum += 2 * j * α[j] * Math.Sin(2 * j * xi_) * Math.Sinh(2 * j * eta_);
                var conv_ = Math.Atan(tau_ / Math.Sqrt(1 + tau_ * tau_) * tau);
                var conv_2 = Math.Atan2(_partial_sum, partial_sum);
                // Convergence in radians: a spherical term plus the series term from the two
                // partial sums.
                var conv = conv_ + conv_2;
                var sin_phi = Math.Sin(phi);
                var part_1 = Math.Sqrt(1 - e * e * sin_phi * sin_phi);
                var part_2 = Math.Sqrt(1 + phi2 * phi2);
                var part_3 = Math.Sqrt(tau_ * tau_ + cos_lambda * cos_lambda);
                var k = part_1 * part_2 / part_3;
                var part_4 = A / a;
                var part_5 = Math.Sqrt(partial_sum * partial_sum + _partial_sum * _partial_sum);
                var _k = part_4 * part_5;
                var scale = k0 * k * _k;

                easting += falseEasting;
                // A negative northing, which only southern latitudes produce, gets 10,000,000
                // added. The hemisphere comes from the latitude sign below, so latitude 0 reports
                // north with northing 0.
                if (northing < 0) northing += falseNorthing; // Offset für Southern Hemisphere

                // Rundung auf Mikrometer
                easting = Math.Round(easting, 6);
                northing = Math.Round(northing, 6);
                var convergence = Math.Round(ConvertToDegrees(conv), 9);
                var scal = Math.Round(scale, 12);
                var hemisphere = Latitude >= 0 ? eHemisphere.north : eHemisphere.south;

                // The rounded scale and convergence are stored on this LatLon before the Utm is
                // returned.
                Scale = scal;
                Convergence = convergence;

                return new Utm(zone, hemisphere, easting, northing, Datum, convergence, scal);
            }
        }
    }
}
