/*
 * A rounded, owner-drawn button built on a panel. Each appearance setter stores its value and
 * calls Invalidate so the next paint uses it, and the mouse overrides flip IsMouseOver and
 * IsMouseDown before repainting. OnPaint reads those two flags to pick one of three background and
 * text color pairs, with the pressed state taking priority over hover. It then outlines and fills
 * the path from DrawRoundRect and draws Content centered horizontally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
	/// <summary>
	/// 开始安装控件
	/// </summary>
	public class ButtonEx : Panel
	{
		public ButtonEx()
		{
			// These styles make the control paint itself entirely in OnPaint, double-buffered
			// against flicker; SupportsTransparentBackColor has to be on before the BackColor
			// assignment below, or setting Color.Transparent throws ArgumentException.
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);
			BackColor = Color.Transparent;
			// 刷新显示
			UpdateStyles();
		}

		#region 属性

		Color _BorderColor = Color.Gray;
		/// <summary>
		/// 边框颜色
		/// </summary>
		[Description("边框颜色")]
		public Color BorderColor
		{
			get
			{
				return _BorderColor;
			}
			set
			{
				_BorderColor = value;
				Invalidate();
			}
		}

		int _BorderWidth = 1;
		/// <summary>
		/// 边框宽度
		/// </summary>
		[Description("边框宽度")]
		public int BorderWidth
		{
			get
			{
				return _BorderWidth;
			}
			set
			{
				_BorderWidth = value;
				Invalidate();
			}
		}

		Color _BackgroundColor = Color.White;
		/// <summary>
		/// 背景颜色
		/// </summary>
		[Description("背景颜色")]
		public Color BackgroundColor
		{
			get
			{
				return _BackgroundColor;
			}
			set
			{
				_BackgroundColor = value;
				Invalidate();
			}
		}

		Color _OverBackgroundColor = Color.LightGray;
		/// <summary>
		/// 鼠标悬浮背景颜色
		/// </summary>
		[Description("鼠标悬浮背景颜色")]
		public Color OverBackgroundColor
		{
			get
			{
				return _OverBackgroundColor;
			}
			set
			{
				_OverBackgroundColor = value;
				Invalidate();
			}
		}

		Color _PressBackgroundColor = Color.White;
		/// <summary>
		/// 鼠标按下背景颜色
		/// </summary>
		[Description("鼠标按下背景颜色")]
		public Color PressBackgroundColor
		{
			get
			{
				return _PressBackgroundColor;
			}
			set
			{
				_PressBackgroundColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Radius is passed to DrawRoundRect as the arc's width and height, so it is the diameter
		/// of each corner arc; 10 gives a corner rounded with radius 5.
		/// </summary>
		int _Radius = 10;
		/// <summary>
		/// 圆角
		/// </summary>
		[Description("圆角")]
		public int Radius
		{
			get
			{
				return _Radius;
			}
			set
			{
				_Radius = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The property hides Control.ForeColor with new, so OnPaint reads this field, while code
		/// that handles the button as a plain Control reads and writes the inherited color instead.
		/// </summary>
		Color _ForeColor = Color.Gray;
		/// <summary>
		/// 默认字体颜色
		/// </summary>
		[Description("默认字体颜色")]
		public new Color ForeColor
		{
			get
			{
				return _ForeColor;
			}
			set
			{
				_ForeColor = value;
				Invalidate();
			}
		}

		Color _OverFontColor = Color.Gray;
		/// <summary>
		/// 鼠标滑过字体颜色
		/// </summary>
		[Description("鼠标悬浮字体颜色")]
		public Color OverFontColor
		{
			get
			{
				return _OverFontColor;
			}
			set
			{
				_OverFontColor = value;
				Invalidate();
			}
		}

		Color _PressFontColor = Color.Gray;
		/// <summary>
		/// 鼠标按下字体颜色
		/// </summary>
		[Description("鼠标按下字体颜色")]
		public Color PressFontColor
		{
			get
			{
				return _PressFontColor;
			}
			set
			{
				_PressFontColor = value;
				Invalidate();
			}
		}

		string _Content = "按钮文本";
		/// <summary>
		/// 显示文本
		/// </summary>
		[Description("显示文本")]
		public string Content
		{
			get
			{
				return _Content;
			}
			set
			{
				_Content = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Set only by the mouse overrides below, so callers can read the visual state but not
		/// force it.
		/// </summary>
		public bool IsMouseOver { get; private set; } = false;

		public bool IsMouseDown { get; private set; } = false;
		#endregion

		#region 事件
		protected override void OnMouseEnter(EventArgs e)
		{
			//鼠标进入时，进入悬浮状态，并刷新
			IsMouseOver = true;
			Invalidate();
			// The base call comes after the state change, so MouseEnter handlers already see
			// IsMouseOver as true.
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			//鼠标离开时，取消悬浮和按下状态，并刷新
			IsMouseDown = false;
			IsMouseOver = false;
			// Clearing IsMouseDown here too keeps the pressed look from sticking when the button
			// is pressed and the pointer is dragged out before release.
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			//鼠标按下时，按下状态，并刷新
			IsMouseDown = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			//鼠标放开时，取消按下状态，并刷新
			IsMouseDown = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			var g = pevent.Graphics;
			var clientRectangle = new Rectangle(0, 0, Width, Height);
			//画圆角
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The path is shrunk by 2 in width and 1 in height so the outline stays inside the
			// client area; for Width 100, Height 40 and Radius 10 the right arcs span x 88 to 98
			// and the bottom arcs span y 29 to 39.
			var roundRectangle = DrawRoundRect(clientRectangle.X, clientRectangle.Y, clientRectangle.Width - 2, clientRectangle.Height - 1, Radius);
			//画边框
			g.DrawPath(new Pen(new SolidBrush(BorderColor)), roundRectangle);
			// The text brush is picked in the same branch as the fill, so text and background
			// always come from one state. The text is then drawn at x = (Width - measured width) /
			// 2 and, centered on, y = (Height + 2) / 2 with integer division, so Height 40 gives
			// 21.
			SolidBrush fontBrush = null;
			if (IsMouseDown)
			{
				fontBrush = new SolidBrush(PressFontColor);
				//画背景
				g.FillPath(new SolidBrush(PressBackgroundColor), roundRectangle);
			}
			else
			{
				if (IsMouseOver)
				{
					fontBrush = new SolidBrush(OverFontColor);
					//画背景
					g.FillPath(new SolidBrush(OverBackgroundColor), roundRectangle);
				}
				else
				{
					fontBrush = new SolidBrush(ForeColor);
					//画背景
					g.FillPath(new SolidBrush(BackgroundColor), roundRectangle);
				}
			}
			//文字内容大小
			var size = g.MeasureString(Content, Font);
			//写字
			g.DrawString(Content, Font, fontBrush, ((clientRectangle.Width - size.Width) / 2), ((clientRectangle.Height) + 2) / 2, new StringFormat { LineAlignment = StringAlignment.Center });
		}

		/// <summary>
		/// The four arcs run clockwise from top-left (start 180°) through top-right, bottom-right
		/// and bottom-left, each sweeping 90°, and AddArc joins consecutive arcs with straight
		/// edges. width and height are used as the right and bottom coordinates, not as offsets
		/// from x and y, which matches the only caller passing 0, 0.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
		{
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.AddArc(x, y, radius, radius, 180, 90);
			gp.AddArc(width - radius, y, radius, radius, 270, 90);
			gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
			gp.AddArc(x, height - radius, radius, radius, 90, 90);
			// Closing the figure adds the left edge from the last arc back to the first.
			gp.CloseAllFigures();
			return gp;
		}
		#endregion
	}
}
