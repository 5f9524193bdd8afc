using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MitaVel;
using Xunit;

namespace ScientificComputing.Tests.MitaVel
{
    /// <summary>
    /// The licence check as it stands, on a machine of its own (SystemDrive points at a temp folder).
    /// Licence data is made only by the program's own calls; nothing that passes the check is written.
    /// </summary>
    [Collection("Licence")]
    public partial class LizenzTests : IDisposable
    {
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "licence-tests");
        private readonly List<string> m_Shown = new List<string>();
        private readonly HashSet<Form> m_Seen = new HashSet<Form>();

        static LizenzTests()
        {
            Environment.SetEnvironmentVariable("SystemDrive", Root);
        }

        public LizenzTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
            Directory.CreateDirectory(Path.Combine(Root, "obmeno-pilot-data"));
            Directory.CreateDirectory(Path.Combine(Root, "Users", "Public"));
        }

        public void Dispose()
        {
            Application.Idle -= OnIdle;
        }

        /// <summary>Answers each dialog the check opens: the first that the script names, the rest closed.</summary>
        private Dictionary<string, Action<Form>> m_Script = new Dictionary<string, Action<Form>>();

        private void Answer(Dictionary<string, Action<Form>> script)
        {
            m_Script = script;
            Application.Idle += OnIdle;
        }

        private void OnIdle(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (form == null || !m_Seen.Add(form))
                return;
            m_Shown.Add(form.GetType().Name);
            if (m_Script.TryGetValue(form.GetType().Name, out Action<Form> act))
            {
                m_Script.Remove(form.GetType().Name);
                act(form);
            }
            else
            {
                form.Close();
            }
        }

        private static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void WithoutLicenceFileTheCheckOpensCodeEntryAndRefuses()
        {
            Answer(new Dictionary<string, Action<Form>>());
            Assert.Equal(LizenzStatus.Ungueltig, Lizenz.LizenzPruefen(LizenzProdukte.GEO, "1.0"));
            Assert.Contains("FRM_FreigabeEingeben", m_Shown);
            Assert.True(File.Exists(Konstante.LizenzDatei));
        }

        [Fact]
        public void AnInvalidUnlockCodeIsRefusedAndNothingIsWritten()
        {
            Answer(new Dictionary<string, Action<Form>>
            {
                { "FRM_FreigabeEingeben", f => { f.Controls.Find("TXT_Code", true)[0].Text = "XYZ"; Press(f, "BTN_OK"); } },
            });
            Assert.Equal(LizenzStatus.Ungueltig, Lizenz.LizenzPruefen(LizenzProdukte.GEO, "1.0"));
            Assert.Equal(new[] { "FRM_FreigabeEingeben", "ObmenoMessageBox" }, m_Shown);
            Assert.All(Util.LizenzLesen(), l => Assert.Equal("", l));
        }

        [Fact]
        public void TheDemoRunsForTwentyFourDaysThenHasExpired()
        {
            Answer(new Dictionary<string, Action<Form>> { { "FRM_FreigabeEingeben", f => Press(f, "BTN_Test") } });
            Assert.Equal(LizenzStatus.Gueltig, Lizenz.LizenzPruefen(LizenzProdukte.GEO, "1.0"));
            Assert.Equal(LizenzStatus.Demo, Lizenz.WelcheLizenz(LizenzProdukte.GEO, "1.0"));
            Assert.Equal(LizenzStatus.Ungueltig, Lizenz.WelcheLizenz(LizenzProdukte.CAD, "1.0"));

            Util.LizenzSchreiben(LizenzProdukte.GEO, "Demo" + DateTime.Now.AddDays(-24).ToString("dd.MM.yyyy HH:mm:ss") + "1");
            Assert.Equal(LizenzStatus.Abgelaufen, Lizenz.WelcheLizenz(LizenzProdukte.GEO, "1.0"));
        }

        [Fact]
        public void ADeletedLicenceFileBesideItsSecurityFileOpensTheFileWindow()
        {
            Answer(new Dictionary<string, Action<Form>>());
            Util.LizenzLesen();
            File.Delete(Konstante.LizenzDatei);
            Assert.Equal(LizenzStatus.Ungueltig, Lizenz.WelcheLizenz(LizenzProdukte.GEO, "1.0"));
            Assert.Equal(new[] { "FRM_Datei" }, m_Shown);
            Assert.False(File.Exists(Konstante.LizenzDatei));
        }
    }
}
