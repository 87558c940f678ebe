/*
 * Shows a preview window for one action's frames. init loads, from the owning Form1, one list of
 * pieces per frame, and timer1 repaints pictureBox1 and, while playing, steps index through them.
 * Each piece is cut from Engine.Image by its rectangle, flipped when its data asks for it, and
 * drawn around the box centre at its stored offset, scaled by scale. Checked frames in
 * checkedListBox1 are drawn together, with the current one faded when the onion box is on.
 * Dragging or key-nudging the current frame builds up offx and offy, which mouse-up or key-up
 * writes back through SetFrameXY before the list is reloaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace actionEditor
{
    public class PlayForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button ZoomOutBtn;
        private System.Windows.Forms.Button ZoomInBtn;
        private System.Windows.Forms.CheckBox GridView;
        private System.Windows.Forms.Button play;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button getColor;
        private System.Windows.Forms.CheckBox onionCheck;
        private System.Windows.Forms.Label delaytime;
        private System.Windows.Forms.TrackBar delayBar;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button FlipAniBtn;

        /// <summary>
        /// Holds timer1, which is created with this container, so Dispose releases the timer along
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out the form: panel1 scrolls pictureBox1 on the left, then the splitter, then
        /// panel4 with play, colour, zoom and delay controls on top and panel2 with the frame list
        /// above panel3's onion, select-all, grid and mirror controls. timer1 starts enabled at 20
        /// ms, so the box repaints before playback starts. The delay slider runs 0 to 200 and
        /// starts at 80, matching the label text. The list's Click event, not SelectedIndexChanged,
        /// is wired to its handler. KeyPreview lets OnKeyDown and OnKeyUp see keys while a child
        /// control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.onionCheck = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.GridView = new System.Windows.Forms.CheckBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.ZoomOutBtn = new System.Windows.Forms.Button();
            this.ZoomInBtn = new System.Windows.Forms.Button();
            this.play = new System.Windows.Forms.Button();
            this.getColor = new System.Windows.Forms.Button();
            this.delaytime = new System.Windows.Forms.Label();
            this.delayBar = new System.Windows.Forms.TrackBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.FlipAniBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayBar)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 318);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(310, 311);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(315, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 318);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.checkedListBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(318, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 318);
            this.panel2.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.onionCheck);
            this.panel3.Controls.Add(this.checkBox2);
            this.panel3.Controls.Add(this.GridView);
            this.panel3.Controls.Add(this.FlipAniBtn);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 272);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 46);
            this.panel3.TabIndex = 18;
            // 
            // onionCheck
            // 
            this.onionCheck.AutoSize = true;
            this.onionCheck.Location = new System.Drawing.Point(14, 3);
            this.onionCheck.Name = "onionCheck";
            this.onionCheck.Size = new System.Drawing.Size(60, 16);
            this.onionCheck.TabIndex = 4;
            this.onionCheck.Text = "洋葱皮";
            this.onionCheck.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(93, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(48, 16);
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Text = "全选";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // GridView
            // 
            this.GridView.AutoSize = true;
            this.GridView.Checked = true;
            this.GridView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GridView.Location = new System.Drawing.Point(14, 27);
            this.GridView.Name = "GridView";
            this.GridView.Size = new System.Drawing.Size(72, 16);
            this.GridView.TabIndex = 15;
            this.GridView.Text = "显示网格";
            this.GridView.UseVisualStyleBackColor = true;
            // 
            // FlipAniBtn
            // 
            this.FlipAniBtn.Location = new System.Drawing.Point(110, 21);
            this.FlipAniBtn.Name = "FlipAniBtn";
            this.FlipAniBtn.Size = new System.Drawing.Size(75, 23);
            this.FlipAniBtn.TabIndex = 16;
            this.FlipAniBtn.Text = "镜像";
            this.FlipAniBtn.UseVisualStyleBackColor = true;
            this.FlipAniBtn.Click += new System.EventHandler(this.FlipAniBtn_Click);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(14, 121);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(174, 148);
            this.checkedListBox1.TabIndex = 8;
            this.checkedListBox1.Click += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // ZoomOutBtn
            // 
            this.ZoomOutBtn.Location = new System.Drawing.Point(110, 50);
            this.ZoomOutBtn.Name = "ZoomOutBtn";
            this.ZoomOutBtn.Size = new System.Drawing.Size(75, 23);
            this.ZoomOutBtn.TabIndex = 17;
            this.ZoomOutBtn.Text = "缩小";
            this.ZoomOutBtn.UseVisualStyleBackColor = true;
            this.ZoomOutBtn.Click += new System.EventHandler(this.ZoomOutBtn_Click);
            // 
            // ZoomInBtn
            // 
            this.ZoomInBtn.Location = new System.Drawing.Point(20, 50);
            this.ZoomInBtn.Name = "ZoomInBtn";
            this.ZoomInBtn.Size = new System.Drawing.Size(75, 23);
            this.ZoomInBtn.TabIndex = 16;
            this.ZoomInBtn.Text = "放大";
            this.ZoomInBtn.UseVisualStyleBackColor = true;
            this.ZoomInBtn.Click += new System.EventHandler(this.ZoomInBtn_Click);
            // 
            // play
            // 
            this.play.Location = new System.Drawing.Point(20, 12);
            this.play.Name = "play";
            this.play.Size = new System.Drawing.Size(75, 23);
            this.play.TabIndex = 1;
            this.play.Text = "播放";
            this.play.UseVisualStyleBackColor = true;
            this.play.Click += new System.EventHandler(this.play_Click);
            // 
            // getColor
            // 
            this.getColor.Location = new System.Drawing.Point(110, 12);
            this.getColor.Name = "getColor";
            this.getColor.Size = new System.Drawing.Size(75, 23);
            this.getColor.TabIndex = 2;
            this.getColor.Text = "取色";
            this.getColor.UseVisualStyleBackColor = true;
            this.getColor.Click += new System.EventHandler(this.getColor_Click);
            // 
            // delaytime
            // 
            this.delaytime.AutoSize = true;
            this.delaytime.Location = new System.Drawing.Point(130, 90);
            this.delaytime.Name = "delaytime";
            this.delaytime.Size = new System.Drawing.Size(17, 12);
            this.delaytime.TabIndex = 10;
            this.delaytime.Text = "80";
            // 
            // delayBar
            // 
            this.delayBar.LargeChange = 1;
            this.delayBar.Location = new System.Drawing.Point(20, 79);
            this.delayBar.Maximum = 200;
            this.delayBar.Name = "delayBar";
            this.delayBar.Size = new System.Drawing.Size(104, 45);
            this.delayBar.TabIndex = 9;
            this.delayBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.delayBar.Value = 80;
            this.delayBar.Scroll += new System.EventHandler(this.delayBar_Scroll);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.play);
            this.panel4.Controls.Add(this.ZoomOutBtn);
            this.panel4.Controls.Add(this.delaytime);
            this.panel4.Controls.Add(this.getColor);
            this.panel4.Controls.Add(this.delayBar);
            this.panel4.Controls.Add(this.ZoomInBtn);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(318, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 116);
            this.panel4.TabIndex = 1;
            // 
            // PlayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 318);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PlayForm";
            this.Text = "PlayForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayBar)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The frame being shown, an index into list and, one to one, into checkedListBox1's items.
        /// </summary>
        public int index = 0;
        public bool playEnable = false;
        public int keySpeed = 1;
        /// <summary>
        /// Zoom factor, kept to 1, 2, 4, 8 or 16 by the zoom buttons.
        /// </summary>
        public int scale = 1;

        /// <summary>
        /// Cache for the faded current frame in onion mode; tempKey holds the hash of the piece it
        /// was built from, and a null image means nothing is cached.
        /// </summary>
        System.Drawing.Bitmap alphaImage = null;
        int tempKey = -99;

        public PlayForm()
        {
            InitializeComponent();

            thread = new Thread(new ThreadStart(Run));
            thread.IsBackground = true;
        }

        /// <summary>
        /// Supplies the image the pieces are cut from, the frame data and the current action page.
        /// </summary>
        public Form1 Engine;
        public ArrayList AniList;
        Thread thread;
        /// <summary>
        /// Must run before frames can show. It takes the pieces of Engine's current action page,
        /// one ArrayList per frame, and adds one list item per frame, labelled with the first
        /// piece's FramePage plus one so pages count from 1. The picture box is made 160 pixels
        /// wider and taller than its panel.
        /// </summary>
        public void init( Form1 form )
        {
            Engine = form;

            list = Engine.frameData.getOrderFrect( Engine.GetActionApage( ) );

            for ( int i = 0; i < list.Length;i++ )
            {
                checkedListBox1.Items.Add( "帧" + ( ( ( FrameData.Data )( list[ i ][ 0 ]) ).FramePage + 1 ) );
            }
            pictureBox1.Width = panel1.Width + 160;
            pictureBox1.Height = panel1.Height + 160;
        }
        /// <summary>
        /// Each element holds the FrameData.Data pieces of one frame; mouse-up reads element [0] of
        /// the current entry as the frame's page. Paint and the timer skip frames while this is
        /// null.
        /// </summary>
        public ArrayList[] list;
        long time;
        public void Run( )
        {
            while ( true )
            {
                if ( time - Environment.TickCount > 100 )
                {
                    pictureBox1.Invalidate( );
                    index = ( index + 1 ) % list.Length;
                    time = Environment.TickCount;
                }
            }
        }

        /// <summary>
        /// Drag offset of the current frame not yet written back, in unscaled pixels; added to its
        /// drawn position and cleared on mouse-up.
        /// </summary>
        int offx = 0;
        int offy = 0;

        /// <summary>
        /// x and y are the mouse-down point relative to the box centre, in unscaled pixels;
        /// selectIndex is the frame grabbed then and outlined in red, or -1 for none.
        /// </summary>
        int x = 0, y = 0;
        int selectIndex = -1;

        /// <summary>
        /// Draws the optional grid and the centre cross, then frames in one of three modes: with
        /// nothing checked only frame index; with some checked every checked frame in ascending
        /// order, later ones on top; or the same with onion on, through drawAlphaMethod. The
        /// grabbed frame is outlined last.
        /// </summary>
        private void pictureBox1_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
        {
            Bitmap b;

            Graphics g = e.Graphics;
            // Nearest-neighbour with half-pixel offset keeps each source pixel a sharp square when
            // zoomed.
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

            int pWidth = pictureBox1.Width;
            int pHeight = pictureBox1.Height;

            if ( GridView.Checked == true )
                drawGrid( g );
            g.DrawLine( Pens.Black, 0, pictureBox1.Height / 2, pictureBox1.Width, pictureBox1.Height / 2 );
            g.DrawLine( Pens.Black, pictureBox1.Width / 2, 0, pictureBox1.Width / 2, pictureBox1.Height );

            if ( list != null && list.Length > 0 )
            {
                if (  !getChecked( ) )
                {
                    foreach ( FrameData.Data data in list[ index ] )
                    {
                        // Places the piece's corner data.offX left of and data.offY above the
                        // centre.
                        int offX = pictureBox1.Width / 2 - data.offX;
                        int offY = pictureBox1.Height / 2 - data.offY;

                        Rectangle rect = data.Rect;
                        b = new Bitmap( rect.Width, rect.Height );
                        Graphics bg = Graphics.FromImage( b );

                        bg.DrawImage( Engine.Image, 0, 0, rect, GraphicsUnit.Pixel );

                        if ( data.FlipState != ( int )FlipType.None || data.Mirror )
                            Tools.RoteImage( b, data.FlipState, data.Mirror );

                        // Scales the distance from the centre and adds the centre back, so zoom
                        // pivots on the cross. Example: width 480, data.offX 20, offx 5, scale 2
                        // gives offX 220 and x = (220 + 5 - 240) * 2 + 240 = 210.
                        g.DrawImage( b, ( offX + offx - pWidth / 2 ) * scale + pWidth / 2, ( offY + offy - pHeight / 2 ) * scale + pHeight / 2, b.Width * scale, b.Height * scale );
                        bg.Dispose( );
                        b.Dispose( );
                    }
                }
                else
                {
                    // Checked list positions in ascending order, used as indexes into list.
                    int[] Nums = getCheckedNum( );
                    if ( !onionCheck.Checked )
                    {
                        for ( int h = 0; h < Nums.Length; h++ )
                        {
                            foreach ( FrameData.Data data in list[ Nums[ h ] ] )
                            {
                                int offX = pictureBox1.Width / 2 - data.offX;
                                int offY = pictureBox1.Height / 2 - data.offY;

                                Rectangle rect = data.Rect;
                                b = new Bitmap( rect.Width, rect.Height );
                                Graphics bg = Graphics.FromImage( b );
                                // Frames other than the current one ignore the pending drag and
                                // stay where they are stored, so the dragged frame can be lined up
                                // against them. If index is not checked, no frame here gets the
                                // drag.
                                if ( index != Nums[ h ] )
                                {
                                    bg.DrawImage( Engine.Image, 0, 0, rect, GraphicsUnit.Pixel );

                                    if ( data.FlipState != ( int )FlipType.None || data.Mirror )
                                        Tools.RoteImage( b, data.FlipState, data.Mirror );
                                    g.DrawImage( b, ( offX - pWidth / 2 ) * scale + pWidth / 2, ( offY - pHeight / 2 ) * scale + pHeight / 2, b.Width * scale, b.Height * scale );
                                }
                                else
                                {
                                    bg.DrawImage( Engine.Image, 0, 0, rect, GraphicsUnit.Pixel );

                                    if ( data.FlipState != ( int )FlipType.None || data.Mirror )
                                        Tools.RoteImage( b, data.FlipState, data.Mirror );

                                    g.DrawImage( b, ( offX + offx - pWidth / 2 ) * scale + pWidth / 2, ( offY + offy - pHeight / 2 ) * scale + pHeight / 2, b.Width * scale, b.Height * scale );

                                }
                                bg.Dispose( );
                                b.Dispose( );
                            }
                        }
                    }
                    else
                    {
                        drawAlphaMethod( g, Nums );
                    }
                }

                if ( selectIndex != -1 )
                {
                    foreach ( FrameData.Data data in list[ selectIndex ] )
                    {
                        int offX = pictureBox1.Width / 2 - data.offX;
                        int offY = pictureBox1.Height / 2 - data.offY;

                        Rectangle rect = data.Rect;

                        // Uses the same scaled position as the piece, including the pending drag,
                        // so the outline moves with the frame while dragging.
                        g.DrawRectangle( Pens.Red,
                            ( offX + offx - pWidth / 2 ) * scale + 1 + pWidth / 2,
                            ( offY + offy - pHeight / 2 ) * scale + pHeight / 2 + 1,
                            rect.Width * scale - 1,
                            rect.Height * scale - 1 );
                    }
                }
            }
        }
        /// <summary>
        /// Draws 41 lines each way, 8 * scale apart, from 160 * scale before the centre to 160 *
        /// scale after: a 40 by 40 grid of 8-pixel cells in unscaled units, spanning 640 screen
        /// pixels at scale 2.
        /// </summary>
        private void drawGrid( Graphics g )
        {
            for ( int j = 0; j < 41; j++ )
            {
                g.DrawLine( Pens.Gray, pictureBox1.Width / 2 - 160 * scale, pictureBox1.Height / 2 - 160 * scale + j * 8 * scale, pictureBox1.Width / 2 + 160 * scale, pictureBox1.Height / 2 - 160 * scale + j * 8 * scale );
                g.DrawLine( Pens.Gray, pictureBox1.Width / 2 - 160 * scale + j * 8 * scale, pictureBox1.Height / 2 - 160 * scale, pictureBox1.Width / 2 - 160 * scale + j * 8 * scale, pictureBox1.Height / 2 + 160 * scale );
            }
        }
        /// <summary>
        /// Works like the plain checked branch of Paint, but the current frame is drawn at alpha
        /// 100 from alphaImage so frames beneath show through; the others stay opaque and ignore
        /// the drag.
        /// </summary>
        private void drawAlphaMethod( Graphics g, int[] Nums )
        {
            int pWidth = pictureBox1.Width;
            int pHeight = pictureBox1.Height;

            for ( int h = 0; h < Nums.Length; h++ )
            {
                foreach ( FrameData.Data data in list[ Nums[ h ] ] )
                {
                    int offX = pictureBox1.Width / 2 - data.offX;
                    int offY = pictureBox1.Height / 2 - data.offY;

                    Rectangle rect = data.Rect;
                    Bitmap b = new Bitmap( rect.Width, rect.Height );
                    Graphics bg = Graphics.FromImage( b );

                    if ( index == Nums[ h ] )
                    {
                        bg.DrawImage( Engine.Image, 0, 0, rect, GraphicsUnit.Pixel );
                        // The faded image is rebuilt when there is no cached image, when the
                        // frame has more than one part, or when the part is not the one cached.
                        // A single-part frame otherwise reuses the cached image, because the
                        // per-pixel rebuild is slow.
                        if ( alphaImage == null || list[ Nums[ h ] ].Count > 1 || tempKey != data.GetHashCode( ) )
                        {
                            // The flip is applied before fading, so the cached image holds the
                            // flipped piece.
                            if ( data.FlipState != ( int )FlipType.None || data.Mirror )
                                Tools.RoteImage( b, data.FlipState, data.Mirror );
                            if ( alphaImage != null ) alphaImage.Dispose( );
                            alphaImage = CreateAlphaImage( b, 100 );
                            tempKey = data.GetHashCode( );
                        }

                        // Draws from alphaImage rather than b, since on a cache hit b is neither
                        // flipped nor faded.
                        g.DrawImage( alphaImage, ( offX + offx - pWidth / 2 ) * scale + pWidth / 2, ( offY + offy - pHeight / 2 ) * scale + pHeight / 2, alphaImage.Width * scale, alphaImage.Height * scale );
                    }
                    else
                    {
                        bg.DrawImage( Engine.Image, 0, 0, rect, GraphicsUnit.Pixel );

                        if ( data.FlipState != ( int )FlipType.None || data.Mirror )
                            Tools.RoteImage( b, data.FlipState, data.Mirror );

                        g.DrawImage( b, ( offX - pWidth / 2 ) * scale + pWidth / 2, ( offY - pHeight / 2 ) * scale + pHeight / 2, b.Width * scale, b.Height * scale );
                    }
                    bg.Dispose( );
                    b.Dispose( );
                }
            }
        }
        /// <summary>
        /// Copies each pixel with nonzero alpha, keeping its colour but setting alpha to the given
        /// value; fully transparent pixels keep the new bitmap's transparent default. With alpha
        /// 100, (A 255, R 200, G 10, B 10) becomes (100, 200, 10, 10), and a pixel at A 30 also
        /// becomes 100. The per-pixel GetPixel and SetPixel calls are why the caller caches the
        /// result.
        /// </summary>
        private Bitmap CreateAlphaImage( Bitmap Image, int alpha )
        {
            Bitmap bb = new Bitmap( Image.Width, Image.Height );
            int W = Image.Width;
            int L = Image.Height;
            for ( int i = 0; i < W; i++ )
            {
                for ( int j = 0; j < L; j++ )
                {
                    Color o = Image.GetPixel( i, j );
                    if ( o.A != 0 )
                    {
                        bb.SetPixel( i, j, Color.FromArgb( alpha, o ) );
                    }
                }
            }
            return bb;
        }

        /// <summary>
        /// True as soon as any item is checked; false when the list is empty.
        /// </summary>
        private bool getChecked( )
        {
            for ( int j = 0; j < checkedListBox1.Items.Count; j++ )
            {
                if ( checkedListBox1.GetItemChecked( j ) == true )
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the checked positions in ascending order, or an empty array when none are
        /// checked.
        /// </summary>
        private int[] getCheckedNum( )
        {
            ArrayList a = new ArrayList();
            for ( int j = 0; j < checkedListBox1.Items.Count; j++ )
            {
                if ( checkedListBox1.GetItemChecked( j ) == true )
                {
                    a.Add( j );
                }
            }
            int[] aa = new int[ a.Count ];

            int i = 0;
            foreach ( int j in a )
            {
                aa[ i ] = j;
                i++;
            }
            return aa;
        }

        /// <summary>
        /// Playback toggles only when no frame is checked; select-all also disables the button.
        /// </summary>
        private void play_Click( object sender, System.EventArgs e )
        {
            if ( getChecked( ) == false )
            {
                playEnable = !playEnable;
                // Playing ticks at the slider delay, at least 1 ms, as Timer.Interval must be
                // positive. Stopping goes back to a 15 ms tick, which still repaints for dragging.
                timer1.Interval = playEnable ? Math.Max( delayBar.Value, 1 ) : 15;
                play.Text = playEnable ? "停止" : "播放";
            }
        }

        protected override void OnClosed( EventArgs e )
        {
        }

        /// <summary>
        /// Repaints on every tick so drags and zoom show between frames; index advances only while
        /// playing and wraps, so with 5 frames 4 goes to 0.
        /// </summary>
        private void timer1_Tick( object sender, EventArgs e )
        {
            pictureBox1.Invalidate( );
            if ( ( list != null && list.Length > 0 && playEnable == true ) )
            {
                index = ( index + 1 ) % list.Length;
            }
        }

        /// <summary>
        /// Clicking a frame makes it current, drops the onion cache and clears the grab; a click on
        /// no item returns early.
        /// </summary>
        private void checkedListBox1_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( checkedListBox1.SelectedIndex < 0 ) return;
            alphaImage = null;
            index = checkedListBox1.SelectedIndex;
            selectIndex = -1;
        }

        /// <summary>
        /// Hit-tests only the current frame's pieces. The click is mapped back to unscaled
        /// coordinates around the centre (width 480, scale 2, e.X 300 gives (300 - 240) / 2 + 240 =
        /// 270) and compared with each piece's rectangle moved to its drawn place. In checked mode
        /// the current frame must itself be checked.
        /// </summary>
        private void pictureBox1_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            if ( list != null && index < list.Length )
            {
                foreach ( FrameData.Data data in list[ index ] )
                {
                    Rectangle rect = data.Rect;

                    rect.X = pictureBox1.Width / 2 - data.offX + offx;
                    rect.Y = pictureBox1.Height / 2 - data.offY + offy;

                    if ( Tools.MouseInRect( ( e.X - pictureBox1.Width / 2 ) / scale + pictureBox1.Width / 2, ( e.Y - pictureBox1.Height / 2 ) / scale + pictureBox1.Height / 2, rect ) && ( !getChecked( ) || checkedListBox1.GetItemChecked( index ) ) == true )
                    {
                        //遍历每一个框，如果发现则保存数据，并对它拖拉更新
                        panel1.Focus( );
                        // The anchor is kept relative to the centre and unscaled; integer division
                        // truncates toward zero.
                        x = ( e.X - pictureBox1.Width / 2 ) / scale;
                        y = ( e.Y - pictureBox1.Height / 2 ) / scale;
                        selectIndex = index;
                        return;
                    }
                    // A miss clears the grab, but a hit on a later piece sets it again and
                    // returns.
                    selectIndex = -1;
                }
            }
        }
        /// <summary>
        /// While the left button is held on a grabbed frame, the offset becomes the unscaled
        /// distance from the anchor: anchor x 15 and the pointer 50 right of centre at scale 2 give
        /// offx 25 - 15 = 10.
        /// </summary>
        private void pictureBox1_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            if ( e.Button == System.Windows.Forms.MouseButtons.Left )
            {
                if ( selectIndex != -1 )
                {
                    offx = ( e.X - pictureBox1.Width / 2 ) / scale - x;
                    offy = ( e.Y - pictureBox1.Height / 2 ) / scale - y;
                }
            }
        }
        private void pictureBox1_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            // The pending offset is passed negated to match the sign with which data.offX enters
            // the drawn position. It is then zeroed and the list reloaded so the delta is not
            // counted twice. This also runs when nothing was dragged, and then the offset is zero.
            // index counts only the listed frames, those with pieces, so the frame page is read
            // from the frame's first piece.
            if ( list.Length > 0 )
                Engine.frameData.SetFrameXY( Engine.GetActionApage( ), ( ( FrameData.Data )list[ index ][ 0 ] ).FramePage, -offx, -offy );
            // Only a real move marks the document unsaved.
            if ( offx != 0 || offy != 0 ) Engine.saved = false;
            offx = 0;
            offy = 0;
            // The reloaded positions already hold the delta, so the next paint shows the frame in
            // place with a zero offset.
            list = Engine.frameData.getOrderFrect( Engine.GetActionApage( ) );
        }

        /// <summary>
        /// The label always shows the value; 0 leaves the interval unchanged, as Timer.Interval
        /// must be positive.
        /// </summary>
        private void delayBar_Scroll( object sender, EventArgs e )
        {
            delaytime.Text = delayBar.Value + "";
            if ( delayBar.Value != 0 )
                timer1.Interval = delayBar.Value;
        }

        private void getColor_Click( object sender, EventArgs e )
        {
            if ( Engine.Image != null )
            {
                // The image's pixel at (1, 1) becomes the preview background colour.
                Color color = Engine.Image.GetPixel( 1, 1 );
                pictureBox1.BackColor = color;
            }
        }

        private void FlipAniBtn_Click( object sender, EventArgs e )
        {
            // Applies setAnimationFlip with FlipType.None and true to the whole current action
            // page, then marks the document unsaved and reloads the frames.
            Engine.frameData.setAnimationFlip( Engine.GetActionApage( ), ( int )FlipType.None, true );
            Engine.saved = false;
            list = Engine.frameData.getOrderFrect( Engine.GetActionApage( ) );
        }

        /// <summary>
        /// Nudges the grabbed frame by keySpeed unscaled pixels per key event, with arrows or WASD,
        /// only while panel1 has focus, which a hit on mouse-down gives it. Key repeat keeps adding
        /// until the key is released.
        /// </summary>
        protected override void OnKeyDown( KeyEventArgs e )
        {
            if ( panel1.Focused && selectIndex != -1 )
            {
                if ( e.KeyCode == Keys.Left || e.KeyCode == Keys.A )
                {
                    offx -= keySpeed;
                }
                else if ( e.KeyCode == Keys.Right || e.KeyCode == Keys.D )
                {
                    offx += keySpeed;
                }
                else if ( e.KeyCode == Keys.Up || e.KeyCode == Keys.W )
                {
                    offy -= keySpeed;
                }
                else if ( e.KeyCode == Keys.Down || e.KeyCode == Keys.S )
                {
                    offy += keySpeed;
                }
            }
        }
        protected override void OnKeyUp( KeyEventArgs e )
        {
            // Any key release commits the pending nudge through the mouse-up handler, which never
            // reads its event argument, so null is passed.
            pictureBox1_MouseUp( this, null );
        }

        /// <summary>
        /// Doubles scale up to 16. Above 1 the box is sized for the 640-pixel unscaled area plus
        /// 160, so scale 4 gives 2720 by 2720, and setScrollPos recentres the view.
        /// </summary>
        private void ZoomInBtn_Click( object sender, EventArgs e )
        {
            if ( scale < 16 ) scale *= 2;
            if ( scale == 1 )
            {
                pictureBox1.Width = panel1.Width + 160;
                pictureBox1.Height = panel1.Height + 160;
            }
            else
            {
                pictureBox1.Width = 640 * scale + 160;
                pictureBox1.Height = 640 * scale + 160;
            }
            setScrollPos( );
            pictureBox1.Invalidate( );
        }

        /// <summary>
        /// Halves scale down to 1; back at 1 the box follows the panel size again.
        /// </summary>
        private void ZoomOutBtn_Click( object sender, EventArgs e )
        {
            if ( scale > 1 ) scale /= 2;
            if ( scale == 1 )
            {
                pictureBox1.Width = panel1.Width + 160;
                pictureBox1.Height = panel1.Height + 160;
            }
            else
            {
                pictureBox1.Width = 640 * scale + 160;
                pictureBox1.Height = 640 * scale + 160;
            }
            setScrollPos( );
            pictureBox1.Invalidate( );
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            // Under Mono the form is scaled to its font when it loads, after the panels were laid
            // out, so they are laid out again here.
            OnResize( e );
        }

        /// <summary>
        /// panel1 takes the form width minus 220, leaving room for the right-hand column. At scale
        /// 1 the box tracks the panel; at larger scales its size is fixed by zoom and only the
        /// scroll is recentred. The frame list takes the height left between panel3 and panel4,
        /// less 40.
        /// </summary>
        protected override void OnResize( EventArgs e )
        {
            base.OnResize( e );
            panel1.Width = this.Width - 220;
            if ( scale == 1 )
            {
                pictureBox1.Width = panel1.Width + 160;
                pictureBox1.Height = panel1.Height + 160;
            }
            if ( scale != 1 ) setScrollPos( );
            checkedListBox1.Height = this.Height - panel3.Height - panel4.Height - 40;
        }

        /// <summary>
        /// Keeps the 160-pixel margin when the splitter resizes panel1 at scale 1.
        /// </summary>
        private void splitter1_SplitterMoved( object sender, System.Windows.Forms.SplitterEventArgs e )
        {
            if ( scale == 1 )
            {
                pictureBox1.Width = panel1.Width + 160;
                pictureBox1.Height = panel1.Height + 160;
            }
        }
        /// <summary>
        /// Scrolls panel1 so the box centre sits mid-view, taking LargeChange as the visible
        /// extent: value is half the box minus half of it. The vertical value is read back and set
        /// once more if it differs.
        /// </summary>
        private void setScrollPos( )
        {
            if ( panel1.HorizontalScroll != null )
            {
                panel1.HorizontalScroll.Value = pictureBox1.Width / 2 - panel1.HorizontalScroll.LargeChange / 2;
            }
            if ( panel1.VerticalScroll != null )
            {
                panel1.VerticalScroll.Value = pictureBox1.Height / 2 - panel1.VerticalScroll.LargeChange / 2;
                if ( panel1.VerticalScroll.Value != pictureBox1.Height / 2 - panel1.VerticalScroll.LargeChange / 2 )
                    panel1.VerticalScroll.Value = pictureBox1.Height / 2 - panel1.VerticalScroll.LargeChange / 2;
            }
        }
        /// <summary>
        /// Checks or unchecks every frame, which switches Paint between its checked and plain
        /// modes, and disables play while all are checked.
        /// </summary>
        private void checkBox2_CheckedChanged( object sender, EventArgs e )
        {
            if ( checkBox2.Checked )
            {
                if ( checkedListBox1.Items.Count > 0 )
                    for ( int i = 0; i < checkedListBox1.Items.Count; i++ )
                    {
                        checkedListBox1.SetItemChecked( i, true );
                    }
                play.Enabled = false;
            }
            else
            {
                if ( checkedListBox1.Items.Count > 0 )
                    for ( int i = 0; i < checkedListBox1.Items.Count; i++ )
                    {
                        checkedListBox1.SetItemChecked( i, false );
                    }
                play.Enabled = true;
            }
        }
    }
}
