/*
 * Collects the report inputs, which are a department or an employee, a date range, the destination
 * organisation name and, optionally, three months of earlier sums. It turns them into
 * ColumValueFilterInfo entries on the shared filterModel, which a WageTotalReport then renders.
 * The OK button runs doReportWork. That clears the model, calls the base, rebinds every control
 * through bindingComponentToFilterModel, appends TYPEREP, builds a fresh WageTotalReport and shows
 * it, then clears the model again. The lookup click handlers fill id_dep and id_sotrudnik, which
 * the binding step reads later.
 */
using System;
using System.Data;

using System.Windows.Forms;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Rtf;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Export.ExcelXml;

namespace Talnovio.WC.Report.SpravkaForDeclaraciya2
{
    /// <summary>
    /// Справка для декларации
    /// </summary>
    public partial class SpravkaForDeclaraciya2Form : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares the requested report name with this value, and only an exact match
        /// produces this form.
        /// </summary>
        public static string REPORTNAME = "REPORT_WAGE_DECLARACIYA2";
        /// <summary>
        /// Replaced on every doReportWork call, so the instance built in doInitActions is not the
        /// one that renders the output.
        /// </summary>
        WageTotalReport report;
        /// <summary>
        /// Set either by the per-employee constructor or by txtBoxSotr_Click; if it is empty while
        /// id_dep is also empty, doReportWork refuses to run.
        /// </summary>
        private string id_sotrudnik;
        /// <summary>
        /// Only txtBoxDep_Click assigns this; it stays null until a department row is picked.
        /// </summary>
        private string id_dep;

        #region Создание формы

        /// <summary>
        /// Runs only InitializeComponent, so the default dates, the form manager and the report
        /// object from doInitActions are not set up here.
        /// </summary>
        public SpravkaForDeclaraciya2Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any other report name returns null; a match always gets a SotrudniksWageTotalFilterModel
        /// and the main-window constructor.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fm = null;
                fm = new SotrudniksWageTotalFilterModel();


                return new SpravkaForDeclaraciya2Form(fm, param.managerCoordination, param.autorisationSys);
            }

            else
                return null;
        }


        /// <summary>
        /// По кадру
        /// </summary>
        public SpravkaForDeclaraciya2Form(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik,string fio)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();

            doInitActions();
            // Assigned after doInitActions, so the binding done during initialisation saw no
            // employee id; doReportWork rebinds later and picks it up. The employee box is
            // disabled so its lookup cannot swap the preset employee.
            this.id_sotrudnik = id_sotrudnik;
            txtBoxSotr.Text = fio;
            txtBoxSotr.Enabled = false;
        }

        /// <summary>
        /// Просто из главного окна
        /// </summary>
        public SpravkaForDeclaraciya2Form(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            
            doInitActions();
        }

        private void doInitActions()
        {
            this.formManager = new FormManager(this);
            this.isOkBtnClicked = true;

            // At this point the date boxes still hold their empty designer values, so BEGDATE and
            // ENDDATE are bound empty; the full rebind in doReportWork replaces them.
            bindingComponentToFilterModel();
            
            string reportFile = getReportFileNameFromSysTable("WAGETOTAL4", "wagetotal_declaraciya2.rst");
            report = new WageTotalReport(
                currentConnectionSystem(),
                filterModel,
                reportFile,
                this.reportManager,
                "REPDS",
                this.reportDataSet, this);
            // Both defaults fall in the previous calendar year. In current year Y, the range is
            // 01.01.(Y-1) to 31.12.(Y-1), because subtracting twelve months always lands in year
            // Y-1.
            this.dtxtBegDate.TextValue="01.01."+ (DateTime.Now.AddMonths(-12)).Year.ToString();
            this.dtxtBoxEndDate.TextValue="31.12."+ (DateTime.Now.Year-1).ToString();

        }

        public override void doReportWork()
        {
            // An employee or a department is enough on its own; only when both are missing does
            // the report stop with a message.
            if (String.IsNullOrEmpty(id_sotrudnik) && String.IsNullOrEmpty(id_dep))
            {
                MessageBox.Show("Выберите отдел или сотрудника","Внимание",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            // Emptying the model first leaves only this run's entries, so nothing is carried over
            // from the init binding or a previous report.
            clearFilter();
            base.doReportWork();
            this.bindingComponentToFilterModel();
            string reportFile = String.Empty;
            // TYPEREP is appended after the rebind and always carries "2".
            ColumValueFilterInfo cvfi = new ColumValueFilterInfo("TYPEREP", "VARCHAR", 100);
            cvfi.Value = "2";
            this.filterModel.Add(cvfi);
            reportFile = getReportFileNameFromSysTable("WAGETOTAL4", "wagetotal_declaraciya2.rst");
            report = new WageTotalReport(
                currentConnectionSystem(),
                filterModel,
                reportFile,
                this.reportManager,
                "REPDS",
                this.reportDataSet, this);
            report.setFilter(this.filterModel);
            report.createAndShowReport();
            // The model is cleared again after display, so the form keeps no filter state between
            // runs.
            clearFilter();
        }


        /* Привязываем компоненты входной формы к таблицам модели
     и колонкам таблиц (выходные данные для отчета) 
     сопоставляем их из выходных данных с колонками модели*/
        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();

            ColumValueFilterInfo cvfi;
            
            // The dates go to the report as raw dd.MM.yyyy text of length 10 and are not parsed or
            // checked here.
            string beg = this.dtxtBegDate.TextValue;
            cvfi = new ColumValueFilterInfo("BEGDATE", "VARCHAR", 10);
            cvfi.Value = beg;
            filterModel.Add(cvfi);

            string end = this.dtxtBoxEndDate.TextValue;
            cvfi = new ColumValueFilterInfo("ENDDATE", "VARCHAR", 10);
            cvfi.Value = end;
            filterModel.Add(cvfi);   
            
            // Both ids are added even when one is null, since the guard in doReportWork requires
            // only one of them.
            cvfi = new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            cvfi.Value = this.id_sotrudnik;
            filterModel.Add(cvfi);

            cvfi = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            cvfi.Value = this.id_dep;
            filterModel.Add(cvfi);

            cvfi = new ColumValueFilterInfo("NAMEODRG", "VARCHAR", 300);
            cvfi.Value = this.nameOrgForSpravkaTxtBox.Text;
            filterModel.Add(cvfi);
           
            // When checked, three earlier months are passed as SUM*1..3 entries taken straight
            // from the text boxes, which default to "0" in the designer. Every SUMALIM entry is
            // fixed at "0", and none of the values is checked as a number.
            if (this.chAddMonthBefore.Checked)
            {
                cvfi = new ColumValueFilterInfo("COUNTMONTHSBEFORE", "VARCHAR", 100);
                cvfi.Value = "3";
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMNUCH1", "VARCHAR", 100);
                cvfi.Value = this.txtNuch1.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMUDER1", "VARCHAR", 100);
                cvfi.Value = this.txtUdr1.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMALIM1", "VARCHAR", 100);
                cvfi.Value = "0";
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMOTHER1", "VARCHAR", 100);
                cvfi.Value = this.txtOtherNuch1.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMMATPOM1", "VARCHAR", 100);
                cvfi.Value = this.txtMatPom1.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMNUCH2", "VARCHAR", 100);
                cvfi.Value = this.txtNuch2.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMUDER2", "VARCHAR", 100);
                cvfi.Value = this.txtUdr2.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMALIM2", "VARCHAR", 100);
                cvfi.Value = "0";
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMOTHER2", "VARCHAR", 100);
                cvfi.Value = this.txtOtherNuch2.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMMATPOM2", "VARCHAR", 100);
                cvfi.Value = this.txtMatPom2.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMNUCH3", "VARCHAR", 100);
                cvfi.Value = this.txtNuch3.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMUDER3", "VARCHAR", 100);
                cvfi.Value = this.txtUdr3.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMALIM3", "VARCHAR", 100);
                cvfi.Value = "0";
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMOTHER3", "VARCHAR", 100);
                cvfi.Value = this.txtOtherNuch3.Text;
                filterModel.Add(cvfi);

                cvfi = new ColumValueFilterInfo("SUMMATPOM3", "VARCHAR", 100);
                cvfi.Value = this.txtMatPom3.Text;
                filterModel.Add(cvfi);
            }
            else
            {
                // Unchecked, only the count "0" is sent and the per-month sums are left out of the
                // model altogether.
                cvfi = new ColumValueFilterInfo("COUNTMONTHSBEFORE", "VARCHAR", 100);
                cvfi.Value = "0";
                filterModel.Add(cvfi);
            }
            


        }
        /// <summary>
        /// Стирает фильтр
        /// </summary>
        public void clearFilter()
        {
            // Empties the whole filterModel, including entries added by the base binding.
            filterModel.Clear();
        }

        #endregion

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }

        

          /// <summary>
          /// The box text is overwritten with whatever the lookup returns, but id_dep changes only
          /// when a row comes back, so a cancelled pick can leave the old id behind new text.
          /// </summary>
          private void txtBoxDep_Click(object sender, EventArgs e)
        {
            DataRow rez;
            this.txtBoxDep.Text 
                = getSelectedValueAndRowWithoutBinding(
                "DEPARTMANTS",
               "NAMEDEP", out rez);
            if (rez != null)
                id_dep = rez["ID_DEPARTMANTS"].ToString();
        }

        /// <summary>
        /// Same pattern for employees: the FIO text is always replaced, while id_sotrudnik is
        /// updated only when a SOTRUDNIK row is returned.
        /// </summary>
        private void txtBoxSotr_Click(object sender, EventArgs e)
        {
            DataRow rez;
            this.txtBoxSotr.Text
                = getSelectedValueAndRowWithoutBinding(
                "SOTRUDNIK",
                "FIO", out rez);
            if (rez != null)
                id_sotrudnik = rez["ID_SOTRUDNIK"].ToString();
        }


        /// <summary>
        /// Reads Checked after the click has toggled it, so the sum boxes follow the new state.
        /// </summary>
        private void chAddMonthBefore_Click(object sender, EventArgs e)
        {
            setEnabledSumBeforeInput(this.chAddMonthBefore.Checked);
        }

        /// <summary>
        /// Toggles all twelve month-sum boxes, four columns by three months, which matches the
        /// entries bound while the box is checked.
        /// </summary>
        private void setEnabledSumBeforeInput(bool enabled)
        {
            this.txtNuch1.Enabled = enabled;
            this.txtUdr1.Enabled = enabled;
            this.txtOtherNuch1.Enabled = enabled;

            this.txtNuch2.Enabled = enabled;
            this.txtUdr2.Enabled = enabled;
            this.txtOtherNuch2.Enabled = enabled;

            this.txtNuch3.Enabled = enabled;
            this.txtUdr3.Enabled = enabled;
            this.txtOtherNuch3.Enabled = enabled;

            this.txtMatPom1.Enabled = enabled;
            this.txtMatPom2.Enabled = enabled;
            this.txtMatPom3.Enabled = enabled;
        }

    }
}
