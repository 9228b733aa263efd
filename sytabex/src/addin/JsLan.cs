using Galrarix.WinForm;
using NetDimension.NanUI;

namespace sytabex.addin
{
    /// <summary>
    /// 局域网消息插件 (页面中为 lan)
    /// </summary>
    [JSObject(JSName = "lan")]
    public class JsLan : IAddin
    {
        public BaseBrowser Owner { get; set; }

        public IAddin GetInstance(BaseBrowser owner)
        {
            return new JsLan { Owner = owner };
        }
    }

    /// <summary>
    /// 局域网消息
    /// </summary>
    public static class LanMessage
    {
        /// <summary>
        /// 退出或重启前下线。本程序中没有让客户端在局域网上线的调用, 下线时无事可做。
        /// </summary>
        public static void OffLine()
        {
        }
    }
}
