/*
 * Exchanges JSON messages over named pipes. Listen starts one long-lived background loop that
 * accepts connections on ClientChannelName one at a time, reads each whole message and hands the
 * deserialized value to the callback. The retrying SendMessage runs in the background and holds a
 * shared lock, so sends made through it run one at a time. It calls the plain SendMessage every 50
 * ms until that succeeds or the timeout runs out, then reports through success or failed. The
 * plain overload connects, writes one UTF-8 JSON payload and closes the pipe.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Galrarix.Plugin.SwPropWrite.Core
{
    public static class Channel
    {
        /// <summary>
        /// 客户端监听管道
        /// </summary>
        public const string ClientChannelName = "PropWriteChannel";
        /// <summary>
        /// 服务端接收管道
        /// </summary>
        public const string SwChannelName = "md_melretra_to_sw";
        /// <summary>
        /// 客户端数据接收管道
        /// </summary>
        public const string MelretraChannelName = "md_sw_to_melretra";

        /// <summary>
        /// Every call of the retrying SendMessage shares this lock, so attempts from different
        /// callers run one after another rather than interleaving.
        /// </summary>
        private static readonly object lock_send_message = new object();

        /// <summary>
        /// 管道监听
        /// </summary>
        /// <param name="callback"></param>
        public static void Listen(ListenCallbackHander callback)
        {
            Task.Factory.StartNew(() => {
                var pipesec = new PipeSecurity();
                pipesec.SetAccessRule(new PipeAccessRule("Everyone", PipeAccessRights.ReadWrite, AccessControlType.Allow));
                
                // If creating the server or any step inside fails, the error is only logged and
                // this loop builds a new server, so listening continues until the process ends.
                while (true)
                {
                    try
                    {
                        using (NamedPipeServerStream pipeServer = new NamedPipeServerStream(ClientChannelName,
                        PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.None, 0, 0,
                        // 管道访问控制只在 Windows 上可用 (Mono 不支持, 传入即抛异常)
                        Environment.OSVersion.Platform == PlatformID.Win32NT ? pipesec : null, HandleInheritability.None))
                        {
                            // 同一个服务端依次接受连接: Mono 下管道是套接字, 释放服务端会丢掉排队中的连接
                            while (true)
                            {
                                pipeServer.WaitForConnection();
                                // ReadToEnd returns only when the client closes its end, so each
                                // connection carries one message. The reader is not disposed,
                                // because disposing it would close the server stream that is
                                // reused below.
                                var msg = new StreamReader(pipeServer).ReadToEnd();
                                pipeServer.Disconnect();
                                // The callback runs on this listening thread after Disconnect, so
                                // no other client is accepted until it returns, and an exception
                                // it throws lands in the catch. DeserializeObject without a type
                                // yields whatever JSON value the text holds.
                                callback.Invoke(Newtonsoft.Json.JsonConvert.DeserializeObject(msg));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex);
                    };
                }
            }, TaskCreationOptions.LongRunning); // 一直监听: 用独立线程, 不占线程池
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msgObj"></param>
        /// <param name="timeOut"></param>
        /// <param name="success"></param>
        /// <param name="failed"></param>
        /// <param name="isTrans"></param>
        /// <param name="serverChannelName"></param>
        public static void SendMessage(object msgObj, int timeOut = -1, 
            Action success = null, Action failed = null, bool isTrans = true,
            string serverChannelName = SwChannelName)
        {
            var t = Task.Factory.StartNew(() => {
                var rst = false;
                lock (lock_send_message)
                {
                    // start is taken after the lock is acquired, so time spent waiting behind
                    // another send does not count toward timeOut.
                    var start = DateTime.Now;
                    // timeOut -1 retries without limit. Otherwise the limit is checked only
                    // between attempts, and each attempt may wait up to 2000 ms to connect. So
                    // timeOut 1000 can still take about two seconds before failed runs.
                    while (timeOut == -1 || (int)(DateTime.Now - start).TotalMilliseconds < timeOut)
                    {
                        // With isTrans the payload becomes a string prefixed with
                        // PropWriteChannel:. The plain overload serializes it again, so the pipe
                        // carries a JSON string literal that wraps the object's JSON.
                        var m = isTrans ? MakeMsg(msgObj) : msgObj;
                        if (rst = SendMessage(m, serverChannelName))
                            break;
                        Thread.Sleep(50);

                    }
                }
                // These callbacks run on the task thread after the lock is released.
                if (rst)
                    success?.Invoke();
                else
                    failed?.Invoke();
            });
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msgObj"></param>
        /// <param name="serverChannelName"></param>
        public static bool SendMessage(object msgObj, string serverChannelName)
        {
            using (NamedPipeClientStream pipeClient = new NamedPipeClientStream(serverChannelName))
            {
                try
                {
                    // Connect throws after 2000 ms if no server is listening, and the catch below
                    // turns that into a false result.
                    pipeClient.Connect(2000);
                    if (pipeClient.IsConnected)
                    {
                        var str = Newtonsoft.Json
                            .JsonConvert.SerializeObject(msgObj);
                        var bytes = Encoding.UTF8.GetBytes(str);
                        pipeClient.Write(bytes, 0, bytes.Length);
                        // Leaving the using block disposes the client and closes the pipe, which
                        // tells a reader such as Listen's ReadToEnd that the message is complete.
                        return true;
                    }
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
            }
            return false;
        }

        private static string MakeMsg(object msgObj) => "PropWriteChannel:" + Newtonsoft.Json.JsonConvert.SerializeObject(msgObj);
    }
}
