namespace SpringDesign
{
	partial class wojuan
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::SpringDesign.wojuan));
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.label48 = new global::System.Windows.Forms.Label();
			this.label22 = new global::System.Windows.Forms.Label();
			this.label20 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label11 = new global::System.Windows.Forms.Label();
			this.at = new global::System.Windows.Forms.TextBox();
			this.label8 = new global::System.Windows.Forms.Label();
			this.ll1t = new global::System.Windows.Forms.TextBox();
			this.label6 = new global::System.Windows.Forms.Label();
			this.ll2t = new global::System.Windows.Forms.TextBox();
			this.nt = new global::System.Windows.Forms.TextBox();
			this.luoxuanjiao = new global::System.Windows.Forms.RadioButton();
			this.tt = new global::System.Windows.Forms.TextBox();
			this.jieju = new global::System.Windows.Forms.RadioButton();
			this.n2t = new global::System.Windows.Forms.TextBox();
			this.n1t = new global::System.Windows.Forms.TextBox();
			this.pbt = new global::System.Windows.Forms.TextBox();
			this.ppt = new global::System.Windows.Forms.TextBox();
			this.r1t = new global::System.Windows.Forms.TextBox();
			this.label35 = new global::System.Windows.Forms.Label();
			this.label18 = new global::System.Windows.Forms.Label();
			this.label17 = new global::System.Windows.Forms.Label();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label21 = new global::System.Windows.Forms.Label();
			this.label9 = new global::System.Windows.Forms.Label();
			this.label7 = new global::System.Windows.Forms.Label();
			this.button1 = new global::System.Windows.Forms.Button();
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.bt = new global::System.Windows.Forms.TextBox();
			this.r2t = new global::System.Windows.Forms.TextBox();
			this.ht = new global::System.Windows.Forms.TextBox();
			this.label5 = new global::System.Windows.Forms.Label();
			this.xx = new global::System.Windows.Forms.ComboBox();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this.label19 = new global::System.Windows.Forms.Label();
			this.label15 = new global::System.Windows.Forms.Label();
			this.label14 = new global::System.Windows.Forms.Label();
			this.label13 = new global::System.Windows.Forms.Label();
			this.label12 = new global::System.Windows.Forms.Label();
			this.label10 = new global::System.Windows.Forms.Label();
			this.label16 = new global::System.Windows.Forms.Label();
			this.button2 = new global::System.Windows.Forms.Button();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.label48);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.at);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.ll1t);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.ll2t);
			this.groupBox1.Controls.Add(this.nt);
			this.groupBox1.Location = new global::System.Drawing.Point(7, 193);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(349, 117);
			this.groupBox1.TabIndex = 344;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "参数计算";
			this.label48.AutoSize = true;
			this.label48.Location = new global::System.Drawing.Point(241, 13);
			this.label48.Name = "label48";
			this.label48.Size = new global::System.Drawing.Size(17, 12);
			this.label48.TabIndex = 353;
			this.label48.Text = "°";
			this.label22.AutoSize = true;
			this.label22.Location = new global::System.Drawing.Point(241, 94);
			this.label22.Name = "label22";
			this.label22.Size = new global::System.Drawing.Size(17, 12);
			this.label22.TabIndex = 352;
			this.label22.Text = "mm";
			this.label20.AutoSize = true;
			this.label20.Location = new global::System.Drawing.Point(241, 67);
			this.label20.Name = "label20";
			this.label20.Size = new global::System.Drawing.Size(17, 12);
			this.label20.TabIndex = 352;
			this.label20.Text = "mm";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(21, 13);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(47, 12);
			this.label2.TabIndex = 315;
			this.label2.Text = "螺旋角a";
			this.label11.AutoSize = true;
			this.label11.Location = new global::System.Drawing.Point(21, 40);
			this.label11.Name = "label11";
			this.label11.Size = new global::System.Drawing.Size(59, 12);
			this.label11.TabIndex = 318;
			this.label11.Text = "工作圈数n";
			this.at.Location = new global::System.Drawing.Point(170, 10);
			this.at.Name = "at";
			this.at.ReadOnly = true;
			this.at.Size = new global::System.Drawing.Size(65, 21);
			this.at.TabIndex = 311;
			this.label8.AutoSize = true;
			this.label8.Location = new global::System.Drawing.Point(8, 67);
			this.label8.Name = "label8";
			this.label8.Size = new global::System.Drawing.Size(143, 12);
			this.label8.TabIndex = 317;
			this.label8.Text = "大端支撑圈的扁钢长度l'2";
			this.ll1t.Location = new global::System.Drawing.Point(170, 91);
			this.ll1t.Name = "ll1t";
			this.ll1t.ReadOnly = true;
			this.ll1t.Size = new global::System.Drawing.Size(65, 21);
			this.ll1t.TabIndex = 312;
			this.label6.AutoSize = true;
			this.label6.Location = new global::System.Drawing.Point(8, 94);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(143, 12);
			this.label6.TabIndex = 316;
			this.label6.Text = "小端支撑圈的扁钢长度l'1";
			this.ll2t.Location = new global::System.Drawing.Point(170, 64);
			this.ll2t.Name = "ll2t";
			this.ll2t.ReadOnly = true;
			this.ll2t.Size = new global::System.Drawing.Size(65, 21);
			this.ll2t.TabIndex = 313;
			this.nt.Location = new global::System.Drawing.Point(170, 37);
			this.nt.Name = "nt";
			this.nt.ReadOnly = true;
			this.nt.Size = new global::System.Drawing.Size(65, 21);
			this.nt.TabIndex = 314;
			this.luoxuanjiao.AutoSize = true;
			this.luoxuanjiao.Location = new global::System.Drawing.Point(210, 150);
			this.luoxuanjiao.Name = "luoxuanjiao";
			this.luoxuanjiao.Size = new global::System.Drawing.Size(71, 16);
			this.luoxuanjiao.TabIndex = 321;
			this.luoxuanjiao.Text = "等螺旋角";
			this.luoxuanjiao.UseVisualStyleBackColor = true;
			this.tt.Location = new global::System.Drawing.Point(96, 122);
			this.tt.Name = "tt";
			this.tt.Size = new global::System.Drawing.Size(50, 21);
			this.tt.TabIndex = 343;
			this.tt.Text = "4";
			this.tt.TextChanged += new global::System.EventHandler(this.tt_TextChanged);
			this.jieju.AutoSize = true;
			this.jieju.Checked = true;
			this.jieju.Location = new global::System.Drawing.Point(42, 150);
			this.jieju.Name = "jieju";
			this.jieju.Size = new global::System.Drawing.Size(59, 16);
			this.jieju.TabIndex = 320;
			this.jieju.TabStop = true;
			this.jieju.Text = "等节距";
			this.jieju.UseVisualStyleBackColor = true;
			this.jieju.CheckedChanged += new global::System.EventHandler(this.jieju_CheckedChanged);
			this.n2t.Location = new global::System.Drawing.Point(96, 95);
			this.n2t.Name = "n2t";
			this.n2t.Size = new global::System.Drawing.Size(50, 21);
			this.n2t.TabIndex = 342;
			this.n2t.Text = "0.75";
			this.n2t.TextChanged += new global::System.EventHandler(this.n2t_TextChanged);
			this.n1t.Location = new global::System.Drawing.Point(96, 68);
			this.n1t.Name = "n1t";
			this.n1t.Size = new global::System.Drawing.Size(50, 21);
			this.n1t.TabIndex = 341;
			this.n1t.Text = "0.75";
			this.n1t.TextChanged += new global::System.EventHandler(this.n1t_TextChanged);
			this.pbt.Location = new global::System.Drawing.Point(271, 95);
			this.pbt.Name = "pbt";
			this.pbt.Size = new global::System.Drawing.Size(50, 21);
			this.pbt.TabIndex = 340;
			this.pbt.Text = "1260";
			this.pbt.TextChanged += new global::System.EventHandler(this.pbt_TextChanged);
			this.ppt.Location = new global::System.Drawing.Point(271, 68);
			this.ppt.Name = "ppt";
			this.ppt.Size = new global::System.Drawing.Size(50, 21);
			this.ppt.TabIndex = 339;
			this.ppt.Text = "48";
			this.ppt.TextChanged += new global::System.EventHandler(this.ppt_TextChanged);
			this.r1t.Location = new global::System.Drawing.Point(271, 41);
			this.r1t.Name = "r1t";
			this.r1t.Size = new global::System.Drawing.Size(50, 21);
			this.r1t.TabIndex = 338;
			this.r1t.Text = "14";
			this.r1t.TextChanged += new global::System.EventHandler(this.r1t_TextChanged);
			this.label35.AutoSize = true;
			this.label35.Location = new global::System.Drawing.Point(160, 98);
			this.label35.Name = "label35";
			this.label35.Size = new global::System.Drawing.Size(113, 12);
			this.label35.TabIndex = 337;
			this.label35.Text = "开始接触时的载荷pb";
			this.label18.AutoSize = true;
			this.label18.Location = new global::System.Drawing.Point(160, 71);
			this.label18.Name = "label18";
			this.label18.Size = new global::System.Drawing.Size(113, 12);
			this.label18.TabIndex = 336;
			this.label18.Text = "开始接触前的刚度p'";
			this.label17.AutoSize = true;
			this.label17.Location = new global::System.Drawing.Point(1, 71);
			this.label17.Name = "label17";
			this.label17.Size = new global::System.Drawing.Size(95, 12);
			this.label17.TabIndex = 335;
			this.label17.Text = "小端支撑圈数n1'";
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(1, 98);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(95, 12);
			this.label4.TabIndex = 334;
			this.label4.Text = "大端支撑圈数n2'";
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(160, 17);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(65, 12);
			this.label3.TabIndex = 333;
			this.label3.Text = "大端半径R2";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(160, 44);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(65, 12);
			this.label1.TabIndex = 332;
			this.label1.Text = "小端半径R1";
			this.label21.AutoSize = true;
			this.label21.Location = new global::System.Drawing.Point(1, 125);
			this.label21.Name = "label21";
			this.label21.Size = new global::System.Drawing.Size(35, 12);
			this.label21.TabIndex = 331;
			this.label21.Text = "节距t";
			this.label9.AutoSize = true;
			this.label9.Location = new global::System.Drawing.Point(1, 17);
			this.label9.Name = "label9";
			this.label9.Size = new global::System.Drawing.Size(35, 12);
			this.label9.TabIndex = 330;
			this.label9.Text = "板宽b";
			this.label7.AutoSize = true;
			this.label7.Location = new global::System.Drawing.Point(1, 44);
			this.label7.Name = "label7";
			this.label7.Size = new global::System.Drawing.Size(35, 12);
			this.label7.TabIndex = 329;
			this.label7.Text = "板厚h";
			this.button1.Location = new global::System.Drawing.Point(113, 322);
			this.button1.Name = "button1";
			this.button1.Size = new global::System.Drawing.Size(78, 24);
			this.button1.TabIndex = 324;
			this.button1.Text = "零件状态";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new global::System.EventHandler(this.button1_Click);
			this.pictureBox1.Location = new global::System.Drawing.Point(360, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new global::System.Drawing.Size(320, 310);
			this.pictureBox1.TabIndex = 328;
			this.pictureBox1.TabStop = false;
			this.bt.Location = new global::System.Drawing.Point(96, 14);
			this.bt.Name = "bt";
			this.bt.Size = new global::System.Drawing.Size(50, 21);
			this.bt.TabIndex = 327;
			this.bt.Text = "28";
			this.bt.TextChanged += new global::System.EventHandler(this.bt_TextChanged);
			this.r2t.Location = new global::System.Drawing.Point(271, 14);
			this.r2t.Name = "r2t";
			this.r2t.Size = new global::System.Drawing.Size(50, 21);
			this.r2t.TabIndex = 326;
			this.r2t.Text = "43";
			this.r2t.TextChanged += new global::System.EventHandler(this.r2t_TextChanged);
			this.ht.Location = new global::System.Drawing.Point(96, 41);
			this.ht.Name = "ht";
			this.ht.Size = new global::System.Drawing.Size(50, 21);
			this.ht.TabIndex = 325;
			this.ht.Text = "4";
			this.ht.TextChanged += new global::System.EventHandler(this.ht_TextChanged);
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(160, 125);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(29, 12);
			this.label5.TabIndex = 322;
			this.label5.Text = "旋向";
			this.xx.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.xx.FormattingEnabled = true;
			this.xx.Items.AddRange(new object[]
			{
				"右旋",
				"左旋"
			});
			this.xx.Location = new global::System.Drawing.Point(271, 122);
			this.xx.Name = "xx";
			this.xx.Size = new global::System.Drawing.Size(50, 20);
			this.xx.TabIndex = 323;
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.xx);
			this.groupBox2.Controls.Add(this.luoxuanjiao);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.jieju);
			this.groupBox2.Controls.Add(this.tt);
			this.groupBox2.Controls.Add(this.ht);
			this.groupBox2.Controls.Add(this.r2t);
			this.groupBox2.Controls.Add(this.n2t);
			this.groupBox2.Controls.Add(this.bt);
			this.groupBox2.Controls.Add(this.n1t);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.pbt);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.ppt);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.r1t);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label35);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Location = new global::System.Drawing.Point(7, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new global::System.Drawing.Size(349, 179);
			this.groupBox2.TabIndex = 345;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "设计参数";
			this.label19.AutoSize = true;
			this.label19.Location = new global::System.Drawing.Point(322, 98);
			this.label19.Name = "label19";
			this.label19.Size = new global::System.Drawing.Size(11, 12);
			this.label19.TabIndex = 351;
			this.label19.Text = "N";
			this.label15.AutoSize = true;
			this.label15.Location = new global::System.Drawing.Point(322, 71);
			this.label15.Name = "label15";
			this.label15.Size = new global::System.Drawing.Size(29, 12);
			this.label15.TabIndex = 351;
			this.label15.Text = "N*mm";
			this.label14.AutoSize = true;
			this.label14.Location = new global::System.Drawing.Point(322, 44);
			this.label14.Name = "label14";
			this.label14.Size = new global::System.Drawing.Size(17, 12);
			this.label14.TabIndex = 351;
			this.label14.Text = "mm";
			this.label13.AutoSize = true;
			this.label13.Location = new global::System.Drawing.Point(322, 17);
			this.label13.Name = "label13";
			this.label13.Size = new global::System.Drawing.Size(17, 12);
			this.label13.TabIndex = 351;
			this.label13.Text = "mm";
			this.label12.AutoSize = true;
			this.label12.Location = new global::System.Drawing.Point(146, 125);
			this.label12.Name = "label12";
			this.label12.Size = new global::System.Drawing.Size(17, 12);
			this.label12.TabIndex = 351;
			this.label12.Text = "mm";
			this.label10.AutoSize = true;
			this.label10.Location = new global::System.Drawing.Point(146, 44);
			this.label10.Name = "label10";
			this.label10.Size = new global::System.Drawing.Size(17, 12);
			this.label10.TabIndex = 351;
			this.label10.Text = "mm";
			this.label16.AutoSize = true;
			this.label16.Location = new global::System.Drawing.Point(146, 17);
			this.label16.Name = "label16";
			this.label16.Size = new global::System.Drawing.Size(17, 12);
			this.label16.TabIndex = 351;
			this.label16.Text = "mm";
			this.button2.Location = new global::System.Drawing.Point(228, 322);
			this.button2.Name = "button2";
			this.button2.Size = new global::System.Drawing.Size(78, 24);
			this.button2.TabIndex = 346;
			this.button2.Text = "生成报表";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new global::System.EventHandler(this.button2_Click);
			this.panel1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Location = new global::System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new global::System.Drawing.Size(690, 365);
			this.panel1.TabIndex = 347;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(711, 384);
			base.Controls.Add(this.panel1);
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "wojuan";
			this.Tag = "3";
			this.Text = "工程设计助手——蜗卷弹簧";
			base.Load += new global::System.EventHandler(this.wojuan_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private global::System.ComponentModel.IContainer components = null;

		private global::System.Windows.Forms.GroupBox groupBox1;

		private global::System.Windows.Forms.Label label2;

		private global::System.Windows.Forms.Label label11;

		private global::System.Windows.Forms.TextBox at;

		private global::System.Windows.Forms.Label label8;

		private global::System.Windows.Forms.TextBox ll1t;

		private global::System.Windows.Forms.Label label6;

		private global::System.Windows.Forms.TextBox ll2t;

		private global::System.Windows.Forms.TextBox nt;

		private global::System.Windows.Forms.RadioButton luoxuanjiao;

		private global::System.Windows.Forms.TextBox tt;

		private global::System.Windows.Forms.RadioButton jieju;

		private global::System.Windows.Forms.TextBox n2t;

		private global::System.Windows.Forms.TextBox n1t;

		private global::System.Windows.Forms.TextBox pbt;

		private global::System.Windows.Forms.TextBox ppt;

		private global::System.Windows.Forms.TextBox r1t;

		private global::System.Windows.Forms.Label label35;

		private global::System.Windows.Forms.Label label18;

		private global::System.Windows.Forms.Label label17;

		private global::System.Windows.Forms.Label label4;

		private global::System.Windows.Forms.Label label3;

		private global::System.Windows.Forms.Label label1;

		private global::System.Windows.Forms.Label label21;

		private global::System.Windows.Forms.Label label9;

		private global::System.Windows.Forms.Label label7;

		private global::System.Windows.Forms.Button button1;

		internal global::System.Windows.Forms.Panel panel1;

		private global::System.Windows.Forms.PictureBox pictureBox1;

		private global::System.Windows.Forms.TextBox bt;

		private global::System.Windows.Forms.TextBox r2t;

		private global::System.Windows.Forms.TextBox ht;

		private global::System.Windows.Forms.Label label5;

		private global::System.Windows.Forms.ComboBox xx;

		private global::System.Windows.Forms.GroupBox groupBox2;

		private global::System.Windows.Forms.Button button2;

		private global::System.Windows.Forms.Label label19;

		private global::System.Windows.Forms.Label label15;

		private global::System.Windows.Forms.Label label14;

		private global::System.Windows.Forms.Label label13;

		private global::System.Windows.Forms.Label label12;

		private global::System.Windows.Forms.Label label10;

		private global::System.Windows.Forms.Label label16;

		private global::System.Windows.Forms.Label label22;

		private global::System.Windows.Forms.Label label20;

		private global::System.Windows.Forms.Label label48;
	}
}
