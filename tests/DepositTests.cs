// Prepaid deposits: the deposit window (Yucunkuan) taking a deposit, and one unit's details
// (Cunkuanmingxi): the administrator's deletion through its own handler (stopping when the remaining
// balance cannot be read), and the totals.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ReportLayouts;
using Xunit;

namespace JALBELIO.Tests
{
    public class DepositTests
    {
        private const BindingFlags Si = BindingFlags.Instance | BindingFlags.NonPublic;

        // 单位A deposited 100 then 200 (balance 300), 单位B 500; three weighings charged to 单位A,
        // one of them void (wancheng 4) and one open (wancheng 0)
        private static Form2main Main(string name)
        {
            string lujing = TestDb.Fresh();
            // Each unit's balance matches its newest deposit row below.
            Sql("insert into danwei(danweiname,yukuan) values ('单位A',300),('单位B',500)");
            // Each balance (yukuan) is the previous balance (shangciyue) plus the amount
            // deposited: 0+100=100, then 100+200=300. biaozhi '1' marks a unit's newest deposit.
            Sql("insert into yucunkuan(danwei,yukuan,bencicunkuan,shangciyue,cunkuanriqi,caozuoyuan,biaozhi) values"
                + "('单位A',100,100,0,'2024-01-05 09:00:00','管理员','0'),"
                + "('单位A',300,200,100,'2024-02-05 09:00:00','管理员','1'),"
                + "('单位B',500,500,0,'2024-01-10 09:00:00','管理员','1')");
            // Charges of 20, 50 and 5 against 单位A, with wancheng values 1 (finished), 4 (void) and
            // 0 (open).
            Sql("insert into chengzhong(liushuihao,chehao,danwei,feiyong,maozhongshijian,pizhongshijian,riqi,wancheng) values"
                + "('2024-02-06 0000001','京A1','单位A',20,'2024-02-06 08:00:00','2024-02-06 08:00:00','2024-02-06 08:00:00','1'),"
                + "('2024-02-06 0000002','京A2','单位A',50,'2024-02-06 08:00:00','2024-02-06 08:00:00','2024-02-06 08:00:00','4'),"
                + "('2024-02-06 0000003','京A3','单位A',5,'2024-02-06 08:00:00','2024-02-06 08:00:00','2024-02-06 08:00:00','0')");
            Form1denglu.main = new Form2main(name);
            return Form1denglu.main;
        }

        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row.
        /// SQLite gives REAL as Double and count(*) as Int64, hence the 1300.0 and 3L below.
        /// </summary>
        private static object Sql(string sql)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Form1denglu.shujukulujing))
            {
                c.Open();
                return new SqliteCommand(sql, c).ExecuteScalar();
            }
        }

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Si).GetValue(o);
        }

        // the rows of a grid as "cell|cell|..." text
        private static List<string> Rows(object form, params int[] lie)
        {
            // The listed column indexes are read from each row; an empty cell would make Value
            // null and ToString throw.
            return Get<DataGridView>(form, "dgvInfo").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", lie.Select(i => r.Cells[i].Value.ToString()))).ToList();
        }

        // the operator's deposit in the window: unit, amount, remark, then 存款
        private static void Cunkuan(Yucunkuan yu, string danwei, string jine, string beizhu)
        {
            Get<ComboBox>(yu, "comboBox1").Text = danwei;
            Get<TextBox>(yu, "textBox1").Text = jine;
            Get<TextBox>(yu, "textBox2").Text = beizhu;
            Get<Button>(yu, "button1").PerformClick();
        }

        [Fact]
        public void DepositAddsToTheBalanceAndRefusesANonNumericAmount()
        {
            Main("管理员");
            Yucunkuan yu = new Yucunkuan();
            yu.Show();
            // The unit list holds the units in danwei, in their stored order.
            Assert.Equal(new[] { "单位A", "单位B" }, Get<ComboBox>(yu, "comboBox1").Items.Cast<string>());
            Cunkuan(yu, "单位A", "1000", "现金");
            // 单位C is typed in; it is not in the list.
            Cunkuan(yu, "单位C", "300", "");
            // 单位A's balance becomes 300+1000=1300.
            Assert.Equal(new[] { "单位A|1300", "单位B|500", "单位C|300" }, Rows(yu, 0, 1));
            Assert.Equal(1300.0, Sql("select yukuan from danwei where danweiname='单位A'"));
            // a unit new to danwei gets its row there, a known one keeps its single row
            Assert.Equal(300.0, Sql("select yukuan from danwei where danweiname='单位C'"));
            Assert.Equal(3L, Sql("select count(*) from danwei"));
            // The new row records the amount (1000) and the new balance (previous 300 + 1000),
            // with the operator name given to Main.
            Assert.Equal("1000.0|1300.0|管理员|现金", Sql("select bencicunkuan||'|'||yukuan||'|'||caozuoyuan||'|'||beizhu from yucunkuan where danwei='单位A' and biaozhi='1'"));
            // Only the new deposit keeps biaozhi '1'; the earlier newest loses it.
            Assert.Equal(1L, Sql("select count(*) from yucunkuan where danwei='单位A' and biaozhi='1'"));
            // A non-numeric amount raises exactly one message, answered with OK.
            List<string> wenzi = TestUi.Tanchuang(() => Cunkuan(yu, "单位A", "abc", ""), DialogResult.OK);
            Assert.Single(wenzi);
            // Three seeded deposits plus two new ones; the amount "abc" added nothing.
            Assert.Equal(5L, Sql("select count(*) from yucunkuan"));
            yu.Close();
        }

        [Fact]
        public void AdministratorDeletesTheNewestDeposit()
        {
            Form2main main = Main("管理员");
            Yucunkuan yu = new Yucunkuan();
            main.yu = yu;
            yu.Show();
            Assert.Equal(new[] { "单位A|300", "单位B|500" }, Rows(yu, 0, 1));

            Cunkuanmingxi mingxi = new Cunkuanmingxi("单位A");
            mingxi.Show();
            // The delete button is shown to the administrator.
            Assert.True(Get<ToolStripButton>(mingxi, "toolStripButton3").Visible);
            DataGridView grid = Get<DataGridView>(mingxi, "dgvInfo");
            // The first row is the newest deposit, the one worth 200.
            grid.CurrentCell = grid[0, 0];
            // the confirmation (Yes) and "删除成功!" are answered by a timer
            List<string> wenzi = new List<string>();
            // The confirmation and the success message are modal, so this UI-thread timer finds
            // them by type name and closes each one with Yes, recording its caption.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    wenzi.Add(f.Text);
                    f.DialogResult = DialogResult.Yes;
                }
            };
            t.Start();
            // The click handler is invoked directly through reflection.
            try { mingxi.GetType().GetMethod("toolStripButton3_Click", Si).Invoke(mingxi, new object[] { null, EventArgs.Empty }); }
            finally { t.Stop(); t.Dispose(); }

            // The confirmation's caption is 删除提示; the success box has an empty caption.
            Assert.Equal(new[] { "删除提示", "" }, wenzi);
            Assert.Equal(1L, Sql("select count(*) from yucunkuan where danwei='单位A'"));
            // The older deposit becomes the newest again, and the unit's balance falls back to
            // that deposit's stored yukuan of 100.
            Assert.Equal("1", Sql("select biaozhi from yucunkuan where danwei='单位A' and bencicunkuan=100"));
            Assert.Equal(100.0, Sql("select yukuan from danwei where danweiname='单位A'"));
            Assert.Equal(500.0, Sql("select yukuan from danwei where danweiname='单位B'"));
            Assert.Equal("100 元", Get<Label>(mingxi, "label16").Text);
            // Columns 2 and 3 hold the balance and the amount of the single remaining deposit.
            Assert.Equal(new[] { "100|100" }, Rows(mingxi, 2, 3));
            Assert.Equal(new[] { "单位A|100", "单位B|500" }, Rows(yu, 0, 1));
            mingxi.Close();
            yu.Close();
        }

        [Fact]
        public void DeleteStopsWhenTheRemainingBalanceCannotBeRead()
        {
            Form2main main = Main("管理员");
            // the older deposit of 单位A, the one left after the delete, has no balance stored
            Sql("update yucunkuan set yukuan=NULL where danwei='单位A' and bencicunkuan=100");
            Yucunkuan yu = new Yucunkuan();
            main.yu = yu;
            yu.Show();
            Cunkuanmingxi mingxi = new Cunkuanmingxi("单位A");
            mingxi.Show();
            DataGridView grid = Get<DataGridView>(mingxi, "dgvInfo");
            grid.CurrentCell = grid[0, 0];
            List<string> wenzi = TestUi.Tanchuang(() => mingxi.GetType().GetMethod("toolStripButton3_Click", Si).Invoke(mingxi, new object[] { null, EventArgs.Empty }), DialogResult.Yes);
            // The confirmation, then the failure message.
            Assert.Equal(2, wenzi.Count);
            Assert.StartsWith("删除失败：", wenzi[1]);
            // The balance stays at 300, untouched.
            Assert.Equal(300.0, Sql("select yukuan from danwei where danweiname='单位A'"));
            mingxi.Close();
            yu.Close();
        }

        [Fact]
        public void DetailsShowDepositsAndTotalsWithoutDeleteForOthers()
        {
            Form2main main = Main("操作员");
            // With jingzhongshoufei "0", every weighing except the void one is charged: 20+5=25.
            // With "1", only finished weighings count, giving 20.
            main.jingzhongshoufei = "0";
            Cunkuanmingxi mingxi = new Cunkuanmingxi("单位A");
            mingxi.Show();
            // An operator does not see the delete button.
            Assert.False(Get<ToolStripButton>(mingxi, "toolStripButton3").Visible);
            Assert.Equal(new[] { "单位A|300|200", "单位A|100|100" }, Rows(mingxi, 1, 2, 3));
            // The labels show the number of deposits, the total deposited (100+200=300) and the
            // current balance.
            Assert.Equal("2 笔", Get<Label>(mingxi, "label14").Text);
            Assert.Equal("300 元", Get<Label>(mingxi, "label15").Text);
            Assert.Equal("300 元", Get<Label>(mingxi, "label16").Text);
            // charged: every weighing but the void one; with jingzhongshoufei 1 only the finished ones
            Assert.Equal("25 元", Get<Label>(mingxi, "label20").Text);
            main.jingzhongshoufei = "1";
            // Reloads the details so that the new jingzhongshoufei setting takes effect in the
            // charged total.
            mingxi.LoadDeposits("单位A");
            Assert.Equal("20 元", Get<Label>(mingxi, "label20").Text);
            mingxi.Close();
        }
    }
}
