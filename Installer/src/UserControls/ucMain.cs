using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawButton;
using Installer.BaseForm;

namespace Installer.UserControls
{
    /// <summary>
    /// 安装向导：欢迎轮播与安装目录 -> 安装进度 -> 安装成功（立即体验）或安装失败（重新安装、退出）
    /// </summary>
    public class ucMain : UserControl
    {
        private ucActiveImg ucActiveImg1;
        private PicButton btnInstall;
        private PicButton btnChoose;
        private Panel pnlDir;
        private LableEx lblDir;
        private TextBox txtDir;
        private ButtonEx btnBrowse;
        private LableEx lblWarn;
        private ucDoing ucDoing1;
        private Panel pnlSuccess;
        private PicButton btnStart;
        private Panel pnlError;
        private ViewText txtError;
        private PicButton btnReinstall;
        private PicButton btnQuit;

        public ucMain()
        {
            InitializeComponent();
            // Setting the text after InitializeComponent has wired TextChanged runs
            // txtDir_TextChanged. That sets Config.InstallPath and the warning from the start.
            // DefaultInstallerDir also fills the disk list that IsSysDisk reads.
            txtDir.Text = Utility.DefaultInstallerDir();
            Utility.InstallerStateEvent += Utility_InstallerStateEvent;
        }

        void txtDir_TextChanged(object sender, EventArgs e)
        {
            Config.InstallPath = txtDir.Text;
            // 安装到系统盘时提示
            lblWarn.Visible = Utility.IsSysDisk(txtDir.Text);
        }

        void btnChoose_Click(object sender, EventArgs e)
        {
            pnlDir.Visible = !pnlDir.Visible;
            // Image and NormalImage both switch, so the button shows whether the folder panel is
            // open.
            btnChoose.Image = btnChoose.NormalImage = pnlDir.Visible ? Properties.Resources.choosedir_active : Properties.Resources.choosedir;
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen folder gets ProgramDirName and a trailing separator, the same
                    // form DefaultInstallerDir returns. Picking D:\Apps gives D:\Apps\ plus
                    // ProgramDirName plus "\".
                    txtDir.Text = Path.Combine(dialog.SelectedPath, Config.ProgramDirName) + Path.DirectorySeparatorChar;
                }
            }
        }

        void btnInstall_Click(object sender, EventArgs e)
        {
            // These controls stay hidden from here on. A retry goes through btnReinstall, which
            // never shows them again.
            btnInstall.Visible = btnChoose.Visible = pnlDir.Visible = false;
            Install();
        }

        void btnReinstall_Click(object sender, EventArgs e)
        {
            pnlError.Visible = false;
            Install();
        }

        void Install()
        {
            // The progress view is shown before Start, so it is visible while the install runs.
            ucDoing1.Visible = true;
            // 安装中不允许关闭窗口
            Utility.InstallerState(InstallState.Doing);
            ucDoing1.Start();
        }

        /// <summary>
        /// Only Success and Error change the view. Other states, including the Doing raised by
        /// Install, are ignored.
        /// </summary>
        void Utility_InstallerStateEvent(InstallState state, string info)
        {
            if (state == InstallState.Success)
            {
                ucDoing1.Visible = false;
                pnlSuccess.Visible = true;
            }
            else if (state == InstallState.Error)
            {
                ucDoing1.Visible = false;
                txtError.Text = info;
                pnlError.Visible = true;
            }
        }

        void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // InstallPath already ends with a separator, and Path.Combine appends the exe name
                // to it.
                Process.Start(Path.Combine(Config.InstallPath, Config.MainExeName));
            }
            catch (Exception ex)
            {
                DialogForm.ShowDialog(ParentForm, MsgState.Error, "错误", ex.Message);
                return;
            }
            // The window closes only after the program has started. On failure the error is shown
            // and the installer stays open.
            ParentForm?.Close();
        }

        void btnQuit_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // 安装状态事件是静态的，释放时取消订阅
            if (disposing)
            {
                Utility.InstallerStateEvent -= Utility_InstallerStateEvent;
            }
            base.Dispose(disposing);
        }

        static PicButton NewPicButton(string name, Image normal, Image over, Point location, Size size)
        {
            return new PicButton { Name = name, Image = normal, NormalImage = normal, OverImage = over, PressImage = over, Location = location, Size = size, SizeMode = PictureBoxSizeMode.StretchImage, BackColor = Color.Transparent };
        }

        private void InitializeComponent()
        {
            this.ucActiveImg1 = new ucActiveImg { Name = "ucActiveImg1", Location = new Point(0, 0), Margin = new Padding(0) };
            this.btnInstall = NewPicButton("btnInstall", Properties.Resources.installnow, Properties.Resources.installnow_hover, new Point(220, 310), new Size(160, 44));
            this.btnChoose = NewPicButton("btnChoose", Properties.Resources.choosedir, Properties.Resources.choosedir_hover, new Point(480, 362), new Size(100, 20));
            this.lblDir = new LableEx { AutoSize = true, FontSizeEx = 14F, ForeColor = Color.Gray, Location = new Point(15, 14), Text = "安装目录：" };
            this.txtDir = new TextBox { Name = "txtDir", Location = new Point(95, 10), Size = new Size(390, 23) };
            this.btnBrowse = new ButtonEx { Name = "btnBrowse", Content = "浏览", Location = new Point(500, 8), Size = new Size(80, 28) };
            this.lblWarn = new LableEx { Name = "lblWarn", AutoSize = true, ForeColor = Color.Coral, Location = new Point(95, 40), Text = "安装到系统盘会占用系统盘空间，建议选择其他磁盘", Visible = false };
            this.pnlDir = new Panel { Name = "pnlDir", BackColor = Color.White, Location = new Point(0, 240), Size = new Size(600, 64), Visible = false };
            this.ucDoing1 = new ucDoing { Name = "ucDoing1", Location = new Point(0, 258), Visible = false };
            this.btnStart = NewPicButton("btnStart", Properties.Resources.startnow, Properties.Resources.startnow_hover, new Point(420, 44), new Size(140, 44));
            this.pnlSuccess = new Panel { Name = "pnlSuccess", BackColor = Color.White, Location = new Point(0, 258), Size = new Size(600, 132), Visible = false };
            this.txtError = new ViewText { Name = "txtError", ForeColor = Color.Gray, Location = new Point(100, 20), Size = new Size(300, 96) };
            this.btnReinstall = NewPicButton("btnReinstall", Properties.Resources.btnreinstaller, Properties.Resources.btnreinstaller_hover, new Point(420, 20), new Size(140, 40));
            this.btnQuit = NewPicButton("btnQuit", Properties.Resources.btnquit, Properties.Resources.btnquit, new Point(420, 72), new Size(140, 40));
            this.pnlError = new Panel { Name = "pnlError", BackColor = Color.White, Location = new Point(0, 258), Size = new Size(600, 132), Visible = false };
            this.SuspendLayout();
            this.pnlDir.Controls.AddRange(new Control[] { this.lblDir, this.txtDir, this.btnBrowse, this.lblWarn });
            this.pnlSuccess.Controls.AddRange(new Control[] {
                new PictureBox { Image = Properties.Resources.success, Location = new Point(40, 40), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.StretchImage },
                new LableEx { AutoSize = true, FontSizeEx = 18F, ForeColor = Color.Gray, Location = new Point(100, 52), Text = "安装完成" },
                this.btnStart });
            this.pnlError.Controls.AddRange(new Control[] {
                new PictureBox { Image = Properties.Resources.error, Location = new Point(40, 40), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.StretchImage },
                this.txtError, this.btnReinstall, this.btnQuit });
            this.txtDir.TextChanged += new EventHandler(this.txtDir_TextChanged);
            this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnInstall.Click += new EventHandler(this.btnInstall_Click);
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnReinstall.Click += new EventHandler(this.btnReinstall_Click);
            this.btnQuit.Click += new EventHandler(this.btnQuit_Click);
            // 先加入的控件在上层，轮播图在最底层
            this.Controls.AddRange(new Control[] { this.btnInstall, this.btnChoose, this.pnlDir, this.ucDoing1, this.pnlSuccess, this.pnlError, this.ucActiveImg1 });
            this.Name = "ucMain";
            this.Size = new Size(600, 390);
            this.ResumeLayout(false);
        }
    }
}
