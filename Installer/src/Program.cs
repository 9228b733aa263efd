/*
 * Opens the installer's main form only in the first running copy and only with administrator
 * rights. A named mutex, plus on Unix a byte lock on a temp file, detects a running copy, which
 * makes a second copy exit. A first copy without those rights relaunches itself elevated and
 * exits.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.IO;
namespace Installer
{
	static class Program
	{
		/// <summary>
		/// Held in a static field so the mutex, owned from creation, stays held for the whole run.
		/// </summary>
		static Mutex mutex = null;
		/// <summary>
		/// Unix 下的单实例锁文件，同样在整个运行期间保持打开
		/// </summary>
		static FileStream lockFile = null;
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			bool isAppRunning;
			// isAppRunning receives createdNew, so true means this process created the mutex.
			mutex = new Mutex(true, "MelmeNixInstaller", out isAppRunning);
			// Mono 的命名互斥量不跨进程，Unix 下另以文件锁判断
			if (isAppRunning && Environment.OSVersion.Platform == PlatformID.Unix)
			{
				try
				{
					lockFile = new FileStream(Path.Combine(Path.GetTempPath(), "MelmeNixInstaller.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
					// Lock throws IOException when another process holds this byte, marking this
					// copy as a duplicate.
					lockFile.Lock(0, 1);
				}
				catch (IOException)
				{
					isAppRunning = false;
				}
			}
			if (isAppRunning)
			{
				if (CheckAdministrator())
				{
					Application.Run(new Main());
				}
			}
			else
			{
				mutex.Dispose();
				Environment.Exit(0);
			}
		}
		/// <summary>
		/// 检查管理员权限
		/// </summary>
		/// <returns></returns>
		static bool CheckAdministrator()
		{
			WindowsPrincipal wp = new WindowsPrincipal(WindowsIdentity.GetCurrent());
			if (!wp.IsInRole(WindowsBuiltInRole.Administrator))
			{
				// The same executable is started through the shell with the runas verb; any
				// failure to start it is ignored and this process exits either way.
				ProcessStartInfo startInfo = new ProcessStartInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
				startInfo.UseShellExecute = true;
				startInfo.Verb = "runas";
				try
				{
					System.Diagnostics.Process.Start(startInfo);
				}
				catch (Exception)
				{

				}
				Environment.Exit(0);
				return false;
			}
			return true;
		}
	}
}
