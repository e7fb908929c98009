/*
 * Handles the manual ticket-entry form for weighing records: it computes net weight on screen,
 * saves the ticket to the chengzhong table, mirrors it into the emp table and prints it.
 * button5_Click saves in one of three ways: it updates a record recalled by button1_Click (maopibb
 * "mao" or "pi"), hands off to yuzhipizhongbaocun ("yuzhi"), or inserts a new record. maopibb,
 * zhongliang, shijikouliang and dayincishu are shared between these methods; qingchu resets them.
 * A successful save disables saving and enables printing through button6_Click; qingchu turns
 * these back. Settings, display names and the connection string come from Form1denglu.main, which
 * is refreshed after each save.
 */
using System; 
using System.Collections.Generic;
using System.Drawing; 
using System.Windows.Forms; 
using System.Data.OleDb; 
using System.Management; 
using System.Drawing.Printing;
using ReportLayouts;
namespace JALBELIO
{
	/// <summary>
	/// Shougongludan 的摘要说明。
	/// </summary>
	public partial class Shougongludan : ImeForm
	{
        /// <summary>
        /// Save handler. It validates the weights and the fee, fills blank numeric boxes with "0",
        /// picks a save path from maopibb and the weight boxes, runs the SQL on chengzhong and then
        /// on emp, and afterwards may deduct the fee from the prepaid balance. When the unit is
        /// "吨", weights written to chengzhong are multiplied by 1000. emp gets the values as typed,
        /// together with kgdun.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            //值作为参数，按原来拼入 SQL 的文本依次加入：cz 给 chengzhong 的语句，emp 给 emp 的语句
            List<object> czcanshu = new List<object>(), empcanshu = new List<object>();
            // Each call adds its value, converted to a string, to czcanshu and returns a "?"
            // placeholder. C# evaluates the operands of + from left to right, so list order
            // matches placeholder order. OleDb binds "?" by position, not by name. Any change to
            // the text must keep every cz call in the same position as its placeholder.
            string cz(object zhi) { czcanshu.Add(Convert.ToString(zhi)); return "?"; }
            // Same as cz, but collects into empcanshu for the emp statement. The two lists are
            // separate, so cz and emp calls can be interleaved freely; only the order within each
            // list matters.
            string emp(object zhi) { empcanshu.Add(Convert.ToString(zhi)); return "?"; }
            // The outer catch reports any exception that is not caught lower down, such as
            // double.Parse on an empty or non-numeric box, as a save failure.
            try
            {
                // Rejects a ticket with both gross (textBox6) and tare (textBox7) above zero but a
                // net (textBox8) of exactly zero, e.g. 20 and 20. textBox8 is parsed even when the
                // first two conditions fail only if they pass, because && short-circuits. If it
                // does run on an empty box, Parse throws and the outer catch reports it.
                if (textBox6.Text.Trim().Length > 0 && double.Parse(textBox6.Text.Trim()) > 0d
                      && textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0d
                      && double.Parse(textBox8.Text.Trim()) == 0d)
                {
                    MessageBox.Show("净重为 0  保存失败！！！！！！！！！！！！！");
                    textBox3.Text = "";
                    textBox9.Text = "0";
                    // On the zero-net rejection the form is cleared for a new ticket. textBox3 is
                    // emptied and textBox9 zeroed first, because qingchu does not touch those
                    // boxes.
                    qingchu();
                    return;
                }
                // When saving a fee is mandatory (bixushoufei "1") and the net is positive, a fee
                // in textBox13 that is missing or not positive blocks the save. The check inside
                // makes an exception when both kaiqishoufei and qiyongdanjia are "0".
                if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0d && Form1denglu.main.bixushoufei == "1")//如果启用 必须收费
                {
                    if (textBox13.Text.Trim().Length > 0 && double.Parse(textBox13.Text.Trim()) > 0d)
                    {
                    }
                    else
                    {
                        // Uses the same charging switches as the feiyong columns further down:
                        // charging counts as on when kaiqishoufei is not "0" or qiyongdanjia is
                        // not "0".
                        if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0")
                        {
                            MessageBox.Show("启用了强制收费！但"+ Form1denglu.main.bangfeiname + " 为0 不允许保存", "保存失败！");
                            return;
                        }
                    }
                }

                // Blank numeric boxes get "0" so that the double.Parse calls below do not throw on
                // empty text. Whitespace-only text also counts as blank, since the length is
                // measured after Trim.
                try
                {
                    if (textBox6.Text.Trim().Length == 0) textBox6.Text = "0";
                    if (textBox7.Text.Trim().Length == 0) textBox7.Text = "0";
                    if (textBox5.Text.Trim().Length == 0) textBox5.Text = "0";
                    if (textBox10.Text.Trim().Length == 0) textBox10.Text = "0";
                    if (textBox9.Text.Trim().Length == 0) textBox9.Text = "0";
                    if (textBox8.Text.Trim().Length == 0) textBox8.Text = "0";
                    if (textBox13.Text.Trim().Length == 0) textBox13.Text = "0";
                    if (textBox32.Text.Trim().Length == 0) textBox32.Text = "0";
                    if (textBox34.Text.Trim().Length == 0) textBox34.Text = "0";
                }
                catch
                { }

                // Builds the gross and tare timestamps from each picker's date plus the time text
                // of its companion picker, e.g. the date part plus "08:10:00".
                DateTime maoshijian, pishijian, riqi;
                maoshijian = DateTime.Parse(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim());
                pishijian = DateTime.Parse(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim());
                // riqi is the later of the two times. For gross at 08:10 and tare at 09:30, riqi
                // is the tare time. When the times are equal, the tare time is used.
                if (maoshijian > pishijian)
                {
                    riqi = maoshijian;
                }
                else
                {
                    riqi = pishijian;
                }
                // Errors from the save paths are reported by this inner catch, while the early
                // validation above falls to the outer one.
                try
                {
                    //																	生产记录数据
                    //-------------------------------------------------------------------------------------------------------------		
                    string chehao;
                    // The stored vehicle number is chehaoBox (the prefix) followed by textBox3.
                    // button1_Click splits a stored number the same way: its first character goes
                    // back to chehaoBox and the rest to textBox3.
                    chehao = chehaoBox.Text + textBox3.Text;
                    // "mao" and "pi" mean a record recalled from the log is being completed with
                    // UPDATE. "yuzhi" goes to yuzhipizhongbaocun. Any other value falls through to
                    // the INSERT branches below, chosen by which weight box holds a positive
                    // value.
                    if (maopibb == "mao" || maopibb == "pi" || maopibb == "yuzhi")//如果是先磅后厢
                    {


                        //-------------------------------------------------------------    执行生产记录
                        if (maopibb == "mao" || maopibb == "pi")//如果是先磅后厢
                        {
                            string liushuihaoxiugai;
                            liushuihaoxiugai = "";
                            // For kg the weights go in as entered. zhuangtai is fixed to '手工录单'
                            // and wancheng to '1', which marks the recalled record as finished.
                            // button1_Click only recalls records with wancheng '0'.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan="
                                                  + cz(Form1denglu.main.zhibanliushuihao)
                                    + ",zhenghao=" + cz(textBox3.Text.Trim()) + ",jinedaxie="
                                    + cz(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",pinming="
                                    + cz(comboBox4.Text.Trim()) + ",danwei=" + cz(comboBox5.Text.Trim()) + ",maozhong="
                                    + cz(double.Parse(textBox6.Text.Trim())) + ",pizhong="
                                    + cz(double.Parse(textBox7.Text.Trim()))
                                    + ",jingzhong=" + cz(double.Parse(textBox8.Text.Trim()))
                                    + ",maozhongsibang=" + cz(comboBox1.Text.Trim()) + ",pizhongsibang="
                                    + cz(comboBox2.Text.Trim()) + ",maozhongshijian=" + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim()) + ",pizhongshijian="  + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim()) + ",riqi="
                                    + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + cz(label25.Text.Trim())
                                    + ",zhongliang=" + cz(zhongliang) + ",shijikouliang="
                                    + cz(shijikouliang) + ",lingkoupinming=" + cz(comboBox3.Text.Trim())
                                    + ",lingkou=" + cz(textBox5.Text.Trim()) + ",shizhong="
                                    + cz(double.Parse(textBox9.Text.Trim())) + ",wancheng='1',danjia="
                                    + cz(textBox10.Text)
                                    + ",bei1=" + cz(comboBox7.Text) + ",guige=" + cz(comboBox6.Text.Trim())
                                    + ",bei2=" + cz(comboBox8.Text.Trim()) + " ";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                // For tonnes, gross, tare, net, shizhong and shijikouliang are
                                // multiplied by 1000 before storing, e.g. 25.5 becomes 25500. In
                                // the "%" and "相乘" modes lingkou is stored as typed. Only the
                                // final branch scales lingkou too.
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan="
                                                     + cz(Form1denglu.main.zhibanliushuihao)
                                    + ",zhenghao=" + cz(textBox3.Text.Trim()) + ",jinedaxie="
                                    + cz(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",pinming="
                                    + cz(comboBox4.Text.Trim()) + ",danwei=" + cz(comboBox5.Text.Trim()) + ",maozhong="
                                    + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + ",pizhong="
                                    + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + ",jingzhong="
                                    + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + ",maozhongsibang="
                                    + cz(comboBox1.Text.Trim()) + ",pizhongsibang=" + cz(comboBox2.Text.Trim())
                                    + ",maozhongshijian=" + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim()) + ",pizhongshijian=" + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim()) + ",riqi="
                                    + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + cz(label25.Text.Trim())
                                    + ",zhongliang=" + cz(zhongliang) + ",shijikouliang="
                                    + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + ",lingkoupinming="
                                    + cz(comboBox3.Text.Trim())
                                    + ",lingkou=" + cz(textBox5.Text.Trim()) + ",shizhong="
                                    + cz(double.Parse(textBox9.Text.Trim()) * 1000d)
                                    + ",wancheng='1',danjia="
                                    + cz(textBox10.Text)
                                    + ",bei1=" + cz(comboBox7.Text) + ",guige=" + cz(comboBox6.Text.Trim())
                                    + ",bei2=" + cz(comboBox8.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan="
                                                     + cz(Form1denglu.main.zhibanliushuihao)

                                    + ",zhenghao=" + cz(textBox3.Text.Trim()) + ",jinedaxie="
                                    + cz(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",pinming="
                                    + cz(comboBox4.Text.Trim()) + ",danwei=" + cz(comboBox5.Text.Trim()) + ",maozhong="
                                    + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + ",pizhong="
                                    + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + ",jingzhong="
                                    + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + ",maozhongsibang="
                                    + cz(comboBox1.Text.Trim()) + ",pizhongsibang=" + cz(comboBox2.Text.Trim())
                                    + ",maozhongshijian=" + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim()) + ",pizhongshijian="+ cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim()) + ",riqi="
                                    + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + cz(label25.Text.Trim())
                                    + ",zhongliang=" + cz(zhongliang) + ",shijikouliang="
                                    + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + ",lingkoupinming=" + cz(comboBox3.Text.Trim())
                                    + ",lingkou=" + cz(textBox5.Text.Trim()) + ",shizhong="
                                    + cz(double.Parse(textBox9.Text.Trim()) * 1000d)
                                    + ",wancheng='1',danjia="
                                    + cz(textBox10.Text)
                                    + ",bei1=" + cz(comboBox7.Text) + ",guige=" + cz(comboBox6.Text.Trim())
                                    + ",bei2=" + cz(comboBox8.Text.Trim()) + " ";
                                }
                                else
                                {
                                    // The mode that is neither "%" nor "相乘" is the additive one.
                                    // Here lingkou is a weight, so it is scaled by 1000 as well,
                                    // e.g. 0.2 becomes 200.
                                    liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan="
                                                     + cz(Form1denglu.main.zhibanliushuihao)

                                    + ",zhenghao=" + cz(textBox3.Text.Trim()) + ",jinedaxie="
                                    + cz(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",pinming="
                                    + cz(comboBox4.Text.Trim()) + ",danwei=" + cz(comboBox5.Text.Trim()) + ",maozhong="
                                    + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + ",pizhong="
                                    + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + ",jingzhong="
                                    + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + ",maozhongsibang="
                                    + cz(comboBox1.Text.Trim()) + ",pizhongsibang=" + cz(comboBox2.Text.Trim())
                                    + ",maozhongshijian=" + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim()) + ",pizhongshijian=" + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim()) + ",riqi="
                                    + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + cz(label25.Text.Trim())
                                    + ",zhongliang=" + cz(zhongliang) + ",shijikouliang="
                                    + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + ",lingkoupinming="
                                    + cz(comboBox3.Text.Trim()) + ",lingkou="
                                    + cz((double.Parse(textBox5.Text.Trim()) * 1000d).ToString()) + ",shizhong="
                                    + cz(double.Parse(textBox9.Text.Trim()) * 1000d)
                                    + ",wancheng='1',danjia="
                                    + cz(textBox10.Text)
                                    + ",bei1=" + cz(comboBox7.Text) + ",guige=" + cz(comboBox6.Text.Trim())
                                    + ",bei2=" + cz(comboBox8.Text.Trim()) + " ";
                                }

                            }

                            // The emp statement has no where clause, so it writes these columns on
                            // every row of emp. button6_Click prints from emp through yulan.dayin.
                            // dayincishu is stored plus one, and liushuihao is the part of the
                            // serial text starting at the index that kongge returns.
                            string empsql;
                            empsql = "UPDATE  emp set zhefangxishu=" + emp(textBox32.Text.Trim())
                                            + ",fangliang=" + emp(textBox34.Text.Trim()) + ",dayincishu="
                                            + emp(dayincishu + 1d) + ",kgdun=" + emp(Form1denglu.main.kgdun) + ",jinedaxie="
                                            + emp(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",liushuihao="
                                            + emp(liushuihaol.Text.Substring(kongge(liushuihaol.Text)))
                                            + ",bilishoufei="
                                            + emp(Form1denglu.main.bilishoufei.ToString()) + ",chehao=" + emp(chehao.Trim()) + ",pinming="
                                            + emp(comboBox4.Text.Trim()) + ",danwei=" + emp(comboBox5.Text.Trim()) + ",maozhong="
                                            + emp(double.Parse(textBox6.Text.Trim())) + ",pizhong="
                                            + emp(double.Parse(textBox7.Text.Trim()))
                                            + ",jingzhong=" + emp(double.Parse(textBox8.Text.Trim()))
                                            + ",maozhongsibang=" + emp(comboBox1.Text.Trim()) + ",pizhongsibang="
                                            + emp(comboBox2.Text.Trim()) + ",maozhongshijian=" + emp(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker5.Text.Trim()) + ",pizhongshijian=" + emp(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker3.Text.Trim()) + ",riqi="
                                            + emp(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + emp(label25.Text.Trim())
                                            + ",gongsiname=" + emp(Form1denglu.main.gongsiname) + ",dianhua="
                                            + emp(Form1denglu.main.dianhua) + ",zhongliang=" + emp(zhongliang)
                                            + ",shijikouliang=" + emp(shijikouliang) + ",lingkoupinming="
                                            + emp(comboBox3.Text.Trim()) + ",lingkou=" + emp(textBox5.Text.Trim())
                                            + ",shizhong=" + emp(double.Parse(textBox9.Text.Trim()));

                            // Sets ruchangshijian to the earlier of the two picker times and
                            // chuchangshijian to the later one. These use the pickers' display
                            // Text, not Value, so a display format that DateTime.Parse cannot read
                            // leaves both columns out without any message.
                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text) + ",chuchangshijian=" + emp(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                }
                                else
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text) + ",chuchangshijian=" + emp(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                }

                            }
                            catch
                            {

                            }

                            // Stores the field captions shown on the form (textBox15 to textBox28)
                            // next to the values, so the printed ticket uses the same labels as
                            // the form.
                            empsql = empsql + ",pinmingname=" + emp(textBox15.Text) + ",danweiname=" + emp(textBox16.Text)
                                    + ",maozhongsibangname=" + emp(textBox28.Text) + ",pizhongsibangname=" + emp(textBox27.Text)
                                    + ",maozhongname=" + emp(textBox18.Text) + ",pizhongname=" + emp(textBox19.Text)
                                    + ",jingzhongname=" + emp(textBox20.Text)
                                    + ",shizhongname=" + emp(textBox24.Text) + ",bangfeiname="
                                    + emp(textBox26.Text) + ",kouliangname=" + emp(textBox25.Text) + " ";
                            // Unit-price caption and value, plus bei1, guige and bei2, close the
                            // emp column list before the fee columns are added.
                            empsql = empsql + ",bei1name=" + emp(textBox23.Text)
                                    + ",danjianame=" + emp(Form1denglu.main.danjianame)
                                    + ",danjia=" + emp(textBox10.Text)
                                    + ",bei1=" + emp(comboBox7.Text) + ",guige=" + emp(comboBox6.Text.Trim())
                                    + ",bei2=" + emp(comboBox8.Text.Trim());

                            // With charging on, feiyong gets the fee from textBox13 and feiyong2
                            // gets label21. jisuan copies the parsed fee into label21 whenever
                            // textBox13 changes. The cz parameters for the fee are added after the
                            // emp ones, which is fine because each list keeps its own order.
                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                liushuihaoxiugai = liushuihaoxiugai
                                                 + " ,feiyong=" + cz(double.Parse(textBox13.Text.Trim()))
                                                 + ",feiyong2=" + cz(double.Parse(label21.Text.Trim()));

                                empsql = empsql + " ,feiyong="
                                                 + emp(double.Parse(textBox13.Text.Trim())) + ",feiyong2=" + emp(double.Parse(label21.Text.Trim()));
                            }
                            else
                            {
                                // With charging off, both fee columns get the literal '0' and no
                                // parameter is added, so the placeholder counts do not change.
                                liushuihaoxiugai = liushuihaoxiugai
                                                 + ",feiyong='0',feiyong2='0'";

                                empsql = empsql + ",feiyong='0',feiyong2='0'";
                            }
                            // Flips the shared maopibangfei flag on the main form: completing a
                            // "mao" record sets it to "pi", and completing a "pi" record sets it
                            // to "mao".
                            if (maopibb == "mao")
                            {
                                Form1denglu.main.maopibangfei = "pi";
                            }
                            else if (maopibb == "pi")
                            {
                                Form1denglu.main.maopibangfei = "mao";
                            }
                            // The where parameter has to be the last cz call, because its "?" is
                            // the last placeholder in the UPDATE text.
                            liushuihaoxiugai = liushuihaoxiugai + " where  liushuihao=" + cz(liushuihaol.Text.Trim());

                            // chengzhong is written first on its own connection. If that fails,
                            // the method returns before emp is touched, and the buttons below are
                            // not switched.
                            System.Data.OleDb.OleDbConnection conte = new System.Data.OleDb.OleDbConnection();
                            conte.ConnectionString = Form1denglu.main.SQL;
                            try
                            {
                                conte.Open();
                                OleDbCommand comm = new OleDbCommand(liushuihaoxiugai, conte);
                                // The parameter name "?" is unused by OleDb; only the order taken
                                // from czcanshu matters.
                                foreach (object zhi in czcanshu) comm.Parameters.AddWithValue("?", zhi);
                                comm.ExecuteNonQuery();
                                conte.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("保存失败：" + ex.Message);
                                return;
                            }
                            finally
                            {
                                conte.Close();
                            }
                            // emp is updated on a second connection only after chengzhong
                            // succeeded. A failure here returns after chengzhong has already been
                            // changed.
                            System.Data.OleDb.OleDbConnection conte2 = new System.Data.OleDb.OleDbConnection();
                            conte2.ConnectionString = Form1denglu.main.SQL;

                            try
                            {
                                conte2.Open();
                                OleDbCommand comm2 = new OleDbCommand(empsql, conte2);
                                foreach (object zhi in empcanshu) comm2.Parameters.AddWithValue("?", zhi);
                                comm2.ExecuteNonQuery();
                                conte2.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("保存失败：" + ex.Message);
                                return;
                            }
                            finally
                            {
                                conte2.Close();
                            }
                            // The message is shown before the button switch and the prepaid step
                            // below, which run after either save path.
                            MessageBox.Show("保存成功！");

                            //--------------------------------------------------------
                        }
                        else
                        {
                            // yuzhipizhongbaocun creates its own serial number and shows its own
                            // success message. Control then continues to the button switch and the
                            // prepaid step below.
                            yuzhipizhongbaocun();
                        }
                    }
                    else if (textBox6.Text.Trim().Length > 0 && double.Parse(textBox6.Text.Trim()) > 0d)
                    {
                        // A new ticket with a positive gross weight. chanshengliushuihao puts a
                        // new serial into liushuihaol before it is read for the INSERT, so it must
                        // stay first. A form with only a tare weight goes to the next branch.
                        chanshengliushuihao();
                        string empsql;
                        string czsql = "";
                        // The column list fixes the order of the values: 29 parameters plus the
                        // literals for wancheng and zhuangtai. The value strings built below must
                        // follow this order exactly.
                        czsql = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,guige,bei2,jinedaxie,zhenghao,fahuoyuan,zhuangtai)values( ";
                        // A positive net means both weights are known, so a complete record is
                        // inserted with wancheng '1'. Otherwise the record holds only the gross
                        // weight and stays open.
                        if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0d)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // kg values in column order, ending at shizhong. The last eight
                                // columns, danjia through zhuangtai, are appended after the fee
                                // decision below.
                                czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim())) + "," + cz(double.Parse(textBox7.Text.Trim())) + "," + cz(double.Parse(textBox8.Text.Trim())) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim()) + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz(shijikouliang) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) 
                                + "," + cz(double.Parse(textBox9.Text.Trim()));
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                       + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                       + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()) + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim()) + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim())
                                       + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                       + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                       + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                       + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim()) + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim())
                                       + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else//运算符式就是相加
                                {
                                    // Additive mode in tonnes: lingkou is scaled along with the
                                    // weights. This matches the UPDATE branch of the same mode.
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                       + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                       + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                       + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim())
                                       + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz((double.Parse(textBox5.Text.Trim()) * 1000d).ToString())
                                       + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                            }

                            // In this emp statement feiyong is set from textBox13 regardless of
                            // the charging switches. Only feiyong2 depends on them below.
                            empsql = "UPDATE  emp set zhefangxishu=" + emp(textBox32.Text.Trim())
                                        + ",fangliang=" + emp(textBox34.Text.Trim()) + ",dayincishu="
                                        + emp(dayincishu + 1d) + ",kgdun=" + emp(Form1denglu.main.kgdun) + ",jinedaxie="
                                        + emp(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",liushuihao="
                                        + emp(liushuihaol.Text.Substring(kongge(liushuihaol.Text)))
                                        + ",bilishoufei="
                                        + emp(Form1denglu.main.bilishoufei.ToString()) + ",chehao=" + emp(chehao.Trim()) + ",pinming="
                                        + emp(comboBox4.Text.Trim()) + ",danwei=" + emp(comboBox5.Text.Trim()) + ",maozhong="
                                        + emp(double.Parse(textBox6.Text.Trim())) + ",pizhong="
                                        + emp(double.Parse(textBox7.Text.Trim()))
                                        + ",jingzhong=" + emp(double.Parse(textBox8.Text.Trim()))
                                        + ",maozhongsibang=" + emp(comboBox1.Text.Trim()) + ",pizhongsibang="
                                        + emp(comboBox2.Text.Trim()) + ",maozhongshijian=" + emp(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker5.Text.Trim()) + ",pizhongshijian=" + emp(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker3.Text.Trim()) + ",riqi="
                                        + emp(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + emp(label25.Text.Trim())
                                        + ",gongsiname=" + emp(Form1denglu.main.gongsiname) + ",feiyong=" + emp(double.Parse(textBox13.Text.Trim()))		
                                        + ",dianhua=" + emp(Form1denglu.main.dianhua)
                                        + ",zhongliang=" + emp(zhongliang)
                                        + ",shijikouliang=" + emp(shijikouliang) + ",lingkoupinming="
                                        + emp(comboBox3.Text.Trim()) + ",lingkou=" + emp(textBox5.Text.Trim())
                                        + ",shizhong=" + emp(double.Parse(textBox9.Text.Trim()))
                                        + ",danjia=" + emp(textBox10.Text.Trim())
                                        + ",bei1=" + emp(comboBox7.Text.Trim()) + ",guige=" + emp(comboBox6.Text.Trim())
                                        + ",bei2=" + emp(comboBox8.Text.Trim());

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text) + ",chuchangshijian=" + emp(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                }
                                else
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text) + ",chuchangshijian=" + emp(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                }

                            }
                            catch
                            {

                            }

                            // Finishes the INSERT with danjia, bei1, feiyong2, guige, bei2,
                            // jinedaxie, zhenghao and fahuoyuan as parameters, then closes the
                            // parenthesis with the '手工录单' literal. With charging off, feiyong2 is
                            // the literal '0'.
                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                empsql = empsql + ",feiyong2=" + emp(double.Parse(label21.Text.Trim()));
                                czsql = czsql + "," + cz(textBox10.Text)
                                + "," + cz(comboBox7.Text) + ","
                                + cz(double.Parse(label21.Text.Trim())) + ","
                                + cz(comboBox6.Text.Trim()) + ","
                                + cz(comboBox8.Text.Trim()) + ","
                                + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                            else
                            {
                                empsql = empsql + ",feiyong2='0'";
                                czsql = czsql + "," + cz(textBox10.Text) + ","
                                + cz(comboBox7.Text)
                                + ",'0'," +
                                cz(comboBox6.Text.Trim()) + ","
                                + cz(comboBox8.Text.Trim()) + "," + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                        }
                        else
                        {
                            // Gross-only record: pizhong and jingzhong are '0', pizhongsibang and
                            // daxie are a single space, the gross time fills both time columns,
                            // and wancheng is '0'. That makes it one of the open records
                            // button1_Click can recall later to complete with a tare.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim())) + ",'0','0',"
                                + cz(comboBox1.Text.Trim()) + ",' ',"
                                + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                + "," + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'0',"
                                + cz(zhongliang) + "," + cz(shijikouliang) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) 
                                + "," + cz(double.Parse(textBox9.Text.Trim()));
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                       + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + ",'0','0',"
                                       + cz(comboBox1.Text.Trim()) + ",' ',"
                                       + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                        + "," + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'0',"
                                       + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim())
                                       + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                       + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + ",'0','0',"
                                       + cz(comboBox1.Text.Trim()) + ",' ',"
                                       + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                       + "," + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'0',"
                                       + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim())
                                       + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                       + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + ",'0','0',"
                                       + cz(comboBox1.Text.Trim()) + ",' ',"
                                       + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                       + "," + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'0',"
                                       + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz((double.Parse(textBox5.Text.Trim()) * 1000d).ToString())
                                       + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                            }

                            // The emp row mirrors the open record: zero tare and net, blank daxie,
                            // and the gross time in both time columns.
                            empsql = "UPDATE  emp set zhefangxishu=" + emp(textBox32.Text.Trim())
                                        + ",fangliang=" + emp(textBox34.Text.Trim()) + ",dayincishu="
                                        + emp(dayincishu + 1d) + ",kgdun=" + emp(Form1denglu.main.kgdun) + ",jinedaxie="
                                        + emp(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",liushuihao="
                                        + emp(liushuihaol.Text.Substring(kongge(liushuihaol.Text)))
                                        + ",bilishoufei="
                                        + emp(Form1denglu.main.bilishoufei.ToString()) + ",chehao=" + emp(chehao.Trim()) + ",pinming="
                                        + emp(comboBox4.Text.Trim()) + ",danwei=" + emp(comboBox5.Text.Trim()) + ",maozhong="
                                        + emp(double.Parse(textBox6.Text.Trim()))
                                        + ",pizhong='0',jingzhong='0',maozhongsibang="
                                        + emp(comboBox1.Text.Trim()) + ",pizhongsibang=' ',maozhongshijian=" + emp(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker5.Text.Trim()) + ",pizhongshijian=" + emp(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker5.Text.Trim()) + ",riqi=" + emp(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',"
                                        + "gongsiname=" + emp(Form1denglu.main.gongsiname) + ",feiyong=" + emp(double.Parse(textBox13.Text.Trim()))
                                        + ",dianhua=" + emp(Form1denglu.main.dianhua) + ",zhongliang=" + emp(zhongliang)
                                        + ",shijikouliang=" + emp(shijikouliang) + ",lingkoupinming="
                                        + emp(comboBox3.Text.Trim()) + ",lingkou=" + emp(textBox5.Text.Trim())
                                        + ",shizhong=" + emp(double.Parse(textBox9.Text.Trim()))
                                        + ",danjia=" + emp(textBox10.Text.Trim())
                                        + ",bei1=" + emp(comboBox7.Text.Trim()) + ",guige=" + emp(comboBox6.Text.Trim())
                                        + ",bei2=" + emp(comboBox8.Text.Trim());

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text) + ",chuchangshijian=" + emp(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                }
                                else
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text) + ",chuchangshijian=" + emp(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                }

                            }
                            catch
                            {

                            }

                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                empsql = empsql + ",feiyong2=" + emp(double.Parse(label21.Text.Trim()));
                                czsql = czsql + "," + cz(textBox10.Text)
                                + "," + cz(comboBox7.Text) + ","
                                + cz(double.Parse(label21.Text.Trim())) + ","
                                + cz(comboBox6.Text.Trim()) + ","
                                + cz(comboBox8.Text.Trim()) + ","
                                + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                            else
                            {
                                empsql = empsql + ",feiyong2='0'";
                                czsql = czsql + "," + cz(textBox10.Text) + ","
                                + cz(comboBox7.Text)
                                + ",'0'," +
                                cz(comboBox6.Text.Trim()) + ","
                                + cz(comboBox8.Text.Trim()) + "," + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                        }
                        // Every new gross ticket sets maopibangfei to "mao", complete or not.
                        Form1denglu.main.maopibangfei = "mao";

                        // The INSERT runs before the caption columns are added to empsql below.
                        // That order is safe because it uses only czcanshu.
                        System.Data.OleDb.OleDbConnection conte1 = new System.Data.OleDb.OleDbConnection();
                        conte1.ConnectionString = Form1denglu.main.SQL;
                        try
                        {
                            OleDbCommand comm1 = new OleDbCommand(czsql, conte1);
                            foreach (object zhi in czcanshu) comm1.Parameters.AddWithValue("?", zhi);
                            conte1.Open();
                            comm1.ExecuteNonQuery();
                            conte1.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("保存失败：" + ex.Message);
                            return;
                        }
                        finally
                        {
                            conte1.Close();
                        }

                        // Captions are appended after the INSERT has run. Any emp call made here
                        // must still come after all earlier emp calls, to keep the placeholder
                        // order.
                        empsql = empsql + ",pinmingname=" + emp(textBox15.Text) + ",danweiname=" + emp(textBox16.Text)
                              + ",maozhongsibangname=" + emp(textBox28.Text) + ",pizhongsibangname=" + emp(textBox27.Text)
                              + ",maozhongname=" + emp(textBox18.Text) + ",pizhongname=" + emp(textBox19.Text)
                              + ",jingzhongname=" + emp(textBox20.Text)
                              + ",shizhongname=" + emp(textBox24.Text) + ",bangfeiname="
                              + emp(textBox26.Text) + ",kouliangname=" + emp(textBox25.Text) + " ";
                        // This path also stores guigename and bei2name. The UPDATE path above
                        // stores neither.
                        empsql = empsql + ",danjianame=" + emp(Form1denglu.main.danjianame)
                              + ",bei1name=" + emp(textBox23.Text)
                              + ",guigename=" + emp(textBox17.Text)
                              + ",bei2name=" + emp(textBox21.Text);

                        System.Data.OleDb.OleDbConnection conte2 = new System.Data.OleDb.OleDbConnection();
                        conte2.ConnectionString = Form1denglu.main.SQL;
                        try
                        {
                            conte2.Open();
                            OleDbCommand comm2 = new OleDbCommand(empsql, conte2);
                            foreach (object zhi in empcanshu) comm2.Parameters.AddWithValue("?", zhi);
                            comm2.ExecuteNonQuery();
                            conte2.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("保存失败：" + ex.Message);
                            return;
                        }
                        finally
                        {
                            conte2.Close();
                        }
                        MessageBox.Show("保存成功！");
                    }
                    else if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0d)
                    {
                        // A new ticket where only the tare box is positive (gross empty or zero),
                        // e.g. a vehicle weighed empty first. A new serial is generated first, as
                        // in the gross branch.
                        chanshengliushuihao();
                        string empsql;
                        string czsql = "";
                        czsql = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,guige,bei2,jinedaxie,zhenghao,fahuoyuan,zhuangtai)values( ";
                        if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0d)
                        {
                            // In practice this branch is rare: the net is computed only when both
                            // weights are positive, and here gross is not, so jisuan leaves
                            // textBox8 at 0.
                            Form1denglu.main.maopibangfei = "mao";

                            if (Form1denglu.main.kgdun == "kg")
                            {
                                czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim())) + "," + cz(double.Parse(textBox7.Text.Trim())) + "," + cz(double.Parse(textBox8.Text.Trim())) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim()) + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz(shijikouliang) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) + "," + cz(double.Parse(textBox9.Text.Trim()));
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                        + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                        + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()) + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim()) + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                        + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                        + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                        + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim()) + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                        + cz(comboBox5.Text.Trim()) + "," + cz(double.Parse(textBox6.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + "," + cz(double.Parse(textBox8.Text.Trim()) * 1000d) + "," + cz(comboBox1.Text.Trim()) + "," + cz(comboBox2.Text.Trim()) + ","
                                        + cz(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim())
                                        + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + "," + cz(label25.Text.Trim())
                                        + "," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + "," + cz(double.Parse(textBox13.Text.Trim())) + ",'1'," + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz((double.Parse(textBox5.Text.Trim()) * 1000d).ToString())
                                        + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                            }

                            // The emp statement for this case. feiyong is set here
                            // unconditionally; the caption and danjia columns are added after the
                            // branches.
                            empsql = "UPDATE  emp set zhefangxishu=" + emp(textBox32.Text.Trim())
                                            + ",fangliang=" + emp(textBox34.Text.Trim()) + ",dayincishu="
                                            + emp(dayincishu + 1d) + ",kgdun=" + emp(Form1denglu.main.kgdun) + ",jinedaxie="
                                            + emp(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",liushuihao="
                                            + emp(liushuihaol.Text.Substring(kongge(liushuihaol.Text)))
                                            + ",bilishoufei="
                                            + emp(Form1denglu.main.bilishoufei.ToString()) + ",chehao=" + emp(chehao.Trim()) + ",pinming="
                                            + emp(comboBox4.Text.Trim()) + ",danwei=" + emp(comboBox5.Text.Trim()) + ",maozhong="
                                            + emp(double.Parse(textBox6.Text.Trim())) + ",pizhong="
                                            + emp(double.Parse(textBox7.Text.Trim()))
                                            + ",jingzhong=" + emp(double.Parse(textBox8.Text.Trim()))
                                            + ",maozhongsibang=" + emp(comboBox1.Text.Trim()) + ",pizhongsibang="
                                            + emp(comboBox2.Text.Trim()) + ",maozhongshijian=" + emp(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker5.Text.Trim()) + ",pizhongshijian=" + emp(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker3.Text.Trim()) + ",riqi="
                                            + emp(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + emp(label25.Text.Trim())
                                            + ",gongsiname=" + emp(Form1denglu.main.gongsiname) + ",feiyong=" + emp(double.Parse(textBox13.Text.Trim())) + ",dianhua="
                                            + emp(Form1denglu.main.dianhua) + ",zhongliang=" + emp(zhongliang)
                                            + ",shijikouliang=" + emp(shijikouliang) + ",lingkoupinming="
                                            + emp(comboBox3.Text.Trim()) + ",lingkou=" + emp(textBox5.Text.Trim())
                                            + ",shizhong=" + emp(double.Parse(textBox9.Text.Trim()));

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text) + ",chuchangshijian=" + emp(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                }
                                else
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text) + ",chuchangshijian=" + emp(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                }

                            }
                            catch
                            {

                            }

                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                empsql = empsql + ",feiyong2=" + emp(double.Parse(label21.Text.Trim()));
                                czsql = czsql + "," + cz(textBox10.Text)
                                + "," + cz(comboBox7.Text) + ","
                                + cz(double.Parse(label21.Text.Trim())) + ","
                                + cz(comboBox6.Text) + ","
                                + cz(comboBox8.Text) + ","
                                + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                            else
                            {
                                empsql = empsql + ",feiyong2='0'";
                                czsql = czsql + "," + cz(textBox10.Text) + ","
                                + cz(comboBox7.Text)
                                + ",'0'," +
                                cz(comboBox6.Text) + ","
                                + cz(comboBox8.Text) + "," + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                        }
                        else
                        {
                            // Tare-only record: maopibangfei becomes "pi". Gross and net are '0',
                            // maozhongsibang and daxie are a space, and the tare time fills both
                            // time columns.
                            Form1denglu.main.maopibangfei = "pi";


                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // wancheng is '2' here instead of '0', and feiyong is the literal
                                // '0' instead of textBox13. The remaining values follow the shared
                                // column order.
                                czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                + cz(comboBox5.Text.Trim()) + ",'0'," + cz(double.Parse(textBox7.Text.Trim())) + ",'0',' ',"
                                + cz(comboBox2.Text.Trim()) + ","
                                + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim())
                                + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + ",'0','2',"
                                + cz(zhongliang) + "," + cz(shijikouliang) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) + "," + cz(double.Parse(textBox9.Text.Trim()));
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                        + cz(comboBox5.Text.Trim()) + ",'0'," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + ",'0',' ',"
                                        + cz(comboBox2.Text.Trim()) + ","
                                        + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim())
                                        + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + ",'0','2',"
                                        + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                        + cz(comboBox5.Text.Trim()) + ",'0'," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + ",'0',' ',"
                                        + cz(comboBox2.Text.Trim()) + ","
                                        + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim())
                                        + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + ",'0','2',"
                                        + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz(textBox5.Text.Trim()) + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                                else
                                {
                                    czsql = czsql + cz(liushuihaol.Text.Trim()) + "," + cz(chehao.Trim()) + "," + cz(comboBox4.Text.Trim()) + ","
                                        + cz(comboBox5.Text.Trim()) + ",'0'," + cz(double.Parse(textBox7.Text.Trim()) * 1000d) + ",'0',' ',"
                                        + cz(comboBox2.Text.Trim()) + ","
                                        + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim())
                                        + "," + cz(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + "," + cz(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",' '," + cz(textBox32.Text.Trim()) + "," + cz(textBox34.Text.Trim()) + ",'0','2',"
                                        + cz(zhongliang) + "," + cz((double.Parse(shijikouliang.Trim()) * 1000d).ToString()) + "," + cz(comboBox3.Text.Trim()) + "," + cz((double.Parse(textBox5.Text.Trim()) * 1000d).ToString()) + "," + cz(double.Parse(textBox9.Text.Trim()) * 1000d);
                                }
                            }

                            // Mirrors the tare-only record in emp: maozhong and jingzhong are '0',
                            // and the tare time goes into both time columns.
                            empsql = "UPDATE emp set zhefangxishu=" + emp(textBox32.Text.Trim())
                                            + ",fangliang=" + emp(textBox34.Text.Trim()) + ",dayincishu="
                                            + emp(dayincishu + 1d) + ",kgdun=" + emp(Form1denglu.main.kgdun) + ",jinedaxie="
                                            + emp(JinDaxie.ConvertSum(textBox13.Text.Trim())) + ",liushuihao="
                                            + emp(liushuihaol.Text.Substring(kongge(liushuihaol.Text)))
                                            + ",bilishoufei="
                                            + emp(Form1denglu.main.bilishoufei.ToString()) + ",chehao=" + emp(chehao.Trim()) + ",pinming="
                                            + emp(comboBox4.Text.Trim()) + ",danwei=" + emp(comboBox5.Text.Trim()) + ",maozhong='0',pizhong="
                                            + emp(double.Parse(textBox7.Text.Trim()))
                                            + ",jingzhong='0',maozhongsibang=' ',pizhongsibang="
                                            + emp(comboBox2.Text.Trim()) + ",maozhongshijian="
                                            + emp(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()) + ",pizhongshijian=" + emp(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker3.Text.Trim()) + ",riqi="
                                            + emp(riqi.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',gongsiname="
                                            + emp(Form1denglu.main.gongsiname) + ",dianhua=" + emp(Form1denglu.main.dianhua)
                                              + ",zhongliang=" + emp(zhongliang)
                                            + ",shijikouliang=" + emp(shijikouliang) + ",lingkoupinming="
                                            + emp(comboBox3.Text.Trim()) + ",lingkou=" + emp(textBox5.Text.Trim())
                                            + ",shizhong=" + emp(double.Parse(textBox9.Text.Trim()));

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text) + ",chuchangshijian=" + emp(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                }
                                else
                                {
                                    empsql = empsql + ",ruchangshijian=" + emp(dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text) + ",chuchangshijian=" + emp(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                }

                            }
                            catch
                            {

                            }

                            // Adds feiyong and feiyong2 to emp. The tare-only emp text has no
                            // feiyong of its own, unlike the complete case in this branch.
                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                empsql = empsql
                                 + ",feiyong=" + emp(double.Parse(textBox13.Text.Trim()))
                                 + ",feiyong2=" + emp(double.Parse(label21.Text.Trim()));
                                czsql = czsql + "," + cz(textBox10.Text)
                                + "," + cz(comboBox7.Text) + ","
                                + cz(double.Parse(label21.Text.Trim())) + ","
                                + cz(comboBox6.Text) + ","
                                + cz(comboBox8.Text) + ","
                                + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                            else
                            {
                                // With charging off, emp still gets the typed fee in feiyong,
                                // while feiyong2 and the chengzhong feiyong2 are the literal '0'.
                                empsql = empsql + ",feiyong="  + emp(double.Parse(textBox13.Text.Trim())) 
                                 + ",feiyong2='0'";
                                czsql = czsql + "," + cz(textBox10.Text)
                                + "," + cz(comboBox7.Text) + ","
                                + "'0',"
                                + cz(comboBox6.Text) + ","
                                + cz(comboBox8.Text) + ","
                                + cz(JinDaxie.ConvertSum(textBox13.Text.Trim()))
                                        + "," + cz(textBox3.Text.Trim())
                                        + "," + cz(Form1denglu.main.zhibanliushuihao)
                                        + ",'手工录单')";
                            }
                        }

                        empsql = empsql + ",pinmingname=" + emp(textBox15.Text) + ",danweiname=" + emp(textBox16.Text)
                              + ",maozhongsibangname=" + emp(textBox28.Text) + ",pizhongsibangname=" + emp(textBox27.Text)
                              + ",maozhongname=" + emp(textBox18.Text) + ",pizhongname=" + emp(textBox19.Text)
                              + ",jingzhongname=" + emp(textBox20.Text)
                              + ",shizhongname=" + emp(textBox24.Text) + ",bangfeiname="
                              + emp(textBox26.Text) + ",kouliangname=" + emp(textBox25.Text) + " ";

                        //加入更新和插入时的 运输单价
                        empsql = empsql + ",danjianame=" + emp(Form1denglu.main.danjianame)
                              + ",bei1name=" + emp(textBox23.Text)
                          + ",danjia=" + emp(textBox10.Text)
                          + ",bei1=" + emp(comboBox7.Text) + ",guige=" + emp(comboBox6.Text)
                          + ",bei2=" + emp(comboBox8.Text) 
                          + ",guigename=" + emp(textBox17.Text)
                          + ",bei2name=" + emp(textBox21.Text) + " ";

                        // Both statements share one try: the INSERT commits first, and a failure
                        // of the emp update after it returns without switching the buttons. Both
                        // connections are closed in finally whether or not they were opened.
                        System.Data.OleDb.OleDbConnection conte1 = new System.Data.OleDb.OleDbConnection();
                        conte1.ConnectionString = Form1denglu.main.SQL;
                        System.Data.OleDb.OleDbConnection conte2 = new System.Data.OleDb.OleDbConnection();
                        conte2.ConnectionString = Form1denglu.main.SQL;

                        try
                        {
                            OleDbCommand comm1 = new OleDbCommand(czsql, conte1);
                            foreach (object zhi in czcanshu) comm1.Parameters.AddWithValue("?", zhi);
                            conte1.Open();
                            comm1.ExecuteNonQuery();
                            conte1.Close();

                            conte2.Open();
                            OleDbCommand comm2 = new OleDbCommand(empsql, conte2);
                            foreach (object zhi in empcanshu) comm2.Parameters.AddWithValue("?", zhi);
                            comm2.ExecuteNonQuery();
                            conte2.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("保存失败：" + ex.Message);
                            return;
                        }
                        finally
                        {
                            conte1.Close();
                            conte2.Close();
                        }
                        MessageBox.Show("保存成功！");
                    }

                    // Reached only after a save path completed without returning early: saving is
                    // locked and printing enabled until qingchu resets them.
                    button5.BackColor = Color.Transparent;
                    button5.Enabled = false;
                    button6.Enabled=true;
                    button6.BackColor = Color.PaleGreen;

                    try
                    {
                        // The prepaid balance is charged only when prepaid accounts are on,
                        // charging is on and the fee is positive. && binds tighter than ||, so the
                        // condition reads: (net > 0 and jingzhongshoufei "1") or (zongzhongshoufei
                        // "1", gross > 0 and net = 0). For gross 30, net 0 and zongzhongshoufei
                        // "1", the gross-only ticket is charged.
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                if (textBox13.Text.Trim().Length > 0 && double.Parse(textBox13.Text.Trim()) > 0d)//费用不为0，要输入预存款
                                {
                                    if (double.Parse(textBox8.Text.Trim()) > 0d && Form1denglu.main.jingzhongshoufei == "1"
                                        || Form1denglu.main.zongzhongshoufei == "1" && double.Parse(textBox6.Text.Trim()) > 0d && double.Parse(textBox8.Text.Trim()) == 0d)
                                    {
                                        chuliyucun();
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Tells the main form to reload its data and its gross and tare lists, so a
                    // new or completed record appears there. This runs after every save that
                    // reached this point.
                    Form1denglu.main.data();
                    Form1denglu.main.tianmaozh();
                    Form1denglu.main.tianpizh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存失败：" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 毛皮标志："mao" 调用了毛重记录，"pi" 调用了皮重记录，"yuzhi" 调用了预置皮重，空为新录单
        /// </summary>
        string maopibb = "";
        /// <summary>
        /// zhongliang and shijikouliang go to the SQL as text, and qingchu resets both to "0".
        /// Tonne saves parse shijikouliang with double.Parse and multiply it by 1000, so it must
        /// hold a number.
        /// </summary>
        string zhongliang = "0";
        string shijikouliang = "0";
        /// <summary>
        /// The print count of the current ticket: loaded from erpdouble by button1_Click, saved to
        /// emp plus one, and passed to yulan.dayin as text.
        /// </summary>
        double dayincishu = 0d;
        /// <summary>
        /// Kept as public fields, so the windows opened by button3_Click and button1_Click stay
        /// reachable after the handlers return.
        /// </summary>
        public Jingzhong jingz;
        public GrossWeightLogForm maozhongji;
        public dynamic pizhongji;

        /// <summary>
        /// Fills the form from the main form's settings: icon, field captions, dropdown lists and
        /// default vehicle prefix and operator.
        /// </summary>
        private void Shougongludan_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A missing or unreadable icon file is ignored, and the default icon stays.
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            { }
            // The caption boxes are set here and written back to emp on save, so changing a
            // caption on the form changes the printed label.
            label2.Text = Form1denglu.main.chehaoname;
            label5.Text = Form1denglu.main.danjianame;
            textBox15.Text = Form1denglu.main.pinmingname;
            textBox16.Text = Form1denglu.main.danweiname;
            textBox17.Text = Form1denglu.main.guigename;
            textBox18.Text = Form1denglu.main.maozhongname;
            textBox19.Text = Form1denglu.main.pizhongname;
            textBox20.Text = Form1denglu.main.jingzhongname;
            textBox21.Text = Form1denglu.main.bei2name;
            textBox23.Text = Form1denglu.main.bei1name;
            textBox24.Text = Form1denglu.main.shizhongname;
            textBox25.Text = Form1denglu.main.kouliangname;
            textBox26.Text = Form1denglu.main.bangfeiname;
            textBox27.Text = Form1denglu.main.pizhongsibangname;
            textBox28.Text = Form1denglu.main.maozhongsibangname;
            try
            {
                // Each loop stops at Length - 1, so the last element of each array is not added. A
                // null array throws, and the catch skips the lists that follow it.
                for (int a = 0; a < Form1denglu.main.pinmingzu.Length - 1; a++)
                { comboBox4.Items.Add(Form1denglu.main.pinmingzu[a].Trim()); }
                for (int a = 0; a < Form1denglu.main.danweizu.Length - 1; a++)
                { comboBox5.Items.Add(Form1denglu.main.danweizu[a].Trim()); }
                for (int a = 0; a < Form1denglu.main.guigezu.Length - 1; a++)
                { comboBox6.Items.Add(Form1denglu.main.guigezu[a].Trim()); }
                for (int a = 0; a < Form1denglu.main.bei1zu.Length - 1; a++)
                { comboBox7.Items.Add(Form1denglu.main.bei1zu[a].Trim()); }
                for (int a = 0; a < Form1denglu.main.bei2zu.Length - 1; a++)
                { comboBox8.Items.Add(Form1denglu.main.bei2zu[a].Trim()); }
            }
            catch
            { }
            // The vehicle prefix and letters come from the main form's defaults. Both
            // weighbridge-operator combos start with Form1denglu.main.name.
            chehaoBox.Text = Form1denglu.main.chehaoshengfen.Trim();
            textBox3.Text = Form1denglu.main.zimu.Trim();
            comboBox1.Text = Form1denglu.main.name;
            comboBox2.Text = Form1denglu.main.name;
        }

        /// <summary>
        /// 净重 = 毛重 - 皮重（两者都有时，否则为 0），实重随净重，大写为净重的大写；应收随费用
        /// </summary>
        private void jisuan(object sender, System.EventArgs e)
        {
            double maozhong, pizhong, feiyong;
            // A change to the fee box only updates label21 (the receivable) and leaves the weights
            // alone. Text that cannot be parsed shows 0, because TryParse sets feiyong to 0 on
            // failure.
            if (sender == textBox13)
            {
                double.TryParse(textBox13.Text.Trim(), out feiyong);
                label21.Text = feiyong.ToString();
                return;
            }
            // Unparseable or empty weight boxes count as 0 without an error, since TryParse writes
            // 0 on failure.
            double.TryParse(textBox6.Text.Trim(), out maozhong);
            double.TryParse(textBox7.Text.Trim(), out pizhong);
            // The net is computed only when both weights are above zero. For 30.5 and 12.25 it is
            // 18.25. A tare above the gross gives a negative net, e.g. 10 - 12 = -2.
            double jingzhong = maozhong > 0d && pizhong > 0d ? maozhong - pizhong : 0d;
            if (Form1denglu.main.kgdun == "kg")
            {
                textBox8.Text = jingzhong.ToString();
            }
            else
            {
                // For tonnes the net is rounded to zhongliangweishu decimals. With "2", 18.257
                // shows as "18.26".
                textBox8.Text = jingzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
            }
            textBox9.Text = textBox8.Text;
            // textBox9 (shizhong) always takes the displayed net, and button5_Click saves whatever
            // is in it. The written-out form is filled only for a positive net.
            label25.Text = jingzhong > 0d ? Daxie.daxie(jingzhong) : "";
        }

        /// <summary>
        /// 清除本单，准备录下一单
        /// </summary>
        private void qingchu()
        {
            // Resets the shared state that chooses the save path: with maopibb empty, the next
            // save inserts a new record.
            maopibb = "";
            zhongliang = "0";
            shijikouliang = "0";
            dayincishu = 0d;
            liushuihaol.Text = "";
            // The weight boxes are emptied rather than set to "0". button5_Click refills blanks
            // with "0" before parsing them.
            textBox6.Text = "";
            textBox7.Text = "";
            textBox5.Text = "0";
            textBox10.Text = "0";
            textBox13.Text = "0";
            textBox32.Text = "0";
            textBox34.Text = "0";
            comboBox3.Text = "";
            label25.Text = "";
            // Re-enables saving and disables printing, the opposite of the switch at the end of
            // button5_Click.
            button5.Enabled = true;
            button5.BackColor = Color.PaleGreen;
            button6.Enabled = false;
            button6.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Passes the serial text to yulan2.kongge. The returned index is where the serial stored
        /// in emp begins.
        /// </summary>
        private int kongge(string liushuihao)
        {
            return yulan2.kongge(liushuihao);
        }

        /// <summary>
        /// 产生流水号
        /// </summary>
        private void chanshengliushuihao()
        {
            // Takes the next serial from Qiyeban.xinliushuihao. The save paths call this before
            // reading liushuihaol.
            liushuihaol.Text = Qiyeban.xinliushuihao();
        }

        /// <summary>
        /// 调用毛重记录：在毛重记录中双击一条未完成的记录，填入本单，保存时补全该记录
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            string liushuihao = "";
            // Opens the gross-weight log in "shougong" mode. The serial the user picks comes back
            // through the ref argument of ShowDialog.
            maozhongji = new GrossWeightLogForm(Form1denglu.main.name, "pz", Form1denglu.main.qingchutianshu(), Form1denglu.main.gongsiname, Form1denglu.main.bangdangeshi, "shougong");
            // Nothing happens unless the dialog returns OK with a non-empty serial.
            if (maozhongji.ShowDialog(this, ref liushuihao) != DialogResult.OK || liushuihao.Length == 0)
            {
                return;
            }
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                // Loads only records with wancheng '0', i.e. open ones. A finished or unknown
                // serial reads no row and leaves the form unchanged.
                OleDbCommand cmd = new OleDbCommand("select chehao,pinming,danwei,guige,bei1,bei2,maozhong,maozhongsibang,maozhongshijian,erpdouble from chengzhong where liushuihao=? and wancheng='0'", conn);
                cmd.Parameters.AddWithValue("liushuihao", liushuihao);
                conn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // The form is cleared first, because qingchu would otherwise wipe maopibb and
                    // the serial set at the end of this block.
                    qingchu();
                    string chehao = dr.GetValue(0).ToString().Trim();
                    // Splits the stored vehicle number: first character to the prefix box, the
                    // rest to textBox3. "X123" becomes "X" and "123".
                    chehaoBox.Text = chehao.Length > 0 ? chehao.Substring(0, 1) : "";
                    textBox3.Text = chehao.Length > 0 ? chehao.Substring(1) : "";
                    comboBox4.Text = dr.GetValue(1).ToString();
                    comboBox5.Text = dr.GetValue(2).ToString();
                    comboBox6.Text = dr.GetValue(3).ToString();
                    comboBox7.Text = dr.GetValue(4).ToString();
                    comboBox8.Text = dr.GetValue(5).ToString();
                    double maozhong = Convert.ToDouble(dr.GetValue(6));
                    // Stored weights are in kg. With tonnes, 25500 is shown as 25.5, so
                    // button5_Click can multiply it by 1000 again on save.
                    textBox6.Text = (Form1denglu.main.kgdun == "吨" ? maozhong / 1000d : maozhong).ToString();
                    comboBox1.Text = dr.GetValue(7).ToString();
                    DateTime shijian = Convert.ToDateTime(dr.GetValue(8));
                    dateTimePicker1.Value = shijian;
                    dateTimePicker5.Value = shijian;
                    // The print count comes from the erpdouble column. A non-numeric value makes
                    // it 0.
                    double.TryParse(dr.GetValue(9).ToString(), out dayincishu);
                    liushuihaol.Text = liushuihao;
                    maopibb = "mao";
                }
                // Errors while loading are ignored. The form may then be partly filled, but
                // maopibb stays empty until the last line of the block runs.
                dr.Close();
            }
            catch
            { }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 当日净重
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            // Shows the net-weight window without blocking the form, keeping it in jingz.
            jingz = new Jingzhong(Form1denglu.main.name, Form1denglu.main.gongsiname, "shougong");
            jingz.Show();
        }

        /// <summary>
        /// 打印磅单：与称重窗体相同，经 yulan.dayin 按默认磅单打印 emp 中的本单
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no printer installed, the user is told and nothing prints. Any exception
                // while printing is ignored and leaves the button enabled.
                if (PrinterSettings.InstalledPrinters.Count == 0)
                {
                    MessageBox.Show("你还没有添加打印机！");
                    return;
                }
                // Prints the current serial with the default ticket layout. yulan.dayin reads emp,
                // which button5_Click filled during the save.
                yulan.dayin(Form1denglu.main.morenbangdan, liushuihaol.Text.Trim(), dayincishu.ToString());
                button6.Enabled = false;
                button6.BackColor = Color.Transparent;
            }
            catch
            { }
        }

        /// <summary>
        /// 预置皮重保存：预存的皮重留给该车以后使用，本次毛重和预存皮重存为一条新的完整记录
        /// </summary>
        private void yuzhipizhongbaocun()
        {
            // A new serial is generated, so the result is a new, complete chengzhong record
            // (wancheng '1'), not an update of an earlier one.
            chanshengliushuihao();
            // bei scales tonnes to kg for chengzhong only; the emp values below are not scaled.
            // Unlike button5_Click, lingkou is not scaled here in any mode.
            double bei = Form1denglu.main.kgdun == "吨" ? 1000d : 1d;
            string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
            string maoshijian = dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim();
            string pishijian = dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim();
            // riqi is the later of the two times as text. On a tie the tare time is used, because
            // > is false.
            string riqi = DateTime.Parse(maoshijian) > DateTime.Parse(pishijian) ? maoshijian : pishijian;
            double maozhong = double.Parse(textBox6.Text.Trim()), pizhong = double.Parse(textBox7.Text.Trim());
            double jingzhong = double.Parse(textBox8.Text.Trim()), shizhong = double.Parse(textBox9.Text.Trim());
            double feiyong = double.Parse(textBox13.Text.Trim()), feiyong2 = double.Parse(label21.Text.Trim());
            string jinedaxie = JinDaxie.ConvertSum(textBox13.Text.Trim());
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                conn.Open();
                // Fully parameterised: 29 "?" placeholders, with wancheng '1' and zhuangtai '手工录单'
                // written as literals.
                OleDbCommand cmd = new OleDbCommand("INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,guige,bei2,jinedaxie,zhenghao,fahuoyuan,zhuangtai)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,'1',?,?,?,?,?,?,?,?,?,?,?,?,?,'手工录单')", conn);
                // Values are listed in the exact order of the column list, skipping the two
                // literal columns. Fees are saved as entered, without the charging-switch check of
                // button5_Click.
                foreach (object zhi in new object[] { liushuihaol.Text.Trim(), chehao, comboBox4.Text.Trim(), comboBox5.Text.Trim(),
                    maozhong * bei, pizhong * bei, jingzhong * bei, comboBox1.Text.Trim(), comboBox2.Text.Trim(), maoshijian, pishijian, riqi,
                    label25.Text.Trim(), textBox32.Text.Trim(), textBox34.Text.Trim(), feiyong, zhongliang, double.Parse(shijikouliang) * bei,
                    comboBox3.Text.Trim(), textBox5.Text.Trim(), shizhong * bei, textBox10.Text, comboBox7.Text, feiyong2, comboBox6.Text.Trim(),
                    comboBox8.Text.Trim(), jinedaxie, textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao })
                {
                    cmd.Parameters.AddWithValue("?", zhi);
                }
                cmd.ExecuteNonQuery();
                // Rewrites every emp row, since there is no where clause, with the same columns
                // the other save paths set, including the captions, on the same open connection.
                cmd = new OleDbCommand("UPDATE emp set zhefangxishu=?,fangliang=?,dayincishu=?,kgdun=?,jinedaxie=?,liushuihao=?,bilishoufei=?,chehao=?,pinming=?,danwei=?,maozhong=?,pizhong=?,jingzhong=?,maozhongsibang=?,pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=?,gongsiname=?,dianhua=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong=?,ruchangshijian=?,chuchangshijian=?,feiyong=?,feiyong2=?,danjia=?,bei1=?,guige=?,bei2=?,pinmingname=?,danweiname=?,maozhongsibangname=?,pizhongsibangname=?,maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,bangfeiname=?,kouliangname=?,danjianame=?,bei1name=?,guigename=?,bei2name=?", conn);
                // ruchangshijian is whichever time riqi did not take, i.e. the earlier one, and
                // chuchangshijian is riqi.
                foreach (object zhi in new object[] { textBox32.Text.Trim(), textBox34.Text.Trim(), dayincishu + 1d, Form1denglu.main.kgdun, jinedaxie,
                    liushuihaol.Text.Substring(kongge(liushuihaol.Text)), Form1denglu.main.bilishoufei.ToString(), chehao, comboBox4.Text.Trim(),
                    comboBox5.Text.Trim(), maozhong, pizhong, jingzhong, comboBox1.Text.Trim(), comboBox2.Text.Trim(), maoshijian, pishijian, riqi,
                    label25.Text.Trim(), Form1denglu.main.gongsiname, Form1denglu.main.dianhua, zhongliang, shijikouliang, comboBox3.Text.Trim(),
                    textBox5.Text.Trim(), shizhong, riqi == maoshijian ? pishijian : maoshijian, riqi, feiyong, feiyong2, textBox10.Text, comboBox7.Text,
                    comboBox6.Text, comboBox8.Text, textBox15.Text, textBox16.Text, textBox28.Text, textBox27.Text, textBox18.Text, textBox19.Text,
                    textBox20.Text, textBox24.Text, textBox26.Text, textBox25.Text, Form1denglu.main.danjianame, textBox23.Text, textBox17.Text, textBox21.Text })
                {
                    cmd.Parameters.AddWithValue("?", zhi);
                }
                cmd.ExecuteNonQuery();
            }
            catch
            { }
            finally
            {
                conn.Close();
            }
            // Sets maopibangfei to "mao", as a new gross ticket does, and shows success after the
            // block.
            Form1denglu.main.maopibangfei = "mao";
            MessageBox.Show("保存成功！");
        }

        /// <summary>
        /// 处理预存款：从该单位的预存款余额中扣除本单费用，与称重窗体保存时相同
        /// </summary>
        private void chuliyucun()
        {
            // The initial value is a marker. It stays unchanged when the query returns no row or
            // fails, and the check below then returns without changing any balance.
            double yukuan = 0.044;
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                OleDbCommand cmd = new OleDbCommand("select yukuan from yucunkuan where danwei=? and biaozhi= '1' ", conn);
                cmd.Parameters.AddWithValue("danwei", comboBox5.Text.Trim());
                conn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                // If several rows match, the last one read sets the balance.
                while (dr.Read())
                {
                    yukuan = dr.GetDouble(0);
                }
                dr.Close();
            }
            catch
            { }
            finally
            {
                conn.Close();
            }
            // No balance was read, so nothing is deducted and no message is shown.
            if (yukuan == 0.044)
            {
                return;
            }
            // New balance = old balance - fee, e.g. 500 - 120 = 380. A fee above the balance gives
            // a negative result.
            double xianyukuan = yukuan - double.Parse(textBox13.Text.Trim());
            try
            {
                conn.Open();
                // The same connection is reopened after the read closed it. The new balance goes
                // to the unit record in Danwei, matched on danweiname.
                OleDbCommand cmd = new OleDbCommand("UPDATE Danwei set  yukuan= ?  where danweiname=?", conn);
                cmd.Parameters.AddWithValue("yukuan", xianyukuan);
                cmd.Parameters.AddWithValue("danweiname", comboBox5.Text.Trim());
                cmd.ExecuteNonQuery();
                // The same value is written to the active yucunkuan row (biaozhi '1'), so both
                // tables hold the same balance.
                cmd = new OleDbCommand("UPDATE yucunkuan set  yukuan= ?  where danwei=? and biaozhi='1' ", conn);
                cmd.Parameters.AddWithValue("yukuan", xianyukuan);
                cmd.Parameters.AddWithValue("danwei", comboBox5.Text.Trim());
                cmd.ExecuteNonQuery();
            }
            catch
            { }
            finally
            {
                conn.Close();
            }
            // Reports the old balance, the fee and the new balance.
            MessageBox.Show("原来余款:" + yukuan + " 支出: " + textBox13.Text.Trim() + " 现在余款: " + xianyukuan);
        }
        }
}
