/*
 * Main installer window: a form hosting the main user control and an image close button. Every
 * close attempt, including the button's, passes through OnClosing, which reads the shared install
 * state to block the exit or ask for confirmation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Installer.BaseForm;

namespace Installer
{
    public class Main : IForm
    {
        private Installer.UserControls.ucMain ucMain1;
        private Installer.UserControls.PicButton btnClose;
        private IContainer components = null;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In Doing, closing is always cancelled. In Error, Start and None, it is cancelled unless
        /// the question dialog returns OK. Any other state closes without asking.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            switch (Config.StateNow)
            {
            case InstallState.Doing:
                e.Cancel = true;
                DialogForm.ShowDialog(this, MsgState.Info, "提示", "软件正在安装中,无法退出...");
                break;
            case InstallState.Error:
            case InstallState.Start:
            case InstallState.None:
                if (DialogForm.ShowDialog(this, MsgState.QA, "退出", "您是否要退出此次安装?") != DialogResult.OK)
                {
                    e.Cancel = true;
                }
                break;
            default:
                break;
            }

            // The base call comes after Cancel is set, so Closing subscribers see the decision.
            base.OnClosing(e);
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.ucMain1 = new Installer.UserControls.ucMain();
            this.btnClose = new Installer.UserControls.PicButton();
            ((ISupportInitialize)this.btnClose).BeginInit();
            this.SuspendLayout();
            // 
            // ucMain1
            // 
            this.ucMain1.BackColor = Color.Transparent;
            this.ucMain1.Location = new Point(0, 0);
            this.ucMain1.Margin = new Padding(0);
            this.ucMain1.Name = "ucMain1";
            this.ucMain1.Size = new Size(600, 390);
            this.ucMain1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Coral;
            this.btnClose.ForeColor = Color.Transparent;
            this.btnClose.Image = Installer.Properties.Resources.close;
            this.btnClose.Location = new Point(575, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = Installer.Properties.Resources.close;
            this.btnClose.OverImage = Installer.Properties.Resources.closeOver;
            this.btnClose.PressImage = Installer.Properties.Resources.closeOver;
            this.btnClose.Size = new Size(22, 22);
            this.btnClose.TabIndex = 1;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderWidth = 0;
            this.ClientSize = new Size(594, 390);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ucMain1);
            this.Name = "Main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "今日制造客户端安装";
            this.TransparencyKey = Color.Turquoise;
            ((ISupportInitialize)this.btnClose).EndInit();
            this.ResumeLayout(false);
        }
    }
}
