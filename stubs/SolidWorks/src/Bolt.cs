// Stand-in for the SolidWorks geometry and mates the bolted-joint tool uses (SolidWorks.Interop.sldworks):
// bodies, faces, edges, surfaces, curves, mates, MathUtility, model views and the drag operator. No
// geometry kernel: a face or edge keeps the name, kind and parameters it was made with (a saved part's
// JSON or the caller), a component's faces are its part's faces moved to where it was inserted, and
// every answer (types, parameters, distances, boxes, names) is read from that data.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>A solid body: its faces and edges and its extent (x1, y1, z1, x2, y2, z2 in metres).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public partial class Body2
    {
        [JsonProperty] public List<Face2> Faces = new List<Face2>();
        [JsonProperty] public List<Edge> Edges = new List<Edge>();
        [JsonProperty] public double[] Box = new double[6];

        internal Body2 Attach(IModelDoc2 doc, Component2 comp)
        {
            foreach (Entity e in Faces.Cast<Entity>().Concat(Edges)) { e.doc = doc; e.component = comp; e.body = this; }
            return this;
        }

        /// <summary>A copy moved by offset (where a component was inserted).</summary>
        internal Body2 Moved(double[] offset)
        {
            var b = JsonConvert.DeserializeObject<Body2>(JsonConvert.SerializeObject(this));
            foreach (var f in b.Faces) Shift(f.Params, f.Type == (int)swSurfaceTypes_e.PLANE_TYPE ? 3 : 0, offset);
            foreach (var e in b.Edges) Shift(e.Params, 0, offset);
            Shift(b.Box, 0, offset);
            Shift(b.Box, 3, offset);
            return b;
        }

        static void Shift(double[] p, int at, double[] d)
        {
            if (p != null && d != null && p.Length >= at + 3) for (int i = 0; i < 3; i++) p[at + i] += d[i];
        }

        public dynamic GetFirstFace() => Faces.FirstOrDefault();
        public dynamic GetEdges() => Edges.Cast<object>().ToArray();
    }

    public partial class Entity
    {
        internal Component2 component;
        internal Body2 body;
        public dynamic GetComponent() => component;
        public Entity GetSafeEntity() => this;
        public bool Select(bool AppendFlag) => Select4(AppendFlag, null);
        public bool SelectByMark(bool AppendFlag, int Mark) => doc.selection.Select(this, AppendFlag, Mark, SelectType);
    }

    /// <summary>A face: its name, surface kind (swSurfaceTypes_e) and parameters (plane: normal, root point; cylinder: as CylinderParams).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public partial class Face2
    {
        [JsonProperty] public string Name = "";
        [JsonProperty] public int Type;
        [JsonProperty] public double[] Params;

        public dynamic GetSurface() => new Surface { face = this };
        public dynamic GetNextFace()
        {
            int i = body.Faces.IndexOf(this) + 1;
            return i < body.Faces.Count ? body.Faces[i] : null;
        }
        public dynamic GetEdges() => body.Edges.Where(e => e.Faces.Contains(body.Faces.IndexOf(this))).Cast<object>().ToArray();
    }

    /// <summary>An edge: its name, circle parameters (as CircleParams; null for any other curve) and the indexes of its two faces.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public partial class Edge
    {
        [JsonProperty] public string Name = "";
        [JsonProperty] public double[] Params;
        [JsonProperty] public int[] Faces = new int[0];

        public dynamic GetCurve() => new Curve { edge = this };
        public dynamic GetTwoAdjacentFaces2() => Faces.Select(i => (object)body.Faces[i]).ToArray();
    }

    public partial class ISurface
    {
        internal Face2 face;
        public int Identity() => face.Type;
        public bool IsPlane() => face.Type == (int)swSurfaceTypes_e.PLANE_TYPE;
        public bool IsCylinder() => face.Type == (int)swSurfaceTypes_e.CYLINDER_TYPE;
        public dynamic CylinderParams => IsCylinder() ? face.Params : null;
    }

    public partial class Surface : ISurface { }

    public partial class Curve
    {
        internal Edge edge;
        public bool IsCircle() => edge.Params != null && edge.Params.Length == 7;
        public dynamic CircleParams => IsCircle() ? edge.Params : null;
    }

    /// <summary>A mate: a feature of its assembly with its kind, alignment, distance and two entities.</summary>
    public partial class IMate2 : Feature
    {
        [JsonProperty] public int Type { get; internal set; }
        [JsonProperty] public int Alignment { get; set; }
        [JsonProperty] public bool Flipped { get; set; }
        [JsonProperty] public double Distance;
        /// <summary>The mated entities (the stand-in's own list).</summary>
        public List<Entity> Entities = new List<Entity>();
    }

    public partial class Mate2 : IMate2 { }

    public partial class IPartDoc
    {
        [JsonProperty] public List<Body2> BodyList = new List<Body2>();
        public dynamic GetBodies2(int BodyType, bool BVisibleOnly) => BodyList.Select(b => (object)b.Attach(this, null)).ToArray();
    }

    public partial class IComponent2
    {
        List<Body2> bodies;

        /// <summary>The part's bodies moved to where the component was inserted (faces and edges belong to the assembly).</summary>
        internal List<Body2> Bodies() => bodies ?? (bodies = ((IGetModelDoc() as IPartDoc)?.BodyList ?? new List<Body2>())
            .Select(b => b.Moved(Position).Attach(assembly, (Component2)this)).ToList());
        internal void ForgetBodies() => bodies = null;

        public dynamic GetBodies2(int BodyType) => Bodies().Cast<object>().ToArray();
        public dynamic GetBody() => Bodies().FirstOrDefault();
        public bool Select3(bool Append, SelectData Data) => assembly.selection.Select(this, Append, Data?.Mark ?? 0, (int)swSelectType_e.swSelCOMPONENTS);
    }

    public partial class IAssemblyDoc
    {
        static readonly Dictionary<int, string> mateNames = new Dictionary<int, string>
        {
            { (int)swMateType_e.swMateCOINCIDENT, "重合" }, { (int)swMateType_e.swMateCONCENTRIC, "同心" }, { (int)swMateType_e.swMatePERPENDICULAR, "垂直" },
            { (int)swMateType_e.swMatePARALLEL, "平行" }, { (int)swMateType_e.swMateTANGENT, "相切" }, { (int)swMateType_e.swMateDISTANCE, "距离" },
            { (int)swMateType_e.swMateANGLE, "角度" }
        };

        static bool IsRound(Entity e) => (e as Face2)?.Type == (int)swSurfaceTypes_e.CYLINDER_TYPE || (e as Edge)?.Params?.Length == 7;

        /// <summary>Whether SolidWorks takes these two entities for this mate: two of them, and round ones for a concentric mate.</summary>
        static int Check(int type, List<Entity> ents) =>
            ents.Count != 2 || (type == (int)swMateType_e.swMateCONCENTRIC && !ents.All(IsRound))
                ? (int)swAddMateError_e.swAddMateError_IncorrectSelections : (int)swAddMateError_e.swAddMateError_NoError;

        /// <summary>Mates the two selected entities; the mate is named as SolidWorks names it (同心1, 距离1 ...). Null where SolidWorks refuses.</summary>
        public Mate2 AddMate2(int MateTypeFromEnum, int AlignFromEnum, bool Flip, double Distance, double DistanceAbsUpperLimit, double DistanceAbsLowerLimit,
            double GearRatioNumerator, double GearRatioDenominator, double Angle, double AngleAbsUpperLimit, double AngleAbsLowerLimit, out int ErrorStatus)
        {
            var ents = selection.items.Select(i => i.obj).OfType<Entity>().ToList();
            ErrorStatus = Check(MateTypeFromEnum, ents);
            if (ErrorStatus != (int)swAddMateError_e.swAddMateError_NoError) return null;
            mateNames.TryGetValue(MateTypeFromEnum, out var baseName);
            nameCounters.TryGetValue(baseName ?? "配合", out var n);
            nameCounters[baseName ?? "配合"] = ++n;
            var mate = new Mate2 { Name = (baseName ?? "配合") + n, TypeName = "Mate", doc = this, Type = MateTypeFromEnum, Alignment = AlignFromEnum, Flipped = Flip, Distance = Distance, Entities = ents };
            FeatureList.Add(mate);
            return mate;
        }

        public dynamic AddMate3(int MateTypeFromEnum, int AlignFromEnum, bool Flip, double Distance, double DistanceAbsUpperLimit, double DistanceAbsLowerLimit,
            double GearRatioNumerator, double GearRatioDenominator, double Angle, double AngleAbsUpperLimit, double AngleAbsLowerLimit, bool ForPositioningOnly, out int ErrorStatus) =>
            AddMate2(MateTypeFromEnum, AlignFromEnum, Flip, Distance, DistanceAbsUpperLimit, DistanceAbsLowerLimit, GearRatioNumerator, GearRatioDenominator, Angle, AngleAbsUpperLimit, AngleAbsLowerLimit, out ErrorStatus);

        /// <summary>Edits the selected mate with the entities selected with mark 1.</summary>
        public void EditMate2(int MateTypeFromEnum, int AlignFromEnum, bool Flip, double Distance, double DistanceAbsUpperLimit, double DistanceAbsLowerLimit,
            double GearRatioNumerator, double GearRatioDenominator, double Angle, double AngleAbsUpperLimit, double AngleAbsLowerLimit, out int ErrorStatus)
        {
            var mate = selection.items.Select(i => i.obj).OfType<Mate2>().FirstOrDefault();
            var ents = selection.items.Where(i => i.mark == 1).Select(i => i.obj).OfType<Entity>().ToList();
            ErrorStatus = mate == null ? (int)swAddMateError_e.swAddMateError_ErrorUknown : Check(MateTypeFromEnum, ents);
            if (ErrorStatus != (int)swAddMateError_e.swAddMateError_NoError) return;
            mate.Type = MateTypeFromEnum;
            mate.Alignment = AlignFromEnum;
            mate.Flipped = Flip;
            mate.Distance = Distance;
            mate.Entities = ents;
        }

        public Component2 IAddComponent3(string CompName, double X, double Y, double Z) => AddComponent4(CompName, "", X, Y, Z);

        /// <summary>The box around the components' bodies.</summary>
        public dynamic GetBox(int BoxOptions)
        {
            var boxes = ComponentList.SelectMany(c => c.Bodies()).Select(b => b.Box).ToList();
            if (boxes.Count == 0) return new double[6];
            return Enumerable.Range(0, 6).Select(i => i < 3 ? boxes.Min(b => b[i]) : boxes.Max(b => b[i])).ToArray();
        }

        public dynamic GetDragOperator() => new DragOperator();
    }

    public partial class IModelDoc2
    {
        ModelView view;
        public dynamic GetFirstModelView() => view ?? (view = new ModelView());

        /// <summary>The name given to a face or edge ("" where it has none).</summary>
        public string GetEntityName(object Entity) => (Entity as Face2)?.Name ?? (Entity as Edge)?.Name ?? "";

        /// <summary>
        /// The distance between two entities: from a plane, along its normal to the other's plane root, axis
        /// origin or circle centre (0 for planes that meet); otherwise between those points. Point1 and Point2
        /// are those points.
        /// </summary>
        public double ClosestDistance(object Object1, object Object2, out object Point1, out object Point2)
        {
            double[] a = RefPoint(Object1), b = RefPoint(Object2), n1 = Normal(Object1), n2 = Normal(Object2);
            Point1 = a;
            Point2 = b;
            if (a == null || b == null) return -1;
            double[] d = { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
            if (n1 != null && n2 != null && Len(new[] { n1[1] * n2[2] - n1[2] * n2[1], n1[2] * n2[0] - n1[0] * n2[2], n1[0] * n2[1] - n1[1] * n2[0] }) > 1e-9) return 0;
            var n = n1 ?? n2;
            return n == null ? Len(d) : Math.Abs(d[0] * n[0] + d[1] * n[1] + d[2] * n[2]) / Len(n);
        }

        static double Len(double[] v) => Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
        static double[] Normal(object o) => o is Face2 f && f.Type == (int)swSurfaceTypes_e.PLANE_TYPE ? f.Params.Take(3).ToArray() : null;
        static double[] RefPoint(object o) =>
            o is Face2 f ? f.Params?.Skip(f.Type == (int)swSurfaceTypes_e.PLANE_TYPE ? 3 : 0).Take(3).ToArray() : (o as Edge)?.Params?.Take(3).ToArray();
    }

    public partial class ISldWorks
    {
        public dynamic GetMathUtility() => new MathUtility();
    }

    /// <summary>A transform as 16 doubles: 3x3 rotation (rows), translation, scale, 3 unused; a point p goes to p·R·scale + T.</summary>
    public partial class MathTransform
    {
        internal double[] data = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };
        public dynamic ArrayData { get => data; set => data = (double[])value; }

        internal double[] Apply(double[] p) =>
            Enumerable.Range(0, 3).Select(j => (p[0] * data[j] + p[1] * data[3 + j] + p[2] * data[6 + j]) * data[12] + data[9 + j]).ToArray();
    }

    public partial class MathPoint
    {
        internal double[] data;
        public dynamic ArrayData { get => data; set => data = (double[])value; }
        public dynamic MultiplyTransform(object TransformObjIn) => new MathPoint { data = ((MathTransform)TransformObjIn).Apply(data) };
    }

    public partial class MathVector
    {
        internal double[] data;
        public dynamic ArrayData { get => data; set => data = (double[])value; }
    }

    public partial class MathUtility
    {
        public dynamic CreatePoint(object ArrayDataIn) => new MathPoint { data = (double[])((double[])ArrayDataIn).Clone() };
        public dynamic CreateVector(object ArrayDataIn) => new MathVector { data = (double[])((double[])ArrayDataIn).Clone() };

        /// <summary>Rotation by Angle (radians) about the axis through the point along the vector.</summary>
        public dynamic CreateTransformRotateAxis(object PointObjIn, object VectorObjIn, double Angle)
        {
            double[] p = ((MathPoint)PointObjIn).data, u = ((MathVector)VectorObjIn).data;
            double l = Math.Sqrt(u[0] * u[0] + u[1] * u[1] + u[2] * u[2]), x = u[0] / l, y = u[1] / l, z = u[2] / l;
            double c = Math.Cos(Angle), s = Math.Sin(Angle), t = 1 - c;
            double[] r = { t * x * x + c, t * x * y + s * z, t * x * z - s * y, t * x * y - s * z, t * y * y + c, t * y * z + s * x, t * x * z + s * y, t * y * z - s * x, t * z * z + c };
            var m = new MathTransform();
            Array.Copy(r, m.data, 9);
            var moved = m.Apply(p);
            for (int j = 0; j < 3; j++) m.data[9 + j] = p[j] - moved[j];
            return m;
        }
    }

    /// <summary>A view of the model; its transform maps model space to pixels (origin top left, Y down).</summary>
    public partial class ModelView
    {
        /// <summary>Starts as a front view, 1000 pixels a metre, the model origin at pixel (400, 300).</summary>
        public MathTransform Transform { get; set; } = new MathTransform { data = new double[] { 1, 0, 0, 0, -1, 0, 0, 0, 1, 400, 300, 0, 1000, 0, 0, 0 } };
    }

    /// <summary>Drags components: the transform moves each one's insertion point.</summary>
    public partial class DragOperator
    {
        readonly List<Component2> comps = new List<Component2>();
        public bool DynamicClearanceEnabled { get; set; }
        public int TransformType { get; set; }
        public int DragMode { get; set; }

        public bool AddComponent(Component2 Component, bool AppendFlag)
        {
            if (!AppendFlag) comps.Clear();
            comps.Add(Component);
            return true;
        }

        public bool BeginDrag() => comps.Count > 0;

        public bool DragAsUI(MathTransform Transform)
        {
            foreach (var c in comps)
            {
                c.Position = Transform.Apply(c.Position);
                c.ForgetBodies();
            }
            return comps.Count > 0;
        }

        public bool EndDrag() => true;
    }
}
