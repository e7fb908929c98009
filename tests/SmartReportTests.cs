// Smart report (Baobiaozhineng): the query dialog's SQL over a fresh database, the display columns
// chosen in Shezhixianshi, and the cells the Excel export writes.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ReportLayouts;
using Xunit;

namespace JALBELIO.Tests
{
    public class SmartReportTests
    {
        /// <summary>
        /// Private instance members, because the tests reach the forms' controls and click handlers
        /// through reflection.
        /// </summary>
        private const BindingFlags Si = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Today's date in the same yyyy-MM-dd form as the seeded timestamps, so that two rows fall
        /// in a today-only range and the 2020 row stays outside it.
        /// </summary>
        private static readonly string jin = DateTime.Now.ToString("yyyy-MM-dd");

        // a fresh database with two weighings today and one in 2020
        private static Form2main Main()
        {
            string lujing = TestDb.Fresh();
            using (SqliteConnection c = new SqliteConnection("Data Source=" + lujing))
            {
                c.Open();
                // Both 京A12345 rows carry the same plate, but only one of them is dated today, so
                // a today query for A123 matches exactly one row, the one whose bei2 is 甲.
                new SqliteCommand("insert into chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongshijian,pizhongshijian,riqi,wancheng,bei2) values"
                    + "('" + jin + " 0000001','京A12345','煤','单位A',25300,9800,15500,'" + jin + " 08:00:00','" + jin + " 08:30:00','" + jin + " 08:30:00','1','甲'),"
                    + "('" + jin + " 0000002','京B67890','沙','单位B',31000,11000,20000,'" + jin + " 09:00:00','" + jin + " 09:20:00','" + jin + " 09:20:00','1','乙'),"
                    + "('2020-01-01 0000001','京A12345','煤','单位A',20000,9000,11000,'2020-01-01 08:00:00','2020-01-01 08:30:00','2020-01-01 08:30:00','1','丙')", c).ExecuteNonQuery();
            }
            // The window is kept in the static Form1denglu.main, which the later assertions read
            // jinzu from.
            Form1denglu.main = new Form2main("管理员");
            return Form1denglu.main;
        }

        private static T Get<T>(object o, string name)
        {
            // An unknown field name makes GetField return null, so the test fails here instead of
            // reading a default value.
            return (T)o.GetType().GetField(name, Si).GetValue(o);
        }

        private static void Click(object o, string handler)
        {
            // The private handler is called directly, with the object itself as sender, as the
            // control's event would call it. An exception inside it arrives wrapped in a
            // TargetInvocationException.
            o.GetType().GetMethod(handler, Si).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        // the query dialog, set to today and 车号 containing chehao, confirmed
        private static void Tiaojian(Form f, string chehao)
        {
            Get<ComboBox>(f, "comboBox1").SelectedIndex = 2;
            Get<TextBox>(f, "textBox1").Text = chehao;
            // This confirms the dialog. If it is still open afterwards with no message box over
            // it, Tanchuang closes it.
            Click(f, "button1_Click");
        }

        // the export of the current query: its lines split into cells (the file is removed)
        private static string[][] Export(Baobiaozhineng b)
        {
            string mulu = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "称重标准版导出EXCEL", "智能报表查询结果");
            // The start time is set one second back, so a file written within the same second
            // still passes the LastWriteTime filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Click(b, "toolStripButton5_Click");
            // The newest file written since start is taken. Last throws if the export wrote none,
            // which fails the test.
            FileInfo xls = new DirectoryInfo(mulu).GetFiles("智能明细表*.xls").Where(x => x.LastWriteTime >= start).OrderBy(x => x.LastWriteTime).Last();
            string[] lines = File.ReadAllLines(xls.FullName, Encoding.UTF8);
            xls.Delete();
            // The file is read as UTF-8 tab-separated text, with one cell array per line.
            return lines.Select(l => l.Split('\t')).ToArray();
        }

        [Fact]
        public void TodaysQueryShowsTheChosenColumnsAndExportWritesThem()
        {
            Main().zhixingshuzu();
            Baobiaozhineng b = new Baobiaozhineng();
            b.Show();
            // Tanchuang answers any message box with OK and hands the query dialog to Tiaojian.
            TestUi.Tanchuang(() => Click(b, "toolStripButton1_Click"), DialogResult.OK, f => Tiaojian(f, "A123"));
            // The built query must end with ascending date order.
            Assert.EndsWith("order by riqi asc", Get<string>(b, "sql"));
            var viewer = Get<DataDynamics.ActiveReports.Viewer.Viewer>(b, "viewer1");
            Assert.NotEmpty(viewer.Document.Pages);

            // the display columns: 流水号 moves to the front, the report is built again
            TestUi.Tanchuang(() => Click(b, "toolStripButton7_Click"), DialogResult.OK, f =>
            {
                ListBox kexuan = Get<ListBox>(f, "listBox1"), xianshi = Get<ListBox>(f, "listBox2");
                // Adding 流水号 puts it last among the seven shown names. Six clicks of button3 then
                // move it from seventh place to first.
                kexuan.SelectedItem = "流水号";
                Click(f, "button1_Click");
                xianshi.SelectedItem = "流水号";
                for (int i = 0; i < 6; i++)
                    Click(f, "button3_Click");
                // Confirming updates both the in-memory jinzu and the stored field list in Color.
                Click(f, "button5_Click");
            });
            Assert.Equal(new[] { "流水号", "车号", "品名", "单位", "毛重", "皮重", "净重" }, Form1denglu.main.jinzu);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Form1denglu.shujukulujing))
            {
                c.Open();
                // The chosen columns are stored as field names in the display order.
                Assert.Equal("liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong", new SqliteCommand("select zhinengziduannames from Color", c).ExecuteScalar());
            }

            // export: the header and the one row of today with 车号 like A123 (not 京B67890, not 2020);
            // 折方系数 is off (qiyongfangliang 0), 备注2 on
            string[][] lines = Export(b);
            b.Close();
            // One header line and one row: neither 京B67890 nor the 2020 row matches.
            Assert.Equal(2, lines.Length);
            string[] biaotou = lines[0], hang = lines[1];
            Assert.Equal("流水号", biaotou[0]);
            Assert.DoesNotContain("id", biaotou);
            Assert.DoesNotContain("折方系数", biaotou);
            Assert.Contains("备注2", biaotou);
            // Cells are looked up by header position, because the column order follows the chosen
            // display order.
            Assert.Equal("京A12345", hang[Array.IndexOf(biaotou, "车号")]);
            Assert.Equal("甲", hang[Array.IndexOf(biaotou, "备注2")]);
        }

        [Fact]
        public void QueryWithNoMatchShowsNothingAndNoError()
        {
            Main().zhixingshuzu();
            Baobiaozhineng b = new Baobiaozhineng();
            b.Show();
            TestUi.Tanchuang(() => Click(b, "toolStripButton1_Click"), DialogResult.OK, f => Tiaojian(f, "辽"));
            var viewer = Get<DataDynamics.ActiveReports.Viewer.Viewer>(b, "viewer1");
            // With no matching rows, the viewer may still render a single empty page.
            Assert.True(viewer.Document.Pages.Count <= 1);
            // Only the header line is exported.
            Assert.Single(Export(b));
            b.Close();
        }

        [Fact]
        public void QueryAndExportTellWhenTheDatabaseIsGone()
        {
            Main().zhixingshuzu();
            Baobiaozhineng b = new Baobiaozhineng();
            b.Show();
            TestUi.Tanchuang(() => Click(b, "toolStripButton1_Click"), DialogResult.OK, f => Tiaojian(f, "A123"));
            // the database file gone: the next query and the export each show their error
            File.Delete(Form1denglu.shujukulujing);
            // The failed query shows exactly one message box.
            Assert.Single(TestUi.Tanchuang(() => Click(b, "toolStripButton1_Click"), DialogResult.OK, f => Tiaojian(f, "A123")));
            // The export also shows exactly one box, and its text starts with 导出失败：.
            Assert.StartsWith("导出失败：", Assert.Single(TestUi.Tanchuang(() => Click(b, "toolStripButton5_Click"), DialogResult.OK)));
            b.Close();
        }
    }
}
