/*
 * Tests WebForm.OpenWindow, which blocks until the page closes and then returns its close value.
 * Also tests md.OpenWindow called from a page, which sets the page as owner, calls a script back
 * with the result, and keeps background windows hidden for reuse. Opened finds the last visible
 * WindowBrowser with a given URL.
 */
using System.Linq;
using System.Windows.Forms;
using Galrarix.WinForm;
using Xunit;

namespace Tests.WinForm
{
    [Collection("WinForm")]
    public class WindowTests
    {
        static WindowBrowser Opened(string url) => Application.OpenForms.OfType<WindowBrowser>().LastOrDefault(w => w.Url?.ToString() == url && w.Visible);

        [Fact]
        public void OpenWindow_IsModal_AndReturnsWhatThePageCloses() => Ui.Run(() =>
        {
            var url = "http://local.test/web/login.html?acc=li";
            // OpenWindow blocks this thread, so a WinForms timer, whose Tick runs on the UI thread
            // during the modal loop, polls every 50 ms and closes the window once it is visible.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var window = Opened(url);
                if (window == null) return;
                // Stopped before closing, so a later tick doesn't try to close the window again.
                timer.Stop();
                Ui.Js<WindowObject>(window, "win").Close("ok");
            };
            timer.Start();

            Assert.Equal("ok", WebForm.OpenWindow(url, "登录", 380, 550));
            timer.Dispose();
            Assert.Null(Opened(url));
        });

        [Fact]
        public void OpenWindow_FromAPage_CallsItBackWithTheResult_BackgroundOnesHideAndAreReused() => Ui.Run(() =>
        {
            var page = Ui.Loaded(new BaseBrowser("http://local.test/web/page.html"));
            var md = Ui.Js<BaseObject>(page, "md");

            md.OpenWindow("http://local.test/web/pick.html", "选择", 300, 200, "onPicked");
            Assert.True(Ui.Pump(() => Opened("http://local.test/web/pick.html") != null));
            var pick = Opened("http://local.test/web/pick.html");
            Assert.Same(page, pick.Owner);
            // The apostrophe and newline check that the callback argument is escaped as \' and \n.
            Ui.Js<WindowObject>(pick, "win").Close("it's\nhere");
            Assert.True(Ui.Pump(() => pick.IsDisposed));
            Assert.Contains("onPicked('it\\'s\\nhere')", Ui.Scripts(page));

            var viewer = "http://local.test/web/imgviewer.html";
            // The final true marks a background window: closing it hides the form but does not
            // dispose it.
            md.OpenWindow(viewer, "图片浏览", 400, 300, null, true);
            Assert.True(Ui.Pump(() => Opened(viewer) != null));
            var first = Opened(viewer);
            Ui.Js<WindowObject>(first, "win").Close(null);
            Assert.True(Ui.Pump(() => !first.Visible));
            Assert.False(first.IsDisposed);
            // Reopening with a 0 by 0 size reuses the hidden form. It shows again with the new
            // callback and keeps its width of 400.
            md.OpenWindow(viewer, "图片浏览", 0, 0, "onViewed", true);
            Assert.True(Ui.Pump(() => first.Visible));
            Assert.Equal("onViewed", first.JsCallback);
            Assert.Equal(400, first.Width);
            page.Dispose();
        });
    }
}
