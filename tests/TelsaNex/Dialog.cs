using System;
using System.Windows.Forms;
using Xunit;

namespace ScientificComputing.Tests.TelsaNexTests
{
    /// <summary>
    /// The form tests of TelsaNex, LanraVex and ZendaVex run one after another.
    /// </summary>
    [CollectionDefinition("Forms")]
    public class FormsCollection
    {
    }

    static class Dialog
    {
        /// <summary>
        /// Shows f modally and runs aktion once it is shown. A dialog that aktion leaves open is
        /// ended with Abort, a result no box gives; an exception in aktion is thrown again here.
        /// </summary>
        public static DialogResult Zeigen(Form f, Action aktion)
        {
            Exception fehler = null;
            f.Shown += (s, e) => f.BeginInvoke(new Action(() =>
            {
                try { aktion(); }
                catch (Exception ex) { fehler = ex; }
                if (f.Visible && f.DialogResult == DialogResult.None)
                    f.DialogResult = DialogResult.Abort;
            }));
            DialogResult ergebnis = f.ShowDialog();
            if (fehler != null)
                throw new Exception("in the dialog", fehler);
            return ergebnis;
        }

        public static T Finden<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }
    }
}
