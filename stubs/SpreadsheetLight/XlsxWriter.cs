// Part of the SpreadsheetLight stand-in: writes the collected workbook as an .xlsx package
// with DocumentFormat.OpenXml (styles, shared strings, merges, columns, rows, page setup).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
    internal static class XlsxWriter
    {
        internal class Cell { public int Row, Col; public object Value; public SLStyle Style; }

        internal class Sheet
        {
            public string Name;
            public List<Cell> Cells;
            public List<int[]> Merges;
            public SortedDictionary<int, double> ColumnWidths;
            public Dictionary<int, double> RowHeights;
            public SLPageSettings PageSettings;
        }

        private class StyleTable
        {
            public readonly List<string> FontKeys = new List<string>();
            public readonly List<Font> Fonts = new List<Font>();
            public readonly List<string> BorderKeys = new List<string>();
            public readonly List<Border> Borders = new List<Border>();
            public readonly Dictionary<string, uint> NumFmts = new Dictionary<string, uint>();
            public readonly Dictionary<string, uint> XfKeys = new Dictionary<string, uint>();
            public readonly List<CellFormat> Xfs = new List<CellFormat>();

            public StyleTable()
            {
                FontIndex(new SLStyle());
                BorderIndex(new SLStyle());
                Xfs.Add(new CellFormat { NumberFormatId = 0, FontId = 0, FillId = 0, BorderId = 0, FormatId = 0 });
                XfKeys[new SLStyle().Key() + "#"] = 0;
            }

            private uint FontIndex(SLStyle s)
            {
                string k = s.FontKey();
                int i = FontKeys.IndexOf(k);
                if (i >= 0) return (uint)i;
                Font f = new Font();
                if (s.Bold) f.Append(new Bold());
                f.Append(new FontSize { Val = s.FontSize });
                f.Append(new FontName { Val = s.FontName });
                f.Append(new FontFamilyNumbering { Val = 2 });
                FontKeys.Add(k); Fonts.Add(f);
                return (uint)(Fonts.Count - 1);
            }

            private static T Line<T>(BorderStyleValues? style, SLThemeColorIndexValues color) where T : BorderPropertiesType, new()
            {
                T line = new T();
                if (style.HasValue)
                {
                    line.Style = style.Value;
                    // Theme colours are written here as fixed RGB values, white for Light1Color
                    // and black for anything else, not as references into the workbook theme.
                    line.Append(new Color { Rgb = color == SLThemeColorIndexValues.Light1Color ? "FFFFFFFF" : "FF000000" });
                }
                return line;
            }

            private uint BorderIndex(SLStyle s)
            {
                string k = s.BorderKey();
                int i = BorderKeys.IndexOf(k);
                if (i >= 0) return (uint)i;
                SLBorder b = s.Border;
                Border border = new Border(
                    Line<LeftBorder>(b.Left, b.LeftColor),
                    Line<RightBorder>(b.Right, b.RightColor),
                    Line<TopBorder>(b.Top, b.TopColor),
                    Line<BottomBorder>(b.Bottom, b.BottomColor),
                    new DiagonalBorder());
                BorderKeys.Add(k); Borders.Add(border);
                return (uint)(Borders.Count - 1);
            }

            private uint NumFmtId(string code)
            {
                if (string.IsNullOrEmpty(code)) return 0;
                if (code == "0.00") return 2;
                if (code == "0") return 1;
                uint id;
                if (!NumFmts.TryGetValue(code, out id)) { id = (uint)(164 + NumFmts.Count); NumFmts[code] = id; }
                return id;
            }

            /// <summary>Index of the cell format; a date without a format code gets the short date format.</summary>
            public uint XfIndex(SLStyle s, bool isDate)
            {
                if (s == null) s = new SLStyle();
                string key = s.Key() + "#" + (isDate && string.IsNullOrEmpty(s.FormatCode) ? "date" : "");
                uint idx;
                if (XfKeys.TryGetValue(key, out idx)) return idx;
                uint numFmt = isDate && string.IsNullOrEmpty(s.FormatCode) ? 14u : NumFmtId(s.FormatCode);
                CellFormat xf = new CellFormat
                {
                    NumberFormatId = numFmt,
                    FontId = FontIndex(s),
                    FillId = 0,
                    BorderId = BorderIndex(s),
                    FormatId = 0,
                    ApplyNumberFormat = numFmt != 0,
                    ApplyFont = true,
                    ApplyBorder = true
                };
                if (s.Alignment.Horizontal.HasValue || s.Alignment.Vertical.HasValue || s.Alignment.WrapText)
                {
                    Alignment a = new Alignment();
                    if (s.Alignment.Horizontal.HasValue) a.Horizontal = s.Alignment.Horizontal.Value;
                    if (s.Alignment.Vertical.HasValue) a.Vertical = s.Alignment.Vertical.Value;
                    if (s.Alignment.WrapText) a.WrapText = true;
                    xf.Append(a);
                    xf.ApplyAlignment = true;
                }
                Xfs.Add(xf);
                idx = (uint)(Xfs.Count - 1);
                XfKeys[key] = idx;
                return idx;
            }

            public Stylesheet Build()
            {
                Stylesheet ss = new Stylesheet();
                if (NumFmts.Count > 0)
                {
                    NumberingFormats nf = new NumberingFormats { Count = (uint)NumFmts.Count };
                    foreach (KeyValuePair<string, uint> kv in NumFmts.OrderBy(k => k.Value))
                        nf.Append(new NumberingFormat { NumberFormatId = kv.Value, FormatCode = kv.Key });
                    ss.Append(nf);
                }
                ss.Append(new Fonts(Fonts.Select(f => (OpenXmlElement)f.CloneNode(true))) { Count = (uint)Fonts.Count });
                ss.Append(new Fills(
                    new Fill(new PatternFill { PatternType = PatternValues.None }),
                    new Fill(new PatternFill { PatternType = PatternValues.Gray125 })) { Count = 2 });
                ss.Append(new Borders(Borders.Select(b => (OpenXmlElement)b.CloneNode(true))) { Count = (uint)Borders.Count });
                ss.Append(new CellStyleFormats(new CellFormat { NumberFormatId = 0, FontId = 0, FillId = 0, BorderId = 0 }) { Count = 1 });
                ss.Append(new CellFormats(Xfs.Select(x => (OpenXmlElement)x.CloneNode(true))) { Count = (uint)Xfs.Count });
                ss.Append(new CellStyles(new CellStyle { Name = "Normal", FormatId = 0, BuiltinId = 0 }) { Count = 1 });
                return ss;
            }
        }

        internal static string ColumnName(int col)
        {
            string s = "";
            while (col > 0) { int m = (col - 1) % 26; s = (char)('A' + m) + s; col = (col - 1) / 26; }
            return s;
        }

        private static string Ref(int row, int col) { return ColumnName(col) + row.ToString(CultureInfo.InvariantCulture); }

        public static void Write(string fileName, List<Sheet> sheets, SLDocumentProperties props)
        {
            StyleTable styles = new StyleTable();
            List<string> sharedStrings = new List<string>();
            Dictionary<string, int> sharedIndex = new Dictionary<string, int>();

            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wbPart = doc.AddWorkbookPart();
                wbPart.Workbook = new Workbook();
                Sheets sheetsEl = new Sheets();
                uint sheetId = 1;
                foreach (Sheet s in sheets)
                {
                    WorksheetPart wsPart = wbPart.AddNewPart<WorksheetPart>();
                    wsPart.Worksheet = BuildSheet(s, styles, sharedStrings, sharedIndex);
                    sheetsEl.Append(new DocumentFormat.OpenXml.Spreadsheet.Sheet
                    {
                        Id = wbPart.GetIdOfPart(wsPart),
                        SheetId = sheetId++,
                        Name = s.Name
                    });
                }
                wbPart.Workbook.Append(sheetsEl);

                WorkbookStylesPart stPart = wbPart.AddNewPart<WorkbookStylesPart>();
                stPart.Stylesheet = styles.Build();

                SharedStringTablePart ssPart = wbPart.AddNewPart<SharedStringTablePart>();
                SharedStringTable sst = new SharedStringTable { Count = (uint)sharedStrings.Count, UniqueCount = (uint)sharedStrings.Count };
                foreach (string str in sharedStrings)
                {
                    Text t = new Text(str);
                    if (str.Length > 0 && (char.IsWhiteSpace(str[0]) || char.IsWhiteSpace(str[str.Length - 1]) || str.Contains("\n")))
                        t.Space = SpaceProcessingModeValues.Preserve;
                    sst.Append(new SharedStringItem(t));
                }
                ssPart.SharedStringTable = sst;

                if (props != null)
                {
                    doc.PackageProperties.Title = props.Title;
                    doc.PackageProperties.Creator = props.Creator;
                    doc.PackageProperties.Description = props.Description;
                    doc.PackageProperties.ContentStatus = props.ContentStatus;
                    doc.PackageProperties.Created = DateTime.UtcNow;
                }
            }
        }

        private static Worksheet BuildSheet(Sheet s, StyleTable styles, List<string> sharedStrings, Dictionary<string, int> sharedIndex)
        {
            Worksheet ws = new Worksheet();
            SLPageSettings ps = s.PageSettings;
            if (ps != null && ps.FitToWidth.HasValue)
                ws.Append(new SheetProperties(new PageSetupProperties { FitToPage = true }));

            if (s.ColumnWidths.Count > 0)
            {
                Columns cols = new Columns();
                foreach (KeyValuePair<int, double> kv in s.ColumnWidths)
                    cols.Append(new Column { Min = (uint)kv.Key, Max = (uint)kv.Key, Width = kv.Value, CustomWidth = true });
                ws.Append(cols);
            }

            DocumentFormat.OpenXml.Spreadsheet.SheetData data = new DocumentFormat.OpenXml.Spreadsheet.SheetData();
            IEnumerable<int> rowNumbers = s.Cells.Select(c => c.Row).Concat(s.RowHeights.Keys).Distinct().OrderBy(r => r);
            ILookup<int, Cell> byRow = s.Cells.ToLookup(c => c.Row);
            foreach (int r in rowNumbers)
            {
                Row row = new Row { RowIndex = (uint)r };
                double h;
                if (s.RowHeights.TryGetValue(r, out h)) { row.Height = h; row.CustomHeight = true; }
                foreach (Cell c in byRow[r].OrderBy(c => c.Col))
                {
                    DocumentFormat.OpenXml.Spreadsheet.Cell cell = new DocumentFormat.OpenXml.Spreadsheet.Cell { CellReference = Ref(r, c.Col) };
                    object v = c.Value;
                    uint xf = styles.XfIndex(c.Style, v is DateTime);
                    if (xf != 0) cell.StyleIndex = xf;
                    if (v is string)
                    {
                        string str = (string)v;
                        int idx;
                        if (!sharedIndex.TryGetValue(str, out idx)) { idx = sharedStrings.Count; sharedStrings.Add(str); sharedIndex[str] = idx; }
                        cell.DataType = CellValues.SharedString;
                        cell.CellValue = new CellValue(idx.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (v is DateTime)
                        cell.CellValue = new CellValue(((DateTime)v).ToOADate().ToString("R", CultureInfo.InvariantCulture));
                    else if (v is double)
                    {
                        double d = (double)v;
                        if (double.IsNaN(d) || double.IsInfinity(d)) { cell.DataType = CellValues.Error; cell.CellValue = new CellValue("#NUM!"); }
                        else cell.CellValue = new CellValue(d.ToString("R", CultureInfo.InvariantCulture));
                    }
                    else if (v is decimal)
                        cell.CellValue = new CellValue(((decimal)v).ToString(CultureInfo.InvariantCulture));
                    else if (v is int)
                        cell.CellValue = new CellValue(((int)v).ToString(CultureInfo.InvariantCulture));
                    row.Append(cell);
                }
                data.Append(row);
            }
            ws.Append(data);

            if (s.Merges.Count > 0)
            {
                MergeCells mc = new MergeCells { Count = (uint)s.Merges.Count };
                foreach (int[] m in s.Merges)
                    mc.Append(new MergeCell { Reference = Ref(m[0], m[1]) + ":" + Ref(m[2], m[3]) });
                ws.Append(mc);
            }

            if (ps != null)
            {
                if (ps.PrintHorizontalCentered) ws.Append(new PrintOptions { HorizontalCentered = true });
                ws.Append(new PageMargins
                {
                    Left = ps.LeftMargin, Right = ps.RightMargin, Top = ps.TopMargin, Bottom = ps.BottomMargin,
                    Header = ps.HeaderMargin, Footer = ps.FooterMargin
                });
                // The PaperSize set in SLPageSettings is never read here, so every sheet gets the
                // same fixed paper code.
                PageSetup setup = new PageSetup { PaperSize = 9u, Orientation = ps.Orientation };
                if (ps.Scale.HasValue) setup.Scale = ps.Scale.Value;
                if (ps.FitToWidth.HasValue) { setup.FitToWidth = (uint)Math.Max(0, ps.FitToWidth.Value); setup.FitToHeight = (uint)Math.Max(0, ps.FitToHeight.Value); }
                ws.Append(setup);
            }
            else
                ws.Append(new PageMargins { Left = 0.7, Right = 0.7, Top = 0.75, Bottom = 0.75, Header = 0.3, Footer = 0.3 });
            return ws;
        }
    }
}
