namespace JALBELIO
{
    partial class Qiyeban
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.maozhongsibangl = new System.Windows.Forms.Label();
            this.maozhongshijianl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pizhongsibangl = new System.Windows.Forms.Label();
            this.pizhongshijianl = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.nianl = new System.Windows.Forms.Label();
            this.yuel = new System.Windows.Forms.Label();
            this.ril = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.liushuihaol = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.chehaoBox = new System.Windows.Forms.ComboBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button10 = new System.Windows.Forms.Button();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.button11 = new System.Windows.Forms.Button();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button12 = new System.Windows.Forms.Button();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.button13 = new System.Windows.Forms.Button();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.button14 = new System.Windows.Forms.Button();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.字体颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(210, 6);
            this.label1.Name = "label1";
            this.label1.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 44);
            this.label3.Name = "label3";
            this.label3.Text = "司磅员:";
            // 
            // maozhongsibangl
            // 
            this.maozhongsibangl.Location = new System.Drawing.Point(84, 44);
            this.maozhongsibangl.Name = "maozhongsibangl";
            this.maozhongsibangl.Size = new System.Drawing.Size(60, 18);
            this.maozhongsibangl.Text = "";
            // 
            // maozhongshijianl
            // 
            this.maozhongshijianl.Location = new System.Drawing.Point(146, 44);
            this.maozhongshijianl.Name = "maozhongshijianl";
            this.maozhongshijianl.Size = new System.Drawing.Size(126, 18);
            this.maozhongshijianl.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(276, 44);
            this.label4.Name = "label4";
            this.label4.Text = "司磅员:";
            // 
            // pizhongsibangl
            // 
            this.pizhongsibangl.Location = new System.Drawing.Point(351, 44);
            this.pizhongsibangl.Name = "pizhongsibangl";
            this.pizhongsibangl.Size = new System.Drawing.Size(60, 18);
            this.pizhongsibangl.Text = "";
            // 
            // pizhongshijianl
            // 
            this.pizhongshijianl.Location = new System.Drawing.Point(413, 44);
            this.pizhongshijianl.Name = "pizhongshijianl";
            this.pizhongshijianl.Size = new System.Drawing.Size(126, 18);
            this.pizhongshijianl.Text = "";
            // 
            // checkBox1
            // 
            this.checkBox1.Visible = false;
            this.checkBox1.Location = new System.Drawing.Point(384, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(120, 18);
            this.checkBox1.Text = "预存皮重";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Visible = false;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(384, 24);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(130, 18);
            this.checkBox2.Text = "作为下次皮重";
            this.checkBox2.MouseHover += new System.EventHandler(this.checkBox2_MouseHover);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.nianl);
            this.panel4.Controls.Add(this.yuel);
            this.panel4.Controls.Add(this.ril);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.label29);
            this.panel4.Controls.Add(this.label31);
            this.panel4.Controls.Add(this.liushuihaol);
            this.panel4.Location = new System.Drawing.Point(7, 64);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(510, 20);
            // 
            // nianl
            // 
            this.nianl.Location = new System.Drawing.Point(4, 3);
            this.nianl.Name = "nianl";
            this.nianl.Size = new System.Drawing.Size(34, 18);
            this.nianl.Text = "";
            // 
            // yuel
            // 
            this.yuel.Location = new System.Drawing.Point(40, 3);
            this.yuel.Name = "yuel";
            this.yuel.Size = new System.Drawing.Size(20, 18);
            this.yuel.Text = "";
            // 
            // ril
            // 
            this.ril.Location = new System.Drawing.Point(62, 3);
            this.ril.Name = "ril";
            this.ril.Size = new System.Drawing.Size(20, 18);
            this.ril.Text = "";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(90, 3);
            this.label27.Name = "label27";
            this.label27.Text = "上次皮重:";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(160, 3);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 18);
            this.label29.Text = "";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(222, 3);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(130, 18);
            this.label31.Text = "";
            // 
            // liushuihaol
            // 
            this.liushuihaol.Location = new System.Drawing.Point(360, 3);
            this.liushuihaol.Name = "liushuihaol";
            this.liushuihaol.Size = new System.Drawing.Size(146, 18);
            this.liushuihaol.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.chehaoBox);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.button10);
            this.panel1.Controls.Add(this.comboBox3);
            this.panel1.Controls.Add(this.button11);
            this.panel1.Controls.Add(this.comboBox4);
            this.panel1.Controls.Add(this.button12);
            this.panel1.Controls.Add(this.comboBox5);
            this.panel1.Controls.Add(this.button13);
            this.panel1.Controls.Add(this.comboBox6);
            this.panel1.Controls.Add(this.button14);
            this.panel1.Controls.Add(this.textBox11);
            this.panel1.Controls.Add(this.label47);
            this.panel1.Controls.Add(this.textBox12);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.textBox5);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.textBox9);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.label40);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.label45);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(6, 84);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 300);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(220, 30);
            this.label2.Name = "label2";
            this.label2.Text = "过磅单";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 59);
            this.label5.Name = "label5";
            this.label5.Text = "车号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 98);
            this.label6.Name = "label6";
            this.label6.Text = "品名";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 135);
            this.label8.Name = "label8";
            this.label8.Text = "单位";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(33, 173);
            this.label42.Name = "label42";
            this.label42.Text = "规格";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(33, 212);
            this.label26.Name = "label26";
            this.label26.Text = "备注1";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(33, 250);
            this.label41.Name = "label41";
            this.label41.Text = "备注2";
            this.label41.MouseHover += new System.EventHandler(this.label41_MouseHover);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(33, 289);
            this.label46.Name = "label46";
            this.label46.Text = "折方系数";
            // 
            // chehaoBox
            // 
            this.chehaoBox.Location = new System.Drawing.Point(88, 53);
            this.chehaoBox.Name = "chehaoBox";
            this.chehaoBox.Size = new System.Drawing.Size(48, 26);
            this.chehaoBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBox2_MouseClick);
            // 
            // textBox3
            // 
            this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox3.Location = new System.Drawing.Point(138, 53);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(142, 26);
            this.textBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox3_KeyUp);
            // 
            // comboBox2
            // 
            this.comboBox2.Enabled = false;
            this.comboBox2.Location = new System.Drawing.Point(88, 92);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(192, 26);
            this.comboBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox2_MouseClick_1);
            this.comboBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox2_KeyUp);
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // button10
            // 
            this.button10.Enabled = false;
            this.button10.Location = new System.Drawing.Point(283, 92);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(24, 24);
            this.button10.Text = "…";
            // 
            // comboBox3
            // 
            this.comboBox3.Enabled = false;
            this.comboBox3.Location = new System.Drawing.Point(88, 130);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(192, 26);
            this.comboBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox3_MouseClick);
            // 
            // button11
            // 
            this.button11.Enabled = false;
            this.button11.Location = new System.Drawing.Point(283, 130);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(24, 24);
            this.button11.Text = "…";
            // 
            // comboBox4
            // 
            this.comboBox4.Enabled = false;
            this.comboBox4.Location = new System.Drawing.Point(88, 167);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(192, 26);
            this.comboBox4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox4_MouseClick);
            // 
            // button12
            // 
            this.button12.Enabled = false;
            this.button12.Location = new System.Drawing.Point(283, 167);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(24, 24);
            this.button12.Text = "…";
            // 
            // comboBox5
            // 
            this.comboBox5.Enabled = false;
            this.comboBox5.Location = new System.Drawing.Point(88, 206);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(192, 26);
            this.comboBox5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox5_MouseClick);
            // 
            // button13
            // 
            this.button13.Enabled = false;
            this.button13.Location = new System.Drawing.Point(283, 206);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(24, 24);
            this.button13.Text = "…";
            // 
            // comboBox6
            // 
            this.comboBox6.Enabled = false;
            this.comboBox6.Location = new System.Drawing.Point(88, 244);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(192, 26);
            this.comboBox6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox6_MouseClick);
            // 
            // button14
            // 
            this.button14.Enabled = false;
            this.button14.Location = new System.Drawing.Point(283, 244);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(24, 24);
            this.button14.Text = "…";
            // 
            // textBox11
            // 
            this.textBox11.Enabled = false;
            this.textBox11.Location = new System.Drawing.Point(88, 283);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(60, 26);
            this.textBox11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox11_MouseClick);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(152, 289);
            this.label47.Name = "label47";
            this.label47.Text = "方量";
            // 
            // textBox12
            // 
            this.textBox12.Enabled = false;
            this.textBox12.Location = new System.Drawing.Point(216, 283);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(60, 26);
            this.textBox12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox12_MouseClick);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(290, 291);
            this.label48.Name = "label48";
            this.label48.Text = "方";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(326, 59);
            this.label9.Name = "label9";
            this.label9.Text = "毛重";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(326, 98);
            this.label10.Name = "label10";
            this.label10.Text = "皮重";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(326, 135);
            this.label11.Name = "label11";
            this.label11.Text = "净重";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(326, 173);
            this.label36.Name = "label36";
            this.label36.Text = "扣重";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(326, 212);
            this.label37.Name = "label37";
            this.label37.Text = "实重";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(326, 250);
            this.label24.Name = "label24";
            this.label24.Text = "单价";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(326, 289);
            this.label33.Name = "label33";
            this.label33.Text = "磅费";
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(381, 53);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(78, 26);
            this.label21.Text = "";
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(381, 92);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(78, 26);
            this.label22.Text = "";
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(381, 130);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(78, 26);
            this.label23.Text = "";
            // 
            // comboBox1
            // 
            this.comboBox1.Visible = false;
            this.comboBox1.Enabled = false;
            this.comboBox1.Location = new System.Drawing.Point(315, 168);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(64, 26);
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.ReadOnly = true;
            this.textBox5.Location = new System.Drawing.Point(381, 167);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(77, 26);
            this.textBox5.Text = "0";
            this.textBox5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox5_MouseClick);
            // 
            // label38
            // 
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label38.Location = new System.Drawing.Point(388, 212);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(70, 20);
            this.label38.Text = "";
            // 
            // textBox4
            // 
            this.textBox4.Enabled = false;
            this.textBox4.Location = new System.Drawing.Point(381, 244);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(77, 26);
            this.textBox4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox4_MouseClick);
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(381, 283);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(77, 26);
            this.textBox9.Text = "0";
            this.textBox9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox9_MouseClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(461, 59);
            this.label12.Name = "label12";
            this.label12.Text = "kg";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(461, 98);
            this.label13.Name = "label13";
            this.label13.Text = "kg";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(461, 135);
            this.label14.Name = "label14";
            this.label14.Text = "kg";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(461, 174);
            this.label34.Name = "label34";
            this.label34.Text = "%";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(461, 213);
            this.label30.Name = "label30";
            this.label30.Text = "kg";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(461, 251);
            this.label35.Name = "label35";
            this.label35.Text = "元";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(461, 290);
            this.label43.Name = "label43";
            this.label43.Text = "元";
            // 
            // label39
            // 
            this.label39.Visible = false;
            this.label39.Location = new System.Drawing.Point(0, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(10, 10);
            this.label39.Text = "0";
            // 
            // label40
            // 
            this.label40.Visible = false;
            this.label40.Location = new System.Drawing.Point(0, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(10, 10);
            this.label40.Text = "0";
            // 
            // label44
            // 
            this.label44.Visible = false;
            this.label44.Location = new System.Drawing.Point(0, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(10, 10);
            this.label44.Text = "";
            // 
            // label45
            // 
            this.label45.Visible = false;
            this.label45.Location = new System.Drawing.Point(0, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(10, 10);
            this.label45.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Blue;
            this.label25.Location = new System.Drawing.Point(200, 100);
            this.label25.Name = "label25";
            this.label25.Text = "";
            // 
            // button4
            // 
            this.button4.Enabled = false;
            this.button4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button4.Location = new System.Drawing.Point(522, 90);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 40);
            this.button4.Text = "称 重";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button4_KeyUp);
            // 
            // button5
            // 
            this.button5.Enabled = false;
            this.button5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(522, 140);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 40);
            this.button5.Text = "保 存";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Enabled = false;
            this.button6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button6.Location = new System.Drawing.Point(522, 190);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(90, 40);
            this.button6.Text = "打 印";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button7.Location = new System.Drawing.Point(522, 240);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(90, 40);
            this.button7.Text = "继 续";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button9
            // 
            this.button9.Enabled = false;
            this.button9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button9.Location = new System.Drawing.Point(522, 290);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(90, 40);
            this.button9.Text = "小 票";
            // 
            // textBox10
            // 
            this.textBox10.ReadOnly = true;
            this.textBox10.Location = new System.Drawing.Point(522, 345);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(90, 21);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(7, 324);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(510, 40);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(8, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(502, 39);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.button2);
            this.panel5.Controls.Add(this.button3);
            this.panel5.Controls.Add(this.button8);
            this.panel5.Location = new System.Drawing.Point(7, 386);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(612, 64);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(9, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 54);
            this.button1.Text = "毛重记录";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(131, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(105, 54);
            this.button2.Text = "皮重记录";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(255, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(105, 54);
            this.button3.Text = "当日净重";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(522, 5);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(84, 54);
            this.button8.Text = "切 换";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.字体颜色ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "计算器";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "风格设置";
            this.字体颜色ToolStripMenuItem.Name = "字体颜色ToolStripMenuItem";
            this.字体颜色ToolStripMenuItem.Text = "字体颜色";
            // 
            // Qiyeban
            // 
            this.ClientSize = new System.Drawing.Size(618, 451);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.maozhongsibangl);
            this.Controls.Add(this.maozhongshijianl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pizhongsibangl);
            this.Controls.Add(this.pizhongshijianl);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Qiyeban";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "称重";
            this.Load += new System.EventHandler(this.maopizhong_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label maozhongsibangl;
        private System.Windows.Forms.Label maozhongshijianl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label pizhongsibangl;
        private System.Windows.Forms.Label pizhongshijianl;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label nianl;
        private System.Windows.Forms.Label yuel;
        private System.Windows.Forms.Label ril;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label liushuihaol;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox chehaoBox;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 字体颜色ToolStripMenuItem;
    }
}
