// The record lists: voiding a ticket from the gross log and from today's net list (with and
// without the prepaid refund), a void or print that fails stopping with its message, the reprint limit,
// editing a record from the list, and the gross log's purge window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ReportLayouts;
using Xunit;

namespace JALBELIO.Tests
{
    public class ListsTests
    {
        private static readonly string jintian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        // a fresh database with the main window's settings loaded, the user allowed to void and edit
        private static Form2main Main()
        {
            TestDb.Fresh();
            Form1denglu.main = new Form2main("管理员");
            Form1denglu.main.shanchu = "1";
            Form1denglu.main.xiugai = "1";
            return Form1denglu.main;
        }

        private static object Sql(string sql)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Form1denglu.shujukulujing))
            {
                c.Open();
                return new SqliteCommand(sql, c).ExecuteScalar();
            }
        }

        // one weighing of today: wancheng '0' is an open gross record, '1' a finished one
        private static void Bangdan(string liushuihao, string danwei, double feiyong, string wancheng, double cishu)
        {
            Sql("insert into chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,maozhongshijian,pizhongshijian,riqi,feiyong,wancheng,erpdouble) values('"
                + liushuihao + "','京A12345','煤','" + danwei + "',25300,9800,15500,15500,'" + jintian + "','" + jintian + "','" + jintian + "'," + feiyong + ",'" + wancheng + "'," + cishu + ")");
        }

        private static T Control<T>(Form f, string name) where T : class
        {
            return (T)(object)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        [Fact]
        public void GrossLogVoidsTheSelectedTicket()
        {
            Main();
            Bangdan("2024-03-05 0000001", "甲公司", 0, "0", 0);
            Bangdan("2024-03-05 0000002", "乙公司", 0, "0", 0);
            GrossWeightLogForm f = new GrossWeightLogForm("管理员", "mz", 0, "", "", "qiye");
            f.Show();
            DataGridView dgv = Control<DataGridView>(f, "dgvInfo");
            Assert.Equal(2, dgv.Rows.Count);
            dgv.CurrentCell = dgv[0, 1];
            string liushuihao = dgv[0, 1].Value.ToString();
            List<string> wenzi = TestUi.Tanchuang(() => Control<Button>(f, "button1").PerformClick(), DialogResult.Yes);
            Assert.Contains("作废成功!", wenzi);
            Assert.Equal("4", Sql("select wancheng from chengzhong where liushuihao='" + liushuihao + "'"));
            Assert.Equal(1, dgv.Rows.Count);
            Assert.NotEqual(liushuihao, dgv[0, 0].Value.ToString());
            f.Close();
        }

        // Clicks the void button while a timer answers every message box Yes; while the first one (the
        // confirmation) is open the database file is moved away, and it is put back afterwards.
        private static List<string> ZuofeiMeiyouShujuku(Button button1)
        {
            string lujing = Form1denglu.shujukulujing;
            List<string> wenzi = new List<string>();
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (wenzi.Count == 0)
                        File.Move(lujing, lujing + ".weg");
                    wenzi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.DialogResult = DialogResult.Yes;
                }
            };
            t.Start();
            try { button1.PerformClick(); }
            finally
            {
                t.Stop();
                t.Dispose();
                if (File.Exists(lujing + ".weg"))
                    File.Move(lujing + ".weg", lujing);
            }
            return wenzi;
        }

        // A prepaid ticket (wancheng as the list shows it) whose refund void fails three ways: the balance
        // cannot be read, the database is gone while the confirmation is open, the last update (danwei)
        // fails. Each stops with 作废失败 and leaves the ticket and the balances as they were.
        private static void RefundVoidFails(Func<Form> list, string wancheng)
        {
            Form1denglu.main.qiyongyucunkuan = "1";
            Bangdan("2024-03-05 0000001", "甲公司", 30, wancheng, 0);
            // a prepaid customer whose balance is not stored in danwei
            Sql("insert into danwei(danweiname,yukuan) values('甲公司',NULL)");
            Sql("insert into yucunkuan(danwei,yukuan,biaozhi) values('甲公司',200,'1')");
            Form f = list();
            f.Show();
            Button button1 = Control<Button>(f, "button1");
            List<string> wenzi = TestUi.Tanchuang(() => button1.PerformClick(), DialogResult.Yes);
            Assert.StartsWith("作废失败：", Assert.Single(wenzi));
            Assert.Equal(200.0, Convert.ToDouble(Sql("select yukuan from yucunkuan where danwei='甲公司'")));
            // the balance readable, the database gone while the confirmation is open
            Sql("update danwei set yukuan=200");
            wenzi = ZuofeiMeiyouShujuku(button1);
            Assert.Equal(2, wenzi.Count);
            Assert.StartsWith("作废失败：", wenzi[1]);
            Assert.Equal(wancheng, Sql("select wancheng from chengzhong where liushuihao='2024-03-05 0000001'"));
            // the last update (danwei) fails: neither the void nor the yucunkuan refund stays
            Sql("create trigger suoding before update on danwei begin select raise(abort,'database is locked'); end");
            wenzi = TestUi.Tanchuang(() => button1.PerformClick(), DialogResult.Yes);
            Assert.StartsWith("作废失败：", wenzi[1]);
            Assert.Equal(wancheng, Sql("select wancheng from chengzhong where liushuihao='2024-03-05 0000001'"));
            Assert.Equal(200.0, Convert.ToDouble(Sql("select yukuan from yucunkuan where danwei='甲公司'")));
            f.Close();
        }

        [Fact]
        public void GrossLogRefundVoidStopsWhenTheBalanceOrTheVoidFails()
        {
            Main().zongzhongshoufei = "1";
            RefundVoidFails(() => new GrossWeightLogForm("管理员", "mz", 0, "", "", "qiye"), "0");
        }

        [Fact]
        public void GrossLogFromTheWeighingFormKeepsTheDaysOfDeltime()
        {
            Main();
            foreach (int tian in new[] { 1, 5 })
                Sql("insert into chengzhong(liushuihao,chehao,maozhong,maozhongshijian,riqi,wancheng) values('" + tian + "','京A12345',25300,'"
                    + DateTime.Now.AddDays(-tian).ToString("yyyy-MM-dd HH:mm:ss") + "','" + DateTime.Now.AddDays(-tian).ToString("yyyy-MM-dd HH:mm:ss") + "','0')");
            Qiyeban q = new Qiyeban("管理员", "mz", "", "", "", "");
            q.Show();
            q.GetType().GetMethod("button1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(q, new object[] { null, EventArgs.Empty });
            Assert.Equal(1, Control<DataGridView>(q.maozhongji, "dgvInfo").Rows.Count);
            Assert.Equal("1", Sql("select group_concat(liushuihao) from chengzhong"));
            q.maozhongji.Close();
            q.Close();
        }

        [Fact]
        public void NetListVoidRefundsThePrepaidFee()
        {
            Form2main main = Main();
            main.qiyongyucunkuan = "1";
            Bangdan("2024-03-05 0000001", "甲公司", 30, "1", 0);
            Sql("insert into danwei(danweiname,yukuan) values('甲公司',200)");
            Sql("insert into yucunkuan(danwei,yukuan,biaozhi) values('甲公司',200,'1')");
            Jingzhong f = new Jingzhong("管理员", "", "qiye");
            f.Show();
            DataGridView dgv = Control<DataGridView>(f, "dgvInfo");
            Assert.Equal(1, dgv.Rows.Count);
            List<string> wenzi = TestUi.Tanchuang(() => Control<Button>(f, "button1").PerformClick(), DialogResult.Yes);
            Assert.Contains("作废成功 本次收费已经归还到了余款中! 客户余款为:230元", wenzi);
            Assert.Equal("4", Sql("select wancheng from chengzhong where liushuihao='2024-03-05 0000001'"));
            Assert.Equal(230.0, Convert.ToDouble(Sql("select yukuan from danwei where danweiname='甲公司'")));
            Assert.Equal(230.0, Convert.ToDouble(Sql("select yukuan from yucunkuan where danwei='甲公司'")));
            Assert.Equal(0, dgv.Rows.Count);
            f.Close();
        }

        [Fact]
        public void NetListRefundVoidStopsWhenTheBalanceOrTheVoidFails()
        {
            Main();
            RefundVoidFails(() => new Jingzhong("管理员", "", "qiye"), "1");
        }

        [Fact]
        public void PrintStopsWhenTheSelectedTicketCannotBeRead()
        {
            Main();
            // an open gross record and a finished weighing, each with an empty (NULL) text field
            Bangdan("2024-03-05 0000001", "甲公司", 0, "0", 0);
            Bangdan("2024-03-05 0000002", "甲公司", 0, "1", 0);
            Sql("update chengzhong set maozhongsibang=NULL");
            GrossWeightLogForm g = new GrossWeightLogForm("管理员", "mz", 0, "", "", "qiye");
            g.Show();
            List<string> wenzi = TestUi.Tanchuang(() => Control<Button>(g, "button3").PerformClick(), DialogResult.OK);
            Assert.StartsWith("读取磅单失败：", Assert.Single(wenzi));
            g.Close();
            Jingzhong j = new Jingzhong("管理员", "", "qiye");
            j.Show();
            wenzi = TestUi.Tanchuang(() => Control<Button>(j, "button3").PerformClick(), DialogResult.OK);
            Assert.StartsWith("读取磅单失败：", Assert.Single(wenzi));
            // neither ticket was printed with the previous ticket's data, nor counted
            Assert.Equal(0.0, Convert.ToDouble(Sql("select sum(erpdouble) from chengzhong")));
            j.Close();
        }

        [Fact]
        public void NetListVoidWithoutPrepaymentKeepsBalances()
        {
            Form2main main = Main();
            main.qiyongyucunkuan = "1";
            // 乙公司 has no prepayment: the ticket is voided, no balance changes
            Bangdan("2024-03-05 0000001", "乙公司", 30, "1", 0);
            Sql("insert into danwei(danweiname,yukuan) values('乙公司',200)");
            Jingzhong f = new Jingzhong("管理员", "", "qiye");
            f.Show();
            List<string> wenzi = TestUi.Tanchuang(() => Control<Button>(f, "button1").PerformClick(), DialogResult.Yes);
            Assert.Contains("作废成功!", wenzi);
            Assert.Equal("4", Sql("select wancheng from chengzhong where liushuihao='2024-03-05 0000001'"));
            Assert.Equal(200.0, Convert.ToDouble(Sql("select yukuan from danwei where danweiname='乙公司'")));
            f.Close();
        }

        [Fact]
        public void ReprintStopsAtTheLimitExceptForTheAdministrator()
        {
            Form2main main = Main();
            main.xianshicishu = "1";
            main.bei11 = "2";
            main.name = "司磅员";
            Bangdan("2024-03-05 0000001", "甲公司", 0, "1", 2);
            Jingzhong f = new Jingzhong("司磅员", "", "qiye");
            f.Show();
            Button button3 = Control<Button>(f, "button3");
            List<string> wenzi = TestUi.Tanchuang(() => button3.PerformClick(), DialogResult.Yes);
            Assert.Contains("该磅单已打印 [ 2 ] 次！ 继续打印将超过打印次数限制！", wenzi);
            Assert.Equal(2.0, Convert.ToDouble(Sql("select erpdouble from chengzhong where liushuihao='2024-03-05 0000001'")));
            // the administrator prints past the limit, and the print is counted
            main.name = "管理员";
            wenzi = TestUi.Tanchuang(() => button3.PerformClick(), DialogResult.Yes);
            Assert.Empty(wenzi);
            Assert.Equal(3.0, Convert.ToDouble(Sql("select erpdouble from chengzhong where liushuihao='2024-03-05 0000001'")));
            f.Close();
        }

        [Fact]
        public void EditSavesTheChangedFieldAndTheListShowsIt()
        {
            Main();
            Bangdan("2024-03-05 0000001", "甲公司", 0, "1", 0);
            Jingzhong f = new Jingzhong("管理员", "", "qiye");
            f.Show();
            DataGridView dgv = Control<DataGridView>(f, "dgvInfo");
            Form bianji = null;
            List<string> wenzi = TestUi.Tanchuang(() => Control<ToolStripMenuItem>(f, "修改磅单ToolStripMenuItem").PerformClick(), DialogResult.Yes, d =>
            {
                bianji = d;
                // typed and saved once the timer tick is over, so the next tick can answer the message
                d.BeginInvoke((Action)delegate
                {
                    ((TextBox)d.Controls.Find("chehao", true)[0]).Text = "京C55555";
                    ((Button)d.Controls.Find("button1", true)[0]).PerformClick();
                });
            });
            Assert.IsType<EditRecordForm>(bianji);
            Assert.Contains("修改成功!", wenzi);
            Assert.Equal("京C55555", Sql("select chehao from chengzhong where liushuihao='2024-03-05 0000001'"));
            // the fields not changed keep their stored values and types
            Assert.Equal("real", Sql("select typeof(maozhong) from chengzhong where liushuihao='2024-03-05 0000001'"));
            Assert.Equal("京C55555", dgv[3, 0].Value.ToString());
            f.Close();
        }
    }
}
