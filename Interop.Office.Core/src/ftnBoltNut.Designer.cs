namespace Interop.Office.Core
{
    partial class ftnBoltNut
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ftnBoltNut));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn0Bolt = new System.Windows.Forms.Button();
            this.btn1Gasket = new System.Windows.Forms.Button();
            this.btn2Gasket = new System.Windows.Forms.Button();
            this.btn3Gasket = new System.Windows.Forms.Button();
            this.btn4Gasket = new System.Windows.Forms.Button();
            this.btn5Nut = new System.Windows.Forms.Button();
            this.btn6Nut = new System.Windows.Forms.Button();
            this.btn7Pin = new System.Windows.Forms.Button();
            this.btnDel0 = new System.Windows.Forms.Button();
            this.btnDel1 = new System.Windows.Forms.Button();
            this.btnDel2 = new System.Windows.Forms.Button();
            this.btnDel3 = new System.Windows.Forms.Button();
            this.btnDel4 = new System.Windows.Forms.Button();
            this.btnDel5 = new System.Windows.Forms.Button();
            this.btnDel6 = new System.Windows.Forms.Button();
            this.btnDel7 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn0Screw = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNotEncoding = new System.Windows.Forms.Label();
            this.btnP1Cancel = new System.Windows.Forms.Button();
            this.btnP1OK = new System.Windows.Forms.Button();
            this.txtP1Name = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSelPath = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioBtn2 = new System.Windows.Forms.RadioButton();
            this.radioBtn1 = new System.Windows.Forms.RadioButton();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioAutoL = new System.Windows.Forms.RadioButton();
            this.radioSetL = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnUse = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPL2Edit = new System.Windows.Forms.Button();
            this.btnPL2Delete = new System.Windows.Forms.Button();
            this.txtPL2Edit = new System.Windows.Forms.TextBox();
            this.btnPL2OK = new System.Windows.Forms.Button();
            this.listPL2Selected = new System.Windows.Forms.ListBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkConfig = new System.Windows.Forms.CheckBox();
            this.chkCustom = new System.Windows.Forms.CheckBox();
            this.llbHelp = new System.Windows.Forms.LinkLabel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.cmbList = new Interop.Office.Core.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 33);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btn0Bolt
            // 
            this.btn0Bolt.Location = new System.Drawing.Point(74, 22);
            this.btn0Bolt.Name = "btn0Bolt";
            this.btn0Bolt.Size = new System.Drawing.Size(72, 21);
            this.btn0Bolt.TabIndex = 100;
            this.btn0Bolt.Tag = "螺栓";
            this.btn0Bolt.Text = "<螺栓>";
            this.btn0Bolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn0Bolt.UseVisualStyleBackColor = true;
            this.btn0Bolt.TextChanged += new System.EventHandler(this.btn0Bolt_TextChanged);
            this.btn0Bolt.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btn1Gasket
            // 
            this.btn1Gasket.Enabled = false;
            this.btn1Gasket.Location = new System.Drawing.Point(74, 69);
            this.btn1Gasket.Name = "btn1Gasket";
            this.btn1Gasket.Size = new System.Drawing.Size(144, 21);
            this.btn1Gasket.TabIndex = 101;
            this.btn1Gasket.Tag = "垫圈";
            this.btn1Gasket.Text = "<垫圈1>";
            this.btn1Gasket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn1Gasket.UseVisualStyleBackColor = true;
            this.btn1Gasket.TextChanged += new System.EventHandler(this.btn1to7_TextChanged);
            this.btn1Gasket.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btn2Gasket
            // 
            this.btn2Gasket.Enabled = false;
            this.btn2Gasket.Location = new System.Drawing.Point(74, 90);
            this.btn2Gasket.Name = "btn2Gasket";
            this.btn2Gasket.Size = new System.Drawing.Size(144, 21);
            this.btn2Gasket.TabIndex = 102;
            this.btn2Gasket.Tag = "垫圈";
            this.btn2Gasket.Text = "<垫圈2>";
            this.btn2Gasket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn2Gasket.UseVisualStyleBackColor = true;
            this.btn2Gasket.TextChanged += new System.EventHandler(this.btn1to7_TextChanged);
            this.btn2Gasket.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btn3Gasket
            // 
            this.btn3Gasket.Enabled = false;
            this.btn3Gasket.Location = new System.Drawing.Point(74, 133);
            this.btn3Gasket.Name = "btn3Gasket";
            this.btn3Gasket.Size = new System.Drawing.Size(144, 21);
            this.btn3Gasket.TabIndex = 103;
            this.btn3Gasket.Tag = "垫圈";
            this.btn3Gasket.Text = "<垫圈3>";
            this.btn3Gasket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn3Gasket.UseVisualStyleBackColor = true;
            this.btn3Gasket.TextChanged += new System.EventHandler(this.btn1to7_TextChanged);
            this.btn3Gasket.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btn4Gasket
            // 
            this.btn4Gasket.Enabled = false;
            this.btn4Gasket.Location = new System.Drawing.Point(74, 154);
            this.btn4Gasket.Name = "btn4Gasket";
            this.btn4Gasket.Size = new System.Drawing.Size(144, 21);
            this.btn4Gasket.TabIndex = 104;
            this.btn4Gasket.Tag = "垫圈";
            this.btn4Gasket.Text = "<垫圈4>";
            this.btn4Gasket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn4Gasket.UseVisualStyleBackColor = true;
            this.btn4Gasket.TextChanged += new System.EventHandler(this.btn1to7_TextChanged);
            this.btn4Gasket.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btn5Nut
            // 
            this.btn5Nut.Enabled = false;
            this.btn5Nut.Location = new System.Drawing.Point(74, 195);
            this.btn5Nut.Name = "btn5Nut";
            this.btn5Nut.Size = new System.Drawing.Size(144, 21);
            this.btn5Nut.TabIndex = 105;
            this.btn5Nut.Tag = "螺母";
            this.btn5Nut.Text = "<螺母1>";
            this.btn5Nut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn5Nut.UseVisualStyleBackColor = true;
            this.btn5Nut.TextChanged += new System.EventHandler(this.btn1to7_TextChanged);
            this.btn5Nut.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btn6Nut
            // 
            this.btn6Nut.Enabled = false;
            this.btn6Nut.Location = new System.Drawing.Point(74, 216);
            this.btn6Nut.Name = "btn6Nut";
            this.btn6Nut.Size = new System.Drawing.Size(144, 21);
            this.btn6Nut.TabIndex = 106;
            this.btn6Nut.Tag = "螺母";
            this.btn6Nut.Text = "<螺母2>";
            this.btn6Nut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn6Nut.UseVisualStyleBackColor = true;
            this.btn6Nut.TextChanged += new System.EventHandler(this.btn1to7_TextChanged);
            this.btn6Nut.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btn7Pin
            // 
            this.btn7Pin.Enabled = false;
            this.btn7Pin.Location = new System.Drawing.Point(74, 253);
            this.btn7Pin.Name = "btn7Pin";
            this.btn7Pin.Size = new System.Drawing.Size(144, 21);
            this.btn7Pin.TabIndex = 107;
            this.btn7Pin.Tag = "销";
            this.btn7Pin.Text = "<开口销>";
            this.btn7Pin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn7Pin.UseVisualStyleBackColor = true;
            this.btn7Pin.TextChanged += new System.EventHandler(this.btn1to7_TextChanged);
            this.btn7Pin.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // btnDel0
            // 
            this.btnDel0.BackColor = System.Drawing.Color.White;
            this.btnDel0.Enabled = false;
            this.btnDel0.FlatAppearance.BorderSize = 0;
            this.btnDel0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel0.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel0.Location = new System.Drawing.Point(226, 21);
            this.btnDel0.Name = "btnDel0";
            this.btnDel0.Size = new System.Drawing.Size(18, 18);
            this.btnDel0.TabIndex = 13;
            this.btnDel0.Tag = "0";
            this.btnDel0.UseVisualStyleBackColor = false;
            this.btnDel0.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel1
            // 
            this.btnDel1.BackColor = System.Drawing.Color.White;
            this.btnDel1.Enabled = false;
            this.btnDel1.FlatAppearance.BorderSize = 0;
            this.btnDel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel1.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel1.Location = new System.Drawing.Point(226, 70);
            this.btnDel1.Name = "btnDel1";
            this.btnDel1.Size = new System.Drawing.Size(18, 18);
            this.btnDel1.TabIndex = 14;
            this.btnDel1.Tag = "1";
            this.btnDel1.UseVisualStyleBackColor = false;
            this.btnDel1.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel2
            // 
            this.btnDel2.BackColor = System.Drawing.Color.White;
            this.btnDel2.Enabled = false;
            this.btnDel2.FlatAppearance.BorderSize = 0;
            this.btnDel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel2.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel2.Location = new System.Drawing.Point(226, 91);
            this.btnDel2.Name = "btnDel2";
            this.btnDel2.Size = new System.Drawing.Size(18, 18);
            this.btnDel2.TabIndex = 15;
            this.btnDel2.Tag = "2";
            this.btnDel2.UseVisualStyleBackColor = false;
            this.btnDel2.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel3
            // 
            this.btnDel3.BackColor = System.Drawing.Color.White;
            this.btnDel3.Enabled = false;
            this.btnDel3.FlatAppearance.BorderSize = 0;
            this.btnDel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel3.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel3.Location = new System.Drawing.Point(226, 133);
            this.btnDel3.Name = "btnDel3";
            this.btnDel3.Size = new System.Drawing.Size(18, 18);
            this.btnDel3.TabIndex = 18;
            this.btnDel3.Tag = "3";
            this.btnDel3.UseVisualStyleBackColor = false;
            this.btnDel3.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel4
            // 
            this.btnDel4.BackColor = System.Drawing.Color.White;
            this.btnDel4.Enabled = false;
            this.btnDel4.FlatAppearance.BorderSize = 0;
            this.btnDel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel4.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel4.Location = new System.Drawing.Point(226, 155);
            this.btnDel4.Name = "btnDel4";
            this.btnDel4.Size = new System.Drawing.Size(18, 18);
            this.btnDel4.TabIndex = 19;
            this.btnDel4.Tag = "4";
            this.btnDel4.UseVisualStyleBackColor = false;
            this.btnDel4.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel5
            // 
            this.btnDel5.BackColor = System.Drawing.Color.White;
            this.btnDel5.Enabled = false;
            this.btnDel5.FlatAppearance.BorderSize = 0;
            this.btnDel5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel5.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel5.Location = new System.Drawing.Point(226, 195);
            this.btnDel5.Name = "btnDel5";
            this.btnDel5.Size = new System.Drawing.Size(18, 18);
            this.btnDel5.TabIndex = 20;
            this.btnDel5.Tag = "5";
            this.btnDel5.UseVisualStyleBackColor = false;
            this.btnDel5.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel6
            // 
            this.btnDel6.BackColor = System.Drawing.Color.White;
            this.btnDel6.Enabled = false;
            this.btnDel6.FlatAppearance.BorderSize = 0;
            this.btnDel6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel6.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel6.Location = new System.Drawing.Point(226, 218);
            this.btnDel6.Name = "btnDel6";
            this.btnDel6.Size = new System.Drawing.Size(18, 18);
            this.btnDel6.TabIndex = 21;
            this.btnDel6.Tag = "6";
            this.btnDel6.UseVisualStyleBackColor = false;
            this.btnDel6.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel7
            // 
            this.btnDel7.BackColor = System.Drawing.Color.White;
            this.btnDel7.Enabled = false;
            this.btnDel7.FlatAppearance.BorderSize = 0;
            this.btnDel7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel7.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnDel7.Location = new System.Drawing.Point(226, 255);
            this.btnDel7.Name = "btnDel7";
            this.btnDel7.Size = new System.Drawing.Size(18, 18);
            this.btnDel7.TabIndex = 22;
            this.btnDel7.Tag = "7";
            this.btnDel7.UseVisualStyleBackColor = false;
            this.btnDel7.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn0Screw);
            this.groupBox1.Controls.Add(this.pictureBox5);
            this.groupBox1.Controls.Add(this.pictureBox4);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.btnDel7);
            this.groupBox1.Controls.Add(this.btn0Bolt);
            this.groupBox1.Controls.Add(this.btnDel6);
            this.groupBox1.Controls.Add(this.btn1Gasket);
            this.groupBox1.Controls.Add(this.btnDel5);
            this.groupBox1.Controls.Add(this.btn2Gasket);
            this.groupBox1.Controls.Add(this.btnDel4);
            this.groupBox1.Controls.Add(this.btnDel3);
            this.groupBox1.Controls.Add(this.btn3Gasket);
            this.groupBox1.Controls.Add(this.btn4Gasket);
            this.groupBox1.Controls.Add(this.btnDel2);
            this.groupBox1.Controls.Add(this.btn5Nut);
            this.groupBox1.Controls.Add(this.btnDel1);
            this.groupBox1.Controls.Add(this.btn6Nut);
            this.groupBox1.Controls.Add(this.btnDel0);
            this.groupBox1.Controls.Add(this.btn7Pin);
            this.groupBox1.Location = new System.Drawing.Point(12, 299);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 285);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择零件";
            // 
            // btn0Screw
            // 
            this.btn0Screw.Location = new System.Drawing.Point(146, 22);
            this.btn0Screw.Name = "btn0Screw";
            this.btn0Screw.Size = new System.Drawing.Size(72, 21);
            this.btn0Screw.TabIndex = 100;
            this.btn0Screw.Tag = "螺钉";
            this.btn0Screw.Text = "<螺钉>";
            this.btn0Screw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn0Screw.UseVisualStyleBackColor = true;
            this.btn0Screw.TextChanged += new System.EventHandler(this.btn0Bolt_TextChanged);
            this.btn0Screw.Click += new System.EventHandler(this.btn0Bolt_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(6, 253);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(62, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 28;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(6, 199);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(62, 33);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(6, 136);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(62, 33);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 74);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(62, 33);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 25;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblNotEncoding);
            this.panel1.Controls.Add(this.btnP1Cancel);
            this.panel1.Controls.Add(this.btnP1OK);
            this.panel1.Controls.Add(this.txtP1Name);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(332, 155);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 138);
            this.panel1.TabIndex = 39;
            // 
            // lblNotEncoding
            // 
            this.lblNotEncoding.AutoSize = true;
            this.lblNotEncoding.Location = new System.Drawing.Point(15, 70);
            this.lblNotEncoding.Name = "lblNotEncoding";
            this.lblNotEncoding.Size = new System.Drawing.Size(113, 12);
            this.lblNotEncoding.TabIndex = 44;
            this.lblNotEncoding.Text = "此窗口禁止繁体编码";
            // 
            // btnP1Cancel
            // 
            this.btnP1Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnP1Cancel.Location = new System.Drawing.Point(211, 106);
            this.btnP1Cancel.Name = "btnP1Cancel";
            this.btnP1Cancel.Size = new System.Drawing.Size(75, 23);
            this.btnP1Cancel.TabIndex = 3;
            this.btnP1Cancel.Text = "取消";
            this.btnP1Cancel.UseVisualStyleBackColor = true;
            this.btnP1Cancel.Click += new System.EventHandler(this.btnP1Cancel_Click);
            // 
            // btnP1OK
            // 
            this.btnP1OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnP1OK.Location = new System.Drawing.Point(130, 106);
            this.btnP1OK.Name = "btnP1OK";
            this.btnP1OK.Size = new System.Drawing.Size(75, 23);
            this.btnP1OK.TabIndex = 2;
            this.btnP1OK.Text = "确定";
            this.btnP1OK.UseVisualStyleBackColor = true;
            this.btnP1OK.Click += new System.EventHandler(this.btnP1OK_Click);
            // 
            // txtP1Name
            // 
            this.txtP1Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtP1Name.Location = new System.Drawing.Point(9, 34);
            this.txtP1Name.Name = "txtP1Name";
            this.txtP1Name.Size = new System.Drawing.Size(277, 21);
            this.txtP1Name.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(9, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "输入保存名称:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(217, 620);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 24;
            this.button1.Text = "生成";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSelPath
            // 
            this.btnSelPath.Enabled = false;
            this.btnSelPath.Location = new System.Drawing.Point(222, 65);
            this.btnSelPath.Name = "btnSelPath";
            this.btnSelPath.Size = new System.Drawing.Size(47, 23);
            this.btnSelPath.TabIndex = 25;
            this.btnSelPath.Text = "选择";
            this.btnSelPath.UseVisualStyleBackColor = true;
            this.btnSelPath.Click += new System.EventHandler(this.btnSelPath_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioBtn2);
            this.groupBox2.Controls.Add(this.radioBtn1);
            this.groupBox2.Controls.Add(this.txtPath);
            this.groupBox2.Controls.Add(this.btnSelPath);
            this.groupBox2.Location = new System.Drawing.Point(12, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 95);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "零件保存路径";
            // 
            // radioBtn2
            // 
            this.radioBtn2.AutoSize = true;
            this.radioBtn2.Location = new System.Drawing.Point(11, 44);
            this.radioBtn2.Name = "radioBtn2";
            this.radioBtn2.Size = new System.Drawing.Size(71, 16);
            this.radioBtn2.TabIndex = 28;
            this.radioBtn2.Text = "指定路径";
            this.radioBtn2.UseVisualStyleBackColor = true;
            this.radioBtn2.CheckedChanged += new System.EventHandler(this.radioBtn2_CheckedChanged);
            // 
            // radioBtn1
            // 
            this.radioBtn1.AutoSize = true;
            this.radioBtn1.Checked = true;
            this.radioBtn1.Location = new System.Drawing.Point(11, 21);
            this.radioBtn1.Name = "radioBtn1";
            this.radioBtn1.Size = new System.Drawing.Size(119, 16);
            this.radioBtn1.TabIndex = 27;
            this.radioBtn1.TabStop = true;
            this.radioBtn1.Text = "保存在装配路径下";
            this.radioBtn1.UseVisualStyleBackColor = true;
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Location = new System.Drawing.Point(29, 66);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(189, 21);
            this.txtPath.TabIndex = 26;
            this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioAutoL);
            this.groupBox4.Controls.Add(this.radioSetL);
            this.groupBox4.Location = new System.Drawing.Point(12, 109);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(279, 53);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "螺栓长度";
            // 
            // radioAutoL
            // 
            this.radioAutoL.AutoSize = true;
            this.radioAutoL.Location = new System.Drawing.Point(86, 23);
            this.radioAutoL.Name = "radioAutoL";
            this.radioAutoL.Size = new System.Drawing.Size(71, 16);
            this.radioAutoL.TabIndex = 1;
            this.radioAutoL.TabStop = true;
            this.radioAutoL.Text = "自动计算";
            this.radioAutoL.UseVisualStyleBackColor = true;
            // 
            // radioSetL
            // 
            this.radioSetL.AutoSize = true;
            this.radioSetL.Location = new System.Drawing.Point(11, 23);
            this.radioSetL.Name = "radioSetL";
            this.radioSetL.Size = new System.Drawing.Size(71, 16);
            this.radioSetL.TabIndex = 0;
            this.radioSetL.TabStop = true;
            this.radioSetL.Text = "指定长度";
            this.radioSetL.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "插入端平面：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "孔圆柱面：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "尾端平面：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnRead);
            this.groupBox3.Controls.Add(this.btnClear);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(12, 168);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(180, 125);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "装配位置";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(96, 93);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 20);
            this.btnRead.TabIndex = 33;
            this.btnRead.Text = "读取选中面";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(11, 93);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 20);
            this.btnClear.TabIndex = 32;
            this.btnClear.Text = "清空选中面";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 596);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 34;
            this.label4.Text = "常用列表:";
            // 
            // btnUse
            // 
            this.btnUse.BackColor = System.Drawing.Color.White;
            this.btnUse.Enabled = false;
            this.btnUse.FlatAppearance.BorderSize = 0;
            this.btnUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUse.Image = global::Interop.Office.Core.Properties.Resources.ok_16x16;
            this.btnUse.Location = new System.Drawing.Point(225, 593);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(18, 18);
            this.btnUse.TabIndex = 36;
            this.btnUse.UseVisualStyleBackColor = false;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.White;
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = global::Interop.Office.Core.Properties.Resources.editmenu;
            this.btnEdit.Location = new System.Drawing.Point(273, 593);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(18, 18);
            this.btnEdit.TabIndex = 37;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::Interop.Office.Core.Properties.Resources.save_16x16;
            this.btnSave.Location = new System.Drawing.Point(249, 593);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(18, 18);
            this.btnSave.TabIndex = 38;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnPL2Edit);
            this.panel2.Controls.Add(this.btnPL2Delete);
            this.panel2.Controls.Add(this.txtPL2Edit);
            this.panel2.Controls.Add(this.btnPL2OK);
            this.panel2.Controls.Add(this.listPL2Selected);
            this.panel2.Location = new System.Drawing.Point(332, 308);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(295, 308);
            this.panel2.TabIndex = 40;
            // 
            // btnPL2Edit
            // 
            this.btnPL2Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPL2Edit.Image = global::Interop.Office.Core.Properties.Resources.editmenu;
            this.btnPL2Edit.Location = new System.Drawing.Point(214, 31);
            this.btnPL2Edit.Name = "btnPL2Edit";
            this.btnPL2Edit.Size = new System.Drawing.Size(40, 23);
            this.btnPL2Edit.TabIndex = 22;
            this.btnPL2Edit.UseVisualStyleBackColor = true;
            this.btnPL2Edit.Click += new System.EventHandler(this.btnPL2Edit_Click);
            // 
            // btnPL2Delete
            // 
            this.btnPL2Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPL2Delete.Image = global::Interop.Office.Core.Properties.Resources.delete;
            this.btnPL2Delete.Location = new System.Drawing.Point(214, 3);
            this.btnPL2Delete.Name = "btnPL2Delete";
            this.btnPL2Delete.Size = new System.Drawing.Size(40, 23);
            this.btnPL2Delete.TabIndex = 23;
            this.btnPL2Delete.UseVisualStyleBackColor = true;
            this.btnPL2Delete.Click += new System.EventHandler(this.btnPL2Delete_Click);
            // 
            // txtPL2Edit
            // 
            this.txtPL2Edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPL2Edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
            this.txtPL2Edit.Location = new System.Drawing.Point(4, 111);
            this.txtPL2Edit.Name = "txtPL2Edit";
            this.txtPL2Edit.Size = new System.Drawing.Size(204, 21);
            this.txtPL2Edit.TabIndex = 21;
            this.txtPL2Edit.Visible = false;
            this.txtPL2Edit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPL2Edit_KeyDown);
            this.txtPL2Edit.Leave += new System.EventHandler(this.txtPL2Edit_Leave);
            // 
            // btnPL2OK
            // 
            this.btnPL2OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPL2OK.Location = new System.Drawing.Point(211, 272);
            this.btnPL2OK.Name = "btnPL2OK";
            this.btnPL2OK.Size = new System.Drawing.Size(75, 23);
            this.btnPL2OK.TabIndex = 2;
            this.btnPL2OK.Text = "确定";
            this.btnPL2OK.UseVisualStyleBackColor = true;
            this.btnPL2OK.Click += new System.EventHandler(this.btnPL2OK_Click);
            // 
            // listPL2Selected
            // 
            this.listPL2Selected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listPL2Selected.FormattingEnabled = true;
            this.listPL2Selected.ItemHeight = 12;
            this.listPL2Selected.Location = new System.Drawing.Point(4, 3);
            this.listPL2Selected.Name = "listPL2Selected";
            this.listPL2Selected.Size = new System.Drawing.Size(204, 292);
            this.listPL2Selected.TabIndex = 7;
            this.listPL2Selected.DoubleClick += new System.EventHandler(this.listPL2Selected_DoubleClick);
            this.listPL2Selected.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listPL2Selected_KeyDown);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkConfig);
            this.groupBox5.Controls.Add(this.chkCustom);
            this.groupBox5.Location = new System.Drawing.Point(203, 168);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(86, 125);
            this.groupBox5.TabIndex = 43;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "属性写入";
            // 
            // chkConfig
            // 
            this.chkConfig.AutoSize = true;
            this.chkConfig.Location = new System.Drawing.Point(6, 52);
            this.chkConfig.Name = "chkConfig";
            this.chkConfig.Size = new System.Drawing.Size(72, 16);
            this.chkConfig.TabIndex = 1;
            this.chkConfig.Text = "配置特定";
            this.chkConfig.UseVisualStyleBackColor = true;
            this.chkConfig.CheckedChanged += new System.EventHandler(this.chkConfig_CheckedChanged);
            // 
            // chkCustom
            // 
            this.chkCustom.AutoSize = true;
            this.chkCustom.Location = new System.Drawing.Point(7, 26);
            this.chkCustom.Name = "chkCustom";
            this.chkCustom.Size = new System.Drawing.Size(60, 16);
            this.chkCustom.TabIndex = 0;
            this.chkCustom.Text = "自定义";
            this.chkCustom.UseVisualStyleBackColor = true;
            this.chkCustom.CheckedChanged += new System.EventHandler(this.chkCustom_CheckedChanged);
            // 
            // llbHelp
            // 
            this.llbHelp.AutoSize = true;
            this.llbHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbHelp.LinkColor = System.Drawing.Color.Gray;
            this.llbHelp.Location = new System.Drawing.Point(34, 624);
            this.llbHelp.Name = "llbHelp";
            this.llbHelp.Size = new System.Drawing.Size(53, 12);
            this.llbHelp.TabIndex = 44;
            this.llbHelp.TabStop = true;
            this.llbHelp.Text = "帮助视频";
            this.llbHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbHelp_LinkClicked);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::Interop.Office.Core.Properties.Resources.Video_32px;
            this.pictureBox6.Location = new System.Drawing.Point(12, 620);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabIndex = 45;
            this.pictureBox6.TabStop = false;
            // 
            // cmbList
            // 
            this.cmbList.FormattingEnabled = true;
            this.cmbList.Location = new System.Drawing.Point(76, 592);
            this.cmbList.Name = "cmbList";
            this.cmbList.Size = new System.Drawing.Size(144, 20);
            this.cmbList.TabIndex = 35;
            // 
            // ftnBoltNut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(301, 648);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.llbHelp);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.cmbList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ftnBoltNut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4";
            this.Text = "螺栓连接副";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ftnBoltNut_FormClosing);
            this.Load += new System.EventHandler(this.ftnBoltNut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn0Bolt;
        private System.Windows.Forms.Button btn1Gasket;
        private System.Windows.Forms.Button btn2Gasket;
        private System.Windows.Forms.Button btn3Gasket;
        private System.Windows.Forms.Button btn4Gasket;
        private System.Windows.Forms.Button btn5Nut;
        private System.Windows.Forms.Button btn6Nut;
        private System.Windows.Forms.Button btn7Pin;
        private System.Windows.Forms.Button btnDel0;
        private System.Windows.Forms.Button btnDel1;
        private System.Windows.Forms.Button btnDel2;
        private System.Windows.Forms.Button btnDel3;
        private System.Windows.Forms.Button btnDel4;
        private System.Windows.Forms.Button btnDel5;
        private System.Windows.Forms.Button btnDel6;
        private System.Windows.Forms.Button btnDel7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSelPath;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioBtn2;
        private System.Windows.Forms.RadioButton radioBtn1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioAutoL;
        private System.Windows.Forms.RadioButton radioSetL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label label4;
        private ComboBoxEx cmbList;
        private System.Windows.Forms.Button btnUse;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnP1Cancel;
        private System.Windows.Forms.Button btnP1OK;
        private System.Windows.Forms.TextBox txtP1Name;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnPL2OK;
        private System.Windows.Forms.ListBox listPL2Selected;
        private System.Windows.Forms.TextBox txtPL2Edit;
        private System.Windows.Forms.Button btnPL2Delete;
        private System.Windows.Forms.Button btnPL2Edit;
        private System.Windows.Forms.Button btn0Screw;
        private System.Windows.Forms.Label lblNotEncoding;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkConfig;
        private System.Windows.Forms.CheckBox chkCustom;
        private System.Windows.Forms.LinkLabel llbHelp;
        private System.Windows.Forms.PictureBox pictureBox6;
    }
}
