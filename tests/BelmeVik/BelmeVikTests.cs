/*
 * Runs the built BelmeVik.exe under mono as a separate process, each test in a new temporary
 * folder holding copies of inputs from data/BelmeVik, and checks exit codes and the files left
 * behind. Starten quotes every argument and points SystemDrive at the folder, so the default log
 * is written inside it. Modell reduces a LandXML file to a sorted list of lines, so that two files
 * compare equal whatever their element order or number formatting.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ScientificComputing.Tests
{
    /// <summary>BelmeVik as users run it: the built exe under Mono, in a folder of its own.</summary>
    public class BelmeVikTests
    {
        private static readonly string Daten = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "BelmeVik");

        private static int Starten(string ordner, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BelmeVik.exe");
            // Each argument is wrapped in quotes so that a path with spaces stays one argument.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = ordner,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables["SystemDrive"] = ordner;   // default log folder <ordner>/Temp/Convlog
            using (Process p = Process.Start(psi))
            {
                // stdin stays open as on a console: a run waiting for Enter is ended after a minute
                if (!p.WaitForExit(60000))
                {
                    p.Kill();
                }
                // Waiting again after Kill lets the process finish exiting, since ExitCode can
                // only be read once it has.
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        private static string NeuerOrdner()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "BelmeVik_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            return ordner;
        }

        /// <summary>Points, faces and source lines of a LandXML file, numbers read as numbers.</summary>
        private static string[] Modell(string datei)
        {
            // Every whitespace-separated number is parsed and rewritten in round-trip "R" form
            // with the invariant culture, so "1.50" and "1.5" give the same text while any change
            // of value still shows.
            Func<string, string> zahlen = t => string.Join(" ", t.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture)));
            return XDocument.Load(datei).Descendants()
                .Where(e => new[] { "P", "F", "PntList2D", "PntList3D" }.Contains(e.Name.LocalName))
                .Select(e => e.Parent.Name.LocalName + " " + e.Name.LocalName + " " + (string)e.Attribute("id") + " " + (string)e.Attribute("i") + " " + zahlen(e.Value))
                .OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void LandXmlToDg1AndBackKeepsEveryPointAndFace()
        {
            string ordner = NeuerOrdner();
            Directory.CreateDirectory(Path.Combine(ordner, "dg1"));
            Directory.CreateDirectory(Path.Combine(ordner, "xml"));
            File.Copy(Path.Combine(Daten, "tin.xml"), Path.Combine(ordner, "tin.xml"));

            // The first run writes dg1/tin.dg1 and dg1/tin.koo; the second converts that dg1 back
            // into xml/tin.xml.
            Assert.Equal(0, Starten(ordner, "-i", "tin.xml", "-o", "dg1", "-l", "log"));
            Assert.True(File.Exists(Path.Combine(ordner, "dg1", "tin.koo")));
            Assert.Equal(0, Starten(ordner, "-i", Path.Combine("dg1", "tin.dg1"), "-o", "xml", "-l", "log"));

            string[] vorher = Modell(Path.Combine(ordner, "tin.xml"));
            // Requiring 11 elements keeps the round-trip comparison from passing on two empty
            // lists.
            Assert.Equal(11, vorher.Length);
            Assert.Equal(vorher, Modell(Path.Combine(ordner, "xml", "tin.xml")));
        }

        [Theory]
        [InlineData("fehlt.xml", 1)]            // ErrInputFileDoesNotExist
        [InlineData("notiz.txt", 250)]          // ErrFileContentFormatUnknown, -6 in 8 bits
        [InlineData("notiz.txt", 250, "-o", "notiz.dg1")]
        [InlineData("kurz.txt", 250)]           // shorter than the string the format probe reads
        [InlineData("doppelt.xml", 1201 & 255)] // ERR_SortingPoints_MultiplePointNo
        public void FailuresEndWithTheirExitCode(string eingabe, int exitCode, params string[] optionen)
        {
            string ordner = NeuerOrdner();
            // fehlt.xml is absent from the data folder, so that case runs with a missing input.
            if (File.Exists(Path.Combine(Daten, eingabe)))
                File.Copy(Path.Combine(Daten, eingabe), Path.Combine(ordner, eingabe));

            Assert.Equal(exitCode, Starten(ordner, new[] { eingabe }.Concat(optionen).ToArray()));
            Assert.False(File.Exists(Path.Combine(ordner, Path.ChangeExtension(eingabe, ".dg1"))));
        }

        /// <summary>Failed runs into one log folder, one after another until two save their log copy in the same second.</summary>
        [Fact]
        public void FailedRunsInOneSecondEndWithTheirExitCode()
        {
            string ordner = NeuerOrdner();
            File.Copy(Path.Combine(Daten, "doppelt.xml"), Path.Combine(ordner, "doppelt.xml"));
            // Each run that saves its own log copy adds one log_* file, so the count keeps pace
            // with laeufe. When two runs fall in the same second the count lags behind and the
            // loop ends. At most 20 runs are allowed.
            for (int laeufe = 0; Directory.GetFiles(ordner, "log_*").Length == laeufe; laeufe++)
            {
                Assert.True(laeufe < 20);
                // "-l ." puts the log folder in the test folder itself, where the loop counts the
                // log copies.
                Assert.Equal(1201 & 255, Starten(ordner, "doppelt.xml", "-l", "."));
            }
        }
    }
}
