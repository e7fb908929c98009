using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 确认提示：一段说明和“确定”“取消”两个按钮，确定返回 "1"，取消返回 "0"（多次装卸、预存提示）
    /// </summary>
    public class Queren : ImeForm
    {
        private string selectText = "0";
        protected Label label1;
        private Button button1;
        private Button button2;

        /// <summary>
        /// gao：说明文字的高度，按钮在其下方
        /// </summary>
        public Queren(string name, string text, int gao)
        {
            InitializeComponent(gao);
            this.Name = name;
            this.Text = text;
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

        private void InitializeComponent(int gao)
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 15);
            this.label1.Size = new Size(330, gao);
            this.button1.Location = new Point(80, gao + 25);
            this.button1.Size = new Size(90, 30);
            this.button1.Text = "确 定";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(200, gao + 25);
            this.button2.Size = new Size(90, 30);
            this.button2.Text = "取 消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(370, gao + 70);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
