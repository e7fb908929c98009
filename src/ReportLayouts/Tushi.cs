/*
 * Shows a picture that illustrates one feature, then animates the window open. The constructor
 * stores a label string, and InitializeComponent wires the Load handler. When the form is first
 * shown, Tushi_Load matches that label against fixed strings and loads the matching GIF from the
 * ico folder under the start-up path into pictureBox1. It then calls the Win32 AnimateWindow
 * function. Load failures are swallowed, so a missing file still leaves the form visible.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
    public class Tushi : ImeForm
    {
        /// <summary>
        /// Bit flags for AnimateWindow. Each is a distinct power of two, so they combine with
        /// bitwise OR.
        /// </summary>
        private const int AW_HOR_POSITIVE = 1;
        private const int AW_HOR_NEGATIVE = 2;
        private const int AW_VER_POSITIVE = 4;
        private const int AW_VER_NEGATIVE = 8;
        private const int AW_CENTER = 16;
        private const int AW_HIDE = 65536;
        private const int AW_ACTIVATE = 131072;
        private const int AW_SLIDE = 262144;
        private const int AW_BLEND = 524288;
        /// <summary>
        /// The label given to the constructor. Tushi_Load compares it with exact, case-sensitive
        /// string equality. A value that matches no branch leaves the picture box empty, but the
        /// animation still runs.
        /// </summary>
        private string leixing;
        private IContainer components;
        private PictureBox pictureBox1;

        /// <summary>
        /// Win32 call that animates the window given by hwnd for dwTime milliseconds, using the
        /// dwFlags bits.
        /// </summary>
        [DllImport("user32", EntryPoint = "AnimateWindow")]
        private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        /// <summary>
        /// The field is set before InitializeComponent. The Load event that reads it fires only
        /// later, when the form is shown.
        /// </summary>
        public Tushi(string leixing)
        {
            this.leixing = leixing;
            this.InitializeComponent();
        }

        private void Tushi_Load(object sender, EventArgs e)
        {
            // If the icon file is missing or unreadable, the exception is ignored and the form
            // keeps its default icon.
            try
            {
                base.Icon = new Icon(Application.StartupPath + @"\ico\apple.ico");
            }
            catch
            {
            }
            try
            {
                // At most one branch runs. If Image.FromFile throws for a missing or invalid file,
                // control jumps to the empty catch, so no image is shown.
                if (this.leixing == "自动记忆")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/jiyi.gif");
                }
                else if (this.leixing == "临时预存")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/yucun.gif");
                }
                else if (this.leixing == "多次装卸")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/zhuangxie.gif");
                }
                else if (this.leixing == "修改金额")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/jine.gif");
                }
                else if (this.leixing == "二次套打")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/tianchong.gif");
                }
                else if (this.leixing == "批次御览")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/pici.gif");
                }
                else if (this.leixing == "结算登陆")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/xiugai1.gif");
                }
                else if (this.leixing == "结算修改")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/xiugai2.gif");
                }
                else if (this.leixing == "值班记录")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/zhiban.gif");
                }
                else if (this.leixing == "输入选择")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/shuru.gif");
                }
                else if (this.leixing == "禁止增加")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/zenggaishan.gif");
                }
                else if (this.leixing == "单金额")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/danjine.gif");
                }
                else if (this.leixing == "双模式")
                {
                    this.pictureBox1.Image = Image.FromFile(Application.StartupPath + @"/ico/shuangmo.gif");
                }
                // Animates for 1000 ms, activating the window and expanding it from the
                // centre. This runs only if no image load threw, because both share this try
                // block.
                AnimateWindow(base.Handle, 1000, AW_ACTIVATE | AW_CENTER);
            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Tushi_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose. The base class then
        /// releases the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box is 650×493 at (13,12) in a 676×517 client area. That leaves margins of
        /// 676−663=13 px on the right and 517−505=12 px at the bottom. The form is topmost, hidden
        /// from the taskbar, centred on its parent and has no minimise or maximise box.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.Location = new Point(13, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(650, 493);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(676, 517);
            base.Controls.Add(this.pictureBox1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Tushi";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "功能图示";
            base.TopMost = true;
            base.FormClosing += new FormClosingEventHandler(this.Tushi_FormClosing);
            base.Load += new EventHandler(this.Tushi_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
