// What the window tests share: answering the program's modal message boxes and dialogs, and reading
// the tickets that the CUPS PDF printer wrote.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO.Tests
{
    public static class TestUi
    {
        /// <summary>
        /// Runs a while a timer answers each message box with daan (their texts are returned) and hands
        /// each other modal dialog once to dialog; a dialog still open after that, with no message box
        /// over it, is closed.
        /// </summary>
        public static List<string> Tanchuang(Action a, DialogResult daan, Action<Form> dialog = null)
        {
            List<string> wenzi = new List<string>();
            List<Form> yijing = new List<Form>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                List<Form> chuangkou = Application.OpenForms.Cast<Form>().ToList();
                bool xiaoxi = chuangkou.Any(f => f.GetType().Name == "MessageBoxForm");
                foreach (Form f in chuangkou)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        wenzi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = daan;
                    }
                    else if (f.Modal && dialog != null && !yijing.Contains(f))
                    {
                        yijing.Add(f);
                        dialog(f);
                    }
                    else if (f.Modal && yijing.Contains(f) && !xiaoxi)
                        f.Close();
                }
            };
            t.Start();
            try { a(); }
            finally { t.Stop(); t.Dispose(); }
            return wenzi;
        }

        /// <summary>
        /// The text of the first PDF written since 'after' that holds 'zhao' ("" after 30 s).
        /// </summary>
        public static string Pdf(DateTime after, string zhao)
        {
            string mulu = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            for (int i = 0; i < 60; i++, Thread.Sleep(500))
            {
                if (!Directory.Exists(mulu))
                    continue;
                foreach (FileInfo pdf in new DirectoryInfo(mulu).GetFiles("*.pdf").Where(f => f.LastWriteTimeUtc >= after && f.Length > 0))
                {
                    Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (text.Contains(zhao))
                        return text;
                }
            }
            return "";
        }
    }
}
