/*
 * Starts the Windows Forms application with visual styles and GDI-based text rendering, then runs
 * a Form1denglu window until it closes.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1denglu());
        }
    }
}
