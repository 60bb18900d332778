/*
 * Exercises the main window's tool windows. These are the folder tree that opens files by kind on
 * a double click and renames or makes folders, the Pict2eCommd window listing sections and
 * equation labels, and the DrawingHelper that turns mouse drawings and copied picture commands
 * into LaTeX picture commands and shifts or rotates them. Private handlers and fields are reached
 * by reflection through Ui.Call and Ui.Field. Modal dialogs and message boxes are answered by
 * handlers registered before the click that opens them. The tree tests work in uniquely named
 * folders under the Personal folder, shown under the "My Documents" root node, and delete them in
 * finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WTeXEdit2016;
using Xunit;

namespace WTeXEdit.Tests
{
    public class ToolWindowTests
    {
        static string Text(FrmEditor doc)
        {
            return doc.RtfData.Text.Replace("\r\n", "\n");
        }

        /// <summary>
        /// Depth-first search comparing each node's FullPath, which joins labels with the view's
        /// separator (backslash in these paths). Returns the first match or null.
        /// </summary>
        static TreeNode Find(TreeNodeCollection nodes, string fullPath)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == fullPath)
                {
                    return node;
                }
                TreeNode found = Find(node.Nodes, fullPath);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The handler receives only the sender and EventArgs, so the node to open is handed over
        /// through SelectedNode, set first.
        /// </summary>
        static void DoubleClick(FileTree tree, TreeNode node)
        {
            TreeView view = (TreeView)Ui.Field(tree, "TvwFolder");
            view.SelectedNode = node;
            Ui.Call(tree, "TvwFolder_DoubleClick", view, EventArgs.Empty);
        }

        [Fact]
        public void TreeOpensOnTheSavedFolderAndOpensFilesByDoubleClick()
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string top = "wtexedit-tree-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(home, top, "a"));
            Directory.CreateDirectory(Path.Combine(home, top, "b"));
            // the folder the tree lists last among its siblings is the saved one
            string last = Path.GetFileName(Directory.GetDirectories(Path.Combine(home, top)).Last());
            string dir = Path.Combine(home, top, last);
            // One file of each kind the tree opens differently: editor document, PDF viewer, log
            // window and picture browser.
            File.WriteAllText(Path.Combine(dir, "doc.tex"), "\\section{Tree}\n");
            File.WriteAllText(Path.Combine(dir, "out.pdf"), "%PDF-1.4\n");
            File.WriteAllText(Path.Combine(dir, "job.log"), "This is pdfTeX\n");
            using (Bitmap bmp = new Bitmap(8, 8))
            {
                bmp.Save(Path.Combine(dir, "pic.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
            }
            // The PDF open is observed through viewer.log in the program folder. Deleting it first
            // keeps a leftover file from ending the wait below early.
            string viewerLog = Path.Combine(Program.AppPath(), "viewer.log");
            File.Delete(viewerLog);
            string opt = Path.Combine(Program.AppPath(), "wtexedit.opt");
            // The options file is kept here because the closes below write options. The finally
            // block puts the original content back.
            string shipped = File.ReadAllText(opt);
            try
            {
                // the options name the folder, and the program starts again on them
                Ui.Run(() =>
                {
                    // The path list is set as the root name plus two folder levels, with
                    // gExPathNum at 2. Closing the window stores these, and the next Ui.Run finds
                    // MFTeX disposed and starts a new one after ReloadOptions.
                    Program.gExPathNum = 2;
                    Program.gExPathName.Clear();
                    Program.gExPathName.AddRange(new[] { "My Documents", top, last });
                    Program.MFTeX.Close();
                });
                Ui.Run(() =>
                {
                    Ui.Click(Program.MFTeX, "MnFileTree");
                    FileTree tree = Program.MFTeX.frmTree;
                    Assert.True(tree.Visible);
                    TreeView view = (TreeView)Ui.Field(tree, "TvwFolder");
                    string saved = "My Documents\\" + top + "\\" + last;
                    TreeNode folder = Find(view.Nodes, saved);
                    Assert.NotNull(folder);
                    // The node for the saved folder must come up already expanded, not only
                    // present.
                    Assert.True(folder.IsExpanded);

                    DoubleClick(tree, Find(folder.Nodes, saved + "\\doc.tex"));
                    Assert.Equal("\\section{Tree}\n", Program.Document[Program.openDocIndex].RtfData.Text);

                    DoubleClick(tree, Find(folder.Nodes, saved + "\\job.log"));
                    // The log file goes to the note window rather than an editor. Its line ending
                    // comes back as CRLF, and the title starts with the fixed log-file prefix.
                    Assert.Equal("This is pdfTeX\r\n", Program.MFTeX.frmNote.txtNote.Text);
                    Assert.StartsWith("ﾛｸﾞﾌｧｲﾙ：", Program.MFTeX.frmNote.Text);

                    DoubleClick(tree, Find(folder.Nodes, saved + "\\pic.bmp"));
                    // Last takes the newest FigBrowser child, and its 8-pixel width matches the
                    // bitmap written above.
                    FigBrowser fig = Program.MFTeX.MdiChildren.OfType<FigBrowser>().Last();
                    Assert.Equal(8, ((PictureBox)Ui.Field(fig, "PictureBox1")).Image.Width);
                    fig.Close();

                    DoubleClick(tree, Find(folder.Nodes, saved + "\\out.pdf"));
                    // Polls for up to 100 × 50 ms = 5 s for the viewer's log to appear. The extra
                    // 100 ms gives it time to finish writing before it is read.
                    for (int i = 0; i < 100 && !File.Exists(viewerLog); i++)
                    {
                        Thread.Sleep(50);
                    }
                    Thread.Sleep(100);
                    Assert.Equal(Path.Combine(dir, "out.pdf") + "\n", File.ReadAllText(viewerLog));
                });
            }
            finally
            {
                // The window is closed before the options file is restored, because closing writes
                // options and would overwrite the restored file.
                Ui.Run(() => Program.MFTeX.Close());
                File.WriteAllText(opt, shipped);
                Directory.Delete(Path.Combine(home, top), true);
            }
        }

        static void NodeClick(FileTree tree, TreeNode node, MouseButtons button)
        {
            // Builds the arguments a single click on the node would carry (one click at 0,0) and
            // calls the handler directly.
            Ui.Call(tree, "TvwFolder_NodeMouseClick", Ui.Field(tree, "TvwFolder"), new TreeNodeMouseClickEventArgs(node, button, 1, 0, 0));
        }

        [Fact]
        public void TreeRenamesOnlyToAFreeFileNameAndMakesFoldersInTheClickedFolder()
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string top = "wtexedit-tree-" + Guid.NewGuid().ToString("N");
            string dir = Path.Combine(home, top);
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "a.tex"), "A\n");
            File.WriteAllText(Path.Combine(dir, "b.tex"), "B\n");
            try
            {
                Ui.Run(() =>
                {
                    Ui.Click(Program.MFTeX, "MnFileTree");
                    FileTree tree = Program.MFTeX.frmTree;
                    TreeView view = (TreeView)Ui.Field(tree, "TvwFolder");
                    TreeNode folder = Find(view.Nodes, "My Documents\\" + top);
                    // The left click on the folder comes before looking up its children "sub" and
                    // "a.tex".
                    NodeClick(tree, folder, MouseButtons.Left);
                    TreeNode sub = Find(folder.Nodes, folder.FullPath + "\\sub");
                    TreeNode file = Find(folder.Nodes, folder.FullPath + "\\a.tex");

                    // a taken file name, and then a folder label, are refused and keep their labels
                    var shown = Ui.Answer(DialogResult.OK, DialogResult.OK);
                    view.SelectedNode = file;
                    Ui.Click(tree, "MnFileRename");
                    ((TextBox)Ui.Field(view, "edit_text_box")).Text = "b.tex";
                    // EndEdit(false) commits the typed label. "b.tex" already exists, so the
                    // rename is refused, the label returns to "a.tex", and the file keeps its
                    // content.
                    file.EndEdit(false);
                    sub.BeginEdit();
                    ((TextBox)Ui.Field(view, "edit_text_box")).Text = "renamed";
                    // A folder node's label edit is also refused with a message, and "sub" keeps
                    // its name.
                    sub.EndEdit(false);
                    Assert.Equal(2, shown.Count);
                    Assert.Equal("a.tex", file.Text);
                    Assert.Equal("sub", sub.Text);
                    Assert.Equal("A\n", File.ReadAllText(Path.Combine(dir, "a.tex")));

                    // the folder is made in the right-clicked one, and a closed input box makes none
                    view.SelectedNode = folder;
                    // SelectedNode is the top folder, but "sub" is right-clicked, and the new
                    // folder has to be made in "sub".
                    NodeClick(tree, sub, MouseButtons.Right);
                    Ui.When<InputBox>(f =>
                    {
                        f.TxtInput.Text = "closed";
                        // Closing the input box instead of pressing OK must create nothing, so sub
                        // has no child nodes after it.
                        f.Close();
                    });
                    Ui.Click(tree, "MnFolderMake");
                    Assert.Empty(sub.Nodes);
                    Ui.When<InputBox>(f =>
                    {
                        f.TxtInput.Text = "made";
                        Ui.Click(f, "CmdOK");
                    });
                    Ui.Click(tree, "MnFolderMake");
                    Assert.Equal("made", sub.Nodes[0].Text);
                    Assert.True(Directory.Exists(Path.Combine(dir, "sub", "made")));
                    // The top folder still has its three entries, sub, a.tex and b.tex, so the new
                    // folder went only under sub.
                    Assert.Equal(3, folder.Nodes.Count);
                    Ui.Click(Program.MFTeX, "MnFileTree");
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SectionAndLabelListsFindTheirPlaceAndCommandsInsert()
        {
            Ui.Run(() =>
            {
                string file = Path.Combine(Ui.Folder(), "sec.tex");
                File.WriteAllText(file, "\\section{Intro}\ntext\n\\section{Method}\n\\begin{equation}\n\\label{eq:one}\n\\end{equation}\n");
                string report = Path.Combine(Ui.Folder(), "secs.tex");
                File.WriteAllText(report, "\\chapter{Basics}\n\\section{Intro}\n\\chapter{Results}\n\\section{Data}\n");
                // The chapter file is opened first so the section list reflects the active
                // document.
                Ui.Open(report);

                Ui.Click(Program.MFTeX, "MnSectionsList");
                Pict2eCommd commd = Ui.OpenForms().OfType<Pict2eCommd>().Single();
                Assert.True(Program.gPict);
                Assert.Equal(1, commd.TabControl1.SelectedIndex);
                ListBox sections = (ListBox)Ui.Field(commd, "ListBox1");
                // Entries read "number*title", with sections numbered under their chapter: 1, 1.1,
                // 2, 2.1.
                Assert.Equal(new object[] { "1*Basics", "1.1*Intro", "2*Results", "2.1*Data" },
                    sections.Items.Cast<object>().Take(4).ToArray());
                sections.SelectedIndex = 2;
                Ui.Call(commd, "ListBox1_DoubleClick", sections, EventArgs.Empty);
                // A double click on entry 2 selects the matching heading line in the document.
                Assert.Equal("\\chapter{Results}", Program.Document[Program.openDocIndex].RtfData.SelectedText);

                // the menu lists the document that is active now
                FrmEditor doc = Ui.Open(file);
                Ui.Click(Program.MFTeX, "MnSectionsList");
                // In the newly active file without chapters, the chapter part of the number is
                // empty, which gives ".2" for its second section.
                Assert.Equal(".2*Method", sections.Items[1]);
                sections.SelectedIndex = 1;
                Ui.Call(commd, "ListBox1_DoubleClick", sections, EventArgs.Empty);
                Assert.Equal("\\section{Method}", doc.RtfData.SelectedText);

                Ui.Click(Program.MFTeX, "MnEqsList");
                // The label list uses the same Pict2eCommd window instead of opening a second one.
                Assert.Same(commd, Ui.OpenForms().OfType<Pict2eCommd>().Single());
                Assert.True(Program.MFTeX.MnEqsList.Checked);
                ListBox labels = (ListBox)Ui.Field(commd, "ListBox2");
                Assert.Equal("\\label{eq:one}", labels.Items[0]);
                labels.SelectedIndex = 0;
                Ui.Call(commd, "ListBox2_DoubleClick", labels, EventArgs.Empty);
                Assert.Equal("\\label{eq:one}", doc.RtfData.SelectedText);

                Ui.Click(Program.MFTeX, "MnPict2eCom");
                doc.RtfData.Select(0, 0);
                // Called with lbl10 as sender, the handler inserts the circle command and a
                // newline at the caret, ahead of the first section.
                Ui.Call(commd, "LblCommd02_Click", Ui.Field(commd, "lbl10"), EventArgs.Empty);
                Assert.StartsWith("\\put(0,0){\\circle{10}}\n\\section{Intro}", Text(doc));

                commd.Close();
                // Closing the window clears the gPict flag that opening it set.
                Assert.False(Program.gPict);
            });
        }

        /// <summary>
        /// Makes a new document holding text, then opens the drawing helper from the menu. Single
        /// fails if none or more than one is open.
        /// </summary>
        static DrawingHelper OpenHelper(string text)
        {
            Ui.Click(Program.MFTeX, "MnNew");
            Ui.Type(text);
            Ui.Click(Program.MFTeX, "MnDrawHelper");
            return Ui.OpenForms().OfType<DrawingHelper>().Single();
        }

        static void Copy(DrawingHelper helper, FrmEditor doc)
        {
            // Selects the whole document so the copy menu hands all of its text to the helper.
            doc.RtfData.SelectAll();
            Ui.Click(Program.MFTeX, "MnDrawHelperCopy");
        }

        static void Mouse(DrawingHelper helper, string handler, int x, int y)
        {
            // Sends a left-button event at (x, y) to the picture box handler named.
            Ui.Call(helper, handler, Ui.Field(helper, "PictureBox1"), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void FrameAndLineDrawnWithTheMouseAreWrittenIntoTheText()
        {
            Ui.Run(() =>
            {
                DrawingHelper helper = OpenHelper("");
                FrmEditor doc = Program.Document[Program.openDocIndex];
                // The copy menu is enabled only while a helper is open, and is disabled again
                // after it closes.
                Assert.True(Program.MFTeX.MnDrawHelperCopy.Enabled);

                // The frame dialog's two boxes give width 50 and height 40, which appear as
                // "(50,40)" in the picture header.
                Ui.When<SelectPara>(f =>
                {
                    ((TextBox)Ui.Field(f, "TxtParam")).Text = "50";
                    ((TextBox)Ui.Field(f, "txtCode")).Text = "40";
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(helper, "BtnFrame");
                Assert.Equal("\\begin{picture}(50,40)(0, 0)\r\n\\end{picture}\r\n", helper.lblTeXCommd.Text);
                Ui.Click(helper, "CmdWriteOut");

                // Dragging from (200,150) to (260,150) keeps y fixed, so the line direction must
                // be (1,0). The coordinates and length depend on the helper's scaling and are only
                // matched as numbers.
                Ui.Click(helper, "BtnDirectLine");
                Mouse(helper, "PictureBox1_MouseDown", 200, 150);
                Mouse(helper, "PictureBox1_MouseUp", 260, 150);
                Assert.Matches(@"^\\put\([\d.]+,[\d.]+\)\{\\line\(1,0\)\{[\d.]+\}\}$", helper.lblTeXCommd.Text);
                string line = helper.lblTeXCommd.Text;
                Ui.Click(helper, "CmdWriteOut");

                // Each write-out adds the label text followed by " \n": the frame's CRLF lines
                // become "\n", then " \n", and the line gets the same.
                Assert.Equal("\\begin{picture}(50,40)(0, 0)\n\\end{picture}\n \n" + line + " \n", Text(doc));
                helper.Close();
                Assert.False(Program.MFTeX.MnDrawHelperCopy.Enabled);
            });
        }

        [Fact]
        public void CopiedPictureCommandIsShiftedAndWrittenBack()
        {
            Ui.Run(() =>
            {
                DrawingHelper helper = OpenHelper("\\put(10,10){\\line(1,0){20}}");
                FrmEditor doc = Program.Document[Program.openDocIndex];
                Copy(helper, doc);
                // The copied command is parsed into the fields, and txtV05 holds the line length
                // 20.
                Assert.Equal("\\put(10,10){\\line(1,0){20}}", helper.lblTeXCommd.Text);
                Assert.Equal("20", ((TextBox)Ui.Field(helper, "txtV05")).Text);

                Ui.Answer(DialogResult.OK, DialogResult.OK);
                Ui.Click(helper, "BtnPSInput");
                ((TextBox)Ui.Field(helper, "txtXp")).Text = "5";
                ((TextBox)Ui.Field(helper, "txtYp")).Text = "5";
                // Shifting by (5,5) moves only the \put point, from (10,10) to (15,15), and leaves
                // direction and length alone.
                Ui.Click(helper, "BtnParaShift");
                Assert.Equal("\\put(15,15){\\line(1,0){20}}", helper.lblTeXCommd.Text);

                Ui.Click(helper, "CmdWriteOut");
                Assert.Equal("\\put(15,15){\\line(1,0){20}} \n", Text(doc));
            });
        }

        /// <summary>
        /// Each rotation runs in its own Ui.Run, so documents are closed between cases. One OK
        /// answers the message the rotation input raises.
        /// </summary>
        static string Rotate(string command, string degrees)
        {
            string result = null;
            Ui.Run(() =>
            {
                DrawingHelper helper = OpenHelper(command);
                Copy(helper, Program.Document[Program.openDocIndex]);
                Ui.Answer(DialogResult.OK);
                Ui.Click(helper, "BtnRotInput");
                ((TextBox)Ui.Field(helper, "TxtTheta")).Text = degrees;
                Ui.Click(helper, "BtnRotation");
                result = helper.lblTeXCommd.Text;
            });
            return result;
        }

        [Fact]
        public void RotatedLineKeepsItsHorizontalRun()
        {
            // Length in \line is the horizontal run, so (1,1){50} is 50√2 ≈ 70.71 long at 45°.
            // Turned to 75°, the run is 70.71·cos75° ≈ 18.3. The direction (10,10) rotated 30°
            // gives (3.66, 13.66), rounded to (3.7, 13.7).
            Assert.Equal("\\put(0,0){\\line(3.7,13.7){18.3}}", Rotate("\\put(0,0){\\line(1,1){50}}", "30"));
        }

        [Theory]
        [InlineData("\\put(15,15){\\line(1,0){20}}", "-90", "\\put(15,15){\\line(0,-1){20}}")]
        [InlineData("\\put(5,5){\\vector(0,1){14.14}}", "-90", "\\put(5,5){\\vector(1,0){14.14}}")]
        [InlineData("\\put(5,5){\\vector(0,1){14.14}}", "0", "\\put(5,5){\\vector(0,1){14.14}}")]
        [InlineData("\\put(5,5){\\vector(0,1){14.14}}", "45", "\\put(5,5){\\vector(-7.1,7.1){10}}")]
        [InlineData("\\multiput(5,-3)(2,0){10}{\\line(1,0){1}}", "90", "\\multiput(5,-3)(0,2){10}{\\line(0,1){1}}")]
        public void LineTurnedOntoOrFromAnAxisKeepsItsDirectionAndLength(string command, string degrees, string rotated)
        {
            // A vertical line's length is its vertical extent. So (0,1){14.14} turned 45° becomes
            // (-7.1,7.1) with run 14.14·cos45° = 10, and a line turned onto the y axis keeps 20.
            // The \multiput step (2,0) turns to (0,2) while its count stays 10.
            Assert.Equal(rotated, Rotate(command, degrees));
        }

        [Theory]
        [InlineData("\\multiput(0,0)(1,0){10}{\\line(1,0){0.5}}", "30", "\\multiput(0,0)(0.9,0.5){10}{\\line(8.7,5){0.43}}")]
        [InlineData("\\multiput(0,0)(1,0){10}{\\line(1,0){0.5}}\\put(9,0){\\vector(1,0){0.5}}", "90",
            "\\multiput(0,0)(0,1){10}{\\line(0,1){0.5}}\\put(0,9){\\vector(0,1){0.5}}")]
        public void RotatedDashedLineKeepsItsDashLengthAndArrowStep(string command, string degrees, string rotated)
        {
            // Both the step (1,0) and the dash direction turn 30°, giving (0.87,0.5) → (0.9,0.5)
            // and (8.7,5). The dash run becomes 0.5·cos30° ≈ 0.43, and at 90° the arrow's point
            // (9,0) moves to (0,9).
            Assert.Equal(rotated, Rotate(command, degrees));
        }

        [Fact]
        public void EllipseIsRebuiltFromTheEditedRadius()
        {
            Ui.Run(() =>
            {
                DrawingHelper helper = OpenHelper("");
                var shown = Ui.Answer(DialogResult.OK, DialogResult.OK);
                Ui.Click(helper, "BtnEllipse");
                // Three clicks, each a press and release at the same spot, give the centre, the
                // horizontal radius point and the vertical radius point.
                foreach (Point click in new[] { new Point(100, 100), new Point(130, 100), new Point(100, 120) })
                {
                    Mouse(helper, "PictureBox1_MouseDown", click.X, click.Y);
                    Mouse(helper, "PictureBox1_MouseUp", click.X, click.Y);
                }
                TextBox radius = (TextBox)Ui.Field(helper, "txtV03");
                radius.Text = "20";
                Ui.Click(helper, "CmdReNameOK");
                Assert.Equal(2, shown.Count);
                Assert.Equal("20", radius.Text);
                double x = double.Parse(((TextBox)Ui.Field(helper, "txtV01")).Text) + 20;
                string y = ((TextBox)Ui.Field(helper, "txtV02")).Text;
                // After the radius is edited to 20, the first \qbezier point is the centre's x
                // plus 20 at the centre's y. So the rebuild uses the edited value and not the
                // clicked one.
                Assert.StartsWith("\\qbezier(" + x + ", " + y + ")", helper.lblTeXCommd.Text);
            });
        }

        [Fact]
        public void RebuiltDashedArrowKeepsItsVector()
        {
            Ui.Run(() =>
            {
                DrawingHelper helper = OpenHelper("");
                Ui.Click(helper, "BtnBreakArrowLine");
                Mouse(helper, "PictureBox1_MouseDown", 40, 100);
                Mouse(helper, "PictureBox1_MouseUp", 120, 100);
                string drawn = helper.lblTeXCommd.Text;
                Assert.Contains("){\\vector(1,0){", drawn);

                Ui.Click(helper, "CmdReNameOK");
                // Rebuilding with no edited values must give back exactly the drawn text,
                // including its \vector(1,0) arrow.
                Assert.Equal(drawn, helper.lblTeXCommd.Text);
            });
        }
    }
}
