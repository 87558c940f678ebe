namespace actionEditor
{
	partial class Form1
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.clipBtn = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.载入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.载入图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帧图块数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.换肤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.默认ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.蓝色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.绿色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.黑色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.arrowBtn = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.FrameBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zoomOutBtn = new System.Windows.Forms.Button();
            this.zoomInBtn = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.addanumBtn = new System.Windows.Forms.Button();
            this.ZoomOutFBtn = new System.Windows.Forms.Button();
            this.YmirrorBtn = new System.Windows.Forms.Button();
            this.XmirrorBtn = new System.Windows.Forms.Button();
            this.RoteBtn = new System.Windows.Forms.Button();
            this.FlipBtn = new System.Windows.Forms.Button();
            this.ZoomInFBtn = new System.Windows.Forms.Button();
            this.AnimationEdit = new System.Windows.Forms.Button();
            this.copyAnimationBtn = new System.Windows.Forms.Button();
            this.delAniBtn = new System.Windows.Forms.Button();
            this.delFrameBtn = new System.Windows.Forms.Button();
            this.addFrameBtn = new System.Windows.Forms.Button();
            this.addAniBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel4 = new System.Windows.Forms.Panel();
            this.AnimationTabControl = new CSharpWin.TabControlEx();
            this.Animation1 = new System.Windows.Forms.TabPage();
            this.FrameTabcontrol = new CSharpWin.TabControlEx();
            this.Frame1 = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine(((System.ComponentModel.Component)(this)));
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            this.AnimationTabControl.SuspendLayout();
            this.Animation1.SuspendLayout();
            this.FrameTabcontrol.SuspendLayout();
            this.Frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // clipBtn
            // 
            this.clipBtn.BackColor = System.Drawing.SystemColors.Control;
            this.clipBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.clipBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clipBtn.Image = ((System.Drawing.Image)(resources.GetObject("clipBtn.Image")));
            this.clipBtn.Location = new System.Drawing.Point(12, 42);
            this.clipBtn.Name = "clipBtn";
            this.clipBtn.Size = new System.Drawing.Size(24, 24);
            this.clipBtn.TabIndex = 2;
            this.clipBtn.UseVisualStyleBackColor = false;
            this.clipBtn.Click += new System.EventHandler(this.clipBtn_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.载入ToolStripMenuItem,
            this.导出ToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(726, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建ToolStripMenuItem,
            this.打开ToolStripMenuItem1,
            this.保存ToolStripMenuItem,
            this.另存为ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 新建ToolStripMenuItem
            // 
            this.新建ToolStripMenuItem.Name = "新建ToolStripMenuItem";
            this.新建ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.新建ToolStripMenuItem.Text = "新建";
            this.新建ToolStripMenuItem.Click += new System.EventHandler(this.新建ToolStripMenuItem_Click);
            // 
            // 打开ToolStripMenuItem1
            // 
            this.打开ToolStripMenuItem1.Name = "打开ToolStripMenuItem1";
            this.打开ToolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.打开ToolStripMenuItem1.Text = "打开";
            this.打开ToolStripMenuItem1.Click += new System.EventHandler(this.打开ToolStripMenuItem1_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 另存为ToolStripMenuItem
            // 
            this.另存为ToolStripMenuItem.Name = "另存为ToolStripMenuItem";
            this.另存为ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.另存为ToolStripMenuItem.Text = "另存为";
            this.另存为ToolStripMenuItem.Click += new System.EventHandler(this.另存为ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 载入ToolStripMenuItem
            // 
            this.载入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.载入图片ToolStripMenuItem});
            this.载入ToolStripMenuItem.Name = "载入ToolStripMenuItem";
            this.载入ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.载入ToolStripMenuItem.Text = "载入";
            // 
            // 载入图片ToolStripMenuItem
            // 
            this.载入图片ToolStripMenuItem.Name = "载入图片ToolStripMenuItem";
            this.载入图片ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.载入图片ToolStripMenuItem.Text = "载入图片";
            this.载入图片ToolStripMenuItem.Click += new System.EventHandler(this.载入图片ToolStripMenuItem_Click);
            // 
            // 导出ToolStripMenuItem
            // 
            this.导出ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cCodeToolStripMenuItem,
            this.帧图块数ToolStripMenuItem});
            this.导出ToolStripMenuItem.Name = "导出ToolStripMenuItem";
            this.导出ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.导出ToolStripMenuItem.Text = "导出";
            // 
            // cCodeToolStripMenuItem
            // 
            this.cCodeToolStripMenuItem.Name = "cCodeToolStripMenuItem";
            this.cCodeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.cCodeToolStripMenuItem.Text = "tile数组(c#)";
            this.cCodeToolStripMenuItem.Click += new System.EventHandler(this.cCodeToolStripMenuItem_Click);
            // 
            // 帧图块数ToolStripMenuItem
            // 
            this.帧图块数ToolStripMenuItem.Name = "帧图块数ToolStripMenuItem";
            this.帧图块数ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.帧图块数ToolStripMenuItem.Text = "图块关系表";
            this.帧图块数ToolStripMenuItem.Click += new System.EventHandler(this.帧图块数ToolStripMenuItem_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.换肤ToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // 换肤ToolStripMenuItem
            // 
            this.换肤ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.默认ToolStripMenuItem,
            this.蓝色ToolStripMenuItem,
            this.绿色ToolStripMenuItem,
            this.黑色ToolStripMenuItem});
            this.换肤ToolStripMenuItem.Name = "换肤ToolStripMenuItem";
            this.换肤ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.换肤ToolStripMenuItem.Text = "换肤";
            this.换肤ToolStripMenuItem.Click += new System.EventHandler(this.换肤ToolStripMenuItem_Click);
            // 
            // 默认ToolStripMenuItem
            // 
            this.默认ToolStripMenuItem.Name = "默认ToolStripMenuItem";
            this.默认ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.默认ToolStripMenuItem.Text = "默认";
            this.默认ToolStripMenuItem.Click += new System.EventHandler(this.默认ToolStripMenuItem_Click);
            // 
            // 蓝色ToolStripMenuItem
            // 
            this.蓝色ToolStripMenuItem.Name = "蓝色ToolStripMenuItem";
            this.蓝色ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.蓝色ToolStripMenuItem.Text = "蓝色";
            this.蓝色ToolStripMenuItem.Click += new System.EventHandler(this.蓝色ToolStripMenuItem_Click);
            // 
            // 绿色ToolStripMenuItem
            // 
            this.绿色ToolStripMenuItem.Name = "绿色ToolStripMenuItem";
            this.绿色ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.绿色ToolStripMenuItem.Text = "绿色";
            this.绿色ToolStripMenuItem.Click += new System.EventHandler(this.绿色ToolStripMenuItem_Click);
            // 
            // 黑色ToolStripMenuItem
            // 
            this.黑色ToolStripMenuItem.Name = "黑色ToolStripMenuItem";
            this.黑色ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.黑色ToolStripMenuItem.Text = "黑色";
            this.黑色ToolStripMenuItem.Click += new System.EventHandler(this.黑色ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenu});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // aboutMenu
            // 
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(94, 22);
            this.aboutMenu.Text = "关于";
            this.aboutMenu.Click += new System.EventHandler(this.aboutMenu_Click);
            // 
            // arrowBtn
            // 
            this.arrowBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("arrowBtn.BackgroundImage")));
            this.arrowBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.arrowBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.arrowBtn.Location = new System.Drawing.Point(12, 12);
            this.arrowBtn.Name = "arrowBtn";
            this.arrowBtn.Size = new System.Drawing.Size(24, 24);
            this.arrowBtn.TabIndex = 1;
            this.arrowBtn.UseVisualStyleBackColor = false;
            this.arrowBtn.Click += new System.EventHandler(this.arrowBtn_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrameBtn
            // 
            this.FrameBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrameBtn.Location = new System.Drawing.Point(-41, 3);
            this.FrameBtn.Name = "FrameBtn";
            this.FrameBtn.Size = new System.Drawing.Size(32, 32);
            this.FrameBtn.TabIndex = 7;
            this.FrameBtn.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.zoomOutBtn);
            this.panel1.Controls.Add(this.zoomInBtn);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.arrowBtn);
            this.panel1.Controls.Add(this.clipBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(46, 388);
            this.panel1.TabIndex = 9;
            // 
            // zoomOutBtn
            // 
            this.zoomOutBtn.AutoSize = true;
            this.zoomOutBtn.BackColor = System.Drawing.SystemColors.Control;
            this.zoomOutBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zoomOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutBtn.Image")));
            this.zoomOutBtn.Location = new System.Drawing.Point(12, 102);
            this.zoomOutBtn.Name = "zoomOutBtn";
            this.zoomOutBtn.Size = new System.Drawing.Size(24, 24);
            this.zoomOutBtn.TabIndex = 4;
            this.zoomOutBtn.UseVisualStyleBackColor = false;
            this.zoomOutBtn.Click += new System.EventHandler(this.zoomOutBtn_Click);
            // 
            // zoomInBtn
            // 
            this.zoomInBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zoomInBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomInBtn.Image")));
            this.zoomInBtn.Location = new System.Drawing.Point(12, 72);
            this.zoomInBtn.Name = "zoomInBtn";
            this.zoomInBtn.Size = new System.Drawing.Size(24, 24);
            this.zoomInBtn.TabIndex = 3;
            this.zoomInBtn.UseVisualStyleBackColor = true;
            this.zoomInBtn.Click += new System.EventHandler(this.zoomInBtn_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(8, 132);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(32, 32);
            this.button3.TabIndex = 99;
            this.button3.Text = "合并";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.addanumBtn);
            this.panel2.Controls.Add(this.ZoomOutFBtn);
            this.panel2.Controls.Add(this.YmirrorBtn);
            this.panel2.Controls.Add(this.XmirrorBtn);
            this.panel2.Controls.Add(this.RoteBtn);
            this.panel2.Controls.Add(this.FlipBtn);
            this.panel2.Controls.Add(this.ZoomInFBtn);
            this.panel2.Controls.Add(this.copyAnimationBtn);
            this.panel2.Controls.Add(this.AnimationEdit);
            this.panel2.Controls.Add(this.delAniBtn);
            this.panel2.Controls.Add(this.delFrameBtn);
            this.panel2.Controls.Add(this.addFrameBtn);
            this.panel2.Controls.Add(this.addAniBtn);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.FrameBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(680, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(46, 388);
            this.panel2.TabIndex = 11;
            // 
            // addanumBtn
            // 
            this.addanumBtn.Location = new System.Drawing.Point(40, 12);
            this.addanumBtn.Name = "addanumBtn";
            this.addanumBtn.Size = new System.Drawing.Size(25, 24);
            this.addanumBtn.TabIndex = 98;
            this.addanumBtn.Text = "button4";
            this.addanumBtn.UseVisualStyleBackColor = true;
            this.addanumBtn.Visible = false;
            this.addanumBtn.Click += new System.EventHandler(this.addanumBtn_Click);
            // 
            // ZoomOutFBtn
            // 
            this.ZoomOutFBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ZoomOutFBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomOutFBtn.Image")));
            this.ZoomOutFBtn.Location = new System.Drawing.Point(10, 162);
            this.ZoomOutFBtn.Name = "ZoomOutFBtn";
            this.ZoomOutFBtn.Size = new System.Drawing.Size(24, 24);
            this.ZoomOutFBtn.TabIndex = 10;
            this.ZoomOutFBtn.UseVisualStyleBackColor = true;
            this.ZoomOutFBtn.Click += new System.EventHandler(this.ZoomOutFBtn_Click);
            // 
            // YmirrorBtn
            // 
            this.YmirrorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YmirrorBtn.Image = ((System.Drawing.Image)(resources.GetObject("YmirrorBtn.Image")));
            this.YmirrorBtn.Location = new System.Drawing.Point(10, 282);
            this.YmirrorBtn.Name = "YmirrorBtn";
            this.YmirrorBtn.Size = new System.Drawing.Size(24, 24);
            this.YmirrorBtn.TabIndex = 14;
            this.YmirrorBtn.UseVisualStyleBackColor = true;
            this.YmirrorBtn.Click += new System.EventHandler(this.YmirrorBtn_Click);
            // 
            // XmirrorBtn
            // 
            this.XmirrorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XmirrorBtn.Image = ((System.Drawing.Image)(resources.GetObject("XmirrorBtn.Image")));
            this.XmirrorBtn.Location = new System.Drawing.Point(10, 252);
            this.XmirrorBtn.Name = "XmirrorBtn";
            this.XmirrorBtn.Size = new System.Drawing.Size(24, 24);
            this.XmirrorBtn.TabIndex = 13;
            this.XmirrorBtn.UseVisualStyleBackColor = true;
            this.XmirrorBtn.Click += new System.EventHandler(this.XmirrorBtn_Click);
            // 
            // RoteBtn
            // 
            this.RoteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RoteBtn.Image = ((System.Drawing.Image)(resources.GetObject("RoteBtn.Image")));
            this.RoteBtn.Location = new System.Drawing.Point(10, 222);
            this.RoteBtn.Name = "RoteBtn";
            this.RoteBtn.Size = new System.Drawing.Size(24, 24);
            this.RoteBtn.TabIndex = 12;
            this.RoteBtn.UseVisualStyleBackColor = true;
            this.RoteBtn.Click += new System.EventHandler(this.RoteBtn_Click);
            // 
            // FlipBtn
            // 
            this.FlipBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FlipBtn.Image = ((System.Drawing.Image)(resources.GetObject("FlipBtn.Image")));
            this.FlipBtn.Location = new System.Drawing.Point(10, 192);
            this.FlipBtn.Name = "FlipBtn";
            this.FlipBtn.Size = new System.Drawing.Size(24, 24);
            this.FlipBtn.TabIndex = 11;
            this.FlipBtn.UseVisualStyleBackColor = true;
            this.FlipBtn.Click += new System.EventHandler(this.FlipBtn_Click);
            // 
            // ZoomInFBtn
            // 
            this.ZoomInFBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ZoomInFBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomInFBtn.Image")));
            this.ZoomInFBtn.Location = new System.Drawing.Point(10, 132);
            this.ZoomInFBtn.Name = "ZoomInFBtn";
            this.ZoomInFBtn.Size = new System.Drawing.Size(24, 24);
            this.ZoomInFBtn.TabIndex = 9;
            this.ZoomInFBtn.UseVisualStyleBackColor = true;
            this.ZoomInFBtn.Click += new System.EventHandler(this.ZoomInFBtn_Click);
            // 
            // AnimationEdit
            // 
            this.AnimationEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AnimationEdit.Image = ((System.Drawing.Image)(resources.GetObject("AnimationEdit.Image")));
            this.AnimationEdit.Location = new System.Drawing.Point(10, 312);
            this.AnimationEdit.Name = "AnimationEdit";
            this.AnimationEdit.Size = new System.Drawing.Size(24, 24);
            this.AnimationEdit.TabIndex = 15;
            this.AnimationEdit.UseVisualStyleBackColor = true;
            this.AnimationEdit.Click += new System.EventHandler(this.AnimationEdit_Click);
            // 
            // copyAnimationBtn
            // 
            this.copyAnimationBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.copyAnimationBtn.Image = ((System.Drawing.Image)(resources.GetObject("copyAnimationBtn.Image")));
            this.copyAnimationBtn.Location = new System.Drawing.Point(10, 342);
            this.copyAnimationBtn.Name = "copyAnimationBtn";
            this.copyAnimationBtn.Size = new System.Drawing.Size(24, 24);
            this.copyAnimationBtn.TabIndex = 16;
            this.copyAnimationBtn.UseVisualStyleBackColor = true;
            this.copyAnimationBtn.Click += new System.EventHandler(this.copyAnimationBtn_Click);
            // 
            // delAniBtn
            // 
            this.delAniBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.delAniBtn.Image = ((System.Drawing.Image)(resources.GetObject("delAniBtn.Image")));
            this.delAniBtn.Location = new System.Drawing.Point(10, 42);
            this.delAniBtn.Name = "delAniBtn";
            this.delAniBtn.Size = new System.Drawing.Size(24, 24);
            this.delAniBtn.TabIndex = 6;
            this.delAniBtn.UseVisualStyleBackColor = true;
            this.delAniBtn.Click += new System.EventHandler(this.delAniBtn_Click);
            // 
            // delFrameBtn
            // 
            this.delFrameBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.delFrameBtn.Image = ((System.Drawing.Image)(resources.GetObject("delFrameBtn.Image")));
            this.delFrameBtn.Location = new System.Drawing.Point(10, 102);
            this.delFrameBtn.Name = "delFrameBtn";
            this.delFrameBtn.Size = new System.Drawing.Size(24, 24);
            this.delFrameBtn.TabIndex = 8;
            this.delFrameBtn.UseVisualStyleBackColor = true;
            this.delFrameBtn.Click += new System.EventHandler(this.delFrameBtn_Click);
            // 
            // addFrameBtn
            // 
            this.addFrameBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addFrameBtn.Image = ((System.Drawing.Image)(resources.GetObject("addFrameBtn.Image")));
            this.addFrameBtn.Location = new System.Drawing.Point(10, 72);
            this.addFrameBtn.Name = "addFrameBtn";
            this.addFrameBtn.Size = new System.Drawing.Size(24, 24);
            this.addFrameBtn.TabIndex = 7;
            this.addFrameBtn.UseVisualStyleBackColor = true;
            this.addFrameBtn.Click += new System.EventHandler(this.addFrameBtn_Click);
            // 
            // addAniBtn
            // 
            this.addAniBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.addAniBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addAniBtn.Image = ((System.Drawing.Image)(resources.GetObject("addAniBtn.Image")));
            this.addAniBtn.Location = new System.Drawing.Point(10, 12);
            this.addAniBtn.Name = "addAniBtn";
            this.addAniBtn.Size = new System.Drawing.Size(24, 24);
            this.addAniBtn.TabIndex = 5;
            this.addAniBtn.UseVisualStyleBackColor = true;
            this.addAniBtn.Click += new System.EventHandler(this.addAniBtn_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(-41, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 32);
            this.button1.TabIndex = 8;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(46, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(308, 388);
            this.panel3.TabIndex = 12;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.pictureBox1.Location = new System.Drawing.Point(-6, -2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(309, 386);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(354, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 388);
            this.splitter1.TabIndex = 13;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.AnimationTabControl);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(357, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(323, 388);
            this.panel4.TabIndex = 14;
            // 
            // AnimationTabControl
            // 
            this.AnimationTabControl.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.AnimationTabControl.BackColor = System.Drawing.Color.LightYellow;
            this.AnimationTabControl.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.AnimationTabControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.AnimationTabControl.Controls.Add(this.Animation1);
            this.AnimationTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnimationTabControl.Location = new System.Drawing.Point(0, 0);
            this.AnimationTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.AnimationTabControl.Name = "AnimationTabControl";
            this.AnimationTabControl.SelectedIndex = 0;
            this.AnimationTabControl.Size = new System.Drawing.Size(319, 384);
            this.AnimationTabControl.TabIndex = 0;
            this.AnimationTabControl.SelectedIndexChanged += new System.EventHandler(this.AnimationTabControl_SelectedIndexChanged);
            // 
            // Animation1
            // 
            this.Animation1.AutoScroll = true;
            this.Animation1.Controls.Add(this.FrameTabcontrol);
            this.Animation1.Location = new System.Drawing.Point(4, 25);
            this.Animation1.Margin = new System.Windows.Forms.Padding(0);
            this.Animation1.Name = "Animation1";
            this.Animation1.Size = new System.Drawing.Size(311, 355);
            this.Animation1.TabIndex = 0;
            this.Animation1.Text = "动画—1";
            this.Animation1.UseVisualStyleBackColor = true;
            // 
            // FrameTabcontrol
            // 
            this.FrameTabcontrol.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.FrameTabcontrol.Controls.Add(this.Frame1);
            this.FrameTabcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrameTabcontrol.Location = new System.Drawing.Point(0, 0);
            this.FrameTabcontrol.Margin = new System.Windows.Forms.Padding(0);
            this.FrameTabcontrol.Name = "FrameTabcontrol";
            this.FrameTabcontrol.SelectedIndex = 0;
            this.FrameTabcontrol.Size = new System.Drawing.Size(311, 355);
            this.FrameTabcontrol.TabIndex = 0;
            this.FrameTabcontrol.Tag = "1";
            // 
            // Frame1
            // 
            this.Frame1.AutoScroll = true;
            this.Frame1.BackColor = System.Drawing.Color.Black;
            this.Frame1.Controls.Add(this.pictureBox2);
            this.Frame1.Location = new System.Drawing.Point(4, 25);
            this.Frame1.Margin = new System.Windows.Forms.Padding(0);
            this.Frame1.Name = "Frame1";
            this.Frame1.Size = new System.Drawing.Size(303, 326);
            this.Frame1.TabIndex = 0;
            this.Frame1.Text = "帧—1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(290, 320);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            // 
            // skinEngine1
            // 
            this.skinEngine1.SerialNumber = "";
            this.skinEngine1.SkinFile = null;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(726, 412);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ActionEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.AnimationTabControl.ResumeLayout(false);
            this.Animation1.ResumeLayout(false);
            this.FrameTabcontrol.ResumeLayout(false);
            this.Frame1.ResumeLayout(false);
            this.Frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Button clipBtn;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cCodeToolStripMenuItem;
        private System.Windows.Forms.Button arrowBtn;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button FrameBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button addFrameBtn;
        private System.Windows.Forms.Button addAniBtn;
        private CSharpWin.TabControlEx AnimationTabControl;
        private System.Windows.Forms.TabPage Animation1;
        private CSharpWin.TabControlEx FrameTabcontrol;
        private System.Windows.Forms.TabPage Frame1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.Button delFrameBtn;
        private System.Windows.Forms.Button delAniBtn;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button AnimationEdit;
        private System.Windows.Forms.Button copyAnimationBtn;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button zoomInBtn;
        private System.Windows.Forms.Button zoomOutBtn;
        private System.Windows.Forms.Button ZoomInFBtn;
        private System.Windows.Forms.Button FlipBtn;
        private System.Windows.Forms.Button YmirrorBtn;
        private System.Windows.Forms.Button XmirrorBtn;
        private System.Windows.Forms.Button RoteBtn;
        private System.Windows.Forms.ToolStripMenuItem 载入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存为ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 载入图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 换肤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 默认ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 蓝色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 绿色ToolStripMenuItem;
        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private System.Windows.Forms.ToolStripMenuItem 黑色ToolStripMenuItem;
        private System.Windows.Forms.Button ZoomOutFBtn;
        private System.Windows.Forms.Button addanumBtn;
        private System.Windows.Forms.ToolStripMenuItem 帧图块数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenu;
	}
}
