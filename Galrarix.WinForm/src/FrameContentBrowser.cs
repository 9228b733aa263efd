using System.Windows.Forms;

namespace Galrarix.WinForm
{
    /// <summary>
    /// 框架窗口中一个 tab 的页面 (无边框, 停靠在 FrameBrowser 的内容区)
    /// </summary>
    public class FrameContentBrowser : BaseBrowser
    {
        public string Key { get; }

        public FrameContentBrowser(string key, string url, string icon, string title, bool lazyLoad)
            : base(url)
        {
            Key = key;
            Text = title;
            FormBorderStyle = FormBorderStyle.None;
            // 非延迟加载的 tab 创建即开始加载页面, 不等到显示
            if (!lazyLoad)
            {
                CreateHandle();
            }
        }
    }
}
