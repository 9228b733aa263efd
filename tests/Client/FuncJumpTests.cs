/*
 * Drives the client's handling of commands from the add-in by calling MelretraCommon.FuncJump on
 * the shared UI thread, then reads the outcome from each browser's executed scripts, the chat
 * frame's tabs and the stored values. Some commands are taken with Next from the queue that
 * Sw.Client returns, after clicking an add-in button; others are written inline as a command name,
 * a colon and a payload. The Client helpers build the chat frame with its add-ins, open a page
 * listening to named events and decode the arguments those events got. Client.Stored swaps one
 * storage key for the length of a using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Galrarix.WinForm;
using Galrarix.WinForm.Addins;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using sytabex;
using sytabex.addin;
using Tests.Addin;
using Tests.WinForm;
using Xunit;

namespace Tests.Client
{
    /// <summary>
    /// What the client does with the commands it gets on md_sw_to_melretra (MelretraCommon.FuncJump, run on the
    /// chat frame's UI thread as the pipe listener runs it): the add-in's are sent by the add-in under test.
    /// </summary>
    [Collection("WinForm")]
    public class FuncJumpTests
    {
        /// <summary>
        /// The asserts compare the worker tab's whole Url with this value plus a hash route, so the
        /// route must match exactly, trailing characters included.
        /// </summary>
        const string Worker = "https://worker.webhost.example";

        /// <summary>
        /// Only the first module command creates the worker tab; the later standardlib command
        /// changes only its hash route. The manage module gets its own menu_config tab with a
        /// title, and the two commands after the count is taken must leave the tab count unchanged.
        /// </summary>
        [Fact]
        public void ModuleCommands_OpenTheirTabInTheChatFrame_ActiveBrowserBringsItBack_OthersDoNothing() => Ui.Run(() =>
        {
            var chat = Client.Chat();
            var frame = Ui.Js<FrameObject>(chat, "frame");
            // The using block only covers the click; Next drops queued messages until one starts
            // with OpenModule, and gives up after its 15 s default.
            using (Sw.ClientRunning())
            {
                Sw.Reset();
                Sw.Click("零件库");
                MelretraCommon.FuncJump(Sw.Client.Next(m => m.ToString().StartsWith("OpenModule")));
            }
            Assert.Contains("tab_create('','','worker',1,0)", Ui.Scripts(chat));
            // The tab_create call is only a recorded script; the worker tab's browser is read from
            // BrowserContents after it is made active.
            frame.Active("worker");
            var worker = frame.BrowserContents["worker"].Value;
            // Navigation is asynchronous, so Pump waits for the address; Url is null until a page
            // has loaded, hence the null-conditional.
            Assert.True(Ui.Pump(() => worker.Url?.ToString() == Worker + "/#/pdm/parts"));
            // every module shares the one worker tab
            MelretraCommon.FuncJump("OpenModulestandardlib:");
            Assert.True(Ui.Pump(() => worker.Url?.ToString() == Worker + "/#/yun/stand-module"));
            MelretraCommon.FuncJump("OpenModulemanage:");
            Assert.Contains("tab_create('分组维护','','menu_config',1,0)", Ui.Scripts(chat));

            // Taken after both real tabs exist, so the next two commands are judged only by
            // whether they add a tab.
            var tabs = frame.BrowserContents.Count;
            MelretraCommon.FuncJump("OpenModulepart");
            MelretraCommon.FuncJump("OpenComp:12");
            Assert.Equal(tabs, frame.BrowserContents.Count);

            // Hiding first is what lets Visible prove that ActiveBrowser brought the frame back.
            chat.Hide();
            MelretraCommon.FuncJump("ActiveBrowser:");
            Assert.True(chat.Visible);
            chat.Dispose();
        });

        [Fact]
        public void CheckInCheckOutAndOpenedDrawings_FromTheAddin_ReachThePages_WithTheFilesOfTheTree() => Ui.Run(() =>
        {
            var chat = Client.Chat();
            // A page registering the three events that the add-in's commands are forwarded to;
            // Client.Event later reads back what each received.
            var page = Client.Page("swCheckIn", "swCheckUpdate", "RewardTool");
            Sw.Reset();
            var dir = Sw.NewDir();
            var drawing = Path.Combine(dir, "轴.slddrw");
            Sw.Drawing(dir, "轴.slddrw");
            // The drawing is closed again, so that the later OpenDoc6 opens it afresh while the
            // client is running.
            Sw.App.CloseDoc(drawing);
            var part = Sw.Part(dir, "轴");
            // The user ID "7" is the key under which the watch_files store is read and cleared
            // below.
            using (new Client.Stored("login", "{\"UserID\":\"7\"}"))
            using (Sw.ClientRunning())
            {
                Sw.Click("检入");
                MelretraCommon.FuncJump(Sw.Client.Next(m => m.ToString().StartsWith("CheckIn:")));
                Sw.Click("检出");
                MelretraCommon.FuncJump(Sw.Client.Next(m => m.ToString().StartsWith("CheckOut:")));
                int e = 0, w = 0;
                Sw.App.OpenDoc6(drawing, 3, 0, "", ref e, ref w);
                MelretraCommon.FuncJump(Sw.Client.Next(m => m.ToString().StartsWith("OpenDrawingEnd:")));
                // Opening the drawing records it for user "7" as a map from the full path to the
                // file name; it is cleared at once so later runs start without it.
                Assert.Equal("轴.slddrw", Storge.GetValue<Dictionary<string, string>>("watch_files", "7")[drawing]);
                Storge.SetValue("watch_files", null, "7");
            }
            // Sent after the client scope ends; its JSON payload is expected to reach the page
            // unchanged.
            MelretraCommon.FuncJump("RewardTool:{\"id\":3}");

            var checkIn = JObject.Parse(Client.Event(page, "swCheckIn").Single());
            Assert.Equal(part.GetPathName(), (string)checkIn["Model"]["Path"]);
            // The names are sorted ordinally before comparing, because the order of Data is not
            // part of the contract; the part and the drawing from the same folder both go up.
            Assert.Equal(new[] { "轴.SLDPRT", "轴.slddrw" }, checkIn["Data"].Select(f => (string)f["Name"]).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(104, (int)checkIn["CategoryID"]);
            Assert.Empty(checkIn["Conflicts"]);
            var updates = Client.Event(page, "swCheckUpdate");
            // The check-out and the opened drawing both raise swCheckUpdate, in the order the
            // commands were run.
            Assert.Equal(2, updates.Length);
            Assert.StartsWith("CheckOut:{", updates[0]);
            // The OpenDrawingEnd prefix is cut off before parsing, since the event argument is the
            // raw command text.
            Assert.Equal(drawing, (string)JObject.Parse(updates[1].Substring("OpenDrawingEnd:".Length))["Model"]["Path"]);
            Assert.Equal("{\"id\":3}", Client.Event(page, "RewardTool").Single());
            page.Dispose();
            chat.Dispose();
        });

        /// <summary>
        /// The reply must follow the pdmDrawingMgr flag in the user's config: set, then missing,
        /// then set again, then no config at all.
        /// </summary>
        [Fact]
        public void GetEnablePDM_RepliesTheUsersPdmFlagToTheAddin_FalseWithoutIt() => Ui.Run(() =>
        {
            Sw.Reset();
            Sw.Part(Sw.NewDir(), "盖板");
            Func<bool> enabled = () => Sw.App.IsEnabled(Sw.Cookie, "AllowCheckIn");
            try
            {
                // A numeric UserID still yields the config key melretra_config_42 in the next
                // line.
                using (new Client.Stored("login", "{\"UserID\":42}"))
                using (new Client.Stored("melretra_config_42", "{\"pdmDrawingMgr\":true}"))
                {
                    MelretraCommon.FuncJump("GetEnablePDM:");
                    Assert.True(Sw.Until(enabled));
                    // A config without pdmDrawingMgr must turn the probe false.
                    Storge.SetValue("melretra_config_42", "{\"isImBeep\":false}");
                    MelretraCommon.FuncJump("GetEnablePDM:");
                    Assert.True(Sw.Until(() => !enabled()), "no reply without pdmDrawingMgr");
                    Storge.SetValue("melretra_config_42", "{\"pdmDrawingMgr\":true}");
                    MelretraCommon.FuncJump("GetEnablePDM:");
                    Assert.True(Sw.Until(enabled));
                    // Removing the config entirely must also turn the probe false.
                    Storge.SetValue("melretra_config_42", null);
                    MelretraCommon.FuncJump("GetEnablePDM:");
                    Assert.True(Sw.Until(() => !enabled()));
                }
            }
            finally
            {
                // The enabled state is put back whatever the outcome, so later tests start with it
                // on.
                Sw.Send("SetEnablePDM:True");
                Sw.Until(enabled);
            }
        });

        /// <summary>
        /// Three check-ins sent together are gathered into one upload, a later one goes up alone, a
        /// check-out becomes a download, and an unknown data type throws.
        /// </summary>
        [Fact]
        public void WinMenuCheckIns_InThe800msAfterTheFirst_AreOneUpload_FoldersFirstThenNamesByNumber_DownloadSendsThePath() => Ui.Run(() =>
        {
            var chat = Client.Chat();
            var page = Client.Page("melretraLocalUpload", "melretraLocalDownload");
            // A unique folder per run, so earlier leftovers cannot end up in the upload.
            var dir = Path.Combine(Path.GetTempPath(), "client_menu_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "b"));
            File.WriteAllText(Path.Combine(dir, "图10.dwg"), "10");
            File.WriteAllText(Path.Combine(dir, "图2.dwg"), "2");
            // Builds the WinMenuCmd command for one entry of the folder, with the full path and
            // the data type.
            Func<string, bool, string, string> cmd = (name, checkIn, type) => "WinMenuCmd:" + JsonConvert.SerializeObject(new { Path = Path.Combine(dir, name), IsCheckIn = checkIn, DataType = type, IsSelect = true });
            // Each upload event's argument starts with LocalUpload:, which is cut off before
            // parsing.
            Func<JObject[]> uploads = () => Client.Event(page, "melretraLocalUpload").Select(u => JObject.Parse(u.Substring("LocalUpload:".Length))).ToArray();
            try
            {
                MelretraCommon.FuncJump(cmd("图10.dwg", true, "DataLib"));
                MelretraCommon.FuncJump(cmd("b", true, "DataLib"));
                MelretraCommon.FuncJump(cmd("图2.dwg", true, "DataLib"));
                // Pumps for 400 ms with a condition that never holds; within the 800 ms window
                // nothing may have been uploaded yet.
                Ui.Pump(() => false, 400);
                Assert.Empty(uploads());
                Assert.True(Ui.Pump(() => uploads().Length == 1, 3000));
                Assert.Equal(110, (int)uploads()[0]["CategoryID"]);
                // A folder comes before the files, and the files are ordered by their number: 图2
                // before 图10, which is the opposite of ordinal order, since '1' sorts before '2'.
                Assert.Equal(new[] { "b", "图2.dwg", "图10.dwg" }, uploads()[0]["Data"].Select(d => (string)d["Name"]));

                // Sent after the first batch has gone up, so it becomes a second upload with this
                // one file.
                MelretraCommon.FuncJump(cmd("图2.dwg", true, "DataLib"));
                Assert.True(Ui.Pump(() => uploads().Length == 2, 3000));
                Assert.Equal("图2.dwg", (string)uploads()[1]["Data"].Single()["Name"]);

                // IsCheckIn false turns the command into a download that carries the folder's
                // path.
                MelretraCommon.FuncJump(cmd("b", false, "PartLib"));
                var download = JObject.Parse(Client.Event(page, "melretraLocalDownload").Single().Substring("LocalDownload:".Length));
                Assert.Equal(105, (int)download["CategoryID"]);
                Assert.Equal(Path.Combine(dir, "b"), (string)download["Data"].Single()["Path"]);
                // A data type outside the known ones fails with KeyNotFoundException instead of
                // being ignored.
                Assert.Throws<KeyNotFoundException>(() => MelretraCommon.FuncJump(cmd("b", false, "Other")));
            }
            finally
            {
                Directory.Delete(dir, true);
                page.Dispose();
                chat.Dispose();
            }
        });
    }

    /// <summary>
    /// Helpers shared by the client tests to build the chat frame, listening pages and temporary
    /// storage values.
    /// </summary>
    static class Client
    {
        /// <summary>The chat frame as the start makes it, with the start's add-ins, its header loaded.</summary>
        public static FrameBrowser Chat()
        {
            // These add-ins go into the global BrowserSetting.Addins list only while the frame is
            // being built.
            var addins = new IAddin[] { JsUrl.Instance(), new JsLan(), new JsNetMessage(), new JsMelretra(), new JsSwConfig() };
            BrowserSetting.Addins.AddRange(addins);
            try
            {
                // The loaded frame is also assigned to Config.frmChat before it is returned.
                return Config.frmChat = Ui.Loaded(new FrameBrowser("http://local.caldalio.example/web/header2.html?type=chat", 70));
            }
            finally
            {
                // Removes exactly these instances, so browsers made later do not pick them up.
                BrowserSetting.Addins.RemoveAll(addins.Contains);
            }
        }

        /// <summary>A server page listening to the events.</summary>
        public static BaseBrowser Page(params string[] events)
        {
            var page = Ui.Loaded(new BaseBrowser("http://server.test/page"));
            // Each listened event's calls show up as executed scripts of the form name(argument),
            // which Event decodes.
            foreach (var e in events) Ui.Js<BaseObject>(page, "md").ListenEvent(e);
            return page;
        }

        /// <summary>The arguments the page's event function was called with.</summary>
        public static string[] Event(BaseBrowser page, string name) =>
            Ui.Scripts(page).Where(s => s.StartsWith(name + "(")).Select(s => JsonConvert.DeserializeObject<string>(s.Substring(name.Length + 1, s.Length - name.Length - 2))).ToArray();

        /// <summary>A stored value (in the storage's common file) for the test, the former one put back after.</summary>
        public sealed class Stored : IDisposable
        {
            /// <summary>
            /// The key and its value from before the test, which may be null and is written back as
            /// it was.
            /// </summary>
            readonly string key, old;

            public Stored(string key, string value)
            {
                this.key = key;
                old = Storge.GetValue(key);
                Storge.SetValue(key, value);
            }

            public void Dispose()
            {
                Storge.SetValue(key, old);
                // Waits up to 10 s for the storage to report it has saved, so the next test reads
                // the restored value; a timeout is not reported.
                SpinWait.SpinUntil(() => Storge.IsSaved, 10000);
            }
        }
    }
}
