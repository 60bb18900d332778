/*
 * Drives the editor's parameter dialog (SelectPara) through main-window menu items and checks the
 * explanation label and the text that lands in the document. Each test makes a new document,
 * registers a Ui.When handler, and then clicks the menu item. The handler must be registered first
 * because the click blocks in ShowDialog until the handler presses OK or Cancel. Results the
 * handler reads are kept in captured variables, since the dialog is gone once the click returns.
 * The last test calls ParamRead directly on a hand-written list file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WTeXEdit2016;
using Xunit;

namespace WTeXEdit.Tests
{
    public class SelectParaTests
    {
        /// <summary>
        /// Returns the document at Program.openDocIndex, so it relies on the New menu making the
        /// new document the active one; Ui.Type then puts text at its caret.
        /// </summary>
        static FrmEditor NewDocument(string text)
        {
            Ui.Click(Program.MFTeX, "MnNew");
            Ui.Type(text);
            return Program.Document[Program.openDocIndex];
        }

        /// <summary>
        /// Turns CRLF into LF so the expected strings can be written with "\n" whichever line
        /// ending the box reports.
        /// </summary>
        static string Text(FrmEditor doc)
        {
            return doc.RtfData.Text.Replace("\r\n", "\n");
        }

        /// <summary>Picks list item index as a click does, and returns the explanation shown.</summary>
        static string Pick(SelectPara f, int index)
        {
            // Setting SelectedIndex from code raises no Click, so the click handler is invoked by
            // reflection to refresh lblExplain as a real click would.
            f.LstParam.SelectedIndex = index;
            Ui.Call(f, "LstParam_Click", f.LstParam, EventArgs.Empty);
            return f.lblExplain.Text;
        }

        /// <summary>
        /// Fills the two free-text boxes, the text to look for and the code to put in its place,
        /// for menus whose work needs no list pick.
        /// </summary>
        static void Type(SelectPara f, string typed, string code)
        {
            ((TextBox)Ui.Field(f, "TxtParam")).Text = typed;
            ((TextBox)Ui.Field(f, "txtCode")).Text = code;
        }

        [Fact]
        public void UsePackagePickShowsItsExplanationAndInsertsTheCommand()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("");
                string explain = null;
                // Checking item 2's text first makes a reordered list fail here, rather than as a
                // confusing mismatch in the document text.
                Ui.When<SelectPara>(f =>
                {
                    Assert.Equal("graphicx", f.LstParam.Items[2]);
                    explain = Pick(f, 2);
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnUsePackage");
                Assert.Equal("\\includegraphics で画像を取り込めるようにします.", explain);
                Assert.Equal("\\usepackage{graphicx}\n", Text(doc));
                // FState is indexed like Document, so the same openDocIndex reads the new
                // document's modified flag.
                Assert.True(Program.FState[Program.openDocIndex].Dirty);
            });
        }

        [Fact]
        public void EnvironmentPickWrapsTheSelectionOrTakesTheCaretInside()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("E=mc^2");
                // Selects all 6 characters of "E=mc^2". Entry 2 of the math-environment list
                // (align) then wraps the selection, with the begin and end lines on lines of their
                // own.
                doc.RtfData.Select(0, 6);
                Ui.When<SelectPara>(f =>
                {
                    Pick(f, 2);
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnMathEnv");
                Assert.Equal("\\begin{align}\nE=mc^2\n\\end{align}\n", Text(doc));

                // An empty selection at the end makes begin/end insert an empty itemize block with
                // the caret between its lines. So "X" lands inside, and EndsWith skips the align
                // block still above.
                doc.RtfData.Select(doc.RtfData.TextLength, 0);
                Ui.When<SelectPara>(f =>
                {
                    Pick(f, 0);
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnBeginEnd");
                Ui.Type("X");
                Assert.EndsWith("\\begin{itemize}\nX\n\\end{itemize}\n", Text(doc));
            });
        }

        [Fact]
        public void TemplateIsAppendedToTheDocument()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("% top\n");
                string explain = null;
                Ui.When<SelectPara>(f =>
                {
                    explain = Pick(f, 2);
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnTemplate");
                Assert.Equal("amsmath で数式を書く文書のひな型.", explain);
                // The template goes after the existing "% top" line rather than replacing the
                // text.
                Assert.Equal("% top\n\\documentclass[a4paper]{article}\n\\usepackage{amsmath}\n\\begin{document}\n\n" +
                    "\\begin{equation}\n  \\label{eq:1}\n\\end{equation}\n\n\\end{document}\n", Text(doc));
            });
        }

        [Fact]
        public void BibliographyStyleNamesTheDatabaseWithoutFolderAndExtension()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("");
                Ui.When<SelectPara>(f =>
                {
                    Pick(f, 1);
                    ((TextBox)Ui.Field(f, "txtCode")).Text = "/home/u/refs.bib";
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnBibStyle");
                Assert.Equal("\\bibliographystyle{unsrt}\n\\bibliography{refs}\n", Text(doc));
            });
        }

        [Fact]
        public void EntryTemplateIsInsertedAtTheCaret()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("%a\n%b\n");
                // Offset 3 is just past "%a\n", the start of the second line, so the @book
                // template ends up between the two comment lines.
                doc.RtfData.Select(3, 0);
                Ui.When<SelectPara>(f =>
                {
                    Pick(f, 1);
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnBibItem");
                Assert.Equal("%a\n@book{key,\n  author    = {},\n  title     = {},\n  publisher = {},\n  year      = {}\n}\n%b\n", Text(doc));
            });
        }

        [Fact]
        public void CancelChangesNothingAndOkWithoutAChoiceKeepsTheDialog()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("text");
                doc.RtfData.Select(0, 4);
                // Queued before the dialog opens. Its one OK answers the message that the first OK
                // press raises when no list entry is chosen.
                var messages = Ui.Answer(DialogResult.OK);
                bool stillOpen = false;
                Ui.When<SelectPara>(f =>
                {
                    Ui.Click(f, "cmdOK");
                    // The dialog has to be still visible after OK without a choice; Cancel then
                    // closes it, and the selected "text" stays untouched.
                    stillOpen = f.Visible;
                    Ui.Click(f, "cmdCancel");
                });
                Ui.Click(Program.MFTeX, "MnBeginEnd");
                Assert.Equal(new[] { "ﾊﾟﾗﾒｰﾀ項目が選択されていません." }, messages);
                Assert.True(stillOpen);
                Assert.Equal("text", Text(doc));
            });
        }

        [Fact]
        public void GreekPickReplacesEveryLetterByItsCommand()
        {
            Ui.Run(() =>
            {
                // Only α is picked, so both α are replaced and β stays. The command carries a
                // trailing space, which keeps a following letter from joining the TeX command
                // name.
                FrmEditor doc = NewDocument("$α+β=α$");
                Ui.When<SelectPara>(f =>
                {
                    Assert.Equal(34, f.LstParam.Items.Count);
                    Assert.Equal("\\alpha に変換します.", Pick(f, 0));
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnGreek");
                Assert.Equal("$\\alpha +β=\\alpha $", Text(doc));
                Assert.True(Program.FState[Program.openDocIndex].Dirty);
            });
        }

        [Fact]
        public void MathSymbolsPastTheListsGapMapToTheirOwnCommands()
        {
            Ui.Run(() =>
            {
                // Entries 15 and then 14 are picked, so only the last pick counts. ∏ is replaced
                // while ・ stays, even though the \cdot explanation was shown on the way.
                FrmEditor doc = NewDocument("x∏y a・b");
                string dot = null, prod = null;
                Ui.When<SelectPara>(f =>
                {
                    Assert.Equal("∑", f.LstParam.Items[13]);
                    Assert.Equal("∏", f.LstParam.Items[14]);
                    dot = Pick(f, 15);
                    prod = Pick(f, 14);
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnMathSym");
                Assert.StartsWith("\\cdot に変換します. 注）", dot);
                Assert.Equal("\\prod に変換します.", prod);
                Assert.Equal("x\\prod y a・b", Text(doc));
            });
        }

        [Fact]
        public void PaletteSymbolIsInsertedWithASpaceAfterIt()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("");
                // The label at index 31 on the third palette tab page is passed as sender. The
                // handler inserts "\pm " at the caret, and the typed "x" follows the space.
                Label pm = Program.ArryLabel(31, Program.MFTeX.tabControl1.TabPages[2]);
                Ui.Call(Program.MFTeX, "PaletteLabel_Click", pm, EventArgs.Empty);
                Ui.Type("x");
                Assert.Equal("\\pm x", Text(doc));
            });
        }

        [Fact]
        public void TypedSymbolReplacesByTypedCode()
        {
            Ui.Run(() =>
            {
                // No list pick is made here: every typed "→" is replaced by the typed code, whose
                // own trailing space separates "\to" from the next letter.
                FrmEditor doc = NewDocument("a→b→c");
                Ui.When<SelectPara>(f =>
                {
                    Type(f, "→", "\\to ");
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnSpecialSym");
                Assert.Equal("a\\to b\\to c", Text(doc));
            });
        }

        [Fact]
        public void EquationLabelIsRenamedEverywhere()
        {
            Ui.Run(() =>
            {
                // Both the \label and the \ref occurrence of the typed name must change.
                FrmEditor doc = NewDocument("\\label{eq:old} see (\\ref{eq:old})");
                Ui.When<SelectPara>(f =>
                {
                    Type(f, "eq:old", "eq:new");
                    Ui.Click(f, "cmdOK");
                });
                Ui.Click(Program.MFTeX, "MnEqLabel");
                Assert.Equal("\\label{eq:new} see (\\ref{eq:new})", Text(doc));
            });
        }

        [Fact]
        public void GraphicsDialogBuildsTheIncludegraphicsCommand()
        {
            Ui.Run(() =>
            {
                FrmEditor doc = NewDocument("");
                // GraphInsert is a separate modal form and is caught the same way. Width "5"
                // becomes "width=5cm", the two corner values fill "bb=0 0 100 200", and the folder
                // is joined to the name with "/".
                Ui.When<GraphInsert>(f =>
                {
                    ((TextBox)Ui.Field(f, "txtFName")).Text = "a.png";
                    ((TextBox)Ui.Field(f, "txtFPath")).Text = "img";
                    ((TextBox)Ui.Field(f, "TxtWidth")).Text = "5";
                    ((TextBox)Ui.Field(f, "txtX2")).Text = "100";
                    ((TextBox)Ui.Field(f, "txtY2")).Text = "200";
                    Ui.Click(f, "OK_Button");
                });
                Ui.Click(Program.MFTeX, "MnGraphics");
                Assert.Equal("\\includegraphics[width=5cm, bb=0 0 100 200, clip]{img/a.png}\n", Text(doc));
            });
        }

        [Fact]
        public void ParamReadTakesOnlyTheAskedBlockAndStopsAtAMissingEndTag()
        {
            Ui.Run(() =>
            {
                NewDocument("");
                using (SelectPara f = new SelectPara())
                {
                    string file = Path.Combine(Ui.Folder(), "p.lst");
                    // Block 002 has two items and two explanation lines, while block 003 has no
                    // #ENDIM. The leading "*" line and block 001 must not reach the list.
                    File.WriteAllText(file, "*note\n#ITEMS001\none\n#ENDIM\n#EXPLS001\nfirst\n#ENDEX\n" +
                        "#ITEMS002\ntwo\nthree\n#ENDIM\n#EXPLS002\nsecond\nthird\n#ENDEX\n#ITEMS003\nfour\n");
                    // With the last argument 2, the list shows only block 002's items, in file
                    // order.
                    f.ParamRead(file, 0, 0, 2);
                    Assert.Equal(new object[] { "two", "three" }, new System.Collections.ArrayList(f.LstParam.Items).ToArray());
                    // With arguments 1, 2 and 2, the label shows "third", the second of block
                    // 002's explanation lines.
                    f.ParamRead(file, 1, 2, 2);
                    Assert.Equal("third", f.lblExplain.Text);

                    var messages = Ui.Answer(DialogResult.OK);
                    // Reading block 003 reaches the end of the file without its end tag. Exactly
                    // one message naming the file is raised, and "four" is still found in the list
                    // at index 2.
                    f.ParamRead(file, 0, 0, 3);
                    Assert.Single(messages);
                    Assert.Contains("p.lst", messages[0]);
                    Assert.Equal("four", f.LstParam.Items[2]);
                }
            });
        }
    }
}
