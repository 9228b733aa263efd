/*
 * Shows a rotating slideshow: a timer ticking every two seconds replaces the picture box image
 * with the next entry of a fixed image list, and wraps back to the first entry after the last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Installer.UserControls
{
    public partial class ucActiveImg : UserControl
    {
        private Timer timer;

        private List<Image> listImage = new List<Image>();

        private int index = 0;

        public ucActiveImg()
        {
            InitializeComponent();
            //为图片集合添加图片
            listImage.Add(Properties.Resources.bg2);
            listImage.Add(Properties.Resources.bg3);
            listImage.Add(Properties.Resources.bg1);
            //为计时器指定Tick事件 
            //也可在窗口设计时通过Tick属性设置
            timer = new Timer();
            //设置timer的Tick事件
            timer.Interval = 2000;
            timer.Tick += new EventHandler(StartActive);
            //要在启动时显示图片，就将Enabled设为True
            timer.Enabled = true;
            //启动计时器
            timer.Start();
        }
        
        private void StartActive(object sender, EventArgs e)
        {
            // Wraps before indexing, so with three images the tick after index 2 has been shown
            // resets index 3 to 0 and shows bg2 again.
            if (index > listImage.Count - 1)
            {
                index = 0;
            }
            //将图片集合中的图片指定给picBox
            picBox.Image = listImage[index];
            index++;
        }
    }
}
