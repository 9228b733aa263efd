namespace Interop.Office.Core.Exe
{
    /// <summary>
    /// 在窗口之间传递的对象: 当前打开的压缩弹簧窗口 (其 GetParts、GetDrawing 可由其它代码调用)
    /// </summary>
    internal static class StaticTransfer
    {
        internal static SpringDesign.yasuo _yasuo;
    }
}
