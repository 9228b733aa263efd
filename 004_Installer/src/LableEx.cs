using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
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
			// the assigned Font is kept and the style is always regular.
			this.Font = new Font(this.Font.FontFamily.Name, FontSizeEx, FontStyle.Regular, GraphicsUnit.Pixel, 134);
			base.OnPaint(e);
		}
		private float _FontSizeEx = 13;
	}
}
