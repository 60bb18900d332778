/*
 * Shows a parameter picker whose layout, list contents and help text depend on Program.gSelIndex,
 * which the Load handler reads once. Most modes fill the list and its per-item explanations from
 * sectioned text files through ParamRead. The Greek, math-symbol and special-symbol modes instead
 * copy label texts and tags from tab pages of Program.MFTeX. The user picks a list entry or types
 * a value, and OK writes the result to Program.gSelText, Program.gSelText2 and Program.gParaIndex
 * before closing. Cancel writes an empty text and index -1. ArrngeFrm must run before any
 * mode-specific label or visibility change, because it resets them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    public class SelectPara : System.Windows.Forms.Form
    {
        // これは重要!必須 !!
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblFirst;
        /// <summary>
        /// Public, as is LstParam, so code outside the form can read or set the explanation text
        /// and the list.
        /// </summary>
        public System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.ListBox LstParam;
        private System.Windows.Forms.Label lblSecond;
        /// <summary>
        /// Free-entry box: typing clears the list selection, and a non-empty value here takes
        /// precedence over the list in CmdOK_Click.
        /// </summary>
        private System.Windows.Forms.TextBox TxtParam;
        /// <summary>
        /// Second entry box whose text is copied to Program.gSelText2 on every OK. It is required
        /// when visible and a value was typed, or in mode 13.
        /// </summary>
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Browse button: ArrngeFrm hides it, and only mode 13 shows it, to fill txtCode with a
        /// chosen file name.
        /// </summary>
        private System.Windows.Forms.Button cmdDBRef;

        public SelectPara()
        {
            //フォームの初期化
            InitializeComponent();
        }

        /// <summary>
        /// Each case calls ArrngeFrm first, then applies its own overrides and fills LstParam.
        /// Values outside 1 to 17 keep the InitializeComponent layout, apart from the new title and
        /// the cleared list.
        /// </summary>
        private void SelectPara_Load(object sender, EventArgs e)
        {
            string WTEXPARA;
            string strLbl1 = "の中に入れるﾊﾟﾗﾒｰﾀを選択します.";

            // Shared parameter file for the file-driven modes; modes 12, 14 and 17 read their own
            // files from the same application path.
            WTEXPARA = Program.AppPath() + "\\WTeXPara.lst";

            this.Text = "ﾊﾟﾗﾒｰﾀ選択";
            LstParam.Items.Clear();

            switch (Program.gSelIndex)
            {
                case 1:
                    // begin, end
                    ArrngeFrm("\\documentclass{ }" + strLbl1, false, true, true, true);
                    // isel is the mode number, so only the #ITEMS block numbered like this mode is
                    // listed.
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 2:
                    // usepackage
                    ArrngeFrm("\\usepackage{ }" + strLbl1, false, true, true, true);
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 3:
                    // math env
                    ArrngeFrm("\\begin{ }" + strLbl1, false, true, true, true);
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 4:
                    // greek
                    this.Text = "ｷﾞﾘｼｬ文字連続変換";
                    ArrngeFrm("連続置換する文字を選択します.", true, true, true, true);
                    // 34 labels, numbered 81 to 114 on tab page 4; LstParam_Click adds 81 to the
                    // list index to find the same label again.
                    for (int i = 81; i <= 114; i++)
                    {
                        LstParam.Items.Add((Program.ArryLabel(i, Program.MFTeX.tabControl1.TabPages[4])).Text);
                    }
                    break;

                case 5:
                    // math sym
                    this.Text = "数学記号連続変換";
                    ArrngeFrm("連続置換する数学記号を選択します.", true, true, true, true);
                    // Labels 31 to 44 become list indexes 0 to 13 and labels 46 to 49 become
                    // indexes 14 to 17, skipping 45; LstParam_Click reverses this split.
                    for (int i = 31; i <= 44; i++)
                    {
                        LstParam.Items.Add((Program.ArryLabel(i, Program.MFTeX.tabControl1.TabPages[2])).Text);
                    }
                    for (int i = 46; i <= 49; i++)
                    {
                        LstParam.Items.Add((Program.ArryLabel(i, Program.MFTeX.tabControl1.TabPages[2])).Text);
                    }
                    break;

                case 6:
                    // spcial sym
                    this.Text = "特殊記号連続変換";
                    ArrngeFrm("連続置換する矢印など特殊記号を選択します.", true, true, true, true);
                    for (int i = 116; i <= 139; i++)
                    {
                        // 24 labels, 116 to 139 on tab page 5, mapped back in LstParam_Click by
                        // adding 116.
                        LstParam.Items.Add((Program.ArryLabel(i, Program.MFTeX.tabControl1.TabPages[5])).Text);
                    }
                    break;

                case 7:
                    // minimum
                    ArrngeFrm("\\begin{ }および\\end{ }" + strLbl1, false, true, true, true);
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 8:
                    // includegraphics option
                    ArrngeFrm("\\usepackage[ ]{graphicx}の[ ]" + strLbl1, false, true, true, true);
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 9:
                    // figure option
                    ArrngeFrm("\\begin{figure}[ ]の[ ]" + strLbl1, false, true, true, true);
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 10:
                    // title area
                    ArrngeFrm("\\renewcommand{\\}の\\以下に入れる命令を選択します.", false, true, true, true);
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 11:
                    // font size
                    ArrngeFrm("文字ｻｲｽﾞを変える命令を選択します.", false, true, true, true);
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 12:
                    // template
                    ArrngeFrm("TeXﾃｷｽﾄ作成のﾃﾝﾌﾟﾚｰﾄの種類を選択します.", false, false, false, true);
                    // Template modes use block number 0 in their own file instead of the mode
                    // number.
                    ParamRead(Program.AppPath() + "\\WTeXTmpl.txt", 0, 0, 0);
                    break;

                case 13:
                    // biblio style
                    ArrngeFrm("文献ｽﾀｲﾙﾌｧｲﾙを選択します.", false, true, true, true);
                    // Set after ArrngeFrm, which hid txtCode and the browse button and overwrote
                    // lblSecond, so these overrides must stay after that call.
                    txtCode.Visible = true;
                    lblSecond.Text = "①上記に無いﾌｧｲﾙは下欄,        ②文献ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙ名:(必須).";
                    cmdDBRef.Visible = true;
                    ParamRead(WTEXPARA, 0, 0, Program.gSelIndex);
                    break;

                case 14:
                    // biblio written
                    ArrngeFrm("文献ﾃﾞｰﾀﾍﾞｰｽ記述欄ひな型を選択します.", true, false, false, true);
                    ParamRead(Program.AppPath() + "\\WTeXBibl.txt", 0, 0, 0);
                    break;

                case 15:
                    // math label
                    this.Text = "数式ﾗﾍﾞﾙ付け替え";
                    ArrngeFrm("数式ﾗﾍﾞﾙの書き換えをします.", true, true, true, false);
                    lblSecond.Text = "変更前のﾗﾍﾞﾙ名                 変更後のﾗﾍﾞﾙ名";
                    // Both boxes start with the prefix, and the caret is placed after it in
                    // TxtParam so typing continues the label name; the list is hidden in this
                    // mode.
                    TxtParam.Text = "eq:";
                    txtCode.Text = "eq:";
                    lblExplain.Text = "\\label{eq:xx}または\\ref{eq:xx} 形式の{ }内のﾗﾍﾞﾙ名を書き換える場合に用います.\r\n" +
                        "本文中にもeq: xxと同じ文字列があると変換してしまうので注意!";
                    TxtParam.SelectionStart = TxtParam.Text.Length;
                    this.ActiveControl = TxtParam;
                    break;

                case 16:
                    // canvas size
                    ArrngeFrm("図枠の大きさを指定します.", false, true, true, false);
                    // Shows txtCode without its two side labels, since ArrngeFrm was called with
                    // ab false.
                    txtCode.Visible = true;
                    lblSecond.Text = "横幅(mm)";
                    // Pads the first heading to 30 characters before appending the second, spacing
                    // the two headings apart.
                    lblSecond.Text = lblSecond.Text.PadRight(30) + "縦幅(mm)";
                    lblExplain.Text = "図枠の大きさ(横幅と縦幅)をmm単位で入力します.\r\nマウスのドラッグで指定する場合はキャンセルボタンを押して下さい.";
                    break;

                case 17:
                    // figure template
                    ArrngeFrm("作図のひな型を選択します.", false, false, false, true);
                    ParamRead(Program.AppPath() + "\\WTeXFigt.txt", 0, 0, 0);
                    break;
            }

        }

        /// <summary>
        /// A typed value wins over the list. gParaIndex becomes -2 for typed text and the list
        /// index otherwise; -1 is left to Cancel. Example: list entry 3 selected and TxtParam empty
        /// gives gSelText as that entry's text and gParaIndex 3.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            string strMsg = "変換後ｺｰﾄﾞ";
            if (Program.gSelIndex == 13)
            {
                strMsg = "文献ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙ名";
            }

            // Rejects OK when there is neither a list selection nor typed text.
            if (LstParam.SelectedIndex == -1 & TxtParam.Text == "")
            {
                MessageBox.Show("ﾊﾟﾗﾒｰﾀ項目が選択されていません.");
                return;
            }

            // txtCode is checked only when visible, and then only if text was typed or the mode is
            // 13, where it holds the database file name.
            if ((TxtParam.Text != "" || Program.gSelIndex == 13) && txtCode.Visible && txtCode.Text == "")
            {
                MessageBox.Show(strMsg + "が入力されていません(必須).");
                return;
            }

            //  非直接入力の場合
            if (TxtParam.Text == "")
            {
                Program.gSelText = LstParam.Text;
                Program.gParaIndex = LstParam.SelectedIndex;
            }
            else
            {
                Program.gSelText = TxtParam.Text;
                Program.gParaIndex = -2;
            }

            Program.gSelText2 = txtCode.Text;

            Close();
        }

        /// <summary>
        /// Signals cancellation to the caller with an empty gSelText and gParaIndex -1; gSelText2
        /// is left as it was.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {

            Program.gSelText = "";
            Program.gParaIndex = -1;
            Close();
        }

        private void CmdDBRef_Click(object sender, EventArgs e)
        {
            string strTmp = "bibdbﾌｧｲﾙ(*.bib)|*.bib|ﾃｷｽﾄﾌｧｲﾙ(*.txt)|*.txt|全てのﾌｧｲﾙ(*.*)|*.*";
            string strDefExt = "*.bib";

            // Replaces txtCode with whatever Fileclass.GetFileName returns, with .bib as the
            // default extension.
            txtCode.Text = Fileclass.GetFileName(1, strDefExt, strTmp, "bibﾌｧｲﾙを開きます,");
        }

        private void LstParam_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// File-driven modes pass liSelItem + 1 as iterm, because ParamRead counts the first
        /// explanation line as 1. Symbol modes read the Tag of the same label the list text came
        /// from.
        /// </summary>
        private void LstParam_Click(object sender, EventArgs e)
        {
            int liSelItem;     // 選択された項目のindex
            string lstrFileNm;  // 選択されたファイル名
            string stringforlblExplain = " に変換します.";

            liSelItem = LstParam.SelectedIndex;
            lstrFileNm = Program.AppPath() + "\\WTeXPara.lst";
            switch (Program.gSelIndex)
            {
                case 1:
                // end
                case 2:
                case 3:
                    ParamRead(lstrFileNm, 1, liSelItem + 1, Program.gSelIndex);
                    break;

                case 4:
                    // greek character
                    if (liSelItem == -1)
                    {
                        return;
                    }
                    lblExplain.Text = Program.ArryLabel(liSelItem + 81, Program.MFTeX.tabControl1.TabPages[4]).Tag + stringforlblExplain;
                    break;

                case 5:
                    // math symbol
                    if (liSelItem == -1)
                    {
                        return;
                    }
                    lblExplain.Text = Program.ArryLabel(liSelItem + 31, Program.MFTeX.tabControl1.TabPages[2]).Tag + stringforlblExplain;
                    // Indexes 14 to 17 came from labels 46 to 49, so the offset grows by one to
                    // skip label 45. For example, index 14 gives label 46 and overwrites the text
                    // set just above.
                    if (liSelItem >= 14)
                    {
                        lblExplain.Text = Program.ArryLabel(liSelItem + 32, Program.MFTeX.tabControl1.TabPages[2]).Tag + stringforlblExplain;
                    }

                    // Under the mapping above, index 15 is label 47.
                    if (liSelItem == 15)
                    {
                        // shiftJIS文字コードの問題への注意書き
                        lblExplain.Text = lblExplain.Text + " 注）このdotはshiftJIS上で別のｷｬﾗｸﾀｰｺｰﾄﾞ(0x00a5)を持つものです.";
                    }
                    break;

                case 6:
                    // special symbol
                    if (liSelItem == -1)
                    {
                        return;
                    }
                    lblExplain.Text = Program.ArryLabel(liSelItem + 116, Program.MFTeX.tabControl1.TabPages[5]).Tag + stringforlblExplain;
                    break;

                case 7:
                // includegraphics
                case 8:
                // figure option
                case 9:
                // title area
                case 10:
                // font size
                case 11:
                // biblio style
                case 13:
                    ParamRead(lstrFileNm, 1, liSelItem + 1, Program.gSelIndex);
                    break;

                case 12:
                    // template
                    ParamRead(Program.AppPath() + "\\WTeXTmpl.txt", 1, liSelItem + 1, 0);
                    break;

                case 14:
                    // biblio written
                    ParamRead(Program.AppPath() + "\\WTeXBibl.txt", 1, liSelItem + 1, 0);
                    break;

                case 17:
                    // Figure template
                    ParamRead(Program.AppPath() + "\\WTeXFigt.txt", 1, liSelItem + 1, 0);
                    break;
            }
        }

        /// <summary>
        /// Double-click acts as OK, with the same validation.
        /// </summary>
        private void LstParam_DoubleClick(object sender, EventArgs e)
        {
            CmdOK_Click(sender, e);
        }

        /// <summary>
        /// Keeps the two inputs apart: typing or setting a different text, such as ArrngeFrm
        /// clearing the box, deselects the list.
        /// </summary>
        private void TxtParam_TextChanged(object sender, EventArgs e)
        {
            LstParam.SelectedIndex = -1;
        }

        /// <summary>
        /// Sets the caption and visibility for a mode: ab shows txtCode and its two side labels, cd
        /// TxtParam, ef lblSecond and gh the list. It also empties both boxes, restores the default
        /// lblSecond text and hides the browse button, so callers apply their own changes
        /// afterwards.
        /// </summary>
        private void ArrngeFrm(string FCap, bool ab, bool cd, bool ef, bool gh)
        {
            lblFirst.Text = FCap;
            txtCode.Visible = ab;
            label1.Visible = ab;
            label2.Visible = ab;
            TxtParam.Visible = cd;
            TxtParam.Text = "";
            lblSecond.Visible = ef;
            lblSecond.Text = "上記に無い場合は下欄に入力します.";
            LstParam.Visible = gh;
            txtCode.Text = "";
            cmdDBRef.Visible = false;
        }

        // ﾊﾟﾗﾒｰﾀﾌｧｲﾙのﾘ-ﾄﾞ ﾙ-ﾁﾝ
        public void ParamRead(string FileName, int iopt, int iterm, int isel)
        {
            // iopt=0: start(list item mode)
            // iopt=1: end(item explanataion mode)
            // iopt=2: First time to append template text
            // iopt=3: First time to append libio data written text

            string LineBuf, EndSt, startst;  // LineBuf: 1ﾗｲﾝの入力文字, EndSt: 終了助言

            string tmp = "";    // 文字列変数の初期化
            System.IO.StreamReader PathFile = null;

            // Picks the block markers, a six-character start tag followed by a number and a
            // matching end tag. iopt 0 reads item lists, 1 reads explanations, and any other value
            // reads #START text.
            switch (iopt)
            {
                case 0:
                    EndSt = "#ENDIM";
                    startst = "#ITEMS";
                    break;
                case 1:
                    EndSt = "#ENDEX";
                    startst = "#EXPLS";
                    break;
                default:
                    EndSt = "#ENDST";
                    startst = "#START";
                    break;
            }

            //元ファイルの読み込み一行づつ取り込む
            try
            {
                //元ファイルの読み込み
                PathFile = new System.IO.StreamReader(FileName);

                // listitemccount counts lines since the requested block opened, including its
                // start line; item_tobe_read holds the number of the latest start tag seen.
                int listitemccount = 0;
                int item_tobe_read = -1;
                bool item_read_on = false;

                do
                {
                    LineBuf = PathFile.ReadLine();
                    // Lines beginning with * are skipped entirely and are not counted.
                    if (Program.Left(LineBuf, 1) != "*")
                    {
                        tmp = Program.Left(LineBuf, 6);
                        // An end tag stops reading. If it closes a block other than the requested
                        // one, tmp is blanked below so the loop keeps going.
                        if (tmp == EndSt)
                        {
                            item_read_on = false;
                        }

                        // 指定処理が終了したので, tmpを空に戻す.
                        if (tmp == EndSt && item_tobe_read != isel)
                        {
                            tmp = "";
                        }


                        // Data lines are handled before the start-tag check below, so the start
                        // line itself is never added or shown.
                        if (item_read_on == true)
                        {
                            switch (iopt)
                            {
                                case 0:
                                    // Item 読み込み処理
                                    LstParam.Items.Add(LineBuf);
                                    break;
                                // Example: clicking list index 1 passes iterm 2. The start line
                                // sets the count to 1 and the first explanation line raises it to
                                // 2. The second explanation line then matches, is shown and
                                // returns, and finally closes the file.
                                case 1:
                                    // Explanation 読み込み処理
                                    if (listitemccount == iterm)
                                    {
                                        lblExplain.Text = LineBuf;
                                        return;
                                    }

                                    break;
                                // Appends each line and a newline to the text of the open document
                                // in Program.Document[Program.openDocIndex].
                                case 2:
                                    // template textの本文へのappend
                                    Program.Document[Program.openDocIndex].RtfData.Focus();

                                    Program.Document[Program.openDocIndex].RtfData.Text = Program.Document[Program.openDocIndex].RtfData.Text +
                                                                                        LineBuf + "\n";
                                    break;
                                // Accumulates the lines into Program.gSelText instead of the
                                // editor.
                                case 3:
                                    // biblio written text
                                    Program.gSelText = Program.gSelText + LineBuf + "\n";
                                    break;
                            }

                        }

                        if (tmp == startst)
                        {
                            // The block number is the three characters Program.Mid returns from
                            // position 7 of the start line. A non-numeric value makes
                            // Convert.ToInt32 throw, and the general catch reports it.
                            item_tobe_read = Convert.ToInt32(Program.Mid(LineBuf, 7, 3));
                        }

                        // item_reanding_switch
                        if (item_tobe_read == isel)
                        {
                            // Once the requested number is seen, reading stays on until the next
                            // end tag, which also ends the loop because tmp is then kept.
                            item_read_on = true;
                        }

                        if (item_read_on == true) { listitemccount = listitemccount + 1; }
                    }
                }
                // 終了フラグであれば、処理終了

                while (tmp != EndSt);

            }
            catch (System.IO.FileNotFoundException ex)
            {
                // Each failure is shown in a message box and the method returns normally, keeping
                // anything already added.
                MessageBox.Show(ex.Message + "\n ﾌｧｲﾙ名: " + FileName + ", Error occured at Subr.ParamRead");
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message + "\r\n  このファイルはロックされている可能性があります." + "\n ﾌｧｲﾙ名: " + FileName + ", Error occured at Subr.ParamRead");
            }
            catch (System.UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message + "このファイルに必要なアクセス権が与えられていません." + "\n ﾌｧｲﾙ名: " + FileName + ", Error occured at Subr.ParamRead");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\n ﾌｧｲﾙ名: " + FileName + ", Error occured at Subr.ParamRead");
            }
            finally
            {
                // Runs on every path, including the early return after an explanation match.
                if (PathFile != null)
                {
                    PathFile.Close();
                }
            }
        }

        /// <summary>
        /// components is not assigned in this class's InitializeComponent, so the null check guards
        /// the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the controls, places them, sets default texts and wires the Load, click,
        /// double-click and text-changed handlers. ArrngeFrm overwrites these texts for every mode
        /// SelectPara_Load handles.
        /// </summary>
        private void InitializeComponent()
        {
            lblFirst = new Label();
            LstParam = new ListBox();
            lblExplain = new Label();
            cmdOK = new Button();
            cmdCancel = new Button();
            lblSecond = new Label();
            TxtParam = new TextBox();
            txtCode = new TextBox();
            label1 = new Label();
            label2 = new Label();
            cmdDBRef = new Button();
            SuspendLayout();
            // 
            // lblFirst
            // 
            lblFirst.AutoSize = true;
            lblFirst.Location = new Point(33, 18);
            lblFirst.Margin = new Padding(5, 0, 5, 0);
            lblFirst.Name = "lblFirst";
            lblFirst.Size = new Size(392, 18);
            lblFirst.TabIndex = 0;
            lblFirst.Text = "\\begin{}の中に入れるパラメータを下記から選択します。\r\n";
            // 
            // LstParam
            // 
            LstParam.FormattingEnabled = true;
            LstParam.ItemHeight = 18;
            LstParam.Location = new Point(20, 58);
            LstParam.Margin = new Padding(5, 4, 5, 4);
            LstParam.Name = "LstParam";
            LstParam.Size = new Size(272, 202);
            LstParam.TabIndex = 1;
            LstParam.Click += LstParam_Click;
            LstParam.SelectedIndexChanged += LstParam_SelectedIndexChanged;
            LstParam.DoubleClick += LstParam_DoubleClick;
            // 
            // lblExplain
            // 
            lblExplain.BorderStyle = BorderStyle.Fixed3D;
            lblExplain.Location = new Point(310, 58);
            lblExplain.Margin = new Padding(5, 0, 5, 0);
            lblExplain.Name = "lblExplain";
            lblExplain.Size = new Size(278, 204);
            lblExplain.TabIndex = 2;
            // 
            // cmdOK
            // 
            cmdOK.Location = new Point(192, 350);
            cmdOK.Margin = new Padding(5, 4, 5, 4);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(107, 33);
            cmdOK.TabIndex = 3;
            cmdOK.Text = "OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += CmdOK_Click;
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new Point(318, 350);
            cmdCancel.Margin = new Padding(5, 4, 5, 4);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(110, 33);
            cmdCancel.TabIndex = 4;
            cmdCancel.Text = "キャンセル";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += CmdCancel_Click;
            // 
            // lblSecond
            // 
            lblSecond.AutoSize = true;
            lblSecond.Location = new Point(20, 279);
            lblSecond.Margin = new Padding(5, 0, 5, 0);
            lblSecond.Name = "lblSecond";
            lblSecond.Size = new Size(364, 18);
            lblSecond.TabIndex = 5;
            lblSecond.Text = "リストにない場合は下記に入力することができます。";
            // 
            // TxtParam
            // 
            TxtParam.Location = new Point(20, 302);
            TxtParam.Margin = new Padding(5, 4, 5, 4);
            TxtParam.Name = "TxtParam";
            TxtParam.Size = new Size(242, 25);
            TxtParam.TabIndex = 6;
            TxtParam.TextChanged += TxtParam_TextChanged;
            // 
            // txtCode
            // 
            txtCode.Location = new Point(295, 302);
            txtCode.Margin = new Padding(5, 4, 5, 4);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(234, 25);
            txtCode.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(268, 306);
            label1.Margin = new Padding(5, 0, 5, 0);
            label1.Name = "label1";
            label1.Size = new Size(22, 18);
            label1.TabIndex = 8;
            label1.Text = "を";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(532, 308);
            label2.Margin = new Padding(5, 0, 5, 0);
            label2.Name = "label2";
            label2.Size = new Size(58, 18);
            label2.TabIndex = 9;
            label2.Text = "に置換";
            // 
            // cmdDBRef
            // 
            cmdDBRef.AutoSize = true;
            cmdDBRef.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            cmdDBRef.Location = new Point(470, 330);
            cmdDBRef.Margin = new Padding(5, 4, 5, 4);
            cmdDBRef.Name = "cmdDBRef";
            cmdDBRef.Size = new Size(62, 34);
            cmdDBRef.TabIndex = 10;
            cmdDBRef.Text = "参照";
            cmdDBRef.UseVisualStyleBackColor = true;
            cmdDBRef.Click += CmdDBRef_Click;
            // 
            // SelectPara
            // 
            AutoScaleDimensions = new SizeF(10F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(608, 400);
            Controls.Add(cmdDBRef);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(txtCode);
            Controls.Add(TxtParam);
            Controls.Add(lblSecond);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            Controls.Add(lblExplain);
            Controls.Add(LstParam);
            Controls.Add(lblFirst);
            Margin = new Padding(5, 4, 5, 4);
            Name = "SelectPara";
            Text = "パラメータ選択";
            Load += SelectPara_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
