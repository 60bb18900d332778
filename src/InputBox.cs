/*
 * A fixed dialog asking for one line of text. TxtInput is public so the caller can read it after
 * ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    /// <summary>
    /// Asks for one line of text (TxtInput), as for a new folder name.
    /// </summary>
    public class InputBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox TxtInput;
        private System.Windows.Forms.Button CmdOK;

        public InputBox()
        {
            InitializeComponent();
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult reports OK to the caller. Closing by the title bar leaves the
            // result as Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.TxtInput = new System.Windows.Forms.TextBox();
            this.CmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(120, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "名前を入力して下さい.";
            //
            // TxtInput
            //
            this.TxtInput.Location = new System.Drawing.Point(12, 32);
            this.TxtInput.Name = "TxtInput";
            this.TxtInput.Size = new System.Drawing.Size(260, 19);
            this.TxtInput.TabIndex = 1;
            //
            // CmdOK
            //
            this.CmdOK.Location = new System.Drawing.Point(197, 62);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 25);
            this.CmdOK.TabIndex = 2;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            //
            // InputBox
            //
            this.AcceptButton = this.CmdOK;
            this.ClientSize = new System.Drawing.Size(284, 97);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.TxtInput);
            this.Controls.Add(this.Label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "入力";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
