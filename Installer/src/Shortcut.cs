using System;
using System.IO;
using System.Text;

namespace Installer
{
	/// <summary>
	/// 快捷方式：按 Shell Link (.lnk) 二进制格式写文件，目标路径放在 LinkInfo 中
	/// </summary>
	public class Shortcut
	{
		/// <summary>
		/// 目标路径
		/// </summary>
		public string Path { get; set; }
		public string Arguments { get; set; }
		public string WorkingDirectory { get; set; }
		public string Description { get; set; }

		public void Save(string lnkFilePath)
		{
			// StringData 依次为 NAME、WORKING_DIR、COMMAND_LINE_ARGUMENTS，各有一个标志位
			string[] strings = { Description, WorkingDirectory, Arguments };
			int[] bits = { 0x04, 0x10, 0x20 };
			int flags = 0x02 | 0x80;   // HasLinkInfo | IsUnicode
			for (int i = 0; i < strings.Length; i++)
			{
				if (!string.IsNullOrEmpty(strings[i])) flags |= bits[i];
			}
			byte[] ansi = Encoding.Default.GetBytes(Path + "\0");
			byte[] uni = Encoding.Unicode.GetBytes(Path + "\0");
			int pathOffset = 0x24 + 0x11;   // LinkInfo 头 + VolumeID
			using (BinaryWriter w = new BinaryWriter(File.Create(lnkFilePath)))
			{
				// ShellLinkHeader：大小、CLSID、标志，其余（属性、时间、图标、显示方式、热键）为 0
				w.Write(0x4C);
				w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
				w.Write(flags);
				w.Write(new byte[0x4C - 0x18]);
				// LinkInfo：VolumeIDAndLocalBasePath，路径各有 ANSI 与 Unicode 两份
				w.Write(pathOffset + ansi.Length + 1 + uni.Length + 2);
				w.Write(0x24);
				w.Write(1);
				w.Write(0x24);
				w.Write(pathOffset);
				w.Write(0);
				w.Write(pathOffset + ansi.Length);
				w.Write(pathOffset + ansi.Length + 1);
				w.Write(pathOffset + ansi.Length + 1 + uni.Length);
				// VolumeID：大小、固定磁盘、序列号、卷标偏移、空卷标
				w.Write(0x11);
				w.Write(3);
				w.Write(0);
				w.Write(0x10);
				w.Write((byte)0);
				w.Write(ansi);
				w.Write((byte)0);
				w.Write(uni);
				w.Write((short)0);
				foreach (string s in strings)
				{
					if (string.IsNullOrEmpty(s)) continue;
					w.Write((short)s.Length);
					w.Write(Encoding.Unicode.GetBytes(s));
				}
				// TerminalBlock
				w.Write(0);
			}
		}
	}
}
