/*
 * Drives FrameBrowser, a header page that hosts tabbed browsers keyed by string. Tabs are opened
 * through md.OpenTab or TriggerOpenUrl, and the frame script object's Active and Close answer the
 * header. The header receives tab_create and tab_active scripts, read back through Ui.Scripts.
 * BrowserContents maps each key to a Lazy browser, so tabs marked lazy are built only when first
 * activated. Ui.Pump waits on a condition while messages run, and with a condition that is always
 * false it simply waits the given time.
 */
using System.Linq;
using Galrarix.WinForm;
using Galrarix.WinForm.Addins;
using Xunit;

namespace Tests.WinForm
{
    [Collection("WinForm")]
    public class FrameBrowserTests
    {
        const string Header = "http://local.test/web/header2.html";

        [Fact]
        public void OpenTab_ActivateAndClose_ThroughTheHeaderPage() => Ui.Run(() =>
        {
            FrameBrowser desk = null;
            // The factory stores the created desk, so the test can reach the window that the first
            // OpenTab makes.
            BrowserSetting.SetDefaultBrowser(() => desk = new FrameBrowser(Header, 70));
            var page = Ui.Loaded(new BaseBrowser("http://local.test/web/page.html"));
            var md = Ui.Js<BaseObject>(page, "md");

            md.OpenTab("http://server.test/a", "A", "a.png", "a");
            Assert.True(Ui.Pump(() => desk != null && desk.Url != null && Ui.Scripts(desk).Contains("tab_active('a')")));
            md.OpenTab("http://server.test/b", "B", null, "b", true);
            Assert.True(Ui.Pump(() => Ui.Scripts(desk).Contains("tab_active('b')")));
            Assert.Contains("tab_create('A','a.png','a',1,0)", Ui.Scripts(desk));
            // A null icon is sent as an empty string.
            Assert.Contains("tab_create('B','','b',0,0)", Ui.Scripts(desk));

            // the header page answers tab_active by asking the frame to show the tab
            var frame = Ui.Js<FrameObject>(desk, "frame");
            frame.Active("a");
            frame.Active("b");
            Ui.Pump(() => false, 200);
            Assert.Equal("b", desk.ActiveKey);
            var a = frame.BrowserContents["a"].Value;
            var b = frame.BrowserContents["b"].Value;
            Assert.True(b.Visible);
            Assert.False(a.Visible);
            // b's browser sits two levels below the desk window.
            Assert.Same(desk, b.Parent.Parent);
            Assert.True(Ui.Pump(() => b.Url?.ToString() == "http://server.test/b"));

            frame.Close("b");
            Assert.False(frame.BrowserContents.ContainsKey("b"));
            // Close both removes the key and disposes that tab's browser.
            Assert.True(b.IsDisposed);
            desk.Dispose();
            page.Dispose();
        });

        [Fact]
        public void DefaultTabs_GetKeys_LazyOnesAreBuiltWhenShown_SubFrameLoadsReplayNothing() => Ui.Run(() =>
        {
            var chat = new FrameBrowser(Header + "?type=chat", 70,
                new InitUrl("http://server.test/message", "会话", null, "sessionChat", false, 130, false),
                new InitUrl("http://server.test/users", "联系人", null, "sessionBook", false, 130, true),
                new InitUrl("http://server.test/other", "其他", null, null, false, 130, true));
            // asked before the header has loaded: queued and opened after it loads
            Assert.Null(chat.TriggerOpenUrl("http://server.test/menu", "分组维护", null, "menu_config", true, 0, true, null, false));
            Ui.Loaded(chat);
            var frame = Ui.Js<FrameObject>(chat, "frame");
            // Four tabs are expected: the three defaults plus the queued menu_config.
            Assert.True(Ui.Pump(() => frame.BrowserContents.Count == 4));

            var scripts = Ui.Scripts(chat);
            Assert.Equal("tab_active('sessionChat')", scripts.Last());
            var generated = frame.BrowserContents.Keys.Single(k => k != "sessionChat" && k != "sessionBook" && k != "menu_config");
            // The default tab with a null key receives a generated 32-digit hex key.
            Assert.Matches("^[0-9a-f]{32}$", generated);
            // a tab that is not lazy is built and loads its page before it is shown
            Assert.True(frame.BrowserContents["sessionChat"].IsValueCreated);
            Assert.True(Ui.Pump(() => frame.BrowserContents["sessionChat"].Value.Url != null));
            Assert.False(frame.BrowserContents["sessionBook"].IsValueCreated);

            chat.WebBrowser.LoadFrame("http://server.test/ad");
            Ui.Pump(() => false, 200);
            // Loading a sub-frame adds no scripts and builds no lazy tab.
            Assert.Equal(scripts.Length, Ui.Scripts(chat).Length);
            Assert.False(frame.BrowserContents["sessionBook"].IsValueCreated);

            // melretra.openTabInChat: an open tab by its key, the lazy one still unbuilt
            chat.Hide();
            chat.TriggerOpenUrl(tabId: "sessionBook", isBack: true);
            Assert.Equal("tab_active('sessionBook')", Ui.Scripts(chat).Last());
            Assert.True(chat.Visible);
            // Opening by the key of an open tab shows the hidden window and sends tab_active, but
            // building waits for frame.Active.
            Assert.False(frame.BrowserContents["sessionBook"].IsValueCreated);
            frame.Active("sessionBook");
            Assert.True(frame.BrowserContents["sessionBook"].IsValueCreated);
            // A key with no tab gives null.
            Assert.Null(chat.TriggerOpenUrl(tabId: "nothing", isBack: false));
            chat.Dispose();
        });
    }
}
