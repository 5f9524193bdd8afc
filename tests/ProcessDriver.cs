using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ScientificComputing.Tests
{
    /// <summary>
    /// The test assembly run as a program of its own (mono ScientificComputing.Tests.exe JOB): for code
    /// that reads the running program's path, its folder and its entry assembly.
    /// </summary>
    public static class ProcessDriver
    {
        public static int Main(string[] args)
        {
            switch (args[0])
            {
                case "changelog":
                    using (var log = new ZenlaTo.FRM_ChangeLog("de-DE", true))
                    {
                        log.Show();
                        Application.DoEvents();
                        Console.WriteLine(log.Controls.Find("LBL_Version", true)[0].Text);
                        Console.WriteLine(log.Controls.Find("RTB_ChangeLog", true)[0].Text);
                        Application.Idle += CloseModal;
                        ((Button)log.Controls.Find("BTN_Lizenz", true)[0]).PerformClick();
                    }
                    return 0;
                case "licence":
                    Console.WriteLine(global::MitaVel.Lizenz.WelcheLizenz(global::MitaVel.LizenzProdukte.GEO, "1.0"));
                    return 0;
                case "garrerex-hilfe":
                    Console.Write(GarreRexTests.KorrekturProtokollHilfeTests.HilfeVersionSprache());
                    return 0;
                case "garrerex-dll":
                    // GarreRex as the program (its own entry assembly), in a domain of its own.
                    AppDomain programm = AppDomain.CreateDomain("OBMENO-Lokalisierung", null, AppDomain.CurrentDomain.SetupInformation);
                    programm.DoCallBack(DllListeLesen);
                    programm.ExecuteAssembly(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OBMENO-Lokalisierung.exe"));
                    Console.Write(programm.GetData("dll"));
                    return 0;
                case "garrerex-protokoll":
                    Console.Write(GarreRexTests.KorrekturProtokollHilfeTests.UeberdeckungUndProtokoll());
                    return 0;
            }
            return 2;
        }

        /// <summary>
        /// Runs the test assembly as a program for the job, on the given SystemDrive and German
        /// culture; what it wrote, once it ended with 0 within ms.
        /// </summary>
        internal static string Run(string job, string systemDrive, int ms)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScientificComputing.Tests.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + job) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["SystemDrive"] = systemDrive;
            start.EnvironmentVariables["LANG"] = "de_DE.UTF-8";
            using (Process p = Process.Start(start))
            {
                string ausgabe = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(ms));
                Assert.True(p.ExitCode == 0, ausgabe);
                return ausgabe.Replace("\r\n", "\n");
            }
        }

        /// <summary>Once the program's main window is up: its change log's DLL list, then the window closed.</summary>
        private static void DllListeLesen()
        {
            Application.Idle += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible) { form.DialogResult = DialogResult.OK; return; }
                }
                Form haupt = Application.OpenForms.Count == 1 ? Application.OpenForms[0] : null;
                if (haupt == null || !haupt.Visible || AppDomain.CurrentDomain.GetData("dll") != null) return;
                using (var log = new ZenlaTo.FRM_ChangeLog("de-DE", false))
                {
                    log.Show();
                    ((Button)log.Controls.Find("BTN_DLL", true)[0]).PerformClick();
                    AppDomain.CurrentDomain.SetData("dll", log.Controls.Find("LBL_erstellt", true)[0].Text + "\n" + log.Controls.Find("RTB_DLL", true)[0].Text);
                }
                haupt.BeginInvoke((Action)haupt.Close);
            };
        }

        /// <summary>Names and closes each modal window as it opens.</summary>
        private static void CloseModal(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal && form.Visible)
                {
                    Console.WriteLine("shown: " + form.GetType().Name);
                    form.Close();
                    return;
                }
            }
        }
    }
}
