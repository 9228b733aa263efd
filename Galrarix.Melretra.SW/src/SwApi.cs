/*
 * Walks a CAD document and what it references into a tree of Drawing nodes, opening files silently
 * where needed and caching results. GetActiveDrawing starts at the active document with document
 * windows hidden, and GetDrawing handles each file and configuration: a map reuses nodes within
 * one walk, a JSON file named by GetFileHash and configuration is reused across walks, and
 * otherwise a new node is built. Its properties and thumbnail are read on the hidden form's thread
 * while the walk descends into components, external references or a same-named drawing. Files the
 * walk opened are closed once the tree is built.
 */
using Newtonsoft.Json;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Threading.Tasks;

namespace Galrarix.Melretra.SW
{
    class SwApi
    {
        /// <summary>
        /// Keyed by path plus configuration in brackets, e.g. "C:\a\b.sldasm[Default]". The same
        /// object is also the lock around reading and writing disk cache files.
        /// </summary>
        static readonly Dictionary<string, Drawing> CacheDrawings = new Dictionary<string, Drawing>();
        /// <summary>
        /// Uses only the drive letter of the add-in folder, e.g. a startup path of D:\Tools\Addin\
        /// gives D:\micDatas.
        /// </summary>
        static readonly string PathMicDatas = SwAddinConst.StartupPath.Split(':')[0] + ":\\micDatas";
        static readonly string PathMicCache = PathMicDatas + "\\swcache";
        static readonly string PathMicThumb = PathMicDatas + "\\thumb";

        public static FileOpenSource FileOpenSource { get; set; }
        public static IModelDoc2 OpenSlient(string path)
        {
            IModelDoc2 result;
            try
            {
                // Raised before the open and cleared in finally, so the ByGetModel bit is on only
                // while this method runs, even when the open throws or the extension is unknown.
                FileOpenSource |= FileOpenSource.ByGetModel;
            int bv = 0;
            int swType = 0;
            // The document type comes from the extension alone, compared case-insensitively; any
            // other extension returns null without calling the host.
            if (path.EndsWith(".sldasm", StringComparison.OrdinalIgnoreCase))
            {
                swType = (int)swDocumentTypes_e.swDocASSEMBLY;
            }
            else if (path.EndsWith(".sldprt", StringComparison.OrdinalIgnoreCase))
            {
                swType = (int)swDocumentTypes_e.swDocPART;
            }
            else if (path.EndsWith(".slddrw", StringComparison.OrdinalIgnoreCase))
            {
                swType = (int)swDocumentTypes_e.swDocDRAWING;
            }
            else return null;
            var data = SwAddinGlobal.SldWorksApp.IOpenDocSilent(path, swType, ref bv);
            result = data as IModelDoc2;
            return result;
            }
            finally
            {
                FileOpenSource &= ~FileOpenSource.ByGetModel;
            }
        }

        public static IModelDoc2 GetOpenedDoc(string path)
        {
            return SwAddinGlobal.SldWorksApp.IGetOpenDocumentByName2(path);
        }
        /// <summary>
        /// Returns an already open document with need_close false, or opens it silently with
        /// need_close true so the caller closes it later; a missing file or a failed open gives
        /// null and false.
        /// </summary>
        public static IModelDoc2 GetOpenedDoc(string path, out bool need_close)
        {
            if (File.Exists(path))
            {
                IModelDoc2 doc = SwAddinGlobal.SldWorksApp.IGetOpenDocumentByName2(path);
                if (doc == null)
                {
                    doc = OpenSlient(path);
                    if (doc != null)
                    {
                        need_close = true;
                        return doc;
                    }
                }
                need_close = false;
                return doc;
            }
            need_close = false;
            return null;
        }
        public static IModelDoc2 GetRootDoc()
        {
            return (IModelDoc2)SwAddinGlobal.SldWorksApp.ActiveDoc;
        }
        public static Drawing GetActiveDrawing(DrawingPropKind kind = DrawingPropKind.Config)
        {
            return GetActiveDrawing(out _, kind);
        }
        /// <summary>
        /// Windows of all three document types stay hidden while the walk opens files and are shown
        /// again in finally. The root is read in its active configuration, or "" when it has none,
        /// and the collected files are closed only after the whole tree is built.
        /// </summary>
        public static Drawing GetActiveDrawing(out IModelDoc2 root, DrawingPropKind kind = DrawingPropKind.Config)
        {
            try
            {
                SwAddinGlobal.SldWorksApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocDRAWING);
                SwAddinGlobal.SldWorksApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocASSEMBLY);
                SwAddinGlobal.SldWorksApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);
                root = (IModelDoc2)SwAddinGlobal.SldWorksApp.ActiveDoc;
                string configName = root.IGetActiveConfiguration()?.Name ?? "";
                List<string> waitClose = new List<string>();
                var drawInfo = GetDrawing(root, kind, root.GetPathName(), configName, false, waitClose);
                foreach (string file in waitClose)
                {
                    SwAddinGlobal.SldWorksApp.CloseDoc(file);
                }
                return drawInfo;
            }
            finally
            {
                SwAddinGlobal.SldWorksApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocDRAWING);
                SwAddinGlobal.SldWorksApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocASSEMBLY);
                SwAddinGlobal.SldWorksApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
                // The in-memory map is emptied about a second after each call. It only reuses
                // subtrees within one walk, while the disk cache persists.
                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(1000);
                    CacheDrawings.Clear();
                });
            }
        }

        private static Drawing GetDrawing(IModelDoc2 doc, DrawingPropKind kind, string file_path, string config_name, bool need_close, List<string> need_close_files)
        {
            // A key met earlier in this walk, or within the second before the map is cleared, is
            // served without reading the document.
            if (CacheDrawings.TryGetValue(file_path + "[" + config_name + "]", out var drawing))
            {
                // A copy counted from 1, as each parent counts its own instances.
                drawing = JsonConvert.DeserializeObject<Drawing>(JsonConvert.SerializeObject(drawing));
                drawing.Count = 1;
                return drawing;
            }
            string file_hash = SwUtility.GetFileHash(file_path);
            // One cache folder per kind value and one file per content and configuration, e.g.
            // kind 5 gives "...\swcache\5\<hash>[<config>]". A cache hit returns the stored subtree
            // without touching the document.
            string cacheDir = $"{PathMicCache}\\{(int)kind}";
            string pathCacheFile = cacheDir + "\\" + file_hash + "[" + config_name + "]";
            if (File.Exists(pathCacheFile))
            {
                lock (CacheDrawings) drawing = JsonConvert.DeserializeObject<Drawing>(File.ReadAllText(pathCacheFile));
                drawing.Count = 1;
                // A document opened only for this node is still queued for closing, though the
                // cache served the node.
                if (need_close) need_close_files.Add(file_path);
                return drawing;
            }
            if (!Directory.Exists(cacheDir)) Directory.CreateDirectory(cacheDir);
            drawing = new Drawing
            {
                Path = file_path,
                FileHash = file_hash,
                ConfigName = config_name,
                Count = 1,
                Childs = new List<Drawing>(),
            };
            // Registered before descending, so later instances of the same file and configuration
            // in this walk are answered from memory as copies.
            CacheDrawings[file_path + "[" + config_name + "]"] = drawing;
            // The logo and property reads go through the hidden form via BeginInvoke, so they run
            // on that form's thread while this thread walks the children.
            var result = SwAddinGlobal.SldDelegate.BeginInvoke(new Action<DrawingObj>(obj =>
            {
                GetDrawingLogo(obj.Drawing, obj.Kind);
                GetDrawingProps(obj.Drawing, obj.Kind, obj.Doc);
            }), new DrawingObj
            {
                Drawing = drawing,
                Kind = kind,
                Doc = doc,
            });
            // For a drawing document the Drawing branch is skipped and neither child branch
            // applies, so drawing nodes get no children.
            swDocumentTypes_e docType = (swDocumentTypes_e)doc.GetType();
            if ((kind & DrawingPropKind.Drawing) == DrawingPropKind.Drawing && docType != swDocumentTypes_e.swDocDRAWING)
            {
                // 优先读取工程图属性
                GetEnginDrawing(drawing, kind, drawing.Path, need_close_files);
            }
            // Each child goes through GetDrawing again, so the walk recurses to any depth.
            if ((kind & DrawingPropKind.Child) == DrawingPropKind.Child)
            {
                if (docType == swDocumentTypes_e.swDocASSEMBLY)
                {
                    GetChildDrawings(drawing, kind, doc, need_close_files);
                }
                else if (docType == swDocumentTypes_e.swDocPART)
                {
                    GetExternalReference(drawing, kind, doc, need_close_files);
                }
            }
            // Waits for the logo and property read, so the node written to the cache below is
            // complete. On the form's own thread Mono's EndInvoke only waits, so the queued read is
            // run here first.
            while (!result.IsCompleted && !SwAddinGlobal.SldDelegate.InvokeRequired)
                System.Windows.Forms.Application.DoEvents();
            // Control.EndInvoke rethrows an exception raised by the logo or property read, so such
            // a failure ends this node before anything is written to disk.
            SwAddinGlobal.SldDelegate.EndInvoke(result);
            // Queued to a pool thread and not awaited; the node returned below is the same object
            // being serialized.
            ThreadPool.UnsafeQueueUserWorkItem(o =>
            {
                var obj = (DrawingObj)o;
                // Files of equal content share one cache file, so reads and writes take turns.
                lock (CacheDrawings) File.WriteAllText(obj.PathCacheFile, JsonConvert.SerializeObject(obj.Drawing));
            }, new DrawingObj()
            {
                Drawing = drawing,
                PathCacheFile = pathCacheFile,
            });
            // Added after the children, so in the close list each new child comes before the
            // document that reached it.
            if (need_close) need_close_files.Add(file_path);
            return drawing;
        }
        /// <summary>
        /// GetComponents(true) lists only top-level components; deeper levels come from GetDrawing
        /// recursing into each subassembly. Instances sharing path and referenced configuration,
        /// compared case-insensitively, become one child whose Count rises, e.g. four instances of
        /// bolt.sldprt in configuration M6 give one child with Count 4.
        /// </summary>
        private static void GetChildDrawings(Drawing parent, DrawingPropKind kind, IModelDoc2 parent_doc, List<string> need_close_files)
        {
            var doc = parent_doc as IAssemblyDoc;
            var comps = (object[])doc.GetComponents(true);
            if (comps == null || comps.Length == 0) return;
            foreach (var comp in comps)
            {
                var component = comp as IComponent2;
                string child_path = component.GetPathName();
                // E.g. a missing D:\old\x.sldprt under C:\job\top.sldasm is retried as
                // C:\job\x.sldprt; the component is skipped if that also fails.
                if (!File.Exists(child_path))
                {
                    // 替换为绝对路径
                    child_path = System.IO.Path.GetDirectoryName(parent.Path) + "\\" + System.IO.Path.GetFileName(child_path);
                    if (!File.Exists(child_path))
                        continue;
                }
                string child_config = component.ReferencedConfiguration;
                var child = parent.Childs.FirstOrDefault(x => x.Path.Equals(child_path, StringComparison.CurrentCultureIgnoreCase) && x.ConfigName.Equals(child_config, StringComparison.CurrentCultureIgnoreCase));
                if (child == null)
                {
                    IModelDoc2 child_doc;
                    bool isNeedClose = false;
                    // For suppressed and lightweight components the document is fetched by path,
                    // from the open documents or opened silently, and the component is skipped
                    // when neither works; other states use the component's own model.
                    var swComponentSuppressionState = (swComponentSuppressionState_e)component.GetSuppression();
                    if (swComponentSuppressionState == swComponentSuppressionState_e.swComponentSuppressed
                        || swComponentSuppressionState == swComponentSuppressionState_e.swComponentLightweight
                        || swComponentSuppressionState == swComponentSuppressionState_e.swComponentFullyLightweight)
                    {
                        child_doc = GetOpenedDoc(child_path, out isNeedClose);
                        if (child_doc == null) continue;
                    }
                    else
                    {
                        child_doc = component.IGetModelDoc();
                    }
                    child = GetDrawing(child_doc, kind, child_path, child_config, isNeedClose, need_close_files);
                    parent.Childs.Add(child);
                }
                else
                {
                    child.Count++;
                }
            }
        }
        /// <summary>
        /// Groups the part's external references by path, skipping empty paths and files that don't
        /// exist. Each distinct file becomes one child whose Count is how often it appears, e.g. a
        /// path listed three times gives Count 3, read in that document's active configuration and
        /// marked as a referenced part.
        /// </summary>
        private static void GetExternalReference(Drawing parent, DrawingPropKind kind, IModelDoc2 doc, List<string> need_close_files)
        {
            string[] external_files;
            object docs, refFiles, loadtypes, loadSilent;
            doc.Extension.ListExternalFileReferences(out docs, out refFiles, out loadtypes, out _, out loadSilent, out _, out _, out _, out _);
            if (docs is string[] array && array.Length > 0)
            {
                external_files = array;
                foreach (var external_ in external_files.GroupBy(x => x).Where(x => !string.IsNullOrEmpty(x.Key) && File.Exists(x.Key)))
                {
                    var external_doc = GetOpenedDoc(external_.Key, out var isNeedClose);
                    if (external_doc == null) continue;
                    var external = GetDrawing(external_doc, kind, external_.Key, external_doc.GetActiveConfiguration()?.Name ?? "", isNeedClose, need_close_files);
                    external.Count = external_.Count();
                    external.TreeType = (int)TreeObjectType_e.steREFERENCED_PART;
                    parent.Childs.Add(external);
                }
            }
        }
        /// <summary>
        /// Looks for a drawing beside the model with the same base name, e.g. C:\job\bracket.sldprt
        /// gives C:\job\bracket.slddrw; when that file is absent GetOpenedDoc returns null and no
        /// child is added. Drawings are read with an empty configuration name.
        /// </summary>
        private static void GetEnginDrawing(Drawing parent, DrawingPropKind kind, string model_path, List<string> need_close_files)
        {
            string file_path = model_path.Substring(0, model_path.LastIndexOf('.')) + ".slddrw";
            var doc = GetOpenedDoc(file_path, out bool isNeedClose);
            if (doc != null)
            {
                var drawing = GetDrawing(doc, kind, file_path, "", isNeedClose, need_close_files);
                drawing.TreeType = (int)TreeObjectType_e.steDRAWING;
                parent.Childs.Add(drawing);
            }
        }
        /// <summary>
        /// Config reads the node's configuration, falling back to the file-level set ("") when a
        /// named configuration has none. Custom reuses that same list when the configuration name
        /// is empty, or an empty list if Config was not requested, and otherwise reads the
        /// file-level set.
        /// </summary>
        private static void GetDrawingProps(Drawing drawing, DrawingPropKind kind, IModelDoc2 doc)
        {
            if ((kind & DrawingPropKind.Config) == DrawingPropKind.Config)
            {
                drawing.ConfigProps = GetProps(doc, drawing.ConfigName);
                if (!string.IsNullOrEmpty(drawing.ConfigName) && drawing.ConfigProps.Count == 0)
                {
                    drawing.ConfigProps = GetProps(doc);
                }
            }
            if ((kind & DrawingPropKind.Custom) == DrawingPropKind.Custom)
            {
                if (string.IsNullOrEmpty(drawing.ConfigName))
                {
                    // 优化读取，避免对相同配置二次读取
                    drawing.CustomProps = drawing.ConfigProps ?? new List<DrawingProp>(0);
                }
                else
                {
                    drawing.CustomProps = GetProps(doc);
                }
            }
        }
        /// <summary>
        /// Images are named by the GetFileHash value alone, so one image serves every configuration
        /// of a file. When no preview can be made an empty file is left, so later calls don't try
        /// again and DrawLogo still points at that path.
        /// </summary>
        private static void GetDrawingLogo(Drawing drawing, DrawingPropKind kind)
        {
            if ((kind & DrawingPropKind.Logo) == DrawingPropKind.Logo)
            {
                string fileLogo = PathMicThumb + "\\" + drawing.FileHash + ".jpg";
                if (!File.Exists(fileLogo))
                {
                    if (!Directory.Exists(PathMicThumb)) Directory.CreateDirectory(PathMicThumb);
                    string s = GetThumbImage(drawing.Path, drawing.ConfigName, fileLogo);
                    if (string.IsNullOrEmpty(s))
                    {
                        File.Create(fileLogo).Close();
                    }
                }
                drawing.DrawLogo = fileLogo;
            }
        }
        /// <summary>
        /// An empty configuration name selects the file-level properties, a named one that
        /// configuration's. UNIT_OF_MEASURE is left out, and no names or a null name array yields a
        /// new empty list.
        /// </summary>
        public static List<DrawingProp> GetProps(IModelDoc2 doc, string config_name = "")
        {
            var model = doc.Extension.CustomPropertyManager[config_name] as CustomPropertyManager;
            string[] arrayProp = model.GetNames() as string[];
            if (arrayProp?.Length > 0)
            {
                var list = new List<DrawingProp>(arrayProp.Length);
                foreach (string name in arrayProp)
                {
                    if (name == "UNIT_OF_MEASURE")
                    {
                        continue;
                    }
                    list.Add(new DrawingProp
                    {
                        Name = name,
                        Value = model.Get(name),
                        Type = (swCustomInfoType_e)model.GetType2(name),
                    });
                }
                return list;
            }
            return new List<DrawingProp>();
        }
        /// <summary>
        /// Returns saveTo after writing the image, or "" when the host gives no preview or any step
        /// throws; the catch swallows every exception.
        /// </summary>
        public static string GetThumbImage(string filePath, string configName, string saveTo)
        {
            try
            {
                stdole.StdPicture previewBitmap = SwAddinGlobal.SldWorksApp.GetPreviewBitmap(filePath, configName) as stdole.StdPicture;
                if (previewBitmap != null)
                {
                    using (Image image = Image.FromHbitmap(new IntPtr(previewBitmap.Handle)))
                    {
                        // Takes the larger scale so the image covers the whole 260 by 260 square,
                        // centred and cropped on the long side. E.g. a 520x260 preview gives
                        // scales 0.5 and 1, uses 1, and is drawn 520x260 at x -130, showing the
                        // middle 260 columns.
                        float scaleX = 260f / (float)image.Width;
                        float scaleY = 260f / (float)image.Height;
                        float rateV = (scaleY < scaleX) ? scaleX : scaleY;
                        int width = (int)(image.Width * rateV);
                        int height = (int)(image.Height * rateV);

                        using (Bitmap bitmap = new Bitmap(260, 260))//新缩略图宽高
                        {
                            using (Graphics g = Graphics.FromImage(bitmap))
                            {
                                g.Clear(Color.White);
                                g.DrawImage(image, (260f - width) / 2f, (260f - height) / 2f, (float)width, (float)height);
                                bitmap.Save(saveTo, ImageFormat.Jpeg);
                            }
                        }

                    }
                    return saveTo;
                }
            }
            catch
            {

            }
            return "";
        }
    }
}
