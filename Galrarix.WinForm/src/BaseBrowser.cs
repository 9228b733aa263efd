/*
 * Hosts a Chromium-backed window that exposes .NET objects to page script and rewires several
 * browser events. The parameterized constructor registers a BaseObject, the shared StorgeObject
 * instance and every addin, then attaches handlers for load start, popups, downloads, drag-enter
 * and, in debug mode, key presses. Popups are diverted either to a new window or to a tab, every
 * download is cancelled, and the first load start applies a fixed proxy to the global request
 * context. ExecuteCallback and JsString send results back to script as escaped single-quoted
 * string literals.
 */
using Chromium;
using Chromium.Event;
using Chromium.WebBrowser;
using Galrarix.WinForm.Addins;
using NetDimension.NanUI;
using NetDimension.Windows.Imports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Galrarix.WinForm
{
    /// <summary>
    /// Script reaches this window's registered objects under the name md; the base object's own
    /// registrations happen only in the parameterized constructor.
    /// </summary>
    [JSObject(JSName = "md")]
    public class BaseBrowser : Formium
    {
        /// <summary>
        /// Assigned only by the parameterized constructor, so it stays null after the parameterless
        /// one; popups without a size are turned into tabs through it.
        /// </summary>
        internal BaseObject MyBaseObject { get; }
        public WebBrowserControl WebBrowser { get; }

        /// <summary>
        /// Rebuilt on every drag-enter, so it holds only the files of the latest drag and is empty
        /// when the dragged data is not files.
        /// </summary>
        public List<string> ListDragFiles { get; set; } = new List<string>();

        /// <summary>
        /// Per-instance guard so this window pushes the proxy preference at most once, on its first
        /// load start.
        /// </summary>
        bool proxyCreated = false;

        private IContainer components = null;

        public BaseBrowser()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs before any registration. Addins from BrowserSetting are
        /// registered before the ones passed here, and each gets its own instance bound to this
        /// window through GetInstance.
        /// </summary>
        public BaseBrowser(string url, bool drawShadow = false, params IAddin[] addins)
            : base(url)
        {
            this.InitializeComponent();
            this.GlobalObject.RegisterJSObject(MyBaseObject = new BaseObject(this));
            this.GlobalObject.RegisterJSObject(StorgeObject.Instance);

            if (BrowserSetting.Addins?.Count > 0)
            {
                foreach (var item in BrowserSetting.Addins)
                {
                    GlobalObject.RegisterJSObject(item.GetInstance(this));
                }
            }

            if (addins?.Length > 0)
            {
                foreach (var item in addins)
                {
                    GlobalObject.RegisterJSObject(item.GetInstance(this));
                }
            }

            LoadHandler.OnLoadStart += LoadHandler_OnLoadStart;
            LifeSpanHandler.OnBeforePopup += LifeSpanHandler_OnBeforePopup;
            DownloadHandler.OnDownloadUpdated += DownloadHandler_OnDownloadUpdated;
            DragHandler.OnDragEnter += DragHandler_OnDragEnter;

            // The key handler is attached only in debug mode, so its shortcuts do nothing in other
            // builds.
            if (BrowserSetting.IsDebug)
            {
                KeyboardHandler.OnKeyEvent += KeyboardHandler_OnKeyEvent;
            }
            // Relays raw window messages from the Chromium host to subscribers of
            // BrowserMessageEvent.
            Chromium.OnBrowserMessage += message => BrowserMessageEvent?.Invoke(message);

            // Takes the first WebBrowserControl among the direct child controls; if there is none,
            // WebBrowser stays null.
            foreach (Control item in this.Controls)
            {
                if (item is WebBrowserControl webBrowser)
                {
                    this.WebBrowser = webBrowser;
                    break;
                }
            }
        }

        void KeyboardHandler_OnKeyEvent(object sender, CfxOnKeyEventEventArgs e)
        {
            // Acts on key release only: code 123 opens the dev tools and code 116 reloads the
            // current page.
            if (e.Event.Type == CfxKeyEventType.Keyup)
            {
                if (e.Event.WindowsKeyCode == 123)
                {
                    Chromium.ShowDevTools();
                }
                if (e.Event.WindowsKeyCode == 116)
                {
                    Chromium.Browser.Reload();
                }
            }
        }

        /// <summary>
        /// 浏览器窗口收到的窗口消息
        /// </summary>
        public event BrowserMessageHandler BrowserMessageEvent;

        /// <summary>
        /// Calls the script function named by callback with one string argument. A null result
        /// becomes an empty literal, because JsString passes null through and interpolating null
        /// writes nothing, so the call is callback('').
        /// </summary>
        internal void ExecuteCallback(string callback, object result)
        {
            GlobalObject.Browser.ExecuteJavascript($"{callback}('{JsString(result?.ToString())}')");
        }

        private static string JsString(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '<': sb.Append("\\u003c"); break;
                    case '>': sb.Append("\\u003e"); break;
                    case '\u2028': sb.Append("\\u2028"); break;
                    case '\u2029': sb.Append("\\u2029"); break;
                    default:
                        if (c < 0x20) sb.AppendFormat("\\u{0:x4}", (int)c);
                        else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// show and active
        /// </summary>
        public void ShowActive()
        {
            Show();
            // Pumps pending window messages after Show, before the minimized state is checked and
            // the window is activated.
            Application.DoEvents();
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
        }

        private void LifeSpanHandler_OnBeforePopup(object sender, CfxOnBeforePopupEventArgs e)
        {
            var w = e.WindowInfo.Width;
            var h = e.WindowInfo.Height;
            // A popup with a positive width and height opens as a separate window on the UI
            // thread; any other popup with a non-empty URL opens as a tab instead.
            if (w > 0 && h > 0)
            {
                var url = e.TargetUrl;
                var title = e.TargetFrameName;

                this.RequireUIThread(() =>
                {
                    WebForm.OpenWindow(url, title, w, h, true);
                });
            }
            else //新窗口打开页面
            {
                if (!string.IsNullOrEmpty(e.TargetUrl))
                {
                    MyBaseObject.OpenTab(e.TargetUrl);
                }
            }
            // Cancels Chromium's own popup in both branches, because the window or tab has already
            // been opened by this handler.
            e.SetReturnValue(true);
        }

        private void DownloadHandler_OnDownloadUpdated(object sender, CfxOnDownloadUpdatedEventArgs e)
        {
            // Every download is cancelled as soon as Chromium reports an update for it.
            e.Callback.Cancel();
        }

        private void DragHandler_OnDragEnter(object sender, CfxOnDragEnterEventArgs e)
        {
            ListDragFiles = new List<string>();
            if (e.DragData.IsFile)
            {
                e.DragData.GetFileNames(ListDragFiles);
            }
        }

        private void LoadHandler_OnLoadStart(object sender, CfxOnLoadStartEventArgs e)
        {
            if (Utility.Proxy != null && !proxyCreated)
            {
                proxyCreated = true;

                var dictValue = CfxDictionaryValue.Create();
                dictValue.SetString("mode", "fixed_servers");
                dictValue.SetString("server", $"http://{Utility.Proxy.host}:{Utility.Proxy.port}");

                var v = CfxValue.Create();
                v.SetDictionary(dictValue);

                string error = string.Empty;
                // The proxy goes on the global request context, so it applies beyond this one
                // window.
                CfxRequestContext.GetGlobalContext().SetPreference("proxy", v, ref error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Location = new Point(0, 0);
            this.Name = "BaseBrowser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BaseBrowser";
            this.ResumeLayout(false);
        }
    }
}
