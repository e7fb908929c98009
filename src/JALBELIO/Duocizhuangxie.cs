using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 多次装卸：保存净重的同时，确认是否把本次毛重作为该车下次的皮重，确认返回 "1"
    /// </summary>
    public class Duocizhuangxie : ImeForm
    {
        private string selectText = "0";
        private Label label1;
        private Button button1;
        private Button button2;

        public Duocizhuangxie(string chehao, string maozhong, string pizhong, string jingzhong, string tishi, string pizhongshijian)
        {
            InitializeComponent();
            this.label1.Text = "车号：" + chehao
                + "\n" + Form1denglu.main.maozhongname + "：" + maozhong + " " + Form1denglu.main.kgdun
                + "\n" + Form1denglu.main.pizhongname + "：" + pizhong + " " + Form1denglu.main.kgdun + "  " + pizhongshijian
                + "\n" + Form1denglu.main.jingzhongname + "：" + jingzhong + " " + Form1denglu.main.kgdun
                + "\n" + tishi
                + "\n\n多次装卸：是否将本次" + Form1denglu.main.maozhongname + "作为下次" + Form1denglu.main.pizhongname + "？";
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult ret = base.ShowDialog(owner);
            param = selectText;
            return ret;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            selectText = "1";
            this.DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            selectText = "0";
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 15);
            this.label1.Size = new Size(330, 130);
            this.button1.Location = new Point(80, 155);
            this.button1.Size = new Size(90, 30);
            this.button1.Text = "确 定";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(200, 155);
            this.button2.Size = new Size(90, 30);
            this.button2.Text = "取 消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(370, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Duocizhuangxie";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "多次装卸";
            this.ResumeLayout(false);
        }
    }
}
