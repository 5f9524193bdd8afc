/*
 * Result of a licence check returned by the Lizenz entry points.
 */
namespace MitaVel
{
    public enum LizenzStatus
    {
        Gueltig = 0,
        Ungueltig = 1,
        Demo = 2,
        Abgelaufen = 3,
    }
}
