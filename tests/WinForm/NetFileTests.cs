/*
 * Tests the download and upload methods of the page's `md` object against a local HttpListener.
 * The listener serves a 1 MiB seeded random buffer in 16 KB writes with a 20 ms pause after each,
 * about 64 writes or 1.3 s in all, so a transfer is still running when a test pauses or cancels
 * it. The constructor finds a free loopback port, then hands each request to Serve on its own
 * task. Serve records Range headers, the uploaded body and its content type in fields the tests
 * assert on. Dispose sets `stopped` so any Serve loop still running ends, then closes the listener
 * and connections and deletes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Galrarix.WinForm;
using Xunit;

namespace Tests.WinForm
{
    [Collection("WinForm")]
    public class NetFileTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each test instance its own folder, which Dispose deletes with
        /// everything in it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "md_net_" + Guid.NewGuid().ToString("N"));
        BaseBrowser page;
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// 1 &lt;&lt; 20 is 1,048,576 bytes, filled from Random(1) so the content is the same in
        /// every run.
        /// </summary>
        readonly byte[] data = new byte[1 << 20];
        /// <summary>
        /// Serve runs on several tasks at once, so adds are locked; a null entry is a request that
        /// had no Range header.
        /// </summary>
        readonly List<string> ranges = new List<string>();
        readonly string url;
        byte[] uploaded;
        string uploadType;
        /// <summary>
        /// Written by Dispose on the test thread and read by Serve loops on pool threads.
        /// </summary>
        volatile bool stopped;

        BaseObject Md => Ui.Js<BaseObject>(page, "md");

        public NetFileTests()
        {
            Ui.Run(() => page = new BaseBrowser("http://local.test/web/page.html"));
            Directory.CreateDirectory(dir);
            new Random(1).NextBytes(data);
            // Port 0 lets the OS choose a free port; stopping the probe releases it for the
            // HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    // Each request gets its own task, so a slow transfer doesn't hold up accepting
                    // the next request.
                    _ = Task.Run(() => Serve(context));
                }
            });
        }

        /// <summary>
        /// Sends the file (from a "bytes=N-" range too) and takes uploads, 16 KB every 20 ms, until the test ends.
        /// </summary>
        void Serve(HttpListenerContext context)
        {
            // The empty catch swallows any exception, such as a write to a connection the client
            // dropped on pause or cancel.
            try
            {
                var buffer = new byte[16384];
                if (context.Request.HttpMethod == "PUT")
                {
                    uploadType = context.Request.ContentType;
                    var body = new MemoryStream();
                    int n;
                    // Reads until the body ends or the test stops; the 20 ms sleep after each read
                    // of up to 16384 bytes slows the upload.
                    while (!stopped && (n = context.Request.InputStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        body.Write(buffer, 0, n);
                        Thread.Sleep(20);
                    }
                    uploaded = body.ToArray();
                    // The apostrophe in the answer lets the upload test check that it is escaped
                    // in the script callback.
                    var answer = Encoding.UTF8.GetBytes("{\"key\":\"it's\"}");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
                else
                {
                    var range = context.Request.Headers["Range"];
                    lock (ranges) ranges.Add(range);
                    // Substring(6) drops "bytes=" and TrimEnd drops the dash, so "bytes=327680-"
                    // gives 327680; no header gives 0.
                    var from = range == null ? 0 : int.Parse(range.Substring(6).TrimEnd('-'));
                    if (from > 0) context.Response.StatusCode = 206;
                    // This is the remaining length, so from 327680 the client is told 720,896
                    // bytes.
                    context.Response.ContentLength64 = data.Length - from;
                    for (var i = from; !stopped && i < data.Length; i += buffer.Length)
                    {
                        context.Response.OutputStream.Write(data, i, Math.Min(buffer.Length, data.Length - i));
                        Thread.Sleep(20);
                    }
                }
                context.Response.Close();
            }
            catch { }
        }

        public void Dispose()
        {
            stopped = true;
            listener.Close();
            // Drops the kept-alive connections ServicePointManager pools for this URL.
            ServicePointManager.FindServicePoint(new Uri(url)).CloseConnectionGroup(null);
            Ui.Run(page.Dispose);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Matches the callback scripts for one transfer id and status, such as
        /// "onProgress('down1',…,'pause',…".
        /// </summary>
        string[] Reports(string id, string status) => Ui.Scripts(page).Where(s => s.StartsWith($"onProgress('{id}',") && s.Contains($",'{status}',")).ToArray();

        [Fact]
        public void Download_ReportsProgress_AndCompletes() => Ui.Run(() =>
        {
            // The "sub" folder does not exist yet; the final read shows the download created it.
            var path = Path.Combine(dir, "sub", "model.sldprt");
            var id = Md.DownloadFile(url + "model.sldprt", path, "onProgress");
            Assert.True(Ui.Pump(() => Reports(id, "complete").Length > 0));
            Assert.NotEmpty(Reports(id, "progress"));
            // The complete report ends with the completion text and the full length, 1048576.
            Assert.EndsWith($",'complete','下载完成',{data.Length})", Reports(id, "complete")[0]);
            Assert.Equal(data, File.ReadAllBytes(path));
            Assert.False(File.Exists(path + ".tmp"));
        });

        [Fact]
        public void Download_PausedThenStartedAgain_ResumesFromTheTempFile_CancelDeletesIt() => Ui.Run(() =>
        {
            var path = Path.Combine(dir, "a.zip");
            // The id passed in as the fourth argument is the id returned.
            var id = Md.DownloadFile(url + "a.zip", path, "onProgress", "down1");
            Assert.Equal("down1", id);
            Assert.True(Ui.Pump(() => Reports(id, "progress").Length > 0));
            Md.PauseDownload(id);
            Assert.True(Ui.Pump(() => Reports(id, "pause").Length > 0));
            var kept = new FileInfo(path + ".tmp").Length;
            // A partial .tmp file shows the pause took effect mid-transfer.
            Assert.InRange(kept, 1, data.Length - 1);

            Md.DownloadFile(url + "a.zip", path, "onProgress", id);
            Assert.True(Ui.Pump(() => Reports(id, "complete").Length > 0));
            // The first request had no Range and the restart asked only for the bytes after the
            // kept ones.
            Assert.Equal(new string[] { null, $"bytes={kept}-" }, ranges);
            Assert.Equal(data, File.ReadAllBytes(path));

            var other = Md.DownloadFile(url + "b.zip", Path.Combine(dir, "b.zip"), "onProgress");
            Assert.True(Ui.Pump(() => Reports(other, "progress").Length > 0));
            Md.CancelDownload(other, true);
            Assert.True(Ui.Pump(() => Reports(other, "cancel").Length > 0));
            Assert.False(File.Exists(Path.Combine(dir, "b.zip.tmp")));
            Assert.False(File.Exists(Path.Combine(dir, "b.zip")));
        });

        [Fact]
        public void Upload_PutsTheFile_ReportsTheServersAnswer_CancelStopsIt() => Ui.Run(() =>
        {
            var path = Path.Combine(dir, "up.slddrw");
            File.WriteAllBytes(path, data);
            var id = Md.UploadFile(path, url + "signed?sig=1", "application/octet-stream", "onProgress");
            Assert.True(Ui.Pump(() => Reports(id, "complete").Length > 0));
            Assert.Equal(data, uploaded);
            Assert.Equal("application/octet-stream", uploadType);
            Assert.EndsWith($",100,0,'complete','{{\"key\":\"it\\'s\"}}',{data.Length})", Reports(id, "complete")[0]);

            var big = Path.Combine(dir, "big.slddrw");
            // 16 << 20 is 16 MiB; at one 16 KB read per 20 ms the server needs about 20 s, so the
            // upload is still running when it is cancelled.
            File.WriteAllBytes(big, new byte[16 << 20]);
            var other = Md.UploadFile(big, url + "signed?sig=2", null, "onProgress");
            Assert.True(Ui.Pump(() => Reports(other, "progress").Length > 0));
            Md.CancelUpload(other);
            Assert.True(Ui.Pump(() => Reports(other, "cancel").Length > 0));
            // A cancelled upload must report no completion.
            Assert.Empty(Reports(other, "complete"));
        });
    }
}
