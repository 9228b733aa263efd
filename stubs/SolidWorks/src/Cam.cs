// Stand-in for the SolidWorks members the cam design forms call (SolidWorks.Interop.sldworks): reference
// axis, wrap feature and feature statistics, kept as named records in the document's feature tree.
using System.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public partial class IModelDoc2
    {
        /// <summary>A reference axis from two selected planes or one selected face or edge ("基准轴n").</summary>
        public bool InsertAxis2(bool AutoSize)
        {
            int count = selection.items.Count, planes = selection.items.Count(i => i.type == (int)swSelectType_e.swSelDATUMPLANES);
            selection.Clear();
            if (!(planes == 2 && count == 2 || planes == 0 && count == 1)) return false;
            AddFeature("基准轴", "RefAxis");
            return true;
        }
    }

    public partial class IFeatureManager
    {
        /// <summary>
        /// Wraps the selected 2D sketch (mark 4) onto the selected face (mark 1) as "包覆n"; null where
        /// either is missing.
        /// </summary>
        public Feature InsertWrapFeature(int Type, double Thickness, bool ReverseDir)
        {
            var items = doc.selection.items;
            bool sketch = items.Any(i => i.mark == 4 && (i.obj as Feature)?.sketch != null && ((Feature)i.obj).TypeName == "ProfileFeature");
            bool face = items.Any(i => i.mark == 1 && i.obj is Face2);
            doc.selection.Clear();
            if (!sketch || !face || Thickness <= 0) return null;
            return doc.AddFeature("包覆", "Wrap");
        }

        public FeatureStatistics FeatureStatistics => new FeatureStatistics { doc = doc };
    }

    /// <summary>Statistics of a part's features: here their names.</summary>
    public partial class IFeatureStatistics
    {
        internal IModelDoc2 doc;
        public bool Refresh() => true;
        public dynamic FeatureNames => doc.FeatureList.Select(f => f.Name).ToArray();
    }

    public partial class FeatureStatistics : IFeatureStatistics { }
}
