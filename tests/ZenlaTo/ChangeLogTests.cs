/*
 * Runs the change-log view through LizenzTests' Driver and checks its output. It must start with
 * the test assembly's version, contain Changelog.txt from beside that assembly, and end with the
 * licence view being shown.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ScientificComputing.Tests.MitaVel
{
    public partial class LizenzTests
    {
        [Fact]
        public void TheChangeLogShowsVersionAndHistoryAndItsLicenceButtonOpensTheLicenceView()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScientificComputing.Tests.exe");
            string shown = Driver("changelog");
            Assert.StartsWith(AssemblyName.GetAssemblyName(exe).Version + "\n", shown);
            Assert.Contains(File.ReadAllText(Path.Combine(Path.GetDirectoryName(exe), "Changelog.txt")).Trim(), shown);
            Assert.EndsWith("shown: FRM_LizenzAnzeigen\n", shown);
        }
    }
}
