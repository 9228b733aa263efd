/*
 * Base class carrying an integer Version, which is zero until something assigns it.
 */
using System;

namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class BaseModel
    {
        #region 属性
        public int Version
        {
            get;
            set;
        }
        #endregion
    }
}
