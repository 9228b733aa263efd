/*
 * Folder node whose nested entries in Children are left out of JSON.
 */
using System.Collections.Generic;

namespace Galrarix.Melretra.Library
{
    public class LocalUploadDirObj : LocalUploadBaseObj
    {
        [Newtonsoft.Json.JsonIgnore]
        public List<LocalUploadBaseObj> Children = new List<LocalUploadBaseObj>();
    }
}
