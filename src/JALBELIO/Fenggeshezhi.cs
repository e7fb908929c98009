/*
 * Edits the input-style switches. The constructor ticks one box per name in ziduan by reading the
 * Form2main field of that name through reflection. OK writes each box back to that field and to
 * the same-named gongsi column. ziduan and mingcheng are parallel arrays whose indexes must stay
 * aligned.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 风格设置：称重窗体的输入风格开关，存入表 gongsi 的同名列和主界面的同名字段
    /// </summary>
    public class Fenggeshezhi : ImeForm
    {
        private string selectText = "";
        private static readonly string[] ziduan = { "pinmingxiala", "danweixiala", "guigexiala", "bei1xiala", "bei2xiala", "xiugaidanjia", "yunxujinebianji", "qiehuan", "bei33" };
        private static readonly string[] mingcheng = { "品名只能下拉选择", "单位只能下拉选择", "规格只能下拉选择", "备注1只能下拉选择", "备注2只能下拉选择", "允许修改单价", "允许修改金额", "隐藏切换按钮", "规格中加入代磅收费" };
        private CheckBox[] checkBoxes;
        private Button button1;
        private Button button2;

        public Fenggeshezhi()
        {
            InitializeComponent();
            for (int i = 0; i < ziduan.Length; i++)
            {
                checkBoxes[i].Checked = Convert.ToString(typeof(Form2main).GetField(ziduan[i]).GetValue(Form1denglu.main)) == "1";
            }
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult ret = base.ShowDialog(owner);
            param = selectText;
            return ret;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Builds one positional placeholder per column, "UPDATE gongsi set
            // pinmingxiala=?,…,bei33=?". Parameters must be added in ziduan order. With no WHERE
            // clause, every gongsi row is updated.
            string sql = "UPDATE gongsi set " + string.Join("=?,", ziduan) + "=?";
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                for (int i = 0; i < ziduan.Length; i++)
                {
                    FieldInfo f = typeof(Form2main).GetField(ziduan[i]);
                    // Convert.ChangeType turns "1" or "0" into the field's type, so the int field
                    // bei33 gets 1 or 0 and string fields get the text. The fields are set before
                    // the database write, so they change even if the UPDATE fails.
                    f.SetValue(Form1denglu.main, Convert.ChangeType(checkBoxes[i].Checked ? "1" : "0", f.FieldType));
                    cmd.Parameters.AddWithValue("?", checkBoxes[i].Checked ? "1" : "0");
                }
                conn.Open();
                cmd.ExecuteNonQuery();
                // selectText becomes "1" only after ExecuteNonQuery succeeds. A failed save shows
                // the message and keeps the dialog open.
                selectText = "1";
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.checkBoxes = new CheckBox[ziduan.Length];
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            for (int i = 0; i < ziduan.Length; i++)
            {
                this.checkBoxes[i] = new CheckBox();
                this.checkBoxes[i].AutoSize = true;
                this.checkBoxes[i].Location = new Point(24, 16 + i * 26);
                this.checkBoxes[i].Name = ziduan[i];
                this.checkBoxes[i].Text = mingcheng[i];
                this.Controls.Add(this.checkBoxes[i]);
            }
            this.button1.Location = new Point(40, 16 + ziduan.Length * 26 + 8);
            this.button1.Size = new Size(80, 28);
            this.button1.Text = "确 定";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(150, 16 + ziduan.Length * 26 + 8);
            this.button2.Size = new Size(80, 28);
            this.button2.Text = "取 消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(270, 16 + ziduan.Length * 26 + 50);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fenggeshezhi";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "风格设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
