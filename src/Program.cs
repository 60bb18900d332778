using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    /// <summary>
    /// Start of the program, the state the windows share and the string and file helpers they
    /// call.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Registry key (under HKEY_CURRENT_USER) of the recent-file list.
        /// </summary>
        public const string RecentKey = "Software\\WTeXEdit\\recentf";

        public static MFTeX MFTeX;

        // 文書ウインドウ: 各 FrmEditor の Tag の番号で引く. -1 は開いている文書がないこと.
        public static int openDocIndex = -1;
        public static List<FrmEditor> Document = new List<FrmEditor>();
        public static List<TabPage> DocTabPage = new List<TabPage>();
        public static List<FileState> FState = new List<FileState>();

        public static string gJobPath = "";
        public static string gJobName = "";
        public static string gSelText = "";
        public static string gSelText2 = "";
        public static int gParaIndex = -1;
        public static int gSelIndex;
        public static string gFindString = "";
        public static int gSrchRepl;
        public static List<string> gSection = new List<string>();
        public static string gImgFilePath = "";
        public static bool gPict;
        public static string[] gRecentFile = new string[0];

        // wtexedit.opt の内容 (Fileclass.LoadOptions / SaveOptions)
        public static int gCparam;
        public static int gExPathNum;
        public static int gManNum;
        public static int gCode = 1;
        public static List<string> gTexPath = new List<string>();
        public static List<string> gCommPar = new List<string>();
        public static int gMsgIgnor;
        public static int gExPathIndex;
        public static List<string> gExPathName = new List<string>();
        public static List<string> gHelpPath = new List<string>();
        public static int gPreviewer;
        public static string gPrevClassName = "";
        public static List<string> gKW1Name = new List<string>();
        public static List<string> gKW2Name = new List<string>();

        public class FileState
        {
            public bool Dirty;
            public bool Deleted;
        }

        public struct FileNameParts
        {
            public string JPath;
            public string JFName;
        }

        public struct ParamStr
        {
            public string Para01;
            public string Para02;
            public int mo;
        }

        public struct Coordinate
        {
            public float xp;
            public float yp;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Fileclass.LoadOptions();
            Fileclass.GetRecent(RecentKey);
            using (Splash splash = new Splash())
            {
                splash.Button1.Visible = false;
                splash.ShowDialog();
            }
            MFTeX = new MFTeX();
            Application.Run(MFTeX);
        }

        //--------------------------------- 文字列関数 (Visual Basic と同じ意味)
        public static string Left(string str, int n)
        {
            return str.Substring(0, Math.Min(n, str.Length));
        }

        public static string Right(string str, int n)
        {
            return str.Substring(str.Length - Math.Min(n, str.Length));
        }

        /// <summary>
        /// start is 1-based: Mid("abcdef", 2, 3) is "bcd".
        /// </summary>
        public static string Mid(string str, int start, int n)
        {
            if (start > str.Length)
            {
                return "";
            }
            return str.Substring(start - 1, Math.Min(n, str.Length - start + 1));
        }

        public static int LenB(string str)
        {
            return Encoding.GetEncoding("shift_jis").GetByteCount(str);
        }

        public static float ToSngl(string str)
        {
            float value;
            return float.TryParse(str, out value) ? value : 0f;
        }

        public static string AppPath()
        {
            return Path.GetDirectoryName(typeof(Program).Assembly.Location);
        }

        /// <summary>
        /// UTF-8 when the bytes decode as UTF-8, else Shift-JIS.
        /// </summary>
        public static Encoding GetCode(byte[] bytes)
        {
            try
            {
                new UTF8Encoding(false, true).GetString(bytes);
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("shift_jis");
            }
        }

        public static FileNameParts SplitFName(string path)
        {
            int i = path.LastIndexOfAny(new char[] { '\\', '/' });
            FileNameParts parts;
            parts.JPath = i < 0 ? "" : path.Substring(0, i);
            parts.JFName = path.Substring(i + 1);
            return parts;
        }

        /// <summary>
        /// The two comma-separated values of the first pair of brackets found from index start;
        /// mo is the index just past its closing bracket, where the next call goes on.
        /// </summary>
        public static ParamStr ComPara(int start, string str, string open, string close)
        {
            ParamStr para = new ParamStr { Para01 = "", Para02 = "", mo = str.Length };
            int o = str.IndexOf(open, start);
            int c = o < 0 ? -1 : str.IndexOf(close, o + 1);
            if (c < 0)
            {
                return para;
            }
            string[] values = str.Substring(o + 1, c - o - 1).Split(',');
            para.Para01 = values[0].Trim();
            para.Para02 = values.Length > 1 ? values[1].Trim() : "";
            para.mo = c + 1;
            return para;
        }

        /// <summary>
        /// The symbol label number n of a page of the palette MFTeX.tabControl1.
        /// </summary>
        public static Label ArryLabel(int n, TabPage page)
        {
            return (Label)page.Controls["Label" + Convert.ToString(n)];
        }

        //--------------------------------- 文書への入力
        /// <summary>
        /// Puts str in place of the selection of the active document (at the caret when nothing
        /// is selected), in color.
        /// </summary>
        public static void ComInput(string str, Color color)
        {
            RichTextBox rtf = FocusedEditor();
            if (rtf == null)
            {
                return;
            }
            int start = rtf.SelectionStart;
            rtf.SelectedText = str;
            Paint(rtf, start, color);
        }

        /// <summary>
        /// Puts before and after around the selection of the active document, in color, and sets
        /// the caret before the last n characters of after (counted in after, as the editor may
        /// hold a line break as one character).
        /// </summary>
        public static void ComSelInput(string before, string after, Color color, int n)
        {
            RichTextBox rtf = FocusedEditor();
            if (rtf == null)
            {
                return;
            }
            string sel = rtf.SelectedText;
            int start = rtf.SelectionStart;
            rtf.SelectedText = before + sel + after.Substring(0, after.Length - n);
            int caret = rtf.SelectionStart;
            rtf.SelectedText = after.Substring(after.Length - n);
            Paint(rtf, start, color);
            rtf.SelectionStart = caret;
        }

        /// <summary>
        /// Colours the text from start to the caret, then puts the caret back. The colour is set
        /// after the text is put in: Mono throws when a line break is put in at the end of a
        /// line after the colour of an empty selection was set.
        /// </summary>
        private static void Paint(RichTextBox rtf, int start, Color color)
        {
            int end = rtf.SelectionStart;
            rtf.Select(start, end - start);
            rtf.SelectionColor = color;
            rtf.Select(end, 0);
        }

        /// <summary>
        /// The editor of the active document, activated and focused first so that the change
        /// marks the document dirty; null when no document is open.
        /// </summary>
        private static RichTextBox FocusedEditor()
        {
            if (openDocIndex < 0)
            {
                return null;
            }
            Document[openDocIndex].Activate();
            RichTextBox rtf = Document[openDocIndex].RtfData;
            rtf.Focus();
            return rtf;
        }

        public static void FractionInput()
        {
            ComSelInput("\\frac{", "}{}", Color.Blue, 1);
        }

        /// <summary>
        /// Selects gFindString in the active document and scrolls to it.
        /// </summary>
        public static void SearchSec()
        {
            if (openDocIndex < 0)
            {
                return;
            }
            Document[openDocIndex].Activate();
            RichTextBox rtf = Document[openDocIndex].RtfData;
            int pos = rtf.Text.IndexOf(gFindString, StringComparison.Ordinal);
            if (pos < 0)
            {
                MessageBox.Show(gFindString + " は見つかりません.");
                return;
            }
            rtf.Select(pos, gFindString.Length);
            rtf.ScrollToCaret();
            rtf.Focus();
        }

        /// <summary>
        /// Starts tool n of the options on FName in the file's folder (style 0 hidden, 1 normal)
        /// and waits for it when asked. False when it could not be started.
        /// </summary>
        public static bool RunViewer(int n, string FName, bool wait, int style)
        {
            // 外部のプログラムには MONO_IOMAP が効かないので, 区切りをシステムのものにして渡す
            string file = FName.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            try
            {
                // フォルダ無しで書かれたツールは, まずプログラムのフォルダで探す
                string tool = File.Exists(Path.Combine(AppPath(), gTexPath[n])) ? Path.Combine(AppPath(), gTexPath[n]) : gTexPath[n];
                ProcessStartInfo info = new ProcessStartInfo(tool, gCommPar[n] + " \"" + file + "\"");
                info.WorkingDirectory = Path.GetDirectoryName(file);
                info.UseShellExecute = false;
                info.CreateNoWindow = style == 0;
                info.WindowStyle = style == 0 ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal;
                using (Process proc = Process.Start(info))
                {
                    if (wait)
                    {
                        proc.WaitForExit();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Fileclass.FileErr(17, FName, "RunViewer", ex.Message);
                return false;
            }
        }

        public static bool AnyPadsLeft()
        {
            return LastPadLeft() >= 0;
        }

        /// <summary>
        /// The highest index of a document that is still open, -1 when none is.
        /// </summary>
        public static int LastPadLeft()
        {
            for (int i = FState.Count - 1; i >= 0; i--)
            {
                if (!FState[i].Deleted)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
