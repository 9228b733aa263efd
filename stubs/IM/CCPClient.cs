// Stand-in for the IM SDK (CCPDemo_CSharp) and its service; no vendor server. The service is a folder
// in the temp folder that every client on this machine shares: sessions/<user> holds the session of
// the user's current login (a later login of the same user takes it over and the earlier client gets
// KickedOff), inbox/<user>/ the text messages and group notices dropped for the user (read by the
// user's client every 200 ms, kept for offline users until they log in), groups/<id> the groups.
// The app token and key are kept, not checked. A voice file plays through SoundPlayer (WAV) on Windows;
// under Mono there is no audio output, and the finished callback comes after the WAV's length, at once
// for a file that cannot be played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace CCPDemo_CSharp
{
    /// <summary>
    /// 连接状态
    /// </summary>
    public enum ECConnectStateCode
    {
        CP_ECConnectStateCode_Connecting = 0,
        CP_ECConnectStateCode_OnConnectSuccess = 1,
        CP_ECConnectStateCode_OnConnectFailed = 2,
        CP_ECConnectStateCode_KickedOff = 3,
        CP_ECConnectStateCode_SdkException = 4
    }

    /// <summary>
    /// 群组通知类型
    /// </summary>
    public enum ECGroupNoticeType
    {
        Dismiss = 1,    //群组解散
        Invite = 2,     //成员被邀请加入
        Apply = 3,      //申请加入（发给创建者和管理员）
        Reply = 4,      //申请的答复
        Quit = 5,       //成员退出
        Remove = 6,     //成员被移除
        SetRole = 7     //成员角色变更
    }

    public class GroupNotice
    {
        public ECGroupNoticeType Type { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        /// <summary>操作者</summary>
        public string Sender { get; set; }
        /// <summary>被操作的成员</summary>
        public string Member { get; set; }
        /// <summary>申请理由</summary>
        public string Declared { get; set; }
        /// <summary>答复：1 同意，其它拒绝</summary>
        public int Confirm { get; set; }
        /// <summary>角色：1 创建者，2 管理员，3 成员</summary>
        public int Role { get; set; }
    }

    public class CCPClient
    {
        public const int OK = 200, BadRequest = 400, NotLoggedIn = 401, Forbidden = 403, NotFound = 404, Conflict = 409, ServerError = 500;

        static readonly string root = Path.Combine(Path.GetTempPath(), "ccp_im");
        static readonly object groupLock = new object();
        static int lastKey;

        readonly string appToken, appKey;
        readonly object pollLock = new object(), voiceLock = new object();
        string userId, session;
        Timer poll, voice;
        SoundPlayer player;

        public event Action<ECConnectStateCode> OnConnectState;
        public event Action<uint, int, string> OnSendMessageResult;
        /// <summary>(sender, receiver, content, userData)</summary>
        public event Action<string, string, string, string> OnReceiveMessage;
        public event Action<GroupNotice> OnGroupNotice;
        /// <summary>(userData of PlayVoice)</summary>
        public event Action<string> OnFinishedPlaying;

        public CCPClient(string appToken, string appKey)
        {
            this.appToken = appToken;
            this.appKey = appKey;
        }

        public void Login(string userId)
        {
            Logout();
            try
            {
                if (string.IsNullOrWhiteSpace(userId)) throw new ArgumentException("userId");
                Directory.CreateDirectory(Inbox(userId));
                Directory.CreateDirectory(Path.Combine(root, "sessions"));
                Directory.CreateDirectory(Path.Combine(root, "groups"));
                session = Guid.NewGuid().ToString("N");
                File.WriteAllText(SessionFile(userId), session);
            }
            catch
            {
                OnConnectState?.Invoke(ECConnectStateCode.CP_ECConnectStateCode_OnConnectFailed);
                return;
            }
            this.userId = userId;
            OnConnectState?.Invoke(ECConnectStateCode.CP_ECConnectStateCode_OnConnectSuccess);
            poll = new Timer(Poll, null, 0, 200);
        }

        public void Logout()
        {
            poll?.Dispose();
            poll = null;
            var me = userId;
            userId = null;
            try
            {
                if (me != null && File.ReadAllText(SessionFile(me)) == session) File.Delete(SessionFile(me));
            }
            catch (IOException) { }
        }

        void Poll(object state)
        {
            if (!Monitor.TryEnter(pollLock)) return;
            try
            {
                var me = userId;
                if (me == null) return;
                string current;
                try { current = File.ReadAllText(SessionFile(me)); }
                catch (IOException) { current = null; }
                // 同一用户在别处登录：本端下线
                if (!string.IsNullOrEmpty(current) && current != session)
                {
                    poll?.Dispose();
                    poll = null;
                    userId = null;
                    OnConnectState?.Invoke(ECConnectStateCode.CP_ECConnectStateCode_KickedOff);
                    return;
                }
                foreach (var file in Directory.GetFiles(Inbox(me), "*.msg").OrderBy(f => f, StringComparer.Ordinal))
                {
                    var envelope = JsonConvert.DeserializeObject<Envelope>(File.ReadAllText(file));
                    File.Delete(file);
                    if (envelope.Notice != null) OnGroupNotice?.Invoke(envelope.Notice);
                    else OnReceiveMessage?.Invoke(envelope.Sender, envelope.Receiver, envelope.Content, envelope.Domain);
                }
            }
            catch { }
            finally { Monitor.Exit(pollLock); }
        }

        /// <summary>
        /// Sends text to a user, or to every other member when receiver is a group id. Returns 0 and
        /// the matchKey that the send result carries later.
        /// </summary>
        public int SendTextMessage(string receiver, string text, string userData, out uint matchKey)
        {
            matchKey = 0;
            var me = userId;
            if (me == null) return NotLoggedIn;
            if (string.IsNullOrEmpty(receiver)) return BadRequest;
            var key = matchKey = (uint)Interlocked.Increment(ref lastKey);
            var envelope = new Envelope { Sender = me, Receiver = receiver, Content = text, Domain = userData ?? "" };
            ThreadPool.QueueUserWorkItem(_ =>
            {
                int code = OK;
                string error = "";
                try
                {
                    var group = Load(receiver);
                    foreach (var user in group == null ? new[] { receiver } : group.Members.Keys.Where(u => u != me).ToArray())
                        Drop(user, envelope);
                }
                catch (Exception e) { code = ServerError; error = e.Message; }
                OnSendMessageResult?.Invoke(key, code, error);
            });
            return 0;
        }

        #region 群组
        public void CreateGroup(string name, int scope, Action<int, string, string> complete)
        {
            if (userId == null || string.IsNullOrWhiteSpace(name))
            {
                complete?.Invoke(userId == null ? NotLoggedIn : BadRequest, "", Describe(userId == null ? NotLoggedIn : BadRequest));
                return;
            }
            var group = new GroupData { GroupId = "g" + Guid.NewGuid().ToString("N").Substring(0, 12), Name = name, Scope = scope, Owner = userId };
            group.Members[userId] = 1;
            lock (groupLock) File.WriteAllText(GroupFile(group.GroupId), JsonConvert.SerializeObject(group));
            complete?.Invoke(OK, group.GroupId, "");
        }

        public void DismissGroup(string groupId, Action<int, string, string> complete)
        {
            Change(groupId, complete, g =>
            {
                if (g.Owner != userId) return Forbidden;
                g.Dismissed = true;
                Notify(g, new GroupNotice { Type = ECGroupNoticeType.Dismiss }, Others(g));
                return OK;
            });
        }

        public void InviteJoinGroup(string groupId, string[] members, Action<int, string, string> complete)
        {
            Change(groupId, complete, g =>
            {
                if (!g.Members.ContainsKey(userId)) return Forbidden;
                if (members == null || members.Length == 0) return BadRequest;
                foreach (var member in members.Where(m => !string.IsNullOrEmpty(m) && !g.Members.ContainsKey(m)))
                {
                    g.Members[member] = 3;
                    Notify(g, new GroupNotice { Type = ECGroupNoticeType.Invite, Member = member }, Others(g));
                }
                return OK;
            });
        }

        public void ApplyJoinGroup(string groupId, string declared, Action<int, string, string> complete)
        {
            Change(groupId, complete, g =>
            {
                if (g.Members.ContainsKey(userId)) return Conflict;
                g.Applicants[userId] = declared ?? "";
                Notify(g, new GroupNotice { Type = ECGroupNoticeType.Apply, Member = userId, Declared = declared },
                    g.Members.Where(m => m.Value <= 2).Select(m => m.Key));
                return OK;
            });
        }

        public void ReplyRequestJoinGroup(string groupId, string member, int confirm, Action<int, string, string> complete)
        {
            Change(groupId, complete, g =>
            {
                if (Role(g, userId) > 2) return Forbidden;
                if (member == null || !g.Applicants.Remove(member)) return NotFound;
                if (confirm == 1) g.Members[member] = 3;
                Notify(g, new GroupNotice { Type = ECGroupNoticeType.Reply, Member = member, Confirm = confirm }, Others(g).Append(member).Distinct());
                return OK;
            });
        }

        public void DeleteGroupMember(string groupId, string member, Action<int, string, string> complete)
        {
            Change(groupId, complete, g =>
            {
                if (Role(g, userId) > 2 || member == g.Owner) return Forbidden;
                if (member == null || !g.Members.Remove(member)) return NotFound;
                Notify(g, new GroupNotice { Type = ECGroupNoticeType.Remove, Member = member }, Others(g).Append(member));
                return OK;
            });
        }

        public void QuitGroup(string groupId, Action<int, string, string> complete)
        {
            Change(groupId, complete, g =>
            {
                // 创建者不能退出，只能解散
                if (g.Owner == userId) return Forbidden;
                if (!g.Members.Remove(userId)) return NotFound;
                Notify(g, new GroupNotice { Type = ECGroupNoticeType.Quit, Member = userId }, Others(g));
                return OK;
            });
        }

        public void SetGroupMemberRole(string groupId, string member, int role, Action<int, string, string> complete)
        {
            Change(groupId, complete, g =>
            {
                if (g.Owner != userId || member == g.Owner) return Forbidden;
                if (role != 2 && role != 3) return BadRequest;
                if (member == null || !g.Members.ContainsKey(member)) return NotFound;
                g.Members[member] = role;
                Notify(g, new GroupNotice { Type = ECGroupNoticeType.SetRole, Member = member, Role = role }, Others(g));
                return OK;
            });
        }

        /// <summary>
        /// Runs one group operation under the lock: loads the group, applies change (which returns a
        /// code), saves it when the code is OK, and calls complete(code, groupId, error text).
        /// </summary>
        void Change(string groupId, Action<int, string, string> complete, Func<GroupData, int> change)
        {
            int code;
            lock (groupLock)
            {
                var group = userId == null ? null : Load(groupId);
                code = userId == null ? NotLoggedIn : group == null ? NotFound : change(group);
                if (code == OK)
                {
                    if (group.Dismissed) File.Delete(GroupFile(groupId));
                    else File.WriteAllText(GroupFile(groupId), JsonConvert.SerializeObject(group));
                }
            }
            complete?.Invoke(code, groupId ?? "", code == OK ? "" : Describe(code));
        }

        IEnumerable<string> Others(GroupData g) => g.Members.Keys.Where(u => u != userId).ToList();

        static int Role(GroupData g, string user) => user != null && g.Members.TryGetValue(user, out var role) ? role : int.MaxValue;

        void Notify(GroupData g, GroupNotice notice, IEnumerable<string> receivers)
        {
            notice.GroupId = g.GroupId;
            notice.GroupName = g.Name;
            notice.Sender = userId;
            foreach (var user in receivers)
                Drop(user, new Envelope { Sender = userId, Receiver = user, Notice = notice });
        }

        static GroupData Load(string groupId)
        {
            var file = GroupFile(groupId ?? "");
            return groupId != "" && File.Exists(file) ? JsonConvert.DeserializeObject<GroupData>(File.ReadAllText(file)) : null;
        }

        static string Describe(int code)
        {
            switch (code)
            {
                case NotLoggedIn: return "未登录";
                case Forbidden: return "没有权限";
                case NotFound: return "群组或成员不存在";
                case Conflict: return "已是群组成员";
                default: return "参数错误";
            }
        }
        #endregion

        #region 语音
        public void PlayVoice(string file, string userData)
        {
            StopPlayVoice();
            int ms = WavMilliseconds(file);
            if (ms > 0 && Type.GetType("Mono.Runtime") == null)
            {
                try { (player = new SoundPlayer(file)).Play(); }
                catch { ms = 0; }
            }
            Timer timer = null;
            timer = new Timer(_ =>
            {
                lock (voiceLock)
                {
                    if (voice != timer) return;
                    voice = null;
                }
                timer.Dispose();
                OnFinishedPlaying?.Invoke(userData);
            });
            lock (voiceLock) voice = timer;
            timer.Change(ms, Timeout.Infinite);
        }

        public void StopPlayVoice()
        {
            lock (voiceLock)
            {
                voice?.Dispose();
                voice = null;
            }
            player?.Stop();
            player = null;
        }

        /// <summary>
        /// The length of a PCM WAV file (data size / byte rate), 0 for anything else.
        /// </summary>
        static int WavMilliseconds(string file)
        {
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(file)))
                {
                    Func<string> tag = () => Encoding.ASCII.GetString(reader.ReadBytes(4));
                    if (tag() != "RIFF") return 0;
                    reader.ReadInt32();
                    if (tag() != "WAVE") return 0;
                    int byteRate = 0;
                    while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                    {
                        string id = tag();
                        int size = reader.ReadInt32();
                        if (id == "data") return byteRate > 0 ? (int)(size * 1000L / byteRate) : 0;
                        if (id == "fmt ")
                        {
                            reader.ReadBytes(8);
                            byteRate = reader.ReadInt32();
                            size -= 12;
                        }
                        reader.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
                    }
                }
            }
            catch { }
            return 0;
        }
        #endregion

        static string Inbox(string user) => Path.Combine(root, "inbox", user);
        static string SessionFile(string user) => Path.Combine(root, "sessions", user);
        static string GroupFile(string groupId) => Path.Combine(root, "groups", groupId);

        /// <summary>
        /// Drops a message into the user's inbox; written aside and moved in, so a reader never sees
        /// half of it.
        /// </summary>
        static void Drop(string user, Envelope envelope)
        {
            var dir = Inbox(user);
            Directory.CreateDirectory(dir);
            var name = Path.Combine(dir, DateTime.UtcNow.Ticks.ToString("D20") + "_" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(name + ".tmp", JsonConvert.SerializeObject(envelope));
            File.Move(name + ".tmp", name + ".msg");
        }

        class Envelope
        {
            public string Sender, Receiver, Content, Domain;
            public GroupNotice Notice;
        }

        class GroupData
        {
            public string GroupId, Name, Owner;
            public int Scope;
            public bool Dismissed;
            /// <summary>成员及角色：1 创建者，2 管理员，3 成员</summary>
            public Dictionary<string, int> Members = new Dictionary<string, int>();
            /// <summary>申请人及申请理由</summary>
            public Dictionary<string, string> Applicants = new Dictionary<string, string>();
        }
    }
}
