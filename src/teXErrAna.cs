/*
 * Shows the TeX compile errors held in ErrAna's static fields in a small topmost tool window and
 * offers ways to locate them in the active document. Load builds the message from up to three
 * blocks of ErrAna.gErrStr, shows gErrLine and seeds the search word from gErrStr[27]. The word
 * and line buttons store the target in Program.gFindString, set Program.gSrchRepl and open a
 * FindReplace form; the hint button fills the shared note form. Opening checks the main menu's
 * MnDispTeXErr item, and closing unchecks and disables it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    public class TeXErrAna : System.Windows.Forms.Form
    {
        private string ErMess;
        private readonly string CrLf = "\r\n";
        private System.ComponentModel.IContainer components;



        public TeXErrAna()
        {
            this.InitializeComponent();
        }

        private void TeXErrAna_Load(Object eventSender, System.EventArgs eventArgs)
        {
            // Error blocks start at gErrStr indexes 0, 9 and 18; each block shows its first line
            // followed by gErrStr[gErrIndex[n]]. An empty header at 9 or 18 stops the list, so
            // with gErrStr[9] empty only the first error appears.
            ErMess = ErrAna.gErrStr[0] + CrLf + ErrAna.gErrStr[ErrAna.gErrIndex[1]] + CrLf + CrLf;
            if (ErrAna.gErrStr[9] != "")
            {
                ErMess = ErMess + ErrAna.gErrStr[9] + CrLf + ErrAna.gErrStr[ErrAna.gErrIndex[2]] + CrLf + CrLf;
                if (ErrAna.gErrStr[18] != "")
                {
                    ErMess = ErMess + ErrAna.gErrStr[18] + CrLf + ErrAna.gErrStr[ErrAna.gErrIndex[3]] + CrLf;
                    ErMess = ErMess + "   (最大3項目まで表示)" + CrLf;
                }
            }
            // Size follows the tree window; a zero width or height falls back to 196 by 468.
            Width = Program.MFTeX.frmTree.Width;
            if (Width == 0)
                Width = 196;
            Height = Program.MFTeX.frmTree.Height;
            if (Height == 0)
                Height = 468;

            lblMessage.Text = "重大なｺﾝﾊﾟｲﾙｴﾗｰ:" + CrLf + CrLf + ErMess;

            // gErrLine 0 stands for no line, leaving the label blank.
            if (ErrAna.gErrLine != 0)
                lblLineNo.Text = Convert.ToString(ErrAna.gErrLine);
            else
                lblLineNo.Text = "";
            // The shared gErrStr[27] entry itself is rewritten, so a later Load finds it already
            // trimmed. Example: "...\foo" (length 7) keeps its last 4 characters, "\foo".
            if (ErrAna.gErrStr[27] != "" && Program.Left(ErrAna.gErrStr[27], 3) == "...")
            {
                int k = ErrAna.gErrStr[27].Length;
                // 前3文字ltrimした文字にする.
                ErrAna.gErrStr[27] = Program.Right(ErrAna.gErrStr[27], k - 3);
            }
            txtSearchWord.Text = ErrAna.gErrStr[27];
            Program.MFTeX.MnDispTeXErr.Checked = true;
        }

        private void CmdSearchW_Click(Object eventSender, System.EventArgs eventArgs)
        {
            Program.Document[Program.openDocIndex].Activate();              // 確実にアクティブにする
            if (txtSearchWord.Text == "")
            {
                MessageBox.Show("検索行は空文字列です. [ｴﾗｰのﾋﾝﾄ]を参照して下さい.");
                return;
            }
            Program.gFindString = txtSearchWord.Text;
            // The user may have edited the box, so a leading " ..." (four characters with the
            // space) is dropped again here.
            if (Program.Left(Program.gFindString, 4) == " ...")
            {
                int k = Program.gFindString.Length - 4;
                Program.gFindString = Program.Right(Program.gFindString, k);
            }
            // If activation did not make this document the active child, no search window opens.
            if (Program.MFTeX.ActiveMdiChild != Program.Document[Program.openDocIndex])
                return;
            Program.gSrchRepl = 0;
            FindReplace f = new FindReplace();
            f.Show();
        }

        private void CmdSearchL_Click(Object eventSender, System.EventArgs eventArgs)
        {
            Program.Document[Program.openDocIndex].Activate();              // 確実にアクティブにする
            // gErrLine is 1-based, so the text line is Lines[gErrLine - 1]. Each Yes on an empty
            // line lowers the shared gErrLine by one, e.g. 12 to 11, and the loop retries;
            // reaching 0 ends in the message below.
            while (ErrAna.gErrLine > 0)
            {
                Program.gFindString = Program.Document[Program.openDocIndex].RtfData.Lines[ErrAna.gErrLine - 1];
                if (Program.gFindString != "")
                {
                    if (Program.MFTeX.ActiveMdiChild != Program.Document[Program.openDocIndex])
                        return;
                    // FindReplace reads gSrchRepl; line search sets -1 where word search sets 0.
                    Program.gSrchRepl = -1;
                    FindReplace f = new FindReplace();
                    f.Show();
                    f.TextBox1.Text = Convert.ToString(ErrAna.gErrLine);
                    return;
                }
                else
                {
                    if (MessageBox.Show("検索行は空文字列です. [ｴﾗｰのﾋﾝﾄ]を参照して下さい." + CrLf + "1つ手前の行を検索しますか?", "エラー検索",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ErrAna.gErrLine--;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            MessageBox.Show("ｴﾗｰ入力行の指定がありません. ﾜｰﾄﾞで検索して下さい.");
        }

        private void CmdHint_Click(Object eventSender, System.EventArgs eventArgs)
        {
            int I;
            string InputPath;
            Program.MFTeX.LogNoteForm();
            // When MnDispMsg is checked the note form is hidden first before being reused for
            // hints.
            if (Program.MFTeX.MnDispMsg.Checked)                           // ｵﾘｼﾞﾅﾙｴﾗｰﾒｯｾｰｼﾞ表示
                Program.MFTeX.frmNote.Visible = false;
            Program.MFTeX.frmNote.Text = "エラーのヒント";
            // gErrIndex[0] of 0 means no prepared hint, so the raw message lines gErrStr[0] to
            // gErrStr[8] are listed instead.
            if (ErrAna.gErrIndex[0] == 0)        // gErrIndex[0]はオリジナルメッセージwteSrcProc.ErrIndex(0)の値
            {
                Program.MFTeX.frmNote.txtNote.Text = "オリジナルエラーメッセージ(!マークの先頭から9行分)" + CrLf;
                for (I = 0; I <= 8; I++)
                {
                    Program.MFTeX.frmNote.txtNote.Text = Program.MFTeX.frmNote.txtNote.Text + ErrAna.gErrStr[I] + CrLf;
                }
                Program.MFTeX.frmNote.txtNote.Text += "\u3000エラーヒントは準備されていません.";
            }
            else
            {
                // Otherwise the hints come from WTeXErr.txt in the application folder, read by
                // ErrAna.WTeXErrRead.
                InputPath = Program.AppPath() + "\\WTeXErr.txt";
                ErrAna errAna = new ErrAna();
                errAna.WTeXErrRead(InputPath);
            }
            Program.MFTeX.frmNote.Show();
        }

        private void CmdClose_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // Close also runs TeXErrAna_FormClosing, which unchecks and disables the menu item;
            // focus then returns to the current document.
            Close();
            Program.MFTeX.MnDispTeXErr.Checked = false;
            Program.Document[Program.openDocIndex].Focus();
        }

        private void TeXErrAna_FormClosing(Object eventSender, FormClosingEventArgs eventArgs)
        {
            Program.MFTeX.MnDispTeXErr.Checked = false;
            Program.MFTeX.MnDispTeXErr.Enabled = false;
        }

        protected override void Dispose(Boolean Disposing)
        {
            if (Disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblKensaku = new System.Windows.Forms.Label();
            this.txtSearchWord = new System.Windows.Forms.TextBox();
            this.lblErrLine = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.CmdSearchW = new System.Windows.Forms.Button();
            this.CmdSearchL = new System.Windows.Forms.Button();
            this.CmdHint = new System.Windows.Forms.Button();
            this.CmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(172, 194);
            this.lblMessage.TabIndex = 0;
            //
            // lblKensaku
            //
            this.lblKensaku.AutoSize = true;
            this.lblKensaku.Location = new System.Drawing.Point(22, 203);
            this.lblKensaku.Name = "lblKensaku";
            this.lblKensaku.Size = new System.Drawing.Size(124, 12);
            this.lblKensaku.TabIndex = 1;
            this.lblKensaku.Text = "エラー発生行にあるワード";
            //
            // txtSearchWord
            //
            this.txtSearchWord.BackColor = System.Drawing.Color.White;
            this.txtSearchWord.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSearchWord.Location = new System.Drawing.Point(2, 222);
            this.txtSearchWord.Multiline = true;
            this.txtSearchWord.Name = "txtSearchWord";
            this.txtSearchWord.Size = new System.Drawing.Size(169, 45);
            this.txtSearchWord.TabIndex = 2;
            //
            // lblErrLine
            //
            this.lblErrLine.AutoSize = true;
            this.lblErrLine.Location = new System.Drawing.Point(21, 279);
            this.lblErrLine.Name = "lblErrLine";
            this.lblErrLine.Size = new System.Drawing.Size(124, 12);
            this.lblErrLine.TabIndex = 3;
            this.lblErrLine.Text = "エラー発生した入力ライン";
            //
            // lblLineNo
            //
            this.lblLineNo.BackColor = System.Drawing.Color.White;
            this.lblLineNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineNo.Location = new System.Drawing.Point(17, 299);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(132, 19);
            this.lblLineNo.TabIndex = 4;
            //
            // CmdSearchW
            //
            this.CmdSearchW.Location = new System.Drawing.Point(6, 330);
            this.CmdSearchW.Margin = new System.Windows.Forms.Padding(0);
            this.CmdSearchW.Name = "CmdSearchW";
            this.CmdSearchW.Size = new System.Drawing.Size(76, 25);
            this.CmdSearchW.TabIndex = 5;
            this.CmdSearchW.Text = "ワードで検索";
            this.CmdSearchW.UseVisualStyleBackColor = true;
            this.CmdSearchW.Click += new System.EventHandler(this.CmdSearchW_Click);
            //
            // CmdSearchL
            //
            this.CmdSearchL.Location = new System.Drawing.Point(88, 330);
            this.CmdSearchL.Margin = new System.Windows.Forms.Padding(0);
            this.CmdSearchL.Name = "CmdSearchL";
            this.CmdSearchL.Size = new System.Drawing.Size(76, 25);
            this.CmdSearchL.TabIndex = 6;
            this.CmdSearchL.Text = "ラインで検索";
            this.CmdSearchL.UseVisualStyleBackColor = true;
            this.CmdSearchL.Click += new System.EventHandler(this.CmdSearchL_Click);
            //
            // CmdHint
            //
            this.CmdHint.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdHint.Location = new System.Drawing.Point(6, 367);
            this.CmdHint.Margin = new System.Windows.Forms.Padding(0);
            this.CmdHint.Name = "CmdHint";
            this.CmdHint.Size = new System.Drawing.Size(76, 25);
            this.CmdHint.TabIndex = 7;
            this.CmdHint.Text = "エラーのヒント";
            this.CmdHint.UseVisualStyleBackColor = true;
            this.CmdHint.Click += new System.EventHandler(this.CmdHint_Click);
            //
            // CmdClose
            //
            this.CmdClose.Location = new System.Drawing.Point(88, 367);
            this.CmdClose.Margin = new System.Windows.Forms.Padding(0);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(76, 25);
            this.CmdClose.TabIndex = 8;
            this.CmdClose.Text = "閉じる";
            this.CmdClose.UseVisualStyleBackColor = true;
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            //
            // TeXErrAna
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(172, 409);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdHint);
            this.Controls.Add(this.CmdSearchL);
            this.Controls.Add(this.CmdSearchW);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblErrLine);
            this.Controls.Add(this.txtSearchWord);
            this.Controls.Add(this.lblKensaku);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TeXErrAna";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "エラー検出";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TeXErrAna_FormClosing);
            this.Load += new System.EventHandler(this.TeXErrAna_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblKensaku;
        private System.Windows.Forms.TextBox txtSearchWord;
        private System.Windows.Forms.Label lblErrLine;
        private System.Windows.Forms.Label lblLineNo;
        private System.Windows.Forms.Button CmdSearchW;
        private System.Windows.Forms.Button CmdSearchL;
        private System.Windows.Forms.Button CmdHint;
        private System.Windows.Forms.Button CmdClose;
    }
}
