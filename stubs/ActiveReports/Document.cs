// Stand-in for the DataDynamics ActiveReports document (DataDynamics.ActiveReports.Document): the
// pages a report's Run draws, and printing them through System.Drawing.Printing to the printer
// named in Printer (the default printer when none is named), on its paper size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Document
{
    public class Document
    {
        private readonly List<Page> pages = new List<Page>();
        private readonly Printer printer = new Printer();

        public Document() : this("") { }
        public Document(string name) { Name = name; }

        public string Name { get; set; }
        public List<Page> Pages { get { return pages; } }
        public Printer Printer { get { return printer; } }

        /// <summary>Prints the pages, optionally after a print dialog and on a thread of its own.</summary>
        public void Print(bool showPrintDialog, bool showProgressDialog, bool usePrintingThread)
        {
            PrintDocument print = new PrintDocument();
            print.DocumentName = Name;
            print.PrinterSettings = printer.PrinterSettings;
            PaperSize paper = printer.CustomPaper;
            if (paper == null && pages.Count > 0)
                paper = new PaperSize("Custom", (int)Math.Round(pages[0].Width * 100), (int)Math.Round(pages[0].Height * 100));
            if (paper != null) print.DefaultPageSettings.PaperSize = paper;
            print.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            if (showPrintDialog)
            {
                PrintDialog dialog = new PrintDialog();
                dialog.Document = print;
                if (dialog.ShowDialog() != DialogResult.OK) return;
            }
            int next = 0;
            print.PrintPage += (s, e) =>
            {
                if (next < pages.Count) pages[next++].Draw(e.Graphics);
                e.HasMorePages = next < pages.Count;
            };
            if (usePrintingThread) new Thread(print.Print).Start();
            else print.Print();
        }
    }

    /// <summary>The printer a document goes to: its name and settings, and the paper.</summary>
    public class Printer
    {
        private PrinterSettings settings = new PrinterSettings();
        private System.Drawing.Printing.PageSettings pageSettings;

        public PrinterSettings PrinterSettings
        {
            get { return settings; }
            set { settings = value; pageSettings = null; }
        }

        public string PrinterName
        {
            get { return settings.PrinterName; }
            set { if (!string.IsNullOrEmpty(value)) settings.PrinterName = value; }
        }

        public System.Drawing.Printing.PageSettings DefaultPageSettings
        {
            get { return pageSettings ?? (pageSettings = new System.Drawing.Printing.PageSettings(settings)); }
        }

        public PaperSize PaperSize
        {
            get { return DefaultPageSettings.PaperSize; }
            set { DefaultPageSettings.PaperSize = value; }
        }

        /// <summary>The paper when a custom size was set on this printer, else null.</summary>
        internal PaperSize CustomPaper
        {
            get { return pageSettings != null && pageSettings.PaperSize.Kind == PaperKind.Custom ? pageSettings.PaperSize : null; }
        }
    }

    /// <summary>One page: its size in inches and what is drawn on it (text and lines, in inches).</summary>
    public class Page
    {
        private readonly List<Action<Graphics, float>> items = new List<Action<Graphics, float>>();
        private static string cjkFamily;
        private static HashSet<string> installed;

        public Page(float width, float height) { Width = width; Height = height; }

        public float Width { get; private set; }
        public float Height { get; private set; }

        internal void AddLine(float x1, float y1, float x2, float y2, float weight)
        {
            items.Add((g, unitsPerInch) =>
            {
                using (Pen pen = new Pen(Color.Black, Math.Max(1f, weight) * unitsPerInch / 96f))
                    g.DrawLine(pen, x1 * unitsPerInch, y1 * unitsPerInch, x2 * unitsPerInch, y2 * unitsPerInch);
            });
        }

        internal void AddText(string text, Font font, RectangleF r, StringAlignment align, StringAlignment lineAlign)
        {
            if (string.IsNullOrEmpty(text)) return;
            float size = font.SizeInPoints;
            string family = Family(font.FontFamily.Name, font.OriginalFontName);
            FontStyle style = font.Style;
            items.Add((g, unitsPerInch) =>
            {
                using (Font f = new Font(family, size, style, GraphicsUnit.Point))
                {
                    // Placed by measuring: text drawn into a layout rectangle does not reach Mono's printer output.
                    SizeF m = g.MeasureString(text, f);
                    float x = r.X * unitsPerInch + (r.Width * unitsPerInch - m.Width) * (int)align / 2f;
                    float y = r.Y * unitsPerInch + (r.Height * unitsPerInch - m.Height) * (int)lineAlign / 2f;
                    g.DrawString(text, f, Brushes.Black, x, y);
                }
            });
        }

        /// <summary>The requested family when installed, else the installed CJK font.</summary>
        private static string Family(string actual, string requested)
        {
            if (installed == null)
            {
                installed = new HashSet<string>();
                foreach (FontFamily f in new InstalledFontCollection().Families) installed.Add(f.Name);
                foreach (string name in new[] { "WenQuanYi Zen Hei", "Noto Sans CJK SC", "Droid Sans Fallback", "AR PL UMing CN" })
                    if (installed.Contains(name)) { cjkFamily = name; break; }
            }
            if (requested != null && installed.Contains(requested)) return requested;
            return cjkFamily ?? actual;
        }

        /// <summary>Prints the page on g from its top-left corner.</summary>
        public void Draw(Graphics g)
        {
            // In points: Mono's printer output places text right only in this unit.
            g.PageUnit = GraphicsUnit.Point;
            Draw(g, 72f);
        }

        private void Draw(Graphics g, float unitsPerInch)
        {
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            foreach (Action<Graphics, float> item in items) item(g, unitsPerInch);
        }

        /// <summary>The page as a picture at the given resolution (dots per inch).</summary>
        public Bitmap Image(float dpi)
        {
            Bitmap image = new Bitmap((int)(Width * dpi), (int)(Height * dpi));
            image.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                Draw(g, dpi);
            }
            return image;
        }
    }
}
