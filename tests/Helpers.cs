using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using dravalio.schoolmaster.smain;
using inicls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace smain.tests
{
    /// <summary>
    /// A program folder of the test's own, made the current directory as the start command does,
    /// with stubs/ first on PATH.
    /// </summary>
    public sealed class ProgramFolder : IDisposable
    {
        static readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        public const string Inis = "[schoolm]\nupdate=0\n[ayear]\nayear=2026\n[server]\ngong_gsisup=http://localhost/cloud/\n";
        public readonly string Dir;

        static ProgramFolder()
        {
            string stubs = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public ProgramFolder(string usd, string inis = Inis)
        {
            Dir = Path.Combine(Path.GetTempPath(), "smain-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(bin, "smico6.i"), Path.Combine(Dir, "smico6.i"));
            Write("usd.ini", usd);
            Write("inis.ini", inis);
            Environment.CurrentDirectory = Dir;
        }

        public static string Usd(string user, string ayear = "3", string aban = "2반", string dbini = "1", string reg = "")
        {
            return "[login]\nuser=" + user + "\nayear=" + ayear + "\naban=" + aban + "\nahak=샘플\naname=홍길동\n" +
                   "[main]\ndbini=" + dbini + "\nmainload=0\n[setting]\nreg=" + reg + "\n";
        }

        public string At(string name)
        {
            return Path.Combine(Dir, name.Replace('\\', '/'));
        }

        public void Write(string name, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(At(name)));
            File.WriteAllText(At(name), text);
        }

        /// <summary>A data file of random bytes; the program only copies them.</summary>
        public byte[] Data(string name, int size = 300)
        {
            byte[] bytes = new byte[size];
            new Random().NextBytes(bytes);
            Directory.CreateDirectory(Path.GetDirectoryName(At(name)));
            File.WriteAllBytes(At(name), bytes);
            return bytes;
        }

        public byte[] Bytes(string name)
        {
            return File.Exists(At(name)) ? File.ReadAllBytes(At(name)) : null;
        }

        public string Ini(string file, string section, string key)
        {
            return IniControl.getIni(At(file), section, key);
        }

        /// <summary>What the stand-ins of stubs/ logged, waiting for a started one to write.</summary>
        public string Launched(bool expect = true)
        {
            for (int i = 0; i < 50 && expect && !File.Exists(At("launched.log")); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            return File.Exists(At("launched.log")) ? File.ReadAllText(At("launched.log")).Trim() : "";
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// All windows live on one STA thread; the tests run one at a time.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(TimeSpan.FromSeconds(60))) throw new TimeoutException("the window did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Opens the main window as Program.Main does, runs act on it and closes it if act did not.
        /// Every other window that waits for an answer is listed (type, title, text) and handed to
        /// answer; a message box it leaves is closed with its first button.
        /// </summary>
        public static List<string> Main(Action<Form1> act, Func<Form, bool> answer = null)
        {
            List<string> seen = new List<string>();
            Run(() =>
            {
                HashSet<Form> known = new HashSet<Form>();
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (f is Form1 || !f.Visible || !known.Add(f)) continue;
                            Control text = f.Controls["label1"];
                            seen.Add(f.GetType().FullName + "|" + f.Text + "|" + (text == null ? "" : text.Text));
                            // Answered from the message queue, so that the timer ticks on in a window the answer opens.
                            f.BeginInvoke(new Action(() =>
                            {
                                bool answered = answer != null && answer(f);
                                if (!answered && (f is kjuclass.Form1 || f.GetType().Name == "MessageBoxForm")) f.DialogResult = DialogResult.OK;
                            }));
                        }
                    };
                    timer.Start();
                    Form1 main = new Form1();
                    main.Show();
                    Application.DoEvents();
                    act(main);
                    if (!main.IsDisposed) main.Close();
                }
            });
            return seen;
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        /// <summary>Raises a control's protected On... event method, as a pointer or a click does.</summary>
        public static void Raise(Control control, string method)
        {
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
