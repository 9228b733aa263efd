using System;
using System.Drawing;
using System.Windows.Forms;

namespace Galrarix.WinForm
{
    /// <summary>
    /// 打开窗口和 tab
    /// </summary>
    public static class WebForm
    {
        /// <summary>
        /// 打开窗口。isDialog 时模态显示, 关闭后返回页面给出的结果; 否则显示后返回 null。
        /// </summary>
        public static string OpenWindow(string url, string title, int width, int height, bool isDialog = true)
        {
            var window = new WindowBrowser(null, url, title, null, false) { Width = width, Height = height };
            if (!isDialog)
            {
                window.Show();
                return null;
            }
            using (window)
            {
                window.ShowDialog();
                return window.Result;
            }
        }

        /// <summary>
        /// 在框架窗口中打开或激活 tab。isBack 时把框架窗口带回前台。
        /// </summary>
        public static Lazy<FrameContentBrowser> OpenTab(FrameBrowser owner, string url, string title, string icon, string tabId, bool allowClose = true, int width = 0, bool lazyLoad = false, IAddin[] addins = null, bool? active = null, bool isBack = false)
        {
            var content = owner.TriggerOpenUrl(url, title, icon, tabId, allowClose, width, lazyLoad, addins, active);
            if (isBack)
            {
                owner.ShowActive();
            }
            return content;
        }

        /// <summary>
        /// 窗口停靠在屏幕工作区: 1 左上, 2 右上, 3 左下, 4 右下, 其他居中
        /// </summary>
        public static void SetPosition(WindowBrowser browser, int position)
        {
            var area = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            var left = position == 1 || position == 3 ? area.Left : position == 2 || position == 4 ? area.Right - browser.Width : area.Left + (area.Width - browser.Width) / 2;
            var top = position == 1 || position == 2 ? area.Top : position == 3 || position == 4 ? area.Bottom - browser.Height : area.Top + (area.Height - browser.Height) / 2;
            browser.StartPosition = FormStartPosition.Manual;
            browser.Location = new Point(left, top);
        }
    }
}
