using System;
using System.IO;

namespace Installer
{
	/// <summary>
	/// 安装日志：在安装目录的 install.log 中记下释放的文件 (F) 和目录 (D)，供卸载使用
	/// </summary>
	public static class InstallerLog
	{
		public static void AddFileLog(string name, bool isFile)
		{
			// 目录事件在创建安装目录之前发出
			Directory.CreateDirectory(Config.InstallPath);
			File.AppendAllText(Path.Combine(Config.InstallPath, "install.log"), (isFile ? "F|" : "D|") + name + Environment.NewLine);
		}
	}
}
