/*
 * Lists the day's completed weighing records from an OleDb database and lets the user print,
 * preview, edit or void the selected one, or view its captures. data() queries every chengzhong
 * row with wancheng='1' whose riqi text contains today's date into dtInfo. InitDataSet and
 * LoadData then bind that data to dgvInfo 20 rows at a time through bdsInfo. Printing and preview
 * first call tianchong, which reads the selected record by serial number, fills the shared
 * ReportInfo t and writes it into the emp table before yulan is called. Voiding sets wancheng='4',
 * and when prepaid balances apply it refunds the ticket's fee to the unit's balance in one
 * transaction. Load purges old cheliangxinxi rows and raises an open flag on Form1denglu.main that
 * FormClosing clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// Nearly every setting here is read from the static Form1denglu.main at the moment it is used.
    /// A change made there therefore shows up the next time data(), tianchong or a handler runs.
    /// </summary>
    public class Jingzhong : ImeForm
    {
        /// <summary>
        /// The name and company fields are read from Form1denglu.main; laizi is kept for
        /// Jingzhong_Load.
        /// </summary>
        public Jingzhong(string name, string gsname, string laizi)
        {
            this.name = Form1denglu.main.name;
            this.gongsiname = Form1denglu.main.gongsiname;
            this.laizi = laizi;
            InitializeComponent();
        }
        string name = "";
        string laizi;
        /// <summary>
        /// ds only ever holds the "chengzhong" table. dtInfo is pointed at it on each data() call
        /// and is the source from which LoadData copies every page.
        /// </summary>
        DataSet ds = new DataSet();
        DataTable dtInfo = new DataTable();

        string bangdangeshis = Form1denglu.main.bangdangeshi;

        /// <summary>
        /// Builds its own dataset of today's completed records and hands it to MaopiHuizong under
        /// the report name "Dangrijingzhonghuizong". The grid is checked only for being non-empty;
        /// the query does not depend on the grid, so rows on other pages are included too.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // With no installed printers, only a message is shown and no query runs.
                int sl = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count;
                if (sl == 0)
                {
                    MessageBox.Show("你还没有添加打印机！");
                }
                else
                {
                    // Rows.Count counts only the rows of the page now bound. A non-zero count
                    // still means at least one completed record exists today.
                    if (dgvInfo.Rows.Count != 0)
                    {
                        DataSet mydataset = new DataSet();
                        string sql = "";

                        // If kgdun is neither "kg" nor "吨", sql stays empty, the adapter throws
                        // inside the try, and nothing is shown.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // riqi is matched as text containing today's date in yy-MM-dd form,
                            // and wancheng='1' keeps only completed records.
                            sql = "select chehao,pinming,danwei,maozhong,pizhong,jingzhong,riqi from chengzhong where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%'" + " and wancheng='1' ";
                        }
                        else if (Form1denglu.main.kgdun == "吨")
                        {
                            // The three weights are divided by 1000 and aliased back to their own
                            // names, so the report sees the same column names in either unit. For
                            // example, a net weight stored as 15250 arrives as 15.25.
                            sql = "select chehao,pinming,danwei,maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong,riqi from chengzhong where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%'" + " and wancheng='1' ";

                        }

                        // The adapter is given only a connection string, so it uses a connection
                        // of its own that Fill opens and closes.
                        OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(sql, Form1denglu.main.SQL);

                        myDataAdapter.Fill(mydataset, "chengzhong");

                        // ShowDialog blocks until the report window closes; it is disposed right
                        // after.
                        MaopiHuizong mph = new MaopiHuizong("Dangrijingzhonghuizong", mydataset);
                        mph.ShowDialog();
                        mph.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("没有内容可以打印!");
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        #region 子界面变量
        /// <summary>
        /// One ReportInfo is shared by every print and preview from this form. tianchong overwrites
        /// its fields from each record it reads, and a field it does not reach keeps the value from
        /// the record before.
        /// </summary>
        ReportInfo t = new ReportInfo();

        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvInfo;
        #endregion

        #region 自定义函数/事件
        /// <summary>
        /// Index of the first space in text, or -1 when there is none; tianchong uses it to cut the
        /// serial number.
        /// </summary>
        public int kongge(string text)
        {
            return text.IndexOf(" ");
        }

        /// <summary>
        /// Holds the last query built by data(). If kgdun is neither "kg" nor "吨", it stays as it
        /// was (empty on first use). Fill then throws, the outer catch ends data(), and the grid
        /// keeps the page it already had.
        /// </summary>
        string querySql = "";
        /// <summary>
        /// Reloads today's completed records, shows page 1, then sets the header, width and
        /// visibility of columns 0 to 27 by index. Those indexes follow the order of the select
        /// list, so adding, removing or reordering a selected column shifts every setting after it.
        /// </summary>
        public void data()
        {
            try
            {
                #region 数据
                // In kg mode the weights are selected as stored.
                if (Form1denglu.main.kgdun == "kg")
                {
                    querySql = "select distinct id,liushuihao,riqi,chehao,pinming,danwei,maozhong,pizhong,jingzhong,feiyong,feiyong2,lingkoupinming,zhongliang,lingkou,shijikouliang,shizhong ,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,daxie,danjia,bei1,bei2,guige,erpdouble,zhefangxishu,fangliang from chengzhong where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%'" + " and wancheng='1' ";
                }
                else if (Form1denglu.main.kgdun == "吨")
                {
                    if (Form1denglu.main.gongshikouzhong.Trim().Equals("%"))
                    {
                        // In tonne mode the divided expressions have no alias, so the provider
                        // picks their column names. That is harmless because the grid reaches
                        // every column by index. When gongshikouzhong is "%", lingkou is kept as
                        // stored; any other value also divides lingkou by 1000.
                        querySql = "select distinct id,liushuihao,riqi,chehao,pinming,danwei,maozhong/1000,pizhong/1000,jingzhong/1000,feiyong,feiyong2,lingkoupinming,zhongliang,lingkou,shijikouliang/1000,shizhong/1000,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,daxie,danjia,bei1,bei2,guige,erpdouble,zhefangxishu,fangliang from chengzhong where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%'" + " and wancheng='1' ";
                    }
                    else
                    {
                        querySql = "select distinct id,liushuihao,riqi,chehao,pinming,danwei,maozhong/1000,pizhong/1000,jingzhong/1000,feiyong,feiyong2,lingkoupinming,zhongliang,lingkou/1000,shijikouliang/1000,shizhong/1000,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,daxie,danjia,bei1,bei2,guige,erpdouble,zhefangxishu,fangliang from chengzhong where riqi like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%'" + " and wancheng='1' ";
                    }
                }
                // The connection is opened by hand, so Fill leaves it open; the finally below is
                // what closes it, even when Fill throws.
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                conn.Open();
                OleDbDataAdapter da = new OleDbDataAdapter(querySql, conn);
                // Fill adds rows to an existing table of the same name, so the old rows are
                // cleared first; otherwise each reload would append today's records again.
                ds.Clear();
                try
                {
                    da.Fill(ds, "chengzhong");
                }
                finally
                {
                    conn.Close();
                }
                // ds holds only the "chengzhong" table, so Tables[0] is the table just filled.
                dtInfo = ds.Tables[0];
                conn.Close();

                // The grid is bound to the first page through bdsInfo before its columns are set;
                // binding it to another source afterwards would make new columns without them.
                InitDataSet();

                #region 列宽设置
                // Column 0 is id. It stays in the data but is never shown.
                dgvInfo.Columns[0].Visible = false;
                dgvInfo.Columns[1].HeaderText = "流水号";
                dgvInfo.Columns[1].Width = 160;
                dgvInfo.Columns[2].HeaderText = "日期";
                dgvInfo.Columns[2].Width = 140;
                // Header texts come from configurable labels with spaces trimmed and colons
                // removed, so a label "X:" shows as "X".
                dgvInfo.Columns[3].HeaderText = Form1denglu.main.chehaoname.Trim().Replace(":", "");
                dgvInfo.Columns[3].Width = 110;
                dgvInfo.Columns[4].HeaderText = Form1denglu.main.pinmingname.Trim().Replace(":", "");
                dgvInfo.Columns[4].Width = 140;
                dgvInfo.Columns[5].HeaderText = Form1denglu.main.danweiname.Trim().Replace(":", "");
                dgvInfo.Columns[5].Width = 170;
                // The three weight columns share one width, chosen from the longest trimmed label
                // among them. Any label over 3 characters gives 120, any over 2 gives 110,
                // otherwise 100. For example, labels of length 2, 2 and 4 give 120 for all three.
                if (Form1denglu.main.maozhongname.Trim().Length > 3 || Form1denglu.main.pizhongname.Trim().Length > 3 || Form1denglu.main.jingzhongname.Trim().Length > 3)
                {
                    dgvInfo.Columns[6].Width = 120;
                    dgvInfo.Columns[7].Width = 120;
                    dgvInfo.Columns[8].Width = 120;
                }
                else if (Form1denglu.main.maozhongname.Trim().Length > 2 || Form1denglu.main.pizhongname.Trim().Length > 2 || Form1denglu.main.jingzhongname.Trim().Length > 2)
                {
                    dgvInfo.Columns[6].Width = 110;
                    dgvInfo.Columns[7].Width = 110;
                    dgvInfo.Columns[8].Width = 110;
                }
                else
                {
                    dgvInfo.Columns[6].Width = 100;
                    dgvInfo.Columns[7].Width = 100;
                    dgvInfo.Columns[8].Width = 100;
                }

                // The weight headers get the unit the query used, ":kg" or ":吨"; no suffix is
                // added for any other kgdun.
                if (Form1denglu.main.kgdun == "kg")
                {
                    dgvInfo.Columns[6].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "") + ":kg";
                    dgvInfo.Columns[7].HeaderText = Form1denglu.main.pizhongname.Trim().Replace(":", "") + ":kg";
                    dgvInfo.Columns[8].HeaderText = Form1denglu.main.jingzhongname.Trim().Replace(":", "") + ":kg";
                }
                else if (Form1denglu.main.kgdun == "吨")
                {
                    dgvInfo.Columns[6].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "") + ":吨";
                    dgvInfo.Columns[7].HeaderText = Form1denglu.main.pizhongname.Trim().Replace(":", "") + ":吨";
                    dgvInfo.Columns[8].HeaderText = Form1denglu.main.jingzhongname.Trim().Replace(":", "") + ":吨";
                }

                // Column 9 (feiyong) is shown as a fee column when charging is not "0" or unit
                // prices are on. Column 10 (feiyong2) is hidden in both branches.
                if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia.Equals("1"))
                {
                    dgvInfo.Columns[9].Width = 110;
                    dgvInfo.Columns[9].HeaderText = Form1denglu.main.bangfeiname + ":元";
                    dgvInfo.Columns[10].Visible = false;
                }
                else
                {
                    dgvInfo.Columns[9].Visible = false;
                    dgvInfo.Columns[10].Visible = false;

                }
                // The width of column 15 is set before the branch, so it is already in place when
                // the lingkou columns are shown. The else branch hides the column anyway.
                dgvInfo.Columns[15].Width = 120;
                // Columns 11 to 15 (lingkoupinming, zhongliang, lingkou, shijikouliang, shizhong)
                // are shown only while qiyonglingkou is "1".
                if (Form1denglu.main.qiyonglingkou == "1")
                {
                    dgvInfo.Columns[11].HeaderText = Form1denglu.main.mingchengname.Trim().Replace(":", "");
                    dgvInfo.Columns[12].HeaderText = "单件重量";
                    dgvInfo.Columns[13].HeaderText = Form1denglu.main.kouliangname.Trim().Replace(":", "");
                    dgvInfo.Columns[14].HeaderText = "扣量总和";
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        dgvInfo.Columns[15].HeaderText = Form1denglu.main.shizhongname.Trim().Replace(":", "") + ":kg";
                    }
                    else if (Form1denglu.main.kgdun == "吨")
                    {
                        dgvInfo.Columns[15].HeaderText = Form1denglu.main.shizhongname.Trim().Replace(":", "") + ":吨";
                    }
                }
                else
                {
                    dgvInfo.Columns[11].Visible = false;
                    dgvInfo.Columns[12].Visible = false;
                    dgvInfo.Columns[13].Visible = false;
                    dgvInfo.Columns[14].Visible = false;
                    dgvInfo.Columns[15].Visible = false;
                }
                // Columns 16 to 19 append text to the raw labels, without the trim and colon
                // removal used above. A label "X:" therefore gives "X:司磅".
                dgvInfo.Columns[16].HeaderText = Form1denglu.main.maozhongname + "司磅";
                dgvInfo.Columns[16].Width = 110;
                dgvInfo.Columns[17].HeaderText = Form1denglu.main.pizhongname + "司磅";
                dgvInfo.Columns[17].Width = 110;
                dgvInfo.Columns[18].HeaderText = Form1denglu.main.maozhongname + "时间";
                dgvInfo.Columns[18].Width = 130;
                dgvInfo.Columns[19].HeaderText = Form1denglu.main.pizhongname + "时间";
                dgvInfo.Columns[19].Width = 130;
                dgvInfo.Columns[20].HeaderText = "大写";
                dgvInfo.Columns[20].Width = 170;
                // The unit price column appears only when prices are enabled and zhijiedanjia is
                // not "1".
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia != "1")
                {
                    dgvInfo.Columns[21].HeaderText = Form1denglu.main.danjianame;
                    dgvInfo.Columns[21].Width = 170;
                }
                else
                {
                    dgvInfo.Columns[21].Visible = false;
                }
                if (Form1denglu.main.qiyongbei1 == "1")
                {
                    dgvInfo.Columns[22].HeaderText = Form1denglu.main.bei1name;
                    dgvInfo.Columns[22].Width = 170;
                }
                else
                {
                    dgvInfo.Columns[22].Visible = false;
                }
                if (Form1denglu.main.qiyongbei2 == "1")
                {
                    dgvInfo.Columns[23].HeaderText = Form1denglu.main.bei2name;
                    dgvInfo.Columns[23].Width = 200;
                }
                else
                {
                    dgvInfo.Columns[23].Visible = false;
                }
                if (Form1denglu.main.qiyongguige == "1")
                {
                    dgvInfo.Columns[24].HeaderText = Form1denglu.main.guigename;
                    dgvInfo.Columns[24].Width = 120;
                }
                else
                {
                    dgvInfo.Columns[24].Visible = false;
                }
                // Column 25 is erpdouble, shown as the print count when xianshicishu is "1". dayin
                // and yulanl read this cell even while it is hidden.
                if (Form1denglu.main.xianshicishu == "1")
                {
                    dgvInfo.Columns[25].HeaderText = "打印次数";
                    dgvInfo.Columns[25].Width = 100;
                }
                else
                {
                    dgvInfo.Columns[25].Visible = false;
                }
                // Columns 26 and 27 (zhefangxishu, fangliang) are shown or hidden together.
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    dgvInfo.Columns[26].HeaderText = Form1denglu.main.fangliangxishuname;
                    dgvInfo.Columns[26].Width = 100;
                    dgvInfo.Columns[27].HeaderText = Form1denglu.main.fangliangname;
                    dgvInfo.Columns[27].Width = 100;
                }
                else
                {
                    dgvInfo.Columns[26].Visible = false;
                    dgvInfo.Columns[27].Visible = false;
                }
                #endregion

                #endregion

                // Runs the paging setup a second time, so the list returns to page 1 with nCurrent
                // at 0.
                InitDataSet();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For row-header cells of data rows (column index -1), the default parts are painted
        /// first. The 1-based row number is then drawn right-aligned inside the cell bounds shrunk
        /// by 2 pixels on each side. Handled stops the grid from painting over it. Because only one
        /// page is bound, numbering starts again at 1 on every page.
        /// </summary>
        private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle rect = e.CellBounds;
                rect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, rect, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Paging is driven by the clicked item's text. The "上一页" and "下一页" labels on bdnInfo reach
        /// this handler through ItemClicked. The navigator's own move buttons only move within the
        /// bound page.
        /// </summary>
        private void bdnInfo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                #region 自定义翻页
                if (e.ClickedItem.Text == "关闭")
                {
                    Close();
                }
                if (e.ClickedItem.Text == "上一页")
                {
                    // The page is decremented first and restored if it falls to 0. On page 1,
                    // pageCurrent becomes 0, goes back to 1, and a message is shown without
                    // reloading.
                    pageCurrent--;
                    if (pageCurrent <= 0)
                    {
                        pageCurrent++;
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                        return;
                    }
                    // Sets the first row to copy for the new page. For example, page 3 starts at
                    // row 20 × 2 = 40.
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }
                if (e.ClickedItem.Text == "下一页")
                {
                    pageCurrent++;
                    // With no rows, pageCount is 0, so "next" always restores the page and reports
                    // the last page.
                    if (pageCurrent > pageCount)
                    {
                        pageCurrent--;
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }
        private void button3_Click(object sender, EventArgs e)
        {
            dayin();

        }
        /// <summary>
        /// Prints the selected row. tianchong first writes the record into emp; if it fails, it
        /// rethrows, the catch below swallows the error, and nothing is printed. With the print
        /// limit on and a user other than "管理员", a count in column 25 at or above the integer in
        /// bei11 blocks the print. For example, a count of 2 against a limit of 2 only warns, while
        /// a count of 1 prints.
        /// </summary>
        private void dayin()
        {
            try
            {
                int sl = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count;
                if (sl == 0)
                {
                    MessageBox.Show("你还没有添加打印机！");
                }
                else
                {
                    if (dgvInfo.Rows.Count != 0)
                    {
                        tianchong();
                        try
                        {
                            if (Form1denglu.main.xianshicishu == "1" && Form1denglu.main.name != "管理员")
                            {
                                // Both sides go through int.Parse, so a count or limit that is not
                                // plain integer text throws into the catch and nothing is printed.
                                if (int.Parse(dgvInfo[25, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim()) >= int.Parse(Form1denglu.main.bei11))
                                {
                                    MessageBox.Show("该磅单已打印 [ " + dgvInfo[25, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim() + " ] 次！ 继续打印将超过打印次数限制！", "警告！如执意要重复打印　必须用［管理员］操作！");
                                }
                                else
                                {
                                    yulan.dayin(Form1denglu.main.morenbangdan, dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), dgvInfo[25, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                                    // After printing, data() reloads the list so column 25 shows
                                    // the current stored count; the grid also returns to page 1.
                                    data();
                                }
                            }
                            else
                            {
                                yulan.dayin(Form1denglu.main.morenbangdan, dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), dgvInfo[25, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                                data();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        string gongsiname;
        /// <summary>
        /// Runs in this order: purge old vehicle information, set the open flag chosen by laizi,
        /// set the title and permission-based visibility, load the icon, then load the list. Every
        /// step swallows its own errors, so a failure in one does not stop the later ones.
        /// </summary>
        private void Jingzhong_Load(object sender, EventArgs e)
        {
            //删除180天以前的车辆信息记录
            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                try
                {
                    // An Access date literal between # signs holds the day 180 days back, with no
                    // time part. Because the comparison is against that day at 00:00, a row from
                    // later the same day is kept.
                    string sql = "delete  FROM cheliangxinxi where xinxishijian  <= #" + DateTime.Now.AddDays(-180).ToString("yyyy-MM-dd") + "# ";
                    OleDbCommand myCommand3 = new OleDbCommand(sql, conn);
                    conn.Open();
                    myCommand3.ExecuteNonQuery();
                    conn.Close();
                }
                catch (Exception)
                {
                }
                finally
                {
                    conn.Close();
                }
            }
            catch
            {
            }

            // laizi picks which flag is raised: "qiye", "biaozhun", or the hand-entry flag for any
            // other value, null included. Jingzhong_FormClosing lowers all three.
            if (laizi == "qiye")
            {
                Form1denglu.main.qiyebanflgjingzhong = true;
            }
            else if (laizi == "biaozhun")
            {
                Form1denglu.main.maopizflgjingzhong = true;
            }
            else
            {
                Form1denglu.main.Shougongluflgjingzhong = true;
            }

            // The window title is "当日" followed by the net-weight label with spaces trimmed and
            // colons removed.
            this.Text = "当日" + Form1denglu.main.jingzhongname.Trim().Replace(":", "");

            #region 权限控制
            // Each permission must equal "1" exactly: shanchu controls both the void button and
            // the void menu item, xiugai the edit item, and shipin the capture item.
            if (Form1denglu.main.shanchu.Equals("1"))
            {
                button1.Visible = true;
                删除ToolStripMenuItem.Visible = true;
            }
            else
            {
                button1.Visible = false;
                删除ToolStripMenuItem.Visible = false;
            }
            if (Form1denglu.main.xiugai == "1")
            {
                修改磅单ToolStripMenuItem.Visible = true;
            }
            else
            {
                修改磅单ToolStripMenuItem.Visible = false;
            }
            if (Form1denglu.main.shipin == "1")
            {
                查询ToolStripMenuItem.Visible = true;
            }
            else
            {
                查询ToolStripMenuItem.Visible = false;
            }
            #endregion 权限控制

            try
            {
                // The icon has its own try, so an icon that cannot be loaded does not keep the
                // list from loading.
                this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + "\\ico\\apple.ico");
            }
            catch (Exception)
            {
            }
            try
            {
                data();
            }
            catch (Exception)
            {
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zuofeishuju();
        }

        /// <summary>
        /// Voids the selected ticket. The refund path runs only when prepaid balances are on ("1"),
        /// the fee in column 9 is above 0, and yucunkuan has at least one row for the unit in
        /// column 5; every other case goes to zuofei. For example, a balance of 300 and a fee of 25
        /// give a new balance of 325 in yucunkuan and danwei. An empty fee cell fails Double.Parse,
        /// the outer catch ends the method, and nothing is voided.
        /// </summary>
        private void zuofeishuju()
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {

                    // With exactly one row, that row's serial-number cell is made current, so
                    // CurrentCell.RowIndex below points at it.
                    if (dgvInfo.Rows.Count == 1)
                    {
                        dgvInfo.CurrentCell = dgvInfo[1, 0];
                    }

                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        if (Double.Parse(dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0)
                        {
                            string jilushu = "0";
                            OleDbConnection conn1 = new OleDbConnection(Form1denglu.main.SQL);
                            try
                            {
                                conn1.Open();
                                // Counts all yucunkuan rows for the unit, whatever their biaozhi.
                                // The update further down touches only the rows with biaozhi '1'.
                                string sql = "select count(*) from yucunkuan where danwei=?";
                                OleDbCommand myCommand1 = new OleDbCommand(sql, conn1);
                                myCommand1.Parameters.AddWithValue("?", dgvInfo[5, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                // jilushu starts at "0", so if this count query fails the ticket
                                // takes the plain void path with no refund.
                                jilushu = myCommand1.ExecuteScalar().ToString();
                                conn1.Close();
                            }
                            catch (Exception)
                            {
                            }
                            finally
                            {
                                conn1.Close();
                            }
                            // A count of 0, including the default "0" left when the count query
                            // failed, leads to a plain void with no refund.
                            if (Double.Parse(jilushu) > 0)
                            {
                                double yuken1 = 0;
                                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                                try
                                {
                                    string sql = "select yukuan from danwei where danweiname=? ";
                                    OleDbCommand myCommand = new OleDbCommand(sql, conn);
                                    myCommand.Parameters.AddWithValue("?", dgvInfo[5, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                    conn.Open();
                                    OleDbDataReader myReader = myCommand.ExecuteReader();
                                    // If several danwei rows share the name, the last one read
                                    // sets yuken1. If none is found, yuken1 stays 0 and the new
                                    // balance is computed from zero; if the read fails, the void
                                    // stops with its message.
                                    while (myReader.Read())
                                    {
                                        yuken1 = myReader.GetDouble(0);
                                    }
                                    myReader.Close();
                                    conn.Close();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("作废失败：" + ex.Message);
                                    return;
                                }
                                finally
                                {
                                    conn.Close();
                                }
                                // The new balance is the stored danwei balance plus this ticket's
                                // fee in column 9. The confirmation shows both, and answering No
                                // changes nothing.
                                double yuken = yuken1 + Double.Parse(dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                try
                                {
                                    if (MessageBox.Show("作废后将把本次收费" + dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "元 退回到余款中! 作废后余款为:" + yuken.ToString() + "元  您确定要作废么?", "本次收费:" + dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "元  " + dgvInfo[5, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 当前余款:" + yuken1.ToString() + "元", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        // The three updates run in one transaction: if one fails,
                                        // the void stops with its message and none of them stays.
                                        // The order is: mark the ticket void, then yucunkuan rows
                                        // with biaozhi '1', then danwei.
                                        OleDbConnection conngx1 = new OleDbConnection(Form1denglu.main.SQL);
                                        try
                                        {
                                            conngx1.Open();
                                            // Each command is given the transaction explicitly,
                                            // which OleDb requires for commands on a connection
                                            // with a pending transaction.
                                            OleDbTransaction shiwu = conngx1.BeginTransaction();
                                            string sql = "UPDATE chengzhong set wancheng='4' where liushuihao=? ";
                                            OleDbCommand myCommand3 = new OleDbCommand(sql, conngx1, shiwu);
                                            myCommand3.Parameters.AddWithValue("?", dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                            myCommand3.ExecuteNonQuery();
                                            // OleDb parameters are positional, so values must be
                                            // added in the order the ? marks appear: balance
                                            // first, then unit name.
                                            string yucunkuanSql = "UPDATE yucunkuan set yukuan = ? where danwei=?" + " and biaozhi= '1'";
                                            OleDbCommand yucunkuanCommand = new OleDbCommand(yucunkuanSql, conngx1, shiwu);
                                            yucunkuanCommand.Parameters.AddWithValue("?", yuken.ToString());
                                            yucunkuanCommand.Parameters.AddWithValue("?", dgvInfo[5, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                            yucunkuanCommand.ExecuteNonQuery();
                                            string danweiSql = "UPDATE danwei set yukuan = ? where danweiname=?";
                                            OleDbCommand danweiCommand = new OleDbCommand(danweiSql, conngx1, shiwu);
                                            danweiCommand.Parameters.AddWithValue("?", yuken.ToString());
                                            danweiCommand.Parameters.AddWithValue("?", dgvInfo[5, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                            danweiCommand.ExecuteNonQuery();
                                            shiwu.Commit();
                                            conngx1.Close();
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("作废失败：" + ex.Message);
                                            return;
                                        }
                                        finally
                                        {
                                            conngx1.Close();
                                        }
                                        // Both this list and the main form reload after the
                                        // commit. The voided ticket no longer has wancheng='1', so
                                        // it drops out of this list.
                                        data();
                                        Form1denglu.main.data();
                                        MessageBox.Show("作废成功 本次收费已经归还到了余款中! 客户余款为:" + yuken.ToString() + "元");
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                zuofei();
                            }
                        }
                        else
                        {
                            zuofei();
                        }
                    }
                    else
                    {
                        zuofei();
                    }
                }
                else
                {
                    MessageBox.Show("没有内容了!");
                }
            }
            catch (Exception)
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            zuofeishuju();
        }
        /// <summary>
        /// Plain void after confirmation. It sets wancheng='4' for the trimmed serial number in
        /// column 1, so the row leaves this list, which shows only wancheng='1'. Any failure is
        /// swallowed and the success message is skipped.
        /// </summary>
        private void zuofei()
        {
            if (MessageBox.Show("您确定要作废本条记录吗？", "管理员可以彻底删除或恢复本记录", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                OleDbConnection conn3 = new OleDbConnection(Form1denglu.main.SQL);
                try
                {
                    if (dgvInfo.Rows.Count != 0)
                    {
                        string sql = "UPDATE chengzhong set wancheng='4' where liushuihao=? ";
                        OleDbCommand myCommand3 = new OleDbCommand(sql, conn3);
                        myCommand3.Parameters.AddWithValue("?", dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                        conn3.Open();
                        myCommand3.ExecuteNonQuery();
                        conn3.Close();
                        // Reloads this list, then calls Form1denglu.main.data() as well.
                        this.data();
                        Form1denglu.main.data();
                        MessageBox.Show("作废成功!");
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    conn3.Close();
                }
            }
        }

        /// <summary>
        /// Opens EditRecordForm for the selected ticket after confirmation, then reloads the list
        /// once the dialog closes.
        /// </summary>
        private void 修改磅单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    if (MessageBox.Show("您确定要修改本条记录吗？", "修改磅单记录", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (dgvInfo.Rows.Count == 1)
                        {
                            dgvInfo.CurrentCell = dgvInfo[1, 0];
                        }
                        // Moves the current cell to column 1 of the selected row, so
                        // CurrentCell.Value is the serial number passed to the edit form.
                        dgvInfo.CurrentCell = dgvInfo[1, dgvInfo.CurrentCell.RowIndex];
                        EditRecordForm xiugai = new EditRecordForm(dgvInfo.CurrentCell.Value.ToString().Trim());
                        xiugai.ShowDialog();
                        data();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The serial number is stored on Form1denglu.main before the capture window opens
                // with it.
                Form1denglu.main.dangqianliushui = dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                CapturePhotoForm zhuapai = new CapturePhotoForm(Form1denglu.main.dangqianliushui);
                zhuapai.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            yulanl();
        }

        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dayin();
        }
        /// <summary>
        /// Reads the selected ticket by serial number with select *, so every ordinal below follows
        /// the physical column order of chengzhong. It fills t, converting weights to tonnes when
        /// kgdun is "吨", and then writes t and the current labels into emp. On any failure it shows
        /// a message and rethrows, so callers stop before printing or previewing.
        /// </summary>
        private void tianchong()
        {
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            OleDbConnection conn2 = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                if (dgvInfo.Rows.Count == 1)
                {
                    dgvInfo.CurrentCell = dgvInfo[1, 0];
                }
                // Column 1 holds the serial number, so CurrentCell.Value below is the key for the
                // query.
                dgvInfo.CurrentCell = dgvInfo[1, dgvInfo.CurrentCell.RowIndex];

                string sql1 = "select * from chengzhong where liushuihao=? ";
                OleDbCommand myCommand1 = new OleDbCommand(sql1, conn);
                myCommand1.Parameters.AddWithValue("?", dgvInfo.CurrentCell.Value.ToString().Trim());
                conn.Open();
                OleDbDataReader myReader1 = myCommand1.ExecuteReader();
                // If several rows share the serial number, the last one read fills t. If none
                // match, t keeps the previous record's values and those are written to emp.
                while (myReader1.Read())
                {
                    t.liushuihao = myReader1.GetString(1);
                    // kongge gives the index of the first space, and Substring keeps that space
                    // and everything after it, e.g. "AB 0012" becomes " 0012". A serial number
                    // with no space gives -1, Substring throws, and the catch ends tianchong
                    // before emp is updated and stops the print.
                    t.liushuihao = t.liushuihao.Substring(kongge(t.liushuihao));
                    t.chehao = myReader1.GetString(2);
                    t.pinming = myReader1.GetString(3);
                    t.danwei = myReader1.GetString(4);
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        t.maozhong = myReader1.GetValue(5).ToString();
                        t.pizhong = myReader1.GetValue(6).ToString();
                        t.jingzhong = myReader1.GetValue(7).ToString();
                    }
                    else if (Form1denglu.main.kgdun == "吨")
                    {
                        // GetDouble requires these columns to be stored as doubles; 15250 becomes
                        // "15.25".
                        t.maozhong = (myReader1.GetDouble(5) / 1000).ToString();
                        t.pizhong = (myReader1.GetDouble(6) / 1000).ToString();
                        t.jingzhong = (myReader1.GetDouble(7) / 1000).ToString();
                    }
                    t.mzsb = myReader1.GetString(8);
                    t.pzsb = myReader1.GetString(9);
                    // The three timestamps are reformatted as yyyy-MM-dd HH:mm:ss. An empty value
                    // fails DateTime.Parse and ends tianchong through its catch.
                    t.mzsj = DateTime.Parse(myReader1.GetValue(10).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    t.pzsj = DateTime.Parse(myReader1.GetValue(11).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    t.riqi = DateTime.Parse(myReader1.GetValue(12).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    t.daxie = myReader1.GetValue(13).ToString();
                    t.zhefangxishu = myReader1.GetValue(14).ToString();
                    t.fangliang = myReader1.GetValue(15).ToString();
                    t.jine = myReader1.GetValue(16).ToString();
                    t.taitou = Form1denglu.main.dianhua;
                    t.zhongliang = myReader1.GetValue(18).ToString();
                    t.lingkoupinming = myReader1.GetValue(19).ToString();

                    if (Form1denglu.main.kgdun == "kg")
                    {
                        t.shijikouliang = myReader1.GetValue(20).ToString();
                        t.shurukouliang = myReader1.GetValue(21).ToString();
                        t.shizhong = myReader1.GetValue(22).ToString();
                    }
                    else if (Form1denglu.main.kgdun == "吨")
                    {
                        t.shijikouliang = (double.Parse(myReader1.GetValue(20).ToString()) / 1000).ToString();
                        // In tonne mode the entered deduction is divided by 1000 only when
                        // gongshikouzhong is "相加"; otherwise it is written as stored. data() tests
                        // "%" instead when deciding whether to divide lingkou.
                        if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                        {
                            t.shurukouliang = (double.Parse(myReader1.GetValue(21).ToString()) / 1000).ToString();
                        }
                        else
                        {
                            t.shurukouliang = myReader1.GetValue(21).ToString();
                        }
                        t.shizhong = (myReader1.GetDouble(22) / 1000).ToString();
                    }
                    t.danjia = myReader1.GetValue(23).ToString();
                    t.bei1 = myReader1.GetValue(24).ToString();
                    t.yingshoujine = myReader1.GetValue(25).ToString();
                    t.bei2 = myReader1.GetValue(26).ToString();
                    t.guige = myReader1.GetValue(27).ToString();
                    t.jinedaxie = myReader1.GetValue(33).ToString();
                    // The stored print count plus one, so a stored 2 writes "3"; this is the count
                    // that includes the coming print.
                    t.dayincishu = (myReader1.GetDouble(35) + 1).ToString();
                    t.wancheng = myReader1.GetValue(17).ToString();
                    // Form1denglu.main.taoda receives this record's wancheng.
                    Form1denglu.main.taoda = t.wancheng;
                    // The weight passed to Daxie.daxie depends on wancheng. "1" uses the net
                    // weight, or shizhong when lingkou is enabled; "0" uses the gross weight; any
                    // other value uses the tare. The values are t's strings, already in tonnes
                    // when the unit is 吨.
                    if (t.wancheng == "1")
                    {
                        if (Form1denglu.main.qiyonglingkou == "0")
                        {
                            t.daxie = Daxie.daxie(double.Parse(t.jingzhong));
                        }
                        else
                        {
                            t.daxie = Daxie.daxie(Double.Parse(t.shizhong));
                        }
                    }
                    else if (t.wancheng == "0")
                    {
                        t.daxie = Daxie.daxie(Double.Parse(t.maozhong));
                    }
                    else
                    {
                        t.daxie = Daxie.daxie(Double.Parse(t.pizhong));
                    }
                    t.gongsiname = Form1denglu.main.gongsiname;
                    t.danweiname = Form1denglu.main.danweiname;
                    t.dibuwenzi = Form1denglu.main.dibuwenzi;
                    // The later of the gross and tare times becomes the exit time and the earlier
                    // the entry time. For example, gross at 09:10 and tare at 08:40 make 09:10 the
                    // exit. If parsing fails, both fields keep their earlier values.
                    try
                    {
                        DateTime mzsj1 = DateTime.Parse(t.mzsj);
                        DateTime pzsj = DateTime.Parse(t.pzsj);
                        if (mzsj1 > pzsj)
                        {
                            t.chuchangshijian = t.mzsj;
                            t.ruchangshijian = t.pzsj;
                        }
                        else
                        {
                            t.chuchangshijian = t.pzsj;
                            t.ruchangshijian = t.mzsj;
                        }
                    }
                    catch (Exception)
                    {
                    }

                }

                myReader1.Close();
                conn.Close();

                // The UPDATE has no WHERE, so it sets every row of emp. It has 48 placeholders,
                // and the values array holds 48 entries in the same order. Note the pairs feiyong
                // ← t.jine, feiyong2 ← t.yingshoujine and lingkou ← t.shurukouliang. Any column
                // added here needs its value at the same position.
                string sql = "UPDATE  emp set ruchangshijian=?,chuchangshijian=?,kgdun=?,jinedaxie=?,dibuwenzi=?,gongsiname=?,dianhua=?,danweiname=?,chehao=?,danwei=?,pizhong=?,pizhongsibang=?,pizhongshijian=?,riqi=?,pinming=?,liushuihao=?,daxie=?,maozhong= ?,maozhongshijian=?,maozhongsibang=?,jingzhong=?,shizhong=?,feiyong=?, feiyong2=?,danjia=?,bei1=?,bei2=?,guige=?,lingkou=?,shijikouliang=?,lingkoupinming=?,";
                sql = sql + " zhefangxishu=?,";
                sql = sql + " fangliang=?,";
                sql = sql + " chehaoname =?,";
                sql = sql + " dayincishu=?,";
                sql = sql + " pinmingname =?,";
                sql = sql + " danjianame=?,";
                sql = sql + " bei1name =?,";
                sql = sql + " maozhongsibangname =?,";
                sql = sql + " pizhongsibangname =?,";
                sql = sql + " maozhongname  =?,";
                sql = sql + " pizhongname =?,";
                sql = sql + " jingzhongname =?,";
                sql = sql + " shizhongname  =?,";
                sql = sql + " bangfeiname =?,";
                sql = sql + " bei2name =?,";
                sql = sql + " guigename =?,";
                sql = sql + " mingchengname  =?";
                object[] values = new object[] {
                    t.ruchangshijian, t.chuchangshijian, Form1denglu.main.kgdun, t.jinedaxie, Form1denglu.main.dibuwenzi, t.gongsiname, Form1denglu.main.dianhua, t.danweiname,
                    t.chehao, t.danwei, t.pizhong, t.pzsb, t.pzsj, t.riqi, t.pinming, t.liushuihao, t.daxie, t.maozhong, t.mzsj, t.mzsb, t.jingzhong, t.shizhong,
                    t.jine, t.yingshoujine, t.danjia, t.bei1, t.bei2, t.guige, t.shurukouliang, t.shijikouliang, t.lingkoupinming,
                    t.zhefangxishu, t.fangliang, Form1denglu.main.chehaoname, t.dayincishu, Form1denglu.main.pinmingname, Form1denglu.main.danjianame,
                    Form1denglu.main.bei1name, Form1denglu.main.maozhongsibangname, Form1denglu.main.pizhongsibangname, Form1denglu.main.maozhongname,
                    Form1denglu.main.pizhongname, Form1denglu.main.jingzhongname, Form1denglu.main.shizhongname, Form1denglu.main.bangfeiname,
                    Form1denglu.main.bei2name, Form1denglu.main.guigename, Form1denglu.main.mingchengname };
                conn2.Open();
                OleDbCommand myCommand = new OleDbCommand(sql, conn2);
                foreach (object value in values)
                {
                    // Every value is bound as a string, with null written as an empty string.
                    myCommand.Parameters.AddWithValue("?", value == null ? "" : value.ToString());
                }
                myCommand.ExecuteNonQuery();
                conn2.Close();
            }
            catch (Exception ex)
            {
                // The message names the failure; the rethrow then reaches the catch in dayin or
                // yulanl, which ends that call without printing or previewing.
                MessageBox.Show("读取磅单失败：" + ex.Message);
                throw;
            }
            finally
            {
                conn.Close();
                conn2.Close();
            }
        }
        /// <summary>
        /// Fills emp through tianchong, stores the serial number on Form1denglu.main, then opens
        /// the preview. yulan1 is used with "yulan" and the default ticket when bangdangeshi is
        /// "不使用自定义磅单", otherwise yulan2. Both receive the serial number and the column 25 count.
        /// Unlike dayin, it does not reload the list afterwards.
        /// </summary>
        private void yulanl()
        {
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {
                    tianchong();
                    Form1denglu.main.dangqianliushui = dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                    if (Form1denglu.main.bangdangeshi.Equals("不使用自定义磅单"))
                    {
                        yulan.yulan1("yulan", Form1denglu.main.morenbangdan, dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[25, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    }
                    else
                    {
                        yulan.yulan2(dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[25, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// All three open flags are lowered, whichever one Load raised.
        /// </summary>
        private void Jingzhong_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form1denglu.main.maopizflgjingzhong = false;
            Form1denglu.main.Shougongluflgjingzhong = false;
            Form1denglu.main.qiyebanflgjingzhong = false;
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// bdsInfo is rebound by LoadData to each page's table, and bdnInfo is pointed at it, so
        /// the navigator's position and count cover only the current page.
        /// </summary>
        private System.Windows.Forms.BindingNavigator bdnInfo;
        private System.Windows.Forms.BindingSource bdsInfo;


        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox txtCurrentPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel lblPageCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem 查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改磅单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        #endregion
        /// <summary>
        /// Paging state shared by InitDataSet, LoadData and bdnInfo_ItemClicked: pageSize is rows
        /// per page, nMax the total rows in dtInfo, pageCount the number of pages, pageCurrent the
        /// 1-based page, and nCurrent the index of the next dtInfo row to copy.
        /// </summary>
        int pageSize;
        int nMax;
        int pageCount;
        int pageCurrent;
        int nCurrent;
        /// <summary>
        /// Besides laying out the controls, this wires the grid's CellPainting, the navigator's
        /// ItemClicked, the four buttons, the six context-menu items, and the form's Load and
        /// FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Jingzhong));
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改磅单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.bdnInfo = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtCurrentPage = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.lblPageCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.button3 = new System.Windows.Forms.Button();
            this.bdsInfo = new System.Windows.Forms.BindingSource(this.components);
            this.button4 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.contextMenuStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).BeginInit();
            this.bdnInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.ContextMenuStrip = this.contextMenuStrip4;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvInfo.Location = new System.Drawing.Point(5, 29);
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.Size = new System.Drawing.Size(969, 533);
            this.dgvInfo.TabIndex = 0;
            this.dgvInfo.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvInfo_CellPainting);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询ToolStripMenuItem,
            this.toolStripMenuItem12,
            this.打印ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.修改磅单ToolStripMenuItem,
            this.toolStripMenuItem4});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(150, 232);
            // 
            // 查询ToolStripMenuItem
            // 
            this.查询ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.查询ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("查询ToolStripMenuItem.Image")));
            this.查询ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
            this.查询ToolStripMenuItem.Size = new System.Drawing.Size(149, 38);
            this.查询ToolStripMenuItem.Text = "过磅抓图";
            this.查询ToolStripMenuItem.ToolTipText = "显示本条数据　对应的过磅抓拍图片";
            this.查询ToolStripMenuItem.Click += new System.EventHandler(this.查询ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem12.Image")));
            this.toolStripMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(149, 38);
            this.toolStripMenuItem12.Text = "预览磅单";
            this.toolStripMenuItem12.ToolTipText = "预览磅单　";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.打印ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("打印ToolStripMenuItem.Image")));
            this.打印ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(149, 38);
            this.打印ToolStripMenuItem.Text = "磅单打印";
            this.打印ToolStripMenuItem.ToolTipText = "打印本条数据";
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.打印ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.删除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除ToolStripMenuItem.Image")));
            this.删除ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(149, 38);
            this.删除ToolStripMenuItem.Text = "磅单作废";
            this.删除ToolStripMenuItem.ToolTipText = "作废选中的记录 管理员可以在主界面[删除记录]中永久删除!";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 修改磅单ToolStripMenuItem
            // 
            this.修改磅单ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.修改磅单ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("修改磅单ToolStripMenuItem.Image")));
            this.修改磅单ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.修改磅单ToolStripMenuItem.Name = "修改磅单ToolStripMenuItem";
            this.修改磅单ToolStripMenuItem.Size = new System.Drawing.Size(149, 38);
            this.修改磅单ToolStripMenuItem.Text = "修改磅单";
            this.修改磅单ToolStripMenuItem.ToolTipText = "修改本条数据";
            this.修改磅单ToolStripMenuItem.Click += new System.EventHandler(this.修改磅单ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem4.Image")));
            this.toolStripMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 38);
            this.toolStripMenuItem4.Text = "关闭窗口";
            this.toolStripMenuItem4.ToolTipText = "删除全部已经作废的数据!";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.AliceBlue;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(491, 580);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(102, 41);
            this.button1.TabIndex = 1;
            this.button1.Text = "作 废";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.AliceBlue;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(743, 580);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(102, 41);
            this.button2.TabIndex = 2;
            this.button2.Text = "打印全部";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // bdnInfo
            // 
            this.bdnInfo.AddNewItem = null;
            this.bdnInfo.CountItem = this.bindingNavigatorCountItem;
            this.bdnInfo.DeleteItem = null;
            this.bdnInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bdnInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.txtCurrentPage,
            this.toolStripLabel2,
            this.lblPageCount,
            this.toolStripSeparator2,
            this.toolStripLabel3});
            this.bdnInfo.Location = new System.Drawing.Point(0, 0);
            this.bdnInfo.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bdnInfo.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bdnInfo.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bdnInfo.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bdnInfo.Name = "bdnInfo";
            this.bdnInfo.PositionItem = this.bindingNavigatorPositionItem;
            this.bdnInfo.Size = new System.Drawing.Size(978, 26);
            this.bdnInfo.TabIndex = 4;
            this.bdnInfo.Text = "bindingNavigator1";
            this.bdnInfo.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.bdnInfo_ItemClicked);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(48, 23);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 23);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 23);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 26);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 26);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 23);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 23);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 23);
            this.toolStripLabel1.Text = "上一页";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(50, 26);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(16, 23);
            this.toolStripLabel2.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(16, 23);
            this.lblPageCount.Text = "0";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(56, 23);
            this.toolStripLabel3.Text = "下一页";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.AliceBlue;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(617, 580);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(102, 41);
            this.button3.TabIndex = 7;
            this.button3.Text = "补充打印";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.AliceBlue;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new System.Drawing.Point(869, 580);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(102, 41);
            this.button4.TabIndex = 8;
            this.button4.Text = "关 闭";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Jingzhong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 642);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.bdnInfo);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.button3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Jingzhong";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "当日净重";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Jingzhong_FormClosing);
            this.Load += new System.EventHandler(this.Jingzhong_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.contextMenuStrip4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).EndInit();
            this.bdnInfo.ResumeLayout(false);
            this.bdnInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Resets paging to page 1 from the current dtInfo. The page count is rounded up: 45 rows
        /// give 45 / 20 = 2 with 5 left over, so 3 pages. 0 rows give 0 pages.
        /// </summary>
        private void InitDataSet()
        {
            pageSize = 20;
            nMax = dtInfo.Rows.Count;
            //总页数
            pageCount = nMax / pageSize;
            if (nMax % pageSize > 0)
            {
                pageCount++;
            }
            //当前页
            pageCurrent = 1;
            //当前记录
            nCurrent = 0;
            //加载数据
            LoadData();
        }

        /// <summary>
        /// Copies rows nCurrent up to iMax - 1 of dtInfo into a new table and binds it. On the last
        /// page iMax is nMax; otherwise it is pageSize × pageCurrent. For example, with 45 rows,
        /// page 3 copies rows 40 to 44. nCurrent ends at iMax, and the paging handler recomputes it
        /// before each later load.
        /// </summary>
        private void LoadData()
        {
            int iMin = 0;
            int iMax = 0;
            // Clone copies only the columns, so the page table starts empty.
            DataTable dt = dtInfo.Clone();
            // With 0 rows, pageCount is 0, so this branch sets iMax to 0 and an empty page is
            // bound.
            if (pageCurrent >= pageCount)
            {
                iMax = nMax;
            }
            else
            {
                iMax = pageSize * pageCurrent;
            }
            iMin = nCurrent;
            lblPageCount.Text = pageCount.ToString();
            txtCurrentPage.Text = Convert.ToString(pageCurrent);
            for (int i = iMin; i < iMax; i++)
            {
                dt.ImportRow(dtInfo.Rows[i]);
                nCurrent++;
            }
            // The grid, navigator and binding source all point at the new page table, so
            // navigation and row numbers cover only this page.
            bdsInfo.DataSource = dt;
            bdnInfo.BindingSource = bdsInfo;
            dgvInfo.DataSource = bdsInfo;
        }

    }
}
