/*
 * Hosts the editor's MDI workspace and sends menu, tool button, tab and palette actions to
 * Program.Document[Program.openDocIndex]. OpenFile appends a window, a FileState and a tab page to
 * three Program lists at the same index, and stores that index in the window's Tag. Tab selection,
 * MDI activation and layout use that index to move between the three lists. The shown code only
 * appends to them, and entries marked Deleted are skipped. DocReSize redoes the layout whenever
 * the window, tree, note or error panel changes. Most Insert and Edit items pass their Tag as a
 * mode to MnSelectPara_Click, which reads the SelectPara dialog's answer back from Program
 * globals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    /// <summary>
    /// The main MDI window: menus, tool buttons, one tab per document (TabControl2) and the symbol
    /// palette (tabControl1). The file tree and the note window are MDI children beside the
    /// documents.
    /// </summary>
    public class MFTeX : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private MdiClient mdiClient;
        public FileTree frmTree;
        public FrmNote frmNote;
        /// <summary>
        /// frmCommd, frmDraw and frmErr are made on first use and made again once disposed, which
        /// happens when a shown, non-modal form is closed.
        /// </summary>
        private Pict2eCommd frmCommd;
        private DrawingHelper frmDraw;
        private TeXErrAna frmErr;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MnFile;
        private System.Windows.Forms.ToolStripMenuItem MnNew;
        private System.Windows.Forms.ToolStripMenuItem MnOpen;
        private System.Windows.Forms.ToolStripMenuItem MnSave;
        private System.Windows.Forms.ToolStripMenuItem MnSaveAs;
        private System.Windows.Forms.ToolStripMenuItem MnBackup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MnRecent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MnExit;
        private System.Windows.Forms.ToolStripMenuItem MnEdit;
        public System.Windows.Forms.ToolStripMenuItem MnDrawHelperCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MnGreek;
        private System.Windows.Forms.ToolStripMenuItem MnMathSym;
        private System.Windows.Forms.ToolStripMenuItem MnSpecialSym;
        private System.Windows.Forms.ToolStripMenuItem MnEqLabel;
        private System.Windows.Forms.ToolStripMenuItem MnInsert;
        private System.Windows.Forms.ToolStripMenuItem MnDocClass;
        private System.Windows.Forms.ToolStripMenuItem MnUsePackage;
        private System.Windows.Forms.ToolStripMenuItem MnMathEnv;
        private System.Windows.Forms.ToolStripMenuItem MnBeginEnd;
        private System.Windows.Forms.ToolStripMenuItem MnGraphicx;
        private System.Windows.Forms.ToolStripMenuItem MnFigure;
        private System.Windows.Forms.ToolStripMenuItem MnRenew;
        private System.Windows.Forms.ToolStripMenuItem MnFontSize;
        private System.Windows.Forms.ToolStripMenuItem MnTemplate;
        private System.Windows.Forms.ToolStripMenuItem MnBibStyle;
        private System.Windows.Forms.ToolStripMenuItem MnBibItem;
        private System.Windows.Forms.ToolStripMenuItem MnFigTemplate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MnGraphics;
        private System.Windows.Forms.ToolStripMenuItem MnView;
        private System.Windows.Forms.ToolStripMenuItem MnFileTree;
        public System.Windows.Forms.ToolStripMenuItem MnPict2eCom;
        public System.Windows.Forms.ToolStripMenuItem MnSectionsList;
        public System.Windows.Forms.ToolStripMenuItem MnEqsList;
        private System.Windows.Forms.ToolStripMenuItem MnDrawHelper;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripMenuItem MnDispTeXErr;
        public System.Windows.Forms.ToolStripMenuItem MnDispMsg;
        private System.Windows.Forms.ToolStripMenuItem MnTeX;
        private System.Windows.Forms.ToolStripMenuItem MnCompile;
        private System.Windows.Forms.ToolStripMenuItem MnHelp;
        private System.Windows.Forms.ToolStripMenuItem MnAbout;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton CmdNew;
        private System.Windows.Forms.ToolStripButton CmdOpen;
        private System.Windows.Forms.ToolStripButton CmdSave;
        private System.Windows.Forms.ToolStripButton CmdCompile;
        public System.Windows.Forms.TabControl TabControl2;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.SaveFileDialog saveFileDialog1;

        // 記号パレット: ページ2 はラベル31～49, ページ4 は81～114, ページ5 は116～139.
        // ラベルの Text が記号, Tag がその LaTeX 命令. 45 (√) は数学記号連続変換の一覧には出ない.
        private static readonly string[] MathSymbols = {
            "±", "\\pm", "∓", "\\mp", "×", "\\times", "÷", "\\div", "≠", "\\neq", "≦", "\\leq",
            "≧", "\\geq", "≈", "\\approx", "≡", "\\equiv", "∞", "\\infty", "∂", "\\partial",
            "∇", "\\nabla", "∫", "\\int", "∑", "\\sum", "√", "\\surd", "∏", "\\prod", "・", "\\cdot",
            "∈", "\\in", "⊂", "\\subset" };
        /// <summary>
        /// Greek letters fill labels 81 to 114 on page 4, lowercase first. SymbolLabel adds 81 to a
        /// list index, so inserting an entry here shifts every later label.
        /// </summary>
        private static readonly string[] GreekLetters = {
            "α", "\\alpha", "β", "\\beta", "γ", "\\gamma", "δ", "\\delta", "ε", "\\epsilon",
            "ζ", "\\zeta", "η", "\\eta", "θ", "\\theta", "ι", "\\iota", "κ", "\\kappa",
            "λ", "\\lambda", "μ", "\\mu", "ν", "\\nu", "ξ", "\\xi", "π", "\\pi", "ρ", "\\rho",
            "σ", "\\sigma", "τ", "\\tau", "υ", "\\upsilon", "φ", "\\phi", "χ", "\\chi",
            "ψ", "\\psi", "ω", "\\omega", "Γ", "\\Gamma", "Δ", "\\Delta", "Θ", "\\Theta",
            "Λ", "\\Lambda", "Ξ", "\\Xi", "Π", "\\Pi", "Σ", "\\Sigma", "Υ", "\\Upsilon",
            "Φ", "\\Phi", "Ψ", "\\Psi", "Ω", "\\Omega" };
        /// <summary>
        /// Arrows and the other symbols fill labels 116 to 139 on page 5. SymbolLabel adds 116 to a
        /// list index, so the order here fixes which symbol each index names.
        /// </summary>
        private static readonly string[] SpecialSymbols = {
            "→", "\\rightarrow", "←", "\\leftarrow", "↑", "\\uparrow", "↓", "\\downarrow",
            "↔", "\\leftrightarrow", "⇒", "\\Rightarrow", "⇐", "\\Leftarrow", "⇔", "\\Leftrightarrow",
            "↗", "\\nearrow", "↘", "\\searrow", "↖", "\\nwarrow", "↙", "\\swarrow",
            "⇑", "\\Uparrow", "⇓", "\\Downarrow", "↦", "\\mapsto", "∀", "\\forall",
            "∃", "\\exists", "∅", "\\emptyset", "∠", "\\angle", "⊥", "\\perp",
            "∥", "\\parallel", "†", "\\dagger", "‡", "\\ddagger", "ℏ", "\\hbar" };

        public MFTeX()
        {
            // This must run first, because MakePalette uses the tab pages and toolTip1 it creates.
            InitializeComponent();
            MakePalette(tabPage2, 31, MathSymbols);
            MakePalette(tabPage4, 81, GreekLetters);
            MakePalette(tabPage5, 116, SpecialSymbols);
            // Setting IsMdiContainer adds an MdiClient control to Controls. Keeping it lets
            // DocReSize lay children out in its client area instead of over the whole form.
            foreach (Control c in Controls)
            {
                if (c is MdiClient)
                {
                    mdiClient = (MdiClient)c;
                }
            }
            // The tree is made here but shown only by DispTreeProc. Until then frmTree.Visible is
            // false, and DocReSize gives it no width.
            frmTree = new FileTree();
            frmTree.MdiParent = this;
            // FileTree は閉じられても隠れるだけなので, 終了の時だけは閉じるのを止めさせない.
            frmTree.FormClosing += FrmTree_FormClosing;
        }

        /// <summary>
        /// Symbols go on the page two strings each (symbol, command), label numbers counting from
        /// first.
        /// </summary>
        private void MakePalette(TabPage page, int first, string[] symbols)
        {
            // Labels go five to a row on a 36-pixel grid with a 4-pixel margin: i = 7 lands at
            // column 2, row 1, position (76, 40). The halving ignores an odd trailing string.
            for (int i = 0; i < symbols.Length / 2; i++)
            {
                Label label = new Label();
                // The number in the name is the one SymbolLabel computes. On page 2, i = 14 gives
                // Label45 (√).
                label.Name = "Label" + Convert.ToString(first + i);
                label.Text = symbols[2 * i];
                // Tag holds the command that PaletteLabel_Click inserts and that ReplaceAll writes
                // in place of the symbol in Text.
                label.Tag = symbols[2 * i + 1];
                label.BorderStyle = BorderStyle.FixedSingle;
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Font = new Font("MS UI Gothic", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                label.SetBounds(4 + 36 * (i % 5), 4 + 36 * (i / 5), 34, 34);
                toolTip1.SetToolTip(label, symbols[2 * i + 1]);
                label.Click += new System.EventHandler(this.PaletteLabel_Click);
                page.Controls.Add(label);
            }
        }

        private void PaletteLabel_Click(object sender, EventArgs e)
        {
            // The space ends the command, so that a letter typed next does not run into it.
            Program.ComInput((string)((Label)sender).Tag + " ", Color.Blue);
        }

        /// <summary>
        /// Builds the recent-files menu from Program.gRecentFile and disables everything that needs
        /// a document, since none is open at start.
        /// </summary>
        private void MFTeX_Load(object sender, EventArgs e)
        {
            RecentMenu();
            ToolButtons(false);
            MenuOnOff(false);
        }

        /// <summary>
        /// Writes the options and the recent-file list through Fileclass once the main window has
        /// closed.
        /// </summary>
        private void MFTeX_FormClosed(object sender, FormClosedEventArgs e)
        {
            Fileclass.SaveOptions();
            Fileclass.SaveRecent(Program.RecentKey);
        }

        private void FrmTree_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a shutdown of the MDI parent forces Cancel back to false. For any other close
            // reason, whatever earlier handlers decided stands.
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                e.Cancel = false;
            }
        }

        private void MFTeX_Resize(object sender, EventArgs e)
        {
            DocReSize();
        }

        private void MFTeX_MdiChildActivate(object sender, EventArgs e)
        {
            // 文書を選んだら, そのタブも選ぶ ("* " の印は選ばれたタブに付く)
            FrmEditor doc = ActiveMdiChild as FrmEditor;
            // A child that is not a FrmEditor, such as the tree or the note, leaves the tabs
            // alone. For a document, Tag is its index into DocTabPage. Selecting the tab raises
            // TabControl2_SelectedIndexChanged, which updates openDocIndex.
            if (doc != null)
            {
                TabControl2.SelectedTab = Program.DocTabPage[Convert.ToInt32(doc.Tag)];
            }
        }

        private void TabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IndexOf gives -1 when no tab is selected or the tab belongs to no document, and
            // Deleted entries are passed over. So this handler moves openDocIndex only to a live
            // document.
            int i = Program.DocTabPage.IndexOf(TabControl2.SelectedTab);
            if (i >= 0 && !Program.FState[i].Deleted)
            {
                Program.openDocIndex = i;
                Program.Document[i].Activate();
            }
        }

        /// <summary>
        /// Switches the tool buttons that need an open document.
        /// </summary>
        public void ToolButtons(bool OnOff)
        {
            CmdSave.Enabled = OnOff;
            CmdCompile.Enabled = OnOff;
        }

        /// <summary>
        /// Switches the menus that need an open document.
        /// </summary>
        public void MenuOnOff(bool OnOff)
        {
            MnSave.Enabled = OnOff;
            MnSaveAs.Enabled = OnOff;
            MnBackup.Enabled = OnOff;
            MnGreek.Enabled = OnOff;
            MnMathSym.Enabled = OnOff;
            MnSpecialSym.Enabled = OnOff;
            MnEqLabel.Enabled = OnOff;
            // Disabling MnInsert also blocks every item in its drop-down, so those items need no
            // lines of their own.
            MnInsert.Enabled = OnOff;
            MnPict2eCom.Enabled = OnOff;
            MnSectionsList.Enabled = OnOff;
            MnEqsList.Enabled = OnOff;
            MnCompile.Enabled = OnOff;
        }

        /// <summary>
        /// Lays the tree out on the left, the note window at the bottom and the documents in the
        /// rest of the MDI area.
        /// </summary>
        public void DocReSize()
        {
            // Resize and the panel handlers can call this before the constructor has set mdiClient
            // and frmTree, or while the form is being torn down. In those cases it does nothing.
            if (mdiClient == null || frmTree == null || Disposing || IsDisposed)
            {
                return;
            }
            Size area = mdiClient.ClientSize;
            int left = frmTree.Visible ? frmTree.Width : 0;
            // エラー検出のパネルはツリーの位置に出るので, 文書はその横に置く
            if (frmErr != null && !frmErr.IsDisposed && frmErr.Visible)
            {
                // Example: a tree 200 wide and an error panel 260 wide give left = 260.
                left = Math.Max(left, frmErr.Width);
            }
            int noteHeight = (frmNote != null && !frmNote.IsDisposed && frmNote.Visible) ? frmNote.Height : 0;
            if (frmTree.Visible)
            {
                frmTree.SetBounds(0, 0, frmTree.Width, area.Height);
            }
            if (noteHeight > 0)
            {
                // Example: an area of 1000 x 600 with left 200 and a note 160 high puts the note
                // at (200, 440) sized 800 x 160. Each document goes at (200, 0) sized 800 x 440.
                frmNote.SetBounds(left, area.Height - noteHeight, area.Width - left, noteHeight);
            }
            // Every live document gets the same bounds, one over another; deleted or disposing
            // windows are skipped.
            for (int i = 0; i < Program.Document.Count; i++)
            {
                if (!Program.FState[i].Deleted && !Program.Document[i].Disposing && !Program.Document[i].IsDisposed)
                {
                    Program.Document[i].SetBounds(left, 0, area.Width - left, area.Height - noteHeight);
                }
            }
        }

        /// <summary>
        /// Shows the file tree, or hides it when it is shown.
        /// </summary>
        public void DispTreeProc()
        {
            // The menu check mark is kept in step with the tree's visibility. DocReSize then hands
            // the tree's width to the documents or takes it back.
            if (frmTree.Visible)
            {
                frmTree.Hide();
                MnFileTree.Checked = false;
            }
            else
            {
                frmTree.Show();
                MnFileTree.Checked = true;
            }
            DocReSize();
        }

        /// <summary>
        /// Makes the note window, or empties it, and shows it.
        /// </summary>
        public void LogNoteForm()
        {
            // A closed note has been disposed, so a new one is made and parented to this window;
            // otherwise the existing note is cleared and reused.
            if (frmNote == null || frmNote.IsDisposed)
            {
                frmNote = new FrmNote();
                frmNote.MdiParent = this;
            }
            frmNote.txtNote.Text = "";
            frmNote.Text = "ノート";
            frmNote.Show();
            DocReSize();
        }

        /// <summary>
        /// Opens FName in a new document window; NewDoc makes an untitled empty document instead.
        /// </summary>
        public void OpenFile(string FName, bool NewDoc)
        {
            // A missing file returns before anything is added, so the three Program lists keep the
            // same length.
            if (!NewDoc && !File.Exists(FName))
            {
                Fileclass.FileErr(6, FName, "OpenFile", "ファイルが見つかりません.");
                return;
            }
            // The new index equals the current count because the lists are appended together
            // below. It goes into Tag and openDocIndex before LoadRtfData, which receives the same
            // index.
            int i = Program.Document.Count;
            FrmEditor doc = new FrmEditor();
            doc.Tag = i;
            doc.MdiParent = this;
            Program.Document.Add(doc);
            Program.FState.Add(new Program.FileState());
            // The tab starts with the window's own caption. For an opened file it is then replaced
            // by JFName from SplitFName.
            TabPage page = new TabPage(doc.Text);
            Program.DocTabPage.Add(page);
            Program.openDocIndex = i;
            if (!NewDoc)
            {
                doc.Text = FName;
                page.Text = Program.SplitFName(FName).JFName;
                Fileclass.LoadRtfData(FName, i);
                // Only opened files reach the recent list, because a new document has no path.
                AddRecent(FName);
            }
            // Mono の Enter / Leave は MDI の子では当てにならないので, RtfDataFocused (RtfData に
            // フォーカスがある間だけ真) をフォーカスの出入りでも合わせる.
            doc.RtfData.GotFocus += (sender, e) => doc.RtfDataFocused = true;
            doc.RtfData.LostFocus += (sender, e) => doc.RtfDataFocused = false;
            // The window is shown before its tab is added and selected, so the selection handler
            // activates a visible window. DocReSize then fits it beside the tree and above the
            // note.
            doc.Show();
            TabControl2.TabPages.Add(page);
            TabControl2.SelectedTab = page;
            TabControl2.Visible = true;
            DocReSize();
            doc.RtfData.Focus();
            // The flag is read once after Focus, so it is right even if no GotFocus event arrives
            // for this first focus.
            doc.RtfDataFocused = doc.RtfData.Focused;
            ToolButtons(true);
            MenuOnOff(true);
        }

        //--------------------------------- 最近使ったファイル
        private void AddRecent(string FName)
        {
            // Moves FName to the front without duplicates and keeps at most 8 entries. A ninth new
            // file drops the oldest entry, while reopening a listed file just moves it up.
            // Matching is exact and case-sensitive, so two spellings of one path stay separate
            // entries.
            List<string> files = new List<string>(Program.gRecentFile);
            files.Remove(FName);
            files.Insert(0, FName);
            if (files.Count > 8)
            {
                files.RemoveRange(8, files.Count - 8);
            }
            Program.gRecentFile = files.ToArray();
            RecentMenu();
        }

        private void RecentMenu()
        {
            // The menu is rebuilt from scratch each time. Each item's text is the full path that
            // MnRecentFile_Click opens, and the parent item is disabled when the list is empty.
            MnRecent.DropDownItems.Clear();
            foreach (string file in Program.gRecentFile)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(file);
                item.Click += new System.EventHandler(this.MnRecentFile_Click);
                MnRecent.DropDownItems.Add(item);
            }
            MnRecent.Enabled = Program.gRecentFile.Length > 0;
        }

        private void MnRecentFile_Click(object sender, EventArgs e)
        {
            OpenFile(((ToolStripMenuItem)sender).Text, false);
        }

        //--------------------------------- ファイル
        private void MnNew_Click(object sender, EventArgs e)
        {
            OpenFile("", true);
        }

        private void MnOpen_Click(object sender, EventArgs e)
        {
            string FName = Fileclass.GetFileName(1, "", "TeX ﾌｧｲﾙ (*.tex)|*.tex|ﾃｷｽﾄﾌｧｲﾙ (*.txt)|*.txt|文献ﾃﾞｰﾀﾍﾞｰｽ (*.bib)|*.bib|MetaPostﾌｧｲﾙ (*.mp)|*.mp|全てのﾌｧｲﾙ (*.*)|*.*", "ﾌｧｲﾙを開きます.");
            if (FName != "")
            {
                OpenFile(FName, false);
            }
        }

        private void MnSave_Click(object sender, EventArgs e)
        {
            if (Program.openDocIndex >= 0)
            {
                Fileclass.FileSaveProc(Program.Document[Program.openDocIndex], 1);
            }
        }

        private void MnSaveAs_Click(object sender, EventArgs e)
        {
            if (Program.openDocIndex >= 0)
            {
                Fileclass.FileSaveProc(Program.Document[Program.openDocIndex], 2);
            }
        }

        private void MnBackup_Click(object sender, EventArgs e)
        {
            if (Program.openDocIndex >= 0)
            {
                Fileclass.FileBKUp(Program.Document[Program.openDocIndex].Text, 0);
            }
        }

        private void MnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        //--------------------------------- 挿入と置換 (SelectPara)
        /// <summary>
        /// The menu item's Tag is the SelectPara mode; the result comes back in gSelText,
        /// gSelText2 and gParaIndex (gSelText empty or gParaIndex -1 when cancelled).
        /// </summary>
        private void MnSelectPara_Click(object sender, EventArgs e)
        {
            // The mode is the menu item's Tag set in InitializeComponent, such as 4 for Greek
            // letters. It also reaches SelectPara through gSelIndex.
            int mode = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            Program.gSelIndex = mode;
            // Clearing the results first means a dialog closed without a choice leaves gSelText
            // empty or gParaIndex at -1. The check below turns that into doing nothing.
            Program.gSelText = "";
            Program.gSelText2 = "";
            Program.gParaIndex = -1;
            using (SelectPara dialog = new SelectPara())
            {
                dialog.ShowDialog();
                if (Program.gSelText == "" || Program.gParaIndex == -1)
                {
                    return;
                }
                string sel = Program.gSelText;
                switch (mode)
                {
                    case 1:
                        Program.ComInput("\\documentclass{" + sel + "}\r\n", Color.Blue);
                        break;
                    case 2:
                        Program.ComInput("\\usepackage{" + sel + "}\r\n", Color.Blue);
                        break;
                    case 3:
                    case 7:
                        WrapSelection("\\begin{" + sel + "}\r\n", "\r\n\\end{" + sel + "}\r\n");
                        break;
                    case 4:
                    case 5:
                    case 6:
                        // A value of -2 means the dialog filled gSelText and gSelText2 with the
                        // strings to replace; otherwise gParaIndex picks a palette label. Example:
                        // mode 5 with index 0 gives Label31, so every ± becomes \pm followed by a
                        // space.
                        if (Program.gParaIndex == -2)
                        {
                            ReplaceAll(sel, Program.gSelText2);
                        }
                        else
                        {
                            Label label = SymbolLabel(mode, Program.gParaIndex);
                            ReplaceAll(label.Text, (string)label.Tag + " ");
                        }
                        break;
                    case 8:
                        Program.ComInput("\\usepackage[" + sel + "]{graphicx}\r\n", Color.Blue);
                        break;
                    case 9:
                        WrapSelection("\\begin{figure}[" + sel + "]\r\n", "\r\n\\end{figure}\r\n");
                        break;
                    case 10:
                        Program.ComInput("\\renewcommand{\\" + sel + "}{}\r\n", Color.Blue);
                        break;
                    case 11:
                        WrapSelection("{\\" + sel + " ", "}");
                        break;
                    case 12:
                        // Reads the template file in the program's folder and hands ParamRead the
                        // chosen index plus one.
                        dialog.ParamRead(Program.AppPath() + "\\WTeXTmpl.txt", 2, 0, Program.gParaIndex + 1);
                        break;
                    case 13:
                        // \bibliography takes a base name, so the database file's extension is
                        // dropped: a JFName of refs.bib gives \bibliography{refs}.
                        string bib = Path.GetFileNameWithoutExtension(Program.SplitFName(Program.gSelText2).JFName);
                        Program.ComInput("\\bibliographystyle{" + sel + "}\r\n\\bibliography{" + bib + "}\r\n", Color.Blue);
                        break;
                    case 14:
                    case 17:
                        string file = mode == 14 ? "\\WTeXBibl.txt" : "\\WTeXFigt.txt";
                        // gSelText is cleared before ParamRead, and whatever ParamRead leaves in
                        // it is what gets inserted below.
                        Program.gSelText = "";
                        dialog.ParamRead(Program.AppPath() + file, 3, 0, Program.gParaIndex + 1);
                        Program.ComInput(Program.gSelText, Color.Blue);
                        break;
                    case 15:
                        ReplaceAll(sel, Program.gSelText2);
                        break;
                }
            }
        }

        /// <summary>
        /// Puts before and after around the selection and leaves the caret where the selection
        /// ends, so that with nothing selected the text typed next goes between them.
        /// </summary>
        private static void WrapSelection(string before, string after)
        {
            Program.ComSelInput(before, after, Color.Blue, after.Length);
        }

        /// <summary>
        /// The palette label of list item index of SelectPara mode 4, 5 or 6, counted as
        /// SelectPara counts them.
        /// </summary>
        private Label SymbolLabel(int mode, int index)
        {
            // The pages match MakePalette: mode 4 is Greek on page 4 from 81, mode 5 is math on
            // page 2 from 31, and any other mode is page 5 from 116.
            if (mode == 4)
            {
                return Program.ArryLabel(index + 81, tabControl1.TabPages[4]);
            }
            if (mode == 5)
            {
                // The mode 5 list leaves out √ (Label45), so indexes from 14 up step over it:
                // index 13 gives Label44 (∑) and index 14 gives Label46 (∏).
                return Program.ArryLabel(index >= 14 ? index + 32 : index + 31, tabControl1.TabPages[2]);
            }
            return Program.ArryLabel(index + 116, tabControl1.TabPages[5]);
        }

        /// <summary>
        /// Replaces every from in the active document by to.
        /// </summary>
        private void ReplaceAll(string from, string to)
        {
            RichTextBox rtf = Program.Document[Program.openDocIndex].RtfData;
            // Replace is ordinal and case-sensitive and changes every occurrence. Assigning Text
            // swaps the whole content in one step.
            rtf.Focus();
            rtf.Text = rtf.Text.Replace(from, to);
        }

        private void MnGraphics_Click(object sender, EventArgs e)
        {
            // Cleared so that cancelling, or an empty answer, inserts nothing. The answer is
            // appended straight after \includegraphics, so it must carry its own options and
            // braces.
            Program.gSelText = "";
            using (GraphInsert dialog = new GraphInsert())
            {
                if (dialog.ShowDialog() == DialogResult.OK && Program.gSelText != "")
                {
                    Program.ComInput("\\includegraphics" + Program.gSelText + "\r\n", Color.Blue);
                }
            }
        }

        //--------------------------------- 表示
        private void MnFileTree_Click(object sender, EventArgs e)
        {
            DispTreeProc();
        }

        private void MnPict2eCom_Click(object sender, EventArgs e)
        {
            ShowCommd(0);
        }

        private void MnSectionsList_Click(object sender, EventArgs e)
        {
            ShowCommd(1);
        }

        private void MnEqsList_Click(object sender, EventArgs e)
        {
            ShowCommd(2);
        }

        /// <summary>
        /// Opens the TeX command panel on tab, or turns its tab when it is open.
        /// </summary>
        private void ShowCommd(int tab)
        {
            // The panel is made again when Program.gPict is false or the old panel is gone. It is
            // placed at this window's right edge, 80 pixels below its top.
            if (!Program.gPict || frmCommd == null || frmCommd.IsDisposed)
            {
                frmCommd = new Pict2eCommd();
                frmCommd.Location = new Point(Right - frmCommd.Width, Top + 80);
                Program.gPict = true;
                frmCommd.Show(this);
            }
            // Setting the index it already has raises no SelectedIndexChanged, so the lists are
            // then made again here.
            if (frmCommd.TabControl1.SelectedIndex == tab)
            {
                frmCommd.Listings();
            }
            frmCommd.TabControl1.SelectedIndex = tab;
            frmCommd.Activate();
        }

        private void MnDrawHelper_Click(object sender, EventArgs e)
        {
            // Only one drawing helper is kept, and once it exists the Edit menu's copy item is
            // enabled.
            if (frmDraw == null || frmDraw.IsDisposed)
            {
                frmDraw = new DrawingHelper();
                frmDraw.Show(this);
            }
            frmDraw.Activate();
            MnDrawHelperCopy.Enabled = true;
        }

        /// <summary>
        /// Hands the picture command selected in the document to the drawing helper.
        /// </summary>
        private void MnDrawHelperCopy_Click(object sender, EventArgs e)
        {
            if (Program.openDocIndex < 0 || frmDraw == null || frmDraw.IsDisposed)
            {
                return;
            }
            // The selection is trimmed, shown in the helper's label and passed to Pict2e. With
            // nothing selected, an empty string is handed over.
            string command = Program.Document[Program.openDocIndex].RtfData.SelectedText.Trim();
            frmDraw.lblTeXCommd.Text = command;
            frmDraw.Pict2e(command);
            frmDraw.Activate();
        }

        private void MnDispTeXErr_Click(object sender, EventArgs e)
        {
            // Works as a toggle: a visible panel is closed, and otherwise a fresh one is made.
            if (frmErr != null && !frmErr.IsDisposed && frmErr.Visible)
            {
                frmErr.Close();
            }
            else
            {
                ShowErrAna();
            }
        }

        private void ShowErrAna()
        {
            if (frmErr != null && !frmErr.IsDisposed)
            {
                frmErr.Close();
            }
            frmErr = new TeXErrAna();
            // Placed on screen at the top-left of the MDI area. DocReSize makes room for it by
            // moving the documents to the right of its width.
            frmErr.Location = mdiClient.PointToScreen(Point.Empty);
            frmErr.FormClosed += (sender, e) =>
            {
                // Only the current panel clears frmErr, so a panel that closes late cannot drop a
                // newer one. The layout is redone either way to give the space back.
                if (frmErr == sender)
                {
                    frmErr = null;
                }
                DocReSize();
            };
            frmErr.Show(this);
            DocReSize();
        }

        //--------------------------------- TeX
        /// <summary>
        /// Saves the document when it is untitled or changed, runs tool 0 (the TeX compiler) on it
        /// and shows the error panel when the log holds an error.
        /// </summary>
        private void MnCompile_Click(object sender, EventArgs e)
        {
            if (Program.openDocIndex < 0)
            {
                return;
            }
            FrmEditor doc = Program.Document[Program.openDocIndex];
            // An untitled window (caption starting with 無題) or unsaved changes force a save first.
            // A FileSaveProc result of 2 stops the compile.
            if (Program.Left(doc.Text, 2) == "無題" || Program.FState[Program.openDocIndex].Dirty)
            {
                if (Fileclass.FileSaveProc(doc, 1) == 2)
                {
                    return;
                }
            }
            // The job name is the file name without its extension, so for paper.tex the log read
            // below is gJobPath\paper.log.
            Program.FileNameParts parts = Program.SplitFName(doc.Text);
            Program.gJobPath = parts.JPath;
            Program.gJobName = Path.GetFileNameWithoutExtension(parts.JFName);
            // Any earlier panel is closed so that results from a previous run are not shown during
            // this one.
            if (frmErr != null && !frmErr.IsDisposed)
            {
                frmErr.Close();
            }
            Cursor = Cursors.WaitCursor;
            // The wait cursor covers only the RunViewer call. The log is read as soon as RunViewer
            // returns true, and false skips the error check.
            bool started = Program.RunViewer(0, doc.Text, true, 0);
            Cursor = Cursors.Default;
            if (!started)
            {
                return;
            }
            ErrAna.ErrDetectProc(Program.gJobPath + "\\" + Program.gJobName + ".log");
            ErrAna.ErrMessages();
            // A non-empty gErrStr[0] counts as an error found: the error menu item is enabled and
            // the panel is opened.
            if (ErrAna.gErrStr[0] != "")
            {
                MnDispTeXErr.Enabled = true;
                ShowErrAna();
            }
        }

        //--------------------------------- ヘルプ
        private void MnAbout_Click(object sender, EventArgs e)
        {
            using (Splash splash = new Splash())
            {
                splash.Button1.Visible = true;
                splash.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the tooltips for the palette labels. It is created with components, so it is
        /// disposed with the form.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Menu item Tags are the SelectPara modes that MnSelectPara_Click reads, and the tool
        /// buttons reuse the menu handlers. TabControl2 stays hidden until OpenFile shows it, and
        /// tabControl1 opens on page 2, the math symbols. menuStrip1 is added last, so it docks
        /// topmost, with toolStrip1 and TabControl2 below it. AutoScaleMode None keeps
        /// MakePalette's pixel grid unscaled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MnSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MnBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnDrawHelperCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MnGreek = new System.Windows.Forms.ToolStripMenuItem();
            this.MnMathSym = new System.Windows.Forms.ToolStripMenuItem();
            this.MnSpecialSym = new System.Windows.Forms.ToolStripMenuItem();
            this.MnEqLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.MnInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.MnDocClass = new System.Windows.Forms.ToolStripMenuItem();
            this.MnUsePackage = new System.Windows.Forms.ToolStripMenuItem();
            this.MnMathEnv = new System.Windows.Forms.ToolStripMenuItem();
            this.MnBeginEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnGraphicx = new System.Windows.Forms.ToolStripMenuItem();
            this.MnFigure = new System.Windows.Forms.ToolStripMenuItem();
            this.MnRenew = new System.Windows.Forms.ToolStripMenuItem();
            this.MnFontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MnTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.MnBibStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.MnBibItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnFigTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MnGraphics = new System.Windows.Forms.ToolStripMenuItem();
            this.MnView = new System.Windows.Forms.ToolStripMenuItem();
            this.MnFileTree = new System.Windows.Forms.ToolStripMenuItem();
            this.MnPict2eCom = new System.Windows.Forms.ToolStripMenuItem();
            this.MnSectionsList = new System.Windows.Forms.ToolStripMenuItem();
            this.MnEqsList = new System.Windows.Forms.ToolStripMenuItem();
            this.MnDrawHelper = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MnDispTeXErr = new System.Windows.Forms.ToolStripMenuItem();
            this.MnDispMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.MnTeX = new System.Windows.Forms.ToolStripMenuItem();
            this.MnCompile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.CmdNew = new System.Windows.Forms.ToolStripButton();
            this.CmdOpen = new System.Windows.Forms.ToolStripButton();
            this.CmdSave = new System.Windows.Forms.ToolStripButton();
            this.CmdCompile = new System.Windows.Forms.ToolStripButton();
            this.TabControl2 = new System.Windows.Forms.TabControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnFile,
            this.MnEdit,
            this.MnInsert,
            this.MnView,
            this.MnTeX,
            this.MnHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip1.TabIndex = 0;
            //
            // MnFile
            //
            this.MnFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnNew,
            this.MnOpen,
            this.MnSave,
            this.MnSaveAs,
            this.MnBackup,
            this.toolStripSeparator1,
            this.MnRecent,
            this.toolStripSeparator2,
            this.MnExit});
            this.MnFile.Name = "MnFile";
            this.MnFile.Text = "ファイル(&F)";
            //
            // MnNew
            //
            this.MnNew.Name = "MnNew";
            this.MnNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MnNew.Text = "新規作成(&N)";
            this.MnNew.Click += new System.EventHandler(this.MnNew_Click);
            //
            // MnOpen
            //
            this.MnOpen.Name = "MnOpen";
            this.MnOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MnOpen.Text = "開く(&O)...";
            this.MnOpen.Click += new System.EventHandler(this.MnOpen_Click);
            //
            // MnSave
            //
            this.MnSave.Name = "MnSave";
            this.MnSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MnSave.Text = "上書き保存(&S)";
            this.MnSave.Click += new System.EventHandler(this.MnSave_Click);
            //
            // MnSaveAs
            //
            this.MnSaveAs.Name = "MnSaveAs";
            this.MnSaveAs.Text = "名前を付けて保存(&A)...";
            this.MnSaveAs.Click += new System.EventHandler(this.MnSaveAs_Click);
            //
            // MnBackup
            //
            this.MnBackup.Name = "MnBackup";
            this.MnBackup.Text = "バックアップ保存(&B)";
            this.MnBackup.Click += new System.EventHandler(this.MnBackup_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // MnRecent
            //
            this.MnRecent.Name = "MnRecent";
            this.MnRecent.Text = "最近使ったファイル(&R)";
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // MnExit
            //
            this.MnExit.Name = "MnExit";
            this.MnExit.Text = "終了(&X)";
            this.MnExit.Click += new System.EventHandler(this.MnExit_Click);
            //
            // MnEdit
            //
            this.MnEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnDrawHelperCopy,
            this.toolStripSeparator3,
            this.MnGreek,
            this.MnMathSym,
            this.MnSpecialSym,
            this.MnEqLabel});
            this.MnEdit.Name = "MnEdit";
            this.MnEdit.Text = "編集(&E)";
            //
            // MnDrawHelperCopy
            //
            this.MnDrawHelperCopy.Enabled = false;
            this.MnDrawHelperCopy.Name = "MnDrawHelperCopy";
            this.MnDrawHelperCopy.Text = "作図ヘルパーへコピー";
            this.MnDrawHelperCopy.Click += new System.EventHandler(this.MnDrawHelperCopy_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            //
            // MnGreek
            //
            this.MnGreek.Name = "MnGreek";
            this.MnGreek.Tag = "4";
            this.MnGreek.Text = "ギリシャ文字連続変換(&G)...";
            this.MnGreek.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnMathSym
            //
            this.MnMathSym.Name = "MnMathSym";
            this.MnMathSym.Tag = "5";
            this.MnMathSym.Text = "数学記号連続変換(&M)...";
            this.MnMathSym.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnSpecialSym
            //
            this.MnSpecialSym.Name = "MnSpecialSym";
            this.MnSpecialSym.Tag = "6";
            this.MnSpecialSym.Text = "特殊記号連続変換(&S)...";
            this.MnSpecialSym.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnEqLabel
            //
            this.MnEqLabel.Name = "MnEqLabel";
            this.MnEqLabel.Tag = "15";
            this.MnEqLabel.Text = "数式ラベル付け替え(&L)...";
            this.MnEqLabel.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnInsert
            //
            this.MnInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnDocClass,
            this.MnUsePackage,
            this.MnMathEnv,
            this.MnBeginEnd,
            this.MnGraphicx,
            this.MnFigure,
            this.MnRenew,
            this.MnFontSize,
            this.MnTemplate,
            this.MnBibStyle,
            this.MnBibItem,
            this.MnFigTemplate,
            this.toolStripSeparator4,
            this.MnGraphics});
            this.MnInsert.Name = "MnInsert";
            this.MnInsert.Text = "挿入(&I)";
            //
            // MnDocClass
            //
            this.MnDocClass.Name = "MnDocClass";
            this.MnDocClass.Tag = "1";
            this.MnDocClass.Text = "\\documentclass{ }...";
            this.MnDocClass.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnUsePackage
            //
            this.MnUsePackage.Name = "MnUsePackage";
            this.MnUsePackage.Tag = "2";
            this.MnUsePackage.Text = "\\usepackage{ }...";
            this.MnUsePackage.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnMathEnv
            //
            this.MnMathEnv.Name = "MnMathEnv";
            this.MnMathEnv.Tag = "3";
            this.MnMathEnv.Text = "数式環境 \\begin{ }...";
            this.MnMathEnv.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnBeginEnd
            //
            this.MnBeginEnd.Name = "MnBeginEnd";
            this.MnBeginEnd.Tag = "7";
            this.MnBeginEnd.Text = "環境 \\begin{ } \\end{ }...";
            this.MnBeginEnd.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnGraphicx
            //
            this.MnGraphicx.Name = "MnGraphicx";
            this.MnGraphicx.Tag = "8";
            this.MnGraphicx.Text = "\\usepackage[ ]{graphicx}...";
            this.MnGraphicx.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnFigure
            //
            this.MnFigure.Name = "MnFigure";
            this.MnFigure.Tag = "9";
            this.MnFigure.Text = "\\begin{figure}[ ]...";
            this.MnFigure.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnRenew
            //
            this.MnRenew.Name = "MnRenew";
            this.MnRenew.Tag = "10";
            this.MnRenew.Text = "\\renewcommand{\\ }...";
            this.MnRenew.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnFontSize
            //
            this.MnFontSize.Name = "MnFontSize";
            this.MnFontSize.Tag = "11";
            this.MnFontSize.Text = "文字サイズ...";
            this.MnFontSize.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnTemplate
            //
            this.MnTemplate.Name = "MnTemplate";
            this.MnTemplate.Tag = "12";
            this.MnTemplate.Text = "テンプレート...";
            this.MnTemplate.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnBibStyle
            //
            this.MnBibStyle.Name = "MnBibStyle";
            this.MnBibStyle.Tag = "13";
            this.MnBibStyle.Text = "文献スタイルと文献データベース...";
            this.MnBibStyle.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnBibItem
            //
            this.MnBibItem.Name = "MnBibItem";
            this.MnBibItem.Tag = "14";
            this.MnBibItem.Text = "文献データベース記述欄ひな型...";
            this.MnBibItem.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // MnFigTemplate
            //
            this.MnFigTemplate.Name = "MnFigTemplate";
            this.MnFigTemplate.Tag = "17";
            this.MnFigTemplate.Text = "作図のひな型...";
            this.MnFigTemplate.Click += new System.EventHandler(this.MnSelectPara_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            //
            // MnGraphics
            //
            this.MnGraphics.Name = "MnGraphics";
            this.MnGraphics.Text = "画像の挿入 \\includegraphics...";
            this.MnGraphics.Click += new System.EventHandler(this.MnGraphics_Click);
            //
            // MnView
            //
            this.MnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnFileTree,
            this.MnPict2eCom,
            this.MnSectionsList,
            this.MnEqsList,
            this.MnDrawHelper,
            this.toolStripSeparator5,
            this.MnDispTeXErr,
            this.MnDispMsg});
            this.MnView.Name = "MnView";
            this.MnView.Text = "表示(&V)";
            //
            // MnFileTree
            //
            this.MnFileTree.Name = "MnFileTree";
            this.MnFileTree.Text = "ファイルツリー(&T)";
            this.MnFileTree.Click += new System.EventHandler(this.MnFileTree_Click);
            //
            // MnPict2eCom
            //
            this.MnPict2eCom.Name = "MnPict2eCom";
            this.MnPict2eCom.Text = "TeXコマンド(&C)";
            this.MnPict2eCom.Click += new System.EventHandler(this.MnPict2eCom_Click);
            //
            // MnSectionsList
            //
            this.MnSectionsList.Name = "MnSectionsList";
            this.MnSectionsList.Text = "章節一覧(&S)";
            this.MnSectionsList.Click += new System.EventHandler(this.MnSectionsList_Click);
            //
            // MnEqsList
            //
            this.MnEqsList.Name = "MnEqsList";
            this.MnEqsList.Text = "式番ラベル一覧(&L)";
            this.MnEqsList.Click += new System.EventHandler(this.MnEqsList_Click);
            //
            // MnDrawHelper
            //
            this.MnDrawHelper.Name = "MnDrawHelper";
            this.MnDrawHelper.Text = "作図ヘルパー(&D)";
            this.MnDrawHelper.Click += new System.EventHandler(this.MnDrawHelper_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            //
            // MnDispTeXErr
            //
            this.MnDispTeXErr.Enabled = false;
            this.MnDispTeXErr.Name = "MnDispTeXErr";
            this.MnDispTeXErr.Text = "TeXエラー表示(&E)";
            this.MnDispTeXErr.Click += new System.EventHandler(this.MnDispTeXErr_Click);
            //
            // MnDispMsg
            //
            this.MnDispMsg.CheckOnClick = true;
            this.MnDispMsg.Name = "MnDispMsg";
            this.MnDispMsg.Text = "オリジナルエラーメッセージ表示(&M)";
            //
            // MnTeX
            //
            this.MnTeX.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnCompile});
            this.MnTeX.Name = "MnTeX";
            this.MnTeX.Text = "TeX(&T)";
            //
            // MnCompile
            //
            this.MnCompile.Name = "MnCompile";
            this.MnCompile.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.MnCompile.Text = "コンパイル(&C)";
            this.MnCompile.Click += new System.EventHandler(this.MnCompile_Click);
            //
            // MnHelp
            //
            this.MnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnAbout});
            this.MnHelp.Name = "MnHelp";
            this.MnHelp.Text = "ヘルプ(&H)";
            //
            // MnAbout
            //
            this.MnAbout.Name = "MnAbout";
            this.MnAbout.Text = "バージョン情報(&A)...";
            this.MnAbout.Click += new System.EventHandler(this.MnAbout_Click);
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmdNew,
            this.CmdOpen,
            this.CmdSave,
            this.CmdCompile});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1200, 25);
            this.toolStrip1.TabIndex = 1;
            //
            // CmdNew
            //
            this.CmdNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Text = "新規";
            this.CmdNew.Click += new System.EventHandler(this.MnNew_Click);
            //
            // CmdOpen
            //
            this.CmdOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CmdOpen.Name = "CmdOpen";
            this.CmdOpen.Text = "開く";
            this.CmdOpen.Click += new System.EventHandler(this.MnOpen_Click);
            //
            // CmdSave
            //
            this.CmdSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Text = "保存";
            this.CmdSave.Click += new System.EventHandler(this.MnSave_Click);
            //
            // CmdCompile
            //
            this.CmdCompile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CmdCompile.Name = "CmdCompile";
            this.CmdCompile.Text = "ｺﾝﾊﾟｲﾙ";
            this.CmdCompile.Click += new System.EventHandler(this.MnCompile_Click);
            //
            // TabControl2
            //
            this.TabControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabControl2.Location = new System.Drawing.Point(0, 49);
            this.TabControl2.Name = "TabControl2";
            this.TabControl2.SelectedIndex = 0;
            this.TabControl2.Size = new System.Drawing.Size(1200, 24);
            this.TabControl2.TabIndex = 2;
            this.TabControl2.Visible = false;
            this.TabControl2.SelectedIndexChanged += new System.EventHandler(this.TabControl2_SelectedIndexChanged);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabControl1.Location = new System.Drawing.Point(1010, 73);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 2;
            this.tabControl1.Size = new System.Drawing.Size(190, 727);
            this.tabControl1.TabIndex = 3;
            //
            // tabPage0
            //
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Text = "(空き)";
            //
            // tabPage1
            //
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "(空き)";
            //
            // tabPage2
            //
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "数学記号";
            //
            // tabPage3
            //
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "(空き)";
            //
            // tabPage4
            //
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "ギリシャ文字";
            //
            // tabPage5
            //
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "矢印・特殊記号";
            //
            // MFTeX
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.TabControl2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MFTeX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WTeXEdit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MFTeX_FormClosed);
            this.Load += new System.EventHandler(this.MFTeX_Load);
            this.MdiChildActivate += new System.EventHandler(this.MFTeX_MdiChildActivate);
            this.Resize += new System.EventHandler(this.MFTeX_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
