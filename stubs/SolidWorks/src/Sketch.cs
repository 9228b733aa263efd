// Stand-in for SolidWorks sketches and the features built from them (SolidWorks.Interop.sldworks). A
// sketch keeps its segments by the names SolidWorks gives them (Line1, Arc1, Spline1 ..., points
// Point1 ...); a feature is a named record in the document's tree. No geometry is computed.
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public partial class Face2 : Entity { public override int SelectType => (int)swSelectType_e.swSelFACES; }
    public partial class Edge : Entity { public override int SelectType => (int)swSelectType_e.swSelEDGES; }
    public partial class Vertex : Entity { public override int SelectType => (int)swSelectType_e.swSelVERTICES; }

    public partial class ISketchSegment : Entity
    {
        internal Sketch sketch;
        /// <summary>"Line1", "Arc1" ... within its sketch.</summary>
        public string Name { get; set; }
        /// <summary>The points it was made from (metres).</summary>
        public double[] Points;
        public override int SelectType => (int)swSelectType_e.swSelSKETCHSEGS;
        public bool Select2(bool Append, int Mark) => doc.selection.Select(this, Append, Mark, SelectType);
    }

    public partial class SketchSegment : ISketchSegment { }

    public partial class SketchPoint : Entity
    {
        public string Name { get; set; }
        public override int SelectType => (int)swSelectType_e.swSelSKETCHPOINTS;
    }

    public partial class ISketch
    {
        internal Feature feature;
        /// <summary>The plane or face it was opened on, if one was selected.</summary>
        internal object plane;
        public readonly List<SketchSegment> Segments = new List<SketchSegment>();
        internal int pointCount;
        readonly Dictionary<string, int> counters = new Dictionary<string, int>();

        internal SketchSegment Add(string kind, int points, params double[] coords)
        {
            counters.TryGetValue(kind, out var n);
            counters[kind] = ++n;
            var seg = new SketchSegment { Name = kind + n, sketch = (Sketch)this, doc = feature.doc, Points = coords };
            Segments.Add(seg);
            pointCount += points;
            return seg;
        }

        /// <summary>A segment ("Arc1") or point ("Point2") of this sketch, or null.</summary>
        internal object Find(string name)
        {
            var seg = Segments.FirstOrDefault(s => s.Name == name);
            if (seg != null) return seg;
            if (name.StartsWith("Point") && int.TryParse(name.Substring(5), out var i) && i >= 1 && i <= pointCount)
                return new SketchPoint { doc = feature.doc, Name = name };
            return null;
        }
    }

    public partial class Sketch : ISketch { }

    public partial class IModelDoc2
    {
        /// <summary>
        /// Opens a sketch ("草图n", on the selected plane or face) when none is open, closes the open one
        /// otherwise (the closed sketch stays selected, as in SolidWorks). A 2D sketch opens only on a selected
        /// plane or face, as in SolidWorks, unless a sketch entity is being made (SolidWorks then opens a new
        /// sketch itself).
        /// </summary>
        internal void ToggleSketch(string baseName = "草图", string typeName = "ProfileFeature", bool anyPlane = false)
        {
            if (activeSketch != null) { selection.Select(activeSketch.feature, false, 0, (int)swSelectType_e.swSelSKETCHES); activeSketch = null; return; }
            var plane = selection.items.Select(i => i.obj).FirstOrDefault();
            if (!anyPlane && baseName == "草图" && !(plane is Face2 || (plane as Feature)?.TypeName == "RefPlane")) return;
            var f = AddFeature(baseName, typeName);
            f.sketch = new Sketch { feature = f, plane = plane };
            activeSketch = f.sketch;
            selection.Clear();
        }

        /// <summary>Adds a segment to the open sketch; with none open, a new sketch is opened first (as SolidWorks).</summary>
        internal SketchSegment Segment(string kind, int points, params double[] coords)
        {
            if (activeSketch == null) ToggleSketch(anyPlane: true);
            return activeSketch.Add(kind, points, coords);
        }

        public void InsertSketch2(bool UpdateEditRebuild) => ToggleSketch();
        public void Insert3DSketch2(bool UpdateEditRebuild) => ToggleSketch("3D草图", "3DProfileFeature");
        public dynamic GetActiveSketch2() => activeSketch;

        public dynamic CreateLine2(double x1, double y1, double z1, double x2, double y2, double z2) => Segment("Line", 2, x1, y1, z1, x2, y2, z2);
        public bool CreateLineDB(double x1, double y1, double z1, double x2, double y2, double z2) => Segment("Line", 2, x1, y1, z1, x2, y2, z2) != null;
        public bool CreateCenterLineVB(double x1, double y1, double z1, double x2, double y2, double z2) => Segment("Line", 2, x1, y1, z1, x2, y2, z2) != null;
        public bool CreateCircle(double xc, double yc, double zc, double xp, double yp, double zp) => Segment("Arc", 1, xc, yc, zc, xp, yp, zp) != null;
        public dynamic CreateCircle2(double xc, double yc, double zc, double xp, double yp, double zp) => Segment("Arc", 1, xc, yc, zc, xp, yp, zp);
        public dynamic CreateCircleByRadius2(double xc, double yc, double zc, double radius) => Segment("Arc", 1, xc, yc, zc, radius);
        public dynamic CreateArc2(double xc, double yc, double zc, double xp1, double yp1, double zp1, double xp2, double yp2, double zp2, short direction) =>
            Segment("Arc", 3, xc, yc, zc, xp1, yp1, zp1, xp2, yp2, zp2, direction);
        public dynamic Create3PointArc(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3) =>
            Segment("Arc", 3, x1, y1, z1, x2, y2, z2, x3, y3, z3);
        public dynamic CreateTangentArc2(double x1, double y1, double z1, double x2, double y2, double z2, int arcTypeIn) =>
            Segment("Arc", 3, x1, y1, z1, x2, y2, z2, arcTypeIn);
        /// <summary>Adds one spline point; the spline ends when morePts reaches 0.</summary>
        public void SketchSpline(int morePts, double x, double y, double z)
        {
            if (activeSketch == null) return;
            var last = activeSketch.Segments.LastOrDefault();
            if (last == null || !last.Name.StartsWith("Spline") || last.splineClosed) last = Segment("Spline", 0);
            last.Points = (last.Points ?? new double[0]).Concat(new[] { x, y, z }).ToArray();
            activeSketch.pointCount++;
            if (morePts <= 0) last.splineClosed = true;
        }
        public void SketchRectangle(double x1, double y1, double z1, double x2, double y2, double z2, bool group)
        {
            for (int i = 0; i < 4; i++) Segment("Line", 1, x1, y1, z1, x2, y2, z2);
        }
        public void SketchAddConstraints(string idStr) { }
    }

    public partial class ISketchSegment { internal bool splineClosed; }

    public partial class ISketchManager
    {
        internal readonly IModelDoc2 doc;
        internal ISketchManager(IModelDoc2 doc) { this.doc = doc; }
        public void InsertSketch(bool UpdateEditRebuild) => doc.ToggleSketch();
        public SketchSegment CreateCircle(double xc, double yc, double zc, double xp, double yp, double zp) => doc.Segment("Arc", 1, xc, yc, zc, xp, yp, zp);
        public SketchSegment CreateLine(double x1, double y1, double z1, double x2, double y2, double z2) => doc.Segment("Line", 2, x1, y1, z1, x2, y2, z2);
        public SketchSegment CreateCenterLine(double x1, double y1, double z1, double x2, double y2, double z2) => doc.Segment("Line", 2, x1, y1, z1, x2, y2, z2);
        /// <summary>Trims at a point: the stand-in keeps the sketch as it is and answers whether one is open.</summary>
        public bool SketchTrim(int Option, double X, double Y, double Z) => doc.activeSketch != null;
    }

    public partial class SketchManager : ISketchManager
    {
        internal SketchManager(IModelDoc2 doc) : base(doc) { }
    }

    public partial class IFeatureManager
    {
        internal readonly IModelDoc2 doc;
        internal IFeatureManager(IModelDoc2 doc) { this.doc = doc; }

        /// <summary>
        /// The sketch a feature is built from: the open one (closed by the feature) or the selected one
        /// (or the one of a selected segment); null where there is none or it is empty.
        /// </summary>
        internal Sketch TakeProfile()
        {
            var sketch = doc.activeSketch ?? doc.selection.items.Select(i => (i.obj as Feature)?.sketch ?? (i.obj as SketchSegment)?.sketch).FirstOrDefault(s => s != null);
            doc.activeSketch = null;
            return sketch != null && sketch.Segments.Count > 0 ? sketch : null;
        }

        /// <summary>A feature built from a profile sketch, or null (nothing is added) where there is none.</summary>
        internal Feature FromProfile(string baseName, string typeName, bool needsSolid = false)
        {
            var profile = TakeProfile();
            doc.selection.Clear();
            if (profile == null || (needsSolid && !doc.HasSolid())) return null;
            return doc.AddFeature(baseName, typeName);
        }

        public Feature FeatureExtrusion2(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2,
            double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1, bool TranslateSurface2, bool Merge, bool UseFeatScope,
            bool UseAutoSelect, int T0, double StartOffset, bool FlipStartOffset) => FromProfile("凸台-拉伸", "Extrusion");

        public Feature FeatureCut(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2,
            double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool NormalCut, bool UseFeatScope, bool UseAutoSelect,
            bool AssemblyFeatureScope, bool AutoSelectComponents) => FromProfile("切除-拉伸", "Cut", true);

        public Feature FeatureRevolve(double Angle, bool ReverseDir, double Angle2, int RevType, int Options, bool Merge, bool UseFeatScope, bool UseAutoSelect) =>
            FromProfile("旋转", "Revolution");
    }

    public partial class FeatureManager : IFeatureManager
    {
        internal FeatureManager(IModelDoc2 doc) : base(doc) { }
    }
}
