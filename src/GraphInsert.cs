/*
 * A modal dialog that collects image-insertion options and builds a graphicx-style argument string
 * such as "[width=8cm, clip]{fig/a.jpg}". OK writes the result to the shared static
 * Program.gSelText and closes with DialogResult.OK; Cancel empties it. The caller reads gSelText
 * after the dialog closes. The TextChanged handlers keep scale mutually exclusive with width and
 * height by disabling the other side, and both browse buttons fill the path and file name from one
 * file dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    public class GraphInsert : Form
    {
        private IContainer components;

        private Label label1;

        private TextBox txtFName;

        private Button CmdRefName;

        private Label label2;

        private TextBox txtFPath;

        private Button CmdRefPath;

        private Label label3;

        private Label lblWidth;

        private TextBox TxtWidth;

        private Label lblHeight;

        private TextBox TxtHeight;

        private Label lblScale;

        private TextBox TxtScale;

        private Label label7;

        private TextBox TxtRotate;

        private Label label8;

        private Label label9;

        private CheckBox chkKeepR;

        private CheckBox chkClip;

        private CheckBox chkHiRes;

        private CheckBox chkDraft;

        private Label label10;

        /// <summary>
        /// The four trim boxes and the four bb boxes start at "0". OK treats "0" as unset, so only
        /// a non-"0" value adds trim= or bb=.
        /// </summary>
        private TextBox txtLeft;

        private TextBox txtRight;

        private TextBox txtUpper;

        private TextBox txtLower;

        private TextBox txtX1;

        private TextBox txtX2;

        private TextBox txtY1;

        private TextBox txtY2;

        private Label label11;

        private Button OK_Button;

        private Button Cancel_Button;

        private Button CmdDefault;

        public GraphInsert()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the option list in a fixed order: size, keepaspectratio, trim, hiresbb or bb,
        /// angle, draft, clip. It then wraps the list in brackets and appends the braced path and
        /// file name.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            Program.gSelText = "";
            // With no file name, the dialog stays open and gSelText stays empty.
            if (this.txtFName.Text == "")
            {
                MessageBox.Show("ﾌｧｲﾙ名の入力がありません.この入力は必須です.");
                return;
            }

            if (this.TxtWidth.Text != "")
            {
                Program.gSelText = "width=" + this.TxtWidth.Text + "cm";
            }

            if (this.TxtHeight.Text != "")
            {
                Program.gSelText = Program.gSelText + ", height=" + this.TxtHeight.Text + "cm";
            }

            if (this.TxtScale.Text != "")
            {
                Program.gSelText = "scale=" + this.TxtScale.Text;
            }

            if (this.chkKeepR.Checked)
            {
                Program.gSelText += ", keepaspectratio";
            }

            // Non-short-circuit | still gives a plain OR here. Trim is emitted as left, lower,
            // right, upper; for example, left 5 with the rest 0 yields ", trim=5 0 0 0".
            if (this.txtLeft.Text != "0" | this.txtRight.Text != "0" | this.txtUpper.Text != "0" |
                this.txtLower.Text != "0")
            {
                Program.gSelText = Program.gSelText + ", trim=" + this.txtLeft.Text + " " + this.txtLower.Text + " " +
                                   this.txtRight.Text + " " + this.txtUpper.Text;
            }

            // When hiresbb is checked, the bb boxes are ignored. Otherwise bb is written as x1 y1
            // x2 y2.
            if (this.chkHiRes.Checked)
            {
                Program.gSelText += ", hiresbb";
            }
            else if (this.txtX1.Text != "0" | this.txtX2.Text != "0" | this.txtY1.Text != "0" | this.txtY2.Text != "0")
            {
                Program.gSelText = Program.gSelText + ", bb=" + this.txtX1.Text + " " + this.txtY1.Text + " " +
                                   this.txtX2.Text + " " + this.txtY2.Text;
            }

            if (this.TxtRotate.Text != "")
            {
                Program.gSelText = Program.gSelText + ", angle=" + this.TxtRotate.Text;
            }

            if (this.chkDraft.Checked)
            {
                Program.gSelText += ", draft";
            }

            if (this.chkClip.Checked)
            {
                Program.gSelText += ", clip";
            }

            // Options go inside square brackets, and then the brace for the file argument opens.
            // With no options, only "{" is emitted.
            if (Program.gSelText != "")
            {
                Program.gSelText = "[" + Program.gSelText + "]{";
            }
            else
            {
                Program.gSelText = "{";
            }

            if (this.txtFPath.Text != "")
            {
                Program.gSelText += this.txtFPath.Text;
            }

            // Adds a separator when the path lacks a trailing slash; for example, path "fig", name
            // "a.jpg" and width 8 give "[width=8cm]{fig/a.jpg}".
            if (this.txtFPath.Text != "" && Program.gSelText.Substring(Program.gSelText.Length - 1) != "/")
            {
                Program.gSelText += "/";
            }

            Program.gSelText = Program.gSelText + this.txtFName.Text + "}";
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            // Clearing gSelText means a cancelled dialog leaves no text for the caller, even after
            // an earlier failed OK.
            Program.gSelText = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clearing TxtScale raises its TextChanged event, which re-enables width and height.
        /// Width, height, keepaspectratio and hiresbb are left as they are.
        /// </summary>
        private void CmdDefault_Click(object sender, EventArgs e)
        {
            this.TxtScale.Text = "";
            this.TxtRotate.Text = "";
            this.chkClip.Checked = true;
            this.chkDraft.Checked = false;
            this.txtLeft.Text = "0";
            this.txtRight.Text = "0";
            this.txtUpper.Text = "0";
            this.txtLower.Text = "0";
            this.txtX1.Text = "0";
            this.txtX2.Text = "0";
            this.txtY1.Text = "0";
            this.txtY2.Text = "0";
        }

        private void TxtWidth_TextChanged(object sender, EventArgs e)
        {
            this.ChkScale();
        }

        private void TxtHeight_TextChanged(object sender, EventArgs e)
        {
            this.ChkScale();
        }

        /// <summary>
        /// Any scale text locks out width and height so that the two sizing methods cannot both be
        /// entered in the dialog.
        /// </summary>
        private void TxtScale_TextChanged(object sender, EventArgs e)
        {
            if (this.TxtScale.Text != "")
            {
                this.TxtWidth.Enabled = false;
                this.TxtHeight.Enabled = false;
                this.TxtWidth.BackColor = Color.LightGray;
                this.TxtHeight.BackColor = Color.LightGray;
                this.lblWidth.ForeColor = Color.Gray;
                this.lblHeight.ForeColor = Color.Gray;
            }
            else
            {
                this.TxtWidth.Enabled = true;
                this.TxtHeight.Enabled = true;
                this.TxtWidth.BackColor = Color.White;
                this.TxtHeight.BackColor = Color.White;
                this.lblWidth.ForeColor = Color.Black;
                this.lblHeight.ForeColor = Color.Black;
            }
        }

        private void CmdRefName_Click(object sender, EventArgs e)
        {
            this.FnameAndFPath();
        }

        private void CmdRefPath_Click(object sender, EventArgs e)
        {
            this.FnameAndFPath();
        }

        /// <summary>
        /// Scale is disabled first and re-enabled only when width and height are both empty. Typing
        /// in either size box therefore greys out scale until both are cleared.
        /// </summary>
        private void ChkScale()
        {
            this.TxtScale.Enabled = false;
            this.TxtScale.BackColor = Color.LightGray;
            this.lblScale.ForeColor = Color.Gray;
            if (this.TxtWidth.Text == "" & this.TxtHeight.Text == "")
            {
                this.TxtScale.Enabled = true;
                this.TxtScale.BackColor = Color.White;
                this.lblScale.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Both browse buttons share this routine, so either one overwrites the path and the name
        /// together. Backslashes become forward slashes so the path can be used in the TeX source.
        /// </summary>
        private void FnameAndFPath()
        {
            var fnL = Program.SplitFName(
                Fileclass.GetFileName(1, "*.jpg;*.bmp", "画像ﾌｧｲﾙ (jpg, bmp)|*.jpg; *.bmp|全てのﾌｧｲﾙ(*.*)|*.*",
                    "画像ﾌｧｲﾙを開きます."));
            this.txtFPath.Text = fnL.JPath.Replace("\\", "/");
            this.txtFName.Text = fnL.JFName;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets Form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the Click and TextChanged handlers. chkClip
        /// starts checked, matching the state that CmdDefault restores.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtFName = new TextBox();
            this.CmdRefName = new Button();
            this.label2 = new Label();
            this.txtFPath = new TextBox();
            this.CmdRefPath = new Button();
            this.label3 = new Label();
            this.lblWidth = new Label();
            this.TxtWidth = new TextBox();
            this.lblHeight = new Label();
            this.TxtHeight = new TextBox();
            this.lblScale = new Label();
            this.TxtScale = new TextBox();
            this.label7 = new Label();
            this.TxtRotate = new TextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.chkKeepR = new CheckBox();
            this.chkClip = new CheckBox();
            this.chkHiRes = new CheckBox();
            this.chkDraft = new CheckBox();
            this.label10 = new Label();
            this.txtLeft = new TextBox();
            this.txtRight = new TextBox();
            this.txtUpper = new TextBox();
            this.txtLower = new TextBox();
            this.txtX1 = new TextBox();
            this.txtX2 = new TextBox();
            this.txtY1 = new TextBox();
            this.txtY2 = new TextBox();
            this.label11 = new Label();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.CmdDefault = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(28, 26);
            this.label1.Margin = new Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "画像ﾌｧｲﾙ名：";
            this.txtFName.Location = new Point(157, 20);
            this.txtFName.Margin = new Padding(5, 4, 5, 4);
            this.txtFName.Name = "txtFName";
            this.txtFName.Size = new Size(344, 25);
            this.txtFName.TabIndex = 1;
            this.CmdRefName.Location = new Point(510, 16);
            this.CmdRefName.Margin = new Padding(5, 4, 5, 4);
            this.CmdRefName.Name = "CmdRefName";
            this.CmdRefName.Size = new Size(67, 32);
            this.CmdRefName.TabIndex = 2;
            this.CmdRefName.Text = "参照";
            this.CmdRefName.UseVisualStyleBackColor = true;
            this.CmdRefName.Click += this.CmdRefName_Click;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(45, 63);
            this.label2.Margin = new Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "ファイルパス：";
            this.txtFPath.Location = new Point(157, 60);
            this.txtFPath.Margin = new Padding(5, 4, 5, 4);
            this.txtFPath.Name = "txtFPath";
            this.txtFPath.Size = new Size(344, 25);
            this.txtFPath.TabIndex = 4;
            this.CmdRefPath.Location = new Point(508, 56);
            this.CmdRefPath.Margin = new Padding(5, 4, 5, 4);
            this.CmdRefPath.Name = "CmdRefPath";
            this.CmdRefPath.Size = new Size(67, 32);
            this.CmdRefPath.TabIndex = 5;
            this.CmdRefPath.Text = "参照";
            this.CmdRefPath.UseVisualStyleBackColor = true;
            this.CmdRefPath.Click += this.CmdRefPath_Click;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(92, 98);
            this.label3.Margin = new Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(440, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "デフォルトはTeXﾌｧｲﾙの置かれているパス。\\でなく/を用いる。";
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new Point(88, 138);
            this.lblWidth.Margin = new Padding(5, 0, 5, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(35, 18);
            this.lblWidth.TabIndex = 7;
            this.lblWidth.Text = "幅：";
            this.TxtWidth.Location = new Point(128, 134);
            this.TxtWidth.Margin = new Padding(5, 4, 5, 4);
            this.TxtWidth.Name = "TxtWidth";
            this.TxtWidth.Size = new Size(114, 25);
            this.TxtWidth.TabIndex = 8;
            this.TxtWidth.TextChanged += this.TxtWidth_TextChanged;
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new Point(252, 138);
            this.lblHeight.Margin = new Padding(5, 0, 5, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(104, 18);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Text = "cm       高さ：";
            this.TxtHeight.Location = new Point(375, 134);
            this.TxtHeight.Margin = new Padding(5, 4, 5, 4);
            this.TxtHeight.Name = "TxtHeight";
            this.TxtHeight.Size = new Size(114, 25);
            this.TxtHeight.TabIndex = 10;
            this.TxtHeight.TextChanged += this.TxtHeight_TextChanged;
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new Point(28, 176);
            this.lblScale.Margin = new Padding(5, 0, 5, 0);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new Size(89, 18);
            this.lblScale.TabIndex = 11;
            this.lblScale.Text = "倍率指定：";
            this.TxtScale.Location = new Point(128, 171);
            this.TxtScale.Margin = new Padding(5, 4, 5, 4);
            this.TxtScale.Name = "TxtScale";
            this.TxtScale.Size = new Size(114, 25);
            this.TxtScale.TabIndex = 12;
            this.TxtScale.TextChanged += this.TxtScale_TextChanged;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(253, 176);
            this.label7.Margin = new Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(106, 18);
            this.label7.TabIndex = 13;
            this.label7.Text = "倍       回転：";
            this.TxtRotate.Location = new Point(375, 171);
            this.TxtRotate.Margin = new Padding(5, 4, 5, 4);
            this.TxtRotate.Name = "TxtRotate";
            this.TxtRotate.Size = new Size(114, 25);
            this.TxtRotate.TabIndex = 14;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(500, 138);
            this.label8.Margin = new Padding(5, 0, 5, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(30, 18);
            this.label8.TabIndex = 15;
            this.label8.Text = "cm";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(503, 172);
            this.label9.Margin = new Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(26, 18);
            this.label9.TabIndex = 16;
            this.label9.Text = "度";
            this.chkKeepR.AutoSize = true;
            this.chkKeepR.Location = new Point(32, 213);
            this.chkKeepR.Margin = new Padding(5, 4, 5, 4);
            this.chkKeepR.Name = "chkKeepR";
            this.chkKeepR.Size = new Size(184, 22);
            this.chkKeepR.TabIndex = 17;
            this.chkKeepR.Text = "縦横比を一定に保つ";
            this.chkKeepR.UseVisualStyleBackColor = true;
            this.chkClip.AutoSize = true;
            this.chkClip.Checked = true;
            this.chkClip.CheckState = CheckState.Checked;
            this.chkClip.Location = new Point(332, 213);
            this.chkClip.Margin = new Padding(5, 4, 5, 4);
            this.chkClip.Name = "chkClip";
            this.chkClip.Size = new Size(204, 22);
            this.chkClip.TabIndex = 18;
            this.chkClip.Text = "領域外をクリッピングする";
            this.chkClip.UseVisualStyleBackColor = true;
            this.chkHiRes.AutoSize = true;
            this.chkHiRes.Location = new Point(32, 248);
            this.chkHiRes.Margin = new Padding(5, 4, 5, 4);
            this.chkHiRes.Name = "chkHiRes";
            this.chkHiRes.Size = new Size(254, 22);
            this.chkHiRes.TabIndex = 19;
            this.chkHiRes.Text = "外枠情報を使用する(EPS file)";
            this.chkHiRes.UseVisualStyleBackColor = true;
            this.chkDraft.AutoSize = true;
            this.chkDraft.Location = new Point(332, 248);
            this.chkDraft.Margin = new Padding(5, 4, 5, 4);
            this.chkDraft.Name = "chkDraft";
            this.chkDraft.Size = new Size(182, 22);
            this.chkDraft.TabIndex = 20;
            this.chkDraft.Text = "枠とファイル名を表示";
            this.chkDraft.UseVisualStyleBackColor = true;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(28, 284);
            this.label10.Margin = new Padding(5, 0, 5, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(514, 18);
            this.label10.TabIndex = 21;
            this.label10.Text = "切り詰め　左　 　右　 　上　 　下　　外枠情報　 x1      x2      y1      y2";
            this.txtLeft.Location = new Point(95, 306);
            this.txtLeft.Margin = new Padding(5, 4, 5, 4);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new Size(41, 25);
            this.txtLeft.TabIndex = 22;
            this.txtLeft.Text = "0";
            this.txtRight.Location = new Point(147, 306);
            this.txtRight.Margin = new Padding(5, 4, 5, 4);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new Size(41, 25);
            this.txtRight.TabIndex = 23;
            this.txtRight.Text = "0";
            this.txtUpper.Location = new Point(197, 306);
            this.txtUpper.Margin = new Padding(5, 4, 5, 4);
            this.txtUpper.Name = "txtUpper";
            this.txtUpper.Size = new Size(41, 25);
            this.txtUpper.TabIndex = 24;
            this.txtUpper.Text = "0";
            this.txtLower.Location = new Point(248, 306);
            this.txtLower.Margin = new Padding(5, 4, 5, 4);
            this.txtLower.Name = "txtLower";
            this.txtLower.Size = new Size(41, 25);
            this.txtLower.TabIndex = 25;
            this.txtLower.Text = "0";
            this.txtX1.Location = new Point(365, 306);
            this.txtX1.Margin = new Padding(5, 4, 5, 4);
            this.txtX1.Name = "txtX1";
            this.txtX1.Size = new Size(41, 25);
            this.txtX1.TabIndex = 26;
            this.txtX1.Text = "0";
            this.txtX2.Location = new Point(417, 306);
            this.txtX2.Margin = new Padding(5, 4, 5, 4);
            this.txtX2.Name = "txtX2";
            this.txtX2.Size = new Size(41, 25);
            this.txtX2.TabIndex = 27;
            this.txtX2.Text = "0";
            this.txtY1.Location = new Point(468, 307);
            this.txtY1.Margin = new Padding(5, 4, 5, 4);
            this.txtY1.Name = "txtY1";
            this.txtY1.Size = new Size(41, 25);
            this.txtY1.TabIndex = 28;
            this.txtY1.Text = "0";
            this.txtY2.Location = new Point(519, 306);
            this.txtY2.Margin = new Padding(5, 4, 5, 4);
            this.txtY2.Name = "txtY2";
            this.txtY2.Size = new Size(41, 25);
            this.txtY2.TabIndex = 29;
            this.txtY2.Text = "0";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(272, 339);
            this.label11.Margin = new Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(130, 18);
            this.label11.TabIndex = 30;
            this.label11.Text = "単位 1/72 インチ";
            this.OK_Button.Location = new Point(133, 370);
            this.OK_Button.Margin = new Padding(5, 4, 5, 4);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(100, 33);
            this.OK_Button.TabIndex = 31;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += this.OK_Button_Click;
            this.Cancel_Button.Location = new Point(270, 372);
            this.Cancel_Button.Margin = new Padding(5, 4, 5, 4);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(100, 33);
            this.Cancel_Button.TabIndex = 32;
            this.Cancel_Button.Text = "キャンセル";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            this.Cancel_Button.Click += this.Cancel_Button_Click;
            this.CmdDefault.Location = new Point(400, 370);
            this.CmdDefault.Margin = new Padding(5, 4, 5, 4);
            this.CmdDefault.Name = "CmdDefault";
            this.CmdDefault.Size = new Size(100, 33);
            this.CmdDefault.TabIndex = 33;
            this.CmdDefault.Text = "デフォルト";
            this.CmdDefault.UseVisualStyleBackColor = true;
            this.CmdDefault.Click += this.CmdDefault_Click;
            this.AutoScaleDimensions = new SizeF(10f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(612, 423);
            this.Controls.Add(this.CmdDefault);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtY2);
            this.Controls.Add(this.txtY1);
            this.Controls.Add(this.txtX2);
            this.Controls.Add(this.txtX1);
            this.Controls.Add(this.txtLower);
            this.Controls.Add(this.txtUpper);
            this.Controls.Add(this.txtRight);
            this.Controls.Add(this.txtLeft);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chkDraft);
            this.Controls.Add(this.chkHiRes);
            this.Controls.Add(this.chkClip);
            this.Controls.Add(this.chkKeepR);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TxtRotate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TxtScale);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.TxtHeight);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.TxtWidth);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CmdRefPath);
            this.Controls.Add(this.txtFPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CmdRefName);
            this.Controls.Add(this.txtFName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphInsert";
            this.ShowInTaskbar = false;
            this.Text = "図の挿入条件入力";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
