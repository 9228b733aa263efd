/*
 * Tests DirData.GetDirDatas against a temp folder holding one visible folder, a hidden folder,
 * four visible files and a dot-named lock file. Command builds each request through a JSON round
 * trip, then sets its CategoryID. The tests check which entries each category lists, the fields of
 * a file entry, and the serialized shape returned for a selected folder.
 */
using System;
using System.IO;
using System.Linq;
using Galrarix.Melretra.Library;
using Newtonsoft.Json;
using Xunit;

namespace Tests.Library
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own folder, and Dispose
    /// deletes it.
    /// </summary>
    public class DirDataTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "dirdata_" + Guid.NewGuid().ToString("N"));

        public DirDataTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "装配"));
            Directory.CreateDirectory(Path.Combine(dir, ".hidden"));
            // The dot-named entries are expected to be left out of every listing.
            foreach (var name in new[] { "Part1.SLDPRT", "asm.sldasm", "图纸.slddrw", "说明.pdf", ".~lock.sldprt" })
                File.WriteAllText(Path.Combine(dir, name), "x");
        }

        public void Dispose() => Directory.Delete(dir, true);

        // as the Explorer menu sends it: "WinMenuCmd:{Path,IsCheckIn,DataType,IsSelect}", DataType mapped to CategoryID
        static GetDirDataObj Command(string path, int categoryId, bool isSelect = false)
        {
            // Going through JSON fills GetDirDataObj the way a received message would. Properties
            // the type does not declare are ignored by the deserializer.
            var obj = JsonConvert.DeserializeObject<GetDirDataObj>(JsonConvert.SerializeObject(new { Path = path, IsCheckIn = true, DataType = "DataLib", IsSelect = isSelect }));
            obj.CategoryID = categoryId;
            return obj;
        }

        [Fact]
        public void Scan_ListsVisibleFoldersAndFiles_WithTheirUploadFields()
        {
            var res = DirData.GetDirDatas(Command(dir, 110));
            Assert.Equal(110, res.CategoryID);
            Assert.Equal(new[] { "装配", "Part1.SLDPRT", "asm.sldasm", "图纸.slddrw", "说明.pdf" }.OrderBy(x => x), res.Data.Select(x => x.Name).OrderBy(x => x));
            Assert.True(res.Data.Single(x => x.Name == "装配").IsDir);
            var part = (LocalUploadFileObj)res.Data.Single(x => x.Name == "Part1.SLDPRT");
            // LifeToken is expected to be the MD5 of the lower-cased name, so it does not depend
            // on the name's case.
            Assert.Equal(Galrarix.Utility.GetMD5Hash("part1.sldprt"), part.LifeToken);
            // Each file holds the single character "x", which is 1 byte.
            Assert.Equal(1, part.FileSize);
            Assert.Equal(".SLDPRT", part.FileExt);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", part.FileModifyDate);
            // A path that does not exist yields empty Data rather than an exception.
            Assert.Empty(DirData.GetDirDatas(Command(Path.Combine(dir, "none"), 110)).Data);
        }

        [Fact]
        public void DrawingAndPartCategories_KeepOnlySolidWorksFiles_ASelectedFolderIsOneEntry()
        {
            foreach (var category in new[] { 104, 105 })
            {
                var names = DirData.GetDirDatas(Command(dir, category)).Data.Select(x => x.Name).OrderBy(x => x);
                Assert.Equal(new[] { "装配", "Part1.SLDPRT", "asm.sldasm", "图纸.slddrw" }.OrderBy(x => x), names);
            }
            // With IsSelect set, a path that names a file is filtered like a listing. Category 104
            // drops the pdf, while 110 returns it as the one entry.
            Assert.Empty(DirData.GetDirDatas(Command(Path.Combine(dir, "说明.pdf"), 104, true)).Data);
            Assert.Single(DirData.GetDirDatas(Command(Path.Combine(dir, "说明.pdf"), 110, true)).Data);

            var selected = DirData.GetDirDatas(Command(Path.Combine(dir, "装配"), 104, true));
            var entry = Assert.Single(selected.Data);
            Assert.True(entry.IsDir);
            // A folder entry serializes only Name, Path and IsDir, with none of the file fields.
            Assert.Equal("{\"Data\":[{\"Name\":\"装配\",\"Path\":" + JsonConvert.SerializeObject(Path.Combine(dir, "装配")) + ",\"IsDir\":true}],\"CategoryID\":104}", JsonConvert.SerializeObject(selected));
        }
    }
}
