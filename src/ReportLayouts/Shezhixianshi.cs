/*
 * Lets the user choose and order the columns of the smart report from the query's aliased fields,
 * then stores the choice in table Color. The load handler splits the query column list into
 * parallel lists of source expressions and display names. It puts columns already in jinzu into
 * the "shown" list in jinzu order, and the rest into the "available" list. The buttons move items
 * between the lists and reorder the shown list. Confirming writes comma-joined names and
 * expressions, refreshes the main form's arrays, and reports "123" through the ref overload of
 * ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// 设置智能报表的显示列和次序，存入表 Color：zhinenghanzimings 为查询结果中的列名（汉字名），
    /// zhinengziduannames 和 zhinengshijiziduans 为对应的记录列；有改动时返回 "123"
    /// </summary>
    public class Shezhixianshi : ImeForm
    {
        /// <summary>
        /// Stays "" unless the save succeeds, so cancelling or failing reports no change.
        /// </summary>
        string jieguo = "";
        //可选的列：记录列和它在查询结果中的名称
        List<string> shijiziduan = new List<string>();
        /// <summary>
        /// Parallel to shijiziduan, so the same index gives a display name and its source
        /// expression.
        /// </summary>
        List<string> ziduanname = new List<string>();

        private Label label1;
        private Label label2;
        private ListBox listBox1;
        private ListBox listBox2;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;

        public Shezhixianshi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An overload, not an override. The ref argument is set only after the dialog has closed.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string jieguo)
        {
            DialogResult ret = base.ShowDialog(owner);
            jieguo = this.jieguo;
            return ret;
        }

        private void Shezhixianshi_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }
            //查询列中带显示名的列 ("字段 as 名称")
            foreach (string s in Chaxuntiaojian.liebiao().Substring(7).Split(','))
            {
                // The first seven characters of the list are dropped before splitting on commas. "
                // a.chehao as 车号" gives "a.chehao" and "车号"; items without " as " are left out.
                int i = s.IndexOf(" as ");
                if (i > 0)
                {
                    shijiziduan.Add(s.Substring(0, i).Trim());
                    ziduanname.Add(s.Substring(i + 4).Trim());
                }
            }
            // Previously chosen columns keep their saved order. Names no longer present in the
            // query are dropped.
            foreach (string s in Form1denglu.main.jinzu)
            {
                if (ziduanname.Contains(s))
                {
                    listBox2.Items.Add(s);
                }
            }
            // The rest stay available, in query order.
            foreach (string s in ziduanname)
            {
                if (!listBox2.Items.Contains(s))
                {
                    listBox1.Items.Add(s);
                }
            }
        }

        //添加
        private void button1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                // A new item always goes to the end of the shown list.
                listBox2.Items.Add(listBox1.SelectedItem);
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
            }
        }

        //移除
        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox2.SelectedIndex >= 0)
            {
                // A removed item goes to the end of the available list, not back to its first
                // position.
                listBox1.Items.Add(listBox2.SelectedItem);
                listBox2.Items.RemoveAt(listBox2.SelectedIndex);
            }
        }

        //上移
        private void button3_Click(object sender, EventArgs e)
        {
            int i = listBox2.SelectedIndex;
            // The first item cannot move up. Reselecting the item lets repeated clicks keep moving
            // it.
            if (i > 0)
            {
                object o = listBox2.Items[i];
                listBox2.Items.RemoveAt(i);
                listBox2.Items.Insert(i - 1, o);
                listBox2.SelectedIndex = i - 1;
            }
        }

        //下移
        private void button4_Click(object sender, EventArgs e)
        {
            int i = listBox2.SelectedIndex;
            // The last item cannot move down.
            if (i >= 0 && i < listBox2.Items.Count - 1)
            {
                object o = listBox2.Items[i];
                listBox2.Items.RemoveAt(i);
                listBox2.Items.Insert(i + 1, o);
                listBox2.SelectedIndex = i + 1;
            }
        }

        //确定：报表有 5 至 11 列的格式
        private void button5_Click(object sender, EventArgs e)
        {
            // Both bounds are inclusive, so 5 and 11 columns are accepted.
            if (listBox2.Items.Count < 5 || listBox2.Items.Count > 11)
            {
                MessageBox.Show("报表的显示列须为 5 至 11 列！");
                return;
            }
            string names = "", shiji = "";
            foreach (object o in listBox2.Items)
            {
                names = names + (names.Length > 0 ? "," : "") + o.ToString();
                // Maps each display name back to its expression. With duplicate names, IndexOf
                // returns the first.
                shiji = shiji + (shiji.Length > 0 ? "," : "") + shijiziduan[ziduanname.IndexOf(o.ToString())];
            }
            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                // OleDb binds by position, so the parameter names are ignored and only the order
                // of AddWithValue calls matters. With no WHERE clause, every row of Color is set.
                OleDbCommand cmd = new OleDbCommand("UPDATE Color set zhinengziduannames=?,zhinenghanzimings=?,zhinengshijiziduans=?", conn);
                cmd.Parameters.AddWithValue("@zhinengziduannames", shiji);
                cmd.Parameters.AddWithValue("@zhinenghanzimings", names);
                cmd.Parameters.AddWithValue("@zhinengshijiziduans", shiji);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                // Runs only after the UPDATE succeeded, so the main form reloads the columns just
                // saved.
                Form1denglu.main.zhixingshuzu();
                jieguo = "123";
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ea)
            {
                MessageBox.Show(ea.Message);
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Text = "可选的列";
            // 
            // listBox1
            // 
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(20, 35);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(150, 304);
            this.listBox1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 15);
            this.label2.Name = "label2";
            this.label2.Text = "报表显示的列（5 至 11 列，依次）";
            // 
            // listBox2
            // 
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(290, 35);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(150, 304);
            this.listBox2.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(190, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "添加 →";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(190, 100);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.TabIndex = 3;
            this.button2.Text = "← 移除";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(190, 160);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 28);
            this.button3.TabIndex = 4;
            this.button3.Text = "上移";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(190, 200);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 28);
            this.button4.TabIndex = 5;
            this.button4.Text = "下移";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(120, 355);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 28);
            this.button5.TabIndex = 6;
            this.button5.Text = "确定";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(260, 355);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(80, 28);
            this.button6.TabIndex = 7;
            this.button6.Text = "取消";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // Shezhixianshi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Shezhixianshi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置报表的显示列和次序";
            this.Load += new System.EventHandler(this.Shezhixianshi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
