// Stand-in for PerpetuumSoft.Reporting.Export.* (SharpShooter Reports export filters). The designer
// code only creates the filters and sets their properties; every filter's Export writes the
// prepared report (text fields, then each table's rows) as semicolon-separated text to the file.
using System.ComponentModel;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Export
{
    public class ExtraParameters
    {
        public string InputFormatName { get; set; }
        public string InputFormatVersion { get; set; }
    }

    public class ExportFilter : Component
    {
        public ExportFilter() { }
        public ExportFilter(IContainer container) { if (container != null) container.Add(this); }

        public ExtraParameters ExtraParameters { get; set; }

        /// <summary>Writes a prepared document to fileName (showDialog is ignored).</summary>
        public virtual void Export(PerpetuumSoft.Reporting.DOM.Document document, string fileName, bool showDialog)
        {
            Rendering.TextWriterExport.Write(document, fileName);
        }
    }

    internal static class NamespaceHolder { }
}

namespace PerpetuumSoft.Reporting.Export.Excel
{
    public enum ExportMode { OnePagePerSheet, SaveAsXls, Single, SinglePageOnSingleWorksheetWithLessMemoryConsumption, Xlsx }

    public class ExcelExportFilter : ExportFilter
    {
        public ExcelExportFilter() { }
        public ExcelExportFilter(IContainer container) : base(container) { }
        public float Accuracy { get; set; }
        public ExportMode ExportMode { get; set; }
        public bool KeepAppearance { get; set; }
        public bool WithoutPageBreaks { get; set; }
    }
}

namespace PerpetuumSoft.Reporting.Export.ExcelXml
{
    public class ExcelXmlExportFilter : ExportFilter
    {
        public ExcelXmlExportFilter() { }
        public ExcelXmlExportFilter(IContainer container) : base(container) { }
    }
}

namespace PerpetuumSoft.Reporting.Export.Rtf
{
    public class RtfExportFilter : ExportFilter
    {
        public RtfExportFilter() { }
        public RtfExportFilter(IContainer container) : base(container) { }
        public float Accuracy { get; set; }
    }
}

namespace PerpetuumSoft.Reporting.Export.Pdf
{
    public class PdfExportFilter : ExportFilter
    {
        public PdfExportFilter() { }
        public PdfExportFilter(IContainer container) : base(container) { }
        /// <summary>
        /// Compress, UserPassword and ChangePermissionsPassword are only stored in this stub, and
        /// Export never reads them, so the file is neither compressed nor password-protected,
        /// unlike the library's PDF filter.
        /// </summary>
        public bool Compress { get; set; }
        public string UserPassword { get; set; }
        public string ChangePermissionsPassword { get; set; }
    }
}

namespace PerpetuumSoft.Reporting.Export.OpenXML
{
    public class ExcelExportFilter : ExportFilter
    {
        public ExcelExportFilter() { }
        public ExcelExportFilter(IContainer container) : base(container) { }
        public bool ExportInOnePage { get; set; }
        public bool ExportInLargePage { get; set; }
        public bool ExportWithoutPageDelimeters { get; set; }
    }
}

namespace PerpetuumSoft.Reporting.Export.Html
{
    public class HtmlExportFilter : ExportFilter
    {
        public HtmlExportFilter() { }
        public HtmlExportFilter(IContainer container) : base(container) { }
    }
}

namespace PerpetuumSoft.Reporting.Export.Xps
{
    public class XpsExportFilter : ExportFilter
    {
        public XpsExportFilter() { }
        public XpsExportFilter(IContainer container) : base(container) { }
    }
}

namespace PerpetuumSoft.Reporting.Export.Csv
{
    public class CsvExportFilter : ExportFilter
    {
        public CsvExportFilter() { }
        public CsvExportFilter(IContainer container) : base(container) { }
    }
}
