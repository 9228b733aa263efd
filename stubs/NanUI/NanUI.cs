// Stand-in for NanUI (namespaces NetDimension.NanUI, NetDimension.Windows.Imports): only the members
// the client calls. No JS engine and no renderer: a Formium is a plain Form whose browser control
// shows the URL it was asked to load, keeps the JS objects registered on it by their JS names and
// keeps the scripts it is asked to run; it raises load start/end when it loads a URL itself. The calls
// its pages would make are typed on standard input (PageConsole).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Chromium;
using Chromium.WebBrowser;
using NetDimension.Windows.Imports;

namespace NetDimension.NanUI
{
    public class Formium : Form
    {
        readonly WebBrowserControl browser;
        string pendingUrl;

        public Formium() : this(null) { }

        public Formium(string url)
        {
            browser = new WebBrowserControl { Dock = DockStyle.Fill };
            Controls.Add(browser);
            pendingUrl = url;
            PageConsole.Add(this);
        }

        public JSObject GlobalObject => browser.GlobalObject;
        public Uri Url => browser.Url;
        public CfxLoadHandler LoadHandler => browser.LoadHandler;
        public CfxLifeSpanHandler LifeSpanHandler => browser.LifeSpanHandler;
        public CfxDownloadHandler DownloadHandler => browser.DownloadHandler;
        public CfxDragHandler DragHandler => browser.DragHandler;
        public CfxKeyboardHandler KeyboardHandler => browser.KeyboardHandler;
        protected WebBrowserControl Chromium => browser;

        public void LoadUrl(string url) => browser.LoadUrl(url);
        public void ExecuteJavascript(string code) => browser.ExecuteJavascript(code);

        /// <summary>
        /// The browser starts with the window: the URL given to the constructor loads once the
        /// window's handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (pendingUrl != null)
            {
                var url = pendingUrl;
                pendingUrl = null;
                BeginInvoke(new Action(() => browser.LoadUrl(url)));
            }
        }
    }

    /// <summary>
    /// The browser control: shows the address it loads, keeps the scripts it is asked to run.
    /// </summary>
    public class WebBrowserControl : Control
    {
        readonly Label address = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WebBrowserControl()
        {
            Controls.Add(address);
            GlobalObject = new JSObject(this);
            Browser = new CfxBrowser(this);
        }

        public JSObject GlobalObject { get; }
        public CfxBrowser Browser { get; }
        public Uri Url { get; private set; }
        public List<string> ExecutedScripts { get; } = new List<string>();
        public CfxLoadHandler LoadHandler { get; } = new CfxLoadHandler();
        public CfxLifeSpanHandler LifeSpanHandler { get; } = new CfxLifeSpanHandler();
        public CfxDownloadHandler DownloadHandler { get; } = new CfxDownloadHandler();
        public CfxDragHandler DragHandler { get; } = new CfxDragHandler();
        public CfxKeyboardHandler KeyboardHandler { get; } = new CfxKeyboardHandler();

        /// <summary>
        /// Window messages the browser window receives.
        /// </summary>
        public event Action<WindowsMessages> OnBrowserMessage;

        public void LoadUrl(string url)
        {
            Uri.TryCreate(url, UriKind.Absolute, out var uri);
            Url = uri;
            address.Text = url;
            LoadHandler.Raise(this, new CfxFrame { IsMain = true, Url = url });
        }

        /// <summary>
        /// A sub-frame of the page (an iframe) loads: only its load events are raised.
        /// </summary>
        public void LoadFrame(string url) => LoadHandler.Raise(this, new CfxFrame { IsMain = false, Url = url });

        public void ExecuteJavascript(string code)
        {
            lock (ExecutedScripts) ExecutedScripts.Add(code);
            PageConsole.Executed(Url, code);
        }

        public void ShowDevTools() { }

        protected override void WndProc(ref Message m)
        {
            OnBrowserMessage?.Invoke((WindowsMessages)m.Msg);
            base.WndProc(ref m);
        }
    }

    public static class Bootstrap
    {
        public static string ApplicationCacheDirectory { get; set; }
        public static CfxSettings Settings { get; } = new CfxSettings();
        public static CfxCommandLine CommandLine { get; } = new CfxCommandLine();
        public static Dictionary<string, Assembly> ResourceDomains { get; } = new Dictionary<string, Assembly>();

        public static bool Load(out string error, Action<CfxSettings> settings = null, Action<CfxCommandLine> commandLine = null)
        {
            error = null;
            settings?.Invoke(Settings);
            commandLine?.Invoke(CommandLine);
            return true;
        }

        public static void RegisterAssemblyResources(Assembly assembly, string resourcePath = null, string domainName = null)
        {
            ResourceDomains[domainName ?? ""] = assembly;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class JSObjectAttribute : Attribute
    {
        public string JSName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class JSFunctionAttribute : Attribute
    {
        public string JSName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class JSPropertyAttribute : Attribute
    {
        public string JSName { get; set; }
    }

    public static class JSObjectExtension
    {
        /// <summary>
        /// Keeps the object under the JSName of its [JSObject] attribute (its class name without one).
        /// </summary>
        public static void RegisterJSObject(this JSObject global, object value)
        {
            var attribute = value.GetType().GetCustomAttribute<JSObjectAttribute>(true);
            global[attribute?.JSName ?? value.GetType().Name] = value;
        }
    }

    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread: at once there, queued (BeginInvoke) from
        /// any other thread.
        /// </summary>
        public static void RequireUIThread(this Control control, Action action)
        {
            if (control.InvokeRequired) control.BeginInvoke(action);
            else action();
        }
    }
}

namespace NetDimension.Windows.Imports
{
    public enum WindowsMessages
    {
        WM_MOVE = 0x0003,
        WM_SIZE = 0x0005,
        WM_ERASEBKGND = 0x0014,
        WM_MOUSEACTIVATE = 0x0021,
        WM_LBUTTONDOWN = 0x0201,
    }
}
