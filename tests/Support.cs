using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BRANELOR;
using StandInServer;

namespace Tests
{
    /// <summary>
    /// The stand-in server, started once for the whole run on the ports the exe's App.config names.
    /// </summary>
    static class Stand
    {
        private static Server server;

        public static Server Server
        {
            get
            {
                lock (typeof(Stand))
                {
                    if (server == null)
                        server = Server.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"), 18080, 18000);
                    return server;
                }
            }
        }
    }

    /// <summary>
    /// One STA thread with a message loop runs every form of the tests, as the program's single UI thread.
    /// </summary>
    static class Ui
    {
        private static Control invoker;
        private static FormAssistant main;

        public static void Run(Action body)
        {
            lock (typeof(Ui))
            {
                if (invoker == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        invoker = new Control();
                        invoker.CreateControl();
                        ready.Set();
                        Application.Run();
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    ready.WaitOne();
                }
            }
            Exception error = null;
            invoker.Invoke((MethodInvoker)delegate
            {
                try { body(); }
                catch (Exception e) { error = e; }
            });
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// What mchLogin sets before the program runs the main window: its initMachine against the stand-in.
        /// </summary>
        public static void BehindTrialCheck(int workPattern)
        {
            Stand.Server.ToString();
            using (mchLogin login = new mchLogin())
                Call(login, "initMachine");
            PublicValue.workPattern = workPattern;
        }

        /// <summary>
        /// The main window, created once behind the trial check (its heartbeat service binds fixed ports).
        /// </summary>
        public static FormAssistant Main(int workPattern)
        {
            BehindTrialCheck(workPattern);
            if (main == null)
            {
                main = new FormAssistant();
                main.Show();
                WaitFor(() => Get<object>(main, "udpServices") != null);
            }
            return main;
        }

        public static bool WaitFor(Func<bool> condition, int ms = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            WaitFor(() => false, ms);
        }

        public static T Get<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null)
                    return (T)f.GetValue(o is Type ? null : o);
                PropertyInfo p = t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (p != null)
                    return (T)p.GetValue(o is Type ? null : o);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object o, string name, object value)
        {
            Type t = o as Type ?? o.GetType();
            t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).SetValue(o is Type ? null : o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            MethodInfo m = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o is Type ? null : o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static MouseEventArgs Mouse(MouseButtons button, int x, int y, int clicks = 1)
        {
            return new MouseEventArgs(button, clicks, x, y, 0);
        }

        /// <summary>
        /// A window showing a line of text on the screen, at a known place.
        /// </summary>
        public static Form TextWindow(string text)
        {
            Form f = new Form();
            f.FormBorderStyle = FormBorderStyle.None;
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new System.Drawing.Point(100, 450);
            f.Size = new System.Drawing.Size(560, 90);
            f.BackColor = System.Drawing.Color.White;
            f.Controls.Add(new Label { Text = text, AutoSize = true, Location = new System.Drawing.Point(10, 15), ForeColor = System.Drawing.Color.Black, Font = new System.Drawing.Font("WenQuanYi Zen Hei", 32F) });
            f.Show();
            Pump(500);
            return f;
        }

        /// <summary>
        /// A left-button drag over a rectangle, through the form's own mouse handlers.
        /// </summary>
        public static void Drag(Form form, string prefix, System.Drawing.Rectangle r)
        {
            Call(form, prefix + "MouseDown", form, Mouse(MouseButtons.Left, r.Left, r.Top));
            Call(form, prefix + "MouseMove", form, Mouse(MouseButtons.Left, (r.Left + r.Right) / 2, (r.Top + r.Bottom) / 2));
            Call(form, prefix + "MouseMove", form, Mouse(MouseButtons.Left, r.Right, r.Bottom));
            Call(form, prefix + "MouseUp", form, Mouse(MouseButtons.Left, r.Right, r.Bottom));
        }

        public static T Open<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }
    }

    /// <summary>
    /// Answers the modal windows the code opens while it is active: message boxes are recorded and
    /// closed, other windows are handed to the handler registered for their type.
    /// </summary>
    class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private Exception error;
        private readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs()
        {
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        public Dialogs On<T>(Action<T> handle) where T : Form
        {
            handlers[typeof(T)] = f => handle((T)f);
            return this;
        }

        public string Last
        {
            get { return Messages.LastOrDefault(); }
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen.Contains(f))
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(f);
                    Messages.Add(Ui.Get<string>(f, "msgbox_text"));
                    f.Close();
                }
                else if (handlers.ContainsKey(f.GetType()))
                {
                    seen.Add(f);
                    Action<Form> handle = handlers[f.GetType()];
                    // Posted, not run inside the tick: Mono fires no tick while one runs, and the
                    // handler may open further windows that need answering.
                    f.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            handle(f);
                        }
                        catch (Exception ex)
                        {
                            error = error ?? ex;
                            f.Close();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Stops answering; a handler's failure is the test's failure.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
