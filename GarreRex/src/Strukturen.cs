using MathNet.Numerics.LinearAlgebra;

namespace GarreRex
{
    /// <summary>
    /// How the rover is connected: network (TCP) or Bluetooth (a serial port).
    /// </summary>
    public enum eVerbindungsart { bluetooth, tcp }

    /// <summary>
    /// What a StorageDir is made for: a construction site folder or only the locality.
    /// </summary>
    public enum eStorageWhat { ConstructionSite, Locality }

    /// <summary>
    /// State of the rover link.
    /// </summary>
    public enum eConnectionState { disconnected, connected }

    /// <summary>
    /// One point as it goes into the measured-data file and the protocol.
    /// </summary>
    public struct sPointAttributes
    {
        public string Id;
        public double RechtswertGelesen;
        public double HochwertGelesen;
        public double HoeheGelesen;
        public bool Gemessen;
        public double Latitude;
        public double Longitude;
        public double Altitude;
        public bool UseLage;
        public bool UseHoehe;
        public int InternalLfdNr;
        public double RodHeight;
        public double APC;
        public int MeasureTime;
    }

    /// <summary>
    /// Residuals of one point after the localization (position, height and the X/Y parts).
    /// </summary>
    public struct sMeasuredPoint
    {
        public string Id;
        public double DeviationPosition;
        public double DeviationHeight;
        public double DeviationX;
        public double DeviationY;
        public bool UsePosition;
        public bool UseHeight;
    }

    /// <summary>
    /// Standard deviations, rotation and projection scale of a localization, for the protocol.
    /// </summary>
    public struct sStddevs
    {
        public double StdDevPos;
        public double StdDevHeight;
        public double Rotation;
        public double ProjectionScale;
    }

    /// <summary>
    /// Result of the geoid plane fit: slopes e1/e2, the shift, its standard deviation and the
    /// residual of each height point.
    /// </summary>
    public struct sGeoidPlaneParams
    {
        public double e1;
        public double e2;
        public double s0_d;
        public double vtranslation;
        public Vector<double> v;
    }

    /// <summary>
    /// The geoid plane as stored in the .loc table: centroid and slopes.
    /// </summary>
    public struct sGeoidPlane
    {
        public double COG_X;
        public double COG_Y;
        public double E1;
        public double E2;
    }
}
