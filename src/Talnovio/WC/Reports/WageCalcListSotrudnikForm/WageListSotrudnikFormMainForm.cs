/*
 * Builds the filter for the payroll statement report (form P-50, type 2) from the form's controls
 * and then renders it. Clicking OK runs doReportWork, which empties the filter model and refills
 * it through bindingComponentToFilterModel. It then picks a report template from the total-sums
 * options and builds a new ReportSotrudnikWageList with that file, the filter and the shared
 * dataset. The lookup click handlers store the chosen department, source of finance and category
 * ids in fields, which the create*Value helpers read back when the filter is built.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Rtf;
using PerpetuumSoft.Reporting.Rendering;
using Talnovio.DataModels;
using Talnovio.WC.Reports.WageCalcLists;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Reports.WageCalcListSotrudnikForm
{
    public partial class WageListSotrudnikFormMainForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Replaced on every doReportWork run, so each run uses the template chosen for that run.
        /// </summary>
        private ReportSotrudnikWageList report;
        /// <summary>
        /// Lookup ids stay null or empty until a lookup returns a row. The helpers then send "-1"
        /// and "NO" in their place.
        /// </summary>
        string id_KategorySotrudnik;
        string id_sotrudnik;
        string tabnumlist;
        string id_departmants;
        string codedeplist;
        string id_sourcefinance;
        public DataSet reportDataSet;
        /// <summary>
        /// createWindow compares the requested report name with this key.
        /// </summary>
        public static string REPORTNAME = "REPORT_FORMP50_V_2";

        /// <summary>
        /// Returns a new form with a fresh SotrudniksWageListFilterModel only when param.reportName
        /// equals REPORTNAME. For any other name it returns null.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {

                FilterModel fm = null;
                fm = new SotrudniksWageListFilterModel();
                return new WageListSotrudnikFormMainForm(fm, param.managerCoordination, param.autorisationSys);
            }

            else return null;
        }

        public WageListSotrudnikFormMainForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // InitializeComponent must run first, because binding and report construction read
            // reportDataSet, reportManager and the controls it creates.
            InitializeComponent();
            formManager = new FormManager(this);
            this.isOkBtnClicked = true;
            bindingComponentToFilterModel();
            // The template name is fetched under the key WLSP502, with WageListSotrudnikForm.rst
            // passed alongside.
            string reportFileName = base.getReportFileNameFromSysTable("WLSP502", "WageListSotrudnikForm.rst");

            this.report = new ReportSotrudnikWageList(currentConnectionSystem(), this.filterModel,
            reportFileName, this.reportManager, "REPDS",
            this.reportDataSet, this);
        }

        /// <summary>
        /// Only builds the controls. The filter model and report are left unset.
        /// </summary>
        public WageListSotrudnikFormMainForm()
        {
             InitializeComponent();
        }

        //--------------------------regioun обработчики событий

        public override void doReportWork()
        {
            // Clearing before binding means the filter holds only entries from the current control
            // state, not entries left from a previous run.
            clearFilter();
            base.doReportWork();
            bindingComponentToFilterModel();

            string reportFileName = base.getReportFileNameFromSysTable("WLSP502", "WageListSotrudnikForm.rst");

            // Template choice, traced: with "Сведения о сотрудниках и общие итоги" selected, a
            // checked source-finance totals box gives WLSFINDEP. Otherwise a checked category
            // radio gives WLKATTOTAL, and with neither the file stays WLSP502.
            if (rbtTotalSumsAdDepSums.Checked && (!chBoxTotalForSourceFinance.Checked))
            {
                reportFileName = base.getReportFileNameFromSysTable("WLDEPTOTAL", "WageListSotrudnikFormDepSums.rst");
            }
            else
            {
                if (chBoxTotalForSourceFinance.Checked)
                {
                    reportFileName = base.getReportFileNameFromSysTable("WLSFINDEP", "WageListSotrudnikFormTotalSums.rst");
                }
                else if (rbtnKategorySotr.Checked)
                {
                    reportFileName = base.getReportFileNameFromSysTable("WLKATTOTAL", "WageListKategorySotrudnikForm.rst");
                }
            }

            // This test runs after the branch above and overrides it, so selecting "Только общие
            // итоги" always ends with WLSP502ITG, even when WLDEPTOTAL was chosen a moment
            // earlier.
            if (rbtTotalSumsAdDepSums.Checked)
            {
                reportFileName = base.getReportFileNameFromSysTable("WLSP502ITG", "WageListResumOnlyForm.rst");
            }

            this.report = new ReportSotrudnikWageList(currentConnectionSystem(), this.filterModel,
            reportFileName, this.reportManager, "REPDS",
            this.reportDataSet, this);
            this.report.setFilter(filterModel);
            report.createAndShowReport();
            // The filter is emptied again after the report is shown.
            clearFilter();
        }

        public void clearFilter()
        {
            this.filterModel.Clear();
        }

        #region PreparingDataForFilterModel
        /// <summary>
        /// Each helper returns a flag and a value. Flags are "YES" or "NO", ids default to "-1" and
        /// code lists default to "EMPTY". The pairs are then added as VARCHAR entries with the
        /// lengths given, so an id of up to 100 characters fits.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();
            string isAllSotrFromAllDep;
            createAllSotrAllDepValue(out isAllSotrFromAllDep);

            string isPredPeriodCalcValue;
            string calcDateValue;
            cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue);

            string isOneDepValue;
            string id_depValue;
            createDepartmantValue(out isOneDepValue, out id_depValue);

            string isDepListValue;
            string codeDepListValue;
            createDepartmantsCodeListValue(out isDepListValue, out codeDepListValue);

            string isOneSotrValue;
            string id_sotrValue;
            createSotrudnikValue(out isOneSotrValue, out id_sotrValue);

            string isSotrListValue;
            string tabNumListValue;
            createSotrudniksTabNumsValue(out isSotrListValue, out tabNumListValue);

            string useSourceFinanceValue;
            string id_sourcefinValue;
            createSourceFinanceValue(out useSourceFinanceValue, out id_sourcefinValue);

            string isOneKategorySotrValue;
            string id_KategorySotrValue;
            createKategorySotrudnikValue(out isOneKategorySotrValue, out id_KategorySotrValue);

            filterModel.Add(new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10) { Value = isPredPeriodCalcValue });
            filterModel.Add(new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10) { Value = calcDateValue });
            filterModel.Add(new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10) { Value = isAllSotrFromAllDep });
            filterModel.Add(new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10) { Value = isOneDepValue });
            filterModel.Add(new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100) { Value = id_depValue });
            filterModel.Add(new ColumValueFilterInfo("ISDEPARTMANTSLIST", "VARCHAR", 10) { Value = isDepListValue });
            filterModel.Add(new ColumValueFilterInfo("CODEDEPLIST", "VARCHAR", 1000) { Value = codeDepListValue });
            filterModel.Add(new ColumValueFilterInfo("ISONESOTRUDNIK", "VARCHAR", 10) { Value = isOneSotrValue });
            filterModel.Add(new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100) { Value = id_sotrudnik });
            filterModel.Add(new ColumValueFilterInfo("ISSOTRUDNIKLIST", "VARCHAR", 10) { Value = isSotrListValue });
            filterModel.Add(new ColumValueFilterInfo("TABNUMLIST", "VARCHAR", 100) { Value = tabNumListValue });
            filterModel.Add(new ColumValueFilterInfo("USESOURCEFINANCE", "VARCHAR", 10) { Value = useSourceFinanceValue });
            filterModel.Add(new ColumValueFilterInfo("ID_SOURCEFINANCE", "VARCHAR", 100) { Value = id_sourcefinValue });
            filterModel.Add(new ColumValueFilterInfo("ISONEKATSOTRUDNIK", "VARCHAR", 10) { Value = isOneKategorySotrValue });
            filterModel.Add(new ColumValueFilterInfo("ID_KATEGORY", "VARCHAR", 100) { Value = id_KategorySotrValue });

            // ISFIOORDER uses "1" for checked. The options below use "YES", and every one of them
            // sends an empty string when unchecked.
            filterModel.Add(new ColumValueFilterInfo("ISFIOORDER", "VARCHAR", 1) { Value = (chBoxIsFioOrder.Checked) ? "1" : string.Empty });

            filterModel.Add(new ColumValueFilterInfo("ISONLYNOTPAYD", "VARCHAR", 10) { Value = (chWithoutUder.Checked) ? "YES" : string.Empty });

            filterModel.Add(new ColumValueFilterInfo("ISONLYRESUME", "VARCHAR", 10) { Value = (rbtTotalSumsAdDepSums.Checked) ? "YES" : string.Empty });
            
            filterModel.Add(new ColumValueFilterInfo("NOTUSETBL", "VARCHAR", 10) { Value = (chNotUseTbl.Checked) ? "YES" : string.Empty });

            filterModel.Add(new ColumValueFilterInfo("ISPREDPERIODCALCU", "VARCHAR", 10) { Value = (chUseDateu.Checked) ? "YES" : string.Empty });
            // CALCDATEU always carries the date box text. ISPREDPERIODCALCU tells whether it
            // applies.
            filterModel.Add(new ColumValueFilterInfo("CALCDATEU", "VARCHAR", 10) { Value = dtpDateu.TextValue });

            // The page height goes in as raw text, "1500" by default, with no numeric check here.
            filterModel.Add(new ColumValueFilterInfo("PAGEHSIZE", "VARCHAR", 10) { Value = txtPageSize.Text });
        }

        private void createAllSotrAllDepValue(out string isAllSotrFromAllDep)
        {
            isAllSotrFromAllDep = "NO";
            if (rbtAllSotrFromAllDep.Checked)
            {
                isAllSotrFromAllDep = "YES";
            }
        }

        private void createSourceFinanceValue(out string useSourceFinanceValue, out string id_sourcefinValue)
        {
            useSourceFinanceValue = "NO";
            id_sourcefinValue = "-1";
            // Both conditions are needed. Ticking the box without picking a source in the lookup
            // still yields "NO" and "-1".
            if (chBoxSourceFinance.Checked && (!String.IsNullOrEmpty(id_sourcefinance)))
            {
                useSourceFinanceValue = "YES";
                id_sourcefinValue = id_sourcefinance;
            }
        }


        private void createSotrudniksTabNumsValue(out string isSotrListValue, out string tabNumListValue)
        {
            isSotrListValue = "NO";
            tabNumListValue = "EMPTY";
            if (rbtnSotrCodeList.Checked)
            {
                // The text is passed unparsed, so "101,102,103" reaches the filter exactly as
                // typed. It is also kept in tabnumlist.
                tabnumlist = txtBoxSotrTabNumList.Text;
                isSotrListValue = "YES";
                tabNumListValue = tabnumlist;
            }
        }

        private void createSotrudnikValue(out string isOneSotrValue, out string id_sotrValue)
        {
            //================ one sotr
            isOneSotrValue = "NO";
            id_sotrValue = "-1";
            // Returns "YES" and the stored id only when the category radio is checked and
            // id_sotrudnik is non-empty. Otherwise it returns "NO" and "-1".
            if (rbtnKategorySotr.Checked && (!String.IsNullOrEmpty(id_sotrudnik)))
            {
                isOneSotrValue = "YES";
                id_sotrValue = id_sotrudnik;
            }
        }

        private void createKategorySotrudnikValue(out string isOneKategorySotrValue, out string id_KategorySotrValue)
        {
            isOneKategorySotrValue = "NO";
            id_KategorySotrValue = "-1";
            // The category filter is active only when its radio is checked and a category was
            // picked through txtBoxSotr_Click.
            if (rbtnKategorySotr.Checked && (!String.IsNullOrEmpty(id_KategorySotrudnik)))
            {
                isOneKategorySotrValue = "YES";
                id_KategorySotrValue = id_KategorySotrudnik;
            }
        }


        private void createDepartmantsCodeListValue(out string isDepListValue, out string codeDepListValue)
        {
            isDepListValue = "NO";
            codeDepListValue = "EMPTY";
            if (rbtnDepartmantsCodeList.Checked)
            {
                // Like the employee list, the comma-separated department codes pass through
                // unchanged and are kept in codedeplist.
                codedeplist = txtBoxDepartmantsCodeList.Text;
                isDepListValue = "YES";
                codeDepListValue = codedeplist;
            }
        }

        private void createDepartmantValue(out string isOneDepValue, out string id_depValue)
        {
            id_depValue = "-1";
            isOneDepValue = "NO";
            // Needs both the single-department radio and an id set by txtBoxDepartmants_Click.
            if (RbtnDepartmants.Checked && (!String.IsNullOrEmpty(id_departmants)))
            {
                id_depValue = this.id_departmants;
                isOneDepValue = "YES";
            }
        }

        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";
            // The default date is the DCURDATECALCZP value of the selected row in the
            // CURDATECALCZP data model, turned into text with ToString.
            DataModel dm = getDataModelForTable("CURDATECALCZP");
            calcDateValue = dm.getSelectedRow()["DCURDATECALCZP"].ToString();

            // For the previous-month option, the journal date box text replaces that default.
            if (rbtnCalcedForPeriod.Checked)
            {
                isPredPeriodCalcValue = "YES";
                calcDateValue=dtxtBoxDateJournalNak.TextValue;
            }
        }
        #endregion

        private void okBtn_Click(object sender, EventArgs e)
        {
            this.doReportWork();
        }

        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow res = null;
            // The lookup's return value always replaces the box text. The id is updated only when
            // a row comes back, so a lookup with no row keeps the previous id.
            txtBoxDepartmants.Text = base.getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out res);
            if (res != null)
                id_departmants = res["ID_DEPARTMANTS"].ToString();
        }

        private void txtBoxSourceFinance_Click(object sender, EventArgs e)
        {
            DataRow res = null;
            // Same lookup pattern over SOURCEFINANCE, storing ID_SOURCEFINANCE for
            // createSourceFinanceValue.
            txtBoxSourceFinance.Text = base.getSelectedValueAndRowWithoutBinding("SOURCEFINANCE", "NAMESOURCE", out res);
            if (res != null)
                id_sourcefinance = res["ID_SOURCEFINANCE"].ToString();
        }

        private void txtBoxSotr_Click(object sender, EventArgs e)
        {
            DataRow res = null;
            // Wired to the category box. It fills id_KategorySotrudnik from the KATEGORY table.
            txtBoxKategorySotr.Text = base.getSelectedValueAndRowWithoutBinding("KATEGORY", "NAMEKATEGORY", out res);
            if (res != null)
                id_KategorySotrudnik = res["ID_KATEGORY"].ToString();
        }

        private void txtBoxSourceFinance_Load(object sender, EventArgs e)
        {

        }

        private void chUseDateu_CheckedChanged(object sender, EventArgs e)
        {
            // The date box starts disabled in the designer and is enabled here when the box
            // becomes checked.
            if (chUseDateu.Checked)
            {
                dtpDateu.Enabled = true;
            }
        }
        //--------------------------endregion обработчики событий

    }

}
