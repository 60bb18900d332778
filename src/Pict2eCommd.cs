/*
 * Provides a tool window that helps edit the open TeX document. Its first tab's labels insert
 * picture-environment commands through Program.ComInput, and its other two tabs list headings and
 * equation labels for navigation. Switching tabs calls Listings, which for tab 1 or 2 calls
 * Fileclass.FindContents on the current document's text and copies Program.gSection into that
 * tab's list box. Double-clicking a list item sets Program.gFindString before calling
 * Program.SearchSec. Each tab checks its matching main-window menu item, and closing the form
 * unchecks all three and clears Program.gPict.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WTeXEdit2016 {

  // TeXコマンド/リスト
  public class Pict2eCommd : Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.Label lbl16;
    private System.Windows.Forms.Label lbl15;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label lbl14;
    private System.Windows.Forms.Label lbl13;
    private System.Windows.Forms.Label lbl12;
    private System.Windows.Forms.Label lbl11;
    private System.Windows.Forms.Label lbl10;
    private System.Windows.Forms.Label lbl09;
    private System.Windows.Forms.Label lbl08;
    private System.Windows.Forms.Label lbl07;
    private System.Windows.Forms.Label lbl06;
    private System.Windows.Forms.Label lbl05;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lbl04;
    private System.Windows.Forms.Label lbl03;
    private System.Windows.Forms.Label lbl02;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lbl01;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.Label lbl17;
    private System.Windows.Forms.ListBox ListBox1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ListBox ListBox2;
    private System.Windows.Forms.Label label5;
    public System.Windows.Forms.TabControl TabControl1;
    //-----------------------
    public Pict2eCommd() {
      InitializeComponent();
    }

    /// <summary>
    /// Sizes the pages and list boxes to the window, leaving the top 40 pixels of each list page
    /// for its instruction label. It then calls Listings so the initially selected tab is filled
    /// and its menu item checked.
    /// </summary>
    private void frmCommd_Load(object sender, EventArgs e) {

      TabControl1.Height = this.ClientSize.Height;
      TabControl1.Width  = this.ClientSize.Width;
      tabPage2.SetBounds(0,0, 186, TabControl1.ClientSize.Height);
      tabPage3.SetBounds(0,0, 186, TabControl1.ClientSize.Height);
      ListBox1.SetBounds(0,40,180, tabPage2.Height - 40);
      ListBox2.SetBounds(0,40,180, tabPage3.Height - 40);
      //
      Listings();

    }

    /// <summary>
    /// Unchecks every menu item this window may have checked, whichever tab was open.
    /// </summary>
    private void frmCommd_FormClosed(object sender, FormClosedEventArgs e) {

      Program.MFTeX.MnPict2eCom.Checked   = false;
      Program.MFTeX.MnSectionsList.Checked = false;
      Program.MFTeX.MnEqsList.Checked      = false;

      Program.gPict = false;

    }

    private void LblCommd01_Click(System.Object sender, System.EventArgs e) {

      string str;

      // A label's Tag holds the exact text that is inserted; a null Tag would insert only the line
      // break.
      str = ((Label)sender).Tag + "\r\n";

      Program.ComInput(str , System.Drawing.Color.Blue);

    }

    private void LblCommd02_Click(System.Object sender, System.EventArgs e) {

      string str;

      // For lbl10, whose Tag is \circle{10}, this inserts \put(0,0){\circle{10}} followed by a
      // line break.
      str = "\\put(0,0){" + ((Label)sender).Tag + "}" + "\r\n";

      Program.ComInput(str , Color.Blue);

    }

    private void ListBox2_DoubleClick(object sender, EventArgs e) {

      Program.gFindString = ListBox2.Text;
      Program.SearchSec();

    }

    private void TabControl1_SelectedIndexChanged(object sender, EventArgs e) {
      Listings();
    }

    public void Listings() {
      if (TabControl1.SelectedIndex == 0) {
        Program.MFTeX.MnPict2eCom.Checked = true;
      } else if (TabControl1.SelectedIndex == 1) {
        // Mode 1 is passed for the chapter/section list and mode 2 for the equation-label list.
        // gSection is read only after this call, and the list box is cleared first so entries
        // never pile up across tab switches.
        Fileclass.FindContents(Program.Document[Program.openDocIndex].Text, 1);
        int lc2 = Program.gSection.Count;
        ListBox1.Items.Clear();
        for (int j = 0; j <= lc2 - 1; j++) {
          ListBox1.Items.Add(Program.gSection[j]);
        }
        Program.MFTeX.MnSectionsList.Checked = true;
      } else if (TabControl1.SelectedIndex == 2) {
        Fileclass.FindContents(Program.Document[Program.openDocIndex].Text, 2);
        int lc3 = Program.gSection.Count;
        ListBox2.Items.Clear();
        for (int k = 0; k <= lc3 - 1; k++) {
          ListBox2.Items.Add(Program.gSection[k]);
        }
        Program.MFTeX.MnEqsList.Checked = true;
      }
    }

    private void ListBox1_DoubleClick(object sender, EventArgs e) {

      int ss = ListBox1.Text.Length;
      int sn = ListBox1.Text.IndexOf("*") + 1;
      // ss - sn is the count of characters after the first "*". Without a "*", IndexOf gives -1,
      // so sn is 0 and the count is the whole text. For "1*Intro", ss is 7 and sn is 2, so the
      // count is 5. A number without "." is a chapter's.
      string key = Program.Left(ListBox1.Text, sn).Contains(".") ? "\\section{" : "\\chapter{";
      // For "1.2*Setup", the text before the count holds ".", so the search string becomes
      // \section{Setup}.
      Program.gFindString = key + Program.Right(ListBox1.Text, ss - sn) + "}";
      Program.SearchSec();

    }

    //-----------------------
    protected override void Dispose(bool disposing) {

      if (disposing) {
        if (!(components == null))
          components.Dispose();
      }
      base.Dispose(disposing);

    }
    
    /// <summary>
    /// Each command label's Tag is the text that gets inserted, and its Click handler decides the
    /// form: LblCommd01_Click inserts the Tag alone, while LblCommd02_Click wraps it in
    /// \put(0,0){...}. label1, label2 and label3 have no Click handler.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.TabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.lbl17 = new System.Windows.Forms.Label();
      this.lbl16 = new System.Windows.Forms.Label();
      this.lbl15 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.lbl14 = new System.Windows.Forms.Label();
      this.lbl13 = new System.Windows.Forms.Label();
      this.lbl12 = new System.Windows.Forms.Label();
      this.lbl11 = new System.Windows.Forms.Label();
      this.lbl10 = new System.Windows.Forms.Label();
      this.lbl09 = new System.Windows.Forms.Label();
      this.lbl08 = new System.Windows.Forms.Label();
      this.lbl07 = new System.Windows.Forms.Label();
      this.lbl06 = new System.Windows.Forms.Label();
      this.lbl05 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.lbl04 = new System.Windows.Forms.Label();
      this.lbl03 = new System.Windows.Forms.Label();
      this.lbl02 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lbl01 = new System.Windows.Forms.Label();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.ListBox1 = new System.Windows.Forms.ListBox();
      this.label4 = new System.Windows.Forms.Label();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.ListBox2 = new System.Windows.Forms.ListBox();
      this.label5 = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.TabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.SuspendLayout();
      // 
      // TabControl1
      // 
      this.TabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.TabControl1.Controls.Add(this.tabPage1);
      this.TabControl1.Controls.Add(this.tabPage2);
      this.TabControl1.Controls.Add(this.tabPage3);
      this.TabControl1.ItemSize = new System.Drawing.Size(60, 28);
      this.TabControl1.Location = new System.Drawing.Point(0, 0);
      this.TabControl1.Margin = new System.Windows.Forms.Padding(1);
      this.TabControl1.Name = "TabControl1";
      this.TabControl1.SelectedIndex = 0;
      this.TabControl1.Size = new System.Drawing.Size(310, 789);
      this.TabControl1.TabIndex = 0;
      this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
      // 
      // tabPage1
      // 
      this.tabPage1.AutoScroll = true;
      this.tabPage1.Controls.Add(this.lbl17);
      this.tabPage1.Controls.Add(this.lbl16);
      this.tabPage1.Controls.Add(this.lbl15);
      this.tabPage1.Controls.Add(this.label3);
      this.tabPage1.Controls.Add(this.lbl14);
      this.tabPage1.Controls.Add(this.lbl13);
      this.tabPage1.Controls.Add(this.lbl12);
      this.tabPage1.Controls.Add(this.lbl11);
      this.tabPage1.Controls.Add(this.lbl10);
      this.tabPage1.Controls.Add(this.lbl09);
      this.tabPage1.Controls.Add(this.lbl08);
      this.tabPage1.Controls.Add(this.lbl07);
      this.tabPage1.Controls.Add(this.lbl06);
      this.tabPage1.Controls.Add(this.lbl05);
      this.tabPage1.Controls.Add(this.label2);
      this.tabPage1.Controls.Add(this.lbl04);
      this.tabPage1.Controls.Add(this.lbl03);
      this.tabPage1.Controls.Add(this.lbl02);
      this.tabPage1.Controls.Add(this.label1);
      this.tabPage1.Controls.Add(this.lbl01);
      this.tabPage1.Location = new System.Drawing.Point(4, 32);
      this.tabPage1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.tabPage1.Size = new System.Drawing.Size(302, 753);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "描画";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // lbl17
      // 
      this.lbl17.AutoSize = true;
      this.lbl17.Location = new System.Drawing.Point(20, 692);
      this.lbl17.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl17.Name = "lbl17";
      this.lbl17.Size = new System.Drawing.Size(188, 36);
      this.lbl17.TabIndex = 19;
      this.lbl17.Tag = "\\multiput(20,30)(3,4){4}{\\   }";
      this.lbl17.Text = "繰り返し図形：\\multiput\r\n(始点)(増分){個数}{要素}";
      this.toolTip1.SetToolTip(this.lbl17, "\\multiput(20,30)(3,4){4}{\\abc}");
      this.lbl17.Click += new System.EventHandler(this.LblCommd01_Click);
      // 
      // lbl16
      // 
      this.lbl16.AutoSize = true;
      this.lbl16.Location = new System.Drawing.Point(20, 645);
      this.lbl16.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl16.Name = "lbl16";
      this.lbl16.Size = new System.Drawing.Size(192, 36);
      this.lbl16.TabIndex = 18;
      this.lbl16.Tag = "\\cbezier( , )( , )( , )( , )";
      this.lbl16.Text = "4点間を曲線で結ぶ.\r\n     \\cbezier(点1) ... (点4)";
      this.toolTip1.SetToolTip(this.lbl16, "\\cbezier( , )( , )( , )( , )");
      this.lbl16.Click += new System.EventHandler(this.LblCommd01_Click);
      // 
      // lbl15
      // 
      this.lbl15.AutoSize = true;
      this.lbl15.Location = new System.Drawing.Point(20, 596);
      this.lbl15.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl15.Name = "lbl15";
      this.lbl15.Size = new System.Drawing.Size(192, 36);
      this.lbl15.TabIndex = 17;
      this.lbl15.Tag = "\\qbezier( , )( , )( , )";
      this.lbl15.Text = "3点間を曲線で結ぶ.\r\n  \\qbezier(点1)(点2)(点3)";
      this.toolTip1.SetToolTip(this.lbl15, "\\qbezier( , )( , )( , )");
      this.lbl15.Click += new System.EventHandler(this.LblCommd01_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.ForeColor = System.Drawing.Color.Green;
      this.label3.Location = new System.Drawing.Point(20, 564);
      this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(197, 18);
      this.label3.TabIndex = 16;
      this.label3.Text = "以下は \\put を付けません.";
      // 
      // lbl14
      // 
      this.lbl14.AutoSize = true;
      this.lbl14.Location = new System.Drawing.Point(20, 518);
      this.lbl14.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl14.Name = "lbl14";
      this.lbl14.Size = new System.Drawing.Size(189, 36);
      this.lbl14.TabIndex = 15;
      this.lbl14.Tag = "\\dashbox(10,10){abc}";
      this.lbl14.Text = "破線枠に文字列を配置：\r\n        \\dashbox(横,縦){ }";
      this.toolTip1.SetToolTip(this.lbl14, "\\put(10,10){\\dashbox(10,10){abc}}");
      this.lbl14.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl13
      // 
      this.lbl13.AutoSize = true;
      this.lbl13.Location = new System.Drawing.Point(20, 471);
      this.lbl13.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl13.Name = "lbl13";
      this.lbl13.Size = new System.Drawing.Size(189, 36);
      this.lbl13.TabIndex = 14;
      this.lbl13.Tag = "\\makebox(10,10){abc}";
      this.lbl13.Text = "箱領域に文字列を配置：\r\n        \\makebox(横,縦){ }";
      this.toolTip1.SetToolTip(this.lbl13, "\\put(10,10){\\makebox(10,10){abc}}");
      this.lbl13.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl12
      // 
      this.lbl12.AutoSize = true;
      this.lbl12.Location = new System.Drawing.Point(20, 438);
      this.lbl12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl12.Name = "lbl12";
      this.lbl12.Size = new System.Drawing.Size(159, 18);
      this.lbl12.TabIndex = 13;
      this.lbl12.Tag = "\\shortstack{a \\\\ b \\\\ c}";
      this.lbl12.Text = "文字列を縦に並べる.";
      this.toolTip1.SetToolTip(this.lbl12, "\\put(20,30){");
      this.lbl12.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl11
      // 
      this.lbl11.AutoSize = true;
      this.lbl11.Location = new System.Drawing.Point(20, 405);
      this.lbl11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl11.Name = "lbl11";
      this.lbl11.Size = new System.Drawing.Size(183, 18);
      this.lbl11.TabIndex = 12;
      this.lbl11.Tag = "\\oval(30,40)[r]";
      this.lbl11.Text = "長円形： \\oval(横,縦)[ ]";
      this.toolTip1.SetToolTip(this.lbl11, "\\put(20,30){\\oval(30,40)[r]}");
      this.lbl11.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl10
      // 
      this.lbl10.AutoSize = true;
      this.lbl10.Location = new System.Drawing.Point(20, 372);
      this.lbl10.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl10.Name = "lbl10";
      this.lbl10.Size = new System.Drawing.Size(153, 18);
      this.lbl10.TabIndex = 11;
      this.lbl10.Tag = "\\circle{10}";
      this.lbl10.Text = "円：　　\\circle{直径}";
      this.toolTip1.SetToolTip(this.lbl10, "\\put(20,30){\\circle{10}}");
      this.lbl10.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl09
      // 
      this.lbl09.AutoSize = true;
      this.lbl09.Location = new System.Drawing.Point(20, 338);
      this.lbl09.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl09.Name = "lbl09";
      this.lbl09.Size = new System.Drawing.Size(198, 18);
      this.lbl09.TabIndex = 10;
      this.lbl09.Tag = "\\framebox(10,20)[r]{abc}";
      this.lbl09.Text = "長方形：\\framebox(横,縦)";
      this.toolTip1.SetToolTip(this.lbl09, "\\put(0,0){\\framebox(10,20)[r]{abc}}");
      this.lbl09.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl08
      // 
      this.lbl08.AutoSize = true;
      this.lbl08.Location = new System.Drawing.Point(20, 303);
      this.lbl08.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl08.Name = "lbl08";
      this.lbl08.Size = new System.Drawing.Size(198, 18);
      this.lbl08.TabIndex = 9;
      this.lbl08.Tag = "\\vector(1,1){50}";
      this.lbl08.Text = "矢印線：\\vector(1,1){長さ}";
      this.toolTip1.SetToolTip(this.lbl08, "\\put(0,0){\\vector(1,1){50}}");
      this.lbl08.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl07
      // 
      this.lbl07.AutoSize = true;
      this.lbl07.Location = new System.Drawing.Point(20, 268);
      this.lbl07.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl07.Name = "lbl07";
      this.lbl07.Size = new System.Drawing.Size(196, 18);
      this.lbl07.TabIndex = 8;
      this.lbl07.Tag = "\\line(1,1){50}";
      this.lbl07.Text = "斜線：　\\line(1,1){x軸長さ}";
      this.toolTip1.SetToolTip(this.lbl07, "\\put(0,0){\\line(1,1){50}}");
      this.lbl07.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl06
      // 
      this.lbl06.AutoSize = true;
      this.lbl06.Location = new System.Drawing.Point(20, 236);
      this.lbl06.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl06.Name = "lbl06";
      this.lbl06.Size = new System.Drawing.Size(181, 18);
      this.lbl06.TabIndex = 7;
      this.lbl06.Tag = "\\line(0,1){100}";
      this.lbl06.Text = "垂直線： \\line(0,1){長さ}";
      this.toolTip1.SetToolTip(this.lbl06, "\\put(0,0){\\line(0,1){100}}");
      this.lbl06.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // lbl05
      // 
      this.lbl05.AutoSize = true;
      this.lbl05.Location = new System.Drawing.Point(20, 202);
      this.lbl05.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl05.Name = "lbl05";
      this.lbl05.Size = new System.Drawing.Size(194, 18);
      this.lbl05.TabIndex = 6;
      this.lbl05.Tag = "\\line(1,0){100}";
      this.lbl05.Text = "水平直線：\\line(1,0){長さ}";
      this.toolTip1.SetToolTip(this.lbl05, "\\put(0,0){\\line(1,0){100}");
      this.lbl05.Click += new System.EventHandler(this.LblCommd02_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.ForeColor = System.Drawing.Color.Green;
      this.label2.Location = new System.Drawing.Point(20, 172);
      this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(206, 18);
      this.label2.TabIndex = 5;
      this.label2.Text = "始点を\\put(x,y)で指定する.";
      // 
      // lbl04
      // 
      this.lbl04.AutoSize = true;
      this.lbl04.Location = new System.Drawing.Point(20, 146);
      this.lbl04.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl04.Name = "lbl04";
      this.lbl04.Size = new System.Drawing.Size(108, 18);
      this.lbl04.TabIndex = 4;
      this.lbl04.Tag = "\\linethickness{2pt}";
      this.lbl04.Text = "線幅を変える.";
      this.toolTip1.SetToolTip(this.lbl04, "\\linethickness{2pt}");
      this.lbl04.Click += new System.EventHandler(this.LblCommd01_Click);
      // 
      // lbl03
      // 
      this.lbl03.AutoSize = true;
      this.lbl03.Location = new System.Drawing.Point(20, 114);
      this.lbl03.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl03.Name = "lbl03";
      this.lbl03.Size = new System.Drawing.Size(128, 18);
      this.lbl03.TabIndex = 3;
      this.lbl03.Tag = "\\thicklines";
      this.lbl03.Text = "太線で描画する.";
      this.toolTip1.SetToolTip(this.lbl03, "\\thicklines");
      this.lbl03.Click += new System.EventHandler(this.LblCommd01_Click);
      // 
      // lbl02
      // 
      this.lbl02.AutoSize = true;
      this.lbl02.Location = new System.Drawing.Point(20, 82);
      this.lbl02.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl02.Name = "lbl02";
      this.lbl02.Size = new System.Drawing.Size(128, 18);
      this.lbl02.TabIndex = 2;
      this.lbl02.Tag = "\\thinlines";
      this.lbl02.Text = "細線で描画する.";
      this.toolTip1.SetToolTip(this.lbl02, "\\thinlines");
      this.lbl02.Click += new System.EventHandler(this.LblCommd01_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.ForeColor = System.Drawing.Color.Green;
      this.label1.Location = new System.Drawing.Point(20, 50);
      this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(202, 18);
      this.label1.TabIndex = 1;
      this.label1.Tag = "\\thinlines";
      this.label1.Text = "以下はpicture環境で使用.";
      // 
      // lbl01
      // 
      this.lbl01.AutoSize = true;
      this.lbl01.Location = new System.Drawing.Point(20, 18);
      this.lbl01.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.lbl01.Name = "lbl01";
      this.lbl01.Size = new System.Drawing.Size(189, 18);
      this.lbl01.TabIndex = 0;
      this.lbl01.Tag = "\\setlength{\\unitlength}{1mm}";
      this.lbl01.Text = "座標単位を変える.(1mm)";
      this.toolTip1.SetToolTip(this.lbl01, "\\setlength{\\unitlength}{1mm}");
      this.lbl01.Click += new System.EventHandler(this.LblCommd01_Click);
      // 
      // tabPage2
      // 
      this.tabPage2.AutoScroll = true;
      this.tabPage2.Controls.Add(this.ListBox1);
      this.tabPage2.Controls.Add(this.label4);
      this.tabPage2.Location = new System.Drawing.Point(4, 32);
      this.tabPage2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.tabPage2.Size = new System.Drawing.Size(302, 753);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "章節一覧";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // ListBox1
      // 
      this.ListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.ListBox1.FormattingEnabled = true;
      this.ListBox1.ItemHeight = 18;
      this.ListBox1.Location = new System.Drawing.Point(0, 63);
      this.ListBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.ListBox1.Name = "ListBox1";
      this.ListBox1.Size = new System.Drawing.Size(297, 670);
      this.ListBox1.TabIndex = 1;
      this.ListBox1.DoubleClick += new System.EventHandler(this.ListBox1_DoubleClick);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(20, 12);
      this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(206, 36);
      this.label4.TabIndex = 0;
      this.label4.Text = "章節を選択し、ダブルクリック\r\nすれば見出しに移動します.";
      // 
      // tabPage3
      // 
      this.tabPage3.AutoScroll = true;
      this.tabPage3.Controls.Add(this.ListBox2);
      this.tabPage3.Controls.Add(this.label5);
      this.tabPage3.Location = new System.Drawing.Point(4, 32);
      this.tabPage3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(302, 753);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "式番ラベル";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // ListBox2
      // 
      this.ListBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.ListBox2.FormattingEnabled = true;
      this.ListBox2.ItemHeight = 18;
      this.ListBox2.Location = new System.Drawing.Point(0, 63);
      this.ListBox2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.ListBox2.Name = "ListBox2";
      this.ListBox2.Size = new System.Drawing.Size(302, 670);
      this.ListBox2.TabIndex = 1;
      this.ListBox2.DoubleClick += new System.EventHandler(this.ListBox2_DoubleClick);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(20, 12);
      this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(216, 36);
      this.label5.TabIndex = 0;
      this.label5.Text = "いずれかをダブルクリックすれば\r\nその式番へ移動します.";
      // 
      // Pict2eCommd
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(313, 790);
      this.Controls.Add(this.TabControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Pict2eCommd";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "TeXコマンド/リスト";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCommd_FormClosed);
      this.Load += new System.EventHandler(this.frmCommd_Load);
      this.TabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
