using System.Drawing;
using System.Windows.Forms;

namespace SpringDesign
{
    partial class niuzhuan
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(niuzhuan));
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.t1t = new TextBox();
            this.label2 = new Label();
            this.tnt = new TextBox();
            this.label3 = new Label();
            this.fait = new TextBox();
            this.label4 = new Label();
            this.dt = new TextBox();
            this.label5 = new Label();
            this.dm2t = new TextBox();
            this.label6 = new Label();
            this.oot = new TextBox();
            this.label7 = new Label();
            this.l1t = new TextBox();
            this.label8 = new Label();
            this.at = new TextBox();
            this.label9 = new Label();
            this.comboBox1 = new ComboBox();
            this.label10 = new Label();
            this.xx = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.label11 = new Label();
            this.nt = new TextBox();
            this.label12 = new Label();
            this.ppt = new TextBox();
            this.label13 = new Label();
            this.tjt = new TextBox();
            this.label14 = new Label();
            this.f1t = new TextBox();
            this.label15 = new Label();
            this.fnt = new TextBox();
            this.label16 = new Label();
            this.fjt = new TextBox();
            this.label17 = new Label();
            this.tt = new TextBox();
            this.label18 = new Label();
            this.hm0t = new TextBox();
            this.label19 = new Label();
            this.lt = new TextBox();
            this.button1 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            this.groupBox2.Bounds = new Rectangle(12, 12, 340, 320);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "设计参数";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 24);
            this.label1.Text = "最小工作扭矩T1(N·mm)";
            this.t1t.Bounds = new Rectangle(170, 20, 100, 21);
            this.t1t.Name = "t1t";
            this.t1t.Text = "1000";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 52);
            this.label2.Text = "最大工作扭矩Tn(N·mm)";
            this.tnt.Bounds = new Rectangle(170, 48, 100, 21);
            this.tnt.Name = "tnt";
            this.tnt.Text = "3000";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 80);
            this.label3.Text = "工作扭转角φ(°)";
            this.fait.Bounds = new Rectangle(170, 76, 100, 21);
            this.fait.Name = "fait";
            this.fait.Text = "60";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 108);
            this.label4.Text = "材料直径d(mm)";
            this.dt.Bounds = new Rectangle(170, 104, 100, 21);
            this.dt.Name = "dt";
            this.dt.Text = "4";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 136);
            this.label5.Text = "弹簧外径D2(mm)";
            this.dm2t.Bounds = new Rectangle(170, 132, 100, 21);
            this.dm2t.Name = "dm2t";
            this.dm2t.Text = "28";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 164);
            this.label6.Text = "间距δ(mm)";
            this.oot.Bounds = new Rectangle(170, 160, 100, 21);
            this.oot.Name = "oot";
            this.oot.Text = "0.5";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 192);
            this.label7.Text = "扭臂长度l(mm)";
            this.l1t.Bounds = new Rectangle(170, 188, 100, 21);
            this.l1t.Name = "l1t";
            this.l1t.Text = "30";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 220);
            this.label8.Text = "扭臂夹角(°)";
            this.at.Bounds = new Rectangle(170, 216, 100, 21);
            this.at.Name = "at";
            this.at.Text = "90";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 248);
            this.label9.Text = "载荷类别";
            this.comboBox1.Bounds = new Rectangle(170, 244, 160, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "II类载荷(10000≤N<1000000)", "III类载荷(N<10000)" });
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 276);
            this.label10.Text = "旋向";
            this.xx.Bounds = new Rectangle(170, 272, 100, 20);
            this.xx.Name = "xx";
            this.xx.DropDownStyle = ComboBoxStyle.DropDownList;
            this.xx.Items.AddRange(new object[] { "右旋", "左旋" });
            this.groupBox1.Bounds = new Rectangle(364, 12, 300, 320);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "计算参数";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(12, 24);
            this.label11.Text = "有效圈数n";
            this.nt.Bounds = new Rectangle(170, 20, 100, 21);
            this.nt.Name = "nt";
            this.nt.ReadOnly = true;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 52);
            this.label12.Text = "刚度T'(N·mm/°)";
            this.ppt.Bounds = new Rectangle(170, 48, 100, 21);
            this.ppt.Name = "ppt";
            this.ppt.ReadOnly = true;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(12, 80);
            this.label13.Text = "工作极限扭矩Tj(N·mm)";
            this.tjt.Bounds = new Rectangle(170, 76, 100, 21);
            this.tjt.Name = "tjt";
            this.tjt.ReadOnly = true;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(12, 108);
            this.label14.Text = "扭转角φ1(°)";
            this.f1t.Bounds = new Rectangle(170, 104, 100, 21);
            this.f1t.Name = "f1t";
            this.f1t.ReadOnly = true;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(12, 136);
            this.label15.Text = "扭转角φn(°)";
            this.fnt.Bounds = new Rectangle(170, 132, 100, 21);
            this.fnt.Name = "fnt";
            this.fnt.ReadOnly = true;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(12, 164);
            this.label16.Text = "扭转角φj(°)";
            this.fjt.Bounds = new Rectangle(170, 160, 100, 21);
            this.fjt.Name = "fjt";
            this.fjt.ReadOnly = true;
            this.label17.AutoSize = true;
            this.label17.Location = new Point(12, 192);
            this.label17.Text = "节距t(mm)";
            this.tt.Bounds = new Rectangle(170, 188, 100, 21);
            this.tt.Name = "tt";
            this.tt.ReadOnly = true;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(12, 220);
            this.label18.Text = "自由长度H0(mm)";
            this.hm0t.Bounds = new Rectangle(170, 216, 100, 21);
            this.hm0t.Name = "hm0t";
            this.hm0t.ReadOnly = true;
            this.label19.AutoSize = true;
            this.label19.Location = new Point(12, 248);
            this.label19.Text = "展开长度L(mm)";
            this.lt.Bounds = new Rectangle(170, 244, 100, 21);
            this.lt.Name = "lt";
            this.lt.ReadOnly = true;
            this.button1.Bounds = new Rectangle(364, 342, 90, 28);
            this.button1.Name = "button1";
            this.button1.Text = "计算";
            this.button3.Bounds = new Rectangle(464, 342, 90, 28);
            this.button3.Name = "button3";
            this.button3.Text = "工作图";
            this.groupBox2.Controls.AddRange(new Control[] {
                this.label1, this.t1t, this.label2, this.tnt, this.label3, this.fait, this.label4, this.dt, this.label5,
                this.dm2t, this.label6, this.oot, this.label7, this.l1t, this.label8, this.at, this.label9, this.comboBox1,
                this.label10, this.xx
            });
            this.groupBox1.Controls.AddRange(new Control[] {
                this.label11, this.nt, this.label12, this.ppt, this.label13, this.tjt, this.label14, this.f1t, this.label15,
                this.fnt, this.label16, this.fjt, this.label17, this.tt, this.label18, this.hm0t, this.label19, this.lt
            });
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(676, 382);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "niuzhuan";
            this.Text = "扭转弹簧";
            this.Load += new System.EventHandler(this.niuzhuan_Load);
            this.ResumeLayout(false);
        }

        private GroupBox groupBox2;
        private Label label1;
        private TextBox t1t;
        private Label label2;
        private TextBox tnt;
        private Label label3;
        private TextBox fait;
        private Label label4;
        private TextBox dt;
        private Label label5;
        private TextBox dm2t;
        private Label label6;
        private TextBox oot;
        private Label label7;
        private TextBox l1t;
        private Label label8;
        private TextBox at;
        private Label label9;
        private ComboBox comboBox1;
        private Label label10;
        private ComboBox xx;
        private GroupBox groupBox1;
        private Label label11;
        private TextBox nt;
        private Label label12;
        private TextBox ppt;
        private Label label13;
        private TextBox tjt;
        private Label label14;
        private TextBox f1t;
        private Label label15;
        private TextBox fnt;
        private Label label16;
        private TextBox fjt;
        private Label label17;
        private TextBox tt;
        private Label label18;
        private TextBox hm0t;
        private Label label19;
        private TextBox lt;
        private Button button1;
        private Button button3;
    }
}
