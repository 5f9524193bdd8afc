using System;
using System.IO;

namespace MitaVel
{
    public static class Konstante
    {
        public const string AlphaKonverter = "QWERTZUPASDFGHJKYXCVBNmnbvcxykjhgfdsapiuztrewq";
        public const string Demozeitraum = "24";
        public const string Mietzeitraum = "365";
        /// <summary>The root of the licence files, moved by no setting: "C:\" on Windows, "/" elsewhere.</summary>
        public static readonly string Laufwerk = Path.DirectorySeparatorChar == '\\' ? "C:\\" : "/";
        public static readonly string LizenzDatei = Path.Combine(Laufwerk, "obmeno-pilot-data", "Lizenz.lic");
        public static readonly string SicherheitsDatei = Path.Combine(Laufwerk, "Users", "Public", "prstm32.acm");
    }
}
