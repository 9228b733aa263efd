using Galrarix.Melretra.SW;
using System.Collections.Generic;

namespace CommonHelper
{
    /// <summary>
    /// 驱动装配体时归到同一零件 (实例名, 如 "bolt&lt;1&gt;") 的参数
    /// </summary>
    public class PartGroup
    {
        public PartGroup(string partName)
        {
            PartName = partName;
        }

        public string PartName { get; set; }
        public List<DimensionParamEntity> PartParams { get; set; } = new List<DimensionParamEntity>();
    }

    /// <summary>
    /// DimensionParamEntity.T 的取值 (按名称比较)
    /// </summary>
    public enum DimensionParamType
    {
        /// <summary>
        /// 压缩特征 (或装配体中的零部件)
        /// </summary>
        OffFeature,
        /// <summary>
        /// 解除压缩
        /// </summary>
        OnFeature,
        /// <summary>
        /// 配置改名
        /// </summary>
        ConfigName,
        /// <summary>
        /// 尺寸值
        /// </summary>
        Dimension
    }
}
