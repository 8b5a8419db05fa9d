// Stand-in for the remaining PerpetuumSoft.Reporting namespaces (SharpShooter Reports) that the
// program only imports with `using` and takes no type from: each holds one internal placeholder.
namespace PerpetuumSoft.Reporting.Data { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.DataSources { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.DataSchema { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.DataProvider { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.DataProviders { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Preview { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.SmartDocument { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.RichText { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.RDL { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.EmbeddedScripts { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Components.Layers { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Rendering.Integration { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Xls { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Text { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Prt { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Prnx { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Xml { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Image { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Dom { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Document { internal static class NamespaceHolder { } }
namespace PerpetuumSoft.Reporting.Export.Excel.MsExcel2007 { internal static class NamespaceHolder { } }
