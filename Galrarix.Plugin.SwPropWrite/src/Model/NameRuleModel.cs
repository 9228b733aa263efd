/*
 * Holds a single NameRule string, null until it is assigned.
 */
namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class NameRuleModel
    {
        #region 属性
        public string NameRule
        {
            get;
            set;
        }
        #endregion
    }
}
