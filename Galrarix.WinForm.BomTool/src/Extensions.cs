using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Galrarix.WinForm.BomTool
{
    public static class Extensions
    {
        /// <summary>
        /// The dialog's folder, which holds its settings files.
        /// </summary>
        public static string GetCurrentPath()
        {
            return Path.GetDirectoryName(typeof(Extensions).Assembly.Location);
        }

        /// <summary>
        /// The value as an integer, or null when it is not one.
        /// </summary>
        public static int? ToInt(this object value)
        {
            if (int.TryParse(value?.ToString(), out int result))
                return result;
            return null;
        }

        /// <summary>
        /// Every node of the tree, at every level.
        /// </summary>
        public static List<TreeNode> GetAllNodes(this TreeView tree)
        {
            var nodes = new List<TreeNode>();
            AddNodes(tree.Nodes, nodes);
            return nodes;
        }

        private static void AddNodes(TreeNodeCollection source, List<TreeNode> nodes)
        {
            foreach (TreeNode node in source)
            {
                nodes.Add(node);
                AddNodes(node.Nodes, nodes);
            }
        }
    }
}
