/*
 * Runs a stored SQL query over OLE DB, shows the rows in an ActiveReports viewer, and exports the
 * same query's rows to an .xls workbook through Excel interop. The query comes from the
 * constructor or from the Chaxuntiaojian dialog and is kept in sql, which both the display path
 * (data) and the export path read. data picks one of seven report layouts by the length of
 * Form1denglu.main.jinzu, from 5 to 11. Export rewrites the stored query text to drop columns that
 * the main settings switch off, fills a DataTable and passes it to ExportExcel, which writes it
 * cell by cell, saves, then closes the workbook and quits Excel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    ///查询主页
    /// </summary>
    public class Baobiaozhineng : ImeForm
    {
        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
       
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Receives the Document of whichever report layout data last ran.
        /// </summary>
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        /// <summary>
        /// Last query run. Empty means no query has run yet: Load then shows nothing, the
        /// display-settings button skips its refresh and export shows a prompt instead.
        /// </summary>
        string sql="";
        // 导出文件夹：原为 D:\称重标准版导出EXCEL\智能报表查询结果，本机的 D: 对应用户主目录
        static string daochulujing = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "称重标准版导出EXCEL", "智能报表查询结果");

        ///<summary>
        ///报表查询主框架构造函数
        /// </summary>	
      
        public Baobiaozhineng()
        {
            // Leaves sql empty, so Load shows an empty viewer until a query is chosen.
            InitializeComponent();
           
        }
        /// <summary>
        /// The given query is run by the Load handler as soon as the form opens.
        /// </summary>
        public Baobiaozhineng(string sql)
        {
            // Load reads this field, so a non-empty value makes the form open with results already
            // shown.
            this.sql = sql;
            
            InitializeComponent();

        }

        private void Baobiaozhineng_Load(object sender, EventArgs e)
        {
            // Icon and zhixingshuzu share one try, so an icon file that fails to load also skips
            // the zhixingshuzu call; errors are ignored so the form still opens.
            try
            {
                this.Icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\ico\\apple.ico");
                Form1denglu.main.zhixingshuzu();
                
            }
            catch { }
            try
            {
                // Viewer size follows the main form's kuan and gao values; e.g. kuan 1024 and gao
                // 768 give a 1024 by 658 viewer.
                viewer1.Size = new Size(Form2main.kuan, Form2main.gao - 110);
 
            }
            catch { }
            // Only the constructor that takes a query fills sql before Load.
            if (sql.Length > 0)
            {
                try
                {
                    data(sql);
                }
                catch (Exception ea)
                {
                    // data already catches its own errors, so this mainly covers failures outside
                    // its try.
                    MessageBox.Show(ea.ToString());
                }
            }
           
        }
        
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Closing also runs Dispose, which releases the designer container.
            this.Close();
        }

        /// <summary>
        /// Fills the data set from chaxunsql and shows it in the layout that matches the column count.
        /// A bad query or a failed connection is shown in a message box and leaves the viewer
        /// unchanged.
        /// </summary>
        private void data(string chaxunsql)
        {
            try
            {
                // A new DataSet on each call, so earlier results never mix with new ones.
                DataSet ds = new DataSet();
                OleDbDataAdapter adapter = new OleDbDataAdapter(chaxunsql, Form1denglu.main.SQL);
                // Fill opens and closes the connection itself; a bad query or connection string
                // throws here and goes to the message box below.
                adapter.Fill(ds, "sssql");
               
                
                // The layout is chosen by the length of jinzu, not by the result's own columns: a
                // jinzu of length 7 picks ReportSevenFields. Any length outside 5 to 11 leaves the
                // viewer as it was and shows no message.
                if (Form1denglu.main.jinzu.Length == 5)
                {
                    ReportFiveFields baobiao = new ReportFiveFields();

                    if (ds != null)
                    {
                        // The layouts bind to the default view of the first table, the one filled
                        // above as sssql.
                        baobiao.DataSource = ds.Tables[0].DefaultView;
                    }
                    // The report is run before its Document is handed to viewer1, so the viewer
                    // gets the built pages.
                    baobiao.Run(true);
                    viewer1.Document = baobiao.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 6)
                {
                    ReportSixFields baobiao = new ReportSixFields();

                    if (ds != null)
                    {
                        baobiao.DataSource = ds.Tables[0].DefaultView;
                    }
                    baobiao.Run(true);
                    viewer1.Document = baobiao.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 7)
                {
                    ReportSevenFields baobiao = new ReportSevenFields();

                    if (ds != null)
                    {
                        baobiao.DataSource = ds.Tables[0].DefaultView;
                    }
                    baobiao.Run(true);
                    viewer1.Document = baobiao.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 8)
                {
                    ReportEightFields baobiao = new ReportEightFields();

                    if (ds != null)
                    {
                        baobiao.DataSource = ds.Tables[0].DefaultView;
                    }
                    baobiao.Run(true);
                    viewer1.Document = baobiao.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 9)
                {
                    ReportNineFields baobiao = new ReportNineFields();

                    if (ds != null)
                    {
                        baobiao.DataSource = ds.Tables[0].DefaultView;
                    }
                    baobiao.Run(true);
                    viewer1.Document = baobiao.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 10)
                {
                    ReportTenFields baobiao = new ReportTenFields();

                    if (ds != null)
                    {
                        baobiao.DataSource = ds.Tables[0].DefaultView;
                    }
                    baobiao.Run(true);
                    viewer1.Document = baobiao.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 11)
                {
                    ReportElevenFields baobiao = new ReportElevenFields();

                    if (ds != null)
                    {
                        baobiao.DataSource = ds.Tables[0].DefaultView;
                    }
                    baobiao.Run(true);
                    viewer1.Document = baobiao.Document;
                }
               
            }
            catch (Exception ea)
            {
                MessageBox.Show(ea.ToString());
            }

        }
        
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string jieguo = "";
                // The dialog returns its result through the ref string; the query is the text
                // before the "!!!" marker.
                Chaxuntiaojian t = new Chaxuntiaojian("zhineng");
                t.ShowDialog(this, ref jieguo);
                // If the marker is missing, IndexOf gives -1 and Substring throws, so the empty
                // catch leaves sql and the viewer as they were.
                sql = jieguo.Substring(0, kongge1(jieguo));
                // Turns a descending date order into an ascending one: "... order by riqi desc"
                // becomes "... order by riqi asc". Any other ordering text is left as it is.
                sql = sql.Replace("by riqi desc", "by riqi asc");
                data(sql);

            }
            catch { }

        }

        /// <summary>
        /// These helpers return the index of the first occurrence of a fixed marker, or -1 when it
        /// is absent; the match is case-sensitive and ordinal only in the culture rules of
        /// IndexOf(string).
        /// </summary>
        public int kongge2(string sss)
        {
            return sss.IndexOf("===");
        }
        public int kongge1(string sss)
        {
            return sss.IndexOf("!!!");
        }
        public int kongge3(string sss)
        {
            return sss.IndexOf("chengzhong");
        }
        public int kongge4(string sss)
        {
            return sss.IndexOf("order");
        }

        //设置显示
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            try
            {
                string jieguo = "";
               
                // Display-settings dialog; its result comes back through the ref string like the
                // query dialog's.
                Shezhixianshi t = new Shezhixianshi();
                t.ShowDialog(this, ref jieguo);
                // The current query is re-run only when the dialog returns "123" and a query
                // exists, so new column settings show on the current results without a new query.
                if (jieguo == "123" && sql.Length >0)
                {
                    data(sql);
                }
            }
            catch { }
           

        }
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try
            {
                // Export needs a query that has already been run; it re-runs the stored query text
                // rather than reusing the rows on screen.
                if (sql.Length <= 0)
                {
                    MessageBox.Show("请先点[查询]　　查询出记录结果后，方可导出到Excel");
                }
                else
                {
                    // All removals below are plain text replacements, so each pattern must match
                    // the query text exactly, spaces and aliases included; a pattern that does not
                    // match leaves its column in the export.
                    string daochusql = sql.Replace(",zhuangtai,chunayuan,", "");

                    daochusql = daochusql.Replace("wancheng as 状态,", "").Replace("siji,zhenghao,jinedaxie,erpdate,erpdouble", "");

                    // A setting of "0" drops that feature's columns. The aliases come from runtime
                    // names: with fangliangxishuname "A" and fangliangname "B" the text removed is
                    // ",zhefangxishu as A,fangliang as B".
                    if (Form1denglu.main.qiyongfangliang == "0")
                    {
                        daochusql = daochusql.Replace(",zhefangxishu as " + Form1denglu.main.fangliangxishuname + ",fangliang as " + Form1denglu.main.fangliangname + "", "");
                    }
                    if (Form1denglu.main.qiyongbei2 == "0")
                    {
                        daochusql = daochusql.Replace(", bei2 as " + Form1denglu.main.bei2name + "", "");
                    }
                    if (Form1denglu.main.qiyongbei1 == "0")
                    {
                        daochusql = daochusql.Replace(",bei1 as " + Form1denglu.main.bei1name + "", "");
                    }
                    if (Form1denglu.main.qiyongguige == "0")
                    {
                        daochusql = daochusql.Replace(",guige as " + Form1denglu.main.guigename + "", "");
                    }
                    if (Form1denglu.main.qiyonglingkou == "0")
                    {
                        // Three variants cover the forms the query may carry, with the weight
                        // values divided by 1000 or not; whichever one is present is removed.
                        daochusql = daochusql.Replace(", zhongliang as 单件重量,lingkoupinming as 另扣名称,shijikouliang/1000 as " + Form1denglu.main.kouliangname + ",lingkou as 输入扣量,shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                        daochusql = daochusql.Replace(", zhongliang as 单件重量,lingkoupinming as 另扣名称,shijikouliang as " + Form1denglu.main.kouliangname + ",lingkou as 输入扣量,shizhong as " + Form1denglu.main.shizhongname + "", "");
                        daochusql = daochusql.Replace(", zhongliang as 单件重量,lingkoupinming as 另扣名称,shijikouliang/1000 as " + Form1denglu.main.kouliangname + ",lingkou/1000 as 输入扣量,shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                    }
                    // Price and fee columns are dropped only when both the danjia setting and the
                    // fee setting are "0"; if either is on, all three columns stay.
                    if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei == "0")
                    {
                        daochusql = daochusql.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                        daochusql = daochusql.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                        daochusql = daochusql.Replace(",feiyong2 as 应收金额", "");
                    }
                    OleDbConnection myConn = new OleDbConnection(Form1denglu.main.SQL);
                    // Removing "id," keeps the id column out of the workbook; it removes every
                    // occurrence of that text in the query, not just the first.
                    OleDbDataAdapter myCommand = new OleDbDataAdapter(daochusql.Replace("id,", ""), myConn);
                    DataSet myDataSet1 = new DataSet();
                    // Only this exact query text names the filled table "lingkou"; ExportExcel
                    // reads Tables[0] either way, so the name does not change the output.
                    if (sql.Equals("select liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,lingkoupinming,lingkou,shizhong,feiyong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi  from lingkou"))
                    {
                        myCommand.Fill(myDataSet1, "lingkou");
                    }
                    else
                    {
                        myCommand.Fill(myDataSet1, "chengzhong");
                    }

                   
                    // The export folder is created on first use. It is a fixed path (daochulujing).
                    if (!System.IO.Directory.Exists(daochulujing))
                    {
                        // CreateDirectory also creates the missing parent folders of the nested
                        // path.
                        System.IO.Directory.CreateDirectory(daochulujing);
                    }
                    // The name carries a yy.MM.dd.HH.mm.ss stamp, so two exports within the same
                    // second get the same file name.
                    string wenjianming = "智能明细表" + System.DateTime.Now.ToString("yy.MM.dd.HH.mm.ss") + ".xls";
                    // ExportExcel reports its own failures and returns normally, which is why the
                    // file check below follows.
                    ExportExcel(myDataSet1.Tables[0], wenjianming);
                    // SaveAs failures are reported inside ExportExcel, so the workbook is opened
                    // only if the file actually exists.
                    if (System.IO.File.Exists(string.Format("{0}\\{1}", daochulujing, wenjianming)))
                    {
                        // The file is written by now: failing to open it (no program for .xls
                        // files) is no export failure and shows nothing.
                        try
                        {
                            System.Diagnostics.Process.Start(string.Format("{0}\\{1}", daochulujing, wenjianming));
                        }
                        catch { }
                    }

                    // Fill has already closed the connection it opened, so this Close has no open
                    // connection to end on the normal path.
                    myConn.Close();
                }

            }
            catch (Exception ea)
            {
                // Only the message is shown here, unlike data, which shows the full exception
                // text.
                MessageBox.Show("导出失败：" + ea.Message);
            }
        }

        /// <summary>
        /// Starts an Excel instance, writes a header row and then one row per DataRow, sets widths
        /// and centring, and saves under daochulujing. The finally block closes the workbook
        /// without saving again and quits Excel, whether or not the save worked.
        /// </summary>
        private void ExportExcel(System.Data.DataTable table, string strExcelFileName)
        {
            // Missing.Value fills the optional COM arguments, so Excel uses its defaults for them.
            object obj = System.Reflection.Missing.Value;

            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            // Excel is shown while the cells are filled.
            excel.Visible = true;//是否显示EXCEL
            Microsoft.Office.Interop.Excel.Workbook oWB = excel.Workbooks.Add(obj);
            Microsoft.Office.Interop.Excel.Worksheet oWS = (Microsoft.Office.Interop.Excel.Worksheet)oWB.ActiveSheet;
            oWS.Visible = XlSheetVisibility.xlSheetVisible;

            try
            {
                // Excel cells are 1-based, so col starts at 0 and is increased before each write;
                // row 1 holds the column names.
                int row = 1, col = 0;
                //第一行打印标头的文字
                foreach (System.Data.DataColumn column in table.Columns)
                {
                    col = col + 1;
                    excel.Cells[1, col] = column.ColumnName;
                }
                //从第二行打印数据列表
            
                    
                foreach (System.Data.DataRow r in table.Rows)
                {
                    // Data starts on row 2: the first DataRow goes to row 2, the tenth to row 11.
                    row = row + 1;
                    col = 0;
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        col = col + 1;
                        // Each value is written as its ToString text, one COM call per cell, so
                        // time grows with rows times columns; DBNull values become empty strings.
                        excel.Cells[row, col] = r[column.ColumnName].ToString();
                    }

                }
                // Widths and centring are set for columns A to X, 24 columns, whatever the table's
                // width; columns from Y on keep Excel's defaults.
                excel.Columns["A", Type.Missing].ColumnWidth = 19;
                excel.Columns["B", Type.Missing].ColumnWidth = 12;
                excel.Columns["C", Type.Missing].ColumnWidth = 15;
                excel.Columns["D", Type.Missing].ColumnWidth = 15;
                excel.Columns["E", Type.Missing].ColumnWidth = 15;
                excel.Columns["F", Type.Missing].ColumnWidth = 12;
                excel.Columns["G", Type.Missing].ColumnWidth = 12;
                excel.Columns["H", Type.Missing].ColumnWidth = 12;
                excel.Columns["I", Type.Missing].ColumnWidth = 15;
                excel.Columns["J", Type.Missing].ColumnWidth = 15;
                excel.Columns["K", Type.Missing].ColumnWidth = 15;
                excel.Columns["L", Type.Missing].ColumnWidth = 15;
                excel.Columns["M", Type.Missing].ColumnWidth = 15;
                excel.Columns["N", Type.Missing].ColumnWidth = 15;
                excel.Columns["O", Type.Missing].ColumnWidth = 15;
                excel.Columns["P", Type.Missing].ColumnWidth = 15;
                excel.Columns["Q", Type.Missing].ColumnWidth = 15;
                excel.Columns["R", Type.Missing].ColumnWidth = 15;
                excel.Columns["S", Type.Missing].ColumnWidth = 15;
                excel.Columns["T", Type.Missing].ColumnWidth = 15;
                excel.Columns["U", Type.Missing].ColumnWidth = 15;
                excel.Columns["V", Type.Missing].ColumnWidth = 15;
                excel.Columns["W", Type.Missing].ColumnWidth = 15;
                excel.Columns["X", Type.Missing].ColumnWidth = 15;
                //水平居中
                excel.Columns["A", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["B", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["C", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["D", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["E", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["F", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["G", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["H", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["I", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["J", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["K", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["L", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["M", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["N", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["O", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["P", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["Q", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["R", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["S", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["T", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["U", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["V", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["W", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                excel.Columns["X", Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                // The file format argument is Missing.Value, so Excel saves in its default format
                // for this instance; the full path is daochulujing and the file name joined by a
                // backslash.
                oWB.SaveAs(string.Format("{0}\\{1}", daochulujing, strExcelFileName), obj, null, null, false, false,
                          Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Microsoft.Office.Interop.Excel.XlSaveConflictResolution.xlLocalSessionChanges, null, null, null, null); 
            }
            catch (Exception ea)
            {
                // A failure here leaves no saved file, so the caller's File.Exists check skips
                // opening the workbook.
                MessageBox.Show("导出失败：" + ea.Message);
            }
            finally
            {
                // Runs even if filling the cells or SaveAs throws, so the workbook is closed
                // without a second save and the Excel instance is quit in every case.
                oWB.Close(false, obj, obj);
                excel.Quit();
            }
            
            
        }

        /// <summary>
        /// Standard form disposal: the designer container is released only on an explicit dispose,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 51-pixel toolbar at the top with the query, display-settings, export
        /// and close buttons, and the viewer below it at y 54. It also wires the Load handler and
        /// the four click handlers. The form opens maximized and topmost and stays out of the
        /// taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Baobiaozhineng));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolStripButton7,
            this.toolStripSeparator3,
            this.toolStripButton5,
            this.toolStripSeparator9,
            this.toolStripButton4,
            this.toolStripSeparator8});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(991, 51);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(50, 48);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "设置查询条件";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 48);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(0, 48);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(42, 48);
            this.toolStripButton7.Text = "toolStripButton4";
            this.toolStripButton7.ToolTipText = "设置报表的显示列和次序";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(50, 48);
            this.toolStripButton5.ToolTipText = "把满足查询条件的记录导出到EXCEL 需预装Office 2003";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(50, 48);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "关闭该窗口";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 51);
            // 
            // viewer1
            // 
            this.viewer1.AutoSize = true;
            this.viewer1.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
            this.viewer1.Location = new System.Drawing.Point(1, 54);
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 2;
            this.viewer1.ReportViewer.MultiplePageRows = 3;
            this.viewer1.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
            this.viewer1.Size = new System.Drawing.Size(990, 639);
            this.viewer1.TabIndex = 3;
            this.viewer1.TableOfContents.Text = "Table Of Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.TabTitleLength = 35;
            this.viewer1.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // Baobiaozhineng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 694);
            this.Controls.Add(this.viewer1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Baobiaozhineng";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能报表　[F10]　　　自定义报表查询 可设置显示列的数量和次序";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Baobiaozhineng_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
       
    }
}
