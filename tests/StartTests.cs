/*
 * Checks that a fresh main window has an icon, one animation tab and one frame tab whose selected
 * title is "帧—1".
 */
using Xunit;

namespace actionEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowComesUpWithOneAnimationHoldingOneFrame()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                Assert.NotNull(form.Icon);
                Assert.Single(UiTest.Animations(form).TabPages);
                Assert.Single(form.FrameActived.TabPages);
                Assert.Equal("帧—1", form.FrameActived.SelectedTab.Text);
            }
        }
    }
}
