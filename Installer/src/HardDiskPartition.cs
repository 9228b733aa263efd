using System;

namespace Installer
{
	/// <summary>
	/// 磁盘分区
	/// </summary>
	public class HardDiskPartition
	{
		/// <summary>
		/// 分区名，如 "D:"
		/// </summary>
		public string PartitionName { get; set; }
		/// <summary>
		/// 是否是系统盘：与系统所在分区 %SystemDrive%（如 "C:"）相同
		/// </summary>
		public bool IsPrimary
		{
			get
			{
				return string.Equals(PartitionName, Environment.GetEnvironmentVariable("SystemDrive"), StringComparison.OrdinalIgnoreCase);
			}
		}
	}
}
