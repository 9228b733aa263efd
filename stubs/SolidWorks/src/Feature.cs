// Stand-in for SolidWorks features, configurations, properties, dimensions and the selection
// (SolidWorks.Interop.sldworks): plain records kept by their document, no geometry.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    [JsonObject(MemberSerialization.OptIn)]
    public partial class IFeature
    {
        internal IModelDoc2 doc;
        [JsonProperty] public string Name { get; set; }
        [JsonProperty] public string TypeName;
        [JsonProperty] internal bool suppressed;
        /// <summary>The sketch a sketch feature holds (null for other features).</summary>
        internal Sketch sketch;

        public string GetTypeName() => TypeName;
        public string GetTypeName2() => TypeName;
        public bool IsSuppressed() => suppressed;
        public bool SetSuppression(int SuppressionState) { suppressed = SuppressionState == (int)swFeatureSuppressionAction_e.swSuppressFeature; return true; }
        public dynamic GetSpecificFeature2() => (object)sketch ?? (TypeName == "CutListFolder" || TypeName == "SolidBodyFolder" ? new BodyFolder { feature = this } : (object)this);
        public bool Select2(bool Append, int Mark) => doc.selection.Select(this, Append, Mark, (int)swSelectType_e.swSelBODYFEATURES);
    }

    public partial class Feature : IFeature { }

    [JsonObject(MemberSerialization.OptIn)]
    public partial class IConfiguration
    {
        internal IModelDoc2 doc;
        [JsonProperty] public string Name { get; set; }
        public bool IsSpeedPak() => false;
    }

    public partial class Configuration : IConfiguration { }

    /// <summary>One property: its type (swCustomInfoType_e) and text.</summary>
    public class CustomProperty
    {
        public int Type { get; set; } = (int)swCustomInfoType_e.swCustomInfoText;
        public string Value { get; set; }
    }

    /// <summary>The custom or configuration-specific properties of a document, in insertion order.</summary>
    public partial class CustomPropertyManager
    {
        public List<KeyValuePair<string, CustomProperty>> Items { get; set; } = new List<KeyValuePair<string, CustomProperty>>();

        internal CustomProperty Find(string name) => Items.FirstOrDefault(p => p.Key == name).Value;

        public int Count => Items.Count;
        /// <summary>The names as string[], or null where there is none (as SolidWorks answers).</summary>
        public dynamic GetNames() => Items.Count == 0 ? null : Items.Select(p => p.Key).ToArray();
        public string Get(string FieldName) => Find(FieldName)?.Value ?? "";
        public int GetType2(string FieldName) => Find(FieldName)?.Type ?? (int)swCustomInfoType_e.swCustomInfoUnknown;

        public int Set(string FieldName, string FieldValue)
        {
            var p = Find(FieldName);
            if (p == null) return (int)swCustomInfoSetResult_e.swCustomInfoSetResult_NotPresent;
            p.Value = FieldValue;
            return (int)swCustomInfoSetResult_e.swCustomInfoSetResult_OK;
        }

        /// <summary>Adds a property; an existing one keeps its value (returns 0 for added, 1 where it was already there).</summary>
        public int Add2(string FieldName, int FieldType, string FieldValue)
        {
            if (Find(FieldName) != null) return 1;
            Items.Add(new KeyValuePair<string, CustomProperty>(FieldName, new CustomProperty { Type = FieldType, Value = FieldValue }));
            return 0;
        }

        public int Delete(string FieldName) => Items.RemoveAll(p => p.Key == FieldName) > 0 ? 0 : 1;
    }

    public partial class IDimension
    {
        internal IModelDoc2 doc;
        /// <summary>"D1@草图2".</summary>
        public string FullName { get; set; }
        /// <summary>Value in metres (or radians).</summary>
        public double SystemValue { get; set; }
        public int SetSystemValue2(double Value, int WhichConfigurations) { SystemValue = Value; return 0; }
        public double GetSystemValue2(string ConfigName) => SystemValue;
        /// <summary>Value in document units (millimetres).</summary>
        public double Value { get => SystemValue * 1000; set => SystemValue = value / 1000; }
    }

    public partial class Dimension : IDimension { }

    public partial class IDisplayDimension
    {
        internal Dimension dimension;
        public Dimension GetDimension() => dimension;
    }

    public partial class DisplayDimension : IDisplayDimension { }

    /// <summary>A selectable piece of a model (face, edge, vertex, sketch point ...).</summary>
    public partial class Entity
    {
        internal IModelDoc2 doc;
        /// <summary>Where it was picked, or where it lies (metres).</summary>
        public double[] Point;
        public bool Select4(bool Append, SelectData Data) => doc.selection.Select(this, Append, Data?.Mark ?? 0, SelectType);
        public virtual int SelectType => (int)swSelectType_e.swSelNOTHING;
    }

    public partial class Callout { }

    public partial class SelectData
    {
        public int Mark { get; set; }
    }

    /// <summary>The selection list of a document: each item with its mark and type.</summary>
    public partial class ISelectionMgr
    {
        internal readonly IModelDoc2 doc;
        internal readonly List<(object obj, int mark, int type)> items = new List<(object, int, int)>();
        internal ISelectionMgr(IModelDoc2 doc) { this.doc = doc; }

        internal void Clear() => items.Clear();

        internal bool Select(object obj, bool append, int mark, int type)
        {
            if (!append) items.Clear();
            items.Add((obj, mark, type));
            doc.SelectionChanged();
            return true;
        }

        IEnumerable<(object obj, int mark, int type)> Marked(int mark) => mark == -1 ? items : items.Where(i => i.mark == mark);

        public SelectData CreateSelectData() => new SelectData();
        public int GetSelectedObjectCount2(int Mark) => Marked(Mark).Count();
        public int GetSelectedObjectCount() => items.Count;
        /// <summary>Index from 1.</summary>
        public dynamic GetSelectedObject6(int Index, int Mark) => Marked(Mark).Skip(Index - 1).Select(i => i.obj).FirstOrDefault();
        public dynamic GetSelectedObject5(int Index) => GetSelectedObject6(Index, -1);
        public int GetSelectedObjectType3(int Index, int Mark) => Marked(Mark).Skip(Index - 1).Select(i => i.type).FirstOrDefault();
        public int GetSelectedObjectMark(int Index) => items.Skip(Index - 1).Select(i => i.mark).FirstOrDefault();
    }

    public partial class SelectionMgr : ISelectionMgr
    {
        internal SelectionMgr(IModelDoc2 doc) : base(doc) { }
    }

    public partial class IModelDocExtension
    {
        internal readonly IModelDoc2 doc;
        internal IModelDocExtension(IModelDoc2 doc) { this.doc = doc; }

        /// <summary>Configuration-specific properties (or the custom ones for "").</summary>
        public PropertyManagerIndexer CustomPropertyManager => new PropertyManagerIndexer(doc);
        public CustomPropertyManager get_CustomPropertyManager(string ConfigName) => doc.PropertyManager(ConfigName);

        /// <summary>
        /// Selects by name: a feature ("前视基准面", "草图1"), a sketch segment or point ("Arc1@草图1",
        /// "Point1@原点"), a dimension ("D1@草图2") or a component; with an empty name, the model at the
        /// given point (only where the document has a solid). False where nothing of that name exists.
        /// </summary>
        public bool SelectByID2(string Name, string Type, double X, double Y, double Z, bool Append, int Mark, Callout Callout, int SelectOption)
        {
            object found = doc.FindByName(Name ?? "", Type ?? "", new[] { X, Y, Z });
            if (found == null) return false;
            return doc.selection.Select(found, Append, Mark, SelectTypeOf(Type));
        }

        internal static int SelectTypeOf(string type)
        {
            switch ((type ?? "").ToUpperInvariant())
            {
                case "EDGE": return (int)swSelectType_e.swSelEDGES;
                case "FACE": return (int)swSelectType_e.swSelFACES;
                case "VERTEX": return (int)swSelectType_e.swSelVERTICES;
                case "PLANE": return (int)swSelectType_e.swSelDATUMPLANES;
                case "AXIS": return (int)swSelectType_e.swSelDATUMAXES;
                case "SKETCH": return (int)swSelectType_e.swSelSKETCHES;
                case "SKETCHSEGMENT": return (int)swSelectType_e.swSelSKETCHSEGS;
                case "SKETCHPOINT": return (int)swSelectType_e.swSelSKETCHPOINTS;
                case "EXTSKETCHSEGMENT": return (int)swSelectType_e.swSelEXTSKETCHSEGS;
                case "EXTSKETCHPOINT": return (int)swSelectType_e.swSelEXTSKETCHPOINTS;
                case "DIMENSION": return (int)swSelectType_e.swSelDIMENSIONS;
                case "COMPONENT": return (int)swSelectType_e.swSelCOMPONENTS;
                case "MATE": return (int)swSelectType_e.swSelMATES;
                case "REFCURVE": case "REFERENCECURVES": return (int)swSelectType_e.swSelREFCURVES;
                case "SOLIDBODY": return (int)swSelectType_e.swSelSOLIDBODIES;
                default: return (int)swSelectType_e.swSelBODYFEATURES;
            }
        }
    }

    public partial class ModelDocExtension : IModelDocExtension
    {
        internal ModelDocExtension(IModelDoc2 doc) : base(doc) { }
    }

    /// <summary>Gives <c>Extension.CustomPropertyManager[config]</c> its indexer.</summary>
    public class PropertyManagerIndexer
    {
        readonly IModelDoc2 doc;
        internal PropertyManagerIndexer(IModelDoc2 doc) { this.doc = doc; }
        public CustomPropertyManager this[string ConfigName] => doc.PropertyManager(ConfigName);
    }

    public partial class IModelDoc2
    {
        /// <summary>Which features count as solids, for picking the model at a point.</summary>
        internal bool HasSolid() => FeatureList.Any(f => f.IsSolid && !f.suppressed);

        /// <summary>Looks up what SelectByID2 names; null where nothing matches.</summary>
        internal virtual object FindByName(string name, string type, double[] point)
        {
            type = type.ToUpperInvariant();
            if (name == "")
            {
                if (!HasSolid()) return null;
                switch (type)
                {
                    case "FACE": return new Face2 { doc = this, Point = point };
                    case "EDGE": return new Edge { doc = this, Point = point };
                    case "VERTEX": return new Vertex { doc = this, Point = point };
                }
                return null;
            }
            int at = name.IndexOf('@');
            if (at > 0)
            {
                string part = name.Substring(0, at), owner = name.Substring(at + 1);
                if (type == "DIMENSION") return dimensions.FirstOrDefault(d => d.FullName == name);
                if (owner == "原点") return part.StartsWith("Point") ? new SketchPoint { doc = this, Name = part, Point = new double[3] } : null;
                return FindFeature(owner)?.sketch?.Find(part);
            }
            var feature = FindFeature(name);
            if (feature != null) return feature;
            return null;
        }
    }

    public partial class IFeature
    {
        /// <summary>Features that make or change the solid (for the stand-in's picking by point).</summary>
        internal bool IsSolid => SolidTypes.Contains(TypeName);
        internal static readonly HashSet<string> SolidTypes = new HashSet<string> { "Extrusion", "Cut", "Revolution", "Sweep", "MirrorPattern", "Wrap", "Flex", "ICE", "Imported" };
    }
}
