/*
 * Connects the tolerance window to SolidWorks: it follows the active document, listens for
 * selections in drawings and for mouse clicks in the first model view, and detaches every handler
 * on closing. Each re-attach removes the old handler first, so repeated calls do not stack
 * subscriptions.
 */
using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal partial class frmTol
    {
        /// <summary>
        /// 打开窗口: 记下标题与页面外的边距, 连接当前文档的选择与鼠标事件及活动文档的切换, 打开轴偏差页面
        /// </summary>
        private void frmTol_Load_1(object sender, EventArgs e)
        {
            baseText = this.Text;
            // Size the form adds around panel1.
            xadd = this.Width - panel1.Width;
            yadd = this.Height - panel1.Height;
            // 确定按钮在页面左上方的空白处
            btnOK.BringToFront();
            SetNewDocument();
            // Uses the swModel set by SetNewDocument, so it must come after it.
            MouseClickreg();
            AllData.iSwApp.ActiveModelDocChangeNotify += SwEventPtr_ActiveModelDocChangeNotify;
            轴偏差ToolStripMenuItem_Click(null, null);
        }

        private void frmTol_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            AllData.iSwApp.ActiveModelDocChangeNotify -= SwEventPtr_ActiveModelDocChangeNotify;
            if (swDrow != null)
                swDrow.NewSelectionNotify -= swDrow_NewSelectionNotify;
            if (swMouse != null)
                swMouse.MouseSelectNotify -= swMouse_MouseSelectNotify;
        }

        /// <summary>
        /// 取当前活动文档; 是工程图时响应其中的新选择
        /// </summary>
        private void SetNewDocument()
        {
            if (swDrow != null)
                swDrow.NewSelectionNotify -= swDrow_NewSelectionNotify;
            swModel = AllData.iSwApp.ActiveDoc;
            // Null when the active document is not a drawing, so selections are only followed in
            // drawings.
            swDrow = swModel as SolidWorks.Interop.sldworks.DrawingDoc;
            if (swDrow != null)
                swDrow.NewSelectionNotify += swDrow_NewSelectionNotify;
        }

        /// <summary>
        /// 响应当前文档视图中的鼠标单击 (插入形位公差)
        /// </summary>
        private void MouseClickreg()
        {
            if (swMouse != null)
                swMouse.MouseSelectNotify -= swMouse_MouseSelectNotify;
            swMouse = null;
            // With no active document there is no view, and swMouse stays null.
            if (swModel == null)
                return;
            swView = swModel.GetFirstModelView();
            swMouse = swView.GetMouse();
            swMouse.MouseSelectNotify += swMouse_MouseSelectNotify;
        }
    }
}
