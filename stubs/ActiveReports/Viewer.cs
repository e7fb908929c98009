// Stand-in for the DataDynamics ActiveReports viewer control (DataDynamics.ActiveReports.Viewer and
// its Toolbar): a UserControl that shows a Document's pages, with a toolbar whose tools step
// through the pages and print the document.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using ARDocument = DataDynamics.ActiveReports.Document.Document;
using ToolButton = DataDynamics.ActiveReports.Toolbar.Button;

namespace DataDynamics.ActiveReports.Viewer
{
    public enum ViewType { Normal, ContinuousPage, Multipage }

    public class Viewer : UserControl
    {
        internal const int PreviousPage = 1, NextPage = 2, PrintTool = 3;
        private readonly FlowLayoutPanel toolStrip = new FlowLayoutPanel();
        private readonly Panel pagePanel = new Panel();
        private readonly ReportViewer reportViewer;
        private readonly TableOfContents tableOfContents = new TableOfContents();
        private readonly DataDynamics.ActiveReports.Toolbar.Toolbar toolbar;
        private ARDocument document = new ARDocument();

        public Viewer()
        {
            reportViewer = new ReportViewer(this);
            toolbar = new DataDynamics.ActiveReports.Toolbar.Toolbar(this);
            toolStrip.Dock = DockStyle.Top;
            toolStrip.Height = 30;
            pagePanel.Dock = DockStyle.Fill;
            pagePanel.AutoScroll = true;
            pagePanel.BackColor = Color.DarkGray;
            Controls.Add(pagePanel);
            Controls.Add(toolStrip);
            toolbar.Tools.Add(new ToolButton { Caption = "上一页", Id = PreviousPage });
            toolbar.Tools.Add(new ToolButton { Caption = "下一页", Id = NextPage });
            toolbar.Tools.Add(new ToolButton { Caption = "打印", Id = PrintTool });
        }

        /// <summary>Kept as set; the viewer keeps the size it is given.</summary>
        public override bool AutoSize { get; set; }

        public ARDocument Document
        {
            get { return document; }
            set { document = value ?? new ARDocument(); reportViewer.CurrentPage = 0; }
        }

        public ReportViewer ReportViewer { get { return reportViewer; } }
        public TableOfContents TableOfContents { get { return tableOfContents; } }
        public int TabTitleLength { get; set; }
        public DataDynamics.ActiveReports.Toolbar.Toolbar Toolbar { get { return toolbar; } }

        /// <summary>Lays out the toolbar's tools as buttons.</summary>
        internal void ShowTools()
        {
            toolStrip.Controls.Clear();
            foreach (ToolButton tool in toolbar.Tools)
            {
                System.Windows.Forms.Button b = new System.Windows.Forms.Button();
                // Only the caption and the toolbar font reach the button. ToolTip, ImageIndex and
                // ButtonStyle are ignored here, unlike the ActiveReports toolbar, which shows
                // tooltips and images.
                b.Text = tool.Caption;
                b.AutoSize = true;
                b.Font = toolbar.Font;
                int id = tool.Id;
                b.Click += (s, e) => ToolClicked(id);
                toolStrip.Controls.Add(b);
            }
        }

        private void ToolClicked(int id)
        {
            if (id == PreviousPage && reportViewer.CurrentPage > 0) reportViewer.CurrentPage--;
            else if (id == NextPage && reportViewer.CurrentPage < document.Pages.Count - 1) reportViewer.CurrentPage++;
            else if (id == PrintTool) document.Print(true, false, false);
        }

        /// <summary>Shows the current page (Normal) or every page one below the other.</summary>
        internal void ShowPages()
        {
            pagePanel.Controls.Clear();
            pagePanel.BackColor = reportViewer.BackColor;
            int y = 10;
            for (int i = 0; i < document.Pages.Count; i++)
            {
                if (reportViewer.ViewType == ViewType.Normal && i != reportViewer.CurrentPage) continue;
                PictureBox box = new PictureBox();
                box.Image = document.Pages[i].Image(96f);
                box.Size = box.Image.Size;
                box.Location = new Point(10, y);
                box.BorderStyle = BorderStyle.FixedSingle;
                pagePanel.Controls.Add(box);
                y += box.Height + 10;
            }
        }
    }

    public class ReportViewer
    {
        private readonly Viewer viewer;
        private int currentPage;
        private ViewType viewType;
        private Color backColor = SystemColors.Control;

        internal ReportViewer(Viewer viewer) { this.viewer = viewer; }

        public Color BackColor { get { return backColor; } set { backColor = value; viewer.ShowPages(); } }
        public int CurrentPage { get { return currentPage; } set { currentPage = value; viewer.ShowPages(); } }
        /// <summary>
        /// MultiplePageCols and MultiplePageRows are only stored. ShowPages lists every page one
        /// below the other for both Multipage and ContinuousPage, while the ActiveReports viewer
        /// lays Multipage out as a grid of these columns and rows.
        /// </summary>
        public int MultiplePageCols { get; set; }
        public int MultiplePageRows { get; set; }
        public ViewType ViewType { get { return viewType; } set { viewType = value; viewer.ShowPages(); } }
    }

    public class TableOfContents
    {
        public string Text { get; set; }
        public int Width { get; set; }
    }
}

namespace DataDynamics.ActiveReports.Toolbar
{
    public enum ButtonStyle { Text, Icon, TextAndIcon }

    public class Button
    {
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public int ImageIndex { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public int Id { get; set; }
    }

    public class Toolbar
    {
        private readonly DataDynamics.ActiveReports.Viewer.Viewer viewer;
        private readonly ToolsCollection tools;
        private Font font = SystemFonts.DefaultFont;

        internal Toolbar(DataDynamics.ActiveReports.Viewer.Viewer viewer)
        {
            this.viewer = viewer;
            tools = new ToolsCollection(viewer);
        }

        public Font Font { get { return font; } set { font = value; viewer.ShowTools(); } }
        public ToolsCollection Tools { get { return tools; } }
    }

    public class ToolsCollection : Collection<Button>
    {
        private readonly DataDynamics.ActiveReports.Viewer.Viewer viewer;
        internal ToolsCollection(DataDynamics.ActiveReports.Viewer.Viewer viewer) { this.viewer = viewer; }

        protected override void InsertItem(int index, Button item) { base.InsertItem(index, item); viewer.ShowTools(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); viewer.ShowTools(); }
    }
}
