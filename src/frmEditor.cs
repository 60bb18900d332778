/*
 * A document window for a TeX editor: one docked RichTextBox with a context menu for clipboard
 * edits and for inserting LaTeX snippets through Program.ComSelInput and Program.FractionInput.
 * The form's Tag holds this document's index into Program's shared arrays (FState, DocTabPage,
 * Document). Activated, FormClosing and FormClosed each reload Program.openDocIndex from Tag
 * before using those arrays, while TextChanged uses whatever index is current. FormClosing checks
 * the dirty flag and may cancel; FormClosed then marks the slot deleted, removes its tab and
 * either activates another document or turns the main window's document UI off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    public class FrmEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by Enter and cleared by Leave; TextChanged marks the document dirty only while this
        /// is true, so text set while the box is unfocused leaves the dirty flag alone.
        /// </summary>
        public bool RtfDataFocused;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CutMn;
        private System.Windows.Forms.ToolStripMenuItem CopyMn;
        private System.Windows.Forms.ToolStripMenuItem PasteMn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem DelMn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MathinsMn;
        private System.Windows.Forms.ToolStripMenuItem BegineqMn;
        private System.Windows.Forms.ToolStripMenuItem BeginalignMn;
        private System.Windows.Forms.ToolStripMenuItem FracinputMn;
        private System.Windows.Forms.ToolStripMenuItem EqboldMn;
        private System.Windows.Forms.ToolStripMenuItem DateinsMn;
        public System.Windows.Forms.RichTextBox RtfData;

        public FrmEditor()
        {
            this.InitializeComponent();
        }

        private void FrmEditor_Load(Object eventSender, System.EventArgs eventArgs)
        {
            RtfData.LanguageOption = RichTextBoxLanguageOptions.DualFont;
        }

        private void CutMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // Clipboard.SetText throws on an empty string, so an empty selection returns here and
            // the clipboard keeps its earlier content.
            if (string.IsNullOrEmpty(RtfData.SelectedText))
                return;
            System.Windows.Forms.Clipboard.Clear();
            Clipboard.SetText(RtfData.SelectedText);
            RtfData.SelectedText = "";
        }

        private void FrmEditor_Activated(Object eventSender, System.EventArgs eventArgs)
        {
            // Tag starts as "0" from InitializeComponent and is read as this document's slot in
            // Program.FState, DocTabPage and Document.
            Program.openDocIndex = Convert.ToInt32(Tag);
            try
            {
                string CutName = Text;
                Program.MFTeX.Text = Text;
                if (Program.openDocIndex >= 0)
                {
                    // Titles starting with the default "無題" are shown whole; other titles are cut
                    // to the JFName part of SplitFName.
                    if (Program.Left(Text, 2) != "無題")
                        CutName = Program.SplitFName(Text).JFName;

                    // The "* " prefix matches the one RtfData_TextChanged adds, so the tab label
                    // keeps the dirty mark when switching documents.
                    if (Program.FState[Program.openDocIndex].Dirty)
                        Program.MFTeX.TabControl2.Text = "* " + CutName;
                    else
                        Program.MFTeX.TabControl2.Text = CutName;
                }
            }
            catch (Exception ex)
            {
                // The error is only shown; activation goes on and openDocIndex keeps the value set
                // above.
                MessageBox.Show("Source: fmEditor Activated: \r\n" + ex.Message);
            }
        }

        private void FrmEditor_Deactivate(Object eventSender, System.EventArgs eventArgs)
        {
            Program.MFTeX.Text = "WTeXEdit";
        }

        private void FrmEditor_FormClosed(Object eventSender, FormClosedEventArgs eventArgs)
        {
            // Set from Tag again: another document may have been activated since FormClosing
            // (Mono activates the next MDI child before this handler runs).
            Program.openDocIndex = Convert.ToInt32(Tag);
            // Marked before the tab is removed and before AnyPadsLeft runs below.
            Program.FState[Program.openDocIndex].Deleted = true;
            Program.MFTeX.Text = "WTeXEdit";
            Program.gJobPath = "";
            Program.gJobName = "";  // バッチ用内部情報ジョブ名を空へ

            Program.MFTeX.TabControl2.TabPages.Remove(Program.DocTabPage[Program.openDocIndex]);

            if (Program.AnyPadsLeft())                 // アクティブな文書ウィンドウがあるか
            {
                // The selected tab index may stay the same, so SelectedIndexChanged is not
                // relied on to move openDocIndex off the closed document.
                Program.openDocIndex = Program.LastPadLeft();
                // Both the tab and the document form are switched so the tab strip and the active
                // window name the same slot.
                Program.MFTeX.TabControl2.SelectedTab = Program.DocTabPage[Program.openDocIndex];
                Program.Document[Program.openDocIndex].Activate();
            }
            else
            {
                // With no documents left the toolbar, menus and tab strip are turned off.
                Program.MFTeX.ToolButtons(false);
                Program.MFTeX.MenuOnOff(false);
                Program.MFTeX.TabControl2.Visible = false;
                Program.openDocIndex = -1;     // 新規open時に約束ごと
            }
        }

        private void FrmEditor_FormClosing(Object eventSender, FormClosingEventArgs eventArgs)
        {
            Program.openDocIndex = Convert.ToInt32(Tag);

            // A clean document closes without a prompt.
            if (Program.FState[Program.openDocIndex].Dirty)
            {
                switch (MessageBox.Show("[" + Text + "] 内のﾃｷｽﾄは変更されています.\r\n変更を保存しますか?",
                    "保存許可", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        // A return value of 2 from FileSaveProc keeps the window open; any other
                        // value lets it close.
                        if (Fileclass.FileSaveProc(this, 1) == 2)
                            eventArgs.Cancel = true;
                        break;
                    case DialogResult.No:
                        eventArgs.Cancel = false;
                        break;
                    case DialogResult.Cancel:
                        eventArgs.Cancel = true;
                        break;
                }
            }
            else
                eventArgs.Cancel = false;
        }

        private void RtfData_TextChanged(Object eventSender, System.EventArgs eventArgs)
        {
            // Uses openDocIndex, not Tag, so it relies on Activated having pointed the index at
            // this document. Only the first change adds "* ": after that Dirty is true and the
            // label is not prefixed twice.
            if ((!Program.FState[Program.openDocIndex].Dirty) & RtfDataFocused)
            {
                Program.MFTeX.TabControl2.SelectedTab.Text = "* " + Program.MFTeX.TabControl2.SelectedTab.Text;
                Program.FState[Program.openDocIndex].Dirty = true;
            }
        }

        private void CopyMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            if (string.IsNullOrEmpty(RtfData.SelectedText))
                return;
            Clipboard.Clear();
            Clipboard.SetText(RtfData.SelectedText);
        }

        private void PasteMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // GetText returns an empty string when the clipboard holds no text, in which case the
            // selection is simply deleted.
            RtfData.SelectedText = System.Windows.Forms.Clipboard.GetText();
        }

        private void DelMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // With nothing selected the character after the caret is deleted; at the end of the
            // text there is none, so nothing is deleted.
            if (RtfData.SelectionStart != RtfData.Text.Length)
            {
                // Example: text "abcdefg", caret at 5, nothing selected: the selection becomes 1
                // character and "f" is removed.
                if (RtfData.SelectionLength == 0)
                    RtfData.SelectionLength = 1;
                // One or more characters selected, delete them                
                RtfData.SelectedText = "";
            }
        }

        private void MathinsMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // MathinsMn.Tag is "$" from InitializeComponent, so the inserted text is wrapped in
            // "$" on both sides.
            Program.ComSelInput((string)MathinsMn.Tag, "$", Color.Blue, 0);
        }

        private void BegineqMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            Program.ComSelInput("\\begin{equation}\r\n", "\\end{equation} \r\n", Color.Blue, 0);
        }

        private void BeginalignMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // The opening string already holds an empty first row ending in "\\" before the
            // closing \end{align}.
            Program.ComSelInput("\\begin{align}\r\n  \\\\ \r\n", "\\end{align} \r\n", Color.Blue, 0);
        }

        private void FracinputMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            Program.FractionInput();
        }

        private void EqboldMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            Program.ComSelInput("\\bm{", "} ", Color.Blue, 0);
        }

        private void DateinsMn_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // The text comes from DateTime.ToString with the current culture's format.
            RtfData.SelectedText = Convert.ToString(DateTime.Now);
        }

        private void RtfData_Enter(Object eventSender, System.EventArgs eventArgs)
        {
            RtfDataFocused = true;
        }

        private void RtfData_Leave(Object eventSender, System.EventArgs eventArgs)
        {
            RtfDataFocused = false;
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

        /// <summary>
        /// Sets Tag "0" and Text "無題", the defaults that Activated and FormClosing read; shortcut
        /// keys are F8, F10, F11 and Shift+F1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditor));
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CutMn = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyMn = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteMn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DelMn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MathinsMn = new System.Windows.Forms.ToolStripMenuItem();
            this.BegineqMn = new System.Windows.Forms.ToolStripMenuItem();
            this.BeginalignMn = new System.Windows.Forms.ToolStripMenuItem();
            this.FracinputMn = new System.Windows.Forms.ToolStripMenuItem();
            this.EqboldMn = new System.Windows.Forms.ToolStripMenuItem();
            this.DateinsMn = new System.Windows.Forms.ToolStripMenuItem();
            this.RtfData = new System.Windows.Forms.RichTextBox();
            this.ContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // ContextMenuStrip1
            //
            this.ContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CutMn,
            this.CopyMn,
            this.PasteMn,
            this.toolStripSeparator1,
            this.DelMn,
            this.toolStripSeparator2,
            this.MathinsMn,
            this.BegineqMn,
            this.BeginalignMn,
            this.FracinputMn,
            this.EqboldMn,
            this.DateinsMn});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(215, 236);
            //
            // CutMn
            //
            this.CutMn.Name = "CutMn";
            this.CutMn.Size = new System.Drawing.Size(214, 22);
            this.CutMn.Text = "切り取り(&T)";
            this.CutMn.Click += new System.EventHandler(this.CutMn_Click);
            //
            // CopyMn
            //
            this.CopyMn.Name = "CopyMn";
            this.CopyMn.Size = new System.Drawing.Size(214, 22);
            this.CopyMn.Text = "コピー(&C)";
            this.CopyMn.Click += new System.EventHandler(this.CopyMn_Click);
            //
            // PasteMn
            //
            this.PasteMn.Name = "PasteMn";
            this.PasteMn.Size = new System.Drawing.Size(214, 22);
            this.PasteMn.Text = "貼り付け(&P)";
            this.PasteMn.Click += new System.EventHandler(this.PasteMn_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
            //
            // DelMn
            //
            this.DelMn.Name = "DelMn";
            this.DelMn.Size = new System.Drawing.Size(214, 22);
            this.DelMn.Text = "削除(&D)";
            this.DelMn.Click += new System.EventHandler(this.DelMn_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            //
            // MathinsMn
            //
            this.MathinsMn.Name = "MathinsMn";
            this.MathinsMn.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.MathinsMn.Size = new System.Drawing.Size(214, 22);
            this.MathinsMn.Tag = "$";
            this.MathinsMn.Text = "$...$の挿入";
            this.MathinsMn.Click += new System.EventHandler(this.MathinsMn_Click);
            //
            // BegineqMn
            //
            this.BegineqMn.Name = "BegineqMn";
            this.BegineqMn.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.BegineqMn.Size = new System.Drawing.Size(214, 22);
            this.BegineqMn.Text = "\\begin{equation}挿入";
            this.BegineqMn.Click += new System.EventHandler(this.BegineqMn_Click);
            //
            // BeginalignMn
            //
            this.BeginalignMn.Name = "BeginalignMn";
            this.BeginalignMn.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.BeginalignMn.Size = new System.Drawing.Size(214, 22);
            this.BeginalignMn.Text = "\\begin{align}挿入";
            this.BeginalignMn.Click += new System.EventHandler(this.BeginalignMn_Click);
            //
            // FracinputMn
            //
            this.FracinputMn.Name = "FracinputMn";
            this.FracinputMn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
            this.FracinputMn.Size = new System.Drawing.Size(214, 22);
            this.FracinputMn.Text = "分数式の挿入...";
            this.FracinputMn.Click += new System.EventHandler(this.FracinputMn_Click);
            //
            // EqboldMn
            //
            this.EqboldMn.Name = "EqboldMn";
            this.EqboldMn.Size = new System.Drawing.Size(214, 22);
            this.EqboldMn.Text = "数式中のボールド体\\bm(&B)";
            this.EqboldMn.Click += new System.EventHandler(this.EqboldMn_Click);
            //
            // DateinsMn
            //
            this.DateinsMn.Name = "DateinsMn";
            this.DateinsMn.Size = new System.Drawing.Size(214, 22);
            this.DateinsMn.Text = "時刻と日付け挿入(&M)";
            this.DateinsMn.Click += new System.EventHandler(this.DateinsMn_Click);
            //
            // RtfData
            //
            this.RtfData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RtfData.BulletIndent = 8;
            this.RtfData.ContextMenuStrip = this.ContextMenuStrip1;
            this.RtfData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RtfData.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RtfData.Location = new System.Drawing.Point(0, 0);
            this.RtfData.Margin = new System.Windows.Forms.Padding(0);
            this.RtfData.Name = "RtfData";
            this.RtfData.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.RtfData.Size = new System.Drawing.Size(993, 576);
            this.RtfData.TabIndex = 1;
            this.RtfData.Text = "";
            this.RtfData.TextChanged += new System.EventHandler(this.RtfData_TextChanged);
            this.RtfData.Enter += new System.EventHandler(this.RtfData_Enter);
            this.RtfData.Leave += new System.EventHandler(this.RtfData_Leave);
            //
            // FrmEditor
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(993, 576);
            this.Controls.Add(this.RtfData);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditor";
            this.Tag = "0";
            this.Text = "無題";
            this.Activated += new System.EventHandler(this.FrmEditor_Activated);
            this.Deactivate += new System.EventHandler(this.FrmEditor_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmEditor_FormClosed);
            this.Load += new System.EventHandler(this.FrmEditor_Load);
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
