/*
 * Carries model and save paths, names and two parameter lists, which start empty so entries can be
 * added without a null check.
 */
using System.Collections.Generic;

namespace Galrarix.Melretra.SW
{
    public class DriveModelEntity
    {
        public string ModelPath { get; set; }
        public string MainModelPath { get; set; }
        public string ModelName { get; set; }
        public string SkuName { get; set; }
        public string SavePath { get; set; }
        public List<DimensionParamEntity> DimensionParams { get; set; } = new List<DimensionParamEntity>();
        public List<LectoParamEntity> LectoParams { get; set; } = new List<LectoParamEntity>();
    }

    /// <summary>
    /// Has N and V from its base, plus T.
    /// </summary>
    public class DimensionParamEntity : LectoParamEntity
    {
        public string T { get; set; }
    }

    public class LectoParamEntity
    {
        public string N { get; set; }
        public string V { get; set; }
    }
}
