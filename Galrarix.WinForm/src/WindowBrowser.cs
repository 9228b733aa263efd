using System.Windows.Forms;
using NetDimension.NanUI;

namespace Galrarix.WinForm
{
    /// <summary>
    /// 独立窗口。页面通过 win.close(result) 给出结果并关闭窗口: 结果由 WebForm.OpenWindow 返回,
    /// 有 JsCallback 时传给所属窗口的该 JS 函数。后台窗口关闭时只隐藏, 以便再次使用。
    /// </summary>
    public class WindowBrowser : BaseBrowser
    {
        public bool IsBackground { get; set; }

        public string JsCallback { get; set; }

        public string Result { get; set; }

        public WindowBrowser(BaseBrowser owner, string url, string title, string jsCallback, bool drawShadow)
            : base(url, drawShadow)
        {
            Owner = owner;
            Text = title;
            JsCallback = jsCallback;
            GlobalObject.RegisterJSObject(new WindowObject(this));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!string.IsNullOrWhiteSpace(JsCallback))
            {
                (Owner as BaseBrowser)?.ExecuteCallback(JsCallback, Result);
            }
            if (IsBackground && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }

    /// <summary>
    /// 窗口页面的 JS 对象
    /// </summary>
    [JSObject(JSName = "win")]
    public class WindowObject
    {
        private readonly WindowBrowser window;

        public WindowObject(WindowBrowser window)
        {
            this.window = window;
        }

        /// <summary>
        /// 给出结果并关闭窗口
        /// </summary>
        [JSFunction(JSName = "close")]
        public void Close(string result)
        {
            window.RequireUIThread(() =>
            {
                window.Result = result;
                window.Close();
            });
        }
    }
}
