/*
 * Drives FRM_DB_Login on an STA thread by setting its controls and clicking its buttons. Meanwhile
 * ModalAnswers, a timer polling Application.OpenForms, answers each message box or file dialog the
 * clicks open. Answers are used in the order the windows appear, and each window's title is
 * recorded, so a test can check which windows came up. One test picks a provider, tests the
 * connection, saves the settings to a file, clears fields, reloads them and accepts; the other
 * checks that a wrong password leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using aldenor.DataBase;
using aldenor.GEO.Properties;
using Xunit;

namespace ScientificComputing.Tests.aldenorDataBase
{
    /// <summary>
    /// FRM_DB_Login driven through its controls under Xvfb. The modal windows it opens (message
    /// boxes, Mono's own file dialog) are answered through their controls: the file name box gets
    /// the path and the Save/Open button is clicked. The folder tree, file list and file type
    /// choice of the file dialog are not driven.
    /// </summary>
    [Collection("aldenorDataBase")]
    public class LoginDialogTests
    {
        /// <summary>Answers each modal window that opens above the dialog with the next answer, and keeps its title.</summary>
        sealed class ModalAnswers
        {
            /// <summary>
            /// Answers in the order the windows are expected to appear.
            /// </summary>
            readonly Queue<Action<Form>> m_answers;
            /// <summary>
            /// Holds the forms already handled, starting with the owner dialog, so a window that
            /// stays visible over several ticks is answered only once.
            /// </summary>
            readonly HashSet<Form> m_done = new HashSet<Form>();
            public readonly List<string> Titles = new List<string>();

            public ModalAnswers(Form clOwner, params Action<Form>[] answers)
            {
                m_answers = new Queue<Action<Form>>(answers);
                m_done.Add(clOwner);
                // The timer ticks through whichever modal window's message loop is running. That
                // is how answers arrive while a PerformClick in the test is still blocked in
                // ShowDialog.
                var clTimer = new System.Windows.Forms.Timer { Interval = 100 };
                clTimer.Tick += (s, e) =>
                {
                    // ToArray takes a snapshot, because an answer can close or open forms while
                    // the loop runs.
                    foreach (Form clForm in Application.OpenForms.Cast<Form>().ToArray())
                        if (clForm.Visible && m_done.Add(clForm))
                        {
                            Titles.Add(clForm.Text);
                            if (m_answers.Count > 0) m_answers.Dequeue()(clForm);
                            else clForm.Close();    // one more window than expected: the test fails, not hangs
                        }
                };
                clTimer.Start();
            }
        }

        static Button ButtonOf(Control clParent, string strText) =>
            clParent.Controls.OfType<Button>().First(b => b.Text == strText);

        static Action<Form> Ok => f => ButtonOf(f, "OK").PerformClick();

        static Action<Form> FileName(string strPath, string strButton) => f =>
        {
            // The file name box is taken to be the dialog's first editable ComboBox, the one with
            // DropDown style.
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
            ButtonOf(f, strButton).PerformClick();
        };

        /// <summary>
        /// Single fails the test when the name is found zero times or more than once.
        /// </summary>
        static T Find<T>(Form clForm, string strName) where T : Control => (T)clForm.Controls.Find(strName, true).Single();

        static void OnUiThread(Action action)
        {
            Exception clError = null;
            var clThread = new Thread(() => { try { action(); } catch (Exception e) { clError = e; } });
            clThread.SetApartmentState(ApartmentState.STA);
            clThread.Start();
            clThread.Join();
            // An exception thrown on the UI thread is thrown again here, so xunit reports it.
            if (clError != null) throw new Exception("UI thread", clError);
        }

        static void FillIn(FRM_DB_Login clDlg, aldenorDbProvider eProvider, string strPassword)
        {
            // The provider is chosen by the combo item whose text is the enum name.
            Find<ComboBox>(clDlg, "CB_DbTyp").SelectedItem = eProvider.ToString();
            Find<TextBox>(clDlg, "EDT_DB_DSN").Text = DbServers.Database;
            Find<CheckBox>(clDlg, "ChkB_UserPw").Checked = true;
            Find<TextBox>(clDlg, "EDT_User").Text = DbServers.User;
            Find<TextBox>(clDlg, "EDT_Password").Text = strPassword;
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void PickTestSaveAndReloadTheSettings(aldenorDbProvider eProvider)
        {
            string strFile = Path.Combine(Path.GetTempPath(), "aldenor_" + eProvider + "_" + Guid.NewGuid().ToString("N") + ".xdb");
            OnUiThread(() =>
            {
                var clDlg = new FRM_DB_Login(null);
                clDlg.Show();
                FillIn(clDlg, eProvider, DbServers.Password);
                // Choosing the provider is expected to fill the connection string box with
                // Default_PCS.
                Assert.Equal(CL_aldenorDB.Default_PCS(eProvider), Find<TextBox>(clDlg, "EDT_DB_PCS").Text);

                // Three windows, three answers: OK for the connection test message, then the file
                // name into Save, then into Open for the reload.
                var clAnswers = new ModalAnswers(clDlg, Ok, FileName(strFile, "Save"), FileName(strFile, "Open"));
                Find<Button>(clDlg, "But_DbTest").PerformClick();
                Find<Button>(clDlg, "BUT_Save").PerformClick();
                Assert.True(File.Exists(strFile));

                // Cleared, so the reload can be seen to restore them.
                Find<TextBox>(clDlg, "EDT_DB_DSN").Text = "";
                Find<TextBox>(clDlg, "EDT_Password").Text = "";
                Find<Button>(clDlg, "BUT_Reload").PerformClick();
                // Titles in order: the message box, the save dialog, the load dialog.
                Assert.Equal(new[] { "aldenorVisual - Meldung", Resources.FileDlg_Save_XDB, Resources.FileDlg_Load_XDB }, clAnswers.Titles);
                Assert.Equal(DbServers.Database, Find<TextBox>(clDlg, "EDT_DB_DSN").Text);
                Assert.Equal(DbServers.Password, Find<TextBox>(clDlg, "EDT_Password").Text);
                Assert.Equal(eProvider.ToString(), Find<ComboBox>(clDlg, "CB_DbTyp").Text);

                Find<Button>(clDlg, "BUT_Ok").PerformClick();
                // A working connection closes the dialog with OK, and DefinedDB holds that
                // connection.
                Assert.Equal(DialogResult.OK, clDlg.DialogResult);
                Assert.Equal(eProvider, clDlg.DefinedDB.Provider);
                Assert.True(clDlg.DefinedDB.VerbindungOk);
                clDlg.Dispose();
            });
            File.Delete(strFile);
        }

        [Fact]
        public void WrongPasswordKeepsTheDialogOpen()
        {
            OnUiThread(() =>
            {
                var clDlg = new FRM_DB_Login(null);
                clDlg.Show();
                FillIn(clDlg, aldenorDbProvider.MySQL, "falsch");
                // Two windows are expected, one with an empty title and then the error message;
                // both get OK.
                var clAnswers = new ModalAnswers(clDlg, Ok, Ok);
                Find<Button>(clDlg, "BUT_Ok").PerformClick();
                Assert.Equal(new[] { "", "aldenorVisual - Fehlermeldung" }, clAnswers.Titles);
                // DialogResult stays None and the dialog stays visible, so the failed login did
                // not close it.
                Assert.Equal(DialogResult.None, clDlg.DialogResult);
                Assert.True(clDlg.Visible);
                clDlg.Dispose();
            });
        }
    }
}
