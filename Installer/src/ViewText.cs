/*
 * A control that paints its Text string in its Font and ForeColor, wrapped inside the client area,
 * and repaints whenever Text is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
	/// <summary>
	/// 文本描述控件
	/// </summary>
	public class ViewText : Control
	{
		private string _Text = "文本描述";
		/// <summary>
		/// 显示文本
		/// </summary>
		[Description("显示文本")]
		public new string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle clientRectangle = new Rectangle(0, 0, Width, Height);
			Graphics g = e.Graphics;
			// Text here is the hiding property, not the base Control.Text.
			g.DrawString(Text, this.Font, new SolidBrush(this.ForeColor), clientRectangle);
		}
	}
}
