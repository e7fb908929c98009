/*
 * Runs one weighing on this form and prices it. queding reads the two scale readings from
 * Form1denglu.main.getshuju and getshuju2 and picks one scale. It puts the reading into the gross
 * label (label21) when maopi is "mz" or the tare label (label22) when it is "pz". Once both are
 * present it computes the net weight in label23. With deduction switched on, shizhong derives the
 * after-deduction weight in label38, and Daxie.daxie renders the weight text into label25. shoufei
 * then prices the weight into textBox9 and zhekoujisuan adjusts the last digit of that fee.
 * button4_Click drives the whole sequence and then optionally captures photos under a serial
 * number. The fields shijikouliang, zhongliang and chexingjine carry state between these methods,
 * and every setting is read as a string from the shared Form1denglu.main object.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;



namespace JALBELIO
{
    public partial class Qiyeban : ImeForm
    {
        /// <summary>
        /// Returns the net weight after deduction as text and, as side effects, sets label38,
        /// shijikouliang (amount deducted) and zhongliang (per-unit coefficient).
        /// Form1denglu.main.gongshikouzhong picks the rule: "相乘" multiplies a quantity by an item
        /// coefficient, "相加" subtracts textBox5 as a weight, and any other value subtracts textBox5
        /// as a percentage. queding parses the returned string back to a double, so the return
        /// format must stay parseable.
        /// </summary>
        private string shizhong(double jingzhong)
        {
            // Stays 0 when deduction is switched off or when a parse fails before assignment, so
            // the caller then gets "0" (or "0.00" and so on) and falls back to the plain net
            // weight for label25.
            double shizhongz = 0;
            try
            {
                // Deduction applies only when qiyonglingkou is exactly "1" after trimming;
                // otherwise label38 just copies the net weight (see the final else).
                if (Form1denglu.main.qiyonglingkou.Trim().Equals("1"))
                {
                    if (Form1denglu.main.gongshikouzhong.Trim().Equals("相乘"))
                    {
                        // A zero quantity means nothing is deducted, so label38 mirrors the net in
                        // label23. An empty textBox5 would make double.Parse throw into the outer
                        // catch, which is why queding writes "0" into it before calling here.
                        if (double.Parse(textBox5.Text.Trim()) == 0)
                        {
                            // label23 is the net-weight label, so after deduction equals net when
                            // nothing is removed.
                            label38.Text = label23.Text.Trim();
                            shijikouliang = "0";
                            zhongliang = "0";
                        }
                        else if (comboBox1.Text.Trim().Length == 0)
                        {
                            // With no item chosen in comboBox1, the textBox5 value is itself the
                            // weight to remove. Example: jingzhong 1000, textBox5 "25",
                            // zhongliangweishu "2" gives label38 "975.00" and shijikouliang
                            // "25.00".
                            double kouliang = double.Parse(textBox5.Text.Trim());
                            shizhongz = jingzhong - kouliang;
                            // The format string is built as "F" plus the configured digit count,
                            // for example "F2" gives two fixed decimals.
                            label38.Text = shizhongz.ToString("F" + Form1denglu.main.zhongliangweishu);
                            shijikouliang = kouliang.ToString("F" + Form1denglu.main.zhongliangweishu);
                            zhongliang = "0";
                        }
                        else
                        {
                            // Looks up the coefficient stored for the chosen item. OleDb
                            // parameters are positional, so the single "?" is bound from the one
                            // parameter added below regardless of its name.
                            string dsql = "select zhongliang from lingkoujiegou where lingkouwu=?";
                            OleDbConnection OleDbConn = new OleDbConnection(Form1denglu.main.SQL);
                            try
                            {
                                OleDbCommand OleDbCmd = new OleDbCommand(dsql, OleDbConn);
                                OleDbCmd.Parameters.AddWithValue("@lingkouwu", comboBox1.Text.Trim());
                                OleDbConn.Open();
                                OleDbDataReader reader = OleDbCmd.ExecuteReader();
                                // If several rows match, the last one read wins. If none match,
                                // zhongliang keeps whatever value it already held and that value
                                // is parsed below.
                                while (reader.Read())
                                {
                                    zhongliang = reader.GetString(0).Trim();
                                }
                                reader.Close();
                                OleDbConn.Close();
                                // The coefficient turns a count into a weight. Example: xishu 2.5
                                // and shuliang 4 give kouliang 10, so a net of 1000 becomes 990.
                                double xishu = double.Parse(zhongliang);
                                double shuliang = double.Parse(textBox5.Text.Trim());
                                double kouliang = 0;
                                // A zero coefficient falls back to treating the entered quantity
                                // as the weight itself, the same as the no-item branch.
                                if (xishu == 0)
                                {
                                    kouliang = shuliang;
                                }
                                else
                                {
                                    kouliang = xishu * shuliang;
                                }
                                shizhongz = jingzhong - kouliang;
                                shijikouliang = kouliang.ToString("F" + Form1denglu.main.zhongliangweishu);
                                label38.Text = shizhongz.ToString("F" + Form1denglu.main.zhongliangweishu);
                            }
                            catch { }
                            finally
                            {
                                // Runs whether or not the lookup succeeded. Any exception in the
                                // try block is dropped by the empty catch, which leaves label38
                                // unchanged for this call.
                                OleDbConn.Close();
                            }
                        }
                    }
                    else if (Form1denglu.main.gongshikouzhong.Trim().Equals("相加"))
                    {
                        // Additive mode ignores any item coefficient, so zhongliang is reset to
                        // "0".
                        zhongliang = "0";
                        shizhongz = jingzhong - double.Parse(textBox5.Text.Trim());
                        // In kg mode the values are written with default double formatting (no
                        // fixed decimal count); otherwise the configured "F" digits are used.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            shijikouliang = double.Parse(textBox5.Text.Trim()).ToString();
                            label38.Text = shizhongz.ToString();
                        }
                        else
                        {
                            shijikouliang = double.Parse(textBox5.Text.Trim()).ToString("F" + Form1denglu.main.zhongliangweishu);
                            label38.Text = shizhongz.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    else
                    {
                        //按百分比扣重
                        zhongliang = "0";
                        shizhongz = jingzhong - jingzhong * double.Parse(textBox5.Text.Trim()) / 100;
                        shijikouliang = (jingzhong * double.Parse(textBox5.Text.Trim()) / 100).ToString("F" + Form1denglu.main.zhongliangweishu);
                        label38.Text = shizhongz.ToString("F" + Form1denglu.main.zhongliangweishu);
                    }
                    // Applied after whichever mode ran: a zero quantity with no item overrides the
                    // computed label text and resets both stored values to "0", so label38 shows
                    // the plain net.
                    if (double.Parse(textBox5.Text.Trim()) == 0 && comboBox1.Text.Trim().Length == 0)
                    {
                        zhongliang = "0";
                        shijikouliang = "0";
                        label38.Text = label23.Text.Trim();
                    }
                }
                else
                {
                    // Deduction is switched off, so the after-deduction label simply mirrors the
                    // net weight.
                    label38.Text = label23.Text.Trim();
                }
            }
            catch { }
            // In kg mode the result uses default formatting, so 975 returns "975". Otherwise it
            // uses fixed digits: with zhongliangweishu "3", 12.5 returns "12.500".
            if (Form1denglu.main.kgdun == "kg")
            {
                return shizhongz.ToString();
            }
            return shizhongz.ToString("F" + Form1denglu.main.zhongliangweishu);
        }

        /// <summary>
        /// Main weighing step, called from button4_Click. It validates the scale readings and
        /// chooses a scale, then fills gross or tare and computes net. After that it runs
        /// deduction, writes the weight text and prices the fee. Every exception inside is
        /// swallowed by the outer catch, so a failed parse anywhere stops the remaining steps
        /// without a message.
        /// </summary>
        public void queding()
        {
            try
            {
                // Both readings equal to the literal "000000" are taken to mean no data is
                // arriving from the instruments. The user is told to set up communication and the
                // form closes.
                if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
                {

                    MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！",
                              "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                    Close();
                }
                else if (double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
                {
                    MessageBox.Show("0 值为无效数值 不能称重！");
                }
                else
                {
                    // Both scales report a positive weight and none has been chosen yet, so the
                    // Chenghao dialog asks which to use and returns it through huoqu1. Calling
                    // queding again then runs with textBox10 filled, letting the later branches
                    // read the named scale.
                    if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && textBox10.Text.Trim().Length == 0)
                    {
                        try
                        {
                            string huoqu1 = "";
                            Chenghao s1 = new Chenghao(name);
                            s1.ShowDialog(this, ref huoqu1);
                            textBox10.Text = huoqu1;
                            queding();

                        }
                        catch { }
                    }
                    else if (Form1denglu.main.qiyongwending == "0" || Form1denglu.main.toolStripLabel1.Enabled == true || Form1denglu.main.toolStripLabel10.Enabled == true)
                    {

                        // Reached only if the check above allowed it: stability checking is off
                        // (qiyongwending "0") or toolStripLabel1 or toolStripLabel10 on the main
                        // form is enabled. Otherwise the final else reports that the weight is not
                        // stable.
                        try
                        {
                            // "mz" writes the reading into the gross label21 and "pz" into the
                            // tare label22. With any other maopi value neither block runs, and
                            // only the deduction and fee steps below use the existing labels.
                            if (this.maopi.Equals("mz"))
                            {
                                // Scale choice: exactly one positive reading selects that scale
                                // and records "1号秤" or "2号秤" in textBox10. When both are positive,
                                // the earlier dialog's choice in textBox10 decides (the later
                                // else-if branches).
                                if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                {
                                    textBox10.Text = "1号秤";
                                    // When xiaoshuweis is not "1", the raw reading is shown as is.
                                    // When it is "1", the unit decides: "kg" keeps the raw value
                                    // and "吨" divides by 1000 with fixed digits, for example 15230
                                    // becomes "15.23" with two digits. For any other unit text,
                                    // label21 is left unchanged.
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        this.label21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label21.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }
                                else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                {
                                    // Same unit handling as the scale-1 branch above, applied to
                                    // the second reading.
                                    textBox10.Text = "2号秤";
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        this.label21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label21.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }
                                else if (textBox10.Text.Trim() == "1号秤")
                                {
                                    // Both scales positive and scale 1 was chosen in the dialog:
                                    // same conversion rules, using the first reading.
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        this.label21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label21.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }
                                else if (textBox10.Text.Trim() == "2号秤")
                                {
                                    //自动判断两个秤的哪个是称重状态   
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        // Both scales positive and scale 2 was chosen: same
                                        // conversion rules, using the second reading.
                                        this.label21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label21.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }
                                // A negative gross means the scale needs zeroing, and nothing else
                                // is recorded. If no branch above filled label21 and it is empty,
                                // this parse throws and the outer catch ends the weighing quietly.
                                if (double.Parse(label21.Text) < 0)
                                {
                                    MessageBox.Show("请置零后再进行称重！");
                                }
                                else
                                {
                                    // Stamps the gross with this.name and the current time, and
                                    // moves focus to button5 as the next action.
                                    this.maozhongsibangl.Text = this.name;
                                    this.maozhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    button5.Enabled = true;
                                    button5.BackColor = Color.PaleGreen;
                                    button5.Focus();
                                    // Net weight can only be computed once a tare is already
                                    // present. Commas are stripped because displayed values may
                                    // carry group separators. Example: 15230 − 5100 gives 10130.
                                    if (this.label22.Text.Trim().Length > 0)
                                    {
                                        label2.Text = "过磅单";
                                        double jingzhong = (double.Parse(label21.Text.Replace(",", "").Trim()) - double.Parse(label22.Text.Replace(",", "").Trim()));
                                        // A zero or negative net means gross is not above tare.
                                        // The user may swap the two labels, so gross 5100 with
                                        // tare 15230 becomes 15230 − 5100 = 10130 in label23.
                                        if (jingzhong <= 0)
                                        {
                                            if (MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                            {
                                                string huan1 = "";
                                                string huan2 = "";
                                                huan1 = label21.Text.Trim();
                                                huan2 = label22.Text.Trim();
                                                label21.Text = huan2;
                                                label22.Text = huan1;
                                                double jingzhong1 = (double.Parse(label21.Text.Replace(",", "").Trim()) - double.Parse(label22.Text.Replace(",", "").Trim()));

                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    label23.Text = jingzhong1.ToString();

                                                }
                                                else
                                                {
                                                    label23.Text = jingzhong1.ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                            }
                                            else
                                            {
                                                // Declining the swap clears the whole entry, resets
                                                // textBox3 to the zimu prefix, resets the fee to
                                                // "0", disables button5, re-enables button4 and puts
                                                // the caret at the end of textBox3.
                                                this.comboBox4.Text = "";
                                                this.label21.Text = "";
                                                this.label22.Text = "";
                                                this.textBox3.Text = Form1denglu.main.zimu.Trim();
                                                this.comboBox2.Text = "";
                                                this.comboBox3.Text = "";
                                                this.maozhongshijianl.Text = "";
                                                this.pizhongshijianl.Text = "";
                                                this.label25.Text = "";
                                                button4.Enabled = true;
                                                button5.Enabled = false;
                                                this.label23.Text = "";
                                                this.label29.Text = "";
                                                label31.Text = "";
                                                comboBox5.Text = "";
                                                comboBox6.Text = "";
                                                button5.BackColor = Color.Transparent;
                                                this.pizhongshijianl.Text = "";
                                                this.pizhongsibangl.Text = "";
                                                this.maozhongsibangl.Text = "";
                                                textBox9.Text = "0";
                                                this.liushuihaol.Text = "";
                                                checkBox1.Enabled = false;
                                                checkBox2.Enabled = false;
                                                checkBox1.Checked = false;
                                                checkBox2.Checked = false;
                                                textBox3.Focus();
                                                textBox3.SelectionStart = textBox3.Text.Length;
                                            }
                                        }
                                        else
                                        {
                                            // Normal case: net is positive and is written with the
                                            // same kg or fixed-digit rule used elsewhere.
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                label23.Text = jingzhong.ToString();

                                            }
                                            else
                                            {
                                                label23.Text = jingzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }
                                            button5.Enabled = true;
                                            button5.Focus();
                                            button5.BackColor = Color.PaleGreen;
                                        }
                                    }
                                }
                            }
                            else if (this.maopi.Equals("pz"))
                            {
                                // Tare path: the same scale choice and unit conversion as the
                                // gross path, but the target is label22.
                                if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                {
                                    textBox10.Text = "1号秤";
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        this.label22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label22.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }
                                else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                {
                                    // The second scale alone is positive, so it is recorded as the
                                    // chosen scale and its reading becomes the tare.
                                    textBox10.Text = "2号秤";
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        this.label22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label22.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }
                                else if (textBox10.Text == "1号秤")
                                //自动判断两个秤的哪个是称重状态
                                {
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        // Both scales positive and scale 1 chosen: the first
                                        // reading becomes the tare.
                                        this.label22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label22.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }
                                else if (textBox10.Text == "2号秤")
                                {
                                    //自动判断两个秤的哪个是称重状态
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        // Both scales positive and scale 2 chosen: the second
                                        // reading becomes the tare.
                                        this.label22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.label22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                        }
                                        else if (Form1denglu.main.kgdun == "吨")
                                        {
                                            this.label22.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                }

                                // A negative tare reading asks the user to zero the instrument;
                                // nothing is stamped.
                                if (double.Parse(label22.Text) < 0)
                                {
                                    MessageBox.Show("请按仪表的置零键后再进行称重！");
                                }
                                else
                                {
                                    //将称重时间显示
                                    this.pizhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    // Stamps the tare with this.name; button5 becomes available to
                                    // save a pending record.
                                    this.pizhongsibangl.Text = this.name;

                                    button5.Enabled = true;//可以预存
                                    button5.BackColor = Color.PaleGreen;
                                    // Net is computed only if a gross was taken earlier. Note that
                                    // this check uses the raw length of label21, not the trimmed
                                    // length.
                                    if (this.label21.Text.Length > 0)
                                    {
                                        label2.Text = "过磅单";
                                        // The subtraction is always gross minus tare, even though
                                        // this path records the tare, so a tare reading heavier
                                        // than the stored gross triggers the swap prompt.
                                        double jingzhong = (double.Parse(label21.Text.Replace(",", "").Trim()) - double.Parse(label22.Text.Replace(",", "").Trim()));
                                        if (jingzhong <= 0)
                                        {
                                            // Swapping puts the larger value into the gross
                                            // label21 and recomputes the net.
                                            if (MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                            {
                                                string huan1 = "";
                                                string huan2 = "";
                                                huan1 = label21.Text.Trim();
                                                huan2 = label22.Text.Trim();
                                                label21.Text = huan2.Trim();
                                                label22.Text = huan1.Trim();

                                                double jingzhong1 = (double.Parse(label21.Text.Replace(",", "").Trim()) - double.Parse(label22.Text.Replace(",", "").Trim()));
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    label23.Text = jingzhong1.ToString();

                                                }
                                                else
                                                {
                                                    label23.Text = jingzhong1.ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                            }

                                            else
                                            {
                                                //复位
                                                this.comboBox4.Text = "";
                                                // Declining clears the entry form the same way as
                                                // the gross path, leaving textBox3 holding only the
                                                // zimu prefix.
                                                this.label21.Text = "";
                                                this.label22.Text = "";
                                                this.textBox3.Text = Form1denglu.main.zimu.Trim();
                                                this.comboBox2.Text = "";
                                                this.comboBox3.Text = "";
                                                this.pizhongshijianl.Text = "";
                                                this.label25.Text = "";
                                                button4.Enabled = true;
                                                button5.Enabled = false;
                                                this.label23.Text = "";
                                                this.label29.Text = "";
                                                this.label31.Text = "";
                                                textBox9.Text = "0";
                                                this.maozhongshijianl.Text = "";
                                                this.maozhongsibangl.Text = "";
                                                this.liushuihaol.Text = "";
                                                checkBox1.Enabled = false;
                                                checkBox2.Enabled = false;
                                                checkBox1.Checked = false;
                                                checkBox2.Checked = false;
                                                comboBox5.Text = "";
                                                comboBox6.Text = "";
                                                button5.BackColor = Color.Transparent;
                                                textBox3.Focus();
                                                textBox3.SelectionStart = textBox3.Text.Length;
                                            }
                                        }
                                        else
                                        {

                                            // Positive net formatted by the kg or fixed-digit
                                            // rule, and button5 is highlighted for the next step.
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                label23.Text = jingzhong.ToString();

                                            }
                                            else
                                            {
                                                label23.Text = jingzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }
                                            button5.Enabled = true;
                                            button5.BackColor = Color.PaleGreen;
                                            button5.Focus();
                                        }
                                    }
                                }
                            }
                            // With no deduction quantity, the after-deduction label simply equals
                            // the net. shizhong also sets this below when deduction is enabled.
                            if (textBox5.Text.Trim().Length == 0 || double.Parse(textBox5.Text.Trim()) == 0)
                            {
                                label38.Text = label23.Text.Trim();
                            }
                            //开启扣重
                            if (Form1denglu.main.qiyonglingkou == "1")
                            {
                                // shizhong parses textBox5 unconditionally, so blank becomes "0"
                                // before it is called.
                                if (textBox5.Text.Trim().Length == 0)
                                {
                                    textBox5.Text = "0";
                                }
                                double shizhongz = 0;
                                // shizhong runs only for a positive net, and its string result is
                                // parsed back to a number. With a blank or non-positive net,
                                // shizhongz stays 0.
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    shizhongz = double.Parse(shizhong(double.Parse(label23.Text.Trim().Replace(",", ""))));
                                }
                                // A negative after-deduction weight is rejected: the message is
                                // shown, qingchu runs, the fee is reset to "0" and textBox3 is
                                // restored to the zimu prefix with the caret at its end.
                                if (label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) < 0)
                                {
                                    MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                                    qingchu();
                                    textBox9.Text = "0";
                                    textBox3.Text = Form1denglu.main.zimu.Trim();
                                    textBox3.Focus();
                                    textBox3.SelectionStart = textBox3.Text.Length;
                                }

                                // label25 takes the Daxie.daxie text of the after-deduction weight
                                // when it is positive, and otherwise of the plain net.
                                if (shizhongz > 0)
                                {
                                    label25.Text = (Daxie.daxie(shizhongz));
                                }
                                else if (label23.Text.Trim().Length > 0)
                                {
                                    label25.Text = (Daxie.daxie(double.Parse(label23.Text.Trim())));
                                }
                            }
                            else if (label23.Text.Trim().Length > 0)
                            {
                                label25.Text = (Daxie.daxie(double.Parse(label23.Text.Trim())));
                            }
                            //开启扣重
                            if (Form1denglu.main.qiyonglingkou == "1")
                            {
                                // Fees are computed when kaiqishoufei is anything but "0" or when
                                // unit pricing is on. zongzhongshoufei "1" charges on the gross
                                // label21; otherwise the charge is on the after-deduction label38
                                // here, or on the net label23 when deduction is off.
                                if (!Form1denglu.main.kaiqishoufei.Equals("0") || Form1denglu.main.qiyongdanjia.Equals("1"))
                                {
                                    if (Form1denglu.main.zongzhongshoufei.Equals("1"))
                                    {
                                        //总重

                                        if (label21.Text.Trim().Length > 0)
                                        {
                                            // Gross-weight basis: the gross is charged regardless
                                            // of tare or deduction.
                                            shoufei(double.Parse(label21.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                    else
                                    {

                                        if (label38.Text.Trim().Length > 0)
                                        {
                                            // After-deduction basis, used only while deduction is
                                            // enabled.
                                            shoufei(double.Parse(label38.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Same fee switch with deduction off, so the non-gross basis falls
                                // back to the net label23.
                                if (!Form1denglu.main.kaiqishoufei.Equals("0") || Form1denglu.main.qiyongdanjia.Equals("1"))
                                {
                                    if (Form1denglu.main.zongzhongshoufei.Equals("1"))
                                    {
                                        //总重

                                        if (label21.Text.Trim().Length > 0)
                                        {
                                            // Gross-weight basis with deduction off.
                                            shoufei(double.Parse(label21.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                    else
                                    {

                                        if (label23.Text.Trim().Length > 0)
                                        {
                                            // Net-weight basis with deduction off.
                                            shoufei(double.Parse(label23.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                }
                            }
                            // fangshu runs after pricing on every path that gets this far without
                            // an exception, including the branches where no fee was computed.
                            fangshu();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Stability checking is on and neither toolbar label is enabled, so
                        // nothing is recorded.
                        MessageBox.Show("重量不稳定！");
                    }
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Weighs via queding, then, when shipin is "1", captures images tagged with a serial
        /// number, the plate text and the weight just recorded.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            queding();

            //打开拍照功能
            if (Form1denglu.main.shipin == "1")
            {
                //生成流水号


                this.label44.Text = "";
                // A new serial is made when none exists yet or when the current one contains "预存";
                // otherwise the existing serial is reused.
                if (this.liushuihaol.Text.Trim().Length == 0 || this.liushuihaol.Text.Contains("预存"))
                {
                    OleDbConnection OleDbConn = new OleDbConnection(Form1denglu.main.SQL);
                    try
                    {
                        string dsql = "select zuida from gongsi";
                        OleDbCommand OleDbCmd = new OleDbCommand(dsql, OleDbConn);
                        OleDbConn.Open();
                        // The next number is zuida + 1, and the (int) cast requires the column to
                        // come back as a 32-bit integer. On any failure the catch leaves label44
                        // empty. Example: zuida 41 produces the current date plus "0000042".
                        int xuhao = (int)OleDbCmd.ExecuteScalar() + 1;
                        OleDbConn.Close();
                        label44.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + xuhao.ToString().PadLeft(7, '0');
                    }
                    catch { }
                    finally
                    {
                        OleDbConn.Close();
                    }
                }
                else
                {
                    this.label44.Text = this.liushuihaol.Text.Trim();
                }



                // The plate text is the prefix in chehaoBox followed by the rest typed in
                // textBox3.
                string cheshi = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                // A gross weighing captures with tag "mao" and the gross weight, and any other
                // weighing with "pi" and the tare weight. maopibangfei records which one was
                // taken.
                if (this.maopi == "mz")
                {
                    //开启视频功能采集了毛
                    Form1denglu.main.zhuatupian("mao", label44.Text, cheshi, this.label21.Text);
                    Form1denglu.main.maopibangfei = "mao";

                }
                else
                {
                    //开启视频功能采集了皮
                    Form1denglu.main.zhuatupian("pi", label44.Text, cheshi, this.label22.Text);
                    Form1denglu.main.maopibangfei = "pi";
                }
            }
        }

        /// <summary>
        /// Computes the fee for jifeizhong into textBox9, using textBox4 as the unit price, then
        /// calls zhekoujisuan in every branch except the fixed vehicle-type fee.
        /// </summary>
        private void shoufei(double jifeizhong)
        {
            // jinexiaoshuwei chooses 0, 1 or 2 decimals for computed fees; any value other than
            // "1" or "2" gives whole numbers.
            string format = "f0";
            if (Form1denglu.main.jinexiaoshuwei == "1")
            {
                format = "f1";
            }
            else if (Form1denglu.main.jinexiaoshuwei == "2")
            {
                format = "f2";
            }
            // Divisor that converts weight into the pricing unit. Weights in kg priced per ton
            // divide by 1000, so 12000 kg at price 5 gives 12 × 5 = 60. Ton weights and kg priced
            // per kg use 1.
            double jiagebishu = 1;
            if (Form1denglu.main.kgdun == "kg")
            {
                if (Form1denglu.main.kgdunshoufei == "kg")
                {
                    jiagebishu = 1;
                }
                else
                {
                    jiagebishu = 1000;
                }
            }
            else if (Form1denglu.main.kgdun == "吨")
            {
                jiagebishu = 1;
            }
            // A fixed vehicle-type amount (chexingjine) replaces all other pricing when that
            // feature is on, a type is chosen and it is not the "代*磅*收*费" entry. The unit price is
            // shown as "0".
            if (Form1denglu.main.qiyongchexing == "1" && comboBox4.Text.Trim().Length > 0 && chexingjine > 0 && comboBox4.Text.Trim() != "代*磅*收*费")
            {
                textBox4.Text = "0";
                textBox9.Text = chexingjine.ToString();
            }
            else
            {
                // "代*磅*收*费" entry: shows the rate bilishoufei as the unit price, clears the
                // vehicle-type amount and flag, then checks weight bands in order with the first
                // match winning. The bands are baodi11–baodi12 (baodifei1), baodi21–baodi22
                // (baodifei2), fenduan7–fenduan9 (qian2) and fenduan11–fenduan13 (qian3). Example:
                // 30 units with no band matching and a rate of 4 gives 120.
                if (comboBox4.Text.Trim() == "代*磅*收*费")
                {
                    textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                    chexingjine = 0;
                    chexingjianse = false;
                    // Converting jifeizhong to text and back yields the same double; the division
                    // turns it into the pricing unit.
                    double jijialiang = (double.Parse(jifeizhong.ToString()) / jiagebishu);
                    if (jijialiang >= double.Parse(Form1denglu.main.baodi11) && jijialiang <= double.Parse(Form1denglu.main.baodi12))
                    {
                        textBox9.Text = Form1denglu.main.baodifei1;
                    }
                    else
                        if (jijialiang >= double.Parse(Form1denglu.main.baodi21) && jijialiang <= double.Parse(Form1denglu.main.baodi22))
                        {
                            textBox9.Text = Form1denglu.main.baodifei2;
                        }
                        else
                            if (jijialiang >= Form1denglu.main.fenduan7 && jijialiang <= Form1denglu.main.fenduan9)
                            {
                                textBox9.Text = Form1denglu.main.qian2.ToString();
                            }
                            else
                                if (jijialiang >= Form1denglu.main.fenduan11 && jijialiang <= Form1denglu.main.fenduan13)
                                {
                                    textBox9.Text = Form1denglu.main.qian3.ToString();
                                }
                                else
                                {
                                    double dabao = jijialiang * Form1denglu.main.bilishoufei;
                                    textBox9.Text = dabao.ToString(format);
                                }
                    zhekoujisuan(jifeizhong);
                }
                else
                {
                    // Unit pricing: with zhijiedanjia "1" the textBox4 value is the fee itself.
                    // Otherwise weight × price is charged with a minimum of one unit price, so 0.5
                    // t at 2 gives 1, which is raised to 2.
                    if (Form1denglu.main.qiyongdanjia == "1")
                    {
                        if (Form1denglu.main.zhijiedanjia == "1" && textBox4.Text.Trim().Length > 0)
                        {
                            textBox9.Text = (double.Parse(textBox4.Text.Trim())).ToString(format);
                        }
                        else if (Form1denglu.main.zhijiedanjia != "1" && textBox4.Text.Trim().Length > 0 && textBox4.Text.Trim().Length > 0 && double.Parse(textBox4.Text.Trim()) > 0)
                        {
                            double qian = (double.Parse(jifeizhong.ToString()) / jiagebishu) * (double.Parse(textBox4.Text.Trim()));
                            if (qian <= 1)
                            {
                                qian = double.Parse(textBox4.Text.Trim());
                            }
                            textBox9.Text = qian.ToString(format);
                        }
                    }
                    else if (Form1denglu.main.kaiqishoufei.Equals("1"))//开启标准收费
                    {
                        // Standard rate: weight × bilishoufei, with the same minimum rule, so any
                        // product of 1 or less becomes bilishoufei.
                        double qian = (double.Parse(jifeizhong.ToString()) / jiagebishu) * (Form1denglu.main.bilishoufei);
                        if (qian <= 1)
                        {
                            qian = Form1denglu.main.bilishoufei;
                        }
                        textBox9.Text = (qian).ToString(format);
                    }
                    else if (Form1denglu.main.kaiqishoufei.Equals("2"))//开启分段收费
                    {
                        // Band mode "2": the first band has no lower bound, so any weight up to
                        // baodi12 pays baodifei1. There is no fallback else, so a weight outside
                        // every band leaves textBox9 as it was.
                        double jijialiang = (double.Parse(jifeizhong.ToString()) / jiagebishu);
                        if (jijialiang <= double.Parse(Form1denglu.main.baodi12))
                        {
                            textBox9.Text = Form1denglu.main.baodifei1;
                        }
                        else
                            if (jijialiang >= double.Parse(Form1denglu.main.baodi21) && jijialiang <= double.Parse(Form1denglu.main.baodi22))
                        {
                            textBox9.Text = Form1denglu.main.baodifei2;
                        }
                        else
                            if (jijialiang >= Form1denglu.main.fenduan7 && jijialiang <= Form1denglu.main.fenduan9)
                        {
                            textBox9.Text = Form1denglu.main.qian2.ToString();
                        }
                        else
                            if (jijialiang >= Form1denglu.main.fenduan11 && jijialiang <= Form1denglu.main.fenduan13)
                        {
                            textBox9.Text = Form1denglu.main.qian3.ToString();
                        }
                    }
                    else if (Form1denglu.main.kaiqishoufei.Equals("3"))//开启大宝法 分段收费再加
                    {
                        // Band mode "3" uses the same band order as the "代*磅*收*费" entry, and
                        // beyond every band it charges weight × bilishoufei.
                        double jijialiang = (double.Parse(jifeizhong.ToString()) / jiagebishu);
                        if (jijialiang >= double.Parse(Form1denglu.main.baodi11) && jijialiang <= double.Parse(Form1denglu.main.baodi12))
                        {
                            textBox9.Text = Form1denglu.main.baodifei1;
                        }
                        else
                            if (jijialiang >= double.Parse(Form1denglu.main.baodi21) && jijialiang <= double.Parse(Form1denglu.main.baodi22))
                        {
                            textBox9.Text = Form1denglu.main.baodifei2;
                        }
                        else
                            if (jijialiang >= Form1denglu.main.fenduan7 && jijialiang <= Form1denglu.main.fenduan9)
                        {
                            textBox9.Text = Form1denglu.main.qian2.ToString();
                        }
                        else
                            if (jijialiang >= Form1denglu.main.fenduan11 && jijialiang <= Form1denglu.main.fenduan13)
                        {
                            textBox9.Text = Form1denglu.main.qian3.ToString();
                        }
                        else
                        {
                            double dabao = jijialiang * Form1denglu.main.bilishoufei;
                            textBox9.Text = dabao.ToString(format);
                        }
                    }
                    else
                    {
                        // No pricing mode matched, so the fee is zero; zhekoujisuan then does
                        // nothing because it only acts on fees above 0.
                        textBox9.Text = "0";
                    }

                    zhekoujisuan(jifeizhong);
                }
            }
        }

        /// <summary>
        /// Rounds the last digit of the fee in textBox9, keeping the original amount in label39 and
        /// rewriting the window title with both amounts. The "毛重" or "皮重" prefix is chosen by
        /// whether the current title contains "毛重". Nothing happens for a fee of 0 or less, and a
        /// non-numeric textBox9 throws to the caller.
        /// </summary>
        private void zhekoujisuan(double jifeizhong)
        {
            if (double.Parse(textBox9.Text.Trim()) > 0)
            {
                // For the "代*磅*收*费" entry at or below zhekouqidian, only the title changes and the
                // banded fee is kept unrounded.
                if (comboBox4.Text.Trim() == "代*磅*收*费" && jifeizhong <= Form1denglu.main.zhekouqidian)
                {
                    if (this.Text.Contains("毛重"))
                    {
                        this.Text = "毛重   对外代磅营业模式 采用了分段收费";
                    }
                    else
                    {
                        this.Text = "皮重   对外代磅营业模式 采用了分段收费";
                    }
                }
                else
                {
                    // moweizi holds only the last character of the fee text, so all rounding works on
                    // the final digit shown.
                    string moweizi = textBox9.Text.Trim().Substring(textBox9.Text.Trim().Length - 1);
                    // renqing "1": a last digit of 5 or more becomes 5 and a smaller one becomes
                    // 0, so "47" becomes "45" and "43" becomes "40".
                    if (Form1denglu.main.renqing == "1")//四舍五入抹零
                    {
                        if (double.Parse(moweizi) - 5 >= 0)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            label39.Text = textBox9.Text.Trim();
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "5";
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代*磅*收*费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                        else if (double.Parse(moweizi) - 5 < 0)
                        {
                            // Single-digit fees below 10 with a last digit under 5 are left alone,
                            // so "3" and "8.4" stay unchanged while "12.3" becomes "12.0".
                            if (double.Parse(moweizi) < 5 && !moweizi.Contains(".") && double.Parse(textBox9.Text.Trim()) < 10)
                            {

                            }
                            else
                            {
                                if (this.Text.Contains("毛重"))
                                {
                                    this.Text = "毛重  应收款:" + textBox9.Text + "  找零折扣后实收:";
                                }
                                else
                                {
                                    this.Text = "皮重   应收款:" + textBox9.Text + "  找零折扣后实收:";
                                }
                                label39.Text = textBox9.Text.Trim();
                                textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "0";
                                this.Text += textBox9.Text;
                                if (comboBox4.Text.Trim() == "代*磅*收*费")
                                {
                                    this.Text += " 代磅收费模式";
                                }
                            }
                        }
                    }
                    else if (Form1denglu.main.renqing11 == "1")
                    {
                        // renqing11: a last digit of 0–2 becomes 0, 3–7 becomes 5, and 8–9 rounds
                        // up to the next multiple of ten in that digit's place. For example "42"
                        // becomes "40" and "46" becomes "45".
                        if (double.Parse(moweizi) <= 2)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            label39.Text = textBox9.Text.Trim();
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "0";
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代*磅*收*费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                        else if (double.Parse(moweizi) >= 3 && double.Parse(moweizi) <= 7)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            label39.Text = textBox9.Text.Trim();
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "5";
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代*磅*收*费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                        else
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收款:" + textBox9.Text + "  找零折扣后实收:";
                            }
                            label39.Text = textBox9.Text.Trim();

                            // Value of one step in the last shown digit: 1 with no decimal point,
                            // 0.1 for one decimal and so on.
                            double xiaoshudian = 1;
                            //获取小数点后面的位数
                            if (textBox9.Text.Contains("."))
                            {
                                string dian = ".";
                                char[] fengefu = dian.ToCharArray();
                                string jine = textBox9.Text.Trim();
                                string[] fenkai = jine.Split(fengefu);
                                // Counts the digits after the point; four or more are all treated
                                // as a step of 0.0001.
                                string weishu = fenkai[1].Length.ToString();
                                if (weishu == "0")
                                {
                                    xiaoshudian = 1;
                                }
                                else if (weishu == "1")
                                {
                                    xiaoshudian = 0.1;
                                }
                                else if (weishu == "2")
                                {
                                    xiaoshudian = 0.01;
                                }
                                else if (weishu == "3")
                                {
                                    xiaoshudian = 0.001;
                                }
                                else
                                {
                                    xiaoshudian = 0.0001;
                                }

                            }
                            // The last digit is topped up to the next ten of its place: "48" + 2
                            // gives "50", and "12.38" + 0.02 gives 12.4. The default ToString
                            // drops trailing zeros, so the result shows as "12.4".
                            if (moweizi == "8")
                            {
                                textBox9.Text = (double.Parse(textBox9.Text.Trim()) + (2 * xiaoshudian)).ToString();
                            }
                            else if (moweizi == "9")
                            {
                                textBox9.Text = (double.Parse(textBox9.Text.Trim()) + (1 * xiaoshudian)).ToString();
                            }
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代*磅*收*费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the plate combo opens the chehao picker at this form's position, puts the
        /// chosen prefix in chehaoBox and moves focus to textBox3 with the caret shifted one place.
        /// </summary>
        private void comboBox2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                string huoqu1 = "";
                chehao s1 = new chehao();
                s1.Location = this.Location;
                s1.ShowDialog(this, ref huoqu1);
                chehaoBox.Text = huoqu1;
                textBox3.Focus();
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
            }
            catch
            {
                // If the picker throws, chehaoBox falls back to Form1denglu.main.chehaoshengfen
                // and focus still moves to textBox3.
                chehaoBox.Text = Form1denglu.main.chehaoshengfen.Trim();
                textBox3.Focus();
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
            }
        }

        /// <summary>
        /// Returns the index of the first space in text, or -1 if there is none; a null text
        /// throws.
        /// </summary>
        public int kongge(string text)
        {
            return text.IndexOf(" ");
        }
    }
}
