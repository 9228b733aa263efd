using System;
using System.Drawing;
using System.Windows.Forms;

namespace Installer.UserControls
{
	/// <summary>
	/// 图片按钮：按鼠标状态切换常态、悬浮、按下图片
	/// </summary>
	public class PicButton : PictureBox
	{
		public PicButton()
		{
			Cursor = Cursors.Hand;
		}

		/// <summary>
		/// 常态图片
		/// </summary>
		public Image NormalImage { get; set; }
		/// <summary>
		/// 鼠标悬浮图片
		/// </summary>
		public Image OverImage { get; set; }
		/// <summary>
		/// 鼠标按下图片
		/// </summary>
		public Image PressImage { get; set; }

		protected override void OnMouseEnter(EventArgs e)
		{
			Image = OverImage;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			Image = NormalImage;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Image = PressImage;
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Image = OverImage;
			base.OnMouseUp(e);
		}
	}
}
