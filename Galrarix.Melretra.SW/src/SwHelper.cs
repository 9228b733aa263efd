/*
 * Static wrappers over the SolidWorks API. They open documents silently by extension, list open
 * documents, and read, write and delete file-level and configuration-specific custom properties.
 * They also read mass properties, material, bounding box, sheet size and cut lists, add folders to
 * the file-location options and save standard-view screenshots. Property reads check the name list
 * first, so a missing property reads as null, and mass and size values are converted from metres
 * to millimetres.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// BOM 导入与属性写入用到的 SolidWorks 操作: 打开文件、读写属性、质量与材料、包络尺寸、图纸幅面、切割清单、截图
    /// </summary>
    public static class SwHelper
    {
        #region 文件

        /// <summary>
        /// 静默打开 (已打开的直接返回), 文件类型按扩展名
        /// </summary>
        public static IModelDoc2 OpenDoc6(ISldWorks app, string path)
        {
            int errors = 0, warnings = 0;
            var ext = Path.GetExtension(path).ToLower();
            // Only .sldasm and .slddrw are matched, after lower-casing; every other extension,
            // unknown ones included, opens as a part.
            var type = ext == ".sldasm" ? swDocumentTypes_e.swDocASSEMBLY : ext == ".slddrw" ? swDocumentTypes_e.swDocDRAWING : swDocumentTypes_e.swDocPART;
            // Error and warning codes are discarded, so the caller sees only the returned
            // document.
            return app.OpenDoc6(path, (int)type, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref errors, ref warnings);
        }

        /// <summary>
        /// 当前打开的所有文档
        /// </summary>
        public static List<IModelDoc2> GetOpenedModel(ISldWorks app)
        {
            // GetDocuments can return null when nothing is open; that becomes an empty list.
            return ((object[])app.GetDocuments() ?? new object[0]).Cast<IModelDoc2>().ToList();
        }

        /// <summary>
        /// 把切割清单的实体另存为 folder\&lt;清单名&gt;.SLDPRT (带清单属性); 新零件成为活动文档
        /// </summary>
        public static void SaveWeldPart(ISldWorks app, IModelDoc2 doc, string folder, IFeature cutList)
        {
            // Clears the selection so that only the cut list is selected when its bodies are
            // saved, then clears it again afterwards so nothing stays selected.
            doc.ClearSelection2(true);
            cutList.Select2(false, 0);
            ((IPartDoc)doc).SaveToFile3(folder + "\\" + cutList.Name + ".SLDPRT", (int)swSaveAsOptions_e.swSaveAsOptions_Silent, 1, false, "", out _, out _);
            doc.ClearSelection2(true);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 写自定义属性 (文件属性), 没有则添加
        /// </summary>
        public static void AddCusProps(IModelDoc2 doc, string name, string value)
        {
            SldHelper.SetCusProp(name, value, doc.Extension.get_CustomPropertyManager(""));
        }

        /// <summary>
        /// 写配置特定属性, 没有则添加
        /// </summary>
        public static void AddAttribute(IModelDoc2 doc, string config, string name, string value)
        {
            SldHelper.SetCusProp(name, value, doc.Extension.get_CustomPropertyManager(config));
        }

        /// <summary>
        /// 属性是否存在 (config 为 "" 时查自定义属性)
        /// </summary>
        public static bool IsCotainsProp(IModelDoc2 doc, string name, string config)
        {
            // Contains on the name array is an exact, case-sensitive match.
            return Names(doc, config).Contains(name);
        }

        private static string[] Names(IModelDoc2 doc, string config)
        {
            // A null config maps to the file-level manager, and a missing or non-string name array
            // becomes an empty one.
            return doc.Extension.get_CustomPropertyManager(config ?? "").GetNames() as string[] ?? new string[0];
        }

        /// <summary>
        /// 配置特定属性: 名称 -> 解析后的值
        /// </summary>
        public static Dictionary<string, string> GetAttribute(IModelDoc2 doc, string config)
        {
            // Each value goes through GetPropValue, which queries the name list again before
            // reading the value.
            return Names(doc, config).ToDictionary(n => n, n => GetPropValue(doc, n, config));
        }

        /// <summary>
        /// 自定义属性: 名称 -> 解析后的值
        /// </summary>
        public static Dictionary<string, string> GetCustomProp(IModelDoc2 doc)
        {
            return GetAttribute(doc, "");
        }

        /// <summary>
        /// 属性解析后的值; 没有这个属性时为 null
        /// </summary>
        public static string GetPropValue(IModelDoc2 doc, string name, string config = "")
        {
            // Checking the names first lets callers tell a missing property (null) from one whose
            // value is empty.
            if (!IsCotainsProp(doc, name, config))
                return null;
            GetPropValueAndResovle(doc, name, out _, out var resolved, config);
            return resolved;
        }

        public static void GetAllPropName(IModelDoc2 doc, out List<string> names, string config)
        {
            names = Names(doc, config).ToList();
        }

        /// <summary>
        /// 属性的原值 (如 $PRP:"名称") 和解析后的值
        /// </summary>
        public static void GetPropValueAndResovle(IModelDoc2 doc, string name, out string value, out string resolved, string config)
        {
            doc.Extension.get_CustomPropertyManager(config ?? "").Get4(name, false, out value, out resolved);
        }

        /// <summary>
        /// 删除自定义属性: 名称以 prefix 开头的 ("" = 全部)
        /// </summary>
        public static void ClearCustompProps(IModelDoc2 doc, string prefix)
        {
            ClearConfigProps(doc, "", prefix);
        }

        /// <summary>
        /// 删除配置特定属性: 名称以 prefix 开头的 ("" = 全部)
        /// </summary>
        public static void ClearConfigProps(IModelDoc2 doc, string config, string prefix)
        {
            var manager = doc.Extension.get_CustomPropertyManager(config);
            // The names are fetched into an array before anything is deleted, so deleting does not
            // disturb the loop; a null prefix matches every name.
            foreach (var name in Names(doc, config).Where(n => n.StartsWith(prefix ?? "")))
                manager.Delete(name);
        }

        /// <summary>
        /// 切割清单项目的属性 (钣金厚度、边界框长度、切割长度-外部 ...)
        /// </summary>
        public static Dictionary<string, string> GetCutListProp(IFeature cutList)
        {
            var manager = cutList.CustomPropertyManager;
            var result = new Dictionary<string, string>();
            foreach (var name in manager.GetNames() as string[] ?? new string[0])
            {
                manager.Get4(name, false, out _, out var resolved);
                // If a name repeats, indexer assignment keeps the last value instead of throwing.
                result[name] = resolved;
            }
            return result;
        }

        #endregion

        #region 质量、材料、尺寸

        /// <summary>
        /// 质量 (kg); 工程图为 0
        /// </summary>
        public static double GetModelMass(IModelDoc2 doc)
        {
            // A null mass-property object, as for drawings, yields 0; mass is rounded to four
            // decimals.
            return Math.Round(doc.Extension.CreateMassProperty()?.Mass ?? 0, 4);
        }

        /// <summary>
        /// 密度 (kg/m³)
        /// </summary>
        public static double GetModelDensity(IModelDoc2 doc)
        {
            return Math.Round(doc.Extension.CreateMassProperty()?.Density ?? 0, 2);
        }

        /// <summary>
        /// 体积 (mm³)
        /// </summary>
        public static double GetModelVolume(IModelDoc2 doc)
        {
            // Volume comes in cubic metres; multiplying by 1e9 gives mm³, so 0.000002 m³ becomes
            // 2000 mm³.
            return Math.Round((doc.Extension.CreateMassProperty()?.Volume ?? 0) * 1e9, 2);
        }

        /// <summary>
        /// 表面积 (mm²)
        /// </summary>
        public static double GetModelSurfaceArea(IModelDoc2 doc)
        {
            // Square metres are converted to mm² by multiplying by 1e6.
            return Math.Round((doc.Extension.CreateMassProperty()?.SurfaceArea ?? 0) * 1e6, 2);
        }

        /// <summary>
        /// 零件该配置的材料名; 装配体、工程图为 ""
        /// </summary>
        public static string GetModelMaterial(IModelDoc2 doc, string config)
        {
            // Non-part documents give null through the cast and end as an empty string.
            return (doc as IPartDoc)?.GetMaterialPropertyName2(config, out _) ?? "";
        }

        /// <summary>
        /// 给零件该配置指定材料 (材料库 dbName)
        /// </summary>
        public static void SetModelMaterial(SldWorks app, IModelDoc2 doc, string material, string config, string dbName)
        {
            (doc as IPartDoc)?.SetMaterialPropertyName2(config, dbName, material);
        }

        /// <summary>
        /// 把材料库文件夹加到 SolidWorks 的材料数据库位置
        /// </summary>
        public static void AddMaterialDbFolder(ISldWorks app, string folder)
        {
            if (!string.IsNullOrEmpty(folder))
                AddFileLocation(app, (int)swUserPreferenceStringValue_e.swFileLocationsMaterialDatabases, folder);
        }

        /// <summary>
        /// 往选项的文件位置 (以 ; 分隔) 里加一个文件夹, 已有则不加
        /// </summary>
        internal static void AddFileLocation(ISldWorks app, int location, string folder)
        {
            // Existing entries are split on semicolons with empty ones dropped, so rewriting the
            // list also removes empty entries.
            var folders = (app.GetUserPreferenceStringValue(location) ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // Entries are compared case-insensitively after trimming trailing slashes, so "Lib\"
            // matches "lib"; a match leaves the option unchanged.
            if (folders.Any(f => string.Equals(f.TrimEnd('\\', '/'), folder.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase)))
                return;
            folders.Add(folder);
            app.SetUserPreferenceStringValue(location, string.Join(";", folders));
        }

        /// <summary>
        /// 包络尺寸 X、Y、Z (mm); 工程图为 null
        /// </summary>
        public static double[] GetModelBox(IModelDoc2 doc)
        {
            // Parts and assemblies return six values, minimum X, Y, Z followed by maximum X, Y, Z;
            // other documents give null.
            double[] box = doc is IPartDoc part ? part.GetPartBox(true) : doc is IAssemblyDoc assembly ? assembly.GetBox(0) : null;
            if (box == null)
                return null;
            // Extents in metres become millimetres rounded to two decimals, so 0.1234 m gives
            // 123.4.
            return new[] { box[3] - box[0], box[4] - box[1], box[5] - box[2] }.Select(v => Math.Round(v * 1000, 2)).ToArray();
        }

        /// <summary>
        /// 工程图当前图纸的幅面: 标准幅面为 "A3" 之类, 用户定义为 "宽x高" (mm); 不是工程图时为 ""
        /// </summary>
        public static string GetDwgSize(IModelDoc2 doc)
        {
            if (!(doc is IDrawingDoc drawing))
                return "";
            double width = 0, height = 0;
            // GetSize fills width and height in metres and returns the paper-size code.
            var size = (swDwgPaperSizes_e)((Sheet)drawing.GetCurrentSheet()).GetSize(ref width, ref height);
            // Custom sizes are rounded to whole millimetres: 0.42 by 0.297 gives "420x297".
            if (size == swDwgPaperSizes_e.swDwgPapersUserDefined)
                return Math.Round(width * 1000) + "x" + Math.Round(height * 1000);
            // Standard sizes are taken from the enum name, so swDwgPaperA3size gives "A3"; a name
            // that does not follow that pattern gives an empty string.
            return Regex.Match(size.ToString(), "^swDwgPaper(.+?)size").Groups[1].Value;
        }

        /// <summary>
        /// 零件的切割清单 (实体文件夹下的 CutListFolder); 没有文档时为空表
        /// </summary>
        public static List<IFeature> GetCutLists(IModelDoc2 doc)
        {
            var result = new List<IFeature>();
            // With a null document the loop never starts and the list stays empty.
            for (Feature feature = doc?.FirstFeature(); feature != null; feature = feature.GetNextFeature())
            {
                if (feature.GetTypeName() != "SolidBodyFolder")
                    continue;
                // Only sub-features of solid body folders are checked, so cut lists anywhere else
                // are not collected.
                for (Feature sub = feature.GetFirstSubFeature(); sub != null; sub = sub.GetNextSubFeature())
                {
                    if (sub.GetTypeName() == "CutListFolder")
                        result.Add(sub);
                }
            }
            return result;
        }

        #endregion

        #region 截图

        /// <summary>
        /// Each shot pairs a named view and a view id with a label that becomes part of the file
        /// name.
        /// </summary>
        public static string PanoramaShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*等轴测", (int)swStandardViews_e.swIsometricView, "三维截图");
        public static string VerticalShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*正视于", -1, "正视图");
        public static string FrontShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*前视", (int)swStandardViews_e.swFrontView, "前视图");
        public static string BackShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*后视", (int)swStandardViews_e.swBackView, "后视图");
        public static string LeftShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*左视", (int)swStandardViews_e.swLeftView, "左视图");
        public static string RightShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*右视", (int)swStandardViews_e.swRightView, "右视图");
        public static string UpperShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*上视", (int)swStandardViews_e.swTopView, "上视图");
        public static string LowerShot(IModelDoc2 doc, string folder) => Shot(doc, folder, "*下视", (int)swStandardViews_e.swBottomView, "下视图");

        /// <summary>
        /// 转到视图、缩放到全屏, 存为 folder\&lt;文件名&gt;-&lt;视图&gt;.jpg; 返回图片路径 (失败为 "")
        /// </summary>
        private static string Shot(IModelDoc2 doc, string folder, string viewName, int viewId, string label)
        {
            // The view is switched and fitted before SaveAs, which writes the image of the current
            // view.
            doc.ShowNamedView2(viewName, viewId);
            doc.ViewZoomtofit2();
            // The file name is the document's name without extension plus the label; an unsaved
            // document has an empty path and gives "-前视图.jpg".
            var file = folder + "\\" + Path.GetFileNameWithoutExtension(doc.GetPathName()) + "-" + label + ".jpg";
            return doc.Extension.SaveAs(file, 0, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, out _, out _) ? file : "";
        }

        #endregion
    }
}
