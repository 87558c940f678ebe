/*
 * Runs a sprite-sheet action editor. The sheet view (pictureBox1) draws the loaded image at an
 * integer zoom, `scale`, and passes mouse input to the active tool held in `item`, which is either
 * an Arrow or a CLip. The frame view (pictureBox2) draws the pieces of the selected frame of the
 * selected animation, taken from frameData. Animations and frames are nested TabControlEx tabs,
 * and their selected indices are the keys for every frameData call, so tab order must stay in step
 * with data order. One pictureBox2 is moved into whichever frame tab is selected, and timer1
 * drives the tool's logic every 20 ms. Files are written from frameData's bytes and reopened by
 * rebuilding the tabs from its counts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CSharpWin;
using Sunisoft.IrisSkin;

namespace actionEditor
{
	public partial class Form1 : System.Windows.Forms.Form
	{  
        /// <summary>
        /// Tool modes stored in ItemState; refreshItem rebuilds the matching tool after a zoom
        /// change.
        /// </summary>
        private const byte STATE_ARROW = 0;
        private const byte STATE_CLIP = 1;

        /// <summary>
        /// Set by SetImage, even when the bitmap then fails to load, and cleared by NewEditor. On
        /// open it is read back from the file.
        /// </summary>
        public static string ImagePath = null;
        /// <summary>
        /// Sheet zoom, doubled or halved by the zoom buttons within 1..8. `fscale` is the separate
        /// zoom of the frame view and is reset to 1 whenever another animation or frame tab is
        /// selected.
        /// </summary>
        public int scale = 1;
        public int fscale = 1;
        /// <summary>
        /// Margin around the sheet, in image pixels. Both the pictureBox1 sizing and the paint
        /// offset multiply it by scale, so at scale 2 the image starts 48 px in.
        /// </summary>
        public int ImageOffX = 24;
        public int ImageOffY = 24;

        /// <summary>
        /// Set in pictureBox2_Paint for each piece in turn, in unscaled frame coordinates. After a
        /// paint it holds the position of the last piece drawn.
        /// </summary>
        public int FrameXpos = 0;
        public int FrameYpos = 0;

        /// <summary>
        /// Stays null until a file is opened or saved through Save As. The save handler uses it to
        /// choose between overwriting and asking for a path.
        /// </summary>
        public string FileName = null;
        public bool saved = false;
       
        /// <summary>
        /// The loaded sheet. offMap doubles as the flag for whether an image is loaded: the paint,
        /// slice, zoom and timer code all test it for null.
        /// </summary>
        public Bitmap Image;
        public Bitmap offMap;
        /// <summary>
        /// Holds STATE_ARROW or STATE_CLIP; refreshItem reads it to decide which tool to recreate.
        /// </summary>
        private byte ItemState;    
        /// <summary>
        /// `item` is the active tool and receives the sheet view's mouse, draw and logic calls.
        /// clipItem stays null until slicing starts after an image is set, and the C# export checks
        /// it.
        /// </summary>
        public CLip clipItem;
        public Arrow arrowItem;
        private Item item;


        /// <summary>
        /// Holds boxed Rectangle slices, in sheet pixels at the current scale. The zoom buttons
        /// rescale the entries in place, and opening a file replaces the list with what
        /// readFrameData returns.
        /// </summary>
        public ArrayList RectList;
        /// <summary>
        /// Stores every animation, frame and piece, addressed by the animation and frame tab
        /// indices.
        /// </summary>
        public FrameData frameData;

        public Color previewColor;
         
        /// <summary>
        /// Hold the stored offset of each piece in the current frame, indexed by piece position and
        /// refilled on every paint. MouseUp reads them to commit a drag.
        /// </summary>
        private int[] startX = new int[200];
        private int[] startY = new int[200];
        /// <summary>
        /// offx and offy are the drag distance in unscaled frame pixels. They are added to the
        /// selected piece while painting and reset on mouse up.
        /// </summary>
        private int offx = 0;
        private int offy = 0;
        /// <summary>
        /// Mouse position at the moment of the press, measured from the view's centre and divided
        /// by fscale.
        /// </summary>
        private int x = 0;
        private int y = 0;
        /// <summary>
        /// Index of the selected piece in the current frame, or -1 when no piece is selected.
        /// </summary>
        private int SelectRectIndex = -1;

        private ToolTip toolTip;

        /// <summary>
        /// Background of the sheet view. The skin menu items change it, and both paint handlers
        /// reapply it.
        /// </summary>
        private Color backColor;

        public Form1()
		{   
			// Every control must exist before the lines below use them, so the designer setup runs
			// first.
			InitializeComponent();
            //提示             
            toolTip = new ToolTip();
            toolTip.AutoPopDelay = 3000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(clipBtn, "切片");
            toolTip.SetToolTip(arrowBtn, "光标");
            toolTip.SetToolTip(zoomInBtn, "放大");
            toolTip.SetToolTip(zoomOutBtn, "缩小");
            toolTip.SetToolTip(addAniBtn, "添加动画");
            toolTip.SetToolTip(delAniBtn, "删除动画");
            toolTip.SetToolTip(addFrameBtn, "添加帧");
            toolTip.SetToolTip(delFrameBtn, "删除帧");
            toolTip.SetToolTip(ZoomInFBtn, "放大");
            toolTip.SetToolTip(ZoomOutFBtn, "缩小");
            toolTip.SetToolTip(FlipBtn, "逆时针旋转90°");
            toolTip.SetToolTip(RoteBtn, "顺时针旋转90°");
            toolTip.SetToolTip(XmirrorBtn, "水平镜像");
            toolTip.SetToolTip(YmirrorBtn, "垂直镜像");
            toolTip.SetToolTip(AnimationEdit, "动画编辑");
            toolTip.SetToolTip(copyAnimationBtn, "复制动画");
          
			// The arrow is the default tool. It is given the form so that it can read the form's
			// fields.
			arrowItem = new Arrow(this);
            item = arrowItem;

            // The designer does not connect the first animation's frame tabs to tabExSelected, so
            // that is done here. Animations selected later are connected in
            // AnimationTabControl_SelectedIndexChanged.
            FrameTabcontrol.SelectedTab.Paint += new PaintEventHandler(SelectedTab_Paint);
            FrameTabcontrol.SelectedIndexChanged += new EventHandler(tabExSelected_SelectedIndexChanged);
            frameData = new FrameData();
            RectList = new ArrayList();

            // Fits the frame view to the first frame page at fscale 1.
            pictureBox2.Width = Frame1.Width;
            pictureBox2.Height = Frame1.Height;

            backColor =Color.FromArgb(88, 87, 104);
		}

        /// <summary>
        /// Under Mono, Form.Refresh repaints only the form's direct children, so the sheet and
        /// frame views that lie deeper are refreshed here too.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            pictureBox1.Refresh();
            pictureBox2.Refresh();
        }

        #region 设置图片参数
        /// <summary>
        /// Composes only the visible window of the sheet. offMap is sized to panel3, and the scaled
        /// image is drawn into it shifted by the scroll position minus the margin. Example at scale
        /// 2, so a 48 px margin, with a scroll of 100: DrawX is -52 and offMap is placed at x 100,
        /// so image pixel 52 lands there. With a scroll of 20, offMap is placed at 48 and the image
        /// is drawn from its left edge.
        /// </summary>
        private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {   
            if (offMap != null)
            {
                offMap = new System.Drawing.Bitmap(panel3.Width, panel3.Height);
                Graphics g = Graphics.FromImage(offMap);
                g.Clear(backColor);
                // Nearest-neighbour sampling with half-pixel offset keeps zoomed pixels as sharp
                // square blocks.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                int offImgX = ImageOffX * scale;
                int offImgY = ImageOffY * scale;

                int DrawX = 0;
                int DrawY = 0;
                int panelDrawX = 0;
                int panelDrawY = 0;

                if (panel3.HorizontalScroll.Value < offImgX)
                {
                    DrawX = 0;
                    panelDrawX = offImgX;
                }
                else
                {
                    DrawX = -panel3.HorizontalScroll.Value + offImgX;
                    panelDrawX = panel3.HorizontalScroll.Value;
                }

                if (panel3.VerticalScroll.Value < offImgY)
                {
                    DrawY = 0;
                    panelDrawY = offImgY;
                }
                else
                {
                    DrawY = -panel3.VerticalScroll.Value + offImgY;
                    panelDrawY = panel3.VerticalScroll.Value;
                }

                g.DrawImage(Image, DrawX, DrawY, Image.Width * scale, Image.Height * scale);
                e.Graphics.DrawImage(offMap, panelDrawX, panelDrawY);

                // The tool overlay is drawn straight onto the control after the sheet, so it
                // appears above the image.
                drawItem(e.Graphics);

                g.Dispose();
                offMap.Dispose();
                e.Dispose();
            }
            else
            {
                // With no image loaded, only the background colour is painted.
                e.Graphics.Clear(backColor);
            }
        }
        #endregion

        #region //跟据条件绘制图形
        private void drawItem(Graphics g)
        {
            // item is null after NewEditor, until a file is opened or a tool button is clicked.
            if (item != null) item.drawItem(g);                      
            
          
        }
        #endregion

        #region //跟据条件判断图形是否缩放
        private void ItemLogic()
        {
            if (item != null)
            {
                // Called by timer1 every tick while an image is loaded.
                item.runLogic();
            }
        }
        #endregion


        #region 载入Image
        /// <summary>
        /// 载入图片
        /// </summary>
		private void 载入图片ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            while (scale > 1) zoomOutBtn_Click(null, null);
            // Only PNG is offered by default; the second filter entry allows any file that Bitmap
            // can read.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "image files (*.png)|*.png|all file|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Processes pending window messages, so the area under the closed dialog can
                // repaint before the bitmap is loaded.
                Application.DoEvents();

                SetImage(dialog.FileName);              
                // Loading a new sheet counts as an unsaved change.
                saved = false;

                Application.DoEvents();
            }

            // After a load attempt the tool, its state and the zoom always return to the arrow
            // tool at scale 1, even if the dialog was cancelled. The sheet and its slices were
            // zoomed out before the dialog, so they match scale 1.
            item = arrowItem;
            splitter1.Location = new Point(400, 0);
            ItemState = STATE_ARROW;

            scale = 1;
            
            pictureBox1.Invalidate();
            pictureBox2.Invalidate();
		}

        //切换图片  
        private void SetImage(string filename)
        {
            // The path is kept even when loading fails, and the failure path also clears offMap,
            // so the sheet view then draws only its background.
            ImagePath = filename;
            Image = null;
            try
            {
                Image = new Bitmap(ImagePath);
            }
            catch
            {
                Image = null;
                offMap = null;
                MessageBox.Show(" 图片路径与指定不符，请手动载入图片" );
            }


            if (Image != null)
            {
                // The view is sized for the scaled image plus a margin on each side. For a 100x80
                // image at scale 1 that gives 148x128.
                pictureBox1.Width = Image.Width * scale + ImageOffX * scale * 2;
                pictureBox1.Height = Image.Height * scale + ImageOffY * scale * 2;

                // This bitmap only marks an image as loaded; pictureBox1_Paint replaces offMap
                // with a panel-sized one on each paint.
                offMap = new Bitmap(Image.Width, Image.Height);
            }

            pictureBox1.Invalidate();
            //切换图片时候如果上次有切片，重新刷新切片矩形
            clipItem = null;
        }
        #endregion

        #region 切片，并设置切片矩形坐标
        /// <summary>
        /// 切片，并设置切片矩形坐标
        /// </summary>
		private void clipBtn_Click(object sender, System.EventArgs e)
		{
            
            // Slicing starts only when an image is loaded. Each click builds a new CLip sized to
            // the scaled image, which replaces any earlier clipItem.
            if (offMap != null)
            {
                // The arrow tool is disposed before the slicing tool takes its place as item.
                arrowItem.dispose();
                ItemState = STATE_CLIP;
                clipItem = new CLip(Image.Width * scale, Image.Height * scale, this);
                item = clipItem;                   
               
            }
           
		}
        #endregion

        #region 切片矩形操作
        /// <summary>
        /// 鼠标移动
        /// </summary>
		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Mouse moves go to whichever tool is active. The slicing tool's view is then
            // repainted by timer1.
            if (item != null)
            {
                item.MouseMove(e);
            }            
		}

        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // After the tool handles the press, Refresh repaints both views through the override
            // above.
            if (item != null) item.MouseDown(e);
            this.Refresh();            
		}   

        /// <summary>
        /// 退出窗体
        /// </summary>
        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Once saved and not edited since, closing exits without a prompt. Any answer other
            // than Yes or No, such as Cancel or closing the box, keeps the form open.
            if (saved)
            {
                return;
            }
            // Yes saves, No closes without saving, and any other answer cancels the close.
            DialogResult result = MessageBox.Show("尚未保存，是否要保存文件？","actionEditor", MessageBoxButtons.YesNoCancel);
            if(result == DialogResult.Yes)
            {
                // On Yes the save runs, and closing continues only if it wrote the file.
                保存ToolStripMenuItem_Click(null, null);
                e.Cancel = !saved;
            }
            else if(result != DialogResult.No)
            {
                e.Cancel = true;
            }
            
        }
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing the button ends the tool's drag or slice.
            if (item != null) item.MouseUp(e);
        } 
        #endregion

        #region 导出成C语言
        /// <summary>
        /// Exporting needs a slicing tool and at least one slice. The same message is shown when
        /// either is missing.
        /// </summary>
        private void cCodeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (clipItem != null)
            {
                if (RectList.Count > 0)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        saveArray(dialog.FileName, RectList);
                    }
                }
                else
                {
                    MessageBox.Show("没有切片数据！");
                }
            }
            else
            {
                MessageBox.Show("没有切片数据！");
            }
        }
        /// <summary>
        /// FileMode.Create makes a new file or empties an existing one.
        /// </summary>
        private void saveArray(string fileName, ArrayList arrayList)
        {
            //打开文件
            System.IO.FileStream m = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(m);
            foreach (Object o in arrayList)
            {
                Rectangle r = (Rectangle)o;
                // One line per slice, in the form new int[]{X,Y,W,H},. The values are in image
                // pixels. For example, at scale 2 a 16x16 tile at 8,8 is written as 8,8,16,16.
                sw.WriteLine("new int[]{" + r.X / scale + "," + r.Y / scale + "," + r.Width / scale + "," + r.Height / scale + "},");
            }
            // Closing the writer flushes the buffered text before the stream itself is closed.
            sw.Close();
            m.Close();
        }
        #endregion

        #region //按钮事件区
        //选择
        private void arrowBtn_Click(object sender, EventArgs e)
        {
            // Reuses the existing arrow instance rather than building a new one, unlike
            // refreshItem.
            item = arrowItem;
            splitter1.Location = new Point(400, 0);
            ItemState = STATE_ARROW;
            pictureBox1.Invalidate();
        }

        //添加帧
        private void addFrameBtn_Click(object sender, EventArgs e)
        {
            //选取当前选项卡
            TabControlEx FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
            //创建新选项卡
            TabPage framePage = new TabPage();
            // Numbering continues from the current count, so with three frames the new tab is
            // "Frame4" with tag 4.
            framePage.Tag = FrameTab.TabPages.Count + 1;
            framePage.Name = "Frame" + framePage.Tag;
            framePage.Text = "帧—" + framePage.Tag;
            framePage.BackColor = Color.Black;
            framePage.AutoScroll = true;
            //向选项卡添加新图层
            FrameTab.TabPages.Add(framePage);
            //选取新创建选项卡
            FrameTab.SelectedTab = framePage;
        }

        //删除帧
        private void delFrameBtn_Click(object sender, EventArgs e)
        {
            //选取当前选项卡
            TabControlEx FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
            // The last frame is never removed. Data is removed first because GetActionFpage reads
            // the selection, which the next steps change.
            int i = 0;
            if (FrameTab.TabPages.Count > 1)
            {
                frameData.delFrameData(GetActionApage(), GetActionFpage());
                SelectRectIndex = -1;
                saved = false;
                // The first remaining frame is selected before the removal, as .NET selects it
                // after; Mono would keep the index and show no page.
                TabPage page = FrameTab.SelectedTab;
                FrameTab.SelectedIndex = FrameTab.SelectedIndex == 0 ? 1 : 0;
                FrameTab.TabPages.Remove(page);
            }
            // Names and texts are renumbered 1..n even when nothing was removed, while each page's
            // Tag keeps its old value.
            foreach (TabPage page in FrameTab.TabPages)
            {
                i++;
                page.Name = "Frame" + i;
                page.Text = "帧—" + i;
            }
        }

        //添加动画
        private void addAniBtn_Click(object sender, EventArgs e)
        {
            //创建新显示动画选项卡
            TabPage animationPage = new TabPage();
            // Numbered from the current count; for example, with two animations the new one is
            // "Animation3".
            animationPage.Tag = AnimationTabControl.TabPages.Count + 1;
            animationPage.Name = "Animation" + animationPage.Tag;
            animationPage.Text = "动画—" + animationPage.Tag;
            //向选项卡添加新AnimationTabControl
            TabControlEx FrameTab = new TabControlEx();
            FrameTab.Dock = DockStyle.Fill;    
            //创建新单个帧动画选项卡
            TabPage framePage = new TabPage();
            framePage.Tag = FrameTab.TabPages.Count + 1;
            framePage.Name = "Frame" + framePage.Tag;
            framePage.Text = "帧—" + framePage.Tag;
            framePage.BackColor = Color.Black;
            framePage.AutoScroll = true;
            FrameTab.TabPages.Add(framePage);

            animationPage.Controls.Add(FrameTab);
            //向选项卡添加新图层
            AnimationTabControl.TabPages.Add(animationPage);
            //选取新创建选项卡
            AnimationTabControl.SelectedTab = animationPage;
        }

        //删除动画
        private void delAniBtn_Click(object sender, EventArgs e)
        {
            // The last animation is never removed. Its data is deleted first, while GetActionApage
            // still returns its index.
            int i = 0;
            if (AnimationTabControl.TabPages.Count > 1)
            {
                frameData.delAniData(GetActionApage());
                SelectRectIndex = -1;
                saved = false;
                TabPage page = AnimationTabControl.SelectedTab;
                // Selection moves first, so pictureBox2 has already been moved into the other
                // animation's frame page before this page's controls are cleared.
                AnimationTabControl.SelectedIndex = AnimationTabControl.SelectedIndex == 0 ? 1 : 0;
                page.Controls.Clear();
                AnimationTabControl.TabPages.Remove(page);
            }
            foreach (TabPage page in AnimationTabControl.TabPages)
            {
                i++;
                page.Name = "Animation" + i;
                page.Text = "动画—" + i;
            }
        }

        /// <summary>
        /// Removing a handler before adding it keeps a single subscription, even when the same tab
        /// or tab control is selected many times.
        /// </summary>
        private void AnimationTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            TabControlEx FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
            FrameTab.SelectedTab.Paint -= new PaintEventHandler(SelectedTab_Paint);
            FrameTab.SelectedTab.Paint += new PaintEventHandler(SelectedTab_Paint);
            // Each selection starts the frame view again at zoom 1, sized to the newly selected
            // page.
            fscale = 1;

            pictureBox2.Width = PanelWidth * fscale;
            pictureBox2.Height = PanelHeight * fscale;
            // A control has only one parent, so adding it here moves pictureBox2 out of the
            // previous page.
            FrameTab.SelectedTab.Controls.Add(pictureBox2); // pictureBox2加入

            FrameTab.SelectedIndexChanged -= new EventHandler(tabExSelected_SelectedIndexChanged);
            FrameTab.SelectedIndexChanged += new EventHandler(tabExSelected_SelectedIndexChanged);
        }

        /// <summary>
        /// Does for frame tabs what AnimationTabControl_SelectedIndexChanged does for animations:
        /// it reconnects the paint handler, resets the zoom and moves pictureBox2 into the selected
        /// page.
        /// </summary>
        private void tabExSelected_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ((TabControlEx)sender).SelectedTab.Paint -= new PaintEventHandler(SelectedTab_Paint);
            ((TabControlEx)sender).SelectedTab.Paint += new PaintEventHandler(SelectedTab_Paint);
            fscale = 1;

            pictureBox2.Width = PanelWidth * fscale;
            pictureBox2.Height = PanelHeight * fscale;
            ((TabControlEx)sender).SelectedTab.Controls.Add(pictureBox2); // pictureBox2加入
        }

        private void SelectedTab_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {            
            
        }

        /// <summary>
        /// The animation tab index is the first key for every frameData lookup.
        /// </summary>
        public int GetActionApage()
        {
            return AnimationTabControl.SelectedIndex;
        }

        /// <summary>
        /// Assumes the selected animation page's first control is its frame tab control;
        /// addAniBtn_Click and the designer both set pages up that way.
        /// </summary>
        public int GetActionFpage()
        {
            TabControlEx FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
            return FrameTab.SelectedIndex;
        }

        /// <summary>
        /// Clears to transparent and draws a lime crosshair at the centre of the zoomed view. Each
        /// piece's top-left corner sits at centre minus its offset in unscaled pixels, and that
        /// point is zoomed about the centre. Example with a 300 px page at fscale 2, so width 600,
        /// and offX 10: FrameXpos is 290 and the screen x is (290-300)*2+300 = 280, which is 20 px
        /// left of centre.
        /// </summary>
        private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;            
            g.Clear(Color.FromArgb(0,Color.Black));
            int width = PanelWidth * fscale;
            int height = PanelHeight * fscale;
            g.DrawLine(Pens.Lime, new Point(0, height / 2), new Point(width, height / 2));
            g.DrawLine(Pens.Lime, new Point(width / 2, 0), new Point(width / 2, height));
            ArrayList arrlist = frameData.getPageRect(GetActionApage(), GetActionFpage());
            int i = 0;
            foreach (FrameData.Data temp in arrlist)
            {
                Rectangle rect = temp.Rect;
                // Records the stored offset of each piece by index, so MouseUp can commit a drag
                // from it.
                startX[i] = temp.offX;
                startY[i] = temp.offY;
                if (SelectRectIndex == i)
                {
                    FrameXpos = width / 2 - temp.offX + offx;
                    FrameYpos = height / 2 - temp.offY + offy;
                }
                else
                {
                    FrameXpos = width / 2 - temp.offX;
                    FrameYpos = height / 2 - temp.offY;
                }

                if (Image != null)
                {
                    // A rotated or mirrored piece is cut from the sheet into its own bitmap and
                    // passed to Tools.RoteImage with its flip state and mirror flag. It is then
                    // enlarged by fscale and drawn, with a red outline when selected.
                    if (temp.FlipState != (int)FlipType.None || temp.Mirror)
                    {
                        Bitmap image = new Bitmap(rect.Width, rect.Height);
                        Graphics graphics = Graphics.FromImage(image);
                        graphics.DrawImage(Image, 0, 0, rect, GraphicsUnit.Pixel);
                        Tools.RoteImage(image, temp.FlipState, temp.Mirror);
                        //旋转后的图片         
                        Bitmap bitmap = new Bitmap(image.Width * fscale, image.Height * fscale);
                        Graphics g2 = Graphics.FromImage(bitmap);
                        g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        g2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                        g2.DrawImage(image, 0, 0, image.Width * fscale, image.Height * fscale);
                        g.DrawImage(bitmap, (FrameXpos - width / 2) * fscale + width / 2, (FrameYpos - height / 2) * fscale + height / 2);
                        if (SelectRectIndex == i) g.DrawRectangle(Pens.Red, new Rectangle((FrameXpos - width / 2) * fscale + width / 2, (FrameYpos - height / 2) * fscale + height / 2, bitmap.Width, bitmap.Height));
                        g2.Dispose();
                        bitmap.Dispose();
                        graphics.Dispose();
                        image.Dispose();
                    }
                    else
                    {
                        // An untransformed piece is cut, enlarged with nearest-neighbour sampling,
                        // and drawn at the same zoomed position.
                        Bitmap image = new Bitmap(rect.Width, rect.Height);
                        Graphics graphics = Graphics.FromImage(image);
                        graphics.DrawImage(Image, 0, 0, rect, GraphicsUnit.Pixel);
                        Bitmap bitmap = new Bitmap(image.Width * fscale, image.Height * fscale);
                        Graphics g2 = Graphics.FromImage(bitmap);
                        g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        g2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                        g2.DrawImage(image, 0, 0, image.Width * fscale, image.Height * fscale);
                        g.DrawImage(bitmap, (FrameXpos - width / 2) * fscale + width / 2, (FrameYpos - height / 2) * fscale + height / 2);
                        if (SelectRectIndex == i) g.DrawRectangle(Pens.Red, new Rectangle((FrameXpos - width / 2) * fscale + width / 2, (FrameYpos - height / 2) * fscale + height / 2, bitmap.Width, bitmap.Height));
                        g2.Dispose();
                        bitmap.Dispose();
                        graphics.Dispose();
                        image.Dispose();
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// While the left button is held on a selected piece, the drag distance is the pointer
        /// minus the press point, both in unscaled pixels from the centre. Example at fscale 2 in a
        /// 600 px view: a press at 340 gives x 20, and a move to 360 gives offx 30 - 20 = 10.
        /// </summary>
        private void pictureBox2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (SelectRectIndex != -1)
                {
                    offx = (e.X - pictureBox2.Width / 2) / fscale - x;
                    offy = (e.Y - pictureBox2.Height / 2) / fscale - y;
                }
            }
            pictureBox2.Invalidate();
        }

        private void pictureBox2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
            // The pointer is converted back to unscaled coordinates around the same centre, then
            // tested against each piece placed at centre minus its offset. The first piece hit in
            // list order is selected. A miss on every piece leaves SelectRectIndex at -1.
            if (e.Button == MouseButtons.Left)
            {
                ArrayList arrlist = frameData.getPageRect(GetActionApage(), GetActionFpage());
                if (arrlist != null)
                {
                    int i = 0;
                    //得到当前页面矩形
                    foreach (FrameData.Data temp in arrlist)
                    {
                        Rectangle rect = temp.Rect;
                        rect.X = pictureBox2.Width / 2 - temp.offX + offx;
                        rect.Y = pictureBox2.Height / 2 - temp.offY + offy;
                        //判断鼠标是否点击图片矩形
                        if (Tools.MouseInRect((e.X - pictureBox2.Width / 2) / fscale + pictureBox2.Width / 2, (e.Y - pictureBox2.Height / 2) / fscale + pictureBox2.Height / 2, rect))
                        {
                            SelectRectIndex = i;
                            x = (e.X - pictureBox2.Width / 2) / fscale;
                            y = (e.Y - pictureBox2.Height / 2) / fscale;
                            return;
                        }
                        SelectRectIndex = -1;
                        i++;
                    }
                }
            }
            //删除矩形
            else if(e.Button == MouseButtons.Right)
            {
                ArrayList arrlist = frameData.getPageRect(GetActionApage(), GetActionFpage());      
                int i = 0;
                foreach (FrameData.Data temp in arrlist)
                {   
                    Rectangle rect = temp.Rect;
                    rect.X = pictureBox2.Width / 2 - temp.offX + offx;
                    rect.Y = pictureBox2.Height / 2 - temp.offY + offy;
                    //判断鼠标是否点击图片矩形
                    if (Tools.MouseInRect((e.X - pictureBox2.Width / 2) / fscale + pictureBox2.Width / 2, (e.Y - pictureBox2.Height / 2) / fscale + pictureBox2.Height / 2, rect))
                    {
                        frameData.delSelectRect(GetActionApage(), GetActionFpage(), i);
                        SelectRectIndex = -1;
                        saved = false;
                        return;
                    }
                    i++;
                }  
            }
        }

        /// <summary>
        /// Because a piece is drawn at centre minus its offset, the new offset is the start offset
        /// minus the drag. Dragging right by 10 turns an offX of 10 into 0.
        /// </summary>
        private void pictureBox2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (SelectRectIndex != -1)
                {
                    frameData.setRectXY(GetActionApage(), GetActionFpage(), startX[SelectRectIndex] - offx, startY[SelectRectIndex] - offy, SelectRectIndex);
                    // A click without movement leaves the saved state as it was.
                    if (offx != 0 || offy != 0) saved = false;
                    offx = 0;
                    offy = 0;
                }
            }

        }

        private void AnimationEdit_Click(object sender, EventArgs e)
        {
            // The play window receives this form.
            PlayForm form = new PlayForm();
            form.init(this);
            form.Show();
        }

        //放大
        private void zoomInBtn_Click(object sender, EventArgs e)
        {
            //切片的坐标跟随倍数变化  
            if (offMap != null && scale < 8)
            {
                // Scale goes 1, 2, 4, 8. ArrayList holds boxed Rectangle values, so each doubled
                // slice is put back in its slot with RemoveAt and Insert.
                scale *= 2;
                offMap = new Bitmap(Image.Width * scale, Image.Height * scale);
                pictureBox1.Width = Image.Width * scale + ImageOffX * scale * 2;
                pictureBox1.Height = Image.Height * scale + ImageOffY * scale * 2;
                for (int i = 0; i < RectList.Count; i++)
                {
                    Rectangle rect = (Rectangle)RectList[i];
                    rect.X = rect.X * 2;
                    rect.Y = rect.Y * 2;
                    rect.Width = rect.Width * 2;
                    rect.Height = rect.Height * 2;
                    RectList.RemoveAt(i);
                    RectList.Insert(i, rect);
                }

                // The tool is rebuilt so that it matches the new image size.
                refreshItem();
            }

            // Runs on every click, even when the zoom is already at its limit.
            GC.Collect();
        }

        //缩小
        private void zoomOutBtn_Click(object sender, EventArgs e)
        {
            //切片的坐标跟随倍数变化
            if (offMap != null)
            {
                if (scale != 1)
                {
                    // Halving uses integer division, so odd values round down; a slice x of 5
                    // becomes 2.
                    scale /= 2;
                    offMap = new Bitmap(Image.Width * scale, Image.Height * scale);
                    pictureBox1.Width = Image.Width * scale + ImageOffX * scale * 2;
                    pictureBox1.Height = Image.Height * scale + ImageOffY * scale * 2;
                    for (int i = 0; i < RectList.Count; i++)
                    {
                        Rectangle rect = (Rectangle)RectList[i];
                        rect.X = rect.X / 2;
                        rect.Y = rect.Y / 2;
                        rect.Width = rect.Width / 2;
                        rect.Height = rect.Height / 2;
                        RectList.RemoveAt(i);
                        RectList.Insert(i, rect);
                    }

                    refreshItem();
                }
            }
        }

        /// <summary>
        /// 刷新鼠标坐标
        /// </summary>
        private void refreshItem()
        {
            // Unlike arrowBtn_Click, this creates a fresh Arrow rather than reusing the old one.
            switch (ItemState)
            {
                case STATE_ARROW:
                    arrowItem = new Arrow(this);
                    item = arrowItem;
                    break;

                case STATE_CLIP:
                    // The slicing tool is created from the scaled image size, the same as in
                    // clipBtn_Click.
                    clipItem = new CLip(Image.Width * scale, Image.Height * scale, this);
                    item = clipItem;
                    break;
            }
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Frame zoom doubles up to 8. The scroll position is then centred so the crosshair stays
        /// in view.
        /// </summary>
        private void ZoomInFBtn_Click(object sender, EventArgs e)
        {
            if (fscale < 8)
            {
                fscale *= 2;
                pictureBox2.Width = PanelWidth * fscale;
                pictureBox2.Height = PanelHeight * fscale;
                setScrollPos();
                this.Refresh();
            }
        }

        /// <summary>
        /// Frame zoom halves down to 1, and the view is centred again afterwards.
        /// </summary>
        private void ZoomOutFBtn_Click(object sender, EventArgs e)
        {
            if (fscale > 1)
            {
                fscale /= 2;
                pictureBox2.Width = PanelWidth * fscale;
                pictureBox2.Height = PanelHeight * fscale;
                setScrollPos();
                this.Refresh();
            }
        }

        /// <summary>
        /// Passes Anticlockwise with no mirror for the selected piece of the current frame.
        /// </summary>
        private void FlipBtn_Click(object sender, EventArgs e)
        {
            if (SelectRectIndex != -1)
            {
                frameData.setRectFlip(GetActionApage(), GetActionFpage(), SelectRectIndex, (int)FlipType.Anticlockwise, false);
                saved = false;
                this.Refresh();
            }
        }

        private void RoteBtn_Click(object sender, EventArgs e)
        {
            if (SelectRectIndex != -1)
            {
                // Passes Clockwise with no mirror.
                frameData.setRectFlip(GetActionApage(), GetActionFpage(), SelectRectIndex, (int)FlipType.Clockwise, false);
                saved = false;
                this.Refresh();
            }
        }

        private void XmirrorBtn_Click(object sender, EventArgs e)
        {
            if (SelectRectIndex != -1)
            {
                // Horizontal mirror is sent as FlipType.None with the mirror flag set.
                frameData.setRectFlip(GetActionApage(), GetActionFpage(), SelectRectIndex, (int)FlipType.None, true);
                saved = false;
                this.Refresh();
            }
        }

        private void YmirrorBtn_Click(object sender, EventArgs e)
        {
            if (SelectRectIndex != -1)
            {
                // Vertical mirror is sent as FlipType.Half with the mirror flag set.
                frameData.setRectFlip(GetActionApage(), GetActionFpage(), SelectRectIndex, (int)FlipType.Half, true);
                saved = false;
                this.Refresh();
            }
        }

        /// <summary>
        /// 复制动画
        /// </summary>
        private void copyAnimationBtn_Click(object sender, EventArgs e)
        {
            // copyAnimation is given the index the new animation tab will have. A tab plus
            // frameCount - 1 frames are then added, because the new tab already comes with one
            // frame. The source's tabs are counted, as frames without pieces have no data.
            int frameCount = FrameActived.TabPages.Count;
            // The data copy runs before the tabs are added. addAniBtn_Click selects the new
            // animation, so the frames added below go into it.
            frameData.copyAnimation(GetActionApage(), AnimationTabControl.TabPages.Count);
            saved = false;
            addAniBtn_Click(null, null);
            for (int i = 0; i < frameCount-1; i++)
            {
                addFrameBtn_Click(null,null);
            }
        }

        #endregion
        /// <summary>
        /// Tool logic runs only while an image is loaded. While slicing, the sheet view is also
        /// repainted on every 20 ms tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (offMap != null) ItemLogic();

            if (item == clipItem)
            {
                pictureBox1.Invalidate();
            }
        }       

        private void 换肤ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void 默认ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores the default background and switches the skin engine off.
            backColor = Color.FromArgb(88, 87, 104);
            panel3.BackColor = backColor;
            pictureBox1.BackColor = backColor;
            skinEngine1.Active = false;
            this.Refresh();
        }

        private void 蓝色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads a skin file from the skin folder under the program's directory; the background
            // colour is left unchanged.
            skinEngine1.Active = true;
            skinEngine1.SkinFile = (Application.StartupPath + "\\skin\\DiamondBlue.ssk");
            panel3.Invalidate();
            this.Refresh();
        }

        private void 绿色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to the green skin and also makes the sheet background green.
            skinEngine1.Active = true;
            skinEngine1.SkinFile = (Application.StartupPath + "\\skin\\DiamondGreen.ssk");
            backColor = Color.Green;
            panel3.BackColor = Color.Green; 
            pictureBox1.BackColor = Color.Green;
            panel3.Invalidate();
            this.Refresh();
        }

        private void 黑色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches skin without calling Refresh, so only panel3 is repainted at once.
            skinEngine1.Active = true;
            skinEngine1.SkinFile = (Application.StartupPath + "\\skin\\CalmnessColor2.ssk");
            panel3.Invalidate();
        }

        private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Reapplies backColor on every paint, so the panel follows the latest colour choice.
            panel3.BackColor = backColor;
        }

        //新建编辑器
        private void 新建ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the name makes the next Save ask for a path.
            FileName = null;
            NewEditor();

            // The sheet view is put back to a fixed size, since there is no image to size it from.
            pictureBox1.Width = 309;
            pictureBox1.Height = 380;

            saved = false;

            this.Refresh();
        }

        private void NewEditor()
        {
            // With item and offMap both null, the tool, timer and zoom code do nothing until an
            // image is loaded.
            item = null;
            offMap = null;

            ImagePath = null;
            RectList.Clear();           
            RectList = new ArrayList();
            frameData = new FrameData();
            SelectRectIndex = -1;
            scale = 1;
            fscale = 1;
            pictureBox2.Width = PanelWidth * fscale;
            pictureBox2.Height = PanelHeight * fscale;

            //初始化clip界面
            TabControlEx FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
            //删除除第一页外的所有页面
            while (FrameTab.TabPages.Count > 1)
            {
                delFrameBtn_Click(null, null);
            }
            //删除除第一页外的所有页面
            while (AnimationTabControl.TabPages.Count > 1)
            {
                delAniBtn_Click(null, null);
                FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
                //删除除第一页外的所有页面
                while (FrameTab.TabPages.Count > 1)
                {
                    delFrameBtn_Click(null, null);
                }
            }
        }


        /// <summary>
        /// 打开文件
        /// </summary>
        private void 打开ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reads the parts of a .aek file used here. It seeks to byte 21, reads a one-byte path
            // length, then the path in the system default encoding. Then come a two-byte
            // little-endian piece count and 16 bytes for each piece, which go to readFrameData.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "aek file(*.aek)|*.aek";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                byte[] head;
                this.FileName = dialog.FileName;

                //初始化
                NewEditor();

                #region //设置图片路径和图片

                head = new byte[100];
                System.IO.FileStream stream = new System.IO.FileStream(dialog.FileName, System.IO.FileMode.Open);
                stream.Seek(21, System.IO.SeekOrigin.Begin);
                stream.Read(head, 0, 1);

                // A zero length means no image path was stored, and the user is told to load the
                // image by hand.
                int num = head[0];
                if (num > 0)
                {
                    head = new byte[num];
                    stream.Read(head, 0, num);

                    ImagePath = System.Text.Encoding.Default.GetString(head);
                    SetImage(ImagePath);
                }
                else
                {
                    MessageBox.Show("没有图片文件路径，请手动载入");
                }
                #endregion           

                #region //设置矩形坐标
                head = new byte[2];
                stream.Read(head, 0, 2);

                // Low byte first: bytes 0x2C, 0x01 give 44 + 256 = 300 pieces, so 4800 bytes are
                // read.
                int pieceCount = head[0] + (head[1] << 8);

                head = new byte[pieceCount * 16];
                stream.Read(head, 0, pieceCount * 16);
                // NewEditor reset scale to 1, so the returned slices match the unzoomed sheet.
                RectList = frameData.readFrameData(head);

                item = arrowItem;
                ItemState = STATE_ARROW;
                #endregion

                // Rebuilds the tabs from the loaded counts. The first animation reuses the
                // existing tab, and each animation gets Fsum - 1 extra frames because new tabs
                // start with one. addAniBtn_Click selects each new animation, so addFrameBtn_Click
                // adds its frames there.
                int Asum = frameData.getAnimationNums();    //动画数
                for (int i = 0; i < Asum; i++)
                {
                    if (i!=0) addAniBtn_Click(null, null);

                    int Fsum = frameData.getFrameNums(i);//每个动画帧数
                    for (int j = 0; j < Fsum-1; j++)
                    {       //添加帧                  
                        addFrameBtn_Click(null, null);

                    }
                }
                Application.DoEvents();
                this.Refresh();

                stream.Flush();
                stream.Close();

                // A freshly opened file still counts as unsaved, so closing it asks first.
                saved = false;
            }
        }

        //另存为
        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FileMode.Create overwrites any file of that name. The path is remembered, so later
            // saves go to the same file.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "aek file(*.aek)|*.aek";
            dialog.FileName = "UnTitled.aek";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.FileName = dialog.FileName;
                byte[] buffer;
                FileStream file = new FileStream(dialog.FileName, FileMode.Create);
                buffer = this.frameData.saveFrameData();
                file.Write(buffer, 0, buffer.Length);

                file.Flush();
                file.Close();
                saved = true;
            }
        }
        //保存
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes only if the remembered file still exists, emptying it first. If it does not
            // exist, nothing is written and `saved` keeps its value.
            if (FileName != null)
            {
                System.IO.FileInfo finfo = new System.IO.FileInfo(FileName);
                if (finfo.Exists)
                {
                    byte[] buffer;
                    FileStream file = new FileStream(FileName, FileMode.Truncate);
                    buffer = this.frameData.saveFrameData();
                    file.Write(buffer, 0, buffer.Length);

                    file.Flush();
                    file.Close();
                    saved = true;
                }
            }
            else 另存为ToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Application.Exit raises FormClosing, so the unsaved-changes prompt still appears.
            Application.Exit();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Under Mono the form is scaled to its font when it loads, after the constructor sized
            // pictureBox2, so the frame view is fitted to its page again here.
            OnResize(e);
        }

        /// <summary>
        /// panel3 gets half the width left between the side panels. For a 726 px form that is
        /// (726-46-46)/2 = 317.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            panel3.Width = (this.Width - panel1.Width - panel2.Width) / 2;

            // The frame view follows its page size, and it is recentred when zoomed.
            pictureBox2.Width = PanelWidth * fscale;
            pictureBox2.Height = PanelHeight * fscale;
            if(fscale!=1) setScrollPos();
        }

        /// <summary>
        /// Size of the selected frame page of the selected animation, at zoom 1; pictureBox2 is
        /// sized as this times fscale.
        /// </summary>
        public int PanelWidth
        {
            get
            {
                TabControlEx FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
                return FrameTab.SelectedTab.Width;
            }
        }
        public int PanelHeight
        {
            get
            {
                TabControlEx FrameTab = (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
                return FrameTab.SelectedTab.Height;
            }
        }
        /// <summary>
        /// The frame tab control of the selected animation.
        /// </summary>
        public TabControlEx FrameActived
        {
            get
            {
                return (TabControlEx)AnimationTabControl.SelectedTab.Controls[0];
            }
        }

        /// <summary>
        /// Centres both scroll bars on the middle of pictureBox2: half the content minus half the
        /// visible page. For a 600 px width and a LargeChange of 300, the value is 150.
        /// </summary>
        private void setScrollPos()
        {
            if (FrameActived.SelectedTab.HorizontalScroll != null)
            {
                FrameActived.SelectedTab.HorizontalScroll.Value = pictureBox2.Width / 2 - FrameActived.SelectedTab.HorizontalScroll.LargeChange / 2;
            }
            if (FrameActived.SelectedTab.VerticalScroll != null)
            {
                FrameActived.SelectedTab.VerticalScroll.Value = pictureBox2.Height / 2 - FrameActived.SelectedTab.VerticalScroll.LargeChange / 2;

                if (FrameActived.SelectedTab.VerticalScroll.Value != pictureBox2.Height / 2 - FrameActived.SelectedTab.VerticalScroll.LargeChange / 2)
                {//错误时再设定一次
                    FrameActived.SelectedTab.VerticalScroll.Value = pictureBox2.Height / 2 - FrameActived.SelectedTab.VerticalScroll.LargeChange / 2;
                }
            }
        }

        /// <summary>
        /// 批量添加动画
        /// </summary>
        private void addanumBtn_Click(object sender, EventArgs e)
        {
            // Asks for a count in a modal numForm and adds that many animations, each with one
            // frame. addanumBtn is hidden in the designer layout.
            int nums = 0;
            numForm f = new numForm(false);
            f.ShowDialog();
            nums = f.nums;
            f.Close();
            if (nums > 0)
            {
                for (int i = 0; i < nums; i++)
                {
                    addAniBtn_Click(null, null);
                }
            }
        }
        //导出帧-图块关系
        private void 帧图块数ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Writes one nested brace list of getTilenums values, with one inner list per
            // animation and one value per frame. Two animations with 2 and 1 frames give
            // {{3,5},{2}}.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            dialog.FileName = "Untitled.txt";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream m = new FileStream(dialog.FileName, FileMode.Create);
                StreamWriter sw = new StreamWriter(m);

                int action = this.frameData.getAnimationNums();
                int[][] tile = new int[action][];

                string str = "{";
                for (int i = 0; i < action; i++)
                {
                    tile[i] = new int[frameData.getFrameNums(i)];
                    str += "{";
                    for (int j = 0; j < tile[i].Length; j++)
                    {
                        tile[i][j] = this.frameData.getTilenums(i, j);
                        if (j == tile[i].Length - 1)
                            str += "" + this.frameData.getTilenums(i, j);
                        else
                            str += "" + this.frameData.getTilenums(i, j) + ",";
                    }
                    if (i == action - 1) str += "}";
                    else str += "},";
                }
                str += "}";
                sw.WriteLine(str);
                sw.Close();
                m.Close();
            }
        }

        //关于
        private void aboutMenu_Click(object sender, EventArgs e)
        {
            // Shows the about box as a modal dialog.
            new aboutForm().ShowDialog();
        }
	}
}
