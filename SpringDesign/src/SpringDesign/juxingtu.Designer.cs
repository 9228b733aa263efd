namespace SpringDesign
{
    partial class juxingtu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(juxingtu));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.a = new System.Windows.Forms.Label();
            this.b = new System.Windows.Forms.Label();
            this.dm1 = new System.Windows.Forms.Label();
            this.dm2 = new System.Windows.Forms.Label();
            this.dm = new System.Windows.Forms.Label();
            this.t = new System.Windows.Forms.Label();
            this.h0 = new System.Windows.Forms.Label();
            this.lj = new System.Windows.Forms.Label();
            this.ln = new System.Windows.Forms.Label();
            this.l1 = new System.Windows.Forms.Label();
            this.p1 = new System.Windows.Forms.Label();
            this.pn = new System.Windows.Forms.Label();
            this.pj = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 320);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(338, 101);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(251, 149);
            this.textBox1.TabIndex = 3;
            // 
            // a
            // 
            this.a.AutoSize = true;
            this.a.Location = new System.Drawing.Point(118, 292);
            this.a.Name = "a";
            this.a.Size = new System.Drawing.Size(11, 12);
            this.a.TabIndex = 5;
            this.a.Text = "0";
            // 
            // b
            // 
            this.b.AutoSize = true;
            this.b.Location = new System.Drawing.Point(99, 331);
            this.b.Name = "b";
            this.b.Size = new System.Drawing.Size(11, 12);
            this.b.TabIndex = 6;
            this.b.Text = "0";
            // 
            // dm1
            // 
            this.dm1.AutoSize = true;
            this.dm1.Location = new System.Drawing.Point(117, 259);
            this.dm1.Name = "dm1";
            this.dm1.Size = new System.Drawing.Size(11, 12);
            this.dm1.TabIndex = 7;
            this.dm1.Text = "0";
            // 
            // dm2
            // 
            this.dm2.AutoSize = true;
            this.dm2.Location = new System.Drawing.Point(138, 247);
            this.dm2.Name = "dm2";
            this.dm2.Size = new System.Drawing.Size(11, 12);
            this.dm2.TabIndex = 8;
            this.dm2.Text = "0";
            // 
            // dm
            // 
            this.dm.AutoSize = true;
            this.dm.Location = new System.Drawing.Point(287, 255);
            this.dm.Name = "dm";
            this.dm.Size = new System.Drawing.Size(11, 12);
            this.dm.TabIndex = 9;
            this.dm.Text = "0";
            // 
            // t
            // 
            this.t.AutoSize = true;
            this.t.Location = new System.Drawing.Point(195, 179);
            this.t.Name = "t";
            this.t.Size = new System.Drawing.Size(11, 12);
            this.t.TabIndex = 10;
            this.t.Text = "0";
            // 
            // h0
            // 
            this.h0.AutoSize = true;
            this.h0.Location = new System.Drawing.Point(149, 155);
            this.h0.Name = "h0";
            this.h0.Size = new System.Drawing.Size(11, 12);
            this.h0.TabIndex = 11;
            this.h0.Text = "0";
            // 
            // lj
            // 
            this.lj.AutoSize = true;
            this.lj.Location = new System.Drawing.Point(205, 131);
            this.lj.Name = "lj";
            this.lj.Size = new System.Drawing.Size(11, 12);
            this.lj.TabIndex = 12;
            this.lj.Text = "0";
            // 
            // ln
            // 
            this.ln.AutoSize = true;
            this.ln.Location = new System.Drawing.Point(216, 113);
            this.ln.Name = "ln";
            this.ln.Size = new System.Drawing.Size(11, 12);
            this.ln.TabIndex = 13;
            this.ln.Text = "0";
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Location = new System.Drawing.Point(238, 92);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(11, 12);
            this.l1.TabIndex = 14;
            this.l1.Text = "0";
            // 
            // p1
            // 
            this.p1.AutoSize = true;
            this.p1.Location = new System.Drawing.Point(227, 57);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(11, 12);
            this.p1.TabIndex = 15;
            this.p1.Text = "0";
            // 
            // pn
            // 
            this.pn.AutoSize = true;
            this.pn.Location = new System.Drawing.Point(184, 38);
            this.pn.Name = "pn";
            this.pn.Size = new System.Drawing.Size(11, 12);
            this.pn.TabIndex = 16;
            this.pn.Text = "0";
            // 
            // pj
            // 
            this.pj.AutoSize = true;
            this.pj.Location = new System.Drawing.Point(154, 24);
            this.pj.Name = "pj";
            this.pj.Size = new System.Drawing.Size(11, 12);
            this.pj.TabIndex = 17;
            this.pj.Text = "0";
            // 
            // juxingtu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 398);
            this.Controls.Add(this.pj);
            this.Controls.Add(this.pn);
            this.Controls.Add(this.p1);
            this.Controls.Add(this.l1);
            this.Controls.Add(this.ln);
            this.Controls.Add(this.lj);
            this.Controls.Add(this.h0);
            this.Controls.Add(this.t);
            this.Controls.Add(this.dm);
            this.Controls.Add(this.dm2);
            this.Controls.Add(this.dm1);
            this.Controls.Add(this.b);
            this.Controls.Add(this.a);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "juxingtu";
            this.Tag = "3";
            this.Text = "juxingtu";
            this.Load += new System.EventHandler(this.juxingtu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label a;
        private System.Windows.Forms.Label b;
        private System.Windows.Forms.Label dm1;
        private System.Windows.Forms.Label dm2;
        private System.Windows.Forms.Label dm;
        private System.Windows.Forms.Label t;
        private System.Windows.Forms.Label h0;
        private System.Windows.Forms.Label lj;
        private System.Windows.Forms.Label ln;
        private System.Windows.Forms.Label l1;
        private System.Windows.Forms.Label p1;
        private System.Windows.Forms.Label pn;
        private System.Windows.Forms.Label pj;


    }
}
