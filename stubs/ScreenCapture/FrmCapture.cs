// Stand-in for the screen-capture library (_SCREEN_CAPTURE.FrmCapture): a full-screen window over a
// screenshot taken when it is created. The user drags a rectangle (a new drag replaces it); 确定, Enter
// or a double click inside it puts the cut image on the clipboard and closes with DialogResult.OK;
// 取消, Esc or a right click closes with Cancel. CutImgLine is the width of the frame drawn round the
// rectangle (1-10), set in the toolbar and read back by the caller, who keeps it for the next capture.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    public class FrmCapture : Form
    {
        readonly Bitmap screen;
        readonly Panel toolbar = new Panel { Size = new Size(220, 30), BackColor = Color.White, Visible = false };
        readonly NumericUpDown lineWidth = new NumericUpDown { Minimum = 1, Maximum = 10, Width = 45, Location = new Point(170, 4) };
        Point start;
        Rectangle cut;

        public FrmCapture()
        {
            var bounds = SystemInformation.VirtualScreen;
            screen = new Bitmap(bounds.Width, bounds.Height);
            using (var g = Graphics.FromImage(screen))
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = bounds;
            TopMost = true;
            ShowInTaskbar = false;
            DoubleBuffered = true;
            KeyPreview = true;
            Cursor = Cursors.Cross;

            var ok = new Button { Text = "确定", Location = new Point(5, 3), Width = 60 };
            var cancel = new Button { Text = "取消", Location = new Point(70, 3), Width = 60 };
            ok.Click += (s, e) => Finish(true);
            cancel.Click += (s, e) => Finish(false);
            lineWidth.ValueChanged += (s, e) => Invalidate();
            toolbar.Controls.AddRange(new Control[] { ok, cancel, new Label { Text = "线宽", Location = new Point(135, 8), AutoSize = true }, lineWidth });
            Controls.Add(toolbar);
        }

        /// <summary>
        /// 选框线宽 (1-10)
        /// </summary>
        public int CutImgLine
        {
            get => (int)lineWidth.Value;
            set => lineWidth.Value = Math.Max(1, Math.Min(10, value));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                Finish(false);
            else if (e.Clicks == 2 && cut.Contains(e.Location))
                Finish(true);
            else if (e.Button == MouseButtons.Left)
            {
                start = e.Location;
                cut = Rectangle.Empty;
                toolbar.Visible = false;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            cut = Rectangle.Intersect(ClientRectangle, Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y)));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || cut.Width == 0 || cut.Height == 0) return;
            // 工具栏放在选框右下方, 下方放不下时放在上方
            toolbar.Left = Math.Max(0, Math.Min(cut.Right, ClientSize.Width) - toolbar.Width);
            toolbar.Top = cut.Bottom + 4 + toolbar.Height <= ClientSize.Height ? cut.Bottom + 4 : Math.Max(0, cut.Top - toolbar.Height - 4);
            toolbar.Visible = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Finish(false);
            else if (e.KeyCode == Keys.Enter) Finish(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(screen, 0, 0);
            using (var shade = new SolidBrush(Color.FromArgb(120, Color.Black)))
            using (var outside = new Region(ClientRectangle))
            {
                outside.Exclude(cut);
                e.Graphics.FillRegion(shade, outside);
            }
            if (cut.Width > 0 && cut.Height > 0)
                using (var pen = new Pen(Color.DodgerBlue, CutImgLine))
                    e.Graphics.DrawRectangle(pen, cut);
        }

        void Finish(bool ok)
        {
            if (ok)
            {
                if (cut.Width == 0 || cut.Height == 0) return;
                // as a Bitmap object (format System.Drawing.Bitmap), the form Mono's clipboard carries too;
                // not disposed: the clipboard may hand the image out later
                Clipboard.SetDataObject(new DataObject(screen.Clone(cut, screen.PixelFormat)), true);
            }
            DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) screen.Dispose();
            base.Dispose(disposing);
        }
    }
}
