using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CECommunicator.Tests
{
    /// <summary>
    /// Test helper: runs a test's windows on one STA thread with a message loop, and answers the
    /// modal dialogs that the program opens as a user would: the PIN entry, the choice of the
    /// Bluetooth device and of the learning type, message boxes (their caption and text are kept)
    /// and file dialogs (a name is typed from Files).
    /// </summary>
    sealed class Ui
    {
        /// <summary>PIN typed into Login; null presses Cancel.</summary>
        public string Pin;
        public readonly Queue<string> Files = new Queue<string>();
        public readonly List<string> Messages = new List<string>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly List<MainForm> started = new List<MainForm>();
        private bool busy;

        // One UI thread for the whole run, as the program has: Mono's WinForms keeps state from
        // the first thread that shows a window.
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Ui> body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                var ui = new Ui();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += ui.Answer;
                timer.Start();
                try { body(ui); }
                catch (Exception e) { error = e; }
                timer.Stop();
                // MainForm's connect timer is static: each start window hooks it, so a test
                // unhooks its own before the next test starts another.
                var timerCom = (System.Windows.Forms.Timer)typeof(MainForm).GetField("TimerCom", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                foreach (MainForm m in ui.started)
                    timerCom.Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), m, "TimerEventProc");
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    f.Dispose();
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("UI thread did not end");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public MainForm Start()
        {
            var main = new MainForm();
            started.Add(main);
            return main;
        }

        /// <summary>Pumps the message loop until the condition holds.</summary>
        public void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met; messages: " + string.Join(" / ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public T WaitForm<T>() where T : Form
        {
            WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Application.OpenForms.OfType<T>().First(f => f.Visible);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Clicks the button as a user would, on its page.</summary>
        public static void Click(Control root, string name)
        {
            Button button = Find<Button>(root, name);
            for (Control c = button; c != null; c = c.Parent)
                if (c is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            button.PerformClick();
        }

        private void Answer(object sender, EventArgs e)
        {
            if (busy)
                return;
            busy = true;
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || answered.Contains(f))
                    continue;
                if (f is Login)
                {
                    answered.Add(f);
                    if (Pin == null)
                        Click(f, "BtnAnnulla");
                    else
                    {
                        Find<TextBox>(f, "TPin").Text = Pin;
                        Click(f, "BtnOk");
                    }
                }
                else if (f is TipoApprendimento || f is InTheHand.Windows.Forms.SelectBluetoothDeviceDialog)
                {
                    answered.Add(f);
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    answered.Add(f);
                    Messages.Add(f.Text + "|" + Field(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "DialogForm" && Files.Count > 0)
                {
                    answered.Add(f);
                    object dialog = f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Select(x => x.GetValue(f)).OfType<FileDialog>().First();
                    ((ComboBox)Field(dialog, "fileNameComboBox")).Text = Files.Dequeue();
                    ((Button)Field(dialog, "openSaveButton")).PerformClick();
                }
            }
            busy = false;
        }

        private static object Field(object o, string name)
        {
            return o.GetType().BaseType.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(o)
                ?? o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
