// Stand-in for PerpetuumSoft.Reporting.DOM (SharpShooter Reports document model): the document,
// page, band and text-box types the program builds in code, nothing more (more names here would
// clash with System.Windows.Forms in files that import both).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using PerpetuumSoft.Framework.Drawing;

namespace PerpetuumSoft.Reporting.DOM
{
    public enum ScriptLanguage { VBScript, CSharp }
    public enum PageOrientation { Portrait, Landscape }
    public enum PaperKind { Custom, A3, A4 }

    public class Margins
    {
        public double Left, Right, Top, Bottom;
        public Margins(double left, double right, double top, double bottom)
        {
            Left = left; Right = right; Top = top; Bottom = bottom;
        }
    }

    public class ReportControl
    {
        public string Name { get; set; }
        public Vector Location { get; set; }
        public Vector Size { get; set; }
        public ContainerControl Parent { get; internal set; }
    }

    public class ReportControlCollection : Collection<ReportControl>
    {
        private readonly ContainerControl owner;
        public ReportControlCollection(ContainerControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, ReportControl item)
        {
            if (item != null) item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class ContainerControl : ReportControl
    {
        private ReportControlCollection controls;
        public ReportControlCollection Controls { get { return controls ?? (controls = new ReportControlCollection(this)); } }
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        /// <summary>
        /// GenerateScript is only stored in this stub, and the renderer here never runs it, while
        /// the library runs a control's generate script when the control is rendered.
        /// </summary>
        public string GenerateScript { get; set; }
    }

    public class PageCollection : Collection<Page> { }

    public class Document
    {
        private readonly PageCollection pages = new PageCollection();
        public string Name { get; set; }
        public bool IsTemplate { get; set; }
        public bool DoublePass { get; set; }
        public ScriptLanguage ScriptLanguage { get; set; }
        public PageCollection Pages { get { return pages; } }

        /// <summary>Set on a prepared (rendered) document: what the preview shows and an export writes.</summary>
        internal Rendering.RenderedReport Rendered;
    }

    public class Page : ContainerControl
    {
        public PaperKind PaperKind { get; set; }
        public PageOrientation Orientation { get; set; }
        public Margins Margins { get; set; }
        public Vector CustomSize { get; set; }
    }

    public class PageHeader : ContainerControl { }

    public class Header : ContainerControl
    {
        public bool RepeatEveryColumn { get; set; }
    }

    public class Footer : ContainerControl { }

    public class Detail : ContainerControl { }

    public class Aggregate
    {
        public string Name { get; set; }
        public string Expression { get; set; }
    }

    public class AggregateCollection : Collection<Aggregate> { }

    public class DataBand : ContainerControl
    {
        private readonly AggregateCollection aggregates = new AggregateCollection();
        public string DataSource { get; set; }
        public int ColumnsCount { get; set; }
        public double ColumnsGap { get; set; }
        public AggregateCollection Aggregates { get { return aggregates; } }
    }

    public class ReportDataBinding
    {
        public string PropertyName { get; set; }
        public string Expression { get; set; }
        public ReportDataBinding(string propertyName, string expression)
        {
            PropertyName = propertyName; Expression = expression;
        }
    }

    public class ReportDataBindingCollection : Collection<ReportDataBinding> { }

    public class TextBox : ContainerControl
    {
        private readonly ReportDataBindingCollection dataBindings = new ReportDataBindingCollection();
        public string Text { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public FontDescriptor Font { get; set; }
        public Border Border { get; set; }
        public bool GrowToBottom { get; set; }
        public int Angle { get; set; }
        public ReportDataBindingCollection DataBindings { get { return dataBindings; } }
        public PerpetuumSoft.Framework.Text.TextFormat TextFormat { get; set; }
    }
}
