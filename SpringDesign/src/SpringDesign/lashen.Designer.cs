using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;//引进诊断类的命名空间
using SolidWorks.Interop.sldworks;
using System.Text;//使用stringbulider类
using System.Drawing;
using Interop.Office.Core;

namespace SpringDesign
{
    partial class lashen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lashen));
            this.lt = new System.Windows.Forms.TextBox();
            this.at = new System.Windows.Forms.TextBox();
            this.ysqi = new System.Windows.Forms.TabPage();
            this.hmn1t = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.hm1t = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.hmnt = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.hm0t = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.fnt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.f1t = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.fmjt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.n1t = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.hmjt = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dmt = new System.Windows.Forms.TextBox();
            this.nt = new System.Windows.Forms.TextBox();
            this.d1t = new System.Windows.Forms.TextBox();
            this.dm1t = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ppt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.ysjs = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.pjt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ht = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pnt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.p1t = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.oot = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.dm2maxt = new System.Windows.Forms.TextBox();
            this.xx = new System.Windows.Forms.ComboBox();
            this.mj = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.db = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lkntt = new System.Windows.Forms.ComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.lkhm0tt = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.lkdtt = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.lkttt = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.lkdm2tt = new System.Windows.Forms.TextBox();
            this.lkxxtt = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lkdbtt = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.ysqi.SuspendLayout();
            this.ysjs.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lt
            // 
            this.lt.Location = new System.Drawing.Point(253, 33);
            this.lt.Name = "lt";
            this.lt.ReadOnly = true;
            this.lt.Size = new System.Drawing.Size(50, 21);
            this.lt.TabIndex = 263;
            // 
            // at
            // 
            this.at.Location = new System.Drawing.Point(253, 59);
            this.at.Name = "at";
            this.at.ReadOnly = true;
            this.at.Size = new System.Drawing.Size(50, 21);
            this.at.TabIndex = 256;
            // 
            // ysqi
            // 
            this.ysqi.Controls.Add(this.hmn1t);
            this.ysqi.Controls.Add(this.label44);
            this.ysqi.Controls.Add(this.label92);
            this.ysqi.Controls.Add(this.label93);
            this.ysqi.Controls.Add(this.label48);
            this.ysqi.Controls.Add(this.label30);
            this.ysqi.Controls.Add(this.label37);
            this.ysqi.Controls.Add(this.label36);
            this.ysqi.Controls.Add(this.label34);
            this.ysqi.Controls.Add(this.label35);
            this.ysqi.Controls.Add(this.label33);
            this.ysqi.Controls.Add(this.label32);
            this.ysqi.Controls.Add(this.label31);
            this.ysqi.Controls.Add(this.label27);
            this.ysqi.Controls.Add(this.label26);
            this.ysqi.Controls.Add(this.label24);
            this.ysqi.Controls.Add(this.label18);
            this.ysqi.Controls.Add(this.label47);
            this.ysqi.Controls.Add(this.hm1t);
            this.ysqi.Controls.Add(this.label13);
            this.ysqi.Controls.Add(this.hmnt);
            this.ysqi.Controls.Add(this.label12);
            this.ysqi.Controls.Add(this.hm0t);
            this.ysqi.Controls.Add(this.label22);
            this.ysqi.Controls.Add(this.fnt);
            this.ysqi.Controls.Add(this.label15);
            this.ysqi.Controls.Add(this.f1t);
            this.ysqi.Controls.Add(this.label14);
            this.ysqi.Controls.Add(this.fmjt);
            this.ysqi.Controls.Add(this.label19);
            this.ysqi.Controls.Add(this.n1t);
            this.ysqi.Controls.Add(this.label9);
            this.ysqi.Controls.Add(this.hmjt);
            this.ysqi.Controls.Add(this.label29);
            this.ysqi.Controls.Add(this.dmt);
            this.ysqi.Controls.Add(this.nt);
            this.ysqi.Controls.Add(this.d1t);
            this.ysqi.Controls.Add(this.dm1t);
            this.ysqi.Controls.Add(this.label25);
            this.ysqi.Controls.Add(this.label1);
            this.ysqi.Controls.Add(this.label3);
            this.ysqi.Controls.Add(this.label6);
            this.ysqi.Controls.Add(this.label2);
            this.ysqi.Controls.Add(this.tt);
            this.ysqi.Controls.Add(this.lt);
            this.ysqi.Controls.Add(this.at);
            this.ysqi.Controls.Add(this.label21);
            this.ysqi.Controls.Add(this.label7);
            this.ysqi.Controls.Add(this.ppt);
            this.ysqi.Controls.Add(this.label20);
            this.ysqi.Location = new System.Drawing.Point(4, 22);
            this.ysqi.Name = "ysqi";
            this.ysqi.Padding = new System.Windows.Forms.Padding(3);
            this.ysqi.Size = new System.Drawing.Size(345, 294);
            this.ysqi.TabIndex = 1;
            this.ysqi.Text = "计算参数";
            this.ysqi.UseVisualStyleBackColor = true;
            // 
            // hmn1t
            // 
            this.hmn1t.Location = new System.Drawing.Point(254, 209);
            this.hmn1t.Name = "hmn1t";
            this.hmn1t.Size = new System.Drawing.Size(50, 21);
            this.hmn1t.TabIndex = 377;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(260, 189);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(41, 12);
            this.label44.TabIndex = 378;
            this.label44.Text = "默认Hj";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(243, 171);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(77, 12);
            this.label92.TabIndex = 378;
            this.label92.Text = "设定装配长度";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(308, 212);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(17, 12);
            this.label93.TabIndex = 376;
            this.label93.Text = "mm";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(309, 61);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(17, 12);
            this.label48.TabIndex = 348;
            this.label48.Text = "°";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(309, 89);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 12);
            this.label30.TabIndex = 347;
            this.label30.Text = "N*mm";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(194, 272);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(17, 12);
            this.label37.TabIndex = 347;
            this.label37.Text = "mm";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(193, 245);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(17, 12);
            this.label36.TabIndex = 347;
            this.label36.Text = "mm";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(193, 192);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(17, 12);
            this.label34.TabIndex = 347;
            this.label34.Text = "mm";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(194, 218);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 347;
            this.label35.Text = "mm";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(194, 165);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(17, 12);
            this.label33.TabIndex = 347;
            this.label33.Text = "mm";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(194, 138);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 12);
            this.label32.TabIndex = 347;
            this.label32.Text = "mm";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(309, 116);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(17, 12);
            this.label31.TabIndex = 347;
            this.label31.Text = "mm";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(309, 36);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 12);
            this.label27.TabIndex = 347;
            this.label27.Text = "mm";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(309, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(17, 12);
            this.label26.TabIndex = 347;
            this.label26.Text = "mm";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(136, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 347;
            this.label24.Text = "mm";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(136, 35);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 347;
            this.label18.Text = "mm";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(136, 9);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(17, 12);
            this.label47.TabIndex = 347;
            this.label47.Text = "mm";
            // 
            // hm1t
            // 
            this.hm1t.Location = new System.Drawing.Point(137, 162);
            this.hm1t.Name = "hm1t";
            this.hm1t.ReadOnly = true;
            this.hm1t.Size = new System.Drawing.Size(50, 21);
            this.hm1t.TabIndex = 336;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 165);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(113, 12);
            this.label13.TabIndex = 338;
            this.label13.Text = "最小载荷下的长度H1";
            // 
            // hmnt
            // 
            this.hmnt.Location = new System.Drawing.Point(137, 189);
            this.hmnt.Name = "hmnt";
            this.hmnt.ReadOnly = true;
            this.hmnt.Size = new System.Drawing.Size(50, 21);
            this.hmnt.TabIndex = 335;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 192);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(113, 12);
            this.label12.TabIndex = 337;
            this.label12.Text = "最大载荷下的长度Hn";
            // 
            // hm0t
            // 
            this.hm0t.Location = new System.Drawing.Point(254, 113);
            this.hm0t.Name = "hm0t";
            this.hm0t.ReadOnly = true;
            this.hm0t.Size = new System.Drawing.Size(50, 21);
            this.hm0t.TabIndex = 334;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(183, 115);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 333;
            this.label22.Text = "自由长度H0";
            // 
            // fnt
            // 
            this.fnt.Location = new System.Drawing.Point(137, 269);
            this.fnt.Name = "fnt";
            this.fnt.ReadOnly = true;
            this.fnt.Size = new System.Drawing.Size(50, 21);
            this.fnt.TabIndex = 297;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 272);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 12);
            this.label15.TabIndex = 300;
            this.label15.Text = "最大载荷下的变形量Fn";
            // 
            // f1t
            // 
            this.f1t.Location = new System.Drawing.Point(137, 242);
            this.f1t.Name = "f1t";
            this.f1t.ReadOnly = true;
            this.f1t.Size = new System.Drawing.Size(50, 21);
            this.f1t.TabIndex = 297;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 245);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 12);
            this.label14.TabIndex = 300;
            this.label14.Text = "最小载荷下的变形量F1";
            // 
            // fmjt
            // 
            this.fmjt.Location = new System.Drawing.Point(138, 215);
            this.fmjt.Name = "fmjt";
            this.fmjt.ReadOnly = true;
            this.fmjt.Size = new System.Drawing.Size(50, 21);
            this.fmjt.TabIndex = 297;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 218);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(125, 12);
            this.label19.TabIndex = 300;
            this.label19.Text = "极限载荷下的变形量Fj";
            // 
            // n1t
            // 
            this.n1t.Location = new System.Drawing.Point(78, 112);
            this.n1t.Name = "n1t";
            this.n1t.ReadOnly = true;
            this.n1t.Size = new System.Drawing.Size(50, 21);
            this.n1t.TabIndex = 295;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 114);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 296;
            this.label9.Text = "总圈数n1";
            // 
            // hmjt
            // 
            this.hmjt.Location = new System.Drawing.Point(138, 135);
            this.hmjt.Name = "hmjt";
            this.hmjt.ReadOnly = true;
            this.hmjt.Size = new System.Drawing.Size(50, 21);
            this.hmjt.TabIndex = 293;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(19, 138);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(113, 12);
            this.label29.TabIndex = 294;
            this.label29.Text = "极限载荷下的长度Hj";
            // 
            // dmt
            // 
            this.dmt.Location = new System.Drawing.Point(77, 59);
            this.dmt.Name = "dmt";
            this.dmt.ReadOnly = true;
            this.dmt.Size = new System.Drawing.Size(50, 21);
            this.dmt.TabIndex = 291;
            // 
            // nt
            // 
            this.nt.Location = new System.Drawing.Point(77, 85);
            this.nt.Name = "nt";
            this.nt.ReadOnly = true;
            this.nt.Size = new System.Drawing.Size(50, 21);
            this.nt.TabIndex = 291;
            // 
            // d1t
            // 
            this.d1t.Location = new System.Drawing.Point(78, 6);
            this.d1t.Name = "d1t";
            this.d1t.ReadOnly = true;
            this.d1t.Size = new System.Drawing.Size(50, 21);
            this.d1t.TabIndex = 291;
            // 
            // dm1t
            // 
            this.dm1t.Location = new System.Drawing.Point(78, 32);
            this.dm1t.Name = "dm1t";
            this.dm1t.ReadOnly = true;
            this.dm1t.Size = new System.Drawing.Size(50, 21);
            this.dm1t.TabIndex = 291;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 35);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 292;
            this.label25.Text = "弹簧内径D1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 285;
            this.label1.Text = "材料直径d";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 286;
            this.label3.Text = "有效圈数n";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 287;
            this.label6.Text = "弹簧中径D";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(212, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 284;
            this.label2.Text = "节距t";
            // 
            // tt
            // 
            this.tt.Location = new System.Drawing.Point(253, 6);
            this.tt.Name = "tt";
            this.tt.ReadOnly = true;
            this.tt.Size = new System.Drawing.Size(50, 21);
            this.tt.TabIndex = 283;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(188, 36);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 259;
            this.label21.Text = "展开长度L";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 257;
            this.label7.Text = "螺旋角α";
            // 
            // ppt
            // 
            this.ppt.Location = new System.Drawing.Point(253, 86);
            this.ppt.Name = "ppt";
            this.ppt.ReadOnly = true;
            this.ppt.Size = new System.Drawing.Size(50, 21);
            this.ppt.TabIndex = 224;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(182, 89);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 235;
            this.label20.Text = "弹簧刚度P'";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(309, 331);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(78, 24);
            this.button3.TabIndex = 332;
            this.button3.Text = "工作图";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // ysjs
            // 
            this.ysjs.Controls.Add(this.groupBox1);
            this.ysjs.Location = new System.Drawing.Point(4, 22);
            this.ysjs.Name = "ysjs";
            this.ysjs.Padding = new System.Windows.Forms.Padding(3);
            this.ysjs.Size = new System.Drawing.Size(345, 294);
            this.ysjs.TabIndex = 0;
            this.ysjs.Text = "设计参数";
            this.ysjs.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.pjt);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.ht);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.pnt);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.p1t);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.oot);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.dm2maxt);
            this.groupBox1.Controls.Add(this.xx);
            this.groupBox1.Controls.Add(this.mj);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.db);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(321, 283);
            this.groupBox1.TabIndex = 273;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设计参数";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(305, 50);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(11, 12);
            this.label39.TabIndex = 348;
            this.label39.Text = "N";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(149, 132);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(77, 12);
            this.label43.TabIndex = 348;
            this.label43.Text = "mm (h=Hn-H1)";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(151, 106);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(17, 12);
            this.label42.TabIndex = 348;
            this.label42.Text = "mm";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(151, 79);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(17, 12);
            this.label41.TabIndex = 348;
            this.label41.Text = "mm";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(151, 51);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(11, 12);
            this.label40.TabIndex = 348;
            this.label40.Text = "N";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(151, 24);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(11, 12);
            this.label38.TabIndex = 348;
            this.label38.Text = "N";
            // 
            // pjt
            // 
            this.pjt.Location = new System.Drawing.Point(252, 47);
            this.pjt.Name = "pjt";
            this.pjt.ReadOnly = true;
            this.pjt.Size = new System.Drawing.Size(50, 21);
            this.pjt.TabIndex = 319;
            this.pjt.Text = "444.99";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(184, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 320;
            this.label10.Text = "极限载荷pj";
            // 
            // ht
            // 
            this.ht.Location = new System.Drawing.Point(93, 129);
            this.ht.Name = "ht";
            this.ht.Size = new System.Drawing.Size(50, 21);
            this.ht.TabIndex = 318;
            this.ht.Text = "12";
            this.ht.TextChanged += new System.EventHandler(this.ht_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 131);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 317;
            this.label16.Text = "工作行程h";
            // 
            // pnt
            // 
            this.pnt.Location = new System.Drawing.Point(93, 21);
            this.pnt.Name = "pnt";
            this.pnt.Size = new System.Drawing.Size(54, 21);
            this.pnt.TabIndex = 274;
            this.pnt.Text = "350";
            this.pnt.TextChanged += new System.EventHandler(this.pnt_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 275;
            this.label11.Text = "最大拉力Pn";
            // 
            // p1t
            // 
            this.p1t.Location = new System.Drawing.Point(93, 48);
            this.p1t.Name = "p1t";
            this.p1t.Size = new System.Drawing.Size(54, 21);
            this.p1t.TabIndex = 274;
            this.p1t.Text = "176";
            this.p1t.TextChanged += new System.EventHandler(this.p1t_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 275;
            this.label4.Text = "最小拉力P1";
            // 
            // oot
            // 
            this.oot.Location = new System.Drawing.Point(93, 102);
            this.oot.Name = "oot";
            this.oot.ReadOnly = true;
            this.oot.Size = new System.Drawing.Size(54, 21);
            this.oot.TabIndex = 274;
            this.oot.Text = "0";
            this.oot.TextChanged += new System.EventHandler(this.oot_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(4, 104);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 275;
            this.label28.Text = "间距δ";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "II类载荷(10000≤N<1000000)",
            "III类载荷(N<10000)"});
            this.comboBox1.Location = new System.Drawing.Point(93, 207);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(182, 20);
            this.comboBox1.TabIndex = 273;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 209);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 272;
            this.label17.Text = "弹簧类别";
            // 
            // dm2maxt
            // 
            this.dm2maxt.Location = new System.Drawing.Point(93, 75);
            this.dm2maxt.Name = "dm2maxt";
            this.dm2maxt.Size = new System.Drawing.Size(54, 21);
            this.dm2maxt.TabIndex = 251;
            this.dm2maxt.Text = "18";
            this.dm2maxt.Leave += new System.EventHandler(this.dm2maxt_Leave);
            // 
            // xx
            // 
            this.xx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xx.FormattingEnabled = true;
            this.xx.Items.AddRange(new object[] {
            "右旋",
            "左旋"});
            this.xx.Location = new System.Drawing.Point(93, 156);
            this.xx.Name = "xx";
            this.xx.Size = new System.Drawing.Size(54, 20);
            this.xx.TabIndex = 89;
            // 
            // mj
            // 
            this.mj.AutoSize = true;
            this.mj.Checked = true;
            this.mj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mj.Location = new System.Drawing.Point(186, 104);
            this.mj.Name = "mj";
            this.mj.Size = new System.Drawing.Size(72, 16);
            this.mj.TabIndex = 258;
            this.mj.Text = "密卷弹簧";
            this.mj.UseVisualStyleBackColor = true;
            this.mj.CheckedChanged += new System.EventHandler(this.mj_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 82;
            this.label5.Text = "旋向";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 127;
            this.label8.Text = "端部结构";
            // 
            // db
            // 
            this.db.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.db.FormattingEnabled = true;
            this.db.Items.AddRange(new object[] {
            "圆钩环",
            "圆钩环压中心",
            "偏心圆钩环"});
            this.db.Location = new System.Drawing.Point(93, 182);
            this.db.Name = "db";
            this.db.Size = new System.Drawing.Size(101, 20);
            this.db.TabIndex = 128;
            this.db.SelectedIndexChanged += new System.EventHandler(this.db_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(4, 78);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 12);
            this.label23.TabIndex = 252;
            this.label23.Text = "最大外径D2max";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(507, 331);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 24);
            this.button1.TabIndex = 272;
            this.button1.Text = "零件状态";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(606, 331);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(78, 24);
            this.button8.TabIndex = 266;
            this.button8.Text = "装配状态";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ysjs);
            this.tabControl1.Controls.Add(this.ysqi);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(353, 320);
            this.tabControl1.TabIndex = 128;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.lkntt);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.label84);
            this.tabPage1.Controls.Add(this.label85);
            this.tabPage1.Controls.Add(this.label88);
            this.tabPage1.Controls.Add(this.lkhm0tt);
            this.tabPage1.Controls.Add(this.label89);
            this.tabPage1.Controls.Add(this.lkdtt);
            this.tabPage1.Controls.Add(this.label91);
            this.tabPage1.Controls.Add(this.label94);
            this.tabPage1.Controls.Add(this.label96);
            this.tabPage1.Controls.Add(this.lkttt);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.lkdm2tt);
            this.tabPage1.Controls.Add(this.lkxxtt);
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.label49);
            this.tabPage1.Controls.Add(this.lkdbtt);
            this.tabPage1.Controls.Add(this.label50);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(345, 294);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "快速设计";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(186, 132);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 391;
            this.checkBox1.Text = "根据高度";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lkntt
            // 
            this.lkntt.FormattingEnabled = true;
            this.lkntt.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "22",
            "25",
            "28",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55",
            "60",
            "70",
            "80",
            "90",
            "110"});
            this.lkntt.Location = new System.Drawing.Point(92, 50);
            this.lkntt.Name = "lkntt";
            this.lkntt.Size = new System.Drawing.Size(54, 20);
            this.lkntt.TabIndex = 373;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(259, 245);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(55, 23);
            this.button4.TabIndex = 372;
            this.button4.Text = "生成";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(152, 132);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(17, 12);
            this.label84.TabIndex = 369;
            this.label84.Text = "mm";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(152, 105);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(17, 12);
            this.label85.TabIndex = 368;
            this.label85.Text = "mm";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(152, 78);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(17, 12);
            this.label88.TabIndex = 371;
            this.label88.Text = "mm";
            // 
            // lkhm0tt
            // 
            this.lkhm0tt.Location = new System.Drawing.Point(92, 130);
            this.lkhm0tt.Name = "lkhm0tt";
            this.lkhm0tt.ReadOnly = true;
            this.lkhm0tt.Size = new System.Drawing.Size(54, 21);
            this.lkhm0tt.TabIndex = 367;
            this.lkhm0tt.Text = "42";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(21, 132);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(65, 12);
            this.label89.TabIndex = 366;
            this.label89.Text = "自由长度H0";
            // 
            // lkdtt
            // 
            this.lkdtt.Location = new System.Drawing.Point(92, 76);
            this.lkdtt.Name = "lkdtt";
            this.lkdtt.Size = new System.Drawing.Size(54, 21);
            this.lkdtt.TabIndex = 362;
            this.lkdtt.Text = "3";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(27, 79);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(59, 12);
            this.label91.TabIndex = 358;
            this.label91.Text = "材料直径d";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(27, 53);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(59, 12);
            this.label94.TabIndex = 359;
            this.label94.Text = "有效圈数n";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(51, 106);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(35, 12);
            this.label96.TabIndex = 357;
            this.label96.Text = "节距t";
            // 
            // lkttt
            // 
            this.lkttt.Location = new System.Drawing.Point(92, 103);
            this.lkttt.Name = "lkttt";
            this.lkttt.Size = new System.Drawing.Size(54, 21);
            this.lkttt.TabIndex = 356;
            this.lkttt.Text = "3";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(152, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(17, 12);
            this.label45.TabIndex = 355;
            this.label45.Text = "mm";
            // 
            // lkdm2tt
            // 
            this.lkdm2tt.Location = new System.Drawing.Point(92, 22);
            this.lkdm2tt.Name = "lkdm2tt";
            this.lkdm2tt.Size = new System.Drawing.Size(54, 21);
            this.lkdm2tt.TabIndex = 353;
            this.lkdm2tt.Text = "18";
            // 
            // lkxxtt
            // 
            this.lkxxtt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lkxxtt.FormattingEnabled = true;
            this.lkxxtt.Items.AddRange(new object[] {
            "右旋",
            "左旋"});
            this.lkxxtt.Location = new System.Drawing.Point(92, 157);
            this.lkxxtt.Name = "lkxxtt";
            this.lkxxtt.Size = new System.Drawing.Size(54, 20);
            this.lkxxtt.TabIndex = 350;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(57, 161);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(29, 12);
            this.label46.TabIndex = 349;
            this.label46.Text = "旋向";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(33, 185);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(53, 12);
            this.label49.TabIndex = 351;
            this.label49.Text = "端部结构";
            // 
            // lkdbtt
            // 
            this.lkdbtt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lkdbtt.FormattingEnabled = true;
            this.lkdbtt.Items.AddRange(new object[] {
            "圆钩环",
            "圆钩环压中心",
            "偏心圆钩环"});
            this.lkdbtt.Location = new System.Drawing.Point(92, 183);
            this.lkdbtt.Name = "lkdbtt";
            this.lkdbtt.Size = new System.Drawing.Size(101, 20);
            this.lkdbtt.TabIndex = 352;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(45, 25);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(41, 12);
            this.label50.TabIndex = 354;
            this.label50.Text = "外径D2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(360, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 320);
            this.pictureBox1.TabIndex = 129;
            this.pictureBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(408, 331);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 24);
            this.button2.TabIndex = 273;
            this.button2.Text = "生成报表";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 365);
            this.panel1.TabIndex = 333;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(309, 116);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(17, 12);
            this.label51.TabIndex = 347;
            this.label51.Text = "mm";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(309, 9);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(17, 12);
            this.label52.TabIndex = 347;
            this.label52.Text = "mm";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(254, 209);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(50, 21);
            this.textBox2.TabIndex = 377;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(260, 189);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(41, 12);
            this.label53.TabIndex = 378;
            this.label53.Text = "默认Hj";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(243, 171);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(77, 12);
            this.label54.TabIndex = 378;
            this.label54.Text = "设定装配长度";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(308, 212);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(17, 12);
            this.label55.TabIndex = 376;
            this.label55.Text = "mm";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(309, 61);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(17, 12);
            this.label56.TabIndex = 348;
            this.label56.Text = "°";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(309, 89);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(29, 12);
            this.label57.TabIndex = 347;
            this.label57.Text = "N*mm";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(194, 272);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(17, 12);
            this.label58.TabIndex = 347;
            this.label58.Text = "mm";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(193, 245);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(17, 12);
            this.label59.TabIndex = 347;
            this.label59.Text = "mm";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(193, 192);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(17, 12);
            this.label60.TabIndex = 347;
            this.label60.Text = "mm";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(194, 218);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(17, 12);
            this.label61.TabIndex = 347;
            this.label61.Text = "mm";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(194, 165);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(17, 12);
            this.label62.TabIndex = 347;
            this.label62.Text = "mm";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(194, 138);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(17, 12);
            this.label63.TabIndex = 347;
            this.label63.Text = "mm";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(309, 36);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(17, 12);
            this.label64.TabIndex = 347;
            this.label64.Text = "mm";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(136, 62);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(17, 12);
            this.label65.TabIndex = 347;
            this.label65.Text = "mm";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(136, 35);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(17, 12);
            this.label66.TabIndex = 347;
            this.label66.Text = "mm";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(136, 9);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(17, 12);
            this.label67.TabIndex = 347;
            this.label67.Text = "mm";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(137, 162);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(50, 21);
            this.textBox3.TabIndex = 336;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(18, 165);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(113, 12);
            this.label68.TabIndex = 338;
            this.label68.Text = "最小载荷下的长度H1";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(137, 189);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(50, 21);
            this.textBox4.TabIndex = 335;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(18, 192);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(113, 12);
            this.label69.TabIndex = 337;
            this.label69.Text = "最大载荷下的长度Hn";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(254, 113);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(50, 21);
            this.textBox5.TabIndex = 334;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(183, 115);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(65, 12);
            this.label70.TabIndex = 333;
            this.label70.Text = "自由长度H0";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(137, 269);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(50, 21);
            this.textBox6.TabIndex = 297;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(6, 272);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(125, 12);
            this.label71.TabIndex = 300;
            this.label71.Text = "最大载荷下的变形量Fn";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(137, 242);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(50, 21);
            this.textBox7.TabIndex = 297;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(6, 245);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(125, 12);
            this.label72.TabIndex = 300;
            this.label72.Text = "最小载荷下的变形量F1";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(138, 215);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(50, 21);
            this.textBox8.TabIndex = 297;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(7, 218);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(125, 12);
            this.label73.TabIndex = 300;
            this.label73.Text = "极限载荷下的变形量Fj";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(78, 112);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(50, 21);
            this.textBox9.TabIndex = 295;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(19, 114);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(53, 12);
            this.label74.TabIndex = 296;
            this.label74.Text = "总圈数n1";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(138, 135);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(50, 21);
            this.textBox10.TabIndex = 293;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(19, 138);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(113, 12);
            this.label75.TabIndex = 294;
            this.label75.Text = "极限载荷下的长度Hj";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(77, 59);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(50, 21);
            this.textBox11.TabIndex = 291;
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(77, 85);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(50, 21);
            this.textBox12.TabIndex = 291;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(78, 6);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(50, 21);
            this.textBox13.TabIndex = 291;
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(78, 32);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(50, 21);
            this.textBox14.TabIndex = 291;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(7, 35);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(65, 12);
            this.label76.TabIndex = 292;
            this.label76.Text = "弹簧内径D1";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(13, 9);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(59, 12);
            this.label77.TabIndex = 285;
            this.label77.Text = "材料直径d";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(13, 90);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(59, 12);
            this.label78.TabIndex = 286;
            this.label78.Text = "有效圈数n";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(12, 62);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(59, 12);
            this.label79.TabIndex = 287;
            this.label79.Text = "弹簧中径D";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(212, 9);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(35, 12);
            this.label80.TabIndex = 284;
            this.label80.Text = "节距t";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(253, 6);
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.Size = new System.Drawing.Size(50, 21);
            this.textBox15.TabIndex = 283;
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(253, 33);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.Size = new System.Drawing.Size(50, 21);
            this.textBox16.TabIndex = 263;
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(253, 59);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(50, 21);
            this.textBox17.TabIndex = 256;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(188, 36);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(59, 12);
            this.label81.TabIndex = 259;
            this.label81.Text = "展开长度L";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(194, 61);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(53, 12);
            this.label82.TabIndex = 257;
            this.label82.Text = "螺旋角α";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(253, 86);
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new System.Drawing.Size(50, 21);
            this.textBox18.TabIndex = 224;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(182, 89);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(65, 12);
            this.label83.TabIndex = 235;
            this.label83.Text = "弹簧刚度P'";
            // 
            // lashen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 380);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "lashen";
            this.Tag = "3";
            this.Text = "迈迪设计宝——拉伸弹簧";
            this.Load += new System.EventHandler(this.lashen_Load);
            this.ysqi.ResumeLayout(false);
            this.ysqi.PerformLayout();
            this.ysjs.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TextBox lt;
        private TextBox at;
        private TabPage ysqi;
        private Label label21;
        private Label label7;
        private TextBox ppt;
        private Label label20;
    
        private TabPage ysjs;
        private Label label5;
        private ComboBox xx;
        private TabControl tabControl1;
        private ComboBox db;
        private Label label8;
        private TextBox dm2maxt;
        private Label label23;
        private CheckBox mj;
        private Button button8;
        private Label label2;
        private TextBox tt;
        private Button button1;
        private PictureBox pictureBox1;
        private TextBox hmjt;
        private Label label29;
        private TextBox dm1t;
        private Label label25;
        private Label label1;
        private Label label3;
        private Label label6;
        private GroupBox groupBox1;
        private ComboBox comboBox1;
        private Label label17;
        private TextBox n1t;
        private Label label9;
        private TextBox fmjt;
        private Label label19;
        private TextBox oot;
        private Label label28;
        private Button button2;
        private Button button3;
        private TextBox pnt;
        private Label label11;
        private TextBox p1t;
        private Label label4;
        private TextBox ht;
        private Label label16;
        private TextBox hm1t;
        private Label label13;
        private TextBox hmnt;
        private Label label12;
        private TextBox hm0t;
        private Label label22;
        private TextBox fnt;
        private Label label15;
        private TextBox f1t;
        private Label label14;
        private TextBox pjt;
        private Label label10;
        private Label label30;
        private Label label37;
        private Label label36;
        private Label label34;
        private Label label35;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label27;
        private Label label26;
        private Label label24;
        private Label label18;
        private Label label47;
        private Label label38;
        private Label label39;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label48;
        internal Panel panel1;
        private TextBox dmt;
        private TextBox nt;
        private TextBox d1t;
        private TextBox hmn1t;
        private Label label92;
        private Label label93;
        private Label label44;
        private TabPage tabPage1;
        private Label label84;
        private Label label85;
        private Label label88;
        private TextBox lkhm0tt;
        private Label label89;
        private TextBox lkdtt;
        private Label label91;
        private Label label94;
        private Label label96;
        private TextBox lkttt;
        private Label label45;
        private TextBox lkdm2tt;
        private ComboBox lkxxtt;
        private Label label46;
        private Label label49;
        private ComboBox lkdbtt;
        private Label label50;
        private Label label51;
        private Label label52;
        private TextBox textBox2;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private TextBox textBox3;
        private Label label68;
        private TextBox textBox4;
        private Label label69;
        private TextBox textBox5;
        private Label label70;
        private TextBox textBox6;
        private Label label71;
        private TextBox textBox7;
        private Label label72;
        private TextBox textBox8;
        private Label label73;
        private TextBox textBox9;
        private Label label74;
        private TextBox textBox10;
        private Label label75;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label label80;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private Label label81;
        private Label label82;
        private TextBox textBox18;
        private Label label83;
        private Button button4;
        private ComboBox lkntt;
        private CheckBox checkBox1;
      
    }
}
