using System;
using System.IO;

namespace MitaVel
{
    public static class Konstante
    {
        public const string AlphaKonverter = "QWERTZUPASDFGHJKYXCVBNmnbvcxykjhgfdsapiuztrewq";
        public const string Demozeitraum = "24";
        public const string Mietzeitraum = "365";
        /// <summary>The system drive ("C:\" on Windows); runs elsewhere set SystemDrive to a folder of their own.</summary>
        public static readonly string Laufwerk = Environment.GetEnvironmentVariable("SystemDrive") + Path.DirectorySeparatorChar;
        public static readonly string LizenzDatei = Path.Combine(Laufwerk, "obmeno-pilot-data", "Lizenz.lic");
        public static readonly string SicherheitsDatei = Path.Combine(Laufwerk, "Users", "Public", "prstm32.acm");
    }
}
