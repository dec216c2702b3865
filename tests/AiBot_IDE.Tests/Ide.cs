using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AiBot_IDE;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// The IDE started once for all tests, as Program starts it, on its own UI thread, with the
    /// log server from bin/ running beside it. Tests act through Ui(...), which runs on that thread.
    /// </summary>
    public class Ide : IDisposable
    {
        private readonly Process logServer;
        public readonly string Temp = Path.Combine(Path.GetTempPath(), "aibot-tests-" + Guid.NewGuid().ToString("N"));
        public MainWindow Main;

        public Ide()
        {
            Directory.CreateDirectory(Temp);
            string exe = AppDomain.CurrentDomain.BaseDirectory;
            logServer = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "bin/LogServer.exe\"") { UseShellExecute = false });
            Thread ui = new Thread(() =>
            {
                MethodInfo main = typeof(MainWindow).Assembly.GetType("AiBot_IDE.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                main.Invoke(null, new object[] { new string[0] });
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Until(() => Application.OpenForms.OfType<MainWindow>().Any(f => f.IsHandleCreated && f.Visible), 60000);
            Main = Application.OpenForms.OfType<MainWindow>().First();
            Until(() => Ui(() => G.Win_Main != null && G.Win_Home.Visible));

            // Lines reach the log panel once its heartbeat has made it known to the log server.
            using (UdpClient probe = new UdpClient())
            {
                byte[] line = Encoding.Default.GetBytes("probe");
                Until(() =>
                {
                    probe.Send(line, line.Length, "127.0.0.1", 21976);
                    Thread.Sleep(200);
                    return Ui(() => G.Win_Log.TextLog.Text.Contains("probe"));
                }, 30000);
            }
        }

        public void Dispose()
        {
            if (!logServer.HasExited) logServer.Kill();
            // EditItem's finalizer closes its window, which cannot be done from the finalizer
            // thread while the process ends; and Mono closes the main window then, which asks
            // about each edited file and changed project.
            Ui(() =>
            {
                foreach (EditItem item in G.WorkSpace.Edits)
                {
                    item.Window.Edit.SetSavePoint();
                    GC.SuppressFinalize(item);
                }
                foreach (EditProject project in G.WorkSpace.Projects) project.IsChange = false;
                foreach (EditItem item in G.WorkSpace.Files) GC.SuppressFinalize(item);
                foreach (EditProject project in G.WorkSpace.Projects)
                    foreach (EditItem item in project.Files) GC.SuppressFinalize(item);
            });
        }

        /// <summary>
        /// Runs on the UI thread; a UI thread that does not answer in a minute fails the test
        /// instead of hanging it.
        /// </summary>
        public T Ui<T>(Func<T> f)
        {
            IAsyncResult done = Main.BeginInvoke(f);
            if (!done.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException("the UI thread did not answer in 60 s");
            return (T)Main.EndInvoke(done);
        }

        public void Ui(Action a)
        {
            Ui(() => { a(); return 0; });
        }

        /// <summary>
        /// Waits for a condition, checked on the test thread while the UI thread goes on.
        /// </summary>
        public static void Until(Func<bool> condition, int ms = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms) throw new TimeoutException("condition not met in " + ms + " ms");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Lets the UI thread handle what is queued (timers, key strokes) for a while.
        /// </summary>
        public void Pump(int ms)
        {
            Thread.Sleep(ms);
            Ui(() => { });
        }

        /// <summary>
        /// Starts an action that shows a message box, answers the box and returns its text.
        /// </summary>
        public string Answer(Action action, DialogResult answer)
        {
            return Answers(action, answer)[0];
        }

        /// <summary>
        /// Starts an action that shows one message box after another, answers each in turn and
        /// returns their texts.
        /// </summary>
        public string[] Answers(Action action, params DialogResult[] answers)
        {
            IAsyncResult done = Main.BeginInvoke(action);
            string[] texts = new string[answers.Length];
            Form box = null;
            for (int i = 0; i < answers.Length; i++)
            {
                Form previous = box;
                Until(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f != previous))) != null);
                texts[i] = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                DialogResult answer = answers[i];
                Ui(() => box.DialogResult = answer);
            }
            Main.EndInvoke(done);
            return texts;
        }

        /// <summary>
        /// A private member of one of the IDE's objects (a menu item, a handler, a field).
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks a MainWindow menu item or tool button by its field name.
        /// </summary>
        public void Click(string item)
        {
            Ui(() => Item(item).PerformClick());
        }

        public ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(Main, name);
        }

        /// <summary>
        /// A new file in the active editor, focused, holding the text when one is given.
        /// </summary>
        public ScintillaNET.Scintilla NewEditor(string text = null)
        {
            Click("TB_NewFile");
            return Ui(() =>
            {
                ScintillaNET.Scintilla edit = G.ActiveEdit.Window.Edit;
                if (text != null) edit.Text = text;
                edit.Focus();
                return edit;
            });
        }

        public string TempFile(string name, string text)
        {
            string path = Path.Combine(Temp, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }
    }

    [CollectionDefinition("IDE")]
    public class IdeCollection : ICollectionFixture<Ide>
    {
    }
}
