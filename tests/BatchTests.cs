// Batch tickets (MaopiViewpi) from the main window's 批量磅单: today's finished weighings in the batch
// layout of the setting picibangdan, previewed and printed (CUPS PDF printer, ~/PDF).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ReportLayouts;
using Xunit;

namespace JALBELIO.Tests
{
    public class BatchTests
    {
        private const BindingFlags Si = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Reads a private instance field by name through reflection; if no field has that name,
        /// GetField returns null and the call throws.
        /// </summary>
        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Si).GetValue(o);
        }

        [Fact]
        public void BatchPreviewShowsAndPrintsTodaysFinishedWeighings()
        {
            string lujing = TestDb.Fresh();
            // Today's and yesterday's dates, in the form that begins each liushuihao and each
            // stored date text.
            string jin = DateTime.Now.ToString("yyyy-MM-dd"), zuo = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            using (SqliteConnection c = new SqliteConnection("Data Source=" + lujing))
            {
                c.Open();
                // Sets the batch layout to Picier2 and seeds four weighings. Only 0000901 and
                // 0000902 are finished today. 0000903 is still open (wancheng '0') and 0000900 is
                // from yesterday, so those two must not appear. Net weights are gross minus tare:
                // 30500-10200=20300 and 28000-11000=17000.
                new SqliteCommand("update gongsi set picibangdan='Picier2';"
                    + "insert into chengzhong(liushuihao,chehao,pinming,maozhong,pizhong,jingzhong,maozhongshijian,pizhongshijian,riqi,wancheng) values"
                    + "('" + jin + " 0000901','京A11111','煤',30500,10200,20300,'" + jin + " 08:00:00','" + jin + " 08:30:00','" + jin + " 08:30:00','1'),"
                    + "('" + jin + " 0000902','京B22222','沙',28000,11000,17000,'" + jin + " 09:00:00','" + jin + " 09:20:00','" + jin + " 09:20:00','1'),"
                    + "('" + jin + " 0000903','京C33333','石',26000,0,0,'" + jin + " 10:00:00','" + jin + " 10:00:00','" + jin + " 10:00:00','0'),"
                    + "('" + zuo + " 0000900','京D44444','煤',25000,9000,16000,'" + zuo + " 08:00:00','" + zuo + " 08:20:00','" + zuo + " 08:20:00','1')", c).ExecuteNonQuery();
            }
            Form1denglu.main = new Form2main("管理员");
            // The menu item is found by its text, 批量磅单, in the main window's private menuStrip1.
            ToolStripMenuItem caidan = Get<MenuStrip>(Form1denglu.main, "menuStrip1").Items.OfType<ToolStripMenuItem>().First(m => m.Text == "批量磅单");

            // These stay -1 and null if the preview never becomes visible, so the assertions below
            // fail rather than pass by default.
            int yeshu = -1;
            List<string> chehao = null;
            // Taken before the click, with one second of slack, and handed to TestUi.Pdf together
            // with a ticket number.
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            // A Windows Forms timer ticks on the UI thread. Its handler can therefore run inside
            // the message loop of the window the click opens, polling every 200 ms for a visible
            // MaopiViewpi.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                MaopiViewpi view = Application.OpenForms.OfType<MaopiViewpi>().FirstOrDefault(f => f.Visible);
                if (view == null)
                    return;
                // Stopped first so that no second tick handles the same preview while it is
                // closing.
                t.Stop();
                // Both tickets fit on a single page of the batch layout.
                yeshu = Get<DataDynamics.ActiveReports.Viewer.Viewer>(view, "viewer1").Document.Pages.Count;
                chehao = Get<DataSet>(view, "ds").Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["chehao"]).ToList();
                // button2 prints the previewed document; closing the view then lets the click
                // return.
                Get<Button>(view, "button2").PerformClick();
                view.Close();
            };
            t.Start();
            // The timer is stopped and disposed even if the click throws, so it cannot outlive the
            // test.
            try { caidan.PerformClick(); }
            finally { t.Stop(); t.Dispose(); }

            Assert.Equal(1, yeshu);
            Assert.Equal(new List<string> { "京A11111", "京B22222" }, chehao);
            string pdf = TestUi.Pdf(start, "0000901");
            Assert.Contains("0000902", pdf);
            Assert.Contains("A11111", pdf);
            Assert.Contains("20300", pdf);
            Assert.Contains("17000", pdf);
            // Neither the open weighing nor yesterday's weighing is printed.
            Assert.DoesNotContain("C33333", pdf);
            Assert.DoesNotContain("D44444", pdf);
        }
    }
}
