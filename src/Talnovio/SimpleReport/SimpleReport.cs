using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export.Csv;
using PerpetuumSoft.Reporting.View;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerMainWindow;

namespace Talnovio.SimpleReport
{
    /// <summary>
    /// Page size and orientation a report built in code asks for.
    /// </summary>
    public enum PageParam { A4_PORTRAIT, A4_LANDSCAPE, A3, A3_PORTRAIT }

    /// <summary>
    /// Root of the report façade over the report engine. A report fills its DataSet (initDataSet),
    /// binds it to the ReportManager's data sources under nameDataSource, takes its template
    /// (the file named reportName in the reports folder of the settings, or the document the
    /// report builds in code), prepares it and shows it in the preview window or exports it.
    /// </summary>
    public class SimpleReport
    {
        protected ReportManager reportManager;
        protected string reportName;
        protected string nameDataSource;
        protected object dataSource;
        protected Form form;
        protected FilterModel fdm;
        protected ManagerConnectionSystem managerConnection;
        protected DataSet DataSet;

        // Layout of a template built in code (setReportDocTemplateVariable / createDocument); all
        // lengths are in centimetres.
        protected PageParam pageSizeParam = PageParam.A4_PORTRAIT;
        protected float wideStr;
        protected float textBoxHeight;
        protected float begPos;
        protected float linePos;
        protected float simpleStep;
        protected float witdth;
        protected float simpleWidth;
        protected float doubleWidth;
        protected float fontHeaderSize;
        protected string fontHeaderName;
        protected Font fontHeader;
        protected float fontTextSize;
        protected string fontTextName;
        protected Font fontText;
        protected Border borderHeader;
        protected Border borderText;

        public SimpleReport(string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
        {
            this.reportName = repName;
            this.reportManager = reportManager ?? new ReportManager();
            this.nameDataSource = nameDataSource;
            this.dataSource = dataSource;
            this.form = ownerForm;
            this.DataSet = dataSource as DataSet ?? new DataSet(nameDataSource ?? "REPDS");
        }

        public SimpleReport(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager,
            string nameDataSource, object dataSource, Form ownerForm)
            : this(repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
            this.managerConnection = manConnection;
            this.fdm = fdm;
        }

        public virtual void setFilter(FilterModel filter)
        {
            fdm = filter;
        }

        /// <summary>Fills DataSet with the report's tables.</summary>
        protected virtual void initDataSet()
        {
        }

        /// <summary>Builds the template in code (for reports that have one) and hands it to the report slot.</summary>
        public virtual void prepareToRender()
        {
            setReportDocTemplateVariable();
            Document doc;
            createDocument(out doc);
            if (doc != null)
                saveReportDocTemplate(ref reportManager, ref doc);
        }

        /// <summary>Sets the layout values createDocument uses.</summary>
        protected virtual void setReportDocTemplateVariable()
        {
            wideStr = 19f;
            textBoxHeight = 0.5f;
            begPos = .75f;
            linePos = begPos;
            simpleStep = .5f;
            witdth = 2 * simpleStep;
            simpleWidth = 3 * simpleStep;
            doubleWidth = 2 * witdth;
            fontHeaderSize = 9f;
            fontHeaderName = "Times New Roman";
            fontHeader = new Font(fontHeaderName, fontHeaderSize);
            fontTextSize = 8f;
            fontTextName = "Arial";
            fontText = new Font(fontTextName, fontTextSize);
            borderHeader = new Border(new BorderLine(LineStyle.Solid, Color.Black, 1f), new BorderLine(LineStyle.Solid, Color.Black, 1f),
               new BorderLine(LineStyle.Solid, Color.Black, 1f), new BorderLine(LineStyle.Solid, Color.Black, 1f));
            borderText = borderHeader;
        }

        /// <summary>Builds the template in code; null means: use the template file, or show the bound data plainly.</summary>
        protected virtual void createDocument(out Document doc)
        {
            doc = null;
        }

        /// <summary>Stores a template built in code in the first report slot, under the report's file name.</summary>
        protected virtual void saveReportDocTemplate(ref ReportManager reportManager, ref Document doc)
        {
            ReportSlot slot = getReportSlot();
            FileReportSlot fileSlot = slot as FileReportSlot;
            if (fileSlot != null)
                fileSlot.FilePath = getTemplatePath();
            slot.SaveReport(doc);
        }

        /// <summary>Fills the DataSet for a run. Each run starts from an empty DataSet, so that a
        /// report shown twice does not add its rows twice.</summary>
        protected virtual void fillDataSet()
        {
            DataSet = new DataSet(nameDataSource ?? "REPDS");
            initDataSet();
        }

        /// <summary>Called after fillDataSet; reports whose template depends on the data build it here.</summary>
        protected virtual void buildTemplate()
        {
        }

        /// <summary>What is bound under nameDataSource: the filled DataSet, or the data source the
        /// caller gave when the report filled nothing itself.</summary>
        protected virtual object getBoundDataSource()
        {
            if ((DataSet == null || DataSet.Tables.Count == 0) && dataSource != null)
                return dataSource;
            return DataSet;
        }

        protected ReportSlot getReportSlot()
        {
            if (reportManager.Reports.Count == 0)
                reportManager.Reports.Add(new FileReportSlot());
            return reportManager.Reports[0];
        }

        /// <summary>Reports folder of the settings + "\" + the report's file name.</summary>
        protected string getTemplatePath()
        {
            string folder = null;
            try
            {
                folder = new MainWindowManagerSystem().getPathForReports();
            }
            catch (Exception)
            {
                folder = null;
            }
            return folder + "\\" + reportName;
        }

        /// <summary>Fills the data, takes the template, binds the data and prepares the report.</summary>
        protected virtual ReportSlot createReport()
        {
            fillDataSet();
            buildTemplate();
            ReportSlot slot = getReportSlot();
            FileReportSlot fileSlot = slot as FileReportSlot;
            if (fileSlot != null)
                fileSlot.FilePath = getTemplatePath();
            slot.ReportName = System.IO.Path.GetFileNameWithoutExtension((reportName ?? "").Replace('\\', '/'));
            slot.Document = slot.LoadReport();
            reportManager.DataSources = new ObjectPointerCollection(new string[] { nameDataSource ?? "REPDS" }, new object[] { getBoundDataSource() });
            if (form != null)
                reportManager.OwnerForm = form;
            slot.Prepare();
            return slot;
        }

        public virtual void createAndShowReport()
        {
            ReportSlot slot;
            try
            {
                slot = createReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка при побудові звіту " + reportName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (form != null && !form.IsDisposed && form.InvokeRequired)
            {
                // run from a worker thread: the preview opens on the window's thread
                form.Invoke((MethodInvoker)delegate { showPreview(slot); });
                return;
            }
            showPreview(slot);
        }

        private void showPreview(ReportSlot slot)
        {
            using (PreviewForm previewForm = new PreviewForm(slot))
            {
                previewForm.WindowState = FormWindowState.Maximized;
                if (form != null && !form.IsDisposed)
                    previewForm.ShowDialog(form);
                else
                    previewForm.ShowDialog();
            }
        }

        /// <summary>Prepares the report and writes it to a file the user picks.</summary>
        public virtual void createAndExportReport()
        {
            ReportSlot slot;
            try
            {
                slot = createReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка при побудові звіту " + reportName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (form != null && !form.IsDisposed && form.InvokeRequired)
            {
                form.Invoke((MethodInvoker)delegate { exportToFile(slot); });
                return;
            }
            exportToFile(slot);
        }

        private void exportToFile(ReportSlot slot)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV (*.csv)|*.csv|Text (*.txt)|*.txt|All files (*.*)|*.*";
                dlg.FileName = System.IO.Path.GetFileNameWithoutExtension((reportName ?? "report").Replace('\\', '/')) + ".csv";
                if (dlg.ShowDialog(form) != DialogResult.OK)
                    return;
                new CsvExportFilter().Export(slot.RenderedDocument, dlg.FileName, false);
            }
        }

        #region DiagnosticsWritableClass
        public virtual string getLogicErrorCode()
        {
            return "Report";
        }

        public virtual string getSourceErrorCode()
        {
            return GetType().FullName;
        }

        public virtual string getDescription()
        {
            return reportName;
        }
        #endregion DiagnosticsWritableClass
    }
}
