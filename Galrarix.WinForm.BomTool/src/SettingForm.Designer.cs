namespace Galrarix.WinForm.BomTool
{
    partial class SettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.propGrid = new System.Windows.Forms.DataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.commonSettingTree = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbStandard = new System.Windows.Forms.CheckBox();
            this.cbAssemble = new System.Windows.Forms.CheckBox();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.cbZip = new System.Windows.Forms.CheckBox();
            this.cbDetail = new System.Windows.Forms.CheckBox();
            this.cbSpeedPak = new System.Windows.Forms.CheckBox();
            this.cbMirror = new System.Windows.Forms.CheckBox();
            this.cbEnvelop = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSingleWeight = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTotalWeight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbLenthX = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbMilliMeter = new System.Windows.Forms.RadioButton();
            this.rbMeter = new System.Windows.Forms.RadioButton();
            this.cbUseCache = new System.Windows.Forms.CheckBox();
            this.cbShowIndexInLevel = new System.Windows.Forms.CheckBox();
            this.cbShowOrder = new System.Windows.Forms.CheckBox();
            this.cbListAllConf = new System.Windows.Forms.CheckBox();
            this.gbPropStyle = new System.Windows.Forms.GroupBox();
            this.rbBoth = new System.Windows.Forms.RadioButton();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.rbSpecific = new System.Windows.Forms.RadioButton();
            this.rbList = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cbWeldProp = new System.Windows.Forms.CheckBox();
            this.cbSaveAsPart = new System.Windows.Forms.CheckBox();
            this.cbWeldPic = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtPicSavePath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gbSize = new System.Windows.Forms.GroupBox();
            this.rbNine = new System.Windows.Forms.RadioButton();
            this.rbEight = new System.Windows.Forms.RadioButton();
            this.rbSeven = new System.Windows.Forms.RadioButton();
            this.rbSix = new System.Windows.Forms.RadioButton();
            this.rbFive = new System.Windows.Forms.RadioButton();
            this.tbFour = new System.Windows.Forms.RadioButton();
            this.rbThree = new System.Windows.Forms.RadioButton();
            this.rbTwo = new System.Windows.Forms.RadioButton();
            this.rbOne = new System.Windows.Forms.RadioButton();
            this.cbLink = new System.Windows.Forms.CheckBox();
            this.gbDisplayStyle = new System.Windows.Forms.GroupBox();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.rbShowLine = new System.Windows.Forms.RadioButton();
            this.rbNoLine = new System.Windows.Forms.RadioButton();
            this.rbShade = new System.Windows.Forms.RadioButton();
            this.rbLineShade = new System.Windows.Forms.RadioButton();
            this.cbOnce = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.cbAuto = new System.Windows.Forms.CheckBox();
            this.cbAlways = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.specialTree = new System.Windows.Forms.TreeView();
            this.selectFilePath = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propGrid)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbPropStyle.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbSize.SuspendLayout();
            this.gbDisplayStyle.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 598);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(940, 43);
            this.panel1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(211, 84, 0);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.Window;
            this.btnSave.Location = new System.Drawing.Point(417, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(103, 31);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存配置";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.propGrid);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(680, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 598);
            this.panel2.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnDelete);
            this.panel6.Controls.Add(this.btnDown);
            this.panel6.Controls.Add(this.btnUp);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 28);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(43, 570);
            this.panel6.TabIndex = 3;
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = global::Galrarix.WinForm.BomTool.Properties.Resources.delete;
            this.btnDelete.Location = new System.Drawing.Point(5, 316);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(35, 35);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDown
            // 
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Image = global::Galrarix.WinForm.BomTool.Properties.Resources.moveDown;
            this.btnDown.Location = new System.Drawing.Point(5, 267);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(35, 35);
            this.btnDown.TabIndex = 1;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Image = global::Galrarix.WinForm.BomTool.Properties.Resources.moveUp;
            this.btnUp.Location = new System.Drawing.Point(5, 218);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(35, 35);
            this.btnUp.TabIndex = 0;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // propGrid
            // 
            this.propGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.propGrid.ColumnHeadersVisible = false;
            this.propGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.propGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.propGrid.Location = new System.Drawing.Point(43, 28);
            this.propGrid.MultiSelect = false;
            this.propGrid.Name = "propGrid";
            this.propGrid.RowHeadersVisible = false;
            this.propGrid.RowTemplate.Height = 35;
            this.propGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.propGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.propGrid.Size = new System.Drawing.Size(217, 570);
            this.propGrid.TabIndex = 1;
            this.propGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.propGrid_CellDoubleClick);
            this.propGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.propGrid_CellEndEdit);
            this.propGrid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.propGrid_RowPrePaint);
            this.propGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.propGrid_RowEnter);
            this.propGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.propGrid_CellBeginEdit);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbTitle);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(260, 28);
            this.panel4.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Location = new System.Drawing.Point(96, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(113, 12);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "属性列表(双击修改)";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(680, 598);
            this.panel3.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(170, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(680, 598);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(672, 566);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "BOM读取的属性设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.commonSettingTree);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(405, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(264, 560);
            this.panel7.TabIndex = 2;
            // 
            // commonSettingTree
            // 
            this.commonSettingTree.CheckBoxes = true;
            this.commonSettingTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonSettingTree.ForeColor = System.Drawing.Color.Blue;
            this.commonSettingTree.FullRowSelect = true;
            this.commonSettingTree.ItemHeight = 20;
            this.commonSettingTree.Location = new System.Drawing.Point(0, 0);
            this.commonSettingTree.Name = "commonSettingTree";
            this.commonSettingTree.Size = new System.Drawing.Size(264, 560);
            this.commonSettingTree.TabIndex = 0;
            this.commonSettingTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.commonSettingTree_AfterCheck);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Controls.Add(this.gbPropStyle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(402, 560);
            this.panel5.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbStandard);
            this.groupBox3.Controls.Add(this.cbAssemble);
            this.groupBox3.Controls.Add(this.cbHidden);
            this.groupBox3.Controls.Add(this.cbZip);
            this.groupBox3.Controls.Add(this.cbDetail);
            this.groupBox3.Controls.Add(this.cbSpeedPak);
            this.groupBox3.Controls.Add(this.cbMirror);
            this.groupBox3.Controls.Add(this.cbEnvelop);
            this.groupBox3.Location = new System.Drawing.Point(5, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(389, 152);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "零部件过滤设置";
            // 
            // cbStandard
            // 
            this.cbStandard.AutoSize = true;
            this.cbStandard.Location = new System.Drawing.Point(200, 121);
            this.cbStandard.Name = "cbStandard";
            this.cbStandard.Size = new System.Drawing.Size(144, 16);
            this.cbStandard.TabIndex = 16;
            this.cbStandard.Text = "忽略标准件(根据属性)";
            this.cbStandard.UseVisualStyleBackColor = true;
            // 
            // cbAssemble
            // 
            this.cbAssemble.AutoSize = true;
            this.cbAssemble.Location = new System.Drawing.Point(24, 31);
            this.cbAssemble.Name = "cbAssemble";
            this.cbAssemble.Size = new System.Drawing.Size(84, 16);
            this.cbAssemble.TabIndex = 9;
            this.cbAssemble.Text = "忽略装配体";
            this.cbAssemble.UseVisualStyleBackColor = true;
            // 
            // cbHidden
            // 
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(200, 91);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(108, 16);
            this.cbHidden.TabIndex = 15;
            this.cbHidden.Text = "忽略设为隐藏的";
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // cbZip
            // 
            this.cbZip.AutoSize = true;
            this.cbZip.Location = new System.Drawing.Point(24, 61);
            this.cbZip.Name = "cbZip";
            this.cbZip.Size = new System.Drawing.Size(96, 16);
            this.cbZip.TabIndex = 10;
            this.cbZip.Text = "忽略压缩零件";
            this.cbZip.UseVisualStyleBackColor = true;
            // 
            // cbDetail
            // 
            this.cbDetail.AutoSize = true;
            this.cbDetail.Location = new System.Drawing.Point(200, 61);
            this.cbDetail.Name = "cbDetail";
            this.cbDetail.Size = new System.Drawing.Size(132, 16);
            this.cbDetail.TabIndex = 14;
            this.cbDetail.Text = "忽略设为不在明细的";
            this.cbDetail.UseVisualStyleBackColor = true;
            // 
            // cbSpeedPak
            // 
            this.cbSpeedPak.AutoSize = true;
            this.cbSpeedPak.Location = new System.Drawing.Point(24, 91);
            this.cbSpeedPak.Name = "cbSpeedPak";
            this.cbSpeedPak.Size = new System.Drawing.Size(120, 16);
            this.cbSpeedPak.TabIndex = 11;
            this.cbSpeedPak.Text = "忽略SpeedPak零件";
            this.cbSpeedPak.UseVisualStyleBackColor = true;
            // 
            // cbMirror
            // 
            this.cbMirror.AutoSize = true;
            this.cbMirror.Location = new System.Drawing.Point(200, 31);
            this.cbMirror.Name = "cbMirror";
            this.cbMirror.Size = new System.Drawing.Size(96, 16);
            this.cbMirror.TabIndex = 13;
            this.cbMirror.Text = "忽略镜像零件";
            this.cbMirror.UseVisualStyleBackColor = true;
            // 
            // cbEnvelop
            // 
            this.cbEnvelop.AutoSize = true;
            this.cbEnvelop.Location = new System.Drawing.Point(24, 121);
            this.cbEnvelop.Name = "cbEnvelop";
            this.cbEnvelop.Size = new System.Drawing.Size(96, 16);
            this.cbEnvelop.TabIndex = 12;
            this.cbEnvelop.Text = "忽略封套零件";
            this.cbEnvelop.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.cbUseCache);
            this.groupBox2.Controls.Add(this.cbShowIndexInLevel);
            this.groupBox2.Controls.Add(this.cbShowOrder);
            this.groupBox2.Controls.Add(this.cbListAllConf);
            this.groupBox2.Location = new System.Drawing.Point(5, 263);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(389, 286);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "其他设置";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtCount);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.txtSingleWeight);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.txtTotalWeight);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(24, 144);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(359, 124);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "计算总重";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(160, 97);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(168, 21);
            this.txtCount.TabIndex = 5;
            this.txtCount.Text = "$数量小计";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(102, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "数量列：";
            // 
            // txtSingleWeight
            // 
            this.txtSingleWeight.Location = new System.Drawing.Point(160, 60);
            this.txtSingleWeight.Name = "txtSingleWeight";
            this.txtSingleWeight.Size = new System.Drawing.Size(168, 21);
            this.txtSingleWeight.TabIndex = 3;
            this.txtSingleWeight.Text = "$单重";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "单重列：";
            // 
            // txtTotalWeight
            // 
            this.txtTotalWeight.Location = new System.Drawing.Point(160, 25);
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Size = new System.Drawing.Size(168, 21);
            this.txtTotalWeight.TabIndex = 1;
            this.txtTotalWeight.Text = "$总重";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "总重列：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbLenthX);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.rbMilliMeter);
            this.groupBox4.Controls.Add(this.rbMeter);
            this.groupBox4.Location = new System.Drawing.Point(24, 90);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(359, 48);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "包络尺寸";
            // 
            // cbLenthX
            // 
            this.cbLenthX.AutoSize = true;
            this.cbLenthX.Location = new System.Drawing.Point(231, 25);
            this.cbLenthX.Name = "cbLenthX";
            this.cbLenthX.Size = new System.Drawing.Size(126, 16);
            this.cbLenthX.TabIndex = 18;
            this.cbLenthX.Text = "包络尺寸中X轴为长";
            this.cbLenthX.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "单位：";
            // 
            // rbMilliMeter
            // 
            this.rbMilliMeter.AutoSize = true;
            this.rbMilliMeter.Checked = true;
            this.rbMilliMeter.Location = new System.Drawing.Point(168, 24);
            this.rbMilliMeter.Name = "rbMilliMeter";
            this.rbMilliMeter.Size = new System.Drawing.Size(47, 16);
            this.rbMilliMeter.TabIndex = 5;
            this.rbMilliMeter.TabStop = true;
            this.rbMilliMeter.Text = "毫米";
            this.rbMilliMeter.UseVisualStyleBackColor = true;
            // 
            // rbMeter
            // 
            this.rbMeter.AutoSize = true;
            this.rbMeter.Location = new System.Drawing.Point(116, 24);
            this.rbMeter.Name = "rbMeter";
            this.rbMeter.Size = new System.Drawing.Size(35, 16);
            this.rbMeter.TabIndex = 4;
            this.rbMeter.Text = "米";
            this.rbMeter.UseVisualStyleBackColor = true;
            // 
            // cbUseCache
            // 
            this.cbUseCache.AutoSize = true;
            this.cbUseCache.Location = new System.Drawing.Point(200, 60);
            this.cbUseCache.Name = "cbUseCache";
            this.cbUseCache.Size = new System.Drawing.Size(96, 16);
            this.cbUseCache.TabIndex = 15;
            this.cbUseCache.Text = "使用缓存数据";
            this.cbUseCache.UseVisualStyleBackColor = true;
            this.cbUseCache.Visible = false;
            // 
            // cbShowIndexInLevel
            // 
            this.cbShowIndexInLevel.AutoSize = true;
            this.cbShowIndexInLevel.Location = new System.Drawing.Point(200, 30);
            this.cbShowIndexInLevel.Name = "cbShowIndexInLevel";
            this.cbShowIndexInLevel.Size = new System.Drawing.Size(108, 16);
            this.cbShowIndexInLevel.TabIndex = 14;
            this.cbShowIndexInLevel.Text = "级别中显示序号";
            this.cbShowIndexInLevel.UseVisualStyleBackColor = true;
            // 
            // cbShowOrder
            // 
            this.cbShowOrder.AutoSize = true;
            this.cbShowOrder.Location = new System.Drawing.Point(24, 30);
            this.cbShowOrder.Name = "cbShowOrder";
            this.cbShowOrder.Size = new System.Drawing.Size(120, 16);
            this.cbShowOrder.TabIndex = 13;
            this.cbShowOrder.Text = "按照装配顺序排列";
            this.cbShowOrder.UseVisualStyleBackColor = true;
            // 
            // cbListAllConf
            // 
            this.cbListAllConf.AutoSize = true;
            this.cbListAllConf.Location = new System.Drawing.Point(24, 60);
            this.cbListAllConf.Name = "cbListAllConf";
            this.cbListAllConf.Size = new System.Drawing.Size(144, 16);
            this.cbListAllConf.TabIndex = 12;
            this.cbListAllConf.Text = "列出每一个配置的属性";
            this.cbListAllConf.UseVisualStyleBackColor = true;
            this.cbListAllConf.Visible = false;
            // 
            // gbPropStyle
            // 
            this.gbPropStyle.Controls.Add(this.rbBoth);
            this.gbPropStyle.Controls.Add(this.rbCustom);
            this.gbPropStyle.Controls.Add(this.rbSpecific);
            this.gbPropStyle.Controls.Add(this.rbList);
            this.gbPropStyle.Location = new System.Drawing.Point(5, 1);
            this.gbPropStyle.Name = "gbPropStyle";
            this.gbPropStyle.Size = new System.Drawing.Size(389, 98);
            this.gbPropStyle.TabIndex = 0;
            this.gbPropStyle.TabStop = false;
            this.gbPropStyle.Text = "属性加载方式";
            // 
            // rbBoth
            // 
            this.rbBoth.AutoSize = true;
            this.rbBoth.Location = new System.Drawing.Point(200, 66);
            this.rbBoth.Name = "rbBoth";
            this.rbBoth.Size = new System.Drawing.Size(161, 16);
            this.rbBoth.TabIndex = 3;
            this.rbBoth.Tag = "4";
            this.rbBoth.Text = "读取自定义+配置待定属性";
            this.rbBoth.UseVisualStyleBackColor = true;
            // 
            // rbCustom
            // 
            this.rbCustom.AutoSize = true;
            this.rbCustom.Location = new System.Drawing.Point(200, 33);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new System.Drawing.Size(143, 16);
            this.rbCustom.TabIndex = 2;
            this.rbCustom.Tag = "2";
            this.rbCustom.Text = "读取自定义属性(全局)";
            this.rbCustom.UseVisualStyleBackColor = true;
            // 
            // rbSpecific
            // 
            this.rbSpecific.AutoSize = true;
            this.rbSpecific.Location = new System.Drawing.Point(24, 66);
            this.rbSpecific.Name = "rbSpecific";
            this.rbSpecific.Size = new System.Drawing.Size(155, 16);
            this.rbSpecific.TabIndex = 1;
            this.rbSpecific.Tag = "3";
            this.rbSpecific.Text = "读取配置待定属性(推荐)";
            this.rbSpecific.UseVisualStyleBackColor = true;
            // 
            // rbList
            // 
            this.rbList.AutoSize = true;
            this.rbList.Checked = true;
            this.rbList.Location = new System.Drawing.Point(24, 33);
            this.rbList.Name = "rbList";
            this.rbList.Size = new System.Drawing.Size(131, 16);
            this.rbList.TabIndex = 0;
            this.rbList.TabStop = true;
            this.rbList.Tag = "1";
            this.rbList.Text = "仅读取列表中的属性";
            this.rbList.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel9);
            this.tabPage2.Controls.Add(this.panel8);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(672, 566);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "截图、钣金、焊件的相关设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.groupBox10);
            this.panel9.Controls.Add(this.groupBox6);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(256, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(413, 560);
            this.panel9.TabIndex = 1;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cbWeldProp);
            this.groupBox10.Controls.Add(this.cbSaveAsPart);
            this.groupBox10.Controls.Add(this.cbWeldPic);
            this.groupBox10.Location = new System.Drawing.Point(3, 461);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(411, 85);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "焊件功能设置";
            // 
            // cbWeldProp
            // 
            this.cbWeldProp.AutoSize = true;
            this.cbWeldProp.Location = new System.Drawing.Point(283, 40);
            this.cbWeldProp.Name = "cbWeldProp";
            this.cbWeldProp.Size = new System.Drawing.Size(108, 16);
            this.cbWeldProp.TabIndex = 11;
            this.cbWeldProp.Tag = "";
            this.cbWeldProp.Text = "读取子焊件属性";
            this.cbWeldProp.UseVisualStyleBackColor = true;
            // 
            // cbSaveAsPart
            // 
            this.cbSaveAsPart.AutoSize = true;
            this.cbSaveAsPart.Location = new System.Drawing.Point(24, 40);
            this.cbSaveAsPart.Name = "cbSaveAsPart";
            this.cbSaveAsPart.Size = new System.Drawing.Size(120, 16);
            this.cbSaveAsPart.TabIndex = 9;
            this.cbSaveAsPart.Tag = "";
            this.cbSaveAsPart.Text = "子焊件另存为零件";
            this.cbSaveAsPart.UseVisualStyleBackColor = true;
            // 
            // cbWeldPic
            // 
            this.cbWeldPic.AutoSize = true;
            this.cbWeldPic.Location = new System.Drawing.Point(167, 40);
            this.cbWeldPic.Name = "cbWeldPic";
            this.cbWeldPic.Size = new System.Drawing.Size(84, 16);
            this.cbWeldPic.TabIndex = 10;
            this.cbWeldPic.Tag = "";
            this.cbWeldPic.Text = "子焊件截图";
            this.cbWeldPic.UseVisualStyleBackColor = true;
            this.cbWeldPic.CheckedChanged += new System.EventHandler(this.cbWeldPic_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtPicSavePath);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.gbSize);
            this.groupBox6.Controls.Add(this.cbLink);
            this.groupBox6.Controls.Add(this.gbDisplayStyle);
            this.groupBox6.Controls.Add(this.cbOnce);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.cbAuto);
            this.groupBox6.Controls.Add(this.cbAlways);
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(410, 452);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "截图设置";
            // 
            // txtPicSavePath
            // 
            this.txtPicSavePath.Location = new System.Drawing.Point(120, 425);
            this.txtPicSavePath.Name = "txtPicSavePath";
            this.txtPicSavePath.Size = new System.Drawing.Size(276, 21);
            this.txtPicSavePath.TabIndex = 15;
            this.txtPicSavePath.Click += new System.EventHandler(this.txtPicSavePath_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 429);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "截图存放路径：";
            // 
            // gbSize
            // 
            this.gbSize.Controls.Add(this.rbNine);
            this.gbSize.Controls.Add(this.rbEight);
            this.gbSize.Controls.Add(this.rbSeven);
            this.gbSize.Controls.Add(this.rbSix);
            this.gbSize.Controls.Add(this.rbFive);
            this.gbSize.Controls.Add(this.tbFour);
            this.gbSize.Controls.Add(this.rbThree);
            this.gbSize.Controls.Add(this.rbTwo);
            this.gbSize.Controls.Add(this.rbOne);
            this.gbSize.Location = new System.Drawing.Point(7, 239);
            this.gbSize.Name = "gbSize";
            this.gbSize.Size = new System.Drawing.Size(397, 106);
            this.gbSize.TabIndex = 4;
            this.gbSize.TabStop = false;
            this.gbSize.Text = "截图尺寸设置";
            // 
            // rbNine
            // 
            this.rbNine.AutoSize = true;
            this.rbNine.Location = new System.Drawing.Point(18, 84);
            this.rbNine.Name = "rbNine";
            this.rbNine.Size = new System.Drawing.Size(83, 16);
            this.rbNine.TabIndex = 14;
            this.rbNine.TabStop = true;
            this.rbNine.Tag = "9";
            this.rbNine.Text = "SW窗口大小";
            this.rbNine.UseVisualStyleBackColor = true;
            // 
            // rbEight
            // 
            this.rbEight.AutoSize = true;
            this.rbEight.Location = new System.Drawing.Point(300, 54);
            this.rbEight.Name = "rbEight";
            this.rbEight.Size = new System.Drawing.Size(65, 16);
            this.rbEight.TabIndex = 13;
            this.rbEight.TabStop = true;
            this.rbEight.Tag = "8";
            this.rbEight.Text = "400x300";
            this.rbEight.UseVisualStyleBackColor = true;
            // 
            // rbSeven
            // 
            this.rbSeven.AutoSize = true;
            this.rbSeven.Location = new System.Drawing.Point(202, 55);
            this.rbSeven.Name = "rbSeven";
            this.rbSeven.Size = new System.Drawing.Size(65, 16);
            this.rbSeven.TabIndex = 12;
            this.rbSeven.TabStop = true;
            this.rbSeven.Tag = "7";
            this.rbSeven.Text = "160x120";
            this.rbSeven.UseVisualStyleBackColor = true;
            // 
            // rbSix
            // 
            this.rbSix.AutoSize = true;
            this.rbSix.Location = new System.Drawing.Point(107, 54);
            this.rbSix.Name = "rbSix";
            this.rbSix.Size = new System.Drawing.Size(65, 16);
            this.rbSix.TabIndex = 11;
            this.rbSix.TabStop = true;
            this.rbSix.Tag = "6";
            this.rbSix.Text = "360x260";
            this.rbSix.UseVisualStyleBackColor = true;
            // 
            // rbFive
            // 
            this.rbFive.AutoSize = true;
            this.rbFive.Location = new System.Drawing.Point(18, 54);
            this.rbFive.Name = "rbFive";
            this.rbFive.Size = new System.Drawing.Size(65, 16);
            this.rbFive.TabIndex = 10;
            this.rbFive.TabStop = true;
            this.rbFive.Tag = "5";
            this.rbFive.Text = "300x200";
            this.rbFive.UseVisualStyleBackColor = true;
            // 
            // tbFour
            // 
            this.tbFour.AutoSize = true;
            this.tbFour.Location = new System.Drawing.Point(300, 25);
            this.tbFour.Name = "tbFour";
            this.tbFour.Size = new System.Drawing.Size(65, 16);
            this.tbFour.TabIndex = 9;
            this.tbFour.TabStop = true;
            this.tbFour.Tag = "4";
            this.tbFour.Text = "200x150";
            this.tbFour.UseVisualStyleBackColor = true;
            // 
            // rbThree
            // 
            this.rbThree.AutoSize = true;
            this.rbThree.Location = new System.Drawing.Point(202, 26);
            this.rbThree.Name = "rbThree";
            this.rbThree.Size = new System.Drawing.Size(65, 16);
            this.rbThree.TabIndex = 8;
            this.rbThree.TabStop = true;
            this.rbThree.Tag = "3";
            this.rbThree.Text = "160x120";
            this.rbThree.UseVisualStyleBackColor = true;
            // 
            // rbTwo
            // 
            this.rbTwo.AutoSize = true;
            this.rbTwo.Location = new System.Drawing.Point(107, 25);
            this.rbTwo.Name = "rbTwo";
            this.rbTwo.Size = new System.Drawing.Size(59, 16);
            this.rbTwo.TabIndex = 7;
            this.rbTwo.TabStop = true;
            this.rbTwo.Tag = "2";
            this.rbTwo.Text = "120x90";
            this.rbTwo.UseVisualStyleBackColor = true;
            // 
            // rbOne
            // 
            this.rbOne.AutoSize = true;
            this.rbOne.Checked = true;
            this.rbOne.Location = new System.Drawing.Point(18, 25);
            this.rbOne.Name = "rbOne";
            this.rbOne.Size = new System.Drawing.Size(59, 16);
            this.rbOne.TabIndex = 6;
            this.rbOne.TabStop = true;
            this.rbOne.Tag = "1";
            this.rbOne.Text = "100x60";
            this.rbOne.UseVisualStyleBackColor = true;
            // 
            // cbLink
            // 
            this.cbLink.AutoSize = true;
            this.cbLink.Location = new System.Drawing.Point(210, 395);
            this.cbLink.Name = "cbLink";
            this.cbLink.Size = new System.Drawing.Size(108, 16);
            this.cbLink.TabIndex = 13;
            this.cbLink.Tag = "$左视图";
            this.cbLink.Text = "导出截图带连接";
            this.cbLink.UseVisualStyleBackColor = true;
            // 
            // gbDisplayStyle
            // 
            this.gbDisplayStyle.Controls.Add(this.rbLine);
            this.gbDisplayStyle.Controls.Add(this.rbShowLine);
            this.gbDisplayStyle.Controls.Add(this.rbNoLine);
            this.gbDisplayStyle.Controls.Add(this.rbShade);
            this.gbDisplayStyle.Controls.Add(this.rbLineShade);
            this.gbDisplayStyle.Location = new System.Drawing.Point(6, 148);
            this.gbDisplayStyle.Name = "gbDisplayStyle";
            this.gbDisplayStyle.Size = new System.Drawing.Size(398, 84);
            this.gbDisplayStyle.TabIndex = 3;
            this.gbDisplayStyle.TabStop = false;
            this.gbDisplayStyle.Text = "截图显示样式";
            // 
            // rbLine
            // 
            this.rbLine.AutoSize = true;
            this.rbLine.Location = new System.Drawing.Point(161, 55);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(59, 16);
            this.rbLine.TabIndex = 4;
            this.rbLine.TabStop = true;
            this.rbLine.Tag = "5";
            this.rbLine.Text = "线架图";
            this.rbLine.UseVisualStyleBackColor = true;
            this.rbLine.CheckedChanged += new System.EventHandler(this.rbDisplayStyle_CheckedChanged);
            // 
            // rbShowLine
            // 
            this.rbShowLine.AutoSize = true;
            this.rbShowLine.Location = new System.Drawing.Point(18, 55);
            this.rbShowLine.Name = "rbShowLine";
            this.rbShowLine.Size = new System.Drawing.Size(83, 16);
            this.rbShowLine.TabIndex = 3;
            this.rbShowLine.TabStop = true;
            this.rbShowLine.Tag = "3";
            this.rbShowLine.Text = "隐藏线可见";
            this.rbShowLine.UseVisualStyleBackColor = true;
            this.rbShowLine.CheckedChanged += new System.EventHandler(this.rbDisplayStyle_CheckedChanged);
            // 
            // rbNoLine
            // 
            this.rbNoLine.AutoSize = true;
            this.rbNoLine.Location = new System.Drawing.Point(307, 26);
            this.rbNoLine.Name = "rbNoLine";
            this.rbNoLine.Size = new System.Drawing.Size(83, 16);
            this.rbNoLine.TabIndex = 2;
            this.rbNoLine.TabStop = true;
            this.rbNoLine.Tag = "4";
            this.rbNoLine.Text = "消除隐藏线";
            this.rbNoLine.UseVisualStyleBackColor = true;
            this.rbNoLine.CheckedChanged += new System.EventHandler(this.rbDisplayStyle_CheckedChanged);
            // 
            // rbShade
            // 
            this.rbShade.AutoSize = true;
            this.rbShade.Location = new System.Drawing.Point(161, 26);
            this.rbShade.Name = "rbShade";
            this.rbShade.Size = new System.Drawing.Size(71, 16);
            this.rbShade.TabIndex = 1;
            this.rbShade.TabStop = true;
            this.rbShade.Tag = "2";
            this.rbShade.Text = "上色视图";
            this.rbShade.UseVisualStyleBackColor = true;
            this.rbShade.CheckedChanged += new System.EventHandler(this.rbDisplayStyle_CheckedChanged);
            // 
            // rbLineShade
            // 
            this.rbLineShade.AutoSize = true;
            this.rbLineShade.Location = new System.Drawing.Point(18, 26);
            this.rbLineShade.Name = "rbLineShade";
            this.rbLineShade.Size = new System.Drawing.Size(83, 16);
            this.rbLineShade.TabIndex = 0;
            this.rbLineShade.TabStop = true;
            this.rbLineShade.Tag = "1";
            this.rbLineShade.Text = "带边线上色";
            this.rbLineShade.UseVisualStyleBackColor = true;
            this.rbLineShade.CheckedChanged += new System.EventHandler(this.rbDisplayStyle_CheckedChanged);
            // 
            // cbOnce
            // 
            this.cbOnce.AutoSize = true;
            this.cbOnce.Location = new System.Drawing.Point(24, 395);
            this.cbOnce.Name = "cbOnce";
            this.cbOnce.Size = new System.Drawing.Size(132, 16);
            this.cbOnce.TabIndex = 11;
            this.cbOnce.Tag = "$正视图";
            this.cbOnce.Text = "截图前模型放大一次";
            this.cbOnce.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBox20);
            this.groupBox8.Controls.Add(this.checkBox21);
            this.groupBox8.Controls.Add(this.checkBox18);
            this.groupBox8.Controls.Add(this.checkBox19);
            this.groupBox8.Controls.Add(this.checkBox17);
            this.groupBox8.Controls.Add(this.checkBox15);
            this.groupBox8.Controls.Add(this.checkBox16);
            this.groupBox8.Controls.Add(this.checkBox14);
            this.groupBox8.Location = new System.Drawing.Point(6, 26);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(398, 119);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "截图位置设置";
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.ForeColor = System.Drawing.Color.Blue;
            this.checkBox20.Location = new System.Drawing.Point(308, 56);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(66, 16);
            this.checkBox20.TabIndex = 8;
            this.checkBox20.Tag = "$上视图";
            this.checkBox20.Text = "$上视图";
            this.checkBox20.UseVisualStyleBackColor = true;
            this.checkBox20.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.ForeColor = System.Drawing.Color.Blue;
            this.checkBox21.Location = new System.Drawing.Point(308, 86);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(66, 16);
            this.checkBox21.TabIndex = 7;
            this.checkBox21.Tag = "$下视图";
            this.checkBox21.Text = "$下视图";
            this.checkBox21.UseVisualStyleBackColor = true;
            this.checkBox21.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.ForeColor = System.Drawing.Color.Blue;
            this.checkBox18.Location = new System.Drawing.Point(162, 56);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(66, 16);
            this.checkBox18.TabIndex = 6;
            this.checkBox18.Tag = "$左视图";
            this.checkBox18.Text = "$左视图";
            this.checkBox18.UseVisualStyleBackColor = true;
            this.checkBox18.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.ForeColor = System.Drawing.Color.Blue;
            this.checkBox19.Location = new System.Drawing.Point(162, 86);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(66, 16);
            this.checkBox19.TabIndex = 5;
            this.checkBox19.Tag = "$右视图";
            this.checkBox19.Text = "$右视图";
            this.checkBox19.UseVisualStyleBackColor = true;
            this.checkBox19.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.ForeColor = System.Drawing.Color.Blue;
            this.checkBox17.Location = new System.Drawing.Point(19, 56);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(66, 16);
            this.checkBox17.TabIndex = 4;
            this.checkBox17.Tag = "$前视图";
            this.checkBox17.Text = "$前视图";
            this.checkBox17.UseVisualStyleBackColor = true;
            this.checkBox17.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.ForeColor = System.Drawing.Color.Blue;
            this.checkBox15.Location = new System.Drawing.Point(19, 86);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(66, 16);
            this.checkBox15.TabIndex = 3;
            this.checkBox15.Tag = "$后视图";
            this.checkBox15.Text = "$后视图";
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.ForeColor = System.Drawing.Color.Blue;
            this.checkBox16.Location = new System.Drawing.Point(162, 26);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(66, 16);
            this.checkBox16.TabIndex = 2;
            this.checkBox16.Tag = "$正视图";
            this.checkBox16.Text = "$正视图";
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.ForeColor = System.Drawing.Color.Blue;
            this.checkBox14.Location = new System.Drawing.Point(19, 26);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(126, 16);
            this.checkBox14.TabIndex = 1;
            this.checkBox14.Tag = "$三维截图";
            this.checkBox14.Text = "$三维截图[等轴测]";
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckStateChanged += new System.EventHandler(this.chbProp_CheckedChanged);
            // 
            // cbAuto
            // 
            this.cbAuto.AutoSize = true;
            this.cbAuto.Location = new System.Drawing.Point(210, 365);
            this.cbAuto.Name = "cbAuto";
            this.cbAuto.Size = new System.Drawing.Size(132, 16);
            this.cbAuto.TabIndex = 10;
            this.cbAuto.Tag = "$三维截图";
            this.cbAuto.Text = "自动调整SW窗口大小";
            this.cbAuto.UseVisualStyleBackColor = true;
            // 
            // cbAlways
            // 
            this.cbAlways.AutoSize = true;
            this.cbAlways.Location = new System.Drawing.Point(24, 365);
            this.cbAlways.Name = "cbAlways";
            this.cbAlways.Size = new System.Drawing.Size(96, 16);
            this.cbAlways.TabIndex = 9;
            this.cbAlways.Tag = "";
            this.cbAlways.Text = "始终重新截图";
            this.cbAlways.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.specialTree);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(253, 560);
            this.panel8.TabIndex = 0;
            // 
            // specialTree
            // 
            this.specialTree.CheckBoxes = true;
            this.specialTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.specialTree.ForeColor = System.Drawing.Color.Blue;
            this.specialTree.ItemHeight = 20;
            this.specialTree.Location = new System.Drawing.Point(0, 0);
            this.specialTree.Name = "specialTree";
            this.specialTree.Size = new System.Drawing.Size(253, 560);
            this.specialTree.TabIndex = 0;
            this.specialTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.specialTree_AfterCheck);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 641);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "蓝峰BOM设置";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.SettingForm_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propGrid)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbPropStyle.ResumeLayout(false);
            this.gbPropStyle.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gbSize.ResumeLayout(false);
            this.gbSize.PerformLayout();
            this.gbDisplayStyle.ResumeLayout(false);
            this.gbDisplayStyle.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.DataGridView propGrid;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox gbPropStyle;
        private System.Windows.Forms.RadioButton rbList;
        private System.Windows.Forms.RadioButton rbSpecific;
        private System.Windows.Forms.RadioButton rbCustom;
        private System.Windows.Forms.RadioButton rbBoth;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbShowOrder;
        private System.Windows.Forms.CheckBox cbListAllConf;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbStandard;
        private System.Windows.Forms.CheckBox cbAssemble;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.CheckBox cbZip;
        private System.Windows.Forms.CheckBox cbDetail;
        private System.Windows.Forms.CheckBox cbSpeedPak;
        private System.Windows.Forms.CheckBox cbMirror;
        private System.Windows.Forms.CheckBox cbEnvelop;
        private System.Windows.Forms.TreeView commonSettingTree;
        private System.Windows.Forms.CheckBox cbShowIndexInLevel;
        private System.Windows.Forms.CheckBox cbUseCache;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbMilliMeter;
        private System.Windows.Forms.RadioButton rbMeter;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSingleWeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTotalWeight;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TreeView specialTree;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox gbDisplayStyle;
        private System.Windows.Forms.RadioButton rbLine;
        private System.Windows.Forms.RadioButton rbShowLine;
        private System.Windows.Forms.RadioButton rbNoLine;
        private System.Windows.Forms.RadioButton rbShade;
        private System.Windows.Forms.RadioButton rbLineShade;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.GroupBox gbSize;
        private System.Windows.Forms.RadioButton rbThree;
        private System.Windows.Forms.RadioButton rbTwo;
        private System.Windows.Forms.RadioButton rbOne;
        private System.Windows.Forms.RadioButton tbFour;
        private System.Windows.Forms.RadioButton rbEight;
        private System.Windows.Forms.RadioButton rbSeven;
        private System.Windows.Forms.RadioButton rbSix;
        private System.Windows.Forms.RadioButton rbFive;
        private System.Windows.Forms.RadioButton rbNine;
        private System.Windows.Forms.CheckBox cbLink;
        private System.Windows.Forms.CheckBox cbOnce;
        private System.Windows.Forms.CheckBox cbAuto;
        private System.Windows.Forms.CheckBox cbAlways;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPicSavePath;
        private System.Windows.Forms.FolderBrowserDialog selectFilePath;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox cbWeldProp;
        private System.Windows.Forms.CheckBox cbWeldPic;
        private System.Windows.Forms.CheckBox cbSaveAsPart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbLenthX;
    }
}
