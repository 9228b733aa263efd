/*
 * A bag of string and flag values describing one model file. FileType starts as FileType.None, and
 * every string starts null. Props has no initializer, unlike MaterialModel.Childs, so code reading
 * it must allow for null.
 */
using System.Collections.Generic;

namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class ModelInfo
    {
        #region 属性
        public string Name
        {
            get;
            set;
        }

        public string FullPath
        {
            get;
            set;
        }

        public string ConfigName
        {
            get;
            set;
        }

        public string BLCC
        {
            get;
            set;
        }

        public FileType FileType
        {
            get;
            set;
        } = FileType.None;

        public string DwgSize
        {
            get;
            set;
        }

        public List<PropInfoModel> Props
        {
            get;
            set;
        }

        public bool IsAsmsSelectProp
        {
            get;
            set;
        }

        /// <summary>
        /// Mass, material, volume and surface area are kept as text rather than numbers, so any
        /// arithmetic on them needs parsing first.
        /// </summary>
        public string SWMass
        {
            get;
            set;
        }

        public string SWMaterial
        {
            get;
            set;
        }

        public string SWVolume
        {
            get;
            set;
        }

        public string SWSurfaceArea
        {
            get;
            set;
        }
        #endregion
    }
}
