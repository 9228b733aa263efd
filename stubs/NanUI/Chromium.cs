// Stand-in for ChromiumFX (namespaces Chromium, Chromium.Event, Chromium.WebBrowser): only the
// members the client calls. No Chromium behind it: settings and switches are kept, events are
// raised by the stand-in's WebBrowserControl when it loads a URL itself.
using System;
using System.Collections.Generic;
using NetDimension.NanUI;

namespace Chromium
{
    /// <summary>
    /// Keeps ChromiumFX's settings, command-line switches and preferences as plain stored values,
    /// and CfxLoadHandler.Raise fires load start and then load end for a frame.
    /// </summary>
    public enum CfxLogSeverity { Default = 0, Verbose = 1, Info = 2, Warning = 3, Error = 4, Disable = 99 }

    public enum CfxKeyEventType { Rawkeydown = 0, Keydown = 1, Keyup = 2, Char = 3 }

    public class CfxSettings
    {
        public string AcceptLanguageList { get; set; }
        public CfxLogSeverity LogSeverity { get; set; }
        public string UserAgent { get; set; }
    }

    public class CfxCommandLine
    {
        public Dictionary<string, string> Switches { get; } = new Dictionary<string, string>();
        public void AppendSwitch(string name) => Switches[name] = null;
        public void AppendSwitchWithValue(string name, string value) => Switches[name] = value;
    }

    public class CfxDictionaryValue
    {
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();
        public static CfxDictionaryValue Create() => new CfxDictionaryValue();
        public bool SetString(string key, string value) { Values[key] = value; return true; }
    }

    public class CfxValue
    {
        public CfxDictionaryValue Dictionary { get; private set; }
        public static CfxValue Create() => new CfxValue();
        public bool SetDictionary(CfxDictionaryValue value) { Dictionary = value; return true; }
    }

    public class CfxRequestContext
    {
        static readonly CfxRequestContext global = new CfxRequestContext();
        public Dictionary<string, CfxValue> Preferences { get; } = new Dictionary<string, CfxValue>();
        public static CfxRequestContext GetGlobalContext() => global;
        /// <summary>
        /// Always succeeds and leaves error untouched in this stub, unlike ChromiumFX, where
        /// Chromium can refuse a preference and report why in error.
        /// </summary>
        public bool SetPreference(string name, CfxValue value, ref string error) { Preferences[name] = value; return true; }
    }

    public class CfxBrowser
    {
        readonly WebBrowserControl control;
        internal CfxBrowser(WebBrowserControl control) { this.control = control; }
        public void Reload() => control.LoadUrl(control.Url?.ToString());
    }

    public class CfxFrame
    {
        public bool IsMain { get; internal set; }
        public string Url { get; internal set; }
    }

    public class CfxWindowInfo
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class CfxDownloadItemCallback
    {
        public bool IsCanceled { get; private set; }
        public void Cancel() => IsCanceled = true;
    }

    public class CfxDragData
    {
        public bool IsFile { get; set; }
        public List<string> FileNames { get; } = new List<string>();
        public bool GetFileNames(List<string> names) { names.AddRange(FileNames); return FileNames.Count > 0; }
    }

    public class CfxKeyEvent
    {
        public CfxKeyEventType Type { get; set; }
        public int WindowsKeyCode { get; set; }
    }

    public class CfxLoadHandler
    {
        public event EventHandler<Event.CfxOnLoadStartEventArgs> OnLoadStart;
        public event EventHandler<Event.CfxOnLoadEndEventArgs> OnLoadEnd;
        internal void Raise(object sender, CfxFrame frame)
        {
            OnLoadStart?.Invoke(sender, new Event.CfxOnLoadStartEventArgs { Frame = frame });
            // The status is fixed at 200 here, unlike ChromiumFX, which reports the page's real
            // HTTP status.
            OnLoadEnd?.Invoke(sender, new Event.CfxOnLoadEndEventArgs { Frame = frame, HttpStatusCode = 200 });
        }
    }

    public class CfxLifeSpanHandler
    {
        /// <summary>
        /// Never raised in this stub, unlike ChromiumFX, where Chromium raises it before a popup
        /// opens.
        /// </summary>
        public event EventHandler<Event.CfxOnBeforePopupEventArgs> OnBeforePopup;
    }

    public class CfxDownloadHandler
    {
        public event EventHandler<Event.CfxOnDownloadUpdatedEventArgs> OnDownloadUpdated;
    }

    public class CfxDragHandler
    {
        public event EventHandler<Event.CfxOnDragEnterEventArgs> OnDragEnter;
    }

    public class CfxKeyboardHandler
    {
        public event EventHandler<Event.CfxOnKeyEventEventArgs> OnKeyEvent;
    }
}

namespace Chromium.Event
{
    public class CfxOnLoadStartEventArgs : EventArgs
    {
        public CfxFrame Frame { get; internal set; }
    }

    public class CfxOnLoadEndEventArgs : EventArgs
    {
        public CfxFrame Frame { get; internal set; }
        public int HttpStatusCode { get; internal set; }
    }

    public class CfxOnBeforePopupEventArgs : EventArgs
    {
        public CfxWindowInfo WindowInfo { get; set; } = new CfxWindowInfo();
        public string TargetUrl { get; set; }
        public string TargetFrameName { get; set; }
        public bool ReturnValue { get; private set; }
        public void SetReturnValue(bool value) => ReturnValue = value;
    }

    public class CfxOnDownloadUpdatedEventArgs : EventArgs
    {
        public CfxDownloadItemCallback Callback { get; } = new CfxDownloadItemCallback();
    }

    public class CfxOnDragEnterEventArgs : EventArgs
    {
        public CfxDragData DragData { get; } = new CfxDragData();
    }

    public class CfxOnKeyEventEventArgs : EventArgs
    {
        public CfxKeyEvent Event { get; } = new CfxKeyEvent();
    }
}

namespace Chromium.WebBrowser
{
    /// <summary>
    /// The page's global JS object: the objects registered on it, by their JS names.
    /// </summary>
    public class JSObject : Dictionary<string, object>
    {
        public JSObject(WebBrowserControl browser) { Browser = browser; }
        public WebBrowserControl Browser { get; }
    }
}
