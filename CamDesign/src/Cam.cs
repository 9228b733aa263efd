/*
 * Cam design plugin entry: the host calls Run, which shows a modal chooser with one button per cam
 * type. Each click builds a new design window through that button's factory and shows it modally
 * over the chooser. Load and UnLoad do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Galrarix.Plugin;
using Interop.Office.Core;

namespace CamDesign
{
    public class Cam : IPlugin
    {
        #region IPlugin 成员

        public string Description
        {
            get { return "包含空间圆柱凸轮、平面盘形沟槽凸轮、端面凸轮、凸缘凸轮等凸轮的运动规律设计功能，并生成对应模型。"; }
        }

        public string GUID
        {
            get { return "0207"; }
        }

        public System.Drawing.Image Icon
        {
            get { return null; }
        }

        public string Name
        {
            get { return "凸轮"; }
        }

        public string Version
        {
            get { return "1.0.0"; }
        }

        public void Load()
        {

        }

        public void Run()
        {
            // The using block disposes the chooser once ShowDialog returns, so each Run builds a
            // fresh one.
            using (CamChooser x = new CamChooser())
            {
                x.ShowDialog();
            }
        }

        public void UnLoad()
        {

        }

        #endregion
    }

    /// <summary>
    /// 凸轮类型选择: 每种凸轮一个按钮, 打开对应的设计窗口
    /// </summary>
    public class CamChooser : Form
    {
        public CamChooser()
        {
            Text = StringOperate.Big5Convert("凸轮设计");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(220, 190);
            Add("空间圆柱凸轮", () => new tulun3());
            Add("平面盘形沟槽凸轮", () => new tulun4());
            Add("空间端面凸轮", () => new tulun5());
            Add("带孔端面凸轮", () => new tulun6());
            Add("凸缘凸轮", () => new tulun7());
        }

        private void Add(string text, Func<Form> create)
        {
            Button btn = new Button();
            btn.Text = StringOperate.Big5Convert(text);
            // Buttons stack by how many controls exist already: the five land at y = 12, 46, 80,
            // 114 and 148, and the last ends at 176, inside the 190-pixel client height.
            btn.Location = new Point(20, 12 + Controls.Count * 34);
            btn.Size = new Size(180, 28);
            btn.Click += delegate
            {
                // The window is disposed when its dialog closes, so each click starts with a new
                // one.
                using (Form form = create())
                {
                    form.ShowDialog(this);
                }
            };
            Controls.Add(btn);
        }
    }
}
