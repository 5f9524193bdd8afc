/*
 * Checks that FRM_Sprache's lookups fall back to the caller's default text or to the key, and that
 * the flag dialog reports a choice without changing the FRM_Sprache it was given.
 */
using System.Drawing;
using System.Windows.Forms;
using OBMENO_Sprache;
using ScientificComputing.Tests.TelsaNexTests;
using Xunit;

namespace ScientificComputing.Tests.OBMENO_SpracheTests
{
    [Collection("Forms")]
    public class FRM_SpracheTests
    {
        [Fact]
        public void TextsAreTheCallersDefaultsFormattedWithTheirValues()
        {
            FRM_Sprache uebersetzung = new FRM_Sprache();
            // The default "{0}/{1}" with "C:" and an empty string gives "Export Lokalisierung
            // C:/".
            Assert.Equal("Export Lokalisierung C:/", uebersetzung.UebersetzeText("", "TXT_ExportLocData", "", "Export Lokalisierung {0}/{1}", "C:", string.Empty));
            // An empty default gives the key back, even when there is a value to format.
            Assert.Equal("TXT_DemoFreigeschaltet", uebersetzung.UebersetzeText("", "TXT_DemoFreigeschaltet", "", "", "", new[] { "24" }));
            Assert.Equal("Kein Rover", uebersetzung.UebersetzeText("ERR_KeinRover", "Kein Rover"));
            Assert.Equal("Glossar_ChangeLog", uebersetzung.UebersetzeText("Glossar_ChangeLog"));
        }

        [Fact]
        public void FlagChoiceGivesTheChosenCountryAndClosingKeepsTheCurrentOne()
        {
            FRM_Sprache uebersetzung = new FRM_Sprache { Code = "fr-FR" };
            using (FRM_Flaggen wahl = new FRM_Flaggen(uebersetzung, true, new Point(10, 10), FRM_Flaggen.Bildformate.Pixel64))
            {
                Dialog.Zeigen(wahl, () => Dialog.Finden<Button>(wahl, "BTN_en-GB").PerformClick());
                // Clicking BTN_en-GB sets only the dialog's result; uebersetzung stays fr-FR.
                Assert.Equal("en-GB", wahl.neueLaendereinstellung.Code);
                Assert.Equal("fr-FR", uebersetzung.Code);
            }
            using (FRM_Flaggen wahl = new FRM_Flaggen(uebersetzung, false, Point.Empty, FRM_Flaggen.Bildformate.Pixel64))
            {
                // Closing without a choice leaves neueLaendereinstellung at the code that was
                // passed in.
                Dialog.Zeigen(wahl, wahl.Close);
                Assert.Equal("fr-FR", wahl.neueLaendereinstellung.Code);
            }
        }
    }
}
