/*
 * These tests cover the add-in's shell: the menus, command group and tab it registers on connect,
 * and the enabled state of check-in and check-out. They also cover the messages its buttons and
 * document events send to the desktop client. Sw.Client collects those messages as strings of a
 * key such as "CheckIn:" followed by JSON, and Message waits for the next one with a given key and
 * parses the rest. Tests that need a live client run inside Sw.ClientRunning. Those without it
 * check that nothing is sent and that a login prompt appears instead.
 */
using System.IO;
using System.Linq;
using Galrarix.Melretra.SW;
using Newtonsoft.Json.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests.Addin
{
    /// <summary>The add-in's start, its buttons and what they send to the desktop client.</summary>
    public class ShellTests
    {
        /// <summary>
        /// A new instance per fact means the SolidWorks test double and the client message queue
        /// are reset before each test.
        /// </summary>
        public ShellTests() => Sw.Reset();

        static JObject Message(string key)
        {
            // Waits for the next client message that starts with the key; other messages are
            // passed over.
            var m = Sw.Client.Next(o => o.ToString().StartsWith(key));
            Assert.NotNull(m);
            // The key is cut off so that only the JSON payload is parsed.
            return JObject.Parse(m.ToString().Substring(key.Length));
        }

        [Fact]
        public void Connect_AddsMenuToolbarAndTab_CheckInCheckOutEnabledByReadOnlyState()
        {
            var app = Sw.App;
            // Document type 1 is the part menu, and the callback name prefix ties the menu item to
            // the add-in's callback dispatcher.
            Assert.Contains(app.Menus, m => m.DocType == 1 && m.Path == "零件库@常用资源@今日制造" && m.Callback.StartsWith("CallBack_"));
            Assert.Contains(app.Menus, m => m.Path == "测试插件@今日制造");
            var manager = app.GetCommandManager(Sw.Cookie);
            var group = Assert.Single(manager.Groups);
            var names = group.Items.Select(i => i.Name).ToList();
            Assert.Equal(new[] { "检入", "检出", "零件库", "资源库", "外购件模型", "标准件模型" }, names.Take(6));
            // Plug-in buttons come after the fixed six, so the last two are the test plug-in and
            // the "more plug-ins" entry.
            Assert.Equal(new[] { "测试插件", "更多插件" }, names.Skip(names.Count - 2));
            var tab = manager.GetCommandTab(1, "今日制造");
            // Every command in the group appears in the tab's boxes, in the same order.
            Assert.Equal(group.Items.Select(i => i.CommandID), tab.Boxes.SelectMany(b => b.Commands).Select(c => c[0]));

            var part = Sw.Part(Sw.NewDir(), "壳体");
            // Check-in and check-out are mutually exclusive: a writable document allows only
            // check-in, and a read-only one allows only check-out.
            Assert.True(app.IsEnabled(Sw.Cookie, "AllowCheckIn"));
            Assert.False(app.IsEnabled(Sw.Cookie, "AllowCheckOut"));
            part.SetReadOnlyState(true);
            Assert.False(app.IsEnabled(Sw.Cookie, "AllowCheckIn"));
            Assert.True(app.IsEnabled(Sw.Cookie, "AllowCheckOut"));

            Sw.Ui(() => Sw.Addin.DisconnectFromSW());
            // Disconnecting removes both the command group and every menu under 今日制造.
            Assert.Empty(manager.Groups);
            Assert.DoesNotContain(app.Menus, m => m.Path.EndsWith("今日制造"));
            Sw.Ui(() => Sw.Addin.ConnectToSW(app, Sw.Cookie));
            // Reconnecting creates exactly one group again, not a second copy.
            Assert.Single(manager.Groups);
        }

        [Fact]
        public void CheckIn_SendsTheDrawingTree_AndMarksTheDocumentReadOnly_CheckOutSendsItAgain()
        {
            var dir = Sw.NewDir();
            Sw.Drawing(dir, "轴.slddrw");
            // The drawing is saved and closed so that check-in has to open it itself to walk it.
            Sw.App.CloseDoc(Path.Combine(dir, "轴.slddrw"));
            var part = Sw.Part(dir, "轴", "名称", "传动轴");
            using (Sw.ClientRunning())
            {
                Sw.Click("检入");
                var tree = Message("CheckIn:");
                Assert.Equal(part.GetPathName(), (string)tree["Path"]);
                Assert.Equal("默认", (string)tree["ConfigName"]);
                // The tree carries the part's own custom properties alongside its path and active
                // configuration.
                Assert.Contains(tree["CustomProps"], p => (string)p["Name"] == "名称" && (string)p["Value"] == "传动轴");
                var drawing = Assert.Single(tree["Childs"]);
                Assert.Equal((int)TreeObjectType_e.steDRAWING, (int)drawing["TreeType"]);
                // Check-in marks the part read-only but leaves it as the active document.
                Assert.True(part.IsOpenedReadOnly());
                Assert.Same(part, Sw.App.IActiveDoc2);
                // The drawing that check-in opened for its walk is closed again.
                Assert.Null(Sw.App.IGetOpenDocumentByName2(Path.Combine(dir, "轴.slddrw")));

                Sw.Click("检出");
                Assert.Equal(part.GetPathName(), (string)Message("CheckOut:")["Path"]);

                // the part changed, its drawing did not: the second time the drawing's subtree comes from the disk
                // cache (the in-memory one is emptied a second after a walk), and the drawing opened for it is closed
                for (int i = 0; i < 2; i++)
                {
                    System.Threading.Thread.Sleep(1500);
                    // A new property name on each pass changes the part before every save, while
                    // the drawing stays untouched.
                    part.Extension.CustomPropertyManager[""].Add2("版本" + i, 30, "B");
                    part.Save();
                    Sw.Click("检出");
                    // Each check-out still lists the one drawing, whether its subtree is walked
                    // again or taken from the cache.
                    Assert.Single(Message("CheckOut:")["Childs"]);
                }
                Assert.Null(Sw.App.IGetOpenDocumentByName2(Path.Combine(dir, "轴.slddrw")));
            }
        }

        [Fact]
        public void CheckIn_AnAssembly_CountsInstancesUnderEachParent_AndListsADrawingTheUserHasOpen()
        {
            var dir = Sw.NewDir();
            var pin = Sw.Part(dir, "销").GetPathName();
            // This drawing is left open, unlike the one in the single-part test.
            Sw.Drawing(dir, "销.slddrw");
            var left = Sw.Assembly(dir, "左", a => { for (int i = 0; i < 2; i++) a.AddComponent4(pin, "默认", 0, 0, 0); }).GetPathName();
            var right = Sw.Assembly(dir, "右", a => { for (int i = 0; i < 3; i++) a.AddComponent4(pin, "默认", 0, 0, 0); }).GetPathName();
            Sw.Assembly(dir, "总", a => { a.AddComponent4(left, "默认", 0, 0, 0); a.AddComponent4(right, "默认", 0, 0, 0); });
            using (Sw.ClientRunning())
            {
                Sw.Click("检入");
                var subs = Message("CheckIn:")["Childs"];
                // 左 holds two pins and 右 three, and each sub-assembly reports its own count (2 and
                // 3) rather than a total of 5 for the pin.
                Assert.Equal(new[] { 2, 3 }, subs.Select(s => (int)Assert.Single(s["Childs"])["Count"]));
                // Each pin entry carries its drawing as a child, even though the same pin appears
                // under both parents.
                Assert.All(subs, s => Assert.Single(s["Childs"][0]["Childs"], d => (int)d["TreeType"] == (int)TreeObjectType_e.steDRAWING));
                // A drawing the user already had open stays open after check-in.
                Assert.NotNull(Sw.App.IGetOpenDocumentByName2(Path.Combine(dir, "销.slddrw")));
            }
        }

        [Fact]
        public void CheckIn_SeesTheClientAsItRunsUnderMono_ByItsSingleCopyLock()
        {
            var part = Sw.Part(Sw.NewDir(), "端盖");
            // the client runs as mono-sgen and holds its lock in this temp folder; before its login it listens on no pipe
            using (var client = new Tests.Client.ClientProcess(temp: Path.GetTempPath()))
            {
                // Window reports whether the client's start page came up; the test depends on a
                // real client process.
                Assert.True(client.Window("/web/testnet.html"), "the client did not start");
                // No message box may appear, which shows the add-in saw the client as running
                // instead of asking the user to log in.
                Assert.Empty(Sw.Ui(() => MessageBoxes.Capture(() => Sw.App.RunCallback(Sw.Cookie, Sw.Callback("检入")))));
                Assert.Equal(part.GetPathName(), (string)Message("CheckIn:")["Path"]);
                Assert.True(part.IsOpenedReadOnly());
            }
        }

        [Fact]
        public void CheckIn_TwoConfigurations_EachSendsItsOwnTree()
        {
            var path = Sw.Part(Sw.NewDir(), "垫片").GetPathName();
            Sw.Reset();
            // The test double stores a part as JSON, so a second configuration is added by editing
            // the file and opening it again.
            var json = JObject.Parse(File.ReadAllText(path));
            ((JArray)json["configurations"]).Add(new JObject { ["Name"] = "加厚" });
            File.WriteAllText(path, json.ToString());
            int e = 0, w = 0;
            var part = Sw.Ui(() => Sw.App.OpenDoc6(path, 1, 0, "", ref e, ref w));
            using (Sw.ClientRunning())
            {
                Sw.Click("检入");
                // Check-in sends the configuration that is active at the moment of the click.
                Assert.Equal("默认", (string)Message("CheckIn:")["ConfigName"]);
                part.ShowConfiguration2("加厚");
                Sw.Click("检入");
                Assert.Equal("加厚", (string)Message("CheckIn:")["ConfigName"]);
            }
        }

        [Fact]
        public void CheckIn_WithoutTheClient_AsksToLogInAndSendsNothing()
        {
            var part = Sw.Part(Sw.NewDir(), "支架");
            var boxes = Sw.Ui(() => MessageBoxes.Capture(() => Sw.App.RunCallback(Sw.Cookie, Sw.Callback("检入"))));
            // Without a client, exactly one message box asks the user to log in.
            Assert.Equal("请登录“今日制造”后重试！", Assert.Single(boxes));
            // The document is not marked read-only when nothing could be sent.
            Assert.False(part.IsOpenedReadOnly());
            // Nothing reaches the client queue within the wait.
            Assert.Null(Sw.Client.Next(ms: 1000));
        }

        [Fact]
        public void ResourceButtons_OpenTheClientModule()
        {
            using (Sw.ClientRunning())
            {
                Sw.Click("零件库");
                // Each resource button sends its module key with nothing after the colon.
                Assert.NotNull(Sw.Client.Next(m => (string)m == "OpenModulepart:"));
                Sw.Click("标准件模型");
                Assert.NotNull(Sw.Client.Next(m => (string)m == "OpenModulestandardlib:"));
            }
        }

        [Fact]
        public void OpeningAFile_SendsOpenDrawingEnd_OnlyWhilePdmIsEnabled()
        {
            var dir = Sw.NewDir();
            var path = Sw.Part(dir, "法兰").GetPathName();
            Sw.Reset();
            using (Sw.ClientRunning())
            {
                int e = 0, w = 0;
                Sw.Ui(() => Sw.App.OpenDoc6(path, 1, 0, "", ref e, ref w));
                // Opening a document sends its path to the client while PDM is enabled.
                Assert.Equal(path, (string)Message("OpenDrawingEnd:")["Path"]);

                Sw.Send("SetEnablePDM:False");
                // The PDM switch is applied asynchronously, so the test polls until check-in turns
                // disabled.
                Assert.True(Sw.Until(() => !Sw.App.IsEnabled(Sw.Cookie, "AllowCheckIn")));
                Sw.Reset();
                Sw.Ui(() => Sw.App.OpenDoc6(path, 1, 0, "", ref e, ref w));
                // With PDM off, opening the same file again sends no message within the wait.
                Assert.Null(Sw.Client.Next(ms: 2000));
                Sw.Send("SetEnablePDM:True");
                Assert.True(Sw.Until(() => Sw.App.IsEnabled(Sw.Cookie, "AllowCheckIn")));
            }
        }

        [Fact]
        public void UserPluginButton_RunsThePluginWithTheAddinsSolidWorks()
        {
            // RanWith is static and survives between tests, so it is cleared first so that a stale
            // value cannot pass the assertion.
            TestPlugin.RanWith = null;
            Sw.Click("测试插件");
            Assert.True(TestPlugin.Loaded);
            // The plug-in receives the very SolidWorks object the add-in was connected with.
            Assert.Same(Sw.App, TestPlugin.RanWith);
        }
    }
}
