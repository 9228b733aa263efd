/*
 * A plain pair of Name and Value strings, both null until they are set.
 */
namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class LastValueModel
    {
        #region 属性
        public string Name
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }
        #endregion
    }
}
