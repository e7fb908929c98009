/*
 * Defines an ActiveReports report with one detail section on an 8.27 by 11.69 inch page;
 * bangdaninit switches the printer to a custom paper size, then prints.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
	public class BlockReport17 : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;
		
		public BlockReport17()
		{
			//
			// Required for Win32 Form Designer support
			//
			InitializeComponent();
		}
		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockReport17));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.detail.ColumnSpacing = 0F;
			this.detail.Height = 2.583333F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// BlockReport17
			// 
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.895833F;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(this.detail);
		}

		#endregion

		public int kongge( string text ) {
			// Returns the zero-based index of the first space, or -1 if there is none.
			return text.IndexOf( " " );
		}
		public void bangdaninit( ) {
			// PaperSize takes hundredths of an inch, so this is 11.34 by 3.67 inches.
			PaperSize pk=new PaperSize("Custom Paper Size",1134 ,367 );
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.Document.Printer.PaperSize = pk;  

			// Runs after the paper size is set, so this print uses the custom size.
			this.Document.Print(false,false,false);
		}
		private void detail_Format(object sender, System.EventArgs e)
		{
		}
	}
}
