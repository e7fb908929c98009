// Stand-in for the DataDynamics ActiveReports 3 report engine (ActiveReport3, sections, label/line
// controls, the layout file): a plain renderer written from what the program calls. Run binds each
// DataSource row to the controls' DataField, raises the sections' Format events and draws the
// sections into the pages of Document. LoadLayout reads the layout file format of README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;
using System.Xml;
using ARDocument = DataDynamics.ActiveReports.Document.Document;
using ARPage = DataDynamics.ActiveReports.Document.Page;

namespace DataDynamics.ActiveReports
{
    public class ActiveReport3 : Component
    {
        private readonly SectionCollection sections = new SectionCollection();
        private readonly PageSettings pageSettings = new PageSettings();
        private ARDocument document = new ARDocument("ARNet Document");

        /// <summary>Raised by Run before the first row is bound.</summary>
        public event EventHandler ReportStart;

        public SectionCollection Sections { get { return sections; } }
        public PageSettings PageSettings { get { return pageSettings; } }
        /// <summary>
        /// PrintWidth is only stored and takes no part in laying out the sections here, while in
        /// ActiveReports it sets the width of the report's printable area.
        /// </summary>
        public float PrintWidth { get; set; }
        /// <summary>
        /// Script is only stored here and never run, whereas ActiveReports compiles the report's
        /// script and runs it while the report runs.
        /// </summary>
        public string Script { get; set; }
        public object DataSource { get; set; }
        public ARDocument Document { get { return document; } }

        public void Run() { Run(false); }

        /// <summary>Builds the pages (the flag only chose threading in the engine; this one always runs here).</summary>
        public void Run(bool syncDocument)
        {
            if (ReportStart != null) ReportStart(this, EventArgs.Empty);
            document.Pages.Clear();
            SizeF paper = PageSize();
            // Every page gets a fixed quarter-inch margin on the left, top and bottom.
            // ActiveReports takes the page margins from the Margins of its PageSettings, which
            // this stub's PageSettings lacks.
            const float margin = 0.25f;
            float bottom = paper.Height - margin;
            Section header = sections.Find(s => s is PageHeader), footer = sections.Find(s => s is PageFooter);
            Section detail = sections.Find(s => s is Detail);
            RowReader rows = new RowReader(DataSource);
            object first = rows.Count > 0 ? rows[0] : null;
            ARPage page = null;
            float y = 0;
            Action newPage = () =>
            {
                page = new ARPage(paper.Width, paper.Height);
                document.Pages.Add(page);
                y = margin;
                if (header != null) { header.Render(page, rows, first, margin, y); y += header.Height; }
            };
            Action endPage = () =>
            {
                if (footer != null) footer.Render(page, rows, first, margin, bottom - footer.Height);
            };
            newPage();
            float room = bottom - (footer != null ? footer.Height : 0);
            int count = DataSource == null ? 1 : rows.Count;
            for (int i = 0; i < count && detail != null; i++)
            {
                if (y + detail.Height > room && y > margin + (header != null ? header.Height : 0))
                {
                    endPage();
                    newPage();
                }
                detail.Render(page, rows, i < rows.Count ? rows[i] : null, margin, y);
                y += detail.Height;
            }
            Section last = sections.Find(s => s is ReportFooter);
            if (last != null)
            {
                if (y + last.Height > room)
                {
                    endPage();
                    newPage();
                }
                last.Render(page, rows, first, margin, y);
            }
            endPage();
        }

        /// <summary>Reads a layout file (README.md): page size and sections with their controls.</summary>
        public void LoadLayout(string fileName)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(fileName);
            XmlElement root = xml.DocumentElement;
            sections.Clear();
            pageSettings.PaperWidth = Num(root, "PaperWidth", pageSettings.PaperWidth);
            pageSettings.PaperHeight = Num(root, "PaperHeight", pageSettings.PaperHeight);
            PrintWidth = Num(root, "PrintWidth", PrintWidth);
            foreach (XmlElement s in root.SelectNodes("Section"))
            {
                string type = s.GetAttribute("Type");
                // Only PageHeader and PageFooter are recognised, and any other Type, including
                // ReportHeader or ReportFooter, becomes a Detail section. The ReportFooter branch
                // of Run therefore never fires for a loaded layout, unlike ActiveReports layouts,
                // which carry report header and footer sections.
                Section section = type == "PageHeader" ? new PageHeader() : type == "PageFooter" ? (Section)new PageFooter() : new Detail();
                section.Name = s.HasAttribute("Name") ? s.GetAttribute("Name") : type;
                section.Height = Num(s, "Height", 1f);
                foreach (XmlElement c in s.ChildNodes.OfType())
                {
                    ARControl control;
                    if (c.Name == "Line")
                    {
                        Line line = new Line();
                        line.X1 = Num(c, "X1", 0); line.Y1 = Num(c, "Y1", 0);
                        line.X2 = Num(c, "X2", 0); line.Y2 = Num(c, "Y2", 0);
                        line.LineWeight = Num(c, "LineWeight", 1);
                        control = line;
                    }
                    else
                    {
                        Label label = new Label();
                        label.Text = c.GetAttribute("Text");
                        label.Font = new Font(c.HasAttribute("FontName") ? c.GetAttribute("FontName") : "宋体", Num(c, "FontSize", 10.5f),
                            c.GetAttribute("Bold") == "true" ? FontStyle.Bold : FontStyle.Regular);
                        if (c.HasAttribute("Alignment")) label.Alignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), c.GetAttribute("Alignment"));
                        if (c.GetAttribute("Border") == "true")
                            label.Border.TopStyle = label.Border.BottomStyle = label.Border.LeftStyle = label.Border.RightStyle = BorderLineStyle.Solid;
                        label.Location = new PointF(Num(c, "Left", 0), Num(c, "Top", 0));
                        label.Size = new SizeF(Num(c, "Width", 1), Num(c, "Height", 0.25f));
                        control = label;
                    }
                    control.Name = c.GetAttribute("Name");
                    control.DataField = c.GetAttribute("DataField");
                    section.Controls.Add(control);
                }
                sections.Add(section);
            }
        }

        private static float Num(XmlElement e, string name, float dflt)
        {
            return e.HasAttribute(name) ? float.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : dflt;
        }

        /// <summary>Page size in inches: the printer's custom paper when the layout asks for custom paper, else PageSettings.</summary>
        private SizeF PageSize()
        {
            System.Drawing.Printing.PaperSize paper = document.Printer.CustomPaper;
            if (pageSettings.PaperKind == System.Drawing.Printing.PaperKind.Custom && paper != null)
                return new SizeF(paper.Width / 100f, paper.Height / 100f);
            return new SizeF(pageSettings.PaperWidth, pageSettings.PaperHeight);
        }
    }

    public class PageSettings
    {
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public float PaperWidth { get; set; }
        public float PaperHeight { get; set; }

        public PageSettings()
        {
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            PaperWidth = 8.27f;
            PaperHeight = 11.69f;
        }
    }

    public class SectionCollection : List<Section>
    {
        public Section this[string name] { get { return Find(s => s.Name == name); } }
    }

    public class Section
    {
        private readonly ControlCollection controls = new ControlCollection();
        public ControlCollection Controls { get { return controls; } }
        public float Height { get; set; }
        public string Name { get; set; }
        public event EventHandler Format;

        /// <summary>Binds the controls to the row, raises Format and draws the section at (left, top) in inches.</summary>
        internal void Render(ARPage page, RowReader rows, object row, float left, float top)
        {
            foreach (ARControl c in controls)
                if (!string.IsNullOrEmpty(c.DataField) && row != null)
                {
                    object value = rows.Value(row, c.DataField);
                    if (value != null) c.Text = value == DBNull.Value ? "" : Convert.ToString(value);
                }
            if (Format != null) Format(this, EventArgs.Empty);
            foreach (ARControl c in controls) c.Draw(page, left, top);
        }
    }

    public class Detail : Section
    {
        public float ColumnSpacing { get; set; }
    }

    public class PageHeader : Section { }

    public class PageFooter : Section { }

    public class ReportFooter : Section { }

    public class ControlCollection : List<ARControl>
    {
        public ARControl this[string name] { get { return Find(c => c.Name == name); } }
    }

    public enum BorderLineStyle { None, Solid }
    public enum TextAlignment { Left, Center, Right }
    public enum VerticalTextAlignment { Top, Middle, Bottom }

    public class Border
    {
        public BorderLineStyle BottomStyle { get; set; }
        public BorderLineStyle LeftStyle { get; set; }
        public BorderLineStyle RightStyle { get; set; }
        public BorderLineStyle TopStyle { get; set; }
    }

    public abstract class ARControl
    {
        private readonly Border border = new Border();
        public Border Border { get { return border; } }
        public string DataField { get; set; }
        public PointF Location { get; set; }
        public SizeF Size { get; set; }
        public string Name { get; set; }
        internal virtual string Text { get; set; }

        internal virtual void Draw(ARPage page, float left, float top)
        {
            RectangleF r = new RectangleF(left + Location.X, top + Location.Y, Size.Width, Size.Height);
            if (border.TopStyle != BorderLineStyle.None) page.AddLine(r.Left, r.Top, r.Right, r.Top, 1);
            if (border.BottomStyle != BorderLineStyle.None) page.AddLine(r.Left, r.Bottom, r.Right, r.Bottom, 1);
            if (border.LeftStyle != BorderLineStyle.None) page.AddLine(r.Left, r.Top, r.Left, r.Bottom, 1);
            if (border.RightStyle != BorderLineStyle.None) page.AddLine(r.Right, r.Top, r.Right, r.Bottom, 1);
        }
    }

    public class Label : ARControl, ISupportInitialize
    {
        public Label()
        {
            Font = new Font("宋体", 9f);
            Text = "";
        }

        public new string Text { get { return base.Text; } set { base.Text = value; } }
        public Font Font { get; set; }
        public string HyperLink { get; set; }
        public TextAlignment Alignment { get; set; }
        public VerticalTextAlignment VerticalAlignment { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        internal override void Draw(ARPage page, float left, float top)
        {
            base.Draw(page, left, top);
            page.AddText(Text, Font, new RectangleF(left + Location.X, top + Location.Y, Size.Width, Size.Height),
                (StringAlignment)Alignment, (StringAlignment)VerticalAlignment);
        }
    }

    public class Line : ARControl
    {
        public Line() { LineWeight = 1; }
        public float LineWeight { get; set; }
        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }

        internal override void Draw(ARPage page, float left, float top)
        {
            page.AddLine(left + X1, top + Y1, left + X2, top + Y2, LineWeight);
        }
    }

    /// <summary>The rows of a DataSource: DataView, DataTable or any list of objects (fields/properties by name).</summary>
    internal class RowReader
    {
        private readonly List<object> rows = new List<object>();

        public RowReader(object source)
        {
            if (source is DataTable) source = ((DataTable)source).DefaultView;
            if (source is IEnumerable && !(source is string))
                foreach (object o in (IEnumerable)source) rows.Add(o);
        }

        public int Count { get { return rows.Count; } }
        public object this[int i] { get { return rows[i]; } }

        /// <summary>The field's value, or null when the row has no such field.</summary>
        public object Value(object row, string field)
        {
            DataRowView view = row as DataRowView;
            if (view != null) return view.Row.Table.Columns.Contains(field) ? view[field] : null;
            DataRow dataRow = row as DataRow;
            if (dataRow != null) return dataRow.Table.Columns.Contains(field) ? dataRow[field] : null;
            Type t = row.GetType();
            FieldInfo f = t.GetField(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (f != null) return f.GetValue(row) ?? "";
            PropertyInfo p = t.GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return p != null ? p.GetValue(row, null) ?? "" : null;
        }
    }

    internal static class XmlExtensions
    {
        public static IEnumerable<XmlElement> OfType(this XmlNodeList nodes)
        {
            foreach (XmlNode n in nodes) if (n is XmlElement) yield return (XmlElement)n;
        }
    }
}

namespace DataDynamics.ActiveReports.ToolBoxClassLib
{
}
