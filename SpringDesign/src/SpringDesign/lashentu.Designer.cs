namespace SpringDesign
{
    partial class lashentu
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lashentu));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.d = new System.Windows.Forms.Label();
            this.dm2 = new System.Windows.Forms.Label();
            this.hj = new System.Windows.Forms.Label();
            this.hn = new System.Windows.Forms.Label();
            this.h1 = new System.Windows.Forms.Label();
            this.h0 = new System.Windows.Forms.Label();
            this.p1 = new System.Windows.Forms.Label();
            this.pn = new System.Windows.Forms.Label();
            this.pj = new System.Windows.Forms.Label();
            this.l = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(368, 320);
            this.pictureBox1.TabIndex = 4;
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
            this.textBox1.Size = new System.Drawing.Size(219, 149);
            this.textBox1.TabIndex = 5;
            // 
            // d
            // 
            this.d.AutoSize = true;
            this.d.Location = new System.Drawing.Point(153, 283);
            this.d.Name = "d";
            this.d.Size = new System.Drawing.Size(11, 12);
            this.d.TabIndex = 6;
            this.d.Text = "0";
            // 
            // dm2
            // 
            this.dm2.AutoSize = true;
            this.dm2.Location = new System.Drawing.Point(134, 226);
            this.dm2.Name = "dm2";
            this.dm2.Size = new System.Drawing.Size(11, 12);
            this.dm2.TabIndex = 7;
            this.dm2.Text = "0";
            // 
            // hj
            // 
            this.hj.AutoSize = true;
            this.hj.Location = new System.Drawing.Point(150, 161);
            this.hj.Name = "hj";
            this.hj.Size = new System.Drawing.Size(11, 12);
            this.hj.TabIndex = 8;
            this.hj.Text = "0";
            // 
            // hn
            // 
            this.hn.AutoSize = true;
            this.hn.Location = new System.Drawing.Point(150, 132);
            this.hn.Name = "hn";
            this.hn.Size = new System.Drawing.Size(11, 12);
            this.hn.TabIndex = 9;
            this.hn.Text = "0";
            // 
            // h1
            // 
            this.h1.AutoSize = true;
            this.h1.Location = new System.Drawing.Point(132, 115);
            this.h1.Name = "h1";
            this.h1.Size = new System.Drawing.Size(11, 12);
            this.h1.TabIndex = 10;
            this.h1.Text = "0";
            // 
            // h0
            // 
            this.h0.AutoSize = true;
            this.h0.Location = new System.Drawing.Point(116, 92);
            this.h0.Name = "h0";
            this.h0.Size = new System.Drawing.Size(11, 12);
            this.h0.TabIndex = 11;
            this.h0.Text = "0";
            // 
            // p1
            // 
            this.p1.AutoSize = true;
            this.p1.Location = new System.Drawing.Point(228, 62);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(11, 12);
            this.p1.TabIndex = 12;
            this.p1.Text = "0";
            // 
            // pn
            // 
            this.pn.AutoSize = true;
            this.pn.Location = new System.Drawing.Point(245, 53);
            this.pn.Name = "pn";
            this.pn.Size = new System.Drawing.Size(11, 12);
            this.pn.TabIndex = 13;
            this.pn.Text = "0";
            // 
            // pj
            // 
            this.pj.AutoSize = true;
            this.pj.Location = new System.Drawing.Point(281, 37);
            this.pj.Name = "pj";
            this.pj.Size = new System.Drawing.Size(11, 12);
            this.pj.TabIndex = 14;
            this.pj.Text = "0";
            // 
            // l
            // 
            this.l.AutoSize = true;
            this.l.Location = new System.Drawing.Point(128, 303);
            this.l.Name = "l";
            this.l.Size = new System.Drawing.Size(11, 12);
            this.l.TabIndex = 6;
            this.l.Text = "0";
            // 
            // lashentu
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
            this.Controls.Add(this.dm2);
            this.Controls.Add(this.l);
            this.Controls.Add(this.d);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "lashentu";
            this.Text = "弹簧设计助手——拉伸弹簧工作图";
            this.Load += new System.EventHandler(this.lashentu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label d;
        private System.Windows.Forms.Label dm2;
        private System.Windows.Forms.Label hj;
        private System.Windows.Forms.Label hn;
        private System.Windows.Forms.Label h1;
        private System.Windows.Forms.Label h0;
        private System.Windows.Forms.Label p1;
        private System.Windows.Forms.Label pn;
        private System.Windows.Forms.Label pj;
        private System.Windows.Forms.Label l;
    }
}
