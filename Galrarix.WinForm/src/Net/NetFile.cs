/*
 * Runs HTTP downloads and uploads on pool threads and reports progress to a callback as
 * DownloadArgs or UploadArgs. Each running transfer is kept by id in a concurrent dictionary,
 * paired with a Transfer record that holds its cancellation source, stop reason and temp file.
 * PauseDownload, CancelDownload and CancelUpload look up that record, set the reason and trigger
 * cancellation. The worker's catch block then reads the reason to choose between pause, cancel and
 * error. Downloads write to path plus ".tmp" and append to that file on resume. Both directions
 * copy through Copy, which measures speed.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Galrarix.WinForm.Net
{
    /// <summary>
    /// 传输进度。Status: progress / complete / pause / cancel / error; Speed 为字节每秒。
    /// </summary>
    public class TransferArgs
    {
        /// <summary>
        /// Calculated as done * 100 / total, and 0 while the total size is unknown.
        /// </summary>
        public int Percent { get; set; }
        public long Speed { get; set; }
        public string Status { get; set; }
        public string StatusDesc { get; set; }
        public long TotalSize { get; set; }
    }

    public class DownloadArgs : TransferArgs
    {
        public string DownloadID { get; set; }
    }

    public class UploadArgs : TransferArgs
    {
        public string UploadID { get; set; }
    }

    /// <summary>
    /// HTTP 下载 (先写入 "文件名.tmp", 可暂停后续传) 和上传 (PUT 到签名地址), 在后台线程进行。
    /// </summary>
    public static class NetFile
    {
        /// <summary>
        /// Reason is "pause" or "cancel" and is set before Cancel is triggered, so the worker's
        /// catch block sees it. DeleteTemp only matters for cancel.
        /// </summary>
        class Transfer
        {
            public readonly CancellationTokenSource Cancel = new CancellationTokenSource();
            public string Reason;
            public bool DeleteTemp;
            public string TempFile;
        }

        /// <summary>
        /// A download stays here while it runs and after a pause, so a resume can reuse its id. It
        /// leaves on completion, on error or through CancelDownload.
        /// </summary>
        static readonly ConcurrentDictionary<string, Transfer> downloads = new ConcurrentDictionary<string, Transfer>();
        /// <summary>
        /// An upload is removed when its worker ends, whatever the outcome.
        /// </summary>
        static readonly ConcurrentDictionary<string, Transfer> uploads = new ConcurrentDictionary<string, Transfer>();

        /// <summary>
        /// 开始下载, 返回下载 id。resume 时从已有的临时文件续传。
        /// </summary>
        public static string StartDownload(string url, string path, Action<DownloadArgs> progress, string downloadId = null, bool resume = true)
        {
            // A new id is a GUID in "N" form: 32 hex digits without hyphens.
            var id = string.IsNullOrEmpty(downloadId) ? Guid.NewGuid().ToString("N") : downloadId;
            // Indexed assignment replaces any entry with the same id, such as a paused one, with a
            // fresh Transfer whose token is not cancelled.
            var transfer = downloads[id] = new Transfer { TempFile = path + ".tmp" };
            Task.Run(() =>
            {
                long total = 0, done = 0;
                // Example: 30 MB done of 120 MB total gives Percent 25.
                Action<string, string, long> report = (status, desc, speed) => progress?.Invoke(new DownloadArgs { DownloadID = id, Percent = total > 0 ? (int)(done * 100 / total) : 0, Speed = speed, Status = status, StatusDesc = desc, TotalSize = total });
                try
                {
                    // Creates the target folder so the temp file can be written there.
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                    // Without resume, any leftover temp file is removed, so the download starts
                    // from zero.
                    if (!resume) File.Delete(transfer.TempFile);
                    done = File.Exists(transfer.TempFile) ? new FileInfo(transfer.TempFile).Length : 0;
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    // Requests the rest of the file. A 1 MB temp file sends the range
                    // bytes=1048576-.
                    if (done > 0) request.AddRange(done);
                    // Cancelling aborts the request, which makes a blocked GetResponse or Read
                    // throw. The catch block then reports that as pause or cancel.
                    using (transfer.Cancel.Token.Register(request.Abort))
                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        // 服务器不支持续传时从头下载
                        if (response.StatusCode != HttpStatusCode.PartialContent) done = 0;
                        // For a 206 response Content-Length covers only the remainder, so done is
                        // added: 1 MB on disk plus 3 MB remaining gives 4 MB. A length of -1
                        // leaves total at 0.
                        total = response.ContentLength < 0 ? 0 : done + response.ContentLength;
                        using (var input = response.GetResponseStream())
                        using (var output = new FileStream(transfer.TempFile, done > 0 ? FileMode.Append : FileMode.Create))
                        {
                            // Copy advances done directly, so each report computes Percent from
                            // the growing count.
                            Copy(input, output, transfer.Cancel.Token, ref done, speed => report("progress", "下载中", speed));
                        }
                    }
                    // Any existing file at path is deleted first because File.Move does not
                    // overwrite.
                    File.Delete(path);
                    File.Move(transfer.TempFile, path);
                    // The entry is removed before the complete report, so a paused state can no
                    // longer be resumed under this id.
                    downloads.TryRemove(id, out _);
                    report("complete", "下载完成", 0);
                }
                catch (Exception ex)
                {
                    // With no cancellation requested, the exception is a real failure: the entry
                    // is dropped and its message is reported.
                    if (!transfer.Cancel.IsCancellationRequested)
                    {
                        downloads.TryRemove(id, out _);
                        report("error", ex.Message, 0);
                    }
                    else if (transfer.Reason == "cancel")
                    {
                        // For a cancel issued while the download runs, the temp file is deleted
                        // here, after the using blocks have closed it.
                        if (transfer.DeleteTemp) File.Delete(transfer.TempFile);
                        report("cancel", "已取消", 0);
                    }
                    else
                    {
                        // A pause keeps both the entry and the temp file for a later resume.
                        report("pause", "已暂停", 0);
                    }
                }
            });
            // Returns at once, while the transfer continues on the pool thread.
            return id;
        }

        /// <summary>
        /// 暂停下载, 保留临时文件, 以同一 id 再次 StartDownload 即续传
        /// </summary>
        public static void PauseDownload(string downloadId)
        {
            // Only a running download can be paused. A second pause, or a pause with an unknown
            // id, does nothing.
            if (downloads.TryGetValue(downloadId, out var transfer) && !transfer.Cancel.IsCancellationRequested)
            {
                transfer.Reason = "pause";
                transfer.Cancel.Cancel();
            }
        }

        /// <summary>
        /// 取消下载 (进行中或已暂停), deleteTempFile 时删除临时文件
        /// </summary>
        public static void CancelDownload(string downloadId, bool deleteTempFile)
        {
            // The entry is removed first, so a later pause or cancel of this id finds nothing.
            if (!downloads.TryRemove(downloadId, out var transfer)) return;
            transfer.DeleteTemp = deleteTempFile;
            transfer.Reason = "cancel";
            // For a running download, the worker deletes the temp file and reports cancel. For a
            // paused one, no worker is left, so the file is deleted here and no callback is sent.
            if (!transfer.Cancel.IsCancellationRequested)
            {
                transfer.Cancel.Cancel();
            }
            else if (deleteTempFile)
            {
                File.Delete(transfer.TempFile);
            }
        }

        /// <summary>
        /// 开始上传: 把文件 PUT 到签名地址, 返回上传 id; 完成时 StatusDesc 为服务器的应答
        /// </summary>
        public static string StartUpload(string path, string signature, string contentType, Action<UploadArgs> progress, string uploadId = null)
        {
            // New ids use the same 32-hex-digit GUID format as downloads.
            var id = string.IsNullOrEmpty(uploadId) ? Guid.NewGuid().ToString("N") : uploadId;
            var transfer = uploads[id] = new Transfer();
            Task.Run(() =>
            {
                long total = 0, done = 0;
                Action<string, string, long> report = (status, desc, speed) => progress?.Invoke(new UploadArgs { UploadID = id, Percent = total > 0 ? (int)(done * 100 / total) : 0, Speed = speed, Status = status, StatusDesc = desc, TotalSize = total });
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(signature);
                    request.Method = "PUT";
                    request.ContentType = contentType;
                    // Turning buffering off and setting ContentLength streams the body, so
                    // progress follows the bytes actually written to the request.
                    request.AllowWriteStreamBuffering = false;
                    using (transfer.Cancel.Token.Register(request.Abort))
                    {
                        // FileShare.ReadWrite lets the file be read even while another handle has
                        // it open for writing.
                        using (var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            request.ContentLength = total = input.Length;
                            using (var output = request.GetRequestStream())
                            {
                                Copy(input, output, transfer.Cancel.Token, ref done, speed => report("progress", "上传中", speed));
                            }
                        }
                        // The response is read only after the whole body is sent, and its text
                        // becomes the StatusDesc of the complete report.
                        using (var response = request.GetResponse())
                        using (var reader = new StreamReader(response.GetResponseStream()))
                        {
                            report("complete", reader.ReadToEnd(), 0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If the request was aborted, cancel is reported. Any other failure is
                    // reported as error with the exception message.
                    report(transfer.Cancel.IsCancellationRequested ? "cancel" : "error", transfer.Cancel.IsCancellationRequested ? "已取消" : ex.Message, 0);
                }
                finally
                {
                    // The entry is removed however the upload ends, so uploads cannot be paused or
                    // resumed.
                    uploads.TryRemove(id, out _);
                }
            });
            return id;
        }

        public static void CancelUpload(string uploadId)
        {
            // An unknown or finished id is ignored.
            if (uploads.TryGetValue(uploadId, out var transfer))
            {
                transfer.Cancel.Cancel();
            }
        }

        /// <summary>
        /// 复制数据, 约每 200 毫秒报告一次速度
        /// </summary>
        static void Copy(Stream input, Stream output, CancellationToken token, ref long done, Action<long> progress)
        {
            // Data is copied in 64 KB chunks.
            var buffer = new byte[65536];
            var watch = Stopwatch.StartNew();
            // Starting from the current done keeps bytes already on disk from a resume out of the
            // first speed figure.
            long last = done;
            int n;
            while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                // Cancellation takes effect between chunks. The second check after the loop
                // catches a cancel that arrives just as the stream ends.
                token.ThrowIfCancellationRequested();
                output.Write(buffer, 0, n);
                done += n;
                if (watch.ElapsedMilliseconds >= 200)
                {
                    // Speed is the bytes since the last report scaled to one second: 2,621,440
                    // bytes in 250 ms gives 10,485,760 bytes per second.
                    progress((done - last) * 1000 / watch.ElapsedMilliseconds);
                    last = done;
                    watch.Restart();
                }
            }
            token.ThrowIfCancellationRequested();
        }
    }
}
