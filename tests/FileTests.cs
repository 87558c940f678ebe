/*
 * Drives the main window's file menu from end to end. Projects are built through frameData and the
 * add buttons, then saved and reopened through the menu handlers. Each dialog those handlers open
 * is answered, in order, by the actions passed to UiTest.Answer. Saved bytes are compared with
 * frameData.saveFrameData, whose record layout the last test pins down. Form1.ImagePath is static,
 * so a test that sets it changes what later saves in the same process write.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace actionEditor.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Each call gives a fresh name under the temp folder, so tests never share or overwrite
        /// each other's files.
        /// </summary>
        static string NewPath(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);
        }

        /// <summary>
        /// These answers for the close prompt each set the result that the prompt reports back to
        /// the main window.
        /// </summary>
        static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        /// <summary>Two animations of two frames, with a turned and mirrored piece and negative offsets.</summary>
        static Form1 Project()
        {
            // Pieces go to frames 0 and 1 of animation 0 and frames 1 and 0 of animation 1, five
            // in all, while the add buttons create the matching frame and animation tabs.
            Form1 form = UiTest.NewMainWindow(UiTest.SheetFile());
            form.frameData.addData(new Rectangle(0, 0, 16, 16), 0, 0, -3, 20, true, 1);
            form.frameData.addData(new Rectangle(16, 0, 8, 8), 0, 0);
            UiTest.Click(form, "addFrameBtn_Click");
            form.frameData.addData(new Rectangle(0, 0, 4, 8), 0, 1, 300, -300, false, 3);
            UiTest.Click(form, "addAniBtn_Click");
            UiTest.Click(form, "addFrameBtn_Click");
            form.frameData.addData(new Rectangle(32, 16, 8, 16), 1, 1);
            form.frameData.addData(new Rectangle(32, 0, 8, 16), 1, 0);
            return form;
        }

        static void SaveAs(Form1 form, string path)
        {
            // The save dialog is answered with the target path.
            UiTest.Answer(() => UiTest.Click(form, "另存为ToolStripMenuItem_Click"), UiTest.FileName(path));
        }

        static Form1 Open(string path, params Action<Form>[] more)
        {
            Form1 form = UiTest.NewMainWindow();
            // The first answer goes to the open dialog, and any further answers go to dialogs that
            // appear after it, such as the missing-sheet message.
            UiTest.Answer(() => UiTest.Click(form, "打开ToolStripMenuItem1_Click"), new[] { UiTest.FileName(path) }.Concat(more).ToArray());
            return form;
        }

        static int[] FramesPerAnimation(Form1 form)
        {
            TabControl animations = UiTest.Animations(form);
            // Each animation tab holds a frame TabControl as its first control, and that control's
            // page count is the animation's frame count.
            return animations.TabPages.Cast<TabPage>().Select(p => ((TabControl)p.Controls[0]).TabPages.Count).ToArray();
        }

        [Fact]
        public void SaveAsThenOpenBringsBackTheSheetTabsAndPieces()
        {
            string path = NewPath(".aek");
            using (Form1 form = Project())
            {
                SaveAs(form, path);
                // The file on disk must match a fresh serialization byte for byte, so the save
                // step adds nothing of its own.
                Assert.Equal(form.frameData.saveFrameData(), File.ReadAllBytes(path));
                using (Form1 opened = Open(path))
                {
                    // The sheet comes back at the 64 by 32 size of UiTest.SheetFile.
                    Assert.Equal(new Size(64, 32), opened.Image.Size);
                    Assert.Equal(new[] { 2, 2 }, FramesPerAnimation(opened));
                    // Pieces are compared by equality, so all five must survive the round trip
                    // with their negative offsets, mirror flag and turn intact.
                    Assert.Equal(form.frameData.dataList.Cast<FrameData.Data>(), opened.frameData.dataList.Cast<FrameData.Data>());
                }
            }
        }

        [Fact]
        public void SaveWritesTheOpenedFileAgainWithoutADialog()
        {
            string path = NewPath(".aek");
            using (Form1 form = Project())
                SaveAs(form, path);
            using (Form1 opened = Open(path))
            {
                opened.frameData.setRectXY(1, 1, 5, 6, 0);
                // Once a file has been opened, save writes straight back to its path: no dialog
                // appears, so the Close answer is never used.
                Assert.Empty(UiTest.Answer(() => UiTest.Click(opened, "保存ToolStripMenuItem_Click"), UiTest.Close));
                Assert.Equal(opened.frameData.saveFrameData(), File.ReadAllBytes(path));
            }
        }

        [Fact]
        public void OpeningWithTheSheetGoneGivesTheMessageAndStillLoadsThePieces()
        {
            string path = NewPath(".aek");
            using (Form1 form = Project())
            {
                // The static sheet path points at a file that is never written, so the saved
                // project names a missing sheet.
                Form1.ImagePath = NewPath(".png");
                File.WriteAllBytes(path, form.frameData.saveFrameData());
            }
            // UiTest.Close dismisses the message shown for the missing sheet.
            using (Form1 opened = Open(path, UiTest.Close))
            {
                Assert.Null(opened.Image);
                Assert.Equal(new[] { 2, 2 }, FramesPerAnimation(opened));
                Assert.Equal(5, opened.frameData.dataList.Count);
                // Painting must not throw when there is no sheet.
                opened.Refresh();
            }
        }

        [Fact]
        public void NewGoesBackToOneAnimationWithOneEmptyFrame()
        {
            using (Form1 form = Project())
            {
                UiTest.Click(form, "新建ToolStripMenuItem_Click");
                Assert.Equal(new[] { 1 }, FramesPerAnimation(form));
                Assert.Empty(form.frameData.dataList);
            }
        }

        [Fact]
        public void PieceCountTableListsPiecesPerFramePerAnimation()
        {
            string path = NewPath(".txt");
            using (Form1 form = Project())
                UiTest.Answer(() => UiTest.Click(form, "帧图块数ToolStripMenuItem_Click"), UiTest.FileName(path));
            // Rows are animations and entries are piece counts per frame: animation 0 has 2 then
            // 1, and animation 1 has 1 then 1.
            Assert.Equal("{{2,1},{1,1}}", File.ReadAllText(path).Trim());
        }

        [Fact]
        public void EmptyFramesAndAnimationsBeforeFilledOnesKeepTheirPlaceInOpenAndTheTable()
        {
            string aek = NewPath(".aek"), txt = NewPath(".txt");
            using (Form1 form = UiTest.NewMainWindow(UiTest.SheetFile()))
            {
                form.frameData.addData(new Rectangle(0, 0, 16, 16), 0, 0);
                form.frameData.addData(new Rectangle(0, 0, 16, 16), 0, 2);
                form.frameData.addData(new Rectangle(0, 0, 16, 16), 2, 0);
                SaveAs(form, aek);
            }
            using (Form1 opened = Open(aek))
            {
                // Pieces in frames 0 and 2 of animation 0 and in frame 0 of animation 2 give three
                // frames, then one empty animation tab, then one frame.
                Assert.Equal(new[] { 3, 1, 1 }, FramesPerAnimation(opened));
                UiTest.Answer(() => UiTest.Click(opened, "帧图块数ToolStripMenuItem_Click"), UiTest.FileName(txt));
            }
            // The table keeps the empty frame as 0 and the empty animation as an empty pair of
            // braces, so positions stay aligned with the tabs.
            Assert.Equal("{{1,0,1},{},{1}}", File.ReadAllText(txt).Trim());
        }

        [Fact]
        public void GreenSkinTurnsTheSheetPaneGreenAndDefaultTurnsItBack()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                Panel pane = UiTest.Get<Panel>(form, "panel3");
                Color before = pane.BackColor;
                // Blue and black are chosen first so the check shows that the last skin chosen
                // wins.
                UiTest.Click(form, "蓝色ToolStripMenuItem_Click");
                UiTest.Click(form, "黑色ToolStripMenuItem_Click");
                UiTest.Click(form, "绿色ToolStripMenuItem_Click");
                Assert.Equal(Color.Green, pane.BackColor);
                UiTest.Click(form, "默认ToolStripMenuItem_Click");
                Assert.Equal(before, pane.BackColor);
            }
        }

        [Fact]
        public void AboutOpensTheAboutDialogAndOkClosesIt()
        {
            using (Form1 form = UiTest.NewMainWindow())
            {
                // The about dialog is answered by pressing its own OK button.
                var dialogs = UiTest.Answer(() => UiTest.Click(form, "aboutMenu_Click"), f => UiTest.Get<Button>(f, "okBtn").PerformClick());
                Assert.IsType<aboutForm>(Assert.Single(dialogs));
                // OK closed the dialog, so it is no longer visible.
                Assert.False(dialogs[0].Visible);
            }
        }

        [Fact]
        public void ClosingASavedProjectEndsWithoutAPromptUntilItIsEdited()
        {
            Form1 form = Project();
            SaveAs(form, NewPath(".aek"));
            // A project that was just saved closes with no prompt, so the list of answered dialogs
            // stays empty.
            Assert.Empty(UiTest.Answer(form.Close, UiTest.Close));
            Assert.True(form.IsDisposed);

            form = Project();
            SaveAs(form, NewPath(".aek"));
            // Copying an animation counts as an edit, so the next close asks again, and Cancel
            // keeps the window open.
            UiTest.Get<Button>(form, "copyAnimationBtn").PerformClick();
            Assert.Single(UiTest.Answer(form.Close, Cancel));
            Assert.False(form.IsDisposed);
            form.Dispose();
        }

        [Fact]
        public void ClosingAnUnsavedProjectAsksCancelKeepsNoClosesYesSavesOrStays()
        {
            Form1 form = Project();
            Assert.Single(UiTest.Answer(form.Close, Cancel));
            Assert.False(form.IsDisposed);
            // Yes opens the save dialog, and closing that dialog unanswered cancels the close,
            // giving two dialogs and a window still open.
            Assert.Equal(2, UiTest.Answer(form.Close, Yes, UiTest.Close).Count);
            Assert.False(form.IsDisposed);
            // No closes the window without saving.
            UiTest.Answer(form.Close, No);
            Assert.True(form.IsDisposed);

            string path = NewPath(".aek");
            form = Project();
            // Yes followed by a path saves the project there and then closes.
            UiTest.Answer(form.Close, Yes, UiTest.FileName(path));
            Assert.True(form.IsDisposed);
            Assert.Equal(form.frameData.saveFrameData(), File.ReadAllBytes(path));
        }

        [Fact]
        public void FileRecordsAreSixteenBytesWithSignedOffsetsAMirrorByteAndATwoByteCount()
        {
            Form1.ImagePath = null;
            // With no sheet path, the file is a 21-byte head, a zero length byte, a two-byte piece
            // count of zero and three closing bytes: 27 in all.
            Assert.Equal(21 + 1 + 2 + 3, new FrameData().saveFrameData().Length);
            Form1.ImagePath = "ab";
            FrameData data = new FrameData();
            // X is above 255 and both offsets are negative, so both bytes of each little-endian
            // field are exercised.
            data.addData(new Rectangle(258, 3, 16, 8), 1, 2, -1, -300, true, 3);
            byte[] file = data.saveFrameData();
            Assert.Equal(21 + 1 + 2 + 2 + 16 + 3, file.Length);
            // The byte after the head is the path length, 2 for "ab". The path bytes follow, then
            // the count at bytes 24 and 25, so the first record starts at 26.
            Assert.Equal(2, file[21]);
            byte[] record = file.Skip(26).Take(16).ToArray();
            // Traced record: animation 1, frame 2, X 258 as 2,1, Y 3, width 16, height 8, offX -1
            // as 255,255, offY -300 as 212,254 (65236 = 254*256+212), turn 3, mirror 1.
            Assert.Equal(new byte[] { 1, 2, 2, 1, 3, 0, 16, 0, 8, 0, 255, 255, 212, 254, 3, 1 }, record);

            FrameData read = new FrameData();
            // Reading a bare record appends a piece equal to the one that was written.
            read.readFrameData(record);
            Assert.Equal(data.dataList[0], read.dataList[0]);
            // Only a mirror byte of 1 reads back as mirrored, so 2 gives false.
            record[15] = 2;
            read.readFrameData(record);
            Assert.False(((FrameData.Data)read.dataList[1]).Mirror);

            for (int i = 1; i < 300; i++) data.addData(new Rectangle(0, 0, 1, 1), 0, 0);
            file = data.saveFrameData();
            // 300 pieces give a count of 44,1, which is 1*256+44, so the count is not limited to
            // one byte.
            Assert.Equal(new byte[] { 44, 1 }, file.Skip(24).Take(2));
            Assert.Equal(21 + 1 + 2 + 2 + 300 * 16 + 3, file.Length);
        }
    }
}
