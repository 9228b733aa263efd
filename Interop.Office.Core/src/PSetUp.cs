using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 一个零件多配置模式的设置: 零件保存的工作路径
    /// </summary>
    internal class PSetUp : Form
    {
        internal static string strWorkPath = "";

        TextBox txtWorkPath;
        Button btnBrowse;
        Button btnOK;

        internal PSetUp()
        {
            Label label = new Label { Location = new System.Drawing.Point(10, 15), AutoSize = true, Text = "工作路径:" };
            txtWorkPath = new TextBox { Location = new System.Drawing.Point(75, 12), Size = new System.Drawing.Size(220, 21), Text = strWorkPath };
            btnBrowse = new Button { Location = new System.Drawing.Point(300, 11), Size = new System.Drawing.Size(47, 23), Text = "选择" };
            btnOK = new Button { Location = new System.Drawing.Point(272, 45), Size = new System.Drawing.Size(75, 23), Text = "确定" };
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { label, txtWorkPath, btnBrowse, btnOK });
            ClientSize = new System.Drawing.Size(357, 78);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "设置";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == DialogResult.OK)
                txtWorkPath.Text = fb.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            strWorkPath = txtWorkPath.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
