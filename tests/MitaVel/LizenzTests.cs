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
    /// The licence check as it stands, on this machine's licence files (fixed root, shared by all tests).
    /// Licence data is made only by the program's own calls; nothing that passes the check is written.
    /// </summary>
    [Collection("Licence")]
    public partial class LizenzTests : IDisposable
    {
        private readonly List<string> m_Shown = new List<string>();
        private readonly HashSet<Form> m_Seen = new HashSet<Form>();
        private readonly EigeneLizenzdateien m_Dateien = new EigeneLizenzdateien();

        public LizenzTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        public void Dispose()
        {
            Application.Idle -= OnIdle;
            m_Dateien.Dispose();
        }

        /// <summary>
        /// The licence files that a test found missing: the program makes them during the test, and
        /// they are removed at its end. Files that were there before are never touched.
        /// </summary>
        internal sealed class EigeneLizenzdateien : IDisposable
        {
            private readonly string[] m_Eigene = new[] { Konstante.LizenzDatei, Konstante.SicherheitsDatei }.Where(d => !File.Exists(d)).ToArray();

            /// <summary>Neither file was there: the machine had no licence.</summary>
            public bool Alle { get { return m_Eigene.Length == 2; } }

            public void Dispose()
            {
                foreach (string datei in m_Eigene)
                    File.Delete(datei);
            }
        }

        /// <summary>Answers each dialog the check opens: the first that the script names, the rest closed.</summary>
        private Dictionary<string, Action<Form>> m_Script = new Dictionary<string, Action<Form>>();

        /// <summary>Only on a machine without licence files (the test's own are removed at its end).</summary>
        private void Answer(Dictionary<string, Action<Form>> script)
        {
            Assert.True(m_Dateien.Alle, "licence files on this machine (" + Konstante.LizenzDatei + ", " + Konstante.SicherheitsDatei + "): this test needs a machine without them");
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

        /// <summary>The test assembly run as a program (ProcessDriver), with SystemDrive at a folder of its own that holds nothing.</summary>
        private static string Driver(string job)
        {
            return ProcessDriver.Run(job, Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N")), 60000);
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
        public void TheDemoUnlocksTheProductItWasChosenFor()
        {
            Answer(new Dictionary<string, Action<Form>> { { "FRM_FreigabeEingeben", f => Press(f, "BTN_Test") } });
            Assert.Equal(LizenzStatus.Gueltig, Lizenz.LizenzPruefen(LizenzProdukte.GEO, "1.0"));
            Assert.Equal(LizenzStatus.Demo, Lizenz.WelcheLizenz(LizenzProdukte.GEO, "1.0"));
            Assert.Equal(LizenzStatus.Ungueltig, Lizenz.WelcheLizenz(LizenzProdukte.CAD, "1.0"));
            // No setting moves the licence files: a program started on another SystemDrive finds this demo, not a fresh one.
            Assert.Equal("Demo\n", Driver("licence"));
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
