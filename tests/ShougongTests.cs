// Manual ticket entry (Shougongludan): the Save button's own handler against a fresh database.
extern alias jalbelio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using OleDbDataAdapter = jalbelio::System.Data.OleDb.OleDbDataAdapter;

namespace JALBELIO.Tests
{
    public class ShougongTests
    {
        /// <summary>
        /// Binding flags for the form's private instance fields and handlers, which are reached
        /// only through reflection.
        /// </summary>
        const BindingFlags Si = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Builds a fresh database and a new main window before the form is created. Show runs the
        /// form's Load.
        /// </summary>
        static Shougongludan Dakai()
        {
            TestDb.Fresh();
            Form1denglu.main = new Form2main("管理员");
            Shougongludan f = new Shougongludan();
            f.Show();
            return f;
        }

        /// <summary>
        /// Sets the Text of a private control named by its field. This works for text boxes and
        /// combo boxes alike. A wrong name makes GetField return null and throws.
        /// </summary>
        static void Tian(Shougongludan f, string kongjian, string zhi)
        {
            ((Control)typeof(Shougongludan).GetField(kongjian, Si).GetValue(f)).Text = zhi;
        }

        /// <summary>
        /// Both pickers of a pair get the same instant, so whatever part each picker supplies, the
        /// stored time is that instant.
        /// </summary>
        static void Shijian(Shougongludan f, string riqi, string shijian, DateTime zhi)
        {
            ((DateTimePicker)typeof(Shougongludan).GetField(riqi, Si).GetValue(f)).Value = zhi;
            ((DateTimePicker)typeof(Shougongludan).GetField(shijian, Si).GetValue(f)).Value = zhi;
        }

        // Presses Save; its message boxes are closed and their texts returned.
        static List<string> Baocun(Shougongludan f)
        {
            return TestUi.Tanchuang(() => typeof(Shougongludan).GetMethod("button5_Click", Si).Invoke(f, new object[] { null, EventArgs.Empty }), DialogResult.Cancel);
        }

        /// <summary>
        /// The extern alias takes OleDbDataAdapter from the jalbelio reference, and the adapter
        /// reads through TestDb.SQL.
        /// </summary>
        static DataTable Cha(string sql)
        {
            DataTable dt = new DataTable();
            new OleDbDataAdapter(sql, TestDb.SQL).Fill(dt);
            return dt;
        }

        /// <summary>
        /// The plate is typed in two parts: prefix 苏 and number B67890, which the save joins into
        /// 苏B67890. Gross is timed at 08:00 and tare at 09:00. An empty weight leaves that box
        /// blank.
        /// </summary>
        static Shougongludan Luru(string maozhong, string pizhong)
        {
            Shougongludan f = Dakai();
            Tian(f, "chehaoBox", "苏");
            Tian(f, "textBox3", "B67890");
            Tian(f, "comboBox4", "煤");
            Tian(f, "comboBox5", "甲公司");
            Tian(f, "textBox6", maozhong);
            Tian(f, "textBox7", pizhong);
            Shijian(f, "dateTimePicker1", "dateTimePicker5", DateTime.Today.AddHours(8));
            Shijian(f, "dateTimePicker2", "dateTimePicker3", DateTime.Today.AddHours(9));
            return f;
        }

        [Fact]
        public void BaocunWanzhengDan()
        {
            Shougongludan f = Luru("25000", "9000");
            Assert.Equal(new[] { "保存成功！" }, Baocun(f));
            DataTable cz = Cha("select liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,wancheng,zhuangtai,pizhongshijian,riqi from chengzhong");
            Assert.Equal(1, cz.Rows.Count);
            DataRow r = cz.Rows[0];
            Assert.Equal("苏B67890", r["chehao"].ToString());
            // 25000 − 9000 gives a net weight of 16000.
            Assert.Equal(16000d, Convert.ToDouble(r["jingzhong"]));
            Assert.Equal("1", r["wancheng"].ToString());
            Assert.Equal("手工录单", r["zhuangtai"].ToString());
            // riqi takes the tare time, 09:00, from the second pair of pickers.
            Assert.Equal(DateTime.Today.AddHours(9), Convert.ToDateTime(r["riqi"]));
            DataTable emp = Cha("select liushuihao,chehao,maozhong,pizhong,jingzhong,pinming,danwei,chuchangshijian from emp");
            // Substring(10) drops the 'yyyy-MM-dd' date, so '2024-03-05 0000001' is expected in
            // emp as ' 0000001', leading space included.
            Assert.Equal(r["liushuihao"].ToString().Substring(10), emp.Rows[0]["liushuihao"].ToString());
            Assert.Equal("苏B67890", emp.Rows[0]["chehao"].ToString());
            // emp stores the weight as text, so the check compares against the string "16000".
            Assert.Equal("16000", emp.Rows[0]["jingzhong"].ToString());
            Assert.Equal(DateTime.Today.AddHours(9), DateTime.Parse(emp.Rows[0]["chuchangshijian"].ToString()));
            // the main window shows the new record
            DataGridView zhu = (DataGridView)typeof(Form2main).GetField("dataGridView1", Si).GetValue(Form1denglu.main);
            // The main window's grid shows the new row first.
            Assert.Equal("苏B67890", ((DataTable)zhu.DataSource).Rows[0]["chehao"].ToString());
            f.Close();
        }

        [Fact]
        public void ZhiYouMaozhong()
        {
            // The tare is left blank: the record is saved with net weight 0 and wancheng "0", and
            // the plate is added to the main window's maozhs list.
            Shougongludan f = Luru("25000", "");
            Assert.Equal(new[] { "保存成功！" }, Baocun(f));
            DataTable cz = Cha("select maozhong,pizhong,jingzhong,wancheng from chengzhong");
            Assert.Equal(25000d, Convert.ToDouble(cz.Rows[0]["maozhong"]));
            Assert.Equal(0d, Convert.ToDouble(cz.Rows[0]["jingzhong"]));
            Assert.Equal("0", cz.Rows[0]["wancheng"].ToString());
            Assert.Equal("0", Cha("select pizhong from emp").Rows[0][0].ToString());
            Assert.Contains("苏B67890", Form1denglu.main.maozhs.Cast<string>());
            f.Close();
        }

        // A gross-only record saved, then called back through 毛重记录 (double-click on it) to be completed.
        static Shougongludan Daiwancheng()
        {
            Shougongludan f = Luru("25000", "");
            Baocun(f);
            // The double-click is queued with BeginInvoke on the dialog, so it runs from the
            // dialog's message loop rather than inside the callback.
            TestUi.Tanchuang(() => typeof(Shougongludan).GetMethod("button1_Click", Si).Invoke(f, new object[] { null, EventArgs.Empty }), DialogResult.OK,
                d => d.BeginInvoke((Action)(() => d.GetType().GetMethod("dgvInfo_DoubleClick", Si).Invoke(d, new object[] { null, EventArgs.Empty }))));
            return f;
        }

        [Fact]
        public void DanyinhaoBaocun()
        {
            // a quote in a name: new complete record, tare-first record, then completing a pending record
            foreach (string[] zhong in new[] { new[] { "25000", "9000" }, new[] { "", "9000" } })
            {
                // The first pass saves both weights. The second saves only the tare. Each pass
                // starts from a fresh database, so Rows[0] is that pass's record.
                Shougongludan f = Luru(zhong[0], zhong[1]);
                Tian(f, "comboBox5", "O'Neil");
                Assert.Equal(new[] { "保存成功！" }, Baocun(f));
                Assert.Equal("O'Neil", Cha("select danwei from chengzhong").Rows[0][0].ToString());
                Assert.Equal("O'Neil", Cha("select danwei from emp").Rows[0][0].ToString());
                f.Close();
            }
            Shougongludan g = Daiwancheng();
            // Typing the tare completes the pending record: 25000 − 9000 = 16000, and wancheng
            // becomes "1".
            Tian(g, "textBox7", "9000");
            Tian(g, "comboBox7", "O'Neil");
            Assert.Equal(new[] { "保存成功！" }, Baocun(g));
            DataRow r = Cha("select wancheng,jingzhong,bei1 from chengzhong").Rows[0];
            Assert.Equal("1", r["wancheng"].ToString());
            Assert.Equal(16000d, Convert.ToDouble(r["jingzhong"]));
            Assert.Equal("O'Neil", r["bei1"].ToString());
            Assert.Equal("O'Neil", Cha("select bei1 from emp").Rows[0][0].ToString());
            g.Close();
        }

        [Fact]
        public void BuquanShibaiTishi()
        {
            // the database file is gone when the pending record is completed: told, no success
            Shougongludan f = Daiwancheng();
            Tian(f, "textBox7", "9000");
            // The database file is deleted after the record is loaded but before the save, so the
            // save itself fails.
            System.IO.File.Delete(Form1denglu.shujukulujing);
            Assert.StartsWith("保存失败：", Assert.Single(Baocun(f)));
            f.Close();
        }

        [Fact]
        public void ShuruCuowuTishi()
        {
            // a letter typed for a zero, in the gross weight and in the fee: told, nothing saved
            Shougongludan f = Luru("2500O", "9000");
            Assert.StartsWith("保存失败：", Assert.Single(Baocun(f)));
            f.Close();
            // The new form starts from a fresh database, so the row count below covers only the
            // save that fails on the fee "3O".
            f = Luru("25000", "9000");
            Tian(f, "textBox13", "3O");
            Assert.StartsWith("保存失败：", Assert.Single(Baocun(f)));
            Assert.Equal(0, Cha("select * from chengzhong").Rows.Count);
            f.Close();
        }

        [Fact]
        public void JingzhongWeiLingBuBaocun()
        {
            // Gross equals tare, so the net weight is 9000 − 9000 = 0. The save is refused with
            // this exact message and no row is written.
            Shougongludan f = Luru("9000", "9000");
            Assert.Equal(new[] { "净重为 0  保存失败！！！！！！！！！！！！！" }, Baocun(f));
            Assert.Equal(0, Cha("select * from chengzhong").Rows.Count);
            f.Close();
        }
    }
}
