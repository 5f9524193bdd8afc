using System;
using System.IO;
using Xunit;

namespace ScientificComputing.Tests.WPF
{
    // 008 ObreRix.Explorer: the drawing name its WPF dialog suggests. The dialog itself (Transfer, a WPF
    // window) does not load under Mono; GetDrawingName does.
    public class ExplorerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "wpf-explorer-" + Guid.NewGuid().ToString("N"));

        public ExplorerTests()
        {
            Directory.CreateDirectory(dir);
            foreach (string f in new[] { "Drawing_3.dxf", "Drawing_7.dxf", "Drawing_12.dwg", "Drawing_x.dxf", "Zeichnung_9.dxf", "Plan_20.dxf" })
                File.WriteAllText(Path.Combine(dir, f), "");
        }

        public void Dispose() => Directory.Delete(dir, true);

        [Fact]
        public void GetDrawingNameGivesTheNextFreeNumber()
        {
            Assert.Equal("Drawing_8.dxf", ObreRix.Explorer.GetDrawingName(dir, "en-US"));
        }

        [Fact]
        public void GetDrawingNameInGermanCountsOnlyZeichnung()
        {
            Assert.Equal("Zeichnung_10.dxf", ObreRix.Explorer.GetDrawingName(dir, "de-DE"));
        }
    }
}
