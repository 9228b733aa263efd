namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 菜单/按钮 className类型
    /// </summary>
    public enum MenuTypeEnum 
    {
        /// <summary>
        /// 普通按钮
        /// </summary>
        button = 1,
        /// <summary>
        /// 下拉组按钮
        /// </summary>
        group = 2,
        /// <summary>
        /// 分割线
        /// </summary>
        speator = 3
    }
}
