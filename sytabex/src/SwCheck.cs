/*
 * Flattens the add-in's drawing tree into one node per path, gathers category 104 upload data for
 * each path, and lists file names whose hashes differ. Collect fills the dictionary that
 * CheckModel reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 检入、检出前检查 SolidWorks 插件发来的图纸树
    /// </summary>
    public class SwCheck
    {
        /// <summary>
        /// 树中的每个文件列一次 (同一文件的多个配置合为一项), 列为图纸库 (104) 的本地上传数据, 与本地检入的
        /// melretraLocalUpload 同样的形状; 同名而内容不同的文件 (服务器按文件名识别文件) 列入 Conflicts。
        /// </summary>
        public object CheckModel(SwCheckModel model)
        {
            // Paths compare ignoring case, so a file met twice in the tree keeps one entry, the
            // last node visited.
            var files = new Dictionary<string, SwCheckModel>(StringComparer.OrdinalIgnoreCase);
            Collect(model, files);
            var data = files.Keys.SelectMany(path => DirData.GetDirDatas(new GetDirDataObj { Path = path, CategoryID = 104 }).Data).ToList();
            // For example, "A.sldprt" in two folders with different hashes gives the single
            // conflict "a.sldprt". With equal hashes there is none.
            var conflicts = files.Values.GroupBy(x => Path.GetFileName(x.Path).ToLower()).Where(g => g.Select(x => x.FileHash).Distinct().Count() > 1).Select(g => g.Key).ToList();
            return new { CategoryID = 104, Data = data, Conflicts = conflicts, Model = model };
        }

        private static void Collect(SwCheckModel model, Dictionary<string, SwCheckModel> files)
        {
            // The walk is depth-first and a null Childs ends it. A null Path throws here, because
            // dictionary keys cannot be null.
            files[model.Path] = model;
            model.Childs?.ForEach(child => Collect(child, files));
        }
    }

    /// <summary>
    /// 插件发来的图纸树的一个节点 (与插件的 Drawing 同样的字段)
    /// </summary>
    public class SwCheckModel
    {
        public string Path { get; set; }
        public string ConfigName { get; set; }
        public JArray ConfigProps { get; set; }
        public JArray CustomProps { get; set; }
        public int Count { get; set; }
        public int TreeType { get; set; }
        public string FileHash { get; set; }
        public string DrawLogo { get; set; }
        public List<SwCheckModel> Childs { get; set; }
    }
}
