/*
 * Wraps a single CCPClient for the whole process and turns its callbacks into static events that
 * other code subscribes to. Init must run before Login, SendText, PlayVoice or the group calls,
 * because those methods use the client directly. Calling Init again logs out the old client and
 * creates a new one. Each group call passes its GroupCompleteHandler through Done, which adapts
 * the handler to the SDK's callback type.
 */
using System;
using CCPDemo_CSharp;

namespace Galrarix.WinForm.IM
{
    /// <summary>
    /// 即时通讯: 对 IM SDK 的封装 (一个进程一个登录)。SDK 的回调在 SDK 的线程上转为下面的事件。
    /// </summary>
    public static class NetMessage
    {
        /// <summary>
        /// Set by Init and null until then.
        /// </summary>
        static CCPClient client;

        public static event Action<ECConnectStateCode> OnLoginStateChanged;
        /// <summary>(matchKey, result, errorMsg); result 为 200 时发送成功</summary>
        public static event Action<uint, int, string> OnSendTextMessageResult;
        /// <summary>(sender, receiver, content, domain)</summary>
        public static event Action<string, string, string, string> OnReceiveTextMessage;
        /// <summary>
        /// Raised with the notice's numeric Type cast to MdGroupNoticeType, together with the raw
        /// notice object.
        /// </summary>
        public static event Action<MdGroupNoticeType, object> OnReceiveGroupNotice;
        /// <summary>(domain)</summary>
        public static event Action<string> OnFinishedPlaying;

        /// <summary>
        /// 初始化 SDK (isTest: 测试环境; 本机的替身服务只有一个环境)
        /// </summary>
        public static void Init(string appToken, string appKey, bool isTest)
        {
            // On the first call client is null and nothing is logged out.
            client?.Logout();
            client = new CCPClient(appToken, appKey);
            // Each handler reads the static event when the callback fires, so subscribers added
            // after Init still receive it.
            client.OnConnectState += code => OnLoginStateChanged?.Invoke(code);
            client.OnSendMessageResult += (key, result, error) => OnSendTextMessageResult?.Invoke(key, result, error);
            client.OnReceiveMessage += (sender, receiver, content, domain) => OnReceiveTextMessage?.Invoke(sender, receiver, content, domain);
            // A notice Type outside 1 to 7 is still cast and passed on unchanged.
            client.OnGroupNotice += notice => OnReceiveGroupNotice?.Invoke((MdGroupNoticeType)notice.Type, notice);
            client.OnFinishedPlaying += domain => OnFinishedPlaying?.Invoke(domain);
        }

        /// <summary>
        /// Login, SendText and the group calls need Init to have run first.
        /// </summary>
        public static void Login(string userId) => client.Login(userId);

        /// <summary>
        /// Does nothing before Init, and StopPlayVoice behaves the same way.
        /// </summary>
        public static void Logout() => client?.Logout();

        /// <summary>
        /// 发送文本消息; 返回 0 时 key 为之后发送结果里的 matchKey
        /// </summary>
        public static int SendText(string text, string userId, string domain, ref uint key)
        {
            // The SDK's matchKey is copied into the caller's key. Keep it to match the later
            // OnSendTextMessageResult that carries the same value.
            int result = client.SendTextMessage(userId, text, domain, out uint matchKey);
            key = matchKey;
            return result;
        }

        public static void CreateGroup(string groupName, int scope, GroupCompleteHandler complete) => client.CreateGroup(groupName, scope, Done(complete));

        public static void DismissGroup(string groupId, GroupCompleteHandler complete) => client.DismissGroup(groupId, Done(complete));

        public static void InviteJoinGroup(string groupId, string[] members, GroupCompleteHandler complete) => client.InviteJoinGroup(groupId, members, Done(complete));

        public static void ApplyJoinGroup(string groupId, string declared, GroupCompleteHandler complete) => client.ApplyJoinGroup(groupId, declared, Done(complete));

        /// <summary>
        /// 答复加入申请 (confirm 为 1 时同意)
        /// </summary>
        public static void ReplyRequestJoinGroup(string groupId, string userId, int confirm, GroupCompleteHandler complete) => client.ReplyRequestJoinGroup(groupId, userId, confirm, Done(complete));

        public static void DeleteGroupMember(string groupId, string userId, GroupCompleteHandler complete) => client.DeleteGroupMember(groupId, userId, Done(complete));

        public static void QuitGroup(string groupId, GroupCompleteHandler complete) => client.QuitGroup(groupId, Done(complete));

        /// <summary>
        /// 设置成员角色 (2 管理员, 3 成员)
        /// </summary>
        public static void SetGroupMemberRole(string groupId, string userId, int role, GroupCompleteHandler complete) => client.SetGroupMemberRole(groupId, userId, role, Done(complete));

        /// <summary>
        /// A null handler becomes a null callback. Otherwise the handler is wrapped with the same
        /// (reason, groupId, attach) parameter order.
        /// </summary>
        static Action<int, string, string> Done(GroupCompleteHandler complete) => complete == null ? null : new Action<int, string, string>(complete);

        /// <summary>
        /// 播放语音文件, 播放完后触发 OnFinishedPlaying(domain)
        /// </summary>
        public static void PlayVoice(string file, string domain) => client.PlayVoice(file, domain);

        /// <summary>
        /// Like Logout, this does nothing when no client exists.
        /// </summary>
        public static void StopPlayVoice() => client?.StopPlayVoice();
    }
}
