/*
 * Datum and hemisphere options for coordinate transformations, as plain ordinals.
 */
namespace Transformations
{
    public enum eDatum
    {
        WGS84,
        None
    }

    public enum eHemisphere
    {
        north,
        south
    }
}
