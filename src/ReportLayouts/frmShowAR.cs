/*
 * Shows a weighing ticket in an ActiveReports viewer and lets the user step to the previous or
 * next ticket number, or print. On load and after each step, the layout file is reloaded and bound
 * to every row of the emp table. A step first calls tianchongemp, which looks the number up in
 * chengzhong, copies that row and the main form's labels into emp, and moves
 * Form1denglu.main.dangqianliushui on. emp must be written before the report reads it. Print
 * passes liushuihao and dayincishus to yulan.dayin.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
	public partial class frmShowAR : ImeForm
	{
		
		/// <summary>
		/// The constructor sets these, and tianchongemp replaces them when it reads a matching row.
		/// liushuihao then holds chengzhong's column 1 as read, not the trimmed form written to
		/// emp.
		/// </summary>
		string liushuihao;
		string dayincishus = "0";

		public frmShowAR(string liushuihao, string dayincishus)
		{
			this.liushuihao = liushuihao;
			this.dayincishus = dayincishus;
			InitializeComponent();
		}

		/// <summary>
		/// The load and both step handlers share this DataSet, and it always holds the single table
		/// emp, so ds.Tables[0] is emp.
		/// </summary>
		DataSet ds = new DataSet();
		private void frmShowAR_Load(object sender, EventArgs e)
		{
			try {
				// If the icon file is missing or unreadable, the exception is swallowed and the
				// designer's resource icon stays.
				this.Icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\ico\\apple.ico");
			} catch {
			}
			try {
                // Any failure here, from loading the layout file to running the query, is
                // swallowed and leaves the viewer on the empty document set in the designer.
                rpt = new DataDynamics.ActiveReports.ActiveReport3();
                rpt.LoadLayout(Form1denglu.main.bangdanfile);
				da = new System.Data.OleDb.OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
				da.Fill(ds, "emp");
				rpt.DataSource = ds.Tables[0].DefaultView;
				rpt.Run(true);
				viewer1.Document = rpt.Document;
			} catch {
			}
		}


		ReportInfo rinfo;

		DataDynamics.ActiveReports.ActiveReport3 rpt;

		System.Data.OleDb.OleDbDataAdapter da;
		private void button1_Click(object sender, EventArgs e)
		{
            this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Uses the ticket number and count of the ticket shown; stepping with the arrow
			// buttons moves these fields with it (tianchongemp).
			yulan.dayin(Form1denglu.main.morenbangdan , liushuihao , dayincishus);
		}
		/// <summary>
		/// Returns the index of the first space, or -1 when there is none. For "liushui 0000012" it
		/// gives 7, so callers add 1 and the digits start at 8.
		/// </summary>
		public int kongge(string text)
		{
			return text.IndexOf(" ");
		}


		
		
	
		private void button4_Click(object sender, EventArgs e)
		{
			try {
				// dangqianliushui holds "liushui " plus the number, as tianchongemp stores it.
				// Here "liushui 0000012" gives 12 + 1 = 13, padded to "0000013"; numbers of eight
				// or more digits are not padded. A parse failure skips the whole step silently.
				int outlsh = int.Parse(Form1denglu.main.dangqianliushui.Substring( kongge(Form1denglu.main.dangqianliushui )+ 1)) + 1;
				string lsh = outlsh.ToString().PadLeft(7, '0');

				// tianchongemp runs first so that the refreshed report reads the row it has just
				// written to emp.
				tianchongemp(lsh, "jia");
				// Fill appends to the existing emp table, so it is emptied first; otherwise rows
				// from earlier steps would pile up in the report.
				ds.Clear();
				try {
                    rpt = new DataDynamics.ActiveReports.ActiveReport3();
                    rpt.LoadLayout(Form1denglu.main.bangdanfile);
					da = new System.Data.OleDb.OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
					da.Fill(ds, "emp");
					rpt.DataSource = ds.Tables[0].DefaultView;
					rpt.Run(true);
					viewer1.Document = rpt.Document;
				} catch {
				}
			} catch {
			}
		}

		/// <summary>
		/// Builds a ReportInfo from the chengzhong row that matches liushuihaoii plus the main
		/// form's settings, then overwrites emp with it. An error in the UPDATE is swallowed and
		/// leaves dangqianliushui unchanged.
		/// </summary>
		void tianchongemp(string liushuihaoii, string jiajian)
		{
			try {
				ReportInfo rinfo = new ReportInfo();
				System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Form1denglu.main.SQL);
				string sqlchaxun;
				try {
					// The % on both sides matches any value that contains the digits, not only an
					// exact number. Each matching row overwrites the same rinfo, so the last row
					// the reader returns wins.
					sqlchaxun = "select * from chengzhong where liushuihao like ? ";//用like 
					System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sqlchaxun, conn);
					cmd.Parameters.AddWithValue("?", "%" + liushuihaoii + "%");
					conn.Open();
					System.Data.OleDb.OleDbDataReader sdr = cmd.ExecuteReader();
					while (sdr.Read()) {
						rinfo.liushuihao = sdr.GetString(1);
						// Keeps the text from the first space on, the space included. A value with
						// no space makes kongge return -1, Substring then throws, and the catch
						// below handles it.
						rinfo.liushuihao = rinfo.liushuihao.Substring(kongge(rinfo.liushuihao));
						rinfo.chehao = sdr.GetString(2);
						rinfo.pinming = sdr.GetString(3);
						rinfo.danwei = sdr.GetString(4);
						// For "kg" the weights are copied as stored; for "吨" they are divided by
						// 1000, so 15300 becomes 15.3. Any other unit leaves them null.
						if (Form1denglu.main.kgdun == "kg") {
							rinfo.maozhong = sdr.GetValue(5).ToString();
							rinfo.pizhong = sdr.GetValue(6).ToString();
							rinfo.jingzhong = sdr.GetValue(7).ToString();
						} else if (Form1denglu.main.kgdun == "吨") {
							rinfo.maozhong = (sdr.GetDouble(5) / 1000).ToString();
							rinfo.pizhong = (sdr.GetDouble(6) / 1000).ToString();
							rinfo.jingzhong = (sdr.GetDouble(7) / 1000).ToString();
						}
						rinfo.mzsb = sdr.GetString(8);
						rinfo.pzsb = sdr.GetString(9);
						rinfo.mzsj = DateTime.Parse(sdr.GetValue(10).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
						rinfo.pzsj = DateTime.Parse(sdr.GetValue(11).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
						rinfo.riqi = DateTime.Parse(sdr.GetValue(12).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
						rinfo.daxie = sdr.GetValue(13).ToString();
						rinfo.zhefangxishu = sdr.GetValue(14).ToString();
						rinfo.fangliang = sdr.GetValue(15).ToString();
						rinfo.jine = sdr.GetValue(16).ToString();
						rinfo.zhongliang = sdr.GetValue(18).ToString();
						rinfo.lingkoupinming = sdr.GetValue(19).ToString();
						if (Form1denglu.main.kgdun == "kg") {
							rinfo.shijikouliang = sdr.GetValue(20).ToString();
							rinfo.shurukouliang = sdr.GetValue(21).ToString();
							rinfo.shizhong = sdr.GetValue(22).ToString();
						} else if (Form1denglu.main.kgdun == "吨") {
							rinfo.shijikouliang = (double.Parse(sdr.GetValue(20).ToString()) / 1000).ToString();
							// Only in 相加 mode is the entered deduction divided by 1000 like the
							// other weights; otherwise it is copied unchanged.
							if (Form1denglu.main.gongshikouzhong.Trim() == "相加") {
								rinfo.shurukouliang = (double.Parse(sdr.GetValue(21).ToString()) / 1000).ToString();
							} else {
								rinfo.shurukouliang = sdr.GetValue(21).ToString();
							}

							rinfo.shizhong = (sdr.GetDouble(22) / 1000).ToString();
						}
						rinfo.danjia = sdr.GetValue(23).ToString();
						rinfo.bei1 = sdr.GetValue(24).ToString();
						rinfo.yingshoujine = sdr.GetValue(25).ToString();
						rinfo.bei2 = sdr.GetValue(26).ToString();
						rinfo.guige = sdr.GetValue(27).ToString();
						rinfo.jinedaxie = sdr.GetValue(33).ToString();
						// emp gets the stored count plus one, so 2 becomes "3", while dayincishus
						// keeps the stored count itself.
						rinfo.dayincishu = (sdr.GetDouble(35) + 1).ToString();

						rinfo.wancheng = sdr.GetValue(17).ToString();
						Form1denglu.main.taoda = rinfo.wancheng;

						// Every case sets daxie, so the column 13 value read above is always
						// replaced. A full weighing ("1") uses the net weight, or shizhong when
						// qiyonglingkou is not "0"; "0" uses the gross weight; anything else uses
						// the tare.
						if (rinfo.wancheng == "1") {//完整称重
							if (Form1denglu.main.qiyonglingkou == "0") {
								rinfo.daxie = Daxie.daxie(double.Parse(rinfo.jingzhong));
							} else {
								rinfo.daxie = Daxie.daxie(double.Parse(rinfo.shizhong));
							}
						} else if (rinfo.wancheng == "0") //毛重完成
						 {
							rinfo.daxie = Daxie.daxie(double.Parse(rinfo.maozhong));
						} else {
							rinfo.daxie = Daxie.daxie(double.Parse(rinfo.pizhong));
						}

						rinfo.gongsiname = Form1denglu.main.gongsiname;

						rinfo.taitou = Form1denglu.main.dianhua;

						rinfo.chehaoname = Form1denglu.main.chehaoname;

						rinfo.pinmingname = Form1denglu.main.pinmingname;

						rinfo.danweiname = Form1denglu.main.danweiname;

						rinfo.maozhongsibangname = Form1denglu.main.maozhongsibangname;

						rinfo.pizhongsibangname = Form1denglu.main.pizhongsibangname;
						rinfo.maozhongname = Form1denglu.main.maozhongname;
						rinfo.pizhongname = Form1denglu.main.pizhongname;
						rinfo.jingzhongname = Form1denglu.main.jingzhongname;
						rinfo.shizhongname = Form1denglu.main.shizhongname;
						rinfo.bangfeiname = Form1denglu.main.bangfeiname;
						rinfo.mingchengname = Form1denglu.main.mingchengname;
						rinfo.kouliangname = Form1denglu.main.kouliangname;
						rinfo.danjianame = Form1denglu.main.danjianame;
						rinfo.bei1name = Form1denglu.main.bei1name;
						rinfo.kgdun = Form1denglu.main.kgdun;
						rinfo.guigename = Form1denglu.main.guigename;
						rinfo.bei2name = Form1denglu.main.bei2name;
						rinfo.dibuwenzi = Form1denglu.main.dibuwenzi;
						try {
							// The later of the two times becomes the exit time and the earlier the
							// entry time: gross 10:30 and tare 09:00 give exit 10:30. Equal times
							// make the tare time the exit time. An unparsable time leaves both
							// null, and they are written as empty strings.
							DateTime mz = DateTime.Parse(rinfo.mzsj);
							DateTime pz = DateTime.Parse(rinfo.pzsj);
							if (mz > pz) {
								rinfo.chuchangshijian = rinfo.mzsj;
								rinfo.ruchangshijian = rinfo.pzsj;
							} else {
								rinfo.chuchangshijian = rinfo.pzsj;
								rinfo.ruchangshijian = rinfo.mzsj;
							}
						} catch {
						}
						// Set only once the whole row has been read, so print counts the ticket shown.
						liushuihao = sdr.GetString(1);
						dayincishus = sdr.GetDouble(35).ToString();
					}
					sdr.Close();
					conn.Close();
				} catch (Exception ex) {
					// A row that cannot be read leaves emp and the current ticket as they were.
					MessageBox.Show("读取磅单失败：" + ex.Message);
					return;
				} finally {
					// Closes the connection when the read throws, because sdr.Close and conn.Close
					// are then skipped. It also runs after the return above.
					conn.Close();
				}

				#region 修改打印次数和每次打印进行修改的内容
				System.Data.OleDb.OleDbConnection conn2 = new System.Data.OleDb.OleDbConnection(Form1denglu.main.SQL);
				try {
					// OLE DB placeholders are positional, so canshu must list its 33 values in the
					// same order as the 33 "?" in this SET clause. There is no WHERE clause, so
					// every row in emp gets these values. A number with no ticket (rinfo.liushuihao
					// still null) leaves emp as it is.
					string sqlgengxin = "UPDATE  emp set " + "zhefangxishu=?," + "fangliang=?,"
						 + "ruchangshijian=?," + "chuchangshijian=?," + "dayincishu=?," + "kgdun=?," + "jinedaxie=?," + "dibuwenzi=?," + "gongsiname=?," + "dianhua=?," + "danweiname=?," + "chehao=?," + "danwei=?," + "pizhong=?," + "pizhongsibang=?," + "pizhongshijian=?," + "riqi=?," + "pinming=?," + "liushuihao=?," + "daxie=?," + "maozhong= ?," + "maozhongshijian=?," + "maozhongsibang=?," + "jingzhong=?," + "shizhong=?," + "feiyong=?," + " feiyong2=?," + "danjia=?," + "bei1=?," + "bei2=?," + "guige=?," + "lingkou=?," + "shijikouliang=? ";
					// Values pair with the SET list by position. Note that jine goes to feiyong,
					// yingshoujine to feiyong2, pzsb to pizhongsibang and shurukouliang to
					// lingkou.
					string[] canshu = new string[] { rinfo.zhefangxishu, rinfo.fangliang, rinfo.ruchangshijian, rinfo.chuchangshijian, rinfo.dayincishu, Form1denglu.main.kgdun, rinfo.jinedaxie, Form1denglu.main.dibuwenzi, rinfo.gongsiname, Form1denglu.main.dianhua, rinfo.danweiname, rinfo.chehao, rinfo.danwei, rinfo.pizhong, rinfo.pzsb, rinfo.pzsj, rinfo.riqi, rinfo.pinming, rinfo.liushuihao, rinfo.daxie, rinfo.maozhong, rinfo.mzsj, rinfo.mzsb, rinfo.jingzhong, rinfo.shizhong, rinfo.jine, rinfo.yingshoujine, rinfo.danjia, rinfo.bei1, rinfo.bei2, rinfo.guige, rinfo.shurukouliang, rinfo.shijikouliang };
					conn2.Open();
					System.Data.OleDb.OleDbCommand cmd2 = new System.Data.OleDb.OleDbCommand(sqlgengxin, conn2);
					foreach (string zhi in canshu) {
						// Null fields are sent as empty strings, so every placeholder gets a
						// value.
						cmd2.Parameters.AddWithValue("?", zhi ?? string.Empty);
					}
					if (rinfo.liushuihao != null)
						cmd2.ExecuteNonQuery();
					conn2.Close();
					// The current ticket moves to this number only after the UPDATE has run
					// without throwing or, with no ticket, was skipped.
					Form1denglu.main.dangqianliushui = "liushui " + liushuihaoii;
				} catch {
				} finally {
					conn2.Close();
				}
				#endregion

			} catch {
			}
		}

		private void button3_Click(object sender, EventArgs e)
		{
			try {
				// Mirrors button4_Click with one subtracted: "liushui 0000013" gives 12, padded to
				// "0000012", and the same refresh follows.
				int outlsh = int.Parse(Form1denglu.main.dangqianliushui.Substring(kongge(Form1denglu.main.dangqianliushui)+ 1)) - 1;
				string lsh = outlsh.ToString().PadLeft(7, '0');
				tianchongemp(lsh, "jian");
				ds.Clear();
				try {
                    rpt = new DataDynamics.ActiveReports.ActiveReport3();
                    rpt.LoadLayout(Form1denglu.main.bangdanfile);
					da = new System.Data.OleDb.OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
					da.Fill(ds, "emp");
					rpt.DataSource = ds.Tables[0].DefaultView;
					rpt.Run(true);
					viewer1.Document = rpt.Document;
				} catch {
				}
			} catch {
			}



		}

	}
}
