using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// 预存款：各单位的当前余额（biaozhi='1' 的存款记录），打开所选单位的存款明细
    /// </summary>
    public class Yucunkuan : ImeForm
    {
        private DataGridView dgvInfo;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton4;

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
            data();
        }

        /// <summary>
        /// 重新读取各单位余额
        /// </summary>
        public void data()
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.mainState.SQL);
                OleDbDataAdapter da = new OleDbDataAdapter("select danwei,yukuan,cunkuanriqi from yucunkuan where biaozhi='1' order by danwei", conn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvInfo.DataSource = dt;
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

        //存款明细
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (dgvInfo.CurrentRow == null)
            {
                return;
            }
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.toolStrip1.SuspendLayout();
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
            this.Controls.Add(this.toolStrip1);
            this.Name = "Yucunkuan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预存款　各单位余额";
            this.Load += new System.EventHandler(this.Yucunkuan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
