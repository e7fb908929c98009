/*
 * Lists the chengzhong records for the current scale that still have wancheng '0', twenty to a
 * page, and lets the user void, print, preview, edit, photograph or pick one. On load the form
 * sets one flag in Form1denglu.main, applies permissions, stores querySql and queryParams, and
 * calls ReloadData. ReloadData may first void or delete old rows, then fills dtInfo, rebuilds
 * paging through InitDataSet and LoadData, and labels the grid columns. Every row action reads
 * cells of the current row by column position. Print and preview first run tianchong, which reads
 * the full record and writes it into emp. Closing clears all three flags.
 */
#pragma warning disable 108
namespace ReportLayouts {
using System;
using System.Drawing;
using System.Data; 
using System.Management;
using System.Data.OleDb;
using System.Windows.Forms; 
 
using System.Drawing.Imaging; 
using System.Drawing.Printing;
using JALBELIO;


/// <summary>
/// The fields below hold state shared by the handlers: the active query and its parameters, the
/// loaded table, and the paging counters that InitDataSet sets and LoadData and bdnInfo_ItemClicked
/// advance.
/// </summary>
public class GrossWeightLogForm : ImeForm { 
    /// <summary>
    /// Set only by dgvInfo_DoubleClick. ShowDialog(owner, ref param) hands it back, and it stays
    /// null when the dialog closes without a double-click.
    /// </summary>
    private string selectText;
    ReportInfo t = new ReportInfo();
System.Data.DataSet ds=new System.Data.DataSet();
/// <summary>
/// Holds every row returned by the last ReloadData. The grid never binds to it directly; LoadData
/// copies one page of it into a new table.
/// </summary>
System.Data.DataTable dtInfo=new System.Data.DataTable();
        private string name;
        private string maopi;
        private string gongsiname;
        /// <summary>
        /// Number of days added to today to form the cutoff date in ReloadData. The same number is
        /// also shown in label1's text.
        /// </summary>
        private int qingchu;
        private string bangdangeshi;
        /// <summary>
        /// Load tests it for "qiye" and "biaozhun", and any other value sets the third flag.
        /// </summary>
        private string laizi;
        /// <summary>
        /// Rows per page. InitDataSet sets it to 20 on every reload, before any other paging value
        /// is computed from it.
        /// </summary>
        private int pageSize;
        /// <summary>
        /// Row count of dtInfo at the last reload, and the end index for the last page.
        /// </summary>
        private int nMax;
        /// <summary>
        /// Number of pages, rounded up; it is 0 when the query returned no rows.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// One-based number of the page shown. The navigator handler moves it and undoes the move
        /// when it leaves 1..pageCount.
        /// </summary>
        private int pageCurrent;
        /// <summary>
        /// Index in dtInfo where LoadData starts copying. LoadData leaves it one past the last
        /// copied row, and the navigator handler recomputes it before each page change.
        /// </summary>
        private int nCurrent;
/// <summary>
/// SELECT run by ReloadData. The order of its select list fixes every grid column index used in
/// this form.
/// </summary>
string querySql=""; 
object[] queryParams = new object[0];

/// <summary>
/// The arguments are stored before InitializeComponent, and label1 exists only after that call, so
/// the "mz" check has to follow it. A maopi of "mz" also makes double-clicking a row do nothing.
/// </summary>
public GrossWeightLogForm(string name,string maopi,int  qingchu,string gongsiname,string bangdangeshi,string laizi  )
    {
        this.name = name; 
        this.maopi=maopi;
        this.qingchu = qingchu;
        this.gongsiname = gongsiname;
        this.bangdangeshi=bangdangeshi;
        this.laizi = laizi;
        InitializeComponent();  
        if (maopi.Equals("mz"))
        {
            label1.Text = ""; 
        } 
    }
        /// <summary>
        /// Ignores the grid's query and paging. It runs its own query for all rows with wancheng
        /// '0', without the bianhao filter, and opens a MaopiHuizong dialog over that data set.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            
            try
            {
            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("你还没有添加打印机！");
            }
            else
            {
 
            // The row count only decides whether the summary opens. The summary data comes from
            // the new query below, not from the rows in the grid.
            if(dgvInfo.Rows.Count!=0)
            {
            string sql="";
            System.Data.DataSet huizongshuju=new System.Data.DataSet();
             // If kgdun is neither "kg" nor "吨", sql stays empty and Fill throws. The outer catch
             // then ends the click with no message.
             if (Form1denglu.main.kgdun == "kg")
             {
                sql = "select liushuihao,maozhongshijian,chehao,pinming,danwei,maozhong,maozhongsibang,feiyong,guige from chengzhong where wancheng='0'";
             }
             else if (Form1denglu.main.kgdun == "吨")
             {
                 // In tonnes the weight is divided by 1000 and aliased back to maozhong, so the
                 // summary sees the same column name in either unit. For example, 25300 kg is
                 // listed as 25.3.
                 sql = "select liushuihao,maozhongshijian,chehao,pinming,danwei,maozhong/1000 as maozhong,maozhongsibang,feiyong,guige from chengzhong where wancheng='0'";
             }
            OleDbDataAdapter da=new OleDbDataAdapter(sql, Form1denglu.main.SQL);
            da.Fill(huizongshuju,"chengzhong"); 
                MaopiHuizong huizong = new MaopiHuizong("Maozhonghuizong", huizongshuju);
                // A form shown with ShowDialog is hidden rather than disposed when it closes, so
                // it is disposed here.
                huizong.ShowDialog();               
                huizong.Dispose();
            }
            else
            {
            MessageBox.Show("没有内容可以打印!");
            }
            }
            }
            catch
            {
            }
        }

     
        

        /// <summary>
        /// Uses one connection for the optional cleanup and for the query. It then resets paging,
        /// binds the first page and sets each column's header, width and visibility. Any failure is
        /// swallowed, so callers cannot tell whether the reload worked.
        /// </summary>
        public void ReloadData()
        {
            try
            {
                OleDbConnection conDB = new OleDbConnection(Form1denglu.main.SQL);
                try
                {
                    conDB.Open();

                    // The cleanup runs only when beijingshezhi is not "√". Otherwise the rows
                    // shown are never aged out here.
                    if (Form1denglu.main.beijingshezhi != "√")//如果不是兼容模式
                    { 
                    string sql = "";
                    // The cutoff is today plus qingchu days, written as a yyyy-MM-dd literal
                    // between # delimiters; with qingchu -3 it is the date three days ago. If
                    // charging is on and zongzhongshoufei is "1", matching open rows are kept and
                    // set to wancheng '1'; otherwise they are deleted.
                    if (!Form1denglu.main.kaiqishoufei.Equals("0") && Form1denglu.main.zongzhongshoufei == "1")
                    {
                        sql = "update  chengzhong set wancheng='1' where  maozhongshijian  <= #" + System.DateTime.Now.AddDays(qingchu).ToString("yyyy-MM-dd") + "#  and wancheng='0' ";
                    }
                    else
                    {
                        sql = "delete  from chengzhong  where  maozhongshijian  <= #" + System.DateTime.Now.AddDays(qingchu).ToString("yyyy-MM-dd") + "#  and wancheng='0' "; 
                    }
                    
                    // This command runs outside any transaction, and the SELECT below runs whether
                    // or not it succeeds.
                    OleDbCommand odcmd = new OleDbCommand(sql, conDB);
                    odcmd.ExecuteNonQuery();
                    }  
 
                    // queryParams supplies the ? values of querySql in order. After load that
                    // is one value for bianhao; the 当日毛重 query has none.
                    OleDbDataAdapter odda = new OleDbDataAdapter(querySql, conDB);
                    // OleDb binds parameters by position, not by name, so the order of queryParams
                    // must match the order of ? in querySql. A null value is sent as an empty
                    // string.
                    foreach (object p in queryParams)
                    {
                        odda.SelectCommand.Parameters.AddWithValue("?", p ?? "");
                    }
                    // Fill adds rows to a table that already exists, so without this Clear the
                    // rows of each reload would pile onto those of the last one.
                    ds.Clear();
                odda.Fill(ds, "chengzhong");
                // chengzhong is the only table filled into ds, so index 0 is that table.
                dtInfo = ds.Tables[0]; 
                // InitDataSet binds the grid, and binding creates the columns, so it has to run
                // before any of the column settings below.
                InitDataSet();
                // Column indexes follow the select list in querySql, from 0 liushuihao to 14
                // fangliang. Cell reads elsewhere depend on the same positions: 0 liushuihao, 4
                // danwei, 7 feiyong, 12 the print count.
                dgvInfo.Columns[0].HeaderText = "流水号";
                dgvInfo.Columns[0].Width= 160;
                // Header texts come from the label settings in Form1denglu.main, with colons and
                // surrounding spaces removed.
                dgvInfo.Columns[1].HeaderText = Form1denglu.main.maoshijianname;
                dgvInfo.Columns[1].Width = 140;
                dgvInfo.Columns[2].HeaderText = Form1denglu.main.chehaoname.Trim().Replace(":", "");
                dgvInfo.Columns[2].Width = 110;
                dgvInfo.Columns[3].HeaderText = Form1denglu.main.pinmingname.Trim().Replace(":", "");
                dgvInfo.Columns[3].Width =130;
                dgvInfo.Columns[4].HeaderText = Form1denglu.main.danweiname.Trim().Replace(":", "");
                dgvInfo.Columns[4].Width = 170;
                dgvInfo.Columns[5].Width = 125;
                // The unit suffix matches the division in querySql. If kgdun is neither value,
                // column 5 keeps its default header.
                if (Form1denglu.main.kgdun == "kg")
                {
                    dgvInfo.Columns[5].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "") + ":kg";
                }
                else if (Form1denglu.main.kgdun == "吨")
                {
                    dgvInfo.Columns[5].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "") + ":吨";

                } 
                // Column 6 gets a header but no width.
                dgvInfo.Columns[6].HeaderText = Form1denglu.main.maozhongsibangname;

                // The fee column is shown if charging is on or unit prices are enabled.
                // zuofeishuju still reads column 7 when the column is hidden.
                if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia.Equals("1"))
                {
                    dgvInfo.Columns[7].HeaderText =Form1denglu.main.bangfeiname.Trim().Replace(":", "");
                    dgvInfo.Columns[7].Width = 100;
                }
                else
                {
                    dgvInfo.Columns[7].Visible = false;
                }
                // The unit price column needs prices enabled and zhijiedanjia different from "1".
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia != "1")
                {
                    dgvInfo.Columns[8].HeaderText = Form1denglu.main.danjianame;
                    dgvInfo.Columns[8].Width = 150;
                }
                else
                {
                    dgvInfo.Columns[8].Visible = false;
                }
                if (Form1denglu.main.qiyongbei1 == "1")
                {
                    dgvInfo.Columns[9].HeaderText = Form1denglu.main.bei1name;
                    dgvInfo.Columns[9].Width = 150;
                }
                else
                {
                    dgvInfo.Columns[9].Visible = false;
                }
                if (Form1denglu.main.qiyongbei2 == "1")
                {
                    dgvInfo.Columns[10].HeaderText =Form1denglu.main.bei2name;
                    dgvInfo.Columns[10].Width = 180;
                }
                else
                {
                    dgvInfo.Columns[10].Visible = false;
                } 
                if (Form1denglu.main.qiyongguige == "1")
                {
                    dgvInfo.Columns[11].HeaderText = Form1denglu.main.guigename;
                    dgvInfo.Columns[11].Width = 160;
                }
                else
                {
                    dgvInfo.Columns[11].Visible = false; 
                }
                // Only visibility depends on this setting. dayin and yulanl read column 12 whether
                // or not it is shown.
                if (Form1denglu.main.xianshicishu == "1")
                {
                    dgvInfo.Columns[12].HeaderText = "打印次数";
                    dgvInfo.Columns[12].Width = 100; 
                }
                else
                {
                    dgvInfo.Columns[12].Visible = false; 
                }
                    // Both volume columns are shown or hidden together.
                    if (Form1denglu.main.qiyongfangliang == "1")
                    {
                        dgvInfo.Columns[13].HeaderText = Form1denglu.main.fangliangxishuname;
                        dgvInfo.Columns[13].Width = 100;
                        dgvInfo.Columns[14].HeaderText = Form1denglu.main.fangliangname;
                        dgvInfo.Columns[14].Width = 100;
                    }
                    else
                    {
                        dgvInfo.Columns[13].Visible = false;
                        dgvInfo.Columns[14].Visible = false;
                    }
                conDB.Close();
                 
                }
                catch
                {
                }
                finally
                {
                    conDB.Close();
                }
            }
            catch
            {
            } 
        } 

        //显示行号
        private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // ColumnIndex below 0 means the row header cell. The number is the row's index on the
            // current page plus one, so numbering restarts at 1 on every page.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                // Draws the default cell first, then the number on top of it. Handled stops the
                // grid from painting the cell again over the number.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                Rectangle r = e.CellBounds;
                // Shrinks the text area by 2 pixels on each side so the number does not touch the
                // cell border.
                r.Inflate(-2, -2);

                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                     e.CellStyle.Font,
                     r,
                     e.CellStyle.ForeColor, 
                     TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
			zuofeishuju();
        }
        /// <summary>
        /// 作废磅单
        /// </summary>
        private void zuofeishuju()
        {

          
            
            // Chooses between a refund void and a plain void. The refund void needs prepayment and
            // zongzhongshoufei both set to "1", a fee above 0 in column 7, and at least one
            // yucunkuan row for the unit in column 4. In every other case zuofei runs. A fee cell
            // that does not parse throws, and the outer catch ends the click with no message.
            try
            {
                if (dgvInfo.Rows.Count != 0)
                {   // 如果开启预存款功能
                        if (Form1denglu.main.qiyongyucunkuan=="1"&&Form1denglu.main.zongzhongshoufei=="1")
                        {
                           ///这个有费用才进行预存款作废处理,无费用的,直接按取消处理 
                            if (double.Parse(dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0)
                            {
                                  ////判断是否是预存款客户
                                OleDbConnection conDB2 = new OleDbConnection(Form1denglu.main.SQL);
                                // jilushu receives the row count. If the lookup fails it stays
                                // "0" and the plain void runs.
                                string jilushu ="0";

                                try
                                {

                                    conDB2.Open();
                                    String sql2 = "select count(*) from yucunkuan where danwei=?";
                                    OleDbCommand odcmd2 = new OleDbCommand(sql2, conDB2);
                                    // The unit name is taken from column 4 of the current row.
                                    odcmd2.Parameters.AddWithValue("?", dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                    jilushu = odcmd2.ExecuteScalar().ToString();
                                    conDB2.Close();
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    conDB2.Close();
                                }
                                // A count of 0 sends the record to the plain void below, without
                                // any change to balances.
                                if (double.Parse(jilushu) > 0)
                                { 
                                    // The starting balance is read from danwei, not yucunkuan. If
                                    // no row matches it stays 0; if several match, the last one
                                    // read wins.
                                    double yukuanye = 0;
                                    OleDbConnection conDB = new OleDbConnection(Form1denglu.main.SQL);
                                    ///取出当前磅单打印前的金额;
                                try
                                {
                                    string sql = "select yukuan from danwei where danweiname=? ";
                                    OleDbCommand dbCmd = new OleDbCommand(sql, conDB);
                                    dbCmd.Parameters.AddWithValue("?", dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString());

                                    conDB.Open();
                                    OleDbDataReader odr = dbCmd.ExecuteReader();
                                    while (odr.Read())
                                    {
                                        // GetDouble requires the column to be of type double. Any
                                        // other type throws here, and the void ends with the
                                        // failure message.
                                        yukuanye = odr.GetDouble(0);
                                    }
                                    odr.Close();
                                    conDB.Close();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("作废失败：" + ex.Message);
                                    // Nothing has been written yet, so returning here leaves all
                                    // data unchanged.
                                    return;
                                }
                                finally
                                {
                                    conDB.Close();
                                }
                                    ///计算作废后的金额
                                    double xinyukuan = yukuanye +double.Parse( dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                    // xinyukuan is the balance after the refund: a balance of 200 and a
                                    // fee of 30 give 230.
                                    try
                                    {
                                        // The message shows the fee and the balance after the
                                        // void, and the caption shows the unit and its current
                                        // balance. Answering No leaves everything unchanged and
                                        // shows no message.
                                        if (MessageBox.Show("作废后将把本次收费" + dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString()
                                            + "元 退回到余款中! 作废后余款为:" + xinyukuan.ToString() + "元  您确定要作废么?", "本次收费:" + dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString()
                                            + "元  " + dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString()
                                           + " 当前余款:" + yukuanye.ToString() + "元", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        {
                                             //如果选择'是'，则将此数据作废
                                            // The void and the two balance updates run in one
                                            // transaction: if one fails, the void stops with its
                                            // message and none of them stays.
                                            OleDbConnection conDB1 = new OleDbConnection(Form1denglu.main.SQL);
                                             try
                                            {
                                                conDB1.Open();
                                                // The three commands below share this transaction
                                                // and connection. Without the shiwu argument a
                                                // command would not run under it.
                                                OleDbTransaction shiwu = conDB1.BeginTransaction();
                                                String sql = "UPDATE chengzhong set wancheng='4' where liushuihao=? ";
                                                OleDbCommand odcmd = new OleDbCommand(sql, conDB1, shiwu);
                                                // The record is matched on column 0 as it appears in
                                                // the grid, without the Trim that zuofei applies.
                                                odcmd.Parameters.AddWithValue("?", dgvInfo[0,dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                                odcmd.ExecuteNonQuery();

                                            //余款金额加上当前作废磅单金额
                                                // The refund is written as an absolute balance, xinyukuan,
                                                // not as an increment, and only into rows with
                                                // biaozhi '1'.
                                                sql = "UPDATE yucunkuan set yukuan = ? where danwei=? and biaozhi= '1'";
                                                odcmd = new OleDbCommand(sql, conDB1, shiwu);
                                                odcmd.Parameters.AddWithValue("?", xinyukuan.ToString());
                                                odcmd.Parameters.AddWithValue("?", dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                                odcmd.ExecuteNonQuery();

                                            //余款金额加上当前作废磅单金额
                                                // danwei.yukuan receives the same xinyukuan as yucunkuan;
                                                // the next refund reads its starting balance from
                                                // danwei.
                                                sql = "UPDATE danwei set yukuan = ? where danweiname=?";
                                                odcmd = new OleDbCommand(sql, conDB1, shiwu);
                                                odcmd.Parameters.AddWithValue("?", xinyukuan.ToString());
                                                odcmd.Parameters.AddWithValue("?", dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                                                odcmd.ExecuteNonQuery();
                                                // Commit comes only after all three updates have
                                                // succeeded. An exception before this point skips
                                                // it, so none of the three writes is committed.
                                                shiwu.Commit();
                                                conDB1.Close();
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show("作废失败：" + ex.Message);
                                                return;
                                            }
                                            finally
                                            {
                                                conDB1.Close();
                                            }
                                            //刷新
                                            ReloadData();
                                            //刷新主界面
                                            Form1denglu.main.data();   
                                            MessageBox.Show("作废成功 本次收费已经归还到了余款中! 客户余款为:" + xinyukuan.ToString() + "元"); 
                                        }

                                    }
                                    catch { }
                            }
                            else
                            {
                                     // The unit has no yucunkuan row, so the record is voided
                                     // without any balance change.
                                     zuofei();
                            }

                            }
                            else
                            {
                                // The fee is 0 or less, so there is nothing to refund and the
                                // plain void runs.
                                zuofei();
                            }

                        }
                        else
                        {
                            // Prepayment or zongzhongshoufei is off, so every void takes the plain
                            // path.
                            zuofei();
                        }  
                }
                else
                {
                    MessageBox.Show("没有内容了!");
                } 

            }
            catch { }
        }


        /// <summary>
        /// Sets wancheng '4' for the current row after a confirmation and touches no balances.
        /// Answering No does nothing. The empty-grid check runs only after the user has answered
        /// Yes, and failures are swallowed without a message.
        /// </summary>
        private void zuofei()
        {
            if (MessageBox.Show("您确定要作废本条记录吗？", "管理员可以彻底删除或恢复本记录", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                 
                try
                {
                    
                    OleDbConnection conDB = new OleDbConnection(Form1denglu.main.SQL);
                     
                    try
                    {
                 if (dgvInfo.Rows.Count != 0)
                {

                     // Moving the current cell to column 0 keeps the selected row but makes
                     // CurrentCell.Value the liushuihao.
                     dgvInfo.CurrentCell = dgvInfo[0, dgvInfo.CurrentCell.RowIndex];

                

                String sql = "UPDATE chengzhong set wancheng='4' where liushuihao=? ";
                OleDbCommand odcmd = new OleDbCommand(sql, conDB);
                odcmd.Parameters.AddWithValue("?", dgvInfo.CurrentCell.Value.ToString().Trim());
                conDB.Open();
                odcmd.ExecuteNonQuery();
                conDB.Close();
                // Once wancheng is '4' the record no longer matches querySql, so the reload drops
                // it from the grid and resets paging to page 1.
                ReloadData();
                Form1denglu.main.data();
                
                MessageBox.Show("作废成功!");
                    

                }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        conDB.Close();
                    }
                }
                catch
                {
                }

            
            } 
              
          
        }

        /// <summary>
        /// Returns the index of the first space in text, or -1 when there is none. tianchong cuts
        /// liushuihao at this index.
        /// </summary>
        public int kongge(string text)
        {
            return text.IndexOf(" ");
        }

        /// <summary>
        /// Runs tianchong first, which writes the current record into emp, and then prints the
        /// record unless the print limit blocks it. If tianchong throws, the outer catch ends the
        /// call and nothing is printed. After any print ReloadData runs, so the count in column 12
        /// shows the new value.
        /// </summary>
        private void dayin()
        {
            try
            {
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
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
                            // The limit applies only when xianshicishu is "1" and the user is not
                            // 管理员. For example, with bei11 set to 2, a count of 2 is blocked and a
                            // count of 1 prints. If either number fails to parse, the inner catch
                            // stops the print silently.
                            if (Form1denglu.main.xianshicishu == "1" && Form1denglu.main.name != "管理员" )
                            {
                                if (int.Parse(dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim()) >= int.Parse(Form1denglu.main.bei11))
                                {
                                    MessageBox.Show("该磅单已打印 [ " + dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim() + " ] 次！ 继续打印将超过打印次数限制！", "警告！如执意要重复打印　必须用［管理员］操作！");
                                }
                                else
                                {
                                     // qiyongxp "1" calls yulan2.dayin with liushuihao and the
                                     // print count. Any other value calls yulan.dayin and also
                                     // passes morenbangdan.
                                     if (Form1denglu.main.qiyongxp == "1")
                                            {
                                                yulan2.dayin(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                                                ReloadData();
                                            }
                                            else
                                            {
                                                yulan.dayin(Form1denglu.main.morenbangdan, dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                                                
                                                ReloadData();
                                            }
                                     }
                                }
                            else
                            {
                                // Same two print calls as above, used when no print limit applies.
                                if (Form1denglu.main.qiyongxp == "1")
                                { 
                                        yulan2.dayin(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                                        ReloadData();
                                }
                                else
                                {
                                    yulan.dayin(Form1denglu.main.morenbangdan, dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                                    
                                    ReloadData();
                                  }
                            }

                        }
                        catch
                        {
                        }


                    }
                }
            }
            catch
            {
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
          
            dayin();
        }
        

        /// <summary>
        /// The order matters: flags and permissions are set first, then querySql and queryParams
        /// are set together, and ReloadData runs last, because it needs both.
        /// </summary>
        private void GrossWeightLogForm_Load(object sender, EventArgs e)
        {
            
            try
            {
                // If the icon file is missing or unreadable, the exception is swallowed and the
                // icon set by the designer stays.
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            { }

            // Exactly one of the three flags is set here. FormClosing clears all three of them.
            if (laizi == "qiye")
            {
                Form1denglu.main.qiyebanflgmaozhong = true;
            }
            else  if (laizi == "biaozhun")
            {
                Form1denglu.main.maopizflgmaozhong = true;
            }
            else
            {
                Form1denglu.main.Shougongluflgmaozhong = true;
            }
            
            
            
            // Both print buttons are disabled only when yunxdayin is "1" and the user name is
            // "[财务]".
            if(Form1denglu.main.yunxdayin=="1" && Form1denglu.main.name=="[财务]")
            {
                button2.Enabled=false;
                button3.Enabled=false; 
            } 
            else
            {
                button2.Enabled=true;
                button3.Enabled=true; 
            }
this.Text = Form1denglu.main.maozhongname.Replace(":","")+"记录";
            // Checks the same conditions as the cleanup in ReloadData, so the text describes what
            // that cleanup does. When beijingshezhi is "√" the label keeps its designer text, or
            // the empty text the constructor set for "mz".
            if (Form1denglu.main.beijingshezhi != "√")
            {
                if (!Form1denglu.main.kaiqishoufei.Equals("0") && Form1denglu.main.zongzhongshoufei == "1")
                {
                    label1.Text = "自动把" + qingchu.ToString() + "天内不来除皮的车辆，填充完整.避免再调用";
                }
                else
                {
                    label1.Text = "自动清除--" + qingchu.ToString() + "天内不来除皮的车辆记录.";
                }
                
            } 

    // A single setting controls both the void button and the void menu item.
    if(Form1denglu.main.shanchu.Equals("1"))
    {
    button1.Visible=true;
     删除ToolStripMenuItem.Visible=true;
    }
    else
    {
    button1.Visible=false;
     删除ToolStripMenuItem.Visible=false;
    }

    if(Form1denglu.main.xiugai=="1")
    {

    修改磅单ToolStripMenuItem.Visible=true;
    }
    else
    {

    修改磅单ToolStripMenuItem.Visible=false;
    }
    if(Form1denglu.main.shipin=="1")
    {

    查询ToolStripMenuItem.Visible = true;
    }
    else
    {

    查询ToolStripMenuItem.Visible = false;
    }  
            
// Must be set together with querySql before ReloadData. Its single value binds to bianhao=?.
queryParams = new object[] { Form1denglu.main.chenghaoid };
// If kgdun is neither value, querySql stays empty, ReloadData's Fill fails silently, and the grid
// stays empty.
if(Form1denglu.main.kgdun=="kg")
             {  
querySql="select  liushuihao,maozhongshijian,chehao,pinming,danwei,maozhong,maozhongsibang,feiyong,danjia,bei1,bei2,guige,erpdouble,zhefangxishu,fangliang from chengzhong  where bianhao=? and wancheng='0' order by maozhongshijian desc";
    }
    else if(Form1denglu.main.kgdun=="吨")
    {
    
// The divided column has no alias. ReloadData sets the header of column 5 by index, so its
// generated name does not matter.
querySql="select  liushuihao,maozhongshijian,chehao,pinming,danwei,maozhong/1000,maozhongsibang,feiyong,danjia,bei1,bei2,guige,erpdouble,zhefangxishu,fangliang from chengzhong  where bianhao=? and wancheng='0' order by maozhongshijian desc";
    }
ReloadData();
        }

        /// <summary>
        /// Items are matched by their Text, so the "上一页" and "下一页" labels act as page buttons.
        /// Renaming those labels would break paging. The navigator's own record buttons move within
        /// the page shown.
        /// </summary>
        private void bdnInfo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text == "关闭")
                {
                    this.Close();
                }
                if (e.ClickedItem.Text == "上一页")
                {
                    // The page is decremented first and restored if it drops below 1. For example,
                    // on page 1 it becomes 0, is restored to 1 and the message appears.
                    pageCurrent--;
                    if (pageCurrent <= 0)
                    {
                        pageCurrent++;
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                        return;
                    }
                    // The first row of page p is pageSize times (p - 1); page 3 starts at row 40.
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }

                if (e.ClickedItem.Text == "下一页")
                {
                    pageCurrent++;
                    // With no rows pageCount is 0, so "下一页" raises 1 to 2, which exceeds 0, and
                    // the page is set back.
                    if (pageCurrent > pageCount)
                    {
                        pageCurrent--;
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }



            }
            catch
            {
            }
        }

        /// <summary>
        /// Computes pageCount as a ceiling. For example, 45 rows give 45 / 20 = 2 with remainder 5,
        /// so 3 pages, and 0 rows give 0 pages. Because it runs on every reload, each reload goes
        /// back to page 1.
        /// </summary>
        private void InitDataSet()
        {
            pageSize = 20;//每页显示记录数
            nMax = dtInfo.Rows.Count;
            pageCount = nMax / pageSize;
            if (nMax % pageSize > 0)
            {
                pageCount++;
            }
            pageCurrent = 1;
            nCurrent = 0;
            LoadData();
        }

        /// <summary>
        /// Copies rows nCurrent through nEnd - 1 of dtInfo into a new table and binds it. For page
        /// 3 of 45 rows that is rows 40 to 44, because the last page ends at nMax.
        /// </summary>
        private void LoadData()
        {
            int	nBegin=0;
	int	nEnd=0;
    // Clone copies only the columns, so the new table starts empty and receives only this page's
    // rows.
    System.Data.DataTable newtable=dtInfo.Clone();
    

	// When there are no rows, pageCurrent 1 is at least pageCount 0, so nEnd is 0 and an empty
	// table is bound.
	if(pageCurrent>=pageCount)
		nEnd = nMax;
	else
		nEnd = pageSize*pageCurrent;

	nBegin = nCurrent;
	lblPageCount.Text = pageCount.ToString();
	txtCurrentPage.Text = Convert.ToString(pageCurrent);
	for(int i=nBegin;i<nEnd;i++)
	{
		newtable.ImportRow(dtInfo.Rows[i]);
		nCurrent++;
	} 
    // The grid and the navigator share bdsInfo, so the navigator's record buttons and count cover
    // only the rows of this page.
    bdsInfo.DataSource = newtable;
    bdnInfo.BindingSource = bdsInfo;
    dgvInfo.DataSource = bdsInfo; 
        }
        /// <summary>
        /// Hides the base ShowDialog overload and returns the chosen liushuihao through param after
        /// the modal loop ends. The value is null if the user closed the form without
        /// double-clicking a row.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult ret = base.ShowDialog(owner);
            param = selectText;
            return ret;
        }

        /// <summary>
        /// In "mz" mode a double-click does nothing. Otherwise it trims column 0 of the current row
        /// into selectText and sets DialogResult, which closes a modal form.
        /// </summary>
        private void dgvInfo_DoubleClick(object sender, EventArgs e)
        {
            if (maopi.Equals("mz"))
            {
                return;
            }
            try
            {
                dgvInfo.CurrentCell = dgvInfo[0,dgvInfo.CurrentCell.RowIndex];
                selectText = dgvInfo.CurrentCell.Value.ToString().Trim();
                DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

       
        
     

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            zuofeishuju(); 
        }

        /// <summary>
        /// Asks for confirmation, then opens EditRecordForm for the trimmed liushuihao of the
        /// current row. ReloadData runs after that form closes, however it was closed.
        /// </summary>
        private void 修改磅单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

            if (dgvInfo.Rows.Count != 0)
            { 
                 
            if(MessageBox.Show("您确定要修改本条记录吗？","修改磅单记录",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
                {

             
            dgvInfo.CurrentCell = dgvInfo[0,dgvInfo.CurrentCell.RowIndex];
            
            EditRecordForm xiugai=new EditRecordForm(dgvInfo.CurrentCell.Value.ToString().Trim());
            xiugai.ShowDialog();
            ReloadData();

            
            }
            }
             }
                catch
            {
            }
        }

        /// <summary>
        /// Clears queryParams because this query has no ? placeholder. The LIKE keeps rows whose
        /// maozhongshijian text contains today's date in yy-MM-dd form. querySql keeps this query,
        /// so later reloads after a void, print or edit also show only today's rows.
        /// </summary>
        private void 当日记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            queryParams = new object[0];
            if (Form1denglu.main.kgdun == "kg")
            {
                querySql = "select  liushuihao,maozhongshijian,chehao,pinming,danwei,maozhong,maozhongsibang,feiyong,danjia,bei1,bei2,guige,erpdouble,zhefangxishu,fangliang from chengzhong  where maozhongshijian like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%' and  wancheng='0' order by maozhongshijian desc";
            }
            else if (Form1denglu.main.kgdun == "吨")
            {
                querySql = "select  liushuihao,maozhongshijian,chehao,pinming,danwei,maozhong/1000,maozhongsibang,feiyong,danjia,bei1,bei2,guige,erpdouble,zhefangxishu,fangliang from chengzhong  where maozhongshijian like '%" + System.DateTime.Now.ToString("yy-MM-dd") + "%' and  wancheng='0' order by maozhongshijian desc";
            }
            ReloadData();

        }

        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dayin();
        }

        /// <summary>
        /// Reads the whole record for the current row with SELECT * and picks values by column
        /// position. The table's column order therefore has to match the ordinals used below. It
        /// then writes the values into emp. Errors show a message and are rethrown, so callers skip
        /// their print or preview.
        /// </summary>
        private void tianchong()
        {
            try
            {  
                OleDbConnection conDB = new OleDbConnection(Form1denglu.main.SQL);
                                        OleDbConnection conDB1 = new OleDbConnection(Form1denglu.main.SQL);
                try
                {
                    dgvInfo.CurrentCell = dgvInfo[0, dgvInfo.CurrentCell.RowIndex];
                    string sql = "select * from chengzhong where liushuihao=? ";
                    OleDbCommand dbCmd = new OleDbCommand(sql, conDB);
                    dbCmd.Parameters.AddWithValue("?", dgvInfo.CurrentCell.Value.ToString().Trim());

                     conDB.Open();
                    OleDbDataReader odr = dbCmd.ExecuteReader();
                    DateTime dt1;
                    DateTime dt2;
                    
                    while (odr.Read())
                    { 
                        // The record's liushuihao is read from ordinal 1 of SELECT *, not from the
                        // grid.
                        t.liushuihao = odr.GetString(1);
                        // Keeps the text from the first space on, the space included, so "A 123"
                        // becomes " 123". With no space the index is -1 and Substring throws,
                        // which ends the read, skips the emp update and stops the print.
                        t.liushuihao = t.liushuihao.Substring(kongge(t.liushuihao));
                        t.chehao =odr.GetString(2);
                        t.pinming =odr.GetString(3);
                        t.danwei =odr.GetString(4); 
						if(Form1denglu.main.kgdun=="kg")
                        {
                        // In kg the three weights are kept exactly as stored.
                        t.maozhong =odr.GetValue(5).ToString();
                        t.pizhong = odr.GetValue(6).ToString();
                              
                    t.jingzhong=odr.GetValue(7).ToString();
						}
						else if(Form1denglu.main.kgdun=="吨")
                        {
                        // GetDouble requires double columns, and a null throws. For example, a
                        // stored 25300 becomes "25.3".
                        t.maozhong = Convert.ToString(odr.GetDouble(5) / 1000);
                        t.pizhong = Convert.ToString(odr.GetDouble(6) / 1000);
                        t.jingzhong = Convert.ToString(odr.GetDouble(7) / 1000);

                        }
                        
                        t.mzsb = odr.GetString(8);
                        t.pzsb = odr.GetString(9); 
                        // The three times are parsed and written again as yyyy-MM-dd HH:mm:ss. A
                        // null or unparsable time throws and ends the read.
                        t.mzsj = DateTime.Parse(odr.GetValue(10).ToString()).ToString("yyyy-MM-dd HH:mm:ss"); 
                        t.pzsj =DateTime.Parse(odr.GetValue(11).ToString()).ToString("yyyy-MM-dd HH:mm:ss"); 
                        t.riqi = DateTime.Parse(odr.GetValue(12).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        t.daxie = odr.GetValue(13).ToString();
                         t.zhefangxishu=odr.GetValue(14).ToString();
                        t.fangliang=odr.GetValue(15).ToString();
                        t.jine=odr.GetValue(16).ToString();
                        // taitou receives dianhua, not a title setting.
                        t.taitou=Form1denglu.main.dianhua;
                        t.zhongliang=odr.GetValue(18).ToString();
                        t.lingkoupinming=odr.GetValue(19).ToString();
						if(Form1denglu.main.kgdun=="kg")
						{
                        t.shijikouliang = odr.GetValue(20).ToString();
                        t.shurukouliang = odr.GetValue(21).ToString();
                        t.shizhong = odr.GetValue(22).ToString();
						}
						else if(Form1denglu.main.kgdun=="吨")
						{
                        t.shijikouliang = Convert.ToString(double.Parse(odr.GetValue(20).ToString()) / 1000);
                        // shurukouliang is converted to tonnes only when gongshikouzhong is "相加";
                        // otherwise the stored text is kept as it is.
                        if (Form1denglu.main.gongshikouzhong.Trim()== "相加")
                        {
                            t.shurukouliang = Convert.ToString(double.Parse(odr.GetValue(21).ToString()) / 1000);
                        }
                        else
                        {
            t.shurukouliang = odr.GetValue(21).ToString();
                        }
						 t.shizhong = Convert.ToString(odr.GetDouble(22) / 1000);
						}
                        t.danjia =odr.GetValue(23).ToString();
                        t.bei1=odr.GetValue(24).ToString();
                        t.yingshoujine=odr.GetValue(25).ToString();
                        t.bei2 = odr.GetValue(26).ToString();
                        t.guige = odr.GetValue(27).ToString();
                        t.jinedaxie=odr.GetValue(33).ToString();
                         // Stores the print count plus one, so a stored 2 gives "3". The emp row
                         // therefore carries the number this print will have.
                         t.dayincishu=(odr.GetDouble(35)+1).ToString();
                         t.wancheng=odr.GetValue(17).ToString();

                        // Form1denglu.main.taoda receives the wancheng value of the record being
                        // read.
                        Form1denglu.main.taoda = t.wancheng;
                        // Replaces the daxie value read from ordinal 13. wancheng "1" passes
                        // jingzhong, or shizhong when qiyonglingkou is not "0". "0" passes
                        // maozhong, and any other value passes pizhong. The chosen text must parse
                        // as a double.
                        if (t.wancheng == "1")
                        {
                            if (Form1denglu.main.qiyonglingkou == "0")
                            {
                            t.daxie = Daxie.daxie(double.Parse(t.jingzhong));
                            }
                            else
                            {
                                t.daxie = Daxie.daxie(double.Parse(t.shizhong));
                            }
                        }
                       else if (t.wancheng == "0")
                        {
                            t.daxie = Daxie.daxie(double.Parse(t.maozhong));
                        }
                        else
                        {
                            t.daxie = Daxie.daxie(double.Parse(t.pizhong));
                        }
                        t.gongsiname = Form1denglu.main.gongsiname;
                        t.guigename = Form1denglu.main.guigename;
                        t.bei2name=Form1denglu.main.bei2name;
                        t.chehaoname = Form1denglu.main.chehaoname;
                        t.pinmingname = Form1denglu.main.pinmingname;
                        t.danweiname = Form1denglu.main.danweiname;
                        t.maozhongsibangname = Form1denglu.main.maozhongsibangname;
                        t.pizhongsibangname = Form1denglu.main.pizhongsibangname;
                        t.maozhongname = Form1denglu.main.maozhongname;
                        t.pizhongname = Form1denglu.main.pizhongname;
                        t.jingzhongname = Form1denglu.main.jingzhongname;
                        t.shizhongname = Form1denglu.main.shizhongname;
                        t.bangfeiname = Form1denglu.main.bangfeiname;
                        t.mingchengname = Form1denglu.main.mingchengname;
                        t.kouliangname = Form1denglu.main.kouliangname;
                        t.danjianame = Form1denglu.main.danjianame;
                        t.bei1name = Form1denglu.main.bei1name;
                        t.kgdun = Form1denglu.main.kgdun;
						t.dibuwenzi=Form1denglu.main.dibuwenzi;

                        #region 把毛重时间和皮重时间整理一下.
                        //把毛重时间和皮重时间整理一下.
                try
                        {
                            dt1 = DateTime.Parse(t.mzsj);
                            dt2 = DateTime.Parse(t.pzsj);
                            if (dt1 > dt2)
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
                        catch
                        {
                        }
                        #endregion


                    }
                    // If no row matches, the loop body never runs and the update below writes
                    // whatever values were left from the previous read.
                    odr.Close();
                    
                    conDB.Close();
                    
                    // The UPDATE has no WHERE clause, so every row of emp receives these values.
                    String empSql = "UPDATE  emp set zhefangxishu=?,fangliang=?,ruchangshijian=?,chuchangshijian=?,dayincishu=?,kgdun=?,bangfeiname=?,guigename=?,bei2name=?,bei1name=?,pinmingname=?,jinedaxie=?,dibuwenzi=?,gongsiname=?,dianhua=?,danweiname=?,chehao=?,danwei=?,pizhong=?,pizhongsibang=?,pizhongshijian=?,riqi=?,pinming=?,liushuihao=?,daxie=?,maozhong=?,maozhongshijian=?,maozhongsibang=?,jingzhong=?,shizhong=?,feiyong=?, feiyong2=?,danjia=?,bei1=?,bei2=?,guige=?,lingkou=?,shijikouliang=? ";
                    // values has one entry per ? in empSql, in the same order. Adding a field
                    // means adding it at the same position in both, because OleDb matches
                    // parameters by position.
                    string[] values = { t.zhefangxishu, t.fangliang, t.ruchangshijian, t.chuchangshijian, t.dayincishu, Form1denglu.main.kgdun, t.bangfeiname, t.guigename, t.bei2name, t.bei1name, t.pinmingname, t.jinedaxie, Form1denglu.main.dibuwenzi, t.gongsiname, Form1denglu.main.dianhua, t.danweiname, t.chehao, t.danwei, t.pizhong, t.pzsb, t.pzsj, t.riqi, t.pinming, t.liushuihao, t.daxie, t.maozhong, t.mzsj, t.mzsb, t.jingzhong, t.shizhong, t.jine, t.yingshoujine, t.danjia, t.bei1, t.bei2, t.guige, t.shurukouliang, t.shijikouliang };
                    conDB1.Open();
                    OleDbCommand odcmd1 = new OleDbCommand(empSql, conDB1);
                    foreach (string value in values)
                    {
                        // A null field is sent as an empty string.
                        odcmd1.Parameters.AddWithValue("?", value ?? "");
                    }
                    odcmd1.ExecuteNonQuery(); 
                    
                    conDB1.Close();
                }

                catch (Exception ex)
                {
                    MessageBox.Show("读取磅单失败：" + ex.Message);
                    // The error is shown here and then rethrown. dayin's outer catch or yulanl's
                    // catch stops the print or preview.
                    throw;
                }
                finally
                {
                    conDB.Close();
                    conDB1.Close();
                }

            }
            catch
            { throw; }
        }

        /// <summary>
        /// Runs tianchong first, so emp holds the current record. It then stores the row's
        /// liushuihao in Form1denglu.main.dangqianliushui. After that it calls yulan.yulan1 with
        /// morenbangdan, or yulan.yulan2, depending on the global bangdangeshi. Errors end the
        /// preview without a message.
        /// </summary>
        private void yulanl()
        {
                try
                {
                    if (dgvInfo.Rows.Count != 0)
                    {
                        tianchong();
                        Form1denglu.main.dangqianliushui = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();

                        // The choice reads bangdangeshi from Form1denglu.main, not the bangdangeshi field
                        // passed to the constructor.
                        if (Form1denglu.main.bangdangeshi.Equals("不使用自定义磅单"))
                        {
                            yulan.yulan1("yulan", Form1denglu.main.morenbangdan, dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                        }

                        else
                        {
                            yulan.yulan2(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                        }
                    }
                }
                catch
                { }
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            yulanl();
        }

        /// <summary>
        /// Opens CapturePhotoForm for the current row's liushuihao and waits for it to close. An
        /// empty grid throws when the row is read, and the catch ends the click.
        /// </summary>
        private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                // The liushuihao is stored in Form1denglu.main as well as passed to the photo form.
                Form1denglu.main.dangqianliushui = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();

                CapturePhotoForm d = new CapturePhotoForm(Form1denglu.main.dangqianliushui);
                d.ShowDialog();
            }
            catch
            {
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.Close();
        } 

        /// <summary>
        /// All three flags are cleared, whichever one Load set.
        /// </summary>
        private void GrossWeightLogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form1denglu.main.maopizflgmaozhong = false;
            Form1denglu.main.Shougongluflgmaozhong = false;
            Form1denglu.main.qiyebanflgmaozhong = false;


        }

        private System.ComponentModel.IContainer components;
        private DataGridView dgvInfo;
        private Button button1;
        private Button button2;
        private Label label1;
        private Button button3;
        /// <summary>
        /// Besides its built-in record buttons, this strip holds the page labels that
        /// bdnInfo_ItemClicked matches by text.
        /// </summary>
        private BindingNavigator bdnInfo;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private BindingSource bdsInfo;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox txtCurrentPage;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel lblPageCount;
        private ToolStripSeparator toolStripSeparator3;
        private Button button4;
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripMenuItem 查询ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem 打印ToolStripMenuItem;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 修改磅单ToolStripMenuItem;
        private ToolStripMenuItem 当日记录ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;

        /// <summary>
        /// Disposes the components container, which owns the context menu, the navigator and
        /// bdsInfo, and then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires the events. The grid is read-only, selects whole rows and
        /// allows a single selection, so CurrentCell.RowIndex always names one record. The grid's
        /// context menu is contextMenuStrip4, which holds the photo, preview, print, void, edit,
        /// today and close items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrossWeightLogForm));
            this.dgvInfo = new DataGridView();
            this.contextMenuStrip4 = new ContextMenuStrip(this.components);
            this.查询ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem12 = new ToolStripMenuItem();
            this.打印ToolStripMenuItem = new ToolStripMenuItem();
            this.删除ToolStripMenuItem = new ToolStripMenuItem();
            this.修改磅单ToolStripMenuItem = new ToolStripMenuItem();
            this.当日记录ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1 = new Label();
            this.button3 = new Button();
            this.bdnInfo = new BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.txtCurrentPage = new ToolStripTextBox();
            this.toolStripLabel3 = new ToolStripLabel();
            this.lblPageCount = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.bdsInfo = new BindingSource(this.components);
            this.button4 = new Button();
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
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInfo.BackgroundColor = SystemColors.Window;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.ContextMenuStrip = this.contextMenuStrip4;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvInfo.GridColor = SystemColors.ControlLight;
            this.dgvInfo.Location = new Point(14, 28);
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.Size = new Size(839, 520);
            this.dgvInfo.TabIndex = 0;
            this.dgvInfo.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvInfo_CellPainting);
            this.dgvInfo.DoubleClick += new EventHandler(this.dgvInfo_DoubleClick);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new ToolStripItem[] {
            this.查询ToolStripMenuItem,
            this.toolStripMenuItem12,
            this.打印ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.修改磅单ToolStripMenuItem,
            this.当日记录ToolStripMenuItem,
            this.toolStripMenuItem4});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new Size(150, 270);
            // 
            // 查询ToolStripMenuItem
            // 
            this.查询ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.查询ToolStripMenuItem.Image = (Image)resources.GetObject("查询ToolStripMenuItem.Image");
            this.查询ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
            this.查询ToolStripMenuItem.Size = new Size(149, 38);
            this.查询ToolStripMenuItem.Text = "过磅抓图";
            this.查询ToolStripMenuItem.ToolTipText = "显示本条数据　对应的过磅抓拍图片";
            this.查询ToolStripMenuItem.Click += new EventHandler(this.查询ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem12.Image = (Image)resources.GetObject("toolStripMenuItem12.Image");
            this.toolStripMenuItem12.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new Size(149, 38);
            this.toolStripMenuItem12.Text = "预览磅单";
            this.toolStripMenuItem12.ToolTipText = "预览磅单　";
            this.toolStripMenuItem12.Click += new EventHandler(this.toolStripMenuItem12_Click);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.打印ToolStripMenuItem.Image = (Image)resources.GetObject("打印ToolStripMenuItem.Image");
            this.打印ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Size = new Size(149, 38);
            this.打印ToolStripMenuItem.Text = "磅单打印";
            this.打印ToolStripMenuItem.ToolTipText = "打印本条数据";
            this.打印ToolStripMenuItem.Click += new EventHandler(this.打印ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.删除ToolStripMenuItem.Image = (Image)resources.GetObject("删除ToolStripMenuItem.Image");
            this.删除ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new Size(149, 38);
            this.删除ToolStripMenuItem.Text = "磅单作废";
            this.删除ToolStripMenuItem.ToolTipText = "作废选中的记录 管理员可以在主界面[删除记录]中永久删除!";
            this.删除ToolStripMenuItem.Click += new EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 修改磅单ToolStripMenuItem
            // 
            this.修改磅单ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.修改磅单ToolStripMenuItem.Image = (Image)resources.GetObject("修改磅单ToolStripMenuItem.Image");
            this.修改磅单ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.修改磅单ToolStripMenuItem.Name = "修改磅单ToolStripMenuItem";
            this.修改磅单ToolStripMenuItem.Size = new Size(149, 38);
            this.修改磅单ToolStripMenuItem.Text = "修改磅单";
            this.修改磅单ToolStripMenuItem.ToolTipText = "修改本条数据";
            this.修改磅单ToolStripMenuItem.Click += new EventHandler(this.修改磅单ToolStripMenuItem_Click);
            // 
            // 当日记录ToolStripMenuItem
            // 
            this.当日记录ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.当日记录ToolStripMenuItem.Image = (Image)resources.GetObject("当日记录ToolStripMenuItem.Image");
            this.当日记录ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.当日记录ToolStripMenuItem.Name = "当日记录ToolStripMenuItem";
            this.当日记录ToolStripMenuItem.Size = new Size(149, 38);
            this.当日记录ToolStripMenuItem.Text = "当日毛重";
            this.当日记录ToolStripMenuItem.ToolTipText = "显示当日的毛重过磅记录";
            this.当日记录ToolStripMenuItem.Click += new EventHandler(this.当日记录ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.toolStripMenuItem4.Image = (Image)resources.GetObject("toolStripMenuItem4.Image");
            this.toolStripMenuItem4.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(149, 38);
            this.toolStripMenuItem4.Text = "关闭窗口";
            this.toolStripMenuItem4.ToolTipText = "删除全部已经作废的数据!";
            this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);
            // 
            // button1
            // 
            this.button1.BackColor = Color.AliceBlue;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.button1.ForeColor = SystemColors.ControlText;
            this.button1.Location = new Point(372, 565);
            this.button1.Name = "button1";
            this.button1.Size = new Size(102, 41);
            this.button1.TabIndex = 1;
            this.button1.Text = "作 废";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.AliceBlue;
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.button2.Location = new Point(624, 565);
            this.button2.Name = "button2";
            this.button2.Size = new Size(102, 41);
            this.button2.TabIndex = 2;
            this.button2.Text = "打印全部";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(12, 584);
            this.label1.Name = "label1";
            this.label1.Size = new Size(11, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = ":";
            // 
            // button3
            // 
            this.button3.BackColor = Color.AliceBlue;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.button3.Location = new Point(498, 565);
            this.button3.Name = "button3";
            this.button3.Size = new Size(102, 41);
            this.button3.TabIndex = 4;
            this.button3.Text = "补充打印";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // bdnInfo
            // 
            this.bdnInfo.AddNewItem = null;
            this.bdnInfo.CountItem = this.bindingNavigatorCountItem;
            this.bdnInfo.DeleteItem = null;
            this.bdnInfo.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bdnInfo.Items.AddRange(new ToolStripItem[] {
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
            this.toolStripLabel3,
            this.lblPageCount,
            this.toolStripSeparator3,
            this.toolStripLabel2});
            this.bdnInfo.Location = new Point(0, 0);
            this.bdnInfo.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bdnInfo.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bdnInfo.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bdnInfo.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bdnInfo.Name = "bdnInfo";
            this.bdnInfo.PositionItem = this.bindingNavigatorPositionItem;
            this.bdnInfo.Size = new Size(865, 26);
            this.bdnInfo.TabIndex = 5;
            this.bdnInfo.Text = "bindingNavigator1";
            this.bdnInfo.ItemClicked += new ToolStripItemClickedEventHandler(this.bdnInfo_ItemClicked);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size(48, 23);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 23);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 23);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 26);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(50, 26);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 26);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 23);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 23);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 26);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(56, 23);
            this.toolStripLabel1.Text = "上一页";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 26);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new Size(50, 26);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(16, 23);
            this.toolStripLabel3.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new Size(16, 23);
            this.lblPageCount.Text = "0";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 26);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(56, 23);
            this.toolStripLabel2.Text = "下一页";
            // 
            // button4
            // 
            this.button4.BackColor = Color.AliceBlue;
            this.button4.FlatStyle = FlatStyle.Popup;
            this.button4.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.button4.Location = new Point(750, 565);
            this.button4.Name = "button4";
            this.button4.Size = new Size(102, 41);
            this.button4.TabIndex = 9;
            this.button4.Text = "关 闭";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // GrossWeightLogForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(865, 625);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.bdnInfo);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dgvInfo);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrossWeightLogForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "毛重记录";
            this.FormClosing += new FormClosingEventHandler(this.GrossWeightLogForm_FormClosing);
            this.Load += new EventHandler(this.GrossWeightLogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.contextMenuStrip4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).EndInit();
            this.bdnInfo.ResumeLayout(false);
            this.bdnInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    
    }

}
