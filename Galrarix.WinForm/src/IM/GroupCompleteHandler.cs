namespace Galrarix.WinForm.IM
{
    /// <summary>
    /// 群组操作完成 (reason 为 200 时成功, 否则 attach 为错误说明)
    /// </summary>
    public delegate void GroupCompleteHandler(int reason, string groupId, string attach);
}
