/*
 * Finds text or a line number in the active document and selects it. Program.gSrchRepl is read on
 * Load and on every click, and it picks the mode. Program.openDocIndex picks the document, and a
 * negative index makes 検索 do nothing. After a hit, the selection is scrolled into view and the
 * document window is activated and focused, while this TopMost tool window stays above it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    /// <summary>
    /// Search in the active document. Program.gSrchRepl 0: TextBox1 starts as gFindString and
    /// 検索 selects its next occurrence; -1: TextBox1 holds a line number and 検索 selects that
    /// line.
    /// </summary>
    public class FindReplace : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox TextBox1;
        private System.Windows.Forms.Button CmdFind;
        private System.Windows.Forms.Button CmdClose;

        public FindReplace()
        {
            InitializeComponent();
        }

        private void FindReplace_Load(object sender, EventArgs e)
        {
            if (Program.gSrchRepl == -1)
            {
                Text = "行の検索";
                Label1.Text = "行番号:";
            }
            else
            {
                TextBox1.Text = Program.gFindString;
            }
        }

        private void CmdFind_Click(object sender, EventArgs e)
        {
            if (Program.openDocIndex < 0)
            {
                return;
            }
            RichTextBox rtf = Program.Document[Program.openDocIndex].RtfData;
            if (Program.gSrchRepl == -1)
            {
                // The (int) cast drops any fraction in what Program.ToSngl returns, truncating
                // toward zero.
                int line = (int)Program.ToSngl(TextBox1.Text);
                if (line < 1 || line > rtf.Lines.Length)
                {
                    MessageBox.Show("行番号 " + TextBox1.Text + " はありません.");
                    return;
                }
                // The user counts lines from 1, but Lines and GetFirstCharIndexFromLine count from
                // 0. Entering 3 selects Lines[2] from its first character to its end, without the
                // line break.
                rtf.Select(rtf.GetFirstCharIndexFromLine(line - 1), rtf.Lines[line - 1].Length);
            }
            else
            {
                // 選択の後ろから探し, 無ければ先頭から探し直す
                int start = rtf.SelectionStart + rtf.SelectionLength;
                // Math.Min keeps the start within 0..TextLength, because IndexOf throws for a
                // start past the end. With 10..14 selected the search starts at 14, so each click
                // moves on to the next match and wraps to the top after the last one.
                int pos = rtf.Text.IndexOf(TextBox1.Text, Math.Min(start, rtf.TextLength), StringComparison.Ordinal);
                if (pos < 0)
                {
                    pos = rtf.Text.IndexOf(TextBox1.Text, StringComparison.Ordinal);
                }
                // IndexOf finds an empty string at the start index, so pos < 0 never catches an
                // empty search box and this test does.
                if (pos < 0 || TextBox1.Text == "")
                {
                    MessageBox.Show(TextBox1.Text + " は見つかりません.");
                    return;
                }
                rtf.Select(pos, TextBox1.Text.Length);
            }
            rtf.ScrollToCaret();
            Program.Document[Program.openDocIndex].Activate();
            rtf.Focus();
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.CmdFind = new System.Windows.Forms.Button();
            this.CmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(90, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "検索する文字列:";
            //
            // TextBox1
            //
            this.TextBox1.Location = new System.Drawing.Point(12, 32);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(260, 19);
            this.TextBox1.TabIndex = 1;
            //
            // CmdFind
            //
            this.CmdFind.Location = new System.Drawing.Point(116, 62);
            this.CmdFind.Name = "CmdFind";
            this.CmdFind.Size = new System.Drawing.Size(75, 25);
            this.CmdFind.TabIndex = 2;
            this.CmdFind.Text = "検索";
            this.CmdFind.UseVisualStyleBackColor = true;
            this.CmdFind.Click += new System.EventHandler(this.CmdFind_Click);
            //
            // CmdClose
            //
            this.CmdClose.Location = new System.Drawing.Point(197, 62);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(75, 25);
            this.CmdClose.TabIndex = 3;
            this.CmdClose.Text = "閉じる";
            this.CmdClose.UseVisualStyleBackColor = true;
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            //
            // FindReplace
            //
            this.AcceptButton = this.CmdFind;
            this.ClientSize = new System.Drawing.Size(284, 97);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdFind);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FindReplace";
            this.ShowIcon = false;
            this.Text = "検索";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FindReplace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
