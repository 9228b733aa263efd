namespace Interop.Office.Core
{
    partial class tulun5
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupStep = new System.Windows.Forms.GroupBox();
            this.pianju = new System.Windows.Forms.TextBox();
            this.tlfx = new System.Windows.Forms.CheckBox();
            this.cmbStep11 = new System.Windows.Forms.ComboBox();
            this.camf1 = new System.Windows.Forms.ComboBox();
            this.rdoBaidong = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rdoZhidong = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHE = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAngel2 = new System.Windows.Forms.TextBox();
            this.txtAngel1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHS = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.picG = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.yzhd = new System.Windows.Forms.TextBox();
            this.bttt = new System.Windows.Forms.TextBox();
            this.cmbJd = new System.Windows.Forms.ComboBox();
            this.txtRb = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDeleteStep = new System.Windows.Forms.Button();
            this.btnAddStep = new System.Windows.Forms.Button();
            this.btnLine = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picG)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupStep
            // 
            this.groupStep.Controls.Add(this.pianju);
            this.groupStep.Controls.Add(this.tlfx);
            this.groupStep.Controls.Add(this.cmbStep11);
            this.groupStep.Controls.Add(this.camf1);
            this.groupStep.Controls.Add(this.rdoBaidong);
            this.groupStep.Controls.Add(this.label6);
            this.groupStep.Controls.Add(this.rdoZhidong);
            this.groupStep.Controls.Add(this.panel2);
            this.groupStep.Controls.Add(this.txtHE);
            this.groupStep.Controls.Add(this.label9);
            this.groupStep.Controls.Add(this.txtAngel2);
            this.groupStep.Controls.Add(this.txtAngel1);
            this.groupStep.Controls.Add(this.label8);
            this.groupStep.Controls.Add(this.label7);
            this.groupStep.Controls.Add(this.txtHS);
            this.groupStep.Controls.Add(this.label3);
            this.groupStep.Controls.Add(this.picG);
            this.groupStep.Controls.Add(this.label4);
            this.groupStep.Controls.Add(this.label5);
            this.groupStep.Controls.Add(this.lblL);
            this.groupStep.Location = new System.Drawing.Point(165, 2);
            this.groupStep.Name = "groupStep";
            this.groupStep.Size = new System.Drawing.Size(416, 296);
            this.groupStep.TabIndex = 5;
            this.groupStep.TabStop = false;
            this.groupStep.Text = "运动过程";
            // 
            // pianju
            // 
            this.pianju.Location = new System.Drawing.Point(336, 88);
            this.pianju.Name = "pianju";
            this.pianju.Size = new System.Drawing.Size(42, 21);
            this.pianju.TabIndex = 53;
            this.pianju.Text = "20";
            this.pianju.Visible = false;
            this.pianju.WordWrap = false;
            // 
            // tlfx
            // 
            this.tlfx.AutoSize = true;
            this.tlfx.Location = new System.Drawing.Point(360, 62);
            this.tlfx.Name = "tlfx";
            this.tlfx.Size = new System.Drawing.Size(48, 16);
            this.tlfx.TabIndex = 52;
            this.tlfx.Text = "反转";
            this.tlfx.UseVisualStyleBackColor = true;
            // 
            // cmbStep11
            // 
            this.cmbStep11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStep11.FormattingEnabled = true;
            this.cmbStep11.Items.AddRange(new object[] {
            "推程",
            "停止",
            "回程"});
            this.cmbStep11.Location = new System.Drawing.Point(75, 25);
            this.cmbStep11.Name = "cmbStep11";
            this.cmbStep11.Size = new System.Drawing.Size(52, 20);
            this.cmbStep11.TabIndex = 51;
            this.cmbStep11.SelectedIndexChanged += new System.EventHandler(this.cmbStep11_SelectedIndexChanged);
            this.cmbStep11.TextChanged += new System.EventHandler(this.cmbStep11_TextChanged);
            // 
            // camf1
            // 
            this.camf1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.camf1.FormattingEnabled = true;
            this.camf1.Items.AddRange(new object[] {
            "停止",
            "等速（直线）",
            "等加速（抛物线）",
            "余弦加速度（简谐）",
            "正弦加速度（摆线）",
            "抛物线-直线-抛物线",
            "简谐-直线-简谐",
            "摆线-直线-摆线",
            "摆线-抛物线-摆线（改进梯形加速度）",
            "改进正弦加速度",
            "3-4-5次多项式",
            "4-5-6-7次多项式"});
            this.camf1.Location = new System.Drawing.Point(243, 25);
            this.camf1.Name = "camf1";
            this.camf1.Size = new System.Drawing.Size(154, 20);
            this.camf1.TabIndex = 50;
            this.camf1.SelectedIndexChanged += new System.EventHandler(this.camf1_SelectedIndexChanged);
            // 
            // rdoBaidong
            // 
            this.rdoBaidong.AutoSize = true;
            this.rdoBaidong.ForeColor = System.Drawing.Color.Navy;
            this.rdoBaidong.Location = new System.Drawing.Point(307, 61);
            this.rdoBaidong.Name = "rdoBaidong";
            this.rdoBaidong.Size = new System.Drawing.Size(47, 16);
            this.rdoBaidong.TabIndex = 56;
            this.rdoBaidong.TabStop = true;
            this.rdoBaidong.Text = "摆动";
            this.rdoBaidong.UseVisualStyleBackColor = true;
            this.rdoBaidong.CheckedChanged += new System.EventHandler(this.rdoBaidong_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(148, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 49;
            this.label6.Text = "从动件运动规律";
            // 
            // rdoZhidong
            // 
            this.rdoZhidong.AutoSize = true;
            this.rdoZhidong.Checked = true;
            this.rdoZhidong.Location = new System.Drawing.Point(256, 61);
            this.rdoZhidong.Name = "rdoZhidong";
            this.rdoZhidong.Size = new System.Drawing.Size(47, 16);
            this.rdoZhidong.TabIndex = 55;
            this.rdoZhidong.TabStop = true;
            this.rdoZhidong.Text = "直动";
            this.rdoZhidong.UseVisualStyleBackColor = true;
            this.rdoZhidong.CheckedChanged += new System.EventHandler(this.rdoZhidong_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(8, 241);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 50);
            this.panel2.TabIndex = 24;
            // 
            // txtHE
            // 
            this.txtHE.Location = new System.Drawing.Point(189, 59);
            this.txtHE.Name = "txtHE";
            this.txtHE.Size = new System.Drawing.Size(42, 21);
            this.txtHE.TabIndex = 22;
            this.txtHE.TextChanged += new System.EventHandler(this.txtHE_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(308, 216);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "加速度曲线";
            // 
            // txtAngel2
            // 
            this.txtAngel2.Location = new System.Drawing.Point(189, 93);
            this.txtAngel2.Name = "txtAngel2";
            this.txtAngel2.Size = new System.Drawing.Size(42, 21);
            this.txtAngel2.TabIndex = 9;
            this.txtAngel2.TextChanged += new System.EventHandler(this.txtAngel2_TextChanged);
            // 
            // txtAngel1
            // 
            this.txtAngel1.Location = new System.Drawing.Point(75, 93);
            this.txtAngel1.Name = "txtAngel1";
            this.txtAngel1.Size = new System.Drawing.Size(42, 21);
            this.txtAngel1.TabIndex = 8;
            this.txtAngel1.TextChanged += new System.EventHandler(this.txtAngel1_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(178, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "速度曲线";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "位移曲线";
            // 
            // txtHS
            // 
            this.txtHS.Location = new System.Drawing.Point(75, 59);
            this.txtHS.Name = "txtHS";
            this.txtHS.Size = new System.Drawing.Size(42, 21);
            this.txtHS.TabIndex = 10;
            this.txtHS.TextChanged += new System.EventHandler(this.txtHS_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "工作阶段：";
            // 
            // picG
            // 
            this.picG.Location = new System.Drawing.Point(7, 123);
            this.picG.Name = "picG";
            this.picG.Size = new System.Drawing.Size(400, 90);
            this.picG.TabIndex = 13;
            this.picG.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "起始角度：         终止角度：        °";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(239, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "起始升程：         终止升程：        mm";
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.ForeColor = System.Drawing.Color.Navy;
            this.lblL.Location = new System.Drawing.Point(280, 91);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(119, 12);
            this.lblL.TabIndex = 54;
            this.lblL.Text = "摆杆长度         mm";
            this.lblL.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.yzhd);
            this.groupBox3.Controls.Add(this.bttt);
            this.groupBox3.Controls.Add(this.cmbJd);
            this.groupBox3.Controls.Add(this.txtRb);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(157, 295);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "凸轮参数";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 150);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 140);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // yzhd
            // 
            this.yzhd.Location = new System.Drawing.Point(74, 99);
            this.yzhd.Name = "yzhd";
            this.yzhd.Size = new System.Drawing.Size(36, 21);
            this.yzhd.TabIndex = 11;
            this.yzhd.Text = "200";
            // 
            // bttt
            // 
            this.bttt.Location = new System.Drawing.Point(74, 72);
            this.bttt.Name = "bttt";
            this.bttt.Size = new System.Drawing.Size(36, 21);
            this.bttt.TabIndex = 11;
            this.bttt.Text = "20";
            // 
            // cmbJd
            // 
            this.cmbJd.FormattingEnabled = true;
            this.cmbJd.Items.AddRange(new object[] {
            "0.25",
            "0.5",
            "0.75",
            "1",
            "1.5",
            "2",
            "2.5",
            "3",
            "3.5"});
            this.cmbJd.Location = new System.Drawing.Point(51, 20);
            this.cmbJd.Name = "cmbJd";
            this.cmbJd.Size = new System.Drawing.Size(59, 20);
            this.cmbJd.TabIndex = 7;
            this.cmbJd.Text = "1";
            // 
            // txtRb
            // 
            this.txtRb.Location = new System.Drawing.Point(74, 45);
            this.txtRb.Name = "txtRb";
            this.txtRb.Size = new System.Drawing.Size(36, 21);
            this.txtRb.TabIndex = 5;
            this.txtRb.Text = "80";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "最小半径：        mm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "圆柱高度：        mm";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "精度：          （°）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "滚子宽度：        mm";
            // 
            // btnOK
            // 
            this.btnOK.Image = global::CamDesign.Properties.Resources.ok_16x16;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(496, 303);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "完成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDeleteStep
            // 
            this.btnDeleteStep.Image = global::CamDesign.Properties.Resources.delete;
            this.btnDeleteStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteStep.Location = new System.Drawing.Point(334, 303);
            this.btnDeleteStep.Name = "btnDeleteStep";
            this.btnDeleteStep.Size = new System.Drawing.Size(77, 23);
            this.btnDeleteStep.TabIndex = 9;
            this.btnDeleteStep.Text = "删除阶段";
            this.btnDeleteStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteStep.UseVisualStyleBackColor = true;
            this.btnDeleteStep.Click += new System.EventHandler(this.btnDeleteStep_Click);
            // 
            // btnAddStep
            // 
            this.btnAddStep.Image = global::CamDesign.Properties.Resources.@add;
            this.btnAddStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddStep.Location = new System.Drawing.Point(251, 303);
            this.btnAddStep.Name = "btnAddStep";
            this.btnAddStep.Size = new System.Drawing.Size(78, 23);
            this.btnAddStep.TabIndex = 10;
            this.btnAddStep.Text = "添加阶段";
            this.btnAddStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddStep.UseVisualStyleBackColor = true;
            this.btnAddStep.Click += new System.EventHandler(this.btnAddStep_Click);
            // 
            // btnLine
            // 
            this.btnLine.Location = new System.Drawing.Point(416, 303);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(75, 23);
            this.btnLine.TabIndex = 21;
            this.btnLine.Text = "运动曲线";
            this.btnLine.UseVisualStyleBackColor = true;
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btnLine);
            this.panel1.Controls.Add(this.groupStep);
            this.panel1.Controls.Add(this.btnAddStep);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnDeleteStep);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(585, 330);
            this.panel1.TabIndex = 27;
            // 
            // tulun5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(855, 455);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "tulun5";
            this.Tag = "3";
            this.Text = "迈迪凸轮设计系统1.0——空间端面凸轮";
            this.Load += new System.EventHandler(this.tulun_Load);
            this.groupStep.ResumeLayout(false);
            this.groupStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picG)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupStep;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHS;
        private System.Windows.Forms.TextBox txtAngel2;
        private System.Windows.Forms.TextBox txtAngel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox picG;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDeleteStep;
        private System.Windows.Forms.Button btnAddStep;
        private System.Windows.Forms.TextBox txtRb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbJd;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnLine;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHE;
        private System.Windows.Forms.TextBox bttt;
        private System.Windows.Forms.TextBox yzhd;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox pianju;
        private System.Windows.Forms.CheckBox tlfx;
        private System.Windows.Forms.ComboBox cmbStep11;
        private System.Windows.Forms.ComboBox camf1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdoBaidong;
        private System.Windows.Forms.RadioButton rdoZhidong;
        private System.Windows.Forms.Label lblL;
    }
}
