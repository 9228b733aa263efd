namespace Interop.Office.Core.Properties
{
    /// <summary>
    /// 用户设置 (螺栓副与公差工具)
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>一个零件多配置模式</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bOnePartManyConf
        {
            get { return ((bool)(this["bOnePartManyConf"])); }
            set { this["bOnePartManyConf"] = value; }
        }

        /// <summary>螺栓副零件保存在装配体所在文件夹</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ftnBoltNut_SaveAsmPath
        {
            get { return ((bool)(this["ftnBoltNut_SaveAsmPath"])); }
            set { this["ftnBoltNut_SaveAsmPath"] = value; }
        }

        /// <summary>螺栓副零件保存文件夹</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ftnBoltNut_selPath
        {
            get { return ((string)(this["ftnBoltNut_selPath"])); }
            set { this["ftnBoltNut_selPath"] = value; }
        }

        /// <summary>螺栓长度自动计算</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ftnBoltNut_AutoL
        {
            get { return ((bool)(this["ftnBoltNut_AutoL"])); }
            set { this["ftnBoltNut_AutoL"] = value; }
        }

        /// <summary>写入自定义属性</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CustomProperty
        {
            get { return ((bool)(this["CustomProperty"])); }
            set { this["CustomProperty"] = value; }
        }

        /// <summary>写入配置特定属性</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConfigProperty
        {
            get { return ((bool)(this["ConfigProperty"])); }
            set { this["ConfigProperty"] = value; }
        }

        /// <summary>公差标注显示配合代号</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Tolerance_bDisplayGCD
        {
            get { return ((bool)(this["Tolerance_bDisplayGCD"])); }
            set { this["Tolerance_bDisplayGCD"] = value; }
        }

        /// <summary>公差值小数位数</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int Tolerance_iPrecision
        {
            get { return ((int)(this["Tolerance_iPrecision"])); }
            set { this["Tolerance_iPrecision"] = value; }
        }
    }
}
