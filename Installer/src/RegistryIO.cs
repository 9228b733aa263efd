using System.IO;
using Microsoft.Win32;

namespace Installer
{
	/// <summary>
	/// 注册表读写
	/// </summary>
	public static class RegistryIO
	{
		const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

		/// <summary>
		/// 写入“程序和功能”中的卸载信息
		/// </summary>
		public static void WriteUninstall()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UninstallKey + Config.ProductName))
			{
				key.SetValue("DisplayName", Config.ProductName);
				key.SetValue("DisplayIcon", Path.Combine(Config.InstallPath, Config.MainExeName));
				key.SetValue("InstallLocation", Config.InstallPath);
				key.SetValue("UninstallString", Path.Combine(Config.InstallPath, Config.UninstallExeName));
			}
		}
	}
}
