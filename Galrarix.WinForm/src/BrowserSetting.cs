/*
 * Holds process-wide static settings for the embedded Chromium browser and a lazily created
 * default browser window. InitBrowser is meant to run first: it sets the UI culture, loads the
 * NanUI runtime with browser settings and command-line switches, then registers the given
 * assembly's embedded resources under a local domain. DefaultBrowser creates its window from the
 * factory passed to SetDefaultBrowser the first time it is read, and again whenever the previous
 * window has been disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetDimension.NanUI;
using Chromium;
using System.Reflection;

using System.Threading;
using System.Globalization;

namespace Galrarix.WinForm
{
    /// <summary>
    /// 浏览器辅助类。
    /// 用于控制浏览器的默认启用参数。
    /// 通过设置<see cref="SetDefaultBrowser(Func{FrameBrowser})"/>可以改变winform打开默认方式。
    /// </summary>
    public static class BrowserSetting
    {
        public static bool ActiveNewTab { get; set; } = true;

        public static List<IAddin> Addins { get; } = new List<IAddin>();
        
        public static bool IsDebug { get; set; } = false;

        private static FrameBrowser _default = null;
        private static Func<FrameBrowser> _default_func = null;
        /// <summary>
        /// True only while a created window is still alive; unlike DefaultBrowser, reading this
        /// never calls the factory.
        /// </summary>
        public static bool ExistDefaultBrowser => _default != null && !_default.IsDisposed;

        /// <summary>
        /// 获取打开winform新方式方式。
        /// </summary>
        /// <returns>浏览器对象, 未设置打开方式时为 null。</returns>
        public static FrameBrowser DefaultBrowser
        {
            get
            {
                // A window is rebuilt only when a factory is set; with no factory, a null or
                // disposed window is returned unchanged.
                if ((_default == null || _default.IsDisposed) && _default_func != null)
                {
                    _default = _default_func();
                    // Each newly created window is shown and activated at once, so merely reading
                    // the property can put a window on screen.
                    _default.ShowActive();
                }
                return _default;
            }
        }

        public static void SetDefaultBrowser(Func<FrameBrowser> _default_func)
        {
            BrowserSetting._default_func = _default_func;
        }

        public static bool InitBrowser(Assembly assembly)
        {
            return LoadNanUIRes(assembly);
        }

        private static bool LoadNanUIRes(Assembly assembly)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            Bootstrap.ApplicationCacheDirectory = "";
            string errorMsg;
            // When the runtime fails to load, InitBrowser returns false and the assembly resources
            // are never registered.
            if (!Bootstrap.Load(out errorMsg, settings =>
            {
                settings.AcceptLanguageList = "zh-CN; en-US";
                settings.LogSeverity = CfxLogSeverity.Disable;
                settings.UserAgent = "Mozilla/5.0 (Windows NT 6.2; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/47.0.2526.80 Safari/537.36 Caldalio";
            }, commandline =>
            {
                commandline.AppendSwitch("disable-web-security");
                commandline.AppendSwitchWithValue("--force-device-scale-factor", "1");
                commandline.AppendSwitchWithValue("enable-webgl", "1");
                commandline.AppendSwitchWithValue("ignore-gpu-blacklist", "1");
                commandline.AppendSwitchWithValue("allow-file-access-from-files", "1");
            }))
            {
                return false;
            }

            Bootstrap.RegisterAssemblyResources(assembly, null, "local.caldalio.example");


            return true;
        }

    }
}
