using System;

namespace Transformations
{
    /// <summary>
    /// The KarneyVeness class does a projection from Geographic Coordinates
    /// (latitude and longitude) to UTM Grid coordinates (Easting and
    /// Northing) and vice versa.
    ///
    /// The Karney-Krueger Equations is an algorithm for converting between
    /// geographic coordinates and UTM coordinates. Compared to the original
    /// series approximation, these equations are better at handling larger
    /// zones and are accurate to a few nanometers. 
    /// 
    /// For handling small zones, 8th order (e^8n^8) can be use which is accurate to
    /// 5nm.
    ///
    /// Reference: Transverse Mercator with an accuracy of a few nanometers, 
    /// Charles Karney, Princeton University, Januari 2011, Appendix B.
    /// </summary>
    internal class KarneyVeness
    {
        // Set variables
        #region Constants
        // ca 5 nm accurate
        private static double falseEasting = 500000;
        /// <summary>
        /// Added to southern northings so that they stay positive. The equator then reads
        /// 10,000,000 m in the south.
        /// </summary>
        private static double falseNorthing = 10000000;
        
        // Ellipsoid
        private static double a = 6378137; // GRS80 or WGS84 (meters)
        private static double b = 6356752.314245; // (meters)
        private static double f = 1 / 298.257223563; // GRS80 or WGS84
        private static double k0 = 0.9996; // scale on central meridian

        // derived
        private static double e = Math.Sqrt(f*(2-f));
        /// <summary>
        /// Third flattening. All series coefficients below are powers of n up to n^6. For WGS84, n
        /// ≈ 0.0016792.
        /// </summary>
        private static double n = f/(2-f);
        private static double n2 = n*n;
        private static double n3 = n*n2;
        private static double n4 = n*n3;
        private static double n5 = n*n4;
        private static double n6 = n*n5;
        
	    /// <summary>
	    /// Inverse Krüger coefficients (grid to geographic). Index 0 is a placeholder so that β[j]
	    /// pairs with the 2j harmonic in the loops j = 1..6.
	    /// </summary>
	    private static double[] β = {0,
                                    0.5*n - 2/3d*n2 + 37/96d*n3 - 1/360d*n4 - 81/512d*n5 + 96199/604800d*n6,
                                    1/48d*n2 + 1/15d*n3 - 437/1440d*n4 + 46/105d*n5 - 1118711/3870720d*n6,
                                    17/480d*n3 - 37/840d*n4 - 209/4480d*n5 + 5569/90720d*n6,
                                    4397/161280d*n4 - 11/504d*n5 - 830251/7257600d*n6,
	                                4583/161280d*n5 - 108847/3991680d*n6,
	                                20648693/638668800d*n6};
	
	    /// <summary>
	    /// Forward Krüger coefficients (geographic to grid), indexed like β.
	    /// </summary>
	    private static double[] α = {0,
                                    0.5*n - 2/3d*n2 + 5/16d*n3 + 41/180d*n4 - 127/288d*n5 + 7891/37800d*n6,
                                    13/48d*n2 - 3/5d*n3 + 557/1440d*n4 + 281/630d*n5 - 1983433/1935360d*n6,
                                    61/240d*n3 - 103/140d*n4 + 15061/26880d*n5 + 167603/181440d*n6,
                                    49561/161280d*n4 - 179/168d*n5 + 6601661/7257600d*n6,
                                    34729/80640d*n5 - 3418889/1995840d*n6,
                                    212378941/319334400d*n6};

        /// <summary>
        /// Rectifying radius, about 6,367,449.146 m for WGS84. k0 * A is about 6,364,902.2 m, the
        /// grid length of one radian along the central meridian.
        /// </summary>
        private static double A = a/(1+n)*(1+n2/4d+n4/64d+n6/256d);
        #endregion Constants

        #region private static Methods
        private static double ConvertToRadians(double angle)
        {
            return (Math.PI / 180) * (angle);
        }

        private static double ConvertToDegrees(double angle)
        {
            return (180 / Math.PI) * (angle);
        }

        /// <summary>
        /// Gives infinity at x = ±1 and NaN beyond, so callers must keep |x| &lt; 1.
        /// </summary>
        private static double ATanh(double x)
        {
            return (Math.Log(1 + x) - Math.Log(1 - x)) / 2;
        }

        private static double ASinh(double x)
        {
            // This logarithmic form is defined for every real x.
            return Math.Log(x + Math.Sqrt(x * x + 1));
        }
        #endregion private static Methods

        #region Public static Methods
        /// <summary>
        /// Overrides for automatic utm zone calculation if longitude extends
        /// zone bounderies. MGRS needs exact zone in edge cases
        /// </summary>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <returns></returns>
        public static int GetZoneKV(double latitude, double longitude)
        {
            // Zone counts 6° strips eastward from 180° W, e.g. longitude 10.5 gives floor(190.5 /
            // 6) + 1 = 32.
            int zone = (int)Math.Floor((longitude + 180) / 6) + 1; 
            double λ0 = ConvertToRadians((zone - 1) * 6 - 180 + 3);
            String letterDesignator = "CDEFGHJKLMNPQRSTUVWXX"; // X is repeated
            // Band index is floor(lat / 8 + 10), e.g. 56° gives 17 ('V'). 'X' appears twice so
            // that the 12° band up to 84° maps to 'X' at both index 19 and index 20. Latitudes of
            // 88° and above, or below -80°, give an index outside the string.
            char zoneLetter = letterDesignator[(int)Math.Floor(latitude / 8 + 10)];

            // Override for UTM zones 31, 32, 34, 36
            // Norway exeption in MGRS
            if ((zone == 31) && (zoneLetter == 'V') && (longitude >= 3)) { zone++; λ0 += ConvertToRadians(6); }
            // In band 'X' the zone numbers 32, 34 and 36 are not used. Points in them go to the
            // zone on either side, split at 9°, 21° and 33°. No rule produces a zone number that a
            // later rule tests with the same letter, so each point is moved at most once.
            if ((zone == 32) && (zoneLetter == 'X') && (longitude < 9)) { zone--; λ0 -= ConvertToRadians(6); } 
            if ((zone == 32) && (zoneLetter == 'X') && (longitude >= 9)) { zone++; λ0 += ConvertToRadians(6); } 

            // Svalbard exeption in MGRS
            if ((zone == 34) && (zoneLetter == 'X') && (longitude < 21)) { zone--; λ0 -= ConvertToRadians(6); }
            if ((zone == 34) && (zoneLetter == 'X') && (longitude >= 21)) { zone++; λ0 += ConvertToRadians(6); } 
            if ((zone == 36) && (zoneLetter == 'X') && (longitude < 33)) { zone--; λ0 -= ConvertToRadians(6); }
            if ((zone == 36) && (zoneLetter == 'X') && (longitude >= 33)) { zone++; λ0 += ConvertToRadians(6); } 
            
            // Only the zone number is returned, not the band letter.
            return zone;
        }
        #endregion Public static Methods

        #region Public methods

        public class Utm
        {
            #region Constructor
            #region Public Constructor
            /// <summary>
            /// Populates the Utm object
            /// </summary>
            /// <param name="zone">Zone number</param>
            /// <param name="hemisphere">Hemisphere</param>
            /// <param name="easting">Easting (X) in meters</param>
            /// <param name="northing">Northing (Y) in meters</param>
            /// <param name="datum">Datum</param>
            /// <param name="convergence">Convergence in degrees</param>
            /// <param name="scale">Scale</param>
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
            #endregion Public constructor
            #endregion Constructor

            #region Internal function

            /// <summary>
            /// Converts a UTM coordinate to latitude and longitude
            /// </summary>
            /// <returns></returns>
            internal LatLon ToLatLon()
            {
                int zoneNumber = Zone;
                eHemisphere hemisphere = Hemisphere;
                double easting = Easting;
                double northing = Northing;
                // Rejected here so that the message names the grid value. NaN would otherwise
                // leave the Newton loop after one pass, because NaN > 1e-12 is false, and only
                // fail later as a latitude.
                if (double.IsNaN(easting)) { throw new Exception("Easting is not a number!"); }
                if (double.IsNaN(northing)) { throw new Exception("Northing is not a number!"); }

                easting = easting - falseEasting; // Make easting relative to central meridian
                // A southern northing of 9,000,000 becomes -1,000,000 m from the equator. An
                // easting of 400,000 becomes -100,000 m from the central meridian.
                northing = (hemisphere == eHemisphere.south) ? (northing - falseNorthing) : northing; 

                // Ksi carries the normalized easting and Eta the normalized northing. The series
                // below rely on that pairing, e.g. a northing of 1,000,000 gives Eta ≈ 0.1571.
                double Ksi = easting / (k0 * A);
                double Eta = northing / (k0 * A);
                double Ksia = Eta;

                // The β series strips the ellipsoidal terms and leaves the spherical transverse
                // Mercator coordinates.
                for (int j = 1; j <= 6; j++)
                    Ksia -= (β[j] * Math.Sin(2 * j * Eta) * Math.Cosh(2 * j * Ksi));

                double Etaα = Ksi;
                for (int j = 1; j <= 6; j++)
                    Etaα -= (β[j] * Math.Cos(2 * j * Eta) * Math.Sinh(2 * j * Ksi));

                double _S = Math.Sinh(Etaα);
                double _C = Math.Sin(Ksia);
                double _C_ = Math.Cos(Ksia);
                // Tangent of the conformal latitude. The loop below solves the ellipsoidal
                // latitude from it.
                double _T_ = _C / Math.Sqrt((_S) * (_S) + (_C_) * (_C_));

                double Tau_ = _T_;
                double Tau = 0.0d; // Her bruges en do-while løkke frem for en while løkke, hvilket medfører, at der først itereres én gang.

                // Newton iteration on tan φ, starting from the conformal value. There is no
                // iteration cap: it stops only when a correction drops to 1e-12 or below.
                do
                {
                    // Must stay the same expression as σTau in ToUtm, or forward and inverse
                    // conversions will disagree.
                    double SigmaTau = Math.Sinh(e * ATanh(e * Tau_ / Math.Sqrt(1.0d + (Tau_) * (Tau_))));
                    double TauA = (Tau_) * Math.Sqrt(1.0d + (SigmaTau) * (SigmaTau)) - (SigmaTau) * Math.Sqrt(1.0d + (Tau_) * (Tau_));
                    Tau = ((_T_ - TauA) / Math.Sqrt(1.0d + (TauA) * (TauA))) * (1.0d + (1.0d - e * e) * (Tau_) * (Tau_)) / ((1.0d - e * e) * Math.Sqrt(1.0d + (Tau_) * (Tau_)));
                    Tau_ += Tau;
                }
                while (Math.Abs(Tau) > 1e-12);

                double _T = Tau_;
                double φρ = Math.Atan(_T);
                // Longitude relative to the central meridian. λ0 is added below.
                double λρ = Math.Atan2(_S, _C_);

                double dKsiα_Ksia = 1;
                for (int j = 1; j <= 6; j++)
                    dKsiα_Ksia -= 2 * j * (β[j] * Math.Cos(2 * j * Eta) * Math.Cosh(2 * j * Ksi));

                double dKsiα_Ksi = 0;
                for (int j = 1; j <= 6; j++)
                    dKsiα_Ksi += 2 * j * β[j] * Math.Sin(2 * j * Eta) * Math.Sinh(2 * j * Ksi);

                double gamma = Math.Atan(Math.Tan(Ksia) * Math.Tanh(Etaα));
                double gammaA = Math.Atan2(dKsiα_Ksi, dKsiα_Ksia);
                double gammaρ = gamma + gammaA;

                double sinφρ = Math.Sin(φρ);
                double cosφρ = (Math.Sqrt(1.0d - e * e * sinφρ * sinφρ) * Math.Sqrt(1.0d + (_T) * (_T)) * Math.Sqrt((_S) * (_S) + (_C_) * (_C_)));

                double k = (A / a) / Math.Sqrt(dKsiα_Ksia * dKsiα_Ksia + dKsiα_Ksi * dKsiα_Ksi);
                double scale = k0 * cosφρ * k;

                // The central meridian comes from the zone number alone, e.g. zone 32 gives 9°. An
                // overridden zone such as 33 in Svalbard therefore still uses its own meridian,
                // 15°.
                double λ0 = ConvertToRadians((zoneNumber - 1) * 6 - 180 + 3);

                λρ = λρ + λ0;
                // 11 decimals of a degree are about 1 µm on the ground.
                double latitude = Math.Round(ConvertToDegrees(φρ), 11);
                double longitude = Math.Round(ConvertToDegrees(λρ), 11);

                // ConvertToDegrees(gammaρ) can be used for calculating meridian convergence
                double convergence = Math.Round(ConvertToDegrees(gammaρ), 9);
                double sig = Math.Round(scale, 12);

                // Going through the constructor means a result outside -80..84° latitude throws
                // here.
                var CorrArray = new LatLon(latitude, longitude, Datum);
                CorrArray.Convergence = convergence;
                CorrArray.Scale = sig;
                return CorrArray;
            }
            #endregion Internal function

            #region Public methods
            #endregion Public methods

            #region Properties
            #region Zone
            /// <summary>
            /// The zone number
            /// </summary>
            public int Zone { get; set; }
            #endregion Zone
            #region Hemisphere
            /// <summary>
            /// Hemisphere
            /// </summary>
            public eHemisphere Hemisphere { get; set; }
            #endregion Hemisphere
            #region Easting
            /// <summary>
            /// Easting in meters
            /// </summary>
            public double Easting { get; set; }
            #endregion Easting
            #region Northing
            /// <summary>
            /// Northing in meters
            /// </summary>
            public double Northing { get; set; }
            #endregion Northing
            #region Datum
            /// <summary>
            /// Datum
            /// </summary>
            public eDatum Datum { get; set; }
            #endregion Datum
            #region Scale
            /// <summary>
            /// Scale
            /// </summary>
            public double Scale { get; set; }
            #endregion Scale
            #region Convergence
            /// <summary>
            /// Convergence in degrees
            /// </summary>
            public double Convergence { get; set; }
            #endregion Convergence
            #endregion Properties
        }

        /// <summary>
        /// Class for geographic coordinates
        /// </summary>
        internal class LatLon
        {
            #region Constructor
            #region Public Constructor
            /// <summary>
            /// Constructor for the LatLon class.
            /// </summary>
            /// <param name="lat">Latitude</param>
            /// <param name="lon">Longitude</param>
            /// <param name="datum">The Datum</param>

            public LatLon(double lat, double lon, eDatum datum)
            {
                if (Double.IsNaN(lat)) { throw new Exception("Latitude is not a number!"); }
                if (Double.IsNaN(lon)) { throw new Exception("Longitude is not a number!"); }
                // Only the UTM latitude band range is accepted. Longitude is taken as given.
                if (lat < -80.0 || 84.0 < lat) throw new Exception("Latitude out of range!");
                Latitude = lat;
                Longitude = lon;
                Datum = eDatum.WGS84;
            }
            #endregion Public Constructor
            #endregion Constructor

            /// <summary>
            /// Converts latitude, longitude coordinates to a UTM object
            /// </summary>
            /// <returns></returns>
            public Utm ToUtm()
            {
                // This zone selection must stay in step with GetZoneKV, otherwise the zone
                // reported there differs from the one used here.
                int zone = (int)Math.Floor((Longitude + 180) / 6) + 1; // Standard UTM zone number
                // λ0 moves with each override so that the projection is centred on the zone
                // actually chosen. For example, 60° N 5° E moves from zone 31 to 32, and λ0 moves
                // from 3° to 9°.
                double λ0 = ConvertToRadians((zone - 1) * 6 - 180 + 3);
                String letterDesignator = "CDEFGHJKLMNPQRSTUVWXX";    // X is repeated
                char zoneLetter = letterDesignator[(int)Math.Floor(Latitude / 8 + 10)];

                // Override for UTM zones 31, 32, 34, 36
                // Norway exeption in MGRS
                if ((zone == 31) && (zoneLetter == 'V') && (Longitude >= 3)) { zone++; λ0 += ConvertToRadians(6); }
                if ((zone == 32) && (zoneLetter == 'X') && (Longitude < 9)) { zone--; λ0 -= ConvertToRadians(6); }
                if ((zone == 32) && (zoneLetter == 'X') && (Longitude >= 9)) { zone++; λ0 += ConvertToRadians(6); }

                // Svalbard exeption in MGRS
                if ((zone == 34) && (zoneLetter == 'X') && (Longitude < 21)) { zone--; λ0 -= ConvertToRadians(6); }
                if ((zone == 34) && (zoneLetter == 'X') && (Longitude >= 21)) { zone++; λ0 += ConvertToRadians(6); }
                if ((zone == 36) && (zoneLetter == 'X') && (Longitude < 33)) { zone--; λ0 -= ConvertToRadians(6); }
                if ((zone == 36) && (zoneLetter == 'X') && (Longitude >= 33)) { zone++; λ0 += ConvertToRadians(6); }

                double latRad = ConvertToRadians(Latitude);
                // After an override this offset can exceed ±3°, e.g. up to ±6° in Svalbard zone 33
                // (9°..21°).
                double lonRad = ConvertToRadians(Longitude) - λ0;

                double _C = Math.Cos(lonRad);
                double _S = Math.Sin(lonRad);
                double _T = Math.Tan(lonRad);
                double _T_ = Math.Tan(latRad);
                // Conformal latitude, in tangent form.
                double σTau = Math.Sinh(e * ATanh(e * _T_ / Math.Sqrt(1.0d + _T_ * _T_)));
                double _T_A = _T_ * Math.Sqrt(1.0d + σTau * σTau) - σTau * Math.Sqrt(1.0d + _T_ * _T_);
                // Spherical transverse Mercator in the conformal sphere. The α series below then
                // adds the ellipsoidal terms.
                double KsiA = Math.Atan2(_T_A, _C);
                double EtaA = ASinh(_S / Math.Sqrt(_T_A * _T_A + _C * _C));
                double Ksi = KsiA;

                for (int j = 1; j <= 6; j++)
                    Ksi += α[j] * Math.Sin(2 * j * KsiA) * Math.Cosh(2 * j * EtaA);

                double Eta = EtaA;
                for (int j = 1; j <= 6; j++)
                    Eta += α[j] * Math.Cos(2 * j * KsiA) * Math.Sinh(2 * j * EtaA);

                // Easting comes from Eta and northing from Ksi, matching the pairing ToLatLon
                // expects.
                double x = k0 * A * Eta;
                double y = k0 * A * Ksi;

                double dKsi_KsiA = 1;
                for (int j = 1; j <= 6; j++)
                    dKsi_KsiA += 2 * j * α[j] * Math.Cos(2 * j * KsiA) * Math.Cosh(2 * j * EtaA);

                double dKsi_EtaA = 0;
                for (int j = 1; j <= 6; j++)
                    dKsi_EtaA += 2 * j * α[j] * Math.Sin(2 * j * KsiA) * Math.Sinh(2 * j * EtaA);

                double gammaA = Math.Atan(_T_A / Math.Sqrt(1.0d + _T_A * _T_A) * _T);
                double gamma = Math.Atan2(dKsi_EtaA, dKsi_KsiA);

                // Final convergence:
                double gammaρ = gammaA + gamma;

                double SinLatitude = Math.Sin(latRad);
                double CosLatitude = (Math.Sqrt(1.0d - e * e * SinLatitude * SinLatitude) * Math.Sqrt(1.0d + (_T_) * (_T_)) / Math.Sqrt((_T_A) * (_T_A) + (_C) * (_C)));

                // Scale 
                double kRatio = A / a * Math.Sqrt(dKsi_KsiA * dKsi_KsiA + dKsi_EtaA * dKsi_EtaA);
                double k = k0 * CosLatitude * kRatio;

                x = x + falseEasting;
                // False northing is added only for negative y, i.e. south of the equator. For
                // example, -1,000,000 becomes 9,000,000, which ToLatLon reverses when the
                // hemisphere is south.
                y = (y < 0) ? (y + falseNorthing) : y;

                // Six decimals are micrometre resolution.
                x = Math.Round(x, 6);
                y = Math.Round(y, 6);

                double convergence = Math.Round(ConvertToDegrees(gammaρ), 9);
                double scale = Math.Round(k, 12);

                // ToUtm also writes scale and convergence back onto this LatLon.
                Scale = scale;
                Convergence = convergence;
                // Hemisphere follows the latitude sign, so latitude 0 counts as north.
                return new Utm(zone, ((Latitude < 0) ? eHemisphere.south : eHemisphere.north), x, y, Datum, convergence, scale);;
            }

            #region Properties
            #region Latitude
            /// <summary>
            /// The Latitude in degrees
            /// </summary>
            public double Latitude { get; set; }
            #endregion Latitude
            #region Longitude
            /// <summary>
            /// The Longitude in degrees
            /// </summary>
            public double Longitude { get; set; }
            #endregion Longitude
            #region Datum
            /// <summary>
            /// The datum
            /// </summary>
            public eDatum Datum { get; set; }
            #endregion Datum
            #region Convergence
            /// <summary>
            /// The convergence in degrees
            /// </summary>
            public double Convergence { get; set; }
            #endregion Convergence
            #region Scale
            /// <summary>
            /// The scale
            /// </summary>
            public double Scale { get; set; }
            #endregion Scale
            #endregion Properties
        }

        #endregion Public methods

        #region Properties

        /// <summary>
        /// The UTM property
        /// </summary>
        public Utm UTM { get; set; }

        internal LatLon LATLON { get; set; }
        #endregion Properties
    }
}
