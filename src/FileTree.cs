/*
 * Shows a tool window tree of My Documents and every drive, filling folder and file nodes only
 * when a node is first opened, and lets the user open, rename, date-check and create entries from
 * it. DriveNodeExpand builds the top level at load, then MyNodeExpand walks down the saved path
 * parts in Program.gExPathName, recording each matched child index in MyNo; SeekFoFi lists a
 * folder's subfolders and files as child nodes. Each file node's image index, chosen by
 * SetFileIcon from its extension, later decides how the double-click handler opens it. A tag
 * ending in "F" marks a file node, and the expand, collapse and click handlers share two static
 * flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace WTeXEdit2016
{
    public class FileTree : Form
    {
        /// <summary>
        /// Node that double-click and the context menu commands act on; each handler reads it fresh
        /// from SelectedNode before use.
        /// </summary>
        private static TreeNode mySelectedNode;

        private IContainer components;
        private TreeView TvwFolder;
        private ContextMenuStrip ContextMenu1;
        private ToolStripMenuItem MnFileDate;
        private ToolStripMenuItem MnFileRename;
        private ToolStripMenuItem MnFolderMake;
        private ToolStripMenuItem MnFileTreeClose;
        private ImageList ImageList1;

        public FileTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Child index chosen at each depth of the saved path: slot 0 is the top-level node index
        /// (0 for My Documents, drives from 1), and slots 1 to 7 are filled by MyNodeExpand as it
        /// matches path parts.
        /// </summary>
        private static int[] MyNo = new int[8];
        /// <summary>
        /// Set when a drive node (image index 0 to 3) is expanded or collapsed; the next click on a
        /// drive node clears it and does nothing else, so that click does not expand the drive
        /// again.
        /// </summary>
        private static bool idrvOpen = false;
        /// <summary>
        /// Set when an open folder is collapsed; the next click on a closed folder clears it and
        /// returns, so that click does not reopen the folder.
        /// </summary>
        private static bool ifldCollapse = false;

        /// <summary>
        /// MyNodeExpand depends on MyNo[0] having been set by DriveNodeExpand, so the two calls
        /// must stay in this order.
        /// </summary>
        private void FileTree_Load(object sender, EventArgs e)
        {
            Visible = true;
            DriveNodeExpand();
            if (Program.gExPathName[0] != "")
            {
                MyNodeExpand();
            }
        }

        /// <summary>
        /// The main document is resized whenever a document is open (index 0 or more); the tree
        /// itself is resized only when the window is not in the Normal state.
        /// </summary>
        private void FileTree_Resize(object sender, EventArgs e)
        {
            if (Program.openDocIndex >= 0)
            {
                Program.MFTeX.DocReSize();
            }
            if (WindowState == FormWindowState.Normal) { return; }

            if (Visible)
            {
                // ツールボタン操作などでウインドウが変化した場合
                TvwFolder.Height = ClientSize.Height;
                TvwFolder.Width = ClientSize.Width;
            }
        }

        /// <summary>
        /// Adds My Documents as node 0 and then one node per drive. Only the top-level node named
        /// by the first saved path part is filled and expanded here; every other node stays empty
        /// until it is clicked.
        /// </summary>
        private void DriveNodeExpand()
        {
            var myroot = new TreeNode();

            int rootNum = 0;
            // The "MyDoc" tag prefix makes SeekFoFi swap the display name for the real folder
            // path.
            myroot.Text = "My Documents";
            myroot.Tag = "MyDoc";
            myroot.ImageIndex = 4;
            myroot.SelectedImageIndex = 4;
            if (Program.gExPathName[0] == "My Documents")
            {
                SeekFoFi(myroot.Text, myroot, myroot.Tag.ToString());
                myroot.Expand();
                MyNo[0] = rootNum;
            }
            TvwFolder.Nodes.Add(myroot);

            // ﾙｰﾄﾊﾃﾞｨﾚｸﾄﾘをﾂﾘｰに加える
            rootNum = 1;
            foreach (var drv in DriveInfo.GetDrives())
            {
                // The text keeps the first two characters, so "C:\" shows as "C:", which also
                // becomes the first part of FullPath for every node below it.
                var root = new TreeNode
                {
                    Text = Program.Left(drv.Name, 2),
                    Tag = "root" + Convert.ToString(rootNum)
                };
                // Icons 0 to 3 mark drives: a floppy at A:, optical, removable, then any other
                // type. The handlers treat an image index of 3 or less as a drive.
                if (drv.Name == @"A:\")
                {
                    root.ImageIndex = 0;
                    root.SelectedImageIndex = 0;
                }
                else if ((drv.DriveType == DriveType.CDRom))
                {
                    root.ImageIndex = 1;
                    root.SelectedImageIndex = 1;
                }
                else if ((drv.DriveType == DriveType.Removable))
                {
                    root.ImageIndex = 3;
                    root.SelectedImageIndex = 3;
                }
                else
                {
                    root.ImageIndex = 2;
                    root.SelectedImageIndex = 2;
                }

                // The saved first part has no trailing separator, so "C:" matches the drive name
                // "C:\". With rootNum 2 the key passed is "C:2", so the children are tagged
                // "C:21", "C:22" and so on.
                if (drv.Name == Program.gExPathName[0] + @"\")
                {
                    // ﾌｧｲﾙ、ﾌｫﾙﾀﾞをｻｰﾁして、ﾂﾘｰに加える
                    SeekFoFi(drv.Name, root, root.Text + Convert.ToString(rootNum));
                    // ﾄﾞﾗｲﾌﾞのﾚﾍﾞﾙを展開する
                    root.Expand();

                    // Because My Documents sits at index 0, a drive's top-level index equals its
                    // rootNum.
                    MyNo[0] = rootNum;
                }
                TvwFolder.Nodes.Add(root);
                rootNum++;
            }
        }

        /// <summary>
        /// Walks the saved path from depth 1 to Program.gExPathNum: at depth i it reaches the node
        /// through MyNo[0] to MyNo[i-1], finds the child whose text equals gExPathName[i], loads
        /// that child's entries if it has none, expands it and records its index in MyNo[i]. It
        /// stops silently at a node with no children or with no match, and with a message past
        /// depth 7.
        /// </summary>
        private void MyNodeExpand()
        {
            int i = 1;
            while (i <= Program.gExPathNum)
            {
                TreeNode myroot;
                switch (i)
                {
                    case 1:
                        myroot = TvwFolder.Nodes[MyNo[0]];
                        break;
                    case 2:
                        myroot = TvwFolder.Nodes[MyNo[0]].Nodes[MyNo[1]];
                        break;
                    case 3:
                        myroot = TvwFolder.Nodes[MyNo[0]].Nodes[MyNo[1]].Nodes[MyNo[2]];
                        break;
                    case 4:
                        myroot = TvwFolder.Nodes[MyNo[0]].Nodes[MyNo[1]].Nodes[MyNo[2]].Nodes[MyNo[3]];
                        break;
                    case 5:
                        myroot = TvwFolder.Nodes[MyNo[0]].Nodes[MyNo[1]].Nodes[MyNo[2]].Nodes[MyNo[3]].Nodes[MyNo[4]];
                        break;
                    case 6:
                        myroot = TvwFolder.Nodes[MyNo[0]].Nodes[MyNo[1]].Nodes[MyNo[2]].Nodes[MyNo[3]].Nodes[MyNo[4]].Nodes[MyNo[5]];
                        break;
                    case 7:
                        myroot = TvwFolder.Nodes[MyNo[0]].Nodes[MyNo[1]].Nodes[MyNo[2]].Nodes[MyNo[3]].Nodes[MyNo[4]].Nodes[MyNo[5]].Nodes[MyNo[6]];
                        break;
                    default:
                        MessageBox.Show(@"事前のﾌｫﾙﾀﾞ展開は7段階までです.");
                        return;
                }
                // An unloaded or empty folder has no children, so the saved path cannot go any
                // deeper.
                if (myroot.FirstNode == null)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // The scan tests every child, the last one too; when none matches the saved path
                // part, the walk ends here.
                int j = myroot.FirstNode.Index;
                do
                {
                    if (myroot.Nodes[j].Text == Program.gExPathName[i])
                    {
                        MyNo[i] = j;
                        if ((myroot.Nodes[j].FirstNode == null))
                        {
                            // FullPath joins node texts with the tree's separator, e.g. "C:\Users"
                            // for Users under drive C:.
                            SeekFoFi(myroot.Nodes[j].FullPath, myroot.Nodes[j], myroot.Nodes[j].Tag.ToString());
                        }

                        break;
                    }
                    j++;
                } while (j <= myroot.LastNode.Index);
                if (j > myroot.LastNode.Index)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                myroot.Nodes[j].Expand();
                i++;

                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Adds one child for each subfolder, then one for each file, of the folder at FPath to
        /// Fnode. Both counters start at 1, so under key "root1" the first folder is "root11" and
        /// the first file "root11F". Any exception, such as an unreadable drive, is shown with the
        /// path and ends the listing; nodes added before it stay.
        /// </summary>
        private void SeekFoFi(string FPath, TreeNode Fnode, string rtNodeKey)
        {
            string FT, pth, p;
            pth = FPath;

            // "My Documents"の絶対パスを取得する
            if ((Program.Left((string)Fnode.Tag, 5) == "MyDoc"))
            {
                p = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                pth = pth.Replace("My Documents", p);
            }
            // ﾌｫﾙﾀﾞ
            int j = 0;
            try
            {
                foreach (var getfld in Directory.GetDirectories(pth))
                {
                    var node = new TreeNode();
                    j++;
                    // Strips the searched path off the front of the full name; when pth does not
                    // end in a separator the leftover starts with one ("\" or "/"), which is then
                    // removed.
                    p = Program.Right(getfld, getfld.Length - pth.Length);
                    if (p.Substring(0, 1) == @"\" || p.Substring(0, 1) == "/")
                    {
                        p = Program.Right(p, p.Length - 1);
                    }
                    node.Text = p;
                    node.ImageIndex = 4;
                    node.SelectedImageIndex = 4;
                    node.Tag = rtNodeKey + Convert.ToString(j);

                    Fnode.Nodes.Add(node);
                }

                // ﾌｧｲﾙ
                j = 0;
                foreach (var getfiles in Directory.GetFiles(pth))
                {
                    var node = new TreeNode();
                    j++;
                    // ﾌｧｲﾙ種をｱｲｺﾝに反映させる
                    int i2 = getfiles.LastIndexOf('.') + 1;
                    FT = Program.Right(getfiles, getfiles.Length - i2);
                    p = Program.Right(getfiles, getfiles.Length - pth.Length);
                    if (p.Substring(0, 1) == @"\" || p.Substring(0, 1) == "/")
                    {
                        p = Program.Right(p, p.Length - 1);
                    }
                    node.Text = p;
                    node.ImageIndex = SetFileIcon(FT);
                    node.SelectedImageIndex = SetFileIcon(FT);
                    // ﾌﾙﾊﾟｽｷｰ = "root1F"の形態
                    node.Tag = rtNodeKey + Convert.ToString(j) + "F";
                    Fnode.Nodes.Add(node);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\r\nPath=" + pth, "FolderBrowserDialog/File Seek Error");
            }
        }

        /// <summary>
        /// Maps an extension to an image index in ImageList1; only all-lowercase or all-uppercase
        /// spellings match, so "Tex" gets the default 23. TvwFolder_DoubleClick switches on these
        /// same numbers, so both must change together with the image order set in
        /// InitializeComponent.
        /// </summary>
        private int SetFileIcon(string FType)
        {
            int SFi;
            switch (FType)
            {
                case "tex":
                case "TEX":
                    SFi = 6;
                    break;
                case "dvi":
                case "DVI":
                    SFi = 7;
                    break;
                case "txt":
                case "TXT":
                    SFi = 8;
                    break;
                case "eps":
                case "EPS":
                    SFi = 10;
                    break;
                case "exe":
                case "EXE":
                    SFi = 11;
                    break;
                case "bmp":
                case "BMP":
                    SFi = 12;
                    break;
                case "hlp":
                case "HLP":
                    SFi = 13;
                    break;
                case "pdf":
                case "PDF":
                    SFi = 14;
                    break;
                case "htm":
                case "HTM":
                case "html":
                case "HTML":
                case "mht":
                case "MHT":
                    SFi = 15;
                    break;
                case "lzh":
                case "LZH":
                    SFi = 16;
                    break;
                case "gif":
                case "GIF":
                    SFi = 17;
                    break;
                case "jpg":
                case "JPG":
                    SFi = 18;
                    break;
                case "bib":
                case "BIB":
                    SFi = 19;
                    break;
                case "log":
                case "LOG":
                case "blg":
                case "BLG":
                    SFi = 20;
                    break;
                case "bbl":
                case "BBL":
                    SFi = 21;
                    break;
                case "mp":
                case "MP":
                    SFi = 22;
                    break;
                default:
                    SFi = 23;
                    break;
            }
            return SFi;
        }

        /// <summary>
        /// Turns a tree path into a disk path: a path starting with the display name My Documents
        /// gets the real Personal folder in its place, e.g. "My Documents\a.tex" becomes that
        /// folder plus "\a.tex"; any other path, such as "C:\a.tex", is returned unchanged.
        /// </summary>
        private string MyDocFullPath(string FPath)
        {
            // Fpathが"My Documents"から始まるか判定
            if (Program.Left(FPath, 12) == "My Documents")
            {
                // "My Documents"のｼｽﾃﾑﾊﾟｽを取得
                string p = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return FPath.Replace("My Documents", p);
            }
            return FPath;
        }

        /// <summary>
        /// Closing is always cancelled, so the form stays alive; the main form's DispTreeProc is
        /// called instead, and the MnDispTeXErr check mark is cleared.
        /// </summary>
        private void FileTree_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.MFTeX.DispTreeProc();
            Program.MFTeX.MnDispTeXErr.Checked = false;
            e.Cancel = true;
        }

        /// <summary>
        /// Drives only raise the flag; a folder showing the open icon 5 goes back to the closed
        /// icon 4 and raises ifldCollapse for the click that follows.
        /// </summary>
        private void TvwFolder_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            //// ｱｲｺﾝをｸﾘｯｸした場合: 一旦ﾌﾗｸﾞに記憶
            if (e.Node.ImageIndex <= 3)
            {
                idrvOpen = true;
            }
            if (e.Node.ImageIndex == 5)
            {
                e.Node.ImageIndex = 4;
                e.Node.SelectedImageIndex = 4;
                ifldCollapse = true;
            }
        }

        /// <summary>
        /// Mirrors AfterCollapse: a folder with the closed icon 4 gets the open icon 5, while file
        /// icons (6 and up) never change.
        /// </summary>
        private void TvwFolder_AfterExpand(object sender, TreeViewEventArgs e)
        {
            //// ｱｲｺﾝをｸﾘｯｸした場合: 一旦ﾌﾗｸﾞに記憶
            if (e.Node.ImageIndex <= 3)
            {
                idrvOpen = true;
            }
            if (e.Node.ImageIndex == 4)
            {
                e.Node.ImageIndex = 5;
                e.Node.SelectedImageIndex = 5;
            }
        }

        /// <summary>
        /// Renames the file on disk when a label edit ends; the target is the parent's disk path
        /// plus the new label, e.g. renaming a.tex under "C:\Work" to b.tex moves it to
        /// "C:\Work\b.tex".
        /// </summary>
        private void TvwFolder_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // FullPath must use a backslash here because it is turned into a disk path.
            TvwFolder.PathSeparator = @"\";
            if (Program.Right(Convert.ToString(e.Node.Tag), 1) == "F")
            {
                TreeNode PNo = e.Node.Parent;
                // A null label means the edit was cancelled, so nothing is moved. A name that
                // cannot be taken keeps the old label.
                if (!string.IsNullOrEmpty(e.Label))
                {
                    try
                    {
                        System.IO.File.Move(MyDocFullPath(e.Node.FullPath), MyDocFullPath(PNo.FullPath) + @"\" + e.Label);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "File Rename Error");
                        // Cancelling the edit restores the old label, so the tree keeps matching
                        // the disk.
                        e.CancelEdit = true;
                    }
                }
            }
            else
            {
                MessageBox.Show(@"ﾌｧｲﾙ名しか変更できません.");
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Opens a folder or drive on a plain click: unless a flag shows that the click came with
        /// an expand or collapse, a closed node is filled on first use and then expanded. Open
        /// nodes are left as they are, and file nodes are ignored.
        /// </summary>
        private void TvwFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects its node, so the context menu acts on the node clicked.
            if (e.Button == MouseButtons.Right)
            {
                TvwFolder.SelectedNode = e.Node;
            }
            if (Program.Right(Convert.ToString(e.Node.Tag), 1) == "F") { return; }
            if (e.Node.SelectedImageIndex <= 3 & idrvOpen)
            {
                idrvOpen = false;
                return;
            }
            if (e.Node.ImageIndex == 4 & ifldCollapse)
            {
                ifldCollapse = false;
                return;
            }
            if (!e.Node.IsExpanded)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (e.Node.FirstNode == null)
                {
                    // The added separator turns a drive text such as "C:" into the root "C:\";
                    // child names under deeper folders then come out without a leading separator.
                    SeekFoFi(e.Node.FullPath + @"\", e.Node, Convert.ToString(e.Node.Tag));
                }
                e.Node.Expand();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Acts on the selected node's image index: TeX sources also retitle the main form; text,
        /// bib and mp files open in the editor; bmp, gif and jpg go through Program.gImgFilePath to
        /// a new FigBrowser child window; dvi, pdf and html go to RunViewer; log, blg and bbl go
        /// through LogNoteForm and Fileclass.TxtLFConv. Folders, drives and other files do nothing.
        /// </summary>
        private void TvwFolder_DoubleClick(object sender, EventArgs e)
        {
            // ﾀﾞﾌﾞﾙｸﾘｯｸでﾌｧｲﾙを開く
            mySelectedNode = TvwFolder.SelectedNode;
            string Fr = MyDocFullPath(mySelectedNode.FullPath);
            switch (mySelectedNode.ImageIndex)
            {
                case 6:
                    Program.MFTeX.Text = Fr;
                    Program.MFTeX.OpenFile(Fr, false);
                    Program.MFTeX.ToolButtons(true);
                    break;
                case 7:
                    Program.RunViewer(2, Fr, false, 1);
                    break;
                case 8:
                case 19:
                case 22:
                    Program.MFTeX.OpenFile(Fr, false);
                    Program.MFTeX.ToolButtons(true);
                    break;
                case 12:
                case 17:
                case 18:
                    Program.gImgFilePath = Fr;
                    FigBrowser fig = new FigBrowser() { MdiParent = Program.MFTeX };
                    fig.Show();
                    break;
                case 14:
                    Program.RunViewer(8, Fr, false, 1);
                    break;
                case 15:
                    Program.RunViewer(11, Fr, false, 1);
                    break;
                case 20:
                case 21:
                    Program.MFTeX.LogNoteForm();
                    Program.MFTeX.DocReSize();
                    Fileclass.TxtLFConv(Fr, "TmpFile00.txt", 1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the creation and last write times of the selected folder or file. If the path is
        /// neither, e.g. the entry has gone, both dates stay at DateTime's default and no kind
        /// label is shown.
        /// </summary>
        private void MnFileDate_Click(object sender, EventArgs e)
        {
            DateTime CreatDate, UpdateDate;
            CreatDate = default;
            UpdateDate = default;

            mySelectedNode = TvwFolder.SelectedNode;

            string Fname = MyDocFullPath(mySelectedNode.FullPath);

            string msg = "";
            if (Directory.Exists(Fname))
            {
                msg = @"ﾌｫﾙﾀﾞ名:";
                CreatDate = Directory.GetCreationTime(Fname);
                UpdateDate = Directory.GetLastWriteTime(Fname);
            }
            else if (File.Exists(Fname))
            {
                msg = "ﾌｧｲﾙ名:";
                CreatDate = File.GetCreationTime(Fname);
                UpdateDate = File.GetLastWriteTime(Fname);
            }

            msg = msg + mySelectedNode.Text + "\r\n\r\n";
            msg = msg + "作成日時 : " + CreatDate.ToString() + "\r\n";
            msg = msg + "更新日時 : " + UpdateDate.ToString();
            MessageBox.Show(msg);
        }

        /// <summary>
        /// Only starts the edit; the file is moved in TvwFolder_AfterLabelEdit when the edit ends.
        /// LabelEdit is switched on first because BeginEdit needs it.
        /// </summary>
        private void MnFileRename_Click(object sender, EventArgs e)
        {
            mySelectedNode = TvwFolder.SelectedNode;
            if (File.Exists(MyDocFullPath(mySelectedNode.FullPath)))
            {
                TvwFolder.LabelEdit = true;
                if (!mySelectedNode.IsEditing)
                {
                    mySelectedNode.BeginEdit();
                }
            }
            else
            {
                MessageBox.Show(@"ﾌｧｲﾙしか有効ではありません.", "Invalid selection");
            }
        }

        /// <summary>
        /// Creates a subfolder of the selected folder or drive on disk and adds a closed-folder
        /// node for it. Its tag is the parent's tag plus "1", e.g. "root2" gives "root21"; since
        /// the tag does not end in "F", later commands treat the node as a folder.
        /// </summary>
        private void MnFolderMake_Click(object sender, EventArgs e)
        {
            string msg;
            var myNode = new TreeNode();
            if (TvwFolder.SelectedNode == null || Program.Right(Convert.ToString(TvwFolder.SelectedNode.Tag), 1) == "F")
            {
                MessageBox.Show(@"ﾌｫﾙﾀﾞしか有効ではありません.", "Invalid selection");
                return;
            }
            string root = MyDocFullPath(TvwFolder.SelectedNode.FullPath);

            var ip = new InputBox();
            // A closed or empty input box makes no folder.
            msg = ip.ShowDialog() == DialogResult.OK ? ip.TxtInput.Text : "";
            ip.Dispose();
            if (msg == "")
            {
                return;
            }

            // For a drive node "C:" the folder is made at "C:\" plus the typed name.
            Directory.CreateDirectory(root + "\\" + msg);

            myNode.Text = msg;
            myNode.ImageIndex = 4;
            myNode.SelectedImageIndex = 5;
            myNode.Tag = TvwFolder.SelectedNode.Tag?.ToString() + "1";
            TvwFolder.SelectedNode.Nodes.Add(myNode);
        }

        /// <summary>
        /// Uses the same hand-off as closing the window.
        /// </summary>
        private void MnFileTreeClose_Click(object sender, EventArgs e)
        {
            Program.MFTeX.DispTreeProc();
        }

        /// <summary>
        /// Disposes the container that owns the context menu and the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree, its context menu and its image list, and wires every handler. The image
        /// list order fixes the indices used throughout: 0 to 3 for drives, 4 and 5 for the closed
        /// and open folder, 6 and up for file types.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FileTree));
            TvwFolder = new TreeView();
            ContextMenu1 = new ContextMenuStrip(components);
            MnFileDate = new ToolStripMenuItem();
            MnFileRename = new ToolStripMenuItem();
            MnFolderMake = new ToolStripMenuItem();
            MnFileTreeClose = new ToolStripMenuItem();
            ImageList1 = new ImageList(components);
            ContextMenu1.SuspendLayout();
            SuspendLayout();
            //
            // TvwFolder
            //
            TvwFolder.ContextMenuStrip = ContextMenu1;
            TvwFolder.Dock = DockStyle.Fill;
            TvwFolder.ImageIndex = 0;
            TvwFolder.ImageList = ImageList1;
            TvwFolder.Location = new Point(0, 0);
            TvwFolder.Name = "TvwFolder";
            TvwFolder.SelectedImageIndex = 0;
            TvwFolder.Size = new Size(258, 584);
            TvwFolder.TabIndex = 0;
            TvwFolder.AfterLabelEdit += new NodeLabelEditEventHandler(TvwFolder_AfterLabelEdit);
            TvwFolder.AfterCollapse += new TreeViewEventHandler(TvwFolder_AfterCollapse);
            TvwFolder.AfterExpand += new TreeViewEventHandler(TvwFolder_AfterExpand);
            TvwFolder.NodeMouseClick += new TreeNodeMouseClickEventHandler(TvwFolder_NodeMouseClick);
            TvwFolder.DoubleClick += new EventHandler(TvwFolder_DoubleClick);
            //
            // ContextMenu1
            //
            ContextMenu1.ImageScalingSize = new Size(24, 24);
            ContextMenu1.Items.AddRange(new ToolStripItem[] { MnFileDate, MnFileRename, MnFolderMake, MnFileTreeClose });
            ContextMenu1.Name = "ContextMenu1";
            ContextMenu1.Size = new Size(395, 132);
            //
            // MnFileDate
            //
            MnFileDate.Name = "MnFileDate";
            MnFileDate.Size = new Size(394, 32);
            MnFileDate.Text = "選択されたフォルダ/ファイルの日付表示(&T)";
            MnFileDate.Click += new EventHandler(MnFileDate_Click);
            //
            // MnFileRename
            //
            MnFileRename.Name = "MnFileRename";
            MnFileRename.Size = new Size(394, 32);
            MnFileRename.Text = "選択されたフォルダ/ファイルの名前変更(&R)";
            MnFileRename.Click += new EventHandler(MnFileRename_Click);
            //
            // MnFolderMake
            //
            MnFolderMake.Name = "MnFolderMake";
            MnFolderMake.Size = new Size(394, 32);
            MnFolderMake.Text = "選択されたフォルダに新規フォルダを作成(&M)";
            MnFolderMake.Click += new EventHandler(MnFolderMake_Click);
            //
            // MnFileTreeClose
            //
            MnFileTreeClose.Name = "MnFileTreeClose";
            MnFileTreeClose.Size = new Size(394, 32);
            MnFileTreeClose.Text = "ファイルツリーを閉じる(&C)";
            MnFileTreeClose.Click += new EventHandler(MnFileTreeClose_Click);
            //
            // ImageList1
            //
            ImageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
            ImageList1.TransparentColor = Color.Transparent;
            ImageList1.Images.SetKeyName(0, "35FLOPPY.ICO");
            ImageList1.Images.SetKeyName(1, "dvd.bmp");
            ImageList1.Images.SetKeyName(2, "DRIVE.ICO");
            ImageList1.Images.SetKeyName(3, "usbpendrive.bmp");
            ImageList1.Images.SetKeyName(4, "CLSDFOLD.ICO");
            ImageList1.Images.SetKeyName(5, "OPENFOLD.ICO");
            ImageList1.Images.SetKeyName(6, "TeX32.gif");
            ImageList1.Images.SetKeyName(7, "dvi.bmp");
            ImageList1.Images.SetKeyName(8, "NOTE01.bmp");
            ImageList1.Images.SetKeyName(9, "adobe.bmp");
            ImageList1.Images.SetKeyName(10, "eps.bmp");
            ImageList1.Images.SetKeyName(11, "EXE.BMP");
            ImageList1.Images.SetKeyName(12, "BMP.BMP");
            ImageList1.Images.SetKeyName(13, "HLP.BMP");
            ImageList1.Images.SetKeyName(14, "adobeX.bmp");
            ImageList1.Images.SetKeyName(15, "htm.bmp");
            ImageList1.Images.SetKeyName(16, "lha.gif");
            ImageList1.Images.SetKeyName(17, "gif.bmp");
            ImageList1.Images.SetKeyName(18, "jpg.bmp");
            ImageList1.Images.SetKeyName(19, "bibtex.BMP");
            ImageList1.Images.SetKeyName(20, "lognote.ico");
            ImageList1.Images.SetKeyName(21, "biblog.bmp");
            ImageList1.Images.SetKeyName(22, "mp.bmp");
            ImageList1.Images.SetKeyName(23, "WINDOC.BMP");
            //
            // FileTree
            //
            AutoScaleDimensions = new SizeF(10f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(258, 584);
            Controls.Add(TvwFolder);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5, 4, 5, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileTree";
            StartPosition = FormStartPosition.Manual;
            Text = "ファイルツリー";
            FormClosing += new FormClosingEventHandler(FileTree_FormClosing);
            Load += new EventHandler(FileTree_Load);
            Resize += new EventHandler(FileTree_Resize);
            ContextMenu1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
