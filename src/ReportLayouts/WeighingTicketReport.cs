/*
 * Defines a single-section ActiveReports weighing ticket printed on custom paper to the printer
 * named in Form1denglu.main. The constructor picks which weight column label25 shows, and
 * detail_Format fills captions from Form1denglu.main and reformats each record's date and weight.
 * bangdaninit then prints the document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using JALBELIO;

namespace ReportLayouts
{
	public class WeighingTicketReport : ActiveReport3
	{
		private Detail detail;

		private Container components = null;

		private Label label42;

		private Label label24;

		private Label label25;

		private Label label29;

		private Label label30;

		private Label label31;

		private Label label32;

		private Label label33;

		private Label label34;

		private Line line15;

		private Line line1;

		private Label label1;

		private Line line2;

		private Line line3;

		private Line line4;

		private Label label2;

		private Line line5;

		private Line line6;

		private Line line7;

		private Line line8;

		private Line line9;

		private Label label5;

		private Label label3;

		private Label label4;

		public WeighingTicketReport()
		{
			this.InitializeComponent();
			checked
			{
				base.Document.Printer.PrinterName = Form1denglu.main.xpdayinji;
				// PaperSize works in hundredths of an inch, so this page is 3.00 by 2.62 inches,
				// enough for the 2.07-inch detail section.
				PaperSize value = new PaperSize("Custom Paper Size", 300, 262);
				base.PageSettings.PaperKind = PaperKind.Custom;
				base.Document.Printer.PaperSize = value;
				// Only 999 switches to the pizhong column and caption; any other value keeps
				// maozhong, the designer's default.
				if (Form1denglu.main.bei66 == 999)
				{
					this.label24.Text = Form1denglu.main.pizhongname;
					this.label25.DataField = "pizhong";
				}
				else
				{
					this.label24.Text = Form1denglu.main.maozhongname;
					this.label25.DataField = "maozhong";
				}
			}
		}

		public void bangdaninit()
		{
			base.Document.Print(false, false, false);
		}

		private void detail_Format(object sender, EventArgs e)
		{
			checked
			{
				this.label42.Text = Form1denglu.main.gongsiname;
				this.label30.Text = Form1denglu.main.pinmingname;
				this.label5.Text = Form1denglu.main.taitou;
				// The value bound from riqi must parse as a date, or DateTime.Parse throws and
				// formatting stops.
				this.label34.Text = DateTime.Parse(this.label34.Text).ToString("MM月dd日 HH:mm");
				this.label25.Text = this.label25.Text + Form1denglu.main.kgdun;
			}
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
		/// The lines draw a grid: seven rules from 0.5 to 2.0 inches give six 0.25-inch rows, and
		/// verticals at 0.1875, 0.8125 and 2.0625 split a 0.625-inch caption column from a
		/// 1.25-inch value column.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WeighingTicketReport));
			this.detail = new Detail();
			this.label42 = new Label();
			this.label24 = new Label();
			this.label25 = new Label();
			this.label29 = new Label();
			this.label30 = new Label();
			this.label31 = new Label();
			this.label32 = new Label();
			this.label33 = new Label();
			this.label34 = new Label();
			this.line15 = new Line();
			this.line1 = new Line();
			this.label1 = new Label();
			this.line2 = new Line();
			this.line3 = new Line();
			this.line4 = new Line();
			this.label2 = new Label();
			this.line5 = new Line();
			this.line6 = new Line();
			this.line7 = new Line();
			this.line8 = new Line();
			this.line9 = new Line();
			this.label5 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			((ISupportInitialize)this.label42).BeginInit();
			((ISupportInitialize)this.label24).BeginInit();
			((ISupportInitialize)this.label25).BeginInit();
			((ISupportInitialize)this.label29).BeginInit();
			((ISupportInitialize)this.label30).BeginInit();
			((ISupportInitialize)this.label31).BeginInit();
			((ISupportInitialize)this.label32).BeginInit();
			((ISupportInitialize)this.label33).BeginInit();
			((ISupportInitialize)this.label34).BeginInit();
			((ISupportInitialize)this.label1).BeginInit();
			((ISupportInitialize)this.label2).BeginInit();
			((ISupportInitialize)this.label5).BeginInit();
			((ISupportInitialize)this.label3).BeginInit();
			((ISupportInitialize)this.label4).BeginInit();
			this.detail.ColumnSpacing = 0f;
			this.detail.Controls.AddRange(new ARControl[24]
			{
				this.label42,
				this.label24,
				this.label25,
				this.label29,
				this.label30,
				this.label31,
				this.label32,
				this.label33,
				this.label34,
				this.line15,
				this.line1,
				this.label1,
				this.line2,
				this.line3,
				this.line4,
				this.label2,
				this.line5,
				this.line6,
				this.line7,
				this.line8,
				this.line9,
				this.label5,
				this.label3,
				this.label4
			});
			this.detail.Height = 2.072917f;
			this.detail.Name = "detail";
			this.detail.Format += new EventHandler(detail_Format);
			this.label42.Alignment = TextAlignment.Center;
			this.label42.Border.BottomStyle = BorderLineStyle.None;
			this.label42.Border.LeftStyle = BorderLineStyle.None;
			this.label42.Border.RightStyle = BorderLineStyle.None;
			this.label42.Border.TopStyle = BorderLineStyle.None;
			this.label42.DataField = "gongsiname";
			this.label42.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label42.HyperLink = null;
			this.label42.Location = (PointF)resources.GetObject("label42.Location");
			this.label42.Name = "label42";
			this.label42.Size = new SizeF(1.875f, 0.25f);
			this.label42.Text = "***有限公司";
			this.label42.VerticalAlignment = VerticalTextAlignment.Middle;
			this.label24.Alignment = TextAlignment.Center;
			this.label24.Border.BottomStyle = BorderLineStyle.None;
			this.label24.Border.LeftStyle = BorderLineStyle.None;
			this.label24.Border.RightStyle = BorderLineStyle.None;
			this.label24.Border.TopStyle = BorderLineStyle.None;
			this.label24.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label24.HyperLink = null;
			this.label24.Location = (PointF)resources.GetObject("label24.Location");
			this.label24.Name = "label24";
			this.label24.Size = new SizeF(0.625f, 0.25f);
			this.label24.Text = "重量";
			this.label24.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label25.Border.BottomStyle = BorderLineStyle.None;
			this.label25.Border.LeftStyle = BorderLineStyle.None;
			this.label25.Border.RightStyle = BorderLineStyle.None;
			this.label25.Border.TopStyle = BorderLineStyle.None;
			this.label25.DataField = "maozhong";
			this.label25.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label25.HyperLink = null;
			this.label25.Location = (PointF)resources.GetObject("label25.Location");
			this.label25.Name = "label25";
			this.label25.Size = new SizeF(1.125f, 0.25f);
			this.label25.Text = "maozhong";
			this.label25.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label29.Border.BottomStyle = BorderLineStyle.None;
			this.label29.Border.LeftStyle = BorderLineStyle.None;
			this.label29.Border.RightStyle = BorderLineStyle.None;
			this.label29.Border.TopStyle = BorderLineStyle.None;
			this.label29.DataField = "chehao";
			this.label29.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label29.HyperLink = null;
			this.label29.Location = (PointF)resources.GetObject("label29.Location");
			this.label29.Name = "label29";
			this.label29.Size = new SizeF(1.125f, 0.25f);
			this.label29.Text = "pici";
			this.label29.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label30.Alignment = TextAlignment.Center;
			this.label30.Border.BottomStyle = BorderLineStyle.None;
			this.label30.Border.LeftStyle = BorderLineStyle.None;
			this.label30.Border.RightStyle = BorderLineStyle.None;
			this.label30.Border.TopStyle = BorderLineStyle.None;
			this.label30.DataField = "pinmingname";
			this.label30.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label30.HyperLink = null;
			this.label30.Location = (PointF)resources.GetObject("label30.Location");
			this.label30.Name = "label30";
			this.label30.Size = new SizeF(0.625f, 0.25f);
			this.label30.Text = "品名";
			this.label30.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label31.Alignment = TextAlignment.Center;
			this.label31.Border.BottomStyle = BorderLineStyle.None;
			this.label31.Border.LeftStyle = BorderLineStyle.None;
			this.label31.Border.RightStyle = BorderLineStyle.None;
			this.label31.Border.TopStyle = BorderLineStyle.None;
			this.label31.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label31.HyperLink = null;
			this.label31.Location = (PointF)resources.GetObject("label31.Location");
			this.label31.Name = "label31";
			this.label31.Size = new SizeF(0.625f, 0.25f);
			this.label31.Text = "编号";
			this.label31.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label32.Border.BottomStyle = BorderLineStyle.None;
			this.label32.Border.LeftStyle = BorderLineStyle.None;
			this.label32.Border.RightStyle = BorderLineStyle.None;
			this.label32.Border.TopStyle = BorderLineStyle.None;
			this.label32.DataField = "pinming";
			this.label32.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label32.HyperLink = null;
			this.label32.Location = (PointF)resources.GetObject("label32.Location");
			this.label32.Name = "label32";
			this.label32.Size = new SizeF(1.125f, 0.25f);
			this.label32.Text = "pinming";
			this.label32.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label33.Border.BottomStyle = BorderLineStyle.None;
			this.label33.Border.LeftStyle = BorderLineStyle.None;
			this.label33.Border.RightStyle = BorderLineStyle.None;
			this.label33.Border.TopStyle = BorderLineStyle.None;
			this.label33.DataField = "liushuihao";
			this.label33.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label33.HyperLink = null;
			this.label33.Location = (PointF)resources.GetObject("label33.Location");
			this.label33.Name = "label33";
			this.label33.Size = new SizeF(1.1875f, 0.25f);
			this.label33.Text = "liushui";
			this.label33.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label34.Border.BottomStyle = BorderLineStyle.None;
			this.label34.Border.LeftStyle = BorderLineStyle.None;
			this.label34.Border.RightStyle = BorderLineStyle.None;
			this.label34.Border.TopStyle = BorderLineStyle.None;
			this.label34.DataField = "riqi";
			this.label34.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label34.HyperLink = null;
			this.label34.Location = (PointF)resources.GetObject("label34.Location");
			this.label34.Name = "label34";
			this.label34.Size = new SizeF(1.1875f, 0.25f);
			this.label34.Text = "riqi";
			this.label34.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.line15.Border.BottomStyle = BorderLineStyle.None;
			this.line15.Border.LeftStyle = BorderLineStyle.None;
			this.line15.Border.RightStyle = BorderLineStyle.None;
			this.line15.Border.TopStyle = BorderLineStyle.None;
			this.line15.LineWeight = 1f;
			this.line15.Name = "line15";
			this.line15.X1 = 2.0625f;
			this.line15.X2 = 2.0625f;
			this.line15.Y1 = 0.5f;
			this.line15.Y2 = 2f;
			this.line1.Border.BottomStyle = BorderLineStyle.None;
			this.line1.Border.LeftStyle = BorderLineStyle.None;
			this.line1.Border.RightStyle = BorderLineStyle.None;
			this.line1.Border.TopStyle = BorderLineStyle.None;
			this.line1.LineWeight = 1f;
			this.line1.Name = "line1";
			this.line1.X1 = 0.1875f;
			this.line1.X2 = 2.0625f;
			this.line1.Y1 = 0.5f;
			this.line1.Y2 = 0.5f;
			this.label1.Alignment = TextAlignment.Center;
			this.label1.Border.BottomStyle = BorderLineStyle.None;
			this.label1.Border.LeftStyle = BorderLineStyle.None;
			this.label1.Border.RightStyle = BorderLineStyle.None;
			this.label1.Border.TopStyle = BorderLineStyle.None;
			this.label1.DataField = "chehaoname";
			this.label1.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label1.HyperLink = null;
			this.label1.Location = (PointF)resources.GetObject("label1.Location");
			this.label1.Name = "label1";
			this.label1.Size = new SizeF(0.625f, 0.25f);
			this.label1.Text = "车号";
			this.label1.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.line2.Border.BottomStyle = BorderLineStyle.None;
			this.line2.Border.LeftStyle = BorderLineStyle.None;
			this.line2.Border.RightStyle = BorderLineStyle.None;
			this.line2.Border.TopStyle = BorderLineStyle.None;
			this.line2.LineWeight = 1f;
			this.line2.Name = "line2";
			this.line2.X1 = 0.1875f;
			this.line2.X2 = 2.0625f;
			this.line2.Y1 = 0.75f;
			this.line2.Y2 = 0.75f;
			this.line3.Border.BottomStyle = BorderLineStyle.None;
			this.line3.Border.LeftStyle = BorderLineStyle.None;
			this.line3.Border.RightStyle = BorderLineStyle.None;
			this.line3.Border.TopStyle = BorderLineStyle.None;
			this.line3.LineWeight = 1f;
			this.line3.Name = "line3";
			this.line3.X1 = 0.1875f;
			this.line3.X2 = 0.1875f;
			this.line3.Y1 = 0.5f;
			this.line3.Y2 = 2f;
			this.line4.Border.BottomStyle = BorderLineStyle.None;
			this.line4.Border.LeftStyle = BorderLineStyle.None;
			this.line4.Border.RightStyle = BorderLineStyle.None;
			this.line4.Border.TopStyle = BorderLineStyle.None;
			this.line4.LineWeight = 1f;
			this.line4.Name = "line4";
			this.line4.X1 = 0.1875f;
			this.line4.X2 = 2.0625f;
			this.line4.Y1 = 1f;
			this.line4.Y2 = 1f;
			this.label2.Alignment = TextAlignment.Center;
			this.label2.Border.BottomStyle = BorderLineStyle.None;
			this.label2.Border.LeftStyle = BorderLineStyle.None;
			this.label2.Border.RightStyle = BorderLineStyle.None;
			this.label2.Border.TopStyle = BorderLineStyle.None;
			this.label2.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label2.HyperLink = null;
			this.label2.Location = (PointF)resources.GetObject("label2.Location");
			this.label2.Name = "label2";
			this.label2.Size = new SizeF(0.625f, 0.25f);
			this.label2.Text = "日期";
			this.label2.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.line5.Border.BottomStyle = BorderLineStyle.None;
			this.line5.Border.LeftStyle = BorderLineStyle.None;
			this.line5.Border.RightStyle = BorderLineStyle.None;
			this.line5.Border.TopStyle = BorderLineStyle.None;
			this.line5.LineWeight = 1f;
			this.line5.Name = "line5";
			this.line5.X1 = 0.8125f;
			this.line5.X2 = 0.8125f;
			this.line5.Y1 = 0.5f;
			this.line5.Y2 = 2f;
			this.line6.Border.BottomStyle = BorderLineStyle.None;
			this.line6.Border.LeftStyle = BorderLineStyle.None;
			this.line6.Border.RightStyle = BorderLineStyle.None;
			this.line6.Border.TopStyle = BorderLineStyle.None;
			this.line6.LineWeight = 1f;
			this.line6.Name = "line6";
			this.line6.X1 = 0.1875f;
			this.line6.X2 = 2.0625f;
			this.line6.Y1 = 1.25f;
			this.line6.Y2 = 1.25f;
			this.line7.Border.BottomStyle = BorderLineStyle.None;
			this.line7.Border.LeftStyle = BorderLineStyle.None;
			this.line7.Border.RightStyle = BorderLineStyle.None;
			this.line7.Border.TopStyle = BorderLineStyle.None;
			this.line7.LineWeight = 1f;
			this.line7.Name = "line7";
			this.line7.X1 = 0.1875f;
			this.line7.X2 = 2.0625f;
			this.line7.Y1 = 1.5f;
			this.line7.Y2 = 1.5f;
			this.line8.Border.BottomStyle = BorderLineStyle.None;
			this.line8.Border.LeftStyle = BorderLineStyle.None;
			this.line8.Border.RightStyle = BorderLineStyle.None;
			this.line8.Border.TopStyle = BorderLineStyle.None;
			this.line8.LineWeight = 1f;
			this.line8.Name = "line8";
			this.line8.X1 = 0.1875f;
			this.line8.X2 = 2.0625f;
			this.line8.Y1 = 1.75f;
			this.line8.Y2 = 1.75f;
			this.line9.Border.BottomStyle = BorderLineStyle.None;
			this.line9.Border.LeftStyle = BorderLineStyle.None;
			this.line9.Border.RightStyle = BorderLineStyle.None;
			this.line9.Border.TopStyle = BorderLineStyle.None;
			this.line9.LineWeight = 1f;
			this.line9.Name = "line9";
			this.line9.X1 = 0.1875f;
			this.line9.X2 = 2.0625f;
			this.line9.Y1 = 2f;
			this.line9.Y2 = 2f;
			this.label5.Alignment = TextAlignment.Center;
			this.label5.Border.BottomStyle = BorderLineStyle.None;
			this.label5.Border.LeftStyle = BorderLineStyle.None;
			this.label5.Border.RightStyle = BorderLineStyle.None;
			this.label5.Border.TopStyle = BorderLineStyle.None;
			this.label5.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label5.HyperLink = null;
			this.label5.Location = (PointF)resources.GetObject("label5.Location");
			this.label5.Name = "label5";
			this.label5.Size = new SizeF(1.875f, 0.25f);
			this.label5.Text = "小票检验单";
			this.label5.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label3.Alignment = TextAlignment.Center;
			this.label3.Border.BottomStyle = BorderLineStyle.None;
			this.label3.Border.LeftStyle = BorderLineStyle.None;
			this.label3.Border.RightStyle = BorderLineStyle.None;
			this.label3.Border.TopStyle = BorderLineStyle.None;
			this.label3.DataField = "danweiname";
			this.label3.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label3.HyperLink = null;
			this.label3.Location = (PointF)resources.GetObject("label3.Location");
			this.label3.Name = "label3";
			this.label3.Size = new SizeF(0.625f, 0.25f);
			this.label3.Text = "单位";
			this.label3.VerticalAlignment = VerticalTextAlignment.Bottom;
			this.label4.Border.BottomStyle = BorderLineStyle.None;
			this.label4.Border.LeftStyle = BorderLineStyle.None;
			this.label4.Border.RightStyle = BorderLineStyle.None;
			this.label4.Border.TopStyle = BorderLineStyle.None;
			this.label4.DataField = "danwei";
			this.label4.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.HyperLink = null;
			this.label4.Location = (PointF)resources.GetObject("label4.Location");
			this.label4.Name = "label4";
			this.label4.Size = new SizeF(1.1875f, 0.25f);
			this.label4.Text = "danwei";
			this.label4.VerticalAlignment = VerticalTextAlignment.Bottom;
			base.PageSettings.PaperHeight = 11.69f;
			base.PageSettings.PaperWidth = 8.27f;
			base.PrintWidth = 2.083333f;
			base.Script = resources.GetString("$this.Script");
			base.Sections.Add(this.detail);
			((ISupportInitialize)this.label42).EndInit();
			((ISupportInitialize)this.label24).EndInit();
			((ISupportInitialize)this.label25).EndInit();
			((ISupportInitialize)this.label29).EndInit();
			((ISupportInitialize)this.label30).EndInit();
			((ISupportInitialize)this.label31).EndInit();
			((ISupportInitialize)this.label32).EndInit();
			((ISupportInitialize)this.label33).EndInit();
			((ISupportInitialize)this.label34).EndInit();
			((ISupportInitialize)this.label1).EndInit();
			((ISupportInitialize)this.label2).EndInit();
			((ISupportInitialize)this.label5).EndInit();
			((ISupportInitialize)this.label3).EndInit();
			((ISupportInitialize)this.label4).EndInit();
		}
	}
}
