/*
 * Drives the frame editor of the main window. Mouse handlers are called with points measured from
 * the centre of the frame view, and buttons are clicked through their handlers. Results are read
 * back from frameData and the tab controls. The last test checks FrameData's own rules on a bare
 * instance with no window, so renumbering, turn wrapping and animation copying are seen apart from
 * the UI.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace actionEditor.Tests
{
    public class FrameTests
    {
        static readonly MouseButtons L = MouseButtons.Left, R = MouseButtons.Right;

        /// <summary>Mouse event on the frame view, relative to its centre.</summary>
        static void FrameMouse(Form1 form, string handler, MouseButtons button, int dx, int dy)
        {
            PictureBox view = UiTest.Get<PictureBox>(form, "pictureBox2");
            // Adding half the view size to the offset turns a centre-relative point into view
            // coordinates, so the tests hold at any view size.
            UiTest.Call(form, handler, null, UiTest.Mouse(button, view.Width / 2 + dx, view.Height / 2 + dy));
        }

        static Bitmap PaintFrame(Form1 form)
        {
            // Renders the frame view through its own paint handler so that pixels can be checked.
            return UiTest.Paint(form, "pictureBox2", "pictureBox2_Paint");
        }

        static FrameData.Data Piece(Form1 form, int frame = 0)
        {
            // Returns the first piece of the given frame in the currently selected animation.
            return (FrameData.Data)form.frameData.getPageRect(form.GetActionApage(), frame)[0];
        }

        [Fact]
        public void DraggingAPieceStoresItsOffsetAndRightClickDeletesThePieceUnderTheMouse()
        {
            using (Form1 form = UiTest.NewMainWindow(UiTest.SheetFile()))
            {
                form.frameData.addData(new Rectangle(0, 0, 16, 16), 0, 0);
                form.frameData.addData(new Rectangle(16, 0, 8, 8), 0, 0);
                form.Refresh();
                // Press on the first piece, then drag and release 10 right and 5 up; the piece
                // keeps the offset it was dropped at, read back as -2 and 21.
                FrameMouse(form, "pictureBox2_MouseDown", L, 0, -8);
                FrameMouse(form, "pictureBox2_MouseMove", L, 10, -13);
                FrameMouse(form, "pictureBox2_MouseUp", L, 10, -13);
                Assert.Equal(-2, Piece(form).offX);
                Assert.Equal(21, Piece(form).offY);

                // The first right-click lands only on the piece left in place, so the dragged one
                // (offX -2) remains; a right-click where the drag ended then removes it too.
                FrameMouse(form, "pictureBox2_MouseDown", R, 0, -4);
                Assert.Equal(-2, ((FrameData.Data)Assert.Single(form.frameData.dataList)).offX);
                FrameMouse(form, "pictureBox2_MouseDown", R, 10, -13);
                Assert.Empty(form.frameData.dataList);
            }
        }

        [Fact]
        public void FrameZoomGoesToEightAndBack()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                PictureBox view = UiTest.Get<PictureBox>(form, "pictureBox2");
                // Four clicks each way land on 8 and back on 1, and the view width follows
                // PanelWidth times fscale.
                for (int i = 0; i < 4; i++) UiTest.Click(form, "ZoomInFBtn_Click");
                Assert.Equal(8, form.fscale);
                Assert.Equal(form.PanelWidth * 8, view.Width);
                for (int i = 0; i < 4; i++) UiTest.Click(form, "ZoomOutFBtn_Click");
                Assert.Equal(1, form.fscale);
                Assert.Equal(form.PanelWidth, view.Width);
            }
        }

        [Fact]
        public void RotateAndMirrorTurnThePieceInTheFrameView()
        {
            using (Form1 form = UiTest.NewMainWindow(UiTest.SheetFile()))
            {
                form.frameData.addData(new Rectangle(0, 0, 16, 8), 0, 0);
                // A click inside the 16 by 8 piece selects it, so the turn and mirror buttons act
                // on it.
                FrameMouse(form, "pictureBox2_MouseDown", L, 0, -4);
                // This is the centre of the painted view, around which the piece is drawn.
                int cx = PaintFrame(form).Width / 2, cy = PaintFrame(form).Height / 2;

                UiTest.Click(form, "RoteBtn_Click");
                using (Bitmap b = PaintFrame(form))
                {

                    // After one turn the piece stands 8 wide and 16 tall, with the sheet's blue
                    // near its top and red near its bottom.
                    Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(cx - 8 + 4, cy - 8 + 1).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), b.GetPixel(cx - 8 + 4, cy - 8 + 14).ToArgb());
                }

                UiTest.Click(form, "FlipBtn_Click");
                UiTest.Click(form, "XmirrorBtn_Click");
                using (Bitmap b = PaintFrame(form))
                {
                    // Flip and X-mirror together lay the piece flat again, with red on the left
                    // and blue on the right.
                    Assert.Equal(Color.Red.ToArgb(), b.GetPixel(cx - 8 + 1, cy - 4).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(cx - 8 + 14, cy - 4).ToArgb());
                }

                UiTest.Click(form, "YmirrorBtn_Click");
                // Y-mirror leaves the stored piece turned twice and not mirrored.
                Assert.Equal(2, Piece(form).FlipState);
                Assert.False(Piece(form).Mirror);
            }
        }

        [Fact]
        public void DeletingAFrameRenumbersTheLaterFramesAndTheLastOneStays()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                for (int f = 0; f < 4; f++)
                {
                    if (f > 0) UiTest.Click(form, "addFrameBtn_Click");
                    // Each frame gets one piece whose X equals its frame number, so the order
                    // after a delete shows which frame went.
                    form.frameData.addData(new Rectangle(f, 0, 8, 8), 0, form.GetActionFpage());
                }
                form.FrameActived.SelectedIndex = 1;
                // This deletes the second frame.
                UiTest.Click(form, "delFrameBtn_Click");

                // Tab titles are renumbered from 1, so no gap is left.
                Assert.Equal(new[] { "帧—1", "帧—2", "帧—3" }, form.FrameActived.TabPages.Cast<TabPage>().Select(p => p.Text));
                // The pieces of old frames 2 and 3 have moved down to 1 and 2.
                Assert.Equal(new[] { 0, 2, 3 }, Enumerable.Range(0, 3).Select(f => Piece(form, f).Rect.X));
                // The shared frame view is moved onto the newly selected tab.
                Assert.Same(form.FrameActived.SelectedTab, UiTest.Get<PictureBox>(form, "pictureBox2").Parent);

                // Three more deletes remove two frames, and the last frame is kept along with its
                // piece.
                for (int i = 0; i < 3; i++) UiTest.Click(form, "delFrameBtn_Click");
                Assert.Single(form.FrameActived.TabPages);
                Assert.Single(form.frameData.dataList);
            }
        }

        [Fact]
        public void DeletingAnAnimationRenumbersTheLaterOnesAndTheLastOneStays()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                for (int a = 0; a < 3; a++)
                {
                    if (a > 0) UiTest.Click(form, "addAniBtn_Click");
                    // Each animation gets one piece whose X equals its index.
                    form.frameData.addData(new Rectangle(a, 0, 8, 8), a, 0);
                }
                TabControl animations = UiTest.Animations(form);
                animations.SelectedIndex = 0;
                UiTest.Click(form, "delAniBtn_Click");

                Assert.Equal(new[] { "动画—1", "动画—2" }, animations.TabPages.Cast<TabPage>().Select(p => p.Text));
                // Animations 1 and 2 have become 0 and 1 and keep their pieces.
                Assert.Equal(new[] { 1, 2 }, form.frameData.dataList.Cast<FrameData.Data>().OrderBy(d => d.AnimationPage).Select(d => d.Rect.X));
                Assert.Equal(new[] { 0, 1 }, form.frameData.dataList.Cast<FrameData.Data>().OrderBy(d => d.AnimationPage).Select(d => d.AnimationPage));
                Assert.Same(form.FrameActived.SelectedTab, UiTest.Get<PictureBox>(form, "pictureBox2").Parent);

                // The last animation tab is never removed.
                for (int i = 0; i < 2; i++) UiTest.Click(form, "delAniBtn_Click");
                Assert.Single(animations.TabPages);
            }
        }

        [Fact]
        public void CopyAnimationButtonAddsATabWithTheSameFramesAndPieces()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                form.frameData.addData(new Rectangle(1, 2, 8, 8), 0, 0);
                UiTest.Click(form, "addFrameBtn_Click");
                UiTest.Click(form, "addFrameBtn_Click");
                // Frames 0 and 2 have pieces, and frame 1 is empty.
                form.frameData.addData(new Rectangle(3, 4, 8, 8), 0, 2);

                UiTest.Get<Button>(form, "copyAnimationBtn").PerformClick();

                // The copy becomes animation 1 and is selected.
                Assert.Equal(1, form.GetActionApage());
                Assert.Equal(3, form.FrameActived.TabPages.Count);
                // The empty middle frame is kept as a tab, and the pieces keep their frame numbers
                // and rects.
                Assert.Equal(new[] { 0, 2 }, form.frameData.getAniRect(1).Cast<FrameData.Data>().Select(d => d.FramePage));
                Assert.Equal(new[] { 1, 3 }, form.frameData.getAniRect(1).Cast<FrameData.Data>().Select(d => d.Rect.X));
            }
        }

        [Fact]
        public void AddSeveralAnimationsAddsTheDialogsNumberOrNoneWithoutOk()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                UiTest.Answer(() => UiTest.Click(form, "addanumBtn_Click"), f =>
                {
                    // Asking for three adds three to the one existing animation, giving four.
                    UiTest.Get<NumericUpDown>(f, "numBox").Value = 3;
                    UiTest.Get<Button>(f, "okBtn").PerformClick();
                });
                Assert.Equal(4, UiTest.Animations(form).TabPages.Count);

                // Closing the count dialog without OK leaves nums at 0, so nothing is added.
                UiTest.Answer(() => UiTest.Click(form, "addanumBtn_Click"), UiTest.Close);
                Assert.Equal(4, UiTest.Animations(form).TabPages.Count);
            }
        }

        [Fact]
        public void FrameDataRulesRenumberWrapTurnsAndCountCopiedFrames()
        {
            FrameData data = new FrameData();
            data.addData(new Rectangle(0, 0, 8, 8), 0, 0);
            data.addData(new Rectangle(1, 0, 8, 8), 0, 1);
            data.addData(new Rectangle(2, 0, 8, 8), 0, 3);
            data.addData(new Rectangle(9, 0, 8, 8), 1, 2);

            // Starting from no turn, anticlockwise gives 3 and clockwise brings it back to 0, so
            // the turn wraps in four steps.
            data.setRectFlip(0, 0, 0, (int)FlipType.Anticlockwise, true);
            Assert.Equal(3, ((FrameData.Data)data.dataList[0]).FlipState);
            data.setRectFlip(0, 0, 0, (int)FlipType.Clockwise, true);
            Assert.Equal(0, ((FrameData.Data)data.dataList[0]).FlipState);
            Assert.False(((FrameData.Data)data.dataList[0]).Mirror);

            // Deleting frame 1 of animation 0 drops its piece and moves frame 3 down to 2, while
            // frame 2 of animation 1 is untouched.
            data.delFrameData(0, 1);
            Assert.Equal(new[] { 0, 2, 2 }, data.dataList.Cast<FrameData.Data>().Select(d => d.FramePage));

            // Animation 0 now holds two pieces, so copying it returns 2; animation 5 has none and
            // returns 0.
            Assert.Equal(2, data.copyAnimation(0, 2));
            Assert.Equal(0, data.copyAnimation(5, 3));
        }
    }
}
