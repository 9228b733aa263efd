/*
 * Connects the IM client library to browser pages as the script object "im". Each page gets its
 * own instance that stores the names of the page's script callbacks. It builds script calls from
 * those names and runs them on the page when the library raises login, send-result, receive,
 * group-notice or voice events. A static map records which pages registered for each event, so
 * every instance reacts to a shared library event but writes only to its own page. Login must run
 * before the send and group calls; those check the shared online flag and give up while it is
 * false.
 */
using CCPDemo_CSharp;
using Galrarix.WinForm;
using Galrarix.WinForm.IM;
using Newtonsoft.Json;
using NetDimension.NanUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace sytabex.addin
{
    [JSObject(JSName = "im")]
    public class JsNetMessage : IAddin
    {
        /// <summary>
        /// Static, so the library's Init runs once per process however many pages log in.
        /// </summary>
        private static Boolean isInit = false;
        /// <summary>
        /// Script function names given by the page, one per event kind; each is formatted into a
        /// call such as "fn(3)" when its event fires.
        /// </summary>
        private String loginChanged;
        private String messageSendResult;
        private String messageReceive;
        private String groupNoticeReceive;
        private String playVoiceFinished;

        /// <summary>
        /// Shared by all instances: event key ("login", "sendResult", "recvMsg", "groupNotice",
        /// "playVoiceFinished") to the pages that registered for it.
        /// </summary>
        private static Dictionary<string, List<BaseBrowser>> registForms = new Dictionary<string, List<BaseBrowser>>();
        /// <summary>
        /// Domain passed to PlayVoice mapped to the session key given with it; read and removed
        /// when playback finishes.
        /// </summary>
        private static Dictionary<string, string> voiceDic = new Dictionary<string, string>();

        public BaseBrowser Owner { get; set; }

        /// <summary>
        /// Gives each page a fresh instance bound to that page, so callback names and event output
        /// stay per page.
        /// </summary>
        public IAddin GetInstance(BaseBrowser owner)
        {
            return new JsNetMessage { Owner = owner };
        }

        [JSFunction(JSName = "login")]
        public void Login(String userId, String loginChanged)
        {
            // A second login while online does nothing, so the callback name and handler from the
            // first login stay in use.
            if (Config.IsIMOnline == true) return;
            registEvent("login");    
           
            this.loginChanged = loginChanged;

            // Reports the connecting state at once, before the library answers, by calling the
            // page's callback on the UI thread.
            Owner.RequireUIThread(() =>
            {
                Owner.ExecuteJavascript(String.Format("{0}({1})", loginChanged, (Int32)ECConnectStateCode.CP_ECConnectStateCode_Connecting));
            });

            // Removing before adding keeps this instance from being subscribed twice when Login is
            // called again.
            NetMessage.OnLoginStateChanged -= NetMessage_OnLoginStateChanged;
            NetMessage.OnLoginStateChanged += NetMessage_OnLoginStateChanged;
            try
            {
                if (isInit == false)
                {
                    NetMessage.Init(Config.ImAppToken, Config.ImAppKey, false);
                    isInit = true;
                }
                // If Init or Login throws, the catch reports connect-failed to the same callback.
                NetMessage.Login(userId);
            }
            catch { Owner.ExecuteJavascript(String.Format("{0}({1})", loginChanged, (Int32)ECConnectStateCode.CP_ECConnectStateCode_OnConnectFailed)); }
        }
        
        private void NetMessage_OnLoginStateChanged(CCPDemo_CSharp.ECConnectStateCode code)
        {
            // Only connect-failed, kicked-off and SDK-exception mark IM offline; every other code,
            // connecting included, marks it online.
            switch(code)
            {
                case ECConnectStateCode.CP_ECConnectStateCode_OnConnectFailed:
                case ECConnectStateCode.CP_ECConnectStateCode_KickedOff://登陆后被顶下线后会出现此状态
                case ECConnectStateCode.CP_ECConnectStateCode_SdkException: //sdk 抛出异常
                    Config.IsIMOnline = false;
                    break;
                default:
                    Config.IsIMOnline = true;
                    break;
            }

            // Sends this instance's callback name to its own page, if registered under "login".
            noticeEvent("login", String.Format("{0}({1})", loginChanged, (Int32)code));

            //如果为开发模式或者未被踢下线
            if (BrowserSetting.IsDebug || code != ECConnectStateCode.CP_ECConnectStateCode_KickedOff) return;

            // From here on only a kick-off outside debug mode: the default browser is closed, the
            // chat form is brought forward with a 342 by 232 offline notice window, and the tray
            // menu is removed.
            if (BrowserSetting.ExistDefaultBrowser)
            {
                BrowserSetting.DefaultBrowser.RequireUIThread(() =>
                {
                    BrowserSetting.DefaultBrowser.Close();
                });
            }

            Config.frmChat.RequireUIThread(() =>
            {
                Config.frmChat.Activate();
                WebForm.OpenWindow(Url.LocalFormat("offline"), "被踢下线提醒", 342, 232, false);
            });
            MelretraTray.tray.ContextMenuStrip = null;
        }

        [JSFunction(JSName = "sendText")]
        public uint SendTextMessage(String text, String userId, String domain = "")
        {
            // Filled by SendText through ref; returned only when SendText gives 0, so a result of
            // 0 means offline or failed.
            uint key = 0;
            if (Config.IsIMOnline == false)
            {
                return 0;
            }
            // Null or whitespace domains are sent as an empty string.
            if (String.IsNullOrWhiteSpace(domain))
                domain = "";
            if(NetMessage.SendText(text,userId, domain, ref key) == 0)
                return key;
            return 0;
        }

        [JSFunction(JSName = "createGroup")]
        public void CreateGroup(String groupName, Int32 scope = 2, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                // While offline the callback still runs at once with reason 0, an empty group id
                // and an offline message.
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            // The callback arguments are JSON-serialized so quotes in them cannot break the
            // script; null becomes "". With reason 0, group id g1 and a null attach it runs
            // complete(0,"g1", "").
            NetMessage.CreateGroup(groupName, scope, complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "dismissGroup")]
        public void DismissGroup(String groupKey, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            NetMessage.DismissGroup(groupKey, complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "inviteJoinGroup")]
        public void InviteJoinGroup(String groupKey, String userIdArray, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            // userIdArray is a JSON array of user ids, such as ["a","b"], turned into a string
            // array here.
            NetMessage.InviteJoinGroup(groupKey,
                JsonConvert.DeserializeObject<String[]>(userIdArray), complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "applyJoinGroup")]
        public void ApplyJoinGroup(String groupKey, String declared, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            NetMessage.ApplyJoinGroup(groupKey, declared, complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "replyRequestJoinGroup")]
        public void ReplyRequestJoinGroup(String groupKey, String userId, Int32 confirm, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            NetMessage.ReplyRequestJoinGroup(groupKey, userId, confirm, complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "deleteGroupMember")]
        public void DeleteGroupMember(String groupKey, String userId, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            NetMessage.DeleteGroupMember(groupKey, userId, complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "quitGroup")]
        public void QuitGroup(String groupKey, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            NetMessage.QuitGroup(groupKey, complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "setGroupMemberRole")]
        public void SetGroupMemberRole(String groupKey, String userId, Int32 role = 2, String complete = null)
        {
            if (Config.IsIMOnline == false)
            {
                Owner.ExecuteJavascript(complete + "(0,'', '即时通讯离线，请检查网络状况！')");
                return;
            }

            NetMessage.SetGroupMemberRole(groupKey, userId, role, complete == null ? null : new GroupCompleteHandler((Int32 reason, String groupId, String attach) =>
                Owner.ExecuteJavascript(String.Format("{0}({1},{2}, {3})", complete, reason, JsonConvert.SerializeObject(groupId ?? ""), JsonConvert.SerializeObject(attach ?? "")))));
        }

        [JSFunction(JSName = "registerSendMsgResultEvent")]
        public void RegisterSendMsgResultEvent(String _messageSendResult)
        {
            // Each registration replaces this instance's callback name; registEvent adds the page
            // only once per key.
            messageSendResult = _messageSendResult;         
            registEvent("sendResult");

            NetMessage.OnSendTextMessageResult -= NetMessage_OnSendTextMessageResult;
            NetMessage.OnSendTextMessageResult += NetMessage_OnSendTextMessageResult;
        }

        private void NetMessage_OnSendTextMessageResult(UInt32 matchKey, Int32 result, String errorMsg)
        {
            // errorMsg is JSON-serialized so it arrives as a script string literal, and null
            // arrives as null.
            noticeEvent("sendResult", String.Format("{0}({1},{2},{3})", messageSendResult, matchKey, result, JsonConvert.SerializeObject(errorMsg)));
        }

        [JSFunction(JSName = "registerReceiveEvent")]
        public void RegisterReceiveEvent(String _messageReceive)
        {
            messageReceive = _messageReceive;           
            registEvent("recvMsg");

            NetMessage.OnReceiveTextMessage -= NetMessage_OnReceiveTextMessage;
            NetMessage.OnReceiveTextMessage += NetMessage_OnReceiveTextMessage;
        }

        private void NetMessage_OnReceiveTextMessage(string sender, string receiver, string msgContent, String domain)
        {
            // Messages whose domain lacks this prefix are dropped before any page sees them.
            if (!domain.StartsWith("2019")) return;
            noticeEvent("recvMsg", messageReceive + "(" + JsonConvert.SerializeObject(sender ?? "") + "," + JsonConvert.SerializeObject(receiver ?? "") + "," + JsonConvert.SerializeObject(msgContent) + "," + JsonConvert.SerializeObject(domain) + ")");
        }

        [JSFunction(JSName = "registerGroupNoticeEvent")]
        public void RegisterGroupNoticeReceiveEvent(String _groupNoticeReceive)
        {
            groupNoticeReceive = _groupNoticeReceive;            
            registEvent("groupNotice");

            NetMessage.OnReceiveGroupNotice -= NetMessage_OnReceiveGroupNotice;
            NetMessage.OnReceiveGroupNotice += NetMessage_OnReceiveGroupNotice;
        }

        private void NetMessage_OnReceiveGroupNotice(MdGroupNoticeType noticeType, Object notice)
        {
            noticeEvent("groupNotice", String.Format("{0}({1},{2})", groupNoticeReceive, (Int32)noticeType, JsonConvert.SerializeObject(notice)));
        }

        /// <summary>
        /// Adds this page under the key once; a page already in the list is not added again.
        /// </summary>
        private void registEvent(String key)
        {
            List<BaseBrowser> forms;
            if (registForms.TryGetValue(key, out forms) == false)
                registForms[key] = forms = new List<BaseBrowser>();
            else if (forms.Contains(Owner))
                return;
            forms.Add(Owner);
        }

        /// <summary>
        /// Reaches only pages still listed under the key, so a page that never registered gets
        /// nothing.
        /// </summary>
        private void noticeEvent(String key, String command)
        {
            List<BaseBrowser> forms;
            if (registForms.TryGetValue(key, out forms))
            {
                // Walks backwards so RemoveAt does not skip the next entry. Disposed pages are
                // pruned only when an event fires. Every page's instance handles the event, so
                // each runs the command on its own page only.
                for (Int32 i = forms.Count - 1; i >= 0; i--)
                {
                    var form = forms[i];
                    if (form.IsDisposed == true)
                        forms.RemoveAt(i);
                    else if (form == Owner)
                        form.ExecuteJavascript(command);
                }
            }
        }

        //播放语音文件，如果同时有多个播放，会先停止，播放这个文件
        [JSFunction(JSName = "playVoice")]
        public void PlayVoice(String fileName, String sessionKey,String domain, bool isStop = false)
        {
            try
            {
                // A missing file ends the call without stopping current playback; any exception is
                // swallowed.
                if (!File.Exists(fileName))
                    return;
                if (!isStop)
                {
                    NetMessage.StopPlayVoice();
                    // A later play with the same domain replaces the stored session key.
                    voiceDic[domain] = sessionKey;
                    NetMessage.PlayVoice(fileName, domain);
                }
                else
                {
                    NetMessage.StopPlayVoice();
                }
            }
            catch { }
        }

        [JSFunction(JSName = "registerPlayVoiceFinishedEvent")]
        public void RegisterPlayVoiceFinishedEvent(String _playVoiceFinished)
        {
            playVoiceFinished = _playVoiceFinished;
            registEvent("playVoiceFinished");

            NetMessage.OnFinishedPlaying -= NetMessage_OnFinishedPlaying;
            NetMessage.OnFinishedPlaying += NetMessage_OnFinishedPlaying;
        }
        private void NetMessage_OnFinishedPlaying(String domain)
        {
            string sessionKey = string.Empty;
            // Takes the first stored key that contains the reported domain, passes its stored
            // value and the key to the callback, then removes that entry.
            foreach(var kv in voiceDic)
            {
                if (kv.Key.Contains(domain))
                {
                    sessionKey = kv.Key;
                    noticeEvent("playVoiceFinished", playVoiceFinished + "(" + JsonConvert.SerializeObject(kv.Value ?? "") + "," + JsonConvert.SerializeObject(sessionKey) + ")");
                    break;
                }
            }
            if (!string.IsNullOrEmpty(sessionKey))
            {
                voiceDic.Remove(sessionKey);
            }
            else
            {
                // With no matching entry the callback gets an empty string and the reported
                // domain.
                noticeEvent("playVoiceFinished", playVoiceFinished + "(''," + JsonConvert.SerializeObject(domain ?? "") + ")");
            }
        }
    }
}
