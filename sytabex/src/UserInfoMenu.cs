/*
 * Draws a menu item by hand, showing the user name in bold dark text with the signature in gray
 * beneath it. Each text sits in a fixed rectangle and is trimmed with an ellipsis when too long.
 * Setting either property repaints the item, and an empty signature is replaced with placeholder
 * text. Hovering over either rectangle sets the tooltip to that full text and shows a hand cursor.
 * Pressing any mouse button raises ItemClick.
 */
using Galrarix.Melretra;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace sytabex
{
    public class UserInfoMenu : ToolStripMenuItem
    {
        private string _UserName = null;
        private string _Resume = null;
        private Font UserNameFont = new Font(new FontFamily("微软雅黑"), 16, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));

        private Font ResumeFont = new Font(new FontFamily("宋体"), 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));

        /// <summary>
        /// Coordinates are relative to the item: the name spans y 9–29 and the signature y 35–49.
        /// Because these ranges never overlap, at most one of the hover checks in OnMouseMove
        /// matches.
        /// </summary>
        private Rectangle ResumeRect = new Rectangle { X = 12, Y = 35, Width = 146, Height = 14 };
        private Rectangle UserNameRect = new Rectangle { X = 12, Y = 9, Width = 150, Height = 20 };
        private IContainer components = null;

        public UserInfoMenu() : base()
        {
            this.InitializeComponent();
            this.AutoToolTip = true;
            this.Margin = Padding.Empty;
            this.Padding = Padding.Empty;
        }

        [Category("扩展属性"), Description("用户名称")]
        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                Invalidate();
            }
        }

        [Category("扩展属性"), Description("签名信息")]
        public string Resume
        {
            get { return _Resume; }
            set
            {
                // Null, empty or whitespace becomes "无签名信息", so once set Resume is never blank.
                // Before the first set it is null and nothing is drawn.
                if (string.IsNullOrWhiteSpace(value))
                    _Resume = "无签名信息";
                else
                    _Resume = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var g = pe.Graphics;
            g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            // base.OnPaint is not called, so the default item look is replaced by this white fill
            // and the two texts.
            g.FillRectangle(new SolidBrush(Color.White), pe.ClipRectangle);
            if (!string.IsNullOrWhiteSpace(UserName))
            {
                g.DrawString(UserName, UserNameFont, new SolidBrush(Color.FromArgb(0xFF, 37, 37, 37)), UserNameRect, new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
            }
            if (!string.IsNullOrWhiteSpace(Resume))
            {
                g.DrawString(Resume, ResumeFont, new SolidBrush(Color.FromArgb(0xFF, 0x77, 0x77, 0x77)), ResumeRect, new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
            }
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            if (ResumeRect.Contains(mea.Location))
            {
                ToolTipText = Resume;
                Cursor.Current = Cursors.Hand;
            }
            if (UserNameRect.Contains(mea.Location))
            {
                ToolTipText = UserName;
                Cursor.Current = Cursors.Hand;
            }
            base.OnMouseMove(mea);
        }

        public event EventHandler<EventArgs> ItemClick;


        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Raised on any button press, before the base handling, with the MouseEventArgs passed
            // through as plain EventArgs.
            ItemClick?.Invoke(this, e);
            base.OnMouseDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
