/*
 * Collects options for wage calculation reports, turns them into a filter model of named string
 * values, and builds one of four reports from it. The constructor creates the four report objects
 * once, each with its own report manager, dataset and template file. On OK, doReportWork clears
 * the filter and rebuilds it from the controls. It then either shows the monthly calculation sheet
 * at once or, when the yearly option is checked, starts one of three yearly reports on a worker
 * thread while the progress form is shown. The department and employee pick handlers store row ids
 * in fields that the filter builders read later.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.SimpleReport;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ProgressBar;

namespace Talnovio.WC.Reports.WageCalcLists
{
    public partial class WageCalcListsForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Built once in the constructor and reused on every run. doReportWork uses report when the
        /// yearly option is off, report4 when chBoxNotShowSotr is checked, report3 when chPodrItog
        /// is checked, and report2 otherwise.
        /// </summary>
        private ReportSotrudnikWageList report = null;
        private WageListYear report2 = null;
        private WageListYearForPodr report3 = null;
        private WageListYearForOrg report4 = null;

        /// <summary>
        /// Shared by the three yearly reports. doReportWork checks its state so that a click while
        /// a yearly report is running starts no second worker.
        /// </summary>
        private Talnovio.ProgressBar.ProgressBar pb;

        /// <summary>
        /// Lets the yearly work functions run off the window's thread through BeginInvoke.
        /// </summary>
        private delegate void WorkFunctionDelegate();

        public static string REPORTNAME = "REPORT_WAGECALCLIST";

        /// <summary>
        /// Returns a new form with a fresh SotrudniksWageListFilterModel only when param.reportName
        /// equals REPORTNAME; for any other name it returns null.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fm = null;

                fm = new SotrudniksWageListFilterModel();

                return new WageCalcListsForm(fm, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }
        /// <summary>
        /// id_sotrudnik and id_departmants are set only by the pick handlers and stay null until a
        /// row is picked. tabnumlist and codedeplist keep the last text copied from the list boxes.
        /// </summary>
        private string id_sotrudnik = null;
        private string tabnumlist = null;
        private string id_departmants = null;
        private string codedeplist = null;


        /// <summary>
        /// InitializeComponent must run first, because the filter builders and the reports read the
        /// controls. The filter is filled before the reports receive it. The year handed to the
        /// yearly reports here is still the designer text, because Load has not yet run.
        /// </summary>
        public WageCalcListsForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            this.InitializeComponent();

            formManager = new FormManager(this);

            pb = new Talnovio.ProgressBar.ProgressBar(this);

            this.isOkBtnClicked = true;
            bindingComponentToFilterModel();
            string local_rst_file = getReportFileNameFromSysTable("WAGEPAPIRE", "WageCalcLists.rst");
            report = new ReportSotrudnikWageList(this.currentConnectionSystem(), this.filterModel, local_rst_file, this.reportManager, "REPDS", this.reportDataSet, this);


            local_rst_file = getReportFileNameFromSysTable("WAGEYEAR", "WageCalcYear.rst");
            string year = "2010";
            year = this.yearTxtBox.Text;
            report2 = new WageListYear(this.currentConnectionSystem(), this.filterModel, local_rst_file, this.reportManager1, "REPDS", this.dataSet1, this, year, this.pb);

            string local_rst_file2 = getReportFileNameFromSysTable("WPODRY","WCYearPodr.rst");
            year = "2010";
            year = this.yearTxtBox.Text;
            report3 = new WageListYearForPodr(this.currentConnectionSystem(), this.filterModel, local_rst_file2, this.reportManager2, "REPDS", this.dataSet2, this, year, this.pb);

            string local_rst_file3 = getReportFileNameFromSysTable("WPORGY", "WCYearOrg.rst");
            year = "2010";
            year = this.yearTxtBox.Text;
            report4 = new WageListYearForOrg(this.currentConnectionSystem(), this.filterModel, local_rst_file3, this.reportManager3, "REPDS", this.dataSet3, this, year, this.pb);
        }

        //concrete without default filter!!!
        public WageCalcListsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// bindingComponentToFilterModel only adds entries. Clearing first keeps the values from
        /// the constructor or an earlier run from piling up in the same filter model.
        /// </summary>
        public override void doReportWork()
        {
            clearFilter();
            
            base.doReportWork();
            bindingComponentToFilterModel();
            // The monthly sheet is built and shown at once on the window's thread, with no
            // progress form.
            if (!rbtnWageCalcYear.Checked)
            {
                report.setFilter(filterModel);
                report.createAndShowReport();
            }
            else
            {
                // This box is tested before chPodrItog. Checking chBoxNotShowSotr disables
                // chPodrItog but leaves it checked, so when both are checked the combined yearly
                // card wins.
                if ((chBoxNotShowSotr.Checked)&&(rbtnWageCalcYear.Checked))
                {
                    WorkFunctionDelegate f;
                    // BeginInvoke starts the work on a thread-pool thread, and the progress form
                    // is shown afterwards on this thread.
                    if (pb.state != ReportState.running)
                    {
                        f = new WorkFunctionDelegate(CalcYearOrgWorkFunction);
                        f.BeginInvoke(null, null);
                        pb.ShowProgressForm();
                    }

                }
                else
                    if (!chPodrItog.Checked)
                    {
                        if (pb.state != ReportState.running)
                        {
                            WorkFunctionDelegate f = new WorkFunctionDelegate(calcYearAllSotrWorkFunction);
                            f.BeginInvoke(null, null);
                            pb.ShowProgressForm();
                        }
                    }
                    else
                    {
                        // Department totals need a picked department. The early return leaves the
                        // filter filled, and the next run clears it first.
                        if (string.IsNullOrEmpty(id_departmants))
                        {
                            MessageBox.Show("Задайте подразделение.");
                            return;
                        }

                        if (pb.state != ReportState.running)
                        {
                            WorkFunctionDelegate f = new WorkFunctionDelegate(calcYearPodrWorkFunction);
                            f.BeginInvoke(null, null);
                            pb.ShowProgressForm();
                        }
                    }

            }

            clearFilter();
        }

        private void calcYearAllSotrWorkFunction()
        {
            string year;
            year = (string)Invoke(new Func<string>(() => this.yearTxtBox.Text));
            // The year is read when the work runs, not taken from the constructor. The constructor
            // ran before Load replaced the designer default in yearTxtBox. It is read through
            // Invoke, on the window's thread; the report shows its preview there the same way.
            report2.Year = year;

            report2.setFilter(filterModel);
            report2.createAndShowReport();
        }


        /// <summary>
        /// Same steps as calcYearAllSotrWorkFunction, for the department totals report.
        /// </summary>
        private void calcYearPodrWorkFunction()
        {
            string year;
            year = (string)Invoke(new Func<string>(() => this.yearTxtBox.Text));
            report3.Year = year;

            report3.setFilter(filterModel);
            report3.createAndShowReport();
        }

        /// <summary>
        /// Same steps again, for the combined card chosen by chBoxNotShowSotr.
        /// </summary>
        private void CalcYearOrgWorkFunction()
        {
            string year;
            year = (string)Invoke(new Func<string>(() => yearTxtBox.Text));
            report4.Year = year;
            report4.setFilter(filterModel);
            report4.createAndShowReport();
        }

        /// <summary>
        /// Empties the shared filter model in place. The reports hold this same instance through
        /// setFilter.
        /// </summary>
        public void clearFilter()
        {
            this.filterModel.Clear();
        }


        #region bindingComponentToFilterModel
        /// <summary>
        /// Adds sixteen named entries. Each selection radio button gives a flag plus a value, with
        /// "-1" or "EMPTY" when it is not chosen. Example: rbtnSotr checked and employee 57 picked
        /// gives ISONESOTRUDNIK=YES, ID_SOTRUDNIK=57, ISONEDEPARTMANT=NO, ID_DEPARTMANTS=-1 and
        /// ISALLSOTRALLDEPCALC=NO. The check boxes use differing conventions: "1"/"" for
        /// ISFIOORDER, "YES"/"" for ISONLYNOTPAYD and NOTUSETBL, and "1"/"0" for ISDATER.
        /// </summary>
        public override void  bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();

            string isAllSotrFromAllDep;
            createAllSotrAllDepValue(out isAllSotrFromAllDep);


            string isPredPeriodCalc;
            string calcDate;
            cretePeriodForCalcInfo(out isPredPeriodCalc, out calcDate);

            string isOneDep;
            string id_dep;
            createDepartmantValue(out isOneDep, out id_dep);

            string isDepList;
            string codeDepList;
            createDepartmantsCodeListValue(out isDepList, out codeDepList);

            string isOneSotr;
            string id_sotr;
            createSotrudnikValue(out isOneSotr, out id_sotr);

            string isSotrList;
            string codeSotrList;
            createSotrudniksTabNumsValue(out isSotrList, out codeSotrList);


            ColumValueFilterInfo isPredPeriodCalcVa = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            isPredPeriodCalcVa.Value = isPredPeriodCalc;

            ColumValueFilterInfo calcDateVa = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            calcDateVa.Value = calcDate;

            ColumValueFilterInfo isAllSotrFromAllDepVa = new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10);
            isAllSotrFromAllDepVa.Value = isAllSotrFromAllDep;

            ColumValueFilterInfo isDepVa = new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10);
            isDepVa.Value = isOneDep;

            ColumValueFilterInfo id_depVa = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            id_depVa.Value = id_dep;

            ColumValueFilterInfo isDepListVa = new ColumValueFilterInfo("ISDEPARTMANTSLIST", "VARCHAR", 10);
            isDepListVa.Value = isDepList;

            ColumValueFilterInfo codeDepListVa = new ColumValueFilterInfo("CODEDEPLIST", "VARCHAR", 1000);
            codeDepListVa.Value = codeDepList;

            ColumValueFilterInfo isOneSotrVa = new ColumValueFilterInfo("ISONESOTRUDNIK", "VARCHAR", 10);
            isOneSotrVa.Value = isOneSotr;

            ColumValueFilterInfo id_sotrVa = new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            id_sotrVa.Value = id_sotr;

            ColumValueFilterInfo isSotrListVa = new ColumValueFilterInfo("ISSOTRUDNIKLIST", "VARCHAR", 10);
            isSotrListVa.Value = isSotrList;

            ColumValueFilterInfo codeSotrListVa = new ColumValueFilterInfo("TABNUMLIST", "VARCHAR", 100);
            codeSotrListVa.Value = codeSotrList;

            ColumValueFilterInfo isFioOrderVa = new ColumValueFilterInfo("ISFIOORDER", "VARCHAR", 1);
            if (chBoxIsFioOrder.Checked)
            {
                isFioOrderVa.Value = "1";
            }
            else
            {
                isFioOrderVa.Value = "";
            }

            // Despite its variable name, this entry carries ISONLYNOTPAYD, taken from
            // chWithoutUder.
            ColumValueFilterInfo fio_op_Order = new ColumValueFilterInfo("ISONLYNOTPAYD", "VARCHAR", 10);
            if (chWithoutUder.Checked)
            {
                fio_op_Order.Value = "YES";
            }
            else
            {
                fio_op_Order.Value = "";
            }


            // Set to YES on every run, whatever the controls show.
            ColumValueFilterInfo withoutresume = new ColumValueFilterInfo("ISWITHOUTRESUME", "VARCHAR", 10);
            withoutresume.Value = "YES";

            ColumValueFilterInfo isDate = new ColumValueFilterInfo("ISDATER", "VARCHAR", 1);
            if (typeMonthChBox.Checked)
            {
                isDate.Value = "1";
            }
            else
            {
                isDate.Value = "0";
            }

            ColumValueFilterInfo notUseTbl = new ColumValueFilterInfo("NOTUSETBL", "VARCHAR", 10);
            if (chNotUseTbl.Checked)
            {
                notUseTbl.Value = "YES";
            }
            else
            {
                notUseTbl.Value = "";
            }


            this.filterModel.Add(isPredPeriodCalcVa);
            this.filterModel.Add(calcDateVa);
            this.filterModel.Add(isAllSotrFromAllDepVa);
            this.filterModel.Add(isDepVa);
            this.filterModel.Add(id_depVa);
            this.filterModel.Add(isDepListVa);
            this.filterModel.Add(codeDepListVa);
            this.filterModel.Add(isOneSotrVa);
            this.filterModel.Add(id_sotrVa);
            this.filterModel.Add(isSotrListVa);
            this.filterModel.Add(codeSotrListVa);
            this.filterModel.Add(isFioOrderVa);
            this.filterModel.Add(fio_op_Order);
            this.filterModel.Add(withoutresume);
            this.filterModel.Add(isDate);
            this.filterModel.Add(notUseTbl);
        }
        #endregion

        #region createAllSotrAllDepValue
        /// <summary>
        /// Only the "all departments" radio button yields YES. Any other selection gives NO.
        /// </summary>
        private void createAllSotrAllDepValue(out string isAllSotrFromAllDep)
        {
            isAllSotrFromAllDep = "NO";
            if (rbtAllSotrFromAllDep.Checked == true)
            {
                isAllSotrFromAllDep = "YES";
            }
        }
        #endregion

        /// <summary>
        /// The text box content is passed as typed, for example "101,103,105", with no parsing. If
        /// the box is empty, the flag is YES with an empty list.
        /// </summary>
        private void createSotrudniksTabNumsValue(out string isSotrListValue, out string tabNumListValue)
        {
            isSotrListValue = "NO";
            tabNumListValue = "EMPTY";
            if (rbtnSotrCodeList.Checked == true)
            {
                tabnumlist = txtBoxSotrTabNumList.Text;
                isSotrListValue = "YES";
                tabNumListValue = tabnumlist;
            }
        }

        #region createSotrudnikValue
        /// <summary>
        /// Both conditions are needed. If rbtnSotr is checked but no employee was ever picked, the
        /// result falls back to NO and "-1", so none of the selection flags is YES.
        /// </summary>
        private void createSotrudnikValue(out string isOneSotrValue, out string id_sotrValue)
        {
            isOneSotrValue = "NO";
            id_sotrValue = "-1";
            if ((rbtnSotr.Checked == true) && (!string.IsNullOrEmpty(id_sotrudnik)))
            {
                isOneSotrValue = "YES";
                id_sotrValue = id_sotrudnik;
            }
        }
        #endregion

        #region createDepartmantsCodeListValue
        /// <summary>
        /// The designer disables this radio button, and nothing in this form enables it, so through
        /// the UI this yields NO and EMPTY.
        /// </summary>
        private void createDepartmantsCodeListValue(out string isDepListValue, out string codeDepListValue)
        {
            isDepListValue = "NO";
            codeDepListValue = "EMPTY";
            if (rbtnDepartmantsCodeList.Checked == true)
            {
                codedeplist = txtBoxDepartmantsCodeList.Text;
                isDepListValue = "YES";
                codeDepListValue = codedeplist;
            }
        } 
        #endregion

        #region createDepartmantValue
        /// <summary>
        /// Same rule as createSotrudnikValue. The radio button alone is not enough until
        /// txtBoxDepartmants_Click has stored an id.
        /// </summary>
        private void createDepartmantValue(out string isOneDepValue, out string id_depValue)
        {
            id_depValue = "-1";
            isOneDepValue = "NO";
            if ((RbtnDepartmants.Checked == true) && (!string.IsNullOrEmpty(id_departmants)))
            {
                id_depValue = id_departmants;
                isOneDepValue = "YES";
            }
        } 
        #endregion

        
        #region cretePeriodForCalcInfo
        /// <summary>
        /// The default date is the DCURDATECALCZP value of the selected row of the CURDATECALCZP
        /// data model. The previous-period option replaces it with the date box text as entered.
        /// </summary>
        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";

            DataModel curDateDataModel = getDataModelForTable("CURDATECALCZP");
            calcDateValue = curDateDataModel.getSelectedRow()["DCURDATECALCZP"].ToString();
            if (rbtnCalcedForPeriod.Checked == true)
            {
                isPredPeriodCalcValue = "YES";
                calcDateValue = dtxtBoxDateJournalNak.TextValue;
            }
        } 
        #endregion

        #region okBtn_Click
        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        } 
        #endregion

        #region txtBoxDepartmants_Click
        /// <summary>
        /// The box text is always replaced by the returned value. When no row comes back,
        /// id_departmants keeps its earlier value, so the filter may use a department other than
        /// the one shown.
        /// </summary>
        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow selectedRow;
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out selectedRow);

            if (selectedRow != null)
                id_departmants = selectedRow["ID_DEPARTMANTS"].ToString();
        }
        #endregion

        /// <summary>
        /// Same pattern as txtBoxDepartmants_Click. A missing row leaves id_sotrudnik unchanged
        /// while the text is replaced.
        /// </summary>
        private void txtBoxSotr_Click(object sender, EventArgs e)
        {
            DataRow selectedRow;
            txtBoxSotr.Text = getSelectedValueAndRowWithoutBinding("SOTRUDNIK", "FIO", out selectedRow);

            if (selectedRow != null)
                id_sotrudnik = selectedRow["ID_SOTRUDNIK"].ToString();
        }

        /// <summary>
        /// Shows the year-only options only while the yearly radio button is checked. When it is
        /// unchecked, doReportWork ignores them.
        /// </summary>
        private void rbtnWageCalcYear_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbtnWageCalcYear.Checked)
            {
                yearLbl.Visible = false;
                yearTxtBox.Visible = false;
                typeMonthChBox.Visible = false;
                chPodrItog.Visible = false;
                chBoxNotShowSotr.Visible = false;
            }
            else
            {
                yearLbl.Visible = true;
                yearTxtBox.Visible = true;
                typeMonthChBox.Visible = true;
                chPodrItog.Visible = true;
                chBoxNotShowSotr.Visible = true;
            }
        }

        /// <summary>
        /// The default year is the year before the current calculation date. For example, a stored
        /// date of 15.03.2012 gives "2011". When getCurDateCalZP returns "0" or text that TryParse
        /// cannot read with the current culture, the date falls back to today.
        /// </summary>
        private void WageCalcListsForm_Load(object sender, EventArgs e)
        {
            string curdate = this.getCurDateCalZP();
            DateTime datetmp  = DateTime.Now;
            if (!DateTime.TryParse(curdate, out datetmp))
                datetmp = DateTime.Now;
            this.yearTxtBox.Text = datetmp.AddYears(-1).Year.ToString();

            // The yearly radio button starts unchecked, so the year options are hidden here to
            // match it. The designer already hides chBoxNotShowSotr.
            yearLbl.Visible = false;
            yearTxtBox.Visible = false;
            chPodrItog.Visible = false;
            typeMonthChBox.Visible = false;
            typeMonthChBox.Checked = true;
            this.cancelBtn.Text = "Закрити";
            this.okBtn.Text = "Сформувати";
        }

        /// <summary>
        /// Loads CURDATECALCZP with an empty filter and takes DCURDATECALCZP from the first row
        /// only. "0" marks an empty table, which also triggers the message box.
        /// </summary>
        private string getCurDateCalZP()
        {
            string result = "0";
            DataModel dataModel = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel currentDate = dataModel.getSqlTxts().createEmptyFilterModel();
            dataModel = getDataModelWithFilterModelForTable("CURDATECALCZP", ref currentDate);

            DataSet curDateDataSet = dataModel.getDataSource();

            DataRow[] currentDateTable = curDateDataSet.Tables["CURDATECALCZP"].Select();
            foreach (DataRow row in currentDateTable)
            {
                result = row["DCURDATECALCZP"].ToString();
                break;
            }

            if(result == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }

            return result;
        }

        /// <summary>
        /// Selecting RbtnDepartmants unchecks the other radio buttons in the group box, because
        /// department totals rely on a picked department. Unchecking chPodrItog restores nothing.
        /// </summary>
        private void chPodrItog_CheckedChanged(object sender, EventArgs e)
        {
            if (chPodrItog.Checked == true)
            {
                RbtnDepartmants.Checked = true;
            }
        }

        /// <summary>
        /// Disables the department and employee choices while the combined card is chosen. Their
        /// check states stay as they were, so the filter still carries whichever selection was
        /// checked. rbtAllSotrFromAllDep stays enabled.
        /// </summary>
        private void chBoxNotShowSotr_CheckedChanged(object sender, EventArgs e)
        {
            if (chBoxNotShowSotr.Checked)
            {
                chPodrItog.Enabled = false;
                RbtnDepartmants.Enabled = false;
                txtBoxDepartmants.Enabled = false;
                rbtnSotrCodeList.Enabled = false;
                txtBoxSotrTabNumList.Enabled = false;
                rbtnSotr.Enabled = false;
                txtBoxSotr.Enabled = false;
                chBoxIsFioOrder.Enabled = false;
            }
            else
            {
                chPodrItog.Enabled = true;
                RbtnDepartmants.Enabled = true;
                txtBoxDepartmants.Enabled = true;
                rbtnSotrCodeList.Enabled = true;
                txtBoxSotrTabNumList.Enabled = true;
                rbtnSotr.Enabled = true;
                txtBoxSotr.Enabled = true;
                chBoxIsFioOrder.Enabled = true;
            }
        }
    }
}
