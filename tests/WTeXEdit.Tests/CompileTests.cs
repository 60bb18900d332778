/*
 * Runs LaTeX compiles from the main window and checks how the error panel, the find dialog and the
 * hint window report the first error. The Compile helper writes text to job.tex, opens it and
 * clicks MnCompile, so the job name and path come from that file. The panel reads its message,
 * line number and word from ErrAna. The theory then calls ErrAna directly on log text, with no
 * window. Each UI check runs inside Ui.Run.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WTeXEdit2016;
using Xunit;

namespace WTeXEdit.Tests
{
    public class CompileTests
    {
        const string Undefined = "\\documentclass{article}\n\\begin{document}\nHello \\foo world\n\\end{document}\n";

        /// <summary>
        /// Writes the text to job.tex, opens it and clicks MnCompile. The returned editor's caption
        /// holds the full path, which later asserts compare with gJobPath.
        /// </summary>
        static FrmEditor Compile(string text)
        {
            string file = Path.Combine(Ui.Folder(), "job.tex");
            File.WriteAllText(file, text);
            FrmEditor doc = Ui.Open(file);
            Ui.Click(Program.MFTeX, "MnCompile");
            return doc;
        }

        /// <summary>
        /// Returns null when no error panel is visible. SingleOrDefault throws if more than one
        /// visible panel exists, so each test expects at most one.
        /// </summary>
        static TeXErrAna Panel()
        {
            return Ui.OpenForms().OfType<TeXErrAna>().SingleOrDefault(f => f.Visible);
        }

        /// <summary>
        /// The named member must be a Control, or the cast throws InvalidCastException.
        /// </summary>
        static string Label(Form f, string name)
        {
            return ((Control)Ui.Field(f, name)).Text;
        }

        /// <summary>
        /// A failed compile leaves the panel open and enables MnDispTeXErr. Clicking that item then
        /// hides the panel and disables the item again.
        /// </summary>
        [Fact]
        public void CompilingAnUndefinedCommandShowsMessageLineAndWord()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = Compile(Undefined);
                TeXErrAna panel = Panel();
                Assert.NotNull(panel);
                Assert.Contains("定義されていないｺﾏﾝﾄﾞ", Label(panel, "lblMessage"));
                Assert.Contains("入力行 3 で発生.", Label(panel, "lblMessage"));
                Assert.Equal("3", Label(panel, "lblLineNo"));
                Assert.Equal("Hello \\foo", Label(panel, "txtSearchWord"));
                Assert.True(Program.MFTeX.MnDispTeXErr.Enabled);
                // gJobPath is the folder of the compiled file and gJobName is its name without
                // ".tex", here "job".
                Assert.Equal(Path.GetDirectoryName(doc.Text), Program.gJobPath);
                Assert.Equal("job", Program.gJobName);

                Ui.Click(Program.MFTeX, "MnDispTeXErr");
                Assert.Null(Panel());
                Assert.False(Program.MFTeX.MnDispTeXErr.Enabled);
            });
        }

        /// <summary>
        /// The panel's buttons prefill the find dialog with either the word or the line number. The
        /// hint button fills frmNote with the hint for the error.
        /// </summary>
        [Fact]
        public void PanelSearchesTheWordAndTheLineAndShowsTheHint()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = Compile(Undefined);
                TeXErrAna panel = Panel();

                Ui.Click(panel, "CmdSearchW");
                // Last() takes the newest FindReplace, because a dialog from an earlier click may
                // still be in the open-forms list.
                FindReplace find = Ui.OpenForms().OfType<FindReplace>().Last();
                Assert.Equal("Hello \\foo", find.TextBox1.Text);
                Ui.Click(find, "CmdFind");
                Assert.Equal("Hello \\foo", doc.RtfData.SelectedText);
                find.Close();

                // Puts the caret back at the start before the line search.
                doc.RtfData.Select(0, 0);
                Ui.Click(panel, "CmdSearchL");
                find = Ui.OpenForms().OfType<FindReplace>().Last();
                Assert.Equal("3", find.TextBox1.Text);
                Ui.Click(find, "CmdFind");
                // Searching for "3" selects the whole third line, not a literal "3", which the
                // text does not contain.
                Assert.Equal("Hello \\foo world", doc.RtfData.SelectedText);
                find.Close();

                Ui.Click(panel, "CmdHint");
                Assert.Equal("エラーのヒント", Program.MFTeX.frmNote.Text);
                Assert.Equal("定義されていない命令があります.\r\n命令のつづりの誤りか, \\usepackage を書き忘れていないか調べて下さい.\r\n",
                    Program.MFTeX.frmNote.txtNote.Text);
            });
        }

        [Fact]
        public void HintOfTheLastErrorCodeIsShown()
        {
            Ui.Run(() =>
            {
                // An itemize with no \item gives error code 34, the same code as the "perhaps a
                // missing \item" case in the theory below.
                Compile("\\documentclass{article}\n\\begin{document}\n\\begin{itemize}\nx\n\\end{itemize}\n\\end{document}\n");
                Assert.Equal(34, ErrAna.gErrIndex[0]);
                Ui.Click(Panel(), "CmdHint");
                Assert.StartsWith("リスト環境の中身が \\item で始まっていないか", Program.MFTeX.frmNote.txtNote.Text);
            });
        }

        /// <summary>
        /// A file missing \documentclass is fixed in the editor before compiling. The compile must
        /// save the typed line first, because the .dvi can only be produced from the saved text.
        /// </summary>
        [Fact]
        public void ChangedDocumentIsSavedAndCompiledWithoutAPanel()
        {
            Ui.Run(() =>
            {
                string file = Path.Combine(Ui.Folder(), "ok.tex");
                File.WriteAllText(file, "\\begin{document}\nHello\n\\end{document}\n");
                Ui.Open(file);
                Ui.Type("\\documentclass{article}\n");
                Ui.Click(Program.MFTeX, "MnCompile");
                Assert.StartsWith("\\documentclass{article}", File.ReadAllText(file));
                Assert.True(File.Exists(Path.ChangeExtension(file, ".dvi")));
                Assert.Null(Panel());
                Assert.False(Program.MFTeX.MnDispTeXErr.Enabled);
            });
        }

        /// <summary>
        /// The original compiler path is captured inside Ui.Run and restored in finally, so later
        /// tests still get a working compiler even when an assert here fails.
        /// </summary>
        [Fact]
        public void CompilerThatCannotStartShowsTheFileError()
        {
            string latex = null;
            try
            {
                Ui.Run(() =>
                {
                    latex = Program.gTexPath[0];
                    Program.gTexPath[0] = "no-such-latex";
                    // The list is expected to collect exactly one message, the path error.
                    // Assert.Single fails if the compile shows more than one.
                    var messages = Ui.Answer(DialogResult.OK);
                    Compile(Undefined);
                    Assert.Single(messages);
                    Assert.Contains(".exe ﾌｧｲﾙの置かれているﾊﾟｽが正しく設定されていない", messages[0]);
                    Assert.Contains("RunViewer", messages[0]);
                    Assert.Null(Panel());
                });
            }
            finally
            {
                Ui.Run(() => Program.gTexPath[0] = latex);
            }
        }

        /// <summary>
        /// Real TeX and LaTeX error lines, read from a .log as the compile reads it: the error
        /// code, the Japanese message and the word of the failing line.
        /// </summary>
        [Theory]
        [InlineData("! Missing $ inserted.\n<inserted text> \n                $\nl.3 a^\n      2\n", 1, " ! $が欠落しています.\r\n　これを挿入しました.", "a^")]
        [InlineData("! Extra }, or forgotten $.\nl.3 $a}\n       $\n", 5, " ! 余分な } があるか \r\n　又は $. を忘れています.", "$a}")]
        [InlineData("! Undefined control sequence.\nl.3 Hello \\foo\n               world\n", 6, " ! 定義されていないｺﾏﾝﾄﾞ \r\n　があります.", "Hello \\foo")]
        [InlineData("! LaTeX Error: File `nopkg.sty' not found.\n\nType X to quit or <RETURN> to proceed,\n", 23, " ! LaTeX 文法違反: \r\nnopkg.styが見つかりません.", "")]
        [InlineData("! LaTeX Error: \\begin{center} on input line 3 ended by \\end{document}.\n\nSee the LaTeX manual or LaTeX Companion for explanation.\n", 22, " ! LaTeX 文法違反: \r\n\\begin{center} に対応する \r\n \\end{..}がありません.", "")]
        [InlineData("! Illegal unit of measure (pt inserted).\n<to be read again> \n                   \\relax \nl.3 \\hspace{3}\n", 15, " ! ｻｲｽﾞの単位が違います. \r\n  単位はptとして扱います.", "\\hspace{3}")]
        [InlineData("! LaTeX Error: \\verb ended by end of line.\n\nSee the LaTeX manual or LaTeX Companion for explanation.\n", 29, " ! LaTeX 文法違反: \r\n行末に至っても \r\n\\verb  の範囲が終わっていない.", "")]
        [InlineData("! LaTeX Error: Something's wrong--perhaps a missing \\item.\n\nSee the LaTeX manual or LaTeX Companion for explanation.\n", 34, " ! LaTeX 文法違反: \r\n\\itemが落ちているかも知れない.何かがおかしい.", "")]
        [InlineData("! I can't find file `nofile2'.\nl.1 \\input nofile2\n", 10, " ! ﾌｧｲﾙ nofile2 が \r\n  見つかりません.", "\\input nofile2")]
        [InlineData("! I can't write on file `job.log'.\n", 11, " ! ﾌｧｲﾙ job.log に \r\n  書込みできません.", "")]
        [InlineData("{a \n! File ended while scanning use of \\textbf .\n<inserted text> \n                \\par \n<*> fe.tex\n", 30, " ! ﾌｧｲﾙ終端まで読んでも対応する記号が現れません. \r\n while scanning use of \\textbf .", "")]
        [InlineData("{abc \\par def \n! File ended while scanning use of \\textbf .\n<inserted text> \n                \\par \n<*> fileended.tex\n\n! Emergency stop.\n<*> fileended.tex\n", 30, " ! ﾌｧｲﾙ終端まで読んでも対応する記号が現れません. \r\n while scanning use of \\textbf .", "{abc \\par")]
        public void ErrorLinesGiveTheirCodeMessageAndWord(string log, int code, string message, string word)
        {
            // "This is pdfTeX" is written ahead of each log body as a header line.
            string file = Path.Combine(Ui.Folder(), "e.log");
            File.WriteAllText(file, "This is pdfTeX\n" + log);
            // ErrDetectProc must run before ErrMessages. The asserts read the results from index 0
            // of gErrIndex and gErrStr, with the word at index 27 of gErrStr.
            ErrAna.ErrDetectProc(file);
            ErrAna.ErrMessages();
            Assert.Equal(code, ErrAna.gErrIndex[0]);
            Assert.Equal(message, ErrAna.gErrStr[0]);
            // The word is empty for "LaTeX Error" logs, which have no "l.N" line. For example,
            // "l.1 \input nofile2" gives "\input nofile2".
            Assert.Equal(word, ErrAna.gErrStr[27]);
        }
    }
}
