/*
 * One property entry made of five strings and the IsWriteCustom flag. The strings start null and
 * the flag false, and nothing here keeps DefaultValue, Value, ResolveValue and SelectVal in step.
 */
namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class PropInfoModel
    {
        #region 属性
        public string Name
        {
            get;
            set;
        }

        public string DefaultValue
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public string ResolveValue
        {
            get;
            set;
        }

        public string SelectVal
        {
            get;
            set;
        }

        public bool IsWriteCustom
        {
            get;
            set;
        }
        #endregion
    }
}
