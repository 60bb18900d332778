/*
 * Lets the user draw figures with the mouse on a bitmap-backed picture box and turns each one into
 * LaTeX picture commands (\put, \multiput, \line, \vector, \circle, \qbezier), shown in
 * lblTeXCommd and passed to Program.ComInput. A figure button calls StartDraw to set the mode in
 * ButtonNo. The mouse handlers then fill the shared pixel fields x1…y3 and call a figure routine.
 * That routine draws on the bitmap, writes millimetre values into the 値 boxes and builds the
 * command text from those boxes. When a figure is finished, ButtonNo goes back to 0 and PreButton
 * keeps its kind so 修正 can rebuild it from edited boxes. A second path classifies an existing
 * command with PNumber, splits it into the boxes with Pict2e, and shifts or rotates it. x0 and y0
 * are set only by DrawFrame, so millimetre values are measured from the frame's bottom-left
 * corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using static WTeXEdit2016.Program;


namespace WTeXEdit2016 {
    // 作図ヘルパーウインドウのコードビハインド
    public class DrawingHelper : Form {
        // フォームのfileds
        
        // 図枠の原点(x0,y0)と描画の始点(x1,y1)
        private float x0;
        /// <summary>
        /// y0 is the frame's bottom edge in pixels. Screen y grows downward, so every millimetre y
        /// value is computed as y0 minus a pixel y, which makes y point upward as it does in the
        /// picture environment.
        /// </summary>
        private float y0;
        private float x1;
        private float y1;
        // 座標(x2,y2)を終点を目で操作し, クリックで確定
        private float x2;
        private float y2;
        // 円弧・楕円を描く時の中心位置(x3,y3)
        private float x3;
        private float y3;
        // 楕円の長半径と短半径
        private float arx;
        private float bry;
        // 回転中心ラベルと回転角テキストボックスの元の位置
        private int centerPTop;
        private int centerPLeft;
        private int thetaTop;
        private int thetaLeft;
        // どの描画ボタン(線, 円, 楕円, 図枠など)が有効になっているか
        private int ButtonNo;
        // 楕円を描く場合の3つの座標を入力する段階
        private int EllFig2;
        // 直前に描いた図形の作図区分(修正時に使用)
        private int PreButton;
        // 円弧の中心位置が入力済みか
        private bool ArcFig2;
        private Color myColor;
        /// <summary>
        /// Shared scratch pen that several drawing routines reassign with a new Pen before they
        /// draw.
        /// </summary>
        private Pen p;
        // 数値定数の宣言
        private const double pi=3.1415925;
        // TeXコマンド制御語
        private const string ComPict = @"\begin{picture}(";
        /// <summary>
        /// Prefixes that the builders join to coordinate text taken from the 値 boxes; PNumber,
        /// PutCom and ReMakeCom also search existing commands for ComPut.
        /// </summary>
        private const string ComPut = @"\put(";
        private const string ComMulti = @"\multiput(";
        private const string ComQbz = @"\qbezier";
        private const string ComCbz = @"\cbezier";
        private const string ComLine = @"{\line(";
        private const string ComVect = @"{\vector(";
        private const string ComCircle = @"{\circle{";
        // CrLfはTeX出力の改行コード
        private const string CrLf = "\r\n";
        // 説明文
        private const string Mem = "始点をボタンダウンで決め、ドラッグして、ボタンを放した位置が終点です.";

        /// <summary>
        /// Owns toolTip1 and is released in Dispose.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button BtnArrowLine;
        private Button BtnBreakLine;
        private Button BtnDirectLine;
        private Button BtnFrame;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private StatusStrip statusStrip1;
        private PictureBox PictureBox1;
        private Button BtnArcLine;
        private Button BtnEllipse;
        private Button BtnCircle;
        private Button BtnBreakArrowLine;
        private Button BtnRotation;
        private Button BtnRotInput;
        private Button BtnParaShift;
        private Button BtnPSInput;
        private Button BtnSelect;
        private Button BtnFrame2;
        private Label lblTeXCom;
        private Button CmdWriteOut;
        private Label label1;
        private Label label2;
        private TextBox txtV02;
        private Label label3;
        private TextBox txtV03;
        private Label label4;
        private TextBox txtV04;
        private Label label5;
        private TextBox txtV05;
        private Label label6;
        private TextBox txtV06;
        private Label label7;
        private TextBox txtV07;
        private Label label8;
        private TextBox txtV08;
        private Label label9;
        private TextBox txtV09;
        private Label label10;
        private TextBox txtV10;
        private Label label11;
        private TextBox txtV11;
        private Label label12;
        private TextBox txtV12;
        private Label lblRef;
        private Button CmdReNameOK;
        private Button CmdCancel;
        private ToolStripStatusLabel StatusLabel1;
        private Label lblCenterP;
        private Label lblTheta;
        private TextBox txtXp;
        private TextBox txtYp;
        private TextBox TxtTheta;
        private TextBox txtV01;
        /// <summary>
        /// Holds the current command; it is the output of every figure routine and the input that
        /// PNumber, PutCom, MultiQbzCom and LineVectCom parse. Because it is public, code outside
        /// this class can read or set it.
        /// </summary>
        public Label lblTeXCommd;
        private Button BtnBreakArrowLine2;
        private Button BtnBreakLine2;
        private TabPage tabPage4;
        private Button BtnClearFrame;
        private Button BtnCharIns;
        // 値1～値12のテキストボックス
        private readonly TextBox[] txtV = new TextBox[12];

        /// <summary>
        /// Gives the picture box a bitmap of its own size, so the drawing routines paint into
        /// PictureBox1.Image through Graphics.FromImage and their strokes persist between
        /// refreshes.
        /// </summary>
        public DrawingHelper() {
            InitializeComponent();
            Bitmap canvas = new Bitmap(PictureBox1.Size.Width, PictureBox1.Size.Height);
            PictureBox1.Image = canvas;
        }

        /// <summary>
        /// Resets the drawing state and fills txtV, so StartDraw, ParaShift and RotShift can index
        /// the twelve 値 boxes. txtV must be filled here before any of them runs.
        /// </summary>
        private void DrawingHelper_Load(object sender, EventArgs e) {
            ArcFig2 = false;
            EllFig2 = 0;
            ButtonNo = 0;
            PreButton = 0;
            centerPTop = lblCenterP.Top;
            centerPLeft = lblCenterP.Left;
            thetaTop = TxtTheta.Top;
            thetaLeft = TxtTheta.Left;
            txtV[0] = txtV01;
            txtV[1] = txtV02;
            txtV[2] = txtV03;
            txtV[3] = txtV04;
            txtV[4] = txtV05;
            txtV[5] = txtV06;
            txtV[6] = txtV07;
            txtV[7] = txtV08;
            txtV[8] = txtV09;
            txtV[9] = txtV10;
            txtV[10] = txtV11;
            txtV[11] = txtV12;
            // Puts the window's left edge at half the primary screen width, for example 960 on a
            // 1920-pixel-wide screen, overriding the centred start position.
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            this.Left = (int)(screenWidth * 0.5);
        }

        /// <summary>
        /// Sets the frame from a width and height in mm chosen in the SelectPara dialog and centres
        /// it in the picture box. If the dialog returns gParaIndex −1, mode 1 stays active and the
        /// frame can be dragged with the mouse instead.
        /// </summary>
        private void BtnFrame_Click(object sender, EventArgs e) {
            Graphics g = Graphics.FromImage(PictureBox1.Image);
            int restX, restY;
            // Pixels per millimetre; for example, 96 dpi gives 96 / 25.4 ≈ 3.78.
            float pixPerMmX = g.DpiX / 25.4f;
            float pixPerMmY = g.DpiY / 25.4f;
            // Mode 1 is set before the dialog opens, so cancelling it leaves frame dragging on; a
            // successful dialog sets ButtonNo back to 0 below.
            StartDraw("枠を決めます. マウス使用の場合は左下隅をボタンダウンで決め、そのままドラッグして右上隅の位置で離します.", 1);
            g.Clear(Color.White);
            BtnFrame.FlatStyle = FlatStyle.System;
            BtnFrame2.FlatStyle = FlatStyle.System;
            SelectPara dialog = new SelectPara();
            // SelectPara is driven through Program fields: gSelIndex is set before ShowDialog, and
            // gParaIndex, gSelText and gSelText2 are read after it closes.
            Program.gSelIndex = 16;
            dialog.ShowDialog();
            if (Program.gParaIndex != -1) {
                // Leftover pixels once the frame is placed. Example at 96 dpi: a 100 mm width is
                // about 378 pixels, so on the 494-pixel box restX = 116.
                restX = PictureBox1.Width - (int)(pixPerMmX * Program.ToSngl(Program.gSelText));
                restY = PictureBox1.Height - (int)(pixPerMmY * Program.ToSngl(Program.gSelText2));
                // A zero or negative remainder means the frame does not fit; the message gives the
                // largest size, for example 494 / 3.78 ≈ 130 mm wide.
                if (restX <= 0 || restY <= 0) {
                    int maxWidth = (int)(PictureBox1.Width / pixPerMmX);
                    int maxHeight = (int)(PictureBox1.Height / pixPerMmY);
                    MessageBox.Show("描画領域の指定が大きすぎます.\r\n最大幅 " + Convert.ToString(maxWidth) + "mm, 高さ " + Convert.ToString(maxHeight) + "mm まで");
                    dialog.Dispose();
                    g.Dispose();
                    return;
                }
                // Half of the leftover goes on each side, which centres the frame: with restX 116,
                // the left edge x1 is 58 and the right edge x2 is 58 + 378. y1 is the bottom edge
                // and y2 the top edge.
                x1 = (float)(0.5 * restX);
                y1 = (float)(PictureBox1.Height - 0.5 * restY);
                x2 = x1 + pixPerMmX * Program.ToSngl(Program.gSelText);
                y2 = (int)(0.5 * restY);
                // DrawFrame with iopt 0 makes (x1, y1) the new origin (x0, y0). Resetting ButtonNo
                // stops a later drag from drawing a second frame.
                lblTeXCommd.Text = DrawFrame(g, x1, y1, x2, y2, 0);
                ButtonNo = 0;
            }
            dialog.Dispose();
            PictureBox1.Refresh();
            g.Dispose();
        }

        /// <summary>
        /// Like each figure button, this clears the command and boxes through StartDraw and sets
        /// ButtonNo to the figure's kind. FlatStyle.System marks the active button, and
        /// PictureBox1_MouseUp sets it back to Flat when the figure is finished.
        /// </summary>
        private void BtnDirectLine_Click(object sender, EventArgs e) {
            StartDraw("直線を描きます.\u3000" + Mem, 3);
            BtnDirectLine.FlatStyle = FlatStyle.System;
        }

        private void BtnBreakLine_Click(object sender, EventArgs e) {
            // Restores the rotation captions and positions in case text insertion moved TxtTheta
            // beside the tab bar.
            ReplBoxes("回転の中心座標(x, y)", centerPTop, centerPLeft, 101, "回転角(度)", thetaTop, thetaLeft, 55, true);
            StartDraw("破線を描きます.\u3000" + Mem, 5);
            BtnBreakLine.FlatStyle = FlatStyle.System;
        }

        /// <summary>
        /// Keyboard entry for a dashed line (kind 11). PreButton is set directly, so the button
        /// relabelled OK reaches case 11 of CmdReNameOK_Click, which reads the start and end points
        /// from 値9–値12.
        /// </summary>
        private void BtnBreakLine2_Click(object sender, EventArgs e) {
            CmdReNameOK.Text = "OK";
            ReplBoxes("回転の中心座標(x, y)", centerPTop, centerPLeft, 101, "回転角(度)", thetaTop, thetaLeft, 55, true);
            StartDraw("値9,値10に始点の座標(x1,y1)を、値11,値12に終点の座標(x2,y2)を入力し、OKを押します.", 11);
            PreButton = 11;
        }

        private void BtnArrowLine_Click(object sender, EventArgs e) {
            StartDraw("矢印付きの線を描きます.\u3000" + Mem, 4);
            BtnArrowLine.FlatStyle = FlatStyle.System;
        }

        private void BtnBreakArrowLine_Click(object sender, EventArgs e) {
            StartDraw("矢印付きの破線を描きます.\u3000" + Mem, 6);
            BtnBreakArrowLine.FlatStyle = FlatStyle.System;
        }

        /// <summary>
        /// Keyboard version of the dashed arrow (kind 12); it works like BtnBreakLine2_Click and
        /// goes through case 12 of CmdReNameOK_Click.
        /// </summary>
        private void BtnBreakArrowLine2_Click(object sender, EventArgs e) {
            ReplBoxes("回転の中心座標(x, y)", centerPTop, centerPLeft, 101, "回転角(度)", thetaTop, thetaLeft, 55, true);
            CmdReNameOK.Text = "OK";
            StartDraw("値9,値10に始点の座標(x1,y1)を、値11,値12に終点の座標(x2,y2)を入力し、OKを押します.", 12);
            PreButton = 12;
        }

        private void BtnCircle_Click(object sender, EventArgs e) {
            StartDraw("円を描きます. 中心は左ボタンダウンした位置、半径はドラッグした直線距離になります.", 7);
            BtnCircle.FlatStyle = FlatStyle.System;
        }

        private void BtnEllipse_Click(object sender, EventArgs e) {
            StartDraw("楕円を描きます. 中心は最初にクリックした位置、長半径は2番目、短半径は3番目のクリック位置です.", 9);
            // EllFig2 = 1 starts the three-click sequence handled in case 9 of
            // PictureBox1_MouseUp: centre first, then semi-major, then semi-minor.
            EllFig2 = 1;
            BtnEllipse.FlatStyle = FlatStyle.System;
        }

        /// <summary>
        /// ArcFig2 is still false here, so the first mouse-up in mode 8 sets the centre and the
        /// following drag gives the arc.
        /// </summary>
        private void BtnArcLine_Click(object sender, EventArgs e) {
            StartDraw("円弧を描きます.中心位置をクリックした後、円弧の始点から終点をドラッグします.", 8);
            BtnArcLine.FlatStyle = FlatStyle.System;
        }

        /// <summary>
        /// Moves TxtTheta up beside the tab control and relabels it so it takes the text to insert.
        /// The text is drawn when Enter is pressed in TxtTheta_KeyPress while ButtonNo is 2.
        /// </summary>
        private void BtnCharIns_Click(object sender, EventArgs e) {
            int tabHeight = tabControl1.Height;
            // The vertical positions follow the tab control's height, so the caption and box sit
            // just below the tab bar whatever its size.
            ReplBoxes("挿入文字列：", tabHeight + 6, 337, 50, "", tabHeight + 2, 403, 80, true);
            StartDraw("挿入の位置をクリックで決め、挿入する文字列を入力し、リターンキーを押します.挿入位置は+印の右上.", 2);
            BtnCharIns.FlatStyle = FlatStyle.System;
        }

        /// <summary>
        /// Mode 0 makes drags draw nothing. This handler only clears the command and boxes and
        /// shows instructions.
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e) {
            StartDraw("編集中のtex ﾃｷｽﾄ中の元の描画用texｺﾏﾝﾄﾞを選択.", 0);
            MessageBox.Show("編集中のtex ﾃｷｽﾄ中の元の描画用texｺﾏﾝﾄﾞを選択し、\r\n「編集」-「作図ヘルパーへコピー」をクリックします.");
        }

        /// <summary>
        /// Reuses the centre boxes txtXp and txtYp for the shift increments in mm and hides the
        /// angle box, because a shift needs no angle.
        /// </summary>
        private void BtnPSInput_Click(object sender, EventArgs e) {
            ReplBoxes("移動座標の増分(x,y)", centerPTop, centerPLeft, 101, "", thetaTop, thetaLeft, 55, false);
            StatusLabel1.Text = "移動する座標の増分を入力します.(単位はmm)";
            ButtonNo = 0;
            MessageBox.Show("移動座標の増分(x,y)を入力し、\r\n「平行移動」ボタンをクリックします.");
        }

        /// <summary>
        /// Empty increments count as 0, so a shift along one axis needs only one box filled.
        /// </summary>
        private void BtnParaShift_Click(object sender, EventArgs e) {
            if (txtXp.Text == "") {
                txtXp.Text = "0";
            }
            if (txtYp.Text == "") {
                txtYp.Text = "0";
            }
            int pn = PNumber(lblTeXCommd.Text);
            // PNumber codes several \qbezier curves as 10 + 3 × count, for example 16 for two
            // curves and 34 for eight (the ellipse output), so MultiQbzCom shifts each curve on
            // its own. Anything else is shifted in the boxes and rebuilt by ReMakeCom. For pn −1,
            // ParaShift does nothing and ReMakeCom returns an empty string.
            if (pn > 10 && pn < 35) {
                lblTeXCommd.Text = MultiQbzCom(pn, 1);
            } else {
                ParaShift(pn);
                lblTeXCommd.Text = ReMakeCom(pn);
            }
            StatusLabel1.Text = "平行移動計算しました.";
            // Puts the rotation captions back after the shift captions that BtnPSInput_Click set.
            ReplBoxes("回転の中心座標(x,y)", centerPTop, centerPLeft, 101, "回転角(度)", thetaTop, thetaLeft, 55, true);
            MessageBox.Show("右下の「書き込み」ボタンをクリックすると、\r\n平行移動後のコマンドをテキストに書き込みます.");
        }

        /// <summary>
        /// Marks the button as pressed while the mouse is held; the MouseUp handler below flattens
        /// it and BtnPSInput again.
        /// </summary>
        private void BtnParaShift_MouseDown(object sender, MouseEventArgs e) {
            BtnParaShift.FlatStyle = FlatStyle.System;
        }

        private void BtnParaShift_MouseUp(object sender, MouseEventArgs e) {
            BtnPSInput.FlatStyle = FlatStyle.Flat;
            BtnParaShift.FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// The rotation centre is the command's first point, that is, 値1 and 値2 as Pict2e filled
        /// them. The centre boxes are locked until BtnRotation_Click unlocks them after a
        /// successful rotation.
        /// </summary>
        private void BtnRotInput_Click(object sender, EventArgs e) {
            ReplBoxes("回転の中心座標(x, y)", centerPTop, centerPLeft, 101, "回転角(度)", thetaTop, thetaLeft, 55, true);
            StatusLabel1.Text = "図形の回転角(度)の入力です。回転の中心座標(単位mm)は始点(\\put(x, y)で指定された点です.";
            ButtonNo = 0;
            txtXp.Text = txtV01.Text;
            txtYp.Text = txtV02.Text;
            txtXp.Enabled = false;
            txtYp.Enabled = false;
            BtnRotInput.Enabled = false;
            MessageBox.Show("回転角(度)を入力し、「図形の回転」ボタンをクリックします.\r\n回転の中心は\\put(x, y)で指定された点です.");
        }

        /// <summary>
        /// Chooses a rotation by command kind. Several \qbezier curves rotate curve by curve, a
        /// circle is refused, a \put line or vector turns its direction, a \multiput dashed line
        /// turns its step and dash, and single Bézier curves rotate every control point about the
        /// centre boxes.
        /// </summary>
        private void BtnRotation_Click(object sender, EventArgs e) {
            if (TxtTheta.Text == "") {
                TxtTheta.Text = "0";
            }
            int pn = PNumber(lblTeXCommd.Text);
            if (pn > 10 && pn < 35) {
                lblTeXCommd.Text = MultiQbzCom(pn, 2);
            } else if (pn == 201) {
                MessageBox.Show("この図形の回転は意味を持ちません.");
            } else if (pn == 203) {
                RotFigure(pn);
                lblTeXCommd.Text = LineVectCom();
            } else if (pn == 5 || pn == 6) {
                RotFigure(pn);
                lblTeXCommd.Text = BreakLineCom(pn);
            } else if (pn == 3 || pn == 4) {
                RotShift(pn);
                lblTeXCommd.Text = ReMakeCom(pn);
            } else {
                MessageBox.Show("この図形の回転は不可です.");
                return;
            }
            StatusLabel1.Text = "座標回転をしました.";
            ReplBoxes("回転の中心座標(x,y)", centerPTop, centerPLeft, 101, "回転角(度)", thetaTop, thetaLeft, 55, true);
            txtXp.Text = "";
            txtYp.Text = "";
            txtXp.Enabled = true;
            txtYp.Enabled = true;
            BtnRotInput.Enabled = true;
        }

        /// <summary>
        /// Re-enables the input button on every mouse-up, including the path where
        /// BtnRotation_Click returns early.
        /// </summary>
        private void BtnRotation_MouseUp(object sender, MouseEventArgs e) {
            BtnRotInput.Enabled = true;
        }

        /// <summary>
        /// Clears the bitmap and the command and re-enables both frame buttons, which DrawFrame
        /// disables. x0 and y0 keep their last values.
        /// </summary>
        private void BtnClearFrame_Click(object sender, EventArgs e) {
            Graphics g = Graphics.FromImage(PictureBox1.Image);
            g.Clear(Color.White);
            lblTeXCommd.Text = "";
            BtnFrame.Enabled = true;
            BtnFrame2.Enabled = true;
            BtnFrame.FlatStyle = FlatStyle.Flat;
            BtnFrame2.FlatStyle = FlatStyle.Flat;
            PictureBox1.Refresh();
            g.Dispose();
        }

        /// <summary>
        /// Only the text in lblTeXCommd is passed on, so edits in the 値 boxes reach the output only
        /// after 修正, a shift or a rotation rebuilds the command.
        /// </summary>
        private void CmdWriteOut_Click(object sender, EventArgs e) {
            Program.ComInput(lblTeXCommd.Text + " \r\n", Color.Blue);
            ReplBoxes("回転の中心座標(x,y)", centerPTop, centerPLeft, 101, "回転角(度)", thetaTop, thetaLeft, 55, true);
        }

        /// <summary>
        /// Rebuilds the last finished figure's command after the user edits the boxes. Anything
        /// drawn again uses the pixel fields from the last mouse action, while the command text
        /// comes from the boxes. Nothing is cleared first, so the redraw lands on top of the
        /// existing picture.
        /// </summary>
        private void CmdReNameOK_Click(object sender, EventArgs e) {
            Graphics g = Graphics.FromImage(PictureBox1.Image);
            float pixPerMmX = g.DpiX / 25.4f;
            float pixPerMmY = g.DpiY / 25.4f;
            // PreButton holds the kind of the last finished figure. Each case rebuilds its command
            // from the edited 値 boxes (iopt 1); the ellipse from 値1～値4 in mm, as Ellipse wrote
            // them.
            switch (PreButton) {
            case 1:
                lblTeXCommd.Text = DrawFrame(g, x1, y1, x2, y2, 1);
                break;
            case 2:
                lblTeXCommd.Text = CharPut(g, x1, y1, 1);
                break;
            case 3:
            case 4:
                lblTeXCommd.Text = DirectLine(g, x1, y1, x2, y2, 1);
                break;
            case 5:
            case 6:
                lblTeXCommd.Text = BreakLine(g, x1, y1, x2, y2, 4f, 1);
                break;
            case 7:
                // Redraws with radius x2 − x1 taken from the last drag; the command itself uses
                // only 値1–値3.
                lblTeXCommd.Text = CircleLine(g, x1, y1, x2 - x1, 1);
                break;
            case 8:
                lblTeXCommd.Text = ArcLine(g, x3, y3, x1, y1, x2, y2, 1);
                break;
            case 9:
                // Converts the mm boxes back to pixels relative to the origin. Example at 96 dpi:
                // 値1 = 10 gives x0 + 37.8, and 値2 = 10 gives y0 − 37.8 because pixel y grows
                // downward. Ellipse then rewrites the boxes from these values.
                lblTeXCommd.Text = Ellipse(g, x0 + Program.ToSngl(txtV01.Text) * pixPerMmX, y0 - Program.ToSngl(txtV02.Text) * pixPerMmY,
                    Program.ToSngl(txtV03.Text) * pixPerMmX, Program.ToSngl(txtV04.Text) * pixPerMmY);
                break;
            case 11:
            case 12:
                // 値9–値12 are millimetres relative to the frame, so each value is scaled to pixels
                // and the y values are flipped against y0 below.
                float startX = Program.ToSngl(txtV09.Text) * pixPerMmX;
                float startY = Program.ToSngl(txtV10.Text) * pixPerMmY;
                float endX = Program.ToSngl(txtV11.Text) * pixPerMmX;
                float endY = Program.ToSngl(txtV12.Text) * pixPerMmY;
                x1 = startX + x0;
                y1 = y0 - startY;
                x2 = endX + x0;
                y2 = y0 - endY;
                // dl 2 makes about one dash step per 2 pixels of length; the mouse path uses 8.
                // iopt 0 recomputes every box from the new pixel points.
                lblTeXCommd.Text = BreakLine(g, x1, y1, x2, y2, 2f, 0);
                CmdReNameOK.Text = "修正";
                // After the first OK the figure counts as an ordinary dashed line or dashed arrow,
                // so a later 修正 takes case 5 or 6 and the button reads 修正 again.
                if (PreButton == 11) {
                    PreButton = 5;
                } else if (PreButton == 12) {
                    PreButton = 6;
                }
                break;
            }
            PictureBox1.Refresh();
            g.Dispose();
        }

        /// <summary>
        /// Disables the main window's MnDrawHelperCopy menu item before closing, as
        /// DrawingHelper_FormClosed also does.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e) {
            Program.MFTeX.MnDrawHelperCopy.Enabled = false;
            Close();
        }

        /// <summary>
        /// The start point is stored for every button, but only a left press switches to the cross
        /// cursor, which PictureBox1_MouseMove needs before it tracks a drag.
        /// </summary>
        private void PictureBox1_MouseDown(object sender, MouseEventArgs e) {
            x1 = e.X;
            y1 = e.Y;
            if (e.Button == MouseButtons.Left) {
                this.Cursor = Cursors.Cross;
                // Modes 2–7 (text, lines and circle) and an arc or ellipse in progress get a +
                // mark. CrossMark also writes the start point into 値1 and 値2 as a live readout.
                if ((ButtonNo > 1 && ButtonNo < 8) || ArcFig2 || EllFig2 > 0) {
                    CrossMark(1);
                }
            }
        }

        /// <summary>
        /// Acts only during a left drag that began with the cross cursor, giving a live readout of
        /// the current point in mm relative to the frame.
        /// </summary>
        private void PictureBox1_MouseMove(object sender, MouseEventArgs e) {
            if (this.Cursor == Cursors.Cross && e.Button == MouseButtons.Left) {
                float frameWidth, posX, frameHeight, posY;
                Graphics g = Graphics.FromImage(PictureBox1.Image);
                float mmPerPixX = 25.4f / g.DpiX;
                float mmPerPixY = 25.4f / g.DpiY;
                x2 = e.X;
                y2 = e.Y;
                // Rounded to 0.1 mm; for example, 50 pixels right of x0 at 96 dpi is 50 × 0.2646 =
                // 13.2 mm.
                posX = (float)Math.Round((x2 - x0) * mmPerPixX, 1, MidpointRounding.AwayFromZero);
                posY = (float)Math.Round((y0 - y2) * mmPerPixY, 1, MidpointRounding.AwayFromZero);
                switch (ButtonNo) {
                // Each move draws another rectangle into the bitmap without erasing the earlier
                // ones. The trail stays until the mouse-up calls DrawFrame, whose iopt 0 branch
                // clears the bitmap.
                case 1:
                    frameWidth = (float)Math.Round((x2 - x1) * mmPerPixX, 1, MidpointRounding.AwayFromZero);
                    frameHeight = (float)Math.Round((y1 - y2) * mmPerPixY, 1, MidpointRounding.AwayFromZero);
                    myColor = Color.SkyBlue;
                    p = new Pen(myColor, 1f);
                    g.DrawRectangle(p, x1, y2, x2 - x1, y1 - y2);
                    p.Dispose();
                    lblTeXCommd.Text = ComPict + Convert.ToString(frameWidth) + "," + Convert.ToString(frameHeight) + ") ";
                    break;
                // For straight and dashed lines the moving end point is shown in 値3 and 値4.
                case 3:
                case 4:
                case 5:
                    txtV03.Text = Convert.ToString(posX);
                    txtV04.Text = Convert.ToString(posY);
                    break;
                // During an arc drag, 値4 always follows the pointer, while 値3 follows only once
                // the centre has been set.
                case 8:
                    if (ArcFig2) {
                        txtV03.Text = Convert.ToString(posX);
                    }
                    txtV04.Text = Convert.ToString(posY);
                    break;
                }
                PictureBox1.Refresh();
                g.Dispose();
            }
        }

        /// <summary>
        /// The right button only stores the end point and returns before any drawing, so it never
        /// finishes a figure.
        /// </summary>
        private void PictureBox1_MouseUp(object sender, MouseEventArgs e) {
            this.Cursor = Cursors.Default;
            x2 = e.X;
            y2 = e.Y;
            if (e.Button == MouseButtons.Right) {
                return;
            }
            int radius;
            float dy;
            // Stays true unless a click only starts a multi-step figure; a false value keeps
            // ButtonNo set so the next click continues the same figure.
            bool finished = true;
            Graphics g = Graphics.FromImage(PictureBox1.Image);
            switch (ButtonNo) {
            case 1:
                lblTeXCommd.Text = DrawFrame(g, x1, y1, x2, y2, 0);
                break;
            case 3:
            case 4:
                lblTeXCommd.Text = DirectLine(g, x1, y1, x2, y2, 0);
                BtnArrowLine.FlatStyle = FlatStyle.Flat;
                BtnDirectLine.FlatStyle = FlatStyle.Flat;
                break;
            case 5:
            case 6:
                lblTeXCommd.Text = BreakLine(g, x1, y1, x2, y2, 8f, 0);
                BtnBreakLine.FlatStyle = FlatStyle.Flat;
                BtnBreakArrowLine.FlatStyle = FlatStyle.Flat;
                break;
            case 7:
                float dx = x2 - x1;
                dy = y1 - y2;
                // The radius is the straight-line drag distance truncated to whole pixels; a drag
                // 30 right and 40 up gives 50.
                radius = (int)Math.Sqrt(dx * dx + dy * dy);
                lblTeXCommd.Text = CircleLine(g, x1, y1, radius, 0);
                BtnCircle.FlatStyle = FlatStyle.Flat;
                break;
            case 8:
                // The first mouse-up in mode 8 marks the centre with a small circle. The next
                // drag's down and up points become the arc's start and end.
                if (!ArcFig2) {
                    x3 = x2;
                    y3 = y2;
                    g.DrawEllipse(Pens.Black, x3 - 2f, y3 - 2f, 4f, 4f);
                    ArcFig2 = true;
                    finished = false;
                } else {
                    lblTeXCommd.Text = ArcLine(g, x3, y3, x1, y1, x2, y2, 0);
                    ArcFig2 = false;
                    BtnArcLine.FlatStyle = FlatStyle.Flat;
                }
                break;
            // Three clicks: the centre, then a point whose horizontal distance from the centre is
            // the semi-major axis, then a point whose vertical distance is the semi-minor axis.
            // For example, the centre at (100, 100) and clicks at (150, 90) and (120, 70) give arx
            // = 50 and bry = 30.
            case 9:
                if (EllFig2 == 1) {
                    x3 = x2;
                    y3 = y2;
                    EllFig2 = 2;
                    finished = false;
                } else if (EllFig2 == 2) {
                    arx = Math.Abs(x2 - x3);
                    EllFig2 = 3;
                    finished = false;
                } else if (EllFig2 == 3) {
                    bry = Math.Abs(y2 - y3);
                    lblTeXCommd.Text = Ellipse(g, x3, y3, arx, bry);
                    EllFig2 = 0;
                    BtnEllipse.FlatStyle = FlatStyle.Flat;
                }
                break;
            // Text mode stays active after the click so TxtTheta_KeyPress can finish it when Enter
            // is pressed.
            case 2:
                finished = false;
                break;
            }
            // PreButton records what was drawn for a later 修正, and ButtonNo returns to 0 so
            // further drags draw nothing. A click with no mode keeps the last figure's kind.
            if (finished && ButtonNo != 0) {
                PreButton = ButtonNo;
                ButtonNo = 0;
            }
            PictureBox1.Refresh();
            g.Dispose();
        }

        /// <summary>
        /// Finishes text insertion when Enter is pressed in text mode; other keys and other modes
        /// pass through unchanged.
        /// </summary>
        private void TxtTheta_KeyPress(object sender, KeyPressEventArgs e) {
            if (ButtonNo == 2 && e.KeyChar == '\r') {
                Graphics g = Graphics.FromImage(PictureBox1.Image);
                Font font = new Font("ＭＳ ゴシック", 11f);
                // The text's top edge is placed 13 pixels above the click, so the text sits up and
                // to the right of the + mark.
                g.DrawString(TxtTheta.Text, font, Brushes.Black, x1, y1 - 13f);
                PreButton = ButtonNo;
                // CharPut reads TxtTheta.Text, and the next line's ReplBoxes clears it, so this
                // call must come first.
                lblTeXCommd.Text = CharPut(g, x1, y1, 0);
                // Blank captions with widths 113 and 46 return the caption and box from the tab
                // bar to their saved places.
                ReplBoxes("", centerPTop, centerPLeft, 113, "", thetaTop, thetaLeft, 46, true);
                ButtonNo = 0;
                BtnCharIns.FlatStyle = FlatStyle.Flat;
                PictureBox1.Refresh();
                g.Dispose();
                font.Dispose();
                TxtTheta.Text = "";
            }
        }

        // 終点(xe,ye)に矢じりを描く
        private void ArrowHead(Graphics g, float xs, float ys, float xe, float ye) {
            // Works in screen coordinates, where y grows downward. Atan of the slope only gives
            // angles from −90° to 90°, so the leftward case is corrected below.
            float lineAngle, headAngle, headLength, headX, headY;
            float dx = xe - xs;
            // A vertical line has no slope, so it gets 90° directly, which avoids dividing by
            // zero.
            if (dx == 0f) {
                lineAngle = 1.5707963f;
            } else {
                lineAngle = (float)Math.Atan((ye - ys) / dx);
            }
            headLength = 7f;
            // The two strokes lie 30° on each side of the line (0.5236 rad here, then 60° less
            // below) and are 7 pixels long, measured back from the tip.
            headAngle = lineAngle + 0.52359873f;
            // A line pointing left, or straight up on screen, is turned by 180° so the strokes
            // trail behind the tip.
            if (dx < 0f || (dx == 0f && ye < ys)) {
                headAngle += 3.1415925f;
            }
            // Offsets are truncated to whole pixels. For a rightward line, 7·cos 30° = 6.06
            // becomes 6 and 7·sin 30° = 3.5 becomes 3, giving strokes from (xe−6, ye−3) and (xe−6,
            // ye+3).
            headX = xe - (int)(headLength * Math.Cos(headAngle));
            headY = ye - (int)(headLength * Math.Sin(headAngle));
            g.DrawLine(Pens.Black, headX, headY, xe, ye);
            headAngle -= 1.0471975f;
            headX = xe - (int)(headLength * Math.Cos(headAngle));
            headY = ye - (int)(headLength * Math.Sin(headAngle));
            g.DrawLine(Pens.Black, headX, headY, xe, ye);
        }

        /// <summary>
        /// With iopt 0, it takes the centre (xx0, yy0), the start of the drag (xx1, yy1) and its
        /// end (xx3, yy3), draws the arc, and writes its start, middle and end points in mm to
        /// 値1–値6. Every iopt returns a single \qbezier built from those boxes.
        /// </summary>
        private string ArcLine(Graphics g, float xx0, float yy0, float xx1, float yy1, float xx3, float yy3, int iopt) {
            float radius, swap;
            float[] px = new float[3];
            float[] py = new float[3];
            float[] ang = new float[3];
            float mmPerPixX = 25.4f / g.DpiX;
            float mmPerPixY = 25.4f / g.DpiY;
            if (iopt == 0) {
                px[1] = xx1 - xx0;
                py[1] = yy0 - yy1;
                px[2] = xx3 - xx0;
                py[2] = yy0 - yy3;
                // Offsets are taken with y pointing up, and the radius comes from the start point
                // only; the end point is moved onto this circle below.
                radius = (float)Math.Sqrt(px[1] * px[1] + py[1] * py[1]);
                // Converts each offset to an angle from 0 to 2π. Straight up or down gives 90° or
                // 270°, the right half uses Atan with negative results wrapped by 2π, and the left
                // half adds π; for example, (−1, −1) gives 225°.
                for (int n = 1; n <= 2; n++) {
                    if (px[n] == 0f) {
                        if (py[n] > 0f) {
                            ang[n] = 1.5707963f;
                        } else {
                            ang[n] = 4.7123885f;
                        }
                    } else if (px[n] > 0f) {
                        ang[n] = (float)Math.Atan(py[n] / px[n]);
                    } else if (px[n] < 0f) {
                        ang[n] = (float)(pi + Math.Atan(py[n] / px[n]));
                    }
                    if (ang[n] < 0f) {
                        ang[n] = (float)(6.283185 + ang[n]);
                    }
                }
                px[0] = xx1;
                py[0] = yy1;
                // The end point is projected onto the circle at its own angle, so both ends lie at
                // the same radius.
                px[2] = xx0 + radius * (float)Math.Cos(ang[2]);
                py[2] = yy0 - radius * (float)Math.Sin(ang[2]);
                // Sorting the angles makes the arc run counterclockwise from ang[1] to ang[2].
                if (ang[1] > ang[2]) {
                    swap = ang[1];
                    ang[1] = ang[2];
                    ang[2] = swap;
                }
                // The \qbezier middle point is the point on the arc halfway between the two end
                // angles.
                ang[0] = 0.5f * (ang[1] + ang[2]);
                // A start below 90° and an end above 270° make the arc cross 0°, so the midpoint
                // moves by 180°. For example, ends at 30° and 330° give a midpoint of 180°, which
                // becomes 360° and wraps to about 0° below.
                if (ang[1] < 1.57079625 && ang[2] > 4.71238875) {
                    ang[0] = ang[0] + 3.1415925f;
                }
                if (ang[0] > 6.283185) {
                    ang[0] = ang[0] - 6.283185f;
                }
                px[1] = xx0 + radius * (float)Math.Cos(ang[0]);
                py[1] = yy0 - radius * (float)Math.Sin(ang[0]);
                p = new Pen(Color.Black) { Brush = Brushes.Black };
                g.DrawEllipse(p, xx1 - 2f, yy1 - 2f, 4f, 4f);
                g.DrawEllipse(p, px[1] - 2f, py[1] - 2f, 4f, 4f);
                g.DrawEllipse(p, px[2] - 2f, py[2] - 2f, 4f, 4f);
                p = new Pen(Color.LightBlue);
                g.DrawLine(p, xx0, yy0, xx1, yy1);
                g.DrawLine(p, xx0, yy0, px[2], py[2]);
                if (ang[1] < 1.57079625 && ang[2] > 4.71238875) {
                    // DrawArc measures degrees clockwise on screen, so the angles are negated. A
                    // span across 0° is drawn as two pieces: from 0° to the start angle, and from
                    // the end angle up to 360°.
                    g.DrawArc(Pens.Black, xx0 - radius, yy0 - radius, 2f * radius, 2f * radius, 0f, -ang[1] * 57.295784f);
                    g.DrawArc(Pens.Black, xx0 - radius, yy0 - radius, 2f * radius, 2f * radius, -ang[2] * 57.295784f, -(float)((6.283185 - ang[2]) * 180d / pi));
                } else {
                    g.DrawArc(Pens.Black, xx0 - radius, yy0 - radius, 2f * radius, 2f * radius, -ang[1] * 57.295784f, -(ang[2] - ang[1]) * 57.295784f);
                }
                // Start, middle and end are written as mm relative to the frame, rounded to 0.1;
                // Qbezier then reads these boxes.
                txtV01.Text = Convert.ToString(Math.Round((px[0] - x0) * mmPerPixX, 1, MidpointRounding.AwayFromZero));
                txtV02.Text = Convert.ToString(Math.Round((y0 - py[0]) * mmPerPixY, 1, MidpointRounding.AwayFromZero));
                txtV03.Text = Convert.ToString(Math.Round((px[1] - x0) * mmPerPixX, 1, MidpointRounding.AwayFromZero));
                txtV04.Text = Convert.ToString(Math.Round((y0 - py[1]) * mmPerPixY, 1, MidpointRounding.AwayFromZero));
                txtV05.Text = Convert.ToString(Math.Round((px[2] - x0) * mmPerPixX, 1, MidpointRounding.AwayFromZero));
                txtV06.Text = Convert.ToString(Math.Round((y0 - py[2]) * mmPerPixY, 1, MidpointRounding.AwayFromZero));
            }
            return Qbezier();
        }

        // 楕円を8本の2次ベジェ曲線で近似する
        private string BzEllipse(float xm, float ym, float X, float Y, float rx, float ry) {
            // Builds eight \qbezier lines for an ellipse with centre (X, Y) and semi-axes rx, ry
            // in pixels. xm and ym convert pixels to mm.
            string result;
            float angle;
            Program.Coordinate point;
            float[] px = new float[17];
            float[] py = new float[17];
            // The first curve runs from (1, 0) with control point (1, √2 − 1). √2 − 1 ≈ 0.414 is
            // tan 22.5°, where the tangents at 0° and 45° of the unit circle meet.
            px[0] = 1f;
            py[0] = 0f;
            px[1] = 1f;
            py[1] = (float)(Math.Sqrt(2d) - 1d);
            // Rotating both points by n × 45° for n = 1…7 fills 16 entries: even indices lie on
            // the circle and odd ones are control points.
            for (int n = 1; n <= 7; n++) {
                angle = (float)(0.7853981 * n);
                point = Rotate(px[0], py[0], angle);
                px[2 * n] = point.xp;
                py[2 * n] = point.yp;
                point = Rotate(px[1], py[1], angle);
                px[2 * n + 1] = point.xp;
                py[2 * n + 1] = point.yp;
            }
            // Scales the unit circle by rx and ry, shifts it to the centre, and converts to frame
            // mm rounded to 0.01. y is flipped as y0 − Y + py·ry, so up stays positive.
            for (int n = 0; n <= 15; n++) {
                px[n] = (float)Math.Round((px[n] * rx + X - x0) * xm, 2, MidpointRounding.AwayFromZero);
                py[n] = (float)Math.Round((py[n] * ry + y0 - Y) * ym, 2, MidpointRounding.AwayFromZero);
            }
            // Repeating the first point at index 16 lets the last curve end where the first
            // begins.
            px[16] = px[0];
            py[16] = py[0];
            result = "";
            // Curve k uses points 2k, 2k+1 and 2k+2, so consecutive curves share their end points.
            for (int n = 0; n <= 14; n += 2) {
                result = result + "\\qbezier(" + Convert.ToString(px[n]) + ", " + Convert.ToString(py[n]) + ")(" + Convert.ToString(px[n + 1]) + ", " + Convert.ToString(py[n + 1]) + ")(" + Convert.ToString(px[n + 2]) + ", " + Convert.ToString(py[n + 2]) + ")\r\n";
            }
            return result;
        }

        /// <summary>
        /// Draws a dashed preview from (xx1, yy1) to (xx2, yy2). With iopt 0 it fills 値1–値10 for a
        /// \multiput of short \line segments, and for an arrow also a closing \put of a \vector. dl
        /// is the pixel length of one dash step.
        /// </summary>
        private string BreakLine(Graphics g, float xx1, float yy1, float xx2, float yy2, float dl, int iopt) {
            string result;
            float count, dx, dy, stepX, stepY, dashLength;
            float mmPerPixX = 25.4f / g.DpiX;
            float mmPerPixY = 25.4f / g.DpiY;
            // With iopt 1 the kind comes from the last finished figure, because ButtonNo has
            // already been reset to 0 (as in DirectLine).
            int kind = iopt == 0 ? ButtonNo : PreButton;
            p = new Pen(Color.Black) { DashStyle = DashStyle.Dash };
            g.DrawLine(p, xx1, yy1, xx2, yy2);
            if (iopt == 0) {
                stepX = (float)Math.Round((xx1 - x0) * mmPerPixX, 2, MidpointRounding.AwayFromZero);
                stepY = (float)Math.Round((y0 - yy1) * mmPerPixY, 2, MidpointRounding.AwayFromZero);
                txtV01.Text = Convert.ToString(stepX);
                txtV02.Text = Convert.ToString(stepY);
                dx = xx2 - xx1;
                dy = yy1 - yy2;
                // The number of dash steps is the drag length divided by dl: an 80-pixel drag with
                // dl 8 gives 10.
                count = (float)Math.Sqrt(dx * dx + dy * dy) / dl;
                // A zero-length drag gives 0 steps; a message is shown and an empty command
                // returned, so the boxes from 値3 on are left as they were.
                if (count == 0d) {
                    MessageBox.Show("位置選択にミスがあります.\r\n dl=" + Convert.ToString(dl) + "kn=" + Convert.ToString(count));
                    return "";
                }
                // The steps are taken from the unrounded count, and the dash is half the
                // horizontal step, measured in pixels here.
                stepX = dx / count;
                stepY = dy / count;
                dashLength = Math.Abs(stepX) / 2f;
                // For the 80-pixel horizontal drag at 96 dpi: count 10, a step of 8 pixels = 2.12
                // mm, so 値3 = 2.12, 値4 = 0 and 値5 = 10.
                count = (float)Math.Round(count, 0, MidpointRounding.AwayFromZero);
                stepX = (float)Math.Round(stepX * mmPerPixX, 2, MidpointRounding.AwayFromZero);
                stepY = (float)Math.Round(stepY * mmPerPixY, 2, MidpointRounding.AwayFromZero);
                txtV03.Text = Convert.ToString(stepX);
                txtV04.Text = Convert.ToString(stepY);
                txtV05.Text = Convert.ToString(count);
                // The \line slope is ten times the mm step. A zero component turns the other into
                // 1, so that example gives \line(1,0), and its dash of 4 pixels becomes 1.06 mm in
                // 値8.
                stepX = 10f * stepX;
                stepY = 10f * stepY;
                if (stepX == 0f) {
                    stepY = 1f;
                } else if (stepY == 0f) {
                    stepX = 1f;
                }
                dashLength = (float)Math.Round(dashLength * mmPerPixX, 2, MidpointRounding.AwayFromZero);
                txtV06.Text = Convert.ToString(stepX);
                txtV07.Text = Convert.ToString(stepY);
                txtV08.Text = Convert.ToString(dashLength);
                // Kinds 6 and 12 add an arrow tip on screen and a \vector placed one unrounded
                // step before the end point, stored in mm in 値9 and 値10.
                if (kind == 6 || kind == 12) {
                    ArrowHead(g, xx1, yy1, xx2, yy2);
                    stepX = xx2 - x0 - dx / count;
                    stepY = y0 - yy2 - dy / count;
                    txtV09.Text = Convert.ToString(Math.Round(stepX * mmPerPixX, 2, MidpointRounding.AwayFromZero));
                    txtV10.Text = Convert.ToString(Math.Round(stepY * mmPerPixY, 2, MidpointRounding.AwayFromZero));
                }
            }
            // The command is built only from the boxes, so with iopt 1 it reflects any edits made
            // in them. BreakLineCom builds the same format.
            result = ComMulti + txtV01.Text + "," + txtV02.Text + ")(" + txtV03.Text + "," + txtV04.Text + "){";
            result = result + txtV05.Text + "}{\\line(" + txtV06.Text + "," + txtV07.Text + "){" + txtV08.Text + "}}";
            if (kind == 6 || kind == 12) {
                result = result + ComPut + txtV09.Text + "," + txtV10.Text + "){\\vector(" + txtV06.Text + "," + txtV07.Text + "){" + txtV08.Text + "}}";
            }
            return result;
        }

        /// <summary>
        /// Returns \put(x,y){text}. With iopt 0, the click position (rounded to 0.1 mm) and the
        /// typed text from TxtTheta are stored in 値1–値3. With iopt 1, the edited 値3 is used as the
        /// text. Any other iopt takes TxtTheta with the current 値1 and 値2.
        /// </summary>
        private string CharPut(Graphics g, float xx1, float yy1, int iopt) {
            float mmPerPixX = 25.4f / g.DpiX;
            float mmPerPixY = 25.4f / g.DpiY;
            string text = TxtTheta.Text;
            if (iopt == 0) {
                txtV01.Text = Convert.ToString(Math.Round((xx1 - x0) * mmPerPixX, 1, MidpointRounding.AwayFromZero));
                txtV02.Text = Convert.ToString(Math.Round((y0 - yy1) * mmPerPixY, 1, MidpointRounding.AwayFromZero));
                txtV03.Text = text;
            } else if (iopt == 1) {
                text = txtV03.Text;
            }
            return ComPut + txtV01.Text + "," + txtV02.Text + "){" + text + "}";
        }

        /// <summary>
        /// Draws a circle of radius rr pixels about (xx1, yy1). With iopt 0 it stores the centre
        /// and the diameter in mm, because \circle takes a diameter: a 50-pixel radius at 96 dpi
        /// gives 26.5.
        /// </summary>
        private string CircleLine(Graphics g, float xx1, float yy1, float rr, int iopt) {
            g.DrawEllipse(Pens.Black, xx1 - rr, yy1 - rr, 2f * rr, 2f * rr);
            if (iopt == 0) {
                txtV01.Text = Convert.ToString(Math.Round((xx1 - x0) * 25.4f / g.DpiX, 1, MidpointRounding.AwayFromZero));
                txtV02.Text = Convert.ToString(Math.Round((y0 - yy1) * 25.4f / g.DpiY, 1, MidpointRounding.AwayFromZero));
                txtV03.Text = Convert.ToString(Math.Round(2f * rr * 25.4f / g.DpiX, 1, MidpointRounding.AwayFromZero));
            }
            return ComPut + txtV01.Text + "," + txtV02.Text + "){\\circle{" + txtV03.Text + "}}";
        }

        /// <summary>
        /// Disables the main window's MnDrawHelperCopy menu item however the window is closed.
        /// </summary>
        private void DrawingHelper_FormClosed(object sender, FormClosedEventArgs e) {
            Program.MFTeX.MnDrawHelperCopy.Enabled = false;
        }

        // 始点(x1,y1)に+印を描く
        private void CrossMark(int iop) {
            // Draws a 9-pixel + centred on (x1, y1) and writes that point in mm, rounded to 0.01,
            // to 値1 and 値2.
            float posX, posY;
            Graphics g = Graphics.FromImage(PictureBox1.Image);
            myColor = Color.Blue;
            // iop 2 draws the mark in the form's background colour instead of blue.
            if (iop == 2) {
                myColor = this.BackColor;
            }
            p = new Pen(myColor, 1f);
            g.DrawLine(p, x1 - 4f, y1, x1 + 4f, y1);
            g.DrawLine(p, x1, y1 - 4f, x1, y1 + 4f);
            posX = (float)Math.Round((x1 - x0) * 25.4f / g.DpiY, 2, MidpointRounding.AwayFromZero);
            posY = (float)Math.Round((y0 - y1) * 25.4f / g.DpiY, 2, MidpointRounding.AwayFromZero);
            txtV01.Text = Convert.ToString(posX);
            txtV02.Text = Convert.ToString(posY);
            PictureBox1.Refresh();
            g.Dispose();
        }

        /// <summary>
        /// Draws a solid line. With iopt 0 it fills 値1–値5 and picks \line or \vector from ButtonNo;
        /// otherwise it takes the kind from PreButton and uses the boxes as they stand.
        /// </summary>
        private string DirectLine(Graphics g, float xx1, float yy1, float xx2, float yy2, int iopt) {
            string result;
            float startX, dx, startY, dy, length;
            int kind;
            float mmPerPixX = 25.4f / g.DpiX;
            float mmPerPixY = 25.4f / g.DpiY;
            g.DrawLine(Pens.Black, xx1, yy1, xx2, yy2);
            kind = PreButton;
            if (iopt == 0) {
                kind = ButtonNo;
                startX = (float)Math.Round((xx1 - x0) * mmPerPixX, 2, MidpointRounding.AwayFromZero);
                startY = (float)Math.Round((y0 - yy1) * mmPerPixY, 2, MidpointRounding.AwayFromZero);
                dx = (float)Math.Round((xx2 - xx1) * mmPerPixX, 2, MidpointRounding.AwayFromZero);
                dy = (float)Math.Round((yy1 - yy2) * mmPerPixY, 2, MidpointRounding.AwayFromZero);
                txtV01.Text = Convert.ToString(startX);
                txtV02.Text = Convert.ToString(startY);
                // Pure vertical and horizontal drags get the direction pairs (0,1) and (1,0);
                // their length is the vertical or horizontal extent.
                if (xx2 == xx1) {
                    txtV03.Text = "0";
                    txtV04.Text = "1";
                    length = Math.Abs(dy);
                } else if (yy2 == yy1) {
                    txtV03.Text = "1";
                    txtV04.Text = "0";
                    length = Math.Abs(dx);
                } else {
                    // A slanted line's direction is ten times its mm offsets, and its length is
                    // the horizontal extent, as the picture environment expects. For example, 10
                    // mm right and 5 mm up gives \line(100,50){10}.
                    txtV03.Text = Convert.ToString(10f * dx);
                    txtV04.Text = Convert.ToString(10f * dy);
                    length = Math.Abs(dx);
                }
                length = (float)Math.Round(length, 2, MidpointRounding.AwayFromZero);
                txtV05.Text = Convert.ToString(length);
                // The arrow tip is drawn only during a drag, because the iopt 1 path never reaches
                // this branch.
                if (kind == 4) {
                    ArrowHead(g, xx1, yy1, xx2, yy2);
                }
            }
            result = ComPut + txtV01.Text + "," + txtV02.Text + ")";
            if (kind == 3) {
                result += ComLine;
            } else if (kind == 4) {
                result += ComVect;
            }
            return result + txtV03.Text + "," + txtV04.Text + "){" + txtV05.Text + "}}";
        }

        // 図枠と1mm方眼を描く
        private string DrawFrame(Graphics g, float xx1, float yy1, float xx2, float yy2, int iopt) {
            // With iopt 0, makes (xx1, yy1) the origin (x0, y0), clears the bitmap, draws the
            // frame and a 1 mm grid, and stores the size in whole mm in 値1 and 値2. Every iopt
            // disables the frame buttons and returns a picture environment built from those boxes.
            int nextPix, count, width;
            Font font = new Font("ＭＳ ゴシック", 11f);
            float pixPerMmX = g.DpiX / 25.4f;
            float pixPerMmY = g.DpiY / 25.4f;
            if (iopt == 0) {
                x0 = xx1;
                y0 = yy1;
                g.Clear(Color.White);
                p = new Pen(Color.DarkOrange, 2f);
                g.DrawRectangle(p, xx1, yy2, xx2 - xx1, yy1 - yy2);
                count = 1;
                // The loop visits every pixel row and draws a grid line when the row reaches the
                // rounded position of the next mm. At 96 dpi, the lines fall on rows 4, 8, 11, 15,
                // 19 and so on.
                nextPix = (int)Math.Round(pixPerMmY, MidpointRounding.AwayFromZero);
                for (int i = 1; i <= yy1 - yy2; i++) {
                    if (i == nextPix) {
                        width = 1;
                        // Every tenth mm gets a 2-pixel line and a number label, and every fifth
                        // mm uses the darker orange.
                        if (count % 10 == 0) {
                            g.DrawString(Convert.ToString(count), font, Brushes.Black, xx1 - 30f, yy1 - (count + 2) * pixPerMmY);
                            width = 2;
                        }
                        if (count % 5 == 0) {
                            myColor = Color.DarkOrange;
                        } else {
                            myColor = Color.Orange;
                        }
                        p = new Pen(myColor, width);
                        g.DrawLine(p, xx1, yy1 - i, xx2, yy1 - i);
                        count++;
                        nextPix = (int)Math.Round(count * pixPerMmY, MidpointRounding.AwayFromZero);
                    }
                }
                count = 1;
                nextPix = (int)Math.Round(pixPerMmX, MidpointRounding.AwayFromZero);
                // Same scheme for the vertical lines, with labels placed along the bottom edge.
                for (int j = 1; j <= xx2 - xx1; j++) {
                    if (j == nextPix) {
                        width = 1;
                        if (count % 10 == 0) {
                            g.DrawString(Convert.ToString(count), font, Brushes.Black, xx1 + (count - 4) * pixPerMmX, yy1);
                            width = 2;
                        }
                        if (count % 5 == 0) {
                            myColor = Color.DarkOrange;
                        } else {
                            myColor = Color.Orange;
                        }
                        p = new Pen(myColor, width);
                        g.DrawLine(p, xx1 + j, yy1, xx1 + j, yy2);
                        count++;
                        nextPix = (int)Math.Round(count * pixPerMmX, MidpointRounding.AwayFromZero);
                    }
                }
                // The frame size in whole mm; for example, 378 pixels at 96 dpi gives 100.
                txtV01.Text = Convert.ToString(Math.Round((xx2 - xx1) / pixPerMmX, MidpointRounding.AwayFromZero));
                txtV02.Text = Convert.ToString(Math.Round((yy1 - yy2) / pixPerMmY, MidpointRounding.AwayFromZero));
            }
            // Both frame buttons stay disabled until BtnClearFrame_Click enables them again.
            BtnFrame.Enabled = false;
            BtnFrame2.Enabled = false;
            font.Dispose();
            // The environment has a (0, 0) offset, so the \put coordinates the other routines
            // compute from the frame's bottom-left corner are used as they are.
            return ComPict + txtV01.Text + "," + txtV02.Text + ")(0, 0)\r\n\\end{picture}\r\n";
        }

        /// <summary>
        /// Draws an ellipse with semi-axes aa and bb pixels about (xx1, yy1), and returns its
        /// eight-curve command. It stores the centre and semi-axes in mm to 0.1, which case 9 of
        /// CmdReNameOK_Click converts back.
        /// </summary>
        private string Ellipse(Graphics g, float xx1, float yy1, float aa, float bb) {
            float mmPerPixX = 25.4f / g.DpiX;
            float mmPerPixY = 25.4f / g.DpiY;
            g.DrawEllipse(Pens.Black, xx1 - aa, yy1 - bb, 2f * aa, 2f * bb);
            // BzEllipse works from its own arguments, not the boxes, so filling the boxes
            // afterwards does not change the command.
            string command = BzEllipse(mmPerPixX, mmPerPixY, xx1, yy1, aa, bb) + CrLf;
            txtV01.Text = Convert.ToString(Math.Round((xx1 - x0) * mmPerPixX, 1, MidpointRounding.AwayFromZero));
            txtV02.Text = Convert.ToString(Math.Round((y0 - yy1) * mmPerPixY, 1, MidpointRounding.AwayFromZero));
            txtV03.Text = Convert.ToString(Math.Round(aa * mmPerPixX, 1, MidpointRounding.AwayFromZero));
            txtV04.Text = Convert.ToString(Math.Round(bb * mmPerPixY, 1, MidpointRounding.AwayFromZero));
            // The multi-line command is also shown in a message box.
            MessageBox.Show(command);
            return command;
        }

        // 描画コマンドの数値を値1～値10に取り出す
        public void Pict2e(string pictCom) {
            int pn = PNumber(pictCom);
            if (pn == -1) {
                MessageBox.Show("変換の対象にはなりません.");
                return;
            }
            int brace, start, end;
            Program.ParamStr para = Program.ComPara(1, pictCom, "(", ")");
            txtV01.Text = para.Para01;
            txtV02.Text = para.Para02;
            // Position just past the first brace after index 1, where the object word of a \put,
            // or the count of a \multiput, begins.
            brace = pictCom.IndexOf("{", 1) + 1;
            switch (pn) {
            // Bézier curves: the second and third point pairs, and for \cbezier a fourth pair.
            case 3:
            case 4:
                para = Program.ComPara(para.mo, pictCom, "(", ")");
                txtV03.Text = para.Para01;
                txtV04.Text = para.Para02;
                para = Program.ComPara(para.mo, pictCom, "(", ")");
                txtV05.Text = para.Para01;
                txtV06.Text = para.Para02;
                if (pn == 4) {
                    para = Program.ComPara(para.mo, pictCom, "(", ")");
                    txtV07.Text = para.Para01;
                    txtV08.Text = para.Para02;
                }
                break;
            // \multiput: the step pair, the count in braces, the \line direction pair, the dash
            // length in braces, and for kind 6 the start pair of the trailing \put.
            case 5:
            case 6:
                para = Program.ComPara(para.mo, pictCom, "(", ")");
                txtV03.Text = para.Para01;
                txtV04.Text = para.Para02;
                end = pictCom.IndexOf("}", brace + 1) + 1;
                txtV05.Text = Program.Mid(pictCom, brace + 1, end - brace - 1);
                para = Program.ComPara(end + 3, pictCom, "(", ")");
                txtV06.Text = para.Para01;
                txtV07.Text = para.Para02;
                start = pictCom.IndexOf("{", para.mo) + 1;
                end = pictCom.IndexOf("}", start + 1) + 1;
                txtV08.Text = Program.Mid(pictCom, start + 1, end - start - 1);
                if (pn == 6) {
                    para = Program.ComPara(end, pictCom, "(", ")");
                    txtV09.Text = para.Para01;
                    txtV10.Text = para.Para02;
                }
                break;
            // \circle: only the diameter inside the inner braces, in 値3.
            case 201:
                start = pictCom.IndexOf("{", brace + 3) + 1;
                end = pictCom.IndexOf("}", brace + 4) + 1;
                txtV03.Text = Program.Mid(pictCom, start + 1, end - start - 1);
                break;
            // The pair that follows the object word, for \oval, \fram… and \make… commands.
            case 202:
                para = Program.ComPara(brace, pictCom, "(", ")");
                txtV03.Text = para.Para01;
                txtV04.Text = para.Para02;
                break;
            // \line or \vector: the direction pair in 値3 and 値4 and the length in braces in 値5.
            case 203:
                para = Program.ComPara(brace, pictCom, "(", ")");
                txtV03.Text = para.Para01;
                txtV04.Text = para.Para02;
                start = pictCom.IndexOf("{", brace + 5) + 1;
                end = pictCom.IndexOf("}", brace + 6) + 1;
                txtV05.Text = Program.Mid(pictCom, start + 1, end - start - 1);
                break;
            }
        }

        // 描画コマンドの種類を判定する
        private int PNumber(string PicCom) {
            string head = Program.Left(PicCom, 4);
            string word;
            int pos, pn;
            switch (head) {
            case "\\put":
                // Kinds for \put commands come from the five characters after the first brace:
                // \circle gives 201, \oval/\fram…/\make… give 202, \line/\vector give 203, \dash…
                // gives 205, and anything else gives 204.
                pos = PicCom.IndexOf("{", 1) + 1;
                word = Program.Mid(PicCom, pos + 1, 5);
                switch (word) {
                case "\\circ":
                    pn = 201;
                    break;
                case "\\oval":
                case "\\fram":
                case "\\make":
                    pn = 202;
                    break;
                case "\\line":
                case "\\vect":
                    pn = 203;
                    break;
                case "\\dash":
                    pn = 205;
                    break;
                default:
                    pn = 204;
                    MessageBox.Show("\\put の位置のみ変換対象とします.");
                    break;
                }
                break;
            // One curve gives 3. Each further "\qbe" adds 3 and the total then gains 10, so two
            // curves give 16 and eight give 34. MultiQbzCom reverses this with (N − 10) / 3.
            case "\\qbe":
                pn = 3;
                word = Program.Right(PicCom, PicCom.Length - 5);
                pos = word.IndexOf("\\qbe", 0);
                if (pos != -1) {
                    do {
                        word = Program.Right(word, word.Length - pos - 5);
                        pos = word.IndexOf("\\qbe", 0);
                        pn += 3;
                    } while (pos >= 0);
                    pn += 10;
                }
                break;
            case "\\cbe":
                pn = 4;
                break;
            // A \multiput is 5, or 6 when a "\put(" follows after index 11, which is the arrow
            // \put that BreakLine appends.
            case "\\mul":
                pn = 5;
                if (PicCom.IndexOf(ComPut, 11) > 11) {
                    pn = 6;
                }
                break;
            default:
                pn = -1;
                break;
            }
            return pn;
        }

        /// <summary>
        /// Relabels, moves and resizes the centre caption and the angle box. ltv shows or hides the
        /// angle box and its caption.
        /// </summary>
        private void ReplBoxes(string Cap, int pt, int pl, int pw, string Tcap, int tt, int tl, int tw, bool ltv) {
            lblCenterP.Text = Cap;
            lblCenterP.Top = pt;
            lblCenterP.Left = pl;
            lblCenterP.Width = pw;
            lblTheta.Text = Tcap;
            TxtTheta.Top = tt;
            TxtTheta.Left = tl;
            TxtTheta.Width = tw;
            TxtTheta.Visible = ltv;
            // The angle box is emptied on every call, so callers that need its text must read it
            // first.
            TxtTheta.Text = "";
            lblTheta.Visible = ltv;
        }

        /// <summary>
        /// Replaces the command's first coordinate pair with 値1 and 値2 and keeps the rest from the
        /// first ")" at or after index wn. wn 6 skips "\put(", and 11 skips "\multiput(" and
        /// selects that prefix.
        /// </summary>
        private string PutCom(int wn) {
            string command = lblTeXCommd.Text;
            string tail;
            string prefix = ComPut;
            int length = command.Length;
            int pos = command.IndexOf(")", wn) + 1;
            tail = Program.Right(command, length - pos + 1);
            if (wn == 11) {
                prefix = ComMulti;
            }
            return prefix + txtV01.Text + "," + txtV02.Text + tail;
        }

        /// <summary>
        /// Rebuilds a dashed line in the same format as BreakLine, using only the box values;
        /// RotFigure prepares the boxes first.
        /// </summary>
        private string BreakLineCom(int Pn) {
            string result = ComMulti + txtV01.Text + "," + txtV02.Text + ")(" + txtV03.Text + "," + txtV04.Text + "){";
            result = result + txtV05.Text + "}{\\line(" + txtV06.Text + "," + txtV07.Text + "){" + txtV08.Text + "}}";
            if (Pn == 6) {
                result = result + ComPut + txtV09.Text + "," + txtV10.Text + "){\\vector(" + txtV06.Text + "," + txtV07.Text + "){" + txtV08.Text + "}}";
            }
            return result;
        }

        /// <summary>
        /// Builds one \qbezier from the three pairs in 値1–値6. ArcLine, MultiQbzCom and ReMakeCom
        /// all depend on that box layout.
        /// </summary>
        private string Qbezier() {
            string result = ComQbz;
            result = result + "(" + txtV01.Text + "," + txtV02.Text + ")";
            result = result + "(" + txtV03.Text + "," + txtV04.Text + ")";
            result = result + "(" + txtV05.Text + "," + txtV06.Text + ")";
            return result;
        }

        // 複数の\qbezierを1つずつ移動・回転する
        private string MultiQbzCom(int N, int iop) {
            int count, pos;
            string result = "";
            string rest = lblTeXCommd.Text;
            string[] parts = new string[8];
            // For example, N 16 gives 2 curves and N 34 gives 8, which is the size of parts.
            count = (N - 10) / 3;
            for (int n = 0; n < count; n++) {
                // The search starts at index 5, so the "\qbe" at the head of rest is skipped. When
                // no later curve is found, the last part is the whole remainder.
                pos = rest.IndexOf("\\qbe", 5);
                if (pos > 0) {
                    parts[n] = Program.Left(rest, pos);
                    rest = Program.Right(rest, rest.Length - pos);
                } else {
                    parts[n] = rest;
                }
                // Each part is a single curve, so Pict2e sees kind 3 and loads its three points
                // into 値1–値6 for ParaShift or RotShift.
                Pict2e(parts[n]);
                if (iop == 1) {
                    ParaShift(3);
                } else if (iop == 2) {
                    RotShift(3);
                }
                result = result + Qbezier() + CrLf;
            }
            return result;
        }

        /// <summary>
        /// Keeps the command up to the end of its "\line" or "\vector" word and appends the rotated
        /// direction and length from 値3–値5.
        /// </summary>
        private string LineVectCom() {
            string head;
            string command = lblTeXCommd.Text;
            int pos = command.IndexOf("\\line") + 5;
            // IndexOf gives −1 when "\line" is absent, so pos is then 4 and the "\vector" search
            // is used instead.
            if (pos == 4) {
                pos = command.IndexOf("\\vector") + 7;
            }
            head = Program.Left(command, pos);
            return head + "(" + txtV03.Text + "," + txtV04.Text + "){" + txtV05.Text + "}}";
        }

        /// <summary>
        /// Rebuilds the current command from the boxes after a shift or rotation, and empties the
        /// shift and angle boxes. Kinds it does not handle give an empty string.
        /// </summary>
        private string ReMakeCom(int Pn) {
            string result = "";
            switch (Pn) {
            case 3:
                result = Qbezier();
                break;
            case 4:
                string cbz = ComCbz;
                cbz = cbz + "(" + txtV01.Text + "," + txtV02.Text + ")";
                cbz = cbz + "(" + txtV03.Text + "," + txtV04.Text + ")";
                cbz = cbz + "(" + txtV05.Text + "," + txtV06.Text + ")";
                cbz = cbz + "(" + txtV07.Text + "," + txtV08.Text + ")";
                result = cbz;
                break;
            // Only the \multiput start point changes; the step, count and dash keep their original
            // text.
            case 5:
                result = PutCom(11);
                break;
            case 6:
                result = PutCom(11);
                int length = result.Length;
                // Just past the "\put(" that follows the \multiput part; the pair from there to
                // the next ")" becomes 値9 and 値10.
                int pos = result.IndexOf(ComPut, 11) + 5;
                string head = Program.Left(result, pos);
                int close = result.IndexOf(")", pos) + 1;
                string tail = Program.Right(result, length - close + 1);
                result = head + txtV09.Text + "," + txtV10.Text + tail;
                break;
            // All \put kinds (above 200) change only their position pair.
            default:
                if (Pn > 200) {
                    result = PutCom(6);
                }
                break;
            }
            txtXp.Text = "";
            txtYp.Text = "";
            TxtTheta.Text = "";
            return result;
        }

        // 座標を増分(txtXp, txtYp)だけ平行移動する
        private void ParaShift(int Pn) {
            float px, py, shiftX, shiftY;
            int count;
            Program.Coordinate point;
            point = default(Program.Coordinate);
            if (Pn == -1) {
                return;
            }
            shiftX = Program.ToSngl(txtXp.Text);
            shiftY = Program.ToSngl(txtYp.Text);
            // For kind 5 only the first pair moves, because 値3 and 値4 hold the step, not a point.
            count = 1;
            if (Pn == 3 || Pn == 4) {
                count = Pn;
            }
            for (int n = 0; n < count; n++) {
                px = Program.ToSngl(txtV[2 * n].Text);
                py = Program.ToSngl(txtV[2 * n + 1].Text);
                point.xp = px + shiftX;
                point.yp = py + shiftY;
                txtV[2 * n].Text = Convert.ToString(Math.Round(point.xp, 1, MidpointRounding.AwayFromZero));
                txtV[2 * n + 1].Text = Convert.ToString(Math.Round(point.yp, 1, MidpointRounding.AwayFromZero));
            }
            // The arrow's \put start in 値9 and 値10 moves with the dashed line.
            if (Pn == 6) {
                px = Program.ToSngl(txtV09.Text) + shiftX;
                py = Program.ToSngl(txtV10.Text) + shiftY;
                txtV[8].Text = Convert.ToString(Math.Round(px, 1, MidpointRounding.AwayFromZero));
                txtV[9].Text = Convert.ToString(Math.Round(py, 1, MidpointRounding.AwayFromZero));
            }
        }

        // 座標を中心(txtXp, txtYp)の回りに回転する
        private void RotShift(int Pn) {
            if (Pn == -1) {
                return;
            }
            float px, py;
            float centerX = Program.ToSngl(txtXp.Text);
            float centerY = Program.ToSngl(txtYp.Text);
            // Degrees to radians; 0.017453292 is π / 180.
            float theta = Program.ToSngl(TxtTheta.Text) * 0.017453292f;
            int count = 1;
            if (Pn == 3 || Pn == 4) {
                count = Pn;
            }
            Program.Coordinate point;
            for (int n = 0; n < count; n++) {
                px = Program.ToSngl(txtV[2 * n].Text);
                py = Program.ToSngl(txtV[2 * n + 1].Text);
                point = Rotate(px - centerX, py - centerY, theta);
                point.xp += centerX;
                point.yp += centerY;
                txtV[2 * n].Text = Convert.ToString(Math.Round(point.xp, 1, MidpointRounding.AwayFromZero));
                txtV[2 * n + 1].Text = Convert.ToString(Math.Round(point.yp, 1, MidpointRounding.AwayFromZero));
            }
        }

        // 破線・直線の向きを回転する
        private void RotFigure(int Pn) {
            float px, py, lineAngle, theta, dirX, dirY, length, slantLength;
            Program.Coordinate point;
            if (Pn == 5 || Pn == 6) {
                // 値5 holds the dash count and 値3 and 値4 the step in mm, as BreakLine wrote them.
                int count = (int)Program.ToSngl(txtV05.Text);
                px = count * Program.ToSngl(txtV03.Text);
                py = count * Program.ToSngl(txtV04.Text);
                float dashLength = Program.ToSngl(txtV08.Text);
                theta = Program.ToSngl(TxtTheta.Text) * 0.017453292f;
                point = Rotate(px, py, theta);
                dirX = point.xp / count;
                dirY = point.yp / count;
                txtV03.Text = Convert.ToString(Math.Round(dirX, 1, MidpointRounding.AwayFromZero));
                txtV04.Text = Convert.ToString(Math.Round(dirY, 1, MidpointRounding.AwayFromZero));
                // The dash is half the x step in mm, taken before the slope is scaled by 10, as
                // BreakLine does.
                length = Math.Abs(dirX) / 2f;
                dirX = 10f * dirX;
                dirY = 10f * dirY;
                lineAngle = (float)Math.Atan(py / px);
                // A vertical dash (slope x 0) is as long as its length says.
                slantLength = px == 0f ? dashLength : dashLength / (float)Math.Cos(lineAngle);
                // A slope that rounds to 0 in one direction makes the dash vertical or
                // horizontal, keeping the sign of the other direction.
                if (Math.Abs(dirX) < 0.05f) {
                    dirX = 0f;
                    dirY = Math.Sign(dirY);
                    length = slantLength;
                } else if (Math.Abs(dirY) < 0.05f) {
                    dirY = 0f;
                    dirX = Math.Sign(dirX);
                    length = slantLength;
                }
                txtV06.Text = Convert.ToString(Math.Round(dirX, 1, MidpointRounding.AwayFromZero));
                txtV07.Text = Convert.ToString(Math.Round(dirY, 1, MidpointRounding.AwayFromZero));
                txtV08.Text = Convert.ToString(Math.Round(length, 2, MidpointRounding.AwayFromZero));
                if (Pn == 6) {
                    // The arrow \vector starts one rotated step before the end of the rotated full
                    // vector, as BreakLine places it.
                    px = (float)Math.Round(point.xp - point.xp / count, 2, MidpointRounding.AwayFromZero) + Program.ToSngl(txtV01.Text);
                    py = (float)Math.Round(point.yp - point.yp / count, 2, MidpointRounding.AwayFromZero) + Program.ToSngl(txtV02.Text);
                    txtV09.Text = Convert.ToString(px);
                    txtV10.Text = Convert.ToString(py);
                }
            } else if (Pn == 203) {
                px = Program.ToSngl(txtV03.Text);
                py = Program.ToSngl(txtV04.Text);
                float lineLength = Program.ToSngl(txtV05.Text);
                theta = Program.ToSngl(TxtTheta.Text) * 0.017453292f;
                point = Rotate(px, py, theta);
                dirX = 10f * point.xp;
                dirY = 10f * point.yp;
                // For a slanted \line the length is the horizontal run: the line's full vector is
                // lineLength / px times its slope (lineLength / py for a vertical line), so the
                // rotated run is that times the rotated x.
                length = Math.Abs(lineLength * point.xp / (px == 0f ? py : px));
                lineAngle = (float)Math.Atan(py / px);
                slantLength = px == 0f ? lineLength : lineLength / (float)Math.Cos(lineAngle);
                // A slope that rounds to 0 in one direction makes the line vertical or
                // horizontal, keeping the sign of the other direction.
                if (Math.Abs(dirX) < 0.05f) {
                    dirX = 0f;
                    dirY = Math.Sign(dirY);
                    length = slantLength;
                }
                if (Math.Abs(dirY) < 0.05f) {
                    dirY = 0f;
                    dirX = Math.Sign(dirX);
                    length = slantLength;
                }
                txtV03.Text = Convert.ToString(Math.Round(dirX, 1, MidpointRounding.AwayFromZero));
                txtV04.Text = Convert.ToString(Math.Round(dirY, 1, MidpointRounding.AwayFromZero));
                txtV05.Text = Convert.ToString(Math.Round(length, 2, MidpointRounding.AwayFromZero));
            }
        }

        /// <summary>
        /// Starts a mode: clears the command and all twelve boxes, shows the instructions, and sets
        /// ButtonNo, which the mouse handlers read.
        /// </summary>
        private void StartDraw(string Status, int bno) {
            lblTeXCommd.Text = "";
            for (int n = 0; n <= 11; n++) {
                txtV[n].Text = "";
            }
            StatusLabel1.Text = Status;
            ButtonNo = bno;
        }

        /// <summary>
        /// The standard counterclockwise rotation about the origin; for example, (1, 0) turned by
        /// 45° gives (0.7071, 0.7071).
        /// </summary>
        private Program.Coordinate Rotate(float X, float Y, float theta) {
            Program.Coordinate point = default(Program.Coordinate);
            point.xp = X * (float)Math.Cos(theta) - Y * (float)Math.Sin(theta);
            point.yp = X * (float)Math.Sin(theta) + Y * (float)Math.Cos(theta);
            return point;
        }

        /// <summary>
        /// Releases the tooltip container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every handler. BtnFrame and BtnFrame2 share
        /// BtnFrame_Click, and TxtTheta's KeyPress is the only keyboard handler. PictureBox1 is 494
        /// × 295 pixels, the size the constructor's bitmap takes and the limit BtnFrame_Click
        /// checks frame sizes against.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.BtnFrame = new Button();
            this.BtnDirectLine = new Button();
            this.BtnBreakLine = new Button();
            this.BtnArrowLine = new Button();
            this.BtnBreakArrowLine = new Button();
            this.BtnCircle = new Button();
            this.BtnEllipse = new Button();
            this.BtnArcLine = new Button();
            this.BtnFrame2 = new Button();
            this.BtnSelect = new Button();
            this.BtnPSInput = new Button();
            this.BtnParaShift = new Button();
            this.BtnRotInput = new Button();
            this.BtnRotation = new Button();
            this.BtnBreakLine2 = new Button();
            this.BtnBreakArrowLine2 = new Button();
            this.BtnClearFrame = new Button();
            this.BtnCharIns = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.statusStrip1 = new StatusStrip();
            this.StatusLabel1 = new ToolStripStatusLabel();
            this.PictureBox1 = new PictureBox();
            this.lblTeXCom = new Label();
            this.lblTeXCommd = new Label();
            this.CmdWriteOut = new Button();
            this.label1 = new Label();
            this.txtV01 = new TextBox();
            this.label2 = new Label();
            this.txtV02 = new TextBox();
            this.label3 = new Label();
            this.txtV03 = new TextBox();
            this.label4 = new Label();
            this.txtV04 = new TextBox();
            this.label5 = new Label();
            this.txtV05 = new TextBox();
            this.label6 = new Label();
            this.txtV06 = new TextBox();
            this.label7 = new Label();
            this.txtV07 = new TextBox();
            this.label8 = new Label();
            this.txtV08 = new TextBox();
            this.label9 = new Label();
            this.txtV09 = new TextBox();
            this.label10 = new Label();
            this.txtV10 = new TextBox();
            this.label11 = new Label();
            this.txtV11 = new TextBox();
            this.label12 = new Label();
            this.txtV12 = new TextBox();
            this.lblRef = new Label();
            this.CmdReNameOK = new Button();
            this.CmdCancel = new Button();
            this.lblCenterP = new Label();
            this.lblTheta = new Label();
            this.txtXp = new TextBox();
            this.txtYp = new TextBox();
            this.TxtTheta = new TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)this.PictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // BtnFrame
            // 
            this.BtnFrame.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnFrame.BackColor = SystemColors.ButtonHighlight;
            this.BtnFrame.FlatAppearance.BorderColor = Color.Green;
            this.BtnFrame.FlatAppearance.BorderSize = 2;
            this.BtnFrame.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnFrame.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnFrame.FlatStyle = FlatStyle.Flat;
            this.BtnFrame.Location = new Point(9, 0);
            this.BtnFrame.Margin = new Padding(0);
            this.BtnFrame.Name = "BtnFrame";
            this.BtnFrame.Size = new Size(72, 24);
            this.BtnFrame.TabIndex = 0;
            this.BtnFrame.Text = "図枠設定";
            this.toolTip1.SetToolTip(this.BtnFrame, "図枠設定をします.操作はステータスバーを参照.");
            this.BtnFrame.UseVisualStyleBackColor = false;
            this.BtnFrame.Click += new EventHandler(this.BtnFrame_Click);
            // 
            // BtnDirectLine
            // 
            this.BtnDirectLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnDirectLine.BackColor = SystemColors.ButtonHighlight;
            this.BtnDirectLine.FlatAppearance.BorderColor = Color.Green;
            this.BtnDirectLine.FlatAppearance.BorderSize = 2;
            this.BtnDirectLine.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnDirectLine.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnDirectLine.FlatStyle = FlatStyle.Flat;
            this.BtnDirectLine.Location = new Point(94, 0);
            this.BtnDirectLine.Margin = new Padding(0);
            this.BtnDirectLine.Name = "BtnDirectLine";
            this.BtnDirectLine.Size = new Size(43, 24);
            this.BtnDirectLine.TabIndex = 1;
            this.BtnDirectLine.Text = "直線";
            this.toolTip1.SetToolTip(this.BtnDirectLine, "直線を引きます. 始点と長さはドラッグで決めます.");
            this.BtnDirectLine.UseVisualStyleBackColor = false;
            this.BtnDirectLine.Click += new EventHandler(this.BtnDirectLine_Click);
            // 
            // BtnBreakLine
            // 
            this.BtnBreakLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnBreakLine.BackColor = SystemColors.ButtonHighlight;
            this.BtnBreakLine.FlatAppearance.BorderColor = Color.Green;
            this.BtnBreakLine.FlatAppearance.BorderSize = 2;
            this.BtnBreakLine.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnBreakLine.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnBreakLine.FlatStyle = FlatStyle.Flat;
            this.BtnBreakLine.Location = new Point(149, 0);
            this.BtnBreakLine.Name = "BtnBreakLine";
            this.BtnBreakLine.Size = new Size(50, 24);
            this.BtnBreakLine.TabIndex = 2;
            this.BtnBreakLine.Text = "破線";
            this.toolTip1.SetToolTip(this.BtnBreakLine, "破線を引きます.\u3000始点と長さはドラッグで決めます. \\multiputと\\lineを使用.");
            this.BtnBreakLine.UseVisualStyleBackColor = false;
            this.BtnBreakLine.Click += new EventHandler(this.BtnBreakLine_Click);
            // 
            // BtnArrowLine
            // 
            this.BtnArrowLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnArrowLine.BackColor = SystemColors.ButtonHighlight;
            this.BtnArrowLine.FlatAppearance.BorderColor = Color.Green;
            this.BtnArrowLine.FlatAppearance.BorderSize = 2;
            this.BtnArrowLine.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnArrowLine.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnArrowLine.FlatStyle = FlatStyle.Flat;
            this.BtnArrowLine.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.BtnArrowLine.Location = new Point(211, 0);
            this.BtnArrowLine.Name = "BtnArrowLine";
            this.BtnArrowLine.Size = new Size(60, 24);
            this.BtnArrowLine.TabIndex = 3;
            this.BtnArrowLine.Text = "矢印線";
            this.toolTip1.SetToolTip(this.BtnArrowLine, "矢印線を引きます. 始点と向きはドラッグで指定します. \\vectorを使用.");
            this.BtnArrowLine.UseVisualStyleBackColor = false;
            this.BtnArrowLine.Click += new EventHandler(this.BtnArrowLine_Click);
            // 
            // BtnBreakArrowLine
            // 
            this.BtnBreakArrowLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnBreakArrowLine.BackColor = SystemColors.ButtonHighlight;
            this.BtnBreakArrowLine.FlatAppearance.BorderColor = Color.Green;
            this.BtnBreakArrowLine.FlatAppearance.BorderSize = 2;
            this.BtnBreakArrowLine.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnBreakArrowLine.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnBreakArrowLine.FlatStyle = FlatStyle.Flat;
            this.BtnBreakArrowLine.Location = new Point(284, 0);
            this.BtnBreakArrowLine.Name = "BtnBreakArrowLine";
            this.BtnBreakArrowLine.Size = new Size(71, 24);
            this.BtnBreakArrowLine.TabIndex = 4;
            this.BtnBreakArrowLine.Text = "破線矢印";
            this.toolTip1.SetToolTip(this.BtnBreakArrowLine, "矢印付き破線を引きます. 始点と向きはドラッグで指定します.");
            this.BtnBreakArrowLine.UseVisualStyleBackColor = false;
            this.BtnBreakArrowLine.Click += new EventHandler(this.BtnBreakArrowLine_Click);
            // 
            // BtnCircle
            // 
            this.BtnCircle.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnCircle.BackColor = SystemColors.ButtonHighlight;
            this.BtnCircle.FlatAppearance.BorderColor = Color.Green;
            this.BtnCircle.FlatAppearance.BorderSize = 2;
            this.BtnCircle.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnCircle.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnCircle.FlatStyle = FlatStyle.Flat;
            this.BtnCircle.Location = new Point(369, 1);
            this.BtnCircle.Name = "BtnCircle";
            this.BtnCircle.Size = new Size(43, 24);
            this.BtnCircle.TabIndex = 5;
            this.BtnCircle.Text = "円";
            this.toolTip1.SetToolTip(this.BtnCircle, "円を描きます. 操作はステータスバーを参照のこと.");
            this.BtnCircle.UseVisualStyleBackColor = false;
            this.BtnCircle.Click += new EventHandler(this.BtnCircle_Click);
            // 
            // BtnEllipse
            // 
            this.BtnEllipse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnEllipse.BackColor = SystemColors.ButtonHighlight;
            this.BtnEllipse.FlatAppearance.BorderColor = Color.Green;
            this.BtnEllipse.FlatAppearance.BorderSize = 2;
            this.BtnEllipse.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnEllipse.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnEllipse.FlatStyle = FlatStyle.Flat;
            this.BtnEllipse.Location = new Point(426, 0);
            this.BtnEllipse.Name = "BtnEllipse";
            this.BtnEllipse.Size = new Size(46, 24);
            this.BtnEllipse.TabIndex = 6;
            this.BtnEllipse.Text = "楕円";
            this.toolTip1.SetToolTip(this.BtnEllipse, "楕円を描きます. 操作方法はステータスバーを参照のこと.");
            this.BtnEllipse.UseVisualStyleBackColor = false;
            this.BtnEllipse.Click += new EventHandler(this.BtnEllipse_Click);
            // 
            // BtnArcLine
            // 
            this.BtnArcLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnArcLine.BackColor = SystemColors.ButtonHighlight;
            this.BtnArcLine.FlatAppearance.BorderColor = Color.Green;
            this.BtnArcLine.FlatAppearance.BorderSize = 2;
            this.BtnArcLine.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnArcLine.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnArcLine.FlatStyle = FlatStyle.Flat;
            this.BtnArcLine.Location = new Point(486, 0);
            this.BtnArcLine.Name = "BtnArcLine";
            this.BtnArcLine.Size = new Size(53, 24);
            this.BtnArcLine.TabIndex = 7;
            this.BtnArcLine.Text = "円弧";
            this.toolTip1.SetToolTip(this.BtnArcLine, "円弧を描きます. 操作はステータスバーを参照のこと.");
            this.BtnArcLine.UseVisualStyleBackColor = false;
            this.BtnArcLine.Click += new EventHandler(this.BtnArcLine_Click);
            // 
            // BtnFrame2
            // 
            this.BtnFrame2.BackColor = SystemColors.ButtonHighlight;
            this.BtnFrame2.FlatAppearance.BorderColor = Color.Green;
            this.BtnFrame2.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnFrame2.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnFrame2.FlatStyle = FlatStyle.Flat;
            this.BtnFrame2.Location = new Point(10, 0);
            this.BtnFrame2.Name = "BtnFrame2";
            this.BtnFrame2.Size = new Size(63, 24);
            this.BtnFrame2.TabIndex = 0;
            this.BtnFrame2.Text = "図枠設定";
            this.toolTip1.SetToolTip(this.BtnFrame2, "図枠を設定します. ステータスバーを参照のこと.");
            this.BtnFrame2.UseVisualStyleBackColor = false;
            this.BtnFrame2.Click += new EventHandler(this.BtnFrame_Click);
            // 
            // BtnSelect
            // 
            this.BtnSelect.BackColor = SystemColors.ButtonHighlight;
            this.BtnSelect.FlatAppearance.BorderColor = Color.Green;
            this.BtnSelect.FlatAppearance.BorderSize = 2;
            this.BtnSelect.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnSelect.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnSelect.FlatStyle = FlatStyle.Flat;
            this.BtnSelect.Location = new Point(85, 0);
            this.BtnSelect.Margin = new Padding(2);
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Size = new Size(70, 24);
            this.BtnSelect.TabIndex = 1;
            this.BtnSelect.Text = "図形選択";
            this.toolTip1.SetToolTip(this.BtnSelect, "テキスト中の移動/回転すべき図形の描画コマンドの部分を選択します.");
            this.BtnSelect.UseVisualStyleBackColor = false;
            this.BtnSelect.Click += new EventHandler(this.BtnSelect_Click);
            // 
            // BtnPSInput
            // 
            this.BtnPSInput.BackColor = SystemColors.ButtonHighlight;
            this.BtnPSInput.FlatAppearance.BorderColor = Color.Green;
            this.BtnPSInput.FlatAppearance.BorderSize = 2;
            this.BtnPSInput.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnPSInput.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnPSInput.FlatStyle = FlatStyle.Flat;
            this.BtnPSInput.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.BtnPSInput.Location = new Point(168, 0);
            this.BtnPSInput.Name = "BtnPSInput";
            this.BtnPSInput.Size = new Size(92, 24);
            this.BtnPSInput.TabIndex = 2;
            this.BtnPSInput.Text = "移動条件入力";
            this.toolTip1.SetToolTip(this.BtnPSInput, "平行移動の条件を入力します. ステータスバーを参照のこと.");
            this.BtnPSInput.UseVisualStyleBackColor = false;
            this.BtnPSInput.Click += new EventHandler(this.BtnPSInput_Click);
            // 
            // BtnParaShift
            // 
            this.BtnParaShift.BackColor = SystemColors.ButtonHighlight;
            this.BtnParaShift.FlatAppearance.BorderColor = Color.Green;
            this.BtnParaShift.FlatAppearance.BorderSize = 2;
            this.BtnParaShift.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnParaShift.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnParaShift.FlatStyle = FlatStyle.Flat;
            this.BtnParaShift.Location = new Point(273, 0);
            this.BtnParaShift.Name = "BtnParaShift";
            this.BtnParaShift.Size = new Size(78, 24);
            this.BtnParaShift.TabIndex = 3;
            this.BtnParaShift.Text = "平行移動";
            this.toolTip1.SetToolTip(this.BtnParaShift, "指定された図形を平行移動します. 事前に図形選択と移動条件入力が必要です.");
            this.BtnParaShift.UseVisualStyleBackColor = false;
            this.BtnParaShift.Click += new EventHandler(this.BtnParaShift_Click);
            this.BtnParaShift.MouseDown += new MouseEventHandler(this.BtnParaShift_MouseDown);
            this.BtnParaShift.MouseUp += new MouseEventHandler(this.BtnParaShift_MouseUp);
            // 
            // BtnRotInput
            // 
            this.BtnRotInput.BackColor = SystemColors.ButtonHighlight;
            this.BtnRotInput.FlatAppearance.BorderColor = Color.Green;
            this.BtnRotInput.FlatAppearance.BorderSize = 2;
            this.BtnRotInput.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnRotInput.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnRotInput.FlatStyle = FlatStyle.Flat;
            this.BtnRotInput.Location = new Point(364, 0);
            this.BtnRotInput.Name = "BtnRotInput";
            this.BtnRotInput.Size = new Size(98, 24);
            this.BtnRotInput.TabIndex = 4;
            this.BtnRotInput.Text = "回転角入力";
            this.toolTip1.SetToolTip(this.BtnRotInput, "図形の起点を回転するときの角度と回転中心座標を入力します. ステータスバーを参照のこと.");
            this.BtnRotInput.UseVisualStyleBackColor = false;
            this.BtnRotInput.Click += new EventHandler(this.BtnRotInput_Click);
            // 
            // BtnRotation
            // 
            this.BtnRotation.BackColor = SystemColors.ButtonHighlight;
            this.BtnRotation.FlatAppearance.BorderColor = Color.Green;
            this.BtnRotation.FlatAppearance.BorderSize = 2;
            this.BtnRotation.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnRotation.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnRotation.FlatStyle = FlatStyle.Flat;
            this.BtnRotation.Location = new Point(475, 0);
            this.BtnRotation.Name = "BtnRotation";
            this.BtnRotation.Size = new Size(80, 24);
            this.BtnRotation.TabIndex = 5;
            this.BtnRotation.Text = "図形の回転";
            this.toolTip1.SetToolTip(this.BtnRotation, "指定された図形の起点を回転します. 事前に図形選択と回転条件入力が必要です.");
            this.BtnRotation.UseVisualStyleBackColor = false;
            this.BtnRotation.Click += new EventHandler(this.BtnRotation_Click);
            this.BtnRotation.MouseUp += new MouseEventHandler(this.BtnRotation_MouseUp);
            // 
            // BtnBreakLine2
            // 
            this.BtnBreakLine2.BackColor = Color.WhiteSmoke;
            this.BtnBreakLine2.FlatAppearance.BorderColor = Color.Green;
            this.BtnBreakLine2.FlatAppearance.BorderSize = 2;
            this.BtnBreakLine2.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnBreakLine2.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnBreakLine2.FlatStyle = FlatStyle.Flat;
            this.BtnBreakLine2.Location = new Point(18, 0);
            this.BtnBreakLine2.Margin = new Padding(2);
            this.BtnBreakLine2.Name = "BtnBreakLine2";
            this.BtnBreakLine2.Size = new Size(99, 24);
            this.BtnBreakLine2.TabIndex = 1;
            this.BtnBreakLine2.Text = "破線(キー入力)";
            this.toolTip1.SetToolTip(this.BtnBreakLine2, "始点, 終点の座標をキー入力します.");
            this.BtnBreakLine2.UseVisualStyleBackColor = false;
            this.BtnBreakLine2.Click += new EventHandler(this.BtnBreakLine2_Click);
            // 
            // BtnBreakArrowLine2
            // 
            this.BtnBreakArrowLine2.BackColor = Color.WhiteSmoke;
            this.BtnBreakArrowLine2.FlatAppearance.BorderColor = Color.Green;
            this.BtnBreakArrowLine2.FlatAppearance.BorderSize = 2;
            this.BtnBreakArrowLine2.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnBreakArrowLine2.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnBreakArrowLine2.FlatStyle = FlatStyle.Flat;
            this.BtnBreakArrowLine2.Location = new Point(139, 0);
            this.BtnBreakArrowLine2.Margin = new Padding(2);
            this.BtnBreakArrowLine2.Name = "BtnBreakArrowLine2";
            this.BtnBreakArrowLine2.Size = new Size(118, 24);
            this.BtnBreakArrowLine2.TabIndex = 2;
            this.BtnBreakArrowLine2.Text = "破線矢印(キー入力)";
            this.toolTip1.SetToolTip(this.BtnBreakArrowLine2, "始点,終点の座標をキー入力します.\r\n");
            this.BtnBreakArrowLine2.UseVisualStyleBackColor = false;
            this.BtnBreakArrowLine2.Click += new EventHandler(this.BtnBreakArrowLine2_Click);
            // 
            // BtnClearFrame
            // 
            this.BtnClearFrame.BackColor = SystemColors.ButtonHighlight;
            this.BtnClearFrame.FlatAppearance.BorderColor = Color.Green;
            this.BtnClearFrame.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnClearFrame.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnClearFrame.FlatStyle = FlatStyle.Flat;
            this.BtnClearFrame.Location = new Point(24, 0);
            this.BtnClearFrame.Margin = new Padding(2);
            this.BtnClearFrame.Name = "BtnClearFrame";
            this.BtnClearFrame.Size = new Size(74, 24);
            this.BtnClearFrame.TabIndex = 11;
            this.BtnClearFrame.Text = "図枠クリア";
            this.toolTip1.SetToolTip(this.BtnClearFrame, "画面に設定されている図枠をクリアします. TeXコマンドの書き込みはありません.");
            this.BtnClearFrame.UseVisualStyleBackColor = false;
            this.BtnClearFrame.Click += new EventHandler(this.BtnClearFrame_Click);
            // 
            // BtnCharIns
            // 
            this.BtnCharIns.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BtnCharIns.BackColor = SystemColors.ButtonHighlight;
            this.BtnCharIns.FlatAppearance.BorderColor = Color.Green;
            this.BtnCharIns.FlatAppearance.BorderSize = 2;
            this.BtnCharIns.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.BtnCharIns.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BtnCharIns.FlatStyle = FlatStyle.Flat;
            this.BtnCharIns.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.BtnCharIns.Location = new Point(277, 1);
            this.BtnCharIns.Name = "BtnCharIns";
            this.BtnCharIns.Size = new Size(67, 24);
            this.BtnCharIns.TabIndex = 11;
            this.BtnCharIns.Text = "文字挿入";
            this.toolTip1.SetToolTip(this.BtnCharIns, "指定位置に文字列を挿入.位置は+印の右上になります.");
            this.BtnCharIns.UseVisualStyleBackColor = false;
            this.BtnCharIns.Click += new EventHandler(this.BtnCharIns_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.ItemSize = new Size(190, 22);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(576, 55);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.BtnArcLine);
            this.tabPage1.Controls.Add(this.BtnEllipse);
            this.tabPage1.Controls.Add(this.BtnCircle);
            this.tabPage1.Controls.Add(this.BtnBreakArrowLine);
            this.tabPage1.Controls.Add(this.BtnArrowLine);
            this.tabPage1.Controls.Add(this.BtnBreakLine);
            this.tabPage1.Controls.Add(this.BtnDirectLine);
            this.tabPage1.Controls.Add(this.BtnFrame);
            this.tabPage1.Location = new Point(4, 26);
            this.tabPage1.Margin = new Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(2);
            this.tabPage1.Size = new Size(546, 25);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "図形描画(pict2eコマンド)";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BtnRotation);
            this.tabPage2.Controls.Add(this.BtnRotInput);
            this.tabPage2.Controls.Add(this.BtnParaShift);
            this.tabPage2.Controls.Add(this.BtnPSInput);
            this.tabPage2.Controls.Add(this.BtnSelect);
            this.tabPage2.Controls.Add(this.BtnFrame2);
            this.tabPage2.Location = new Point(4, 26);
            this.tabPage2.Margin = new Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(2);
            this.tabPage2.Size = new Size(568, 25);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "図形の平行移動・回転";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.BtnCharIns);
            this.tabPage3.Controls.Add(this.BtnBreakArrowLine2);
            this.tabPage3.Controls.Add(this.BtnBreakLine2);
            this.tabPage3.Location = new Point(4, 26);
            this.tabPage3.Margin = new Padding(2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(2);
            this.tabPage3.Size = new Size(546, 25);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "キー入力/文字挿入";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.BtnClearFrame);
            this.tabPage4.Location = new Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(546, 25);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "図枠クリア";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new Size(24, 24);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.StatusLabel1});
            this.statusStrip1.Location = new Point(0, 486);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(576, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new Size(67, 17);
            this.StatusLabel1.Text = "操作説明：";
            // 
            // PictureBox1
            // 
            this.PictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.PictureBox1.Location = new Point(42, 56);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(494, 295);
            this.PictureBox1.TabIndex = 2;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.MouseDown += new MouseEventHandler(this.PictureBox1_MouseDown);
            this.PictureBox1.MouseMove += new MouseEventHandler(this.PictureBox1_MouseMove);
            this.PictureBox1.MouseUp += new MouseEventHandler(this.PictureBox1_MouseUp);
            // 
            // lblTeXCom
            // 
            this.lblTeXCom.AutoSize = true;
            this.lblTeXCom.Location = new Point(19, 364);
            this.lblTeXCom.Name = "lblTeXCom";
            this.lblTeXCom.Size = new Size(66, 12);
            this.lblTeXCom.TabIndex = 3;
            this.lblTeXCom.Text = "TeXコマンド：";
            // 
            // lblTeXCommd
            // 
            this.lblTeXCommd.AutoEllipsis = true;
            this.lblTeXCommd.BackColor = SystemColors.HighlightText;
            this.lblTeXCommd.BorderStyle = BorderStyle.FixedSingle;
            this.lblTeXCommd.FlatStyle = FlatStyle.Flat;
            this.lblTeXCommd.Location = new Point(85, 353);
            this.lblTeXCommd.Name = "lblTeXCommd";
            this.lblTeXCommd.Size = new Size(375, 35);
            this.lblTeXCommd.TabIndex = 4;
            this.lblTeXCommd.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CmdWriteOut
            // 
            this.CmdWriteOut.BackColor = SystemColors.ControlLight;
            this.CmdWriteOut.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.CmdWriteOut.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.CmdWriteOut.Location = new Point(463, 354);
            this.CmdWriteOut.Name = "CmdWriteOut";
            this.CmdWriteOut.Size = new Size(58, 33);
            this.CmdWriteOut.TabIndex = 5;
            this.CmdWriteOut.Text = "書き込み";
            this.CmdWriteOut.UseVisualStyleBackColor = false;
            this.CmdWriteOut.Click += new EventHandler(this.CmdWriteOut_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(192, 255, 255);
            this.label1.Location = new Point(40, 393);
            this.label1.Name = "label1";
            this.label1.Size = new Size(25, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "値1:";
            // 
            // txtV01
            // 
            this.txtV01.Location = new Point(61, 391);
            this.txtV01.Name = "txtV01";
            this.txtV01.Size = new Size(38, 19);
            this.txtV01.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(192, 255, 255);
            this.label2.Location = new Point(109, 393);
            this.label2.Name = "label2";
            this.label2.Size = new Size(25, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "値2:";
            // 
            // txtV02
            // 
            this.txtV02.Location = new Point(132, 391);
            this.txtV02.Name = "txtV02";
            this.txtV02.Size = new Size(38, 19);
            this.txtV02.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.FromArgb(192, 255, 255);
            this.label3.Location = new Point(177, 393);
            this.label3.Name = "label3";
            this.label3.Size = new Size(25, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "値3:";
            // 
            // txtV03
            // 
            this.txtV03.Location = new Point(200, 391);
            this.txtV03.Name = "txtV03";
            this.txtV03.Size = new Size(38, 19);
            this.txtV03.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.FromArgb(192, 255, 255);
            this.label4.Location = new Point(247, 393);
            this.label4.Name = "label4";
            this.label4.Size = new Size(25, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "値4:";
            // 
            // txtV04
            // 
            this.txtV04.Location = new Point(276, 391);
            this.txtV04.Name = "txtV04";
            this.txtV04.Size = new Size(38, 19);
            this.txtV04.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.FromArgb(192, 255, 255);
            this.label5.Location = new Point(323, 393);
            this.label5.Name = "label5";
            this.label5.Size = new Size(25, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "値5:";
            // 
            // txtV05
            // 
            this.txtV05.Location = new Point(351, 391);
            this.txtV05.Name = "txtV05";
            this.txtV05.Size = new Size(38, 19);
            this.txtV05.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.FromArgb(192, 255, 255);
            this.label6.Location = new Point(395, 393);
            this.label6.Name = "label6";
            this.label6.Size = new Size(25, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "値6:";
            // 
            // txtV06
            // 
            this.txtV06.Location = new Point(422, 391);
            this.txtV06.Name = "txtV06";
            this.txtV06.Size = new Size(38, 19);
            this.txtV06.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.FromArgb(192, 255, 255);
            this.label7.Location = new Point(40, 415);
            this.label7.Name = "label7";
            this.label7.Size = new Size(25, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "値7:";
            // 
            // txtV07
            // 
            this.txtV07.Location = new Point(61, 413);
            this.txtV07.Name = "txtV07";
            this.txtV07.Size = new Size(38, 19);
            this.txtV07.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.FromArgb(192, 255, 255);
            this.label8.Location = new Point(109, 415);
            this.label8.Name = "label8";
            this.label8.Size = new Size(25, 12);
            this.label8.TabIndex = 20;
            this.label8.Text = "値8:";
            // 
            // txtV08
            // 
            this.txtV08.Location = new Point(132, 413);
            this.txtV08.Name = "txtV08";
            this.txtV08.Size = new Size(38, 19);
            this.txtV08.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.FromArgb(192, 255, 255);
            this.label9.Location = new Point(177, 415);
            this.label9.Name = "label9";
            this.label9.Size = new Size(25, 12);
            this.label9.TabIndex = 22;
            this.label9.Text = "値9:";
            // 
            // txtV09
            // 
            this.txtV09.Location = new Point(200, 413);
            this.txtV09.Name = "txtV09";
            this.txtV09.Size = new Size(38, 19);
            this.txtV09.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.FromArgb(192, 255, 255);
            this.label10.Location = new Point(247, 415);
            this.label10.Name = "label10";
            this.label10.Size = new Size(31, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "値10:";
            // 
            // txtV10
            // 
            this.txtV10.Location = new Point(276, 413);
            this.txtV10.Name = "txtV10";
            this.txtV10.Size = new Size(38, 19);
            this.txtV10.TabIndex = 25;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.FromArgb(192, 255, 255);
            this.label11.Location = new Point(323, 415);
            this.label11.Name = "label11";
            this.label11.Size = new Size(31, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "値11:";
            // 
            // txtV11
            // 
            this.txtV11.Location = new Point(351, 413);
            this.txtV11.Name = "txtV11";
            this.txtV11.Size = new Size(38, 19);
            this.txtV11.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.FromArgb(192, 255, 255);
            this.label12.Location = new Point(395, 415);
            this.label12.Name = "label12";
            this.label12.Size = new Size(31, 12);
            this.label12.TabIndex = 28;
            this.label12.Text = "値12:";
            // 
            // txtV12
            // 
            this.txtV12.Location = new Point(422, 413);
            this.txtV12.Name = "txtV12";
            this.txtV12.Size = new Size(38, 19);
            this.txtV12.TabIndex = 29;
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Location = new Point(22, 437);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new Size(200, 12);
            this.lblRef.TabIndex = 30;
            this.lblRef.Text = "数値の修正には上記の値を書き換えます.";
            // 
            // CmdReNameOK
            // 
            this.CmdReNameOK.BackColor = SystemColors.ControlLight;
            this.CmdReNameOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.CmdReNameOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.CmdReNameOK.Location = new Point(210, 453);
            this.CmdReNameOK.Name = "CmdReNameOK";
            this.CmdReNameOK.Size = new Size(54, 20);
            this.CmdReNameOK.TabIndex = 31;
            this.CmdReNameOK.Text = "修正";
            this.CmdReNameOK.UseVisualStyleBackColor = false;
            this.CmdReNameOK.Click += new EventHandler(this.CmdReNameOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = SystemColors.ControlLight;
            this.CmdCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 224, 192);
            this.CmdCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.CmdCancel.Location = new Point(270, 452);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new Size(54, 20);
            this.CmdCancel.TabIndex = 32;
            this.CmdCancel.Text = "閉じる";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new EventHandler(this.CmdCancel_Click);
            // 
            // lblCenterP
            // 
            this.lblCenterP.AutoSize = true;
            this.lblCenterP.BackColor = Color.FromArgb(192, 255, 255);
            this.lblCenterP.Font = new Font("MS UI Gothic", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblCenterP.Location = new Point(332, 438);
            this.lblCenterP.Margin = new Padding(0);
            this.lblCenterP.Name = "lblCenterP";
            this.lblCenterP.Size = new Size(101, 11);
            this.lblCenterP.TabIndex = 33;
            this.lblCenterP.Text = "回転の中心座標(x, y)";
            // 
            // lblTheta
            // 
            this.lblTheta.AutoSize = true;
            this.lblTheta.BackColor = Color.FromArgb(192, 255, 255);
            this.lblTheta.Font = new Font("MS UI Gothic", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblTheta.Location = new Point(443, 438);
            this.lblTheta.Name = "lblTheta";
            this.lblTheta.Size = new Size(55, 11);
            this.lblTheta.TabIndex = 34;
            this.lblTheta.Text = "回転角(度)";
            // 
            // txtXp
            // 
            this.txtXp.Location = new Point(336, 452);
            this.txtXp.Name = "txtXp";
            this.txtXp.Size = new Size(40, 19);
            this.txtXp.TabIndex = 35;
            // 
            // txtYp
            // 
            this.txtYp.Location = new Point(384, 452);
            this.txtYp.Name = "txtYp";
            this.txtYp.Size = new Size(40, 19);
            this.txtYp.TabIndex = 36;
            // 
            // TxtTheta
            // 
            this.TxtTheta.Location = new Point(446, 452);
            this.TxtTheta.Name = "TxtTheta";
            this.TxtTheta.Size = new Size(46, 19);
            this.TxtTheta.TabIndex = 37;
            this.TxtTheta.KeyPress += new KeyPressEventHandler(this.TxtTheta_KeyPress);
            // 
            // DrawingHelper
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(576, 508);
            this.Controls.Add(this.TxtTheta);
            this.Controls.Add(this.txtYp);
            this.Controls.Add(this.txtXp);
            this.Controls.Add(this.lblTheta);
            this.Controls.Add(this.lblCenterP);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdReNameOK);
            this.Controls.Add(this.lblRef);
            this.Controls.Add(this.txtV12);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtV11);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtV10);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtV09);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtV08);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtV07);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtV06);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtV05);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtV04);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtV03);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtV02);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtV01);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdWriteOut);
            this.Controls.Add(this.lblTeXCommd);
            this.Controls.Add(this.lblTeXCom);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Name = "DrawingHelper";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "作図ヘルパー";
            this.FormClosed += new FormClosedEventHandler(this.DrawingHelper_FormClosed);
            this.Load += new EventHandler(this.DrawingHelper_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)this.PictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
