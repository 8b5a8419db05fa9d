/*
 * Dialog that collects a calculation date and an upper-limit amount and hands them to
 * EsvUpperReport. The date comes from the selected row of the CURDATECALCZP data model. The limit
 * comes from the text box, which is first refreshed from the MAXZP rate in effect on that date. On
 * OK the filter model is cleared, refilled with BEGDATE and MAXVAL, passed to a new report object,
 * and cleared again once the report has been shown.
 */
using System;
using System.Linq;
using System.Data;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.SimpleReport;
using Talnovio.OneTableViewBaseForms;

using PerpetuumSoft.Reporting;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Reports.ESVUpperMax
{
    public partial class EsvUpperForm : Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm
    {
        private EsvUpperReport report;

        public EsvUpperForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a configured form only when the requested report name equals REPORTNAME,
        /// otherwise null.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fm = null;
                fm = new EsvUpperFilterModel();
                return new EsvUpperForm(fm, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }


        public EsvUpperForm(FilterModel fdm,
                                     IManagerCoordinationSystem mcs,
                                    AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;

            this.bindingComponentToFilterModel();
            // Looks up the report template path through the system-table lookup, keyed by
            // PNTAXUPPER and esvtaxupper.rst.
            string reportFileFullPath = this.getReportFileNameFromSysTable("PNTAXUPPER", "esvtaxupper.rst");
            this.report = new EsvUpperReport(this.currentConnectionSystem(), this.filterModel, reportFileFullPath,
                                            this.reportManager, "REPDS", this.reportDataSet, this);
          
        }

        /// <summary>
        /// Reads the calculation date from the selected CURDATECALCZP row. If DCURDATECALCZP does
        /// not parse, TryParse leaves DateTime.MinValue, so the result is that date's short string.
        /// The first out value is always "NO".
        /// </summary>
        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue,out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";

            DataModel calcInfoModel = this.getDataModelForTable("CURDATECALCZP");
            DateTime calcDate = DateTime.MinValue;
            DateTime.TryParse(calcInfoModel.getSelectedRow()["DCURDATECALCZP"].ToString(), out calcDate);
            calcDateValue = calcDate.ToShortDateString();
        }

        public override void doReportWork()
        {
            this.clearFilter();
            base.doReportWork();

            // Must run before binding: it rewrites txtMaxVal, and bindingComponentToFilterModel
            // copies that text into MAXVAL.
            this.setDefaultValue();

            this.bindingComponentToFilterModel();
            string reportFileFullPath = this.getReportFileNameFromSysTable("PNTAXUPPER", "esvtaxupper.rst");
            this.report = new EsvUpperReport(this.currentConnectionSystem(), filterModel, reportFileFullPath,
                                            this.reportManager, "REPDS", this.reportDataSet, this);
            this.report.setFilter(filterModel);
            this.report.createAndShowReport();
            // Clears again so the filter holds no entries between runs.
            this.clearFilter();
           
        }


        private void setDefaultValue()
        {
            string calcDate;
            string isPredPeriodCalcValue;
            cretePeriodForCalcInfo(out isPredPeriodCalcValue,out calcDate );
            DataModel maxZpModel = this.getDataModelForTable("MAXZP");
            // Selects MAXZP rows whose BDATE..EDATE range contains the calc date, with the date
            // embedded as a string literal in the DataTable filter expression. Only the first
            // match is used; with no match the text box keeps its current value.
            DataRow[] maxZps = maxZpModel.getDataSource().Tables["MAXZP"].Select("((BDATE<='" + calcDate + "') and ((EDATE>='" + calcDate + "')))");
            if (maxZps.Length > 0)
            {
                txtMaxVal.Text = maxZps[0]["STAVKA"].ToString();
            }
        }

        public void clearFilter()
        {
            this.filterModel.Clear();
        }


        public override void bindingComponentToFilterModel()
        {
           
            base.bindingComponentToFilterModel();
                       string isPredPeriodCalcValue;
            string calcDate;
            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDate);
            // BEGDATE carries the calc date as a short date string. EsvUpperReport binds it to
            // @BEGDATE and also compares it with each row's dateu string.
            filterModel.Add(
                new ColumValueFilterInfo("BEGDATE", "VARCHAR", 10) { Value = calcDate });

            
            filterModel.Add(
                new ColumValueFilterInfo("MAXVAL", "VARCHAR", 100) { Value = txtMaxVal.Text });


        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            this.doReportWork();
        }

    }
}
