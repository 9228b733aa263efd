namespace Installer.UserControls
{
    partial class ucDoing
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Win32 API

        [System.Runtime.InteropServices.DllImport("shell32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern void SHChangeNotify(uint wEventId, uint uFlags, System.IntPtr dwItem1, System.IntPtr dwItem2);

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new DrawButton.ProgressBarEx();
            this.label1 = new DrawButton.LableEx();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.White;
            this.progressBar1.BorderColor = System.Drawing.Color.Gainsboro;
            this.progressBar1.FontColor = System.Drawing.Color.Gray;
            this.progressBar1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.progressBar1.InnerRadius = 16;
            this.progressBar1.Location = new System.Drawing.Point(15, 64);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Radius = 26;
            this.progressBar1.Size = new System.Drawing.Size(569, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.FontSizeEx = 15F;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(11, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "正在安装...";
            // 
            // ucDoing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Name = "ucDoing";
            this.Size = new System.Drawing.Size(600, 132);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DrawButton.ProgressBarEx progressBar1;
        private DrawButton.LableEx label1;
    }
}
