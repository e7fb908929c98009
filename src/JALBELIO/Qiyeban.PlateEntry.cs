/*
 * Fills the weighing form from earlier records of the vehicle whose plate is being typed, or
 * resets the form when the plate box is empty. shuruchehao builds the plate from chehaoBox and
 * textBox3, then queries the chengzhong table according to maopi. In "mz" mode it reads the newest
 * maozhong record, then wancheng '3' rows, then wancheng '2' rows. In "pz" mode it reads wancheng
 * '0' rows, then the newest pizhong record. Flags on Form1denglu.main set units, list handling and
 * editability, and later reads mostly overwrite earlier ones, so query order decides what the form
 * shows.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Management;
using System.Security.Principal;

namespace JALBELIO
{
    public partial class Qiyeban : ImeForm
    {
        /// <summary>
        /// 输入车号
        /// </summary>
        public void shuruchehao() //输入车号
        {

            // Any non-empty text counts, even spaces alone. Only an empty textBox3 falls to the
            // reset branch at the end, whatever chehaoBox holds.
            if (textBox3.Text.Length > 0)
            {
                // qingchu() runs ahead of every query below, so any control it sets can still be
                // overwritten by the lookups.
                qingchu();
                // With qiyonglingkou "1" and gongshikouzhong "相乘", an empty comboBox1 takes its
                // first list item. If the list is empty, Items[0] throws
                // ArgumentOutOfRangeException and the empty catch leaves comboBox1 blank.
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {
                    try
                    {
                        if (comboBox1.Text.Trim().Length == 0)
                        {
                            comboBox1.Text = comboBox1.Items[0].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
                // These unlocks and PaleGreen highlights happen before either lookup and for any
                // maopi value. That includes a value that is neither "mz" nor "pz".
                textBox5.Enabled = true;
                comboBox1.Enabled = true;
                textBox5.ReadOnly = false;
                label21.BackColor = Color.PaleGreen;
                label22.BackColor = Color.PaleGreen;
                label23.BackColor = Color.PaleGreen;
                // chehao is the raw concatenation. Later queries pass chehao.Trim(), which trims
                // only its two ends, so spaces between the parts stay: "A" + " 123" gives "A 123".
                string chehao = chehaoBox.Text + textBox3.Text; //车号
                // button4 is enabled and highlighted while button6 loses its highlight.
                // button4_KeyUp later keeps button6's Enabled opposite to button4's.
                button4.Enabled = true;
                button4.BackColor = Color.PaleGreen;
                button6.BackColor = Color.Transparent;

                // Only "mz" and "pz" have lookups. Any other maopi leaves the form with the
                // unlocks above and nothing read.
                if (maopi.Equals("mz"))
                {
                    // Every connection in this branch uses this string. Each is closed in its own
                    // finally, so a failing query does not leave its connection open.
                    string connectionString = Form1denglu.main.SQL;
                    //显示最后称重记录毛重
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    // top 1 with order by maozhongshijian desc returns only the plate's newest
                    // record, so the loop runs at most once. A DBNull cell read with GetString,
                    // GetDouble or GetDateTime throws. The empty catch then stops this block only:
                    // fields already set keep their values and the method goes on to the next
                    // query.
                    try
                    {
                        string query = "select top 1 maozhong,maozhongshijian,danjia,danwei,guige,bei1,bei2,pinming from chengzhong where chehao= ? order by maozhongshijian desc  ";
                        OleDbCommand myCommand = new OleDbCommand(query, conn);
                        // OleDb binds ? placeholders by position, so the name "chehao" has no
                        // effect. This value trims each part separately, unlike chehao.Trim() in
                        // later queries, so the two can differ when spaces sit between the parts.
                        myCommand.Parameters.AddWithValue("chehao", chehaoBox.Text.Trim() + textBox3.Text.Trim());
                        conn.Open();
                        OleDbDataReader myReader;
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            // kgdun picks the display. "kg" shows the stored number with a kg
                            // suffix, and "吨" divides by 1000, so 15230 becomes "15.23吨". Any
                            // other value leaves label29 unchanged.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                label29.Text = myReader.GetDouble(0) + "kg";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                label29.Text = myReader.GetDouble(0) / 1000 + "吨";
                            }

                            // A DBNull time throws here. The empty catch then ends this block
                            // after label29 has been filled.
                            DateTime date = myReader.GetDateTime(1);
                            label31.Text = date.ToString("yyyy-MM-dd HH:mm:ss");
                            // Only with zidongjiyi "1" are danjia, danwei, guige, bei1, bei2 and
                            // pinming copied from this newest record into the entry controls.
                            if (Form1denglu.main.zidongjiyi == "1") //记忆功能
                            {
                                textBox4.Text = myReader.GetValue(2).ToString();

                                // When danweixiala is "1" and the value is not blank, the value is
                                // removed from the list if present, appended and selected, so it
                                // appears once. Example: items {"a","b"} with value "a" become
                                // {"b","a"} with SelectedIndex 1. Otherwise the value goes
                                // straight into Text, blanks included. Every combo box filled
                                // below follows this same pattern with its own flag.
                                if (Form1denglu.main.danweixiala == "1" && myReader.GetString(3).Trim().Length > 0)
                                {
                                    comboBox3.Items.Remove(myReader.GetString(3));
                                    comboBox3.Items.Add(myReader.GetString(3));
                                    comboBox3.SelectedIndex = comboBox3.Items.IndexOf(myReader.GetString(3));
                                }
                                else
                                {
                                    comboBox3.Text = myReader.GetString(3);
                                }

                                if (Form1denglu.main.guigexiala == "1" && myReader.GetString(4).Trim().Length > 0)
                                {
                                    comboBox4.Items.Remove(myReader.GetString(4));
                                    comboBox4.Items.Add(myReader.GetString(4));
                                    comboBox4.SelectedIndex = comboBox4.Items.IndexOf(myReader.GetString(4));
                                }
                                else
                                {
                                    comboBox4.Text = myReader.GetString(4);
                                }


                                if (Form1denglu.main.bei1xiala == "1" && myReader.GetString(5).Trim().Length > 0)
                                {
                                    comboBox5.Items.Remove(myReader.GetString(5));
                                    comboBox5.Items.Add(myReader.GetString(5));
                                    comboBox5.SelectedIndex = comboBox5.Items.IndexOf(myReader.GetString(5));
                                }
                                else
                                {
                                    comboBox5.Text = myReader.GetString(5);
                                }

                                if (Form1denglu.main.bei2xiala == "1" && myReader.GetString(6).Trim().Length > 0)
                                {
                                    comboBox6.Items.Remove(myReader.GetString(6));
                                    comboBox6.Items.Add(myReader.GetString(6));
                                    comboBox6.SelectedIndex = comboBox6.Items.IndexOf(myReader.GetString(6));
                                }
                                else
                                {
                                    comboBox6.Text = myReader.GetString(6);
                                }

                                if (Form1denglu.main.pinmingxiala == "1" && myReader.GetString(7).Trim().Length > 0)
                                {
                                    comboBox2.Items.Remove(myReader.GetString(7));
                                    comboBox2.Items.Add(myReader.GetString(7));
                                    comboBox2.SelectedIndex = comboBox2.Items.IndexOf(myReader.GetString(7));
                                }
                                else
                                {
                                    comboBox2.Text = myReader.GetString(7);
                                }
                            }
                        }
                        myReader.Close();
                        conn.Close();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        conn.Close();
                    }

                    //检测已称重皮重
                    OleDbConnection conn1 = new OleDbConnection(connectionString);
                    // This try covers the wancheng '3' read, the wancheng '2' block, the control
                    // unlocking and chexingjiance(). The wancheng '2' block has its own catch, so
                    // only failures outside it reach the catch below, which clears and locks the
                    // form.
                    try
                    {
                        // No top 1 here, so every matching row is read and each overwrites the
                        // same controls. With several rows, the last one returned wins.
                        String query = "select danjia,danwei,pizhong,pizhongshijian,pizhongsibang,liushuihao,pinming,bei1,feiyong2,guige,bei2 from chengzhong where chehao =? and wancheng='3'";
                        OleDbCommand myCommand = new OleDbCommand(query, conn1);
                        myCommand.Parameters.AddWithValue("chehao", chehao.Trim());
                        conn1.Open();
                        OleDbDataReader myReader;
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            // GetString throws on a DBNull cell. Here that exception leaves the
                            // loop and reaches the outer catch, which resets the form, unlike the
                            // silent skip in the first query.
                            if (Form1denglu.main.danweixiala == "1" && myReader.GetString(1).Trim().Length > 0)
                            {
                                comboBox3.Items.Remove(myReader.GetValue(1).ToString());
                                comboBox3.Items.Add(myReader.GetValue(1).ToString());
                                comboBox3.SelectedIndex = comboBox3.Items.IndexOf(myReader.GetValue(1).ToString());
                            }
                            else
                            {
                                comboBox3.Text = myReader.GetValue(1).ToString();
                            }

                            // In "kg" mode the cell is shown as stored. In "吨" mode GetDouble
                            // expects a double cell and the result is divided by 1000, so 8400
                            // shows as 8.4.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                label22.Text = myReader.GetValue(2) + "";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                double pizhongdun = myReader.GetDouble(2) / 1000;
                                label22.Text = pizhongdun.ToString();
                            }
                            // The time goes through its string form and Convert.ToDateTime, then
                            // is reformatted. A DBNull cell becomes an empty string, which
                            // Convert.ToDateTime rejects with FormatException, sending control to
                            // the outer catch.
                            pizhongshijianl.Text = Convert.ToDateTime(myReader.GetValue(3).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            pizhongsibangl.Text = myReader.GetValue(4).ToString();
                            // label45 and the picture lookup right after this loop use this
                            // serial. The wancheng '2' loop below may replace it.
                            liushuihaol.Text = myReader.GetValue(5).ToString();

                            if (Form1denglu.main.pinmingxiala == "1" && myReader.GetString(6).Trim().Length > 0)
                            {
                                comboBox2.Items.Remove(myReader.GetValue(6).ToString());
                                comboBox2.Items.Add(myReader.GetValue(6).ToString());
                                comboBox2.SelectedIndex = comboBox2.Items.IndexOf(myReader.GetValue(6).ToString());
                            }
                            else
                            {
                                comboBox2.Text = myReader.GetValue(6).ToString();
                            }

                            if (Form1denglu.main.bei1xiala == "1" && myReader.GetString(7).Trim().Length > 0)
                            {
                                comboBox5.Items.Remove(myReader.GetValue(7).ToString());
                                comboBox5.Items.Add(myReader.GetValue(7).ToString());
                                comboBox5.SelectedIndex = comboBox5.Items.IndexOf(myReader.GetValue(7).ToString());
                            }
                            else
                            {
                                comboBox5.Text = myReader.GetValue(7).ToString();
                            }

                            label39.Text = myReader.GetValue(8).ToString();

                            if (Form1denglu.main.guigexiala == "1" && myReader.GetString(9).Trim().Length > 0)
                            {
                                comboBox4.Items.Remove(myReader.GetValue(9).ToString());
                                comboBox4.Items.Add(myReader.GetValue(9).ToString());
                                comboBox4.SelectedIndex = comboBox4.Items.IndexOf(myReader.GetValue(9).ToString());
                            }
                            else
                            {
                                comboBox4.Text = myReader.GetValue(9).ToString();
                            }

                            if (Form1denglu.main.bei2xiala == "1" && myReader.GetString(10).Trim().Length > 0)
                            {
                                comboBox6.Items.Remove(myReader.GetValue(10).ToString());
                                comboBox6.Items.Add(myReader.GetValue(10).ToString());
                                comboBox6.SelectedIndex = comboBox6.Items.IndexOf(myReader.GetValue(10).ToString());
                            }
                            else
                            {
                                comboBox6.Text = myReader.GetValue(10).ToString();
                            }

                            // label38 is set to "0" here. When qiyonglingkou is "1", fangshu then
                            // prefers this non-empty "0" over label23, so with textBox11 at 2 it
                            // writes 0/2 = "0.00" into textBox12.
                            label38.Text = "0";
                            checkBox2.Enabled = true;
                            label45.Text = liushuihaol.Text;

                            // The three boxes are blanked only when they hold exactly "0". Values
                            // such as "0.0" or "0.00" are left as they are.
                            try
                            {
                                if (textBox11.Text.Trim() == "0")
                                {
                                    textBox11.Text = "";
                                }
                                if (textBox4.Text.Trim() == "0")
                                {
                                    textBox4.Text = "";
                                }
                                if (textBox12.Text.Trim() == "0")
                                {
                                    textBox12.Text = "";
                                }
                            }
                            catch
                            {
                            }

                            // taoda on Form1denglu.main is set to a literal for each row read. The
                            // "pz" branch writes a different literal.
                            Form1denglu.main.taoda = "填上毛重";
                        }
                        myReader.Close();
                        conn1.Close();
                        // Both picture calls run after the loop even when no row matched, using
                        // whatever liushuihaol holds at that point. An exception from them goes to
                        // the outer catch and resets the form.
                        Form1denglu.main.qingchutupian();
                        Form1denglu.main.chakantupian(liushuihaol.Text.Trim(), "pi");
                        //检测车辆已称重是否在指定时长之内，并且显示最后一次的毛重信息
                        string queryString = "";
                        // With beijingshezhi "√", the query also requires riqi to contain today's
                        // date as yy-MM-dd, taken from the local clock and built into the SQL
                        // text. The plate itself stays a positional parameter. Any other value
                        // searches all dates.
                        if (beijingshezhi.Equals("√"))
                        {
                            queryString = "select liushuihao,danjia,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,pinming,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang from chengzhong where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%' and chehao =? and wancheng='2'";
                        }
                        else
                        {
                            queryString = "select liushuihao,danjia,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,pinming,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang from chengzhong where chehao =? and wancheng='2'";
                        }

                        // This block has its own empty catch. A failure here skips the rest of its
                        // loop and the picture calls after it, but not the unlocking that follows,
                        // and it does not trigger the outer reset.
                        OleDbConnection conn2 = new OleDbConnection(connectionString);
                        try
                        {
                            OleDbCommand myCommand2 = new OleDbCommand(queryString, conn2);
                            myCommand2.Parameters.AddWithValue("chehao", chehao.Trim());
                            conn2.Open();
                            OleDbDataReader myReader2;
                            myReader2 = myCommand2.ExecuteReader();
                            while (myReader2.Read())
                            {
                                // zongji is the whole minutes since this record's pizhongshijian,
                                // truncated toward zero, so 29 minutes 50 seconds gives 29. A time
                                // less than a minute in the future gives 0, not a negative number.
                                DateTime dt1 = DateTime.Now;
                                DateTime dt2 = myReader2.GetDateTime(4);
                                TimeSpan der = dt1.Subtract(dt2);
                                int zongji = (int)der.TotalMinutes;
                                // liushuihaol is set before the limit check. When the check breaks
                                // out, it already holds this row's serial while the other controls
                                // keep what earlier reads put there.
                                liushuihaol.Text = myReader2.GetString(0);
                                // A xianzhishijian of 0 skips the check. Example with 30: a record
                                // 10 minutes old gives zongji 10 < 30, shows the message and
                                // breaks, while one 45 minutes old passes. A negative zongji shows
                                // the clock message instead. break stops reading further rows, but
                                // the picture calls after the loop still run.
                                if (xianzhishijian != 0)
                                {
                                    if (zongji < 0)
                                    {
                                        MessageBox.Show("上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt1.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                        break;
                                    }
                                    else if (zongji < xianzhishijian)
                                    {
                                        MessageBox.Show("上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt1.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");
                                        break;
                                    }
                                }

                                // textBox4 is always overwritten here. comboBox3 and comboBox2 are
                                // filled only when still empty, so values from the wancheng '3'
                                // read or the memory fill win over this row.
                                textBox4.Text = myReader2.GetValue(1).ToString();

                                if (comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && myReader2.GetString(2).Trim().Length > 0)
                                    {
                                        comboBox3.Items.Remove(myReader2.GetString(2));
                                        comboBox3.Items.Add(myReader2.GetString(2));
                                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(myReader2.GetString(2));
                                    }
                                    else
                                    {
                                        comboBox3.Text = myReader2.GetString(2);
                                    }
                                }
                                // label22 follows the same kg/吨 rule and replaces the value shown
                                // by the wancheng '3' read.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    label22.Text = myReader2.GetValue(3) + "";
                                }
                                else if (Form1denglu.main.kgdun == "吨")
                                {
                                    label22.Text = (myReader2.GetDouble(3) / 1000).ToString();
                                }
                                pizhongsibangl.Text = myReader2.GetString(5);
                                comboBox1.Text = myReader2.GetString(6);
                                // double.Parse throws on an empty or non-numeric lingkou text,
                                // which ends this block through its empty catch. In "吨" mode only
                                // "相加" divides by 1000, so "250" becomes 0.25; any other
                                // gongshikouzhong keeps 250.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox5.Text = double.Parse(myReader2.GetString(7)) + "";
                                }
                                else if (Form1denglu.main.kgdun == "吨")
                                {
                                    if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        textBox5.Text = (double.Parse(myReader2.GetString(7)) / 1000) + "";
                                    }
                                    else
                                    {
                                        textBox5.Text = double.Parse(myReader2.GetString(7)) + "";
                                    }
                                }
                                // label38 takes the shizhong column here, replacing the "0" from
                                // the wancheng '3' read. fangshu reads it when qiyonglingkou is
                                // "1".
                                label38.Text = myReader2.GetValue(10).ToString();

                                if (comboBox2.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && myReader2.GetString(11).Trim().Length > 0)
                                    {
                                        comboBox2.Items.Remove(myReader2.GetString(11));
                                        comboBox2.Items.Add(myReader2.GetString(11));
                                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(myReader2.GetString(11));
                                    }
                                    else
                                    {
                                        comboBox2.Text = myReader2.GetString(11);
                                    }
                                }

                                if (Form1denglu.main.bei1xiala == "1" && myReader2.GetString(12).Trim().Length > 0)
                                {
                                    comboBox5.Items.Remove(myReader2.GetString(12));
                                    comboBox5.Items.Add(myReader2.GetString(12));
                                    comboBox5.SelectedIndex = comboBox5.Items.IndexOf(myReader2.GetString(12));
                                }
                                else
                                {
                                    comboBox5.Text = myReader2.GetValue(12).ToString();
                                }

                                label39.Text = myReader2.GetValue(13).ToString();

                                if (Form1denglu.main.bei2xiala == "1" && myReader2.GetString(14).Trim().Length > 0)
                                {
                                    comboBox6.Items.Remove(myReader2.GetString(14));
                                    comboBox6.Items.Add(myReader2.GetString(14));
                                    comboBox6.SelectedIndex = comboBox6.Items.IndexOf(myReader2.GetString(14));
                                }
                                else
                                {
                                    comboBox6.Text = myReader2.GetValue(14).ToString();
                                }

                                if (Form1denglu.main.guigexiala == "1" && myReader2.GetString(15).Trim().Length > 0)
                                {
                                    comboBox4.Items.Remove(myReader2.GetString(15));
                                    comboBox4.Items.Add(myReader2.GetString(15));
                                    comboBox4.SelectedIndex = comboBox4.Items.IndexOf(myReader2.GetString(15));
                                }
                                else
                                {
                                    comboBox4.Text = myReader2.GetValue(15).ToString();
                                }

                                textBox9.Text = myReader2.GetValue(16).ToString();

                                // GetDouble throws unless the erpdouble cell is a double. That
                                // ends this block through its empty catch.
                                dayincishu = myReader2.GetDouble(17);

                                textBox11.Text = myReader2.GetValue(18).ToString();

                                textBox12.Text = myReader2.GetValue(19).ToString();

                                // Same exact-"0" blanking as in the wancheng '3' read, now applied
                                // to this row's values.
                                try
                                {
                                    if (textBox11.Text.Trim() == "0")
                                    {
                                        textBox11.Text = "";
                                    }
                                    if (textBox4.Text.Trim() == "0")
                                    {
                                        textBox4.Text = "";
                                    }
                                    if (textBox12.Text.Trim() == "0")
                                    {
                                        textBox12.Text = "";
                                    }
                                }
                                catch
                                {
                                }

                                //显示最后一次皮重

                                pizhongshijianl.Text = dt2.ToString("yyyy-MM-dd HH:mm:ss");


                                checkBox2.Enabled = true;
                                // checkBox2 and taoda are set only for a row that passed the limit
                                // check.
                                Form1denglu.main.taoda = "填上毛重";
                            }
                            myReader2.Close();
                            conn2.Close();
                            Form1denglu.main.qingchutupian();
                            Form1denglu.main.chakantupian(liushuihaol.Text.Trim(), "pi");
                        }
                        catch
                        {
                        }
                        finally
                        {
                            conn2.Close();
                        }

                        // The unlocking below runs whether or not any row matched, because the
                        // inner block swallows its own failures.
                        textBox11.Enabled = true;
                        textBox12.Enabled = true;
                        comboBox3.Enabled = true;
                        comboBox2.Enabled = true;
                        // xiugaidanjia "1" makes textBox4 editable. Otherwise textBox4 is
                        // disabled, though it may already hold a price read above.
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;
                        // This runs after comboBox6 and button14 were enabled, so
                        // qiyongzhuanyonghao "1" overrides them and puts a single space into
                        // comboBox6. Placed before the unlocking, it would be undone.
                        if (Form1denglu.main.qiyongzhuanyonghao == "1")
                        {
                            comboBox6.Enabled = false;
                            comboBox6.Text = " ";
                            button14.Enabled = false;
                        }
                        // chexingjiance() runs only when the lookup got this far without an
                        // exception. The catch below skips it.
                        chexingjiance();
                    }
                    catch
                    {
                        // Reset after a failure in this try: entry buttons and boxes are locked
                        // and cleared, and label38 and textBox5 go to "0". comboBox1 and textBox5
                        // stay enabled, with textBox5 only turning read-only. label2's heading is
                        // rebuilt from maozhongname.
                        button10.Enabled = false;
                        button11.Enabled = false;
                        button12.Enabled = false;
                        button13.Enabled = false;
                        button14.Enabled = false;
                        textBox11.Text = "";
                        textBox12.Text = "";
                        comboBox2.Text = "";
                        comboBox3.Text = "";
                        comboBox4.Text = "";
                        comboBox5.Text = "";
                        comboBox6.Text = "";
                        comboBox2.Enabled = false;
                        label45.Text = "0";
                        textBox4.Enabled = false;
                        checkBox2.Enabled = false;
                        comboBox3.Enabled = false;
                        comboBox4.Enabled = false;
                        comboBox5.Enabled = false;
                        comboBox6.Enabled = false;
                        textBox11.Enabled = false;
                        textBox12.Enabled = false;
                        textBox5.ReadOnly = true;
                        label21.Text = "";
                        label22.Text = "";
                        label23.Text = "";
                        pizhongshijianl.Text = "";
                        maozhongshijianl.Text = "";
                        maozhongsibangl.Text = "";
                        pizhongsibangl.Text = "";
                        label25.Text = "";
                        button6.BackColor = System.Drawing.Color.Transparent;
                        label2.Text = Form1denglu.main.maozhongname + "过磅单";
                        label31.Text = "";
                        label29.Text = "";
                        textBox5.Text = "0";
                        label38.Text = "0";
                    }
                    finally
                    {
                        conn1.Close();
                    }
                }////////验证输入的"毛皮重"



                //计算输入的皮重::::::开始
                else if (maopi.Equals("pz"))
                {
                    //最后称重记录皮重
                    string connectionString = Form1denglu.main.SQL;
                    // Reads rows with wancheng '0' using the same optional today filter and time
                    // limit as the wancheng '2' read. It then reads the newest pizhong record for
                    // label29 and label31.
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    try
                    {
                        string queryString = "";
                        if (beijingshezhi.Equals("√"))
                        {
                            queryString = "select liushuihao,danjia,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,pinming,bei1,feiyong,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang from chengzhong where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%' and  chehao = ? and wancheng='0' ";
                        }
                        else
                        {
                            queryString = "select liushuihao,danjia,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,pinming,bei1,feiyong,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang from chengzhong where chehao = ? and wancheng='0' ";
                        }

                        OleDbCommand myCommand = new OleDbCommand(queryString, conn);
                        myCommand.Parameters.AddWithValue("chehao", chehao.Trim());
                        conn.Open();
                        OleDbDataReader myReader;
                        myReader = myCommand.ExecuteReader();
                        // Every matching row is read and the last one wins. Here the limit check
                        // comes before liushuihaol is set, so a row that breaks out leaves no
                        // value of its own behind.
                        while (myReader.Read())
                        {
                            DateTime dt1 = System.DateTime.Now;
                            DateTime dt2 = myReader.GetDateTime(4);

                            TimeSpan der = dt1.Subtract(dt2);
                            int zongji = (int)der.TotalMinutes;
                            if (xianzhishijian != 0)
                            {
                                if (zongji < 0)
                                {
                                    MessageBox.Show("上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt1.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                    break;
                                }
                                else if (zongji < xianzhishijian)
                                {
                                    MessageBox.Show("上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt1.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");
                                    break;
                                }
                            }

                            liushuihaol.Text = myReader.GetString(0);
                            textBox4.Text = myReader.GetValue(1).ToString();
                            if (Form1denglu.main.danweixiala == "1" && myReader.GetString(2).Trim().Length > 0)
                            {
                                comboBox3.Items.Remove(myReader.GetString(2));
                                comboBox3.Items.Add(myReader.GetString(2));
                                comboBox3.SelectedIndex = comboBox3.Items.IndexOf(myReader.GetString(2));
                            }
                            else
                            {
                                comboBox3.Text = myReader.GetString(2);
                            }

                            // GetDouble(3) is used in both units here. A non-double or DBNull
                            // maozhong cell therefore throws, and the outer catch resets the form.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                label21.Text = myReader.GetDouble(3) + "";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                double maozhongdun = myReader.GetDouble(3) / 1000;
                                label21.Text = maozhongdun.ToString();
                            }
                            // GetString(5) also throws on a DBNull maozhongsibang cell, ending in
                            // the same reset.
                            maozhongsibangl.Text = myReader.GetString(5);
                            maozhongshijianl.Text = dt2.ToString("yyyy-MM-dd HH:mm:ss");

                            comboBox1.Text = myReader.GetString(6);
                            // textBox5 follows the lingkou rule of the "mz" branch. Here, though,
                            // a parse failure reaches the reset catch instead of an empty one.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                textBox5.Text = double.Parse(myReader.GetString(7)) + "";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    textBox5.Text = (double.Parse(myReader.GetString(7)) / 1000) + "";
                                }
                                else
                                {
                                    textBox5.Text = double.Parse(myReader.GetString(7)) + "";
                                }
                            }
                            label38.Text = myReader.GetValue(10).ToString();

                            if (Form1denglu.main.pinmingxiala == "1" && myReader.GetString(11).Trim().Length > 0)
                            {
                                comboBox2.Items.Remove(myReader.GetString(11));
                                comboBox2.Items.Add(myReader.GetString(11));
                                comboBox2.SelectedIndex = comboBox2.Items.IndexOf(myReader.GetString(11));
                            }
                            else
                            {
                                comboBox2.Text = myReader.GetString(11);
                            }

                            if (Form1denglu.main.bei1xiala == "1" && myReader.GetString(12).Trim().Length > 0)
                            {
                                comboBox5.Items.Remove(myReader.GetString(12));
                                comboBox5.Items.Add(myReader.GetString(12));
                                comboBox5.SelectedIndex = comboBox5.Items.IndexOf(myReader.GetString(12));
                            }
                            else
                            {
                                comboBox5.Text = myReader.GetValue(12).ToString();
                            }
                            label40.Text = myReader.GetValue(13).ToString();

                            if (Form1denglu.main.bei2xiala == "1" && myReader.GetString(14).Trim().Length > 0)
                            {
                                comboBox6.Items.Remove(myReader.GetString(14));
                                comboBox6.Items.Add(myReader.GetString(14));
                                comboBox6.SelectedIndex = comboBox6.Items.IndexOf(myReader.GetString(14));
                            }
                            else
                            {
                                comboBox6.Text = myReader.GetValue(14).ToString();
                            }

                            if (Form1denglu.main.guigexiala == "1" && myReader.GetString(15).Trim().Length > 0)
                            {
                                comboBox4.Items.Remove(myReader.GetString(15));
                                comboBox4.Items.Add(myReader.GetString(15));
                                comboBox4.SelectedIndex = comboBox4.Items.IndexOf(myReader.GetString(15));
                            }
                            else
                            {
                                comboBox4.Text = myReader.GetValue(15).ToString();
                            }

                            textBox9.Text = myReader.GetValue(16).ToString();

                            // dayincishu is overwritten from erpdouble. A non-double cell throws
                            // here and resets the form.
                            dayincishu = myReader.GetDouble(17);

                            textBox11.Text = myReader.GetValue(18).ToString();

                            textBox12.Text = myReader.GetValue(19).ToString();

                            try
                            {
                                if (textBox11.Text.Trim() == "0")
                                {
                                    textBox11.Text = "";
                                }
                                if (textBox4.Text.Trim() == "0")
                                {
                                    textBox4.Text = "";
                                }
                                if (textBox12.Text.Trim() == "0")
                                {
                                    textBox12.Text = "";
                                }
                            }
                            catch
                            {
                            }

                            // checkBox2 and taoda are set for each row read, with the "pz" literal
                            // for taoda.
                            checkBox2.Enabled = true;
                            Form1denglu.main.taoda = "填上皮重";
                        }
                        myReader.Close();
                        conn.Close();
                        // These picture calls pass "mao" instead of "pi" and run even when no row
                        // matched. They sit inside the outer try, so their exceptions reset the
                        // form.
                        Form1denglu.main.qingchutupian();
                        Form1denglu.main.chakantupian(liushuihaol.Text.Trim(), "mao");

                        //最后一次过磅时间
                        OleDbConnection conn2 = new OleDbConnection(connectionString);
                        // top 1 by pizhongshijian desc gives only the plate's newest record for
                        // label29 and label31. As with the first "mz" query, this block has its
                        // own empty catch and builds the plate from separately trimmed parts.
                        try
                        {
                            string query = "select top 1 pizhong,pizhongshijian from chengzhong where chehao= ? order by pizhongshijian desc  ";
                            OleDbCommand myCommand2 = new OleDbCommand(query, conn2);
                            myCommand2.Parameters.AddWithValue("chehao", chehaoBox.Text.Trim() + textBox3.Text.Trim());
                            conn2.Open();
                            OleDbDataReader myReader2;
                            myReader2 = myCommand2.ExecuteReader();
                            while (myReader2.Read())
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // Same display rule as the maozhong history, so 9800 shows as
                                    // "9800kg" or "9.8吨".
                                    label29.Text = myReader2.GetDouble(0) + "kg";
                                }
                                else if (Form1denglu.main.kgdun == "吨")
                                {
                                    label29.Text = myReader2.GetDouble(0) / 1000 + "吨";
                                }

                                DateTime date = myReader2.GetDateTime(1);
                                label31.Text = date.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            myReader2.Close();
                            conn2.Close();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            conn2.Close();
                        }

                        // The unlocking mirrors the "mz" branch and likewise runs whether or not a
                        // row matched.
                        textBox11.Enabled = true;
                        textBox12.Enabled = true;
                        comboBox3.Enabled = true;
                        comboBox2.Enabled = true;
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;

                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        // Must stay after the unlocking above, so that qiyongzhuanyonghao "1"
                        // keeps comboBox6 and button14 disabled.
                        if (Form1denglu.main.qiyongzhuanyonghao == "1")
                        {
                            comboBox6.Enabled = false;
                            comboBox6.Text = " ";
                            button14.Enabled = false;
                        }
                        chexingjiance();
                    }
                    catch
                    {
                        // This reset goes further than the "mz" one. comboBox1 and textBox5 are
                        // disabled and emptied too, label38 becomes empty instead of "0", and
                        // label2 is rebuilt from pizhongname.
                        button10.Enabled = false;
                        button11.Enabled = false;
                        button12.Enabled = false;
                        button13.Enabled = false;
                        button14.Enabled = false;
                        textBox11.Text = "";
                        textBox12.Text = "";
                        label45.Text = "0";
                        checkBox2.Enabled = false;
                        comboBox2.Enabled = false;
                        comboBox3.Enabled = false;
                        textBox4.Enabled = false;
                        comboBox4.Enabled = false;
                        comboBox5.Enabled = false;
                        textBox11.Enabled = false;
                        textBox12.Enabled = false;
                        comboBox6.Enabled = false;
                        comboBox1.Enabled = false;
                        textBox5.Enabled = false;
                        comboBox2.Text = "";
                        comboBox3.Text = "";
                        comboBox4.Text = "";
                        comboBox5.Text = "";
                        comboBox6.Text = "";

                        label21.Text = "";
                        label22.Text = "";
                        label23.Text = "";
                        pizhongshijianl.Text = "";
                        label2.Text = Form1denglu.main.pizhongname + "过磅单";
                        maozhongshijianl.Text = "";
                        maozhongsibangl.Text = "";
                        pizhongsibangl.Text = "";
                        label25.Text = "";
                        button6.BackColor = Color.Transparent;
                        label31.Text = "";
                        label29.Text = "";
                        comboBox1.Text = "";
                        textBox5.Text = "";
                        label38.Text = "";
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
                //计算输入的皮重::::::结束
            }
            else////////输入的车号位数不大于0
            {

                // An empty textBox3 resets the form: entry controls are locked or cleared,
                // button4, button5 and button6 are disabled, and numeric fields return to "0". The
                // empty catch hides any failure, which would leave the remaining steps undone.
                try
                {
                    button10.Enabled = false;
                    button11.Enabled = false;
                    button12.Enabled = false;
                    button13.Enabled = false;
                    button14.Enabled = false;
                    textBox11.Text = "";
                    textBox12.Text = "";
                    label45.Text = "0";
                    checkBox2.Enabled = false;
                    textBox4.ReadOnly = true;
                    textBox5.ReadOnly = true;
                    textBox11.Enabled = false;
                    textBox12.Enabled = false;
                    textBox5.Enabled = false;
                    comboBox1.Enabled = false;
                    textBox5.ReadOnly = false;
                    button4.BackColor = System.Drawing.Color.Transparent;
                    button5.BackColor = System.Drawing.Color.Transparent;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button6.Enabled = false;
                    comboBox2.Text = "";
                    comboBox3.Text = "";
                    comboBox4.Text = "";
                    comboBox5.Text = "";
                    comboBox6.Text = "";
                    label21.Text = "";
                    label22.Text = "";
                    label23.Text = "";
                    textBox9.Text = "0";
                    maozhongsibangl.Text = "";
                    pizhongsibangl.Text = "";
                    pizhongshijianl.Text = "";
                    maozhongshijianl.Text = "";
                    liushuihaol.Text = "";
                    label25.Text = "";
                    label31.Text = "";
                    label29.Text = "";
                    comboBox1.Text = "";
                    comboBox1.Enabled = false;
                    textBox5.Text = "0";
                    label38.Text = "0";
                    // Pictures are cleared here only when shipin is "1". The non-empty path calls
                    // qingchutupian without that check.
                    if (Form1denglu.main.shipin == "1")
                    {
                        Form1denglu.main.qingchutupian();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 车号文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Each key release reruns the full lookup and all its database queries, arrow and
            // modifier keys included.
            shuruchehao(); //输入车号
        }
        public void PlaySound(string fileName)
        {
            // Flag 1 is SND_ASYNC, so the call returns while the sound plays. The Boolean result
            // is ignored.
            sndPlaySound(fileName, 1);


        }
        private void button4_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // On a key release while button4 has focus, button6's Enabled is set opposite to
            // button4's. An enabled button4 disables button6, and a disabled one enables it.
            if (button4.Enabled)
            {
                button6.Enabled = false;
            }
            else
            {
                button6.Enabled = true;
            }
        }
    }
}
