using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using test_program_for_Falcon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread for all tests. Modal dialogs and message boxes
    /// that the program opens are handed, in order, to the handlers a test queued with Expect.
    /// </summary>
    public static class Ui
    {
        static Control marshal;
        static System.Globalization.CultureInfo uiCulture;
        static readonly Queue<Action<Form>> handlers = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>Texts of the message boxes shown, and captions of unexpected dialogs.</summary>
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            // The UI thread touches no static field of this class until the constructor is done.
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => DriveDialogs();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = control;
        }

        public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>Runs the code on the UI thread; fails when it does not end within a minute.</summary>
        public static T Run<T>(Func<T> f)
        {
            // Mono runs each call in the caller's culture; the UI thread keeps the one the program set.
            Func<T> call = () =>
            {
                if (uiCulture != null) Thread.CurrentThread.CurrentUICulture = uiCulture;
                try { return f(); }
                finally { uiCulture = Thread.CurrentThread.CurrentUICulture; }
            };
            IAsyncResult result = marshal.BeginInvoke(call);
            if (!result.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException("The UI thread did not answer within a minute");
            return (T)marshal.EndInvoke(result);
        }

        public static void Run(Action a) { Run(() => { a(); return true; }); }

        /// <summary>Queues a handler for the next modal dialog or message box.</summary>
        public static void Expect(Action<Form> handler) { lock (handlers) handlers.Enqueue(handler); }

        /// <summary>Answers the next message box with the given result.</summary>
        public static void Answer(DialogResult result) { Expect(f => f.DialogResult = result); }

        /// <summary>
        /// Disposes the dialogs the program left undisposed, on the UI thread: under Mono a form
        /// finalized on the finalizer thread throws.
        /// </summary>
        public static void DisposeDialogs()
        {
            Run(() =>
            {
                foreach (Form form in seen) form.Dispose();
                seen.Clear();
            });
        }

        public static void AssertNoPendingDialogs()
        {
            lock (handlers) Assert.Empty(handlers);
        }

        static void DriveDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || seen.Contains(form)) continue;
                seen.Add(form);
                string text = MessageText(form);
                if (text != null) Messages.Add(text);
                Action<Form> handler = null;
                lock (handlers) if (handlers.Count > 0) handler = handlers.Dequeue();
                if (handler == null)
                {
                    Messages.Add("unexpected dialog: " + form.Text);
                    handler = f => f.DialogResult = DialogResult.Cancel;
                }
                Form target = form;
                marshal.BeginInvoke((Action)(() => handler(target)));
            }
        }

        /// <summary>The text of a message box, or null when the form is not one.</summary>
        static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(form);
        }

        /// <summary>Finds a control of the form by name, at any depth.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>A private or public field of an object.</summary>
        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(target is Type ? null : target);
        }

        /// <summary>Calls a private method of an object.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Pumps the UI thread until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (Run(condition)) return true;
                Thread.Sleep(50);
            }
            return Run(condition);
        }
    }
}
