// Stand-in for SpreadsheetLight's SLDocument (an .xlsx writer): keeps the worksheets, cells,
// styles, merges, column widths, row heights and page settings the program sets, and SaveAs
// writes them as a real .xlsx through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
    public class SLDocumentProperties
    {
        public string Title { get; set; }
        public string Creator { get; set; }
        public string Description { get; set; }
        public string ContentStatus { get; set; }
    }

    public class SLDocument : IDisposable
    {
        public const string DefaultFirstSheetName = "Sheet1";

        private class CellData
        {
            public object Value;
            public SLStyle Style;
        }

        private class SheetData
        {
            public string Name;
            public readonly Dictionary<long, CellData> Cells = new Dictionary<long, CellData>();
            public readonly List<int[]> Merges = new List<int[]>();
            public readonly SortedDictionary<int, double> ColumnWidths = new SortedDictionary<int, double>();
            public readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
            public SLPageSettings PageSettings;

            public CellData Cell(int row, int col)
            {
                long key = ((long)row << 20) | (uint)col;
                CellData c;
                if (!Cells.TryGetValue(key, out c)) { c = new CellData(); Cells[key] = c; }
                return c;
            }
        }

        private readonly List<SheetData> sheets = new List<SheetData>();
        private SheetData current;

        public SLDocument()
        {
            DocumentProperties = new SLDocumentProperties();
            current = new SheetData { Name = DefaultFirstSheetName };
            sheets.Add(current);
        }

        public SLDocumentProperties DocumentProperties { get; set; }

        public SLStyle CreateStyle() { return new SLStyle(); }

        private SheetData Find(string name)
        {
            return sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private SheetData Current()
        {
            if (current == null) { current = new SheetData { Name = DefaultFirstSheetName }; sheets.Add(current); }
            return current;
        }

        /// <summary>Adds a worksheet and makes it the current one; false if the name is taken or empty.</summary>
        public bool AddWorksheet(string worksheetName)
        {
            if (string.IsNullOrEmpty(worksheetName) || Find(worksheetName) != null) return false;
            current = new SheetData { Name = worksheetName };
            sheets.Add(current);
            return true;
        }

        public bool DeleteWorksheet(string worksheetName)
        {
            SheetData s = Find(worksheetName);
            if (s == null) return false;
            sheets.Remove(s);
            if (current == s) current = sheets.Count > 0 ? sheets[sheets.Count - 1] : null;
            return true;
        }

        /// <summary>Moves a worksheet to a 1-based position.</summary>
        public bool MoveWorksheet(string worksheetName, int position)
        {
            SheetData s = Find(worksheetName);
            if (s == null || position < 1 || position > sheets.Count) return false;
            sheets.Remove(s);
            sheets.Insert(position - 1, s);
            return true;
        }

        public bool RenameWorksheet(string existingWorksheetName, string newWorksheetName)
        {
            SheetData s = Find(existingWorksheetName);
            if (s == null || string.IsNullOrEmpty(newWorksheetName)) return false;
            SheetData other = Find(newWorksheetName);
            if (other != null && other != s) return false;
            s.Name = newWorksheetName;
            return true;
        }

        public bool SetCellValue(int rowIndex, int columnIndex, string data) { return Set(rowIndex, columnIndex, data); }
        public bool SetCellValue(int rowIndex, int columnIndex, double data) { return Set(rowIndex, columnIndex, data); }
        public bool SetCellValue(int rowIndex, int columnIndex, decimal data) { return Set(rowIndex, columnIndex, data); }
        public bool SetCellValue(int rowIndex, int columnIndex, int data) { return Set(rowIndex, columnIndex, data); }
        public bool SetCellValue(int rowIndex, int columnIndex, DateTime data) { return Set(rowIndex, columnIndex, data); }

        private bool Set(int row, int col, object value)
        {
            if (row < 1 || col < 1) return false;
            Current().Cell(row, col).Value = value;
            return true;
        }

        public bool SetCellStyle(int rowIndex, int columnIndex, SLStyle style)
        {
            if (rowIndex < 1 || columnIndex < 1 || style == null) return false;
            Current().Cell(rowIndex, columnIndex).Style = style.Clone();
            return true;
        }

        public bool SetCellStyle(int startRowIndex, int startColumnIndex, int endRowIndex, int endColumnIndex, SLStyle style)
        {
            if (style == null) return false;
            int r1 = Math.Min(startRowIndex, endRowIndex), r2 = Math.Max(startRowIndex, endRowIndex);
            int c1 = Math.Min(startColumnIndex, endColumnIndex), c2 = Math.Max(startColumnIndex, endColumnIndex);
            if (r1 < 1 || c1 < 1) return false;
            SLStyle copy = style.Clone();
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    Current().Cell(r, c).Style = copy;
            return true;
        }

        public bool MergeWorksheetCells(int startRowIndex, int startColumnIndex, int endRowIndex, int endColumnIndex)
        {
            int r1 = Math.Min(startRowIndex, endRowIndex), r2 = Math.Max(startRowIndex, endRowIndex);
            int c1 = Math.Min(startColumnIndex, endColumnIndex), c2 = Math.Max(startColumnIndex, endColumnIndex);
            if (r1 < 1 || c1 < 1 || (r1 == r2 && c1 == c2)) return false;
            SheetData s = Current();
            // overlapping merges are refused, as Excel would not open the file
            foreach (int[] m in s.Merges)
                if (r1 <= m[2] && m[0] <= r2 && c1 <= m[3] && m[1] <= c2) return false;
            s.Merges.Add(new[] { r1, c1, r2, c2 });
            return true;
        }

        /// <summary>Column width in characters.</summary>
        public bool SetColumnWidth(int columnIndex, double columnWidth)
        {
            if (columnIndex < 1) return false;
            Current().ColumnWidths[columnIndex] = columnWidth;
            return true;
        }

        /// <summary>Row height in points.</summary>
        public bool SetRowHeight(int rowIndex, double rowHeight)
        {
            if (rowIndex < 1) return false;
            Current().RowHeights[rowIndex] = rowHeight;
            return true;
        }

        public bool SetRowHeight(int startRowIndex, int endRowIndex, double rowHeight)
        {
            bool ok = true;
            for (int r = Math.Min(startRowIndex, endRowIndex); r <= Math.Max(startRowIndex, endRowIndex); r++)
                ok &= SetRowHeight(r, rowHeight);
            return ok;
        }

        public void AutoFitRow(int rowIndex) { AutoFitRow(rowIndex, rowIndex); }

        /// <summary>Sets each row's height from its content: the number of text lines a cell needs
        /// in its (merged) width, times the line height of its font.</summary>
        public void AutoFitRow(int startRowIndex, int endRowIndex)
        {
            SheetData s = Current();
            for (int r = Math.Min(startRowIndex, endRowIndex); r <= Math.Max(startRowIndex, endRowIndex); r++)
            {
                double height = 0;
                foreach (KeyValuePair<long, CellData> kv in s.Cells)
                {
                    int row = (int)(kv.Key >> 20), col = (int)(kv.Key & 0xFFFFF);
                    if (row != r || kv.Value.Value == null) continue;
                    SLStyle st = kv.Value.Style ?? new SLStyle();
                    string text = FormatForWidth(kv.Value.Value);
                    double width = 0; int cTo = col;
                    foreach (int[] m in s.Merges)
                        if (m[0] <= r && r <= m[2] && m[1] == col) cTo = m[3];
                    for (int c = col; c <= cTo; c++) width += s.ColumnWidths.ContainsKey(c) ? s.ColumnWidths[c] : 8.43;
                    double charsPerLine = Math.Max(1, width * 11.0 / Math.Max(1, st.FontSize));
                    int lines = 0;
                    foreach (string part in text.Split('\n'))
                        lines += st.Alignment.WrapText ? Math.Max(1, (int)Math.Ceiling(part.Length / charsPerLine)) : 1;
                    height = Math.Max(height, lines * st.FontSize * 1.3 + 2);
                }
                if (height > 0) s.RowHeights[r] = Math.Min(409, height);
                else s.RowHeights.Remove(r);
            }
        }

        private static string FormatForWidth(object v)
        {
            if (v is double) return ((double)v).ToString("0.00", CultureInfo.InvariantCulture);
            if (v is decimal) return ((decimal)v).ToString("0.00", CultureInfo.InvariantCulture);
            if (v is DateTime) return "00.00.0000";
            return Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
        }

        public void SetPageSettings(SLPageSettings pageSettings, string worksheetName)
        {
            SheetData s = Find(worksheetName);
            if (s != null && pageSettings != null) s.PageSettings = pageSettings.Clone();
        }

        public void SaveAs(string fileName)
        {
            if (sheets.Count == 0) sheets.Add(new SheetData { Name = DefaultFirstSheetName });
            XlsxWriter.Write(fileName, sheets.Select(s => new XlsxWriter.Sheet
            {
                Name = s.Name,
                Cells = s.Cells.Select(kv => new XlsxWriter.Cell { Row = (int)(kv.Key >> 20), Col = (int)(kv.Key & 0xFFFFF), Value = kv.Value.Value, Style = kv.Value.Style }).ToList(),
                Merges = s.Merges,
                ColumnWidths = s.ColumnWidths,
                RowHeights = s.RowHeights,
                PageSettings = s.PageSettings
            }).ToList(), DocumentProperties);
        }

        /// <summary>
        /// Dispose does nothing in this stub, because every sheet lives in plain in-memory lists
        /// until SaveAs writes the file.
        /// </summary>
        public void Dispose() { }
    }
}
