/*
 * Lays out an ActiveReports detail section at run time from the report's DataSource, placing one
 * bold caption and one value label per column, three pairs to a row. When ReportStart fires,
 * PlainReport_ReportStart rebuilds the controls and records in biaotis which caption belongs to
 * which column. detail_Format then gives each caption its column name when the caption text is
 * empty. HuizongReport adds a report footer whose own ReportStart handler writes the row count and
 * totals of fixed weight and fee columns, using the same xiang grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DataDynamics.ActiveReports;

namespace ReportLayouts
{
    /// <summary>
    /// 通用格式：明细节按数据源的每一列显示“标题 值”，每行数据一节，一行排三列。
    /// 标题取同名加 name 的列（如 chehao 的标题在 chehaoname），没有或为空时用列名。
    /// </summary>
    public class PlainReport : ActiveReport3
    {
        private Detail detail;
        /// <summary>
        /// Caption label mapped to the column name shown when that caption has no text.
        /// </summary>
        private Dictionary<Label, string> biaotis = new Dictionary<Label, string>();
        /// <summary>
        /// 显示的列及其次序，null 时显示全部列
        /// </summary>
        protected string[] lies;

        public PlainReport()
        {
            this.detail = new Detail();
            this.detail.Name = "detail";
            // Only a starting value, because ReportStart sets the height from the number of items.
            this.detail.Height = 0.3f;
            this.detail.Format += new EventHandler(this.detail_Format);
            this.Sections.Add(this.detail);
            // Controls depend on the data source, so they are built when the report starts rather
            // than here.
            this.ReportStart += new EventHandler(this.PlainReport_ReportStart);
        }

        /// <summary>
        /// mingcheng：格式名称，作打印文档名
        /// </summary>
        public PlainReport(string mingcheng) : this()
        {
            this.Document.Name = mingcheng;
        }

        /// <summary>
        /// 执行打印
        /// </summary>
        public void bangdaninit()
        {
            this.Document.Print(false, false, false);
        }

        private void PlainReport_ReportStart(object sender, EventArgs e)
        {
            // Accepts a DataTable or a DataView. Any other source gives null and leaves the detail
            // empty.
            DataTable biao = this.DataSource is DataView ? ((DataView)this.DataSource).Table : this.DataSource as DataTable;
            // Clearing first lets the report be run again without stacking duplicate labels.
            this.detail.Controls.Clear();
            this.biaotis.Clear();
            if (biao == null)
                return;
            int i = 0;
            List<string> mings = new List<string>();
            foreach (DataColumn lie in biao.Columns)
                mings.Add(lie.ColumnName);
            foreach (string ming in this.lies ?? mings.ToArray())
            {
                // Skips names absent from the table, as well as "xxxname" columns whose base
                // column exists, because those only feed captions. With chehao and chehaoname
                // present, only one chehao item is made.
                if (!biao.Columns.Contains(ming) || ming.EndsWith("name") && biao.Columns.Contains(ming.Substring(0, ming.Length - 4)))
                    continue;
                Label[] biaotizhi = xiang(this.detail, i++);
                // A bound caption shows the row's name value. Without a name column its text stays
                // empty and detail_Format fills in the column name.
                if (biao.Columns.Contains(ming + "name"))
                    biaotizhi[0].DataField = ming + "name";
                this.biaotis[biaotizhi[0]] = ming;
                biaotizhi[1].Name = ming;
                biaotizhi[1].DataField = ming;
            }
            // (i + 2) / 3 is integer division, giving the number of rows. For example, 7 items
            // give 3 rows and a height of 0.85, and 0 items give 0.1.
            this.detail.Height = (i + 2) / 3 * 0.25f + 0.1f;
        }

        /// <summary>
        /// 第 i 项：在节内第 i/3 行第 i%3 列加粗体标题和值两个标签
        /// </summary>
        protected static Label[] xiang(Section jie, int i)
        {
            // Each pair is 1.15 + 1.45 = 2.6 wide, so the columns touch. Item 4 lands in row 1,
            // column 1, at x = 2.7 and y = 0.25.
            float x = 0.1f + (i % 3) * 2.6f, y = (i / 3) * 0.25f;
            Label biaoti = new Label();
            biaoti.Location = new PointF(x, y);
            biaoti.Size = new SizeF(1.15f, 0.25f);
            biaoti.Font = new Font("宋体", 9f, FontStyle.Bold);
            Label zhi = new Label();
            zhi.Location = new PointF(x + 1.15f, y);
            zhi.Size = new SizeF(1.45f, 0.25f);
            zhi.Font = new Font("宋体", 9f);
            jie.Controls.Add(biaoti);
            jie.Controls.Add(zhi);
            return new Label[] { biaoti, zhi };
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Runs for each data row, so a caption whose name value is empty in one row falls back
            // to the column name.
            foreach (KeyValuePair<Label, string> biaoti in this.biaotis)
                if (string.IsNullOrEmpty(biaoti.Key.Text))
                    biaoti.Key.Text = biaoti.Value;
        }
    }

    /// <summary>
    /// 汇总格式：通用格式的明细之后，报表尾列出笔数和数据中各重量、费用列的合计
    /// </summary>
    public class HuizongReport : PlainReport
    {
        /// <summary>
        /// Only these columns are totalled, and any that are missing from the data are skipped.
        /// </summary>
        private static readonly string[] hejilie = { "maozhong", "pizhong", "jingzhong", "shizhong", "feiyong" };
        private ReportFooter weiye;

        public HuizongReport()
        {
            this.weiye = new ReportFooter();
            this.weiye.Name = "reportFooter";
            this.Sections.Add(this.weiye);
            // This is subscribed after the base constructor's handler, so the detail is built
            // first and then the footer.
            this.ReportStart += new EventHandler(this.HuizongReport_ReportStart);
        }

        private void HuizongReport_ReportStart(object sender, EventArgs e)
        {
            // A DataTable is read through its DefaultView, so the count and totals follow any row
            // filter set on that view.
            DataView shitu = this.DataSource is DataTable ? ((DataTable)this.DataSource).DefaultView : this.DataSource as DataView;
            this.weiye.Controls.Clear();
            if (shitu == null)
                return;
            // Item 0 is the row count, and the totals follow from item 1.
            Label[] bishu = xiang(this.weiye, 0);
            bishu[0].Text = "笔数";
            bishu[1].Text = shitu.Count.ToString();
            int i = 1;
            foreach (string ming in hejilie)
            {
                if (!shitu.Table.Columns.Contains(ming))
                    continue;
                double he = 0, zhi;
                // Values that do not parse as numbers, including DBNull (which converts to ""),
                // add nothing to the total.
                foreach (DataRowView hang in shitu)
                    if (double.TryParse(Convert.ToString(hang[ming]), out zhi))
                        he += zhi;
                Label[] heji = xiang(this.weiye, i++);
                heji[0].Text = ming + " 合计";
                heji[1].Text = he.ToString();
            }
            // Same height rule as the detail. The count plus five totals make 6 items, which gives
            // 2 rows and a height of 0.6.
            this.weiye.Height = (i + 2) / 3 * 0.25f + 0.1f;
        }
    }
}
