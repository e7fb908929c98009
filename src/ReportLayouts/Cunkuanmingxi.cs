/*
 * Shows the deposit records of one unit, named by the string passed to the constructor, in a grid
 * paged 20 rows at a time, with summary labels and an administrator-only delete. On Load,
 * LoadDeposits fills dtInfo from the yucunkuan table and sets up the columns. It then calls
 * InitDataSet, which resets the paging fields, and LoadData, which copies one page of rows into a
 * bound table. LoadDeposits then runs separate scalar queries for the count, total, current
 * balance and charges labels. The navigator's page labels move pageCurrent and nCurrent and call
 * LoadData again. Delete removes one record, recomputes the unit's balance from the newest
 * remaining record, and reloads through LoadDeposits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// Each database call opens its own OleDbConnection from Form1denglu.main.SQL, and most
    /// failures are swallowed or turned into "0" label text.
    /// </summary>
    public class Cunkuanmingxi :ImeForm
    {
        /// <summary>
        /// Unit name used in the window title and as the positional parameter of every query in
        /// this form.
        /// </summary>
        string danwei = "";
        /// <summary>
        /// Only stores the unit name; no data is read until the Load event runs LoadDeposits.
        /// </summary>
        public Cunkuanmingxi(string danwei)
        {
            this.danwei = danwei;
            InitializeComponent();
        }
        /// <summary>
        /// dtInfo holds every row for the unit; each page shown in the grid is a separate table
        /// built from it by LoadData.
        /// </summary>
        DataSet ds = new DataSet();
        DataTable dtInfo = new DataTable();       
        /// <summary>
        /// Paging state: pageSize rows per page, nMax total rows, pageCount pages, pageCurrent as a
        /// 1-based page number, nCurrent as the dtInfo index of the first row LoadData copies.
        /// </summary>
        int pageSize;
        int nMax;
        int pageCount;
        int pageCurrent;
        int nCurrent;

        private IContainer components;
        private DataGridView dgvInfo;
        private BindingSource bdsInfo;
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
        private ToolStripLabel toolStripLabe4;
        private ToolStripTextBox txtCurrentPage;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel lblPageCount;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel7;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel toolStripLabel8;
        private Label label20;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton8;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton1;

        /// <summary>
        /// A missing or unreadable icon file is ignored, so the form still opens with its default
        /// icon.
        /// </summary>
        private void Cunkuanmingxi_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            { }  
            
            this.Text = "[" + danwei + "]      全部存款明细";
            // The delete button is shown only when the logged-in name equals "管理员", and its
            // visibility is set again each time the form loads.
            if (Form1denglu.main.name == "管理员")
            {
                toolStripButton3.Visible = true;
            }
            else
            {
                toolStripButton3.Visible = false;
            }
            this.LoadDeposits(danwei);
        }
        public void LoadDeposits(string danweiming)
        {
            string sql = ""; 
            // The literal "^&" returns before any query, leaving the grid and all labels as they
            // were.
            if (danweiming == "^&")
            {
                return;
            } 
            sql = "select cunkuanriqi,danwei,yukuan,bencicunkuan,caozuoyuan,beizhu,tixing,编号 from yucunkuan where danwei=? order by cunkuanriqi desc";
            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                OleDbDataAdapter da = new OleDbDataAdapter(sql, conn);//创建适配器 
                // OleDb parameters bind by position, not by name. This filters by the form's
                // danwei field, while danweiming only decides the early return.
                da.SelectCommand.Parameters.AddWithValue("@danwei", danwei);
                // Clearing the DataSet first means a reload after a delete replaces the rows
                // instead of appending to the existing yucunkuan table.
                ds.Clear();
                da.Fill(ds, "yucunkuan");//填充数据集 
                dtInfo = ds.Tables[0];
                this.dgvInfo.DataSource = dtInfo; 
                // Column indexes follow the select list order, so index 7 is 编号; it is hidden but
                // still read by the delete handler as dgvInfo[7, row].
                dgvInfo.Columns[0].Width = 140;
                dgvInfo.Columns[0].HeaderText = "存款日期";
                dgvInfo.Columns[1].HeaderText = "存款单位";
                dgvInfo.Columns[1].Width = 140 + 86;
                dgvInfo.Columns[2].Width = 140;
                dgvInfo.Columns[2].HeaderText = "帐户余额";
                dgvInfo.Columns[3].Width = 140;
                dgvInfo.Columns[3].HeaderText = "存款";
                dgvInfo.Columns[4].Width = 100;
                dgvInfo.Columns[4].HeaderText = "录入者";
                dgvInfo.Columns[5].Width = 200;
                dgvInfo.Columns[5].HeaderText = "备注";
                dgvInfo.Columns[6].Width = 140;
                dgvInfo.Columns[6].HeaderText = "提醒";
                dgvInfo.Columns[7].Visible = false; 
                conn.Close();
                // Rebinds the grid from the full table to the first page through bdsInfo.
                InitDataSet();
            }
            catch
            { }

            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                conn.Open();
                sql = "select count(*) from yucunkuan where danwei=?"; 
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                // On failure the label shows a bare "0" without the " 笔" suffix, and the same
                // holds for the other summary labels.
                label14.Text = cmd.ExecuteScalar().ToString() + " 笔";
                conn.Close();
            }
            catch
            {
                label14.Text = "0";
            }
            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                conn.Open();
                sql = "select sum(bencicunkuan) from yucunkuan where danwei=?";
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                // SUM over no matching rows returns DBNull, whose ToString is empty, so the label
                // then reads just " 元".
                label15.Text = cmd.ExecuteScalar().ToString() + " 元";
                conn.Close();
            }
            catch
            {
                label15.Text = "0";
            }
            try
            {
                sql = "select yukuan from yucunkuan where danwei=? and biaozhi= '1' ";
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                conn.Open();
                OleDbCommand comm = new OleDbCommand(sql, conn);
                comm.Parameters.AddWithValue("@danwei", danwei);
                OleDbDataReader sdr = comm.ExecuteReader();
                // If several rows carry biaozhi '1', the last one read sets the label; if none do,
                // label16 keeps its earlier text.
                while (sdr.Read())
                {
                    label16.Text = sdr.GetValue(0).ToString() + " 元";  
                } 
                sdr.Close();
                conn.Close();
            }
            catch
            {
                label16.Text = "0";
            }
            try
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                conn.Open();
                sql = "";
                // The jingzhongshoufei setting chooses which chengzhong rows are summed: "1"
                // counts only rows with wancheng '1', any other value counts every row whose
                // wancheng is not 4.
                if (Form1denglu.main.jingzhongshoufei == "1")
                {
                    sql = "select sum(feiyong) from chengzhong where danwei=? and wancheng ='1'";
                }
                else
                {
                    sql = "select sum(feiyong) from chengzhong where danwei=? and wancheng <> 4";
                }
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                label20.Text = cmd.ExecuteScalar().ToString() + " 元";
                conn.Close();
            }
            catch
            {
                label20.Text = "0";
            }
        }
        /// <summary>
        /// Page count rounds up, so 45 rows give 45/20 = 2 with remainder 5, which makes 3 pages.
        /// With 0 rows, pageCount is 0, and LoadData then shows an empty page with "1 / 0".
        /// </summary>
        private void InitDataSet()
        {
            pageSize = 20;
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
        /// Copies rows nCurrent up to nEnd into a schema-only clone of dtInfo. For page 3 of 45
        /// rows, nCurrent is 40 and nEnd is nMax, or 45, giving rows 40 to 44. Every earlier page
        /// ends at pageSize * pageCurrent.
        /// </summary>
        private void LoadData()
        {
            int nBegin = 0;
            int nEnd = 0;

            DataTable dtTemp = dtInfo.Clone();

            if (pageCurrent >= pageCount)
            {
                nEnd = nMax;
            }
            else
            {
                nEnd = pageSize * pageCurrent;
            }

            nBegin = nCurrent;

            lblPageCount.Text = pageCount.ToString();
            txtCurrentPage.Text = Convert.ToString(pageCurrent);

            for (int i = nBegin; i < nEnd; i++)
            {
                dtTemp.ImportRow(dtInfo.Rows[i]);
                // After the loop nCurrent equals nEnd, but the navigator handler recomputes it
                // before every reload, so this value is not used as a page start.
                nCurrent++;
            }

            // Binding the grid to bdsInfo rather than the page table lets the record buttons of
            // the BindingNavigator move within the current page.
            bdsInfo.DataSource = dtTemp;
            bdnInfo.BindingSource = bdsInfo;
            dgvInfo.DataSource = bdsInfo;

        }

        /// <summary>
        /// Items are matched by their Text, so "上一页" and "下一页" refer to the labels toolStripLabe4
        /// and toolStripLabel7, and renaming those labels stops paging. Any exception is swallowed.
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
                    pageCurrent--;
                    // Going before page 1 resets to 1 and returns with a message, so the current
                    // page stays on screen.
                    if (pageCurrent <= 0)
                    {
                        pageCurrent = 1;
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                        return;
                    }

                    // Page start is pageSize * (pageCurrent - 1), so going back to page 2 sets
                    // nCurrent to 20.
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }

                //单击下一页
                if (e.ClickedItem.Text == "下一页")
                {
                    pageCurrent++;
                    // Going past the last page clamps to pageCount and returns without reloading.
                    if (pageCurrent > pageCount)
                    {
                        pageCurrent = pageCount;
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }
            }
            catch
            { }
            
        }

        private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row header cells are drawn here. The default parts are painted first, then the
            // 1-based row number right-aligned inside a 2-pixel inset. Handled stops the grid from
            // painting over it. RowIndex counts within the bound page, so numbering restarts at 1
            // on each page.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle indexRect = e.CellBounds;
                indexRect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, indexRect, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The confirmation comes before the empty-grid check, so with no rows the user is
            // asked and then nothing happens.
            if (MessageBox.Show("您确定要删除本条记录吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (dgvInfo.Rows.Count == 0)
                {
                    return;
                }
                try
                {
                    string del = "DELETE FROM yucunkuan where  编号 = ?  ";
                    OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                    OleDbCommand cmd = new OleDbCommand(del, conn);
                    // The record is chosen by the hidden 编号 column of the row holding the current
                    // cell.
                    cmd.Parameters.AddWithValue("@bianhao", dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    double last=0;
                    int bh = 0;
                    try
                    {
                        // Rows are ordered newest cunkuanriqi first, so the remaining record with
                        // the latest date supplies the unit's new balance.
                        string sql = "select top 1 yukuan,编号 from yucunkuan where danwei=? order by cunkuanriqi desc  ";
                        OleDbConnection conn1 = new OleDbConnection(Form1denglu.main.SQL);
                        conn1.Open();
                        OleDbCommand comm = new OleDbCommand(sql, conn1);
                        comm.Parameters.AddWithValue("@danwei", danwei);
                        OleDbDataReader sdr = comm.ExecuteReader();
                        while (sdr.Read())
                        {
                            // GetDouble needs yukuan stored as a double. If it throws, the delete
                            // stops here with its message and the unit's balance is left as it was.
                            last = sdr.GetDouble(0);
                            bh = int .Parse (sdr.GetValue(1).ToString());
                        }
                        // With no remaining rows, last stays 0 and the label reads "0 元".
                        label16.Text = last.ToString() +" 元";
                        sdr.Close();
                        conn1.Close();
                    }
                    catch
                    {
                        label16.Text = "0";
                        throw;
                    }
                    // bh stays 0 when no row is left, so a positive 编号 is what signals that a
                    // remaining deposit exists.
                    if (bh > 0)
                    {
                         // Marks the newest remaining record with biaozhi '1', which LoadDeposits
                         // reads for the current-balance label. Its yukuan is then copied into the
                         // danwei table for this unit.
                         try
                        {
                            string update = "UPDATE  yucunkuan set biaozhi='1'  where 编号=? ";

                            OleDbConnection conn1 = new OleDbConnection(Form1denglu.main.SQL);
                            OleDbCommand cmd1 = new OleDbCommand(update, conn1);
                            cmd1.Parameters.AddWithValue("@bianhao", bh);
                            conn1.Open();
                            cmd1.ExecuteNonQuery();
                            conn1.Close();
                        }
                        catch
                        { throw; }
                         try
                        {
                            //修改余额
                            string sql1 = "UPDATE  danwei set yukuan=?   where danweiname =? ";

                            OleDbConnection conn1 = new OleDbConnection(Form1denglu.main.SQL);
                            OleDbCommand cmd1 = new OleDbCommand(sql1, conn1);
                            cmd1.Parameters.AddWithValue("@yukuan", last);
                            cmd1.Parameters.AddWithValue("@danwei", danwei);
                            conn1.Open();
                            cmd1.ExecuteNonQuery();
                            conn1.Close();
                        }
                        catch
                        { throw; }
                    }
                    else
                    {  
                         try
                        {
                            // With no deposits left, the unit's stored balance in the danwei table
                            // is set to 0.
                            string sql1 = "UPDATE  danwei set yukuan= 0 where danweiname =? ";

                            OleDbConnection conn1 = new OleDbConnection(Form1denglu.main.SQL);
                            OleDbCommand cmd1 = new OleDbCommand(sql1, conn1);
                            cmd1.Parameters.AddWithValue("@danwei", danwei);
                            conn1.Open();
                            cmd1.ExecuteNonQuery();
                            conn1.Close();
                        }
                        catch
                        { throw; }
                    }
                		 
                    // Each inner catch rethrows to the outer handler, which shows "删除失败：" with the
                    // message. Steps that already ran on their own connections are not undone.
                    // Reloading here refreshes the grid, paging and labels from the new data.
                    this.LoadDeposits(danwei);   
                    Form1denglu.main.yu.data();
                    MessageBox.Show("删除成功!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("删除失败：" + ex.Message);
                }                 
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
             
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
             
        }

        /// <summary>
        /// Disposes the designer container, which owns bdsInfo and bdnInfo.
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
        /// Builds the layout. The grid is read-only, allows no new rows, and selects one full row
        /// at a time. The navigator's Add and Delete items are null, so it can only move between
        /// records. Labels 14, 15, 20 and 16 sit after the captions held in label13's text. The
        /// query, Excel-export and print buttons start hidden. Delete and close are the only
        /// handlers wired on visible buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Cunkuanmingxi));
            this.dgvInfo = new DataGridView();
            this.bdsInfo = new BindingSource(this.components);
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
            this.toolStripLabe4 = new ToolStripLabel();
            this.txtCurrentPage = new ToolStripTextBox();
            this.toolStripLabel4 = new ToolStripLabel();
            this.lblPageCount = new ToolStripLabel();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripLabel7 = new ToolStripLabel();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripLabel5 = new ToolStripLabel();
            this.toolStripLabel8 = new ToolStripLabel();
            this.label20 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            ((ISupportInitialize)(this.dgvInfo)).BeginInit();
            ((ISupportInitialize)(this.bdsInfo)).BeginInit();
            ((ISupportInitialize)(this.bdnInfo)).BeginInit();
            this.bdnInfo.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            alternatingStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvInfo.BackgroundColor = SystemColors.Info;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvInfo.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dgvInfo.DefaultCellStyle = defaultStyle;
            this.dgvInfo.Location = new Point(6, 51);
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvInfo.RowsDefaultCellStyle = rowsStyle;
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.Size = new Size(978, 566);
            this.dgvInfo.TabIndex = 82;
            this.dgvInfo.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvInfo_CellPainting);
            // 
            // bdnInfo
            // 
            this.bdnInfo.AddNewItem = null;
            this.bdnInfo.CountItem = this.bindingNavigatorCountItem;
            this.bdnInfo.DeleteItem = null;
            this.bdnInfo.Dock = DockStyle.Bottom;
            this.bdnInfo.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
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
            this.toolStripLabe4,
            this.txtCurrentPage,
            this.toolStripLabel4,
            this.lblPageCount,
            this.toolStripSeparator6,
            this.toolStripLabel7,
            this.toolStripSeparator7,
            this.toolStripLabel5,
            this.toolStripLabel8});
            this.bdnInfo.Location = new Point(0, 644);
            this.bdnInfo.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bdnInfo.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bdnInfo.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bdnInfo.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bdnInfo.Name = "bdnInfo";
            this.bdnInfo.PositionItem = this.bindingNavigatorPositionItem;
            this.bdnInfo.Size = new Size(992, 25);
            this.bdnInfo.TabIndex = 114;
            this.bdnInfo.Text = "bindingNavigator1";
            this.bdnInfo.ItemClicked += new ToolStripItemClickedEventHandler(this.bdnInfo_ItemClicked);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size(42, 22);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(40, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 25);
            // 
            // toolStripLabe4
            // 
            this.toolStripLabe4.Name = "toolStripLabe4";
            this.toolStripLabe4.Size = new Size(49, 22);
            this.toolStripLabe4.Text = "上一页";
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.MaxLength = 10;
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new Size(40, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(14, 22);
            this.toolStripLabel4.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new Size(14, 22);
            this.lblPageCount.Text = "0";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 25);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new Size(49, 22);
            this.toolStripLabel7.Text = "下一页";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new Size(0, 22);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new Size(0, 22);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new Point(769, 623);
            this.label20.Name = "label20";
            this.label20.Size = new Size(14, 14);
            this.label20.TabIndex = 119;
            this.label20.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new Point(916, 623);
            this.label16.Name = "label16";
            this.label16.Size = new Size(14, 14);
            this.label16.TabIndex = 118;
            this.label16.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new Point(587, 623);
            this.label15.Name = "label15";
            this.label15.Size = new Size(14, 14);
            this.label15.TabIndex = 117;
            this.label15.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new Point(470, 623);
            this.label14.Name = "label14";
            this.label14.Size = new Size(14, 14);
            this.label14.TabIndex = 116;
            this.label14.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new Point(401, 623);
            this.label13.Name = "label13";
            this.label13.Size = new Size(518, 14);
            this.label13.TabIndex = 115;
            this.label13.Text = "累计存款:\u3000    \u3000累计金额：       \u3000\u3000 \u3000\u3000累计支出:            当前余额:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.toolStripButton3,
            this.toolStripSeparator9,
            this.toolStripLabel2,
            this.toolStripButton5,
            this.toolStripSeparator5,
            this.toolStripButton1,
            this.toolStripSeparator10,
            this.toolStripButton4,
            this.toolStripSeparator8});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(992, 47);
            this.toolStrip1.TabIndex = 127;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(50, 44);
            this.toolStripButton8.Text = "toolStripButton1";
            this.toolStripButton8.ToolTipText = "设置查询条件";
            this.toolStripButton8.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 47);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(0, 44);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(44, 44);
            this.toolStripButton3.ToolTipText = "彻底删除\u3000该单位\u3000该笔存款！只有 管理员 才可操作!";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 47);
            this.toolStripSeparator9.Visible = false;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(0, 44);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(50, 44);
            this.toolStripButton5.ToolTipText = "把满足查询条件的记录导出到EXCEL";
            this.toolStripButton5.Visible = false;
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 47);
            this.toolStripSeparator5.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(50, 44);
            this.toolStripButton1.ToolTipText = "已报表的形式打印该单位存款记录";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 47);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(50, 44);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "关闭该窗口";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 47);
            // 
            // Cunkuanmingxi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(992, 669);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.bdnInfo);
            this.Controls.Add(this.dgvInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cunkuanmingxi";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "存款明细";
            this.Load += new EventHandler(this.Cunkuanmingxi_Load);
            ((ISupportInitialize)(this.dgvInfo)).EndInit();
            ((ISupportInitialize)(this.bdsInfo)).EndInit();
            ((ISupportInitialize)(this.bdnInfo)).EndInit();
            this.bdnInfo.ResumeLayout(false);
            this.bdnInfo.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
     }
}
