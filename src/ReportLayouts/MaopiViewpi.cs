/*
 * Shows a batch report in a preview form and prints it on request. The constructor stores a report
 * key, a SQL string and an int. On Load the form changes the viewer toolbar, then tianchong runs
 * the query into the shared DataSet table "chengzhong". It then picks a report class by the key,
 * runs it and gives its document to the viewer. The print button passes the same DataSet to dayin,
 * which builds a new report for the same key, runs it and calls its bangdaninit. ds holds rows
 * only after Load has run tianchong.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using JALBELIO;
namespace ReportLayouts 
{
	/// <summary>
	/// Dialog form built on ImeForm that holds one report preview; it opens centered on its parent
	/// and has no taskbar entry, minimize box or maximize box.
	/// </summary>
	public class MaopiViewpi : ImeForm
	{
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        private Button button2;
        private Button button1;
        private Panel panel1;
        private Panel panel2;
        private System.ComponentModel.IContainer components;
        private int piciliang;
        /// <summary>
        /// Report key read by both tianchong and dayin to choose the report class. Any value not
        /// listed in the switches, including null, goes to the default branch and uses Piciheng1.
        /// </summary>
        private string picibangdan;
        /// <summary>
        /// Query text that tianchong passes unchanged to OleDbDataAdapter; its first result set
        /// becomes the "chengzhong" table.
        /// </summary>
        private string sql;
       
		/// <summary>
		/// The constructor only stores the arguments and builds the controls; no query runs until
		/// the Load event calls tianchong.
		/// </summary>
		public MaopiViewpi(int piciliang,string picibangdan,string sql)
		{
			this.piciliang=piciliang;
            this.picibangdan = picibangdan;
            this.sql = sql;
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
      
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose is called explicitly or the form is closed, so the
			// designer components are released only on that path; the base class is disposed in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // viewer1
            // 
            this.viewer1.AutoSize = true;
            this.viewer1.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
            this.viewer1.Location = new System.Drawing.Point(4, 4);
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 2;
            this.viewer1.ReportViewer.MultiplePageRows = 3;
            this.viewer1.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
            this.viewer1.Size = new System.Drawing.Size(832, 535);
            this.viewer1.TabIndex = 1;
            this.viewer1.TableOfContents.Text = "Table Of Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.TabTitleLength = 35;
            this.viewer1.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(215, 561);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(149, 60);
            this.button2.TabIndex = 8;
            this.button2.Text = "打 印";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(571, 561);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(149, 60);
            this.button1.TabIndex = 7;
            this.button1.Text = "关 闭";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(-3, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 35);
            this.panel1.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(498, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(338, 35);
            this.panel2.TabIndex = 12;
            // 
            // MaopiViewpi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 633);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.viewer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaopiViewpi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批次打印预览";
            this.Load += new System.EventHandler(this.MaopiViewpi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// DataSet shared by the preview and print paths. Because the field starts as a new
        /// instance, the ds != null checks in tianchong always pass. dayin gets it as an argument,
        /// where a null from another caller skips setting DataSource.
        /// </summary>
        System.Data.DataSet ds = new DataSet();

        /// <summary>
        /// Load handler: sets the icon, changes the toolbar, then fills and shows the report.
        /// tianchong comes last, so any error from the query is not caught here and leaves Load.
        /// </summary>
        private void MaopiViewpi_Load(object sender, EventArgs e)
        {
            // A missing or unreadable icon file throws; the empty catch keeps the form's default
            // icon instead of stopping Load.
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            {
                
            }
            // The tool at index 2 is removed before the new button is inserted at index 2, so the
            // custom print button takes the position of the removed tool. With fewer than three
            // tools, RemoveAt throws.
            this.viewer1.Toolbar.Tools.RemoveAt(2);
            DataDynamics.ActiveReports.Toolbar.Button buttonPrint = new DataDynamics.ActiveReports.Toolbar.Button();
            buttonPrint.Caption = "打印";
            buttonPrint.ToolTip = "打印";
            buttonPrint.ImageIndex = 1;
            buttonPrint.ButtonStyle = DataDynamics.ActiveReports.Toolbar.ButtonStyle.TextAndIcon;
            // Id 333 is the number the new toolbar button reports when clicked, so it tells this
            // button apart from the viewer's own tools.
            buttonPrint.Id = 333;
            viewer1.Toolbar.Tools.Insert(2, buttonPrint);
            tianchong();//特别注意此处调用顺序
            
        }


       

      



        /// <summary>
        /// Builds a new report for the current key from the given DataSet, runs it with Run() and
        /// calls its bangdaninit. This instance is not shown in viewer1, whose document still comes
        /// from tianchong.
        /// </summary>
        public void dayin(System.Data.DataSet ds)
        {
            // Each case returns right after bangdaninit, so exactly one report is built per call.
            // Example: picibangdan "Piciqi3" creates ThirdSetBatchReport3 and binds it to
            // ds.Tables[0].
            switch (picibangdan)
            {
                // The six Piciheng cases bind Tables["chengzhong"] by name. The later cases bind
                // Tables[0]. For a DataSet filled by tianchong, both name the same table, because
                // "chengzhong" is the first table Fill creates.
                case "Piciheng1":
                                Piciheng1 report1 = new Piciheng1();
                                if (ds != null){report1.DataSource = ds.Tables["chengzhong"].DefaultView;}
                                report1.Run();
                                report1.bangdaninit();
                                return;
                case "Piciheng2":
                                Piciheng2 report2 = new Piciheng2();
                                if (ds != null) { report2.DataSource = ds.Tables["chengzhong"].DefaultView; }
                                report2.Run();
                                report2.bangdaninit();
                                return;
                case "Piciheng3":
                                Piciheng3 report3 = new Piciheng3();
                                if (ds != null) { report3.DataSource = ds.Tables["chengzhong"].DefaultView; }
                                report3.Run();
                                report3.bangdaninit();
                                return;
                case "Piciheng4":
                                Piciheng4 report4 = new Piciheng4();
                                if (ds != null) { report4.DataSource = ds.Tables["chengzhong"].DefaultView; }
                                report4.Run();
                                report4.bangdaninit();
                                return;
                case "Piciheng5":
                                Piciheng5 report5 = new Piciheng5();
                                if (ds != null) { report5.DataSource = ds.Tables["chengzhong"].DefaultView; }
                                report5.Run();
                                report5.bangdaninit();
                                return;
                case "Piciheng6":
                                Piciheng6 report6 = new Piciheng6();
                                if (ds != null) { report6.DataSource = ds.Tables["chengzhong"].DefaultView; }
                                report6.Run();
                                report6.bangdaninit();
                                return;
                // Picier keys map to Picier classes with the same number; from here on the data
                // comes from Tables[0].
                case "Picier1":
                                Picier1 report7 = new Picier1();
                                if (ds != null) { report7.DataSource = ds.Tables[0].DefaultView; }
                                report7.Run();
                                report7.bangdaninit();
                                return;
                case "Picier2":
                                Picier2 report8 = new Picier2();
                                if (ds != null) { report8.DataSource = ds.Tables[0].DefaultView; }
                                report8.Run();
                                report8.bangdaninit();
                                return;
                case "Picier3":
                                Picier3 report9 = new Picier3();
                                if (ds != null) { report9.DataSource = ds.Tables[0].DefaultView; }
                                report9.Run();
                                report9.bangdaninit();
                                return;
                case "Picier4":
                                Picier4 report10= new Picier4();
                                if (ds != null) { report10.DataSource = ds.Tables[0].DefaultView; }
                                report10.Run();
                                report10.bangdaninit();
                                return;
                case "Picier5":
                                Picier5 report11 = new Picier5();
                                if (ds != null) { report11.DataSource = ds.Tables[0].DefaultView; }
                                report11.Run();
                                report11.bangdaninit();
                                return;
                case "Picier6":
                                Picier6 report12 = new Picier6();
                                if (ds != null) { report12.DataSource = ds.Tables[0].DefaultView; }
                                report12.Run();
                                report12.bangdaninit();
                                return;
                // The Piciqi keys map to ThirdSetBatchReport classes whose names differ from the
                // keys, so a new key must be added to both this switch and the one in tianchong.
                case "Piciqi1":
                                ThirdSetBatchReport1 report13 = new ThirdSetBatchReport1();
                                if (ds != null) { report13.DataSource = ds.Tables[0].DefaultView; }
                                report13.Run();
                                report13.bangdaninit();
                                return;
                case "Piciqi2":
                                ThirdSetBatchReport2 report14 = new ThirdSetBatchReport2();
                                if (ds != null) { report14.DataSource = ds.Tables[0].DefaultView; }
                                report14.Run();
                                report14.bangdaninit();
                                return;

                case "Piciqi3":
                                ThirdSetBatchReport3 report15 = new ThirdSetBatchReport3();
                                if (ds != null) { report15.DataSource = ds.Tables[0].DefaultView; }
                                report15.Run();
                                report15.bangdaninit();
                                return;
                case "Piciqi4":
                                ThirdSetBatchReport4 report16 = new ThirdSetBatchReport4();
                                if (ds != null) { report16.DataSource = ds.Tables[0].DefaultView; }
                                report16.Run();
                                report16.bangdaninit();
                                return;
                case "Piciqi5":
                                ThirdSetBatchReport5 report17 = new ThirdSetBatchReport5();
                                if (ds != null) { report17.DataSource = ds.Tables[0].DefaultView; }
                                report17.Run();
                                report17.bangdaninit();
                                return;
                case "Piciqi6":
                                ThirdSetBatchReport6 report18 = new ThirdSetBatchReport6();
                                if (ds != null) { report18.DataSource = ds.Tables[0].DefaultView; }
                                report18.Run();
                                report18.bangdaninit();
                                return;
                // Unknown keys print with Piciheng1. Unlike the named Piciheng1 case, this branch
                // reads Tables[0], which here is the same table.
                default:
                                Piciheng1 report21 = new Piciheng1();
                                if (ds != null) { report21.DataSource = ds.Tables[0].DefaultView; }
                                report21.Run();
                                report21.bangdaninit();
                                return;
            }


        }

        /// <summary>
        /// Fills ds from sql and shows the chosen report in viewer1. The key mapping matches dayin
        /// case for case, but here every case binds Tables[0], runs with Run(true) and replaces
        /// viewer1.Document instead of calling bangdaninit.
        /// </summary>
        private void tianchong()
        { 
          // The sql string is executed as given. The connection string comes from
          // Form1denglu.main.SQL. The adapter opens and closes the connection itself around
          // Fill.
          System.Data.OleDb.OleDbDataAdapter dad= new System.Data.OleDb.OleDbDataAdapter(sql, Form1denglu.main.SQL);
          // Fill creates "chengzhong" on first use and appends to it on later calls. tianchong is
          // called only from Load, so the table holds one query result when button2 prints.
          dad.Fill(ds,"chengzhong");

          // Same key-to-class mapping as in dayin; if the two switches disagree, the preview and
          // the printout come from different layouts.
          switch (picibangdan)
            {
                case "Piciheng1":
                                
                                Piciheng1 report1 = new Piciheng1();
                                // Binding the DefaultView shows the table's rows through its
                                // default sort and filter, which are the unfiltered rows as filled
                                // here.
                                if (ds != null) { report1.DataSource = ds.Tables[0].DefaultView; }
                                // The report is generated first; its Document is then assigned to
                                // the viewer, which replaces the empty "ARNet Document" created in
                                // InitializeComponent.
                                report1.Run(true);
                                viewer1.Document = report1.Document;
                                return;
                case "Piciheng2":
                                Piciheng2 report2 = new Piciheng2();
                                if (ds != null) { report2.DataSource = ds.Tables[0].DefaultView; }
                                report2.Run(true);
                                viewer1.Document = report2.Document;
                                return;
                case "Piciheng3":
                                Piciheng3 report3 = new Piciheng3();
                                if (ds != null) { report3.DataSource = ds.Tables[0].DefaultView; }
                                report3.Run(true);
                                viewer1.Document = report3.Document;
                                return;
                case "Piciheng4":
                                Piciheng4 report4 = new Piciheng4();
                                if (ds != null) { report4.DataSource = ds.Tables[0].DefaultView; }
                                report4.Run(true);
                                viewer1.Document = report4.Document;
                                return;
                case "Piciheng5":
                                Piciheng5 report5 = new Piciheng5();
                                if (ds != null) { report5.DataSource = ds.Tables[0].DefaultView; }
                                report5.Run(true);
                                viewer1.Document = report5.Document;
                                return;
                case "Piciheng6":
                                Piciheng6 report6 = new Piciheng6();
                                if (ds != null) { report6.DataSource = ds.Tables[0].DefaultView; }
                                report6.Run(true);
                                viewer1.Document = report6.Document;
                                return;
                case "Picier1":
                                Picier1 report7= new Picier1();
                                if (ds != null) { report7.DataSource = ds.Tables[0].DefaultView; }
                                report7.Run(true);
                                viewer1.Document = report7.Document;
                                return;
                case "Picier2":
                                Picier2 report8 = new Picier2();
                                if (ds != null) { report8.DataSource = ds.Tables[0].DefaultView; }
                                report8.Run(true);
                                viewer1.Document = report8.Document;
                                return;
                case "Picier3":
                                Picier3 report9 = new Picier3();
                                if (ds != null) { report9.DataSource = ds.Tables[0].DefaultView; }
                                report9.Run(true);
                                viewer1.Document = report9.Document;
                                return;
                case "Picier4":
                                Picier4 report10 = new Picier4();
                                if (ds != null) { report10.DataSource = ds.Tables[0].DefaultView; }
                                report10.Run(true);
                                viewer1.Document = report10.Document;
                                return;
                case "Picier5":
                                Picier5 report11 = new Picier5();
                                if (ds != null) { report11.DataSource = ds.Tables[0].DefaultView; }
                                report11.Run(true);
                                viewer1.Document = report11.Document;
                                return;
                case "Picier6":
                                Picier6 report12 = new Picier6();
                                if (ds != null) { report12.DataSource = ds.Tables[0].DefaultView; }
                                report12.Run(true);
                                viewer1.Document = report12.Document;
                                return;
                // ThirdSetBatchReport1 handles key "Piciqi1"; the other Piciqi cases below follow
                // the same numbering.
                case "Piciqi1":
                                ThirdSetBatchReport1 report13 = new ThirdSetBatchReport1();
                                if (ds != null) { report13.DataSource = ds.Tables[0].DefaultView; }
                                report13.Run(true);
                                viewer1.Document = report13.Document;
                                return;
                case "Piciqi2":
                                ThirdSetBatchReport2 report14 = new ThirdSetBatchReport2();
                                if (ds != null) { report14.DataSource = ds.Tables[0].DefaultView; }
                                report14.Run(true);
                                viewer1.Document = report14.Document;
                                return;

                case "Piciqi3":
                                ThirdSetBatchReport3 report15 = new ThirdSetBatchReport3();
                                if (ds != null) { report15.DataSource = ds.Tables[0].DefaultView; }
                                report15.Run(true);
                                viewer1.Document = report15.Document;
                                return;
                case "Piciqi4":
                                ThirdSetBatchReport4 report16 = new ThirdSetBatchReport4();
                                if (ds != null) { report16.DataSource = ds.Tables[0].DefaultView; }
                                report16.Run(true);
                                viewer1.Document = report16.Document;
                                return;
                case "Piciqi5":
                                ThirdSetBatchReport5 report17 = new ThirdSetBatchReport5();
                                if (ds != null) { report17.DataSource = ds.Tables[0].DefaultView; }
                                report17.Run(true);
                                viewer1.Document = report17.Document;
                                return;
                case "Piciqi6":
                                ThirdSetBatchReport6 report18 = new ThirdSetBatchReport6();
                                if (ds != null) { report18.DataSource = ds.Tables[0].DefaultView; }
                                report18.Run(true);
                                viewer1.Document = report18.Document;
                                return;               
                // Unknown keys, null included, preview with Piciheng1, the same fallback dayin
                // uses, so preview and print still match.
                default:
                                Piciheng1 report21 = new Piciheng1();
                                if (ds != null) { report21.DataSource = ds.Tables[0].DefaultView; }
                                report21.Run(true);
                                viewer1.Document = report21.Document;
                                return;
            }

        }

        /// <summary>
        /// Close ends the dialog. Through the form's normal close handling, Dispose(true) then runs
        /// and releases the components.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Printing reuses the rows loaded during Load and does not run the query again, so data
        /// changed in the database after the form opened does not appear.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.dayin(ds);
            
        }
	}
}
