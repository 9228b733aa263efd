/*
 * Runs the install and animates its progress: Start launches a UI timer and a background task that
 * unpacks the embedded archive into the install folder, creates shortcuts, writes the uninstall
 * registration and starts a helper program. The background work never moves the bar itself;
 * SetProgress only raises a target value, and the 80 ms timer steps the bar one point per tick
 * toward it. Success is reported once the bar reaches 100, while extraction failures and
 * exceptions stop the timer and report an error.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Installer.UserControls
{
    public partial class ucDoing : UserControl
    {
        private Timer timer;

        /// <summary>
        /// Target the timer climbs toward; written on the background thread through SetProgress and
        /// read on the UI thread in Timer_Tick.
        /// </summary>
        private int maxTempProgressVal = 0;

        public ucDoing()
        {
            InitializeComponent();
        }

        public void Start()
        {
            progressBar1.Value = 5;

            timer = new Timer();
            timer.Tick += Timer_Tick;
            timer.Interval = 80;
            timer.Enabled = true;
            timer.Start();

            // The install steps run off the UI thread so the timer keeps animating; every control
            // update from here goes through Utility.UIInvokeRequired.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    ExtractFile();
                    // 释放失败时已报告错误，不再继续安装
                    if (Config.StateNow == InstallState.Error) return;
                    CreateShortCut();
                    WriteRegistry();
                    // A zero target leaves the bar heading for the 100 already set by
                    // WriteRegistry, so only the label changes here.
                    SetProgress("应用程序正在初始化...", 0);
                }
                catch(Exception ex)
                {
                    // Stops and disposes the timer on the UI thread so the bar stops moving, then
                    // reports the exception message as an install error.
                    Utility.UIInvokeRequired(this, () => {
                        timer.Stop();
                        timer.Dispose();
                        Utility.InstallerState(InstallState.Error, ex.Message);
                    });
                }
            });
        }

        private void ExtractFile()
        {
            // GetTempFileName creates an empty temporary file and returns its full path, so the
            // archive is written beside it under that name plus .zip; both files are deleted at
            // the end.
            string file = Path.Combine(Path.GetTempPath(), Path.GetTempFileName() + ".zip");

            string dir = Path.GetDirectoryName(file);

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            SetProgress("正在获取文件...", 30);
            File.WriteAllBytes(file, Properties.Resources.pack);
            // The target jumps to 80 before extraction; the per-entry handlers then pass 0, so the
            // bar keeps creeping toward 80 while entries are unpacked.
            SetProgress("正在释放文件...",80);
            //检查文件
            if (File.Exists(file))
            {
                //创建文件系统事件处理对象
                ICSharpCode.SharpZipLib.Zip.FastZipEvents events = new ICSharpCode.SharpZipLib.Zip.FastZipEvents();
                //创建事件处理对象
                events.ProcessDirectory += this.ExtructDir;
                //创建事件处理对象
                events.ProcessFile = new ICSharpCode.SharpZipLib.Core.ProcessFileHandler(this.ExtructFile);
                // Failures are reported on the UI thread, stop the timer and the extraction, so
                // success cannot follow.
                events.FileFailure = ExtructFileFailed;
                events.DirectoryFailure = ExtructDirFailed;
                //构造FastZip
                ICSharpCode.SharpZipLib.Zip.FastZip fz = new ICSharpCode.SharpZipLib.Zip.FastZip(events);
                //创建空文件夹状态为true
                fz.CreateEmptyDirectories = true;
                //构造函数中提供zip文件及释放位置
                fz.ExtractZip(file, Config.InstallPath, "");
            }
            // Errors while removing the temp files are swallowed so cleanup never fails the install.
            try
            {
                File.Delete(file);
                // Removing the .zip extension gives back the path GetTempFileName created, so this
                // also deletes that empty placeholder file.
                File.Delete(Path.ChangeExtension(file, null));
            }
            catch(Exception e)
            {
            }
        }

        private void ExtructFile(object sender, ICSharpCode.SharpZipLib.Core.ScanEventArgs e)
        {
            InstallerLog.AddFileLog(e.Name, true);
            Console.WriteLine(e.Name);
            SetProgress($"释放文件:{e.Name}", 0);
        }

        private void ExtructDir(object sender, ICSharpCode.SharpZipLib.Core.DirectoryEventArgs e)
        {
            InstallerLog.AddFileLog(e.Name, false);
            Console.WriteLine(e.Name);
            SetProgress($"释放目录:{e.Name}", 0);
        }

        private void ExtructFileFailed(object sender, ICSharpCode.SharpZipLib.Core.ScanFailureEventArgs e)
        {
            // Stops FastZip from processing further entries; the message gets the file-in-use hint
            // only when the exception type is exactly IOException, not a derived type.
            e.ContinueRunning = false;
            string errMsg = e.Exception.Message;
            if (e.Exception.GetType() == typeof(System.IO.IOException))
                errMsg += "\n安装目录下存在文件被占用，安装失败，您可以尝试清理相关进程后重新安装";
            Utility.UIInvokeRequired(this, () => {
                timer.Stop();
                timer.Dispose();
                Utility.InstallerState(InstallState.Error,errMsg);
            });
        }

        private void ExtructDirFailed(object sender, ICSharpCode.SharpZipLib.Core.ScanFailureEventArgs e)
        {
            // Same handling as for files: halt extraction, add the in-use hint for a plain
            // IOException, stop the timer and report the error on the UI thread.
            e.ContinueRunning = false;
            string errMsg = e.Exception.Message;
            if (e.Exception.GetType() == typeof(System.IO.IOException))
                errMsg += "\n安装目录下存在文件被占用，安装失败，您可以尝试清理相关进程后重新安装";
            Utility.UIInvokeRequired(this, () => {
                timer.Stop();
                timer.Dispose();
                Utility.InstallerState(InstallState.Error, errMsg);
            });
        }

        private void CreateShortCut()
        {
            SetProgress("正在创建快捷方式...", 85);
            //快捷方式
            // Mono 下桌面目录可能不存在
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + Config.ShortName + ".lnk";

            // The shortcut is named after Config.ShortName and points at the main executable, with
            // the install folder as its working directory.
            Shortcut s1 = new Shortcut();
            s1.Path = Path.Combine(Config.InstallPath,Config.MainExeName);
            s1.Arguments = "";
            s1.WorkingDirectory = Config.InstallPath;
            s1.Description = "";

            if (File.Exists(desktopPath))
            {
                File.Delete(desktopPath);
            }

            s1.Save(desktopPath);

            string startMenuPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + $"\\{Config.ProductName}\\";

            if (!Directory.Exists(startMenuPath))
            {
                Directory.CreateDirectory(startMenuPath);
            }

            s1.Save(startMenuPath + "\\" + Config.ShortName + ".lnk");

            s1 = new Shortcut();
            s1.Path = Path.Combine(Config.InstallPath, Config.UninstallExeName);
            s1.Arguments = "";
            s1.WorkingDirectory = Config.InstallPath;
            s1.Description = "";
            s1.Save(startMenuPath + "\\卸载.lnk");
        }


        private void WriteRegistry()
        {
            // Target 100 is what lets Timer_Tick finish the animation and report success once the
            // bar catches up.
            SetProgress("正在写入注册表...", 100);
            RegistryIO.WriteUninstall();

            InstallSwTool();

            // 通知Windows下的图形外壳程序：更新桌面程序
            // 这导致Windows重新加载（强制更新）图标的句柄
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SHChangeNotify(0x08000000, 0x0000, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// 安装助手
        /// </summary>
        private static void InstallSwTool()
        {
            //清除旧注册表
            using (var key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.ClassesRoot, Environment.Is64BitOperatingSystem ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32))
            {
                // Opens the OS-native registry view, so on a 64-bit system the key is deleted from
                // the 64-bit hive rather than the redirected 32-bit one.
                try
                {
                    // The old registration always has subkeys (InprocServer32, ...), so the whole tree
                    // is removed; an absent key is not an error.
                    key.DeleteSubKeyTree("CLSID\\{3235C0ED-CF78-4E7F-9F41-A996C4C7A8E4}", false);
                }
                catch
                {
                    //无异常处理
                }
            }

            //执行注册
            var proInfo = new System.Diagnostics.ProcessStartInfo(Path.Combine(Config.InstallPath, Config.SwInstallName));
            proInfo.CreateNoWindow = true;
            proInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // The helper is started and not waited for; any failure to launch it, such as a
            // missing file, is ignored and the install goes on.
            proInfo.UseShellExecute = true;
            try
            {
                System.Diagnostics.Process.Start(proInfo);
            }
            catch
            { 
                //无异常处理
            }
        }

        /// <summary>
        /// 安装注册插件
        /// </summary>
        private static void InstallWinMenu()
        {
            //执行注册
            var proInfo = new System.Diagnostics.ProcessStartInfo($"{Path.Combine(Config.InstallPath, Config.WinMenuInstallName)}", "-i");
            proInfo.CreateNoWindow = true;
            proInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proInfo.UseShellExecute = true;
            try
            {
                System.Diagnostics.Process.Start(proInfo);
            }
            catch
            {
                //无异常处理
            }
        }

        /// <summary>
        /// A maxVal of 0 means message only: the target is never lowered, so calls from the
        /// per-entry handlers leave the bar's goal unchanged.
        /// </summary>
        private void SetProgress(string msg, int maxVal = 0)
        {
            //存储线程进度值
            if(maxVal != 0)
            {
                maxTempProgressVal = maxVal;
            }

            Utility.UIInvokeRequired(label1, () => {
                label1.Text = msg;
            });
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Advances one point per 80 ms tick until the target is met; for example, going from 5
            // to 30 takes 25 ticks, about two seconds.
            if(progressBar1.Value < maxTempProgressVal)
            {
                progressBar1.Value += 1;
            }

            if(progressBar1.Value == 100)
            {
                timer.Stop();

                // The two-second pause runs on a worker thread so the UI stays responsive, and
                // success is then reported on the UI thread.
                Task.Factory.StartNew(() => {
                    System.Threading.Thread.Sleep(2000);
                    Utility.UIInvokeRequired(this, () => {
                        Utility.InstallerState(InstallState.Success, "");
                    });
                });
            }
        }
    }
}
