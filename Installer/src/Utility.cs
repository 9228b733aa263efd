using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Installer
{
	/// <summary>
	/// 静态类
	/// </summary>
	public static class Utility
	{
		// 固定磁盘分区
		static List<HardDiskPartition> listDisk;
		/// <summary>
		/// Since .Net framework 3.5
		/// </summary>
		/// <param name="control"></param>
		/// <param name="action"></param>
		public static void UIInvokeRequired(this Control control, Action action)
		{
			// Invoke is synchronous, so a worker thread waits here until the action has finished
			// on the UI thread.
			if (control.InvokeRequired)
			{
				control.Invoke(action);
			}
			else
			{
				action();
			}
		}
		/// <summary>
		/// 安装状态委托
		/// </summary>
		/// <param name="state"></param>
		/// <param name="info"></param>
		public delegate void InstallerStateEventHandler(InstallState state, string info);
		/// <summary>
		/// 安装状态事件
		/// </summary>
		public static event InstallerStateEventHandler InstallerStateEvent;
		/// <summary>
		/// 设置安装状态
		/// </summary>
		/// <param name="state"></param>
		/// <param name="info"></param>
		public static void InstallerState(InstallState state, string info = "")
		{
			Config.StateNow = state;
			// StateNow is updated even when there are no subscribers.
			InstallerStateEvent?.Invoke(state, info);
		}
		/// <summary>
		/// 获取固定磁盘分区
		/// </summary>
		public static void GetAllDisk()
		{
			try
			{
				// The list is only created once and is appended to, so each further call adds the
				// same drives again.
				if (listDisk == null) listDisk = new List<HardDiskPartition>();
				DriveInfo[] drives = DriveInfo.GetDrives();
				for (int i = 0; i < drives.Length; i++)
				{
					HardDiskPartition info = new HardDiskPartition();
					// Only fixed drives are kept; removable, network and optical drives are
					// skipped.
					if (drives[i].DriveType == DriveType.Fixed)   //判断是否是固定磁盘
					{
						// The root name is cut to the drive letter and colon, e.g. "D:\" becomes
						// "D:".
						info.PartitionName = drives[i].Name.Substring(0, 2);
						listDisk.Add(info);
					}
				}
			}
			catch (Exception)
			{

			}
		}
		/// <summary>
		/// 系统默认目录
		/// </summary>
		/// <returns></returns>
		public static string DefaultInstallerDir()
		{
			if (listDisk == null)
			{
				GetAllDisk();
			}
			string sysDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			// Mono 下没有 Program Files 目录 (为空): 装到 /opt 下
			if (sysDir == "")
				sysDir = "/opt";
			if (listDisk != null && listDisk.Count > 0)
			{
				// This takes the first partition, in GetDrives order, whose IsPrimary is false.
				HardDiskPartition hdw = listDisk.Find((x) => !x.IsPrimary);
				if (hdw != null)
				{
					// For example, "D:" gives "D:\" + ProgramDirName + "\". Both returns end with
					// a separator.
					return hdw.PartitionName + "\\" + Config.ProgramDirName + "\\";
				}
			}
			return Path.Combine(sysDir, Config.ProgramDirName) + Path.DirectorySeparatorChar;
		}
		/// <summary>
		/// 是否是系统盘
		/// </summary>
		/// <param name="dirName"></param>
		/// <returns></returns>
		public static bool IsSysDisk(string dirName)
		{
			// This expects listDisk to be filled first by GetAllDisk or DefaultInstallerDir. For
			// example, "d:\App" gives "d"; a path without a colon is compared whole.
			string str = dirName.Split(':')[0];
			HardDiskPartition hdw = listDisk.Find((x) => x.IsPrimary);
			if (hdw != null)
			{
				// Drive letters are compared without regard to case.
				return str.ToLower() == hdw.PartitionName.Split(':')[0].ToLower();
			}
			return false;
		}
	}
}
