namespace Galrarix.WinForm
{
    /// <summary>
    /// 在窗口线程上执行并返回结果的委托 (Owner.Invoke(new JsAction(() => ...)))
    /// </summary>
    public delegate object JsAction();
}
