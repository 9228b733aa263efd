/*
 * Exercises the md file helpers of a loaded page against a temporary folder that is unique to each
 * test instance and deleted in Dispose. All calls run through Ui.Run. Results come back as strings
 * or JSON text for the page's scripts, for example "3" for a size and "success" or "failed" for a
 * deletion.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Galrarix.WinForm;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.WinForm
{
    [Collection("WinForm")]
    public class FileTests : IDisposable
    {
        /// <summary>
        /// The folder is only named here. Each test creates what it needs, which is why Dispose
        /// checks that the folder exists before deleting it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "md_files_" + Guid.NewGuid().ToString("N"));
        BaseBrowser page;
        BaseObject Md => Ui.Js<BaseObject>(page, "md");

        public FileTests() => Ui.Run(() => page = Ui.Loaded(new BaseBrowser("http://local.test/web/page.html")));

        public void Dispose()
        {
            Ui.Run(page.Dispose);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void FileAndDirectoryFunctions_OnRealFiles() => Ui.Run(() =>
        {
            var sub = Path.Combine(dir, "a", "b");
            // Directories are passed as a JSON array, and nested levels such as a/b are created in
            // one call.
            Md.CreateDirectories(JsonConvert.SerializeObject(new[] { sub, Path.Combine(dir, "c") }));
            Assert.True(Directory.Exists(sub));
            var file = Path.Combine(sub, "图.png");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });

            Assert.True(Md.ExistFile(file));
            Assert.Equal("3", Md.GetFileSize(file));
            // A missing file gives a size of "0" rather than an error.
            Assert.Equal("0", Md.GetFileSize(file + ".none"));
            // The bytes 1, 2, 3 encode to AQID, with the image/png type taken from the file's
            // extension.
            Assert.Equal("data:image/png;base64,AQID", Md.GetImgBase64(file));
            Assert.Equal("图.png", (string)JObject.Parse(Md.GetFileInfo(file))["Name"]);
            // Two paths go in and one result comes out, so missing paths are dropped.
            Assert.Single(JArray.Parse(Md.GetFileInfos(JsonConvert.SerializeObject(new[] { file, file + ".none" }))));

            var copy = Path.Combine(dir, "c", "d", "copy.png");
            // The c/d folder does not exist yet, so the copy creates it. Passing true on the
            // second copy overwrites the existing file with the new byte 9.
            Md.CopyFileTo(file, copy);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(copy));
            File.WriteAllBytes(file, new byte[] { 9 });
            Md.CopyFileTo(file, copy, true);
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(copy));

            // a path starting with \ is taken from the program's folder
            var home = Path.GetDirectoryName(typeof(BaseObject).Assembly.Location);
            var local = Path.Combine(home, "md_local_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(local, "x");
            Assert.True(Md.ExistFile("\\" + Path.GetFileName(local)));
            File.Delete(local);

            // With false as the second argument, the folder still holding b and the file is left
            // in place. The default call deletes it with its contents.
            Assert.Equal("failed", Md.DeleteDirectory(Path.Combine(dir, "a"), false));
            Assert.Equal("success", Md.DeleteDirectory(Path.Combine(dir, "a")));
            Assert.False(Directory.Exists(Path.Combine(dir, "a")));
            // Files get FileType 1 and folders get 2, and the missing path is left out.
            Assert.Equal("[{\"Path\":" + JsonConvert.SerializeObject(copy) + ",\"FileType\":1},{\"Path\":" + JsonConvert.SerializeObject(dir) + ",\"FileType\":2}]",
                JsonConvert.SerializeObject(BaseObject.PathToFileObj(new[] { copy, dir, Path.Combine(dir, "none") })));
        });

        [Fact]
        public void CopyFilesThenGetClipboardFiles_GivesTheCopiedFiles() => Ui.Run(() =>
        {
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "图.png"), b = Path.Combine(dir, "轴.SLDPRT");
            File.WriteAllBytes(a, new byte[] { 1 });
            File.WriteAllBytes(b, new byte[] { 2 });
            // The missing path is dropped from the clipboard list, and both files come back as
            // FileType 1.
            Md.CopyFiles(JsonConvert.SerializeObject(new[] { a, b, Path.Combine(dir, "none") }));
            Assert.Equal(new[] { a + " 1", b + " 1" }, JArray.Parse(Md.GetClipboardFile()).Select(f => f["Path"] + " " + f["FileType"]));
        });

        [Fact]
        public void ExtractZip_WithAndWithoutPassword_DeletesTheZipWhenAsked() => Ui.Run(() =>
        {
            var src = Path.Combine(dir, "src");
            Directory.CreateDirectory(Path.Combine(src, "web"));
            File.WriteAllText(Path.Combine(src, "web", "login.html"), "<html/>");
            var zip = Path.Combine(dir, "up.zip");
            var locked = Path.Combine(dir, "locked.zip");
            new FastZip().CreateZip(zip, src, true, null);
            new FastZip { Password = "pw" }.CreateZip(locked, src, true, null);

            // true deletes the zip after extracting. Without that flag the locked zip stays in
            // place, and a wrong password returns false.
            Assert.True(Md.ExtractZip(zip, Path.Combine(dir, "out"), "", true));
            Assert.Equal("<html/>", File.ReadAllText(Path.Combine(dir, "out", "web", "login.html")));
            Assert.False(File.Exists(zip));

            Assert.False(Md.ExtractZip(locked, Path.Combine(dir, "bad"), "wrong"));
            Assert.True(Md.ExtractZip(locked, Path.Combine(dir, "out2"), "pw"));
            Assert.True(File.Exists(Path.Combine(dir, "out2", "web", "login.html")));
            Assert.True(File.Exists(locked));
        });

        [Fact]
        public void Hashes_OfTextAndOfFiles() => Ui.Run(() =>
        {
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, "h.txt");
            File.WriteAllText(file, "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md.GetMD5Hash("abc"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md.GetFileHash(file));
            // A missing file gives an empty string, while an existing file gives the same hash as
            // its text.
            Assert.Equal("", Md.GetFileHash(file + ".none"));
        });
    }
}
