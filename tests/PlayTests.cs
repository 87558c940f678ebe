/*
 * Exercises the animation preview opened from the main window. The preview is found among the open
 * forms after its button is pressed, and its handlers are invoked directly to play, zoom, paint
 * and drag. Edits made in the preview are checked in the main window's frameData, which both
 * windows use. Painted pixels show which frames are drawn and at what alpha. The last test checks
 * SetFrameXY on a bare FrameData.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace actionEditor.Tests
{
    public class PlayTests
    {
        /// <summary>
        /// Animation 1: frame 1 empty, frame 2 the red 16x16 piece, frame 3 the same piece 40 px
        /// further right. Animation 2: one piece.
        /// </summary>
        static Form1 Project()
        {
            Form1 form = UiTest.NewMainWindow(UiTest.SheetFile());
            form.frameData.addData(new Rectangle(0, 0, 16, 16), 0, 1);
            form.frameData.addData(new Rectangle(0, 0, 16, 16), 0, 2, -32, 16, false, 0);
            form.frameData.addData(new Rectangle(0, 0, 16, 16), 1, 0);
            return form;
        }

        /// <summary>Opens the preview with the AnimationEdit button, as a user does.</summary>
        static PlayForm Preview(Form1 form)
        {
            UiTest.Get<Button>(form, "AnimationEdit").PerformClick();
            // The newest open preview is taken, so a preview left open by another test is not
            // picked.
            return Application.OpenForms.OfType<PlayForm>().Last();
        }

        static void Mouse(PlayForm play, string handler, int dx, int dy)
        {
            PictureBox view = UiTest.Get<PictureBox>(play, "pictureBox1");
            // Points are given from the centre of the preview view, as in the frame editor tests.
            UiTest.Call(play, handler, null, UiTest.Mouse(MouseButtons.Left, view.Width / 2 + dx, view.Height / 2 + dy));
        }

        static Bitmap Paint(PlayForm play)
        {
            return UiTest.Paint(play, "pictureBox1", "pictureBox1_Paint");
        }

        static FrameData.Data Piece(Form1 form, int frame)
        {
            // Returns the first piece of a frame of animation 0, the animation being previewed.
            return (FrameData.Data)form.frameData.getPageRect(0, frame)[0];
        }

        [Fact]
        public void PlayCyclesTheFramesAtTheSliderDelayAndStopStops()
        {
            using (Form1 form = Project())
            using (PlayForm play = Preview(form))
            {
                TrackBar delay = UiTest.Get<TrackBar>(play, "delayBar");
                Timer timer = UiTest.Get<Timer>(play, "timer1");
                // Setting Value does not raise Scroll, so the handler is called directly to update
                // the label.
                delay.Value = 120;
                UiTest.Click(play, "delayBar_Scroll");
                Assert.Equal("120", UiTest.Get<Label>(play, "delaytime").Text);

                UiTest.Click(play, "play_Click");
                // Play starts the timer at the chosen delay and relabels the button.
                Assert.Equal(120, timer.Interval);
                Assert.Equal("停止", UiTest.Get<Button>(play, "play").Text);
                // Two ticks move the index to 1 and then back to 0.
                UiTest.Click(play, "timer1_Tick");
                Assert.Equal(1, play.index);
                UiTest.Click(play, "timer1_Tick");
                Assert.Equal(0, play.index);

                // A second click stops playback, so a later tick leaves the index where it is.
                UiTest.Click(play, "play_Click");
                UiTest.Click(play, "timer1_Tick");
                Assert.Equal(0, play.index);

                // Playback still starts with a delay of 0.
                delay.Value = 0;
                UiTest.Click(play, "delayBar_Scroll");
                UiTest.Click(play, "play_Click");
                Assert.Equal("停止", UiTest.Get<Button>(play, "play").Text);
            }
        }

        [Fact]
        public void ZoomGoesFromOneToSixteenAndBack()
        {
            using (Form1 form = Project())
            using (PlayForm play = Preview(form))
            {
                // Five zoom steps reach 16, and the view is then 640 times the scale plus 160
                // wide.
                for (int i = 0; i < 5; i++) UiTest.Click(play, "ZoomInBtn_Click");
                Assert.Equal(16, play.scale);
                Assert.Equal(640 * 16 + 160, UiTest.Get<PictureBox>(play, "pictureBox1").Width);
                for (int i = 0; i < 5; i++) UiTest.Click(play, "ZoomOutBtn_Click");
                Assert.Equal(1, play.scale);
            }
        }

        [Fact]
        public void GridShowsWhenCheckedAndColourIsTakenFromTheSheet()
        {
            using (Form1 form = Project())
            using (PlayForm play = Preview(form))
            {
                // With the grid on, the point 152 left of and 100 above the centre lies on a gray
                // line; with the grid off it is transparent.
                using (Bitmap b = Paint(play))
                    Assert.Equal(Color.Gray.ToArgb(), b.GetPixel(b.Width / 2 - 152, b.Height / 2 - 100).ToArgb());
                UiTest.Get<CheckBox>(play, "GridView").Checked = false;
                using (Bitmap b = Paint(play))
                    Assert.Equal(0, b.GetPixel(b.Width / 2 - 152, b.Height / 2 - 100).A);

                // The picked background colour is the sheet pixel at (1,1).
                UiTest.Click(play, "getColor_Click");
                Assert.Equal(form.Image.GetPixel(1, 1), UiTest.Get<PictureBox>(play, "pictureBox1").BackColor);
            }
        }

        [Fact]
        public void CheckedFramesShowTogetherSelectAllDisablesPlayAndOnionSkinFadesTheCurrentFrame()
        {
            using (Form1 form = Project())
            using (PlayForm play = Preview(form))
            {
                UiTest.Get<CheckBox>(play, "GridView").Checked = false;
                // Before select-all, the spot 40 right of centre, where the third frame's piece
                // sits, is empty.
                using (Bitmap b = Paint(play))
                    Assert.Equal(0, b.GetPixel(b.Width / 2 + 40, b.Height / 2 - 8).A);

                // Select-all checks every frame in the list and disables play.
                UiTest.Get<CheckBox>(play, "checkBox2").Checked = true;
                Assert.All(Enumerable.Range(0, 2), i => Assert.True(UiTest.Get<CheckedListBox>(play, "checkedListBox1").GetItemChecked(i)));
                Assert.False(UiTest.Get<Button>(play, "play").Enabled);
                using (Bitmap b = Paint(play))
                {
                    // The second and third frames are now both drawn: the red piece at the centre
                    // and again 40 to the right.
                    Assert.Equal(Color.Red.ToArgb(), b.GetPixel(b.Width / 2 + 4, b.Height / 2 - 8).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), b.GetPixel(b.Width / 2 + 40, b.Height / 2 - 8).ToArgb());
                }

                // Onion skin draws the current frame at alpha 100, while the other checked frame
                // stays opaque.
                UiTest.Get<CheckBox>(play, "onionCheck").Checked = true;
                using (Bitmap b = Paint(play))
                {
                    Assert.Equal(100, b.GetPixel(b.Width / 2 + 4, b.Height / 2 - 8).A);
                    Assert.Equal(255, b.GetPixel(b.Width / 2 + 40, b.Height / 2 - 8).A);
                }
            }
        }

        [Fact]
        public void OnionSkinFadesTheFrameThatPlaybackReaches()
        {
            using (Form1 form = Project())
            {
                // The third frame's piece is replaced by one 8 wide, so its edge can be told apart
                // from the 16-wide piece.
                form.frameData.delSelectRect(0, 2, 0);
                form.frameData.addData(new Rectangle(0, 0, 8, 16), 0, 2, -32, 16, false, 0);
                using (PlayForm play = Preview(form))
                {
                    UiTest.Get<CheckBox>(play, "GridView").Checked = false;
                    UiTest.Click(play, "play_Click");
                    UiTest.Get<CheckBox>(play, "checkBox2").Checked = true;
                    UiTest.Get<CheckBox>(play, "onionCheck").Checked = true;
                    // Painting once before the tick and once after shows that the fade follows the
                    // frame playback moves to.
                    Paint(play).Dispose();
                    UiTest.Click(play, "timer1_Tick");
                    using (Bitmap b = Paint(play))
                    {
                        // Inside the narrow piece the pixel is faded to alpha 100, and past its
                        // 8-pixel width nothing is drawn.
                        Assert.Equal(100, b.GetPixel(b.Width / 2 + 36, b.Height / 2 - 4).A);
                        Assert.Equal(0, b.GetPixel(b.Width / 2 + 44, b.Height / 2 - 4).A);
                    }
                }
            }
        }

        [Fact]
        public void AClickBelowTheFrameListKeepsTheCurrentFrame()
        {
            using (Form1 form = Project())
            using (PlayForm play = Preview(form))
            {
                CheckedListBox frames = UiTest.Get<CheckedListBox>(play, "checkedListBox1");
                // Picking the second frame and then clearing the selection, as a click below the
                // last item does, must keep index 1.
                frames.SelectedIndex = 1;
                UiTest.Click(play, "checkedListBox1_SelectedIndexChanged");
                frames.SelectedIndex = -1;
                UiTest.Click(play, "checkedListBox1_SelectedIndexChanged");
                Assert.Equal(1, play.index);
                Paint(play).Dispose();
            }
        }

        [Fact]
        public void DraggingAFrameAfterAnEmptyOneStoresTheMoveOnThatFrame()
        {
            using (Form1 form = Project())
            using (PlayForm play = Preview(form))
            {
                // The drag is stored on frame index 1 as offset -2,19, while frame index 2 keeps
                // offX -32.
                Mouse(play, "pictureBox1_MouseDown", 0, -8);
                Mouse(play, "pictureBox1_MouseMove", 10, -11);
                Mouse(play, "pictureBox1_MouseUp", 10, -11);
                Assert.Equal(-2, Piece(form, 1).offX);
                Assert.Equal(19, Piece(form, 1).offY);
                Assert.Equal(-32, Piece(form, 2).offX);

                Mouse(play, "pictureBox1_MouseDown", 10, -11);
                // With the piece pressed again and the panel focused, D followed by an Up press
                // and release move the stored offsets by one each: offX from -2 to -3 and offY
                // from 19 to 20.
                UiTest.Get<Panel>(play, "panel1").Focus();
                UiTest.Call(play, "OnKeyDown", new KeyEventArgs(Keys.D));
                UiTest.Call(play, "OnKeyDown", new KeyEventArgs(Keys.Up));
                UiTest.Call(play, "OnKeyUp", new KeyEventArgs(Keys.Up));
                Assert.Equal(-3, Piece(form, 1).offX);
                Assert.Equal(20, Piece(form, 1).offY);
            }
        }

        [Fact]
        public void MovingInAnAnimationWithNoPiecesDoesNotThrow()
        {
            using (Form1 form = UiTest.NewMainWindow())
            using (PlayForm play = Preview(form))
            {
                // With no pieces in the animation, pressing, releasing and a key release must all
                // run without error on an empty list.
                Mouse(play, "pictureBox1_MouseDown", 0, 0);
                Mouse(play, "pictureBox1_MouseUp", 0, 0);
                UiTest.Call(play, "OnKeyUp", new KeyEventArgs(Keys.D));
                Assert.Empty(play.list);
            }
        }

        [Fact]
        public void MirrorButtonMirrorsEveryPieceOfThisAnimationOnly()
        {
            using (Form1 form = Project())
            using (PlayForm play = Preview(form))
            {
                // Mirroring affects every piece of animation 0 and no other, and the preview's own
                // list sees the change.
                UiTest.Get<Button>(play, "FlipAniBtn").PerformClick();
                Assert.All(form.frameData.getAniRect(0).Cast<FrameData.Data>(), d => Assert.True(d.Mirror));
                Assert.False(((FrameData.Data)form.frameData.getAniRect(1)[0]).Mirror);
                Assert.True(((FrameData.Data)play.list[0][0]).Mirror);
            }
        }

        [Fact]
        public void SetFrameXYShiftsEveryPieceOfOneFrame()
        {
            FrameData data = new FrameData();
            data.addData(new Rectangle(0, 0, 8, 8), 0, 1, 1, 2, false, 0);
            data.addData(new Rectangle(0, 0, 8, 8), 0, 1, -5, 0, false, 0);
            data.addData(new Rectangle(0, 0, 8, 8), 0, 2, 7, 7, false, 0);
            // Shifting frame 1 by (3,-4) turns (1,2) into (4,-2) and (-5,0) into (-2,-4), while
            // the frame 2 piece stays at (7,7).
            data.SetFrameXY(0, 1, 3, -4);
            Assert.Equal(new[] { 4, -2, 7 }, data.dataList.Cast<FrameData.Data>().Select(d => d.offX));
            Assert.Equal(new[] { -2, -4, 7 }, data.dataList.Cast<FrameData.Data>().Select(d => d.offY));
        }
    }
}
