/*
 * Shows one summary report inside an ActiveReports viewer form. The caller passes a report key and
 * a DataSet to the constructor. InitializeComponent builds the viewer and hooks the Load handler,
 * and on Load the key picks one of seventeen report classes. The chosen report is bound to the
 * first table's default view and run, and its document goes to the viewer. The report object stays
 * in a field so Dispose can release it, and an unmatched key leaves the empty placeholder document
 * in place.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using JALBELIO;
namespace ReportLayouts
{
    public class MaopiHuizong : ImeForm
    {
        private System.ComponentModel.IContainer components;
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        /// <summary>
        /// Report key compared against the case labels in MaopiHuizong_Load; matching is exact and
        /// case-sensitive, so "Jdanweihuizong" and "jdanweihuizong" are different keys.
        /// </summary>
        private string r_file;
        /// <summary>
        /// The initial empty DataSet is always replaced by the constructor argument, which may be
        /// null; a null value makes Load run the report without setting DataSource.
        /// </summary>
        DataSet ds = new DataSet();
         
        /// <summary>
        /// Both values are only stored here; nothing reads them until the Load event fires, so the
        /// report is built when the form is first shown, not at construction.
        /// </summary>
        public MaopiHuizong(string r_file, DataSet datasource)
        {
            this.r_file = r_file;
            this.ds = datasource;
            InitializeComponent();
        }

        /// <summary>
        /// One field per report type; Load assigns at most one of them, and Dispose walks all
        /// seventeen, skipping the nulls.
        /// </summary>
        private pinminghuizong rptpinming;
        private Danweihuizong rptdanwei;
        private Chelianghuizong rptcheliang;
        private bei1huizong bei1huizong;
        private Jpinminghuizong Jpinminghuizong;
        private Apinminghuizong Apinminghuizong;
        private guigehuizong rptguige;
        private Dangrijingzhonghuizong rptdangri;
        private Jdanweihuizong rptjing ;
        private Pizhonghuizong rptpi;
        private Maozhonghuizong rptmao;
        private PaymentReport rptyuku;
        private Jingzhonghuizong Jingzhonghuizong;
        private Jguigehuizong Jguigehuizong;
        private Jbei1huizong Jbei1huizong;
        private chehaohuizong chehaohuizong;
        private Jbei2huizong Jbei2huizong;
       
        private void MaopiHuizong_Load(object sender, EventArgs e)
        {
            try
            {
                // The icon comes from the ico folder under the startup path; a missing or
                // unreadable file is swallowed so the form still opens with its default icon.
                this.Icon = new System.Drawing.Icon(Application.StartupPath + @"\ico\apple.ico");
            }
            catch { }
            // Each case follows the same four steps: create the report, bind
            // ds.Tables[0].DefaultView when ds is non-null, call Run(true), then hand the
            // resulting Document to the viewer. A non-null ds needs at least one table, since only
            // index 0 is read and any further tables are ignored.
            switch (r_file)
            {
                case "Jpinminghuizong":
                        Jpinminghuizong = new Jpinminghuizong();
                        if (ds != null)
                            Jpinminghuizong.DataSource = ds.Tables[0].DefaultView;
                        Jpinminghuizong.Run(true);
                        this.viewer1.Document = Jpinminghuizong.Document;
                    break;
                case "Apinminghuizong":
                    Apinminghuizong = new Apinminghuizong();
                    if (ds != null)
                        Apinminghuizong.DataSource = ds.Tables[0].DefaultView;
                    Apinminghuizong.Run(true);
                    this.viewer1.Document = Apinminghuizong.Document;
                    break;
                case "Jingzhonghuizong":
                    Jingzhonghuizong = new Jingzhonghuizong();
                    if (ds != null)
                        Jingzhonghuizong.DataSource = ds.Tables[0].DefaultView;
                    Jingzhonghuizong.Run(true);
                    this.viewer1.Document = Jingzhonghuizong.Document;
                    break;
                case "Jguigehuizong":
                    Jguigehuizong = new Jguigehuizong();
                    if (ds != null)
                        Jguigehuizong.DataSource = ds.Tables[0].DefaultView;
                    Jguigehuizong.Run(true);
                    this.viewer1.Document = Jguigehuizong.Document;
                    break;
                case "Jbei1huizong":
                    Jbei1huizong = new Jbei1huizong();
                    if (ds != null)
                        Jbei1huizong.DataSource = ds.Tables[0].DefaultView;
                    Jbei1huizong.Run(true);
                    this.viewer1.Document = Jbei1huizong.Document;
                    break;
                case "Jbei2huizong":
                    Jbei2huizong = new Jbei2huizong();
                    if (ds != null)
                        Jbei2huizong.DataSource = ds.Tables[0].DefaultView;
                    Jbei2huizong.Run(true);
                    this.viewer1.Document = Jbei2huizong.Document;
                    break;
                case "pinminghuizong":
                    rptpinming = new pinminghuizong();
                    if (ds != null)
                        rptpinming.DataSource = ds.Tables[0].DefaultView;
                    rptpinming.Run(true);
                    this.viewer1.Document = rptpinming.Document;
                    break;
                case "Danweihuizong":
                    rptdanwei = new Danweihuizong();
                    if (ds != null)
                        rptdanwei.DataSource = ds.Tables[0].DefaultView;
                    rptdanwei.Run(true);
                    this.viewer1.Document = rptdanwei.Document;
                    break;
                case "guigehuizong":
                    rptguige = new guigehuizong();
                    if (ds != null)
                        rptguige.DataSource = ds.Tables[0].DefaultView;
                    rptguige.Run(true);
                    this.viewer1.Document = rptguige.Document;
                    break;
                case "Jdanweihuizong":
                    rptjing = new Jdanweihuizong();
                    if (ds != null)
                        rptjing.DataSource = ds.Tables[0].DefaultView;
                    rptjing.Run(true);
                    this.viewer1.Document = rptjing.Document;
                    break;
                case "Chelianghuizong":
                    rptcheliang = new Chelianghuizong();
                    if (ds != null)
                        rptcheliang.DataSource = ds.Tables[0].DefaultView;
                    rptcheliang.Run(true);
                    this.viewer1.Document = rptcheliang.Document;
                    break;
                case "Dangrijingzhonghuizong":
                    rptdangri = new Dangrijingzhonghuizong();
                    if (ds != null)
                        rptdangri.DataSource = ds.Tables[0].DefaultView;
                    rptdangri.Run(true);
                    this.viewer1.Document = rptdangri.Document;
                    break;
                case "chehaohuizong":
                    chehaohuizong = new chehaohuizong();
                    if (ds != null)
                        chehaohuizong.DataSource = ds.Tables[0].DefaultView;
                    chehaohuizong.Run(true);
                    this.viewer1.Document = chehaohuizong.Document;
                    break;
                case "bei1huizong":
                    bei1huizong = new bei1huizong();
                    if (ds != null)
                        bei1huizong.DataSource = ds.Tables[0].DefaultView;
                    bei1huizong.Run(true);
                    this.viewer1.Document = bei1huizong.Document;
                    break;
                case "Pizhonghuizong":
                    rptpi = new Pizhonghuizong();
                    if (ds != null)
                        rptpi.DataSource = ds.Tables[0].DefaultView;
                    rptpi.Run(true);
                    this.viewer1.Document = rptpi.Document;
                    break;
                case "Maozhonghuizong":
                    rptmao = new Maozhonghuizong();
                    if (ds != null)
                        rptmao.DataSource = ds.Tables[0].DefaultView;
                    rptmao.Run(true);
                    this.viewer1.Document = rptmao.Document;
                    break;
                // Here the key differs from the type name: "yukuanbaobiao" builds a PaymentReport,
                // stored in rptyuku.
                case "yukuanbaobiao":
                    rptyuku = new PaymentReport();
                    if (ds != null)
                        rptyuku.DataSource = ds.Tables[0].DefaultView;
                    rptyuku.Run(true);
                    this.viewer1.Document = rptyuku.Document;
                    break;
                // Unknown keys fall through silently; the viewer keeps the placeholder "ARNet
                // Document" created in InitializeComponent and no report field is set.
                default:
                    break;
            }
            
        }
        public int Flag = 0;
        /// <summary>
        /// Disposes the designer components and the report instance that Load created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // The array must name every report field; a report type added to Load but left out
                // here would not be disposed with the form.
                foreach (IDisposable rpt in new IDisposable[] { rptpinming, rptdanwei, rptcheliang, bei1huizong, Jpinminghuizong, Apinminghuizong, rptguige, rptdangri, rptjing, rptpi, rptmao, rptyuku, Jingzhonghuizong, Jguigehuizong, Jbei1huizong, chehaohuizong, Jbei2huizong })
                {
                    if (rpt != null)
                        rpt.Dispose();
                }
            }
            // Base disposal runs on both paths and after the reports, so the form's controls,
            // including viewer1, are released last.
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// The viewer fills the whole client area and starts with an empty placeholder document;
        /// the form opens maximized, topmost, outside the taskbar and centered on its parent.
        /// Attaching the Load handler at the end is what later triggers report creation.
        /// </summary>
        private void InitializeComponent()
        {
            this.viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.SuspendLayout();
            // 
            // viewer1
            // 
            this.viewer1.AutoSize = true;
            this.viewer1.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
            this.viewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer1.Location = new System.Drawing.Point(0, 0);
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 2;
            this.viewer1.ReportViewer.MultiplePageRows = 3;
            this.viewer1.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
            this.viewer1.Size = new System.Drawing.Size(792, 633);
            this.viewer1.TabIndex = 0;
            this.viewer1.TableOfContents.Text = "Table Of Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.TabTitleLength=35;
            this.viewer1.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // MaopiHuizong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 633);
            this.Controls.Add(this.viewer1);
            this.MinimizeBox = false;
            this.Name = "MaopiHuizong";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印预览";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MaopiHuizong_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
