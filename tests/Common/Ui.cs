using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Galrarix.WinForm;
using Xunit;

namespace Tests.WinForm
{
    /// <summary>
    /// The browser windows are driven on one thread at a time.
    /// </summary>
    [CollectionDefinition("WinForm")]
    public class WinFormCollection { }
}

namespace Tests
{
    /// <summary>
    /// The one thread that owns the add-in's and the client's windows for the whole run. It pumps window
    /// messages only while it runs a test's action or waits (Pump): Mono's WinForms is not safe with two
    /// threads pumping at once, and the other tests drive their forms on the runner's thread.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static readonly Thread thread;

        static Ui()
        {
            thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs a test on the one UI thread that owns every window, as the client's windows are
        /// owned by its main thread (the runner's own threads stay free of window state).
        /// </summary>
        public static void Run(Action test)
        {
            if (Thread.CurrentThread == thread)
            {
                test();
                return;
            }
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { test(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { done.Set(); }
            });
            Assert.True(done.Wait(120000), "the UI thread is stuck");
            error?.Throw();
        }

        public static T Get<T>(Func<T> f)
        {
            T result = default;
            Run(() => result = f());
            return result;
        }

        /// <summary>
        /// Pumps window messages on the UI thread until the condition holds (false after the timeout).
        /// </summary>
        public static bool Pump(Func<bool> done, int timeoutMs = 10000)
        {
            if (Thread.CurrentThread != thread)
                return Get(() => Pump(done, timeoutMs));
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Js<T>(BaseBrowser browser, string name) => (T)browser.GlobalObject[name];

        public static string[] Scripts(BaseBrowser browser)
        {
            var scripts = browser.WebBrowser.ExecutedScripts;
            lock (scripts) return scripts.ToArray();
        }

        /// <summary>
        /// A window shown and loaded, as the client's pages are.
        /// </summary>
        public static T Loaded<T>(T browser) where T : BaseBrowser
        {
            browser.Show();
            Assert.True(Pump(() => browser.Url != null));
            return browser;
        }
    }
}
