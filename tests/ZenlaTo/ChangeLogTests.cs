using System;
using System.Diagnostics;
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
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" changelog")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["SystemDrive"] = Root;
            start.EnvironmentVariables["LANG"] = "de_DE.UTF-8";
            using (Process driver = Process.Start(start))
            {
                string shown = driver.StandardOutput.ReadToEnd().Replace("\r\n", "\n");
                Assert.True(driver.WaitForExit(60000));
                Assert.StartsWith(AssemblyName.GetAssemblyName(exe).Version + "\n", shown);
                Assert.Contains(File.ReadAllText(Path.Combine(Path.GetDirectoryName(exe), "Changelog.txt")).Trim(), shown);
                Assert.EndsWith("shown: FRM_LizenzAnzeigen\n", shown);
            }
        }
    }
}
