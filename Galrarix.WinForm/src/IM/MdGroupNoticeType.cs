namespace Galrarix.WinForm.IM
{
    /// <summary>
    /// 群组通知类型 (与 IM SDK 的通知类型取值相同)
    /// </summary>
    public enum MdGroupNoticeType
    {
        /// <summary>群组解散</summary>
        Dismiss = 1,
        /// <summary>成员被邀请加入</summary>
        Invite = 2,
        /// <summary>申请加入 (发给创建者和管理员)</summary>
        Apply = 3,
        /// <summary>申请的答复</summary>
        Reply = 4,
        /// <summary>成员退出</summary>
        Quit = 5,
        /// <summary>成员被移除</summary>
        Remove = 6,
        /// <summary>成员角色变更</summary>
        SetRole = 7
    }
}
