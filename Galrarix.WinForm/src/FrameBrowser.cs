/*
 * Builds a tabbed window in which a header page, docked at the top, drives tabs whose content
 * pages are hosted as child forms in a container panel. TriggerOpenUrl is the single entry point:
 * it queues requests until the header page has loaded, then asks the header's script to create or
 * activate a tab and keeps a lazily created FrameContentBrowser per key in
 * FrameObject.BrowserContents. On each main-frame load end, the queued requests are replayed and
 * one tab is activated. The window also raises hotkey presses from WM_HOTKEY and relays the base
 * class's window messages.
 */
using Chromium.Event;
using Galrarix.WinForm.Addins;
using NetDimension.NanUI;
using NetDimension.Windows.Imports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Galrarix.WinForm
{
    public class FrameBrowser : BaseBrowser
    {
        const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// Hosts the header page's browser control, which the constructor moves here; the header
        /// height is set on this panel.
        /// </summary>
        private Panel pnlHeader;
        /// <summary>
        /// Parent of every tab's FrameContentBrowser, each docked to fill it.
        /// </summary>
        internal Panel pnlContainer;

        /// <summary>
        /// active iframe's key
        /// </summary>
        public string ActiveKey => MyFrameObject.ActivedKey;

        internal FrameObject MyFrameObject { get; }

        /// <summary>
        /// Requests made before the header page loaded, together with the constructor's initial
        /// URLs; kept after replay, so every later main-frame load end replays them again.
        /// </summary>
        readonly List<InitUrl> defaultUrls = new List<InitUrl>();

        /// <summary>
        /// Set on the first main-frame load end; before that, TriggerOpenUrl only queues its
        /// requests.
        /// </summary>
        bool isLoaded = false;

        private IContainer components = null;

        public FrameBrowser()
        {
            this.InitializeComponent();
        }

        /// <param name="headerUrl">页头的html地址</param>
        /// <param name="headerHeight">页头高度 px</param>
        /// <param name="defaultUrls">Iframe中显示相应地址</param>
        public FrameBrowser(string headerUrl, int headerHeight, params InitUrl[] defaultUrls)
            : base(headerUrl, true)
        {
            this.InitializeComponent();
            pnlHeader.Height = headerHeight;
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            GlobalObject.RegisterJSObject(MyFrameObject = new FrameObject(this));
            WebBrowser.Parent = pnlHeader;

            if (defaultUrls?.Length > 0)
            {
                this.defaultUrls.AddRange(defaultUrls);
            }
            LoadHandler.OnLoadEnd += LoadHandler_OnLoadEnd;
            BrowserMessageEvent += BaseBrowser_BrowserMessageEvent;
        }

        private void LoadHandler_OnLoadEnd(object sender, CfxOnLoadEndEventArgs e)
        {
            // Each load end of the header page (not of its sub-frames) replays the stored URLs
            // with active false. It then activates the last non-lazy entry, or the first entry if
            // all are lazy.
            if (!e.Frame.IsMain) return;
            isLoaded = true;
            // Example: with entries A lazy, B eager and C lazy, B is activated; with all entries
            // lazy, A is. On a later load end the keys already exist, so each entry only
            // re-activates its tab and reloads a changed URL.
            this.RequireUIThread(() =>
            {
                var list = defaultUrls.Distinct().ToList();
                foreach (var ls in list)
                {
                    // Fixes a key on the stored entry itself, so a later replay reuses the same
                    // tab key.
                    if (string.IsNullOrEmpty(ls.TabID)) ls.TabID = Guid.NewGuid().ToString("N");
                    TriggerOpenUrl(ls.Url, ls.Title, ls.Icon, ls.TabID, ls.AllowClose, ls.Width, ls.LazyLoad, ls.Addins, false);
                }
                if (list.Count() > 0)
                {
                    GlobalObject.Browser.ExecuteJavascript("tab_active('" + JsString((list.LastOrDefault(x => !x.LazyLoad) ?? list[0]).TabID) + "')");
                }
            });
        }

        /// <summary>
        /// trigger open or acitve url
        /// </summary>
        /// <param name="url">local url to load</param>
        /// <param name="title">tab title</param>
        /// <param name="icon">tab icon</param>
        /// <param name="key">unique key,use to actived,old name is id</param>
        /// <param name="width">iframe width, valid when set</param>
        /// <param name="lazyLoad">lazy load content</param>
        /// <param name="addins">extend  functions</param>
        public Lazy<FrameContentBrowser> TriggerOpenUrl(string url, string title = null, string icon = null, string key = null, bool allowClose = true, int width = 0, bool lazyLoad = false, IAddin[] addins = null, bool? active = null)
        {
            // A request without a key always opens a new tab under a fresh key.
            if (key == null) key = Guid.NewGuid().ToString("N");
            if (!MyFrameObject.BrowserContents.TryGetValue(key, out Lazy<FrameContentBrowser> lazyValue))
            {
                // For an unknown key with no URL, nothing is opened and null is returned, since
                // TryGetValue leaves lazyValue null.
                if (string.IsNullOrEmpty(url))
                {
                    return lazyValue;
                }
                // Before the header has loaded, the request goes to the front of the queue and
                // null is returned; replay then runs the later-queued requests first.
                if (!isLoaded)
                {
                    defaultUrls.Insert(0, new InitUrl(url, title, icon, key, allowClose, width, lazyLoad, addins, active));
                    return lazyValue;
                }
                // The header's script draws the tab first; the content form is built only when
                // lazyValue.Value is first read.
                GlobalObject.Browser.ExecuteJavascript($"tab_create('{JsString(title)}','{JsString(icon)}','{JsString(key)}',{(allowClose ? 1 : 0)},{width})");
                lazyValue = new Lazy<FrameContentBrowser>(() =>
                {
                    // Built as a non-top-level child filling pnlContainer; each addin is bound to
                    // this content form and registered on its own global object.
                    var val = new FrameContentBrowser(key, url, icon, title, lazyLoad);
                    val.TopLevel = false;
                    val.Parent = pnlContainer;
                    val.Dock = DockStyle.Fill;
                    if (addins?.Length > 0)
                    {
                        foreach (var ls in addins)
                        {
                            ls.Owner = val;
                            val.GlobalObject.RegisterJSObject(ls);
                        }
                    }
                    return val;
                });
                MyFrameObject.BrowserContents[key] = lazyValue;
                // An explicit true always activates. A null request activates when
                // BrowserSetting.ActiveNewTab is set or when this is the only tab (Count == 1
                // right after the add). An explicit false never activates here.
                if (active == true || (BrowserSetting.ActiveNewTab && active != false) || (MyFrameObject.BrowserContents.Count == 1 && active != false))
                {
                    GlobalObject.Browser.ExecuteJavascript("tab_active('" + JsString(key) + "')");
                }
                else if (lazyLoad == false)
                {
                    // create first frame
                    var browser = lazyValue.Value;
                }
            }
            else
            {
                // An existing key is activated again, and its page is reloaded only when a
                // non-empty URL differs from the form's current one.
                GlobalObject.Browser.ExecuteJavascript("tab_active('" + JsString(key) + "')");
                if (!string.IsNullOrEmpty(url) && lazyValue.Value.Url?.ToString() != url)
                {
                    lazyValue.Value.LoadUrl(url);
                }
            }
            // The window is shown and brought forward unless active is explicitly false, which
            // replayed entries always pass.
            if (active != false)
            {
                ShowActive();
            }
            return lazyValue;
        }

        /// <summary>
        /// activate an opened tab by its key; isBack brings the window back to the front
        /// </summary>
        public Lazy<FrameContentBrowser> TriggerOpenUrl(string tabId, bool isBack)
        {
            // With no URL, an unknown tabId opens nothing and returns null. isBack true leaves
            // active null, which shows and activates the window; false only switches the tab.
            return TriggerOpenUrl(null, key: tabId, active: isBack ? (bool?)null : false);
        }

        /// <summary>
        /// Same escaping as the base class's JsString, which is private there and so not reachable
        /// from this class.
        /// </summary>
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

        public event HotKeyCallbackHandler OnHotKeyPress;

        protected override void WndProc(ref Message m)
        {
            // The hotkey identifier arrives in WParam; the message still goes on to the base
            // handler afterwards.
            if (m.Msg == WM_HOTKEY)
            {
                var key = m.WParam.ToInt32();
                OnHotKeyPress?.Invoke(key);
            }
            base.WndProc(ref m);
        }

        public event BrowserMessageHandler OnBrowserMessage;

        /// <summary>
        /// Subscribed to the base class's BrowserMessageEvent in the constructor; re-raises each
        /// window message as OnBrowserMessage.
        /// </summary>
        internal void BaseBrowser_BrowserMessageEvent(WindowsMessages browserMessage)
        {
            OnBrowserMessage?.Invoke(browserMessage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill panel is added before the Top panel, so the header claims its strip first and
        /// the container takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new Panel();
            this.pnlContainer = new Panel();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(800, 60);
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Location = new Point(0, 60);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new Size(800, 390);
            this.pnlContainer.TabIndex = 1;
            // 
            // FrameBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlHeader);
            this.Name = "FrameBrowser";
            this.Text = "FrameBrowser";
            this.ResumeLayout(false);
        }
    }
}
