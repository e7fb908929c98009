// The enterprise weighing form (Qiyeban): a gross then a tare weighing through its own handlers,
// the fee rules, the capitals, the province picker and the bottom panel, and a refusal.
extern alias jalbelio;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using OleDbCommand = jalbelio::System.Data.OleDb.OleDbCommand;
using OleDbConnection = jalbelio::System.Data.OleDb.OleDbConnection;
using OleDbDataReader = jalbelio::System.Data.OleDb.OleDbDataReader;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Drives Qiyeban through its private handlers by reflection; the weight comes from text
    /// written into the indicator form's labels, and each check reads back controls or the
    /// database.
    /// </summary>
    public class QiyebanTests
    {
        // a fresh database with the given gongsi settings, and the main window logged in as name
        private static Form2main Zhujiemian(string name, string shezhi)
        {
            TestDb.Fresh();
            // shezhi is spliced in after SET, so it must be a comma-separated list of assignments;
            // null keeps the fresh settings. The update runs before Form2main is built, because
            // the main window reads its settings when it is constructed.
            if (shezhi != null)
                Zhixing("UPDATE gongsi set " + shezhi);
            Form1denglu.main = new Form2main(name);
            // no reading thread: the display holds what Chengzhong() puts there
            Form1denglu.main.tongxun.guanbi();
            return Form1denglu.main;
        }

        private static void Zhixing(string sql)
        {
            OleDbConnection conn = new OleDbConnection(TestDb.SQL);
            conn.Open();
            new OleDbCommand(sql, conn).ExecuteNonQuery();
            conn.Close();
        }

        // the scale indicator's display, which getshuju()/getshuju2() read
        private static void Chengzhong(string zhi1, string zhi2)
        {
            ((Label)Ziduan(Form1denglu.main.tongxun, "label7")).Text = zhi1;
            ((Label)Ziduan(Form1denglu.main.tongxun, "label28")).Text = zhi2;
        }

        private static object Ziduan(object o, string name)
        {
            // Finds public and non-public instance fields; for a name that does not exist,
            // GetField returns null and GetValue then throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static string Wenzi(Qiyeban q, string kongjian)
        {
            return ((Control)Ziduan(q, kongjian)).Text;
        }

        private static void Shezhi(Qiyeban q, string kongjian, string text)
        {
            ((Control)Ziduan(q, kongjian)).Text = text;
        }

        private static void Diaoyong(object o, string fangfa, params object[] canshu)
        {
            // Looks a method up by name only, so an overloaded name would throw
            // AmbiguousMatchException; canshu must match the method's parameters, for example
            // (null, EventArgs.Empty) for a handler or a single double for shoufei.
            o.GetType().GetMethod(fangfa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, canshu);
        }

        // opens the form for one plate as the operator does: Load, then the plate typed
        private static Qiyeban Dakai(string maopi, string chehao)
        {
            // The form gets the logged-in name and three settings from the main window; maopi is
            // mz for a gross weighing or pz for a tare, as these tests use it.
            Qiyeban q = new Qiyeban(Form1denglu.main.name, maopi, Form1denglu.main.gongsiname, Form1denglu.main.beijingshezhi, Form1denglu.main.chehaoshengfen, "");
            q.Show();
            Shezhi(q, "chehaoBox", chehao.Substring(0, 1));
            // The first character of the plate goes to chehaoBox and the rest to textBox3; the
            // KeyUp that follows makes the form look the plate up, which is why a tare form then
            // shows the stored gross.
            Shezhi(q, "textBox3", chehao.Substring(1));
            Diaoyong(q, "textBox3_KeyUp", null, new KeyEventArgs(Keys.D5));
            return q;
        }

        // a gross of 30000 weighed and saved for 苏A12345, then its tare form opened at 12000 and weighed
        private static Qiyeban MaozhongHouPizhong()
        {
            Chengzhong(" 30000", "000000");
            // button4_Click takes the displayed weight and button5_Click saves; the gross form is
            // closed before the tare form for the same plate opens.
            Qiyeban mao = Dakai("mz", "苏A12345");
            Diaoyong(mao, "button4_Click", null, EventArgs.Empty);
            Diaoyong(mao, "button5_Click", null, EventArgs.Empty);
            mao.Close();
            Chengzhong(" 12000", "000000");
            Qiyeban pi = Dakai("pz", "苏A12345");
            Diaoyong(pi, "button4_Click", null, EventArgs.Empty);
            // The tare form is returned weighed but not saved and still shown; the caller saves it
            // or changes it, and must Close it.
            return pi;
        }

        // the 确 定 button of the dialog that confirms a pre-stored tare
        private static void Queding(Form f)
        {
            // Only the dialog's direct children are searched, and the text must match exactly,
            // spaces included; if nothing matches, nothing is clicked.
            foreach (Control c in f.Controls)
                if (c.Text == "确 定")
                    ((Button)c).PerformClick();
        }

        private static object[] Hang(string sql, string chehao)
        {
            OleDbConnection conn = new OleDbConnection(TestDb.SQL);
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.Parameters.AddWithValue("?", chehao);
            conn.Open();
            OleDbDataReader dr = cmd.ExecuteReader();
            List<object[]> hang = new List<object[]>();
            while (dr.Read())
            {
                object[] v = new object[dr.FieldCount];
                for (int i = 0; i < v.Length; i++)
                    v[i] = dr.GetValue(i);
                hang.Add(v);
            }
            dr.Close();
            conn.Close();
            // Every row is read before Assert.Single, so a duplicated record for the plate fails
            // the test instead of being hidden behind the first row.
            Assert.Single(hang);
            return hang[0];
        }

        [Fact]
        public void GrossThenTareCompletesTheRecord()
        {
            // The rate is 2 per tonne of net weight: 18000 kg is 18 t, so the fee checked below is
            // 36.
            Zhujiemian("管理员", "kaiqishoufei='1', bilishoufei=2, kgdunshoufei='吨'");
            Chengzhong(" 30000", "000000");
            Qiyeban mao = Dakai("mz", "苏A12345");
            Diaoyong(mao, "button4_Click", null, EventArgs.Empty);
            Assert.Equal("30000", Wenzi(mao, "label21"));
            Diaoyong(mao, "button5_Click", null, EventArgs.Empty);
            object[] r = Hang("select liushuihao,maozhong,wancheng,maozhongsibang from chengzhong where chehao=?", "苏A12345");
            // The first record in a fresh database gets today's date and serial 0000001; wancheng
            // '0' and the operator in maozhongsibang mark it as the open gross.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd ") + "0000001", r[0]);
            Assert.Equal(30000.0, Convert.ToDouble(r[1]));
            Assert.Equal("0", r[2]);
            Assert.Equal("管理员", r[3]);
            mao.Close();

            Chengzhong(" 12000", "000000");
            Qiyeban pi = Dakai("pz", "苏A12345");
            // Opening the tare form for the plate loads the stored gross before any tare is taken.
            Assert.Equal("30000", Wenzi(pi, "label21"));
            Diaoyong(pi, "button4_Click", null, EventArgs.Empty);
            // The net is 30000 − 12000 = 18000, and it is also shown in capitals.
            Assert.Equal("18000", Wenzi(pi, "label23"));
            Assert.Equal("壹万捌仟", Wenzi(pi, "label25"));
            Assert.Equal("36", Wenzi(pi, "textBox9"));
            Diaoyong(pi, "button5_Click", null, EventArgs.Empty);
            r = Hang("select pizhong,jingzhong,wancheng,feiyong,jinedaxie from chengzhong where chehao=?", "苏A12345");
            Assert.Equal(12000.0, Convert.ToDouble(r[0]));
            Assert.Equal(18000.0, Convert.ToDouble(r[1]));
            // The save completes the same row: wancheng becomes '1', and the fee is stored with
            // its amount in capitals.
            Assert.Equal("1", r[2]);
            Assert.Equal(36.0, Convert.ToDouble(r[3]));
            Assert.Equal("叁拾陆元整", r[4]);
            // emp gets its own row for the plate, with the serial stored without its date part.
            r = Hang("select liushuihao,maozhong,pizhong,jingzhong,feiyong from emp where chehao=?", "苏A12345");
            Assert.Equal(" 0000001", r[0]);
            Assert.Equal(18000.0, Convert.ToDouble(r[3]));
            // button6 is enabled after this successful completion; the failure tests check that it
            // stays disabled after a failed save.
            Assert.True(((Button)Ziduan(pi, "button6")).Enabled);
            pi.Close();
        }

        [Fact]
        public void FeeRules()
        {
            Zhujiemian("管理员", "kaiqishoufei='1', bilishoufei=2, kgdunshoufei='吨'");
            // The form is never shown here; shoufei is called directly with a net weight, and the
            // result is read from textBox9.
            Qiyeban q = new Qiyeban("管理员", "mz", "", "", "", "");
            Func<double, string> fei = zhong => { Diaoyong(q, "shoufei", zhong); return Wenzi(q, "textBox9"); };
            Form2main m = Form1denglu.main;
            // standard rate per tonne, and the rate itself as the minimum
            Assert.Equal("36", fei(18000));
            // 400 kg is 0.4 t, which at 2 per tonne would cost 0.8; the rate of 2 is charged as
            // the minimum.
            Assert.Equal("2", fei(400));
            // bands: up to baodi12, baodi21..22, fenduan7..9; above every band nothing changes
            m.kaiqishoufei = "2";
            Assert.Equal("10", fei(8000));
            Assert.Equal("20", fei(25000));
            Assert.Equal("30", fei(40000));
            Assert.Equal("30", fei(200000));
            // bands, and the rate beyond them
            m.kaiqishoufei = "3";
            // In mode 3 the same 200000 kg is charged at the rate: 200 t × 2 = 400.
            Assert.Equal("400", fei(200000));
            // unit price
            m.qiyongdanjia = "1";
            Shezhi(q, "textBox4", "3");
            // The unit price 3 in textBox4 takes the place of the rate: 18 t × 3 = 54.
            Assert.Equal("54", fei(18000));
            // a vehicle-type flat fee wins
            m.qiyongchexing = "1";
            Shezhi(q, "comboBox4", "大车");
            // chexingjine is written directly, so this check needs no guige row; once it holds 80,
            // the fee for 18000 kg is 80 and no longer 54.
            q.GetType().GetField("chexingjine", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(q, 80.0);
            Assert.Equal("80", fei(18000));
        }

        [Fact]
        public void FeeRounding()
        {
            Zhujiemian("管理员", "renqing='1'");
            Qiyeban q = new Qiyeban("管理员", "mz", "", "", "", "");
            // zhekou writes a fee into textBox9, runs zhekoujisuan and reads the adjusted fee
            // back.
            Func<string, string> zhekou = fei => { Shezhi(q, "textBox9", fei); Diaoyong(q, "zhekoujisuan", 1000.0); return Wenzi(q, "textBox9"); };
            // With renqing '1', the results show rounding down to a multiple of 5 (37 to 35, 32 to
            // 30), while a fee below 5 stays as it is; label39 keeps the fee from before rounding.
            Assert.Equal("35", zhekou("37"));
            Assert.Equal("37", Wenzi(q, "label39"));
            Assert.Equal("30", zhekou("32"));
            Assert.Equal("4", zhekou("4"));
            Form1denglu.main.renqing = "0";
            Form1denglu.main.renqing11 = "1";
            // With renqing11, the results show rounding to the nearest 5 (42 to 40, 46 to 45, 48
            // to 50), and 12.39 becomes 12.4, keeping one decimal.
            Assert.Equal("40", zhekou("42"));
            Assert.Equal("45", zhekou("46"));
            Assert.Equal("50", zhekou("48"));
            Assert.Equal("12.4", zhekou("12.39"));
        }

        [Fact]
        public void CapitalNumerals()
        {
            Assert.Equal("壹万捌仟", Daxie.daxie(18000));
            // A skipped unit inside the number is written as 零, as in 10001 and 1000010, and a
            // fractional part follows 点.
            Assert.Equal("壹万零壹", Daxie.daxie(10001));
            Assert.Equal("壹佰万零壹拾", Daxie.daxie(1000010));
            Assert.Equal("壹拾贰点伍", Daxie.daxie(12.5));
            Assert.Equal("零", Daxie.daxie(0));
            // JinDaxie takes the amount as a string and writes it in yuan, jiao and fen; a zero
            // jiao before fen becomes 零, and whole amounts end with 整.
            Assert.Equal("柒拾伍元整", JinDaxie.ConvertSum("75"));
            Assert.Equal("壹拾贰元伍角整", JinDaxie.ConvertSum("12.5"));
            Assert.Equal("壹佰元零柒分", JinDaxie.ConvertSum("100.07"));
            Assert.Equal("零元整", JinDaxie.ConvertSum("0"));
        }

        [Fact]
        public void ProvinceBoxOpensThePickerAndBottomPanelClearsTheFields()
        {
            Zhujiemian("管理员", "qiyongshengfenzimu='1'");
            Qiyeban q = new Qiyeban("管理员", "mz", "", "", "", "");
            q.Show();
            ComboBox shengfen = (ComboBox)Ziduan(q, "chehaoBox");
            bool kaizhe = false;
            // OnMouseDown is protected on Control, so it is reached through the non-public lookup
            // in Diaoyong; the callback receives the picker while it is open.
            TestUi.Tanchuang(() => Diaoyong(shengfen, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), DialogResult.OK,
                f =>
                {
                    // closed by the user before a province is chosen, the picker stays
                    f.Close();
                    // kaizhe records whether the picker is still visible right after Close;
                    // clicking 粤 then has to close it and put 粤 into chehaoBox.
                    kaizhe = f.Visible;
                    foreach (Control c in f.Controls) if (c.Text == "粤") ((Button)c).PerformClick();
                });
            Assert.True(kaizhe);
            Assert.Equal("粤", shengfen.Text);
            // panel1 grows to 300 high in the layout code; the buttons below must not cover it
            Assert.True(((Control)Ziduan(q, "panel5")).Top >= ((Control)Ziduan(q, "panel1")).Top + 300);
            q.Close();
        }

        [Fact]
        public void SecondGrossIsRefusedForOtherUsers()
        {
            Zhujiemian("张三", null);
            Chengzhong(" 30000", "000000");
            Qiyeban q = Dakai("mz", "苏A12345");
            Diaoyong(q, "button4_Click", null, EventArgs.Empty);
            Diaoyong(q, "button5_Click", null, EventArgs.Empty);
            q.Close();

            Chengzhong(" 31000", "000000");
            q = Dakai("mz", "苏A12345");
            Diaoyong(q, "button4_Click", null, EventArgs.Empty);
            // The second gross at 31000 brings up a prompt containing 不允许替换, which is answered
            // Cancel.
            List<string> tishi = TestUi.Tanchuang(() => Diaoyong(q, "button5_Click", null, EventArgs.Empty), DialogResult.Cancel);
            Assert.Contains(tishi, s => s.Contains("不允许替换"));
            object[] r = Hang("select maozhong from chengzhong where chehao=?", "苏A12345");
            // Hang's single-row check also shows that no second record was added; the stored gross
            // is still the first 30000.
            Assert.Equal(30000.0, Convert.ToDouble(r[0]));
            q.Close();
        }

        [Fact]
        public void DeductionQuantityEmptyOrWithoutType()
        {
            Zhujiemian("管理员", "qiyonglingkou='1', kaiqishoufei='1', bilishoufei=2, kgdunshoufei='吨'");
            // the quantity box emptied by a click: no deduction, capitals and fee of the net
            Qiyeban pi = MaozhongHouPizhong();
            Diaoyong(pi, "textBox5_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Diaoyong(pi, "button4_Click", null, EventArgs.Empty);
            Assert.Equal("0", Wenzi(pi, "textBox5"));
            Assert.Equal("壹万捌仟", Wenzi(pi, "label25"));
            Assert.Equal("36", Wenzi(pi, "textBox9"));
            // a quantity with no impurity type (none listed) comes off the net shown and charged
            Shezhi(pi, "textBox5", "500");
            Diaoyong(pi, "button4_Click", null, EventArgs.Empty);
            Assert.Equal("17500", Wenzi(pi, "label38"));
            Assert.Equal("35", Wenzi(pi, "textBox9"));
            pi.Close();
        }

        [Fact]
        public void PreStoreFailureIsShown()
        {
            Zhujiemian("管理员", null);
            // With yucunliushui NULL there is no serial counter for a new pre-stored tare; 苏A22222
            // has a pre-stored row whose pizhong is NULL, and 苏A33333 has one holding 6500.
            Zhixing("UPDATE liushuihao set yucunliushui=NULL");
            Zhixing("INSERT INTO chengzhong(liushuihao,chehao,pizhong,wancheng) VALUES ('预存 1','苏A22222',NULL,'3')");
            Zhixing("INSERT INTO chengzhong(liushuihao,chehao,pizhong,wancheng) VALUES ('预存 2','苏A33333',6500,'3')");
            Chengzhong(" 6800", "000000");
            string ku = Form1denglu.shujukulujing;
            Func<string, Action<Form>, List<string>> yucun = (chehao, queren) =>
            {
                // Opens a tare form for the plate, weighs 6800, ticks checkBox1 for a pre-stored
                // tare and saves; queren handles the confirmation dialog.
                Qiyeban q = Dakai("pz", chehao);
                Diaoyong(q, "button4_Click", null, EventArgs.Empty);
                ((CheckBox)Ziduan(q, "checkBox1")).Checked = true;
                List<string> tishi = TestUi.Tanchuang(() => Diaoyong(q, "button5_Click", null, EventArgs.Empty), DialogResult.OK, queren);
                q.Close();
                return tishi;
            };
            // no serial counter to count on
            Assert.Contains(yucun("苏A11111", Queding), s => s.StartsWith("保存失败"));
            // a pre-stored tare with no weight
            Assert.Contains(yucun("苏A22222", Queding), s => s.StartsWith("保存失败"));
            // the database gone while the operator confirms the new tare
            Assert.Contains(yucun("苏A33333", f => { System.IO.File.Move(ku, ku + ".weg"); Queding(f); }), s => s.StartsWith("保存失败"));
            System.IO.File.Move(ku + ".weg", ku);
            // The failed save kept the existing 6500 tare, not the 6800 just weighed.
            Assert.Equal(6500.0, Convert.ToDouble(Hang("select pizhong from chengzhong where chehao=?", "苏A33333")[0]));
        }

        [Fact]
        public void VehicleTypeFeeLookupFailureIsShown()
        {
            Zhujiemian("管理员", "qiyongchexing='1'");
            Zhixing("INSERT INTO guige(name,jine) VALUES ('大车',NULL)");
            Chengzhong(" 30000", "000000");
            Qiyeban mao = Dakai("mz", "苏A12345");
            // The gross is saved with vehicle type 大车, whose guige amount is NULL, so opening the
            // tare form for the plate has to read that amount.
            Shezhi(mao, "comboBox4", "大车");
            Diaoyong(mao, "button4_Click", null, EventArgs.Empty);
            Diaoyong(mao, "button5_Click", null, EventArgs.Empty);
            mao.Close();

            // the pending record of a vehicle type with no amount
            Qiyeban pi = null;
            // pi is assigned inside the lambda so that the form opened while the message showed
            // can be closed afterwards.
            Assert.Contains(TestUi.Tanchuang(() => pi = Dakai("pz", "苏A12345"), DialogResult.OK), s => s.StartsWith("读取车型金额失败"));
            pi.Close();
        }

        [Fact]
        public void AnEmptyRequiredFieldStopsTheSave()
        {
            // The settings turn on pinmingbixu, baocunguanbi and qiyongyucunkuan along with the
            // per-tonne fee; 甲厂 holds 500 in yucunkuan, so any charge would show as a lower
            // balance.
            Zhujiemian("管理员", "pinmingbixu='1', baocunguanbi='1', qiyongyucunkuan='1', kaiqishoufei='1', bilishoufei=2, kgdunshoufei='吨'");
            Zhixing("INSERT INTO yucunkuan(danwei,yukuan,biaozhi) values('甲厂',500,'1')");
            Chengzhong(" 30000", "000000");
            Qiyeban mao = Dakai("mz", "苏A12345");
            Shezhi(mao, "comboBox3", "甲厂");
            Diaoyong(mao, "button4_Click", null, EventArgs.Empty);
            // a first weighing without the required 品名: no success shown, the form stays open
            List<string> tishi = TestUi.Tanchuang(() => Diaoyong(mao, "button5_Click", null, EventArgs.Empty), DialogResult.OK);
            Assert.Contains("请选择品名！", tishi);
            Assert.DoesNotContain("保存成功!", tishi);
            // The refused save leaves the form open and undisposed, so 品名 can be filled in and the
            // save tried again.
            Assert.False(mao.IsDisposed);
            Shezhi(mao, "comboBox2", "煤");
            TestUi.Tanchuang(() => Diaoyong(mao, "button5_Click", null, EventArgs.Empty), DialogResult.OK);

            // completing it without 品名: the unit's deposit is not charged
            Chengzhong(" 12000", "000000");
            Qiyeban pi = Dakai("pz", "苏A12345");
            Diaoyong(pi, "button4_Click", null, EventArgs.Empty);
            Shezhi(pi, "comboBox2", "");
            tishi = TestUi.Tanchuang(() => Diaoyong(pi, "button5_Click", null, EventArgs.Empty), DialogResult.OK);
            Assert.Contains("请填写品名！", tishi);
            // The tare completion was refused with 品名 emptied, so 甲厂's balance is still 500.
            Assert.Equal(500.0, Convert.ToDouble(Hang("select yukuan from yucunkuan where danwei=?", "甲厂")[0]));
            pi.Close();
        }

        [Fact]
        public void AFailedCompletionIsReported()
        {
            Zhujiemian("管理员", "kaiqishoufei='1', bilishoufei=2, kgdunshoufei='吨', duoci='1'");
            Qiyeban pi = MaozhongHouPizhong();
            // a fee that is no number
            Shezhi(pi, "textBox9", "3o");
            List<string> tishi = TestUi.Tanchuang(() => Diaoyong(pi, "button5_Click", null, EventArgs.Empty), DialogResult.OK);
            Assert.Contains(tishi, s => s.StartsWith("保存失败："));
            // the database file missing: nothing advances, the record stays open
            Shezhi(pi, "textBox9", "36");
            string shujuku = Form1denglu.shujukulujing;
            // With the file moved away, every connection fails; the finally puts it back even if
            // the click throws.
            System.IO.File.Move(shujuku, shujuku + ".bak");
            try { tishi = TestUi.Tanchuang(() => Diaoyong(pi, "button5_Click", null, EventArgs.Empty), DialogResult.OK); }
            finally { System.IO.File.Move(shujuku + ".bak", shujuku); }
            Assert.Contains(tishi, s => s.StartsWith("保存失败："));
            Assert.False(((Button)Ziduan(pi, "button6")).Enabled);
            Assert.Equal("0", Hang("select wancheng from chengzhong where chehao=?", "苏A12345")[0]);
            // the serial counter empty: the extra record for the next weighing is refused
            Zhixing("UPDATE gongsi set zuida=NULL");
            ((CheckBox)Ziduan(pi, "checkBox2")).Checked = true;
            tishi = TestUi.Tanchuang(() => Diaoyong(pi, "button5_Click", null, EventArgs.Empty), DialogResult.OK);
            Assert.Contains(tishi, s => s.StartsWith("保存失败："));
            Assert.DoesNotContain(tishi, s => s.StartsWith("保存成功"));
            // The assertions expect the completion itself to be stored with wancheng '1', while
            // the messages show 保存失败 and no 保存成功.
            Assert.Equal("1", Hang("select wancheng from chengzhong where chehao=?", "苏A12345")[0]);
            pi.Close();
        }

        [Fact]
        public void AFailedStoredTareCompletionIsReported()
        {
            // With kgdun '吨', the indicator texts 12 and 30 are weights in tonnes.
            Zhujiemian("管理员", "kgdun='吨', gongshikouzhong='相加', qiyonglingkou='1'");
            Chengzhong(" 12", "000000");
            Qiyeban pi = Dakai("pz", "苏A12345");
            Diaoyong(pi, "button4_Click", null, EventArgs.Empty);
            ((CheckBox)Ziduan(pi, "checkBox1")).Checked = true;
            // A tare of 12 is saved as a pre-stored tare for the plate, confirmed through Queding,
            // before the gross is weighed.
            TestUi.Tanchuang(() => Diaoyong(pi, "button5_Click", null, EventArgs.Empty), DialogResult.OK, Queding);
            pi.Close();

            Chengzhong(" 30", "000000");
            Qiyeban mao = Dakai("mz", "苏A12345");
            Diaoyong(mao, "button4_Click", null, EventArgs.Empty);
            // a deduction that is no number
            Shezhi(mao, "textBox5", "o.5");
            List<string> tishi = TestUi.Tanchuang(() => Diaoyong(mao, "button5_Click", null, EventArgs.Empty), DialogResult.OK);
            Assert.Contains(tishi, s => s.StartsWith("保存失败："));
            // The failed save leaves button6 disabled, as in AFailedCompletionIsReported.
            Assert.False(((Button)Ziduan(mao, "button6")).Enabled);
            mao.Close();
        }
    }
}
