using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrawButton
{
	/// <summary>
	/// 文本描述控件
	/// </summary>
	public class LableEx : Label
	{
		/// <summary>
		/// 字体大小
		/// </summary>
		[Description("字体大小")]
		public float FontSizeEx
		{
			get
			{
				return _FontSizeEx;
			}
			set
			{
				_FontSizeEx = value;
				Invalidate();
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// A new font is built on every paint from FontSizeEx in pixels, so only the family of
			// the assigned Font is kept and the style is always regular. It is assigned only when it
			// differs: Mono's Font setter repaints on every new instance, which would never end.
			Font font = new Font(this.Font.FontFamily.Name, FontSizeEx, FontStyle.Regular, GraphicsUnit.Pixel, 134);
			if (!font.Equals(this.Font)) this.Font = font;
			base.OnPaint(e);
		}
		private float _FontSizeEx = 13;
	}
}
