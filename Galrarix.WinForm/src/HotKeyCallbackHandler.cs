namespace Galrarix.WinForm
{
    /// <summary>
    /// 全局热键按下 (id 为注册热键时的编号)
    /// </summary>
    public delegate void HotKeyCallbackHandler(int id);
}
