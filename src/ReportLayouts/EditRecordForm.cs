/*
 * Loads one chengzhong row by its liushuihao, builds a label and a text box for each column in
 * panel1, and on save writes back only the columns whose text differs from what was loaded. The
 * load handler fills dt, kuang and yuanzhi, and button1_Click reads kuang and yuanzhi, so saving
 * depends on the load having run. When no row is found, the save button is disabled instead. The
 * id and liushuihao columns are never shown or written, and liushuihao is the key in both the
 * SELECT and the UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// 修改磅单: shows one chengzhong record, a text box for each of its columns, and saves the
    /// changed columns back to that record.
    /// </summary>
    public class EditRecordForm : ImeForm
    {
        private string liushuihao;
        /// <summary>
        /// Holds the rows read on load; only Rows[0] is used.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Column name → its text box, and the text each box showed when the record was read.
        /// </summary>
        Dictionary<string, TextBox> kuang = new Dictionary<string, TextBox>();
        Dictionary<string, string> yuanzhi = new Dictionary<string, string>();

        public EditRecordForm(string liushuihao)
        {
            this.liushuihao = liushuihao;
            InitializeComponent();
        }

        private void EditRecordForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or unreadable icon file is ignored, and the form keeps its default
                // icon.
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            { }
            this.Text = "修改磅单 " + liushuihao;
            try
            {
                // A failed query is swallowed and leaves dt empty, so it ends in the same "not
                // found" branch as a missing record.
                OleDbDataAdapter da = new OleDbDataAdapter("select * from chengzhong where liushuihao=? ", Form1denglu.main.SQL);
                da.SelectCommand.Parameters.AddWithValue("?", liushuihao);
                da.Fill(dt);
            }
            catch
            { }
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没有找到本条记录!");
                // With save disabled, kuang stays empty and nothing can be written.
                button1.Enabled = false;
                return;
            }
            // id and liushuihao name the record and stay as they are.
            int y = 8;
            foreach (DataColumn c in dt.Columns)
            {
                if (c.ColumnName == "id" || c.ColumnName == "liushuihao")
                {
                    continue;
                }
                object v = dt.Rows[0][c];
                // DBNull turns into an empty string. Dates get a fixed format, so the box text and
                // the stored original match exactly until the user edits them.
                string s = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : v.ToString();
                Label lb = new Label();
                lb.AutoSize = true;
                lb.Location = new Point(10, y + 4);
                lb.Text = c.ColumnName;
                TextBox tb = new TextBox();
                // Boxes stack 28 pixels apart from y = 8, so the third editable column sits at y =
                // 64. The panel's AutoScroll reaches rows below its 500-pixel height.
                tb.Location = new Point(150, y);
                tb.Size = new Size(300, 21);
                tb.Name = c.ColumnName;
                tb.Text = s;
                panel1.Controls.Add(lb);
                panel1.Controls.Add(tb);
                kuang[c.ColumnName] = tb;
                yuanzhi[c.ColumnName] = s;
                y += 28;
            }
        }

        /// <summary>
        /// 保存: one UPDATE of the columns whose text was changed; the others keep their stored
        /// values and types.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string sql = "";
            List<string> values = new List<string>();
            foreach (string lie in kuang.Keys)
            {
                // The untrimmed text is compared, so adding only spaces counts as a change, but
                // the trimmed value is what gets saved.
                if (kuang[lie].Text != yuanzhi[lie])
                {
                    // Builds the SET list. For example, after edits to chehao and pizhong it
                    // becomes "chehao=?,pizhong=?", with values in the same order.
                    sql = sql + (sql.Length == 0 ? "" : ",") + lie + "=?";
                    values.Add(kuang[lie].Text.Trim());
                }
            }
            if (sql.Length == 0)
            {
                Close();
                return;
            }
            // OleDb binds "?" by position, so the key has to come last to match the WHERE
            // placeholder after all SET placeholders.
            values.Add(liushuihao);
            OleDbConnection conDB = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                OleDbCommand odcmd = new OleDbCommand("UPDATE chengzhong set " + sql + " where liushuihao=? ", conDB);
                foreach (string value in values)
                {
                    odcmd.Parameters.AddWithValue("?", value);
                }
                conDB.Open();
                odcmd.ExecuteNonQuery();
                conDB.Close();
                // Runs only when the UPDATE did not throw.
                Form1denglu.main.data();
                MessageBox.Show("修改成功!");
                // For a form shown with ShowDialog, setting DialogResult also closes it.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("修改失败! " + ex.Message);
            }
            finally
            {
                // Closing again after the close inside the try is harmless, and this also closes
                // the connection when Open or the UPDATE throws.
                conDB.Close();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Button button1;
        private Button button2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(480, 500);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = Color.AliceBlue;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.button1.Location = new Point(262, 525);
            this.button1.Name = "button1";
            this.button1.Size = new Size(102, 41);
            this.button1.TabIndex = 1;
            this.button1.Text = "保 存";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.AliceBlue;
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.button2.Location = new Point(390, 525);
            this.button2.Name = "button2";
            this.button2.Size = new Size(102, 41);
            this.button2.TabIndex = 2;
            this.button2.Text = "关 闭";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // EditRecordForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(505, 578);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditRecordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改磅单";
            this.Load += new EventHandler(this.EditRecordForm_Load);
            this.ResumeLayout(false);
        }
    }
}
