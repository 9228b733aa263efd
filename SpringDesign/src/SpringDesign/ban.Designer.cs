namespace SpringDesign
{
    partial class ban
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ban));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.r0t = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.hmt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.i1t = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ikt = new System.Windows.Forms.TextBox();
            this.lct = new System.Windows.Forms.TextBox();
            this.ht = new System.Windows.Forms.TextBox();
            this.bt = new System.Windows.Forms.TextBox();
            this.eikt = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.at4564 = new System.Windows.Forms.Label();
            this.fct463 = new System.Windows.Forms.Label();
            this.dt436 = new System.Windows.Forms.Label();
            this.st43 = new System.Windows.Forms.Label();
            this.houdubutong = new System.Windows.Forms.CheckBox();
            this.pt = new System.Windows.Forms.TextBox();
            this.qt = new System.Windows.Forms.TextBox();
            this.lt = new System.Windows.Forms.TextBox();
            this.lt463 = new System.Windows.Forms.Label();
            this.fct = new System.Windows.Forms.TextBox();
            this.dt = new System.Windows.Forms.TextBox();
            this.st = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sjet = new System.Windows.Forms.RadioButton();
            this.pjet = new System.Windows.Forms.RadioButton();
            this.xjet = new System.Windows.Forms.RadioButton();
            this.zhupian = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(-1, -1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 365);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.zhupian);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(825, 339);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "主板设计";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(303, 297);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 24);
            this.button1.TabIndex = 270;
            this.button1.Text = "生成报表";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.nt);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.r0t);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.hmt);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.i1t);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.ikt);
            this.groupBox3.Controls.Add(this.lct);
            this.groupBox3.Controls.Add(this.ht);
            this.groupBox3.Controls.Add(this.bt);
            this.groupBox3.Controls.Add(this.eikt);
            this.groupBox3.Location = new System.Drawing.Point(233, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(260, 274);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "参数计算";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 354;
            this.label2.Text = "叶片数目n";
            // 
            // nt
            // 
            this.nt.Location = new System.Drawing.Point(166, 106);
            this.nt.Name = "nt";
            this.nt.ReadOnly = true;
            this.nt.Size = new System.Drawing.Size(51, 21);
            this.nt.TabIndex = 355;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 18;
            this.label19.Text = "有效长度Lc";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(223, 217);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(23, 12);
            this.label24.TabIndex = 353;
            this.label24.Text = "cm4";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(223, 190);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 12);
            this.label22.TabIndex = 353;
            this.label22.Text = "cm4";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(223, 163);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 353;
            this.label16.Text = "cm";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(223, 136);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 353;
            this.label15.Text = "cm";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(223, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 353;
            this.label12.Text = "cm";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(223, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 353;
            this.label11.Text = "cm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(223, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 353;
            this.label10.Text = "cm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "第一组各叶片的惯性矩I1";
            this.label4.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 12);
            this.label9.TabIndex = 36;
            this.label9.Text = "自由状态下的曲率半径R0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 217);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "一个叶片的惯性矩Ik";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 35;
            this.label8.Text = "自由状态下的弧高H";
            // 
            // r0t
            // 
            this.r0t.Location = new System.Drawing.Point(166, 160);
            this.r0t.Name = "r0t";
            this.r0t.ReadOnly = true;
            this.r0t.Size = new System.Drawing.Size(51, 21);
            this.r0t.TabIndex = 31;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 82);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "板宽b";
            // 
            // hmt
            // 
            this.hmt.Location = new System.Drawing.Point(166, 133);
            this.hmt.Name = "hmt";
            this.hmt.ReadOnly = true;
            this.hmt.Size = new System.Drawing.Size(51, 21);
            this.hmt.TabIndex = 31;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 13;
            this.label14.Text = "板厚h";
            // 
            // i1t
            // 
            this.i1t.Location = new System.Drawing.Point(166, 187);
            this.i1t.Name = "i1t";
            this.i1t.ReadOnly = true;
            this.i1t.Size = new System.Drawing.Size(51, 21);
            this.i1t.TabIndex = 31;
            this.i1t.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "总惯性矩∑Ik";
            // 
            // ikt
            // 
            this.ikt.Location = new System.Drawing.Point(166, 214);
            this.ikt.Name = "ikt";
            this.ikt.ReadOnly = true;
            this.ikt.Size = new System.Drawing.Size(51, 21);
            this.ikt.TabIndex = 31;
            // 
            // lct
            // 
            this.lct.Location = new System.Drawing.Point(166, 25);
            this.lct.Name = "lct";
            this.lct.ReadOnly = true;
            this.lct.Size = new System.Drawing.Size(51, 21);
            this.lct.TabIndex = 31;
            // 
            // ht
            // 
            this.ht.Location = new System.Drawing.Point(166, 52);
            this.ht.Name = "ht";
            this.ht.ReadOnly = true;
            this.ht.Size = new System.Drawing.Size(51, 21);
            this.ht.TabIndex = 31;
            // 
            // bt
            // 
            this.bt.Location = new System.Drawing.Point(166, 79);
            this.bt.Name = "bt";
            this.bt.ReadOnly = true;
            this.bt.Size = new System.Drawing.Size(51, 21);
            this.bt.TabIndex = 31;
            // 
            // eikt
            // 
            this.eikt.Location = new System.Drawing.Point(166, 187);
            this.eikt.Name = "eikt";
            this.eikt.ReadOnly = true;
            this.eikt.Size = new System.Drawing.Size(51, 21);
            this.eikt.TabIndex = 31;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.at4564);
            this.groupBox2.Controls.Add(this.fct463);
            this.groupBox2.Controls.Add(this.dt436);
            this.groupBox2.Controls.Add(this.st43);
            this.groupBox2.Controls.Add(this.houdubutong);
            this.groupBox2.Controls.Add(this.pt);
            this.groupBox2.Controls.Add(this.qt);
            this.groupBox2.Controls.Add(this.lt);
            this.groupBox2.Controls.Add(this.lt463);
            this.groupBox2.Controls.Add(this.fct);
            this.groupBox2.Controls.Add(this.dt);
            this.groupBox2.Controls.Add(this.st);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(221, 274);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "设计参数";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(174, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 353;
            this.label18.Text = "N";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(174, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 353;
            this.label17.Text = "N";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(174, 83);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 353;
            this.label20.Text = "cm";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(174, 139);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 353;
            this.label21.Text = "cm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(174, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 353;
            this.label7.Text = "cm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(174, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 353;
            this.label6.Text = "cm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "载荷P";
            // 
            // at4564
            // 
            this.at4564.AutoSize = true;
            this.at4564.Location = new System.Drawing.Point(6, 55);
            this.at4564.Name = "at4564";
            this.at4564.Size = new System.Drawing.Size(83, 12);
            this.at4564.TabIndex = 1;
            this.at4564.Text = "每端满载载荷q";
            // 
            // fct463
            // 
            this.fct463.AutoSize = true;
            this.fct463.Location = new System.Drawing.Point(6, 83);
            this.fct463.Name = "fct463";
            this.fct463.Size = new System.Drawing.Size(53, 12);
            this.fct463.TabIndex = 16;
            this.fct463.Text = "静绕度fc";
            // 
            // dt436
            // 
            this.dt436.AutoSize = true;
            this.dt436.Location = new System.Drawing.Point(6, 167);
            this.dt436.Name = "dt436";
            this.dt436.Size = new System.Drawing.Size(71, 12);
            this.dt436.TabIndex = 39;
            this.dt436.Text = "卷耳孔直径d";
            // 
            // st43
            // 
            this.st43.AutoSize = true;
            this.st43.Location = new System.Drawing.Point(6, 139);
            this.st43.Name = "st43";
            this.st43.Size = new System.Drawing.Size(89, 12);
            this.st43.TabIndex = 19;
            this.st43.Text = "U形螺栓中心距S";
            // 
            // houdubutong
            // 
            this.houdubutong.AutoSize = true;
            this.houdubutong.Location = new System.Drawing.Point(19, 213);
            this.houdubutong.Name = "houdubutong";
            this.houdubutong.Size = new System.Drawing.Size(96, 16);
            this.houdubutong.TabIndex = 38;
            this.houdubutong.Text = "叶片厚度不同";
            this.houdubutong.UseVisualStyleBackColor = true;
            this.houdubutong.CheckedChanged += new System.EventHandler(this.houdubutong_CheckedChanged);
            // 
            // pt
            // 
            this.pt.Location = new System.Drawing.Point(117, 24);
            this.pt.Name = "pt";
            this.pt.Size = new System.Drawing.Size(51, 21);
            this.pt.TabIndex = 31;
            this.pt.Text = "20825";
            this.pt.TextChanged += new System.EventHandler(this.pt_TextChanged);
            // 
            // qt
            // 
            this.qt.Location = new System.Drawing.Point(117, 52);
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(51, 21);
            this.qt.TabIndex = 31;
            this.qt.Text = "10412.5";
            this.qt.TextChanged += new System.EventHandler(this.qt_TextChanged);
            // 
            // lt
            // 
            this.lt.Location = new System.Drawing.Point(117, 108);
            this.lt.Name = "lt";
            this.lt.Size = new System.Drawing.Size(51, 21);
            this.lt.TabIndex = 31;
            this.lt.Text = "121";
            this.lt.TextChanged += new System.EventHandler(this.lt_TextChanged);
            // 
            // lt463
            // 
            this.lt463.AutoSize = true;
            this.lt463.Location = new System.Drawing.Point(6, 111);
            this.lt463.Name = "lt463";
            this.lt463.Size = new System.Drawing.Size(59, 12);
            this.lt463.TabIndex = 32;
            this.lt463.Text = "伸直长度L";
            // 
            // fct
            // 
            this.fct.Location = new System.Drawing.Point(117, 80);
            this.fct.Name = "fct";
            this.fct.Size = new System.Drawing.Size(51, 21);
            this.fct.TabIndex = 31;
            this.fct.Text = "9.7";
            this.fct.TextChanged += new System.EventHandler(this.fct_TextChanged);
            // 
            // dt
            // 
            this.dt.Location = new System.Drawing.Point(117, 164);
            this.dt.Name = "dt";
            this.dt.Size = new System.Drawing.Size(51, 21);
            this.dt.TabIndex = 31;
            this.dt.Text = "0.9";
            this.dt.TextChanged += new System.EventHandler(this.dt_TextChanged);
            // 
            // st
            // 
            this.st.Location = new System.Drawing.Point(117, 136);
            this.st.Name = "st";
            this.st.Size = new System.Drawing.Size(51, 21);
            this.st.TabIndex = 31;
            this.st.Text = "6";
            this.st.TextChanged += new System.EventHandler(this.st_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sjet);
            this.groupBox1.Controls.Add(this.pjet);
            this.groupBox1.Controls.Add(this.xjet);
            this.groupBox1.Location = new System.Drawing.Point(6, 286);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(271, 44);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "卷耳型式";
            // 
            // sjet
            // 
            this.sjet.AutoSize = true;
            this.sjet.Checked = true;
            this.sjet.Location = new System.Drawing.Point(19, 19);
            this.sjet.Name = "sjet";
            this.sjet.Size = new System.Drawing.Size(59, 16);
            this.sjet.TabIndex = 40;
            this.sjet.TabStop = true;
            this.sjet.Text = "上卷耳";
            this.sjet.UseVisualStyleBackColor = true;
            // 
            // pjet
            // 
            this.pjet.AutoSize = true;
            this.pjet.Location = new System.Drawing.Point(180, 19);
            this.pjet.Name = "pjet";
            this.pjet.Size = new System.Drawing.Size(59, 16);
            this.pjet.TabIndex = 42;
            this.pjet.Text = "平卷耳";
            this.pjet.UseVisualStyleBackColor = true;
            // 
            // xjet
            // 
            this.xjet.AutoSize = true;
            this.xjet.Location = new System.Drawing.Point(98, 19);
            this.xjet.Name = "xjet";
            this.xjet.Size = new System.Drawing.Size(59, 16);
            this.xjet.TabIndex = 41;
            this.xjet.Text = "下卷耳";
            this.xjet.UseVisualStyleBackColor = true;
            // 
            // zhupian
            // 
            this.zhupian.Location = new System.Drawing.Point(401, 297);
            this.zhupian.Name = "zhupian";
            this.zhupian.Size = new System.Drawing.Size(78, 24);
            this.zhupian.TabIndex = 28;
            this.zhupian.Text = "主片";
            this.zhupian.UseVisualStyleBackColor = true;
            this.zhupian.Click += new System.EventHandler(this.zhupian_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.ErrorImage")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(499, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(306, 265);
            this.pictureBox1.TabIndex = 271;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(855, 374);
            this.panel1.TabIndex = 3;
            // 
            // ban
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 386);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ban";
            this.Tag = "3";
            this.Text = "迈迪设计宝——板弹簧";
            this.Load += new System.EventHandler(this.ban_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label fct463;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label at4564;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label st43;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button zhupian;
        private System.Windows.Forms.TextBox pt;
        private System.Windows.Forms.Label lt463;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox r0t;
        private System.Windows.Forms.TextBox hmt;
        private System.Windows.Forms.TextBox i1t;
        private System.Windows.Forms.TextBox ikt;
        private System.Windows.Forms.TextBox st;
        private System.Windows.Forms.TextBox bt;
        private System.Windows.Forms.TextBox fct;
        private System.Windows.Forms.TextBox eikt;
        private System.Windows.Forms.TextBox ht;
        private System.Windows.Forms.TextBox lt;
        private System.Windows.Forms.TextBox lct;
        private System.Windows.Forms.TextBox qt;
        private System.Windows.Forms.RadioButton pjet;
        private System.Windows.Forms.RadioButton xjet;
        private System.Windows.Forms.RadioButton sjet;
        private System.Windows.Forms.Label dt436;
        private System.Windows.Forms.CheckBox houdubutong;
        private System.Windows.Forms.TextBox dt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox nt;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
