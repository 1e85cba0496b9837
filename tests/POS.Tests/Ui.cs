using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace POS.Tests
{
    /// <summary>
    /// Runs every form of the tests on one UI thread with its own message loop, as the program
    /// does, and answers the message boxes the screens show: each one is recorded and closed
    /// with its first button (or with Answer, when a test sets it).
    /// </summary>
    public static class Ui
    {
        static Form host;
        static readonly List<string> messages = new List<string>();
        public static DialogResult? Answer;

        static readonly object gate = new object();

        /// <summary>Starts the UI thread on first use (not in a static constructor: the thread reads this class's fields).</summary>
        static void Start()
        {
            lock (gate)
            {
                if (host != null) return;
                Begin();
            }
        }

        static void Begin()
        {
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                host = new Form();
                IntPtr handle = host.Handle;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().FullName != "System.Windows.Forms.MessageBox+MessageBoxForm") continue;
                var text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                lock (messages) { if (!f.Tag?.Equals("seen") ?? true) messages.Add(text); }
                f.Tag = "seen";
                f.DialogResult = Answer ?? DialogResult.OK;
                f.Close();
            }
        }

        /// <summary>Runs the action on the UI thread and lets the loop settle afterwards.</summary>
        public static T Run<T>(Func<T> action)
        {
            Start();
            T result = default(T);
            Exception error = null;
            host.Invoke((MethodInvoker)(() =>
            {
                try { result = action(); } catch (Exception ex) { error = ex; }
            }));
            Pump();
            if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
            return result;
        }

        public static void Run(Action action) { Run(() => { action(); return 0; }); }

        /// <summary>Lets the UI thread handle what is queued (events, timers, message boxes).</summary>
        public static void Pump()
        {
            for (int i = 0; i < 3; i++)
            {
                Thread.Sleep(60);
                host.Invoke((MethodInvoker)(() => Application.DoEvents()));
            }
        }

        /// <summary>The message boxes shown since the last call.</summary>
        public static List<string> TakeMessages()
        {
            lock (messages) { var copy = messages.ToList(); messages.Clear(); return copy; }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        public static void Close(Form f) { Run(() => { if (!f.IsDisposed) f.Close(); }); }
    }
}
