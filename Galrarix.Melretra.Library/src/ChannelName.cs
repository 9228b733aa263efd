namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 通道名称
    /// </summary>
    public static class ChannelName
    {
        /// <summary>
        /// sw到设计宝通道
        /// </summary>
        public const string SwToMelretra = "md_sw_to_melretra";
        /// <summary>
        /// 设计宝到sw通道
        /// </summary>
        public const string MelretraToSw = "md_melretra_to_sw";
    }
}
