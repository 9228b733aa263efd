/*
 * Menu of six spring types. Each button opens a new, modeless design window owned by this form, so
 * a click always gives a fresh window.
 */
using System;
using System.Windows.Forms;

namespace SpringDesign
{
    /// <summary>
    /// 弹簧设计: 选择弹簧种类, 打开对应的设计窗口
    /// </summary>
    internal partial class Spring : Form
    {
        internal Spring()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            new ban().Show(this);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            new lashen().Show(this);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            new wojuan().Show(this);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            new jiezhui().Show(this);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            new yasuo().Show(this);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            new niuzhuan().Show(this);
        }
    }
}
