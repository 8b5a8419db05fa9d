// Stand-in for PerpetuumSoft.Reporting.Rendering (SharpShooter Reports renderer). The original
// lays a template out on pages; this stand-in renders plainly: each data band becomes a table
// (header captions, one row per data row, footer totals) and every other text box a text field.
// Without a template every bound data source is shown as it is (each table's rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Rendering
{
    /// <summary>Base type of report scripts; the stand-in runs no scripts.</summary>
    public class ReportScriptBase { }

    /// <summary>The plain content of a prepared report.</summary>
    internal class RenderedReport
    {
        public string Title;
        public readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        public readonly List<DataTable> Tables = new List<DataTable>();
    }

    internal static class Renderer
    {
        public static Document Render(Document template, ObjectPointerCollection sources, string title)
        {
            RenderedReport rep = new RenderedReport { Title = title };
            bool hasBands = template != null && template.Pages.Any(p => Walk(p).OfType<DataBand>().Any());
            if (hasBands)
            {
                foreach (Page page in template.Pages)
                    RenderContainer(page, sources, rep, null);
                // a template whose bands find none of their tables in the bound data: show the data itself
                bool anyTable = template.Pages.SelectMany(p => Walk(p).OfType<DataBand>()).Any(b => ResolveTable(b.DataSource, sources) != null);
                if (!anyTable)
                    foreach (KeyValuePair<string, object> src in sources)
                        AddSource(src.Key, src.Value, rep);
            }
            else
            {
                if (template != null)
                    foreach (Page page in template.Pages)
                        RenderContainer(page, sources, rep, null);
                foreach (KeyValuePair<string, object> src in sources)
                    AddSource(src.Key, src.Value, rep);
            }
            Document doc = new Document();
            doc.Name = template != null ? template.Name : title;
            doc.IsTemplate = false;
            doc.Rendered = rep;
            return doc;
        }

        private static IEnumerable<ReportControl> Walk(ContainerControl c)
        {
            foreach (ReportControl child in c.Controls)
            {
                yield return child;
                ContainerControl cc = child as ContainerControl;
                if (cc != null && !(child is TextBox))
                    foreach (ReportControl g in Walk(cc)) yield return g;
            }
        }

        // ---- plain rendering of data sources ----
        private static void AddSource(string name, object value, RenderedReport rep)
        {
            if (value == null) return;
            DataSet ds = value as DataSet;
            if (ds != null)
            {
                foreach (DataTable t in ds.Tables) AddTable(name + "." + t.TableName, t, rep);
                return;
            }
            DataTable dt = value as DataTable;
            if (dt != null) { AddTable(name + "." + dt.TableName, dt, rep); return; }
            DataView dv = value as DataView;
            if (dv != null) { AddTable(name, dv.ToTable(), rep); return; }
            if (value is IEnumerable && !(value is string))
            {
                AddTable(name, ListToTable((IEnumerable)value), rep);
                return;
            }
            AddTable(name, ListToTable(new object[] { value }), rep);
        }

        private static void AddTable(string name, DataTable t, RenderedReport rep)
        {
            DataTable copy = !string.IsNullOrEmpty(t.DefaultView.Sort) || !string.IsNullOrEmpty(t.DefaultView.RowFilter) ? t.DefaultView.ToTable() : t.Copy();
            copy.TableName = name;
            rep.Tables.Add(copy);
        }

        private static DataTable ListToTable(IEnumerable items)
        {
            DataTable t = new DataTable();
            List<MemberInfo> members = null;
            foreach (object item in items)
            {
                if (item == null) continue;
                if (members == null)
                {
                    members = new List<MemberInfo>();
                    Type type = item.GetType();
                    if (type.IsPrimitive || item is string || item is decimal || item is DateTime)
                        t.Columns.Add("Value", typeof(string));
                    else
                    {
                        foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                            if (p.GetIndexParameters().Length == 0 && p.CanRead) { members.Add(p); t.Columns.Add(p.Name, typeof(string)); }
                        foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                        { members.Add(f); t.Columns.Add(f.Name, typeof(string)); }
                    }
                }
                DataRow row = t.NewRow();
                if (members.Count == 0 && t.Columns.Count == 1) row[0] = Convert.ToString(item, CultureInfo.CurrentCulture);
                for (int i = 0; i < members.Count; i++)
                {
                    object v;
                    try { v = members[i] is PropertyInfo ? ((PropertyInfo)members[i]).GetValue(item, null) : ((FieldInfo)members[i]).GetValue(item); }
                    catch (Exception ex) { v = ex.GetBaseException().Message; }
                    row[i] = Convert.ToString(v, CultureInfo.CurrentCulture);
                }
                t.Rows.Add(row);
            }
            return t;
        }

        // ---- rendering of a template ----
        private static void RenderContainer(ContainerControl container, ObjectPointerCollection sources, RenderedReport rep, BandContext ctx)
        {
            foreach (ReportControl c in container.Controls)
            {
                DataBand band = c as DataBand;
                if (band != null) { RenderBand(band, sources, rep, ctx); continue; }
                TextBox tb = c as TextBox;
                if (tb != null)
                {
                    rep.Fields.Add(new KeyValuePair<string, string>(tb.Name ?? "", Evaluate(tb, ctx)));
                    continue;
                }
                ContainerControl cc = c as ContainerControl;
                if (cc != null) RenderContainer(cc, sources, rep, ctx);
            }
        }

        internal class BandContext
        {
            public DataBand Band;
            public DataTable Table;
            public DataRow Row;
            public int LineNumber;
            public BandContext Outer;
        }

        private static DataTable ResolveTable(string dataSource, ObjectPointerCollection sources)
        {
            if (string.IsNullOrEmpty(dataSource)) return null;
            string srcName = dataSource, rest = null;
            int dot = dataSource.IndexOf('.');
            if (dot >= 0) { srcName = dataSource.Substring(0, dot); rest = dataSource.Substring(dot + 1); }
            object src = sources[srcName];
            if (src == null && rest != null)
            {
                // a band that names the data set by another name: take the table from whichever
                // bound DataSet holds it
                foreach (KeyValuePair<string, object> kv in sources)
                {
                    DataSet any = kv.Value as DataSet;
                    if (any != null && any.Tables.Contains(rest)) return any.Tables[rest];
                }
            }
            DataSet ds = src as DataSet;
            if (ds != null) return rest != null && ds.Tables.Contains(rest) ? ds.Tables[rest] : (rest == null && ds.Tables.Count > 0 ? ds.Tables[0] : null);
            DataTable dt = src as DataTable;
            if (dt != null) return dt;
            if (src is IEnumerable && !(src is string)) return ListToTable((IEnumerable)src);
            if (src != null) return ListToTable(new object[] { src });
            return null;
        }

        private static bool SameColumn(ReportControl a, ReportControl b)
        {
            const double eps = 6; // internal units (1/50 inch)
            return Math.Abs(a.Location.X - b.Location.X) < eps && a.Size.X <= b.Size.X + eps;
        }

        private static IEnumerable<DataRow> Rows(DataTable t)
        {
            if (t == null) yield break;
            if (!string.IsNullOrEmpty(t.DefaultView.Sort) || !string.IsNullOrEmpty(t.DefaultView.RowFilter))
            {
                foreach (DataRowView v in t.DefaultView) yield return v.Row;
                yield break;
            }
            foreach (DataRow r in t.Rows)
                if (r.RowState != DataRowState.Deleted) yield return r;
        }

        private static void RenderBand(DataBand band, ObjectPointerCollection sources, RenderedReport rep, BandContext outer)
        {
            DataTable src = ResolveTable(band.DataSource, sources);
            List<TextBox> headers = new List<TextBox>(), details = new List<TextBox>(), footers = new List<TextBox>();
            List<DataBand> inner = new List<DataBand>();
            foreach (ReportControl c in band.Controls)
            {
                if (c is Header) headers.AddRange(((Header)c).Controls.OfType<TextBox>());
                else if (c is Detail) details.AddRange(((Detail)c).Controls.OfType<TextBox>());
                else if (c is Footer) footers.AddRange(((Footer)c).Controls.OfType<TextBox>());
                else if (c is DataBand) inner.Add((DataBand)c);
                else if (c is TextBox) details.Add((TextBox)c);
            }
            details = details.OrderBy(t => t.Location.X).ToList();

            // Column captions: the header boxes that stand over a detail box (same left edge, not
            // wider), top to bottom; the other header boxes (titles) become text fields.
            DataTable result = new DataTable(band.Name ?? band.DataSource ?? "band");
            HashSet<TextBox> usedHeaders = new HashSet<TextBox>();
            for (int i = 0; i < details.Count; i++)
            {
                List<TextBox> over = headers.Where(h => SameColumn(h, details[i])).OrderBy(h => h.Location.Y).ToList();
                foreach (TextBox h in over) usedHeaders.Add(h);
                string caption = string.Join(" ", over.Select(h => Evaluate(h, outer)).Where(x => !string.IsNullOrEmpty(x)).ToArray());
                if (caption.Length == 0) caption = !string.IsNullOrEmpty(details[i].Name) ? details[i].Name : "Column" + (i + 1);
                string colName = caption;
                int n = 1;
                while (colName.Length == 0 || result.Columns.Contains(colName)) colName = caption + "_" + (n++);
                result.Columns.Add(colName, typeof(string));
            }
            foreach (TextBox h in headers.OrderBy(h => h.Location.Y).ThenBy(h => h.Location.X))
                if (!usedHeaders.Contains(h))
                    rep.Fields.Add(new KeyValuePair<string, string>(h.Name ?? "", Evaluate(h, outer)));

            BandContext ctx = new BandContext { Band = band, Table = src, Outer = outer };
            int line = 0;
            foreach (DataRow r in Rows(src))
            {
                ctx.Row = r; ctx.LineNumber = ++line;
                DataRow outRow = result.NewRow();
                for (int i = 0; i < details.Count; i++) outRow[i] = Evaluate(details[i], ctx);
                result.Rows.Add(outRow);
            }
            ctx.Row = null;

            // Footer boxes that stand under a column make a totals row; the others are text fields.
            DataRow totals = null;
            foreach (TextBox f in footers.OrderBy(f => f.Location.Y).ThenBy(f => f.Location.X))
            {
                int col = details.FindIndex(d => Math.Abs(d.Location.X - f.Location.X) < 6);
                string value = Evaluate(f, ctx);
                if (col >= 0 && details.Count > 0)
                {
                    if (totals == null) totals = result.NewRow();
                    totals[col] = string.IsNullOrEmpty(Convert.ToString(totals[col])) ? value : totals[col] + " " + value;
                }
                else
                    rep.Fields.Add(new KeyValuePair<string, string>(f.Name ?? "", value));
            }
            if (totals != null) result.Rows.Add(totals);
            if (details.Count > 0) rep.Tables.Add(result);
            foreach (DataBand ib in inner) RenderBand(ib, sources, rep, ctx);
        }

        // ---- expressions ----
        private static string Evaluate(TextBox tb, BandContext ctx)
        {
            string text = tb.Text ?? "";
            foreach (ReportDataBinding b in tb.DataBindings)
            {
                if (b == null || string.IsNullOrEmpty(b.Expression)) continue;
                object v = EvalExpression(b.Expression, ctx);
                if (string.Equals(b.PropertyName, "Value", StringComparison.OrdinalIgnoreCase) || string.Equals(b.PropertyName, "Text", StringComparison.OrdinalIgnoreCase))
                    text = tb.TextFormat != null ? tb.TextFormat.Format(v) : Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            return text;
        }

        /// <summary>Evaluates the expression forms report code uses: string literals joined by '+',
        /// band["COLUMN"], band.LineNumber, band.Sum("aggregate"), PageNumber, numbers.</summary>
        internal static object EvalExpression(string expr, BandContext ctx)
        {
            List<string> parts = SplitTopLevel(expr.Trim(), '+');
            if (parts.Count > 1)
            {
                object acc = null;
                foreach (string p in parts)
                {
                    object v = EvalTerm(p.Trim(), ctx);
                    if (acc == null) acc = v;
                    else if (IsNumber(acc) && IsNumber(v)) acc = Convert.ToDouble(acc, CultureInfo.InvariantCulture) + Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    else acc = Convert.ToString(acc, CultureInfo.CurrentCulture) + Convert.ToString(v, CultureInfo.CurrentCulture);
                }
                return acc;
            }
            return EvalTerm(expr.Trim(), ctx);
        }

        private static bool IsNumber(object v)
        {
            return v is double || v is int || v is decimal || v is long || v is float || v is short;
        }

        private static object EvalTerm(string t, BandContext ctx)
        {
            if (t.Length == 0) return "";
            if (t.StartsWith("(") && t.EndsWith(")")) return EvalExpression(t.Substring(1, t.Length - 2), ctx);
            bool toStr = false;
            if (t.EndsWith(".ToString()")) { t = t.Substring(0, t.Length - ".ToString()".Length); toStr = true; }
            object v = EvalAtom(t, ctx);
            return toStr ? Convert.ToString(v, CultureInfo.CurrentCulture) : v;
        }

        private static object EvalAtom(string t, BandContext ctx)
        {
            if (t.StartsWith("\"") && t.EndsWith("\"") && t.Length >= 2)
                return t.Substring(1, t.Length - 2).Replace("\\\"", "\"").Replace("\\n", "\n");
            double d;
            if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            // PageNumber and PageCount always give 1 in this stub, which lays out no pages, while
            // the library's renderer gives the current page's number and the total page count.
            if (t == "PageNumber" || t == "PageCount") return 1;
            if (t == "Now" || t == "DateTime.Now") return DateTime.Now;
            int br = t.IndexOf('[');
            if (br > 0 && t.EndsWith("]"))
            {
                string bandName = t.Substring(0, br).Trim();
                string col = t.Substring(br + 1, t.Length - br - 2).Trim().Trim('"');
                BandContext c = FindBand(bandName, ctx);
                if (c != null && c.Row != null && c.Row.Table.Columns.Contains(col)) return c.Row[col];
                return null;
            }
            int dot = t.IndexOf('.');
            if (dot > 0)
            {
                string bandName = t.Substring(0, dot);
                string member = t.Substring(dot + 1);
                BandContext c = FindBand(bandName, ctx);
                if (c != null)
                {
                    if (member == "LineNumber") return c.LineNumber;
                    if (member.StartsWith("Sum(") && member.EndsWith(")"))
                        return Sum(c, member.Substring(4, member.Length - 5).Trim().Trim('"'));
                }
            }
            return t;
        }

        private static BandContext FindBand(string name, BandContext ctx)
        {
            for (BandContext c = ctx; c != null; c = c.Outer)
                if (c.Band != null && string.Equals(c.Band.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
            return ctx;
        }

        private static object Sum(BandContext c, string aggName)
        {
            Aggregate agg = c.Band.Aggregates.FirstOrDefault(a => string.Equals(a.Name, aggName, StringComparison.OrdinalIgnoreCase));
            if (agg == null || c.Table == null) return 0.0;
            double sum = 0;
            BandContext row = new BandContext { Band = c.Band, Table = c.Table, Outer = c.Outer };
            int line = 0;
            foreach (DataRow r in c.Table.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                row.Row = r; row.LineNumber = ++line;
                object v = EvalExpression(agg.Expression ?? "", row);
                double d;
                if (v == null || v == DBNull.Value) continue;
                if (IsNumber(v)) sum += Convert.ToDouble(v, CultureInfo.InvariantCulture);
                else if (double.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) sum += d;
            }
            return sum;
        }

        private static List<string> SplitTopLevel(string s, char sep)
        {
            List<string> parts = new List<string>();
            int depth = 0; bool inStr = false; int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                if (inStr) { if (ch == '\\') i++; else if (ch == '"') inStr = false; continue; }
                if (ch == '"') inStr = true;
                else if (ch == '(' || ch == '[') depth++;
                else if (ch == ')' || ch == ']') depth--;
                else if (ch == sep && depth == 0) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(s.Substring(start));
            return parts;
        }
    }

    /// <summary>Writes a prepared document as text: title, text fields, then each table
    /// (captions and rows, values separated by ';').</summary>
    internal static class TextWriterExport
    {
        public static void Write(Document document, string fileName)
        {
            RenderedReport rep = document != null ? document.Rendered : null;
            using (StreamWriter w = new StreamWriter(fileName, false, new UTF8Encoding(true)))
            {
                if (rep == null) return;
                w.WriteLine(Cell(rep.Title));
                foreach (KeyValuePair<string, string> f in rep.Fields)
                    if (!string.IsNullOrEmpty(f.Value)) w.WriteLine(Cell(f.Key) + ";" + Cell(f.Value));
                foreach (DataTable t in rep.Tables)
                {
                    w.WriteLine();
                    w.WriteLine(Cell(t.TableName));
                    w.WriteLine(string.Join(";", t.Columns.Cast<DataColumn>().Select(c => Cell(c.ColumnName))));
                    foreach (DataRow r in t.Rows)
                        w.WriteLine(string.Join(";", r.ItemArray.Select(v => Cell(FormatValue(v)))));
                }
            }
        }

        internal static string FormatValue(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            if (v is DateTime) { DateTime d = (DateTime)v; return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString(); }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        private static string Cell(string s)
        {
            if (s == null) return "";
            if (s.IndexOfAny(new[] { ';', '"', '\n', '\r' }) >= 0) return "\"" + s.Replace("\"", "\"\"") + "\"";
            return s;
        }
    }
}
