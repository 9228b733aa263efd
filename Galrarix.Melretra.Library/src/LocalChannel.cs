/*
 * Passes JSON-encoded objects between processes on one machine over a named pipe. Listen runs a
 * server loop that takes one client at a time and hands each deserialized message to the callback.
 * The synchronous SendMessage makes one connect attempt and writes. The asynchronous overload
 * retries that every 50 ms until it succeeds or times out, then calls success or failed.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text;
using System.Threading;

namespace Galrarix.Melretra.Library
{
    public static class LocalChannel
    {
        /// <summary>
        /// Held for a whole retry loop, so a second send in this process waits until the first
        /// succeeds or times out.
        /// </summary>
        private static readonly object lock_send_message = new object();

        public static void Listen(string channelName, ListenCallbackHander callback)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // The pipe's access rule grants read and write to the Windows user running this
                // process.
                // Only Windows takes a pipe ACL; Mono throws for one, so elsewhere the pipe has none.
                PipeSecurity security = null;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    security = new PipeSecurity();
                    using (var currentIdentity = WindowsIdentity.GetCurrent())
                    {
                        security.SetAccessRule(new PipeAccessRule(currentIdentity.User, PipeAccessRights.ReadWrite, System.Security.AccessControl.AccessControlType.Allow));
                    }
                }
                // Any exception, including one thrown by the callback, lands in the catch below
                // and this loop builds a fresh server, so the listener never exits.
                while (true)
                {
                    try
                    {
                        using (NamedPipeServerStream serverStream =
                            new NamedPipeServerStream(channelName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.None, 0, 0, security, HandleInheritability.None))
                        {
                            // The same server takes connection after connection: under Mono a pipe is
                            // a socket, and disposing the server drops the clients queued on it.
                            while (true)
                            {
                                serverStream.WaitForConnection();
                                // ReadToEnd returns only when the client closes its end, so one
                                // message is everything a client writes before disposing its
                                // stream.
                                var msg = new StreamReader(serverStream).ReadToEnd();
                                serverStream.Disconnect();
                                // With no target type, a JSON string comes back as a string and a
                                // JSON object as a token tree.
                                var result = JsonConvert.DeserializeObject(msg);
                                callback(result);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }, System.Threading.Tasks.TaskCreationOptions.LongRunning); // listens for the life of the process: its own thread, not a pool one
        }

        public static void SendMessage(string serverChannelName, object msgObj, int timeOut = -1, System.Action success = null, System.Action failed = null)
        {
            // The task is neither stored nor awaited: the caller returns at once, and success or
            // failed runs later on a pool thread.
            System.Threading.Tasks.Task sendTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                bool sent = false;
                lock (lock_send_message)
                {
                    DateTime start = DateTime.Now;
                    // A timeOut of -1 retries without limit. With 3000, each failed pass costs up
                    // to 100 ms connecting plus 50 ms sleeping, so about twenty attempts fit.
                    while (timeOut == -1 ||
                        (int)(DateTime.Now - start).TotalMilliseconds < timeOut)
                    {
                        if (sent = SendMessage(serverChannelName, msgObj))
                        {
                            break;
                        }
                        Thread.Sleep(50);
                    }
                }
                if (sent)
                    success?.Invoke();
                else failed?.Invoke();
            });
        }

        public static bool SendMessage(string serverChannelName, object msgObj)
        {
            using (NamedPipeClientStream clientStream = new NamedPipeClientStream(serverChannelName))
            {
                try
                {
                    // Connect throws if no server accepts within 100 ms, and the catch turns that,
                    // or a write error, into false.
                    clientStream.Connect(100);
                    if (clientStream.IsConnected)
                    {
                        var msg = JsonConvert.SerializeObject(msgObj);
                        byte[] msgBytes = System.Text.Encoding.UTF8.GetBytes(msg);
                        clientStream.Write(msgBytes, 0, msgBytes.Length);
                        // True means the bytes were written, not that the listener has read them.
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }
    }
}
