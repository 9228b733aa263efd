// Stand-in for the SolidWorks program window: started with an add-in's assembly path, it creates the add-in
// (the class implementing ISwAddin), connects it as SolidWorks does, shows the menus, toolbar and tab items
// it added as buttons (enabled by its enable methods) that call its callbacks by name, lists the open
// documents with their features and properties, and opens a file into a document. Closing the window
// disconnects the add-in.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;

[assembly: AssemblyFileVersion("28.0.0.0")]
[assembly: AssemblyInformationalVersion("28.0.0")]

namespace SolidWorks.Interop.sldworks
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length == 0)
            {
                MessageBox.Show("用法: SolidWorks.exe <插件程序集路径>", "SolidWorks");
                return;
            }
            var addinFolder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            // An add-in's own libraries are found beside it, whatever version its resources name.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var file = Path.Combine(addinFolder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            var assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            // Real SolidWorks creates an add-in through its COM registration. This stub instead
            // takes the first concrete class in the given assembly that implements ISwAddin, and
            // First throws where there is none.
            var type = assembly.GetTypes().First(t => typeof(ISwAddin).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
            var addin = (ISwAddin)Activator.CreateInstance(type);
            var app = new SldWorks();
            // SolidWorks gives each add-in its own cookie, but this stub always passes 1 and
            // reuses it for the command manager, enable checks and callbacks.
            const int cookie = 1;
            addin.ConnectToSW(app, cookie);
            Application.Run(new HostForm(app, addin, cookie));
        }
    }

    public class HostForm : Form
    {
        readonly SldWorks app;
        readonly ISwAddin addin;
        readonly int cookie;
        readonly FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 150, AutoScroll = true };
        readonly TreeView documents = new TreeView { Dock = DockStyle.Fill };
        readonly Timer timer = new Timer { Interval = 500 };
        string shown = "";

        public HostForm(SldWorks app, ISwAddin addin, int cookie)
        {
            this.app = app;
            this.addin = addin;
            this.cookie = cookie;
            Text = "SolidWorks (stand-in)";
            Size = new Size(900, 600);
            var open = new Button { Text = "打开...", Dock = DockStyle.Bottom };
            open.Click += (s, e) => OpenFile();
            Controls.Add(documents);
            Controls.Add(commands);
            Controls.Add(open);
            timer.Tick += (s, e) => Refresh2();
            timer.Start();
            FormClosed += (s, e) => { timer.Stop(); addin.DisconnectFromSW(); };
            Refresh2();
        }

        int DocType => app.IActiveDoc2?.GetType() ?? (int)swDocumentTypes_e.swDocNONE;

        /// <summary>(label, callback, enable method) of every menu item, toolbar button and tab button for the active document type.</summary>
        (string label, string callback, string enable)[] Items()
        {
            var menus = app.Menus.Where(m => m.DocType == DocType && !string.IsNullOrEmpty(m.Callback) && m.Callback != "-")
                .Select(m => ("菜单 " + string.Join(" > ", m.Path.Split('@').Reverse()), m.Callback, m.EnableMethod));
            var manager = app.GetCommandManager(cookie);
            var toolbar = manager.Groups.Where(g => g.Active && g.HasToolbar).SelectMany(g => g.Items)
                .Select(i => ("工具栏 " + i.Name, i.Callback, i.EnableMethod));
            var tabs = manager.Tabs.Where(t => t.DocType == DocType).SelectMany(t => t.Boxes.SelectMany(b => b.Commands)
                .Select(c => manager.FindCommand(c[0])).Where(i => i != null).Select(i => ("选项卡 " + t.Name + " > " + i.Name, i.Callback, i.EnableMethod)));
            return menus.Concat(toolbar).Concat(tabs).ToArray();
        }

        /// <summary>Rebuilds the buttons and the document tree when they changed; sets each button's enabled state.</summary>
        void Refresh2()
        {
            var items = Items();
            var docs = app.OpenDocuments.ToList();
            var state = string.Join("|", items.Select(i => i.label)) + "#" + string.Join("|", docs.Select(Describe));
            if (state != shown)
            {
                shown = state;
                commands.Controls.Clear();
                foreach (var item in items)
                {
                    var button = new Button { Text = item.label, AutoSize = true, Tag = item.enable };
                    var callback = item.callback;
                    button.Click += (s, e) => app.RunCallback(cookie, callback);
                    commands.Controls.Add(button);
                }
                documents.Nodes.Clear();
                foreach (var doc in docs) documents.Nodes.Add(DocumentNode(doc));
                documents.ExpandAll();
            }
            foreach (Button button in commands.Controls) button.Enabled = app.IsEnabled(cookie, (string)button.Tag);
        }

        static string Describe(ModelDoc2 doc) => Summary(doc) + doc.IsOpenedReadOnly() + doc.GetTitle() + doc.GetPathName();

        static string Summary(ModelDoc2 doc) => string.Join(",", doc.FeatureList.Select(f => f.Name + f.IsSuppressed()))
            + string.Join(",", doc.props.Select(p => p.Key + ":" + string.Join(";", p.Value.Items.Select(i => i.Key + "=" + i.Value.Value))));

        TreeNode DocumentNode(ModelDoc2 doc)
        {
            var node = new TreeNode(doc.GetTitle() + (doc == app.IActiveDoc2 ? " (活动)" : "") + (doc.IsOpenedReadOnly() ? " (只读)" : "") + "  " + doc.GetPathName());
            var features = node.Nodes.Add("特征");
            foreach (var f in doc.FeatureList) features.Nodes.Add(f.Name + (f.IsSuppressed() ? " (压缩)" : ""));
            foreach (var p in doc.props)
            {
                var props = node.Nodes.Add(p.Key == "" ? "自定义属性" : "配置属性 " + p.Key);
                foreach (var i in p.Value.Items) props.Nodes.Add(i.Key + " = " + i.Value.Value);
            }
            if (doc is IAssemblyDoc assembly)
            {
                var components = node.Nodes.Add("零部件");
                foreach (var c in assembly.ComponentList) components.Nodes.Add(c.Name2 + "  " + c.GetPathName());
            }
            return node;
        }

        void OpenFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "SolidWorks 文件|*.sldprt;*.sldasm;*.slddrw|所有文件|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                var ext = Path.GetExtension(dialog.FileName).ToLowerInvariant();
                var type = ext == ".sldasm" ? swDocumentTypes_e.swDocASSEMBLY : ext == ".slddrw" ? swDocumentTypes_e.swDocDRAWING : swDocumentTypes_e.swDocPART;
                int errors = 0, warnings = 0;
                app.OpenDoc6(dialog.FileName, (int)type, 0, "", ref errors, ref warnings);
            }
        }
    }
}
