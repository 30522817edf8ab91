using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyleDor.Connector;
using CyleDor.MJUIContent;
using GameServer;
using StartupLoader;
using Xunit;

namespace CyleDor.Tests
{
    /// <summary>
    /// Runs launcher windows in a test as the program does: on a thread of their own that pumps
    /// window messages, with the messages decrypted first and the browser-engine stand-in chosen.
    /// </summary>
    static class Ui
    {
        // Mono's Windows Forms serve one thread only, so every test's windows live on this one.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try
                    {
                        MesssagingBox.init();
                        Communicator.getInstance().ListInformation = null;
                        Communicator.getInstance().ServerInformation = null;
                        Startup.AppContext = new ApplicationContext();
                        body();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                            form.Dispose();
                        done.Set();
                    }
                });
                Assert.True(done.WaitOne(TimeSpan.FromMinutes(1)), "the UI thread hangs");
            }
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Runs body on the UI thread in a new working folder, with the game server stand-in
        /// serving (every page but those named with their data).
        /// </summary>
        public static void Serve(Action<string> body, params string[] withoutData)
        {
            using (Folder folder = new Folder())
            {
                Server server = new Server(withoutData);
                server.Start();
                try
                {
                    Run(() => body(folder.Path));
                }
                finally
                {
                    server.Stop();
                }
            }
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }

        /// <summary>
        /// Pumps window messages until done holds; fails after the timeout.
        /// </summary>
        public static void Until(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The main window, shown as Main shows it, once it has loaded the server information.
        /// </summary>
        public static TotalLauncherWindow Launcher()
        {
            TotalLauncherWindow window = new TotalLauncherWindow();
            Startup.AppContext.MainForm = window;
            window.Show();
            Until(() => Field<bool>(window, "isActive"));
            return window;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// A left click on the control, as a user gives it: mouse down, then click.
        /// </summary>
        public static void Click(Control control)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseClick" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static void Click(Form form, string name)
        {
            Click(form.Controls[name] ?? (Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while messages are pumped, each with the next answer
    /// in turn (a dialog beyond the answers is closed), and keeps the type name of each.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly Queue<Action<Form>> answers;
        public readonly List<string> Seen = new List<string>();

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal || !form.Visible || Seen.Count > 0 && ReferenceEquals(form.Tag, this))
                        continue;
                    form.Tag = this;
                    Seen.Add(form.GetType().Name);
                    if (this.answers.Count > 0)
                        this.answers.Dequeue()(form);
                    else
                        form.Close();
                    return;
                }
            };
            timer.Start();
        }

        public static Action<Form> Click(string name)
        {
            return form => Ui.Click(form, name);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
