/*
 * Dialog that collects a threshold and the current calculation date, then runs the report through
 * PnTaxUpperReport. createWindow builds it for REPORTNAME. The constructor pre-fills the threshold
 * from the PNTAX row whose BDATE–EDATE range contains the calculation date, binds both values into
 * the filter model and creates the report. Clicking OK calls doReportWork, which clears the
 * filter, rebinds the current text box value and date, builds a fresh report and shows it.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using System.Data;


namespace Talnovio.WC.Reports.PnTaxUpperMax
{
    public partial class SumPnTaxUpperMaxForm : ForOneTableViewFilterBaseForm
    {
        #region constructor
        public SumPnTaxUpperMaxForm()
        {
            InitializeComponent();
        }

        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Returns null when param.reportName differs from REPORTNAME.
            if (param.reportName == REPORTNAME)
            {
                FilterModel filterModel = null;


                filterModel = new PnTaxUpperFilterModel();
                return new SumPnTaxUpperMaxForm(filterModel, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }


        public SumPnTaxUpperMaxForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {

            InitializeComponent();

            formManager = new FormManager(this);

            isOkBtnClicked = true;
            // setDefaultValue runs before binding, so MAXVAL gets the looked-up value, or the
            // designer default 9410 when no PNTAX row matches.
            setDefaultValue();

            bindingComponentToFilterModel();

            String reportFileName = getReportFileNameFromSysTable("PNTAXUPPER", "pntaxupper.rst");
            report = new PnTaxUpperReport(currentConnectionSystem(), filterModel, reportFileName, reportManager, "REPDS", reportDataSet, this);
        }
        #endregion

        private void setDefaultValue()
        {
            String isPredPeriodCalcValue;
            String calcDateValue;
            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue);

            DataModel pntaxDm = getDataModelForTable("PNTAX");
            DataTable dt = pntaxDm.getDataSource().Tables["PNTAX"];

            // The date goes into the filter expression as text in the current culture's short date
            // format. Only the first matching row's BAR is used.
            DataRow[] rows = dt.Select("((BDATE<='" + calcDateValue + "') and ((EDATE>='" + calcDateValue + "')))");

            if (rows.Length > 0)
            {
                txtMaxVal.Text = rows[0]["BAR"].ToString();
            }
        }

        private void cretePeriodForCalcInfo(out String isPredPeriodCalcValue, out String calcDateValue)
        {
            isPredPeriodCalcValue = "NO";
            DataModel dm = getDataModelForTable("CURDATECALCZP");
            try
            {
                // If reading the selected row's DCURDATECALCZP throws for any reason, the date
                // falls back to DateTime.MinValue, which then becomes BEGDATE.
                calcDateValue = ((DateTime)dm.getSelectedRow()["DCURDATECALCZP"]).ToShortDateString();
            }
            catch
            {
                calcDateValue = DateTime.MinValue.ToShortDateString();
            }
        }


        public override void doReportWork()
        {
            // Clearing here and rebinding after the base work means the report uses the current
            // text box value, not the one bound in the constructor.
            clearFilter();
            base.doReportWork();
            bindingComponentToFilterModel();
            String reportFileName = getReportFileNameFromSysTable("PNTAXUPPER", "pntaxupper.rst");
            report = new PnTaxUpperReport(currentConnectionSystem(), filterModel, reportFileName, reportManager, "REPDS", reportDataSet, this);
            report.setFilter(filterModel);
            report.createAndShowReport();

            clearFilter();
        }

        public void clearFilter()
        {
            filterModel.Clear();
        }

        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();
            String isPredPeriodCalcValue;
            String calcDateValue;
            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue);

            ColumValueFilterInfo info = new ColumValueFilterInfo("BEGDATE", "VARCHAR", 10);
            info.Value = calcDateValue;
            filterModel.Add(info);

            info = new ColumValueFilterInfo("MAXVAL", "VARCHAR", 100);
            // The threshold text is passed unchecked. It becomes a number only through the cast in
            // the report SQL, and empty text makes the report skip its query.
            info.Value = txtMaxVal.Text;
            filterModel.Add(info);

        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }
    }
}
