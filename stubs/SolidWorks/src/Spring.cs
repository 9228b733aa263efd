// Stand-in for the SolidWorks members the spring tool (SpringDesign) calls: helixes, reference planes, projected
// and composite curves, sweeps, mirror and flex features, sketch dimensions, hiding and inserted objects.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace SolidWorks.Interop.sldworks
{
    public partial class IFeature
    {
        /// <summary>A helix's regions as built: {height or revolution, diameter, pitch} each (metres).</summary>
        [JsonProperty] public List<double[]> HelixRegions;
        /// <summary>Hidden (BlankSketch, BlankRefGeom).</summary>
        [JsonProperty] public bool Blanked;
    }

    public partial class IModelDoc2
    {
        /// <summary>Texts of the files inserted as objects (InsertObjectFromFile).</summary>
        [JsonProperty] public List<string> InsertedObjects = new List<string>();

        IEnumerable<object> Selected(int mark = -1) => selection.items.Where(i => mark == -1 || i.mark == mark).Select(i => i.obj);

        /// <summary>A new feature from the selection, which is cleared; null (nothing added) where the test fails.</summary>
        internal Feature FromSelection(bool ok, string baseName, string typeName)
        {
            if (activeSketch != null) activeSketch = null;
            selection.Clear();
            return ok ? AddFeature(baseName, typeName) : null;
        }

        bool PlaneSelected() => Selected().Any(o => o is Face2 || (o as Feature)?.TypeName == "RefPlane");

        /// <summary>Diameter of the first circle of a sketch (points: centre, point on the circle).</summary>
        static double CircleDiameter(Sketch s)
        {
            var p = s?.Segments.FirstOrDefault(g => g.Name.StartsWith("Arc"))?.Points;
            return p == null || p.Length < 6 ? 0 : 2 * System.Math.Sqrt((p[3] - p[0]) * (p[3] - p[0]) + (p[4] - p[1]) * (p[4] - p[1]) + (p[5] - p[2]) * (p[5] - p[2]));
        }

        /// <summary>A helix or spiral from the open or selected sketch with a circle.</summary>
        public void InsertHelix(bool Reversed, bool Clockwise, bool Tapered, bool Outward, int Helixdef, double Height, double Pitch, double Revs, double TaperAngle, double StartAngle)
        {
            var profile = FeatureManager.TakeProfile();
            var f = FromSelection(profile != null, "螺旋线/涡状线", "Helix");
            if (f != null) f.HelixRegions = new List<double[]> { new[] { Height, CircleDiameter(profile), Pitch } };
        }

        /// <summary>A reference plane offset from the selected plane or face.</summary>
        public object CreatePlaneAtOffset3(double Val, bool FlipDir, bool IsDirectional) => FromSelection(PlaneSelected(), "基准面", "RefPlane");

        /// <summary>A reference plane through the selected point, parallel to the selected plane.</summary>
        public object CreatePlaneThruPtParallelToPlane(bool Flag) =>
            FromSelection(PlaneSelected() && Selected().Any(o => o is SketchPoint || o is Vertex), "基准面", "RefPlane");

        /// <summary>A projected curve ("曲线n") from two selected sketches.</summary>
        public void InsertProjectedSketch2(int Reverse) =>
            FromSelection(Selected().Count(o => (o as Feature)?.sketch != null) == 2, "曲线", "ProjCurve");

        /// <summary>A composite curve from the selected curves and sketches.</summary>
        public bool InsertCompositeCurve() => FromSelection(Selected().Any(o => o is Feature || o is Edge), "组合曲线", "CompositeCurve") != null;

        public void BlankSketch() { foreach (var f in Selected().OfType<Feature>().Where(f => f.sketch != null)) f.Blanked = true; }
        public void BlankRefGeom() { foreach (var f in Selected().OfType<Feature>().Where(f => f.sketch == null)) f.Blanked = true; }

        /// <summary>A dimension ("D1@草图2") on the selected segment of the open sketch, as its display dimension.</summary>
        public object AddDimension2(double X, double Y, double Z)
        {
            if (activeSketch == null || !Selected().Any(o => o is SketchSegment)) return null;
            var owner = "@" + activeSketch.feature.Name;
            var dim = new Dimension { doc = this, FullName = "D" + (dimensions.Count(d => d.FullName.EndsWith(owner)) + 1) + owner };
            dimensions.Add(dim);
            return new DisplayDimension { dimension = dim };
        }

        /// <summary>Embeds a file (its text is kept); false where the file does not exist.</summary>
        public bool InsertObjectFromFile(string FilePath, bool CreateLink, double XPos, double YPos, double ZPos)
        {
            if (!File.Exists(FilePath)) return false;
            InsertedObjects.Add(File.ReadAllText(FilePath));
            return true;
        }
    }

    public partial class IFeatureManager
    {
        Sketch helixProfile;
        List<double[]> helixRegions;

        /// <summary>Starts a variable-pitch helix on the open or selected sketch.</summary>
        public bool InsertVariablePitchHelix(bool Reversed, bool Clockwise, int Helixdef, double Startangle)
        {
            helixProfile = TakeProfile();
            helixRegions = helixProfile == null ? null : new List<double[]>();
            return helixProfile != null;
        }

        public bool AddVariablePitchHelixSegment(double Height, double Diameter, double Pitch)
        {
            helixRegions?.Add(new[] { Height, Diameter, Pitch });
            return helixRegions != null;
        }

        public Feature EndVariablePitchHelix()
        {
            var f = doc.FromSelection(helixRegions != null && helixRegions.Count > 1, "螺旋线/涡状线", "Helix");
            if (f != null) f.HelixRegions = helixRegions;
            helixProfile = null;
            helixRegions = null;
            return f;
        }

        /// <summary>A sweep of the profile sketch selected with mark 1 along the path selected with mark 4.</summary>
        public Feature InsertProtrusionSwept3(bool Propagate, bool Alignment, short TwistCtrlOption, bool KeepTangency, bool BAdvancedSmoothing,
            short StartMatchingType, short EndMatchingType, bool IsThinBody, double Thickness1, double Thickness2, short ThinType, short PathAlign,
            bool Merge, bool UseFeatScope, bool UseAutoSelect, double TwistAngle, bool MergeSmoothFaces)
        {
            var items = doc.selection.items;
            bool profile = items.Any(i => i.mark == 1 && (i.obj as Feature)?.sketch?.Segments.Count > 0);
            bool path = items.Any(i => i.mark == 4 && i.obj is Feature);
            return doc.FromSelection(profile && path, "扫描", "Sweep");
        }

        /// <summary>Mirrors the features selected with mark 1 about the plane selected with mark 2.</summary>
        public Feature InsertMirrorFeature(bool BGeometryPattern, bool BPropagateVisualProperty, bool BFullPreview, bool BSynchronizeAppearance)
        {
            var items = doc.selection.items;
            bool ok = items.Any(i => i.mark == 2 && (i.obj as Feature)?.TypeName == "RefPlane") && items.Any(i => i.mark == 1 && (i.obj as Feature)?.IsSolid == true);
            return doc.FromSelection(ok, "镜向", "MirrorPattern");
        }

        /// <summary>Bends (flexes) the selected solid body.</summary>
        public Feature InsertFlexFeature(double RotX, double RotY, double RotZ, double TanX, double TanY, double TanZ, double RadX, double RadY, double RadZ,
            double Angle, double PivotX, double PivotY, double PivotZ, int Type, double LeftTrim, double RightTrim, bool HardEdges) => doc.FromSelection(doc.selection.items.Any(i => (i.obj as Feature)?.IsSolid == true), "弯曲", "Flex");
    }
}
