using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Interop.Office.Core
{
    /// <summary>
    /// 字符串与提示相关的公共方法
    /// </summary>
    public class StringOperate
    {
        /// <summary>
        /// SolidWorks 中文名称与英文名称对照 (长的在前, 先替换)
        /// </summary>
        private static readonly string[,] names =
        {
            { "螺旋线/涡状线", "Helix/Spiral" }, { "组合曲线", "CompCurve" }, { "前视基准面", "Front Plane" },
            { "上视基准面", "Top Plane" }, { "右视基准面", "Right Plane" }, { "正视于", "Normal To" },
            { "等轴测", "Isometric" }, { "草图", "Sketch" }, { "圆弧", "Arc" }, { "曲线", "Curve" },
            { "旋转", "Revolve" }, { "镜向", "Mirror" }, { "原点", "Origin" }
        };

        /// <summary>
        /// 提示框
        /// </summary>
        public static void Alert(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Alert(string msg, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(msg, caption, buttons, icon);
        }

        /// <summary>
        /// 中文 SolidWorks 中的名称 (特征、视图) 转为当前 SolidWorks 语言下的名称
        /// </summary>
        public static string CEN(string name)
        {
            string language = AllData.iSwApp?.GetCurrentLanguage() ?? "";
            if (language == "" || language.StartsWith("chinese"))
                return name;
            for (int i = 0; i < names.GetLength(0); i++)
                name = name.Replace(names[i, 0], names[i, 1]);
            return name;
        }

        /// <summary>
        /// 繁体中文系统下把简体文字转为繁体, 其它系统原样返回
        /// </summary>
        public static string Big5Convert(string text)
        {
            string culture = CultureInfo.CurrentUICulture.Name;
            if (string.IsNullOrEmpty(text) || !(culture == "zh-TW" || culture == "zh-HK" || culture == "zh-MO" || culture.StartsWith("zh-Hant")))
                return text;
            return Strings.StrConv(text, VbStrConv.TraditionalChinese, 0x0804);
        }

        /// <summary>
        /// 窗口及其所有控件的文字做繁体转换
        /// </summary>
        public static void Big5Convert(Control control)
        {
            if (control == null)
                return;
            control.Text = Big5Convert(control.Text);
            foreach (Control child in control.Controls)
                Big5Convert(child);
        }

        /// <summary>
        /// 写文本文件, 已有则覆盖
        /// </summary>
        public void WriteTextFileCreate(string path, string text, Encoding enc)
        {
            File.WriteAllText(path, text, enc);
        }
    }

    /// <summary>
    /// StringOperate 的扩展方法形式
    /// </summary>
    public static class StringOperateExt
    {
        public static string CEN(this string name) => StringOperate.CEN(name);

        public static void Alert(this string msg) => StringOperate.Alert(msg);

        public static string Big5Convert(this string text) => StringOperate.Big5Convert(text);
    }
}
