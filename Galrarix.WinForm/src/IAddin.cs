namespace Galrarix.WinForm
{
    /// <summary>
    /// 浏览器插件 (JS 对象)。每个窗口通过 GetInstance 取得自己的实例并注册。
    /// </summary>
    public interface IAddin
    {
        /// <summary>
        /// 所属窗口
        /// </summary>
        BaseBrowser Owner { get; set; }

        /// <summary>
        /// 为窗口 owner 取得要注册的插件实例
        /// </summary>
        IAddin GetInstance(BaseBrowser owner);
    }
}
