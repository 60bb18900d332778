using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WTeXEdit2016;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WTeXEdit.Tests
{
    /// <summary>
    /// Runs test code on one WinForms thread where the main window lives, started as Main starts
    /// it (options, recent files, MFTeX), and answers the modal dialogs the code opens.
    /// </summary>
    static class Ui
    {
        static Control marshal;
        static readonly List<string> unanswered = new List<string>();

        static void StartThread()
        {
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                marshal = new Control();
                IntPtr handle = marshal.Handle;
                // A message box that no test answers is closed after 15 s and fails the test.
                var seen = new Dictionary<Form, DateTime>();
                var guard = new System.Windows.Forms.Timer { Interval = 1000 };
                guard.Tick += (s, e) =>
                {
                    foreach (Form f in OpenForms())
                    {
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            if (!seen.ContainsKey(f))
                            {
                                seen[f] = DateTime.Now;
                            }
                            else if ((DateTime.Now - seen[f]).TotalSeconds > 15)
                            {
                                unanswered.Add((string)Field(f, "msgbox_text"));
                                f.DialogResult = DialogResult.Cancel;
                            }
                        }
                    }
                };
                guard.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>Runs act on the UI thread with the main window open.</summary>
        public static void Run(Action act)
        {
            if (marshal == null)
            {
                StartThread();
            }
            Exception error = null;
            marshal.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    Start();
                    act();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    CloseDocuments();
                }
            }));
            if (unanswered.Count > 0)
            {
                string text = string.Join(" / ", unanswered);
                unanswered.Clear();
                throw new Exception("unanswered message box: " + text);
            }
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        static void Start()
        {
            if (Program.MFTeX == null || Program.MFTeX.IsDisposed)
            {
                ReloadOptions();
                Fileclass.GetRecent(Program.RecentKey);
                Program.MFTeX = new MFTeX();
                Program.MFTeX.Show();
            }
            Program.MFTeX.Activate();
        }

        /// <summary>Reads wtexedit.opt again (LoadOptions appends, so the lists are emptied).</summary>
        public static void ReloadOptions()
        {
            Program.gTexPath.Clear(); Program.gCommPar.Clear(); Program.gExPathName.Clear();
            Program.gHelpPath.Clear(); Program.gKW1Name.Clear(); Program.gKW2Name.Clear();
            Fileclass.LoadOptions();
        }

        /// <summary>Closes every open document without the save prompt.</summary>
        static void CloseDocuments()
        {
            for (int i = 0; i < Program.Document.Count; i++)
            {
                if (!Program.FState[i].Deleted)
                {
                    Program.FState[i].Dirty = false;
                    Program.Document[i].Close();
                }
            }
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (f != Program.MFTeX && !(f is FileTree) && !f.IsMdiChild)
                {
                    f.Close();
                }
            }
            Application.DoEvents();
        }

        public static List<Form> OpenForms()
        {
            var forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                forms.Add(f);
            }
            return forms;
        }

        /// <summary>
        /// Runs act on the first visible form of type T once it is open (a modal dialog that the
        /// code under test shows); the test then goes on after ShowDialog returns.
        /// </summary>
        public static void When<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in OpenForms())
                {
                    if (f is T && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        act((T)f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message boxes with the given results, in order, and records their
        /// texts in messages.
        /// </summary>
        public static List<string> Answer(params DialogResult[] results)
        {
            var messages = new List<string>();
            var queue = new Queue<DialogResult>(results);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in OpenForms())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        messages.Add((string)Field(f, "msgbox_text"));
                        f.DialogResult = queue.Dequeue();
                        if (queue.Count == 0)
                        {
                            timer.Stop();
                        }
                        return;
                    }
                }
            };
            timer.Start();
            return messages;
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return f.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Clicks the menu item, button or tool button held in the named field.</summary>
        public static void Click(object form, string name)
        {
            object item = Field(form, name);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                // OnClick, as a click does, also for a button on a tab page not shown
                Call(item, "OnClick", EventArgs.Empty);
            }
        }

        /// <summary>A fresh folder for the test's files.</summary>
        public static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wtexedit-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Opens path the way File > Open does after its dialog.</summary>
        public static FrmEditor Open(string path)
        {
            Program.MFTeX.OpenFile(path, false);
            return Program.Document[Program.openDocIndex];
        }

        /// <summary>Types text at the caret of the active document.</summary>
        public static void Type(string text)
        {
            RichTextBox rtf = Program.Document[Program.openDocIndex].RtfData;
            rtf.Focus();
            rtf.SelectedText = text;
        }
    }
}
