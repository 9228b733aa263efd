namespace Installer
{
	/// <summary>
	/// 安装状态
	/// </summary>
	public enum InstallState
	{
		None,
		Start,
		Doing,
		Error,
		Success
	}

	/// <summary>
	/// 安装配置
	/// </summary>
	public static class Config
	{
		/// <summary>
		/// 当前安装状态
		/// </summary>
		public static InstallState StateNow { get; set; } = InstallState.None;
		/// <summary>
		/// 安装目录
		/// </summary>
		public static string InstallPath { get; set; }
		/// <summary>
		/// 安装目录名
		/// </summary>
		public static string ProgramDirName { get; set; } = "Melretra";
		/// <summary>
		/// 产品名（开始菜单目录、卸载信息）
		/// </summary>
		public static string ProductName { get; set; } = "今日制造";
		/// <summary>
		/// 快捷方式名
		/// </summary>
		public static string ShortName { get; set; } = "今日制造";
		/// <summary>
		/// 主程序
		/// </summary>
		public static string MainExeName { get; set; } = "sytabex.exe";
		/// <summary>
		/// 卸载程序
		/// </summary>
		public static string UninstallExeName { get; set; } = "uninstall.exe";
		/// <summary>
		/// SolidWorks 插件注册程序
		/// </summary>
		public static string SwInstallName { get; set; } = "SwAddinInstall.exe";
		/// <summary>
		/// 右键菜单注册程序
		/// </summary>
		public static string WinMenuInstallName { get; set; } = "WinMenuInstall.exe";
	}
}
