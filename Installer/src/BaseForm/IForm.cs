using System.Drawing;
using System.Windows.Forms;

namespace Installer.BaseForm
{
	/// <summary>
	/// 无边框窗体基类，按 BorderWidth 画边框
	/// </summary>
	public class IForm : Form
	{
		public IForm()
		{
			FormBorderStyle = FormBorderStyle.None;
		}

		int _BorderWidth = 1;
		/// <summary>
		/// 边框宽度，0 为无边框
		/// </summary>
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

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderWidth > 0)
			{
				using (Pen pen = new Pen(Color.Gainsboro, BorderWidth))
				{
					e.Graphics.DrawRectangle(pen, BorderWidth / 2, BorderWidth / 2, Width - BorderWidth, Height - BorderWidth);
				}
			}
		}
	}
}
