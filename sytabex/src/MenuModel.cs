using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sytabex
{
    /// <summary>
    /// 托盘菜单 (以及页头菜单) 的项: 主窗口, 工作台, 设置, 退出
    /// </summary>
    public enum TrayMenuType
    {
        Main,
        Desk,
        Set,
        Quit
    }

    /// <summary>
    /// 功能菜单项的类型: 功能 (点击时执行 Param 命令), 分隔符
    /// </summary>
    public enum MenuType
    {
        Func,
        Separator
    }

    /// <summary>
    /// 功能菜单项
    /// </summary>
    public class MenuItemModel
    {
        public MenuType menuType { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 点击时执行的命令 ("键:数据", 交给 MelretraCommon.FuncJump)
        /// </summary>
        public string Param { get; set; }
        public Bitmap Icon { get; set; }
        public List<MenuItemModel> Child { get; set; }
        public string ToolTip { get; set; }
    }

    /// <summary>
    /// 菜单绘制: 白底, 鼠标所在的项用 SelectedItemBrush 的颜色
    /// </summary>
    public class ToolStripMenuItemColors : ToolStripProfessionalRenderer
    {
        public Color SelectedItemBrush { get; set; } = Color.FromArgb(0xFF, 226, 226, 226);

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            using (var brush = new SolidBrush(e.Item.Selected && e.Item.Enabled ? SelectedItemBrush : Color.White))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
            }
        }
    }
}
