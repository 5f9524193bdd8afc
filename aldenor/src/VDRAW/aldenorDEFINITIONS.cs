/*
 * Integer-backed enumerations for text placement and a fixed colour set.
 */
namespace aldenor.VDRAW
{
    /// <summary>
    /// Values start at 1, so a default-initialized field holds 0, which matches no named member.
    /// </summary>
    public enum aldenorVDraw_MTEXT_POS
    {
        LINKS = 1,
        RECHTS = 2,
        ZENTRIERT = 3,
        ULINKS = 4,
        URECHTS = 5,
        UZENTRIERT = 6,
        OLINKS = 7,
        ORECHTS = 8,
        OZENTRIERT = 9,
        MITTIG = 10
    }

    /// <summary>
    /// Numbering starts at 0, so a default-initialized field is Red.
    /// </summary>
    public enum aldenorVDColor
    {
        Red = 0,
        Yellow = 1,
        Green = 2,
        Cyan = 3,
        Blue = 4,
        Mangenta = 5,
        BlackWhite = 6,
        DarkGrey = 7,
        LightGrey = 8,
    }
}
