/*
 * Shows each unit's current deposit balance from yucunkuan, records new deposits, and opens a
 * unit's deposit history. A balance is kept as a chain of rows per unit, and only the newest has
 * biaozhi='1'. A deposit reads that row, marks it '0', inserts a new '1' row carrying the old and
 * new balance, and copies the new balance into danwei, inserting the unit there if it has no row
 * yet. data() reloads the grid, both on load and after every deposit attempt.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// 预存款：各单位的当前余额（biaozhi='1' 的存款记录），为单位存款，打开所选单位的存款明细
    /// </summary>
    public class Yucunkuan : ImeForm
    {
        private DataGridView dgvInfo;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton4;
        private Panel panel1;
        private Label label1;
        private ComboBox comboBox1;
        private Label label2;
        private TextBox textBox1;
        private Label label3;
        private TextBox textBox2;
        private Button button1;

        public Yucunkuan()
        {
            InitializeComponent();
        }

        private void Yucunkuan_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }
            // All elements of danweizu except the last are offered. The combo box stays editable,
            // so a unit outside the list can be typed in.
            for (int a = 0; a < Form1denglu.main.danweizu.Length - 1; a++)
            { comboBox1.Items.Add(Form1denglu.main.danweizu[a].Trim()); }
            data();
        }

        /// <summary>
        /// 重新读取各单位余额
        /// </summary>
        public void data()
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                // Only current rows are listed, one per unit when the biaozhi chain is intact.
                OleDbDataAdapter da = new OleDbDataAdapter("select danwei,yukuan,cunkuanriqi from yucunkuan where biaozhi='1' order by danwei", conn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvInfo.DataSource = dt;
                // Columns are addressed by index, so they must follow the SELECT order.
                dgvInfo.Columns[0].HeaderText = "存款单位";
                dgvInfo.Columns[0].Width = 220;
                dgvInfo.Columns[1].HeaderText = "帐户余额";
                dgvInfo.Columns[1].Width = 140;
                dgvInfo.Columns[2].HeaderText = "最近存款日期";
                dgvInfo.Columns[2].Width = 180;
                conn.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// 存款：新记录的余额为单位当前余额加本次存款，原当前记录的标志改为 0，danwei 的余额同步
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string danwei = comboBox1.Text.Trim();
            double cunkuan;
            // Rejects an empty unit or a non-numeric amount before any database access. A negative
            // amount still parses and is accepted.
            if (danwei.Length == 0 || !double.TryParse(textBox1.Text.Trim(), out cunkuan))
            {
                MessageBox.Show("请输入存款单位和存款金额(数字)!");
                return;
            }
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("select yukuan from yucunkuan where danwei=? and biaozhi='1'", conn);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                object jiu = cmd.ExecuteScalar();
                // A unit with no current row starts from 0. With a balance of 300 and a deposit of
                // 200, shangciyue is 300 and yukuan is 500.
                double shangciyue = jiu == null || jiu == DBNull.Value ? 0 : Convert.ToDouble(jiu);
                double yukuan = shangciyue + cunkuan;
                // The old row is demoted before the insert, so afterwards the new row is the
                // unit's only '1' row.
                cmd = new OleDbCommand("UPDATE yucunkuan set biaozhi='0' where danwei=? and biaozhi='1'", conn);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("insert into yucunkuan(cunkuanriqi,danwei,bencicunkuan,shangciyue,yukuan,caozuoyuan,beizhu,biaozhi) values(?,?,?,?,?,?,?,'1')", conn);
                // Values follow the insert's column order. biaozhi is the literal '1' in the SQL.
                foreach (object zhi in new object[] { DateTime.Now, danwei, cunkuan, shangciyue, yukuan, Form1denglu.main.name, textBox2.Text.Trim() })
                {
                    cmd.Parameters.AddWithValue("?", zhi);
                }
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE danwei set yukuan=? where danweiname=?", conn);
                cmd.Parameters.AddWithValue("@yukuan", yukuan);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                // ExecuteNonQuery returns the number of rows changed, so 0 means the unit has no
                // danwei row yet.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    // 新单位：余款记入danwei，扣款和作废退款都从这里读
                    cmd = new OleDbCommand("insert into danwei(danweiname,yukuan) values(?,?)", conn);
                    cmd.Parameters.AddWithValue("@danwei", danwei);
                    cmd.Parameters.AddWithValue("@yukuan", yukuan);
                    cmd.ExecuteNonQuery();
                }
                // Inputs are cleared only when every statement succeeded, so a failed deposit
                // keeps the typed values.
                textBox1.Text = "";
                textBox2.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // Reloads even after a failure, so the grid shows whatever was actually written.
            data();
        }

        //存款明细
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Also handles a double-click on a grid cell. Nothing opens when no row is current.
            if (dgvInfo.CurrentRow == null)
            {
                return;
            }
            // Column 0 is danwei, per the SELECT in data().
            Cunkuanmingxi mingxi = new Cunkuanmingxi(dgvInfo[0, dgvInfo.CurrentRow.Index].Value.ToString());
            mingxi.ShowDialog(this);
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "存款明细";
            this.toolStripButton1.ToolTipText = "查看所选单位的全部存款";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "关闭";
            this.toolStripButton4.ToolTipText = "关闭该窗口";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 36);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Text = "存款单位";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(66, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(226, 12);
            this.label2.Name = "label2";
            this.label2.Text = "存款金额";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(284, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(70, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(364, 12);
            this.label3.Name = "label3";
            this.label3.Text = "备注";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(396, 8);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(110, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(516, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 25);
            this.button1.Text = "存款";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            this.dgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.TabIndex = 0;
            this.dgvInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.toolStripButton1_Click);
            // 
            // Yucunkuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Yucunkuan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预存款　各单位余额";
            this.Load += new System.EventHandler(this.Yucunkuan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
