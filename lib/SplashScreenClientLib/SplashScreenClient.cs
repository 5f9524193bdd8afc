using System.Drawing;
using System.Windows.Forms;

namespace SplashScreenClientLib
{
    /// <summary>
    /// A small "please wait" window: Start shows it at a screen point while the caller works on the
    /// UI thread, Stop closes it. Both say whether the window could be served.
    /// </summary>
    public static class SplashScreenClient
    {
        private static Form m_Fenster;

        public static bool Start(Point Position)
        {
            Stop();
            m_Fenster = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Location = Position,
                Size = new Size(122, 110),
                ShowInTaskbar = false,
                TopMost = true,
                BackColor = Color.White,
            };
            m_Fenster.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = "Bitte warten ...",
                TextAlign = ContentAlignment.MiddleCenter,
                BorderStyle = BorderStyle.FixedSingle,
            });
            m_Fenster.Show();
            m_Fenster.Refresh();
            return m_Fenster.Visible;
        }

        public static bool Stop()
        {
            if (m_Fenster != null)
            {
                m_Fenster.Close();
                m_Fenster.Dispose();
                m_Fenster = null;
            }
            return true;
        }
    }
}
