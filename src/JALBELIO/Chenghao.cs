/*
 * A modal picker for which of the two scales to weigh on. Each button stores that scale's label in
 * selectText and closes the dialog with OK, and the ShowDialog overload copies the label back to
 * the caller once the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 秤号：两台秤都有重量时选择用哪台秤称重，返回 "1号秤" 或 "2号秤"
    /// </summary>
    public class Chenghao : ImeForm
    {
        private string selectText = "";
        private Label label1;
        private Button button1;
        private Button button2;

        public Chenghao(string name)
        {
            InitializeComponent();
            this.Text = "选择秤号  司磅员：" + name;
        }

        /// <summary>
        /// If the dialog is closed without pressing a button, param receives the empty string that
        /// selectText starts with.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult ret = base.ShowDialog(owner);
            param = selectText;
            return ret;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            selectText = "1号秤";
            this.DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            selectText = "2号秤";
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 15);
            this.label1.Text = "两台秤都有重量，请选择本次称重的秤：";
            this.button1.Font = new Font("宋体", 14F, FontStyle.Bold);
            this.button1.Location = new Point(30, 45);
            this.button1.Size = new Size(110, 50);
            this.button1.Text = "1号秤";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Font = new Font("宋体", 14F, FontStyle.Bold);
            this.button2.Location = new Point(160, 45);
            this.button2.Size = new Size(110, 50);
            this.button2.Text = "2号秤";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(300, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Chenghao";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
