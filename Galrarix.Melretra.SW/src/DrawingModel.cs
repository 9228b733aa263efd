using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// One node per file and configuration under each parent, serialized whole to the disk cache. Count is
    /// the number of instances under the parent. TreeType is set only for referenced parts and
    /// drawings, otherwise it stays 0.
    /// </summary>
    public class Drawing
    {
        public string Path { get; set; }
        public string ConfigName { get; set; }
        public List<DrawingProp> ConfigProps { get; set; }
        public List<DrawingProp> CustomProps { get; set; }
        public int Count { get; set; }
        public int TreeType { get; set; }
        public string FileHash { get; set; }
        public string DrawLogo { get; set; }
        public List<Drawing> Childs { get; set; }
    }
    public class DrawingProp
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public swCustomInfoType_e Type { get; set; }
    }
    /// <summary>
    /// Carries arguments to the delegate and the pool thread. Each use fills only the fields it
    /// reads.
    /// </summary>
    class DrawingObj
    {
        public Drawing Drawing { get; set; }
        public DrawingPropKind Kind { get; set; }
        public IModelDoc2 Doc { get; set; }
        public string PathCacheFile { get; set; }
    }
    class AsyncObj
    {
        public IAsyncResult Result { get; set; }
        public string WaitCloseFile { get; set; }
    }
}
