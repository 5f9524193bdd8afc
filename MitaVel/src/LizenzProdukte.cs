/*
 * Values 0 to 7 index licence-file entries. None (99) and OBMENO_GbS_Flex (100) lie beyond them.
 */
namespace MitaVel
{
    public enum LizenzProdukte
    {
        NAVI = 0,
        GEO = 1,
        CAD = 2,
        Baugrube = 3,
        VA = 4,
        Volumen = 5,
        Schuettlage = 6,
        Transdienst = 7,
        None = 99,
        OBMENO_GbS_Flex,
    }
}
