using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ScientificComputing.Tests.MitaVel
{
    public partial class LizenzTests
    {
        [Fact]
        public void TheChangeLogShowsVersionAndHistoryAndItsLicenceButtonOpensTheLicenceView()
        {
            using (var log = new ZenlaTo.FRM_ChangeLog("de-DE", true))
            {
                log.Show();
                Application.DoEvents();
                Assert.Equal(Assembly.LoadFrom(Environment.GetCommandLineArgs()[0]).GetName().Version.ToString(),
                    log.Controls.Find("LBL_Version", true)[0].Text);
                Assert.Contains("Version 1.0.0.0", log.Controls.Find("RTB_ChangeLog", true)[0].Text);

                Answer(new Dictionary<string, Action<Form>>());
                Press(log, "BTN_Lizenz");
                Assert.Contains("FRM_LizenzAnzeigen", m_Shown);
            }
        }
    }
}
