/*
 * Exercises the editor's document lifecycle through its menus: the splash and about box, opening
 * and saving in two encodings, backups, failed saves, closing with prompts, tab switching, the
 * recent-file list, the options file and exit. The state each test checks is shared through
 * Program. FState holds per-document flags such as Dirty and Deleted, and openDocIndex indexes
 * Document and DocTabPage. The tab caption gains a "* " prefix while a document is dirty. Several
 * tests depend on message-box prompts from Ui.Answer and inspect the texts they collect.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WTeXEdit2016;
using Xunit;

namespace WTeXEdit.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// Writes and decodes raw Shift-JIS bytes, so the test checks the file's bytes rather than
        /// trusting the editor's own reading.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");

        /// <summary>
        /// The splash with its button hidden closes by itself, in 1.5 to 5 seconds. From MnAbout,
        /// the splash shows its button.
        /// </summary>
        [Fact]
        public void SplashClosesItselfAndAboutWaitsForItsButton()
        {
            Ui.Run(() =>
            {
                DateTime start = DateTime.Now;
                using (Splash splash = new Splash())
                {
                    splash.Button1.Visible = false;
                    splash.ShowDialog();
                }
                Assert.InRange((DateTime.Now - start).TotalSeconds, 1.5, 5);

                bool buttonShown = false;
                // buttonShown is set inside this handler, so the assert after MnAbout shows the
                // handler ran against a splash with a visible button.
                Ui.When<Splash>(f =>
                {
                    buttonShown = f.Button1.Visible;
                    f.Button1.PerformClick();
                });
                Ui.Click(Program.MFTeX, "MnAbout");
                Assert.True(buttonShown);
            });
        }

        [Fact]
        public void OpenChangeAndSaveKeepsEachFilesEncoding()
        {
            Ui.Run(() =>
            {
                string dir = Ui.Folder();
                string utf = Path.Combine(dir, "a.tex");
                string sjis = Path.Combine(dir, "b.tex");
                File.WriteAllText(utf, "数式 a\n", new UTF8Encoding(false));
                File.WriteAllBytes(sjis, Sjis.GetBytes("日本語 b\n"));

                // Each file must read back in its own encoding after a save: b.tex as Shift-JIS,
                // a.tex as UTF-8 without BOM.
                FrmEditor doc = Ui.Open(sjis);
                Assert.Equal("日本語 b\n", doc.RtfData.Text);
                // Typing lands at the caret, which starts at 0, so the saved text is "追加 日本語 b\n".
                Ui.Type("追加 ");
                Assert.True(Program.FState[Program.openDocIndex].Dirty);
                Assert.Equal("* b.tex", Program.MFTeX.TabControl2.SelectedTab.Text);
                // gCode is set to 2 before saving the Shift-JIS file and to 1 before the UTF-8
                // one. The byte checks that follow show which encoding each save used.
                Program.gCode = 2;
                Ui.Click(Program.MFTeX, "MnSave");
                Assert.Equal("追加 日本語 b\n", Sjis.GetString(File.ReadAllBytes(sjis)));
                Assert.False(Program.FState[Program.openDocIndex].Dirty);
                Assert.Equal("b.tex", Program.MFTeX.TabControl2.SelectedTab.Text);

                Ui.Open(utf);
                Ui.Type("変更 ");
                Program.gCode = 1;
                Ui.Click(Program.MFTeX, "MnSave");
                // The UTF8Encoding(false, true) reader throws on invalid bytes, so this read also
                // confirms the file is valid UTF-8.
                Assert.Equal("変更 数式 a\n", File.ReadAllText(utf, new UTF8Encoding(false, true)));
            });
        }

        /// <summary>
        /// MnBackup writes the current text to a .t$$ file beside the document. The document
        /// itself, its caption and its Dirty flag all stay unchanged.
        /// </summary>
        [Fact]
        public void BackupIsWrittenBesideTheDocumentWithoutRenamingIt()
        {
            Ui.Run(() =>
            {
                string file = Path.Combine(Ui.Folder(), "c.tex");
                File.WriteAllText(file, "abc\n");
                FrmEditor doc = Ui.Open(file);
                Ui.Type("x");
                Ui.Click(Program.MFTeX, "MnBackup");
                Assert.Equal("xabc\n", File.ReadAllText(Path.ChangeExtension(file, ".t$$")));
                Assert.Equal("abc\n", File.ReadAllText(file));
                Assert.Equal(file, doc.Text);
                Assert.True(Program.FState[Program.openDocIndex].Dirty);
            });
        }

        [Fact]
        public void SaveThatCannotWriteKeepsTheDocumentChangedAndOpen()
        {
            Ui.Run(() =>
            {
                string dir = Ui.Folder();
                string file = Path.Combine(dir, "gone.tex");
                File.WriteAllText(file, "g\n");
                FrmEditor doc = Ui.Open(file);
                int index = Program.openDocIndex;
                Ui.Type("kept ");
                // Deleting the folder makes the save fail after the document was opened and
                // edited.
                Directory.Delete(dir, true);

                var shown = Ui.Answer(DialogResult.OK, DialogResult.OK);
                Ui.Click(Program.MFTeX, "MnSave");
                // Two messages are expected, the second naming the file. The document stays dirty
                // and its tab keeps the "* " mark.
                Assert.Equal(2, shown.Count);
                Assert.Contains("gone.tex", shown[1]);
                Assert.True(Program.FState[index].Dirty);
                Assert.Equal("* gone.tex", Program.MFTeX.TabControl2.SelectedTab.Text);

                // Yes to the prompt, then the same failure: the document stays open
                Ui.Answer(DialogResult.Yes, DialogResult.OK, DialogResult.OK);
                doc.Close();
                Assert.False(Program.FState[index].Deleted);
            });
        }

        /// <summary>
        /// Cancel at the close prompt keeps the document. No discards the changes, marks the slot
        /// Deleted and leaves the file as it was on disk.
        /// </summary>
        [Fact]
        public void ClosingAChangedDocumentAsksAndCancelKeepsIt()
        {
            Ui.Run(() =>
            {
                string dir = Ui.Folder();
                string first = Path.Combine(dir, "one.tex");
                string second = Path.Combine(dir, "two.tex");
                File.WriteAllText(first, "1\n");
                File.WriteAllText(second, "2\n");
                FrmEditor one = Ui.Open(first);
                int oneIndex = Program.openDocIndex;
                FrmEditor two = Ui.Open(second);
                int twoIndex = Program.openDocIndex;
                Ui.Type("changed ");

                var asked = Ui.Answer(DialogResult.Cancel);
                two.Close();
                Assert.Single(asked);
                Assert.Contains("two.tex", asked[0]);
                Assert.False(Program.FState[twoIndex].Deleted);

                Ui.Answer(DialogResult.No);
                two.Close();
                Assert.True(Program.FState[twoIndex].Deleted);
                Assert.Equal("2\n", File.ReadAllText(second));
                // With one of two documents left, LastPadLeft returns that document's index and
                // its tab becomes the selected one.
                Assert.True(Program.AnyPadsLeft());
                Assert.Equal(oneIndex, Program.LastPadLeft());
                Assert.Same(Program.DocTabPage[oneIndex], Program.MFTeX.TabControl2.SelectedTab);

                one.Close();
                Assert.False(Program.AnyPadsLeft());
                // After the last document closes, openDocIndex is -1 and the tab strip is hidden.
                Assert.Equal(-1, Program.openDocIndex);
                Assert.False(Program.MFTeX.TabControl2.Visible);
            });
        }

        /// <summary>
        /// Closing the first tab must move the active document to b, so MnSave writes b.tex and
        /// leaves a.tex untouched.
        /// </summary>
        [Fact]
        public void AfterTheFirstTabIsClosedSaveActsOnTheOtherDocument()
        {
            Ui.Run(() =>
            {
                string dir = Ui.Folder();
                string first = Path.Combine(dir, "a.tex");
                string second = Path.Combine(dir, "b.tex");
                File.WriteAllText(first, "a\n");
                File.WriteAllText(second, "b\n");
                FrmEditor a = Ui.Open(first);
                int aIndex = Program.openDocIndex;
                FrmEditor b = Ui.Open(second);
                // Selects a's tab first so that a is the active document when it closes.
                Program.MFTeX.TabControl2.SelectedTab = Program.DocTabPage[aIndex];
                a.Close();

                b.RtfData.Focus();
                // The caret is at 0, so the saved text becomes "XYZb\n".
                b.RtfData.SelectedText = "XYZ";
                Ui.Click(Program.MFTeX, "MnSave");
                Assert.Equal("XYZb\n", File.ReadAllText(second));
                Assert.Equal("a\n", File.ReadAllText(first));
                Assert.Equal("b.tex", Program.MFTeX.TabControl2.SelectedTab.Text);
            });
        }

        /// <summary>
        /// Tag holds the document's index into DocTabPage and Document. Selecting that tab must
        /// make the document the active MDI child and set openDocIndex to the index.
        /// </summary>
        [Fact]
        public void ChoosingATabActivatesItsDocument()
        {
            Ui.Run(() =>
            {
                Ui.Click(Program.MFTeX, "MnNew");
                FrmEditor first = Program.Document[Program.openDocIndex];
                Assert.Equal("無題", first.Text);
                Ui.Click(Program.MFTeX, "MnNew");
                Program.MFTeX.TabControl2.SelectedTab = Program.DocTabPage[Convert.ToInt32(first.Tag)];
                Assert.Same(first, Program.MFTeX.ActiveMdiChild);
                Assert.Equal(Convert.ToInt32(first.Tag), Program.openDocIndex);
            });
        }

        /// <summary>
        /// Closing a document puts its path first in gRecentFile. The list is saved under
        /// RecentKey, the in-memory array is emptied and the list is read back, so the reopened
        /// file can only come from the saved copy.
        /// </summary>
        [Fact]
        public void RecentFileSurvivesARestartOfTheListAndReopens()
        {
            Ui.Run(() =>
            {
                string file = Path.Combine(Ui.Folder(), "recent.tex");
                File.WriteAllText(file, "recent\n");
                FrmEditor doc = Ui.Open(file);
                doc.Close();
                Assert.Equal(file, Program.gRecentFile[0]);

                Fileclass.SaveRecent(Program.RecentKey);
                Program.gRecentFile = new string[0];
                Fileclass.GetRecent(Program.RecentKey);
                // RecentMenu rebuilds the MnRecent drop-down from gRecentFile before the first
                // item is clicked.
                Ui.Call(Program.MFTeX, "RecentMenu");

                var recent = (ToolStripMenuItem)Ui.Field(Program.MFTeX, "MnRecent");
                recent.DropDownItems[0].PerformClick();
                Assert.Equal(file, Program.Document[Program.openDocIndex].Text);
                Assert.Equal("recent\n", Program.Document[Program.openDocIndex].RtfData.Text);
            });
        }

        /// <summary>
        /// Saves the options, clears the lists and reloads them, then compares the reloaded values
        /// with the ones saved. The shipped wtexedit.opt is read first and written back in finally,
        /// then the options are reloaded, so later tests see the original settings.
        /// </summary>
        [Fact]
        public void SavedOptionsLoadBackTheSame()
        {
            string opt = Path.Combine(Program.AppPath(), "wtexedit.opt");
            string shipped = File.ReadAllText(opt);
            try
            {
                Ui.Run(() =>
                {
                    Program.gCode = 2;
                    Program.gTexPath[8] = "evince";
                    Program.gKW1Name.Add("myword");
                    Program.gPrevClassName = "Prev";
                    string[] before = { string.Join("|", Program.gTexPath), string.Join("|", Program.gCommPar),
                        string.Join("|", Program.gExPathName), string.Join("|", Program.gKW1Name) };
                    // SaveOptions is expected to return 0.
                    Assert.Equal(0, Fileclass.SaveOptions());

                    Program.gTexPath.Clear(); Program.gCommPar.Clear(); Program.gExPathName.Clear();
                    Program.gHelpPath.Clear(); Program.gKW1Name.Clear(); Program.gKW2Name.Clear();
                    Program.gCode = 0;
                    Fileclass.LoadOptions();

                    Assert.Equal(2, Program.gCode);
                    // The asserts expect 11 in gCparam after loading, though this test does not
                    // set it.
                    Assert.Equal(11, Program.gCparam);
                    Assert.Equal("Prev", Program.gPrevClassName);
                    Assert.Equal(before, new[] { string.Join("|", Program.gTexPath), string.Join("|", Program.gCommPar),
                        string.Join("|", Program.gExPathName), string.Join("|", Program.gKW1Name) });
                });
            }
            finally
            {
                File.WriteAllText(opt, shipped);
                Ui.Run(() => Ui.ReloadOptions());
            }
        }

        /// <summary>
        /// Exit with an unsaved new document and the tree window open must ask once, be answered
        /// No, dispose the main form and leave no documents.
        /// </summary>
        [Fact]
        public void ExitClosesWithAChangedDocumentAndTheTreeOpen()
        {
            Ui.Run(() =>
            {
                Ui.Click(Program.MFTeX, "MnNew");
                Ui.Type("unsaved");
                if (!Program.MFTeX.frmTree.Visible)
                {
                    Program.MFTeX.DispTreeProc();
                }
                var asked = Ui.Answer(DialogResult.No);
                Ui.Click(Program.MFTeX, "MnExit");
                Assert.Single(asked);
                Assert.True(Program.MFTeX.IsDisposed);
                Assert.False(Program.AnyPadsLeft());
            });
        }
    }
}
