// Stand-in for SolidWorks' add-in side: ISwAddin (swpublished), SwAddinAttribute (SolidWorksTools), the
// menus an add-in adds (AddMenuItem4/AddMenu), its CommandManager with command groups and CommandTabs,
// and the callbacks SolidWorks calls by name on the object given to SetAddinCallbackInfo2. The host window
// (Host.cs) shows these as buttons. Command tabs are kept in CommandTabs.json beside the program, as
// SolidWorks keeps them between sessions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace SolidWorks.Interop.swpublished
{
    public interface ISwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);
        bool DisconnectFromSW();
    }
}

namespace SolidWorksTools
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SwAddinAttribute : Attribute
    {
        public string Description { get; set; }
        public string Title { get; set; }
        public bool LoadAtStartup { get; set; }
    }
}

namespace SolidWorksTools.File
{
    /// <summary>SolidWorksTools.File holds the add-in template's bitmap helpers; none is called here.</summary>
    internal static class Namespace { }
}

namespace SolidWorks.Interop.sldworks
{
    /// <summary>A menu item an add-in added: its path ("检入@今日制造"), callback and enable method.</summary>
    public class AddinMenuItem
    {
        public int DocType, Cookie;
        public string Path, Callback, EnableMethod, Hint;
    }

    public partial class ISldWorks
    {
        readonly Dictionary<int, object> callbacks = new Dictionary<int, object>();
        readonly Dictionary<int, CommandManager> commandManagers = new Dictionary<int, CommandManager>();

        /// <summary>Menus ("@" path, no callback) and menu items, in the order they were added.</summary>
        public List<AddinMenuItem> Menus { get; } = new List<AddinMenuItem>();

        public bool SetAddinCallbackInfo2(long ModuleHandle, object AddinCallbacks, int Cookie) { callbacks[Cookie] = AddinCallbacks; return true; }

        public CommandManager GetCommandManager(int Cookie)
        {
            if (!commandManagers.TryGetValue(Cookie, out var m)) commandManagers[Cookie] = m = new CommandManager(Cookie);
            return m;
        }

        public int AddMenuItem4(int DocumentType, int Cookie, string MenuItem, int Position, string MenuCallback, string MenuEnableMethod, string HintString, string BitmapFileName)
        {
            Menus.Add(new AddinMenuItem { DocType = DocumentType, Cookie = Cookie, Path = MenuItem, Callback = MenuCallback, EnableMethod = MenuEnableMethod, Hint = HintString });
            return Menus.Count;
        }

        public int AddMenu(int DocumentType, string Menu, int Position)
        {
            Menus.Add(new AddinMenuItem { DocType = DocumentType, Path = Menu });
            return Menus.Count;
        }

        /// <summary>Removes the menu or item (with everything under a menu) for that document type.</summary>
        public bool RemoveMenu(int DocType, string MenuItemString, string CallbackFcnAndModule) =>
            Menus.RemoveAll(m => m.DocType == DocType && (m.Path == MenuItemString || m.Path.EndsWith("@" + MenuItemString))) > 0;

        /// <summary>Calls the add-in's callback by name (as SolidWorks does when a button is clicked); its result, or null.</summary>
        public object RunCallback(int Cookie, string Method)
        {
            if (string.IsNullOrEmpty(Method) || !callbacks.TryGetValue(Cookie, out var target)) return null;
            return target.GetType().GetMethod(Method)?.Invoke(target, null);
        }

        /// <summary>An item is enabled unless its enable method answers 0.</summary>
        public bool IsEnabled(int Cookie, string EnableMethod) =>
            string.IsNullOrEmpty(EnableMethod) || !(RunCallback(Cookie, EnableMethod) is int r) || r != 0;
    }

    public partial class ICommandManager
    {
        internal readonly int cookie;
        internal ICommandManager(int cookie)
        {
            this.cookie = cookie;
            foreach (var t in Tabs) { t.manager = this; foreach (var b in t.Boxes) b.tab = t; }
        }

        public List<CommandGroup> Groups { get; } = new List<CommandGroup>();
        public List<CommandTab> Tabs { get; } = LoadTabs();

        public CommandGroup CreateCommandGroup2(int UserID, string Title, string ToolTip, string Hint, int Position, bool IgnorePreviousVersion, ref int Errors)
        {
            RemoveCommandGroup(UserID);
            var group = new CommandGroup { UserID = UserID, Title = Title, Cookie = cookie };
            Groups.Add(group);
            return group;
        }

        public CommandGroup CreateCommandGroup(int UserID, string Title, string ToolTip, string Hint, int Position)
        {
            int errors = 0;
            return CreateCommandGroup2(UserID, Title, ToolTip, Hint, Position, false, ref errors);
        }

        public bool RemoveCommandGroup(int UserID) => Groups.RemoveAll(g => g.UserID == UserID) > 0;

        public CommandTab GetCommandTab(int DocType, string Name) => Tabs.FirstOrDefault(t => t.DocType == DocType && t.Name == Name);

        public CommandTab AddCommandTab(int DocType, string Name)
        {
            var tab = new CommandTab { DocType = DocType, Name = Name, manager = this };
            Tabs.Add(tab);
            SaveTabs();
            return tab;
        }

        public bool RemoveCommandTab(CommandTab Tab) { var removed = Tabs.Remove(Tab); SaveTabs(); return removed; }

        /// <summary>The command item with this command ID, in the groups now loaded (null when its group is gone).</summary>
        public CommandItem FindCommand(int id) => Groups.SelectMany(g => g.Items).FirstOrDefault(i => i.CommandID == id);

        static string TabsFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommandTabs.json");

        static List<CommandTab> LoadTabs()
        {
            try { return File.Exists(TabsFile) ? JsonConvert.DeserializeObject<List<CommandTab>>(File.ReadAllText(TabsFile)) : new List<CommandTab>(); }
            catch (Exception) { return new List<CommandTab>(); }
        }

        internal void SaveTabs()
        {
            File.WriteAllText(TabsFile, JsonConvert.SerializeObject(Tabs));
        }
    }

    public partial class CommandManager : ICommandManager
    {
        internal CommandManager(int cookie) : base(cookie) { }
    }

    /// <summary>A toolbar button of a command group.</summary>
    public class CommandItem
    {
        public string Name, Hint, Callback, EnableMethod;
        public int ImageIndex, CommandID;
    }

    public partial class ICommandGroup
    {
        public int UserID, Cookie;
        public string Title;
        public bool Active;
        public List<CommandItem> Items { get; } = new List<CommandItem>();

        public string LargeIconList { get; set; }
        public string SmallIconList { get; set; }
        public bool HasToolbar { get; set; }
        public bool HasMenu { get; set; }

        /// <summary>Adds a button; returns its index in the group.</summary>
        public int AddCommandItem2(string Name, int Position, string HintString, string ToolTip, int ImageListIndex, string CallbackFunction, string EnableMethod, int UserID, int MenuTBOption)
        {
            Items.Add(new CommandItem { Name = Name, Hint = HintString, ImageIndex = ImageListIndex, Callback = CallbackFunction, EnableMethod = EnableMethod });
            return Items.Count - 1;
        }

        /// <summary>Shows the group; its items get their command IDs (fixed by the group's ID and the item's index).</summary>
        public bool Activate()
        {
            for (int i = 0; i < Items.Count; i++) Items[i].CommandID = UserID % 1000000 * 100 + i;
            return Active = true;
        }

        public int get_CommandID(int Index) => Active && Index >= 0 && Index < Items.Count ? Items[Index].CommandID : -1;
    }

    public partial class CommandGroup : ICommandGroup { }

    [JsonObject(MemberSerialization.OptIn)]
    public partial class ICommandTab
    {
        internal ICommandManager manager;
        [JsonProperty] public int DocType;
        [JsonProperty] public string Name;
        [JsonProperty] public List<CommandTabBox> Boxes { get; set; } = new List<CommandTabBox>();

        public CommandTabBox AddCommandTabBox()
        {
            var box = new CommandTabBox { tab = this };
            Boxes.Add(box);
            manager?.SaveTabs();
            return box;
        }
    }

    public partial class CommandTab : ICommandTab { }

    [JsonObject(MemberSerialization.OptIn)]
    public partial class ICommandTabBox
    {
        internal ICommandTab tab;
        /// <summary>Command IDs with their text display (swCommandTabButtonTextDisplay_e).</summary>
        [JsonProperty] public List<int[]> Commands { get; set; } = new List<int[]>();

        public bool AddCommands(object CommandIDs, object TextDisplayStyles)
        {
            var ids = (int[])CommandIDs;
            var styles = (int[])TextDisplayStyles;
            for (int i = 0; i < ids.Length; i++) Commands.Add(new[] { ids[i], styles[i] });
            tab?.manager?.SaveTabs();
            return true;
        }
    }

    public partial class CommandTabBox : ICommandTabBox { }
}
