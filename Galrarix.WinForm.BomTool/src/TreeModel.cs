/*
 * A mutable node of a component tree, holding names, paths, counts, a property dictionary, flags
 * and a list of child nodes, with no logic beyond defaults.
 */
using System;
using System.Collections.Generic;

namespace Galrarix.WinForm.BomTool.SolidWorksManager
{
    public class TreeModel
    {
        /// <summary>
        /// Index and RefCount start at 1 and Level at 0, and nothing here changes them.
        /// </summary>
        public int Index { get; set; } = 1;

        public string Key { get; set; }
        public string ParentKey { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string ConfigName { get; set; }
        public string FilePath { get; set; }
        public int RefCount { get; set; } = 1;
        public int Level { get; set; } = 0;
        public Dictionary<string, string> PropList { get; set; }


        public bool IsAssembly { get; set; }
        public bool IsMirrorPart { get; set; }
        public bool IsZipPart { get; set; }
        public bool IsNotInDetail { get; set; }
        public bool IsSpeedPak { get; set; }
        public bool IsHidden { get; set; }
        public bool IsEnveloped { get; set; }
        public bool IsStandardPart { get; set; }

        public string ComPath { get; set; }

        /// <summary>
        /// Created empty so children can be added at once; Key and ParentKey are plain strings this
        /// class does not tie to this list.
        /// </summary>
        public List<TreeModel> subModel { get; set; } = new List<TreeModel>();

        public TreeModel()
        {
            PropList = new Dictionary<string, string>();
        }
    }
}
