/*
 * Sets up an empty report with one 2-inch detail section and a custom 8.15 by 5.5 inch paper size.
 * Construct it first, then call bangdaninit to send the document to the printer.
 */
namespace JALBELIO
{
    using System.ComponentModel;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public class Dordelin8 : ActiveReport3
    {
        private Detail detail;
        private System.ComponentModel.Container components = null;

        protected override  void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.detail = new Detail();
            this.detail.ColumnSpacing = 0f;
            this.detail.Height = 2F;
            this.detail.Name = "detail";
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            base.Sections.Add(this.detail);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Dordelin8()
        {
            // Must run first, because it creates the detail section and sets the A4 page
            // dimensions that the lines below replace.
            this.InitializeComponent();

            // PaperSize takes hundredths of an inch, so 815 by 550 means 8.15 by 5.5 inches.
            System.Drawing.Printing.PaperSize p = new System.Drawing.Printing.PaperSize("Custom Paper Size", 815, 550);
            // The Custom kind matches the non-standard size assigned to the printer on the next
            // line.
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.Document.Printer.PaperSize = p;
        }

        /// <summary>
        /// 执行打印
        /// </summary>
        public void bangdaninit()
        {
            this.Document.Print(false, false, false);
        }
    }
}
