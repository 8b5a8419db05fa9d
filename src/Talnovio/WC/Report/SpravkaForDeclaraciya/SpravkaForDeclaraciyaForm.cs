/*
 * Gathers a department or employee, a date range and, optionally, hand-entered sums for three
 * months, then renders a wage report. bindingComponentToFilterModel turns these controls into
 * named entries in the shared filterModel. doReportWork clears that model, rebinds it, adds a
 * report-type entry, builds a fresh WageTotalReport over reportManager and reportDataSet, shows
 * it, and clears the model again. The two click handlers fill id_sotrudnik and id_dep, and at
 * least one of them must be set before a report runs.
 */
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using System.Windows.Forms;

namespace Talnovio.WC.Report.SpravkaForDeclaraciya
{
    public partial class SpravkaForDeclaraciyaForm : Talnovio.OneTableViewBaseForms.ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares the requested report name against this value; any other name gets
        /// null instead of a form.
        /// </summary>
        public static string REPORTNAME = "REPORT_WAGE_DECLARACIYA";
        /// <summary>
        /// Built first in doInitActions and replaced with a new instance on every successful
        /// doReportWork.
        /// </summary>
        private WageTotalReport report = null;

        /// <summary>
        /// An empty string means nothing is chosen. doReportWork refuses to run only when both this
        /// and id_dep are empty.
        /// </summary>
        private string id_sotrudnik = "";
        private string id_dep = "";
        /// <summary>
        /// Runs only InitializeComponent and skips doInitActions, so report stays null and the date
        /// boxes stay empty.
        /// </summary>
        public SpravkaForDeclaraciyaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pairs the form with a new SotrudniksWageTotalFilterModel when the name matches.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel f = null;
                f = new SotrudniksWageTotalFilterModel();
                return new SpravkaForDeclaraciyaForm(f,
                    param.managerCoordination, param.autorisationSys);
            }
            else
                return null;
        }

        /// <summary>
        /// Fixes the employee. txtBoxSotr is disabled, so its click handler cannot replace this id.
        /// doInitActions binds an empty ID_SOTRUDNIK because it runs before the assignment;
        /// doReportWork rebinds, so the report still gets this id.
        /// </summary>
        public SpravkaForDeclaraciyaForm(FilterModel fdm,
            IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik, string fio)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            doInitActions();
            this.id_sotrudnik = id_sotrudnik;
            txtBoxSotr.Text = fio;
            txtBoxSotr.Enabled = false;
        }

        public SpravkaForDeclaraciyaForm(FilterModel fdm,
            IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            doInitActions();
        }

        /// <summary>
        /// Shared setup for both full constructors; it needs filterModel from the base constructor.
        /// </summary>
        private void doInitActions()
        {
            formManager = new Talnovio.OneTableViewBaseForms.FormManager(this);
            isOkBtnClicked = true;
            bindingComponentToFilterModel();
            // Looks the report file up under the "WAGETOTAL" key, passing the .rst name as the
            // second argument.
            string fileName = getReportFileNameFromSysTable("WAGETOTAL", "wagetotal_declaraciya.rst");            
            report = new WageTotalReport(currentConnectionSystem(), filterModel, fileName,
                reportManager, "REPDS", reportDataSet, this);

            // Defaults to the whole previous calendar year. Run in year Y, both lines give
            // 01.01.(Y-1) to 31.12.(Y-1), since AddMonths(-12).Year equals Year-1.
            dtxtBegDate.TextValue = "01.01." + System.DateTime.Now.AddMonths(-12).Year.ToString();
            dtxtBoxEndDate.TextValue = "31.12." + (System.DateTime.Now.Year-1).ToString();            
        }

        public override void doReportWork()
        {
            if (string.IsNullOrEmpty(id_sotrudnik) && string.IsNullOrEmpty(id_dep))
            {
                MessageBox.Show("Выберите отдел или сотрудника", "Внимание",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Drops the entries bound in doInitActions or in an earlier run before rebinding
                // from the current control values.
                clearFilter();
                
                base.doReportWork();
                bindingComponentToFilterModel();
                string fileName = "";

                // Added after binding so it sits in the same filterModel that the new report
                // receives.
                ColumValueFilterInfo fInfoTYPEREP = new
                    ColumValueFilterInfo("TYPEREP", "VARCHAR", 100);
                fInfoTYPEREP.Value = "2";//отчет для декларации
                filterModel.Add(fInfoTYPEREP);

                fileName = getReportFileNameFromSysTable("WAGETOTAL", "wagetotal_declaraciya.rst");
                // A new report object each run picks up the current connection and a freshly
                // looked-up file name.
                report = new WageTotalReport(currentConnectionSystem(), filterModel, fileName, reportManager, "REPDS", reportDataSet, this);
                report.setFilter(filterModel);
                report.createAndShowReport();

                // Leaves filterModel empty once the report has been shown.
                clearFilter();
            }            
        }

        /// <summary>
        /// Every value is sent as text. Dates go in as typed, and the VARCHAR length of 10 fits the
        /// dd.mm.yyyy form used for the defaults.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();
            ColumValueFilterInfo fInfo = new
                ColumValueFilterInfo("BEGDATE", "VARCHAR", 10);
            string dt = dtxtBegDate.TextValue;
            fInfo.Value = dt;
            filterModel.Add(fInfo);
                        
            fInfo = new
                ColumValueFilterInfo("ENDDATE", "VARCHAR", 10);
            dt = dtxtBoxEndDate.TextValue;
            fInfo.Value = dt;
            filterModel.Add(fInfo);

            fInfo = new
                ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            fInfo.Value = id_sotrudnik;
            filterModel.Add(fInfo);

            fInfo = new
                ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            fInfo.Value = id_dep;
            filterModel.Add(fInfo);

            fInfo = new
                ColumValueFilterInfo("NAMEDEP", "VARCHAR", 300);
            // The department name comes from the box text, so it is whatever the last picker call
            // returned.
            fInfo.Value = txtBoxDep.Text;
            filterModel.Add(fInfo);

            // When checked, this sends COUNTMONTHSBEFORE "3" plus five sums for each of months 1
            // to 3, fifteen entries in all. The SUMALIM entries are always "0" because no box
            // feeds them. When unchecked, only COUNTMONTHSBEFORE "0" is sent and no SUM entries
            // appear.
            if (chAddMonthBefore.Checked == true)
            {
                fInfo = new
                 ColumValueFilterInfo("COUNTMONTHSBEFORE", "VARCHAR", 100);
                fInfo.Value = "3";//обычно 3 месяца до декларации вводят ручками - поэтому перед нимим в отчет ставим пустые строки
                filterModel.Add(fInfo);

                fInfo = new
                    ColumValueFilterInfo("SUMNUCH1", "VARCHAR", 100);
                // The box text is passed as typed, with no number parsing here.
                fInfo.Value = txtNuch1.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMUDER1", "VARCHAR", 100);
                fInfo.Value = txtUdr1.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMALIM1", "VARCHAR", 100);
                fInfo.Value = "0";
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMOTHER1", "VARCHAR", 100);
                fInfo.Value = txtOtherNuch1.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMMATPOM1", "VARCHAR", 100);
                fInfo.Value = txtMatPom1.Text;
                filterModel.Add(fInfo);

                fInfo = new
                    ColumValueFilterInfo("SUMNUCH2", "VARCHAR", 100);
                fInfo.Value = txtNuch2.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMUDER2", "VARCHAR", 100);
                fInfo.Value = txtUdr2.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMALIM2", "VARCHAR", 100);
                fInfo.Value = "0";
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMOTHER2", "VARCHAR", 100);
                fInfo.Value = txtOtherNuch2.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMMATPOM2", "VARCHAR", 100);
                fInfo.Value = txtMatPom2.Text;
                filterModel.Add(fInfo);

                fInfo = new
                    ColumValueFilterInfo("SUMNUCH3", "VARCHAR", 100);
                fInfo.Value = txtNuch3.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMUDER3", "VARCHAR", 100);
                fInfo.Value = txtUdr3.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMALIM3", "VARCHAR", 100);
                fInfo.Value = "0";
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMOTHER3", "VARCHAR", 100);
                fInfo.Value = txtOtherNuch3.Text;
                filterModel.Add(fInfo);
                fInfo = new
                    ColumValueFilterInfo("SUMMATPOM3", "VARCHAR", 100);
                fInfo.Value = txtMatPom3.Text;
                filterModel.Add(fInfo);
            }
            else
            {
                fInfo = new
                  ColumValueFilterInfo("COUNTMONTHSBEFORE", "VARCHAR", 100);
                fInfo.Value = "0";
                filterModel.Add(fInfo);
            }
        }

        /// <summary>
        /// Empties the whole shared model, including entries added by the base class binding.
        /// </summary>
        public void clearFilter()
        {
            filterModel.Clear();
        }

        /// <summary>
        /// Opens a picker on the SOTRUDNIK table showing FIO. The text always takes the returned
        /// value, but id_sotrudnik changes only when a row comes back; otherwise the earlier id
        /// stays.
        /// </summary>
        private void txtBoxSotr_Click(object sender, System.EventArgs e)
        {
            System.Data.DataRow dr;
            txtBoxSotr.Text = getSelectedValueAndRowWithoutBinding( "SOTRUDNIK", "FIO", out dr);
            if (dr != null)
                id_sotrudnik = dr["ID_SOTRUDNIK"].ToString();
        }

        private void okBtn_Click(object sender, System.EventArgs e)
        {
            doReportWork();
        }

        /// <summary>
        /// Reads the checkbox's Checked state after the click and enables or disables the sum
        /// inputs to match.
        /// </summary>
        private void chAddMonthBefore_Click(object sender, System.EventArgs e)
        {
            setEnabledSumBeforeInput(chAddMonthBefore.Checked);
        }

        /// <summary>
        /// Disabling a box keeps its typed value, but bindingComponentToFilterModel sends these
        /// values only while chAddMonthBefore is checked.
        /// </summary>
        private void setEnabledSumBeforeInput(bool enabled)
        {
            txtNuch1.Enabled = enabled;
            txtUdr1.Enabled = enabled;
            txtOtherNuch1.Enabled = enabled;

            txtNuch2.Enabled = enabled;
            txtUdr2.Enabled = enabled;
            txtOtherNuch2.Enabled = enabled;

            txtNuch3.Enabled = enabled;
            txtUdr3.Enabled = enabled;
            txtOtherNuch3.Enabled = enabled;

            txtMatPom1.Enabled = enabled;
            txtMatPom2.Enabled = enabled;
            txtMatPom3.Enabled = enabled;
        }

        /// <summary>
        /// Works like txtBoxSotr_Click, using the DEPARTMANTS table and NAMEDEP column. id_dep is
        /// kept when no row is returned.
        /// </summary>
        private void txtBoxDep_Click(object sender, System.EventArgs e)
        {
            System.Data.DataRow dr;
            txtBoxDep.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out dr);
            if (dr != null)
                id_dep = dr["ID_DEPARTMANTS"].ToString();
        }
    }
}
