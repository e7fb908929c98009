using System;
using System.Drawing;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// 设置查询条件：日期范围和一个记录项目，返回查询语句，后接 "!!!"
    /// </summary>
    public class Chaxuntiaojian : ImeForm
    {
        string laizi = "";
        string jieguo = "";
        //查询项目对应的记录列，第 0 项为全部
        string[] ziduan = new string[] { "", "liushuihao", "chehao", "pinming", "danwei", "guige", "bei1", "bei2" };

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;

        public Chaxuntiaojian(string laizi)
        {
            this.laizi = laizi;
            InitializeComponent();
        }

        /// <summary>
        /// 确定时 jieguo 为查询语句加 "!!!"，取消时为空
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string jieguo)
        {
            DialogResult ret = base.ShowDialog(owner);
            jieguo = this.jieguo;
            return ret;
        }

        /// <summary>
        /// 智能报表的查询列：记录的全部列，显示名取自设置。导出 Excel 时按这些原文删去未启用的列
        /// </summary>
        public static string liebiao()
        {
            Form2main m = Form1denglu.main;
            return "select id,liushuihao as 流水号,chehao as " + m.chehaoname + ",pinming as " + m.pinmingname + ",danwei as " + m.danweiname
                + ",maozhong as " + m.maozhongname + ",pizhong as " + m.pizhongname + ",jingzhong as " + m.jingzhongname
                + ",maozhongsibang as " + m.maozhongsibangname + ",pizhongsibang as " + m.pizhongsibangname
                + ",maozhongshijian as 毛重时间,pizhongshijian as 皮重时间,riqi as 日期,daxie as 大写"
                + ",zhefangxishu as " + m.fangliangxishuname + ",fangliang as " + m.fangliangname + ",feiyong as " + m.bangfeiname
                + ", zhongliang as 单件重量,lingkoupinming as 另扣名称,shijikouliang as " + m.kouliangname + ",lingkou as 输入扣量,shizhong as " + m.shizhongname
                + ",danjia as " + m.danjianame + ",bei1 as " + m.bei1name + ",feiyong2 as 应收金额, bei2 as " + m.bei2name + ",guige as " + m.guigename
                + ",zhuangtai,chunayuan,wancheng as 状态,siji,zhenghao,jinedaxie,erpdate,erpdouble";
        }

        private void Chaxuntiaojian_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }
            Form2main m = Form1denglu.main;
            comboBox1.Items.AddRange(new object[] { "全部", "流水号", m.chehaoname, m.pinmingname, m.danweiname, m.guigename, m.bei1name, m.bei2name });
            comboBox1.SelectedIndex = 0;
        }

        //查询
        private void button1_Click(object sender, EventArgs e)
        {
            string sql = liebiao() + " from chengzhong where riqi >= #" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + " 00:00:00# and riqi <= #"
                + dateTimePicker2.Value.ToString("yyyy-MM-dd") + " 23:59:59#";
            if (comboBox1.SelectedIndex > 0 && textBox1.Text.Trim().Length > 0)
            {
                sql = sql + " and " + ziduan[comboBox1.SelectedIndex] + " like '%" + textBox1.Text.Trim().Replace("'", "''") + "%'";
            }
            jieguo = sql + " order by riqi desc!!!";
            this.DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "开始日期：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(110, 24);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(180, 21);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 63);
            this.label2.Name = "label2";
            this.label2.Text = "结束日期：";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(110, 59);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(180, 21);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 98);
            this.label3.Name = "label3";
            this.label3.Text = "查询项目：";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(110, 94);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(180, 20);
            this.comboBox1.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 133);
            this.label4.Name = "label4";
            this.label4.Text = "查询内容：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(110, 129);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(180, 21);
            this.textBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(70, 175);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(180, 175);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.TabIndex = 5;
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Chaxuntiaojian
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 225);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Chaxuntiaojian";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置查询条件";
            this.Load += new System.EventHandler(this.Chaxuntiaojian_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
