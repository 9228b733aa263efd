namespace SpringDesign
{
    partial class niuzhuantu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(niuzhuantu));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.oo = new System.Windows.Forms.Label();
            this.l1 = new System.Windows.Forms.Label();
            this.l2 = new System.Windows.Forms.Label();
            this.d = new System.Windows.Forms.Label();
            this.dm2 = new System.Windows.Forms.Label();
            this.t = new System.Windows.Forms.Label();
            this.h0 = new System.Windows.Forms.Label();
            this.fj = new System.Windows.Forms.Label();
            this.fn = new System.Windows.Forms.Label();
            this.f1 = new System.Windows.Forms.Label();
            this.tj = new System.Windows.Forms.Label();
            this.tn = new System.Windows.Forms.Label();
            this.t1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 320);
            this.pictureBox1.TabIndex = 3;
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
            this.textBox1.TabIndex = 2;
            // 
            // oo
            // 
            this.oo.AutoSize = true;
            this.oo.Location = new System.Drawing.Point(177, 168);
            this.oo.Name = "oo";
            this.oo.Size = new System.Drawing.Size(11, 12);
            this.oo.TabIndex = 4;
            this.oo.Text = "0";
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Location = new System.Drawing.Point(274, 253);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(11, 12);
            this.l1.TabIndex = 5;
            this.l1.Text = "0";
            // 
            // l2
            // 
            this.l2.AutoSize = true;
            this.l2.Location = new System.Drawing.Point(180, 284);
            this.l2.Name = "l2";
            this.l2.Size = new System.Drawing.Size(11, 12);
            this.l2.TabIndex = 6;
            this.l2.Text = "0";
            // 
            // d
            // 
            this.d.AutoSize = true;
            this.d.Location = new System.Drawing.Point(81, 269);
            this.d.Name = "d";
            this.d.Size = new System.Drawing.Size(11, 12);
            this.d.TabIndex = 7;
            this.d.Text = "0";
            // 
            // dm2
            // 
            this.dm2.AutoSize = true;
            this.dm2.Location = new System.Drawing.Point(20, 218);
            this.dm2.Name = "dm2";
            this.dm2.Size = new System.Drawing.Size(11, 12);
            this.dm2.TabIndex = 8;
            this.dm2.Text = "0";
            // 
            // t
            // 
            this.t.AutoSize = true;
            this.t.Location = new System.Drawing.Point(100, 167);
            this.t.Name = "t";
            this.t.Size = new System.Drawing.Size(11, 12);
            this.t.TabIndex = 9;
            this.t.Text = "0";
            // 
            // h0
            // 
            this.h0.AutoSize = true;
            this.h0.Location = new System.Drawing.Point(76, 149);
            this.h0.Name = "h0";
            this.h0.Size = new System.Drawing.Size(11, 12);
            this.h0.TabIndex = 10;
            this.h0.Text = "0";
            // 
            // fj
            // 
            this.fj.AutoSize = true;
            this.fj.Location = new System.Drawing.Point(200, 138);
            this.fj.Name = "fj";
            this.fj.Size = new System.Drawing.Size(11, 12);
            this.fj.TabIndex = 11;
            this.fj.Text = "0";
            // 
            // fn
            // 
            this.fn.AutoSize = true;
            this.fn.Location = new System.Drawing.Point(209, 116);
            this.fn.Name = "fn";
            this.fn.Size = new System.Drawing.Size(11, 12);
            this.fn.TabIndex = 12;
            this.fn.Text = "0";
            // 
            // f1
            // 
            this.f1.AutoSize = true;
            this.f1.Location = new System.Drawing.Point(221, 104);
            this.f1.Name = "f1";
            this.f1.Size = new System.Drawing.Size(11, 12);
            this.f1.TabIndex = 13;
            this.f1.Text = "0";
            // 
            // tj
            // 
            this.tj.AutoSize = true;
            this.tj.Location = new System.Drawing.Point(164, 40);
            this.tj.Name = "tj";
            this.tj.Size = new System.Drawing.Size(11, 12);
            this.tj.TabIndex = 14;
            this.tj.Text = "0";
            // 
            // tn
            // 
            this.tn.AutoSize = true;
            this.tn.Location = new System.Drawing.Point(186, 51);
            this.tn.Name = "tn";
            this.tn.Size = new System.Drawing.Size(11, 12);
            this.tn.TabIndex = 15;
            this.tn.Text = "0";
            // 
            // t1
            // 
            this.t1.AutoSize = true;
            this.t1.BackColor = System.Drawing.SystemColors.Control;
            this.t1.Location = new System.Drawing.Point(211, 65);
            this.t1.Name = "t1";
            this.t1.Size = new System.Drawing.Size(11, 12);
            this.t1.TabIndex = 16;
            this.t1.Text = "0";
            // 
            // niuzhuantu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 398);
            this.Controls.Add(this.t1);
            this.Controls.Add(this.tn);
            this.Controls.Add(this.tj);
            this.Controls.Add(this.f1);
            this.Controls.Add(this.fn);
            this.Controls.Add(this.fj);
            this.Controls.Add(this.h0);
            this.Controls.Add(this.t);
            this.Controls.Add(this.dm2);
            this.Controls.Add(this.d);
            this.Controls.Add(this.l2);
            this.Controls.Add(this.l1);
            this.Controls.Add(this.oo);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "niuzhuantu";
            this.Text = "弹簧设计助手——扭转弹簧工作图";
            this.Load += new System.EventHandler(this.niuzhuantu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label oo;
        private System.Windows.Forms.Label l1;
        private System.Windows.Forms.Label l2;
        private System.Windows.Forms.Label d;
        private System.Windows.Forms.Label dm2;
        private System.Windows.Forms.Label t;
        private System.Windows.Forms.Label h0;
        private System.Windows.Forms.Label fj;
        private System.Windows.Forms.Label fn;
        private System.Windows.Forms.Label f1;
        private System.Windows.Forms.Label tj;
        private System.Windows.Forms.Label tn;
        private System.Windows.Forms.Label t1;
    }
}
