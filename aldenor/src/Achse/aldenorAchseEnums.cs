/*
 * Plain integer-backed enumerations of axis settings, with no behaviour of their own.
 */
namespace aldenor.Achse
{
    public enum eAchsVersion
    {
        VERSION_0 = 0,
        VERSION_1 = 1
    }

    public enum eAchsTyp
    {
        Unknown = 0,
        Date = 1,
        Value = 2
    }

    public enum eAchsRichtung 
    {
        Unknown = 0,
        Vertikal = 1,
        Horizontal = 2
    }

    /// <summary>
    /// Unlike eAchsRichtung, this has no zero member, so a default-initialized field holds 0, which
    /// matches no named value.
    /// </summary>
    public enum eAchsAusrichtung
    {
        Vertikal = 1,
        Horizontal = 2
    }

    public enum eTicksEvery
    {
        Day = 0,
        Month = 1,
        Year = 2
    }
}
