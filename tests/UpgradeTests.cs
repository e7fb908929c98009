// The version upgrade (Banbenshengji): an older database, made by data/jiushujuku.sql, brought into the
// current one through the form's own 确定 handler; and the refusal of a path that is not a database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ReportLayouts;
using Xunit;

namespace JALBELIO.Tests
{
    public class UpgradeTests
    {
        private const BindingFlags Si = BindingFlags.Instance | BindingFlags.NonPublic;

        // the old database: the schema plus the rows of data/jiushujuku.sql (found beside this file)
        private static string Jiu([CallerFilePath] string zheli = "")
        {
            string lujing = TestDb.Fresh();
            Sql(lujing, File.ReadAllText(Path.Combine(Path.GetDirectoryName(zheli), "..", "data", "jiushujuku.sql")));
            return lujing;
        }

        private static string Sql(string lujing, string sql)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + lujing))
            {
                c.Open();
                return Convert.ToString(new SqliteCommand(sql, c).ExecuteScalar());
            }
        }

        // the upgrade form of a main window on the current database, its path box set, 确定 pressed;
        // the texts of the message boxes it shows are returned
        private static List<string> Shengji(string jiu)
        {
            // Application.Restart needs an entry assembly: in xunit's own AppDomain it has none and
            // throws (caught by the handler), so no second test runner is started.
            Assert.Null(Assembly.GetEntryAssembly());
            Form1denglu.main = new Form2main("管理员");
            Banbenshengji b = new Banbenshengji();
            ((TextBox)typeof(Banbenshengji).GetField("textBox1", Si).GetValue(b)).Text = jiu;
            List<string> wenzi = new List<string>();
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in ToList(Application.OpenForms))
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        wenzi.Add((string)f.GetType().GetField("msgbox_text", Si).GetValue(f));
                        f.Close();
                    }
            };
            t.Start();
            try { typeof(Banbenshengji).GetMethod("button1_Click", Si).Invoke(b, new object[] { b, EventArgs.Empty }); }
            finally { t.Stop(); t.Dispose(); }
            return wenzi;
        }

        private static List<Form> ToList(FormCollection forms)
        {
            List<Form> l = new List<Form>();
            foreach (Form f in forms) l.Add(f);
            return l;
        }

        [Fact]
        public void UpgradeCopiesRowsAndSettingsOfAnOlderDatabase()
        {
            string jiu = Jiu();
            string xian = TestDb.Fresh();
            Assert.Empty(Shengji(jiu));

            Assert.Equal("华东建材:500,城西砂石:0", Sql(xian, "select group_concat(danweiname||':'||printf('%g',yukuan)) from danwei"));
            Assert.Equal("大车:20,小车:10", Sql(xian, "select group_concat(name||':'||printf('%g',jine)) from guige"));
            Assert.Equal("一号库|夜班", Sql(xian, "select (select group_concat(name) from bei1)||'|'||(select group_concat(bei2name) from bei2)"));
            Assert.Equal("黄沙:1.5,石子:0", Sql(xian, "select group_concat(pinmingname||':'||printf('%g',koulv)) from pinming"));
            // users replaced by the old ones; the administrator gets every right
            Assert.Equal("管理员:123:1,司磅员:456:0", Sql(xian, "select group_concat(name||':'||pass||':'||shoufei) from pass"));
            // settings: zuida one past the old one, pici as it was, bei55/bei66 fixed, the version kept
            Assert.Equal("旧版称重公司|车牌|1|1|1|1|Picier2|2|42|7|655|899|9.96", Sql(xian, "select gongsiname||'|'||chehaoname||'|'||siji||'|'||qiyongxp||'|'||qiyonglingdan||'|'||renqing11"
                + "||'|'||picibangdan||'|'||bei22||'|'||zuida||'|'||pici||'|'||bei55||'|'||bei66||'|'||banbenhao from gongsi"));
            Assert.Equal("10|旧版报表", Sql(xian, "select maozhongR||'|'||zhinengtaitou from Color"));
            Assert.Equal("0000041", Sql(xian, "select liushuihao from liushuihao"));
            Assert.Equal("1|1|1|1", Sql(xian, "select (select count(*) from denglurizhi)||'|'||(select count(*) from yucunkuan where yukuan=500)"
                + "||'|'||(select count(*) from chengzhong1)||'|'||(select count(*) from chengzhong2)"));
            // weighing records; a deposit's deductions are zeroed in the old file first
            Assert.Equal("京A12345:20050:300:20250601075500,京B67890:13000:0:20250601075500,华东建材:0:0:", Sql(xian,
                "select group_concat(chehao||':'||printf('%g',jingzhong)||':'||printf('%g',shijikouliang)||':'||fahuoyuan) from (select * from chengzhong order by id)"));
            Assert.Equal("0", Sql(jiu, "select printf('%g',shijikouliang) from chengzhong where liushuihao like '%预存%'"));
        }

        [Fact]
        public void UpgradeCopiesTheActualDeductionOfOldRecords()
        {
            // a record without the later columns (zhenghao empty): the full copy fails on it and
            // the narrower copy brings the records; deduction 20 entered, 10 actual
            string jiu = Jiu();
            Sql(jiu, "update chengzhong set zhenghao=NULL, zhongliang='0.5', lingkou='20', shijikouliang=10 where chehao='京A12345'");
            string xian = TestDb.Fresh();
            Assert.Empty(Shengji(jiu));
            Assert.Equal("京A12345:10:20,京B67890:0:0,华东建材:0:0", Sql(xian,
                "select group_concat(chehao||':'||printf('%g',shijikouliang)||':'||lingkou) from (select * from chengzhong order by id)"));

            // a database before 9.57 (old column names)
            jiu = Path.Combine(Path.GetTempPath(), "jalbelio-test-" + Guid.NewGuid().ToString("N") + ".mdb");
            Sql(jiu, "create table gongsi(banbenhao text); insert into gongsi values('9.50');"
                + "create table chengzhong(id integer primary key, liushuihao text, chehao text, cailiao text, danwei text, maozhong double, pizhong double,"
                + " jingzhong double, maozhongsibang text, pizhongsibang text, maozhongshijian datetime, pizhongshijian datetime, dangqianriqi datetime,"
                + " daxie text, cailiaoleibie text, danweileibie text, feiyong double, wancheng text, zhongliang text, lingkou1 text, shijikouliang double,"
                + " lingkou2 text, shizhong double, beiyong1 text, beiyong2 text, feiyong2 double, beizhu text, guige text);"
                + "insert into chengzhong values(1, '2012-03-05 0000011', '苏E11111', '河沙', '老客户', 30000, 10000, 20000, '老司磅', '老司磅', '2012-03-05 08:00:00',"
                + " '2012-03-05 08:30:00', '2012-03-05 08:30:00', '', '砂石', '客户', 15, '1', '0.5', '', 10, '20', 19990, '30', '', 599.7, '', '')");
            xian = TestDb.Fresh();
            Assert.Equal(new List<string> { "过磅记录升级成功！ 升级完毕! 重新登陆程序！" }, Shengji(jiu));
            Assert.Equal("苏E11111:河沙:10:20:19990", Sql(xian, "select chehao||':'||pinming||':'||printf('%g',shijikouliang)||':'||lingkou||':'||printf('%g',shizhong) from chengzhong"));
        }

        [Fact]
        public void UpgradeStopsWhenAnOldRowCannotBeCopied()
        {
            // a shift never logged out: the current duty log is already emptied when its row fails
            string jiu = Jiu();
            Sql(jiu, "update denglurizhi set tuichuriqi=NULL");
            string xian = TestDb.Fresh();
            List<string> wenzi = Shengji(jiu);
            Assert.Single(wenzi);
            Assert.StartsWith("值班记录升级失败：", wenzi[0]);
            // the upgrade ends there: the later tables are not copied
            Assert.Equal("0|0", Sql(xian, "select (select count(*) from yucunkuan)||'|'||(select count(*) from chengzhong)"));
        }

        [Fact]
        public void UpgradeRefusesAPathThatIsNotADatabase()
        {
            string wenben = Path.Combine(Path.GetTempPath(), "jalbelio-test-" + Guid.NewGuid().ToString("N") + ".mdb");
            File.WriteAllText(wenben, "不是数据库");
            string xian = TestDb.Fresh();
            Sql(xian, "insert into danwei(danweiname) values('现有单位')");

            // not named .mdb: the form says so
            Assert.Equal(new List<string> { "请选择正确旧版本数据库备份！" }, Shengji(@"D:\称重软件数据库备份\db1.bak"));
            // named .mdb but no database: every step is refused when it opens the file, before it
            // empties a current table
            Assert.Empty(Shengji(wenben));

            Assert.Equal("现有单位|管理员|示例称重公司|0", Sql(xian, "select (select group_concat(danweiname) from danwei)||'|'||(select group_concat(name) from pass)"
                + "||'|'||gongsiname||'|'||zuida from gongsi"));
        }
    }
}
