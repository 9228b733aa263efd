/*
 * Exposes two functions to page script as the object frame, so the page can switch and close the
 * tabs of a FrameBrowser. Each tab is a lazily created FrameContentBrowser stored under its key.
 * Active creates a tab on its first display, shows it and hides every other tab that has been
 * created. Close removes the tab and disposes it. Both functions do their work through the owner's
 * RequireUIThread.
 */
using System;
using System.Collections.Generic;
using NetDimension.NanUI;

namespace Galrarix.WinForm.Addins
{
    /// <summary>
    /// 框架窗口的 tab 内容, 页头页面用它切换和关闭 tab (tab_active / 关闭按钮)
    /// </summary>
    [JSObject(JSName = "frame")]
    public class FrameObject
    {
        private readonly FrameBrowser owner;

        public FrameObject(FrameBrowser owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// 当前显示的 tab key
        /// </summary>
        public string ActivedKey { get; private set; }

        /// <summary>
        /// 各 tab 的内容窗口, 延迟加载的 tab 在第一次显示时才创建
        /// </summary>
        public Dictionary<string, Lazy<FrameContentBrowser>> BrowserContents { get; } = new Dictionary<string, Lazy<FrameContentBrowser>>();

        [JSFunction(JSName = "active")]
        public void Active(string key)
        {
            owner.RequireUIThread(() =>
            {
                // An unknown key is ignored and leaves ActivedKey unchanged.
                if (!BrowserContents.TryGetValue(key, out var content)) return;
                // Reading Value creates the window the first time the tab is shown.
                var browser = content.Value;
                browser.Show();
                browser.BringToFront();
                foreach (var item in BrowserContents)
                {
                    // Tabs that were never shown are skipped, so hiding them does not create them.
                    if (item.Key != key && item.Value.IsValueCreated) item.Value.Value.Hide();
                }
                ActivedKey = key;
            });
        }

        [JSFunction(JSName = "close")]
        public void Close(string key)
        {
            owner.RequireUIThread(() =>
            {
                if (!BrowserContents.TryGetValue(key, out var content)) return;
                BrowserContents.Remove(key);
                if (content.IsValueCreated) content.Value.Dispose();
                // Closing the active tab shows no other tab. ActivedKey stays null until the page
                // calls active again.
                if (ActivedKey == key) ActivedKey = null;
            });
        }
    }
}
