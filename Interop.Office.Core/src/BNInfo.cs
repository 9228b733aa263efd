/*
 * Holds the settings one button uses to build a part file, plus helpers that pick a bolt row from
 * a grid. FullName joins the static SavePath with OnlyName, and dbThinkness converts dgvLength
 * from millimetres to metres. ListBoxSelectedIndex reads each row's style through ReturnTrueName
 * and picks the closest size on one side of the hole diameter, chosen by leixing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
namespace Interop.Office.Core
{
	class BNInfo
	{
		internal Button btn = null;
		/// <summary>
		/// Static, so it is shared by every instance.
		/// </summary>
		internal static double dbRadius = 0;        //孔半径 (m)
		internal static string SavePath;      //绝对路径
		internal string tnFullPath = "";    //图纸库的路径
		internal string ConfigName = "";    //保存 默认配置名称
		internal string jiedianlei = "";    //树节点类型
		internal string AtttibuetStr = "";  //自定义属性字符
		public string OnlyName;   //文件名
		internal bool bAutoLength;          //筋版参数
		internal string dgvLength;            //筋版参数
		internal bool leixing;              //筋版参数
		#region 构造函数
		internal BNInfo(Button button)
		{
			btn = button;
		}
		#endregion

		//获取当前类中变量对应的实体文件存储的绝对路径
		internal string FullName
		{
			get
			{
				// No separator is inserted, so SavePath must end with one.
				return SavePath + OnlyName + ".SLDPRT";
			}
		}
		internal double dbThinkness
		{
			get
			{
				try
				{
					// For example "12" gives 0.012; text that fails to parse gives 0.
					return Convert.ToDouble(dgvLength) / 1000;
				}
				catch
				{
					return 0;
				}
			}
		}

		//螺栓参数  根据直径选型
		internal void ListBoxSelectedIndex(DataGridView dgv, double diameterHole)
		{
			// Sizes that differ from the hole by 1000 or more are never chosen, and then row 0 is
			// selected.
			double dbGongCha = 1000;
			int index = 0;
			try
			{
				//获取螺栓长度已有的主要规格
				for (int i = 0; i < dgv.Rows.Count; i++)
				{
					// For example "M12×50" becomes "M12" and then "12".
					string pdStr = ReturnTrueName(dgv.Rows[i].Cells["style"].Value.ToString());
					pdStr = pdStr.Replace("M", "").Replace("m", "");
					if (pdStr.Length == 0)
						continue;
					#region
					//如果是六角螺栓
					if (leixing)
					{
						double d = Convert.ToDouble(pdStr);
						// Strictly smaller sizes only: for a 13.5 hole with sizes 12 and 16, 12 is
						// chosen.
						if (d < diameterHole && diameterHole - d < dbGongCha)
						{
							dbGongCha = diameterHole - d;
							index = i;
						}
					}
					else
					{
						//如果是内六角圆柱头螺钉

						double d = Convert.ToDouble(pdStr);
						// Strictly larger sizes only: for a 13.5 hole, 16 is chosen; an equal size
						// never matches.
						if (d > diameterHole && d - diameterHole < dbGongCha)
						{
							dbGongCha = d - diameterHole;
							index = i;
						}
					}
					#endregion
				}

			}
			catch
			{
			}
			dgv.ClearSelection();
			if (dgv.Rows.Count > 0)
				dgv.Rows[index].Cells[0].Selected = true;
		}
		private string ReturnTrueName(string str)
		{
			if (str.Length == 0)
			{
				return str;
			}
			// Removes both ASCII and full-width parentheses, then cuts at the first '×'.
			str = str.Replace("(", "").Replace(")", "").Replace("（", "").Replace("）", "");
			if (str.IndexOf('×') != -1)
			{
				str = str.Remove(str.IndexOf('×'));
			}
			return str;
		}
	}
}
