// Stand-in for SolidWorks documents (IModelDoc2/ModelDoc2, PartDoc, AssemblyDoc, DrawingDoc): a document
// in memory with its features, custom and configuration properties, configurations and selection. SaveAs
// writes it as JSON; OpenDoc6 reads that back (any other existing file opens as an empty document).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    [JsonObject(MemberSerialization.OptIn)]
    public partial class IModelDoc2
    {
        internal ISldWorks app;
        [JsonProperty] internal int docType;
        internal string path = "";
        internal string title = "";
        internal bool readOnly;
        /// <summary>Features in tree order (the stand-in's own list).</summary>
        [JsonProperty] public List<Feature> FeatureList = new List<Feature>();
        /// <summary>Custom properties ("" key) and configuration-specific properties (configuration name).</summary>
        [JsonProperty] internal Dictionary<string, CustomPropertyManager> props = new Dictionary<string, CustomPropertyManager>();
        [JsonProperty] internal List<Configuration> configurations = new List<Configuration>();
        [JsonProperty] internal string activeConfigName;
        /// <summary>Next number per feature name, as SolidWorks numbers them (草图1, 草图2 ...).</summary>
        [JsonProperty] internal Dictionary<string, int> nameCounters = new Dictionary<string, int>();
        [JsonProperty] internal List<Dimension> dimensions = new List<Dimension>();
        internal readonly Dictionary<int, bool> toggles = new Dictionary<int, bool>();
        internal Sketch activeSketch;
        internal readonly SelectionMgr selection;
        ModelDocExtension extension;
        FeatureManager featureManager;
        SketchManager sketchManager;

        internal IModelDoc2() { selection = new SelectionMgr(this); }

        public static string NewTitle(int type) =>
            type == (int)swDocumentTypes_e.swDocASSEMBLY ? "装配体" : type == (int)swDocumentTypes_e.swDocDRAWING ? "工程图" : "零件";

        internal static ModelDoc2 Create(ISldWorks app, int type)
        {
            ModelDoc2 doc = type == (int)swDocumentTypes_e.swDocASSEMBLY ? new AssemblyDoc() : type == (int)swDocumentTypes_e.swDocDRAWING ? (ModelDoc2)new DrawingDoc() : new PartDoc();
            doc.app = app;
            doc.docType = type;
            if (type != (int)swDocumentTypes_e.swDocDRAWING)
            {
                foreach (var plane in new[] { "前视基准面", "上视基准面", "右视基准面" })
                    doc.FeatureList.Add(new Feature { Name = plane, TypeName = "RefPlane" });
                doc.FeatureList.Add(new Feature { Name = "原点", TypeName = "OriginProfileFeature" });
            }
            doc.configurations.Add(new Configuration { Name = "默认" });
            doc.activeConfigName = "默认";
            doc.Attach();
            return doc;
        }

        /// <summary>Reads a saved document; an existing file of another format opens empty; a missing file gives null.</summary>
        internal static ModelDoc2 Load(ISldWorks app, string fileName, int type)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return null;
            var ext = Path.GetExtension(fileName).ToLowerInvariant();
            int byExt = ext == ".sldasm" ? (int)swDocumentTypes_e.swDocASSEMBLY : ext == ".slddrw" ? (int)swDocumentTypes_e.swDocDRAWING : ext == ".sldprt" ? (int)swDocumentTypes_e.swDocPART : type;
            ModelDoc2 doc = Create(app, byExt);
            var text = File.ReadAllText(fileName);
            if (text.TrimStart().StartsWith("{"))
            {
                doc.FeatureList.Clear();
                doc.configurations.Clear();
                JsonConvert.PopulateObject(text, doc, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                doc.Attach();
            }
            doc.path = Path.GetFullPath(fileName);
            doc.title = Path.GetFileName(fileName);
            return doc;
        }

        /// <summary>Links the parts of a created or loaded document back to it.</summary>
        internal virtual void Attach()
        {
            foreach (var f in FeatureList) f.doc = this;
            foreach (var c in configurations) c.doc = this;
            foreach (var d in dimensions) d.doc = this;
        }

        /// <summary>Adds a feature named as SolidWorks names it: the base name and the next number.</summary>
        public Feature AddFeature(string baseName, string typeName)
        {
            nameCounters.TryGetValue(baseName, out var n);
            nameCounters[baseName] = ++n;
            var f = new Feature { Name = baseName + n, TypeName = typeName, doc = this };
            FeatureList.Add(f);
            return f;
        }

        public Feature FindFeature(string name) => FeatureList.FirstOrDefault(f => f.Name == name);

        internal CustomPropertyManager PropertyManager(string config)
        {
            config = config ?? "";
            if (!props.TryGetValue(config, out var m)) props[config] = m = new CustomPropertyManager();
            return m;
        }

        public new int GetType() => docType;
        public string GetPathName() => path;
        public string GetTitle() => title;
        public bool SetTitle2(string NewTitle) { if (!string.IsNullOrEmpty(path)) return false; title = NewTitle; return true; }
        public bool IsOpenedReadOnly() => readOnly;
        public bool SetReadOnlyState(bool SetReadOnly) { readOnly = SetReadOnly; return true; }
        public bool Visible { get; set; } = true;

        public dynamic SelectionManager => selection;
        public SelectionMgr ISelectionManager => selection;
        public ModelDocExtension Extension => extension ?? (extension = new ModelDocExtension(this));
        public FeatureManager FeatureManager => featureManager ?? (featureManager = new FeatureManager(this));
        public SketchManager SketchManager => sketchManager ?? (sketchManager = new SketchManager(this));

        public void ClearSelection2(bool All) => selection.Clear();
        public void ClearSelection() => selection.Clear();

        /// <summary>
        /// Each rebuild call reports success without rebuilding anything in this stub, unlike
        /// SolidWorks, which regenerates the model's features.
        /// </summary>
        public bool EditRebuild3() => true;
        public bool ForceRebuild3(bool TopOnly) => true;
        public void Rebuild(int Options) { }
        /// <summary>
        /// Redraw, zoom and named-view calls do nothing in this stub and ignore their arguments,
        /// whereas SolidWorks redraws or changes the graphics view.
        /// </summary>
        public void GraphicsRedraw2() { }
        public void ViewZoomtofit2() { }
        public void ViewZoomTo2(double x1, double y1, double z1, double x2, double y2, double z2) { }
        public void ShowNamedView2(string VName, int ViewId) { }
        public bool SetUserPreferenceToggle(int UserPreferenceValue, bool OnFlag) { toggles[UserPreferenceValue] = OnFlag; return true; }
        /// <summary>
        /// A toggle that was never set reads false in this stub, because only values stored through
        /// SetUserPreferenceToggle are known; SolidWorks returns the document's actual setting
        /// instead.
        /// </summary>
        public bool GetUserPreferenceToggle(int UserPreferenceValue) => toggles.TryGetValue(UserPreferenceValue, out var v) && v;

        public int GetFeatureCount() => FeatureList.Count;
        /// <summary>Position 0 is the last feature in the tree.</summary>
        public dynamic FeatureByPositionReverse(int Num) => Num >= 0 && Num < FeatureList.Count ? FeatureList[FeatureList.Count - 1 - Num] : null;

        /// <summary>A dimension by its full name, e.g. "D1@草图2".</summary>
        public dynamic Parameter(string Name) => dimensions.FirstOrDefault(d => d.FullName == Name);

        public dynamic GetActiveConfiguration() => IGetActiveConfiguration();
        public Configuration IGetActiveConfiguration() => configurations.FirstOrDefault(c => c.Name == activeConfigName);
        public Configuration IGetConfigurationByName(string Name) => configurations.FirstOrDefault(c => c.Name == Name);
        public dynamic GetConfigurationByName(string Name) => IGetConfigurationByName(Name);
        public int GetConfigurationCount() => configurations.Count;
        public dynamic GetConfigurationNames() => configurations.Select(c => c.Name).ToArray();
        public bool ShowConfiguration2(string ConfigurationName)
        {
            if (IGetConfigurationByName(ConfigurationName) == null) return false;
            activeConfigName = ConfigurationName;
            return true;
        }

        public void Save() { if (!string.IsNullOrEmpty(path)) Write(path); }
        public bool Save3(int Options, ref int Errors, ref int Warnings)
        {
            if (string.IsNullOrEmpty(path)) { Errors = 1; return false; }
            Write(path);
            return true;
        }

        /// <summary>Saves under a new name, which becomes the document's path and title.</summary>
        public bool SaveAs(string NewName)
        {
            try { Write(NewName); } catch (Exception) { return false; }
            path = Path.GetFullPath(NewName);
            title = Path.GetFileName(NewName);
            return true;
        }

        internal void Write(string fileName) => File.WriteAllText(fileName, JsonConvert.SerializeObject(this, Formatting.Indented));
    }

    public partial class ModelDoc2 : IModelDoc2 { }
    public partial class IPartDoc : ModelDoc2 { }
    public partial class PartDoc : IPartDoc { }
    public partial class IDrawingDoc : ModelDoc2 { }
    public partial class DrawingDoc : IDrawingDoc { }

    public partial class IAssemblyDoc : ModelDoc2
    {
        /// <summary>Top-level components, in insertion order.</summary>
        [JsonProperty] public List<Component2> ComponentList = new List<Component2>();

        internal override void Attach()
        {
            base.Attach();
            foreach (var c in ComponentList) c.Attach(this, null);
        }

        /// <summary>Inserts a saved part or assembly; the component is named "&lt;file name&gt;-&lt;n&gt;".</summary>
        public Component2 AddComponent4(string CompName, string ConfigName, double X, double Y, double Z)
        {
            if (!File.Exists(CompName)) return null;
            var baseName = Path.GetFileNameWithoutExtension(CompName);
            int n = ComponentList.Count(c => c.Name2.StartsWith(baseName + "-")) + 1;
            var comp = new Component2 { Name2 = baseName + "-" + n, path = Path.GetFullPath(CompName), ReferencedConfiguration = ConfigName ?? "", Position = new[] { X, Y, Z } };
            comp.Attach(this, null);
            ComponentList.Add(comp);
            return comp;
        }

        /// <summary>All components (or the top-level ones) as object[].</summary>
        public dynamic GetComponents(bool ToplevelOnly) =>
            (ToplevelOnly ? ComponentList : ComponentList.SelectMany(c => c.Flatten())).Cast<object>().ToArray();
        public int GetComponentCount(bool TopLevelOnly) => ((object[])GetComponents(TopLevelOnly)).Length;
    }

    public partial class AssemblyDoc : IAssemblyDoc { }

    [JsonObject(MemberSerialization.OptIn)]
    public partial class IComponent2
    {
        internal IAssemblyDoc assembly;
        internal Component2 parent;
        [JsonProperty] public string Name2 { get; set; }
        [JsonProperty] internal string path;
        [JsonProperty] public string ReferencedConfiguration { get; set; }
        [JsonProperty] internal int suppression = (int)swComponentSuppressionState_e.swComponentFullyResolved;
        [JsonProperty] public double[] Position;
        ModelDoc2 model;

        internal void Attach(IAssemblyDoc asm, Component2 parent) { assembly = asm; this.parent = parent; }

        internal IEnumerable<Component2> Flatten()
        {
            yield return (Component2)this;
            foreach (var c in Children()) foreach (var d in c.Flatten()) yield return d;
        }

        /// <summary>A sub-assembly's components, read from its saved file.</summary>
        internal IEnumerable<Component2> Children() => (IGetModelDoc() as IAssemblyDoc)?.ComponentList ?? Enumerable.Empty<Component2>();

        public string Name { get => Name2; set => Name2 = value; }
        public string GetPathName() => path;
        public int GetSuppression() => suppression;
        public int SetSuppression2(int State) { suppression = State; return 1; }
        public bool IsSuppressed() => suppression == (int)swComponentSuppressionState_e.swComponentSuppressed;

        /// <summary>The component's document, loaded from its file when first asked for (null while suppressed).</summary>
        public ModelDoc2 IGetModelDoc()
        {
            if (IsSuppressed()) return null;
            if (model == null && assembly != null)
                model = assembly.app.FindDoc(path) ?? ModelDoc2.Load(assembly.app, path, (int)swDocumentTypes_e.swDocPART);
            return model;
        }
        public dynamic GetModelDoc2() => IGetModelDoc();
        public dynamic GetChildren() => Children().Cast<object>().ToArray();
        public int IGetChildrenCount() => Children().Count();
    }

    public partial class Component2 : IComponent2 { }
}
