/*
 * Registers a SolidWorks add-in with COM and builds its menus, toolbar command group and command
 * tabs from a JSON menu file merged with a fixed list of built-in buttons. LoadMenuConfigs drives
 * the setup: it reads the menu list, gives each button a sequential index in SoftConfigs, rebuilds
 * the toolbar icon strips when needed, chooses the command group ID, then calls LoadMenus and
 * LoadCommandGroup. Each menu or toolbar button is bound by name to a CallBack_N method, where N
 * is that index. CallBackMain maps N back to the button's soft key and runs either a built-in
 * action or a plugin. Listeners on two named local channels handle text commands and BOM commands,
 * and BOM commands get their replies on a third channel. A setting.json file, keyed by SolidWorks
 * version, records when menus were last rebuilt and which group ID they use.
 */
using SolidWorks.Interop.sldworks;
using Newtonsoft.Json;
using Galrarix.Melretra.SW.PropWrite;
using Galrarix.Melretra.Library;
using Galrarix.WinForm.BomTool.SolidWorksManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidWorks.Interop.swconst;
using SolidWorksTools;
using SolidWorksTools.File;
using System.IO;
using System.Drawing;

namespace Galrarix.Melretra.SW
{
    [Guid("3235C0ED-CF78-4E7F-9F41-A996C4C7A8E4"), ComVisible(true)]
    [SwAddin(
        Description = "今日制造",
        Title = "今日制造",
        LoadAtStartup = true
        )]
    public partial class SwAddin : SolidWorks.Interop.swpublished.ISwAddin
    {
        /// <summary>
        /// Document types that every menu and menu item is added for. LoadCommandTab starts its
        /// loops at index 1, so swDocNONE gets menus but no command tab.
        /// </summary>
        int[] docTypes = new[] { (int)swDocumentTypes_e.swDocNONE, (int)swDocumentTypes_e.swDocPART, (int)swDocumentTypes_e.swDocASSEMBLY, (int)swDocumentTypes_e.swDocDRAWING };

        /// <summary>
        /// Command group ID passed to CreateCommandGroup. The initial 5 is always replaced in
        /// LoadMenuConfigs by the GroupID from the settings file, before the group is created.
        /// </summary>
        int MainGroupID = 5;

        #region 主菜单管理

        /// <summary>
        /// Per-button record kept in SoftConfigs. Index is the button's position in insertion
        /// order; it names its CallBack_N method and selects its icon slot in the toolbar strips.
        /// </summary>
        class ConfigIndex
        {
            public int Index { get; set; }
            public string FilePath { get; set; }
            /// <summary>
            /// Key that CallBackMain matches against FixedFuncName, or hands to RunPlugin with
            /// FilePath when it doesn't match.
            /// </summary>
            public string SoftKey { get; set; }
        }

        /// <summary>
        /// 菜单配置信息（主要是菜单索引，根据菜单索引来判断按钮方法）（软件Key,菜单索引）
        /// </summary>
        Dictionary<string, ConfigIndex> SoftConfigs;

        /// <summary>
        /// Runs during COM registration. Under HKLM it creates the add-in key with Description and
        /// Title taken from the SwAddin attribute; under HKCU it stores the startup flag as a
        /// DWORD.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterFunction(Type p_Type)
        {
            SwAddinAttribute SWattr = null;
            Type type = typeof(SwAddin);

            // Looks for the attribute on SwAddin itself, not on p_Type. If none is found, SWattr
            // stays null. The key is still created and given its default value, then the first
            // SWattr access throws and the NullReferenceException handler reports it.
            foreach (System.Attribute attr in type.GetCustomAttributes(false))
            {
                if (attr is SwAddinAttribute)
                {
                    SWattr = attr as SwAddinAttribute;
                    break;
                }
            }
            try
            {
                // The subkey name is the class GUID wrapped in braces, in the lowercase hyphenated
                // form that Guid.ToString produces.
                string keyname = "SOFTWARE\\SolidWorks\\Addins\\{" +
                                 p_Type.GUID.ToString() + "}";
                RegistryKey addinkey = Registry.LocalMachine.CreateSubKey(keyname);
                addinkey.SetValue(null, 0);

                addinkey.SetValue("Description", SWattr.Description);
                addinkey.SetValue("Title", SWattr.Title);

                keyname = "Software\\SolidWorks\\AddInsStartup\\{" +
                           p_Type.GUID.ToString() + "}";
                RegistryKey addinkey2 = Registry.CurrentUser.CreateSubKey(keyname);
                // Convert.ToInt32 turns LoadAtStartup into 1 for true and 0 for false.
                addinkey2.SetValue(null, Convert.ToInt32(SWattr.LoadAtStartup), RegistryValueKind.DWord);
            }
            catch (System.NullReferenceException nl)
            {
                MessageBox.Show("There was a problem registering this dll: SWattr is null.\n\"" +
                                 nl.Message + "\"");
            }

            catch (System.Exception e)
            {
                MessageBox.Show("There was a problem registering the function: \n\"" +
                                 e.Message + "\"");
            }
        }

        /// <summary>
        /// Removes both registry keys in separate try blocks, so a failure on the HKLM key does not
        /// stop removal of the HKCU key. DeleteSubKey throws when a key is absent, and that shows a
        /// message box.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterFunction(Type p_Type)
        {

            try
            {
                string keyname = "SOFTWARE\\SolidWorks\\Addins\\{" + p_Type.GUID.ToString() + "}";
                Registry.LocalMachine.DeleteSubKey(keyname);
            }
            catch (System.NullReferenceException nl)
            {
                MessageBox.Show("There was a problem unregistering this dll: \n\"" + nl.Message + "\"");
            }
            catch (System.Exception e)
            {
                MessageBox.Show("There was a problem unregistering this dll: \n\"" + e.Message + "\"");
            }

            try
            {
                string keyname = "Software\\SolidWorks\\AddInsStartup\\{" +
                                 p_Type.GUID.ToString() + "}";
                Registry.CurrentUser.DeleteSubKey(keyname);
            }
            catch (System.NullReferenceException nl)
            {
                MessageBox.Show("There was a problem unregistering this dll: \n\"" + nl.Message + "\"");
            }
            catch (System.Exception e)
            {
                MessageBox.Show("There was a problem unregistering this dll: \n\"" + e.Message + "\"");
            }
        }

        /// <summary>
        /// Settings stored per SolidWorks version. Without a saved entry, RefreshTime is a fixed
        /// early date, so any menu file written after it counts as modified, and GroupID is 30000.
        /// </summary>
        private class SettingInfo
        {
            public DateTime RefreshTime { get; set; } = new DateTime(2019, 1, 1);
            public int GroupID { get; set; } = 30000;
        }

        /// <summary>
        /// 如果配置文件有修改，菜单风格应改名，对应菜单索引集合也要重置
        /// </summary>
        private void ResetSettings()
        {
            // Deletes the whole file, so the entries for every version go, not only the current
            // one. File.Delete does nothing when the file is absent, and the next GetSettings then
            // returns an empty dictionary.
            var jsonPath = SwToolConfig.PluginMainDirectory + "setting.json";
            File.Delete(jsonPath);
        }

        private void SetSetting(SettingInfo setting)
        {
            // Reads all saved entries and replaces only the current version's entry, so entries
            // for other versions survive the rewrite.
            var settingDict = GetSettings();
            settingDict[SwAddinGlobal.Version] = setting;

            var jsonPath = SwToolConfig.PluginMainDirectory + "setting.json";
            File.WriteAllText(jsonPath, JsonConvert.SerializeObject(settingDict), Encoding.UTF8);
        }

        private SettingInfo GetSetting()
        {
            var settingDict = GetSettings();

            // Falls back to a default SettingInfo when this version has never saved, which makes
            // LoadMenuConfigs treat the menus as modified.
            if (settingDict.TryGetValue(SwAddinGlobal.Version, out var setting))
                return setting;
            return new SettingInfo();
        }

        /// <summary>
        /// A missing file, an empty file or unparsable JSON all yield an empty dictionary instead
        /// of an exception.
        /// </summary>
        private Dictionary<int, SettingInfo> GetSettings()
        {
            var jsonPath = SwToolConfig.PluginMainDirectory + "setting.json";
            if (File.Exists(jsonPath))
            {
                var json = File.ReadAllText(jsonPath, Encoding.UTF8);
                if (!string.IsNullOrEmpty(json))
                {
                    try
                    {
                        return JsonConvert.DeserializeObject<Dictionary<int, SettingInfo>>(json);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return new Dictionary<int, SettingInfo>();
        }

        #endregion

        #region 常规 CallBack 赋值方法
        /// <summary>
        /// The order of steps matters: SoftConfigs must be filled by CacheMenuConfig before
        /// CreateMenuLogo, LoadMenus and LoadCommandGroup, because all three look buttons up by
        /// soft key or Index. MainGroupID must be set before LoadCommandGroup creates the group.
        /// </summary>
        private void LoadMenuConfigs()
        {
            var jsonConfigs = GetMenuConfigs();
            var setting = GetSetting();
            SoftConfigs = new Dictionary<string, ConfigIndex>();
            CacheMenuConfig(jsonConfigs);

            var lastSetTime = setting.RefreshTime;
            // GetMenuConfigs has already created the menu file if it was missing, so its write
            // time is real. That time is compared with both the last refresh and the toolbar
            // bitmap.
            var developerJsonWriteTime = new FileInfo(SwToolConfig.ConfigPath).LastWriteTime;

            var toolBarLogoPath16 = SwToolConfig.ToolBarBmp(16);
            var toolBarLogoPath24 = SwToolConfig.ToolBarBmp(24);
            // The icon strips are rebuilt when either strip bitmap is missing, or when the menu
            // file was written after the 16-pixel strip.
            var isCreatedBar = !(File.Exists(toolBarLogoPath16) && File.Exists(toolBarLogoPath24)) || developerJsonWriteTime > new FileInfo(toolBarLogoPath16).LastWriteTime;
            // Menus count as modified when the menu file was written after the refresh time saved
            // for this version.
            var isModifiedMenu = lastSetTime < developerJsonWriteTime;

            // A .jpg in the logo folder whose file name equals a button's soft key forces both
            // rebuilds and clears setting.json. The later SetSetting then writes back only the
            // current version's entry.
            var jpg_files = Directory.GetFiles(SwToolConfig.PluginMainDirectory + "logo\\", "*.jpg");
            if (SoftConfigs.Any(x => jpg_files.Any(y => Path.GetFileNameWithoutExtension(y) == x.Key)))
            {
                isCreatedBar = isModifiedMenu = true;
                ResetSettings();
            }

            if (isCreatedBar)
            {
                // Must run before LoadCommandGroup, which points the command group at the strip
                // files this writes.
                CreateMenuLogo();
            }

            if (isModifiedMenu)
            {
                // Minutes elapsed since the fixed base date in the code, cast to int; for example,
                // exactly ten days after that date gives 14400. Each rebuild thus gets a fresh
                // group ID instead of the previous one.
                setting.GroupID = (int)(DateTime.Now - DateTime.Parse("2019-01-01")).TotalMinutes;
                setting.RefreshTime = DateTime.Now;
                SetSetting(setting);
            }

            MainGroupID = setting.GroupID;

            // Top-level menu items are placed under the add-in title menu, and nested groups
            // extend that path.
            LoadMenus(jsonConfigs, "今日制造");
            LoadCommandGroup(jsonConfigs, isModifiedMenu);
        }

        /// <summary>
        /// Creates the menu file from the embedded Addin_Config.json resource when it is missing.
        /// It then merges the file's entries into the built-in list, dropping separators and
        /// entries marked IsFixed.
        /// </summary>
        private List<SwConfigModel> GetMenuConfigs()
        {
            var jsonFile = SwToolConfig.ConfigPath;
            if (!File.Exists(jsonFile))
            {
                #region 拷贝开发者配置文件

                var stream = new BufferedStream(typeof(SwAddin).Assembly.GetManifestResourceStream(typeof(SwAddin).Namespace + ".Addin_Config.json"));
                var bts = new byte[stream.Length];
                stream.Read(bts, 0, bts.Length);
                using (var fs = new FileStream(jsonFile, FileMode.Create))
                {
                    fs.Write(bts, 0, bts.Length);
                }

                #endregion
            }
            // The file's own separators and fixed entries are filtered out because the built-in
            // list below supplies them.
            var ori_jsonConfigs = JsonConvert.DeserializeObject<List<SwConfigModel>>(File.ReadAllText(jsonFile))
                .Where(c => c.MenuType != MenuTypeEnum.speator && c.IsFixed == false);

            var jsonConfigs = new List<SwConfigModel>()
            {
                new SwConfigModel(){Name="检入",MenuType=MenuTypeEnum.button,SoftKey="checkin",IsFixed=true,VisibleToolBar=true,EnabledMethod=nameof(AllowCheckIn)},
                new SwConfigModel(){Name="检出",MenuType=MenuTypeEnum.button,SoftKey="checkout",IsFixed=true,VisibleToolBar=true,EnabledMethod=nameof(AllowCheckOut)},
                new SwConfigModel(){Name="常用资源",MenuType=MenuTypeEnum.group,IsFixed=true,VisibleToolBar=true,SubItems=new List<SwConfigModel>(){
                    new SwConfigModel(){ Name="零件库",MenuType=MenuTypeEnum.button,SoftKey="part",IsFixed=true,VisibleToolBar=true},
                    new SwConfigModel(){ Name="资源库",MenuType=MenuTypeEnum.button,SoftKey="compres",IsFixed=true,VisibleToolBar=true},
                    new SwConfigModel(){ Name="外购件模型",MenuType=MenuTypeEnum.button,SoftKey="prodlib",IsFixed=true,VisibleToolBar=true},
                    new SwConfigModel(){ Name="标准件模型",MenuType=MenuTypeEnum.button,SoftKey="standardlib",IsFixed=true,VisibleToolBar=true}
                } },
                new SwConfigModel(){MenuType=MenuTypeEnum.speator ,SoftKey="",IsFixed=true,VisibleToolBar=false},
                new SwConfigModel(){MenuType=MenuTypeEnum.speator ,SoftKey="",IsFixed=true,VisibleToolBar=false},
                new SwConfigModel(){Name="更多插件",MenuType=MenuTypeEnum.button,SoftKey="more",IsFixed=true,VisibleToolBar=true},
                new SwConfigModel(){Name="分组维护",MenuType=MenuTypeEnum.button,SoftKey="manage",IsFixed=true,VisibleToolBar=false} };
            // Inserts before the last three built-ins, which puts the file's entries between the
            // two separators. For file items A and B the order is check-in, check-out, resource
            // group, separator, A, B, separator, the "more" button, the "manage" button.
            jsonConfigs.InsertRange(jsonConfigs.Count - 3, ori_jsonConfigs);
            return jsonConfigs;
        }

        /// <summary>
        /// Walks the list depth-first and gives each button Index = SoftConfigs.Count at the moment
        /// it is added. With the built-ins, check-in is 0, check-out 1, the four resource buttons 2
        /// to 5, and the file's buttons follow from 6. A repeated soft key replaces the earlier
        /// entry without raising Count.
        /// </summary>
        private void CacheMenuConfig(List<SwConfigModel> configList)
        {
            foreach (var config in configList)
            {
                if (config.MenuType == MenuTypeEnum.button)
                {
                    SoftConfigs[config.SoftKey] = new ConfigIndex()
                    {
                        Index = SoftConfigs.Count,
                        FilePath = config.FilePath,
                        SoftKey = config.SoftKey
                    };
                }
                else if (config.MenuType == MenuTypeEnum.group && (config.SubItems?.Any() ?? false))
                {
                    // Groups with no sub-items and all separators get no index.
                    CacheMenuConfig(config.SubItems);
                }
            }
        }

        /// <summary>
        /// Builds two horizontal icon strips with one slot per button, 16 and 24 pixels high. With
        /// 10 buttons the small strip is 160×16, and the button with Index 3 is drawn at x = 48. No
        /// buttons means a zero-width Bitmap, which throws.
        /// </summary>
        private void CreateMenuLogo()
        {
            Bitmap bitmap16 = new Bitmap(SoftConfigs.Count * 16, 16);
            Bitmap bitmap24 = new Bitmap(SoftConfigs.Count * 24, 24);
            Graphics g16 = Graphics.FromImage(bitmap16);
            Graphics g24 = Graphics.FromImage(bitmap24);
            foreach (var config in SoftConfigs.Values)
            {
                // When an original logo is present, it is scaled to 16 and 24 pixels, saved as
                // per-button BMPs, then deleted. Otherwise the BMPs saved on an earlier run are
                // loaded. A missing BMP makes Image.FromFile throw, and that exception leaves this
                // method because there is no catch.
                var ori_logoPath = SwToolConfig.LogoOriPath(config.SoftKey);
                Image bmp16 = null;
                Image bmp24 = null;
                try
                {
                    if (File.Exists(ori_logoPath))
                    {
                        // Disposing ico before the delete matters because Image.FromFile keeps the
                        // file locked until the image is disposed.
                        using (Image ico = Image.FromFile(ori_logoPath))
                        {
                            bmp16 = new Bitmap(ico, 16, 16);
                            bmp16.Save(SwToolConfig.LogoPath(config.SoftKey), System.Drawing.Imaging.ImageFormat.Bmp);
                            bmp24 = new Bitmap(ico, 24, 24);
                            bmp24.Save(SwToolConfig.LogoPath_Big(config.SoftKey), System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        try
                        {
                            // A failed delete is ignored; the original then gets converted again
                            // on the next rebuild.
                            File.Delete(ori_logoPath);
                        }
                        catch { }
                    }
                    else
                    {
                        bmp16 = Image.FromFile(SwToolConfig.LogoPath(config.SoftKey));
                        bmp24 = Image.FromFile(SwToolConfig.LogoPath_Big(config.SoftKey));
                    }
                    g16.DrawImage(bmp16, config.Index * 16, 0, 16, 16);
                    g24.DrawImage(bmp24, config.Index * 24, 0, 24, 24);
                }
                finally
                {
                    // Frees each per-button image once it has been drawn, including when loading
                    // or saving throws.
                    bmp16?.Dispose();
                    bmp24?.Dispose();
                }
            }
            // These saved strips become the command group's icon lists, and their write time
            // drives the rebuild check in LoadMenuConfigs.
            bitmap16.Save(SwToolConfig.ToolBarBmp(16), System.Drawing.Imaging.ImageFormat.Bmp);
            bitmap24.Save(SwToolConfig.ToolBarBmp(24), System.Drawing.Imaging.ImageFormat.Bmp);
        }

        /// <summary>
        /// 创建菜单（菜单路径@父路径）
        /// SwAddinGlobal.SldWorksApp.AddMenuItem4("2@#@1@父菜单路径@MenuPath",-1, "OpenAssembly", "", "Open Assembly", "Opens Assembly Using SW", "");
        /// </summary>
        private void LoadMenus(List<SwConfigModel> configList, string parentNamePath = "今日制造")
        {
            // Adds menu entries for every document type. A button gets the path "name@parent", the
            // callback CallBack_{Index}, its enable method and its 16-pixel BMP. A group adds a
            // submenu and recurses with its own path as the new parent. Anything else is added as
            // a separator.
            foreach (var config in configList)
            {
                if (config.MenuType == MenuTypeEnum.button)
                {
                    // The lookup always succeeds, because CacheMenuConfig was fed the same list
                    // and stored every button by its soft key.
                    var js = SoftConfigs[config.SoftKey];
                    foreach (var docType in docTypes)
                    {
                        SwAddinGlobal.SldWorksApp.AddMenuItem4(
                            docType,
                            SwAddinGlobal.Cookie,
                            $"{config.Name}@{parentNamePath}",
                            -1,
                            string.Format("CallBack_{0}", js.Index),
                            config.EnabledMethod,
                            config.Name,
                            SwToolConfig.LogoPath(config.SoftKey)
                        );
                    }
                }
                else if (config.MenuType == MenuTypeEnum.group)
                {
                    foreach (var docType in docTypes)
                    {
                        SwAddinGlobal.SldWorksApp.AddMenu(docType, $"{config.Name}@{parentNamePath}", -1);
                    }

                    if (config.SubItems?.Any() ?? false)
                    {
                        LoadMenus(config.SubItems, $"{config.Name}@{parentNamePath}");
                    }
                }
                else
                {
                    // Reached only for separators. The empty item name plus the "-" callback
                    // string make a separator entry under the parent path.
                    foreach (var docType in docTypes)
                    {
                        SwAddinGlobal.SldWorksApp.AddMenuItem4(
                            docType,
                            SwAddinGlobal.Cookie,
                            $"@{parentNamePath}",
                            -1,
                            "-",
                            "",
                            "",
                            ""
                        );
                    }
                }
            }
        }

        /// <summary>
        /// 创建工具条和工具组
        /// </summary>
        private void LoadCommandGroup(List<SwConfigModel> configList, bool menuIsModified)
        {
            // On SolidWorks version 19 and later, CreateCommandGroup2 is used and menuIsModified
            // is passed as its IgnorePreviousVersion argument. Older versions use
            // CreateCommandGroup, which has no such flag.
            CommandGroup cmdGroup;
            if (SwAddinGlobal.Version >= 19)
            {
                int cmdGroupErr = 0;
                cmdGroup = SwAddinGlobal.cmdMgr.CreateCommandGroup2(
                   MainGroupID, "今日制造", "今日制造", "今日制造",//id 标头
                   -1, menuIsModified, ref cmdGroupErr);
            }
            else
            {
                cmdGroup = SwAddinGlobal.cmdMgr.CreateCommandGroup(
                   MainGroupID, "今日制造", "今日制造", "今日制造",//id 标头
                   -1);
            }
            // AddCommandItem2 uses each button's Index as its image index, so slot Index in these
            // strips must hold that button's icon.
            cmdGroup.LargeIconList = SwToolConfig.ToolBarBmp(24);
            cmdGroup.SmallIconList = SwToolConfig.ToolBarBmp(16);
            cmdGroup.HasToolbar = true;
            // No menu comes from the command group, because LoadMenus has already built the menus.
            cmdGroup.HasMenu = false;

            // Collects runs of command indices, split at separators and non-empty groups; each run
            // becomes one box on the command tabs.
            var cmdIndexGroups = new List<List<int>>();
            LoadCommandGroup(configList, cmdGroup, cmdIndexGroups);

            // LoadCommandTab reads command IDs from the group, so it runs only after Activate.
            cmdGroup.Activate();

            // Tabs are rebuilt only when the menus changed; otherwise the existing tabs stay as
            // they are.
            if (menuIsModified)
            {
                LoadCommandTab(cmdIndexGroups, cmdGroup);
            }
        }

        /// <summary>
        /// Adds a toolbar item for each button marked VisibleToolBar and splits the indices into
        /// runs. For the built-in list the runs are [check-in, check-out], then the four resource
        /// buttons (closed by the recursive call), then the file's buttons, then [more]. "manage"
        /// is skipped because it is not VisibleToolBar. The last run is appended even when empty.
        /// </summary>
        private void LoadCommandGroup(List<SwConfigModel> configList, CommandGroup cmdGroup, List<List<int>> cmdIndexGroups)
        {
            var cmdIndexs = new List<int>();
            foreach (var config in configList)
            {
                if (config.MenuType == MenuTypeEnum.button)
                {
                    if (config.VisibleToolBar)
                    {
                        var js = SoftConfigs[config.SoftKey];
                        // Passes Index as the image index and CallBack_{Index} as the callback,
                        // both consistent with the icon strips and the menus. The returned value
                        // is the item's index within the group, which LoadCommandTab converts to a
                        // command ID.
                        var cmdIndex0 = cmdGroup.AddCommandItem2(
                          config.Name, -1, "", config.Name,
                          js.Index, string.Format("CallBack_{0}", js.Index),
                          config.EnabledMethod, 0,
                          (int)swCommandItemType_e.swToolbarItem
                      );
                        cmdIndexs.Add(cmdIndex0);
                    }
                }
                else if (config.MenuType == MenuTypeEnum.group && (config.SubItems?.Any() ?? false))
                {
                    // A non-empty group closes the current run so that its sub-items form their
                    // own run. The recursive call appends that run when it finishes.
                    if (cmdIndexs.Any())
                        cmdIndexGroups.Add(cmdIndexs);
                    cmdIndexs = new List<int>();
                    LoadCommandGroup(config.SubItems, cmdGroup, cmdIndexGroups);
                }
                else if (config.MenuType == MenuTypeEnum.speator)
                {
                    // A separator closes the current run only if it holds items, so two separators
                    // in a row do not add an empty box.
                    if (cmdIndexs.Any())
                        cmdIndexGroups.Add(cmdIndexs);
                    cmdIndexs = new List<int>();
                }

            }
            cmdIndexGroups.Add(cmdIndexs);
        }

        /// <summary>
        /// For part, assembly and drawing documents, removes any existing tab with the add-in title
        /// and adds a fresh one. Each run then becomes a tab box on every such tab, with its text
        /// shown below the icons.
        /// </summary>
        private void LoadCommandTab(List<List<int>> cmdIndexGroups, CommandGroup cmdGroup)
        {
            for (int i = 1; i < docTypes.Length; i++)
            {
                var cmdTab = SwAddinGlobal.cmdMgr.GetCommandTab(docTypes[i], "今日制造");
                if (cmdTab != null)
                {
                    SwAddinGlobal.cmdMgr.RemoveCommandTab(cmdTab);
                }
                SwAddinGlobal.cmdMgr.AddCommandTab(docTypes[i], "今日制造");
            }
            foreach (var cmdIndexs in cmdIndexGroups)
            {
                var cmdIds = new int[cmdIndexs.Count];
                var cmdTextTypes = new int[cmdIndexs.Count];
                for (int i = 0; i < cmdIndexs.Count; i++)
                {
                    cmdIds[i] = cmdGroup.get_CommandID(cmdIndexs[i]);
                    cmdTextTypes[i] = (int)swCommandTabButtonTextDisplay_e.swCommandTabButton_TextBelow;
                }

                for (int i = 1; i < docTypes.Length; i++)
                {
                    // Gets the tab that the first loop just added for this document type.
                    var cmdTab = SwAddinGlobal.cmdMgr.GetCommandTab(docTypes[i], "今日制造");
                    var cmdBox = cmdTab.AddCommandTabBox();
                    cmdBox.AddCommands(cmdIds, cmdTextTypes);
                }
            }
        }

        #endregion

        #region  CallBack

        /// <summary>
        /// Enable-state callback that returns 1 to enable the button and 0 to disable it. It
        /// returns 1 only when PDM is enabled and the root document is open for writing; with no
        /// open document the null comparison fails and 0 is returned.
        /// </summary>
        public int AllowCheckIn()
        {
            if (PDM.Enabled && SwApi.GetRootDoc()?.IsOpenedReadOnly() == false)
                return 1;
            return 0;
        }

        /// <summary>
        /// Mirror of AllowCheckIn: returns 1 only when PDM is enabled and the root document is open
        /// read-only.
        /// </summary>
        public int AllowCheckOut()
        {
            if (PDM.Enabled && SwApi.GetRootDoc()?.IsOpenedReadOnly() == true)
                return 1;
            return 0;
        }

        /// <summary>
        /// Runs the action for the button whose Index is funcNum. It relies on SoftConfigs
        /// enumerating in the order its entries were added, so that position funcNum is the entry
        /// with that Index. Every exception is swallowed, including an index beyond the entry
        /// count.
        /// </summary>
        private void CallBackMain(int funcNum)
        {
            try
            {
                var configIndex = SoftConfigs.ElementAt(funcNum).Value;
                // Enum.TryParse also accepts numeric strings, so a soft key made of digits parses
                // to a FixedFuncName value.
                if (Enum.TryParse<FixedFuncName>(configIndex.SoftKey, out var fixedKey))
                {
                    switch (fixedKey)
                    {
                        case FixedFuncName.checkin:
                            PDM.CheckIn();
                            return;
                        case FixedFuncName.checkout:
                            PDM.CheckUpdate();
                            return;
                        case FixedFuncName.part:
                        case FixedFuncName.compres:
                        case FixedFuncName.prodlib:
                        case FixedFuncName.pluginlib:
                        case FixedFuncName.standardlib:
                        case FixedFuncName.more:
                        case FixedFuncName.manage:
                            // Asks the client to open a module named after the key. For the soft
                            // key part the message is "OpenModulepart:".
                            SwUtility.OpenMdYunClient("OpenModule" + configIndex.SoftKey + ":");
                            return;
                    }
                }
                // Reached for keys that are not FixedFuncName names and for parsed values the
                // switch does not handle.
                SwToolFunc.RunPlugin(configIndex.SoftKey, configIndex.FilePath, "");
            }
            catch (Exception)
            {
            }
        }
        #region 窗口回调入口

        /// <summary>
        /// CallBack_0 to CallBack_99 are the method names given to AddMenuItem4 and AddCommandItem2
        /// as CallBack_{Index}, so only buttons with Index 0 to 99 have a handler.
        /// </summary>
        public void CallBack_0()
        {
            CallBackMain(0);
        }

        public void CallBack_1()
        {
            CallBackMain(1);
        }

        public void CallBack_2()
        {
            CallBackMain(2);
        }

        public void CallBack_3()
        {
            CallBackMain(3);
        }

        public void CallBack_4()
        {
            CallBackMain(4);
        }

        public void CallBack_5()
        {
            CallBackMain(5);
        }

        public void CallBack_6()
        {
            CallBackMain(6);
        }

        public void CallBack_7()
        {
            CallBackMain(7);
        }

        public void CallBack_8()
        {
            CallBackMain(8);
        }

        public void CallBack_9()
        {
            CallBackMain(9);
        }

        public void CallBack_10()
        {
            CallBackMain(10);
        }

        public void CallBack_11()
        {
            CallBackMain(11);
        }

        public void CallBack_12()
        {
            CallBackMain(12);
        }

        public void CallBack_13()
        {
            CallBackMain(13);
        }

        public void CallBack_14()
        {
            CallBackMain(14);
        }

        public void CallBack_15()
        {
            CallBackMain(15);
        }

        public void CallBack_16()
        {
            CallBackMain(16);
        }

        public void CallBack_17()
        {
            CallBackMain(17);
        }

        public void CallBack_18()
        {
            CallBackMain(18);
        }

        public void CallBack_19()
        {
            CallBackMain(19);
        }

        public void CallBack_20()
        {
            CallBackMain(20);
        }

        public void CallBack_21()
        {
            CallBackMain(21);
        }

        public void CallBack_22()
        {
            CallBackMain(22);
        }

        public void CallBack_23()
        {
            CallBackMain(23);
        }

        public void CallBack_24()
        {
            CallBackMain(24);
        }

        public void CallBack_25()
        {
            CallBackMain(25);
        }

        public void CallBack_26()
        {
            CallBackMain(26);
        }

        public void CallBack_27()
        {
            CallBackMain(27);
        }

        public void CallBack_28()
        {
            CallBackMain(28);
        }

        public void CallBack_29()
        {
            CallBackMain(29);
        }

        public void CallBack_30()
        {
            CallBackMain(30);
        }

        public void CallBack_31()
        {
            CallBackMain(31);
        }

        public void CallBack_32()
        {
            CallBackMain(32);
        }

        public void CallBack_33()
        {
            CallBackMain(33);
        }

        public void CallBack_34()
        {
            CallBackMain(34);
        }

        public void CallBack_35()
        {
            CallBackMain(35);
        }

        public void CallBack_36()
        {
            CallBackMain(36);
        }

        public void CallBack_37()
        {
            CallBackMain(37);
        }

        public void CallBack_38()
        {
            CallBackMain(38);
        }

        public void CallBack_39()
        {
            CallBackMain(39);
        }

        public void CallBack_40()
        {
            CallBackMain(40);
        }

        public void CallBack_41()
        {
            CallBackMain(41);
        }

        public void CallBack_42()
        {
            CallBackMain(42);
        }

        public void CallBack_43()
        {
            CallBackMain(43);
        }

        public void CallBack_44()
        {
            CallBackMain(44);
        }

        public void CallBack_45()
        {
            CallBackMain(45);
        }

        public void CallBack_46()
        {
            CallBackMain(46);
        }

        public void CallBack_47()
        {
            CallBackMain(47);
        }

        public void CallBack_48()
        {
            CallBackMain(48);
        }

        public void CallBack_49()
        {
            CallBackMain(49);
        }

        public void CallBack_50()
        {
            CallBackMain(50);
        }

        public void CallBack_51()
        {
            CallBackMain(51);
        }

        public void CallBack_52()
        {
            CallBackMain(52);
        }

        public void CallBack_53()
        {
            CallBackMain(53);
        }

        public void CallBack_54()
        {
            CallBackMain(54);
        }

        public void CallBack_55()
        {
            CallBackMain(55);
        }

        public void CallBack_56()
        {
            CallBackMain(56);
        }

        public void CallBack_57()
        {
            CallBackMain(57);
        }

        public void CallBack_58()
        {
            CallBackMain(58);
        }

        public void CallBack_59()
        {
            CallBackMain(59);
        }

        public void CallBack_60()
        {
            CallBackMain(60);
        }

        public void CallBack_61()
        {
            CallBackMain(61);
        }

        public void CallBack_62()
        {
            CallBackMain(62);
        }

        public void CallBack_63()
        {
            CallBackMain(63);
        }

        public void CallBack_64()
        {
            CallBackMain(64);
        }

        public void CallBack_65()
        {
            CallBackMain(65);
        }

        public void CallBack_66()
        {
            CallBackMain(66);
        }

        public void CallBack_67()
        {
            CallBackMain(67);
        }

        public void CallBack_68()
        {
            CallBackMain(68);
        }

        public void CallBack_69()
        {
            CallBackMain(69);
        }

        public void CallBack_70()
        {
            CallBackMain(70);
        }

        public void CallBack_71()
        {
            CallBackMain(71);
        }

        public void CallBack_72()
        {
            CallBackMain(72);
        }

        public void CallBack_73()
        {
            CallBackMain(73);
        }

        public void CallBack_74()
        {
            CallBackMain(74);
        }

        public void CallBack_75()
        {
            CallBackMain(75);
        }

        public void CallBack_76()
        {
            CallBackMain(76);
        }

        public void CallBack_77()
        {
            CallBackMain(77);
        }

        public void CallBack_78()
        {
            CallBackMain(78);
        }

        public void CallBack_79()
        {
            CallBackMain(79);
        }

        public void CallBack_80()
        {
            CallBackMain(80);
        }

        public void CallBack_81()
        {
            CallBackMain(81);
        }

        public void CallBack_82()
        {
            CallBackMain(82);
        }

        public void CallBack_83()
        {
            CallBackMain(83);
        }

        public void CallBack_84()
        {
            CallBackMain(84);
        }

        public void CallBack_85()
        {
            CallBackMain(85);
        }

        public void CallBack_86()
        {
            CallBackMain(86);
        }

        public void CallBack_87()
        {
            CallBackMain(87);
        }

        public void CallBack_88()
        {
            CallBackMain(88);
        }

        public void CallBack_89()
        {
            CallBackMain(89);
        }

        public void CallBack_90()
        {
            CallBackMain(90);
        }

        public void CallBack_91()
        {
            CallBackMain(91);
        }

        public void CallBack_92()
        {
            CallBackMain(92);
        }

        public void CallBack_93()
        {
            CallBackMain(93);
        }

        public void CallBack_94()
        {
            CallBackMain(94);
        }

        public void CallBack_95()
        {
            CallBackMain(95);
        }

        public void CallBack_96()
        {
            CallBackMain(96);
        }

        public void CallBack_97()
        {
            CallBackMain(97);
        }

        public void CallBack_98()
        {
            CallBackMain(98);
        }

        public void CallBack_99()
        {
            CallBackMain(99);
        }

        #endregion

        #endregion

        #region 本地助手-消息处理

        /// <summary>
        /// Starts two channel listeners and hides SldDelegate. PropWrite and BOM work is run
        /// through SldDelegate.Invoke, not directly inside the listener callback.
        /// </summary>
        private void InitLocalChannel()
        {
            SwAddinGlobal.SldDelegate.Hide();
            LocalChannel.Listen("md_melretra_to_sw", arg =>
            {
                var msgArgs = arg.ToString();
                // A message has the form "Key:content". The key keeps the first colon and content
                // is everything after it, so "CloseDrawing:C:\x.SLDDRW" gives the key
                // "CloseDrawing:" and the content "C:\x.SLDDRW". A message with no colon yields an
                // empty key, which matches no case.
                var index = msgArgs.IndexOf(":") + 1;
                var key = msgArgs.Substring(0, index);
                var content = msgArgs.Substring(key.Length);
                try
                {
                    // While this flag is set, FileOpenNotify sees a non-None source and skips
                    // PDM.OpenDrawing for files opened by these commands. The finally block clears
                    // it even when a handler throws.
                    SwApi.FileOpenSource |= FileOpenSource.ByChannel;
                    switch (key)
                    {
                        case "MountMDFileTemplate:": new SwLibMount((SldWorks)SwAddinGlobal.SldWorksApp).MountMdFileTemplate(); break;
                        case "MountHJLKLib:": new SwLibMount((SldWorks)SwAddinGlobal.SldWorksApp).MountHJLKLib(); break;
                        case "MountMDMaterialLib:": new SwLibMount((SldWorks)SwAddinGlobal.SldWorksApp).MountMdMaterialLib(); break;
                        case "DriveModel:":
                            // Content is JSON for a DriveModelEntity; a parse failure is swallowed
                            // by the catch below.
                            var driveModel = JsonConvert.DeserializeObject<DriveModelEntity>(content);
                            new SwModel().DriveModel(driveModel);
                            break;
                        case "DriveStep:":
                            if (!string.IsNullOrWhiteSpace(content))
                            {
                                SwAddinGlobal.SldWorksApp.LoadFile(@content);
                            }
                            break;
                        case "SetModelSuppressState:":
                            var suppressState = JsonConvert.DeserializeObject<SuppressModelEntity>(content);
                            new SwModel().SetModelSuppressState(suppressState);
                            break;
                        case "CloseModel:":
                            // Content is a JSON array of document names, each closed in turn.
                            var models = JsonConvert.DeserializeObject<IEnumerable<string>>(content);
                            foreach (var model in models)
                            {
                                SwAddinGlobal.SldWorksApp.CloseDoc(model);
                            }
                            break;
                        case "CopyModel:":
                            var copyModel = JsonConvert.DeserializeObject<CopyDrawingModel>(content);
                            var destDir = Path.GetDirectoryName(copyModel.DestFileName);
                            // Creates the destination folder before copying; File.Copy then
                            // overwrites any existing destination file.
                            if (!Directory.Exists(destDir))
                            {
                                Directory.CreateDirectory(destDir);
                            }
                            File.Copy(copyModel.SourceFileName, copyModel.DestFileName, true);
                            break;
                        case "SetReadOnlyState:":
                            var obj = JsonConvert.DeserializeObject<DrawingReadOnlyEntity>(content);
                            // When no open document matches the path, the null check makes this a
                            // no-op.
                            SwApi.GetOpenedDoc(obj.Path)?.SetReadOnlyState(obj.ReadOnly);
                            break;
                        case "CloseDrawing:":
                            SwAddinGlobal.SldWorksApp.CloseDoc(content);
                            break;
                        case "SetEnablePDM:":
                            // bool.Parse accepts only "true" or "false", in any letter case;
                            // anything else throws and is ignored by the catch.
                            PDM.Enabled = bool.Parse(content);
                            break;
                        case "PropWriteChannel:":
                            SwAddinGlobal.SldDelegate.Invoke(new Action(() =>
                            {
                                // PropWrite receives the key without its trailing colon, together
                                // with the raw content.
                                PropWrite.Core.ReceiveChannelMsg(key.TrimEnd(':'), content);
                            }));
                            break;
                        case "RewardTool:":
                            // Forwards the whole message, key included, unlike the other cases.
                            SwUtility.OpenMdYunClient(msgArgs);
                            break;
                    }
                }
                catch { }
#pragma warning disable CS0618 // 类型或成员已过时
                finally { SwApi.FileOpenSource &= ~FileOpenSource.ByChannel; }
#pragma warning restore CS0618 // 类型或成员已过时
            });

            // Each BOM message is handed to DealBomCommand through SldDelegate.Invoke. Unlike the
            // first listener, there is no catch around this call.
            LocalChannel.Listen("BomServerChannel", data =>
            {
                SwAddinGlobal.SldDelegate.Invoke(new Action(() =>
                {
                    DealBomCommand(data);
                }));
            });
        }

        /// <summary>
        /// 处理BOM
        /// </summary>
        /// <param name="data"></param>
        private static void DealBomCommand(object data)
        {
            // Round-trips the incoming object through JSON, first to read CommandType, then again
            // as the concrete command type. Each handled command replies on BomClientChannel with
            // the matching ResultType; a type not listed here gets no reply.
            ICommand jsonCommand = JsonConvert.DeserializeObject<ICommand>(JsonConvert.SerializeObject(data));
            switch (jsonCommand.CommandType)
            {
                case CommandType.InitCommand:   //重新读取数据
                    InitCommand initCommand = JsonConvert.DeserializeObject<InitCommand>(JsonConvert.SerializeObject(data));
                    // Reloads the tree data using the command's LoadConfig and sends it back as
                    // the init result.
                    var treeModels = BomImport.RefreshData(initCommand.LoadConfig);
                    LocalChannel.SendMessage("BomClientChannel", 
                        new Result
                        {
                            ResultType = ResultType.InitResult, //初始化数据传输
                            Data = treeModels
                        });
                    break;

                case CommandType.OpenCommand:   //读取零件
                    OpenCommand openCommand = JsonConvert.DeserializeObject<OpenCommand>(JsonConvert.SerializeObject(data));
                    var openModels = BomImport.GetDataByMenu(openCommand);
                    LocalChannel.SendMessage("BomClientChannel", 
                        new Result
                        {
                            ResultType = ResultType.OpenResult,
                            Data = openModels
                        });
                    break;

                case CommandType.OpenSingleCommand:   //打开零件
                    OpenSingleCommand openSingleCommand = JsonConvert.DeserializeObject<OpenSingleCommand>(JsonConvert.SerializeObject(data));
                    // Opens a single file and replies with a bare FinishResult that carries no
                    // data.
                    BomImport.OpenSwFile(openSingleCommand.FilePath);
                    LocalChannel.SendMessage("BomClientChannel", new Result
                    {
                        ResultType = ResultType.FinishResult
                    });
                    break;

                case CommandType.StartCommand:   //导入BOM
                    // StartCommand takes no fields from the message; it only loads resources and
                    // returns them.
                    var StartData = BomImport.LoadResource();
                    LocalChannel.SendMessage("BomClientChannel", 
                        new Result
                        {
                            ResultType = ResultType.StartResult,
                            Data = StartData
                        });
                    break;
                case CommandType.WriteDrawSizeCommand:   //写入选择项
                    WriteDrawSizeCommand WriteCommand = JsonConvert.DeserializeObject<WriteDrawSizeCommand>(JsonConvert.SerializeObject(data));
                    // The number of parts written is reported to the client in the success
                    // message.
                    int dataCount = BomImport.WriteCommand(WriteCommand);
                    LocalChannel.SendMessage("BomClientChannel", new Result
                    {
                        ResultType = ResultType.FinishResult,
                        SucccessMessage = $"成功写入{dataCount}个零部件！"
                    });
                    break;
                case CommandType.WritePropCommand:   //批量写入属性
                    WritePropCommand PropCommand = JsonConvert.DeserializeObject<WritePropCommand>(JsonConvert.SerializeObject(data));
                    // The number of parts whose properties were written is reported the same way.
                    int propCount = BomImport.WriteProperties(PropCommand);
                    LocalChannel.SendMessage("BomClientChannel", new Result
                    {
                        ResultType = ResultType.FinishResult,
                        SucccessMessage = $"成功写入{propCount}个零部件！"
                    });
                    break;
                case CommandType.ScreenShotCommand:   //截图
                    ScreenShotCommand shotCommand = JsonConvert.DeserializeObject<ScreenShotCommand>(JsonConvert.SerializeObject(data));
                    // The result of ReShotScreen is returned as the data of a ScreenShotResult.
                    var Shotdata = BomImport.ReShotScreen(shotCommand);
                    LocalChannel.SendMessage("BomClientChannel", 
                        new Result
                        {
                            ResultType = ResultType.ScreenShotResult,
                            Data = Shotdata
                        });
                    break;
            }
        }

        #endregion

        #region ISwAddin 初始化

        /// <summary>
        /// 文件初始化
        /// </summary>
        public static int FileOpenNotify(string p_FileName)
        {
            // PDM.OpenDrawing runs only when no source flag is set, so opens triggered by channel
            // commands skip it. The method returns 1 in every case.
            if (SwApi.FileOpenSource == FileOpenSource.None)
            {
                PDM.OpenDrawing();
            }
            return 1;
        }
        #endregion
    }
}
