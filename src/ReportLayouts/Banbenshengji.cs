/*
 * Migrates an older Access .mdb, chosen by the user, into the program's current database and then
 * restarts the application. button2_Click puts the file path into textBox1. button1_Click reads
 * the old version string from Gongsi, turns it into a number, and runs one of two fixed sequences
 * of sections: one for files from 9.57 on, and one for older layouts whose tables and columns have
 * other names. Each section binds its values through AddParameters, whose positional "?"
 * placeholders make value order significant. Each section's catch goes through shengjishibai, with
 * the local jiuku as the shared marker of whether a failure must stop the run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Management;
using JALBELIO;
namespace ReportLayouts
{
	/// <summary>
	/// Upgrade form that copies each table from the chosen old Access file into the current
	/// database. Every section opens its own connections and has its own catch, so a section that
	/// fails before it changes the current table is skipped silently and the rest still run.
	/// Sections that copy rows empty the current table first; a failure after that is shown and
	/// ends the upgrade.
	/// </summary>
	public class Banbenshengji : ImeForm
	{
	
		/// <summary>
		/// Designer container for non-control components. Dispose releases it only when it is
		/// non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Path of the old .mdb. button2_Click fills it, and every section of button1_Click reads
		/// it again, trimmed, to build that section's own connection string.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// When checked, the denglurizhi section runs. Only the 9.57-and-later sequence tests it.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox4;
		/// <summary>
		/// Tested in both sequences. When checked, chengzhong is copied. When cleared, the current
		/// gongsi.zuida is set to '0' instead.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox3;
		/// <summary>
		/// Tested in both sequences. It gates the chengzhong1 copy, the chengzhong2 copy and the
		/// liushuihao counters together.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox2;
		/// <summary>
		/// Only the chengzhong copy in the 9.57-and-later sequence moves this bar. That copy also
		/// replaces the designer Maximum of 5000 with a counted number of rows.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// This box and checkBox1 are set checked and disabled in InitializeComponent, so the user
		/// cannot change them.
		/// </summary>
		private CheckBox checkBox5;
		private CheckBox checkBox1;

		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call. Only then are the managed components
			// released; a finalizer call skips them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base class always gets its own
			// cleanup.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls, adds them all to groupBox1 and wires the three button Click
		/// handlers plus the form's Load and Activated events. Layout is suspended while properties
		/// are set and resumed at the end. The text box caps typed input at 300 characters. The
		/// progress bar starts with a Maximum of 5000 and a Step of 1.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Banbenshengji));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button3 = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(17, 59);
            this.textBox1.MaxLength = 300;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(487, 29);
            this.textBox1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBox5);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(698, 449);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(419, 12);
            this.label3.TabIndex = 26;
            this.label3.Text = "如有［自定义磅单］［视频抓拍］ 需要提前拷贝出来　替换到新版本相应路径";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 296);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(455, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "升级成功后 自动重新登陆！仅需重新设置［通讯设置］其余全部都可升级到新版本！";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Enabled = false;
            this.checkBox5.Location = new System.Drawing.Point(432, 153);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(96, 16);
            this.checkBox5.TabIndex = 24;
            this.checkBox5.Text = "综合基本设置";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(317, 153);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(108, 16);
            this.checkBox1.TabIndex = 23;
            this.checkBox1.Text = "品名单位等信息";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightCyan;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(432, 374);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 49);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(17, 248);
            this.progressBar1.Maximum = 5000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(655, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 22;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LightCyan;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(580, 374);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 49);
            this.button3.TabIndex = 3;
            this.button3.Text = "退出";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(110, 153);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(96, 16);
            this.checkBox2.TabIndex = 14;
            this.checkBox2.Text = "旧黑匣子记录";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(383, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "旧数据库　如:安装目录下D:\\青苹果称重软件标准版9.91\\data\\db1.mdb";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Location = new System.Drawing.Point(214, 153);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(84, 16);
            this.checkBox4.TabIndex = 12;
            this.checkBox4.Text = "旧值班记录";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(20, 153);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(84, 16);
            this.checkBox3.TabIndex = 11;
            this.checkBox3.Text = "旧过磅记录";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightCyan;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(510, 53);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(182, 40);
            this.button2.TabIndex = 8;
            this.button2.Text = "选择旧版本数据库";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Banbenshengji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 470);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Banbenshengji";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.Banbenshengji_Activated);
            this.Load += new System.EventHandler(this.Banbenshengji_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only builds the controls. No database is opened until button1 is clicked.
		/// </summary>
		public Banbenshengji()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Lets the user pick the old file. The dialog's result is the only thing that changes
		/// textBox1.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{//选择数据库
			// Any exception from creating or showing the dialog is swallowed here, which leaves
			// textBox1 unchanged.
			try
			{
				// A new dialog is made on each click. ShowDialog blocks until the user picks a
				// file or cancels.
				System.Windows.Forms.OpenFileDialog openFileDialog1 = new OpenFileDialog();
				// Only files with the .mdb extension are listed. A path typed into textBox1 by
				// hand bypasses this filter and is checked only by button1_Click.
				openFileDialog1.Filter = "数据库文件 (*.mdb)|*.mdb";
                try
                {
                    openFileDialog1.InitialDirectory = "d:\\青苹果称重软件标准版\\";
                }
                catch
                {
                    openFileDialog1.InitialDirectory = "d:\\称重软件数据库备份\\";
                }
                // After Cancel the text box keeps the path it had.
                if(openFileDialog1.ShowDialog()==DialogResult.OK)
			 textBox1.Text= openFileDialog1.FileName ;
			}
			catch{}
		}

		/// <summary>
		/// Closes only this form. Whatever an earlier upgrade already wrote to the current database
		/// stays there.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{//退出
			this.Close ();
		}

		/// <summary>
		/// Runs the whole upgrade on the UI thread inside this one handler. It ends in one of three
		/// ways: a restart through Application.Restart, an early return after a section fails once
		/// its current table was emptied, or falling off the end when a step outside the copy
		/// sections throws.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{//确定

			// The path must be non-empty and contain "mdb". Contains is case-sensitive, so
			// "D:\data\db1.mdb" passes, while "D:\data\DB1.MDB" goes to the else branch and only
			// shows the message.
			if(textBox1.Text.Trim().Length>0 && textBox1.Text.Trim().Contains("mdb"))
			{
				// Stays "000" unless a Gongsi row is read. Every branch test below parses this
				// string again.
				string  jiubanben="000"; 
				// The old-file connection of a section that has emptied its current table and not yet
				// copied all the old rows; a failure then closes it, is shown and ends the upgrade.
				OleDbConnection jiuku=null;
				// Its catch swallows everything, including a missing file, a missing Gongsi table
				// or a wrong password. The upgrade then goes on with the default "000".
				try
				{//读取旧备份文件版本号，看是哪一个版本开始的
					string OleDbConn1_conn;
					// Jet 4.0 provider over the trimmed path. Every later section rebuilds this
					// same string and opens its own connection with it.
					OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
					string mysql="select banbenhao from Gongsi";
					OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
					OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
					mycon.Open();
					OleDbDataReader dr=mycmd.ExecuteReader();
					// Gongsi is treated as a single row. With several rows the last one read wins;
					// with none, jiubanben stays "000".
					while(dr.Read())
					{
						// GetString throws if banbenhao is not text or is null. That throw lands
						// in the catch below, leaving the value from an earlier row, or "000".
						jiubanben=dr.GetString(0);
					}
					dr.Close();
					mycon.Close();
				}
				catch{}

				// jiubanben stays "000" when the version cannot be read. That parses to 0 and
				// takes the pre-9.57 branch below. Versions from 9.57 use the danwei, pinming,
				// bei1 and bei2 layout; older ones are read from cailiao, beiyong2 and Beizhu
				// instead. double.Parse follows the current culture, so the stored version must be
				// a plain decimal such as "9.91".
				if(double.Parse(jiubanben.Trim()) >= 9.57)
				{
					//--------------------------单位
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select * from danwei";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbDataReader dr=mycmd.ExecuteReader();
						// The current database's connection string comes from
						// Form1denglu.main.SQL. The old and current connections are open at the
						// same time, and the old reader stays open on the old file for the whole
						// copy loop.
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						string sqlx="delete from danwei";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
						mycon2.Open();
						string sql2="";
						// The old table is opened and read before this delete. A missing or
						// unreadable old danwei therefore throws first, and the current rows are
						// kept and the catch moves on to the next section. A failure after the
						// delete is shown and ends the upgrade.
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while(dr.Read())
						{
							// AddParameters binds values by position. Its three arguments must
							// stay in the same order as the three placeholders here.
							sql2="INSERT INTO danwei(danweiname,danweileibie,yukuan)values(?,?,?)";
							OleDbCommand  mycmd2=new OleDbCommand (sql2,mycon2);
							// select * is read by ordinal. Ordinal 0 is not copied, and ordinals 1
							// to 3 must be text, text and a Double. Otherwise GetString or
							// GetDouble throws and the upgrade stops at that row.
							AddParameters(mycmd2, dr.GetString (1), dr.GetString (2), dr.GetDouble (3));
							// Each row is its own INSERT with no transaction. A failure partway
							// through leaves the rows already inserted in the current table.
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						// jiuku is cleared only after both connections close. A later section that
						// fails before its own delete then finds null and is skipped without a
						// message.
						jiuku=null;
					}
					catch(Exception ex)
					{
						// A true result means this section had emptied its current table. The
						// return then leaves the whole handler, so later sections and the restart
						// do not run.
						if(shengjishibai(jiuku,"单位",ex))
							return;
					}

					// Worked example: "9.90" parses to 9.90, which is below 9.91, so jine is
					// written as the literal '0'. "9.91" is not below it, so the next branch
					// copies jine from ordinal 3.
					if (double.Parse(jiubanben.Trim()) < 9.91)
					{
						try//规格
						{
							string OleDbConn1_conn;
							OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql = "select * from guige";
							OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
							OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
							mycon.Open();
							OleDbDataReader dr = mycmd.ExecuteReader();
							OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
							string sqlx = "delete from guige";
							OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

							mycon2.Open();
							string sql2 = "";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while (dr.Read())
							{
								// jine is always the literal '0' in this branch. Ordinal 3 is
								// never read, so an old guige with only name and category columns
								// still copies.
								sql2 = "INSERT INTO guige(name,leibie,jine)values(?,?,'0')";
								OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
								AddParameters(mycmd2, dr.GetString(1), dr.GetString(2));
								mycmd2.ExecuteNonQuery();
							}

							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"规格",ex))
								return;
						}
					}
					else
					{
						try//规格
						{
							string OleDbConn1_conn;
							OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql = "select * from guige";
							OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
							OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
							mycon.Open();
							OleDbDataReader dr = mycmd.ExecuteReader();
							OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
							string sqlx = "delete from guige";
							OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

							mycon2.Open();
							string sql2 = "";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while (dr.Read())
							{
								sql2 = "INSERT INTO guige(name,leibie,jine)values(?,?,?)";
								OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
								// Ordinal 3 must hold a Double here. Text or null throws at the
								// first such row, after the current guige was emptied, and ends
								// the upgrade.
								AddParameters(mycmd2, dr.GetString(1), dr.GetString(2), dr.GetDouble(3));
								mycmd2.ExecuteNonQuery();
							}

							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"规格",ex))
								return;
						}
					}
					//------------------备注
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// Same select-star layout as danwei: ordinals 1 and 2 must be text, and
						// ordinal 0 is left behind.
						string mysql = "select * from bei1";
						OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
						OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
						mycon.Open();
						OleDbDataReader dr = mycmd.ExecuteReader();
						OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
						string sqlx = "delete from bei1";
						OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

						mycon2.Open();
						string sql2 = "";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while (dr.Read())
						{
							sql2 = "INSERT INTO bei1(name,leibie)values(?,?)";
							OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
							AddParameters(mycmd2, dr.GetString(1), dr.GetString(2));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"备注",ex))
							return;
					}

					//-------------备注2
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// The old bei2 columns go by ordinal into target columns that carry the
						// bei2 prefix. The old column names do not matter.
						string mysql = "select * from bei2";
						OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
						OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
						mycon.Open();
						OleDbDataReader dr = mycmd.ExecuteReader();
						OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
						string sqlx = "delete from bei2";
						OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

						mycon2.Open();
						string sql2 = "";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while (dr.Read())
						{
							sql2 = "INSERT INTO bei2(bei2name,bei2leibie)values(?,?)";
							OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
							AddParameters(mycmd2, dr.GetString(1), dr.GetString(2));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"备注2",ex))
							return;
					}
					// Worked example: "9.86" is at most 9.86, so koulv is the literal '0' and
					// ordinal 4 is not read. "9.87" takes the else branch, where ordinal 4 must
					// hold a Double.
					if (double.Parse(jiubanben.Trim()) <= 9.86)
					{
						try//品名
						{
							string OleDbConn1_conn;
							OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql = "select * from pinming";
							OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
							OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
							mycon.Open();
							OleDbDataReader dr = mycmd.ExecuteReader();
							string sqlx = "delete from pinming";
							OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
							OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

							mycon2.Open();
							string sql2 = "";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while (dr.Read())
							{
								sql2 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,koulv)values(?,?,?,'0')";
								OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
								// pinmingdanjia comes from ordinal 3 as a Double. A text or null
								// value there throws at that row.
								AddParameters(mycmd2, dr.GetString(1), dr.GetString(2), dr.GetDouble(3));
								mycmd2.ExecuteNonQuery();
							}
							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"品名",ex))
								return;
						}
					}
					else
					{
						try//品名
						{
							string OleDbConn1_conn;
							OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql = "select * from pinming";
							OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
							OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
							mycon.Open();
							OleDbDataReader dr = mycmd.ExecuteReader();
							string sqlx = "delete from pinming";
							OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
							OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

							mycon2.Open();
							string sql2 = "";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while (dr.Read())
							{
								sql2 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,koulv)values(?,?,?,?)";
								OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
								// Both numeric columns come by ordinal: 3 becomes pinmingdanjia
								// and 4 becomes koulv. Each must be a Double.
								AddParameters(mycmd2, dr.GetString(1), dr.GetString(2), dr.GetDouble(3), dr.GetDouble(4));
								mycmd2.ExecuteNonQuery();
							}
							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"品名",ex))
								return;
						}
					}
					//------------------pass表数据迁移。
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql = "select * from pass";
						OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
						OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
						mycon.Open();
						OleDbDataReader dr = mycmd.ExecuteReader();

						string sqlx = "delete from pass ";
						// Worked example: for "9.91", which is at most 9.93, the current row whose
						// name equals the literal in the where clause survives the delete. For
						// "9.95", every current pass row is deleted before the copy.
						if (double.Parse(jiubanben.Trim()) <= 9.93)
							sqlx += "where name <> '[财务]'";
						OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
						OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

						mycon2.Open();
						string sql2 = "";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while (dr.Read())
						{
							// Ordinals 1 to 10 of the old pass must all be text and non-null.
							// Ordinal 0 is not copied, so the current table assigns its own key.
							sql2 = "INSERT INTO pass(name,pass,shanchu,xiugai,zonghe,tongxun,beifen,bangdan,lingkou,yucun)values(?,?,?,?,?,?,?,?,?,?)";
							OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
							AddParameters(mycmd2, dr.GetString(1), dr.GetString(2), dr.GetString(3), dr.GetString(4), dr.GetString(5), dr.GetString(6), dr.GetString(7), dr.GetString(8), dr.GetString(9), dr.GetString(10));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"用户",ex))
							return;
					}

					//---------------把旧版本管理员权限全开
					try
					{
						// Runs after the pass copy on purpose. The copy has just rewritten the row
						// matched by the where clause, and this grants it every permission column
						// again. Run earlier, the copy would overwrite the grant.
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						// When no row has that name, the UPDATE affects zero rows and no error is
						// raised. The catch swallows any other failure.
						string sqlx="UPDATE  pass set shoufei='1',shezhi='1',chaxun='1',baobiao='1',yucun='1',lingkou='1',bangdan='1',beifen='1',zonghe='1',tongxun='1',xiugai='1',shanchu='1' where name='管理员' ";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						mycmdx.ExecuteNonQuery();
						mycon2.Close();
					}
					catch{}
					//--------------------流水号
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select zuida  from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);		
						mycon.Open();
				
						// ExecuteScalar returns the first gongsi row's zuida. The cast needs an
						// Int32; a null or other type throws and the section is skipped silently.
						// Worked example: old zuida 120 is written as '121'.
						int liushuihao= (int)mycmd. ExecuteScalar()+1;
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						// There is no WHERE clause, so every row of the current gongsi gets the
						// same value, written as a quoted literal.
						string sqlx="UPDATE  gongsi set  zuida='"+liushuihao+"' ";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						mycon2.Open();
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}
					//--------------------gongsi
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// Selects 58 columns, ordinals 0 to 57. Their order must match the SET
						// list below, position by position.
						string mysql="select gongsiname,bangdangeshi,chehaoshengfen,pinmingbixu,zimu,kaiqishoufei,danweibixu,morenbangdan,quanpingmu,wending,fazhi,zhuangtaiwenzi,jingzhongshoufei,zongzhongshoufei,huifushijian,suodingshijian,qiyonglingkou,gongshikouzhong,kgdunshoufei,zhijiedanjia,shipin,zhuapai,baocunshijian,deltime,liushuihaoriqi,maopiriqi,chehaoname,pinmingname,danweiname,danjianame,bei1name,maozhongsibangname,pizhongsibangname,maozhongname,pizhongname,jingzhongname,shizhongname,bangfeiname,mingchengname,kouliangname,qiyongdanjia,qiyongbei1,xiangling,xianglinglujing,qiyongshengfenzimu,bei2name,qiyongbei2,guigename,qiyongguige,gongshi,shipinlujing,lushu,jinexiaoshuwei,guigetanchu,bei1tanchu,bei2tanchu,kgdun,xianshikgdun  from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							// danweibixu and quanpingmu get the fixed values '1' and '0'. Ordinals
							// 6 and 8 are therefore left out of values, and the 56 remaining
							// values match the 56 placeholders.
							sqlx="UPDATE  gongsi set  gongsiname=?,bangdangeshi=?,chehaoshengfen=?,pinmingbixu=?,zimu=?,kaiqishoufei=?,danweibixu='1',morenbangdan=?,quanpingmu='0',wending=?,fazhi=?,"
								+"zhuangtaiwenzi=?,jingzhongshoufei=?,zongzhongshoufei=?,huifushijian=?,suodingshijian=?,qiyonglingkou=?,gongshikouzhong=?,kgdunshoufei=?,zhijiedanjia=?,shipin=?,zhuapai=?,baocunshijian=?,deltime=?,liushuihaoriqi=?,maopiriqi=?,chehaoname=?,pinmingname=?,"
								+"danweiname=?,danjianame=?,bei1name=?,maozhongsibangname=?,pizhongsibangname=?,maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,bangfeiname=?,mingchengname=?,kouliangname=?,qiyongdanjia=?,qiyongbei1=?,xiangling=?,xianglinglujing=?,"
								+"qiyongshengfenzimu=?,bei2name =?,qiyongbei2=?,guigename=?,qiyongguige=?,gongshi=?,shipinlujing=?,lushu=?,jinexiaoshuwei=?,guigetanchu=?,bei1tanchu=?,bei2tanchu=?,kgdun=?,xianshikgdun=?";
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetString (5),dr.GetString (7),dr.GetString (9),dr.GetString (10),
								dr.GetString (11),dr.GetString (12),dr.GetString (13),dr.GetString (14),dr.GetString (15),dr.GetString (16),dr.GetString (17),dr.GetString (18),dr.GetString (19),dr.GetString (20),dr.GetString (21),dr.GetString (22),dr.GetString (23),dr.GetString (24),dr.GetString (25),dr.GetString (26),dr.GetString (27),
								dr.GetString (28),dr.GetString (29),dr.GetString (30),dr.GetString (31),dr.GetString (32),dr.GetString (33),dr.GetString (34),dr.GetString (35),dr.GetString (36),dr.GetString (37),dr.GetString (38),dr.GetString (39),dr.GetString (40),dr.GetString (41),dr.GetString (42),dr.GetString (43),
								dr.GetString (44),dr.GetString (45),dr.GetString (46),dr.GetString (47),dr.GetString (48),dr.GetString (49),dr.GetString (50),dr.GetString (51),dr.GetString (52),dr.GetString (53),dr.GetString (54),dr.GetString (55),dr.GetString (56),dr.GetString (57)};
						}
						// If the old gongsi has no rows, sqlx stays empty and the command throws.
						// The throw is swallowed and the current gongsi is left unchanged. With
						// several old rows, the last one read is what gets written.
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//-----------gongsi2
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select yunxuyucun,yilian,erlian,sanlian,silian,wulian,jianbang,siji,baoguan from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader  dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							// Nine columns are copied straight across by position, ordinals 0 to
							// 8, all read as text. A null in any of them throws and the section is
							// skipped.
							sqlx="UPDATE  gongsi set   yunxuyucun=?,yilian=?,erlian=?,sanlian=?,silian=?,wulian=?,jianbang=?,siji=?,baoguan =?";
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetString (5),dr.GetString (6),dr.GetString (7),dr.GetString (8)};
						}
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//-------------color
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// Selects 40 columns. bianhao, ordinal 39, is read but not written, so
						// values holds the 39 values for ordinals 0 to 38.
						string mysql="select maozhongR,maozhongG,maozhongB,pizhongR,pizhongG,pizhongB,beijingR,beijingG,beijingB,zitimaoR,zitimaoG,zitimaoB,zitipiR,zitipiG,zitipiB,jiluR,jiluG,jiluB,jilutishiR,jilutishiG,jilutishiB,quedingR,quedingG,quedingB,quedingtishiR,quedingtishiG,quedingtishiB,tupiandaxiao,tupianlujing,zhuomianlujing,bangdanlujing,shezhilujing,zhinengziduannames,zhinenghanzimings,zhinengshijiziduans,zhinengtaitou,ziR,ziG,ziB,bianhao from Color";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader  dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							// The UPDATE has no WHERE, so every row of the current Color table
							// gets the last old row's colours and paths.
							sqlx="UPDATE  Color set maozhongR=?,maozhongG=?,maozhongB=?,pizhongR=?,pizhongG=?,pizhongB=?,beijingR=?,beijingG=?,beijingB =?,"
								+"zitimaoR=?,zitimaoG=?,zitimaoB=?,zitipiR=?,zitipiG=?,zitipiB=?,jiluR=?,jiluG=?,jiluB=?,"
								+"jilutishiR=?,jilutishiG=?,jilutishiB=?,quedingR=?,quedingG=?,quedingB=?,quedingtishiR=?,quedingtishiG=?,quedingtishiB=?,"
								+"tupiandaxiao=?,tupianlujing=?,zhuomianlujing=?,bangdanlujing=?,shezhilujing=?,"
								+"zhinengziduannames=?,zhinenghanzimings=?,zhinengshijiziduans=?,zhinengtaitou=?,ziR=?,ziG=?,ziB=?";
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetString (5),dr.GetString (6),dr.GetString (7),dr.GetString (8),
								dr.GetString (9),dr.GetString (10),dr.GetString (11),dr.GetString (12),dr.GetString (13),dr.GetString (14),dr.GetString (15),dr.GetString (16),dr.GetString (17),
								dr.GetString (18),dr.GetString (19),dr.GetString (20),dr.GetString (21),dr.GetString (22),dr.GetString (23),dr.GetString (24),dr.GetString (25),dr.GetString (26),
								dr.GetString (27),dr.GetString (28),dr.GetString (29),dr.GetString (30),dr.GetString (31),
								dr.GetString (32),dr.GetString (33),dr.GetString (34),dr.GetString (35),dr.GetString (36),dr.GetString (37),dr.GetString (38)};
						}
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//------------gongsi3
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// 27 text columns ending with zidongyunxing. The pre-9.57 sequence uses
						// the same list without zidongyunxing.
						string mysql="select baobiaotaitou1,baobiaotaitou2,baobiaotaitou3,baobiaotaitou4,baobiaotaitou5,baobiaotaitou6,baobiaotaitou7,qiyongyucunkuan,danshuangxuanzhong,zdbeifen,qiyongwending,renqing,xiankaleixing,zhongliangweishu,qiyongxp,xpdayinji,xpbangdan,taitou,zidongxp,zidongqingchuxp,pinmingtanchu, danweitanchu, guigebixu, bei1bixu, bei2bixu, danjitanchu,zidongyunxing from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader  dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							sqlx="UPDATE  gongsi set  baobiaotaitou1=?,baobiaotaitou2=?,baobiaotaitou3=?,baobiaotaitou4=?,baobiaotaitou5=?,baobiaotaitou6=?,baobiaotaitou7=?,qiyongyucunkuan=?,danshuangxuanzhong=?,zdbeifen=?,qiyongwending=?,renqing=?,xiankaleixing=?,zhongliangweishu=?,"
								+"qiyongxp=?,xpdayinji=?,xpbangdan=?,taitou=?,zidongxp=?,zidongqingchuxp=?,pinmingtanchu=?, danweitanchu=?, guigebixu=?, bei1bixu=?, bei2bixu=?, danjitanchu=?,zidongyunxing=?";
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetString (5),dr.GetString (6),dr.GetString (7),dr.GetString (8),dr.GetString (9),dr.GetString (10),dr.GetString (11),dr.GetString (12),dr.GetString (13),
								dr.GetString (14),dr.GetString (15),dr.GetString (16),dr.GetString (17),dr.GetString (18),dr.GetString (19),dr.GetString (20),dr.GetString (21),dr.GetString (22),dr.GetString (23),dr.GetString (24),dr.GetString (25),dr.GetString (26)};
						}
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					// Worked example: "9.93" skips this block and the next one, so the current
					// columns they cover keep their values. "9.94" and above copy them.
					if(double.Parse (jiubanben.Trim ())>=9.94)//9.94及之后版本
					{
						//-------------gongsi4
						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql="select qiyonglingdan,qiyongchexing,qiyongtaoda,qiyongyincang,yincangtianshu,jiechumima,qiyongzhuanyonghao,zhuanyongziduan,shangxiaban,ldshuruzhongliang,ldxianshidanjia,ldjineshuru,yunxdayin,yunxjine,qiehuan,dayinguanbi,baocunguanbi,xiugaidanjia,zengjiapinming,zengjiadanwei,zengjiaguige,zengjiabei1,zengjiabei2,guigexiala,pinmingxiala,danweixiala,bei1xiala,bei2xiala from gongsi";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							mycon2.Open();
							OleDbDataReader  dr=mycmd.ExecuteReader();
							string sqlx="";
							object[] values=new object[0];
							while(dr.Read())
							{
								sqlx="UPDATE  gongsi set  qiyonglingdan=?,qiyongchexing=?,qiyongtaoda=?,qiyongyincang=?,yincangtianshu=?,jiechumima=?,qiyongzhuanyonghao=?,zhuanyongziduan=?,shangxiaban=?,ldshuruzhongliang=?,ldxianshidanjia=?,ldjineshuru=?,"
									+"yunxdayin=?,yunxjine=?,qiehuan=?,dayinguanbi=?,baocunguanbi=?,xiugaidanjia=?,zengjiapinming=?,zengjiadanwei=?,zengjiaguige=?,zengjiabei1=?,zengjiabei2=?,guigexiala=?,pinmingxiala=?,danweixiala=?,bei1xiala=?,bei2xiala=?";
								values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetString (5),dr.GetString (6),dr.GetString (7),dr.GetString (8),dr.GetString (9),dr.GetString (10),dr.GetString (11),
									dr.GetString (12),dr.GetString (13),dr.GetString (14),dr.GetString (15),dr.GetString (16),dr.GetString (17),dr.GetString (18),dr.GetString (19),dr.GetString (20),dr.GetString (21),dr.GetString (22),dr.GetString (23),dr.GetString (24),dr.GetString (25),dr.GetString (26),dr.GetString (27)};
							}
							OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
							AddParameters(mycmdx, values);
							mycmdx.ExecuteNonQuery();
							mycon.Close();
							mycon2.Close();
						}
						catch{}
					}

					// Same threshold as the block above, but a separate try. A failure in gongsi4
					// does not stop gongsi5.
					if(double.Parse(jiubanben.Trim ())>=9.94)//9.94及之后版本
					{
						//-------------gongsi5
						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql="select renqing11,bixushoufei from gongsi";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							mycon2.Open();
							OleDbDataReader  dr=mycmd.ExecuteReader();
							string sqlx="";
							object[] values=new object[0];
							while(dr.Read())
							{
								sqlx="UPDATE gongsi set renqing11=?,bixushoufei = ? ";
								values=new object[]{dr.GetString (0),dr.GetString (1)};
							}
							OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
							AddParameters(mycmdx, values);
							mycmdx.ExecuteNonQuery();
							mycon.Close();
							mycon2.Close();
						}
						catch{}
					}
					//----------------pici
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select pici  from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);		
						mycon.Open();
				
						// pici is copied as it is, with no +1 the way zuida gets one. Worked
						// example: old pici 7 is written as '7'.
						int pici= (int)mycmd. ExecuteScalar();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						string sqlx="UPDATE  gongsi set  pici='"+pici+"' ";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						mycon2.Open();
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}


					//----------denglurizhi----旧登录记录
					if(checkBox4.Checked)
					{
						// Only this section's catch goes through shengjishibai. A missing old
						// denglurizhi is skipped, while a failure after the delete ends the
						// upgrade.
						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							// Uses an explicit column list, so the ordinals in AddParameters
							// follow this list rather than the old table's column order.
							string mysql="select name,dengluriqi,tuichuriqi,cheshu,gongzuoxiaoshi,jine,beizhu,zhuangtai,bianhao,qita from denglurizhi";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbDataReader dr=mycmd.ExecuteReader();
							string sqlx="delete from denglurizhi";
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
							mycon2.Open();
							string sql2="";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
					
							while(dr.Read())
							{
								sql2="INSERT INTO denglurizhi(name,dengluriqi,tuichuriqi,cheshu,gongzuoxiaoshi,jine,beizhu,zhuangtai,bianhao,qita)values(?,?,?,?,?,?,?,?,?,?)";
								OleDbCommand  mycmd2=new OleDbCommand  (sql2, mycon2);
								// Types by ordinal: name is text, the next two are dates, three
								// Doubles follow, then three texts, and qita is a Double. Any
								// other stored type throws and ends the upgrade at that row.
								AddParameters(mycmd2, dr.GetString (0), dr.GetDateTime (1), dr.GetDateTime (2), dr.GetDouble (3), dr.GetDouble (4), dr.GetDouble (5), dr.GetString (6), dr.GetString (7), dr.GetString (8), dr.GetDouble (9));
								mycmd2.ExecuteNonQuery();
							}
							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"值班",ex))
								return;
						}
					}


					//----------yucunkuan----旧预存记录
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// Not gated by any checkbox. This section runs whenever the version is
						// 9.57 or later.
						string mysql="select danwei,yukuan,bencicunkuan,shangciyue,tixing,cunkuanriqi,caozuoyuan,beizhu,biaozhi from yucunkuan";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbDataReader dr=mycmd.ExecuteReader();
						string sqlx="delete from yucunkuan";
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
						mycon2.Open();
						string sql2="";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
					
						while(dr.Read())
						{
							sql2="INSERT INTO yucunkuan(danwei,yukuan,bencicunkuan,shangciyue,tixing,cunkuanriqi,caozuoyuan,beizhu,biaozhi)values(?,?,?,?,?,?,?,?,?)";
							OleDbCommand  mycmd2=new OleDbCommand  (sql2, mycon2);
							// Types by ordinal: danwei is text, four Doubles follow, then a date
							// and three texts. A mismatch or null throws and ends the upgrade.
							AddParameters(mycmd2, dr.GetString (0), dr.GetDouble (1), dr.GetDouble (2), dr.GetDouble (3), dr.GetDouble (4), dr.GetDateTime (5), dr.GetString (6), dr.GetString (7), dr.GetString (8));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"预存",ex))
							return;
					}

					// Clearing this box skips both chengzhong1 and chengzhong2 and the liushuihao
					// counters, so the current copies of all three are kept.
					if(checkBox2.Checked)
					{
						//-------------旧黑匣子数据chengzhong1
						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							// Takes only the newest rows by chengzhongshijian. Jet's TOP also
							// returns rows tied at the cut-off, so slightly more than 200 can be
							// copied.
							string mysql="select  top 200  liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1 from chengzhong1 order by chengzhongshijian desc";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbDataReader dr=mycmd.ExecuteReader();
							string sqlx="delete from chengzhong1";
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							OleDbCommand  mycmdx=new OleDbCommand  (sqlx,  mycon2);
					
							mycon2.Open ();
							sqlx="";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while(dr.Read())
							{
								sqlx="INSERT INTO chengzhong1(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1)values(?,?,?,?,?,?,?)";
								OleDbCommand  mycmdy=new OleDbCommand  (sqlx,  mycon2);
								AddParameters(mycmdy, dr.GetString (0), dr.GetDouble (1), dr.GetDateTime (2), dr.GetString (3), dr.GetString (4), dr.GetString (5), dr.GetString (6));
								mycmdy.ExecuteNonQuery();
							}
							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"黑匣子",ex))
								return;
						}

						//-------------旧黑匣子数据chengzhong2
						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							// Same cut-off and ordinals as chengzhong1. The two tables are emptied
							// and filled independently, each with its own catch.
							string mysql="select  top 200  liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1 from chengzhong2 order by chengzhongshijian desc";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbDataReader dr=mycmd.ExecuteReader();
							string sqlx="delete from chengzhong2";
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							OleDbCommand  mycmdx=new OleDbCommand  (sqlx,  mycon2);
					
							mycon2.Open ();

							sqlx="";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while(dr.Read())
							{
								sqlx="INSERT INTO chengzhong2(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1)values(?,?,?,?,?,?,?)";
								OleDbCommand  mycmdy=new OleDbCommand  (sqlx,  mycon2);
								AddParameters(mycmdy, dr.GetString (0), dr.GetDouble (1), dr.GetDateTime (2), dr.GetString (3), dr.GetString (4), dr.GetString (5), dr.GetString (6));
								mycmdy.ExecuteNonQuery();

							}
							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"黑匣子",ex))
								return;
						}


						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							// Copies the two counters as text. The UPDATE below has no WHERE, and
							// with no old row sqlx stays empty, the command throws, and the throw
							// is swallowed.
							string mysql="select liushuihao,liushuihao2 from liushuihao";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);
							mycon.Open();
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							mycon2.Open();

							OleDbDataReader  dr=mycmd.ExecuteReader();
							string sqlx="";
							object[] values=new object[0];
							while(dr.Read())
							{
								sqlx="UPDATE  liushuihao set  liushuihao=?,liushuihao2=?";
								values=new object[]{dr.GetString (0),dr.GetString (1)};
							}
							OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
							AddParameters(mycmdx, values);
							mycmdx.ExecuteNonQuery();
							mycon.Close();
							mycon2.Close();
						}
						catch{}
					}

					//-------------gongsi6
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// Selects ten columns. bei55 and bei66 are given fixed literals, so
						// ordinals 8 and 9 are read but not bound.
						string mysql="select duoci,picibangdan,pizhongcaozuo,heixiazizhuapai,bei11,bei22,bei33,bei44,bei55,bei66 from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader  dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							sqlx="UPDATE  gongsi set  duoci=?,picibangdan=?,pizhongcaozuo=?,heixiazizhuapai=?,bei11=?,bei22=?,bei33=?,bei44=?,bei55='655',bei66='899'";
							// Ordinals 0 to 4 must be text and 5 to 7 must be Int32. Any other
							// type throws and the whole section is skipped.
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetInt32 (5),dr.GetInt32 (6),dr.GetInt32 (7)};
						}
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//------------------chengzhong
					try
					{
						// This try has a bare catch after the restart block, so any exception
						// outside the inner handlers ends the click silently.
						if(checkBox3.Checked)
						{
							// Stays "0" if the count fails. The bar's Maximum then becomes 0 and
							// the bar stays empty for the whole copy.
							string count="0";
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							OleDbConnection mycon0=new OleDbConnection (OleDbConn1_conn);
							try
							{
								try
								{
									// Rows whose wancheng is '8' are not counted, and neither are
									// rows with a null wancheng, since a comparison with null is
									// not true. The copy below still takes every row.
									string mysql0="select  count(*) from chengzhong where wancheng <> '8'";
									OleDbCommand  mycmd0=new OleDbCommand  (mysql0,  mycon0);
									mycon0.Open();
									count=mycmd0.ExecuteScalar().ToString();
									mycon0.Close();
								}
								catch{}
							}
							finally
							{
								// Close on a connection that is already closed has no effect. This
								// call covers the case where Open succeeded but the count threw.
								mycon0.Close();
							}
							// Worked example: a count of "300" gives a Maximum of 300. Text that
							// is not an integer throws here and lands in the silent outer catch
							// before any table is emptied.
							progressBar1.Maximum=int.Parse(count);
							int jishu=0;
							try
							{
								string OleDbConn2_conn;
								OleDbConn2_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
								// This UPDATE writes to the chosen old file itself, not to the
								// current database. It zeroes four columns in rows whose
								// liushuihao contains the literal, and it runs again in the
								// fallback.
								string mysql="UPDATE chengzhong set  shijikouliang='0',lingkou='0',shizhong='0',feiyong2='0' where liushuihao like '%预存%'";
								OleDbConnection mycon1=new OleDbConnection (OleDbConn2_conn);
								OleDbCommand  mycmd1=new OleDbCommand  (mysql,  mycon1);
								mycon1.Open();
								mycmd1.ExecuteNonQuery();
								mycon1.Close();
								// Ordinal map: 0 is id and is never copied, 1 to 13 run from
								// liushuihao to daxie, 14 and 15 depend on the version, 16 to 28
								// run from feiyong to erpdouble, and 29 to 31 exist only from
								// 9.89.
								mysql="select id,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,";
								// Worked example: "9.88" selects pinmingleibie and danweileibie at
								// ordinals 14 and 15, and the insert writes '0' into zhefangxishu
								// and fangliang instead. "9.89" selects and copies those two
								// columns and the three extra columns.
								if(double.Parse(jiubanben.Trim()) < 9.89)
									mysql+="pinmingleibie,danweileibie,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble from chengzhong";
								else
									mysql+="zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie from chengzhong";
								OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
								OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
								mycon.Open();
								OleDbDataReader dr=mycmd.ExecuteReader();
								OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
								string sqlx="delete from chengzhong";
								OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
								mycon2.Open();
								string sql2="";
								mycmdx.ExecuteNonQuery();
								jiuku=mycon;
					
								while(dr.Read())
								{
									// Counts rows read across both passes. It is incremented
									// before the values are built, so a row that throws is already
									// counted.
									jishu++;
									object[] values;
									if(double.Parse(jiubanben.Trim()) < 9.89)
									{
										sql2="INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,"
											+"zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble"
											+")values(?,?,?,?,?,?,?,?,?,?,?,?,?,'0','0',?,?,?,?,?,?,?,?,?,?,?,?,?)";
										// Binds 26 values: ordinals 1 to 13, then 16 to 28.
										// Ordinals 18, 19, 26 and 27 go through
										// GetValue().ToString(), which accepts any type and turns
										// a null into an empty string. The others throw on a type
										// mismatch or a null.
										values=new object[]{dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetDouble (5),dr.GetDouble (6),dr.GetDouble (7),dr.GetString (8),dr.GetString (9),dr.GetDateTime (10),dr.GetDateTime (11),dr.GetDateTime (12),dr.GetString (13),
											dr.GetDouble (16),dr.GetString (17),dr.GetValue (18).ToString (),dr.GetValue (19).ToString (),dr.GetDouble (20),dr.GetString (21),
											dr.GetDouble (22),dr.GetString (23),dr.GetString (24),dr.GetDouble (25),dr.GetValue (26).ToString (),dr.GetValue (27).ToString (),dr.GetDouble (28)};
									}
									else
									{
										sql2="INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,"
											+"zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie"
											+")values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
										// Binds 31 values, adding ordinals 14, 15 and 29 to 31 as
										// text. They fill the 31 placeholders in the column order
										// above.
										values=new object[]{dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetDouble (5),dr.GetDouble (6),dr.GetDouble (7),dr.GetString (8),dr.GetString (9),dr.GetDateTime (10),dr.GetDateTime (11),dr.GetDateTime (12),dr.GetString (13),
											dr.GetString (14),dr.GetString (15),
											dr.GetDouble (16),dr.GetString (17),dr.GetValue (18).ToString (),dr.GetValue (19).ToString (),dr.GetDouble (20),dr.GetString (21),
											dr.GetDouble (22),dr.GetString (23),dr.GetString (24),dr.GetDouble (25),dr.GetValue (26).ToString (),dr.GetValue (27).ToString (),dr.GetDouble (28),
											dr.GetString (29),dr.GetString (30),dr.GetString (31)};
									}
									// Worked example: Maximum 300 with 320 rows read, 20 of them
									// with wancheng '8'. The bar reaches 300 at row 300 and stays
									// there, because Math.Min keeps Value within range.
									progressBar1.Value=Math.Min(jishu,progressBar1.Maximum);
									OleDbCommand  mycmd2=new OleDbCommand  (sql2, mycon2);
									AddParameters(mycmd2, values);
									mycmd2.ExecuteNonQuery();
								}
								mycon.Close();
								mycon2.Close();
								jiuku=null;
							}
							catch
							{
								// Fallback used when the full copy throws, for example when the
								// old chengzhong lacks erpdouble or the later columns. It repeats
								// the old-file UPDATE and empties the current chengzhong again, so
								// rows inserted by the failed pass are dropped before this
								// narrower column list is copied. jishu is not reset, so the bar
								// carries on from where the first pass stopped. The first pass's
								// old-file connection is closed first: its open reader would keep
								// the old file locked against that UPDATE.
								if(jiuku!=null)
									jiuku.Close();
								try
								{
									string OleDbConn2_conn;
									OleDbConn2_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
									string mysql="UPDATE chengzhong set  shijikouliang='0',lingkou='0',shizhong='0',feiyong2='0' where liushuihao like '%预存%'";
									OleDbConnection mycon1=new OleDbConnection (OleDbConn2_conn);
									OleDbCommand  mycmd1=new OleDbCommand  (mysql,  mycon1);
									mycon1.Open();
									mycmd1.ExecuteNonQuery();
									mycon1.Close();
									// The narrower select drops erpdouble and ordinals 29 to 31,
									// leaving ordinals 0 to 27 for both versions.
									mysql="select id,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,";
									if(double.Parse(jiubanben.Trim()) < 9.89)
										mysql+="pinmingleibie,danweileibie,";
									else
										mysql+="zhefangxishu,fangliang,";
									mysql+="feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige  from chengzhong";
									OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
									OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
									mycon.Open();
									OleDbDataReader dr=mycmd.ExecuteReader();
									OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
									string sqlx="delete from chengzhong";
									OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
									mycon2.Open();
									string sql2="";
									mycmdx.ExecuteNonQuery();
									jiuku=mycon;
					
									while(dr.Read())
									{
										jishu++;
										object[] values;
										if(double.Parse(jiubanben.Trim()) < 9.89)
										{
											sql2="INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,"
												+"zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige"
												+")values(?,?,?,?,?,?,?,?,?,?,?,?,?,'0','0',?,?,?,?,?,?,?,?,?,?,?,?)";
											// Binds 25 values, ordinals 1 to 13 and 16 to 27, for
											// the 25 placeholders. zhefangxishu and fangliang are
											// again written as '0'.
											values=new object[]{dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetDouble (5),dr.GetDouble (6),dr.GetDouble (7),dr.GetString (8),dr.GetString (9),dr.GetDateTime (10),dr.GetDateTime (11),dr.GetDateTime (12),dr.GetString (13),
												dr.GetDouble (16),dr.GetString (17),dr.GetValue (18).ToString (),dr.GetValue (19).ToString (),dr.GetDouble (20),dr.GetString (21),
												dr.GetDouble (22),dr.GetString (23),dr.GetString (24),dr.GetDouble (25),dr.GetValue (26).ToString (),dr.GetValue (27).ToString ()};
										}
										else
										{
											sql2="INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,"
												+"zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige"
												+")values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
											// Binds 27 values: ordinals 1 to 27 except 0, with 14
											// and 15 copied as text.
											values=new object[]{dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetDouble (5),dr.GetDouble (6),dr.GetDouble (7),dr.GetString (8),dr.GetString (9),dr.GetDateTime (10),dr.GetDateTime (11),dr.GetDateTime (12),dr.GetString (13),
												dr.GetString (14),dr.GetString (15),
												dr.GetDouble (16),dr.GetString (17),dr.GetValue (18).ToString (),dr.GetValue (19).ToString (),dr.GetDouble (20),dr.GetString (21),
												dr.GetDouble (22),dr.GetString (23),dr.GetString (24),dr.GetDouble (25),dr.GetValue (26).ToString (),dr.GetValue (27).ToString ()};
										}
										progressBar1.Value=Math.Min(jishu,progressBar1.Maximum);
										OleDbCommand  mycmd2=new OleDbCommand  (sql2, mycon2);
										AddParameters(mycmd2, values);
										mycmd2.ExecuteNonQuery();
									}
									mycon.Close();
									mycon2.Close();
								}
								catch(Exception ex)
								{
									// Unlike the other sections, any failure in this fallback
									// shows the message and returns, whether or not the current
									// chengzhong was already emptied.
									if(jiuku!=null)
										jiuku.Close();
									MessageBox.Show("过磅记录升级失败："+ex.Message);
									return;
								}
							}
						}
						else
						{//未勾选旧过磅记录时  把流水号重置为0  重新过磅记录数据从0开始计算
							// The old file is only read here. The current zuida is set to '0' only
							// after that read and its Int32 cast succeed; otherwise the current
							// zuida keeps its value.
							try
							{
								string OleDbConn1_conn;
								OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
								string mysql="select zuida  from gongsi";
								OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
								OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);		
								mycon.Open();
				
								int oldZuida= (int)mycmd. ExecuteScalar();
						
								OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
								string sqlx="UPDATE  gongsi set  zuida='0' ";
								OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
								mycon2.Open();
								mycmdx.ExecuteNonQuery();
								mycon.Close();
								mycon2.Close();
							}
							catch{}
						}
						// Reached after chengzhong whether it was copied or skipped, as long as no
						// section returned early.
						try
						{
							// Both flags on Form1denglu.main are cleared before the restart. If
							// any step below throws, the catch clears them again.
							Form1denglu .main .bRunning =false;
							Form1denglu .main .bRunning2 =false;
							// Application.Restart launches a new instance of the executable, which
							// opens the current database afresh with the upgraded contents.
							System.Windows.Forms.Application.Restart();
							Form1denglu denglu =new Form1denglu ();
							denglu.ShowDialog();
							// Mono's modal loop takes the quit message that Restart posted, so the old
							// process would stay behind the restarted one; it ends here as on Windows.
							Environment.Exit(0);
						}
						catch
						{
							// If the restart or the login dialog throws, the flags are cleared and
							// the handler ends, so no new instance or exit is forced.
							Form1denglu .main .bRunning =false;
							Form1denglu .main .bRunning2 =false;
						}
					}
					catch{}
				}
				else
				{
					//-------------gongsi6
					try
					{
						// First section of the pre-9.57 sequence. Unlike the later sequence, bei66
						// is copied from ordinal 9 as an Int32, and bei55 alone keeps a fixed
						// literal.
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select duoci,picibangdan,pizhongcaozuo,heixiazizhuapai,bei11,bei22,bei33,bei44,bei55,bei66 from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader  dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							sqlx="UPDATE  gongsi set  duoci=?,picibangdan=?,pizhongcaozuo=?,heixiazizhuapai=?,bei11=?,bei22=?,bei33=?,bei44=?,bei55='655',bei66=?";
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetInt32 (5),dr.GetInt32 (6),dr.GetInt32 (7),dr.GetInt32 (9)};
						}
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//--------------------------单位
					try
					{
						// Old pre-9.57 files still use select-star ordinals 1 and 2 for danwei.
						// yukuan is not read and is written as the literal '0'.
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select * from danwei";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbDataReader dr=mycmd.ExecuteReader();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						string sqlx="delete from danwei";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
						mycon2.Open();
						string sql2="";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while(dr.Read())
						{
							sql2="INSERT INTO danwei(danweiname,danweileibie,yukuan)values(?,?,'0')";
							OleDbCommand  mycmd2=new OleDbCommand (sql2,mycon2);
							AddParameters(mycmd2, dr.GetString (1), dr.GetString (2));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						// MessageBox.Show is modal, so the upgrade pauses here until the user
						// dismisses it. A throw from inside the dialog would reach the catch while
						// jiuku still holds the old connection.
						MessageBox.Show("单位记录升级成功！");
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"单位",ex))
							return;
					}

					try//规格
					{
						string OleDbConn1_conn;
						OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql = "select * from guige";
						OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
						OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
						mycon.Open();
						OleDbDataReader dr = mycmd.ExecuteReader();
						OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
						string sqlx = "delete from guige";
						OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

						mycon2.Open();
						string sql2 = "";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while (dr.Read())
						{
							// Only name and category are written. jine is not in this insert, so
							// its value in each new row comes from the current table.
							sql2 = "INSERT INTO guige(name,leibie)values(?,?)";
							OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
							AddParameters(mycmd2, dr.GetString(1), dr.GetString(2));
							mycmd2.ExecuteNonQuery();
						}

						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"规格",ex))
							return;
					}

					//------------------备注
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// In this layout bei1 is filled from the old beiyong2 table, through
						// ordinals 1 and 2.
						string mysql = "select * from beiyong2";
						OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
						OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
						mycon.Open();
						OleDbDataReader dr = mycmd.ExecuteReader();
						OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
						string sqlx = "delete from bei1";
						OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

						mycon2.Open();
						string sql2 = "";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while (dr.Read())
						{
							sql2 = "INSERT INTO bei1(name,leibie)values(?,?)";
							OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
							AddParameters(mycmd2, dr.GetString(1), dr.GetString(2));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"备注",ex))
							return;
					}

					//-------------备注2
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// The old Beizhu table feeds bei2, using the same ordinals as the other
						// select-star copies.
						string mysql = "select * from Beizhu";
						OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
						OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
						mycon.Open();
						OleDbDataReader dr = mycmd.ExecuteReader();
						OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
						string sqlx = "delete from bei2";
						OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

						mycon2.Open();
						string sql2 = "";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while (dr.Read())
						{
							sql2 = "INSERT INTO bei2(bei2name,bei2leibie)values(?,?)";
							OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
							AddParameters(mycmd2, dr.GetString(1), dr.GetString(2));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"备注2",ex))
							return;
					}

					// Same gating as the later sequence. The chengzhong1, chengzhong2 and
					// liushuihao sections here are identical to those above.
					if(checkBox2.Checked)
					{
						//-------------旧黑匣子数据chengzhong1
						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql="select top 200 liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1 from chengzhong1 order by chengzhongshijian desc";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbDataReader dr=mycmd.ExecuteReader();
							string sqlx="delete from chengzhong1";
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							OleDbCommand  mycmdx=new OleDbCommand  (sqlx,  mycon2);
					
							mycon2.Open ();
							sqlx="";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while(dr.Read())
							{
								sqlx="INSERT INTO chengzhong1(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1)values(?,?,?,?,?,?,?)";
								OleDbCommand  mycmdy=new OleDbCommand  (sqlx,  mycon2);
								AddParameters(mycmdy, dr.GetString (0), dr.GetDouble (1), dr.GetDateTime (2), dr.GetString (3), dr.GetString (4), dr.GetString (5), dr.GetString (6));
								mycmdy.ExecuteNonQuery();
							}
							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"黑匣子",ex))
								return;
						}

						//-------------旧黑匣子数据chengzhong2
						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql="select top 200  liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1 from chengzhong2 order by chengzhongshijian desc";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbDataReader dr=mycmd.ExecuteReader();
							string sqlx="delete from chengzhong2";
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							OleDbCommand  mycmdx=new OleDbCommand  (sqlx,  mycon2);
					
							mycon2.Open ();

							sqlx="";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
							while(dr.Read())
							{
								sqlx="INSERT INTO chengzhong2(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1)values(?,?,?,?,?,?,?)";
								OleDbCommand  mycmdy=new OleDbCommand  (sqlx,  mycon2);
								AddParameters(mycmdy, dr.GetString (0), dr.GetDouble (1), dr.GetDateTime (2), dr.GetString (3), dr.GetString (4), dr.GetString (5), dr.GetString (6));
								mycmdy.ExecuteNonQuery();

							}
							mycon.Close();
							mycon2.Close();
							jiuku=null;
						}
						catch(Exception ex)
						{
							if(shengjishibai(jiuku,"黑匣子",ex))
								return;
						}


						try
						{
							string OleDbConn1_conn;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							string mysql="select liushuihao,liushuihao2 from liushuihao";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);
							mycon.Open();
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							mycon2.Open();

							OleDbDataReader  dr=mycmd.ExecuteReader();
							string sqlx="";
							object[] values=new object[0];
							while(dr.Read())
							{
								sqlx="UPDATE  liushuihao set  liushuihao=?,liushuihao2=?";
								values=new object[]{dr.GetString (0),dr.GetString (1)};
							}
							OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
							AddParameters(mycmdx, values);
							mycmdx.ExecuteNonQuery();
							mycon.Close();
							mycon2.Close();
						}
						catch{}
					}

					//------------------品名
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// The old cailiao table becomes pinming. Both pinmingdanjia and koulv are
						// written as '0', so the old prices are not carried over.
						string mysql="select * from cailiao";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbDataReader dr=mycmd.ExecuteReader();
						string sqlx="delete from pinming";
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
						mycon2.Open();
						string sql2="";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while(dr.Read())
						{
							sql2="INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,koulv)values(?,?,'0','0')";
							OleDbCommand  mycmd2=new OleDbCommand (sql2,mycon2);
							AddParameters(mycmd2, dr.GetString (1), dr.GetString (2));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						MessageBox.Show("品名记录升级成功！");
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"品名",ex))
							return;
					}

					//------------------pass表数据迁移。
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox1.Text.Trim() + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql = "select * from pass";
						OleDbConnection mycon = new OleDbConnection(OleDbConn1_conn);
						OleDbCommand mycmd = new OleDbCommand(mysql, mycon);
						mycon.Open();
						OleDbDataReader dr = mycmd.ExecuteReader();
						// This delete has no where clause, so every current pass row is removed
						// before the old rows are inserted.
						string sqlx = "delete from pass";
						OleDbConnection mycon2 = new OleDbConnection(Form1denglu.main.SQL);
						OleDbCommand mycmdx = new OleDbCommand(sqlx, mycon2);

						mycon2.Open();
						string sql2 = "";
						mycmdx.ExecuteNonQuery();
						jiuku=mycon;
						while (dr.Read())
						{
							sql2 = "INSERT INTO pass(name,pass,shanchu,xiugai,zonghe,tongxun,beifen,bangdan,lingkou,yucun)values(?,?,?,?,?,?,?,?,?,?)";
							OleDbCommand mycmd2 = new OleDbCommand(sql2, mycon2);
							AddParameters(mycmd2, dr.GetString(1), dr.GetString(2), dr.GetString(3), dr.GetString(4), dr.GetString(5), dr.GetString(6), dr.GetString(7), dr.GetString(8), dr.GetString(9), dr.GetString(10));
							mycmd2.ExecuteNonQuery();
						}
						mycon.Close();
						mycon2.Close();
						jiuku=null;
					}
					catch(Exception ex)
					{
						if(shengjishibai(jiuku,"用户",ex))
							return;
					}

					//---------------把旧版本管理员权限全开
					try
					{
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						string sqlx="UPDATE  pass set shoufei='1',shezhi='1',chaxun='1',baobiao='1',yucun='1',lingkou='1',bangdan='1',beifen='1',zonghe='1',tongxun='1',xiugai='1',shanchu='1' where name='管理员' ";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						mycmdx.ExecuteNonQuery();
						mycon2.Close();
					}
					catch{}
					//--------------------流水号
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select zuida  from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);		
						mycon.Open();
				
						int liushuihao= (int)mycmd. ExecuteScalar()+1;
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						string sqlx="UPDATE  gongsi set  zuida='"+liushuihao+"' ";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						mycon2.Open();
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
						// Shown only when the zuida copy succeeds. A failure there is silent and
						// the upgrade goes straight on to gongsi.
						MessageBox.Show("流水号升级成功！ 接下来升级过磅旧数据, 耐心等待 直到出现 成功提示!");
					}
					catch{}
					//--------------------gongsi
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// Old column names map by position onto the new ones: cailiaobixu to
						// pinmingbixu, cailiaoname to pinmingname, beiyong1name to danjianame,
						// beiyong2name to bei1name, qiyongbeiyong1 to qiyongdanjia, qiyongbeiyong2
						// to qiyongbei1, beizhuname to bei2name, qiyongbeizhu to qiyongbei2, and
						// the beiyong tanchu pair to bei1tanchu and bei2tanchu.
						string mysql="select gongsiname,bangdangeshi,chehaoshengfen,cailiaobixu,zimu,kaiqishoufei,danweibixu,morenbangdan,quanpingmu,wending,fazhi,zhuangtaiwenzi,jingzhongshoufei,zongzhongshoufei,huifushijian,suodingshijian,qiyonglingkou,gongshikouzhong,kgdunshoufei,zhijiedanjia,shipin,zhuapai,baocunshijian,deltime,liushuihaoriqi,maopiriqi,chehaoname,cailiaoname,danweiname,beiyong1name,beiyong2name,maozhongsibangname,pizhongsibangname,maozhongname,pizhongname,jingzhongname,shizhongname,bangfeiname,mingchengname,kouliangname,qiyongbeiyong1,qiyongbeiyong2,xiangling,xianglinglujing,qiyongshengfenzimu,beizhuname,qiyongbeizhu,guigename,qiyongguige,gongshi,shipinlujing,lushu,jinexiaoshuwei,guigetanchu,beiyong1tanchu,beiyong2tanchu,kgdun,xianshikgdun  from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							sqlx="UPDATE  gongsi set  gongsiname=?,bangdangeshi=?,chehaoshengfen=?,pinmingbixu=?,zimu=?,kaiqishoufei=?,danweibixu='1',morenbangdan=?,quanpingmu='0',wending=?,fazhi=?,"
								+"zhuangtaiwenzi=?,jingzhongshoufei=?,zongzhongshoufei=?,huifushijian=?,suodingshijian=?,qiyonglingkou=?,gongshikouzhong=?,kgdunshoufei=?,zhijiedanjia=?,shipin=?,zhuapai=?,baocunshijian=?,deltime=?,liushuihaoriqi=?,maopiriqi=?,chehaoname=?,pinmingname=?,"
								+"danweiname=?,danjianame=?,bei1name=?,maozhongsibangname=?,pizhongsibangname=?,maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,bangfeiname=?,mingchengname=?,kouliangname=?,qiyongdanjia=?,qiyongbei1=?,xiangling=?,xianglinglujing=?,"
								+"qiyongshengfenzimu=?,bei2name=?,qiyongbei2=?,guigename=?,qiyongguige=?,gongshi=?,shipinlujing=?,lushu=?,jinexiaoshuwei=?,guigetanchu=?,bei1tanchu=?,bei2tanchu=?,kgdun=?,xianshikgdun=?";
							// Same positional binding as the later sequence: ordinals 6 and 8 are
							// skipped for the fixed danweibixu and quanpingmu, which leaves 56
							// values.
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetString (5),dr.GetString (7),dr.GetString (9),dr.GetString (10),
								dr.GetString (11),dr.GetString (12),dr.GetString (13),dr.GetString (14),dr.GetString (15),dr.GetString (16),dr.GetString (17),dr.GetString (18),dr.GetString (19),dr.GetString (20),dr.GetString (21),dr.GetString (22),dr.GetString (23),dr.GetString (24),dr.GetString (25),dr.GetString (26),dr.GetString (27),
								dr.GetString (28),dr.GetString (29),dr.GetString (30),dr.GetString (31),dr.GetString (32),dr.GetString (33),dr.GetString (34),dr.GetString (35),dr.GetString (36),dr.GetString (37),dr.GetString (38),dr.GetString (39),dr.GetString (40),dr.GetString (41),dr.GetString (42),dr.GetString (43),
								dr.GetString (44),dr.GetString (45),dr.GetString (46),dr.GetString (47),dr.GetString (48),dr.GetString (49),dr.GetString (50),dr.GetString (51),dr.GetString (52),dr.GetString (53),dr.GetString (54),dr.GetString (55),dr.GetString (56),dr.GetString (57)};
						}
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//------------gongsi3
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						// 26 columns. zidongyunxing is neither read nor written in this sequence.
						string mysql="select baobiaotaitou1,baobiaotaitou2,baobiaotaitou3,baobiaotaitou4,baobiaotaitou5,baobiaotaitou6,baobiaotaitou7,qiyongyucunkuan,danshuangxuanzhong,zdbeifen,qiyongwending,renqing,xiankaleixing,zhongliangweishu,qiyongxp,xpdayinji,xpbangdan,taitou,zidongxp,zidongqingchuxp,pinmingtanchu, danweitanchu, guigebixu, bei1bixu, bei2bixu, danjitanchu from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
						mycon.Open();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						mycon2.Open();
						OleDbDataReader  dr=mycmd.ExecuteReader();
						string sqlx="";
						object[] values=new object[0];
						while(dr.Read())
						{
							sqlx="UPDATE  gongsi set  baobiaotaitou1=?,baobiaotaitou2=?,baobiaotaitou3=?,baobiaotaitou4=?,baobiaotaitou5=?,baobiaotaitou6=?,baobiaotaitou7=?,qiyongyucunkuan=?,danshuangxuanzhong=?,zdbeifen=?,qiyongwending=?,renqing=?,xiankaleixing=?,zhongliangweishu=?,"
								+"qiyongxp=?,xpdayinji=?,xpbangdan=?,taitou=?,zidongxp=?,zidongqingchuxp=?,pinmingtanchu=?, danweitanchu=?, guigebixu=?, bei1bixu=?, bei2bixu=?, danjitanchu=?";
							values=new object[]{dr.GetString (0),dr.GetString (1),dr.GetString (2),dr.GetString (3),dr.GetString (4),dr.GetString (5),dr.GetString (6),dr.GetString (7),dr.GetString (8),dr.GetString (9),dr.GetString (10),dr.GetString (11),dr.GetString (12),dr.GetString (13),
								dr.GetString (14),dr.GetString (15),dr.GetString (16),dr.GetString (17),dr.GetString (18),dr.GetString (19),dr.GetString (20),dr.GetString (21),dr.GetString (22),dr.GetString (23),dr.GetString (24),dr.GetString (25)};
						}
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						AddParameters(mycmdx, values);
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//----------------pici
					try
					{
						string OleDbConn1_conn;
						OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
						string mysql="select pici  from gongsi";
						OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
						OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);		
						mycon.Open();
				
						int pici= (int)mycmd. ExecuteScalar();
						OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
						string sqlx="UPDATE  gongsi set  pici='"+pici+"' ";
						OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
						mycon2.Open();
						mycmdx.ExecuteNonQuery();
						mycon.Close();
						mycon2.Close();
					}
					catch{}

					//------------------chengzhong
					try
					{
						// No progress bar update happens in this sequence. The form shows no sign
						// of progress until the success message.
						if(checkBox3.Checked)
						{
							string OleDbConn1_conn;
							string mysql;
							OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
							// Writes to the old file before reading it, zeroing eight old-layout
							// columns in rows whose liushuihao contains the literal.
							mysql="UPDATE chengzhong set  shijikouliang='0',lingkou2='0',shizhong='0',beiyong1='0',beiyong2='0',feiyong2='0',beizhu='0',guige='0' where liushuihao like '%预存%'";
							OleDbConnection mycon0=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd0=new OleDbCommand  (mysql,  mycon0);
							mycon0.Open();
							mycmd0.ExecuteNonQuery();
							mycon0.Close();
							// Selects 28 old-layout columns, ordinals 0 to 27. Ordinals 14 and 15
							// are read but not copied, and zhefangxishu and fangliang are written
							// as '0'.
							mysql="select id,liushuihao,chehao,cailiao,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,dangqianriqi,daxie,cailiaoleibie,danweileibie,feiyong,wancheng,zhongliang,lingkou1,shijikouliang,lingkou2,shizhong,beiyong1,beiyong2,feiyong2,beizhu,guige  from chengzhong";
							OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
							OleDbCommand  mycmd=new OleDbCommand  (mysql,  mycon);
							mycon.Open();
							OleDbDataReader dr=mycmd.ExecuteReader();
							OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
							string sqlx="delete from chengzhong";
							OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
					
							mycon2.Open();
							string sql2="";
							mycmdx.ExecuteNonQuery();
							jiuku=mycon;
					
							while(dr.Read())
							{
								sql2="INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,"
									+"zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige"
									+")values(?,?,?,?,?,?,?,?,?,?,?,?,?,'0','0',?,?,?,?,?,?,?,?,?,?,?,?)";
								OleDbCommand  mycmd2=new OleDbCommand  (sql2, mycon2);
								// In this old layout cailiao feeds pinming, dangqianriqi feeds
								// riqi, lingkou1 feeds lingkoupinming, beiyong1 feeds danjia,
								// beiyong2 feeds bei1 and beizhu feeds bei2. shijikouliang is
								// copied from ordinal 20 and lingkou2 (ordinal 21) as text into
								// lingkou.
								AddParameters(mycmd2, dr.GetString (1), dr.GetString (2), dr.GetString (3), dr.GetString (4), dr.GetDouble (5), dr.GetDouble (6), dr.GetDouble (7), dr.GetString (8), dr.GetString (9), dr.GetDateTime (10), dr.GetDateTime (11), dr.GetDateTime (12), dr.GetString (13),
									dr.GetDouble (16), dr.GetString (17),
									dr.GetValue (18).ToString (), dr.GetValue (19).ToString (),
									dr.GetDouble (20), dr.GetString (21),
									dr.GetDouble (22), dr.GetString (23), dr.GetString (24), dr.GetDouble (25),
									dr.GetValue (26).ToString (), dr.GetValue (27).ToString ());
								mycmd2.ExecuteNonQuery();
							}
							mycon.Close();
							mycon2.Close();
							// Shown only after every row was inserted. The restart below follows
							// once the user dismisses it.
							MessageBox.Show ("过磅记录升级成功！ 升级完毕! 重新登陆程序！");
						}
						else
						{//未勾选旧过磅记录时  把流水号重置为0  重新过磅记录数据从0开始计算
							try
							{
								string OleDbConn1_conn;
								OleDbConn1_conn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+textBox1.Text.Trim()+";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";
								string mysql="select zuida  from gongsi";
								OleDbConnection mycon=new OleDbConnection (OleDbConn1_conn);
								OleDbCommand  mycmd=new OleDbCommand (mysql,  mycon);		
								mycon.Open();
				
								int oldZuida= (int)mycmd. ExecuteScalar();
						
								OleDbConnection mycon2=new OleDbConnection (Form1denglu.main .SQL);
								string sqlx="UPDATE  gongsi set  zuida='0' ";
								OleDbCommand  mycmdx=new OleDbCommand (sqlx,mycon2);
								mycon2.Open();
								mycmdx.ExecuteNonQuery();
								mycon.Close();
								mycon2.Close();
							}
							catch{}
						}
						// In this branch the record copy above has no inner try. An exception
						// there goes to the outer catch, which skips both the success message and
						// this restart, and shows the error once the current chengzhong was emptied.
						try
						{
							Form1denglu .main .bRunning =false;
							Form1denglu .main .bRunning2 =false;
							System.Windows.Forms.Application.Restart();
							Form1denglu denglu =new Form1denglu ();
							denglu.ShowDialog();
							// Mono's modal loop takes the quit message that Restart posted, so the old
							// process would stay behind the restarted one; it ends here as on Windows.
							Environment.Exit(0);
						}
						catch
						{
							Form1denglu .main .bRunning =false;
							Form1denglu .main .bRunning2 =false;
						}
					}
					catch(Exception ex)
					{
						// The result is not needed, since the method ends here either way. With
						// jiuku null, meaning a failure before the delete, no message is shown at
						// all.
						shengjishibai(jiuku,"过磅",ex);
					}
				}
			}
			else
				MessageBox.Show("请选择正确旧版本数据库备份！");
		}

		/// <summary>
		/// A section's catch. jiuku is the section's old-file connection once it has emptied its
		/// current table (else null): then the old file is released, the failure shown and true
		/// returned, and the upgrade ends; a failure before that is skipped silently.
		/// </summary>
		private static bool shengjishibai(OleDbConnection jiuku, string jilu, Exception ex)
		{
			// Null means the section never reached its delete, so its current table is untouched
			// and the caller goes on to the next section.
			if(jiuku==null)
				return false;
			// Closing the old-file connection also closes its open reader, which releases the old
			// file before the message is shown.
			jiuku.Close();
			MessageBox.Show(jilu+"记录升级失败："+ex.Message);
			return true;
		}

		/// <summary>
		/// Binds values in order as unnamed "?" parameters, which OLE DB matches by position and
		/// not by name. A single object[] argument is used as the params array itself, so each
		/// element becomes one parameter, and an empty array adds none.
		/// </summary>
		private static void AddParameters(OleDbCommand command, params object[] values)
		{
			foreach (object value in values)
			{
				// A null value becomes DBNull.Value, because a parameter whose Value is null is
				// not sent as a database null.
				OleDbParameter parameter = command.Parameters.AddWithValue("?", value ?? DBNull.Value);
				// AddWithValue infers DBTimeStamp for a DateTime. The type is switched to Date,
				// the OLE DB type for Jet date columns.
				if (value is DateTime)
					parameter.OleDbType = OleDbType.Date;
			}
		}

		private void Banbenshengji_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The version text in the title is a fixed literal. It is not read from either
				// database.
				this.Text ="版本升级---当前软件版本："+"V9.96";
				// Loads the icon from an ico folder under the startup path. If the file is missing
				// or unreadable, the exception is swallowed and the icon set in
				// InitializeComponent stays.
				this.Icon =new Icon(Application.StartupPath+"\\ico\\apple.ico");
			}
			catch{}
		}

		private void Banbenshengji_Activated(object sender, System.EventArgs e)
		{
			// Sets the path box's IME mode again each time the form is activated, not only once at
			// load.
			textBox1.ImeMode = ImeMode.Hangul;
		}
	}
}
