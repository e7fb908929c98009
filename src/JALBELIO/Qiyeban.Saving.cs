/*
 * Saves a weighing from this form into the chengzhong table over OLE DB, then copies its values
 * into the emp table and, when enabled, copies camera images and deducts a prepaid balance.
 * baocunhanshu chooses a path by label23: with text there it completes a record, by inserting a
 * full row or updating the row with the current serial, and with label23 empty it stores a first
 * weighing, gross when maopi is "mz" and tare when "pz". Every path first checks the required
 * fields, turns blank boxes into "0", picks units by kgdun and binds its values through
 * chuangjianmingling. chuangjianmingling binds values by position and as strings, so each value
 * array must follow the order of its ? markers. The later steps run in a fixed order: the bell,
 * the prepaid deduction, the optional extra record from checkBox2, closing the form, and resetting
 * checkBox1.
 */
namespace JALBELIO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Data;
    using System.Media;
    using System.Collections;
    using System.IO;

    public partial class Qiyeban : ImeForm
    {
        /// <summary>
        /// Entry point for a save. Any error that no inner handler catches reaches the catch at the
        /// end, which shows 保存失败 with the exception text and stops. After the main branch, these
        /// steps run in order unless a branch has returned early: the bell, the prepaid-balance
        /// deduction, the extra record from checkBox2, the optional close, and the reset of
        /// checkBox1. Settings are read from Form1denglu.main as strings and compared with exact
        /// text such as "1" or "kg". Any other value, including an empty one, counts as off.
        /// </summary>
        private void baocunhanshu()
        {
            try
            {
                // str is the chehao value used in every insert, in the emp update and in the count
                // queries: chehaoBox followed by textBox3, each trimmed. For example "AB" and
                // "123" give "AB123". The first-weighing inserts also store textBox3 alone as
                // zhenghao.
                string str = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
                // Only the length of label23 is tested here, so any text, even "0", takes the
                // completion branch. An empty label23 sends the save to the first-weighing branch
                // below.
                if (this.label23.Text.Length > 0)
                {
                    // The checks below run in order, and the first one that fails shows its
                    // message and returns before anything is written. A field is required only
                    // when its setting is the exact string "1". Any other value, including an
                    // empty one, leaves the field optional.
                    if ((this.comboBox2.Text.Trim().Length == 0) && Form1denglu.main.pinmingbixu.Equals("1"))
                    {
                        // pinmingname supplies the caption shown in the message, so the prompt
                        // uses the configured field name and not a fixed label.
                        MessageBox.Show("请填写" + Form1denglu.main.pinmingname + "！");
                        return;
                    }
                    else if ((Form1denglu.main.bixushoufei == "1") && ((this.textBox9.Text.Trim().Length == 0) || (double.Parse(this.textBox9.Text.Trim()) <= 0.0)) && ((Form1denglu.main.kaiqishoufei != "0") || (Form1denglu.main.qiyongdanjia != "0")))
                    {
                        // This message appears when bixushoufei is "1", textBox9 is empty or
                        // parses to zero or less, and kaiqishoufei or qiyongdanjia is not "0". The
                        // empty test runs first, so double.Parse only sees non-empty text. Text it
                        // cannot parse throws to the outer catch and this message is not shown.
                        // Example: textBox9 "0" with kaiqishoufei "1" stops here, and textBox9
                        // "25" passes.
                        MessageBox.Show("启用了强制收费！但" + Form1denglu.main.bangfeiname + " 为0 不允许保存", "保存失败！");
                        return;
                    }
                    else if ((this.comboBox3.Text.Trim().Length == 0) && (Form1denglu.main.danweibixu == "1"))
                    {
                        // The unit check looks only at danweibixu. No separate enable switch is
                        // tested for comboBox3.
                        MessageBox.Show("请填写" + Form1denglu.main.danweiname + "！");
                        return;
                    }
                    else if (((Form1denglu.main.qiyongguige == "1") && (this.comboBox4.Text.Trim().Length == 0)) && (Form1denglu.main.guigebixu == "1"))
                    {
                        // The guige check applies only when qiyongguige and guigebixu are both
                        // "1". With qiyongguige off, an empty comboBox4 is accepted even when
                        // guigebixu is "1".
                        MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");
                        return;
                    }
                    else if (((Form1denglu.main.qiyongbei1 == "1") && (this.comboBox5.Text.Trim().Length == 0)) && (Form1denglu.main.bei1bixu == "1"))
                    {
                        // bei1 follows the same two-switch rule as guige, using qiyongbei1 and
                        // bei1bixu.
                        MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                        return;
                    }
                    else if (((Form1denglu.main.qiyongbei2 == "1") && (this.comboBox6.Text.Trim().Length == 0)) && ((Form1denglu.main.bei2bixu == "1") && (Form1denglu.main.qiyongzhuanyonghao == "0")))
                    {
                        // bei2 also needs qiyongzhuanyonghao to be "0". With any other value in
                        // qiyongzhuanyonghao, an empty comboBox6 is accepted even when both bei2
                        // switches are "1".
                        MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                        return;
                    }
                    else
                    {
                        // Blank boxes become "0" because textBox9 is parsed in every value array
                        // below, and textBox5 is parsed in the tonne fallback. The other boxes are
                        // passed on as text, so the database receives "0" rather than an empty
                        // string.
                        if (this.textBox4.Text.Trim().Length == 0)
                        {
                            this.textBox4.Text = "0";
                        }
                        // label2 is set only in the completion branch. The first-weighing branch
                        // leaves it as it is.
                        this.label2.Text = "过磅单";
                        if (this.textBox5.Text.Trim().Length == 0)
                        {
                            this.textBox5.Text = "0";
                        }
                        if (this.textBox4.Text.Trim().Length == 0)
                        {
                            this.textBox4.Text = "0";
                        }
                        if (this.textBox11.Text.Trim().Length == 0)
                        {
                            this.textBox11.Text = "0";
                        }
                        if (this.textBox9.Text.Trim().Length == 0)
                        {
                            this.textBox9.Text = "0";
                        }
                        if (this.textBox12.Text.Trim().Length == 0)
                        {
                            this.textBox12.Text = "0";
                        }
                        // sql stays empty until the update path fills it. Later it is reused as
                        // the text of the emp statement.
                        string sql = "";
                        // When "预存" appears anywhere in liushuihaol, a new serial is made and a
                        // complete row is inserted. Otherwise the row whose liushuihao equals the
                        // trimmed liushuihaol is updated. Both paths write wancheng '1'.
                        if (this.liushuihaol.Text.Trim().Contains("预存"))
                        {
                            // The value array below reads liushuihaol after this call, so the
                            // serial that chanshengliushuihao leaves in liushuihaol is the one
                            // inserted. Building the array before the call would store the text
                            // from before it.
                            this.chanshengliushuihao();
                            // The connection opens only just before the execute. The finally
                            // closes it whether the insert succeeds or throws.
                            OleDbConnection connection = new OleDbConnection(Form1denglu.main.SQL);
                            try
                            {
                                // cmdText and canshu must stay in step. OleDb fills ? markers by
                                // position, so the n-th array element goes to the n-th marker.
                                // Here 28 values fill 28 markers, and wancheng is written inline
                                // as '1'.
                                string cmdText = "";
                                object[] canshu = new object[0];
                                // kgdun decides the stored unit. In "kg" mode the displayed values
                                // are stored as they are. In "吨" mode the weights are multiplied
                                // by 1000, so 12.5 is stored as 12500. Any other kgdun value
                                // leaves cmdText empty, and the execute below throws into the
                                // catch, so nothing is saved.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode the weights are parsed but not scaled. label21,
                                    // label22, label23 and label38 have their commas removed
                                    // before parsing, so "1,234.5" is stored as 1234.5. A label
                                    // that still fails to parse throws into the catch below, and
                                    // the insert is skipped.
                                    cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,'1',?,?,?,?,?,?,?,?,?,?,?,?)";
                                    // The array follows the column list exactly: label21 to
                                    // maozhong, label22 to pizhong, label23 to jingzhong, label38
                                    // to shizhong, textBox9 to feiyong, label39 to feiyong2,
                                    // textBox4 to danjia, and zhibanliushuihao last to fahuoyuan.
                                    // riqi is the time of this save, not either weighing time.
                                    canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label21.Text.Trim().Replace(",", "")), double.Parse(this.label22.Text.Trim().Replace(",", "")), double.Parse(this.label23.Text.Trim().Replace(",", "")), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), double.Parse(this.label38.Text.Trim().Replace(",", "")), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text), this.comboBox6.Text, this.comboBox4.Text, JinDaxie.ConvertSum(this.textBox9.Text.Trim()), Form1denglu.main.zhibanliushuihao };
                                }
                                else if (Form1denglu.main.kgdun == "吨")
                                {
                                    // The "%" and "相乘" branches build the same statement and
                                    // array. Only the final else differs, because it also
                                    // multiplies textBox5 (lingkou) by 1000. In all three branches
                                    // maozhong, pizhong, jingzhong, shizhong and shijikouliang are
                                    // scaled, while the fees, danjia and label39 are not.
                                    if (Form1denglu.main.gongshikouzhong == "%")
                                    {
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,'1',?,?,?,?,?,?,?,?,?,?,?,?)";
                                        // shijikouliang is a string field. In kg mode it is passed
                                        // on as text, but in 吨 mode it must parse: "0.2" is stored
                                        // as 200, and an empty value throws into the catch.
                                        canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label23.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), (double.Parse(this.label38.Text.Trim().Replace(",", "")) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text), this.comboBox6.Text, this.comboBox4.Text, JinDaxie.ConvertSum(this.textBox9.Text.Trim()), Form1denglu.main.zhibanliushuihao };
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相乘")
                                    {
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,'1',?,?,?,?,?,?,?,?,?,?,?,?)";
                                        // Same values as the "%" branch, so both settings store
                                        // the same units.
                                        canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label23.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), (double.Parse(this.label38.Text.Trim().Replace(",", "")) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text), this.comboBox6.Text, this.comboBox4.Text, JinDaxie.ConvertSum(this.textBox9.Text.Trim()), Form1denglu.main.zhibanliushuihao };
                                    }
                                    else
                                    {
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,'1',?,?,?,?,?,?,?,?,?,?,?,?)";
                                        // Here lingkou is stored as textBox5 × 1000, so "0.3"
                                        // becomes 300. The two branches above store textBox5
                                        // unchanged.
                                        canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label23.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), (double.Parse(this.textBox5.Text.Trim()) * 1000.0), (double.Parse(this.label38.Text.Trim().Replace(",", "")) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text), this.comboBox6.Text, this.comboBox4.Text, JinDaxie.ConvertSum(this.textBox9.Text.Trim()), Form1denglu.main.zhibanliushuihao };
                                    }
                                }
                                // The array is built before Open, so a parse failure above fails
                                // before the connection is opened.
                                connection.Open();
                                // A failure here is reported in the catch and the save stops.
                                chuangjianmingling(cmdText, connection, canshu).ExecuteNonQuery();
                                // Closing here and again in the finally does no harm, because
                                // Close on a closed OleDbConnection does nothing.
                                connection.Close();
                            }
                            catch (Exception ex)
                            {
                                // Returning here skips the emp update, the button changes, the
                                // image copies and all later steps, so the buttons stay as they
                                // were.
                                MessageBox.Show("保存失败：" + ex.Message);
                                return;
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else
                        {
                            // If kgdun matches neither "kg" nor "吨", sql stays empty and canshu
                            // stays empty. The command built from them then fails in the catch
                            // below, and no row is changed.
                            object[] canshu = new object[0];
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // 27 markers: 26 SET values plus the WHERE liushuihao, which comes
                                // last from liushuihaol. The SET list starts with fahuoyuan, so
                                // zhibanliushuihao comes first in this array rather than last as
                                // in the insert.
                                sql = "UPDATE  chengzhong set fahuoyuan = ?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong=?,jingzhong=?,maozhongsibang=?,pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=?,feiyong=?,feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong=? ,wancheng='1',danjia=?,bei1=?,bei2=?,guige=? where liushuihao=?";
                                // The fees follow riqi and daxie: textBox9 to feiyong, then
                                // label39 to feiyong2, and both are parsed. A fee that does not
                                // parse throws into the catch below, and no row is updated.
                                canshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label21.Text.Trim().Replace(",", "")), double.Parse(this.label22.Text.Trim().Replace(",", "")), double.Parse(this.label23.Text.Trim().Replace(",", "")), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), double.Parse(this.label39.Text.Trim()), this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), double.Parse(this.label38.Text), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                // Tonne mode scales the same five weight columns as the insert
                                // path does.
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    sql = "UPDATE  chengzhong set fahuoyuan = ?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong=?,jingzhong=?,maozhongsibang=?,pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=?,feiyong=?,feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong=? ,wancheng='1',danjia=?,bei1=?,bei2=?,guige=? where liushuihao=?";
                                    canshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label23.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), double.Parse(this.label39.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), (double.Parse(this.label38.Text) * 1000.0), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    sql = "UPDATE  chengzhong set fahuoyuan = ?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong=?,jingzhong=?,maozhongsibang=?,pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=?,feiyong=?,feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong=? ,wancheng='1',danjia=?,bei1=?,bei2=?,guige=? where liushuihao=?";
                                    canshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label23.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), double.Parse(this.label39.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), (double.Parse(this.label38.Text) * 1000.0), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                }
                                else
                                {
                                    // Only this fallback scales lingkou, just like the last branch
                                    // of the insert path.
                                    sql = "UPDATE  chengzhong set fahuoyuan = ?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong=?,jingzhong=?,maozhongsibang=?,pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=?,feiyong=?,feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong=? ,wancheng='1',danjia=?,bei1=?,bei2=?,guige=? where liushuihao=?";
                                    canshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), (double.Parse(this.label23.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), double.Parse(this.label39.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), (double.Parse(this.textBox5.Text.Trim()) * 1000.0), (double.Parse(this.label38.Text) * 1000.0), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                }
                            }
                            // If opening or executing fails, 保存失败 is shown and the method returns,
                            // skipping emp, the buttons and everything after them.
                            OleDbConnection connection = new OleDbConnection(Form1denglu.main.SQL);
                            try
                            {
                                OleDbCommand command = chuangjianmingling(sql, connection, canshu);
                                connection.Open();
                                // The update matches on liushuihao only. If no row has that
                                // serial, ExecuteNonQuery changes zero rows without throwing, and
                                // the save carries on as if a row had been written.
                                command.ExecuteNonQuery();
                                connection.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("保存失败：" + ex.Message);
                                return;
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        // The count written to emp is the dayincishu field plus one. The field
                        // itself is not changed in this method.
                        double cishu = this.dayincishu + 1.0;
                        // The emp statement has no WHERE clause, so it writes every row of emp.
                        // The text is extended below in pieces, and each piece's values are added
                        // to empcanshu in the same order, because binding is by position.
                        sql = "UPDATE  emp set  zhefangxishu=?,fangliang=?,dayincishu=?,kgdun=?,jinedaxie=?,liushuihao=?,chehao=?,bilishoufei=?,pinming=?,danwei=?,maozhong=?,pizhong=?,jingzhong=?,maozhongsibang=?,pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=?,gongsiname=?,dianhua=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong=? ";
                        // The liushuihao written to emp is liushuihaol from the index that kongge
                        // returns to the end. The image folders below use the part before that
                        // index. bilishoufei and dianhua come from settings, and gongsiname comes
                        // from a field of this form.
                        ArrayList empcanshu = new ArrayList(new object[] { this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), cishu, Form1denglu.main.kgdun, JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.liushuihaol.Text.Substring(this.kongge(this.liushuihaol.Text)), str.Trim(), Form1denglu.main.bilishoufei, this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label21.Text.Trim().Replace(",", "")), double.Parse(this.label22.Text.Trim().Replace(",", "")), double.Parse(this.label23.Text.Trim().Replace(",", "")), this.maozhongsibangl.Text.Trim(), this.pizhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.label25.Text.Trim(), this.gongsiname, Form1denglu.main.dianhua, this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), double.Parse(this.label38.Text.Trim().Replace(",", "")) });
                        // A DateTime.Parse failure is swallowed here. The clause and its values
                        // are added only after both parses succeed, so a failure adds neither, and
                        // the marker count still matches empcanshu.
                        try
                        {
                            // If one weighing time is empty, ruchangshijian gets the other time
                            // and chuchangshijian gets a single space. Example: maozhongshijianl
                            // empty and a tare time of 08:05 store ruchangshijian 08:05.
                            if (this.maozhongshijianl.Text.Trim().Length == 0)
                            {
                                sql = sql + ",chuchangshijian=' ',ruchangshijian=?";
                                empcanshu.Add(this.pizhongshijianl.Text.Trim());
                            }
                            else if (this.pizhongshijianl.Text.Trim().Length == 0)
                            {
                                sql = sql + ",chuchangshijian=' ',ruchangshijian=?";
                                empcanshu.Add(this.maozhongshijianl.Text.Trim());
                            }
                            else
                            {
                                // With both times present, the later one goes to chuchangshijian
                                // and the earlier one to ruchangshijian. Gross at 10:40 and tare
                                // at 09:15 give chuchangshijian 10:40 and ruchangshijian 09:15.
                                // Equal times take the else branch, which puts the tare time
                                // first.
                                DateTime time = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                                DateTime time2 = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                                if (time > time2)
                                {
                                    sql = sql + ",chuchangshijian=?,ruchangshijian=?";
                                    empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                    empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                }
                                else
                                {
                                    sql = sql + ",chuchangshijian=?,ruchangshijian=?";
                                    empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                    empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Twelve captions go to emp. Most are read from this form's labels and not
                        // from settings, so emp holds the captions that are on screen when saving.
                        sql = sql + ",chehaoname=?,pinmingname=?,danweiname=?,maozhongsibangname=?,pizhongsibangname=?,maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,bangfeiname=?,mingchengname=?,kouliangname=? ";
                        empcanshu.AddRange(new object[] { this.label5.Text, this.label6.Text, this.label8.Text, this.label3.Text, this.label4.Text, this.label9.Text, this.label10.Text, this.label11.Text, this.label37.Text, this.label33.Text, Form1denglu.main.mingchengname, this.label36.Text });
                        // danjia, bei1, bei2 and guige are stored as the raw control text, so an
                        // empty combo box writes an empty string.
                        sql = sql + ",danjianame=?,bei1name=?,danjia=?,bei1=?,bei2=?,bei2name=?,guige=?,guigename=?";
                        empcanshu.AddRange(new object[] { Form1denglu.main.danjianame, this.label26.Text, this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, Form1denglu.main.bei2name, this.comboBox4.Text, Form1denglu.main.guigename });
                        // Both fees are parsed here, outside any inner try. If label39 does not
                        // parse, the outer catch runs after the chengzhong row has already been
                        // written, and the buttons and images are left unchanged.
                        sql = sql + " ,feiyong=?,feiyong2=?";
                        empcanshu.AddRange(new object[] { double.Parse(this.textBox9.Text.Trim()), double.Parse(this.label39.Text.Trim()) });
                        // Errors from the emp update are swallowed, so emp can differ from
                        // chengzhong without any message.
                        OleDbConnection empconnection = new OleDbConnection(Form1denglu.main.SQL);
                        try
                        {
                            empconnection.Open();
                            chuangjianmingling(sql, empconnection, empcanshu.ToArray()).ExecuteNonQuery();
                            empconnection.Close();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            empconnection.Close();
                        }
                        // After a successful path, the weighing buttons are disabled and focus
                        // moves to button6.
                        this.button4.Enabled = false;
                        // button5 is switched off together with button4, so neither can be pressed
                        // again until other code enables them.
                        this.button5.Enabled = false;
                        this.button4.BackColor = Color.Transparent;
                        this.button5.BackColor = Color.Transparent;
                        // button6 is the only one of the three left enabled. It gets focus and a
                        // green background.
                        this.button6.Enabled = true;
                        this.button6.Focus();
                        this.button6.BackColor = Color.PaleGreen;
                        // maopi chooses the image set and the value of maopibangfei. Any value
                        // other than "mz", including "pz", is handled as the tare side here.
                        if (this.maopi == "mz")
                        {
                            Form1denglu.main.maopibangfei = "mao";
                            // Images are copied only when shipin is "1". Both folders start from
                            // shujukulujing with "\data\db1.mdb" removed, then add "\linshi\" or
                            // "\zhuapai\" and the part of the serial before the kongge index. For
                            // example, "C:\w\data\db1.mdb" with prefix P copies from C:\w\linshi\P
                            // to C:\w\zhuapai\P.
                            if (Form1denglu.main.shipin == "1")
                            {
                                try
                                {
                                    // If shujukulujing does not contain "\data\db1.mdb", Replace
                                    // leaves it whole and the folders are built under the full
                                    // text of the setting.
                                    string sourceFileName = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\linshi\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                    string destFileName = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));

                                    // The four copies share one try, so the first missing or
                                    // locked file silently stops the rest. Overwrite is true, so
                                    // files already in zhuapai are replaced. File.Copy does not
                                    // create the target folder, so it must already exist.
                                    System.IO.File.Copy(sourceFileName + @"\" + this.liushuihaol.Text + "mao1.bmp", destFileName + @"\" + this.liushuihaol.Text + "mao1.bmp", true);
                                    System.IO.File.Copy(sourceFileName + @"\" + this.liushuihaol.Text + "mao2.bmp", destFileName + @"\" + this.liushuihaol.Text + "mao2.bmp", true);
                                    System.IO.File.Copy(sourceFileName + @"\" + this.liushuihaol.Text + "mao3.bmp", destFileName + @"\" + this.liushuihaol.Text + "mao3.bmp", true);
                                    System.IO.File.Copy(sourceFileName + @"\" + this.liushuihaol.Text + "mao4.bmp", destFileName + @"\" + this.liushuihaol.Text + "mao4.bmp", true);
                                }
                                catch{}
                            }
                            // qingchutupian and chakantupian are called even when the copies
                            // failed or shipin is off. chakantupian receives the full liushuihaol
                            // text and "mao".
                            Form1denglu.main.qingchutupian();
                            Form1denglu.main.chakantupian(this.liushuihaol.Text, "mao");
                        }
                        else
                        {
                            // The tare side records "pi" in maopibangfei before copying.
                            Form1denglu.main.maopibangfei = "pi";
                            if (Form1denglu.main.shipin == "1")
                            {
                                try
                                {
                                    // These are the same folders as on the gross side. Only the
                                    // file names change, to pi1 to pi4.
                                    string linshimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\linshi\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                    string zhuapaimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                    System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", true);
                                    System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", true);
                                    System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", true);
                                    System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", true);
                                }
                                catch{}
                            }
                            // As on the gross side, these calls run whatever the result of the
                            // copies.
                            Form1denglu.main.qingchutupian();
                            Form1denglu.main.chakantupian(this.liushuihaol.Text, "pi");
                        }
                    }
                }
                else
                {
                    // The first-weighing branch fills the same blank boxes with "0" but does not
                    // set label2.
                    if (this.textBox5.Text.Trim().Length == 0)
                    {
                        this.textBox5.Text = "0";
                    }
                    if (this.textBox4.Text.Trim().Length == 0)
                    {
                        this.textBox4.Text = "0";
                    }
                    if (this.textBox9.Text.Trim().Length == 0)
                    {
                        this.textBox9.Text = "0";
                    }
                    if (this.textBox11.Text.Trim().Length == 0)
                    {
                        this.textBox11.Text = "0";
                    }
                    if (this.textBox12.Text.Trim().Length == 0)
                    {
                        this.textBox12.Text = "0";
                    }
                    // This connection serves the gross insert and the tare count and insert. The
                    // finally at the end of this branch closes it on every exit, including the
                    // early returns inside.
                    OleDbConnection connection = new OleDbConnection(Form1denglu.main.SQL);
                    try
                    {
                        string cmdText = "";
                        object[] canshu = new object[0];
                        // maopi "mz" saves a gross weighing and "pz" a tare weighing. Any other
                        // value skips both, so nothing is written to chengzhong, but the bell and
                        // later steps still run.
                        if (this.maopi.Equals("mz"))
                        {
                            // These checks differ from the completion branch. guige and bei1 are
                            // tested without the qiyongguige and qiyongbei1 switches, and there is
                            // no forced-fee check, so a gross weighing with no fee is accepted.
                            if ((this.comboBox2.Text.Trim().Length == 0) && Form1denglu.main.pinmingbixu.Equals("1"))
                            {
                                // The pinming and danwei prompts here say 请选择 rather than 请填写.
                                MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
                                return;
                            }
                            else if ((this.comboBox3.Text.Trim().Length == 0) && (Form1denglu.main.danweibixu == "1"))
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
                                return;
                            }
                            else if ((this.comboBox4.Text.Trim().Length == 0) && (Form1denglu.main.guigebixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");
                                return;
                            }
                            else if ((this.comboBox5.Text.Trim().Length == 0) && (Form1denglu.main.bei1bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                                return;
                            }
                            else if (((this.comboBox6.Text.Trim().Length == 0) && (Form1denglu.main.bei2bixu == "1")) && (Form1denglu.main.qiyongzhuanyonghao == "0"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                                return;
                            }
                            else
                            {
                                // A row for this chehao with wancheng '0' is a gross-only row, the
                                // kind the inserts below write. The count decides between a fresh
                                // insert, an administrator replace and a refusal.
                                cmdText = "select count(*)  from chengzhong where chehao= ? and wancheng='0' ";
                                OleDbConnection jishuconnection = new OleDbConnection(Form1denglu.main.SQL);
                                try
                                {
                                    // The count concatenates chehaoBox and textBox3 the same way
                                    // str does, so a match needs both parts to be equal after
                                    // trimming.
                                    OleDbCommand command = chuangjianmingling(cmdText, jishuconnection, new object[] { this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() });
                                    jishuconnection.Open();
                                    // COUNT(*) is cast straight to int. If the provider returns
                                    // another numeric type, the cast throws into the catch below
                                    // and nothing is saved.
                                    int tiaoshu = (int)command.ExecuteScalar();
                                    jishuconnection.Close();
                                    // A count of 0 leads to a new serial and an insert. A count of
                                    // 1 or more lets only "管理员" overwrite the existing row, and
                                    // everyone else is refused.
                                    if (tiaoshu == 0)
                                    {
                                        // The insert below reads liushuihaol after this call, so
                                        // the serial it stores is whatever this call leaves there.
                                        this.chanshengliushuihao();
                                        if (this.textBox5.Text.Trim().Length == 0)
                                        {
                                            this.textBox5.Text = "0";
                                        }
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // The gross-only row sets pizhong, jingzhong and
                                            // shizhong to '0', daxie to '零', pizhongsibang to ''
                                            // and wancheng to '0'. Both time columns get the gross
                                            // time, so pizhongshijian is not blank. 24 values fill
                                            // 24 markers.
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,?,'0',?,?,?,?,'0',?,?,?,?,?,?,?,?)";
                                            // zhenghao is textBox3 alone, the second value from
                                            // the end, and zhibanliushuihao again goes last to
                                            // fahuoyuan.
                                            canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label21.Text.Trim().Replace(",", "")), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            // In tonne mode only maozhong and shijikouliang are
                                            // scaled here, because the other weight columns are
                                            // the literal '0' in the SQL.
                                            if (Form1denglu.main.gongshikouzhong == "%")
                                            {
                                                cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,?,'0',?,?,?,?,'0',?,?,?,?,?,?,?,?)";
                                                canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                            }
                                            else if (Form1denglu.main.gongshikouzhong == "相乘")
                                            {
                                                cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,?,'0',?,?,?,?,'0',?,?,?,?,?,?,?,?)";
                                                canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                            }
                                            else
                                            {
                                                cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,?,'0',?,?,?,?,'0',?,?,?,?,?,?,?,?)";
                                                // This fallback also multiplies textBox5 by 1000, so
                                                // lingkou "0.5" is stored as 500.
                                                canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), (double.Parse(this.textBox5.Text.Trim()) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                            }
                                        }
                                        // The insert uses the outer connection. It is closed right
                                        // after, and the outer finally closes it again if the
                                        // execute throws.
                                        OleDbCommand charucommand = chuangjianmingling(cmdText, connection, canshu);
                                        connection.Open();
                                        // An insert failure leaves this try and reaches the catch
                                        // below, which reports it and returns before emp is
                                        // touched.
                                        charucommand.ExecuteNonQuery();
                                        connection.Close();
                                        // The buttons end in the same state as after a completed
                                        // save, except that focus is not moved to button6.
                                        this.button4.Enabled = false;
                                        this.button5.Enabled = false;
                                        this.button4.BackColor = Color.Transparent;
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.Enabled = true;
                                        this.button6.BackColor = Color.PaleGreen;
                                        // Gross images are copied with overwrite, and any failure
                                        // silently stops the remaining copies.
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            try
                                            {
                                                // These folder paths are built exactly as in the
                                                // completion branch.
                                                string linshimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\linshi\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                string zhuapaimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao1.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao1.bmp", true);
                                                System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao2.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao2.bmp", true);
                                                System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao3.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao3.bmp", true);
                                                System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao4.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao4.bmp", true);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    else if (Form1denglu.main.name == "管理员")
                                    {
                                        // No returns without saving. Yes overwrites the existing
                                        // gross-only row instead of adding a second one.
                                        if (MessageBox.Show("该车号" + Form1denglu.main.maozhongname + "已经存在！你是否要替换！", "警告！仅管理员可替换，普通过磅员则提示无权替换", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                        {
                                            // The serial of the existing gross-only row is read
                                            // back into liushuihaol, and the update and images
                                            // below use it.
                                            cmdText = "select liushuihao from chengzhong where chehao= ? and wancheng='0' ";
                                            OleDbConnection chaxunconnection = new OleDbConnection(Form1denglu.main.SQL);
                                            OleDbConnection gengxinconnection = new OleDbConnection(Form1denglu.main.SQL);
                                            try
                                            {
                                                OleDbCommand chaxuncommand = chuangjianmingling(cmdText, chaxunconnection, new object[] { this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() });
                                                chaxunconnection.Open();
                                                OleDbDataReader reader = chaxuncommand.ExecuteReader();
                                                // If several rows match, the loop keeps the last one
                                                // read, so only that row is updated.
                                                while (reader.Read())
                                                {
                                                    this.liushuihaol.Text = reader.GetValue(0).ToString();
                                                }
                                                reader.Close();
                                                chaxunconnection.Close();
                                                string sql = "";
                                                object[] gengxincanshu = new object[0];
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    // The replace resets the tare side: pizhong,
                                                    // jingzhong and shizhong get '0', and pizhongsibang
                                                    // and daxie get ' '. wancheng is not in the SET
                                                    // list, so it keeps its value. The last value,
                                                    // liushuihaol, is the WHERE key.
                                                    sql = "UPDATE chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong='0',jingzhong='0',maozhongsibang=?,pizhongsibang=' ',maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong2=?,bei2=?,guige=? where liushuihao=?";
                                                    // feiyong comes from textBox9 and feiyong2 from
                                                    // label39. Both are parsed, so text that does not
                                                    // parse throws to the catch below before the update
                                                    // runs.
                                                    gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label21.Text.Trim().Replace(",", "")), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                                }
                                                else if (Form1denglu.main.kgdun == "吨")
                                                {
                                                    if (Form1denglu.main.gongshikouzhong == "%")
                                                    {
                                                        sql = "UPDATE  chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong='0',jingzhong='0',maozhongsibang=?,pizhongsibang=' ',maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong2=?,bei2=?,guige=? where liushuihao=?";
                                                        gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                                    }
                                                    else if (Form1denglu.main.gongshikouzhong == "相乘")
                                                    {
                                                        sql = "UPDATE  chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong='0',jingzhong='0',maozhongsibang=?,pizhongsibang=' ',maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong2=?,bei2=?,guige=? where liushuihao=?";
                                                        gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                                    }
                                                    else
                                                    {
                                                        // Only this fallback scales lingkou.
                                                        sql = "UPDATE  chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong=?,pizhong='0',jingzhong='0',maozhongsibang=?,pizhongsibang=' ',maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong2=?,bei2=?,guige=? where liushuihao=?";
                                                        gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), (double.Parse(this.textBox5.Text.Trim()) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                                    }
                                                }
                                                // gengxinconnection was created before the query but
                                                // opens only here. The finally below closes both
                                                // connections on every path.
                                                OleDbCommand gengxincommand = chuangjianmingling(sql, gengxinconnection, gengxincanshu);
                                                gengxinconnection.Open();
                                                gengxincommand.ExecuteNonQuery();
                                                gengxinconnection.Close();
                                                this.button4.Enabled = false;
                                                this.button5.Enabled = false;
                                                this.button4.BackColor = Color.Transparent;
                                                this.button5.BackColor = Color.Transparent;
                                                this.button6.Enabled = true;
                                                this.button6.BackColor = Color.PaleGreen;
                                                // With shipin "1", the old gross images of the
                                                // replaced row are deleted from zhuapai, then new
                                                // copies are made from linshi.
                                                if (Form1denglu.main.shipin == "1")
                                                {
                                                    Form1denglu.main.qingchutupian();
                                                    string shanchumulu = "";
                                                    // The delete folder is under the application folder
                                                    // when shujukulujing is exactly "默认本机数据库", and under
                                                    // the database path otherwise. The copy step below
                                                    // always uses the database path.
                                                    if (Form1denglu.main.shujukulujing.Trim().Equals("默认本机数据库"))
                                                    {
                                                        shanchumulu = Application.StartupPath + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                    }
                                                    else
                                                    {
                                                        shanchumulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                    }
                                                    string mao1 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "mao1.bmp";
                                                    string mao2 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "mao2.bmp";
                                                    string mao3 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "mao3.bmp";
                                                    string mao4 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "mao4.bmp";
                                                    // Each file is deleted only if it exists, so a
                                                    // missing image is not an error. A delete that
                                                    // throws, for example on a locked file, reaches the
                                                    // catch below, which shows 保存失败 and returns before
                                                    // the emp update.
                                                    if (System.IO.File.Exists(mao1))
                                                    {
                                                        System.IO.File.Delete(mao1);
                                                    }
                                                    if (System.IO.File.Exists(mao2))
                                                    {
                                                        System.IO.File.Delete(mao2);
                                                    }
                                                    if (System.IO.File.Exists(mao3))
                                                    {
                                                        System.IO.File.Delete(mao3);
                                                    }
                                                    if (System.IO.File.Exists(mao4))
                                                    {
                                                        System.IO.File.Delete(mao4);
                                                    }
                                                    try
                                                    {
                                                        string linshimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\linshi\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                        string zhuapaimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                        // These four copies share one try, and the first
                                                        // failure silently stops the rest.
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao1.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao1.bmp", true);
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao2.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao2.bmp", true);
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao3.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao3.bmp", true);
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "mao4.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "mao4.bmp", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    // Without shipin, part of the button change made
                                                    // just above is undone: button5 and button6 lose
                                                    // their colour and button6 is disabled.
                                                    this.button5.BackColor = Color.Transparent;
                                                    this.button6.BackColor = Color.Transparent;
                                                    this.button6.Enabled = false;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show("保存失败：" + ex.Message);
                                                return;
                                            }
                                            finally
                                            {
                                                // Both connections are closed here whether the
                                                // replace succeeded, failed or returned.
                                                chaxunconnection.Close();
                                                gengxinconnection.Close();
                                            }
                                        }
                                        else
                                        {
                                            // Declining the replace returns before emp and the
                                            // images are touched.
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Users other than "管理员" cannot overwrite a gross-only
                                        // row, and the method returns after this message.
                                        MessageBox.Show("该车号已经过了" + Form1denglu.main.maozhongname + "！！！ 不允许替换！");
                                        return;
                                    }
                                    // Reached after an insert or an administrator replace. taoda
                                    // is set to "0" here, while the tare path sets "2".
                                    Form1denglu.main.taoda = "0";
                                    double cishu = this.dayincishu + 1.0;
                                    // The gross emp statement clears the tare side: pizhong,
                                    // jingzhong and shizhong get '0', and pizhongsibang,
                                    // pizhongshijian and daxie get ' '. bilishoufei comes after
                                    // danwei here, so the array lists it in that place.
                                    cmdText = "UPDATE  emp set zhefangxishu=?,fangliang=?,dayincishu=?,kgdun=?,jinedaxie=?,liushuihao=?,chehao=?,pinming=?,danwei=?,bilishoufei=?,maozhong=?,pizhong='0',jingzhong='0',maozhongsibang=?,pizhongsibang=' ',maozhongshijian=?,pizhongshijian=' ',riqi=?,daxie=' ',gongsiname=?,feiyong=?,dianhua=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0' ";
                                    // feiyong belongs to this first part of the statement, between
                                    // gongsiname and dianhua, so textBox9 is parsed here, next to
                                    // this.gongsiname.
                                    ArrayList empcanshu = new ArrayList(new object[] { this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), cishu, Form1denglu.main.kgdun, JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.liushuihaol.Text.Substring(this.kongge(this.liushuihaol.Text)), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), Form1denglu.main.bilishoufei, double.Parse(this.label21.Text.Trim().Replace(",", "")), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.gongsiname, double.Parse(this.textBox9.Text.Trim()), Form1denglu.main.dianhua, this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim() });
                                    try
                                    {
                                        // The time clause follows the same rules as in the
                                        // completion branch. When pizhongshijianl is empty and
                                        // maozhongshijianl is not, the second case stores the
                                        // gross time as ruchangshijian.
                                        if (this.maozhongshijianl.Text.Trim().Length == 0)
                                        {
                                            cmdText = cmdText + ",chuchangshijian=' ',ruchangshijian=?";
                                            empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                        }
                                        else if (this.pizhongshijianl.Text.Trim().Length == 0)
                                        {
                                            cmdText = cmdText + ",chuchangshijian=' ',ruchangshijian=?";
                                            empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                        }
                                        else
                                        {
                                            DateTime time3 = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                                            DateTime time4 = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                                            if (time3 > time4)
                                            {
                                                cmdText = cmdText + ",chuchangshijian=?,ruchangshijian=?";
                                                empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                                empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                            }
                                            else
                                            {
                                                cmdText = cmdText + ",chuchangshijian=?,ruchangshijian=?";
                                                empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                                empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // This captions part is the same in all three emp updates.
                                    cmdText = cmdText + ",chehaoname=?,pinmingname=?,danweiname=?,maozhongsibangname=?,pizhongsibangname=?,maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,bangfeiname=?,mingchengname=?,kouliangname=? ";
                                    empcanshu.AddRange(new object[] { this.label5.Text, this.label6.Text, this.label8.Text, this.label3.Text, this.label4.Text, this.label9.Text, this.label10.Text, this.label11.Text, this.label37.Text, this.label33.Text, Form1denglu.main.mingchengname, this.label36.Text });
                                    // Here the extra fields are split into two parts. From this
                                    // point the array order is danjianame, bei1name, danjia, bei1,
                                    // then feiyong2, bei2, bei2name, guige, guigename.
                                    cmdText = cmdText + ",danjianame=?,bei1name=?,danjia=?,bei1=?";
                                    empcanshu.AddRange(new object[] { Form1denglu.main.danjianame, this.label26.Text, this.textBox4.Text, this.comboBox5.Text });
                                    cmdText = cmdText + ",feiyong2=?,bei2=?,bei2name=?,guige=?,guigename=?";
                                    empcanshu.AddRange(new object[] { double.Parse(this.label39.Text), this.comboBox6.Text, Form1denglu.main.bei2name, this.comboBox4.Text.Trim(), Form1denglu.main.guigename });
                                    // As in the completion branch, errors from the emp update
                                    // produce no message.
                                    OleDbConnection empconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    try
                                    {
                                        empconnection.Open();
                                        chuangjianmingling(cmdText, empconnection, empcanshu.ToArray()).ExecuteNonQuery();
                                        empconnection.Close();
                                    }
                                    catch
                                    {
                                    }
                                    finally
                                    {
                                        empconnection.Close();
                                    }
                                    // maopibangfei becomes "mao" after the emp step, whether or
                                    // not that step worked.
                                    Form1denglu.main.maopibangfei = "mao";
                                }
                                catch (Exception ex)
                                {
                                    // This catch covers the count, the insert and the replace
                                    // prompt. Its return skips the image display and all later
                                    // steps.
                                    MessageBox.Show("保存失败：" + ex.Message);
                                    return;
                                }
                                finally
                                {
                                    jishuconnection.Close();
                                }
                            }
                            // Reached only after a gross save has gone through, because every
                            // other path above returns. The display gets the trimmed serial.
                            Form1denglu.main.qingchutupian();
                            Form1denglu.main.chakantupian(this.liushuihaol.Text.Trim(), "mao");
                        }
                        else if (this.maopi.Equals("pz"))
                        {
                            // taoda is set to "2" before any check, so it stays "2" even when the
                            // tare save is refused or fails.
                            Form1denglu.main.taoda = "2";
                            // wancheng '2' marks a tare-only row for this chehao, which is what
                            // the tare inserts below write.
                            cmdText = "select count(*) from chengzhong where chehao= ? and wancheng='2' ";
                            OleDbCommand jishucommand = chuangjianmingling(cmdText, connection, new object[] { this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() });
                            connection.Open();
                            // The count runs on the outer connection. It is closed again before
                            // the next query opens its own connection.
                            int tiaoshu = (int)jishucommand.ExecuteScalar();
                            connection.Close();
                            // A new tare row is allowed when none exists, or when zongzhongshoufei
                            // is "1" and kaiqishoufei is not "0" or qiyongdanjia is "1". Example:
                            // with one tare row, zongzhongshoufei "1" and kaiqishoufei "1", a new
                            // row is allowed. With zongzhongshoufei "0", the administrator replace
                            // or the refusal follows.
                            if ((tiaoshu == 0) || (((Form1denglu.main.kaiqishoufei != "0") && (Form1denglu.main.zongzhongshoufei == "1")) || ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zongzhongshoufei == "1"))))
                            {
                                OleDbConnection jishuconnection = new OleDbConnection(Form1denglu.main.SQL);
                                // A second count looks for wancheng '3' rows for the same chehao.
                                // If any are found, the operator must confirm before the insert.
                                cmdText = "select count(*) from chengzhong where chehao= ? and wancheng='3' ";
                                jishucommand = chuangjianmingling(cmdText, jishuconnection, new object[] { this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() });
                                jishuconnection.Open();
                                int yucuntiaoshu = (int)jishucommand.ExecuteScalar();
                                jishuconnection.Close();
                                // No wancheng '3' row means the insert runs at once. Otherwise a
                                // prompt asks, and Yes runs the same insert with a new serial.
                                if (yucuntiaoshu == 0)
                                {
                                    this.chanshengliushuihao();
                                    if (this.textBox5.Text.Trim().Length == 0)
                                    {
                                        this.textBox5.Text = "0";
                                    }
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // The tare-only row puts label22 in pizhong, the tare time
                                        // in both time columns, '0' in maozhong, jingzhong and
                                        // shizhong, '' in maozhongsibang and '2' in wancheng. 24
                                        // values fill 24 markers, and pizhong takes the fifth
                                        // value.
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                        canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label22.Text.Trim().Replace(",", "")), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                    }
                                    else if (Form1denglu.main.kgdun == "吨")
                                    {
                                        if (Form1denglu.main.gongshikouzhong == "%")
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                            canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                        else if (Form1denglu.main.gongshikouzhong == "相乘")
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                            canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                        else
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                            // This fallback again multiplies textBox5 by 1000 for
                                            // lingkou.
                                            canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), (double.Parse(this.textBox5.Text.Trim()) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                    }
                                    // This block has try and finally but no catch. An insert
                                    // failure goes to the branch's outer catch, which shows 保存失败
                                    // and returns, so the buttons and images are not changed.
                                    OleDbConnection charuconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    try
                                    {
                                        OleDbCommand command = chuangjianmingling(cmdText, charuconnection, canshu);
                                        charuconnection.Open();
                                        command.ExecuteNonQuery();
                                        charuconnection.Close();
                                    }
                                    finally
                                    {
                                        charuconnection.Close();
                                    }
                                    this.button4.Enabled = false;
                                    this.button5.Enabled = false;
                                    this.button4.BackColor = Color.Transparent;
                                    this.button5.BackColor = Color.Transparent;
                                    this.button6.Enabled = true;
                                    this.button6.BackColor = Color.PaleGreen;
                                    // Tare images pi1 to pi4 are copied in one try, as on the
                                    // other paths.
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            string linshimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\linshi\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                            string zhuapaimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", true);
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", true);
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", true);
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", true);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                else if (MessageBox.Show("该车号已经预置了" + Form1denglu.main.pizhongname + "！你是否要继续 称" + Form1denglu.main.pizhongname + "", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                {
                                    // After the operator confirms, the insert matches the direct
                                    // path above, using the serial this call leaves in
                                    // liushuihaol.
                                    this.chanshengliushuihao();
                                    if (this.textBox5.Text.Trim().Length == 0)
                                    {
                                        this.textBox5.Text = "0";
                                    }
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                        canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label22.Text.Trim().Replace(",", "")), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                    }
                                    else if (Form1denglu.main.kgdun == "吨")
                                    {
                                        if (Form1denglu.main.gongshikouzhong == "%")
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                            canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                        else if (Form1denglu.main.gongshikouzhong == "相乘")
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                            canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                        else
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,?,?,?,?,?,'0','2',?,?,?,?,?,?,?,?)";
                                            canshu = new object[] { this.liushuihaol.Text.Trim(), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), double.Parse(this.textBox9.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), (double.Parse(this.textBox5.Text.Trim()) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.label39.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                    }
                                    // As in the direct path, an insert failure here reaches the
                                    // branch's outer catch.
                                    OleDbConnection charuconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    try
                                    {
                                        OleDbCommand command = chuangjianmingling(cmdText, charuconnection, canshu);
                                        charuconnection.Open();
                                        command.ExecuteNonQuery();
                                        charuconnection.Close();
                                    }
                                    finally
                                    {
                                        charuconnection.Close();
                                    }
                                    this.button4.Enabled = false;
                                    this.button5.Enabled = false;
                                    this.button4.BackColor = Color.Transparent;
                                    this.button5.BackColor = Color.Transparent;
                                    this.button6.Enabled = true;
                                    this.button6.BackColor = Color.PaleGreen;
                                    // The images are copied the same way as in the direct tare
                                    // insert.
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            string linshimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\linshi\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                            string zhuapaimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", true);
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", true);
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", true);
                                            System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", true);
                                        }
                                        catch{}
                                    }
                                }
                                else
                                {
                                    // When the operator declines, the buttons are reset and
                                    // nothing is saved.
                                    this.button5.BackColor = Color.Transparent;
                                    this.button6.BackColor = Color.Transparent;
                                    this.button6.Enabled = false;
                                    return;
                                }
                            }
                            else if (Form1denglu.main.name == "管理员")
                            {
                                if (MessageBox.Show("该车号" + Form1denglu.main.pizhongname + "已经存在！你是否要替换！", "警告！仅管理员可替换，普通过磅员则提示无权替换", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                {
                                    // The serial of the tare-only row is read into liushuihaol. If
                                    // several rows match, the last one read is kept.
                                    cmdText = "select liushuihao from chengzhong where chehao= ? and wancheng='2' ";
                                    OleDbConnection chaxunconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    // This try ends in an empty catch. A failed query or a parse
                                    // failure while building the update is swallowed, and the
                                    // method goes on to the emp update with liushuihaol as it
                                    // stands. Update errors have their own catch further in, which
                                    // reports them and returns.
                                    try
                                    {
                                        OleDbCommand chaxuncommand = chuangjianmingling(cmdText, chaxunconnection, new object[] { this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() });
                                        chaxunconnection.Open();
                                        OleDbDataReader reader2 = chaxuncommand.ExecuteReader();
                                        while (reader2.Read())
                                        {
                                            this.liushuihaol.Text = reader2.GetValue(0).ToString();
                                        }
                                        reader2.Close();
                                        chaxunconnection.Close();
                                        string sql = "";
                                        object[] gengxincanshu = new object[0];
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // The tare replace clears the gross side. Its SET list
                                            // names feiyong2 before feiyong, so the array puts
                                            // label39 at that position and textBox9 near the end.
                                            sql = "UPDATE chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong='0',pizhong=?,jingzhong='0',maozhongsibang=' ',pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong=?,bei2=?,guige=? where liushuihao=?";
                                            gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label22.Text.Trim().Replace(",", "")), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.label39.Text.Trim()), this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.textBox9.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            if (Form1denglu.main.gongshikouzhong == "%")
                                            {
                                                sql = "UPDATE chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong='0',pizhong=?,jingzhong='0',maozhongsibang=' ',pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong=?,bei2=?,guige=? where liushuihao=?";
                                                gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.label39.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.textBox9.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                            }
                                            else if (Form1denglu.main.gongshikouzhong == "相乘")
                                            {
                                                sql = "UPDATE chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong='0',pizhong=?,jingzhong='0',maozhongsibang=' ',pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong=?,bei2=?,guige=? where liushuihao=?";
                                                gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.label39.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), this.textBox5.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.textBox9.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                            }
                                            else
                                            {
                                                // Only this fallback scales lingkou.
                                                sql = "UPDATE chengzhong set fahuoyuan = ?,zhenghao=?,zhefangxishu=?,fangliang=?,jinedaxie=?,pinming=?,danwei=?,maozhong='0',pizhong=?,jingzhong='0',maozhongsibang=' ',pizhongsibang=?,maozhongshijian=?,pizhongshijian=?,riqi=?,daxie=' ',feiyong2=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0',danjia=?,bei1=?,feiyong=?,bei2=?,guige=? where liushuihao=?";
                                                gengxincanshu = new object[] { Form1denglu.main.zhibanliushuihao, this.textBox3.Text.Trim(), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), double.Parse(this.label39.Text.Trim()), this.zhongliang, (double.Parse(this.shijikouliang.Trim()) * 1000.0), this.comboBox1.Text.Trim(), (double.Parse(this.textBox5.Text.Trim()) * 1000.0), this.textBox4.Text, this.comboBox5.Text, double.Parse(this.textBox9.Text.Trim()), this.comboBox6.Text, this.comboBox4.Text, this.liushuihaol.Text.Trim() };
                                            }
                                        }
                                        // gengxinconnection is created inside the outer try and
                                        // closed by its own finally.
                                        OleDbConnection gengxinconnection = new OleDbConnection(Form1denglu.main.SQL);
                                        try
                                        {
                                            OleDbCommand gengxincommand = chuangjianmingling(sql, gengxinconnection, gengxincanshu);
                                            gengxinconnection.Open();
                                            gengxincommand.ExecuteNonQuery();
                                            gengxinconnection.Close();
                                            this.button4.Enabled = false;
                                            this.button5.Enabled = false;
                                            this.button4.BackColor = Color.Transparent;
                                            this.button5.BackColor = Color.Transparent;
                                            this.button6.Enabled = true;
                                            this.button6.BackColor = Color.PaleGreen;
                                            // On a replace with shipin "1", the old pi images are
                                            // deleted and new ones copied. qingchutupian is called
                                            // before each delete and again before copying.
                                            if (Form1denglu.main.shipin == "1")
                                            {
                                                string shanchumulu = "";
                                                if (Form1denglu.main.shujukulujing.Trim().Equals("默认本机数据库"))
                                                {
                                                    // The delete folder uses the same "默认本机数据库" test as
                                                    // on the gross side. The copies below always use the
                                                    // database path.
                                                    shanchumulu = Application.StartupPath + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                }
                                                else
                                                {
                                                    shanchumulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                }
                                                string pi1 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "pi1.bmp";
                                                string pi2 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "pi2.bmp";
                                                string pi3 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "pi3.bmp";
                                                string pi4 = shanchumulu + @"\" + this.liushuihaol.Text.Trim() + "pi4.bmp";
                                                // Missing files are skipped. A delete that throws
                                                // goes to the catch below, which shows 保存失败 and
                                                // returns.
                                                if (System.IO.File.Exists(pi1))
                                                {
                                                    Form1denglu.main.qingchutupian();
                                                    System.IO.File.Delete(pi1);
                                                }
                                                if (System.IO.File.Exists(pi2))
                                                {
                                                    Form1denglu.main.qingchutupian();
                                                    System.IO.File.Delete(pi2);
                                                }
                                                if (System.IO.File.Exists(pi3))
                                                {
                                                    Form1denglu.main.qingchutupian();
                                                    System.IO.File.Delete(pi3);
                                                }
                                                if (System.IO.File.Exists(pi4))
                                                {
                                                    Form1denglu.main.qingchutupian();
                                                    System.IO.File.Delete(pi4);
                                                }
                                                try
                                                {
                                                    Form1denglu.main.qingchutupian();
                                                    string linshimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\linshi\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                    string zhuapaimulu = Form1denglu.main.shujukulujing.Replace(@"\data\db1.mdb", "") + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, this.kongge(this.liushuihaol.Text));
                                                    // Each copy here has its own try, so one missing
                                                    // file does not stop the others.
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi1.bmp", true);
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi2.bmp", true);
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi3.bmp", true);
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", zhuapaimulu + @"\" + this.liushuihaol.Text + "pi4.bmp", true);
                                                    }
                                                    catch { }
                                                }
                                                catch { }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The return passes through both finally blocks,
                                            // closing gengxinconnection first and then
                                            // chaxunconnection.
                                            MessageBox.Show("保存失败：" + ex.Message);
                                            return;
                                        }
                                        finally
                                        {
                                            gengxinconnection.Close();
                                        }
                                    }
                                    catch {}
                                    finally
                                    {
                                        chaxunconnection.Close();
                                    }
                                }
                                else
                                {
                                    // Declining the replace resets button5 and button6 and returns
                                    // without saving.
                                    this.button5.BackColor = Color.Transparent;
                                    this.button6.BackColor = Color.Transparent;
                                    this.button6.Enabled = false;
                                    return;
                                }
                            }
                            else
                            {
                                // Users other than "管理员" may not replace an existing tare row.
                                MessageBox.Show("该车号已经过了" + Form1denglu.main.pizhongname + "！不允许替换！");
                                return;
                            }
                            // The tare emp update is reached after a direct insert, a confirmed
                            // insert or the replace path.
                            double cishu = this.dayincishu + 1.0;
                            // The tare emp statement blanks the gross side: maozhong, jingzhong
                            // and shizhong get '0', and maozhongsibang, maozhongshijian and daxie
                            // get ' '. bilishoufei follows danwei as on the gross side.
                            cmdText = "UPDATE  emp set zhefangxishu=?,fangliang=?,dayincishu=?,kgdun=?,jinedaxie=?,liushuihao=?,chehao=?,pinming=?,danwei=?,bilishoufei=?,maozhong='0',pizhong=?,jingzhong='0',maozhongsibang=' ',pizhongsibang=?,maozhongshijian=' ',pizhongshijian=?,riqi=?,daxie=' ',gongsiname=?,dianhua=?,zhongliang=?,shijikouliang=?,lingkoupinming=?,lingkou=?,shizhong='0' ";
                            ArrayList empcanshu = new ArrayList(new object[] { this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), cishu, Form1denglu.main.kgdun, JinDaxie.ConvertSum(this.textBox9.Text.Trim()), this.liushuihaol.Text.Substring(this.kongge(this.liushuihaol.Text)), str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), Form1denglu.main.bilishoufei, double.Parse(this.label22.Text.Trim().Replace(",", "")), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.gongsiname, Form1denglu.main.dianhua, this.zhongliang, this.shijikouliang, this.comboBox1.Text.Trim(), this.textBox5.Text.Trim() });
                            try
                            {
                                // With maozhongshijianl empty, the first case stores the tare time
                                // as ruchangshijian.
                                if (this.maozhongshijianl.Text.Trim().Length == 0)
                                {
                                    cmdText = cmdText + ",chuchangshijian=' ',ruchangshijian=?";
                                    empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                }
                                else if (this.pizhongshijianl.Text.Trim().Length == 0)
                                {
                                    cmdText = cmdText + ",chuchangshijian=' ',ruchangshijian=?";
                                    empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                }
                                else
                                {
                                    DateTime time5 = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                                    DateTime time6 = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                                    if (time5 > time6)
                                    {
                                        cmdText = cmdText + ",chuchangshijian=?,ruchangshijian=?";
                                        empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                        empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                    }
                                    else
                                    {
                                        cmdText = cmdText + ",chuchangshijian=?,ruchangshijian=?";
                                        empcanshu.Add(this.pizhongshijianl.Text.Trim());
                                        empcanshu.Add(this.maozhongshijianl.Text.Trim());
                                    }
                                }
                            }
                            catch
                            {
                            }
                            cmdText = cmdText + ",chehaoname=?,pinmingname=?,danweiname=?,maozhongsibangname=?,pizhongsibangname=?,maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,bangfeiname=?,mingchengname=?,kouliangname=? ";
                            empcanshu.AddRange(new object[] { this.label5.Text, this.label6.Text, this.label8.Text, this.label3.Text, this.label4.Text, this.label9.Text, this.label10.Text, this.label11.Text, this.label37.Text, this.label33.Text, Form1denglu.main.mingchengname, this.label36.Text });
                            // Here bei2, bei2name, guige and guigename are in the same part as
                            // danjianame, as in the completion branch, and the fees come last.
                            cmdText = cmdText + ",danjianame=?,bei1name=?,danjia=?,bei1=?,bei2=?,bei2name=?,guige=?,guigename=?";
                            empcanshu.AddRange(new object[] { Form1denglu.main.danjianame, this.label26.Text, this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, Form1denglu.main.bei2name, this.comboBox4.Text, Form1denglu.main.guigename });
                            cmdText = cmdText + ",feiyong=?,feiyong2=? ";
                            empcanshu.AddRange(new object[] { double.Parse(this.textBox9.Text.Trim()), double.Parse(this.label39.Text.Trim()) });
                            OleDbConnection empconnection = new OleDbConnection(Form1denglu.main.SQL);
                            try
                            {
                                empconnection.Open();
                                // An emp failure here is silent, like the other emp updates.
                                chuangjianmingling(cmdText, empconnection, empcanshu.ToArray()).ExecuteNonQuery();
                                empconnection.Close();
                            }
                            catch
                            {
                            }
                            finally
                            {
                                empconnection.Close();
                            }
                            // maopibangfei becomes "pi" after the emp step. The images are then
                            // refreshed for the serial with "pi".
                            Form1denglu.main.maopibangfei = "pi";
                            Form1denglu.main.qingchutupian();
                            Form1denglu.main.chakantupian(this.liushuihaol.Text, "pi");
                        }
                    }
                    catch (Exception ex)
                    {
                        // This is the outer catch of the first-weighing branch. Its return skips
                        // the bell, the deduction, checkBox2 and the close step.
                        MessageBox.Show("保存失败：" + ex.Message);
                        return;
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                // The bell rings when xiangling is "1" after any save that got this far, including
                // a first-weighing branch where maopi matched neither value.
                if (Form1denglu.main.xiangling == "1")
                {
                    try
                    {
                        // xianglinglujing "默认铃声" selects ling.wav in the lingyin folder under the
                        // application folder. Any other value is used as the sound file path.
                        if (Form1denglu.main.xianglinglujing == "默认铃声")
                        {
                            this.PlaySound(Application.StartupPath + @"\lingyin\ling.wav");
                        }
                        else
                        {
                            this.PlaySound(Form1denglu.main.xianglinglujing);
                        }
                    }
                    catch
                    {
                        // A sound failure only shows this message. The save is already complete.
                        MessageBox.Show("响铃错误，请确认选择了正确的路径和声音文件！以及WINMDIEPLAYER播放器！");
                    }
                }
                // The prepaid deduction needs qiyongyucunkuan "1", a fee or unit price turned on,
                // and a textBox9 value above zero.
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    if ((Form1denglu.main.kaiqishoufei != "0") || (Form1denglu.main.qiyongdanjia == "1"))
                    {
                        if ((this.textBox9.Text.Trim().Length > 0) && (double.Parse(this.textBox9.Text.Trim()) > 0.0))
                        {
                            // 0.044 is the starting value that the check below compares against,
                            // and unless the read replaces it, no deduction happens. A read
                            // failure, including a yukuan value that GetDouble cannot read as
                            // double, is swallowed and leaves the starting value.
                            double yuanyukuan = 0.044;
                            OleDbConnection connection = new OleDbConnection(Form1denglu.main.SQL);
                            try
                            {
                                string cmdText = "select yukuan from yucunkuan where danwei=? and biaozhi= '1' ";
                                // The balance is found by the unit in comboBox3 among yucunkuan
                                // rows whose biaozhi is '1'.
                                OleDbCommand command = chuangjianmingling(cmdText, connection, new object[] { this.comboBox3.Text.Trim() });
                                connection.Open();
                                OleDbDataReader reader3 = command.ExecuteReader();
                                while (reader3.Read())
                                {
                                    // With more than one matching row, the last one read is used.
                                    yuanyukuan = reader3.GetDouble(0);
                                }
                                reader3.Close();
                                connection.Close();
                            }
                            catch
                            {
                            }
                            finally
                            {
                                connection.Close();
                            }
                            if (yuanyukuan != 0.044)
                            {
                                // The new balance is the old balance minus textBox9. Example: 500
                                // with a fee of 120 gives 380. A fee larger than the balance gives
                                // a negative value, which is written as it is.
                                double xianyukuan = yuanyukuan - double.Parse(this.textBox9.Text.Trim());
                                // With zongzhongshoufei "1", the deduction happens on a
                                // first-weighing save that has label21 set and label23 empty.
                                // Otherwise it happens when a positive net weight is saved. The
                                // setting chooses which of the two saves takes the charge.
                                if (Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    if ((this.label23.Text.Trim().Length <= 0) && (this.label21.Text.Trim().Length > 0))
                                    {
                                        // Danwei and yucunkuan are updated on separate
                                        // connections, and each swallows its own error. One update
                                        // can succeed while the other fails, and the message below
                                        // is shown either way.
                                        OleDbConnection danweiconnection = new OleDbConnection(Form1denglu.main.SQL);
                                        try
                                        {
                                            danweiconnection.Open();
                                            string sql = "UPDATE Danwei set  yukuan= ?  where danweiname=?";
                                            // Danwei is matched on danweiname, using the same
                                            // comboBox3 text as the balance read.
                                            OleDbCommand command = chuangjianmingling(sql, danweiconnection, new object[] { xianyukuan, this.comboBox3.Text.Trim() });
                                            command.ExecuteNonQuery();
                                            danweiconnection.Close();
                                        }
                                        catch
                                        {
                                        }
                                        finally
                                        {
                                            danweiconnection.Close();
                                        }
                                        OleDbConnection yucunkuanconnection = new OleDbConnection(Form1denglu.main.SQL);
                                        try
                                        {
                                            yucunkuanconnection.Open();
                                            string sql = "UPDATE yucunkuan set  yukuan= ?  where danwei=? and biaozhi='1' ";
                                            OleDbCommand command = chuangjianmingling(sql, yucunkuanconnection, new object[] { xianyukuan, this.comboBox3.Text.Trim() });
                                            command.ExecuteNonQuery();
                                            yucunkuanconnection.Close();
                                        }
                                        catch
                                        {
                                        }
                                        finally
                                        {
                                            yucunkuanconnection.Close();
                                        }
                                        // The message shows the computed values, not values read
                                        // back from the database.
                                        MessageBox.Show("原来余款:" + yuanyukuan + " 支出: " + this.textBox9.Text.Trim() + " 现在余款: " + xianyukuan);
                                    }
                                }
                                else if ((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text.Trim()) > 0.0))
                                {
                                    // These are the same two updates for the net-weight case.
                                    // label23 is parsed as it is, and text that double.Parse
                                    // rejects throws to the method's outer catch.
                                    OleDbConnection danweiconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    try
                                    {
                                        danweiconnection.Open();
                                        string sql = "UPDATE Danwei set  yukuan= ?  where danweiname=?";
                                        OleDbCommand command = chuangjianmingling(sql, danweiconnection, new object[] { xianyukuan, this.comboBox3.Text.Trim() });
                                        command.ExecuteNonQuery();
                                        danweiconnection.Close();
                                    }
                                    catch
                                    {
                                    }
                                    finally
                                    {
                                        danweiconnection.Close();
                                    }
                                    OleDbConnection yucunkuanconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    try
                                    {
                                        yucunkuanconnection.Open();
                                        string sql = "UPDATE yucunkuan set  yukuan= ?  where danwei=? and biaozhi='1' ";
                                        OleDbCommand command = chuangjianmingling(sql, yucunkuanconnection, new object[] { xianyukuan, this.comboBox3.Text.Trim() });
                                        command.ExecuteNonQuery();
                                        yucunkuanconnection.Close();
                                    }
                                    catch
                                    {
                                    }
                                    finally
                                    {
                                        yucunkuanconnection.Close();
                                    }
                                    // The same message appears here after the net-weight
                                    // deduction.
                                    MessageBox.Show("原来余款:" + yuanyukuan + " 支出: " + this.textBox9.Text.Trim() + " 现在余款: " + xianyukuan);
                                }
                            }
                        }
                    }
                }
                // checkBox2 adds one more record after the main save. On the gross side the gross
                // weight becomes a tare-only row, and on the tare side the tare becomes a
                // gross-only row, both with a serial from the gongsi counter.
                if (this.checkBox2.Checked)
                {
                    string cmdText = "";
                    object[] canshu = new object[0];
                    if (this.maopi.Equals("mz"))
                    {
                        try
                        {
                            // Nothing happens unless label23 holds a positive number. Errors not
                            // reported inside are swallowed by the empty catch at the end of this
                            // block.
                            if ((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text.Trim()) > 0.0))
                            {
                                string tishi = "";
                                // tishi gets a note with label22 and the kgdun text only when
                                // label45 contains "预存". Otherwise an empty string is passed.
                                if (this.label45.Text.Contains("预存"))
                                {
                                    tishi = "该车已预存皮重: " + this.label22.Text + " " + Form1denglu.main.kgdun;
                                }
                                string tishijieguo = "8";
                                // The dialog receives str, the three weight labels, tishi and the
                                // tare time.
                                Duocizhuangxie xie = new Duocizhuangxie(str, this.label21.Text, this.label22.Text, this.label23.Text, tishi, this.pizhongshijianl.Text);
                                // The dialog reports its choice through tishijieguo. Its starting value
                                // "8" just means "no choice". Only "1" creates the extra record.
                                xie.ShowDialog(this, ref tishijieguo);
                                if (tishijieguo == "1")
                                {
                                    int zuida;
                                    string liushuihao = "";
                                    OleDbConnection chaxunconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    OleDbConnection gengxinconnection = new OleDbConnection(Form1denglu.main.SQL);
                                    try
                                    {
                                        // ExecuteScalar returns the first column of the first row,
                                        // so only one gongsi row's zuida is used.
                                        string chaxunsql = "select zuida from gongsi  ";
                                        OleDbCommand chaxuncommand = new OleDbCommand(chaxunsql, chaxunconnection);
                                        chaxunconnection.Open();
                                        // Reads the shared serial counter from gongsi and
                                        // increments it. The (int) cast needs zuida to come back
                                        // as a 32-bit integer; any other type throws, and the
                                        // catch reports it. The range is 0 to 9999998:
                                        // 9999997 + 1 gives 9999998, which is kept, and 9999998 +
                                        // 1 gives 9999999, which wraps to 0.
                                        zuida = ((int)chaxuncommand.ExecuteScalar()) + 1;
                                        if (zuida > 9999998)
                                        {
                                            zuida = 0;
                                        }
                                        chaxunconnection.Close();
                                        // The new value is written back as a quoted literal. The
                                        // counter has moved on even if the insert below later
                                        // fails.
                                        string gengxinsql = "UPDATE  gongsi set  zuida='" + zuida + "' ";
                                        gengxinconnection.Open();
                                        OleDbCommand gengxincommand = new OleDbCommand(gengxinsql, gengxinconnection);
                                        gengxincommand.ExecuteNonQuery();
                                        gengxinconnection.Close();
                                        // The serial number is today's date in "yyyy-MM-dd " form,
                                        // with the trailing space, followed by the counter padded
                                        // to 7 digits. A counter of 42 gives "0000042" after the
                                        // space. If any step above throws, the catch reports it and
                                        // nothing is inserted.
                                        liushuihao = DateTime.Now.ToString("yyyy-MM-dd ") + zuida.ToString().PadLeft(7, '0');
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("保存失败：" + ex.Message);
                                        return;
                                    }
                                    finally
                                    {
                                        chaxunconnection.Close();
                                        gengxinconnection.Close();
                                    }
                                    if (this.textBox5.Text.Trim().Length == 0)
                                    {
                                        this.textBox5.Text = "0";
                                    }
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // The extra row stores the gross weight label21 in
                                        // pizhong, with pizhongsibangl and the tare time in both
                                        // time columns, and wancheng '2'. Fees, deductions and
                                        // lingkou are literal zeros. 17 values fill 17 markers.
                                        // With label21 "15,200" in kg mode, pizhong is 15200.
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,'0','0','0',' ','0','0','2',?,?,'0',?,?,'零',?,?)";
                                        canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label21.Text.Trim().Replace(",", "")), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                    }
                                    else if (Form1denglu.main.kgdun == "吨")
                                    {
                                        // In 吨 mode only label21 is scaled, so 15.2 becomes 15200.
                                        // The three tonne branches are the same here because
                                        // lingkou is a literal.
                                        if (Form1denglu.main.gongshikouzhong == "%")
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,'0','0','0',' ','0','0','2',?,?,'0',?,?,'零',?,?)";
                                            canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                        else if (Form1denglu.main.gongshikouzhong == "相乘")
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,'0','0','0',' ','0','0','2',?,?,'0',?,?,'零',?,?)";
                                            canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                        else
                                        {
                                            cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,'0',?,'0','',?,?,?,?,'零',?,?,'0','0','0',' ','0','0','2',?,?,'0',?,?,'零',?,?)";
                                            canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label21.Text.Trim().Replace(",", "")) * 1000.0), this.pizhongsibangl.Text.Trim(), this.pizhongshijianl.Text.Trim(), this.pizhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                        }
                                    }
                                    // A failed insert is reported and the method returns. The
                                    // counter has already moved on, so that number is not used
                                    // again.
                                    OleDbConnection connection = new OleDbConnection(Form1denglu.main.SQL);
                                    try
                                    {
                                        OleDbCommand command = chuangjianmingling(cmdText, connection, canshu);
                                        connection.Open();
                                        command.ExecuteNonQuery();
                                        connection.Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("保存失败：" + ex.Message);
                                        return;
                                    }
                                    finally
                                    {
                                        connection.Close();
                                    }
                                    // On success checkBox2 is cleared and disabled, so the extra
                                    // record is made at most once until other code enables the box
                                    // again.
                                    MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + this.label21.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                    this.checkBox2.Checked = false;
                                    this.checkBox2.Enabled = false;
                                }
                                else
                                {
                                    // Any dialog result other than "1" also clears and disables
                                    // checkBox2, then reports that only the net save was kept.
                                    this.checkBox2.Checked = false;
                                    this.checkBox2.Enabled = false;
                                    MessageBox.Show("保存净重成功！", "取消同时存为皮重");
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (this.maopi.Equals("pz"))
                    {
                        // The tare side shows no dialog. With a positive net, it stores the tare
                        // label22 as maozhong in a wancheng '0' row, which is the state the gross
                        // path counts.
                        try
                        {
                            if ((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text.Trim()) > 0.0))
                            {
                                int zuida;
                                string gengxinsql;
                                string liushuihao = "";
                                OleDbConnection chaxunconnection = new OleDbConnection(Form1denglu.main.SQL);
                                OleDbConnection gengxinconnection = new OleDbConnection(Form1denglu.main.SQL);
                                try
                                {
                                    string chaxunsql = "select zuida from gongsi  ";
                                    OleDbCommand chaxuncommand = new OleDbCommand(chaxunsql, chaxunconnection);
                                    chaxunconnection.Open();
                                    // The counter step is the same as on the gross side: read, add
                                    // one, wrap values above 9999998 to 0, and write back.
                                    zuida = ((int)chaxuncommand.ExecuteScalar()) + 1;
                                    if (zuida > 9999998)
                                    {
                                        zuida = 0;
                                    }
                                    chaxunconnection.Close();
                                    gengxinsql = "UPDATE  gongsi set  zuida='" + zuida + "' ";
                                    gengxinconnection.Open();
                                    OleDbCommand gengxincommand = new OleDbCommand(gengxinsql, gengxinconnection);
                                    gengxincommand.ExecuteNonQuery();
                                    gengxinconnection.Close();
                                    // A failed counter step is reported in the catch and nothing is
                                    // inserted.
                                    liushuihao = DateTime.Now.ToString("yyyy-MM-dd ") + zuida.ToString().PadLeft(7, '0');
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("保存失败：" + ex.Message);
                                    // A counter failure returns before anything is inserted,
                                    // skipping the close step and the reset of checkBox1.
                                    return;
                                }
                                finally
                                {
                                    chaxunconnection.Close();
                                    gengxinconnection.Close();
                                }
                                if (this.textBox5.Text.Trim().Length == 0)
                                {
                                    this.textBox5.Text = "0";
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // 17 markers: label22 goes to maozhong, maozhongsibangl to
                                    // maozhongsibang, and maozhongshijianl to both time columns.
                                    // Example in 吨 mode: label22 6.8 is stored as 6800.
                                    cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,'0','0','0',' ','0','0','0',?,?,'0',?,?,'零',?,?)";
                                    canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), double.Parse(this.label22.Text.Trim().Replace(",", "")), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                }
                                else if (Form1denglu.main.kgdun == "吨")
                                {
                                    if (Form1denglu.main.gongshikouzhong == "%")
                                    {
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,'0','0','0',' ','0','0','0',?,?,'0',?,?,'零',?,?)";
                                        canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相乘")
                                    {
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,'0','0','0',' ','0','0','0',?,?,'0',?,?,'零',?,?)";
                                        canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                    }
                                    else
                                    {
                                        cmdText = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(?,?,?,?,?,'0','0',?,'',?,?,?,'零',?,?,'0','0','0',' ','0','0','0',?,?,'0',?,?,'零',?,?)";
                                        canshu = new object[] { liushuihao, str.Trim(), this.comboBox2.Text.Trim(), this.comboBox3.Text.Trim(), (double.Parse(this.label22.Text.Trim().Replace(",", "")) * 1000.0), this.maozhongsibangl.Text.Trim(), this.maozhongshijianl.Text.Trim(), this.maozhongshijianl.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.textBox11.Text.Trim(), this.textBox12.Text.Trim(), this.textBox4.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox4.Text.Trim(), this.textBox3.Text.Trim(), Form1denglu.main.zhibanliushuihao };
                                    }
                                }
                                OleDbConnection connection = new OleDbConnection(Form1denglu.main.SQL);
                                try
                                {
                                    OleDbCommand command = chuangjianmingling(cmdText, connection, canshu);
                                    connection.Open();
                                    command.ExecuteNonQuery();
                                    connection.Close();
                                }
                                catch (Exception ex)
                                {
                                    // An insert failure is reported and the method returns,
                                    // skipping the close step.
                                    MessageBox.Show("保存失败：" + ex.Message);
                                    return;
                                }
                                finally
                                {
                                    connection.Close();
                                }
                                // Unlike the gross side, checkBox2 stays checked and enabled after
                                // this save.
                                MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + this.label22.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // With baocunguanbi "1", the form closes after the save unless label23 holds a
                // positive number. Examples: label23 "" or "0" shows the message and closes, while
                // "3.5" stays open. When label23 is not empty and double.Parse rejects it, the
                // outer catch runs.
                if ((Form1denglu.main.baocunguanbi == "1") && ((this.label23.Text.Trim().Length <= 0) || !(double.Parse(this.label23.Text.Trim()) > 0.0)))
                {
                    MessageBox.Show("保存成功!");
                    base.Close();
                }
                // checkBox1 is cleared and disabled on every path that reaches the end, including
                // right after Close.
                this.checkBox1.Checked = false;
                this.checkBox1.Enabled = false;
            }
            catch (Exception ex)
            {
                // This catches anything not handled inside, such as a failing validation parse or
                // a value array built outside an inner try. Nothing after the failing step runs.
                MessageBox.Show("保存失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Builds an OleDbCommand on the given connection without opening it. Values are added in
        /// array order, each named "?", and OleDb fills the markers by position, so the array must
        /// follow the marker order. A count mismatch only shows when the command runs.
        /// </summary>
        private static OleDbCommand chuangjianmingling(string sql, OleDbConnection connection, object[] canshu)
        {
            OleDbCommand command = new OleDbCommand(sql, connection);
            foreach (object zhi in canshu)
            {
                // Each value goes through Convert.ToString first, so numbers are sent as text in
                // the current culture: 12500.0 becomes "12500", and a null element becomes an
                // empty string. AddWithValue with a string makes a string parameter.
                command.Parameters.AddWithValue("?", Convert.ToString(zhi));
            }
            // The caller opens the connection and runs the command. This method neither executes
            // nor disposes it.
            return command;
        }
    }
}
