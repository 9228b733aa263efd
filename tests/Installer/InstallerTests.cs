/*
 * Exercises the installer's main window end to end by showing a real Main form and driving it
 * through its named controls. Open resets the shared install state and shows the form, Find
 * locates controls by name, Click raises their click handlers, and Pump keeps the message loop
 * running until a condition holds or time runs out. The install tests poll Config.StateNow as it
 * moves from Doing to Success or Error, then check the files, registry keys and desktop link left
 * behind, with ReadLink parsing the link file back. Config and Utility hold static state, so each
 * test resets it through Open or restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Installer;
using Installer.BaseForm;
using Microsoft.Win32;
using Xunit;

namespace Tests.Installer
{
    // One class, so the tests that share the installer's static state run one after another.
    public class InstallerTests
    {
        /// <summary>
        /// A class-registration key under HKEY_CLASSES_ROOT. The install test creates it with an
        /// InprocServer32 subkey beforehand and expects the whole key to be gone afterwards.
        /// </summary>
        const string AddinKey = @"CLSID\{3235C0ED-CF78-4E7F-9F41-A996C4C7A8E4}";
        /// <summary>
        /// The desktop shortcut the install writes. Tests delete it first, so any link found
        /// afterwards comes from the run under test.
        /// </summary>
        static readonly string DesktopLink = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "今日制造.lnk");

        [Fact]
        public void Window_OpensWithTheSlideshowTurning()
        {
            using (var main = Open())
            {
                // The slideshow counts as turning once the picture box holds a different Image
                // reference. Pump keeps the form's timer firing for up to five seconds while it
                // waits.
                var pic = Find<PictureBox>(main, "picBox");
                var first = pic.Image;
                Assert.True(Pump(() => pic.Image != first, 5000), "the slideshow did not turn");
                Assert.True(Find<Control>(main, "btnInstall").Visible);
            }
        }

        [Fact]
        public void ChooseFolder_DefaultsToFirstNonSystemDisk_AndWarnsOnTheSystemDisk()
        {
            // A private static field that holds the partition list DefaultInstallerDir reads.
            // Setting it by reflection injects the disks, and the finally sets it back to null so
            // later tests get no injected list.
            var listDisk = typeof(Utility).GetField("listDisk", BindingFlags.NonPublic | BindingFlags.Static);
            // Marks C: as the system drive for the partitions below. The finally clears the
            // variable again.
            Environment.SetEnvironmentVariable("SystemDrive", "C:");
            try
            {
                listDisk.SetValue(null, new List<HardDiskPartition>());
                // no Program Files folder here: an absolute folder, ending with the platform's separator
                Assert.Equal("/opt/Melretra/", Utility.DefaultInstallerDir());

                // C: matches SystemDrive and D: follows it, so the form is expected to default to
                // D:, the first partition that is not the system disk.
                listDisk.SetValue(null, new List<HardDiskPartition> { new HardDiskPartition { PartitionName = "C:" }, new HardDiskPartition { PartitionName = "D:" } });
                using (var main = Open())
                {
                    var txtDir = Find<TextBox>(main, "txtDir");
                    Assert.Equal(@"D:\Melretra\", txtDir.Text);
                    // Config.InstallPath follows the text box both when the form loads and on each
                    // later edit.
                    Assert.Equal(@"D:\Melretra\", Config.InstallPath);
                    Click(Find<Control>(main, "btnChoose"));
                    Assert.True(Find<Control>(main, "pnlDir").Visible);

                    // The system drive is given here in lower case and still raises the warning,
                    // so the drive comparison must ignore case.
                    txtDir.Text = @"c:\Program Files\Melretra\";
                    Assert.True(Find<Control>(main, "lblWarn").Visible);
                    Assert.Equal(@"c:\Program Files\Melretra\", Config.InstallPath);
                    txtDir.Text = @"E:\Melretra\";
                    Assert.False(Find<Control>(main, "lblWarn").Visible);

                    // 浏览: the folder picked (the desktop) with the program's folder in it, ending with the platform's separator
                    using (var pick = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        // The folder dialog is modal, so the Click below blocks until it closes.
                        // This timer ticks inside the dialog's own message loop, waits until the
                        // dialog is visible, then selects the first tree node and accepts.
                        // Stopping the timer first keeps it from acting on a second tick.
                        pick.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Browse For Folder" && f.Visible);
                            if (dialog == null) return;
                            pick.Stop();
                            var tree = dialog.Controls.OfType<TreeView>().Single();
                            tree.SelectedNode = tree.Nodes[0];
                            ((Button)dialog.AcceptButton).PerformClick();
                        };
                        pick.Start();
                        Click(Find<Control>(main, "btnBrowse"));
                    }
                    // The picked folder with the program's folder appended, using forward slashes.
                    Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/Melretra/", txtDir.Text);
                }
            }
            finally
            {
                listDisk.SetValue(null, null);
                Environment.SetEnvironmentVariable("SystemDrive", null);
            }
        }

        [Fact]
        public void InstallNow_UnpacksMakesShortcutsAndUninstallEntry_ThenStartNowRunsTheClient()
        {
            // root is a fresh temp folder and dir is the install path inside it. dir ends with a
            // separator so that file names can be appended to it directly.
            string root = TempDir(), dir = root + "/Melretra/";
            try
            {
                File.Delete(DesktopLink);
                // Pre-creating the class key lets the test check that the install deletes it,
                // subkey included.
                Registry.ClassesRoot.CreateSubKey(AddinKey + @"\InprocServer32").Dispose();
                // The number of temp zips before the install. After the install it must be the
                // same, so any zip the install places in the temp folder must be removed.
                int tempZips = Directory.GetFiles(Path.GetTempPath(), "tmp*.tmp.zip").Length;
                var main = Open();
                Find<TextBox>(main, "txtDir").Text = dir;
                Click(Find<Control>(main, "btnInstall"));
                // Click returns while the install is still in the Doing state, so the work carries
                // on after the click handler has returned.
                Assert.Equal(InstallState.Doing, Config.StateNow);
                Assert.True(Pump(() => Config.StateNow != InstallState.Doing, 60000), "the install did not end");

                Assert.Equal(InstallState.Success, Config.StateNow);
                Assert.True(Find<Control>(main, "pnlSuccess").Visible);
                Assert.True(File.Exists(dir + "sytabex.exe"));
                // The install log is expected to list the unpacked file as an entry with this
                // exact text.
                Assert.Contains("F|sytabex.exe", File.ReadAllLines(dir + "install.log"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(AddinKey));
                Assert.Equal(tempZips, Directory.GetFiles(Path.GetTempPath(), "tmp*.tmp.zip").Length);
                // ReadLink returns the link's target first and its working folder second.
                var link = ReadLink(DesktopLink);
                Assert.Equal(Path.Combine(dir, "sytabex.exe"), link[0]);
                Assert.Equal(dir, link[1]);
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\今日制造"))
                {
                    Assert.Equal(Path.Combine(dir, "uninstall.exe"), key.GetValue("UninstallString"));
                }

                // An upgrade zip waiting makes the client hand over to upgrade.exe and end; this one leaves started.txt.
                Directory.CreateDirectory(dir + "upgrade/melretra");
                File.WriteAllText(dir + "upgrade/melretra/u.zip", "");
                File.WriteAllText(dir + "upgrade.exe", "#!/bin/sh\necho > \"$(dirname \"$0\")/started.txt\"\n");
                // Makes the script executable, so launching upgrade.exe runs it.
                Process.Start("chmod", "+x " + dir + "upgrade.exe").WaitForExit();
                Click(Find<Control>(main, "btnStart"));
                Assert.True(Pump(() => File.Exists(dir + "started.txt"), 30000), "the client did not start");
                // After start now, the installer is expected to close itself.
                Assert.True(main.IsDisposed, "the installer stayed open after start now");
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void UnpackFailure_EndsOnTheErrorPage_AndReinstallTriesAgain()
        {
            // blocker is an ordinary file, and dir lies beneath it. Creating the install folder
            // therefore fails, because a file sits where a folder is needed.
            string root = TempDir(), blocker = root + "/blocker", dir = blocker + "/Melretra/";
            File.WriteAllText(blocker, "");
            try
            {
                File.Delete(DesktopLink);
                using (var main = Open())
                {
                    Find<TextBox>(main, "txtDir").Text = dir;
                    Click(Find<Control>(main, "btnInstall"));
                    Assert.True(Pump(() => Config.StateNow != InstallState.Doing, 60000), "the install did not end");
                    Assert.Equal(InstallState.Error, Config.StateNow);
                    Assert.True(Find<Control>(main, "pnlError").Visible);
                    // The error text is expected to name the path that blocked the install.
                    Assert.Contains("blocker", Find<ViewText>(main, "txtError").Text);
                    // The install does not go on after the error: no shortcut, no late success.
                    Pump(() => false, 2000);
                    Assert.False(File.Exists(DesktopLink));
                    Assert.Equal(InstallState.Error, Config.StateNow);

                    // Removing the file clears the obstacle, so the reinstall into the same dir
                    // can succeed.
                    File.Delete(blocker);
                    Click(Find<Control>(main, "btnReinstall"));
                    Assert.True(Pump(() => Config.StateNow == InstallState.Success, 60000), "reinstall did not succeed");
                    Assert.True(File.Exists(dir + "sytabex.exe"));
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void Closing_AsksInEveryStateButSuccess_AndIsRefusedWhileInstalling()
        {
            // Each case pairs a state with the title of the dialog that closing should show. None,
            // Start and Error share one title and Doing has another. null means the form closes
            // without asking.
            var cases = new[] { (InstallState.None, "退出"), (InstallState.Start, "退出"), (InstallState.Error, "退出"), (InstallState.Doing, "提示"), (InstallState.Success, null) };
            foreach (var (state, title) in cases)
            {
                using (var main = Open())
                {
                    // The state is set after Open because Open resets it to None.
                    Utility.InstallerState(state);
                    var seen = new List<string>();
                    // The Answer timer replies from inside the modal dialog's loop. Cancel should
                    // keep the form open in every state that asks.
                    using (Answer(DialogResult.Cancel, seen)) main.Close();
                    Assert.Equal(title, seen.SingleOrDefault());
                    Assert.Equal(title == null, main.IsDisposed);
                    using (Answer(DialogResult.OK, seen)) main.Close();
                    // Even after OK, the Doing state still refuses to close.
                    Assert.Equal(state != InstallState.Doing, main.IsDisposed);
                }
            }
        }

        [Fact]
        public void Shortcut_SavesTargetWorkingFolderAndArguments()
        {
            string file = Path.Combine(TempDir(), "a.lnk");
            // The global:: prefix is needed because, inside Tests.Installer, the bare name
            // Installer resolves to this test namespace rather than the installer's.
            new global::Installer.Shortcut { Path = @"C:\今日制造\sytabex.exe", WorkingDirectory = @"C:\今日制造\", Arguments = "-i" }.Save(file);
            // The target, working folder and arguments come back in that order.
            Assert.Equal(new[] { @"C:\今日制造\sytabex.exe", @"C:\今日制造\", "-i" }, ReadLink(file));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        [Fact]
        public void SecondCopy_ExitsWhileTheFirstRuns()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Installer.exe");
            // The running installer is expected to hold a byte-range lock on this temp file.
            string lockFile = Path.Combine(Path.GetTempPath(), "MelmeNixInstaller.lock");
            var first = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
            try
            {
                Assert.True(Pump(() => IsLocked(lockFile), 30000), "the first copy took no lock");
                var second = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
                Assert.True(second.WaitForExit(30000), "the second copy did not exit");
                // The second copy is expected to exit with code 0 within 30 seconds while the
                // first keeps running.
                Assert.Equal(0, second.ExitCode);
                Assert.False(first.HasExited);
            }
            finally
            {
                first.Kill();
                first.WaitForExit();
            }
        }

        /// <summary>
        /// Resets the state to None so that an earlier test's Doing or Error does not leak in.
        /// DoEvents lets the form's load and show handlers run before the caller inspects it.
        /// </summary>
        static Main Open()
        {
            Utility.InstallerState(InstallState.None);
            var main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Searches all nested children. Single throws if the name is missing or appears twice,
        /// which fails the test at once.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        static void Click(Control c)
        {
            // Invokes the protected OnClick by reflection so that the control's Click handlers run
            // on any Control type, not only those with PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Checks the condition, processes pending messages, then sleeps 20 ms per round. The final
        /// check is returned, so a condition met just at the deadline still counts. A 5000 ms limit
        /// allows at most about 250 rounds.
        /// </summary>
        static bool Pump(Func<bool> until, int ms)
        {
            var clock = Stopwatch.StartNew();
            while (!until() && clock.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        // Answers every DialogForm that opens, recording its title.
        static System.Windows.Forms.Timer Answer(DialogResult result, List<string> seen)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The list is copied before any DialogResult is assigned. Assigning it closes a
                // modal dialog, which changes OpenForms during the loop.
                foreach (var f in Application.OpenForms.OfType<DialogForm>().Where(f => f.Visible).ToList())
                {
                    seen.Add(f.Text);
                    f.DialogResult = result;
                }
            };
            timer.Start();
            // The caller disposes the timer with using, which stops the answering.
            return timer;
        }

        /// <summary>
        /// A lock on the first byte fails with IOException while another process holds it, so that
        /// means locked. On success the lock is released at once, and the 200 ms sleep slows a
        /// polling Pump loop. OpenOrCreate creates the file if it is absent.
        /// </summary>
        static bool IsLocked(string file)
        {
            try
            {
                using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fs.Lock(0, 1);
                    fs.Unlock(0, 1);
                }
                Thread.Sleep(200);
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        static string TempDir()
        {
            // The GUID in N format gives 32 hex digits, so each call gets a new folder.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "inst_" + Guid.NewGuid().ToString("N"))).FullName;
        }

        // Reads a shell link back: the Unicode local base path of its LinkInfo, then working folder and arguments.
        static string[] ReadLink(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            // In the shell link format, the link flags sit at 0x14 and the first block follows the
            // fixed 0x4C-byte header.
            int flags = BitConverter.ToInt32(b, 0x14), pos = 0x4C;
            // With flag bit 0x01 set, an optional block comes first. Its 2-byte size does not
            // count itself, so the skip adds 2.
            if ((flags & 0x01) != 0) pos += 2 + BitConverter.ToUInt16(b, pos);
            // The int at pos+0x1C is the path's offset from the start of this block. end then
            // steps two bytes at a time until it reaches a two-zero-byte terminator.
            int start = pos + BitConverter.ToInt32(b, pos + 0x1C), end = start;
            while (b[end] != 0 || b[end + 1] != 0) end += 2;
            var result = new List<string> { Encoding.Unicode.GetString(b, start, end - start) };
            // The block's first int is its total size, which moves pos to the string blocks.
            pos += BitConverter.ToInt32(b, pos);
            // String blocks appear in flag order. Each is a UInt16 character count followed by
            // that many UTF-16 characters with no terminator. Only 0x10 (working folder) and 0x20
            // (arguments) are kept. For example, the arguments "-i" give n = 2, so 4 bytes are
            // read and pos advances by 6.
            foreach (int bit in new[] { 0x04, 0x08, 0x10, 0x20 })
            {
                if ((flags & bit) == 0) continue;
                int n = BitConverter.ToUInt16(b, pos);
                if (bit >= 0x10) result.Add(Encoding.Unicode.GetString(b, pos + 2, n * 2));
                pos += 2 + n * 2;
            }
            return result.ToArray();
        }
    }
}
