/*
 * Calls the pages' im and melretra objects directly on the UI thread and checks the scripts the
 * page ran, with a Peer client logged in to the same service as the other side. One chat page
 * logged in as a random per-run user is shared through Online, which logs in again whenever the
 * last recorded state is not success, so a test that gets the user kicked off leaves the next one
 * able to reconnect. Screenshot tests find the capture form among the open forms and drive it
 * through its protected mouse handlers, and the hotkey test feeds a WM_HOTKEY message into the
 * frame's WndProc.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using _SCREEN_CAPTURE;
using CCPDemo_CSharp;
using Galrarix.Melretra.Library;
using Galrarix.WinForm;
using Galrarix.WinForm.IM;
using Newtonsoft.Json;
using sytabex;
using sytabex.addin;
using Tests.WinForm;
using Xunit;

namespace Tests.IM
{
    /// <summary>
    /// The pages' "im" and "melretra" objects, called as a page calls them, over the IM stand-in's
    /// service and the capture window.
    /// </summary>
    [Collection("WinForm")]
    public class ImTests
    {
        // no member's signature names a client (sytabex) type: the runner reads them before the tests' resolver
        // can load the client
        // a user of its own per run, so runs at the same moment and files left by earlier runs don't meet
        static readonly string user = "t" + Guid.NewGuid().ToString("N").Substring(0, 10), peerId = user + "p";
        /// <summary>
        /// The shared logged-in page, kept for the whole run.
        /// </summary>
        static BaseBrowser chat;
        /// <summary>
        /// The last connection state reported through NetMessage.OnLoginStateChanged.
        /// </summary>
        static ECConnectStateCode state;

        /// <summary>
        /// Each page carries the im and melretra objects the tests fetch by name.
        /// </summary>
        static BaseBrowser Page() => Ui.Loaded(new BaseBrowser("http://local.test/web/message.html", false, new JsNetMessage(), new JsMelretra()));


        /// <summary>
        /// The page that logged the user in through im.login(user, "onState"); logs in again after a kick-off.
        /// </summary>
        static BaseBrowser Online()
        {
            // The page is made and the static handler added only once, so repeated calls do not
            // stack handlers.
            if (chat == null)
            {
                chat = Page();
                NetMessage.OnLoginStateChanged += code => state = code;
            }
            if (state != ECConnectStateCode.CP_ECConnectStateCode_OnConnectSuccess)
            {
                Ui.Js<JsNetMessage>(chat, "im").Login(user, "onState");
                // Login is asynchronous, so Pump waits for the state handler to report success.
                Assert.True(Ui.Pump(() => state == ECConnectStateCode.CP_ECConnectStateCode_OnConnectSuccess));
            }
            return chat;
        }

        /// <summary>
        /// True once the page has run exactly this script, compared as a whole string.
        /// </summary>
        static bool Ran(BaseBrowser page, string script) => Ui.Pump(() => Ui.Scripts(page).Contains(script));

        /// <summary>
        /// Another client of the IM service on this machine.
        /// </summary>
        sealed class Peer : IDisposable
        {
            public readonly CCPClient Client = new CCPClient("YOUR_IM_APP_TOKEN", "YOUR_IM_APP_KEY");
            readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();

            public Peer(string id)
            {
                // Each event is logged in a fixed text form that Got matches exactly.
                Client.OnReceiveMessage += (sender, receiver, content, domain) => log.Enqueue($"{sender}>{receiver}:{content}");
                Client.OnGroupNotice += notice => log.Enqueue($"{notice.Type}:{notice.Member}");
                Client.OnSendMessageResult += (key, result, error) => log.Enqueue($"sent {key} {result}");
                Client.Login(id);
            }

            public bool Got(string entry) => Ui.Pump(() => log.Contains(entry));

            /// <summary>
            /// Logging out lets a later Peer log in with the same id.
            /// </summary>
            public void Dispose() => Client.Logout();
        }

        [Fact]
        public void Login_CallsBackConnecting_ThenOnline() => Ui.Run(() =>
        {
            var page = Online();
            // onState(1) must have been run, and the page's first state callback must be
            // onState(0).
            Assert.True(Ran(page, "onState(1)"));
            Assert.Equal("onState(0)", Ui.Scripts(page).First(s => s.StartsWith("onState(")));
        });

        [Fact]
        public void SendText_ReturnsTheKey_ThatItsResultCarries_AndThePeerGetsTheText() => Ui.Run(() =>
        {
            var page = Online();
            using (var peer = new Peer(peerId))
            {
                Ui.Js<JsNetMessage>(page, "im").RegisterSendMsgResultEvent("onSent");
                var key = Ui.Js<JsNetMessage>(page, "im").SendTextMessage("你好", peerId, null);
                // A key of 0 is what the offline case returns, so a nonzero key means the send was
                // accepted.
                Assert.NotEqual(0u, key);
                // The result callback carries the same key, status 200 and an empty error text.
                Assert.True(Ran(page, $"onSent({key},200,\"\")"));
                Assert.True(peer.Got($"{user}>{peerId}:你好"));
            }
        });

        [Fact]
        public void ReceivedTexts_ReachEachRegisteredPageOnce_OnlyThoseWhoseDomainStartsWith2019() => Ui.Run(() =>
        {
            var page = Online();
            Ui.Js<JsNetMessage>(page, "im").RegisterReceiveEvent("onMsg");
            using (var other = Page())
            using (var peer = new Peer(peerId))
            {
                Ui.Js<JsNetMessage>(other, "im").RegisterReceiveEvent("onOther");
                // the dropped one goes first, so it has been read when the second arrives
                peer.Client.SendTextMessage(user, "旧消息", "2018-1", out var first);
                Assert.True(peer.Got($"sent {first} 200"));
                peer.Client.SendTextMessage(user, "在吗", "2019-1", out _);
                Assert.True(Ran(page, $"onMsg(\"{peerId}\",\"{user}\",\"在吗\",\"2019-1\")"));
                Assert.True(Ran(other, $"onOther(\"{peerId}\",\"{user}\",\"在吗\",\"2019-1\")"));
                // each page runs its own callback, and only once
                Assert.Single(Ui.Scripts(page), s => s.Contains("在吗"));
                Assert.Single(Ui.Scripts(other), s => s.Contains("在吗"));
                Assert.DoesNotContain(Ui.Scripts(page), s => s.Contains("旧消息"));
            }
        });

        [Fact]
        public void Group_CreateJoinQuitDismiss_CallBackAndNotify() => Ui.Run(() =>
        {
            var page = Online();
            var im = Ui.Js<JsNetMessage>(page, "im");
            im.RegisterGroupNoticeReceiveEvent("onNotice");
            using (var peer = new Peer(peerId))
            {
                im.CreateGroup("设计组", 2, "onCreated");
                // The group id is taken from the create callback, which must have the exact form
                // onCreated(200,"g…", "") with a space before the last argument.
                var groupId = Regex.Match(Ui.Scripts(page).Last(s => s.StartsWith("onCreated(")), "^onCreated\\(200,\"(g\\w+)\", \"\"\\)$").Groups[1].Value;
                Assert.NotEmpty(groupId);

                peer.Client.ApplyJoinGroup(groupId, "申请加入", null);
                // The join request arrives as an Apply notice whose JSON carries the request text
                // as Declared.
                Assert.True(Ui.Pump(() => Ui.Scripts(page).Any(s => s.StartsWith($"onNotice({(int)MdGroupNoticeType.Apply},") && s.Contains("\"Declared\":\"申请加入\""))));
                im.ReplyRequestJoinGroup(groupId, peerId, 1, "onReplied");
                Assert.Contains($"onReplied(200,\"{groupId}\", \"\")", Ui.Scripts(page));
                // The peer logs the reply notice as Reply followed by its own id.
                Assert.True(peer.Got($"Reply:{peerId}"));

                peer.Client.QuitGroup(groupId, null);
                // The quit notice names the leaving member.
                Assert.True(Ui.Pump(() => Ui.Scripts(page).Any(s => s.StartsWith($"onNotice({(int)MdGroupNoticeType.Quit},") && s.Contains($"\"Member\":\"{peerId}\""))));

                im.DismissGroup(groupId, "onDismissed");
                Assert.Contains($"onDismissed(200,\"{groupId}\", \"\")", Ui.Scripts(page));
            }
        });

        [Fact]
        public void PlayVoice_CallsBackWhenTheSoundHasPlayed_WithTheSessionOfItsDomain() => Ui.Run(() =>
        {
            var page = Online();
            var wav = Path.Combine(Path.GetTempPath(), user + ".wav");
            // 8 kHz, 8 bit, mono: 3200 bytes are 400 ms
            using (var writer = new BinaryWriter(File.Create(wav)))
            {
                // The RIFF size is 36 header bytes after this field plus the 3200 data bytes.
                writer.Write("RIFF".ToCharArray()); writer.Write(36 + 3200); writer.Write("WAVEfmt ".ToCharArray());
                // A 16-byte fmt chunk: PCM format 1, one channel, 8000 samples per second and 8000
                // bytes per second, since each sample is one byte.
                writer.Write(16); writer.Write((short)1); writer.Write((short)1); writer.Write(8000); writer.Write(8000);
                // Block align 1, 8 bits per sample, then 3200 bytes of silence.
                writer.Write((short)1); writer.Write((short)8); writer.Write("data".ToCharArray()); writer.Write(3200); writer.Write(new byte[3200]);
            }
            Ui.Js<JsNetMessage>(page, "im").RegisterPlayVoiceFinishedEvent("onPlayed");
            var watch = Stopwatch.StartNew();
            Ui.Js<JsNetMessage>(page, "im").PlayVoice(wav, "s1", "2019-v1");
            Assert.True(Ran(page, "onPlayed(\"s1\",\"2019-v1\")"));
            // The callback may not come before the 400 ms of sound has played.
            Assert.True(watch.ElapsedMilliseconds >= 400);
            File.Delete(wav);
        });

        static FrmCapture Capture()
        {
            FrmCapture capture = null;
            // The capture form opens asynchronously, so it is looked up among the open forms until
            // it appears.
            Assert.True(Ui.Pump(() => (capture = Application.OpenForms.OfType<FrmCapture>().FirstOrDefault()) != null));
            return capture;
        }

        /// <summary>
        /// Drags the rectangle over the capture window and presses 确定.
        /// </summary>
        static void Cut(FrmCapture capture, Rectangle cut)
        {
            // Left button down at the top-left, then moved and released at the bottom-right; for
            // (10, 20, 40, 30) that is from (10, 20) to (50, 50).
            foreach (var (handler, at) in new[] { ("OnMouseDown", cut.Location), ("OnMouseMove", new Point(cut.Right, cut.Bottom)), ("OnMouseUp", new Point(cut.Right, cut.Bottom)) })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(capture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
            // The confirm button sits in the capture form's first control.
            capture.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
        }

        [Fact]
        public void Screenshot_CallsBackWithTheCutImageInBase64() => Ui.Run(() =>
        {
            var page = Page();
            Ui.Js<JsMelretra>(page, "melretra").Screenshot("onCut", false);
            Cut(Capture(), new Rectangle(10, 20, 40, 30));
            string script = null;
            Assert.True(Ui.Pump(() => (script = Ui.Scripts(page).FirstOrDefault(s => s.StartsWith("onCut("))) != null));
            // Skips the six characters of onCut( and the closing parenthesis, leaving a JSON
            // string literal that holds the base64 image.
            var base64 = JsonConvert.DeserializeObject<string>(script.Substring(6, script.Length - 7));
            using (var image = Image.FromStream(new MemoryStream(Convert.FromBase64String(base64))))
                Assert.Equal(new Size(40, 30), image.Size);
            page.Dispose();
        });

        [Fact]
        public void RegisteredHotKey_StartsTheScreenshot() => Ui.Run(() =>
        {
            var chat = Client.Client.Chat();
            // as the start joins the chat frame's WM_HOTKEY to the registered actions
            chat.OnHotKeyPress += id => { if (HotKeyManage.keyActions.TryGetValue(id, out var action)) action(); };
            // keyid read before registering is the id the registration uses, as the next check
            // confirms.
            var keyId = HotKeyManage.keyid;
            Ui.Js<JsMelretra>(chat, "melretra").RegistHotKey("{\"key\":\"1\",\"ctrlKey\":true,\"altKey\":true}", "ScreenShot");
            Assert.True(HotKeyManage.keyActions.ContainsKey(keyId));

            // 0x0312 is WM_HOTKEY, with the registered id as its wParam.
            var hotKey = Message.Create(chat.Handle, 0x0312, (IntPtr)keyId, IntPtr.Zero);
            typeof(FrameBrowser).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chat, new object[] { hotKey });
            // The capture form opening is the proof the hotkey ran the screenshot action.
            Capture().Close();
            chat.Dispose();
        });

        [Fact]
        public void KickOff_ClosesTheWorkbench_OpensTheOfflineNotice_AndImIsOffline() => Ui.Run(() =>
        {
            var page = Online();
            var chat = Client.Client.Chat();
            // The workbench made through the default browser factory is the window the kick-off
            // must close.
            BrowserSetting.SetDefaultBrowser(() => new FrameBrowser("http://local.test/web/header2.html", 70));
            var workbench = BrowserSetting.DefaultBrowser;
            // A menu is set first, so a null menu afterwards shows the kick-off cleared it.
            MelretraTray.tray.ContextMenuStrip = new ContextMenuStrip();
            // the same user logs in on another client
            using (new Peer(user))
            {
                Assert.True(Ran(page, "onState(3)"));
                Assert.True(Ui.Pump(() => workbench.IsDisposed));
                WindowBrowser notice = null;
                Assert.True(Ui.Pump(() => (notice = Application.OpenForms.OfType<WindowBrowser>().FirstOrDefault(w => w.Url?.AbsolutePath.EndsWith("/offline.html") == true)) != null));
                Assert.Null(MelretraTray.tray.ContextMenuStrip);

                // While offline a send returns key 0, and CreateGroup calls back at once with
                // status 0, an empty id and an offline message.
                Assert.Equal(0u, Ui.Js<JsNetMessage>(page, "im").SendTextMessage("在吗", peerId, "2019-2"));
                Ui.Js<JsNetMessage>(page, "im").CreateGroup("设计组", 2, "onOffline");
                Assert.Contains("onOffline(0,'', '即时通讯离线，请检查网络状况！')", Ui.Scripts(page));
                notice.Dispose();
            }
            chat.Dispose();
        });
    }
}
