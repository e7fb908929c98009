/*
 * Partial Qiyeban form class with the handlers and helpers behind saving, pre-storing, clearing,
 * printing, fee dispatch and combo-box setup. Most branches test string settings on
 * Form1denglu.main against "1", and read weights as text from label21, label22 and label23,
 * parsing them with double.Parse, so a non-numeric label throws into the nearest catch.
 * button5_Click chooses between baocunhanshu and yucunbaocun and then calls
 * Form1denglu.main.data(). yucunbaocun reads and writes chengzhong rows with wancheng '3' and the
 * yucunliushui counter in liushuihao. qingchu resets the controls after a save or a cancel, and
 * fengfengge adds the eight-space blank combo item that qingchu later selects.
 */
using JALBELIO;
using ReportLayouts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class Qiyeban : ImeForm
	{
		/// <summary>
		/// Save handler. Each check below stops the save with a message. Any exception, such as a
		/// non-numeric textBox5, is caught silently and only resets textBox5 to "0".
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Short-circuit order matters: label23 is parsed only when label21 and label22 are
				// both positive. For example, "5", "2", "0" blocks the save; "5", "2", "" makes
				// double.Parse throw into the catch; an empty label21 skips the check.
				bool jingzhongweiling = this.label21.Text.Trim().Length > 0 && double.Parse(this.label21.Text.Trim()) > 0 && this.label22.Text.Trim().Length > 0 && double.Parse(this.label22.Text.Trim()) > 0 && double.Parse(this.label23.Text.Trim()) == 0;
				if (jingzhongweiling)
				{
					MessageBox.Show("净重为 0  保存失败！！！！！！！！！！！！！");
					this.textBox3.Text = "";
					this.qingchu();
					this.textBox3.Focus();
					this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
					this.textBox3.SelectionStart = this.textBox3.Text.Length;
				}
				else
				{
					// comboBox1 is required only under the 相乘 formula with qiyonglingkou on and a
					// positive textBox5. An empty textBox5 throws here, and the catch sets it to
					// "0" for the next click.
					bool quelingkoupinming = Form1denglu.main.gongshikouzhong == "相乘" && Form1denglu.main.qiyonglingkou == "1" && double.Parse(this.textBox5.Text.Trim()) > 0 && this.comboBox1.Text.Trim().Length == 0;
					if (quelingkoupinming)
					{
						MessageBox.Show("必须选择另扣物名称！");
					}
					else
					{
						// checkBox1 selects the pre-store path. An unchecked box goes to the
						// normal save in baocunhanshu.
						bool @checked = this.checkBox1.Checked;
						if (@checked)
						{
							bool checked2 = this.checkBox2.Checked;
							if (checked2)
							{
								string[] tishi = new string[5];
								tishi[0] = "保存失败!! ";
								tishi[1] = this.checkBox1.Text;
								tishi[2] = " 和 ";
								tishi[3] = this.checkBox2.Text;
								tishi[4] = " 不能同时选中!";
								MessageBox.Show(string.Concat(tishi), "保存失败!!!不能同时选中!!!");
							}
							else
							{
								// Pre-store runs only in "pz" mode with a positive label22. Any
								// other state saves nothing and shows no message.
								bool keyucun = this.maopi == "pz" && this.label22.Text.Length > 0 && double.Parse(this.label22.Text.Trim()) > 0 && double.Parse(this.label22.Text.Trim()) > 0;
								if (keyucun)
								{
									this.yucunbaocun();
								}
							}
						}
						else
						{
							this.baocunhanshu();
						}
						// data() runs after every branch in this else, including the conflict
						// message and the silent no-op above.
						Form1denglu.main.data();
					}
				}
			}
			catch
			{
				this.textBox5.Text = "0";
			}
		}

		/// <summary>
		/// Pre-stores a value for a vehicle as a chengzhong row with wancheng '3'. It inserts a new
		/// row when none exists, or updates the existing row after the user confirms in yucuntishi.
		/// Either way checkBox1 ends unchecked and disabled.
		/// </summary>
		private void yucunbaocun()
		{
			// The key joins the two boxes with no separator, so "A" + "123" gives "A123". The same
			// string drives the select, the insert and the update's where clause.
			string chehao = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
			OleDbConnection oleDbConnection = new OleDbConnection(Form1denglu.main.SQL);
			try
			{
				// Blank fields are set to "0" here, before any database access.
				bool zhefangxishukong = this.textBox11.Text.Trim().Length == 0;
				if (zhefangxishukong)
				{
					this.textBox11.Text = "0";
				}
				bool fangliangkong = this.textBox12.Text.Trim().Length == 0;
				if (fangliangkong)
				{
					this.textBox12.Text = "0";
				}
				bool danjiakong = this.textBox4.Text.Trim().Length == 0;
				if (danjiakong)
				{
					this.textBox4.Text = "0";
				}
				bool feiyongkong = this.textBox9.Text.Trim().Length == 0;
				if (feiyongkong)
				{
					this.textBox9.Text = "0";
				}
				bool lingkoukong = this.textBox5.Text.Trim().Length == 0;
				if (lingkoukong)
				{
					this.textBox5.Text = "0";
				}
				string pizhongshijian = "";
				// Only rows with wancheng '3' are looked at. If several match, the read loop keeps
				// the values of the last row returned.
				string cmdText = "select pizhong,pizhongshijian from chengzhong where  chehao= ? and wancheng='3' ";
				OleDbCommand oleDbCommand = new OleDbCommand(cmdText, oleDbConnection);
				oleDbCommand.Parameters.AddWithValue("@chehao", chehao);
				oleDbConnection.Open();
				double num = 0.0;
				OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
				while (oleDbDataReader.Read())
				{
					num = oleDbDataReader.GetDouble(0);
					pizhongshijian = oleDbDataReader.GetValue(1).ToString();
				}
				oleDbDataReader.Close();
				oleDbConnection.Close();
				// A stored pizhong of exactly 0 counts the same as no row, so it leads to an
				// insert rather than an update.
				bool wuyucun = num == 0.0;
				if (wuyucun)
				{
					// The dialog reports through the ref string. It starts as "1", so the save
					// proceeds unless the dialog changes it.
					string tishijieguo = "1";
					new yucuntishi(chehao, this.label22.Text, "0", "").ShowDialog(this, ref tishijieguo);
					bool queren = tishijieguo == "1";
					if (queren)
					{
						OleDbConnection oleDbConnection2 = new OleDbConnection(Form1denglu.main.SQL);
						OleDbConnection oleDbConnection3 = new OleDbConnection(Form1denglu.main.SQL);
						OleDbConnection oleDbConnection4 = new OleDbConnection(Form1denglu.main.SQL);
						try
						{
							string cmdText2 = "select yucunliushui from liushuihao";
							OleDbCommand oleDbCommand2 = new OleDbCommand(cmdText2, oleDbConnection2);
							oleDbConnection2.Open();
							// ExecuteScalar's result is unboxed straight to int and incremented. A
							// null or non-int column value throws into the catch below.
							int num2 = (int)oleDbCommand2.ExecuteScalar() + 1;
							oleDbConnection2.Close();
							// For counter 42 this gives today's yy-MM-dd, then "预存 ", then
							// "00042". PadLeft only widens, so counts above 99999 keep all their
							// digits.
							string liushuihao = DateTime.Now.ToString("yy-MM-dd") + "预存 " + num2.ToString().PadLeft(5, '0');
							// The counter is written back before the insert runs, so the number is
							// used up even when the insert then fails.
							string cmdText3 = "UPDATE  liushuihao set  yucunliushui='" + num2 + "'";
							OleDbCommand oleDbCommand3 = new OleDbCommand(cmdText3, oleDbConnection3);
							oleDbConnection3.Open();
							oleDbCommand3.ExecuteNonQuery();
							oleDbConnection3.Close();
							string cmdText4 = "";
							// Tare is always stored in kilograms. In "kg" mode label22 is stored
							// as is; in "吨" mode it is multiplied by 1000, so 1.25 is stored as
							// 1250. Any other unit setting leaves cmdText4 empty, and the insert
							// then throws into the catch, which shows the failure.
							bool kg = Form1denglu.main.kgdun == "kg";
							if (kg)
							{
								cmdText4 = string.Concat(new object[]
								{
									"INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,guige,bei1,bei2,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,feiyong,wancheng,zhenghao,fahuoyuan)values('",
									liushuihao,
									"',?,?,?,?,?,?,'0','",
									double.Parse(this.label22.Text.Trim()),
									"','0','',?,'",
									DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
									"','",
									DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
									"','",
									DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
									"',' ','0','3',?,'",
									Form1denglu.main.zhibanliushuihao.ToString(),
									"')"
								});
							}
							else
							{
								bool dun = Form1denglu.main.kgdun == "吨";
								if (dun)
								{
									cmdText4 = string.Concat(new object[]
									{
										"INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,guige,bei1,bei2,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,feiyong,wancheng,zhenghao,fahuoyuan)values('",
										liushuihao,
										"',?,?,?,?,?,?,'0','",
										double.Parse(this.label22.Text.Trim()) * 1000.0,
										"','0','',?,'",
										DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
										"','",
										DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
										"','",
										DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
										"',' ','0','3',?,'",
										Form1denglu.main.zhibanliushuihao.ToString(),
										"')"
									});
								}
							}
							oleDbConnection4.Open();
							// OleDb binds "?" placeholders by position, not name. The eight values
							// below must stay in the order chehao, pinming, danwei, guige, bei1,
							// bei2, pizhongsibang, zhenghao to match the insert text.
							OleDbCommand oleDbCommand4 = new OleDbCommand(cmdText4, oleDbConnection4);
							oleDbCommand4.Parameters.AddWithValue("@chehao", chehao.Trim());
							oleDbCommand4.Parameters.AddWithValue("@pinming", this.comboBox2.Text.Trim());
							oleDbCommand4.Parameters.AddWithValue("@danwei", this.comboBox3.Text.Trim());
							oleDbCommand4.Parameters.AddWithValue("@guige", this.comboBox4.Text.Trim());
							oleDbCommand4.Parameters.AddWithValue("@bei1", this.comboBox5.Text.Trim());
							oleDbCommand4.Parameters.AddWithValue("@bei2", this.comboBox6.Text.Trim());
							oleDbCommand4.Parameters.AddWithValue("@pizhongsibang", Form1denglu.main.name);
							oleDbCommand4.Parameters.AddWithValue("@zhenghao", this.textBox3.Text.Trim());
							oleDbCommand4.ExecuteNonQuery();
							oleDbConnection4.Close();
							string[] tishi = new string[6];
							tishi[0] = chehao;
							tishi[1] = " 预存皮重为: ";
							tishi[2] = this.label22.Text.Trim();
							tishi[3] = " ";
							tishi[4] = Form1denglu.main.kgdun;
							tishi[5] = " 以后直接过毛重即可!";
							MessageBox.Show(string.Concat(tishi), "保存成功！");
							// qingchu does not touch textBox3, so it is cleared separately.
							this.qingchu();
							this.textBox3.Text = "";
							// With baocunguanbi set to "1", the form closes after a successful
							// pre-store.
							bool baocunguanbi = Form1denglu.main.baocunguanbi == "1";
							if (baocunguanbi)
							{
								base.Close();
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show("保存失败：" + ex.Message);
						}
						finally
						{
							oleDbConnection2.Close();
							oleDbConnection3.Close();
							oleDbConnection4.Close();
						}
					}
				}
				else
				{
					string tishijieguo2 = "1";
					// Stored values are in kilograms. In 吨 mode the old value is divided for
					// display, so 1250 is shown as 1.25.
					bool huansuandun = Form1denglu.main.kgdun == "吨";
					if (huansuandun)
					{
						num /= 1000.0;
					}
					// The dialog receives the new label22 text plus the stored value and its
					// pizhongshijian, so the user can compare the old and new values before
					// overwriting.
					yucuntishi yucuntishi = new yucuntishi(chehao, this.label22.Text, num.ToString(), pizhongshijian);
					yucuntishi.ShowDialog(this, ref tishijieguo2);
					bool queren = tishijieguo2 == "1";
					if (queren)
					{
						OleDbConnection oleDbConnection5 = new OleDbConnection(Form1denglu.main.SQL);
						try
						{
							// The update rewrites every row matching the key with wancheng '3'. It
							// zeroes maozhong, jingzhong, feiyong, zhefangxishu and fangliang, and
							// stamps all three time columns with the current time.
							string cmdText5 = "";
							bool kg = Form1denglu.main.kgdun == "kg";
							if (kg)
							{
								cmdText5 = string.Concat(new object[]
								{
									"UPDATE  chengzhong set fahuoyuan='",
									Form1denglu.main.zhibanliushuihao.ToString(),
									"',zhenghao=?,zhefangxishu='0',fangliang='0',pinming=?,danwei=?,guige=?,bei1=?,bei2=?,maozhong='0',pizhong='",
									double.Parse(this.label22.Text.Trim()),
									"',jingzhong='0',maozhongsibang=' ',pizhongsibang=?,maozhongshijian='",
									DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
									"',pizhongshijian='",
									DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
									"',riqi='",
									DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
									"',daxie=' ',feiyong='0' where chehao=? and wancheng='3'"
								});
							}
							else
							{
								bool dun = Form1denglu.main.kgdun == "吨";
								if (dun)
								{
									cmdText5 = string.Concat(new object[]
									{
										"UPDATE  chengzhong set fahuoyuan='",
										Form1denglu.main.zhibanliushuihao.ToString(),
										"',zhenghao=?,zhefangxishu='0',fangliang='0',pinming=?,danwei=?,guige=?,bei1=?,bei2=?,maozhong='0',pizhong='",
										double.Parse(this.label22.Text.Trim()) * 1000.0,
										"',jingzhong='0',maozhongsibang=' ',pizhongsibang=?,maozhongshijian='",
										DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
										"',pizhongshijian='",
										DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
										"',riqi='",
										DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
										"',daxie=' ',feiyong='0' where chehao=? and wancheng='3'"
									});
								}
							}
							oleDbConnection5.Open();
							OleDbCommand oleDbCommand5 = new OleDbCommand(cmdText5, oleDbConnection5);
							// Positional binding again: zhenghao, pinming, danwei, guige, bei1,
							// bei2, pizhongsibang, then chehao for the where clause.
							oleDbCommand5.Parameters.AddWithValue("@zhenghao", this.textBox3.Text.Trim());
							oleDbCommand5.Parameters.AddWithValue("@pinming", this.comboBox2.Text.Trim());
							oleDbCommand5.Parameters.AddWithValue("@danwei", this.comboBox3.Text.Trim());
							oleDbCommand5.Parameters.AddWithValue("@guige", this.comboBox4.Text.Trim());
							oleDbCommand5.Parameters.AddWithValue("@bei1", this.comboBox5.Text.Trim());
							oleDbCommand5.Parameters.AddWithValue("@bei2", this.comboBox6.Text.Trim());
							oleDbCommand5.Parameters.AddWithValue("@pizhongsibang", Form1denglu.main.name);
							oleDbCommand5.Parameters.AddWithValue("@chehao", chehao);
							oleDbCommand5.ExecuteNonQuery();
							oleDbConnection5.Close();
							string[] tishi2 = new string[5];
							tishi2[0] = chehao;
							tishi2[1] = " 更新预存皮重为: ";
							tishi2[2] = this.label22.Text.Trim();
							tishi2[3] = " ";
							tishi2[4] = Form1denglu.main.kgdun;
							MessageBox.Show(string.Concat(tishi2), "更新预存皮重成功！");
							this.qingchu();
							this.textBox3.Text = "";
							bool baocunguanbi = Form1denglu.main.baocunguanbi == "1";
							if (baocunguanbi)
							{
								base.Close();
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show("保存失败：" + ex.Message);
						}
						finally
						{
							oleDbConnection5.Close();
						}
					}
				}
				// This runs after both branches, including a cancelled dialog. It overrides the
				// checkBox1.Enabled = true that qingchu sets on success.
				this.checkBox1.Checked = false;
				this.checkBox1.Enabled = false;
			}
			catch (Exception ex)
			{
				// The outer catch covers the lookup query and any failure outside the inner try
				// blocks, and also leaves checkBox1 unchecked and disabled.
				MessageBox.Show("保存失败：" + ex.Message);
				this.checkBox1.Checked = false;
				this.checkBox1.Enabled = false;
			}
			finally
			{
				oleDbConnection.Close();
			}
		}

		/// <summary>
		/// Resets the form for the next weighing: it clears the weight, fee and time labels,
		/// disables entry controls and action buttons, and zeroes dayincishu. checkBox1 is the one
		/// control it enables.
		/// </summary>
		private void qingchu()
		{
			this.checkBox1.Enabled = true;
			this.chexingjianse = false;
			this.chexingjine = 0.0;
			this.lishipi = false;
			this.comboBox3.Text = "";
			this.comboBox5.Text = "";
			this.comboBox6.Text = "";
			this.checkBox2.Enabled = false;
			this.checkBox2.Checked = false;
			this.button10.Enabled = false;
			this.button11.Enabled = false;
			this.button12.Enabled = false;
			this.button13.Enabled = false;
			this.button14.Enabled = false;
			this.dayincishu = 0.0;
			this.label45.Text = "0";
			this.button9.Enabled = false;
			this.label39.Text = "0";
			this.label40.Text = "0";
			this.textBox4.Text = "";
			this.comboBox2.Enabled = false;
			this.comboBox3.Enabled = false;
			this.comboBox4.Enabled = false;
			this.comboBox5.Enabled = false;
			this.comboBox6.Enabled = false;
			bool flag = Form1denglu.main.pinmingxiala == "1";
			if (flag)
			{
				// In drop-down-list mode the eight-space item added by fengfengge is selected as
				// the blank choice. If that item is missing, IndexOf returns -1, which just clears
				// the selection.
				this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox2.Text = "";
			}
			bool flag2 = Form1denglu.main.danweixiala == "1";
			if (flag2)
			{
				this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox3.Text = "";
			}
			bool flag3 = Form1denglu.main.guigexiala == "1";
			if (flag3)
			{
				this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox4.Text = "";
			}
			bool flag4 = Form1denglu.main.bei1xiala == "1";
			if (flag4)
			{
				this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox5.Text = "";
			}
			bool flag5 = Form1denglu.main.bei2xiala == "1";
			if (flag5)
			{
				this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox6.Text = "";
			}
			this.textBox11.Text = "";
			this.textBox12.Text = "";
			this.textBox4.Enabled = false;
			this.textBox11.Enabled = false;
			this.textBox12.Enabled = false;
			this.label31.Text = "";
			this.label29.Text = "";
			this.textBox9.Text = "0";
			this.comboBox1.Text = "";
			this.textBox5.Text = "0";
			this.label38.Text = "";
			this.button5.BackColor = System.Drawing.Color.Transparent;
			this.pizhongsibangl.Text = "";
			bool flag6 = Form1denglu.main.shipin == "1";
			if (flag6)
			{
				// Pictures are cleared only when the shipin setting is "1".
				Form1denglu.main.qingchutupian();
			}
			this.label21.Text = "";
			this.label22.Text = "";
			this.label23.Text = "";
			this.maozhongsibangl.Text = "";
			this.pizhongsibangl.Text = "";
			this.pizhongshijianl.Text = "";
			this.maozhongshijianl.Text = "";
			this.liushuihaol.Text = "";
			this.button4.BackColor = System.Drawing.Color.Transparent;
			this.textBox5.ReadOnly = true;
			this.comboBox1.Enabled = false;
			this.textBox5.Enabled = false;
			this.button4.Enabled = false;
			this.button5.Enabled = false;
			this.button6.Enabled = false;
			this.button6.BackColor = System.Drawing.Color.White;
			// The date labels are refilled with today's year, month and day as unpadded numbers,
			// for example 3 rather than 03.
			this.nianl.Text = DateTime.Now.Date.Year.ToString();
			this.yuel.Text = DateTime.Now.Date.Month.ToString();
			this.ril.Text = DateTime.Now.Date.Day.ToString();
		}

		/// <summary>
		/// Both checkboxes are unchecked first, whichever branch runs. With xiangling set to "2"
		/// the button only plays a sound and the form is not cleared.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			this.checkBox1.Checked = false;
			this.checkBox2.Checked = false;
			this.checkBox2.Enabled = false;
			bool zhixiangling = Form1denglu.main.xiangling == "2";
			if (zhixiangling)
			{
				try
				{
					bool morenlingsheng = Form1denglu.main.xianglinglujing == "默认铃声";
					if (morenlingsheng)
					{
						// The "默认铃声" setting maps to lingyin\ling.wav under the startup folder.
						// Any other value is used as the file path itself.
						this.PlaySound(Application.StartupPath + "\\lingyin\\ling.wav");
					}
					else
					{
						this.PlaySound(Form1denglu.main.xianglinglujing);
					}
				}
				catch
				{
					MessageBox.Show("响铃错误，请确认选择了正确的路径和声音文件！以及WINMDIEPLAYER播放器！");
				}
			}
			else
			{
				Form1denglu.main.qingchutupian();
				this.qingchu();
				// After clearing, textBox3 is prefilled with the zimu setting, and the caret goes
				// to its end so typing continues after it.
				this.textBox3.Text = Form1denglu.main.zimu.Trim();
				this.textBox3.Focus();
				this.textBox3.SelectionStart = this.textBox3.Text.Length;
			}
		}

		private void maopipanduan()
		{
			// Only "mz" and "pz" change the form. Any other maopi value leaves the colours,
			// captions and labels as they were. In each mode checkBox2's caption names the
			// opposite mode's configured name.
			bool shimaozhong = this.maopi.Equals("mz");
			if (shimaozhong)
			{
				this.BackColor = this.maozhongyanse;
				this.maozhongsibangl.Text = this.name;
				this.Text = "毛重";
				this.checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
				this.label2.Text = Form1denglu.main.maozhongname + "过磅单";
			}
			else
			{
				bool shipizhong = this.maopi.Equals("pz");
				if (shipizhong)
				{
					this.BackColor = this.pizhongyanse;
					this.checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
					this.pizhongsibangl.Text = this.name;
					this.Text = "皮重";
					this.label2.Text = Form1denglu.main.pizhongname + "过磅单";
				}
			}
		}

		/// <summary>
		/// Post-print step: disables the print button, and closes the form when dayinguanbi is "1".
		/// </summary>
		private void xiaochaqu()
		{
			this.button6.Enabled = false;
			this.button6.BackColor = System.Drawing.Color.Transparent;
			bool flag = Form1denglu.main.dayinguanbi == "1";
			if (flag)
			{
				base.Close();
			}
		}

		public void dayin()
		{
			try
			{
				// With no installed printers the method stops at a message and nothing is printed.
				bool wudayinji = PrinterSettings.InstalledPrinters.Count == 0;
				if (wudayinji)
				{
					MessageBox.Show("你还没有添加打印机！");
				}
				else
				{
					// The yulan2 layout is used only when qiyongxp is "1", label21 is positive and
					// label23 is empty. Every other case prints with yulan and the default layout
					// morenbangdan.
					bool xiaopiao = Form1denglu.main.qiyongxp == "1" && this.label21.Text.Trim().Length > 0 && double.Parse(this.label21.Text.Trim()) > 0;
					if (xiaopiao)
					{
						bool wujingzhong = this.label23.Text.Trim().Length == 0;
						if (wujingzhong)
						{
							// dayincishu is passed as text; its initial 0.0 becomes "0".
							yulan2.dayin(this.liushuihaol.Text.Trim(), this.dayincishu.ToString());
							this.xiaochaqu();
						}
						else
						{
							yulan.dayin(Form1denglu.main.morenbangdan, this.liushuihaol.Text.Trim(), this.dayincishu.ToString());
							this.xiaochaqu();
						}
					}
					else
					{
						yulan.dayin(Form1denglu.main.morenbangdan, this.liushuihaol.Text.Trim(), this.dayincishu.ToString());
						this.xiaochaqu();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("打印失败：" + ex.Message);
			}
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			this.dayin();
		}

		private void shoufeipanduan()
		{
			// Every exception, including a parse failure, is swallowed here with no message, so no
			// fee is computed.
			try
			{
				// The fee path runs when kaiqishoufei is anything other than "0", or when
				// qiyongdanjia is "1".
				bool yaoshoufei = !Form1denglu.main.kaiqishoufei.Equals("0") || Form1denglu.main.qiyongdanjia.Equals("1");
				if (yaoshoufei)
				{
					// With zongzhongshoufei set to "1", the fee is based on label21, and only when
					// it is positive.
					bool zongzhongshoufei = Form1denglu.main.zongzhongshoufei == "1";
					if (zongzhongshoufei)
					{
						bool youmaozhong = this.label21.Text.Trim().Length > 0 && double.Parse(this.label21.Text.Trim()) > 0;
						if (youmaozhong)
						{
							this.shoufei(double.Parse(this.label21.Text.Trim()));
						}
					}
					else
					{
						bool qiyonglingkou = Form1denglu.main.qiyonglingkou == "1";
						if (qiyonglingkou)
						{
							bool youlingkou = this.textBox5.Text.Trim().Length > 0 && double.Parse(this.textBox5.Text.Trim()) > 0;
							if (youlingkou)
							{
								// When textBox5 is positive, label38 is used and must itself be
								// positive; otherwise no fee is computed.
								bool youshizhong = this.label38.Text.Trim().Length > 0 && double.Parse(this.label38.Text.Trim()) > 0;
								if (youshizhong)
								{
									this.shoufei(double.Parse(this.label38.Text.Trim()));
								}
							}
							else
							{
								// This branch passes label23 without a positive check, so "0"
								// still reaches shoufei. An empty textBox5 also lands here,
								// because its length test fails.
								this.shoufei(double.Parse(this.label23.Text.Trim()));
							}
						}
						else
						{
							bool youjingzhong = this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text.Trim()) > 0;
							if (youjingzhong)
							{
								this.shoufei(double.Parse(this.label23.Text.Trim()));
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies the settings to the controls. qingchu later disables textBox4 regardless of
		/// xiugaidanjia, so the enabled state depends on which of the two ran last.
		/// </summary>
		private void fengfengge()
		{
			bool flag = Form1denglu.main.qiehuan == "1";
			if (flag)
			{
				this.button8.Visible = false;
			}
			else
			{
				this.button8.Visible = true;
			}
			bool flag2 = Form1denglu.main.yunxujinebianji == "1";
			if (flag2)
			{
				this.textBox9.Enabled = true;
				this.textBox9.ReadOnly = false;
			}
			else
			{
				this.textBox9.Enabled = false;
			}
			bool flag3 = Form1denglu.main.xiugaidanjia == "1";
			if (flag3)
			{
				this.textBox4.Enabled = true;
			}
			else
			{
				this.textBox4.Enabled = false;
			}
			// Each call adds another copy of this item; nothing removes it first.
			bool flag4 = Form1denglu.main.bei33.ToString() == "1";
			if (flag4)
			{
				this.comboBox4.Items.Add("代*磅*收*费");
			}
			bool flag5 = Form1denglu.main.pinmingxiala == "1";
			if (flag5)
			{
				this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBox2.Items.Remove("        ");
				this.comboBox2.Items.Add("        ");
				this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf("        ");
			}
			else
			{
				// In editable mode the blank item is removed and the text is cleared instead of
				// selecting a blank entry.
				this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
				this.comboBox2.Items.Remove("        ");
				this.comboBox2.Text = "";
			}
			bool flag6 = Form1denglu.main.danweixiala == "1";
			if (flag6)
			{
				this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBox3.Items.Remove("        ");
				this.comboBox3.Items.Add("        ");
				this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
				this.comboBox3.Items.Remove("        ");
				this.comboBox3.Text = "";
			}
			bool flag7 = Form1denglu.main.guigexiala == "1";
			if (flag7)
			{
				this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBox4.Items.Remove("        ");
				this.comboBox4.Items.Add("        ");
				this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
				this.comboBox4.Items.Remove("        ");
				this.comboBox4.Text = "";
			}
			bool flag8 = Form1denglu.main.bei1xiala == "1";
			if (flag8)
			{
				this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBox5.Items.Remove("        ");
				this.comboBox5.Items.Add("        ");
				this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
				this.comboBox5.Items.Remove("        ");
				this.comboBox5.Text = "";
			}
			bool flag9 = Form1denglu.main.bei2xiala == "1";
			if (flag9)
			{
				this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBox6.Items.Remove("        ");
				this.comboBox6.Items.Add("        ");
				this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf("        ");
			}
			else
			{
				this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
				this.comboBox6.Items.Remove("        ");
				this.comboBox6.Text = "";
			}
		}
	}
}
