// Stand-in for Microsoft Excel, the host program that Baobiaozhineng drives through
// Microsoft.Office.Interop.Excel (ExportExcel). Only the members that code calls: a workbook holds
// one sheet of cells; SaveAs writes the cells to the file as plain tab-delimited text (UTF-8),
// one line per row, which Excel and LibreOffice open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0 }

    public enum XlHAlign { xlHAlignCenter = -4108 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public enum XlSaveConflictResolution { xlLocalSessionChanges = 2 }

    public class Application
    {
        public bool Visible;
        public Workbooks Workbooks;

        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>The cells of the active sheet.</summary>
        public Range Cells
        {
            get { return new Range(Workbooks.Active.ActiveSheet as Worksheet, 0, 0); }
        }

        /// <summary>The columns of the active sheet: Columns["A", Type.Missing].</summary>
        public Range Columns
        {
            get { return Cells; }
        }

        public void Quit()
        {
            Workbooks.Clear();
        }
    }

    public class Workbooks : List<Workbook>
    {
        public Workbook Active;

        internal Workbooks()
        {
        }

        public Workbook Add(object Template)
        {
            Active = new Workbook();
            base.Add(Active);
            return Active;
        }
    }

    public class Workbook
    {
        public object ActiveSheet = new Worksheet();

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Worksheet ws = (Worksheet)ActiveSheet;
            int hang = 0, lie = 0;
            foreach (KeyValuePair<int, int> k in ws.Zhi.Keys)
            {
                hang = Math.Max(hang, k.Key);
                lie = Math.Max(lie, k.Value);
            }
            StringBuilder sb = new StringBuilder();
            for (int r = 1; r <= hang; r++)
            {
                for (int c = 1; c <= lie; c++)
                {
                    object v;
                    if (c > 1) sb.Append('\t');
                    if (ws.Zhi.TryGetValue(new KeyValuePair<int, int>(r, c), out v) && v != null) sb.Append(v);
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(Filename.ToString(), sb.ToString(), Encoding.UTF8);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Worksheet
    {
        public XlSheetVisibility Visible = XlSheetVisibility.xlSheetVisible;
        internal Dictionary<KeyValuePair<int, int>, object> Zhi = new Dictionary<KeyValuePair<int, int>, object>();
    }

    /// <summary>
    /// A cell (row and column), a whole column (row 0) or all cells (both 0). As with the real
    /// interop types, the indexer is dynamic: Cells[r, c] = v sets a cell, Columns["A", x] is a column.
    /// </summary>
    public class Range
    {
        Worksheet ws;
        int hang, lie;
        public object ColumnWidth;
        public object HorizontalAlignment;

        internal Range(Worksheet ws, int hang, int lie)
        {
            this.ws = ws;
            this.hang = hang;
            this.lie = lie;
        }

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (RowIndex is string)
                    return new Range(ws, 0, LieHao((string)RowIndex));
                return new Range(ws, Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex));
            }
            set
            {
                Range r = value as Range;
                ws.Zhi[new KeyValuePair<int, int>(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex))] = r != null ? r.Value : value;
            }
        }

        public object Value
        {
            get
            {
                object v;
                ws.Zhi.TryGetValue(new KeyValuePair<int, int>(hang, lie), out v);
                return v;
            }
        }

        static int LieHao(string s)
        {
            int n = 0;
            foreach (char ch in s.ToUpperInvariant())
                n = n * 26 + (ch - 'A' + 1);
            return n;
        }
    }
}
