/*
 * Works out the charge for the vehicle type chosen on the weighing form and handles small input
 * and menu actions around it. chexingjiance sets the window title from maopi and then, depending
 * on comboBox4, switches to proportional charging, looks up a per-type amount in the guige table
 * through OleDb, or falls back to pinmdanjiashoufei. Its results land in textBox9, textBox4,
 * label39 and the shared fields chexingjine and chexingjianse, and shoufeipanduan recomputes the
 * charge afterwards. The remaining handlers clear placeholder zeros, set the input method on combo
 * boxes, build tooltips, move focus, reopen layout settings and start the calculator.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Management;
    
namespace JALBELIO
{
	/// <summary>
	/// Part of Qiyeban: the vehicle-type fee, the input boxes and the menu items of the weighing form.
	/// </summary>
	public partial class Qiyeban : ImeForm
    {
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when called from Dispose(), not from a
			// finalizer; the base form is disposed on both paths.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void chexingjiance()
        {
            try
            {
                // Only "mz" or "mao" select the first title; any other value, including null,
                // selects the second, and any failure is swallowed.
                if (maopi == "mz" || maopi == "mao")
                {
                    this.Text = "毛重";
                }
                else
                {
                    this.Text = "皮重";
                }
            }
            catch { }
            // There are three cases: the special entry, a table lookup when qiyongchexing is "1",
            // and empty text. Non-empty text with qiyongchexing not "1" leaves every value
            // unchanged.
            if (comboBox4.Text.Trim().Length > 0)
            {
                if (comboBox4.Text.Trim() == "代*磅*收*费")
                {
                    // The special entry charges by proportion: textBox4 takes bilishoufei, the
                    // type amount becomes 0 and chexingjianse is cleared.
                    textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                    chexingjine = 0;
                    chexingjianse = false;
                    try
                    {
                        // An empty or zero label23 forces textBox9 to "0"; otherwise
                        // shoufeipanduan recomputes. Non-numeric label23 text throws in
                        // double.Parse, and the empty catch skips both.
                        if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
                        {
                            textBox9.Text = "0";
                        }
                        else
                        {
                            shoufeipanduan();
                        }
                    }
                    catch
                    { }
                }
                else if (Form1denglu.main.qiyongchexing == "1")
                {
                    // The lookup runs only once liushuihaol holds a serial number.
                    if (liushuihaol.Text.Length > 0)
                    {
                        System.Data.OleDb.OleDbConnection Conn = new System.Data.OleDb.OleDbConnection(Form1denglu.main.SQL);
                        try
                        {
                            string Cmdtxt = "select jine from guige where name=? ";
                            System.Data.OleDb.OleDbCommand MyCommand = new System.Data.OleDb.OleDbCommand(Cmdtxt, Conn);
                            // OleDb binds "?" placeholders by position, so this single value fills
                            // the name condition.
                            MyCommand.Parameters.AddWithValue("?", comboBox4.Text.Trim());
                            Conn.Open();
                            System.Data.OleDb.OleDbDataReader MyData = MyCommand.ExecuteReader();
                            // With several matching rows the last one wins; with none, chexingjine
                            // keeps its previous value and label39 is not updated.
                            while (MyData.Read())
                            {
                                chexingjine = MyData.GetDouble(0);
                                label39.Text = chexingjine.ToString();
                            }
                            MyData.Close();
                            Conn.Close();
                            if (comboBox4.Text.Trim() == "代*磅*收*费")
                            {
                                textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                                chexingjine = 0;
                                chexingjianse = false;
                                try
                                {
                                    if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
                                    {
                                        textBox9.Text = "0";
                                    }
                                }
                                catch
                                { }
                            }
                            else
                            {
                                // A type amount is shown in textBox9 and chexingjianse marks it as
                                // in use.
                                textBox9.Text = chexingjine.ToString();
                                chexingjianse = true;
                            }

                            // For example, an amount of 15 gives textBox9 "15" and textBox4 "0";
                            // an amount of 0 or less leaves charging to pinmdanjiashoufei.
                            if (chexingjine > 0)
                            { textBox4.Text = "0"; }
                            else
                            {
                                pinmdanjiashoufei();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed lookup shows the error and returns before shoufeipanduan;
                            // the finally block still closes the connection.
                            MessageBox.Show("读取车型金额失败：" + ex.Message);
                            return;
                        }
                        finally{
                            Conn.Close();
                        }

                    }
                    else
                    {
                        // Without a serial number the type amount is zero but chexingjianse is
                        // still set.
                        chexingjine = 0;
                        textBox9.Text = "0";
                        chexingjianse = true;
                    }
                    // Runs after a successful lookup and after the no-serial-number path.
                    shoufeipanduan();
                }
            }
            else if (comboBox4.Text.Trim().Length == 0)
            {
                // With no vehicle type selected, the type amount shown is zero and unit-price
                // charging applies.
                textBox9.Text = "0";
                  pinmdanjiashoufei();

            }
        }

        private void label41_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is set only when qiyongzhuanyonghao is "1"; otherwise no tooltip is set
            // here.
            if (Form1denglu.main.qiyongzhuanyonghao == "1")
            {
                toolTip2.SetToolTip(this.label41, "结算 内容仅 [财务] 用户 可以操作！");
            }
        }

        private void textBox5_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A box holding just "0" is emptied on click, so typed digits replace the
                // placeholder instead of following it; textBox4, textBox9, textBox11 and textBox12
                // behave the same.
                if (textBox5.Text.Trim() == "0")
                {
                    textBox5.Text = "";
                }
            }
            catch { }
        }

        private void textBox4_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox4.Text.Trim() == "0")
                {
                    textBox4.Text = "";
                }
                // The input method is set again on every click, whether or not the box was
                // cleared.
                textBox4.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        private void textBox9_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox9.Text.Trim() == "0")
                {
                    textBox9.Text = "";
                }
            }
            catch { }
        }

        private void textBox11_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox11.Text.Trim() == "0")
                {
                    textBox11.Text = "";
                }
            }
            catch { }
        }

        private void textBox12_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox12.Text.Trim() == "0")
                {
                    textBox12.Text = "";
                }
            }
            catch { }
        }

        private void comboBox2_MouseClick_1(object sender, MouseEventArgs e)
        {
            // Each combo box sets its input method when clicked; comboBox2 also does so on every
            // key release.
            comboBox2.ImeMode = ImeMode.Hangul;
        }

        private void comboBox3_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox3.ImeMode = ImeMode.Hangul;
        }

        private void comboBox4_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox4.ImeMode = ImeMode.Hangul;
        }

        private void comboBox5_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox5.ImeMode = ImeMode.Hangul;
        }

        private void comboBox6_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox6.ImeMode = ImeMode.Hangul;
        }
        
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string jieguo = "";
            Fenggeshezhi f = new Fenggeshezhi();
            // fengfengge runs after the settings dialog closes, so the form reapplies the layout
            // whatever was chosen.
            f.ShowDialog(this, ref jieguo);
            fengfengge();
        }

        private void checkBox2_MouseHover(object sender, EventArgs e)
        {
            // The tooltip follows the direction in checkBox2's caption, using the weight names
            // configured on main, so both wordings stay consistent with the caption.
            if (checkBox2.Text == "作为下次" + Form1denglu.main.pizhongname + "")
            {
                toolTip3.SetToolTip(this.checkBox2, "保存" + Form1denglu.main.jingzhongname + "的同时\u3000将本次" + Form1denglu.main.maozhongname + "做为下次" + Form1denglu.main.pizhongname + "");
            }
            else
            {
                toolTip3.SetToolTip(this.checkBox2, "保存" + Form1denglu.main.jingzhongname + "的同时\u3000将本次" + Form1denglu.main.pizhongname + "做为下次" + Form1denglu.main.maozhongname + "");
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // When checked, focus goes to textBox3 if it holds at most one character,
                // otherwise to button4; unchecking does nothing.
                if (textBox3.TextLength <= 1)
                {
                    textBox3.Focus();
                }
                else
                {
                    button4.Focus();
                }
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The calculator starts only if no process named calc is running; any error is
                // silently ignored.
                System.Diagnostics.Process[] allProcess = System.Diagnostics.Process.GetProcessesByName("calc");
                if (allProcess.Length <= 0)
                {
                    ShellExecute(System.IntPtr.Zero, new System.Text.StringBuilder("Open"), new System.Text.StringBuilder(@"C:\WINDOWS\system32\calc.exe"), new System.Text.StringBuilder(""), new System.Text.StringBuilder(""), 1);
                }         
            }
            catch
            { }
        }

        private void comboBox2_KeyUp(object sender, KeyEventArgs e)
        {
            comboBox2.ImeMode = ImeMode.Hangul;
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The caret is placed after the selected text, so typing continues at the end instead
            // of replacing it.
            comboBox2.SelectionStart = comboBox2.Text.Length + 1;
        }

    }
}
