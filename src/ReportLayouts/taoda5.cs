/*
 * Builds an ActiveReports report with empty header, detail and footer sections and a script read
 * from resources. The constructor sets a custom paper size, and bangdaninit prints the document.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ReportLayouts
{
    public class taoda5 : ActiveReport3
    {
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private Container components;

        public taoda5()
        {
            this.InitializeComponent();
            // PaperSize takes hundredths of an inch, so 815×367 is 8.15×3.67 inches. This is set
            // after InitializeComponent, which had set 8.27×11.69 inches in PageSettings.
            PaperSize paperSize = new PaperSize("Custom Paper Size", 815, 367);
            base.PageSettings.PaperKind = PaperKind.Custom;
            base.Document.Printer.PaperSize = paperSize;
        }

        /// <summary>
        /// Returns the index of the first space, for example 2 for "ab cd", or −1 if there is none.
        /// A null text throws.
        /// </summary>
        public int kongge(string text)
        {
            return text.IndexOf(" ");
        }

        public void bangdaninit()
        {
            // Prints the report's current Document, with all three option arguments false.
            base.Document.Print(false, false, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Section heights are in inches. The sections are added in the order header, detail,
        /// footer, which sets their order in the report.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(taoda5));
            this.pageHeader = new PageHeader();
            this.detail = new Detail();
            this.pageFooter = new PageFooter();
            this.pageHeader.Height = 0.25f;
            this.pageHeader.Name = "pageHeader";
            this.detail.ColumnSpacing = 0f;
            this.detail.Height = 2f;
            this.detail.Name = "detail";
            this.pageFooter.Height = 0.25f;
            this.pageFooter.Name = "pageFooter";
            base.PageSettings.PaperHeight = 11.69f;
            base.PageSettings.PaperWidth = 8.27f;
            base.Script = resources.GetString("$this.Script");
            base.Sections.Add(this.pageHeader);
            base.Sections.Add(this.detail);
            base.Sections.Add(this.pageFooter);
        }
    }
}
