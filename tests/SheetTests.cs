/*
 * Drives the main window's sheet pane the way a user would: each test loads a generated 64x32
 * sheet, zooms, slices rectangles by clicking and places them as frame pieces, and checks the
 * slices stay in source pixels across zoom, reload and export. All input goes through the form's
 * own private handlers via UiTest, and every test opens and disposes its own window.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace actionEditor.Tests
{
    public class SheetTests
    {
        /// <summary>
        /// A fresh main window with the sheet from UiTest.SheetFile already loaded.
        /// </summary>
        static Form1 WithSheet()
        {
            return UiTest.NewMainWindow(UiTest.SheetFile());
        }

        [Fact]
        public void LoadingTheSheetShowsIt()
        {
            using (Form1 form = WithSheet())
            {
                // The pane is expected to be 48 pixels wider than the 64-pixel image; Refresh
                // forces a real paint of that layout.
                Assert.Equal(new Size(64, 32), form.Image.Size);
                PictureBox sheet = UiTest.Get<PictureBox>(form, "pictureBox1");
                Assert.Equal(64 + 48, sheet.Width);
                sheet.Refresh();
            }
        }

        [Fact]
        public void NotAnImageGivesTheMessageBoxAndThePaneStillPaints()
        {
            using (Form1 form = WithSheet())
            {
                // The file has a .png name but text content, so loading must fail and show exactly
                // one dialog, closed here.
                string bad = Path.Combine(Path.GetTempPath(), "actionEditor-bad.png");
                File.WriteAllText(bad, "not an image");
                var dialogs = UiTest.Answer(() => UiTest.Call(form, "SetImage", bad), UiTest.Close);
                Assert.Single(dialogs);
                Assert.Null(form.Image);
                // Painting with no image must not throw; the bitmap is only needed to drive the
                // handler.
                UiTest.Paint(form, "pictureBox1", "pictureBox1_Paint").Dispose();
            }
        }

        static readonly MouseButtons L = MouseButtons.Left, R = MouseButtons.Right;

        /// <summary>Moves and clicks on the sheet pane as the mouse does, in pane pixels.</summary>
        static void Down(Form1 form, MouseButtons button, int x, int y)
        {
            // A move goes before each press, as a real mouse does, so any position the form tracks
            // from moves matches the press.
            UiTest.Call(form, "pictureBox1_MouseMove", null, UiTest.Mouse(MouseButtons.None, x, y));
            UiTest.Call(form, "pictureBox1_MouseDown", null, UiTest.Mouse(button, x, y));
        }

        static ArrayList Slice(Form1 form, int x1, int y1, int x2, int y2)
        {
            UiTest.Click(form, "clipBtn_Click");
            // Converts image-relative points to pane pixels; the same ImageOffX-based offset is
            // added to both x and y, and the form's own list is returned.
            int off = form.ImageOffX * form.scale;
            Down(form, L, off + x1, off + y1);
            Down(form, L, off + x2, off + y2);
            return form.RectList;
        }

        [Fact]
        public void SlicingAddsARectangleSnappedToTheScale()
        {
            using (Form1 form = WithSheet())
            {
                UiTest.Click(form, "zoomInBtn_Click");
                // At scale 2 each corner snaps down to an even pixel: (5,7) becomes (4,6) and
                // (21,17) becomes (20,16), giving 16 by 10.
                Assert.Equal(new Rectangle(4, 6, 16, 10), Assert.Single(Slice(form, 5, 7, 21, 17)));
            }
        }

        [Fact]
        public void SlicingIgnoresOutsideClicksAndRightClickRemovesOrCancels()
        {
            using (Form1 form = WithSheet())
            {
                // The literal 24 below is taken to equal ImageOffX at scale 1; (5,5) lies left of
                // the image and x 65 lies past its 64-pixel width, so both presses are ignored.
                Slice(form, 0, 0, 16, 16);
                Down(form, L, 5, 5);
                Down(form, L, 24 + 65, 24 + 10);
                Assert.Single(form.RectList);
                Assert.Equal(CLip.STATUS_FINDPOS, form.clipItem.ClipStatus);

                // A left press starts a slice and the right press cancels it, so the count stays
                // one.
                Down(form, L, 24 + 20, 24 + 20);
                Down(form, R, 24 + 30, 24 + 30);
                Assert.Single(form.RectList);

                // A right press outside the 0..16 slice does nothing; one inside removes it.
                Down(form, R, 24 + 40, 24 + 20);
                Assert.Single(form.RectList);
                Down(form, R, 24 + 8, 24 + 8);
                Assert.Empty(form.RectList);
            }
        }

        [Fact]
        public void ZoomGoesToEightAndBackWithTheSlices()
        {
            using (Form1 form = WithSheet())
            {
                Slice(form, 2, 4, 18, 20);
                for (int i = 0; i < 4; i++) UiTest.Click(form, "zoomInBtn_Click");
                Assert.Equal(8, form.scale);
                // Slices scale with zoom: (2,4,16,16) times 8 is (16,32,128,128).
                Assert.Equal(new Rectangle(16, 32, 128, 128), form.RectList[0]);
                for (int i = 0; i < 3; i++) UiTest.Click(form, "zoomOutBtn_Click");
                Assert.Equal(1, form.scale);
                Assert.Equal(new Rectangle(2, 4, 16, 16), form.RectList[0]);

                UiTest.Click(form, "zoomInBtn_Click");
                // Reloading, with its dialog closed, is expected to reset the scale to 1 and the
                // slices to source pixels.
                UiTest.Answer(() => UiTest.Click(form, "载入图片ToolStripMenuItem_Click"), UiTest.Close);
                Assert.Equal(1, form.scale);
                Assert.Equal(new Rectangle(2, 4, 16, 16), form.RectList[0]);
                Assert.Equal(64 + 48, UiTest.Get<PictureBox>(form, "pictureBox1").Width);
            }
        }

        [Fact]
        public void PlacingASliceAddsAPieceInSourcePixelsAnchoredAtItsBottomCentre()
        {
            using (Form1 form = WithSheet())
            {
                UiTest.Click(form, "zoomInBtn_Click");
                Slice(form, 4, 6, 20, 16);
                UiTest.Click(form, "arrowBtn_Click");
                // A right press before any left press must add no piece.
                Down(form, R, 48 + 6, 48 + 8);
                Assert.Empty(form.frameData.dataList);
                Down(form, L, 48 + 6, 48 + 8);
                Down(form, R, 48 + 6, 48 + 8);
                FrameData.Data piece = (FrameData.Data)Assert.Single(form.frameData.getPageRect(0, 0));
                // The slice (4,6,16,10) at scale 2 becomes (2,3,8,5) in source pixels; the anchor
                // 4,5 is half the width and the full height.
                Assert.Equal(new Rectangle(2, 3, 8, 5), piece.Rect);
                Assert.Equal(4, piece.offX);
                Assert.Equal(5, piece.offY);
            }
        }

        [Fact]
        public void ExportWritesOneLinePerSliceOrSaysThereAreNone()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                // With no sheet and no slices, export only shows one dialog.
                Assert.Single(UiTest.Answer(() => UiTest.Click(form, "cCodeToolStripMenuItem_Click"), UiTest.Close));
            }
            using (Form1 form = WithSheet())
            {
                Slice(form, 0, 0, 16, 16);
                Slice(form, 16, 0, 32, 8);
                UiTest.Click(form, "zoomInBtn_Click");
                string file = Path.GetTempFileName();
                // Even while zoomed, each line is written as source-pixel x, y, width, height.
                UiTest.Call(form, "saveArray", file, form.RectList);
                Assert.Equal(new[] { "new int[]{0,0,16,16},", "new int[]{16,0,16,8}," }, File.ReadAllLines(file));
            }
        }
    }
}
