using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Galrarix.Melretra.Library;
using Galrarix.Melretra.SW;
using Galrarix.Plugin;
using Galrarix.Plugin.SwPropWrite.Core;
using Interop.Office.Core;
using Newtonsoft.Json.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Tests.Addin
{
    /// <summary>
    /// The add-in connected once for the run to a SolidWorks stand-in, on the tests' UI thread (its pipe handlers
    /// marshal to that thread, so waits pump it), with one user plug-in (TestPlugin) added to its default menu; documents saved
    /// to temp folders; the pipes the add-in talks to.
    /// </summary>
    static class Sw
    {
        public const int Cookie = 7;
        public const string PluginKey = "5C7E2F11-3A4B-4D6C-9E8F-0A1B2C3D4E5F";
        public static SldWorks App;
        public static SwAddin Addin;
        public static readonly BlockingCollection<object> Client = PipeInbox.Of("md_sw_to_melretra");
        public static readonly BlockingCollection<object> Bom = PipeInbox.Of("BomClientChannel");
        public static readonly BlockingCollection<object> PropReply = PipeInbox.Of(Channel.ClientChannelName, add => Channel.Listen(arg => add(arg)));

        static Sw()
        {
            var menu = JArray.Parse(new StreamReader(typeof(SwAddin).Assembly.GetManifestResourceStream("Galrarix.Melretra.SW.Addin_Config.json")).ReadToEnd());
            menu.Add(JObject.FromObject(new { Name = "测试插件", MenuType = 1, SoftKey = PluginKey, VisibleToolBar = true, FilePath = "Tests.dll" }));
            File.WriteAllText(SwToolConfig.ConfigPath, menu.ToString());
            File.Copy(SwToolConfig.LogoPath("more"), SwToolConfig.LogoPath(PluginKey), true);
            File.Copy(SwToolConfig.LogoPath_Big("more"), SwToolConfig.LogoPath_Big(PluginKey), true);
            File.Delete(SwToolConfig.PluginMainDirectory + "setting.json");
            var app = new SldWorks();
            var addin = new SwAddin();
            Tests.Ui.Run(() => addin.ConnectToSW(app, 7));
            App = app;
            Addin = addin;
        }

        public static T Ui<T>(Func<T> f) => Tests.Ui.Get(f);
        public static void Ui(Action a) => Tests.Ui.Run(a);

        /// <summary>Closes every document and empties the inboxes.</summary>
        public static void Reset()
        {
            foreach (var d in App.OpenDocuments.ToList()) App.CloseDoc(d.GetPathName() == "" ? d.GetTitle() : d.GetPathName());
            Client.Clear();
            Bom.Clear();
            PropReply.Clear();
        }

        public static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "addin-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static ModelDoc2 New(int pref) => App.NewDocument(App.GetUserPreferenceStringValue(pref), 0, 0, 0);

        /// <summary>A saved part with a unique "uid" custom property (the add-in caches by content) and the given ones.</summary>
        public static PartDoc Part(string dir, string name, params string[] props)
        {
            var part = (PartDoc)New((int)swUserPreferenceStringValue_e.swDefaultTemplatePart);
            var m = part.Extension.CustomPropertyManager[""];
            m.Add2("uid", 30, Guid.NewGuid().ToString());
            for (int i = 0; i + 1 < props.Length; i += 2) m.Add2(props[i], 30, props[i + 1]);
            part.SaveAs(Path.Combine(dir, name + ".SLDPRT"));
            return part;
        }

        public static AssemblyDoc Assembly(string dir, string name, Action<AssemblyDoc> fill)
        {
            var asm = (AssemblyDoc)New((int)swUserPreferenceStringValue_e.swDefaultTemplateAssembly);
            fill(asm);
            asm.SaveAs(Path.Combine(dir, name + ".SLDASM"));
            return asm;
        }

        /// <summary>A saved drawing; <paramref name="file"/> carries the extension's case the code looks for (Linux file names are case-sensitive).</summary>
        public static DrawingDoc Drawing(string dir, string file)
        {
            var drw = (DrawingDoc)New((int)swUserPreferenceStringValue_e.swDefaultTemplateDrawing);
            drw.Extension.CustomPropertyManager[""].Add2("uid", 30, Guid.NewGuid().ToString());
            drw.SaveAs(Path.Combine(dir, file));
            return drw;
        }

        /// <summary>The callback of the add-in's menu item "name@...今日制造" for the active document's type.</summary>
        public static string Callback(string name)
        {
            int type = App.IActiveDoc2?.GetType() ?? 0;
            return App.Menus.First(m => m.DocType == type && m.Path.StartsWith(name + "@") && m.Callback != null).Callback;
        }

        public static void Click(string name) => Ui(() => App.RunCallback(Cookie, Callback(name)));

        /// <summary>Sends a message to the add-in on md_melretra_to_sw.</summary>
        public static void Send(string message) => LocalChannel.SendMessage("md_melretra_to_sw", message, 5000);

        /// <summary>Waits for a pipe handler (on the listener's thread) to have done its work, pumping the UI thread it marshals to.</summary>
        public static bool Until(Func<bool> done, int ms = 15000) => Tests.Ui.Pump(() => Try(done), ms);

        static bool Try(Func<bool> f) { try { return f(); } catch (InvalidOperationException) { return false; } }

        /// <summary>A process named like the desktop client (sytabex), so the add-in takes the client for running.</summary>
        public static IDisposable ClientRunning()
        {
            var exe = Path.Combine(Path.GetTempPath(), "addin-tests", SwAddinConst_ProcessName);
            if (!File.Exists(exe)) File.Copy("/bin/sleep", exe);
            var p = Process.Start(exe, "600");
            Until(() => Process.GetProcessesByName(SwAddinConst_ProcessName).Length > 0, 5000);
            return new Stop(p);
        }

        const string SwAddinConst_ProcessName = "sytabex";

        class Stop : IDisposable
        {
            readonly Process p;
            public Stop(Process p) { this.p = p; }
            public void Dispose() { p.Kill(); p.WaitForExit(); }
        }
    }

    /// <summary>A user plug-in the add-in's menu lists (SoftKey Sw.PluginKey, FilePath Tests.dll).</summary>
    public class TestPlugin : IPlugin
    {
        public static SldWorks RanWith;
        public static bool Loaded;
        public string Description => "测试插件";
        public string GUID => Sw.PluginKey;
        public System.Drawing.Image Icon => null;
        public string Name => "测试插件";
        public string Version => "1.0";
        public void Load() => Loaded = true;
        public void Run() => RanWith = AllData.iSwApp;
        public void UnLoad() { }
    }
}
