using System;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// 文件是谁打开的: 插件自己打开 (通道消息、静默读取) 时不触发 PDM 的打开通知
    /// </summary>
    [Flags]
    public enum FileOpenSource
    {
        None = 0,
        ByChannel = 1,
        ByGetModel = 2
    }

    /// <summary>
    /// 读取图纸树时要读的内容; 数值也是磁盘缓存的目录名
    /// </summary>
    [Flags]
    public enum DrawingPropKind
    {
        /// <summary>
        /// 配置属性
        /// </summary>
        Config = 1,
        /// <summary>
        /// 自定义属性
        /// </summary>
        Custom = 2,
        /// <summary>
        /// 同名工程图
        /// </summary>
        Drawing = 4,
        /// <summary>
        /// 子零部件与外部参考
        /// </summary>
        Child = 8,
        /// <summary>
        /// 缩略图
        /// </summary>
        Logo = 16,
        啄木鸟User部件属性 = Config | Custom | Drawing | Child,
        签入显示 = 啄木鸟User部件属性 | Logo
    }

    /// <summary>
    /// Drawing.TreeType: 普通节点为 0
    /// </summary>
    public enum TreeObjectType_e
    {
        steREFERENCED_PART = 1,
        steDRAWING = 2
    }

    /// <summary>
    /// 属性写入插件 (PropWriteChannel) 的消息类型
    /// </summary>
    public enum WPChannelMsgType
    {
        WriteProp = 1,
        ReadProp = 2,
        ClearProp = 3
    }
}
