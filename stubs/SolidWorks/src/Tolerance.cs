// Stand-in for the SolidWorks drawing members the tolerance tool calls: dimension tolerances, display
// dimensions selected in a drawing, the drawing's and the mouse's events, geometric tolerances (Gtol) with
// their annotations. A display dimension keeps its tolerance and precision; a Gtol keeps its frames.
using System.Collections.Generic;
using Newtonsoft.Json;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public delegate int DDrawingDocEvents_NewSelectionNotifyEventHandler();
    public delegate int DMouseEvents_MouseSelectNotifyEventHandler(int ix, int iy, double x, double y, double z);

    /// <summary>The tolerance of a dimension: type, limits (metres), fit codes and how they are shown.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public partial class IDimensionTolerance
    {
        [JsonProperty] public int Type { get; set; } = (int)swTolType_e.swTolNONE;
        [JsonProperty] public int FitDisplayStyle { get; set; }
        [JsonProperty] public bool ShowParenthesis { get; set; }
        [JsonProperty] double max, min;
        [JsonProperty] string holeFit = "", shaftFit = "";

        public double GetMaxValue() => max;
        public double GetMinValue() => min;
        public bool SetValues(double MinValue, double MaxValue) { min = MinValue; max = MaxValue; return true; }
        public string GetHoleFitValue() => holeFit;
        public string GetShaftFitValue() => shaftFit;
        public bool SetFitValues(string HoleFit, string ShaftFit) { holeFit = HoleFit ?? ""; shaftFit = ShaftFit ?? ""; return true; }
    }

    public partial class DimensionTolerance : IDimensionTolerance { }

    public partial class IDimension
    {
        public DimensionTolerance Tolerance { get; set; } = new DimensionTolerance();
    }

    public partial class IDisplayDimension
    {
        Annotation annotation;
        /// <summary>The precisions last set: primary, alternate, primary tolerance, alternate tolerance (-1 = document default).</summary>
        public int[] Precisions = { -1, -1, -1, -1 };

        public Annotation GetAnnotation() => annotation ?? (annotation = new Annotation { owner = this });
        public int SetPrecision2(int Primary, int Alternate, int PrimaryTol, int AlternateTol)
        {
            Precisions = new[] { Primary, Alternate, PrimaryTol, AlternateTol };
            return 0;
        }
    }

    /// <summary>An annotation: its position, its leader and arrowheads (a Gtol's or a display dimension's).</summary>
    public partial class IAnnotation
    {
        internal object owner;
        public double[] Position;
        public int LeaderStyle, LeaderSide, ArrowHeadStyle = -1;
        public bool SmartArrowHead, Perpendicular, AllAround;
        public bool Selected;

        public bool SetPosition(double X, double Y, double Z) { Position = new[] { X, Y, Z }; return true; }
        public int SetLeader3(int LeaderStyle, int LeaderSide, bool SmartArrowHeadStyle, bool Perpendicular, bool AllAround, bool Dashed)
        {
            this.LeaderStyle = LeaderStyle;
            this.LeaderSide = LeaderSide;
            SmartArrowHead = SmartArrowHeadStyle;
            this.Perpendicular = Perpendicular;
            this.AllAround = AllAround;
            return 0;
        }
        public int GetLeaderCount() => LeaderStyle == 0 ? 0 : 1;   // 0: swNO_LEADER
        /// <summary>-2 where there is no such leader, -3 while the smart arrowhead style is on (as SolidWorks answers).</summary>
        public int SetArrowHeadStyleAtIndex(int Index, int ArrowHeadStyle)
        {
            if (GetLeaderCount() == 0 || Index >= GetLeaderCount()) return -2;
            if (SmartArrowHead) return -3;
            this.ArrowHeadStyle = ArrowHeadStyle;
            return 0;
        }
        public bool Select(bool AllowMultiple) => Selected = true;
    }

    public partial class Annotation : IAnnotation { }

    /// <summary>A geometric tolerance frame: per frame (1, 2) its symbols and its values.</summary>
    public partial class IGtol
    {
        /// <summary>Symbols per frame: characteristic, tolerance 1 and 2 material conditions, datum A/B/C material conditions.</summary>
        public readonly Dictionary<int, string[]> FrameSymbols = new Dictionary<int, string[]>();
        /// <summary>Values per frame: tolerance 1, tolerance 2, datum A, B, C.</summary>
        public readonly Dictionary<int, string[]> FrameValues = new Dictionary<int, string[]>();
        public bool Composite, BetweenTwoPoints;
        public string PTZHeight = "";
        /// <summary>What was selected when the frame was inserted (null: free-standing).</summary>
        public object AttachedTo;
        readonly Annotation annotation = new Annotation();

        public void SetFrameSymbols2(short FrameNumber, string GCS, bool TolDia1, string TolMC1, bool TolDia2, string TolMC2, string DatumMC1, string DatumMC2, string DatumMC3) =>
            FrameSymbols[FrameNumber] = new[] { GCS, TolMC1, TolMC2, DatumMC1, DatumMC2, DatumMC3 };
        public bool SetFrameValues(short FrameNumber, string Tol1, string Tol2, string DatumA, string DatumB, string DatumC)
        {
            FrameValues[FrameNumber] = new[] { Tol1, Tol2, DatumA, DatumB, DatumC };
            return true;
        }
        public void SetPTZHeight(string PTZHt, bool DispPTZ) => PTZHeight = DispPTZ ? PTZHt : "";
        public void SetCompositeFrame(bool Composite) => this.Composite = Composite;
        public void SetBetweenTwoPoints(bool Between, string PointA, string PointB) => BetweenTwoPoints = Between;
        public Annotation GetAnnotation() { annotation.owner = this; return annotation; }
    }

    public partial class Gtol : IGtol { }

    public partial class IModelDoc2
    {
        /// <summary>Geometric tolerances in insertion order (the stand-in's own list).</summary>
        public readonly List<Gtol> GtolList = new List<Gtol>();

        /// <summary>Inserts a geometric tolerance, attached to the first selected item if there is one.</summary>
        public Gtol InsertGtol()
        {
            var gtol = new Gtol { AttachedTo = selection.GetSelectedObject6(1, -1) };
            GtolList.Add(gtol);
            return gtol;
        }

        /// <summary>Called when an item is added to the selection.</summary>
        internal virtual void SelectionChanged() { }
    }

    public partial class IDrawingDoc
    {
        readonly Dictionary<Dimension, DisplayDimension> displayDimensions = new Dictionary<Dimension, DisplayDimension>();

        /// <summary>In a drawing a dimension is picked as its display dimension.</summary>
        internal override object FindByName(string name, string type, double[] point)
        {
            object found = base.FindByName(name, type, point);
            var dim = found as Dimension;
            if (dim == null) return found;
            if (!displayDimensions.TryGetValue(dim, out var display))
                displayDimensions[dim] = display = new DisplayDimension { dimension = dim };
            return display;
        }
    }

    public partial class DrawingDoc
    {
        public event DDrawingDocEvents_NewSelectionNotifyEventHandler NewSelectionNotify;
        internal override void SelectionChanged() => NewSelectionNotify?.Invoke();
    }

    public partial class IModelView
    {
        Mouse mouse;
        public Mouse GetMouse() => mouse ?? (mouse = new Mouse());
    }

    public partial class ModelView : IModelView { }

    public partial class IMouse
    {
        protected virtual void OnSelect(double x, double y, double z) { }

        /// <summary>
        /// Moves the pointer to a point of the sheet (metres); with the click flag (swMouse_Click, 0x200) it clicks
        /// there, which raises MouseSelectNotify (window coordinates are not kept: ix, iy are 0).
        /// </summary>
        public bool MoveXYZ(double X, double Y, double Z, int Flags)
        {
            if ((Flags & 0x200) != 0) OnSelect(X, Y, Z);
            return true;
        }
    }

    public partial class Mouse : IMouse
    {
        public event DMouseEvents_MouseSelectNotifyEventHandler MouseSelectNotify;
        protected override void OnSelect(double x, double y, double z) => MouseSelectNotify?.Invoke(0, 0, x, y, z);
    }
}
