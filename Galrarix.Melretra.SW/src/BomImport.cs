/*
 * Turns the active SolidWorks part, assembly or drawing into a flat list of TreeModel rows linked
 * by Key and ParentKey, fills each row's PropList from model properties and computed $ values, and
 * writes properties back into model files. Loading goes through RefreshData and GetData, which
 * recurse through GetChildData and the component overload of GetTreeModel, calling GetAttributes
 * for each row and LoadSheetMetal for cut lists. RefreshData then optionally reorders rows by the
 * feature tree, drops rows by the LoadConfig switches, merges duplicates in LoopTree and renumbers
 * them. LoadResource takes a separate path: it builds a nested tree and flattens it into the
 * shared startResult list. Most steps log errors through AddLog and give back an empty or null
 * result.
 */
using Galrarix.WinForm.BomTool.SolidWorksManager;
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
namespace Galrarix.Melretra.SW
{
    public class BomImport
    {
        #region 导出设计树
        /// <summary>
        /// Shared by LoadResource and the TreeModel overload of GetTreeModel. LoadResource clears
        /// it, the recursion appends to it, and the same list instance is returned, so a list a
        /// caller got from an earlier LoadResource call is emptied and refilled by the next call.
        /// </summary>
        private static List<TreeModel> startResult = new List<TreeModel>();
        #endregion        
        
        /// <summary>
        /// 配置文件导入
        /// </summary>
        /// <param name="openCommand"></param>
        /// <returns></returns>
        public static List < TreeModel > GetDataByMenu(OpenCommand openCommand)
        {
            
            // Loads every path in openCommand.FilePath in turn and concatenates the rows
            // RefreshData returns for each one. Rows keep the fresh GUID keys made during their
            // own load, so trees from different files never link to one another.
            List<TreeModel> settingList = new List<TreeModel>();
            ISldWorks sldWorks = SwAddinGlobal.SldWorksApp;
            for (int i = 0; i < openCommand.FilePath.Count; i++)
            {
                List<TreeModel> src = new List<TreeModel>();

                // OpenSwFile opens and activates the file, so the IActiveDoc2 read next and the
                // RefreshData call below both work on it.
                OpenSwFile(openCommand.FilePath[i]);
                IModelDoc2 swDoc = sldWorks.IActiveDoc2;

                // Only the look of the view changes. ShadeWithEdge and any unlisted style both set
                // shaded-with-edges through the view's DisplayMode, while the other styles call
                // the document's own view commands.
                switch (openCommand.LoadConfig.DisplayStyle)
                {
                    case DisplayStyle.ShadeWithEdge:
                        ((ModelView)swDoc.ActiveView).DisplayMode = (int)swViewDisplayMode_e.swViewDisplayMode_ShadedWithEdges;
                        break;
                    case DisplayStyle.Shade:
                        swDoc.ViewDisplayShaded();
                        break;
                    case DisplayStyle.HiddenLineVisible:
                        swDoc.ViewDisplayHiddengreyed();
                        break;
                    case DisplayStyle.HiddenLineRemoved:
                        swDoc.ViewDisplayHiddenremoved();
                        break;
                    case DisplayStyle.WireFrame:
                        swDoc.ViewDisplayWireframe();
                        break;
                    default:
                        ((ModelView)swDoc.ActiveView).DisplayMode = (int)swViewDisplayMode_e.swViewDisplayMode_ShadedWithEdges;
                        break;
                }
                src.Clear();
                // RefreshData reads the active document, which is the file opened just above, and
                // applies the same LoadConfig filters to every file.
                src = BomImport.RefreshData(openCommand.LoadConfig);
                // RefreshData returns null after logging an exception. That file then adds no
                // rows, and the remaining paths are still loaded.
                if (src == null)
                    continue;
                foreach (var item in src)
                {
                    settingList.Add(item);
                }

            }
            return settingList;
        }

        /// <summary>
        /// Used by WriteCommand for the Custom and ConfigurationSpecific types: reads the sheet
        /// size of the drawing beside each node's model and stores it in that model under
        /// PropertyName. Returns the number of distinct model paths that had both files present, or
        /// 0 on missing input. The document that was active on entry is reactivated at the end.
        /// </summary>
        private static int DrawSizeToModel(WriteDrawSizeCommand drawCommand)
        {
            // Returns 0 without writing anything when the command, its property name or its node
            // list is missing.
            if (drawCommand == null || drawCommand.PropertyName == null || drawCommand.Nodes == null)
                return 0;
            ISldWorks swApp = SwAddinGlobal.SldWorksApp;
            IModelDoc2 swDoc = swApp.IActiveDoc2;
           

            if (swApp == null)
                return 0;
            //连接到零件图

            Dictionary<string, string> dwgNames = GetDrawSize(swApp, drawCommand.Nodes);

            if (dwgNames == null)
                return 0;

            foreach (var item in dwgNames)
            {
                // Keys are model paths from GetDrawSize, so a part shared by several nodes is
                // written only once.
                IModelDoc2 modelPart = SwHelper.OpenDoc6(swApp, item.Key);
               
                //如果是自定义属性，则使用系统的自定义属性
                if (drawCommand.PropType == PropType.Custom)
                    SwHelper.AddCusProps(modelPart, drawCommand.PropertyName, item.Value);
                else
                    SwHelper.AddAttribute(modelPart, modelPart.IGetActiveConfiguration().Name, drawCommand.PropertyName, item.Value);
            }
            // OpenDoc6 can leave another document active, so the document that was active on entry
            // is shown and activated again by its title before returning.
            int errs = 0;
            swDoc.Visible = true;
            swApp.ActivateDoc2(swDoc.GetTitle(), false, ref errs);
            return dwgNames.Count;
        }

        /// <summary>
        /// Maps each node's model path to the sheet size read from a drawing with the same path and
        /// the .slddrw extension. Documents already open before the call are collected first, so
        /// only drawings this method opened get closed again.
        /// </summary>
        private static Dictionary < string, string > GetDrawSize(ISldWorks sldWorks, List<TreeModel> modelList)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            List<IModelDoc2> modelDocOpend = new List<IModelDoc2>();
            //获取当前打开的文件
            IFrame Frame = sldWorks.Frame();
            int winNum = Frame.GetModelWindowCount();
            object[] windows = Frame.ModelWindows;
            // The document of each open model window is recorded as already open.
            foreach (ModelWindow item in windows)
            {
                modelDocOpend.Add((IModelDoc2)item.ModelDoc);
            }
            foreach (var item in modelList)
            {
                // Replaces the extension text with .slddrw, e.g. C:\Parts\Bracket.SLDPRT becomes
                // C:\Parts\Bracket.slddrw. Nodes whose model or drawing file is missing are left
                // out of the result.
                string dwgPath = item.FilePath.Replace(Path.GetExtension(item.FilePath), ".slddrw");
                if (File.Exists(item.FilePath) && File.Exists(dwgPath))
                {
                    // A model listed by several nodes, such as one part in two configurations, has
                    // its drawing read only the first time.
                    if (dict.ContainsKey(item.FilePath))
                        continue;

                    IModelDoc2 modelPart = SwHelper.OpenDoc6(sldWorks, dwgPath);
                    string textValue = SwHelper.GetDwgSize(modelPart);
                    dict.Add(item.FilePath, textValue);

                    // The drawing is closed by path only when it was not among the documents open
                    // on entry.
                    if (!modelDocOpend.Contains(modelPart))
                    {
                        sldWorks.CloseDoc(dwgPath);
                    }



                }

            }

            return dict;

        }

        /// <summary>
        /// Dispatches on PropType. Custom and ConfigurationSpecific go to DrawSizeToModel, which
        /// writes drawing sheet sizes; every other type goes to BatchModifyProps, which writes each
        /// node's own PropList value. The returned count comes straight from the chosen method.
        /// </summary>
        public static int WriteCommand(WriteDrawSizeCommand writeCommand)
        {
            int result = 0;
            //属性注入页面的属性注入
            if (writeCommand.PropType != PropType.Custom && writeCommand.PropType != PropType.ConfigurationSpecific)
            {

                result = BatchModifyProps(writeCommand);
            }
            else
            {
                //图纸信息同步
                result = DrawSizeToModel(writeCommand);
            }

            return result;
        }

        /// <summary>
        /// Writes each node's PropList value for PropertyName back into its file and returns the
        /// number of nodes handled, counting each node whether or not the write changed anything.
        /// Every node's PropList must hold PropertyName; otherwise the indexer throws and the
        /// exception leaves this method.
        /// </summary>
        private static int BatchModifyProps(WriteDrawSizeCommand writeCommand)
        {
            if (writeCommand == null || writeCommand.PropertyName == null || writeCommand.Nodes == null)
                return 0;
            int result = 0;
            foreach (var model in writeCommand.Nodes)
            {
                ISldWorks sldWorks = SwAddinGlobal.SldWorksApp;

                // Opens the node's file by path, which may already be open, so the write goes to
                // that document.
                IModelDoc2 modelDoc2 = SwHelper.OpenDoc6(sldWorks, model.FilePath);
                // When the property exists with the empty configuration name but not in the node's
                // configuration, it is written as a custom property. In every other case it goes
                // into the node's configuration.
                if (SwHelper.IsCotainsProp(modelDoc2, writeCommand.PropertyName, "")
                    && !SwHelper.IsCotainsProp(modelDoc2, writeCommand.PropertyName, model.ConfigName))
                    SwHelper.AddCusProps(modelDoc2, writeCommand.PropertyName, model.PropList[writeCommand.PropertyName]);
                else
                    SwHelper.AddAttribute(modelDoc2, model.ConfigName, writeCommand.PropertyName, model.PropList[writeCommand.PropertyName]);
                result++;
            }

            return result;
        }
        /// <summary>
        /// Writes PropertyName into every node's file and returns how many nodes were written,
        /// which is every node in both branches. With a blank SelectValue, InputValue is written to
        /// all nodes. Otherwise each node's value comes from its PropList entry named SelectValue,
        /// or from GetWriteProp when that entry is missing or blank.
        /// </summary>
        public static int WriteProperties(WritePropCommand propCommand)
        {
            int result = 0;
            // A null node list writes nothing and returns 0.
            if (propCommand.Nodes == null)
                return result;
            if (string.IsNullOrWhiteSpace(propCommand.SelectValue))
            {
                foreach (var item in propCommand.Nodes)
                {

                    InsertProps(propCommand.PropertyName, propCommand.InputValue, item, propCommand.PropType);

                }
                result = propCommand.Nodes.Count;
            }
            else
            {
                foreach (var item in propCommand.Nodes)
                {
                    // Example: when a node's PropList maps SelectValue to "A-100", that text is
                    // written. When the key is absent or holds only spaces, the value is derived
                    // from the model instead.
                    if (item.PropList.ContainsKey(propCommand.SelectValue) && !string.IsNullOrWhiteSpace(item.PropList[propCommand.SelectValue]))
                    {
                        InsertProps(propCommand.PropertyName, item.PropList[propCommand.SelectValue], item, propCommand.PropType);
                        result++;
                    }
                    else
                    {
                        // GetWriteProp returns an empty string for keys it does not know; that
                        // empty string is still written and counted.
                        string propValue = GetWriteProp(propCommand.SelectValue, item);
                        InsertProps(propCommand.PropertyName, propValue, item, propCommand.PropType);
                        result++;
                    }
                }
            }



            return result;
        }

        /// <summary>
        /// Opens the node's file by path and writes one property. PropType.Custom writes a custom
        /// property; every other type writes into the node's ConfigName configuration. Returns
        /// without writing when no SolidWorks application is available.
        /// </summary>
        private static void InsertProps(string propKey, string propValue, TreeModel treeModel, PropType type)
        {
            ISldWorks sldWorks = SwAddinGlobal.SldWorksApp;

            IModelDoc2 swDoc = sldWorks.IActiveDoc2;

            if (sldWorks == null)
                return;

            IModelDoc2 modelOpen = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);

            //如果是自定义属性，则使用系统的自定义属性
            if (type == PropType.Custom)
                SwHelper.AddCusProps(modelOpen, propKey, propValue);
            else
                SwHelper.AddAttribute(modelOpen, treeModel.ConfigName, propKey, propValue);
        }

        /// <summary>
        /// Derives a value for a source key from the node's name, path or configuration, or from
        /// the model file, which is opened by path only for keys that need model data. Keys not
        /// listed here, as well as the total-weight and subtotal keys, yield an empty string.
        /// </summary>
        private static string GetWriteProp(string key, TreeModel treeModel)
        {
            ISldWorks sldWorks = SwAddinGlobal.SldWorksApp;

            IModelDoc2 swDoc = sldWorks.IActiveDoc2;
            string result = "";
            IModelDoc2 modelDoc2 = swDoc;
            double[] arr;
            switch (key)
            {
                // The code and name cases pass the node's file name without its extension through
                // RegularTools.GetRexString, using a pattern built on the CJK character range.
                case "文件名中的代号":
                    result = RegularTools.GetRexString(treeModel.Name, "[^(一-龥)]+");
                    break;
                case "文件名中的名称":
                    result = RegularTools.GetRexString(treeModel.Name, "(^[一-龥]+)|[(一-龥)+\\S+]+.$");
                    break;
                case "单重":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = SwHelper.GetModelMass(modelDoc2).ToString();
                    break;
                case "材料":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = SwHelper.GetModelMaterial(modelDoc2, treeModel.ConfigName).ToString();
                    break;
                case "密度":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = SwHelper.GetModelDensity(modelDoc2).ToString();
                    break;
                case "体积":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = SwHelper.GetModelVolume(modelDoc2).ToString();
                    break;
                case "表面积":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = SwHelper.GetModelSurfaceArea(modelDoc2).ToString();
                    break;

                case "配置名":
                    result = treeModel.ConfigName;
                    break;
                case "短日期":
                    // Uses the current date in the current culture's short format, not a date
                    // stored in the model.
                    result = DateTime.Now.ToShortDateString();
                    break;
                case "作者":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    // SummaryInfo is read by field index; indexes 2, 0, 6 and 7 serve the author,
                    // title, creation and last-modified keys.
                    result = modelDoc2.SummaryInfo[2];
                    break;
                case "标题":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = modelDoc2.SummaryInfo[0];
                    break;
                case "创建时间":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = modelDoc2.SummaryInfo[6];
                    break;
                case "最后修改时间":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = modelDoc2.SummaryInfo[7];
                    break;
                case "$单重":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = SwHelper.GetModelMass(modelDoc2).ToString();
                    break;
                case "$总重":
                    result = "";
                    break;
                case "$数量小计":
                    result = "";
                    break;
                case "$包络尺寸":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    arr = SwHelper.GetModelBox(modelDoc2);
                    // Joins the three box values in their returned order, e.g. {120, 80, 15} gives
                    // "120x80x15"; a null box gives an empty string. Unlike GetAttributes, this
                    // case does not apply the XIsLenth ordering.
                    result = arr == null ? "" : string.Format("{0}x{1}x{2}", arr[0], arr[1], arr[2]);
                    break;
                case "$路径":
                    result = treeModel.FilePath;
                    break;
                case "$文件名":
                    result = treeModel.Name;
                    break;
                case "$材质":
                    modelDoc2 = SwHelper.OpenDoc6(sldWorks, treeModel.FilePath);
                    result = SwHelper.GetModelMaterial(modelDoc2, treeModel.ConfigName).ToString();
                    break;
                default:
                    break;
            }
            return result;
        }
        #region 打开文件
        /// <summary>
        /// Opens a model or drawing by path and brings it to the front. A path that does not exist
        /// is silently ignored, while a missing SolidWorks application raises an exception.
        /// </summary>
        public static void OpenSwFile(string filePath)
        {
            if (!File.Exists(filePath))
                return;
            ISldWorks sldWorks = SwAddinGlobal.SldWorksApp;
            if (sldWorks == null)
                throw new Exception("当前没有正在运行的SolidWorks进程，无法打开指定的文件！");
            IModelDoc2 swDoc = SwHelper.OpenDoc6(sldWorks, filePath);
            int errs = 0;
            // Making the document visible and activating it by title lets later IActiveDoc2 reads,
            // such as the one in GetDataByMenu, return this file.
            swDoc.Visible = true;
            sldWorks.ActivateDoc2(swDoc.GetTitle(), false, ref errs);
            // Drawings keep their current view; parts and assemblies switch to the named isometric
            // view and are zoomed to fit.
            if (swDoc != null && !(swDoc.GetType() == (int)swDocumentTypes_e.swDocDRAWING))
            {
                swDoc.ShowNamedView2("*等轴测", 7);
                swDoc.ViewZoomtofit2();
            }
        }
        #endregion

        public static List < TreeModel > LoadResource()
        {
            // Builds the nested tree from the active document with GetActiveModel, then flattens
            // it into startResult in parent-before-children order, with the root at Index 1 and
            // Level 0.
            TreeModel treeModel = GetActiveModel();
            #region 载入资源
            startResult.Clear();
            GetTreeModel(treeModel, 1, 0);
            #endregion
            return startResult;
        }

        /// <summary>
        /// Returns a TreeModel for the active document and its active configuration. For an
        /// assembly, subModel is filled recursively with one entry per distinct file and
        /// configuration under each parent; parts and drawings come back with no subModel.
        /// </summary>
        public static TreeModel GetActiveModel()
        {

            IModelDoc2 swDoc = (IModelDoc2)SwAddinGlobal.SldWorksApp.ActiveDoc;

            #region 点击的model
            string configName = swDoc.IGetActiveConfiguration().Name;
            TreeModel activeTreeModel = new TreeModel { FilePath = swDoc.GetPathName(), ConfigName = configName };
            #endregion
            if (swDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                #region 还原轻化的零件
                // Called before lightweight components are resolved; GetData makes the same call
                // before its own read.
                SwAddinGlobal.SldWorksApp.SetUserPreferenceToggle(77, false);
                IAssemblyDoc swAssemblyDoc = (IAssemblyDoc)swDoc;
                if (swAssemblyDoc.GetLightWeightComponentCount() != 0)
                {
                    // When any lightweight components exist, they are all resolved in one call, so
                    // their model documents can be read during the recursion.
                    swAssemblyDoc.ResolveAllLightWeightComponents(false);
                }
                #endregion
                //递归获取所有零件
                GetModelComponents(swDoc, activeTreeModel);
            }
            return activeTreeModel;
        }

        #region 插件需要的内部逻辑
        /// <summary>
        /// 从当前图纸中获取视图中的装配体
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parent_drawing"></param>
        private static void GetModelComponents(IModelDoc2 parent, TreeModel parent_drawing)
        {
            // GetComponents(true) returns only the direct children of this assembly. Deeper levels
            // are reached through InitSupressComt calling back into this method for each
            // sub-assembly. A null array leaves subModel unset, which ends that branch.
            object[] objArray = (object[])((AssemblyDoc)parent).GetComponents(true); //得到子零部件的所有信息  
            if (objArray == null) return;
            // The list is created anew on each call, replacing any earlier children of this node.
            parent_drawing.subModel = new List<TreeModel>(objArray.Length);
            foreach (Component2 component in objArray)
            {
                {
                    swComponentSuppressionState_e suppressed_state = (swComponentSuppressionState_e)component.GetSuppression();
                    bool readyLoad = false;
                    // Suppressed and lightweight components are set fully resolved before reading
                    // so their model document is available. readyLoad records that their state
                    // must be restored afterwards.
                    if (suppressed_state == swComponentSuppressionState_e.swComponentSuppressed || suppressed_state == swComponentSuppressionState_e.swComponentLightweight || suppressed_state == swComponentSuppressionState_e.swComponentFullyLightweight)
                    {
                        readyLoad = true;
                        component.SetSuppression((int)swComponentSuppressionState_e.swComponentFullyResolved);
                        InitSupressComt(component, parent_drawing);
                    }
                    else
                    {
                        InitSupressComt(component, parent_drawing);
                    }

                    // The original suppression state is put back on a separate task, so this
                    // method can move on before the restore has run.
                    if (readyLoad)
                        Task.Factory.StartNew(new Action(() =>
                        {
                            component.SetSuppression((int)suppressed_state);
                        })); 
                }




            }
        }
        /// <summary>
        /// 载入普通零件
        /// </summary>
        /// <param name="component"></param>
        /// <param name="parentModel"></param>
        private static void InitSupressComt(Component2 component, TreeModel parentModel)
        {
            // Adds one child entry per distinct file and configuration under parentModel. A repeat
            // of the same pair, compared without regard to case, raises the existing entry's
            // RefCount by one instead. Example: a screw used four times in one assembly gives one
            // entry whose RefCount grows by three from its initial value.
            ModelDoc2 child_model = component.IGetModelDoc();
            string child_path = component.GetPathName();
            string child_config = component.ReferencedConfiguration;
            TreeModel modelOut = parentModel.subModel.FirstOrDefault(x => x.FilePath.Equals(child_path, StringComparison.CurrentCultureIgnoreCase) && x.ConfigName.Equals(child_config, StringComparison.CurrentCultureIgnoreCase));
            //某些零件可能位于不同的子装配中被引用过
            if (modelOut == null)
            {
                modelOut = new TreeModel { FilePath = child_path, ConfigName = child_config };
                parentModel.subModel.Add(modelOut);
                // Only a newly added assembly is descended, so a sub-assembly repeated under the
                // same parent has its children read once. A component with no loaded model is kept
                // as a leaf.
                if (child_model != null ? child_model.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY : false)
                {
                    GetModelComponents(child_model, modelOut);
                }
            }
            else
            {
                modelOut.RefCount += 1;
            }

        }


        /// <summary>
        /// 递归TreeModel
        /// </summary>
        /// <param name="drawModel"></param>
        /// <param name="index"></param>
        /// <param name="level"></param>
        /// <param name="parentKey"></param>
        private static void GetTreeModel(TreeModel drawModel, int index, int level, string parentKey = "")
        {
            // Copies one nested node into a new flat row in startResult, then recurses into its
            // subModel list, so parents always come before their children. Children get a Level
            // one deeper, ParentKey set to this row's new GUID key, and an Index counted from 1
            // per parent. For example, a root with two children yields rows at Index 1/Level 0,
            // then 1/1 and 2/1.
            if (drawModel == null)
                return;
            TreeModel treeModel = new TreeModel();
            treeModel.Key = Guid.NewGuid().ToString();
            treeModel.ParentKey = parentKey;
            treeModel.Index = index;
            treeModel.Name = Path.GetFileNameWithoutExtension(drawModel.FilePath);
            treeModel.Type = Path.GetExtension(drawModel.FilePath);
            treeModel.ConfigName = drawModel.ConfigName;
            treeModel.RefCount = drawModel.RefCount;
            treeModel.FilePath = drawModel.FilePath;
            treeModel.Level = level;
            // PropList is seeded with the configuration, file name and path under their $ keys;
            // these are the only properties this load path provides.
            treeModel.PropList.Add("$配置名", treeModel.ConfigName);
            treeModel.PropList.Add("$文件名", Path.GetFileNameWithoutExtension(drawModel.FilePath));
            treeModel.PropList.Add("$路径", drawModel.FilePath);
            startResult.Add(treeModel);
            // A node without subModel, such as a part or an assembly with no components, ends the
            // recursion.
            if (drawModel.subModel == null)
                return;
            level = level + 1;
            index = 1;
            foreach (var item in drawModel.subModel)
            {
                GetTreeModel(item, index, level, treeModel.Key);
                index++;
            }
        }
        #endregion
        #region 配置获取
        /// <summary>
        /// 用来配置表格的方法
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static List<TreeModel> RefreshData(LoadConfig config)
        {
            // Runs the full load for the active document in this order: GetData builds the flat
            // rows, then optional feature-tree ordering, the LoadConfig filters, duplicate merging
            // in LoopTree, and renumbering. Any exception is logged and the method returns null.
            try
            {
                List<TreeModel> result = GetData(config);
                #region 是否按装配顺序载入
                // Feature-tree ordering applies only when the active document is an assembly. A
                // drawing keeps GetData's order even though its rows come from the referenced
                // model.
                if (config.IsOrderByAsseble && ((IModelDoc2)SwAddinGlobal.SldWorksApp.IActiveDoc2).GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    List<TreeModel> sortList = SortComponents();
                    result = ResortTreemodel(result, sortList);
                } 
                #endregion
                #region 忽略子装配体
                // Each filter removes rows without touching their descendants, so children of a
                // removed row stay in the list with a ParentKey that matches no Key. LoopTree then
                // promotes them to roots.
                if (config.IsIgnoreAssembly)
                {
                    result = result.Where(c => c.IsAssembly == false).ToList();
                }
                #endregion
                #region 忽略镜像零件
                if (config.IsIgnoreMirrorPart)
                {
                    result = result.Where(c => c.IsMirrorPart == false).ToList();
                }
                #endregion
                #region 忽略压缩的零件
                if (config.IsIgnoreZipPart)
                {
                    result = result.Where(c => c.IsZipPart == false).ToList();
                }
                #endregion
                #region 忽略配置中不包含在BOM的零件
                if (config.IsIgnoreNotInDetail)
                {
                    result = result.Where(c => c.IsNotInDetail == false).ToList();
                }
                #endregion
                #region 忽略speedpak
                if (config.IsIgnoreSpeedPak)
                {
                    result = result.Where(c => c.IsSpeedPak == false).ToList();
                }
                #endregion
                #region 忽略隐藏的零件
                if (config.IsIgnoreHidden)
                {
                    result = result.Where(c => c.IsHidden == false).ToList();
                }
                #endregion
                #region 忽略包容零件
                if (config.IsIgnoreEnveloped)
                {
                    result = result.Where(c => c.IsEnveloped == false).ToList();
                }
                #endregion
                #region 忽略标准件
                if (config.IsIgnoreStandardPart)
                {
                    result = result.Where(c => c.IsStandardPart == false).ToList();
                }
                #endregion
                List<TreeModel> treeList = new List<TreeModel>();
                #region 整理树
                // LoopTree starts from the roots, adds each parent's children as one block before
                // descending, and merges siblings with equal Name and ConfigName into a single
                // row.
                LoopTree(treeList, "", result);
                #endregion
                #region 重新排序层
                // Every group of rows sharing a ParentKey is renumbered from 1 in list order; e.g.
                // siblings left with Index 1, 3 and 4 after a merge become 1, 2 and 3.
                List<string> keys = treeList.Select(c => c.ParentKey).Distinct().ToList();
                keys.ForEach(c =>
                {
                    List<TreeModel> temp = treeList.Where(d => d.ParentKey == c).ToList();
                    int index = 1;
                    temp.ForEach(d =>
                    {
                        d.Index = index;
                        index++;
                    });
                });
                #endregion
                return treeList;

            }
            catch (Exception ex)
            {

                AddLog(ex);
            }
            return null;

        }

        /// <summary>
        /// Builds the flat row list for the active document, adding the root row first. A part then
        /// adds its cut-list rows through LoadSheetMetal, and an assembly adds rows for all levels
        /// through GetChildData. Returns null after logging any exception.
        /// </summary>
        private static List<TreeModel> GetData(LoadConfig config)
        {
            try
            {
                List<TreeModel> modelList = new List<TreeModel>();
                IModelDoc2 modelDoc2 = (IModelDoc2)SwAddinGlobal.SldWorksApp.ActiveDoc;
                // For a drawing, the model is taken from the view at index 1 of the first sheet's
                // array returned by GetViews; index 0 of that array holds the sheet itself.
                if (modelDoc2.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                {
                    IDrawingDoc swDraw = (IDrawingDoc)modelDoc2;
                    object[] views = (object[])swDraw.GetViews();
                    object[] views1 = (object[])views[0];
                    SolidWorks.Interop.sldworks.View view1 = (SolidWorks.Interop.sldworks.View)views1[1];
                    modelDoc2 = view1.ReferencedDocument;
                }
                // The root row's PropList comes from GetAttributes with the active configuration.
                string configName = modelDoc2?.ConfigurationManager.ActiveConfiguration.Name;
                TreeModel treeModel = new TreeModel {

                    ConfigName = configName,
                    FilePath = modelDoc2?.GetPathName(),
                    Index = 1,
                    IsAssembly = false,
                    Name = Path.GetFileNameWithoutExtension(modelDoc2?.GetPathName()),
                    Key = Guid.NewGuid().ToString("D"),
                    ParentKey = "",
                    PropList = GetAttributes(modelDoc2, configName, config)
                };//这是总装的属性
                modelList.Add(treeModel);
                // For a part, cut lists decide the $是否钣金件 flag. It is set to 否 when there are
                // none, and to 是 only when there are cut lists and IsReadWedPartProp is on; in
                // that case LoadSheetMetal also appends one row per cut list. With cut lists but
                // IsReadWedPartProp off, the flag keeps the value GetAttributes gave it.
                if (modelDoc2?.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    if (SwHelper.GetCutLists(modelDoc2) == null || SwHelper.GetCutLists(modelDoc2).Count == 0)
                    {
                        if (config.Properties.Contains("$是否钣金件"))
                        {
                            treeModel.PropList["$是否钣金件"] = "否";
                        }
                    }
                    else if (SwHelper.GetCutLists(modelDoc2).Count > 0 && config.IsReadWedPartProp)
                    {
                        if (config.Properties.Contains("$是否钣金件"))
                        {
                            treeModel.PropList["$是否钣金件"] = "是";
                        }
                        LoadSheetMetal(modelDoc2, config, treeModel, modelList);
                    }

                    return modelList;
                }
                #region 是否是装配
                treeModel.IsAssembly = true;

                if (config.Properties.Contains("$是否钣金件"))
                {
                    treeModel.PropList["$是否钣金件"] = "否";
                }
                #endregion
                #region 还原轻化的零件
                // Lightweight components are resolved before reading, as in GetActiveModel.
                SwAddinGlobal.SldWorksApp.SetUserPreferenceToggle(77, false);
                IAssemblyDoc swAssemblyDoc = (IAssemblyDoc)modelDoc2;
                if (swAssemblyDoc.GetLightWeightComponentCount() != 0)
                {
                    swAssemblyDoc.ResolveAllLightWeightComponents(false);
                }
                #endregion
                #region 加载自定义属性

                // First-level components start at Level 1 and get the root row's ComPath as their
                // prefix.
                GetChildData(modelList, treeModel, modelDoc2, 1, config, treeModel.ComPath);
                // The assembly is rebuilt once all child rows have been read.
                modelDoc2.EditRebuild3();
                #endregion
                return modelList;
            }
            catch (Exception ex)
            {

                AddLog(ex);
            }
            return null;
        }
        /// <summary>
        /// 加载子零件信息
        /// </summary>
        /// <param name="result">返回的搜集内存容器</param>
        /// <param name="parent">装配体父节点</param>
        /// <param name="parentDoc">装配体父节点模型文件对象</param>
        /// <param name="level">文件处于的层级</param>
        /// <param name="config">加载的配置信息</param>
        private static void GetChildData(List<TreeModel> result, TreeModel parent, IModelDoc2 parentDoc, int level, LoadConfig config,string parentComPath)
        {
            //Component的Name2属性和Component2的ReferencedConfiguration属性联合，才能定位以后的零件装配体
            object[] components = (object[])((AssemblyDoc)parentDoc).GetComponents(true);//得到子零部件的所有信息
            // Components are this assembly's direct children. The method recurses for each child
            // that is an assembly, passing level + 1 and the child's ComPath. index counts the
            // component rows added for this parent from 1, while cut-list rows from GetTreeModel
            // go straight into result with their own numbering.
            if (components == null) return;
            int index = 1;

            foreach (Component2 component in components)
            {
                // A component that cannot be read is logged and its siblings are still read.
                try
                {
                    swComponentSuppressionState_e suppressed_state = (swComponentSuppressionState_e)component.GetSuppression();
                    bool readyLoad=false;
                    // Suppressed and lightweight components are resolved before reading and passed
                    // with isZipComp true. Those rows are therefore marked IsZipPart and can be
                    // dropped by IsIgnoreZipPart.
                    if (suppressed_state == swComponentSuppressionState_e.swComponentSuppressed || suppressed_state == swComponentSuppressionState_e.swComponentLightweight || suppressed_state == swComponentSuppressionState_e.swComponentFullyLightweight)
                    {
                        readyLoad = true;
                        component.SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
                        // GetTreeModel may append cut-list rows to result before returning, so
                        // those rows land in the list ahead of the part row they belong to. The
                        // tree is later rebuilt from keys, not from list order.
                        var temp = GetTreeModel(component, parent.Key, index, level, config, result,parentComPath, true);
                        result.Add(temp);
                        index++;
                        if (temp.IsAssembly)
                        {
                            if (config.Properties.Contains("$是否钣金件"))
                            {
                                temp.PropList["$是否钣金件"] = "否";
                            }
                            // The prefix handed to the next level is this row's ComPath, so a row's
                            // ComPath is its full path in the tree. ResortTreemodel matches rows on
                            // this value against Name2 read from the feature tree.
                            GetChildData(result, temp, component.IGetModelDoc(), level + 1, config, temp.ComPath);
                        }

                    }else
                    {
                      var temp =  GetTreeModel(component, parent.Key, index, level, config, result,parentComPath, false);
                        result.Add(temp);
                        index++;
                        if (temp.IsAssembly)
                        {
                            if (config.Properties.Contains("$是否钣金件"))
                            {
                                temp.PropList["$是否钣金件"] = "否";
                            }
                            GetChildData(result, temp, component.IGetModelDoc(), level + 1, config, temp.ComPath);
                        }
                    }

                  // The saved state is restored on a separate task, with the component passed as
                  // task state, so the restore may run after later components have been read.
                  if(  readyLoad)
                        Task.Factory.StartNew((object obj) =>
                        {
                            (obj as Component2)?.SetSuppression2((int)suppressed_state);
                        }, component);
                    
                }
                catch (Exception ex)
                {
                    AddLog(ex);
                }
            }

        }

        /// <summary>
        /// Builds one row for a component from its path, its referenced configuration, and the
        /// flags the RefreshData filters test. IsStandardPart is set when the upper-cased file name
        /// contains GB, so gb70-m6 counts. RefCount starts at 1, and LoopTree raises it when
        /// duplicates are merged.
        /// </summary>
        private static TreeModel GetTreeModel(Component2 component, string parentKey, int index, int level, LoadConfig config, List<TreeModel> modelList,string parentComPath,bool isZipComp)
        {
            ModelDoc2 childModel = component.IGetModelDoc();
            string childPath = component.GetPathName();
            string childConfig = component.ReferencedConfiguration;
            TreeModel treeModel = new TreeModel {
                ConfigName = childConfig,
                FilePath = childPath,
                Index = index,
                Level = level,
                IsAssembly = childModel?.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY ? true : false,
                IsMirrorPart = component.IsMirrored(),
                IsZipPart = isZipComp,
                IsNotInDetail = component.ExcludeFromBOM,
                IsHidden = component.IsHidden(true),
                IsEnveloped = component.IsEnvelope(),
                IsStandardPart = Path.GetFileNameWithoutExtension(component.GetPathName()).ToUpper().Contains("GB"),
                Key = Guid.NewGuid().ToString("D"),
                ParentKey = parentKey,
                Name = Path.GetFileNameWithoutExtension(component.GetPathName()),
                RefCount = 1,
                ComPath= parentComPath==null?component.Name2: parentComPath + "/" + component.Name2
            };

            // A component without a loaded model, such as one still suppressed, keeps the default
            // PropList and IsSpeedPak values.
            if (childModel != null)
            {
                treeModel.IsSpeedPak = childModel.IGetActiveConfiguration().IsSpeedPak();
                treeModel.PropList = GetAttributes(childModel, childConfig, config);
            }

            #region 如果子零件是零件，判断是否是钣金件
            //如果子零件是零件
            if (childModel?.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {

                #region 如果钣金件，则读取零件信息首先判断是否是钣金件
                if (SwHelper.GetCutLists(childModel) == null || SwHelper.GetCutLists(childModel).Count == 0)
                {
                    if (config.Properties.Contains("$是否钣金件"))
                    {
                        treeModel.PropList["$是否钣金件"] = "否";
                    }
                }
                else if (SwHelper.GetCutLists(childModel).Count > 0 && config.IsReadWedPartProp)
                {
                    if (config.Properties.Contains("$是否钣金件"))
                    {
                        treeModel.PropList["$是否钣金件"] = "是";
                    }
                    LoadSheetMetal(childModel, config, treeModel, modelList);

                }

                #endregion
            } 
            #endregion
            return treeModel;
        }
        /// <summary>
        /// Copies rows from data into result as a tree: from the roots when ParentKey is empty,
        /// otherwise from the children of ParentKey. Siblings with equal Name and ConfigName are
        /// merged, and the first kept row's RefCount rises by one per repeat. Only kept rows are
        /// descended, so a merged repeat's own children are not copied. Each parent's children are
        /// added as a block before any grandchild.
        /// </summary>
        private static void LoopTree(List<TreeModel> result, string ParentKey, List<TreeModel> data)
        {
            List<TreeModel> temp;
            if (ParentKey == "")
            {
                temp = GetRoots(data);
                // Filtering can leave rows whose parent is gone, and each such row becomes a root.
                // For example, IsIgnoreAssembly drops the top assembly, so every first-level child
                // becomes a root. When a root has lost its parent, the roots are merged and each
                // kept root is then descended.
                if (temp.Any(t => t.ParentKey != ""))
                {
                    temp.ForEach(item =>
                    {
                        #region 查找当前上级是否已添加
                        // In this branch the match also compares ParentKey, so orphaned roots are
                        // merged only with roots that lost the same parent.
                        if (result.Any(d => d.ConfigName == item.ConfigName && d.ParentKey == item.ParentKey && d.Name == item.Name))
                        {
                            TreeModel find = result.First(d => d.ConfigName == item.ConfigName && d.ParentKey == item.ParentKey && d.Name == item.Name);
                            find.RefCount++;
                        }
                        else
                        {
                            result.Add(item);
                        } 
                        #endregion
                    });
                    // ToList takes a copy because the recursive calls append to result while this
                    // loop runs; at this point result holds only the roots.
                    result.ToList().ForEach(p => LoopTree(result, p.Key, data));
                    return;
                }

            }
            else
                temp = data.Where(c => c.ParentKey == ParentKey).ToList();

            // Example: data holds three rows named Bolt with configuration Default under one
            // parent. The first is added and its RefCount rises by two, to 3 if it started at 1.
            temp.ForEach(c => {
                if (result.Any(d => d.ParentKey == ParentKey && d.ConfigName == c.ConfigName && d.Name == c.Name))
                {
                    TreeModel t = result.First(d => d.ParentKey == ParentKey && d.ConfigName == c.ConfigName && d.Name == c.Name);
                    t.RefCount += 1;
                }
                else
                {
                    result.Add(c);
                }
            });

            // Descends only rows in result under this parent, copied with ToList because the
            // recursion keeps appending to result.
            var _temp = result.Where(c => c.ParentKey == ParentKey).ToList();

            _temp.ForEach(p => {
                LoopTree(result, p.Key, data);
            });
        }

        /// <summary>
        /// A row is a root when no row in data has its ParentKey as Key. This covers the top row
        /// with an empty ParentKey and any row whose parent was filtered out. Every pair of rows is
        /// compared, so the cost grows with the square of the row count.
        /// </summary>
        private static List<TreeModel> GetRoots(List<TreeModel> data)
        {
            List<TreeModel> result = new List<TreeModel>();
            data.ForEach(c => {
                if (data.All(d => d.Key != c.ParentKey))
                    result.Add(c);
            });
            return result;
        }

        /// <summary>
        /// Builds the property dictionary for one model and configuration. ReadType first selects
        /// which stored properties are copied: configuration-specific, custom, or both. With Both,
        /// the configuration-specific value wins on a shared name because the first added value is
        /// kept. Each name in config.Properties is then ensured: names without $ are read according
        /// to ReadType, and $ names are computed from the model, path or drawing.
        /// </summary>
        private static Dictionary<string, string> GetAttributes(IModelDoc2 doc2, string configName, LoadConfig config)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (config.ReadType == ReadPropType.ConfigurationSpecific)
            {
                Dictionary<string, string> prop = SwHelper.GetAttribute(doc2, configName);
                if (prop != null)
                {
                    foreach (var item in prop)
                    {
                        if (!result.Keys.Contains(item.Key))
                        {
                            result.Add(item.Key, item.Value);
                        }
                    }
                }

            }
            if (config.ReadType == ReadPropType.Custom)
            {
                Dictionary<string, string> prop = SwHelper.GetCustomProp(doc2);
                if (prop != null)
                {
                    foreach (var item in prop)
                    {
                        if (!result.Keys.Contains(item.Key))
                        {
                            result.Add(item.Key, item.Value);
                        }
                    }
                }
            }
            if (config.ReadType == ReadPropType.Both)
            {
                Dictionary<string, string> cusProps = SwHelper.GetAttribute(doc2, configName);
                if (cusProps != null)
                {
                    foreach (var item in cusProps)
                    {
                        if (!result.Keys.Contains(item.Key))
                        {
                            result.Add(item.Key, item.Value);
                        }
                    }
                }

                Dictionary<string, string> prop = SwHelper.GetCustomProp(doc2);
                if (prop != null)
                {
                    foreach (var item in prop)
                    {
                        if (!result.Keys.Contains(item.Key))
                        {
                            result.Add(item.Key, item.Value);
                        }
                    }
                }
            }

            config.Properties.ForEach(c =>
            {
                if (!c.StartsWith("$"))
                {
                    if (config.ReadType == ReadPropType.Both)
                    {
                        if (!result.Keys.Contains(c))
                        {
                            result.Add(c, "");
                        }

                    }
                    else if (config.ReadType == ReadPropType.ConfigurationSpecific)
                    {
                        if (result.Keys.Contains(c))
                            return;

                        string propValue = SwHelper.GetPropValue(doc2, c);
                        result.Add(c, propValue??"");

                    }
                    else if (config.ReadType == ReadPropType.Custom)
                    {
                        // Custom reads the value for this configuration and lets a non-empty
                        // result overwrite the copied custom value.
                        string propValue = SwHelper.GetPropValue(doc2, c, configName);
                        if (!string.IsNullOrEmpty(propValue))
                        {
                            if (result.Keys.Contains(c))
                                result[c] = propValue;
                            else
                                result.Add(c, propValue);
                        }

                    }else if (config.ReadType == ReadPropType.List)
                    {
                        string propValue = SwHelper.GetPropValue(doc2, c, configName);
                        if (propValue != null)
                        {
                            result.Add(c, propValue);
                        }
                        else
                        {
                            propValue = SwHelper.GetPropValue(doc2, c);
                            result.Add(c, propValue ?? "");
                        }
                    }

                }
                else
                {
                    //处理这里的专属属性
                    Dictionary<string, string> defaultProps = new Dictionary<string, string>();
                    // The box is read for each $ name; arrSort holds the same three values,
                    // largest first.
                    double[] arr = SwHelper.GetModelBox(doc2);
                    double[] arrSort = arr == null ? null : arr.ToList().OrderByDescending(s => s).ToArray();
                    // The drawing is looked for beside the model, under the same base name with
                    // the .slddrw extension.
                    string drawingPath = Path.GetDirectoryName(doc2.GetPathName()) + "\\" + Path.GetFileNameWithoutExtension(doc2.GetPathName()) + ".slddrw";

                    switch (c)
                    {
                        case "$钣金厚度":
                            result.Add(c, "");
                            break;

                        case "$钣金展开长":
                            result.Add(c, "");
                            break;

                        case "$钣金展开宽":
                            result.Add(c, "");
                            break;

                        case "$钣金展开尺寸":
                            result.Add(c, "");
                            break;

                        case "$钣金展开长宽高":
                            result.Add(c, "");
                            break;

                        case "$外部切割长度":
                            result.Add(c, "");
                            break;

                        case "$内部切割长度":
                            result.Add(c, "");
                            break;

                        case "$钣金孔数量":
                            result.Add(c, "");
                            break;

                        case "$折弯半径":
                            result.Add(c, "");
                            break;

                        case "$折弯系数":
                            result.Add(c, "");
                            break;

                        case "$边界框区域-空白":
                            result.Add(c, "");
                            break;

                        case "$是否钣金件":
                            result.Add(c, "否");
                            break;

                        case "$级别号":
                            result.Add(c, "");
                            break;

                        case "$层级":
                            result.Add(c, "");
                            break;

                        case "$焊件规格":
                            result.Add(c, "");
                            break;

                        case "$焊件名称":
                            result.Add(c, "");
                            break;
                        case "$总数量":
                            result.Add(c, "");
                            break;
                        case "$数量小计":
                            result.Add(c, "");
                            break;
                        case "$总重":
                            result.Add(c, "");
                            break;
                        case "$文件名":
                            result.Add(c, Path.GetFileNameWithoutExtension(doc2.GetPathName()));
                            break;
                        case "$文件名中的代号":
                            result.Add(c, RegularTools.GetRexString(Path.GetFileNameWithoutExtension(doc2.GetPathName()), "[^(一-龥)]+"));
                            break;
                        case "$文件名中的名称":
                            result.Add(c, RegularTools.GetRexString(Path.GetFileNameWithoutExtension(doc2.GetPathName()), "(^[一-龥]+)|[(一-龥)+\\S+]+.$"));
                            break;
                        case "$路径":
                            result.Add(c, doc2.GetPathName());
                            break;
                        case "$配置名":
                            result.Add(c, configName);
                            break;
                        case "$材质":
                            result.Add(c, SwHelper.GetModelMaterial(doc2, configName));
                            break;
                        case "$单重":
                            result.Add(c, SwHelper.GetModelMass(doc2).ToString());
                            break;
                        case "$表面积":
                            result.Add(c, SwHelper.GetModelSurfaceArea(doc2).ToString());
                            break;
                        case "$体积":
                            result.Add(c, SwHelper.GetModelVolume(doc2).ToString());
                            break;
                        case "$包络尺寸":
                            // Example with a box of {20, 100, 50}: XIsLenth gives 20x100x50 in
                            // axis order, otherwise the sorted form 100x50x20. The $长, $宽 and $高
                            // cases below pick 20, 100, 50 or 100, 50, 20 the same way.
                            if (arr == null)
                                result.Add(c, "");
                            else
                            {
                                if (config.XIsLenth)
                                {
                                    result.Add(c, string.Format("{0}x{1}x{2}", arr[0], arr[1], arr[2]));
                                }
                                else
                                {
                                    result.Add(c, string.Format("{0}x{1}x{2}", arrSort[0], arrSort[1], arrSort[2]));
                                }

                            }

                            break;
                        case "$长":
                            if (arr == null)
                                result.Add(c, "");
                            else if (config.XIsLenth)
                            {
                                result.Add(c, arr[0].ToString());
                            }
                            else
                            {
                                result.Add(c, arrSort[0].ToString());
                            }

                            break;
                        case "$宽":
                            if (arr == null)
                                result.Add(c, "");
                            else if (config.XIsLenth)
                            {
                                result.Add(c, arr[1].ToString());
                            }
                            else
                            {
                                result.Add(c, arrSort[1].ToString());
                            }

                            break;
                        case "$高":
                            if (arr == null)
                                result.Add(c, "");
                            else if (config.XIsLenth)
                            {
                                result.Add(c, arr[2].ToString());
                            }
                            else
                            {
                                result.Add(c, arrSort[2].ToString());
                            }

                            break;
                        case "$纸张大小":
                            if (File.Exists(drawingPath))
                            {
                                ISldWorks sldWorks2 = SwAddinGlobal.SldWorksApp;
                                // A drawing opened only to read its sheet size is closed right
                                // after; one the user has open stays open.
                                bool wasOpen = SwApi.GetOpenedDoc(drawingPath) != null;
                                IModelDoc2 modelPart = SwHelper.OpenDoc6(sldWorks2, drawingPath);
                                result.Add(c, SwHelper.GetDwgSize(modelPart));
                                if (!wasOpen) sldWorks2.CloseDoc(drawingPath);
                            }
                            else
                            {
                                result.Add(c, "");
                            }
                            break;
                        // Keeps the text before the first hyphen, e.g. AB12-03-L gives AB12; a
                        // name without a hyphen is used whole.
                        case "$文件名[-][1]":
                            var tempResult = Path.GetFileNameWithoutExtension(doc2.GetPathName());
                            if (tempResult.Contains("-"))
                            {
                                var idx = tempResult.IndexOf("-");
                                tempResult = tempResult.Substring(0, idx);
                            }
                            result.Add(c, tempResult);
                            break;

                        case "$.slddrw":
                            // Stores only the drawing's file name, and only when that file exists
                            // beside the model.
                            if (File.Exists(drawingPath))
                            {
                                result.Add(c, Path.GetFileName(drawingPath));
                            }
                            else
                            {
                                result.Add(c, "");
                            }
                            break;
                        case "$三维截图":
                        case "$正视图":
                        case "$前视图":
                        case "$后视图":
                        case "$左视图":
                        case "$右视图":
                        case "$上视图":
                        case "$下视图":
                            // The key joins the model path and the property name, e.g.
                            // C:\P\A.SLDPRT-$前视图. The value stored is what ScreenShot returns for
                            // this model and view name.
                            string key = doc2.GetPathName()+"-"+c;
                            if (!defaultProps.Keys.Contains(key))
                                defaultProps.Add(key, ScreenShot(doc2, c, config));
                            result.Add(c, defaultProps[key]);
                            break;
                        // Unlisted $ names add no entry, so such a key is absent from the
                        // dictionary.
                        default:
                            break;
                    }

                }

            });
            return result;
        }

        /// <summary>
        /// Maps a view property name to the matching SwHelper capture call for the given directory
        /// and returns its result. Any other name returns an empty string without capturing.
        /// </summary>
        private static string GetCompPic(IModelDoc2 doc, string propName, string picDirectory)
        {
            string result = "";
            switch (propName)
            {
                case "$三维截图":
                    result = SwHelper.PanoramaShot(doc, picDirectory);
                    break;
                case "$正视图":
                    result = SwHelper.VerticalShot(doc, picDirectory);
                    break;
                case "$前视图":
                    result = SwHelper.FrontShot(doc, picDirectory);
                    break;
                case "$后视图":
                    result = SwHelper.BackShot(doc, picDirectory);
                    break;
                case "$左视图":
                    result = SwHelper.LeftShot(doc, picDirectory);
                    break;
                case "$右视图":
                    result = SwHelper.RightShot(doc, picDirectory);
                    break;
                case "$上视图":
                    result = SwHelper.UpperShot(doc, picDirectory);
                    break;
                case "$下视图":
                    result = SwHelper.LowerShot(doc, picDirectory);
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// When config.FilePath is not an existing directory, it is replaced by an IMG folder
        /// beside the model, which is then created; e.g. D:\Work\A.SLDPRT gives D:\Work\IMG. The
        /// change is made on the shared LoadConfig, so later shots in the same load go to that
        /// folder.
        /// </summary>
        private static string ScreenShot(IModelDoc2 doc, string prop, LoadConfig config)
        {
            if (!Directory.Exists(config.FilePath))
            {
                config.FilePath = Path.GetDirectoryName(doc.GetPathName()) + "\\IMG";
                Directory.CreateDirectory(config.FilePath);
            }
            return GetCompPic(doc, prop, config.FilePath);
        }

        /// <summary>
        /// 载入钣金件
        /// </summary>
        /// <param name="modelDoc2"></param>
        /// <param name="config"></param>
        /// <param name="parentModel"></param>
        /// <param name="modelList"></param>
        private static void LoadSheetMetal(IModelDoc2 modelDoc2, LoadConfig config, TreeModel parentModel, List<TreeModel> modelList)
        {
            // Appends one row per cut-list folder of the model as a child of parentModel, with the
            // folder's body count as RefCount; e.g. a folder holding four bodies gives RefCount 4.
            // Any exception is logged, and rows already added stay in modelList.
            if (modelDoc2 == null)
                return;
            try
            {
                List<IFeature> list = SwHelper.GetCutLists(modelDoc2);

                int index = 1;

                foreach (IFeature updateItem in list)
                {
                    var temp = new TreeModel
                    {
                        Key = Guid.NewGuid().ToString(),
                        ParentKey = parentModel.Key,
                        Index = index,
                        Name = parentModel.Name + "-" + updateItem.Name + " ",
                        Type = parentModel.Type,
                        ConfigName = parentModel.ConfigName,
                        RefCount = ((BodyFolder)updateItem.GetSpecificFeature2()).GetBodyCount(),
                        Level = parentModel.Level + 1,
                        FilePath = parentModel.FilePath
                    };
                    temp.PropList = GetSheetMetalInfo(updateItem, config, parentModel);

                    modelList.Add(temp);


                    // With IsSaveSubPart, each folder is saved as a part inside a folder named
                    // after the model, beside it; e.g. D:\W\Frame.SLDPRT gives D:\W\Frame. The
                    // saved part is taken as the active document for the optional screenshot, then
                    // closed by the path built from the feature name.
                    if (config.IsSaveSubPart)
                    {
                        //分割出的焊件
                        string newPath = Path.GetDirectoryName(modelDoc2.GetPathName())
                    + "\\" + Path.GetFileNameWithoutExtension(modelDoc2.GetPathName());

                        if (!Directory.Exists(newPath))
                        {
                            Directory.CreateDirectory(newPath);
                        }

                        ISldWorks sldWorks2 = SwAddinGlobal.SldWorksApp;
                        SwHelper.SaveWeldPart(sldWorks2, modelDoc2, newPath, updateItem);
                        IModelDoc2 saveModel = sldWorks2.IActiveDoc2;
                        if (config.IsWeldPartScreenShot)
                        {
                            temp.PropList["$三维截图"] = SwHelper.PanoramaShot(saveModel, config.FilePath);
                        }

                        sldWorks2.CloseDoc(newPath + "\\" + updateItem.Name + ".SLDPRT");

                    }




                }
            }
            catch (Exception ex)
            {

                AddLog(ex);
            }
        }

        /// <summary>
        /// Builds the PropList for one cut-list row. Every requested name starts empty; sheet-metal
        /// and weldment names are filled from the cut-list properties when present, and file,
        /// geometry and drawing names are copied from the parent row. The copies rely on
        /// GetAttributes having added those same requested names to the parent's PropList. A
        /// missing key throws, and LoadSheetMetal logs it.
        /// </summary>
        private static Dictionary<string, string> GetSheetMetalInfo(IFeature feature, LoadConfig config, TreeModel parentModel)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            // A null config returns an empty dictionary, so the row has no properties at all.
            if (config == null)
                return result;
            foreach (var item in config.Properties)
            {
                result.Add(item, "");
            }
            Dictionary<string, string> dict;


            dict = SwHelper.GetCutListProp(feature);


            foreach (var item in config.Properties)
            {
                switch (item)
                {
                    case "$钣金厚度":
                        // Thickness, bend factor and blank area look up the requested name without
                        // its $ as the cut-list property name; the other cases map to fixed
                        // cut-list property names.
                        if (dict != null && dict.ContainsKey(item.Replace("$", "")))
                        {
                            result[item] = dict[item.Replace("$", "")];
                        }

                        break;

                    case "$钣金展开长":
                        if (dict != null && dict.ContainsKey("边界框长度"))
                        {
                            result[item] = dict["边界框长度"];
                        }
                        break;

                    case "$钣金展开宽":
                        if (dict != null && dict.ContainsKey("边界框宽度"))
                        {
                            result[item] = dict["边界框宽度"];
                        }
                        break;

                    case "$钣金展开尺寸":
                        if (dict != null && dict.ContainsKey("边界框长度") && dict.ContainsKey("边界框宽度"))
                        {
                            // Example: length 300 and width 150 give 300x150. The
                            // length-width-height case appends the thickness, e.g. 300x150x2, and
                            // stays empty unless all three properties exist.
                            result[item] = dict["边界框长度"] + "x" + dict["边界框宽度"];
                        }
                        break;

                    case "$钣金展开长宽高":
                        if (dict != null && dict.ContainsKey("边界框长度") && dict.ContainsKey("钣金厚度") && dict.ContainsKey("边界框宽度"))
                        {
                            result[item] = dict["边界框长度"] + "x" + dict["边界框宽度"] + "x" + dict["钣金厚度"];
                        }
                        break;

                    case "$外部切割长度":
                        if (dict != null && dict.ContainsKey("切割长度-外部"))
                        {
                            result[item] = dict["切割长度-外部"];
                        }
                        break;
                    case "$内部切割长度":
                        if (dict != null && dict.ContainsKey("切割长度-内部"))
                        {
                            result[item] = dict["切割长度-内部"];
                        }
                        break;
                    case "$钣金孔数量":
                        if (dict != null && dict.ContainsKey("切除"))
                        {
                            result[item] = dict["切除"];
                        }
                        break;
                    case "$折弯半径":
                        if (dict != null && dict.ContainsKey("折弯半径"))
                        {
                            result[item] = dict["折弯半径"];
                        }
                        break;
                    case "$折弯系数":
                        if (dict != null && dict.ContainsKey(item.Replace("$", "")))
                        {
                            result[item] = dict[item.Replace("$", "")];
                        }

                        break;

                    case "$边界框区域-空白":
                        if (dict != null && dict.ContainsKey(item.Replace("$", "")))
                        {
                            result[item] = dict[item.Replace("$", "")];
                        }
                        break;

                    case "$是否钣金件":
                        // Cut-list rows always get 是 as the sheet-metal flag.
                        result[item] = "是";
                        break;

                    case "$级别号":
                        result[item] = "";
                        break;

                    case "$层级":
                        result[item] = "";
                        break;

                    case "$焊件规格":
                        if (dict != null && dict.ContainsKey("说明"))
                        {
                            result[item] = dict["说明"];
                        }
                        break;

                    case "$焊件名称":
                        result[item] = feature.Name;
                        break;
                    case "$总数量":
                        result[item] = "";
                        break;
                    case "$数量小计":
                        result[item] = "";
                        break;
                    case "$总重":
                        result[item] = "";
                        break;
                    case "$文件名":
                        // The file name value joins the parent name and the feature name with a
                        // hyphen, without the trailing space used in the row's Name.
                        result[item] = parentModel.Name + "-" + feature.Name;
                        break;
                    case "$文件名中的代号":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$文件名中的名称":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$路径":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$配置名":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$材质":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$单重":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$表面积":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$体积":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$包络尺寸":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$长":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$宽":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$高":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$纸张大小":
                        result[item] = parentModel.PropList[item];
                        break;
                    case "$文件名[-][1]":
                        result[item] = parentModel.PropList[item];
                        break;

                    case "$.slddrw":
                        result[item] = parentModel.PropList[item];
                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// 将当前装配中的组件按照树的顺序进行排序
        /// </summary>
        /// <returns></returns>
        private static List<TreeModel> SortComponents()
        {
            // Produces the feature-tree order of the active assembly: a root row for the document
            // and its active configuration, then one row per component in the order
            // LoadFeatureManager meets them. The root leaves ComPath at its default, as GetData's
            // root row does, so ResortTreemodel can pair them on equal ComPath, ConfigName and
            // FilePath.
            IModelDoc2 swModel = SwAddinGlobal.SldWorksApp.IActiveDoc2;
            FeatureManager swFeatObj = swModel.FeatureManager;
            TreeControlItem treeCon = swFeatObj.GetFeatureTreeRootItem();
            List<TreeModel> featureList = new List<TreeModel>();
            featureList.Clear();
            TreeModel treeModel = new TreeModel { ConfigName = swModel?.ConfigurationManager.ActiveConfiguration.Name, FilePath = swModel?.GetPathName() };
            treeModel.Name = Path.GetFileNameWithoutExtension(treeModel.FilePath);
            featureList.Add(treeModel);
            featureList = LoadFeatureManager(treeCon, featureList);
            return featureList;
        }

        /// <summary>
        /// 加载装配体的特征树的内容
        /// </summary>
        /// <param name="treeItem"></param>
        /// <param name="featureList"></param>
        public static List<TreeModel> LoadFeatureManager(TreeControlItem treeItem, List<TreeModel> featureList)
        {
            // Walks the tree one item per call. It takes the first child when there is one;
            // otherwise the next sibling; otherwise the next sibling of the parent, grandparent or
            // great-grandparent, so at most three levels are climbed. Rows are added to
            // featureList in place, so the value returned by the recursive call is not needed.
            try
            {
                TreeControlItem nextItem = treeItem.GetFirstChild();
                if (nextItem == null) { nextItem = treeItem.GetNext(); }
                if (nextItem == null) { nextItem = treeItem.GetParent().GetNext(); }
                if (nextItem == null) { nextItem = treeItem.GetParent().GetParent().GetNext(); }
                if (nextItem == null) { nextItem = treeItem.GetParent().GetParent().GetParent().GetNext(); }
                // Items whose ObjectType is 2 are cast to Component2 and recorded with ComPath set
                // to Name2. Items whose parent is the 历史记录 node are skipped.
                if (nextItem.ObjectType == 2 && nextItem.GetParent()?.Text != "历史记录")
                {
                    object Item = nextItem.Object;

                    Component2 comp = (Component2)Item;
                    TreeModel temp = new TreeModel
                    {
                        ConfigName = comp.ReferencedConfiguration,
                        FilePath = comp.GetPathName(),
                        IsEnveloped = comp.IsEnvelope(),
                        IsHidden = comp.IsHidden(true),
                        IsMirrorPart = comp.IsMirrored(),
                        IsNotInDetail = comp.ExcludeFromBOM,
                        IsStandardPart = Path.GetFileNameWithoutExtension(comp.GetPathName()).ToUpper().Contains("GB"),
                        IsZipPart = comp.IsSuppressed(),
                        Name = Path.GetFileNameWithoutExtension(comp.GetPathName()),
                        ComPath=comp.Name2
                    };
                    featureList.Add(temp);

                }
                // The 历史记录 node itself is stepped over to its next sibling, so its contents are
                // not entered.
                if (nextItem.Text == "历史记录")
                {
                    nextItem = nextItem.GetNext();
                }

                // The walk goes on until an exception is caught below, such as from reaching a
                // null item after the last one. The exception is logged, and every caller up the
                // chain returns the same list.
                LoadFeatureManager(nextItem, featureList);

            }
            catch (Exception ex)
            {
                AddLog(ex);
            }

            return featureList;
        }

        /// <summary>
        /// 通过特征树的载入顺序对树表格重新排序
        /// </summary>
        /// <param name="sourceList"></param>
        /// <param name="sortList"></param>
        /// <returns></returns>
        private static List<TreeModel> ResortTreemodel(List<TreeModel> sourceList, List<TreeModel> sortList)
        {
            // Orders source rows by the feature-tree list. For each sort entry, the first source
            // row with the same ComPath, ConfigName and FilePath is taken; every unmatched source
            // row is then appended in its original order. Returns null when either list is null.
            if (sourceList == null || sortList == null)
                return null;

            List<TreeModel> result = new List<TreeModel>();
            foreach (var sortModel in sortList)
            {
                // Entries without a ComPath match only source rows that also lack one.
                if (sortModel.ComPath == null)
                {
                    List<TreeModel> temp = sourceList.Where(t => t.ComPath == null && t.ConfigName == sortModel.ConfigName && t.FilePath == sortModel.FilePath).ToList();
                    if (temp != null && temp.Count > 0)
                    {
                        result.Add(temp[0]);
                    }
                }
                else
                {
                    List<TreeModel> temp = sourceList.Where(t => t.ComPath == sortModel.ComPath && t.ConfigName == sortModel.ConfigName && t.FilePath == sortModel.FilePath).ToList();
                    if (temp != null && temp.Count > 0)
                    {
                        result.Add(temp[0]);
                    }
                }


            }

            // Rows that no sort entry matched keep their relative order after the matched ones;
            // the Contains check stops a matched row from appearing twice.
            foreach (var item in sourceList)
            {
                if (result.Contains(item))
                    continue;
                result.Add(item);
            }

            return result;
        }
        #endregion

        #region 装配重新截图
        /// <summary>
        /// Re-captures the requested views for each path and returns one row per path, whose
        /// PropList maps each view name to its capture result. A path whose file is missing still
        /// gets a row, with only FilePath and Name set. Documents opened here are closed unless
        /// they were already open, and the document active on entry is activated again.
        /// </summary>
        public static List<TreeModel> ReShotScreen(ScreenShotCommand shotCommand)
        {
            if (shotCommand == null || shotCommand.FilePath == null || shotCommand.Props == null)
                return null;
            // When the configured folder is missing, the folder of the first path is used instead,
            // without the IMG subfolder that ScreenShot adds.
            if (!Directory.Exists(shotCommand.LoadConfig.FilePath))
            {
                shotCommand.LoadConfig.FilePath = Path.GetDirectoryName(shotCommand.FilePath[0]);
                Directory.CreateDirectory(shotCommand.LoadConfig.FilePath);
            }
            List<TreeModel> result = new List<TreeModel>();
            IModelDoc2 swDoc = SwAddinGlobal.SldWorksApp.IActiveDoc2;
            // Taken before any file is opened, so the close check below leaves open the documents
            // the user already had open.
            List<IModelDoc2> modelDoc2s = SwHelper.GetOpenedModel(SwAddinGlobal.SldWorksApp);
            foreach (var item in shotCommand.FilePath)
            {
                TreeModel treeModel = new TreeModel();
                if (!File.Exists(item))
                {
                    treeModel.FilePath = item;
                    treeModel.Name = Path.GetFileNameWithoutExtension(item);
                }
                else
                {
                    treeModel.FilePath = item;
                    treeModel.Name = Path.GetFileNameWithoutExtension(item);
                    IModelDoc2 temp = SwHelper.OpenDoc6(SwAddinGlobal.SldWorksApp, item);
                    foreach (var prop in shotCommand.Props)
                    {
                        treeModel.PropList.Add(prop, GetCompPic(temp, prop, shotCommand.LoadConfig.FilePath));
                    }
                    if (!modelDoc2s.Contains(temp))
                    {
                        SwAddinGlobal.SldWorksApp.CloseDoc(item);
                    }
                }
                result.Add(treeModel);

            }

            int errs = 0;
            swDoc.Visible = true;
            SwAddinGlobal.SldWorksApp.ActivateDoc2(swDoc.GetTitle(), false, ref errs);
            return result;
        } 
        #endregion

        /// <summary>
        /// 记录错误日志
        /// </summary>
        /// <param name="ex"></param>
        private static void AddLog(Exception ex)
        {
            // Appends a timestamped block with the exception's stack trace, not its message, to
            // BomLog\error.txt under SwAddinConst.StartupPath, creating the folder when needed. A
            // failure while writing the log goes only to debug output, so logging never throws to
            // the caller.
            try
            {
                var projectPath = SwAddinConst.StartupPath;
                String logPath = Path.Combine(projectPath, "BomLog");

                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);

                logPath = Path.Combine(logPath, "error.txt");

                File.AppendAllText(logPath, Environment.NewLine + "========" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "==========" + Environment.NewLine + ex.StackTrace);
            }
            catch (Exception error)
            {
                System.Diagnostics.Debug.WriteLine(error);
            }
        }


    }
}
