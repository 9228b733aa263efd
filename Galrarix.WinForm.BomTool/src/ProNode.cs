using System.Collections.Generic;

namespace Galrarix.WinForm.BomTool
{
    /// <summary>
    /// A node of a property tree: Name is the property, Text is shown in the tree, and siblings
    /// are ordered by Index.
    /// </summary>
    public class ProNode
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public List<ProNode> Nodes { get; set; }
    }

    /// <summary>
    /// The way a property row moves in the grid.
    /// </summary>
    public enum Direction
    {
        Up,
        Down
    }
}
