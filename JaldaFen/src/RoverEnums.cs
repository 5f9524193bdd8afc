/*
 * Rover configuration choices. Baud rate and output rate members hold their numeric value, radio
 * protocol members equal the codes that SP80_FW1_5 sends and parses, and rover and satellite types
 * are plain ordinals starting at zero.
 */
namespace JaldaFen
{
    public enum eRadioBaudRate
    {
        _4800 = 4800,
        _9600 = 9600,
        _16000 = 16000,
        _19200 = 19200
    }

    public enum eRadioProtocol
    {
        transparent = 0,
        TrimTalk_450S = 1,
        not_used = 2,
        SATEL = 3,
        TrimMarkII_IIe = 4,
        TT450S_HW = 5,
        TRIMMARK3 = 6,
        Transparent_FST = 7,
        U_Link = 8,
        None = 99
    }

    public enum eRoverOutputRate
    {
        Hz_01 = 1,
        Hz_02 = 2,
        Hz_05 = 5,
        Hz_10 = 10
    }

    public enum eRoverType
    {
        None,
        Unkown,
        SP_80,
        SP_60,
        PM_800,
        PM_700,
        APS_3L,
        APS_3G,
        OBMENO_ReceiverBox,
        Unbekannt
    }

    public enum eSatelliteTyp
    {
        None,
        GPS,
        GLONASS,
        SBAS,
        GALILEO
    }
}
