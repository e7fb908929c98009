using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 预存提示：确认预存（或替换已预存的）皮重，确认返回 "1"
    /// </summary>
    public class yucuntishi : ImeForm
    {
        private string selectText = "0";
        private Label label1;
        private Button button1;
        private Button button2;

        public yucuntishi(string chehao, string pizhong, string yuanpizhong, string yuanshijian)
        {
            InitializeComponent();
            if (yuanpizhong == "0")
            {
                this.label1.Text = "车号：" + chehao + "\n预存" + Form1denglu.main.pizhongname + "：" + pizhong + " " + Form1denglu.main.kgdun
                    + "\n\n预存后该车以后直接过" + Form1denglu.main.maozhongname + "即可。是否预存？";
            }
            else
            {
                this.label1.Text = "车号：" + chehao + "\n该车已预存" + Form1denglu.main.pizhongname + "：" + yuanpizhong + " " + Form1denglu.main.kgdun + "  " + yuanshijian
                    + "\n本次" + Form1denglu.main.pizhongname + "：" + pizhong + " " + Form1denglu.main.kgdun
                    + "\n\n是否用本次" + Form1denglu.main.pizhongname + "替换预存" + Form1denglu.main.pizhongname + "？";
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
            this.label1.Size = new Size(330, 100);
            this.button1.Location = new Point(80, 125);
            this.button1.Size = new Size(90, 30);
            this.button1.Text = "确 定";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(200, 125);
            this.button2.Size = new Size(90, 30);
            this.button2.Text = "取 消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(370, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "yucuntishi";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预存提示";
            this.ResumeLayout(false);
        }
    }
}
