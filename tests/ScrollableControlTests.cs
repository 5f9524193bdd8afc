using Xunit;

namespace ScientificComputing.Tests
{
    public class ScrollableControlTests
    {
        [Fact]
        public void StartUpStaysTrueWhateverIsSet()
        {
            vdScrollableControl.Dump.StartUp = false;
            Assert.True(vdScrollableControl.Dump.StartUp);
        }
    }
}
