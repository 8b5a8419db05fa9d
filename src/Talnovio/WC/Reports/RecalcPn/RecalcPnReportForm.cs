/*
 * Collects the report options on this form, turns them into entries of a shared filter model and
 * hands that model to a RecalcPnList report, which builds and shows the report. createWindow
 * creates the form only for its report name, and the full constructor wires the report object to
 * the same filterModel instance that bindingComponentToFilterModel fills. On OK, doReportWork
 * clears the model, rebuilds it from the controls and shows the report for the typed year. The
 * picker click handlers store the chosen department and employee ids in fields, which the binding
 * helpers read later. On load, the year box is set to the year before the current pay calculation
 * date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using TextBoxWithButton;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.RecalcPn
{
    public partial class RecalcPnReportForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Set only by the constructor that takes a filter model, and doReportWork relies on it.
        /// </summary>
        private RecalcPnList report;

        /// <summary>
        /// Set by txtBoxSotr_Click from the picked row and read by createSotrudnikValue; it stays
        /// null until a pick is made.
        /// </summary>
        private string id_sotrudnik;
        /// <summary>
        /// Holds the raw text of the tab-number list box from the last bind in which that option
        /// was checked.
        /// </summary>
        private string tabnumlist;

        /// <summary>
        /// Set by txtBoxDepartmants_Click and read by createDepartmantValue; it is null until a
        /// department is picked.
        /// </summary>
        private string id_departmants;
        private string codedeplist;

        /// <summary>
        /// createWindow compares the requested report name against this key.
        /// </summary>
        public static string REPORTNAME = "REPORT_RECALCPN2";

        /// <summary>
        /// Returns a form only when the name matches, and null for any other name. The casts throw
        /// InvalidCastException if the param members are of other types.
        /// </summary>
        public static ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == RecalcPnReportForm.REPORTNAME)
            {
                FilterModel fdm = null;

                fdm = new RecalcPnFilterModel();

                return new RecalcPnReportForm(fdm, (ManagerCoordinationSystem)param.managerCoordination, (AutorisationSystem)param.autorisationSys);

            }
            return null;
        }

        public RecalcPnReportForm(FilterModel fdm, ManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // Controls must exist before the FormManager is created and before the binding reads
            // their state.
            InitializeComponent();

            formManager = new FormManager(this);
            isOkBtnClicked = true;
            bindingComponentToFilterModel();

            string reportFileName = getReportFileNameFromSysTable("RCLCPNINF", "RecalcPnReport.rst");

            // The report gets the form's filterModel together with the designer's reportManager
            // and reportDataSet under the data source name REPDS, which is the same name
            // registered in InitializeComponent.
            report = new RecalcPnList(currentConnectionSystem(), filterModel, reportFileName, reportManager, "REPDS", reportDataSet, this);
        }

        /// <summary>
        /// Only builds the controls; report and formManager are left unset.
        /// </summary>
        public RecalcPnReportForm()
        {
            InitializeComponent();    
        }

        public override void doReportWork()
        {
            // Binding appends entries with Add, so the model is emptied first so that entries from
            // an earlier run do not pile up.
            clearFilter();
            base.doReportWork();
            bindingComponentToFilterModel();
            if (rbtnWageCalcYear.Checked)
            {
                // The year is passed as typed and is not validated.
                string param = yearTxtBox.Text;
                report.Year = param;
                report.setFilter(filterModel);
                report.createAndShowReport();
            }
            else
            {
                MessageBox.Show("Не задан год для отображения данных после пересчета");
            }
            // Empties the model again, so it holds no entries between runs.
            clearFilter();
        }

        public void clearFilter()
        {
             filterModel.Clear();
        }
       
        /// <summary>
        /// Every parameter is always added, and unused ones get a placeholder ("NO", "-1" or
        /// "EMPTY"), so the report always receives the full set. For example, with RbtnDepartmants
        /// checked and a picked department id of 7, ISONEDEPARTMANT is YES and ID_DEPARTMANTS is 7,
        /// while ISONESOTRUDNIK stays NO with ID_SOTRUDNIK -1.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();

            string isAllSotrAllDepValue;
            createAllSotrAllDepValue(out isAllSotrAllDepValue);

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

            ColumValueFilterInfo filterInfo = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            filterInfo.Value = isPredPeriodCalcValue;
            filterModel.Add(filterInfo);
            filterInfo = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            filterInfo.Value = calcDateValue;
            filterModel.Add(filterInfo);

            filterInfo = new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10);
            filterInfo.Value = isAllSotrAllDepValue;
            filterModel.Add(filterInfo);

            filterInfo = new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10);
            filterInfo.Value = isOneDepValue;
            filterModel.Add(filterInfo);
            filterInfo = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            filterInfo.Value = id_depValue;
            filterModel.Add(filterInfo);

            filterInfo = new ColumValueFilterInfo("ISDEPARTMANTSLIST", "VARCHAR", 10);
            filterInfo.Value = isDepListValue;
            filterModel.Add(filterInfo);
            filterInfo = new ColumValueFilterInfo("CODEDEPLIST", "VARCHAR", 1000);
            filterInfo.Value = codeDepListValue;
            filterModel.Add(filterInfo);

            filterInfo = new ColumValueFilterInfo("ISONESOTRUDNIK", "VARCHAR", 10);
            filterInfo.Value = isOneSotrValue;
            filterModel.Add(filterInfo);
            filterInfo = new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            filterInfo.Value = id_sotrValue;
            filterModel.Add(filterInfo);

            filterInfo = new ColumValueFilterInfo("ISSOTRUDNIKLIST", "VARCHAR", 10);
            filterInfo.Value = isSotrListValue;
            filterModel.Add(filterInfo);
            filterInfo = new ColumValueFilterInfo("TABNUMLIST", "VARCHAR", 100);
            filterInfo.Value = tabNumListValue;
            filterModel.Add(filterInfo);

            // The flag encodings differ: this one uses "1" or empty, ISDATER uses "1" or "0", and
            // most others use YES or NO.
            filterInfo = new ColumValueFilterInfo("ISFIOORDER", "VARCHAR", 1);
            if (chBoxIsFioOrder.Checked)
            {
                filterInfo.Value = "1";
            }
            else
            {
                filterInfo.Value = String.Empty;
            }
            filterModel.Add(filterInfo);

            filterInfo = new ColumValueFilterInfo("ISONLYNOTPAYD", "VARCHAR", 10);
            if (chWithoutUder.Checked)
            {
                filterInfo.Value = "YES";
            }
            else
            {
                filterInfo.Value = String.Empty;
            }
            filterModel.Add(filterInfo);
           
            filterInfo = new ColumValueFilterInfo("ISWITHOUTRESUME", "VARCHAR", 10);
            // This entry is always YES and does not depend on any control.
            filterInfo.Value = "YES";
            filterModel.Add(filterInfo);
            filterInfo = new ColumValueFilterInfo("ISDATER", "VARCHAR", 1);
            // The box is checked at design time and again on Load, so this entry is "1" unless the
            // user unchecks it after it becomes visible.
            if (typeMonthChBox.Checked)
            {
                filterInfo.Value = "1";
            }
            else
            {
                filterInfo.Value = "0";
            }
            filterModel.Add(filterInfo);
        }

        /// <summary>
        /// Gives YES only while the all-departments radio button is checked, which it is by
        /// default.
        /// </summary>
        private void createAllSotrAllDepValue(out string isAllSotrFromAllDep)
        {
            isAllSotrFromAllDep = "NO";

            if (rbtAllSotrFromAllDep.Checked)
            {
                isAllSotrFromAllDep = "YES";
            }
        }

        /// <summary>
        /// The list text is copied as typed, without parsing, and "EMPTY" is used when the option
        /// is off.
        /// </summary>
        private void createSotrudniksTabNumsValue(out string isSotrListValue, out string tabNumListValue)
        {
            isSotrListValue = "NO";
            tabNumListValue = "EMPTY";

            if (rbtnSotrCodeList.Checked)
            {
                tabnumlist = txtBoxSotrTabNumList.Text;
                isSotrListValue = "YES";
                tabNumListValue = tabnumlist;
            }
        }

        /// <summary>
        /// Needs both the radio button and an earlier pick; a checked radio button with no pick
        /// still gives NO and -1.
        /// </summary>
        private void createSotrudnikValue(out string isOneSotrValue, out string id_sotrValue)
        {
            isOneSotrValue = "NO";
            id_sotrValue = "-1";

            if (rbtnSotr.Checked && !String.IsNullOrEmpty(id_sotrudnik))
            {
                isOneSotrValue = "YES";
                id_sotrValue = id_sotrudnik;
            }
        }

        /// <summary>
        /// Same pattern as the tab-number list, but for department codes.
        /// </summary>
        private void createDepartmantsCodeListValue(out string isDepListValue, out string codeDepListValue)
        {
            isDepListValue = "NO";
            codeDepListValue = "EMPTY";

            if (rbtnDepartmantsCodeList.Checked)
            {
                codedeplist = txtBoxDepartmantsCodeList.Text;
                isDepListValue = "YES";
                codeDepListValue = codedeplist;
            }
        }

        /// <summary>
        /// Gives YES only when the radio button is checked and a department has been picked.
        /// </summary>
        private void createDepartmantValue(out string isOneDepValue, out string id_depValue)
        {
            id_depValue = "-1";
            isOneDepValue = "NO";

            if (RbtnDepartmants.Checked && !String.IsNullOrEmpty(id_departmants))
            {
                id_depValue = id_departmants;
                isOneDepValue = "YES";
            }

        }

        /// <summary>
        /// The date comes from the selected row of the CURDATECALCZP model unless the
        /// previous-period option is checked, in which case the date box text replaces it.
        /// </summary>
        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";

            DataModel dm = getDataModelForTable("CURDATECALCZP");
            calcDateValue = dm.getSelectedRow()["DCURDATECALCZP"].ToString();

            if (rbtnCalcedForPeriod.Checked)
            {
                isPredPeriodCalcValue = "YES";
                calcDateValue = dtxtBoxDateJournalNak.TextValue;
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }



        /// <summary>
        /// Shows the picked department name. If no row comes back, the text is replaced but
        /// id_departmants keeps its earlier value.
        /// </summary>
        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow selDep = null;

            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out selDep);
            if (selDep != null) id_departmants = selDep["ID_DEPARTMANTS"].ToString();
        }

        /// <summary>
        /// Works like the department picker, but stores the employee id for createSotrudnikValue.
        /// </summary>
        private void txtBoxSotr_Click(object sender, EventArgs e)
        {
            DataRow selSotr = null;

            txtBoxSotr.Text = getSelectedValueAndRowWithoutBinding("SOTRUDNIK", "FIO", out selSotr);
            if (selSotr != null) id_sotrudnik = selSotr["ID_SOTRUDNIK"].ToString();
        }

        /// <summary>
        /// Shows the year label, the year box and the month checkbox only while year mode is
        /// selected, and hides them otherwise.
        /// </summary>
        private void rbtnWageCalcYear_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnWageCalcYear.Checked)
            {
                yearLbl.Visible = true;
                yearTxtBox.Visible = true;
                typeMonthChBox.Visible = true;
            }
            else
            {
                yearLbl.Visible = false;
                yearTxtBox.Visible = false;
                typeMonthChBox.Visible = false;
            }
        }

        /// <summary>
        /// Replaces the design-time year with the year before the current calculation date. A date
        /// in year N gives N−1. If the date does not parse (for example "0" when no row exists),
        /// the current date is used instead.
        /// </summary>
        private void WageCalcListsForm_Load(object sender, EventArgs e)
        {
            string cd = getCurDateCalZP();
            DateTime dt = DateTime.Now;
            if (!DateTime.TryParse(cd, out dt))
            {
                dt = DateTime.Now;
            }
            yearTxtBox.Text = dt.AddYears(-1).Year.ToString();
            typeMonthChBox.Visible = false;
            typeMonthChBox.Checked = true;
        }

        /// <summary>
        /// Loads CURDATECALCZP with an empty filter and takes DCURDATECALCZP from the first row
        /// only. It returns "0" and shows a message when the table has no rows.
        /// </summary>
        private string getCurDateCalZP()
        {
            string curDateCalcZp = "0";

            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            DataSet ds = dm.getDataSource();

            foreach (DataRow dr in ds.Tables["CURDATECALCZP"].Select())
            {
                curDateCalcZp = dr["DCURDATECALCZP"].ToString();
                break;
            }
            if (curDateCalcZp == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }
            return curDateCalcZp;
        }
    }
}
