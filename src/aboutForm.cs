/*
 * Fixed-size about box built in code: a label and an OK button, which is also the accept button,
 * and clicking it closes the form.
 */
using System;
using System.Windows.Forms;

namespace actionEditor
{
    /// <summary>
    /// 关于
    /// </summary>
    public class aboutForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button okBtn;

        public aboutForm( )
        {
            InitializeComponent( );
        }

        private void InitializeComponent( )
        {
            this.label1 = new System.Windows.Forms.Label( );
            this.okBtn = new System.Windows.Forms.Button( );
            this.SuspendLayout( );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 20, 20 );
            this.label1.Name = "label1";
            this.label1.Text = "ActionEditor";
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point( 105, 50 );
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size( 75, 23 );
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "确定";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler( this.okBtn_Click );
            // 
            // aboutForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 194, 85 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.okBtn );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "aboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        private void okBtn_Click( object sender, EventArgs e )
        {
            this.Close( );
        }
    }
}
