/*
 * Builds an upload listing from a local path. A folder is listed one level deep as its visible
 * subfolders, then its visible files; an existing file becomes a one-entry list. Each file entry
 * carries its name, full path, a hash of its lower-cased name, extension, size and last write
 * time. With IsSelect set on a folder, the result is instead a single folder node for that path.
 */
using Galrarix.WinForm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Galrarix.Melretra.Library
{
    public class DirData
    {
        public static LocalUploadObj GetDirDatas(GetDirDataObj obj)
        {
            var res = new LocalUploadObj
            {
                CategoryID = obj.CategoryID
            };
            var fileInfos = new List<FileInfo>();
            // If the path is neither an existing folder nor an existing file, both lists stay
            // empty and the result carries only CategoryID.
            if (!obj.IsSelect && Directory.Exists(obj.Path))
            {
                // Hidden subfolders are skipped, and subfolders are not searched further.
                res.Data.AddRange(Directory.GetDirectories(obj.Path).Where(x => !new DirectoryInfo(x).Attributes.HasFlag(FileAttributes.Hidden)).Select(x => new LocalUploadDirObj
                {
                    Name = System.IO.Path.GetFileName(x),
                    Path = x,
                    IsDir = true
                }));
                fileInfos = Directory.GetFiles(obj.Path, "*.*", SearchOption.TopDirectoryOnly).Select(x => new FileInfo(x)).ToList();
            }
            else if (File.Exists(obj.Path))
            {
                fileInfos = new List<FileInfo> { new FileInfo(obj.Path) };
            }
            // Hidden files are removed whichever branch filled the list.
            fileInfos.RemoveAll(x => x.Attributes.HasFlag(FileAttributes.Hidden));
            switch (obj.CategoryID)
            {
                case 104:
                case 105:
                    // Categories 104 and 105 keep only .sldasm, .sldprt and .slddrw files,
                    // compared in lower case so that .SLDPRT also matches; every other category
                    // keeps all visible files.
                    fileInfos.RemoveAll(x => !new List<string> { ".sldasm", ".sldprt", ".slddrw" }.Contains(x.Extension.ToLower()));
                    break;
                default:
                    break;
            }
            // LifeToken hashes only the lower-cased file name, so A.SLDPRT in one folder and
            // a.sldprt in another hash the same input.
            res.Data.AddRange(fileInfos.Select(x => new LocalUploadFileObj
            {
                Name = x.Name,
                Path = x.FullName,
                LifeToken = Utility.GetMD5Hash(x.Name.ToLower()),
                FileExt = x.Extension,
                FileSize = x.Length,
                FileModifyDate = x.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")
            }));
            if (obj.IsSelect && Directory.Exists(obj.Path))
            {
                return new LocalUploadObj { CategoryID = res.CategoryID, Data = new List<LocalUploadBaseObj> { new LocalUploadDirObj { Name = System.IO.Path.GetFileName(obj.Path), Path = obj.Path, IsDir = true, Children = res.Data } } };
            }
            return res;
        }
    }
    public class GetDirDataObj
    {
        public string Path { get; set; }
        public bool IsCheckIn { get; set; }
        public string DataType { get; set; }
        public int CategoryID { get; set; }
        public bool IsSelect { get; set; }
    }
}
