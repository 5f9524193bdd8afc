/*
 * Shows the message and dropdown dialogs through Dialog.Zeigen with an action that presses a
 * button, sends Escape or clicks the logo. It checks the DialogResult that each route returns,
 * across the layouts tested and both constructor forms (Point and Size, or plain numbers).
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LanraVex;
using ScientificComputing.Tests.TelsaNexTests;
using Xunit;

namespace ScientificComputing.Tests.LanraVexTests
{
    [Collection("Forms")]
    public class ObmenoMessageBoxTests
    {
        /// <summary>
        /// Builds a question box in the given layout, presses the button named knopf once the
        /// dialog runs, and returns the result that Zeigen reports.
        /// </summary>
        private static DialogResult Druecken(ButLayout layout, string knopf)
        {
            using (ObmenoMessageBox box = new ObmenoMessageBox(MsgTitle.Frage, layout, "Überschreiben?", new Point(0, 0), new Size(0, 0), "de-DE"))
                return Dialog.Zeigen(box, () => Dialog.Finden<Button>(box, knopf).PerformClick());
        }

        [Fact]
        public void EachLayoutGivesTheResultOfTheButtonPressed()
        {
            // In each case shown, the right button confirms and the left one declines: OK_CANCEL
            // left gives Cancel, YesNo left gives No, rightalytonein right gives Yes.
            Assert.Equal(DialogResult.OK, Druecken(ButLayout.ONLYOK, "BTN_Rechts"));
            Assert.Equal(DialogResult.OK, Druecken(ButLayout.OK_Cancel, "BTN_Rechts"));
            Assert.Equal(DialogResult.Cancel, Druecken(ButLayout.OK_CANCEL, "BTN_Links"));
            Assert.Equal(DialogResult.No, Druecken(ButLayout.YesNo, "BTN_Links"));
            Assert.Equal(DialogResult.Yes, Druecken(ButLayout.rightalytonein, "BTN_Rechts"));
            Assert.Equal(DialogResult.OK, Druecken(ButLayout.BinaryExport, "BTN_Rechts"));
            Assert.Equal(DialogResult.Cancel, Druecken(ButLayout.Binary, "BTN_Links"));
        }

        [Fact]
        public void EscapeAndTheClosePictureCancel()
        {
            using (ObmenoMessageBox box = new ObmenoMessageBox(MsgTitle.Warnung, ButLayout.OK, "Text", 0, 0, "de-DE"))
            {
                // OnKeyDown is protected, so Escape is delivered by invoking Control's non-public
                // method through reflection instead of a real key press.
                Assert.Equal(DialogResult.Cancel, Dialog.Zeigen(box, () =>
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(box, new object[] { new KeyEventArgs(Keys.Escape) })));
            }
            using (ObmenoMessageBox box = new ObmenoMessageBox(MsgTitle.Warnung, ButLayout.OK, "Text", 0, 0, "de-DE"))
            {
                // The logo picture is found by name among all nested controls, and its protected
                // OnClick is invoked the same way.
                Assert.Equal(DialogResult.Cancel, Dialog.Zeigen(box, () =>
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(box.Controls.Find("PIC_OBMENO_Logo", true)[0], new object[] { System.EventArgs.Empty })));
            }
        }

        [Fact]
        public void DropdownBoxGivesOkAndCancel()
        {
            var werte = new System.Collections.Generic.List<string> { "de-DE", "en-GB" };
            // Both constructor overloads are used: the right button gives OK and the left gives
            // Cancel.
            using (OBMENODropdownBox box = new OBMENODropdownBox(werte, "en-GB", "Sprache", "Bitte wählen", 0, 0))
                Assert.Equal(DialogResult.OK, Dialog.Zeigen(box, () => Dialog.Finden<Button>(box, "BTN_Rechts").PerformClick()));
            using (OBMENODropdownBox box = new OBMENODropdownBox(werte, "en-GB", "Sprache", "Bitte wählen", new Point(0, 0), new Size(0, 0)))
                Assert.Equal(DialogResult.Cancel, Dialog.Zeigen(box, () => Dialog.Finden<Button>(box, "BTN_Links").PerformClick()));
        }
    }
}
