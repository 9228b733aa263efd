/*
 * Starts the built client under mono as separate processes and drives them by writing page calls
 * to standard input and polling standard output for shown windows. The tests follow the start
 * sequence through network check, login and chat frame, a second copy on the same folders that
 * must end, a network check closed without ok that ends with code 0, and a pending upgrade zip
 * that hands over to upgrade.exe. ClientProcess gives each instance its own temp and config
 * folders and deletes them on dispose unless it was given another instance's root.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests.Client
{
    /// <summary>
    /// The client's start, single copy, upgrade hand-over and exit, as processes of sytabex.exe with their own temp
    /// folder (pipes, lock file) and storage; what their pages would call is typed into the browser stand-in.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Escaped twice: once for C# and once more for the JS string literal inside the
        /// storge.setValue call, so the client receives the login JSON as a string.
        /// </summary>
        const string Login = "{\\\"UserID\\\":\\\"7\\\",\\\"UserName\\\":\\\"张工\\\",\\\"CompID\\\":\\\"\\\"}";

        [Fact]
        public void Start_NetworkCheckThenLogin_OpensTheChatFrame_ASecondStartEnds_ExitEnds()
        {
            // The argument reappears as acc=li in the login window's address.
            using (var client = new ClientProcess(args: "li"))
            {
                Assert.True(client.Window("/web/testnet.html?ver=1.0.0.0"), "no network check window");
                client.Call("win.close(\"ok\")");
                Assert.True(client.Window("/web/login.html?acc=li"), "no login window");
                client.Call($"storge.setValue(\"login\", \"{Login}\")");
                client.Call("win.close(\"ok\")");
                Assert.True(client.Window("/web/header2.html?type=chat"), "no chat frame");

                // The same root means the same temp folder, so the second copy finds the first
                // one's pipes and lock file; Exited(0) then checks the first without waiting.
                using (var second = new ClientProcess(client.Root))
                {
                    Assert.True(second.Exited(20000), "the second copy kept running");
                    Assert.False(client.Exited(0));
                }
                client.Call("melretra.exit()");
                Assert.True(client.Exited(20000), "exit left the client running");
            }
        }

        [Fact]
        public void Start_NetworkCheckWithoutOk_Ends()
        {
            using (var client = new ClientProcess())
            {
                Assert.True(client.Window("/web/testnet.html"));
                // An empty result, not ok, must end the client instead of going on to login.
                client.Call("win.close(\"\")");
                Assert.True(client.Exited(20000));
                Assert.Equal(0, client.ExitCode);
            }
        }

        [Fact]
        public void UpgradeZip_HandsOverToUpgradeExe_AndEnds()
        {
            // A folder of its own, because the client is copied into it with the upgrade folder
            // beside it.
            var dir = Path.Combine(Path.GetTempPath(), "client_up_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "upgrade", "melretra"));
            try
            {
                File.Copy(ClientProcess.Exe, Path.Combine(dir, "sytabex.exe"));
                File.WriteAllText(Path.Combine(dir, "upgrade", "melretra", "melretra_2.0.zip"), "");
                // upgrade.exe is a shell script that only writes the upgraded marker beside
                // itself; chmod makes it runnable.
                File.WriteAllText(Path.Combine(dir, "upgrade.exe"), "#!/bin/sh\necho > \"$(dirname \"$0\")/upgraded\"\n");
                Process.Start("chmod", "+x " + Path.Combine(dir, "upgrade.exe")).WaitForExit();
                using (var client = new ClientProcess(null, Path.Combine(dir, "sytabex.exe")))
                {
                    Assert.True(client.Exited(20000), "the client did not end");
                    Assert.Equal(0, client.ExitCode);
                    // The marker can appear after the client has exited, so it is polled for up to
                    // 5 s.
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(dir, "upgraded")), 5000), "upgrade.exe did not run");
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }

    /// <summary>
    /// sytabex.exe under Mono, with the temp folder and storage under <see cref="Root"/> (shared with the copy that
    /// made it), standard input for the page calls and the replies read back.
    /// </summary>
    sealed class ClientProcess : IDisposable
    {
        /// <summary>The client in its build output (beside the tests it is only sytabex.dll, see Tests.csproj).</summary>
        public static readonly string Exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ClientProcess).Assembly.Location), "../../../sytabex/bin", Path.GetFileName(Path.GetDirectoryName(typeof(ClientProcess).Assembly.Location)), "sytabex.exe"));

        public readonly string Root;
        /// <summary>
        /// True only when this instance made its own root, which is the only case where Dispose
        /// deletes it.
        /// </summary>
        readonly bool owner;
        readonly Process process;
        /// <summary>
        /// Filled on the process's output thread, so every access locks it; e.Data is null at the
        /// end of the stream.
        /// </summary>
        readonly List<string> output = new List<string>();

        /// <param name="temp">The temp folder (pipes, lock file) when not its own.</param>
        public ClientProcess(string root = null, string exe = null, string args = "", string temp = null)
        {
            owner = root == null;
            // A fresh root per owning instance; a given root is reused as is.
            Root = root ?? Path.Combine(Path.GetTempPath(), "client_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "tmp"));
            // The exe path is quoted so a path with spaces stays one argument to mono.
            var info = new ProcessStartInfo("mono", "\"" + (exe ?? Exe) + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // The temp folder holds the pipes and lock file, so a shared temp folder makes two
            // instances meet.
            info.EnvironmentVariables["TMPDIR"] = temp ?? Path.Combine(Root, "tmp");
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(Root, "config");
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Lets the client resolve the assemblies that sit beside the built exe.
            info.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(Exe);
            process = new Process { StartInfo = info };
            process.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            process.Start();
            // Asynchronous reading can only begin after Start.
            process.BeginOutputReadLine();
        }

        public int ExitCode => process.ExitCode;

        public void Call(string line) => process.StandardInput.WriteLine(line);

        public bool Exited(int ms) => process.WaitForExit(ms);

        /// <summary>Asks for the loaded windows until one whose address contains <paramref name="address"/> is shown.</summary>
        public bool Window(string address)
        {
            // Polls for up to 30 s and stops early once the process has exited.
            var end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end && !process.HasExited)
            {
                // Each "?" asks the client to list its windows; a line holding the address and a
                // tab-delimited shown field means the window is up.
                Call("?");
                Thread.Sleep(300);
                lock (output)
                {
                    if (output.Any(l => l != null && l.Contains(address) && l.Contains("\tshown\t"))) return true;
                }
            }
            return false;
        }

        public void Dispose()
        {
            // Kills a client that is still running, then waits up to 10 s before deleting the
            // owned folder, which the process may still be using.
            if (!process.HasExited) process.Kill();
            process.WaitForExit(10000);
            if (owner) Directory.Delete(Root, true);
        }
    }
}
