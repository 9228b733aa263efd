// Stand-in for the SolidWorks document members the add-in (Galrarix.Melretra.SW) calls: windows and views, summary info,
// configurations renamed, equations, suppress/delete of the selection, mass properties and material (from
// the volume, area and density a document carries; no geometry), part boxes, drawing sheets and views, cut lists,
// the FeatureManager tree, component flags, image export (a blank picture: no rendering) and bodies saved
// to a new part.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SolidWorks.Interop.swconst;

namespace stdole
{
    /// <summary>A picture handle (GetPreviewBitmap's result).</summary>
    public class StdPicture
    {
        public int Handle { get; set; }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial class ISldWorks
    {
        readonly Dictionary<int, string> preferenceStrings = new Dictionary<int, string>();
        readonly HashSet<int> hiddenTypes = new HashSet<int>();
        IFrame frame;

        public bool SetUserPreferenceStringValue(int UserPreference, string Value) { preferenceStrings[UserPreference] = Value; return true; }

        public ModelDoc2 IOpenDocSilent(string FileName, int Type, ref int Errors)
        {
            int warnings = 0;
            return OpenDoc6(FileName, Type, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref Errors, ref warnings);
        }

        /// <summary>Opens a file of another CAD format (STEP, IGES ...) as a part.</summary>
        public bool LoadFile(string FileName)
        {
            int errors = 0, warnings = 0;
            return OpenDoc6(FileName, (int)swDocumentTypes_e.swDocPART, 0, "", ref errors, ref warnings) != null;
        }

        /// <summary>Files the stand-in saves carry no preview picture.</summary>
        public dynamic GetPreviewBitmap(string FilePathName, string ConfigName) => null;

        public dynamic GetDocuments() => docs.Cast<object>().ToArray();

        public dynamic Frame() => frame ?? (frame = new Frame { app = this });
    }

    /// <summary>The main window: one model window per visible open document.</summary>
    public partial class IFrame
    {
        internal ISldWorks app;
        IEnumerable<ModelDoc2> Shown => app.docs.Where(d => d.Visible);
        public int GetModelWindowCount() => Shown.Count();
        public dynamic ModelWindows => Shown.Select(d => (object)new ModelWindow { ModelDoc = d }).ToArray();
    }

    public partial class Frame : IFrame { }

    public partial class ModelWindow
    {
        public ModelDoc2 ModelDoc { get; internal set; }
    }

    public partial class ModelView
    {
        /// <summary>swViewDisplayMode_e.</summary>
        public int DisplayMode { get; set; } = (int)swViewDisplayMode_e.swViewDisplayMode_ShadedWithEdges;
    }

    /// <summary>Gives <c>SummaryInfo[field]</c> (swSummInfoField_e) its indexer.</summary>
    public class SummaryInfoIndexer
    {
        readonly IModelDoc2 doc;
        internal SummaryInfoIndexer(IModelDoc2 doc) { this.doc = doc; }

        /// <summary>Created (6) and saved (7) come from the file when not set.</summary>
        public string this[int FieldId]
        {
            get
            {
                if (doc.summary.TryGetValue(FieldId, out var v)) return v;
                if ((FieldId == 6 || FieldId == 7) && File.Exists(doc.path))
                    return (FieldId == 6 ? File.GetCreationTime(doc.path) : File.GetLastWriteTime(doc.path)).ToString();
                return "";
            }
            set => doc.summary[FieldId] = value;
        }
    }

    public partial class IModelDoc2
    {
        [JsonProperty] internal Dictionary<int, string> summary = new Dictionary<int, string>();
        /// <summary>Equations of the document, in order.</summary>
        [JsonProperty] public List<string> Equations = new List<string>();
        /// <summary>The solid's volume (m³) and surface area (m²), and the material density (kg/m³).</summary>
        [JsonProperty] public double Volume, SurfaceArea, Density;
        /// <summary>Files this part refers to (derived or inserted parts).</summary>
        [JsonProperty] public List<string> ExternalReferences = new List<string>();
        public SummaryInfoIndexer SummaryInfo => new SummaryInfoIndexer(this);
        public dynamic ActiveView => GetFirstModelView();
        public void ViewDisplayShaded() => ActiveView.DisplayMode = (int)swViewDisplayMode_e.swViewDisplayMode_Shaded;
        public void ViewDisplayHiddengreyed() => ActiveView.DisplayMode = (int)swViewDisplayMode_e.swViewDisplayMode_HiddenLinesGrayed;
        public void ViewDisplayHiddenremoved() => ActiveView.DisplayMode = (int)swViewDisplayMode_e.swViewDisplayMode_HiddenLinesRemoved;
        public void ViewDisplayWireframe() => ActiveView.DisplayMode = (int)swViewDisplayMode_e.swViewDisplayMode_Wireframe;

        public ConfigurationManager ConfigurationManager => new ConfigurationManager { doc = this };

        /// <summary>Renames a configuration (its properties follow it).</summary>
        public bool EditConfiguration3(string Name, string NewName, string Comment, string AlternateName, int Options)
        {
            var config = IGetConfigurationByName(Name);
            if (config == null || string.IsNullOrEmpty(NewName) || (NewName != Name && IGetConfigurationByName(NewName) != null)) return false;
            if (props.TryGetValue(Name, out var m)) { props.Remove(Name); props[NewName] = m; }
            if (activeConfigName == Name) activeConfigName = NewName;
            config.Name = NewName;
            return true;
        }

        public EquationMgr GetEquationMgr() => new EquationMgr { doc = this };

        public bool EditSuppress2() => Suppress(true);
        public bool EditUnsuppress2() => Suppress(false);

        bool Suppress(bool suppress)
        {
            foreach (var o in Selected().ToList())
            {
                if (o is Feature f) f.suppressed = suppress;
                if (o is Component2 c) c.SetSuppression2((int)(suppress ? swComponentSuppressionState_e.swComponentSuppressed : swComponentSuppressionState_e.swComponentFullyResolved));
            }
            return Selected().Any();
        }

        /// <summary>Deletes the selected features and components.</summary>
        public void EditDelete()
        {
            foreach (var o in Selected().ToList())
            {
                if (o is Feature f) FeatureList.Remove(f);
                if (o is Component2 c) c.assembly?.ComponentList.Remove(c);
            }
            selection.Clear();
        }

        public Feature FirstFeature() => FeatureList.FirstOrDefault();
    }

    public partial class IModelDocExtension
    {
        public void ListExternalFileReferences(out object ModelPathName, out object ComponentPathName, out object Feature, out object DataType, out object Status,
            out object RefEntity, out object FeatComp, out int ConfigOption, out string ConfigName)
        {
            ModelPathName = doc.ExternalReferences.Count == 0 ? null : doc.ExternalReferences.ToArray();
            ComponentPathName = Feature = DataType = Status = RefEntity = FeatComp = null;
            ConfigOption = 0;
            ConfigName = "";
        }

        /// <summary>Mass properties of a part or assembly; null for a drawing.</summary>
        public MassProperty CreateMassProperty() => doc.GetType() == (int)swDocumentTypes_e.swDocDRAWING ? null : new MassProperty { doc = doc };

        /// <summary>Saves a copy under another name: an image format gives a blank picture, any other a copy of the document.</summary>
        public bool SaveAs(string Name, int Version, int Options, object ExportData, out int Errors, out int Warnings)
        {
            Errors = Warnings = 0;
            try
            {
                var ext = Path.GetExtension(Name).ToLowerInvariant();
                if (ext == ".jpg" || ext == ".bmp" || ext == ".png")
                {
                    using (var image = new Bitmap(400, 300))
                    using (var g = Graphics.FromImage(image))
                    using (var file = File.Create(Name))
                    {
                        g.Clear(Color.White);
                        image.Save(file, ext == ".jpg" ? ImageFormat.Jpeg : ext == ".png" ? ImageFormat.Png : ImageFormat.Bmp);
                    }
                }
                else doc.Write(Name);
                return true;
            }
            catch (Exception) { Errors = 1; return false; }
        }
    }

    /// <summary>Mass, volume and area of a part, or the sum over an assembly's unsuppressed components.</summary>
    public partial class MassProperty
    {
        internal IModelDoc2 doc;

        IEnumerable<IModelDoc2> Parts(IModelDoc2 d) => d is IAssemblyDoc a
            ? a.ComponentList.Where(c => !c.IsSuppressed()).Select(c => (IModelDoc2)c.IGetModelDoc()).Where(m => m != null).SelectMany(Parts)
            : new[] { d };

        public double Volume => Parts(doc).Sum(p => p.Volume);
        public double SurfaceArea => Parts(doc).Sum(p => p.SurfaceArea);
        public double Mass => Parts(doc).Sum(p => p.Volume * p.Density);
        public double Density => Volume > 0 ? Mass / Volume : 0;
    }

    public partial class IPartDoc
    {
        /// <summary>Material name per configuration, with its database.</summary>
        [JsonProperty] public Dictionary<string, string[]> Materials = new Dictionary<string, string[]>();

        public string GetMaterialPropertyName2(string ConfigName, out string Database)
        {
            Materials.TryGetValue(ConfigName ?? "", out var m);
            Database = m?[1] ?? "";
            return m?[0] ?? "";
        }

        public void SetMaterialPropertyName2(string ConfigName, string Database, string Name) => Materials[ConfigName ?? ""] = new[] { Name, Database };

        /// <summary>The box around the part's bodies; null without one.</summary>
        public dynamic GetPartBox(bool NoUnits) => BodyList.Count == 0 ? null
            : Enumerable.Range(0, 6).Select(i => i < 3 ? BodyList.Min(b => b.Box[i]) : BodyList.Max(b => b.Box[i])).ToArray();

        /// <summary>
        /// Saves the selected cut-list bodies as a new part (its custom properties are the cut list's when
        /// CutListProps is not 0) and opens it as the active document.
        /// </summary>
        public bool SaveToFile3(string Name, int Options, int CutListProps, bool OverrideTemplate, string TemplatePath, out int Errors, out int Warnings)
        {
            Errors = Warnings = 0;
            var cutList = selection.items.Select(i => i.obj).OfType<Feature>().FirstOrDefault(f => f.TypeName == "CutListFolder");
            if (cutList == null) { Errors = 1; return false; }
            var part = Create(app, (int)swDocumentTypes_e.swDocPART);
            part.Volume = Volume;
            part.SurfaceArea = SurfaceArea;
            part.Density = Density;
            if (CutListProps != 0) part.props[""] = JsonConvert.DeserializeObject<CustomPropertyManager>(JsonConvert.SerializeObject(cutList.CustomPropertyManager));
            part.Write(Name);
            int e = 0, w = 0;
            return app.OpenDoc6(Name, (int)swDocumentTypes_e.swDocPART, 0, "", ref e, ref w) != null;
        }
    }

    public partial class IAssemblyDoc
    {
        /// <summary>Component names in FeatureManager order where it differs from the insertion order.</summary>
        [JsonProperty] public List<string> TreeOrder = new List<string>();

        internal IEnumerable<Component2> InTreeOrder() => ComponentList.OrderBy(c => TreeOrder.IndexOf(c.Name2) is int i && i >= 0 ? i : TreeOrder.Count + ComponentList.IndexOf(c));

        /// <summary>Moves components just after (1) or just before (2) the target in the FeatureManager tree.</summary>
        public bool ReorderComponents(object Source, object Target, int Where)
        {
            var moved = ((object[])Source).Cast<Component2>().ToList();
            var order = InTreeOrder().Except(moved).ToList();
            int at = order.IndexOf((Component2)Target);
            if (at < 0) return false;
            order.InsertRange(Where == 1 ? at + 1 : at, moved);
            TreeOrder = order.Select(c => c.Name2).ToList();
            return true;
        }

        IEnumerable<Component2> All => ComponentList.SelectMany(c => c.Flatten());

        static bool Lightweight(Component2 c) => c.suppression == (int)swComponentSuppressionState_e.swComponentLightweight
            || c.suppression == (int)swComponentSuppressionState_e.swComponentFullyLightweight;

        public int GetLightWeightComponentCount() => All.Count(Lightweight);

        public int ResolveAllLightWeightComponents(bool WarnUser)
        {
            foreach (var c in All.Where(Lightweight).ToList()) c.suppression = (int)swComponentSuppressionState_e.swComponentFullyResolved;
            return 0;
        }
    }

    public partial class IDrawingDoc
    {
        [JsonProperty] public List<Sheet> Sheets = new List<Sheet> { new Sheet() };

        public Sheet GetCurrentSheet() => Sheets[0];

        /// <summary>Per sheet: the sheet's own view, then its drawing views.</summary>
        public dynamic GetViews() => Sheets.Select(s => (object)new object[] { new View { drawing = this } }.Concat(s.Views.Select(v => { v.drawing = this; return (object)v; })).ToArray()).ToArray();

        public bool SetupSheet5(string Name, int PaperSize, int TemplateIn, double Scale1, double Scale2, bool FirstAngle, string TemplateName,
            double Width, double Height, string PropertyViewName, bool RemoveModifiedNotes)
        {
            var sheet = GetCurrentSheet();
            sheet.Name = Name;
            sheet.PaperSize = PaperSize;
            sheet.Width = Width;
            sheet.Height = Height;
            return true;
        }

        /// <summary>A view of a saved model on the current sheet.</summary>
        public View CreateDrawViewFromModelView3(string ModelName, string ViewName, double LocX, double LocY, double LocZ)
        {
            if (!File.Exists(ModelName)) return null;
            var view = new View { ModelPath = Path.GetFullPath(ModelName), Name = ViewName, drawing = this };
            GetCurrentSheet().Views.Add(view);
            return view;
        }
    }

    /// <summary>A sheet: its paper size (swDwgPaperSizes_e), width and height (m) and views; a new drawing has one A3 sheet.</summary>
    public partial class Sheet
    {
        public string Name { get; set; } = "图纸1";
        public int PaperSize { get; set; } = (int)swDwgPaperSizes_e.swDwgPaperA3size;
        public double Width { get; set; } = 0.42;
        public double Height { get; set; } = 0.297;
        public List<View> Views { get; set; } = new List<View>();

        public int GetSize(ref double Width, ref double Height)
        {
            Width = this.Width;
            Height = this.Height;
            return PaperSize;
        }
    }

    /// <summary>A drawing view of a model (a sheet's own view has none).</summary>
    public partial class View
    {
        internal IDrawingDoc drawing;
        public string Name { get; set; }
        public string ModelPath { get; set; }

        public ModelDoc2 ReferencedDocument => string.IsNullOrEmpty(ModelPath) ? null
            : drawing.app.FindDoc(ModelPath) ?? ModelDoc2.Load(drawing.app, ModelPath, (int)swDocumentTypes_e.swDocPART);
    }

    public partial class ConfigurationManager
    {
        internal IModelDoc2 doc;
        public Configuration ActiveConfiguration => doc.IGetActiveConfiguration();
    }

    public partial class IConfiguration
    {
        /// <summary>An assembly's root component, whose children are its top-level components; null for a part.</summary>
        public Component2 IGetRootComponent2()
        {
            if (!(doc is IAssemblyDoc assembly)) return null;
            var root = new Component2 { Name2 = "", path = doc.path, ReferencedConfiguration = Name };
            root.Attach(assembly, null);
            root.SetModel((ModelDoc2)doc);
            return root;
        }

        public dynamic GetRootComponent3(bool Resolve) => IGetRootComponent2();
    }

    public partial class IComponent2
    {
        [JsonProperty] public bool Mirrored, Envelope;
        [JsonProperty] internal bool excludeFromBOM, hidden;

        public bool IsMirrored() => Mirrored;
        public bool IsEnvelope() => Envelope;
        public bool ExcludeFromBOM { get => excludeFromBOM; set => excludeFromBOM = value; }
        /// <summary>swComponentVisibilityState_e: 0 hidden, 1 visible.</summary>
        public int Visible { get => hidden ? 0 : 1; set => hidden = value == 0; }
        public bool IsHidden(bool ConsiderSuppressed) => hidden || (ConsiderSuppressed && IsSuppressed());
        public bool SetSuppression(int State) => SetSuppression2(State) != 0;
        internal void SetModel(ModelDoc2 doc) => model = doc;

        public bool Select4(bool Append, SelectData Data, bool ShowPopup) =>
            assembly != null && assembly.selection.Select(this, Append, Data?.Mark ?? 0, (int)swSelectType_e.swSelCOMPONENTS);

        /// <summary>
        /// This component as the top assembly sees it, under <paramref name="parent"/>: a new object named by its
        /// path in the tree ("sub-1/bolt-1"), as SolidWorks names components below the top level.
        /// </summary>
        internal Component2 InContext(IAssemblyDoc top, Component2 parent)
        {
            var c = JsonConvert.DeserializeObject<Component2>(JsonConvert.SerializeObject(this));
            if (parent != null) c.Name2 = parent.Name2 + "/" + Name2;
            c.Attach(top, parent);
            return c;
        }
    }

    public partial class ISelectionMgr
    {
        /// <summary>The component of the selected object (index from 1), or null.</summary>
        public dynamic GetSelectedObjectsComponent3(int Index, int Mark) => GetSelectedObject6(Index, Mark) as Component2;
    }

    public partial class IFeature
    {
        internal IFeature parent;
        [JsonProperty] public List<Feature> SubFeatures = new List<Feature>();
        /// <summary>Bodies in a body or cut-list folder.</summary>
        [JsonProperty] public int BodyCount;
        [JsonProperty] CustomPropertyManager props = new CustomPropertyManager();

        /// <summary>A cut-list item's properties.</summary>
        public CustomPropertyManager CustomPropertyManager => props;

        /// <summary>Adds a feature under this one (a cut list in the solid bodies folder ...).</summary>
        public Feature AddSubFeature(string name, string typeName)
        {
            var f = new Feature { Name = name, TypeName = typeName };
            SubFeatures.Add(f);
            return f;
        }

        public Feature GetNextFeature() => Next(doc.FeatureList);
        public Feature GetFirstSubFeature() => Link(SubFeatures.FirstOrDefault());
        public Feature GetNextSubFeature() => parent == null ? null : parent.Link(Next(parent.SubFeatures));

        Feature Next(List<Feature> list) { int i = list.IndexOf((Feature)this); return i >= 0 && i + 1 < list.Count ? list[i + 1] : null; }
        Feature Link(Feature f) { if (f != null) { f.doc = doc; f.parent = this; } return f; }
    }

    /// <summary>The specific feature of a body or cut-list folder.</summary>
    public partial class BodyFolder
    {
        internal IFeature feature;
        public int GetBodyCount() => feature.BodyCount;
    }

    public partial class IDimension
    {
        /// <summary>swDimensionParamType_e (0 linear, 1 angular, 2 integer).</summary>
        public int ParamType { get; set; }
        public new int GetType() => ParamType;
    }

    public partial class IEquationMgr
    {
        internal IModelDoc2 doc;
        public int GetCount() => doc.Equations.Count;
        public int Delete(int Index)
        {
            if (Index < 0 || Index >= doc.Equations.Count) return -1;
            doc.Equations.RemoveAt(Index);
            return 1;
        }
    }

    public partial class EquationMgr : IEquationMgr { }

    public partial class IFeatureManager
    {
        /// <summary>The FeatureManager tree: the document, its features, then its components (with theirs) in tree order.</summary>
        public TreeControlItem GetFeatureTreeRootItem()
        {
            var root = new TreeControlItem { Text = doc.GetTitle(), ObjectType = 1, Object = doc };
            foreach (var f in doc.FeatureList) root.Add(new TreeControlItem { Text = f.Name, ObjectType = 1, Object = f });
            if (doc is IAssemblyDoc assembly)
                foreach (var c in assembly.InTreeOrder()) AddComponent(root, assembly, c.InContext(assembly, null));
            return root;
        }

        static void AddComponent(TreeControlItem parent, IAssemblyDoc top, Component2 c)
        {
            var item = parent.Add(new TreeControlItem { Text = c.Name2, ObjectType = 2, Object = c });
            if (c.IGetModelDoc() is IAssemblyDoc sub)
                foreach (var child in sub.InTreeOrder()) AddComponent(item, top, child.InContext(top, c));
        }
    }

    /// <summary>An item of the FeatureManager tree (ObjectType 1 feature, 2 component).</summary>
    public partial class TreeControlItem
    {
        TreeControlItem parent;
        readonly List<TreeControlItem> children = new List<TreeControlItem>();
        public string Text { get; internal set; }
        public int ObjectType { get; internal set; }
        public object Object { get; internal set; }

        internal TreeControlItem Add(TreeControlItem child) { child.parent = this; children.Add(child); return child; }
        public TreeControlItem GetFirstChild() => children.FirstOrDefault();
        public TreeControlItem GetParent() => parent;
        public TreeControlItem GetNext() { if (parent == null) return null; int i = parent.children.IndexOf(this); return i + 1 < parent.children.Count ? parent.children[i + 1] : null; }
    }

    public partial class CustomPropertyManager
    {
        /// <summary>The value as written and as evaluated: $PRP:"name" gives that property's value.</summary>
        public bool Get4(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut)
        {
            ValOut = Find(FieldName)?.Value;
            ResolvedValOut = ValOut == null ? null : System.Text.RegularExpressions.Regex.Replace(ValOut, "\\$PRP:\"([^\"]*)\"", m => Get(m.Groups[1].Value));
            ValOut = ValOut ?? "";
            ResolvedValOut = ResolvedValOut ?? "";
            return Find(FieldName) != null;
        }
    }
}
