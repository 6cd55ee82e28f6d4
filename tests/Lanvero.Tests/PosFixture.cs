using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using LanveroServer;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Repository.Hierarchy;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>
    /// What the POS tests share: a fresh settings folder, the program's log set-up, the stub server on the
    /// address LANVERO_POS.local.config names (127.0.0.1:18080 and its WebSocket ports), and a UI thread.
    /// </summary>
    public class PosFixture : IDisposable
    {
        public static readonly string SettingsFolder = StubFixture.NewFolder();
        public StubServer Server { get; }
        // what the stub server has been asked, one line per request
        public ConcurrentQueue<string> ServerLog { get; } = new ConcurrentQueue<string>();
        // what the program has logged
        public static readonly MemoryAppender ProgramLog = new MemoryAppender();

        public PosFixture()
        {
            // %APPDATA% (DBClient's database) of this run
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", SettingsFolder);
            // the stub server answers on this process's thread pool, where the program's calls (and the clock's web time
            // check, every second) hold threads while they wait; Mono adds threads slowly, and a call then waits out its timeout
            ThreadPool.SetMinThreads(200, 200);
            XmlConfigurator.Configure();
            ((Hierarchy)LogManager.GetRepository()).Root.AddAppender(ProgramLog);
            Server = new StubServer(18080, Path.Combine(StubFixture.BinFolder, "seed.json")) { Log = ServerLog.Enqueue };
            Server.Start();
        }

        public void Dispose()
        {
            // no window is left to paint or to finalize while the test domain unloads
            Ui.Run(() => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Dispose()));
            Server.Stop();
        }
    }

    public static class ProgramLogExtensions
    {
        public static bool Logged(this MemoryAppender log, string text) => log.GetEvents().Any(x => x.RenderedMessage.Contains(text));
    }

    [CollectionDefinition("pos")]
    public class PosCollection : ICollectionFixture<PosFixture>
    {
    }

    /// <summary>The POS's own API calls, made as the program makes them.</summary>
    public static class Pos
    {
        public static T Call<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

        /// <summary>Logs in the seed's member through cmk006 and keeps it in MUserInfo, as LoginForm does.</summary>
        public static void LogIn()
        {
            var response = Call(() => Lanvero.POS.Helper.MSingleton.ApiRequest.cmk006_login(2, Guid.NewGuid().ToString(), "", "lanvero", "1234"));
            Assert.Equal("1", response.data.resultCode);
            Lanvero.POS.Data.Model.MUserInfo.UIdx = response.data.data.mb_idx;
            Lanvero.POS.Data.Model.MUserInfo.UId = response.data.data.mb_id;
        }

        /// <summary>A new order of the stub put into MOrderList, as the socket would.</summary>
        public static Lanvero.POS.Data.Entity.CMK055 NewOrder(StubServer server, string type = "delivery")
        {
            LogIn();
            string od_idx = server.CreateOrder("2001", type).data.od_idx;
            Lanvero.POS.Data.Model.MOrderList.AddOrder(Call(() => Lanvero.POS.Helper.MSingleton.ApiRequest.cmk043_order_view(
                Lanvero.POS.Data.Model.MUserInfo.UId, Lanvero.POS.Data.Model.MUserInfo.UIdx, od_idx)).data);
            return Lanvero.POS.Data.Model.MOrderList.GetOrder(od_idx);
        }
    }

    /// <summary>One UI thread with a message loop, as the program has, for forms and their async handlers.</summary>
    public static class Ui
    {
        private static readonly Control Marshal;

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Control marshal = null;
            var thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                _ = marshal.Handle;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            Marshal = marshal;
        }

        public static T Run<T>(Func<T> func) => (T)Marshal.Invoke(func);

        public static void Run(Action action) => Marshal.Invoke(action);

        /// <summary>Starts an async job on the UI thread and waits for it (its continuations run on the UI thread).</summary>
        public static T Await<T>(Func<Task<T>> func, int timeout = 30000)
        {
            var task = Run(func);
            Assert.True(task.Wait(timeout), "the job did not end");
            return task.Result;
        }

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public static void WaitFor(Func<bool> condition, int timeout = 20000)
        {
            for (int waited = 0; !Run(condition); waited += 100)
            {
                Assert.True(waited < timeout, "the condition was not met in time");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Watches, on the UI thread from now on, for the condition to hold once: a popup that closes itself after
        /// a few seconds may be gone before a wait from the test's thread looks.
        /// </summary>
        public static Func<bool> Watch(Func<bool> condition)
        {
            bool held = false;
            Run(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => { if (condition()) { held = true; timer.Dispose(); } };
                timer.Start();
            });
            return () => held;
        }

        /// <summary>The control of the form found by its name.</summary>
        public static T Find<T>(Form form, string name) where T : Control => Run(() => (T)form.Controls.Find(name, true).Single());

        /// <summary>The text of a control of the form, found by its name.</summary>
        public static string Text(Form form, string name) => Run(() => form.Controls.Find(name, true).Single().Text);

        public static void Click(Form form, string name) => Run(() => ((Button)form.Controls.Find(name, true).Single()).PerformClick());

        /// <summary>Clicks without waiting for the handler, which opens a modal popup.</summary>
        public static void ClickLater(Form form, string name) => Run(() => form.BeginInvoke(new Action(() => Find<Button>(form, name).PerformClick())));

        /// <summary>The open popup showing the given panel.</summary>
        public static Lanvero.POS.Forms.PopUpScreen Opened(string panel) =>
            Run(() => Application.OpenForms.OfType<Lanvero.POS.Forms.PopUpScreen>().FirstOrDefault(f => f.Controls.Find(panel, true)[0].Visible));
    }

    /// <summary>
    /// Closes every message box the program shows, as a user reading it would, and keeps its text.
    /// </summary>
    public static class MessageBoxes
    {
        private static readonly List<string> Seen = new List<string>();
        private static readonly FieldInfo TextField = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        static MessageBoxes()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    Ui.Run(() =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            lock (Seen) Seen.Add((string)TextField.GetValue(box));
                            box.Close();
                        }
                    });
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Forgets the message boxes seen so far.</summary>
        public static void Clear()
        {
            lock (Seen) Seen.Clear();
        }

        /// <summary>Waits for a message box whose text holds the given words.</summary>
        public static void WaitFor(string text, int timeout = 20000)
        {
            for (int waited = 0; ; waited += 100)
            {
                lock (Seen)
                    if (Seen.Any(x => x.Contains(text))) return;
                Assert.True(waited < timeout, $"no message box with \"{text}\"; seen: {string.Join(" / ", Seen)}");
                Thread.Sleep(100);
            }
        }
    }
}
