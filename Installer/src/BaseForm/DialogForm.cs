using System;
using System.Drawing;
using System.Windows.Forms;
using DrawButton;
using Installer.UserControls;

namespace Installer.BaseForm
{
	/// <summary>
	/// 消息类型
	/// </summary>
	public enum MsgState
	{
		Info,
		QA,
		Warn,
		Error,
		Exc
	}

	/// <summary>
	/// 消息框：QA 有“确定”“取消”，其余只有“确定”；确定返回 OK，取消或关闭返回 Cancel
	/// </summary>
	public class DialogForm : IForm
	{
		public DialogForm(MsgState state, string title, string message)
		{
			Image[] icons = { Properties.Resources.msgInfo, Properties.Resources.msgQA, Properties.Resources.msgWarn, Properties.Resources.msgError, Properties.Resources.msgExc };
			LableEx lblTitle = new LableEx { AutoSize = true, FontSizeEx = 15F, ForeColor = Color.Gray, Location = new Point(12, 10), Text = title };
			PicButton btnClose = new PicButton { Image = Properties.Resources.close1, NormalImage = Properties.Resources.close1, OverImage = Properties.Resources.close1_hover, PressImage = Properties.Resources.close1_hover, Location = new Point(330, 8), Size = new Size(20, 20), SizeMode = PictureBoxSizeMode.StretchImage };
			PictureBox picIcon = new PictureBox { Image = icons[(int)state], Location = new Point(24, 56), Size = new Size(40, 40), SizeMode = PictureBoxSizeMode.StretchImage };
			ViewText txtMsg = new ViewText { Text = message, ForeColor = Color.Gray, Location = new Point(80, 60), Size = new Size(260, 64) };
			ButtonEx btnOK = new ButtonEx { Name = "btnOK", Content = "确定", Location = new Point(state == MsgState.QA ? 170 : 260, 136), Size = new Size(80, 30) };
			ButtonEx btnCancel = new ButtonEx { Name = "btnCancel", Content = "取消", Location = new Point(260, 136), Size = new Size(80, 30), Visible = state == MsgState.QA };
			btnClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
			btnOK.Click += (s, e) => DialogResult = DialogResult.OK;
			btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { btnClose, lblTitle, picIcon, txtMsg, btnOK, btnCancel });
			BackColor = Color.White;
			ClientSize = new Size(360, 180);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = title;
		}

		public static DialogResult ShowDialog(IWin32Window owner, MsgState state, string title, string message)
		{
			using (DialogForm form = new DialogForm(state, title, message))
			{
				return form.ShowDialog(owner);
			}
		}
	}
}
