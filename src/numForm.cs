/*
 * Fixed dialog that asks for a count from 1 to 255. The constructor's flag chooses a frame or an
 * animation label, and the caller reads nums after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace actionEditor
{
    /// <summary>
    /// 批量添加的数量对话框
    /// </summary>
    public class numForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numBox;
        private System.Windows.Forms.Button okBtn;

        /// <summary>
        /// The number given with OK; 0 when the dialog is closed another way.
        /// </summary>
        public int nums = 0;

        public numForm( bool frames )
        {
            InitializeComponent( );
            label1.Text = frames ? "添加帧数：" : "添加动画数：";
        }

        private void InitializeComponent( )
        {
            this.label1 = new System.Windows.Forms.Label( );
            this.numBox = new System.Windows.Forms.NumericUpDown( );
            this.okBtn = new System.Windows.Forms.Button( );
            ( ( System.ComponentModel.ISupportInitialize )( this.numBox ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 12, 15 );
            this.label1.Name = "label1";
            // 
            // numBox
            // 
            this.numBox.Location = new System.Drawing.Point( 100, 12 );
            this.numBox.Maximum = 255;
            this.numBox.Minimum = 1;
            this.numBox.Name = "numBox";
            this.numBox.Size = new System.Drawing.Size( 80, 21 );
            this.numBox.TabIndex = 0;
            this.numBox.Value = 1;
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point( 105, 45 );
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size( 75, 23 );
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "确定";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler( this.okBtn_Click );
            // 
            // numForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 194, 80 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.numBox );
            this.Controls.Add( this.okBtn );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "numForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量添加";
            ( ( System.ComponentModel.ISupportInitialize )( this.numBox ) ).EndInit( );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        private void okBtn_Click( object sender, EventArgs e )
        {
            // nums is set only here, so any other way of closing leaves it at 0 and the caller
            // adds nothing.
            nums = ( int )numBox.Value;
            this.Close( );
        }
    }
}
