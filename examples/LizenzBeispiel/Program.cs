using System;
using System.IO;
using MitaVel;
using ZenlaTo;

namespace LizenzBeispiel
{
    /// <summary>
    /// LizenzBeispiel [PRODUCT]: checks the licence of a product (GEO if none is named) on this machine,
    /// prints the result and shows the licence view; then the change log with its licence button.
    /// The licence files stand at a root no setting moves: /obmeno-pilot-data/Lizenz.lic and
    /// /Users/Public/prstm32.acm (C:\ on Windows); their folders are made as an installation makes them.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            LizenzProdukte produkt = args.Length > 0 ? (LizenzProdukte)Enum.Parse(typeof(LizenzProdukte), args[0]) : LizenzProdukte.GEO;
            Directory.CreateDirectory(Path.GetDirectoryName(Konstante.LizenzDatei));
            Directory.CreateDirectory(Path.GetDirectoryName(Konstante.SicherheitsDatei));

            Console.WriteLine("LizenzPruefen(" + produkt + "): " + Lizenz.LizenzPruefen(produkt, "1.0"));
            Lizenz.LizenzInfo(produkt, "1.0", "de-DE");

            using (var changeLog = new FRM_ChangeLog("de-DE", true))
                changeLog.ShowDialog();
        }
    }
}
