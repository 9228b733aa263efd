/*
 * Describes a material tree node, and its children nest as further MaterialModel items. A new node
 * is a Material node with an empty child list. Assigning a plain string creates a node with that
 * Name and Version 1.
 */
using System;
using System.Collections.Generic;

namespace Galrarix.Plugin.SwPropWrite.Model
{
    public class MaterialModel : BaseModel
    {
        #region 属性
        public string Name
        {
            get;
            set;
        }

        public NodeType NodeType
        {
            get;
            set;
        } = NodeType.Material;

        public List<MaterialModel> Childs
        {
            get;
            set;
        } = new List<MaterialModel>();

        public string MaterialDbName
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// The conversion leaves MaterialDbName null and keeps the default NodeType and the empty
        /// Childs list.
        /// </summary>
        public static implicit operator MaterialModel(string name) => new MaterialModel { Name = name , Version = 1 };
    }
}
