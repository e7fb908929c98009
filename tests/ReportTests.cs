// Tickets: printing through yulan.dayin (built-in and custom layout), the print count, the
// previews' step to the next ticket, and the gross summary's totals. Printing goes to the CUPS PDF printer (.ci/run sets it up).
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ReportLayouts;
using Xunit;
using ARLabel = DataDynamics.ActiveReports.Label;

namespace JALBELIO.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// The type is looked up by name in the assembly that holds Form2main. Type.GetType returns
        /// null when the name is not found, so if the type is renamed, every call through Dayin
        /// fails with a NullReferenceException instead of a clear message.
        /// </summary>
        private static readonly Type yulan = typeof(Form2main).Assembly.GetType("ReportLayouts.yulan");

        // a fresh database with two finished weighings and the main window's settings loaded
        private static Form2main Main()
        {
            // Each call builds a new database, so every test starts with only these two weighings
            // and the buffer row below.
            string lujing = TestDb.Fresh();
            // Both rows are finished (wancheng '1'), and each net weight is gross minus tare:
            // 25300 − 9800 = 15500 and 31000 − 11000 = 20000. The serial is the date plus a
            // seven-digit number.
            Sql(lujing, "insert into chengzhong(liushuihao,chehao,pinming,maozhong,pizhong,jingzhong,maozhongshijian,pizhongshijian,riqi,wancheng) values"
                + "('2024-03-05 0000001','京A12345','煤',25300,9800,15500,'2024-03-05 08:00:00','2024-03-05 08:30:00','2024-03-05 08:30:00','1'),"
                + "('2024-03-05 0000002','京B67890','沙',31000,11000,20000,'2024-03-05 09:00:00','2024-03-05 09:20:00','2024-03-05 09:20:00','1')");
            // the ticket buffer as the lists fill it before printing
            Sql(lujing, "update emp set liushuihao=' 0000001',chehao='京A12345',pinming='煤',maozhong='25300',pizhong='9800',jingzhong='15500'");
            // The window is built only after the rows are in place, and it is stored in the static
            // field, where the code under test reaches it. Each test replaces the previous
            // instance.
            Form1denglu.main = new Form2main("管理员");
            return Form1denglu.main;
        }

        /// <summary>
        /// Opens a new connection for each statement and returns ExecuteScalar's first column of
        /// the first row. For inserts and updates the result is ignored.
        /// </summary>
        private static object Sql(string lujing, string sql)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + lujing))
            {
                c.Open();
                return new SqliteCommand(sql, c).ExecuteScalar();
            }
        }

        private static double Cishu(string liushuihao)
        {
            return Convert.ToDouble(Sql(Form1denglu.shujukulujing, "select erpdouble from chengzhong where liushuihao='" + liushuihao + "'"));
        }

        /// <summary>
        /// Calls the public static dayin with the layout name, the serial and the current print
        /// count as a string. Any exception thrown inside dayin arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Dayin(string bangdan, string liushuihao, string dayincishu)
        {
            yulan.GetMethod("dayin").Invoke(null, new object[] { bangdan, liushuihao, dayincishu });
        }

        [Fact]
        public void DefaultLayoutPrintsTheTicketAndCountsIt()
        {
            Form2main main = Main();
            // The start time is set one second back, so a PDF written within the same second as
            // the call still counts as newer.
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            // The count is passed as "0" and read back below as 1. The stored count becomes the
            // passed value plus one, as "2" becomes 3 in the custom-layout test.
            Dayin(main.morenbangdan, "2024-03-05 0000001", "0");

            string pdf = TestUi.Pdf(start, "25300");
            // The serial is checked without its date because the buffer row in emp holds '
            // 0000001'. Only the ASCII part of the plate is checked.
            Assert.Contains("0000001", pdf);
            Assert.Contains("A12345", pdf);
            Assert.Contains("25300", pdf);
            Assert.Contains("15500", pdf);
            Assert.Equal(1, Cishu("2024-03-05 0000001"));
            // Only the ticket that was named in the call has its count raised.
            Assert.Equal(0, Cishu("2024-03-05 0000002"));

            // a layout name with no layout of its own prints as Bangdan933, as its preview shows
            Sql(Form1denglu.shujukulujing, "update emp set chehao='京F20480'");
            start = DateTime.UtcNow.AddSeconds(-1);
            // Ticket 0000002 has plate 京B67890 in chengzhong, so finding F20480 in the PDF shows
            // that the print takes its fields from the emp buffer.
            Dayin("", "2024-03-05 0000002", "0");
            Assert.Contains("F20480", TestUi.Pdf(start, "F20480"));
        }

        [Fact]
        public void CustomLayoutBindsItsFields()
        {
            Form2main main = Main();
            main.bangdangeshi = "使用自定义磅单";
            main.bangdanleixing = "三等分";
            main.bangdanfile = Path.GetTempFileName();
            // The layout binds label che to chehao and label jing to jingzhong in a section named
            // detail. The assertions below look up both labels by exactly these names.
            File.WriteAllText(main.bangdanfile, "<Report><Section Type=\"Detail\" Name=\"detail\" Height=\"1\">"
                + "<Label Name=\"che\" DataField=\"chehao\" Top=\"0.1\" Width=\"2\" /><Label Name=\"jing\" DataField=\"jingzhong\" Top=\"0.4\" /></Section></Report>");
            Dayin("", "2024-03-05 0000001", "2");

            // rpt is a private static field of yulan that is read after the call, so this depends
            // on dayin leaving the last report there.
            var rpt = (DataDynamics.ActiveReports.ActiveReport3)yulan.GetField("rpt", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal("京A12345", ((ARLabel)rpt.Sections["detail"].Controls["che"]).Text);
            Assert.Equal("15500", ((ARLabel)rpt.Sections["detail"].Controls["jing"]).Text);
            Assert.Single(rpt.Document.Pages);
            Assert.Equal(3, Cishu("2024-03-05 0000001"));

            // a missing layout file prints nothing: the user is told and no print is counted
            main.bangdanfile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            var xiaoxi = TestUi.Tanchuang(() => Dayin("", "2024-03-05 0000001", "3"), DialogResult.OK);
            Assert.Contains(xiaoxi, m => m.StartsWith("打印失败"));
            // The count stays at 3 from the earlier print.
            Assert.Equal(3, Cishu("2024-03-05 0000001"));
        }

        [Fact]
        public void PreviewStepsToTheNextTicket()
        {
            Form2main main = Main();
            // Stepping forward is expected to advance the serial after the prefix, from 0000001 to
            // 0000002.
            main.dangqianliushui = "liushui 0000001";
            DataSet ds = new DataSet();
            new SqliteDataAdapter("select * from emp", "Data Source=" + Form1denglu.shujukulujing).Fill(ds, "emp");
            MaopiView view = new MaopiView("yulan", main.morenbangdan, ds, "2024-03-05 0000001", "0");
            view.Show();
            // Pumps pending window messages so the form's load and rendering finish before the
            // viewer's pages are read.
            Application.DoEvents();
            var viewer = (DataDynamics.ActiveReports.Viewer.Viewer)typeof(MaopiView).GetField("viewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            Assert.Single(viewer.Document.Pages);

            ((Button)typeof(MaopiView).GetField("button4", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).PerformClick();
            Application.DoEvents();

            // Stepping has moved both the current serial and the emp buffer to ticket 0000002.
            Assert.Equal("liushui 0000002", main.dangqianliushui);
            Assert.Equal("京B67890", Sql(Form1denglu.shujukulujing, "select chehao from emp"));
            Assert.Single(viewer.Document.Pages);

            // the next ticket has an empty net weight: the user is told, the ticket shown stays
            Sql(Form1denglu.shujukulujing, "insert into chengzhong(liushuihao,chehao,maozhong,pizhong,jingzhong,maozhongshijian,pizhongshijian,riqi,wancheng) values"
                + "('2024-03-05 0000003','京C24680',28000,10000,NULL,'2024-03-05 10:00:00','2024-03-05 10:20:00','2024-03-05 10:20:00','1')");
            // Ticket 0000003 was inserted with a NULL jingzhong, so stepping to it raises a
            // message and leaves the serial and the buffer on 0000002.
            var xiaoxi = TestUi.Tanchuang(() => ((Button)typeof(MaopiView).GetField("button4", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).PerformClick(), DialogResult.OK);
            Assert.Contains(xiaoxi, m => m.StartsWith("读取磅单失败"));
            Assert.Equal("liushui 0000002", main.dangqianliushui);
            Assert.Equal("京B67890", Sql(Form1denglu.shujukulujing, "select chehao from emp"));

            // printing from the preview counts the ticket shown
            ((Button)typeof(MaopiView).GetField("button2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).PerformClick();
            // The count rises on 0000002, the ticket on screen, and not on 0000001, the ticket the
            // view was opened with.
            Assert.Equal(1, Cishu("2024-03-05 0000002"));
            Assert.Equal(0, Cishu("2024-03-05 0000001"));
        }

        [Fact]
        public void CustomPreviewKeepsTheTicketShownWhenTheNextCannotBeRead()
        {
            Form2main main = Main();
            main.dangqianliushui = "liushui 0000001";
            // Clearing the tare time of 0000002 makes the next ticket fail to load from this view.
            Sql(Form1denglu.shujukulujing, "update chengzhong set pizhongshijian=NULL where liushuihao='2024-03-05 0000002'");
            frmShowAR view = new frmShowAR("2024-03-05 0000001", "0");
            view.Show();
            Application.DoEvents();

            var xiaoxi = TestUi.Tanchuang(() => ((Button)typeof(frmShowAR).GetField("button4", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).PerformClick(), DialogResult.OK);
            Assert.Contains(xiaoxi, m => m.StartsWith("读取磅单失败"));
            Assert.Equal("liushui 0000001", main.dangqianliushui);
            Assert.Equal("京A12345", Sql(Form1denglu.shujukulujing, "select chehao from emp"));
            // The window is closed so it does not stay open for the next test.
            view.Close();
        }

        [Fact]
        public void GrossSummaryPrintsTheCountAndTotals()
        {
            Form2main main = Main();
            // Both rows get the current local time and wancheng '0', which leaves them with a
            // gross weight but not finished.
            string jintian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Sql(Form1denglu.shujukulujing, "insert into chengzhong(liushuihao,chehao,maozhong,maozhongshijian,riqi,wancheng) values"
                + "('1','京C1',25680,'" + jintian + "','" + jintian + "','0'),('2','京C2',22000,'" + jintian + "','" + jintian + "','0')");
            GrossWeightLogForm log = new GrossWeightLogForm("管理员", "mz", -3, "", "", "qiye");
            log.Show();
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            // The private click handler is invoked directly. The callback receives the summary
            // form and prints its viewer's document, which sends it to the PDF printer.
            TestUi.Tanchuang(() => typeof(GrossWeightLogForm).GetMethod("button2_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(log, new object[] { null, EventArgs.Empty }),
                DialogResult.OK, f =>
                {
                    var viewer = (DataDynamics.ActiveReports.Viewer.Viewer)typeof(MaopiHuizong).GetField("viewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    viewer.Document.Print(false, false, false);
                });
            // 47680 is 25680 + 22000, the sum of the two unfinished rows. The finished rows
            // inserted by Main (25300 and 31000) are not in the total.
            string pdf = TestUi.Pdf(start, "47680");
            Assert.Contains("25680", pdf);
            Assert.Contains("笔数", pdf);
            Assert.Contains("47680", pdf);
            log.Close();
        }
    }
}
