using System;
using System.Diagnostics;
using System.Linq;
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

    static class Ui
    {
        /// <summary>
        /// Pumps window messages until the condition holds (false after the timeout).
        /// </summary>
        public static bool Pump(Func<bool> done, int timeoutMs = 10000)
        {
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
