/*
 * Shows FRM_Export through Dialog.Zeigen, clicks one button, and checks the dialog result and
 * ExportFormat. A format button gives OK and its text and tag joined by '|'; Abbruch gives Cancel
 * and no format.
 */
using System.Windows.Forms;
using ScientificComputing.Tests.TelsaNexTests;
using Xunit;
using ZendaVex;

namespace ScientificComputing.Tests.ZendaVexTests
{
    [Collection("Forms")]
    public class FRM_ExportTests
    {
        [Fact]
        public void ClickedFormatGivesTextAndTagAndOk()
        {
            using (FRM_Export f = new FRM_Export())
            {
                Assert.Equal(DialogResult.OK, Dialog.Zeigen(f, () => Dialog.Finden<Button>(f, "BTN_UCD").PerformClick()));
                Assert.Equal("WSA UCD|ucd", f.ExportFormat);
            }
        }

        [Fact]
        public void AbbruchCancelsWithoutFormat()
        {
            using (FRM_Export f = new FRM_Export())
            {
                Assert.Equal(DialogResult.Cancel, Dialog.Zeigen(f, () => Dialog.Finden<Button>(f, "BTN_Abbruch").PerformClick()));
                // Null, not an empty string, marks that no format was chosen.
                Assert.Null(f.ExportFormat);
            }
        }
    }
}
