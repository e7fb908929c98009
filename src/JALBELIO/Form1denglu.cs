/*
 * The program's login window. On load it lists the names from table pass. On 登录 it counts the pass
 * rows that match the name and password. A match creates the Form2main kept in the static main,
 * which other forms read for settings and connection strings. It then ties application exit to
 * that form's closing and hides the login window.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 登录窗体：用户名和密码对照表 pass，成功后打开主界面
    /// </summary>
    public class Form1denglu : ImeForm
    {
        /// <summary>
        /// Stays null until a successful login, so any form reading Form1denglu.main must be
        /// created after button1_Click has run.
        /// </summary>
        public static Form2main main;
        /// <summary>
        /// lianjie's Jet connection string uses this path, and Form2main's photo folders are found
        /// by stripping \data\db1.mdb from it.
        /// </summary>
        public static string shujukulujing = Application.StartupPath + "\\data\\db1.mdb";

        private Label label1;
        private Label label2;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;

        public Form1denglu()
        {
            this.InitializeComponent();
        }

        public static string lianjie()
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + shujukulujing;
        }

        private void Form1denglu_Load(object sender, EventArgs e)
        {
            try
            {
                using (OleDbConnection mycon = new OleDbConnection(lianjie()))
                {
                    mycon.Open();
                    OleDbDataReader dr = new OleDbCommand("select name from pass", mycon).ExecuteReader();
                    while (dr.Read())
                        this.comboBox1.Items.Add(dr.GetString(0));
                    dr.Close();
                }
                if (this.comboBox1.Items.Count > 0)
                    this.comboBox1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据库打开失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 核对用户名和密码
        /// </summary>
        public bool denglu(string name, string mima)
        {
            using (OleDbConnection mycon = new OleDbConnection(lianjie()))
            {
                OleDbCommand mycmd = new OleDbCommand("select count(*) from pass where name=? and pass=?", mycon);
                // OleDb binds parameters by position, so name and pass fill the two ? marks in the
                // order added, whatever names they are given.
                mycmd.Parameters.AddWithValue("name", name);
                mycmd.Parameters.AddWithValue("pass", mima);
                mycon.Open();
                return (int)mycmd.ExecuteScalar() > 0;
            }
        }

        public void button1_Click(object sender, EventArgs e)
        {
            string name = this.comboBox1.Text.Trim();
            // The password is compared exactly as typed, while the name is trimmed first.
            if (!this.denglu(name, this.textBox1.Text))
            {
                MessageBox.Show("用户名或密码错误！");
                this.textBox1.Text = "";
                this.textBox1.Focus();
                return;
            }
            main = new Form2main(name);
            // The login window is only hidden, not closed, so closing the main window has to end
            // the application explicitly.
            main.FormClosed += delegate { Application.Exit(); };
            main.Show();
            this.Hide();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 33);
            this.label1.Text = "用户名：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 73);
            this.label2.Text = "密  码：";
            this.comboBox1.Location = new Point(110, 30);
            this.comboBox1.Size = new Size(160, 20);
            this.textBox1.Location = new Point(110, 70);
            this.textBox1.Size = new Size(160, 21);
            this.textBox1.PasswordChar = '*';
            this.button1.Location = new Point(80, 115);
            this.button1.Size = new Size(75, 28);
            this.button1.Text = "登录";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(180, 115);
            this.button2.Size = new Size(75, 28);
            this.button2.Text = "退出";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.ClientSize = new Size(320, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form1denglu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "称重管理系统 登录";
            this.Load += new EventHandler(this.Form1denglu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
