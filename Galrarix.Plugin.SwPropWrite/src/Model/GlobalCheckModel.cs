/*
 * A set of nine boolean options. A new instance starts with five of them true through
 * initializers: IsSetMaterial, IsLoadRecommandNoExistProp, IsSetNoExistNullVal,
 * IsReadSldasmSelectedProp and IsDefaultReadExistingProp.
 */
namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class GlobalCheckModel
    {
        #region 属性
        /// <summary>
        /// This flag has no initializer, so it starts false, as do IsWritePropClose,
        /// IsUseNameRuleSave and IsAddedMdbMaterial.
        /// </summary>
        public bool IsVisibleRowNumInEditList
        {
            get;
            set;
        }

        public bool IsWritePropClose
        {
            get;
            set;
        }

        public bool IsUseNameRuleSave
        {
            get;
            set;
        }

        /// <summary>
        /// 材料入库, 默认 true
        /// </summary>
        public bool IsSetMaterial
        {
            get;
            set;
        } = true;

        public bool IsAddedMdbMaterial
        {
            get;
            set;
        }
        /// <summary>
        /// 加载推荐值, 默认 true
        /// </summary>
        public bool IsLoadRecommandNoExistProp
        {
            get;
            set;
        } = true;

        /// <summary>
        /// 写入空值属性, 默认 true
        /// </summary>
        public bool IsSetNoExistNullVal
        {
            get;
            set;
        } = true;

        /// <summary>
        /// 读取配置文件, 默认 true
        /// </summary>
        public bool IsReadSldasmSelectedProp
        {
            get;
            set;
        } = true;

        /// <summary>
        /// 读取已有属性, 默认 true
        /// </summary>
        public bool IsDefaultReadExistingProp
        {
            get;
            set;
        } = true;
        #endregion
    }
}
