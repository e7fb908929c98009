using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 车号省份：点选车牌的省份简称
    /// </summary>
    public class chehao : ImeForm
    {
        private string selectText = "";
        private static readonly string[] shengfen = { "京", "津", "沪", "渝", "冀", "豫", "云", "辽", "黑", "湘", "皖", "鲁", "新", "苏", "浙", "赣", "鄂", "桂", "甘", "晋", "蒙", "陕", "吉", "闽", "贵", "粤", "青", "藏", "川", "宁", "琼" };

        public chehao()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult ret = base.ShowDialog(owner);
            param = selectText;
            return ret;
        }

        private void button_Click(object sender, EventArgs e)
        {
            selectText = ((Button)sender).Text;
            this.DialogResult = DialogResult.OK;
        }

        // 未选省份时不许关闭，车号框总能得到一个省份
        private void chehao_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing && selectText == "";
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < shengfen.Length; i++)
            {
                Button button = new Button();
                button.Font = new Font("宋体", 12F, FontStyle.Bold);
                button.Location = new Point(8 + (i % 8) * 44, 8 + (i / 8) * 40);
                button.Size = new Size(40, 36);
                button.Text = shengfen[i];
                button.Click += new EventHandler(this.button_Click);
                this.Controls.Add(button);
            }
            this.ClientSize = new Size(362, 170);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "chehao";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "车号省份";
            this.FormClosing += new FormClosingEventHandler(this.chehao_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
