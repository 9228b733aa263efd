namespace SpringDesign
{
    partial class yasuotu
    {
        /// <summary>
        /// 设计器必需的变量。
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(yasuotu));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pj = new System.Windows.Forms.Label();
            this.pn = new System.Windows.Forms.Label();
            this.p1 = new System.Windows.Forms.Label();
            this.h0 = new System.Windows.Forms.Label();
            this.h1 = new System.Windows.Forms.Label();
            this.hn = new System.Windows.Forms.Label();
            this.hj = new System.Windows.Forms.Label();
            this.t = new System.Windows.Forms.Label();
            this.dm2 = new System.Windows.Forms.Label();
            this.d = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(368, 320);
            this.pictureBox1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(386, 101);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(219, 190);
            // 
            // pj
            // 
            this.pj.AutoSize = true;
            this.pj.Location = new System.Drawing.Point(281, 37);
            this.pj.Name = "pj";
            this.pj.Text = "0";
            // 
            // pn
            // 
            this.pn.AutoSize = true;
            this.pn.Location = new System.Drawing.Point(245, 53);
            this.pn.Name = "pn";
            this.pn.Text = "0";
            // 
            // p1
            // 
            this.p1.AutoSize = true;
            this.p1.Location = new System.Drawing.Point(228, 62);
            this.p1.Name = "p1";
            this.p1.Text = "0";
            // 
            // h0
            // 
            this.h0.AutoSize = true;
            this.h0.Location = new System.Drawing.Point(116, 92);
            this.h0.Name = "h0";
            this.h0.Text = "0";
            // 
            // h1
            // 
            this.h1.AutoSize = true;
            this.h1.Location = new System.Drawing.Point(132, 115);
            this.h1.Name = "h1";
            this.h1.Text = "0";
            // 
            // hn
            // 
            this.hn.AutoSize = true;
            this.hn.Location = new System.Drawing.Point(150, 132);
            this.hn.Name = "hn";
            this.hn.Text = "0";
            // 
            // hj
            // 
            this.hj.AutoSize = true;
            this.hj.Location = new System.Drawing.Point(150, 161);
            this.hj.Name = "hj";
            this.hj.Text = "0";
            // 
            // t
            // 
            this.t.AutoSize = true;
            this.t.Location = new System.Drawing.Point(134, 200);
            this.t.Name = "t";
            this.t.Text = "0";
            // 
            // dm2
            // 
            this.dm2.AutoSize = true;
            this.dm2.Location = new System.Drawing.Point(134, 226);
            this.dm2.Name = "dm2";
            this.dm2.Text = "0";
            // 
            // d
            // 
            this.d.AutoSize = true;
            this.d.Location = new System.Drawing.Point(153, 283);
            this.d.Name = "d";
            this.d.Text = "0";
            // 
            // yasuotu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 398);
            this.Controls.Add(this.pj);
            this.Controls.Add(this.pn);
            this.Controls.Add(this.p1);
            this.Controls.Add(this.h0);
            this.Controls.Add(this.h1);
            this.Controls.Add(this.hn);
            this.Controls.Add(this.hj);
            this.Controls.Add(this.t);
            this.Controls.Add(this.dm2);
            this.Controls.Add(this.d);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "yasuotu";
            this.Text = "弹簧设计助手——压缩弹簧工作图";
            this.Load += new System.EventHandler(this.yasuotu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label pj;
        private System.Windows.Forms.Label pn;
        private System.Windows.Forms.Label p1;
        private System.Windows.Forms.Label h0;
        private System.Windows.Forms.Label h1;
        private System.Windows.Forms.Label hn;
        private System.Windows.Forms.Label hj;
        private System.Windows.Forms.Label t;
        private System.Windows.Forms.Label dm2;
        private System.Windows.Forms.Label d;
    }
}
