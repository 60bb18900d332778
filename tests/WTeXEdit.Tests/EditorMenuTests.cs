/*
 * Drives the editor's context-menu items on a live RichTextBox and checks the text and caret after
 * each insertion. Every step starts from the text and selection the previous step left, so the
 * order of steps matters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WTeXEdit2016;
using Xunit;

namespace WTeXEdit.Tests
{
    public class EditorMenuTests
    {
        /// <summary>
        /// The control may report line breaks as "\r\n", so they are reduced to "\n" before
        /// comparing.
        /// </summary>
        static string Text(FrmEditor doc)
        {
            return doc.RtfData.Text.Replace("\r\n", "\n");
        }

        [Fact]
        public void ContextMenuCutsPastesDeletesAndWrapsTheSelection()
        {
            Ui.Run(() =>
            {
                Ui.Click(Program.MFTeX, "MnNew");
                FrmEditor doc = Program.Document[Program.openDocIndex];
                Ui.Type("ab x");

                // Worked trace: "ab x" with 0..2 cut gives " x". Pasting at 2 gives " xab".
                // Copying and deleting "ab" at 2..4 gives " x" and leaves "ab" on the clipboard.
                doc.RtfData.Select(0, 2);
                Ui.Click(doc, "CutMn");
                Assert.Equal(" x", Text(doc));
                doc.RtfData.Select(2, 0);
                Ui.Click(doc, "PasteMn");
                Assert.Equal(" xab", Text(doc));
                doc.RtfData.Select(2, 2);
                Ui.Click(doc, "CopyMn");
                Ui.Click(doc, "DelMn");
                Assert.Equal(" x", Text(doc));
                Assert.Equal("ab", Clipboard.GetText());

                doc.RtfData.Select(1, 1);
                Ui.Click(doc, "MathinsMn");
                Assert.Equal(" $x$", Text(doc));
                // MathinsMn turned " x" into " $x$", so index 2 is the "x". EqboldMn wraps it and
                // adds a space: " $\bm{x} $".
                doc.RtfData.Select(2, 1);
                Ui.Click(doc, "EqboldMn");
                Assert.Equal(" $\\bm{x} $", Text(doc));
                // Index 6 is the "x" inside "\bm{". The frac wrapper leaves the caret at 15,
                // between the braces of the empty denominator.
                doc.RtfData.Select(6, 1);
                Ui.Click(doc, "FracinputMn");
                Assert.Equal(" $\\bm{\\frac{x}{}} $", Text(doc));
                Assert.Equal(15, doc.RtfData.SelectionStart);

                doc.RtfData.Select(0, 0);
                Ui.Click(doc, "BegineqMn");
                // The align block goes in at the caret left after the equation block, so both
                // blocks come before the old " $" text.
                Ui.Click(doc, "BeginalignMn");
                Assert.StartsWith("\\begin{equation}\n\\end{equation} \n\\begin{align}\n  \\\\ \n\\end{align} \n $", Text(doc));

                doc.RtfData.Select(0, 0);
                Ui.Click(doc, "DateinsMn");
                // "d" is the current culture's short date pattern.
                Assert.StartsWith(DateTime.Now.ToString("d"), Text(doc));
                Assert.True(Program.FState[Program.openDocIndex].Dirty);
            });
        }

        [Fact]
        public void EnvironmentIsInsertedInBlueAtTheEndOfALine()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Ui.Folder(), "eq.tex");
                File.WriteAllText(path, "abc\ndef\n");
                FrmEditor doc = Ui.Open(path);

                // Index 3 is the end of "abc". Index 4 to 9 then spans "begin", whose colour shows
                // what colour the inserted environment was given.
                doc.RtfData.Select(3, 0);
                Ui.Click(doc, "BegineqMn");
                Assert.Equal("abc\\begin{equation}\n\\end{equation} \n\ndef\n", Text(doc));
                doc.RtfData.Select(4, 5);
                Assert.Equal(Color.Blue.ToArgb(), doc.RtfData.SelectionColor.ToArgb());
                Assert.True(Program.FState[Program.openDocIndex].Dirty);
            });
        }
    }
}
