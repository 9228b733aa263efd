/*
 * Bundles the options for opening one page: the URL plus an optional title, icon, tab id, close
 * permission, width, lazy-load flag, per-page add-ins and activation choice. The constructor
 * copies each argument into a settable property without checking it, so a null url or a zero width
 * is kept as given.
 */
namespace Galrarix.WinForm
{
    /// <summary>
    /// 初始化URL的参数包装类。
    /// </summary>
    public class InitUrl
    {

        /// <summary>
        /// 构造函数。
        /// </summary>
        public InitUrl(string url, string title = null, string icon = null, string tabId = null, bool allowClose = false, int width = 0, bool lazyLoad = true,IAddin[] addins = null, bool? active = null)
        {
            this.TabID = tabId;
            this.Url = url;
            this.Title = title;
            this.Icon = icon;
            this.Width = width;
            this.AllowClose = allowClose;
            this.LazyLoad = lazyLoad;
            this.Addins = addins;
            this.Active = active;
        }

        /// <summary>
        /// Tab标签唯一ID.
        /// </summary>
        public string TabID { get; set; }

        /// <summary>
        /// 地址
        /// </summary>

        public string Url { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        public string Icon{get;set;}

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 允许关闭。
        /// </summary>
        public bool AllowClose { get; set; }

        /// <summary>
        /// 是否延迟加载。
        /// </summary>
        public bool LazyLoad { get; set; }
        
        /// <summary>
        /// Null unless given, and held apart from the shared BrowserSetting.Addins list.
        /// </summary>
        public IAddin[] Addins { get; set; }
        
        /// <summary>
        /// Null by default, so callers can tell "not specified" apart from an explicit true or
        /// false.
        /// </summary>
        public bool? Active { get; set; }
    }
}
