namespace MitaVel
{
    public static class Konstante
    {
        public const string AlphaKonverter = "QWERTZUPASDFGHJKYXCVBNmnbvcxykjhgfdsapiuztrewq";
        public const string Demozeitraum = "24";
        public const string Mietzeitraum = "365";
        public const string LizenzDatei = "C:\\obmeno-pilot-data\\Lizenz.lic";
        public const string SicherheitsDatei = "C:\\Users\\Public\\prstm32.acm";
    }
}
