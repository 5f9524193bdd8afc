using System;
using System.Windows.Forms;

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
                case "garrerex-hilfe":
                    Console.Write(GarreRexTests.KorrekturProtokollHilfeTests.HilfeVersionSprache());
                    return 0;
                case "garrerex-protokoll":
                    Console.Write(GarreRexTests.KorrekturProtokollHilfeTests.UeberdeckungUndProtokoll());
                    return 0;
            }
            return 2;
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
