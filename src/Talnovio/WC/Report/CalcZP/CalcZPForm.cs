/*
 * Runs the payroll calculation one employee at a time, for every department, for one picked
 * department or for a typed list of department codes, and can close payouts under a code with a
 * bank or cash pay type. createWindow builds the form only for its report name, and the
 * constructor gets the shared wage-calc data set from the coordination manager. The OK button
 * calls doReportWork, which reads the options, works out the department scope, sizes the progress
 * bar and calls calcSotruniksFromDep once for a single scope or once per listed department. That
 * method loads the employees, calculates each one with WageCalc against the shared data set, then
 * empties its tables and the Firebird pools before the next employee. The radio-button handlers
 * decide which department input is enabled, and doReportWork reads those inputs together with the
 * radio state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using PerpetuumSoft.Reporting.Components;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

using Firebird = FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Report.CalcZP
{
    /// <summary>
    /// Form that runs the payroll calculation for all employees, one department or a list of
    /// department codes, and can close payouts while doing it.
    /// </summary>
    public class CalcZPForm:ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// The new modifier hides the base class field. createWindow compares against this value
        /// with ordinary string equality, so the form opens only for this exact, case-sensitive
        /// name.
        /// </summary>
        public new static string REPORTNAME = "REPORT_CALCZP";

        /// <summary>
        /// Returns null for any other report name, so the caller can try other forms.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                // The same filter model instance goes to the base constructor and, through the
                // form's constructor, to the report object.
                fdm = new CalcZPFormFilterModel();
                return
                    new CalcZPForm(fdm, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }

        /// <summary>
        /// Every WageCalc built in calcSotruniksFromDep works on this one instance. Its
        /// per-employee tables are emptied after each employee.
        /// </summary>
        private DataModels.DataSetForWageCalc dataSetForWageCalc;

        /// <summary>
        /// Holds the department id last picked through txtBoxDepartmants_Click. The radio handlers
        /// clear the box text but not this id, so doReportWork uses it only while the
        /// selected-department mode is checked and the box still shows a name.
        /// </summary>
        private string id_departmants;

        /// <summary>
        /// Built in the constructor from reportManager and reportDataSet, which InitializeComponent
        /// creates.
        /// </summary>
        private ReportCalcZPForm report;
        public DataSet reportDataSet;
        private ReportManager reportManager;
        private FileReportSlot frs;
        private IContainer components = null;

        public CalcZPForm(FilterModel fdm, IManagerCoordinationSystem mcs, ManagerAutorisation.AutorisationSystem aSys)
            :base(fdm, mcs, aSys)
        {
            // This must run first, because reportManager, reportDataSet and every control used
            // below are created here. Without it, the report object would be given null
            // references.
            this.InitializeComponent();
            this.formManager = new FormManager(this);
            this.isOkBtnClicked = true;
            this.bindingComponentToFilterModel();

            // The report is tied to the current connection, the filter model and the report data
            // set under the source name passed here.
            report = new ReportCalcZPForm(currentConnectionSystem(),
                                               fdm,
                                               "CalcZPForm.rst",
                                               reportManager,
                                               "REPDS",
                                               reportDataSet,
                                               this);

            IOpenSelect openSelectFunctions = this.OpenSelectFunctions;
            // Shared singleton obtained from the coordination manager. It is passed by ref, so the
            // manager may replace the reference.
            this.dataSetForWageCalc = this.managerCoordination.getSingletonDataSetForWageCalc(ref openSelectFunctions);
            // Raises allDepRbtn_CheckedChanged, which disables and clears both department boxes.
            allDepRbtn.Checked = true;

            // The payout controls stay hidden until the close-payout box is checked. Bank is
            // preselected, so typePay is 1 unless cash is chosen.
            this.codeNuLbl.Visible = false;
            this.codeNuTxtBox.Visible = false;
            this.cashRBtn.Visible = false;
            this.bankRBtn.Visible = false;

            // Setting false on a box that is already unchecked raises no CheckedChanged event, so
            // the Visible lines above are what hide the payout controls.
            this.closePayChBox.Checked = false;
            this.bankRBtn.Checked = true;
        }

        /// <summary>
        /// Builds only the controls. The report, the shared wage-calc data set and the managers
        /// stay null.
        /// </summary>
        public CalcZPForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The base helper picks a DEPARTMANTS row and returns its NAMEDEP value for display.
        /// </summary>
        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow row;
            // The text is updated even when nothing is picked, but the id changes only when a row
            // comes back; otherwise the earlier id stays.
            this.txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out row);
            if (row != null) id_departmants = row["ID_DEPARTMANTS"].ToString();
        }

        public GroupBox DepartSotrSelBox;

        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private RadioButton selDepRbtn;
        private RadioButton allDepRbtn;
        private Label sotrudnikLbl;
        private System.Windows.Forms.ProgressBar progressBar;
        private RadioButton rbtnDepartmantsCodeList;
        private GroupBox typePayGBox;
        private Label codeNuLbl;
        private TextBox codeNuTxtBox;
        private CheckBox closePayChBox;
        private RadioButton bankRBtn;
        private RadioButton cashRBtn;

        /// <summary>
        /// Converts the radio state into the flag and code-list pair that
        /// addAndDepartmantCodeListConstrain expects.
        /// </summary>
        private void createDepartmantsCodeListValue(out string isDepListValue, out string codeDepListValue)
        {
            // "NO" and "EMPTY" are the defaults outside list mode. Only "YES" turns the code-list
            // filter on.
            isDepListValue = "NO";
            codeDepListValue = "EMPTY";
            if (rbtnDepartmantsCodeList.Checked)
            {
                codeDepListValue = this.txtBoxDepartmantsCodeList.Text;
                isDepListValue = "YES";
            }
        }
        /// <summary>
        /// Appends nothing unless the flag contains "YES" and the list has at least one non-empty
        /// entry. For "12,,15" it appends "( codedep in (12,15) )". Entries are not trimmed and are
        /// inserted as typed, so each one must be a valid literal in a DataTable.Select expression.
        /// </summary>
        private static void addAndDepartmantCodeListConstrain(string isDepartmantsList, string departmantsCodeList,
            ref StringBuilder sqlText)
        {
            if (!(string.IsNullOrEmpty(isDepartmantsList) || string.IsNullOrEmpty(departmantsCodeList)))
            {
                string[] depList = departmantsCodeList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // The flag passes if it contains YES anywhere. createDepartmantsCodeListValue only
                // ever passes YES or NO.
                if (isDepartmantsList.Contains("YES") && (depList.Length > 0))
                {
                    sqlText.Append("(");
                    // The list is rebuilt from depList rather than copied from the raw text, so
                    // empty entries drop out. For example, "5," gives "5".
                    StringBuilder multyCodeDep = new StringBuilder(depList[0]);
                    for (int i = 1; i < depList.Length; i++)
                    {
                        multyCodeDep.Append(",");
                        multyCodeDep.Append(depList[i]);
                    }
                    sqlText.Append(" codedep in (" + multyCodeDep.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
        }
        /// <summary>
        /// Wired to okBtn in InitializeComponent. The whole run is synchronous on the UI thread.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            doReportWork();
        }
        /// <summary>
        /// Counts employees, runs the calculation per employee, then reports the headcount and the
        /// start and end times.
        /// </summary>
        public override void doReportWork()
        {
            //counting
            int iCountRow = 0;

            // These keep their zero values when payouts are not closed. They are still passed on,
            // but calcSotruniksFromDep reads them only when typeCalc is not 0.
            int codeNu = 0;
            int codePay = 0;

            int typePay = 0;

            // Payouts are closed only when the box is checked. iCountRow becomes typeCalc: 0 means
            // a plain calculation and 1 means calculate and close. typePay is 1 for bank, 2 for
            // cash and 0 for neither. A code that is not an integer leaves codeNu at 0.
            if (closePayChBox.Checked)
            {
                iCountRow = 1;
                Int32.TryParse(codeNuTxtBox.Text, out codeNu);
                if (bankRBtn.Checked)
                {
                    typePay = 1;
                }
                else if (cashRBtn.Checked)
                {
                    typePay = 2;
                }
                else
                {
                    typePay = 0;
                }
            }

            // The start time is taken after the options are read and before any data is loaded, so
            // the reported span covers loading and calculation.
            DateTime timeBegin = DateTime.Now;

            string isDepListValue, codeDepListValue;
            createDepartmantsCodeListValue(out isDepListValue, out codeDepListValue);
            // This local hides the field. It stays empty in list mode, where each department's id
            // is passed separately.
            string id_departmants = string.Empty;
            StringBuilder depFilter = new StringBuilder();
            // In list mode this produces the DataTable.Select expression used below. In the other
            // modes it stays empty.
            addAndDepartmantCodeListConstrain(isDepListValue, codeDepListValue, ref depFilter);

            int countSotrudnikInCalc = 0;
            // There are three cases: all departments, one picked department, and a code list. The
            // first two share this branch and differ only in whether an id is found.
            if (!isDepListValue.Contains("YES"))
            {
                // The field is copied only in selected mode with a visible name. Any other case
                // keeps the local empty.
                if ((this.selDepRbtn.Checked) && (this.txtBoxDepartmants.Text.Length > 0))
                {
                    id_departmants = this.id_departmants;
                }
                // With no id, the progress bar is left to calcSotruniksFromDep, which sizes it
                // from the full employee load.
                if (!string.IsNullOrEmpty(id_departmants))
                {
                    DataModel dataM = this.getEmptyDataModelForTable("SOTRUDNIK");
                    FilterModel dMF = dataM.getSqlTxts().createEmptyFilterModel();
                    // The department filter is set only when that radio button is checked and a
                    // name is shown. Otherwise every employee is counted.
                    if ((this.selDepRbtn.Checked) && (this.txtBoxDepartmants.Text.Length > 0))
                    {
                        dMF["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                        dMF["ID_DEPARTMANTS"].Value = id_departmants;
                        dMF["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
                    }

                    dataM = this.getDataModelWithFilterModelForTable(dataM.TableName, ref dMF);
                    // This load is used only to size the progress bar. calcSotruniksFromDep
                    // queries the same employees again.
                    DataSet prinorDS = dataM.getDataSource();

                    sotrudnikLbl.Visible = true;
                    progressBar.Visible = true;
                    progressBar.Minimum = 1;
                    // Minimum is 1, so Max(1, …) keeps the range valid when there are zero rows.
                    progressBar.Maximum = Math.Max(1, prinorDS.Tables["SOTRUDNIK"].Rows.Count);
                    progressBar.Value = 1;
                    progressBar.Step = 1;
                }
                // When the id is empty, this calculates every employee. For a picked department
                // the code and name are passed empty, so the label shows only the tab number and
                // name.
                countSotrudnikInCalc += calcSotruniksFromDep(id_departmants, string.Empty, string.Empty,
                    iCountRow, codeNu, typePay);
            }
            else
            {
                sotrudnikLbl.Visible = true;
                progressBar.Visible = true;
                progressBar.Minimum = 1;

                // Loads every department. The code-list filter is applied in memory by Select, not
                // in the query.
                DataModel dataM = this.getDataModelForTable("DEPARTMANTS");
                DataSet prinorDS = dataM.getDataSource();
                // An empty filter string makes Select return every department. That happens in
                // list mode when the code list is blank or holds only commas.
                DataRow[] dr = prinorDS.Tables["DEPARTMANTS"].Select(depFilter.ToString());
                //calc Sotrs
                foreach (DataRow dRow in dr)
                {
                    //countSotrudnik
                    DataModel dataEmptyM = this.getEmptyDataModelForTable("SOTRUDNIK");
                    // Builds a per-department count query, filtering employees by this
                    // department's id.
                    FilterModel dMF = dataEmptyM.getSqlTxts().createEmptyFilterModel();
                    dMF["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                    dMF["ID_DEPARTMANTS"].Value = dRow["ID_DEPARTMANTS"].ToString();
                    dMF["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;

                    dataM = this.getDataModelWithFilterModelForTable(dataEmptyM.TableName, ref dMF);
                    DataSet prinorDS_ = dataM.getDataSource();
                    countSotrudnikInCalc += prinorDS_.Tables["SOTRUDNIK"].Rows.Count;
                }
                // The bar spans the total employee count across all listed departments.
                // calcSotruniksFromDep does not reset it because it receives a non-empty id.
                progressBar.Maximum = Math.Max(1, countSotrudnikInCalc);
                progressBar.Value = 1;
                progressBar.Step = 1;
                // Reset so the summary shows the counts returned by the calculation pass rather
                // than the sizing pass.
                countSotrudnikInCalc = 0;
                // The second pass reuses the same selected rows, so departments are calculated in
                // the same order in which they were counted.
                foreach (DataRow dRow in dr)
                {
                    //calc
                    countSotrudnikInCalc += calcSotruniksFromDep(dRow["ID_DEPARTMANTS"].ToString(),
                        dRow["CODEDEP"].ToString(), dRow["NAMEDEP"].ToString(),
                        iCountRow, codeNu, typePay);
                }
            }

            DateTime timeEnd = DateTime.Now;
            // The count shown is the sum returned by calcSotruniksFromDep, meaning employee rows
            // found, not successful calculations.
            DialogResult res = MessageBox.Show("Расчет окончен. К-во сотрудников: " + countSotrudnikInCalc.ToString() +
                    ".  Время расчета: c " + timeBegin.ToString() + "  по  " + timeEnd.ToString() + ".");
            // For any other result the form stays open with the progress bar and label still
            // showing.
            if (res == DialogResult.OK || res == DialogResult.Yes)
            {
                // Releases the pooled Firebird connections, and only when the user acknowledges
                // the message.
                Firebird.FbConnection.ClearAllPools();
                this.Close();
            }
        }
        /// <summary>
        /// Calculates every employee of one department, or of all departments when the id is empty.
        /// Returns the number of employee rows found, counted before the loop whatever each
        /// calculation does.
        /// </summary>
        private int calcSotruniksFromDep(string id_departmants, string codeDepartmant, string nameDepartman,
            int typeCalc, int codeNuClosePay, int typePay)
        {
            //countSotrudnik
            int countSotrudnikInCalc = 0;

            //init
            DataModel dataM = this.getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet dS = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref dS, "SOTRUDNIK", "SOTRUDNIK", dataM);
            DataSetStructManager.createStructureForTableInDataSet(ref dS, "DEPARTMANTS", "DEPARTMANTS", dataM);

            // Employees are loaded through an empty data model plus a filter model. With an id,
            // only rows whose ID_DEPARTMANTS equals it are selected.
            DataModel dataModel = getEmptyDataModelForTable("SOTRUDNIK");
            FilterModel fm = dataModel.getSqlTxts().createEmptyFilterModel();
            // An empty id leaves the filter blank, so all employees are loaded.
            if (!string.IsNullOrEmpty(id_departmants))
            {
                fm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                fm["ID_DEPARTMANTS"].Value = id_departmants;
                fm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
            }

            dataModel = getDataModelWithFilterModelForTable(dataModel.TableName, ref fm);
            // This replaces dS with the loaded data source, so the loop reads the SOTRUDNIK table
            // that this load returns.
            dS = dataModel.getDataSource();

            // The caller sets up the progress bar only when it has an id, so the all-departments
            // case sets it up here.
            if (string.IsNullOrEmpty(id_departmants))
            {
                DataModel dataModel_dep = getDataModelForTable("DEPARTMANTS");
                // Copy is needed because a DataTable can belong to only one DataSet, and the
                // original stays in the department model's data set.
                dS.Tables.Add(dataModel_dep.getDataSource().Tables["DEPARTMANTS"].Copy());
                sotrudnikLbl.Visible = true;
                progressBar.Visible = true;
                progressBar.Minimum = 1;
                progressBar.Maximum = Math.Max(1, dS.Tables["SOTRUDNIK"].Rows.Count);
                progressBar.Value = 1;
                progressBar.Step = 1;
            }

            //calculate
            int id_sotrudnik = 0;
            // The out parameter of addSotrudnikForCondition replaces this list on every call.
            List<DataSetForWageCalc.ErrorInfo> errors = new List<DataSetForWageCalc.ErrorInfo>();
            countSotrudnikInCalc = dS.Tables["SOTRUDNIK"].Rows.Count;
            foreach (DataRow row in dS.Tables["SOTRUDNIK"].Rows)
            {
                // These are reset for each employee so the label never carries over the previous
                // department text.
                string depNumber = string.Empty;
                string depName = string.Empty;
                if (string.IsNullOrEmpty(id_departmants))
                {
                    // Without a department id, the name is read from the employee row's NAMEDEP
                    // column and the code is left blank.
                    depName = row["NAMEDEP"].ToString();
                }
                else
                {
                    depNumber = codeDepartmant;
                    depName = nameDepartman;
                }
                // For example, with code 12, name Sales, tab 345 and name Ivanov, the label reads
                // "Отдел : 12   Sales    Таб.№ : 345   Ivanov".
                this.sotrudnikLbl.Text = "Отдел : " + depNumber + "   " + depName +
                    "    Таб.№ : " + row["TABNUMBER"].ToString() + "   " + row["FIO"].ToString();
                // The loop runs on the UI thread without pumping messages, so the label and form
                // are repainted explicitly.
                this.sotrudnikLbl.Refresh();
                this.Refresh();
                // An id that does not parse leaves id_sotrudnik at 0.
                int.TryParse(row["ID_SOTRUDNIK"].ToString(), out id_sotrudnik);
                // Loads this employee's data into the shared set before WageCalc is built on it.
                // The tables filled here are the ones cleared after the calculation.
                dataSetForWageCalc.addSotrudnikForCondition(id_sotrudnik, out errors);
                // The shared set is passed by ref, so the calculation reads and writes the same
                // instance that is cleared below.
                DataModels.WageCalc wageCalc = new DataModels.WageCalc(ref this.dataSetForWageCalc, id_sotrudnik);
                // typeCalc 0 calculates only. Any other value also closes payouts under the given
                // code and pay type.
                if (typeCalc == 0)
                {
                    // A plain calculation, keyed by the employee id as a string.
                    wageCalc.calcZP(id_sotrudnik.ToString());
                }
                else
                {
                    // The overload that also closes payouts with the code and pay type chosen in
                    // doReportWork.
                    wageCalc.calcZP(id_sotrudnik.ToString(), codeNuClosePay, typePay);
                }

                //clear pool for continue calculation in the ecslusive mode.
                Firebird.FbConnection.ClearAllPools();
                // The wage-calc data set is a singleton shared across employees. Clearing these
                // tables keeps one employee's rows out of the next calculation.
                dataSetForWageCalc.dSWageCalc.Tables["TABEL"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["JOURNALCALCZP"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["PRIVILEGE"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["CONSTANTCH"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["ONCECH"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["JOURNALNAK"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["SOTRUDNIK"].Rows.Clear();

                // Value starts at Minimum 1 and is clamped at Maximum. With 3 employees it goes
                // 1→2→3→3.
                progressBar.PerformStep();
                // Repainted explicitly for the same reason as the label above.
                progressBar.Refresh();
            }
            return countSotrudnikInCalc;
        }
        /// <summary>
        /// Merges dm's rows into the table of the same name in dS, skipping rows whose id is
        /// already present. Each column of the target table must exist in the source rows.
        /// </summary>
        private void addRowsInDS(ref DataSet dS, DataModel dm)
        {
            // A one-column key on the id field is set temporarily so that Rows.Find can detect
            // duplicates.
            if (dS.Tables[dm.TableName].PrimaryKey.Length == 0)
            {
                DataColumn[] prKey = new DataColumn[1];
                prKey[0] = dS.Tables[dm.TableName].Columns[dm.TableIdFieldName];
                dS.Tables[dm.TableName].PrimaryKey = prKey;
            }
            foreach (DataRow dRow in dm.getDataSource().Tables[dm.TableName].Rows)
            {
                DataRow row = dS.Tables[dm.TableName].NewRow();
                foreach (DataColumn dColumn in dS.Tables[dm.TableName].Columns)
                {
                    string columnName = dColumn.ColumnName;
                    row[columnName] = dRow[columnName];
                }
                // A row is added only if no existing row has the same id. The first copy of any id
                // is kept.
                if (dS.Tables[dm.TableName].Rows.Find(row[dm.TableIdFieldName]) == null)
                {
                    dS.Tables[dm.TableName].Rows.Add(row);
                }
            }
            // The temporary key is removed again, leaving the table without a primary key.
            if (dS.Tables[dm.TableName].PrimaryKey.Length != 0)
            {
                dS.Tables[dm.TableName].PrimaryKey = null;
            }
        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// None of the three radio handlers tests Checked, so each runs when its button is
        /// unchecked as well as when it is checked.
        /// </summary>
        private void selDepRbtn_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = true;
            txtBoxDepartmantsCodeList.Enabled = false;
            txtBoxDepartmantsCodeList.Text = "";
        }

        /// <summary>
        /// The picked-department text is cleared here, but the id field is not. The empty text is
        /// what stops doReportWork from using that id.
        /// </summary>
        private void listDepRbtn_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = false;
            txtBoxDepartmants.Text = "";
            txtBoxDepartmantsCodeList.Enabled = true;
        }

        /// <summary>
        /// Both inputs are cleared, so a later switch to another mode starts with empty text.
        /// </summary>
        private void allDepRbtn_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = false;
            txtBoxDepartmantsCodeList.Enabled = false;
            txtBoxDepartmantsCodeList.Text = "";
            txtBoxDepartmants.Text = "";
        }

        private void txtBoxDepartmantsList_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hidden payout fields keep their values, but doReportWork reads them only while this box
        /// is checked.
        /// </summary>
        private void closePayChBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the code box, its label and both pay-type buttons together.
            if (closePayChBox.Checked)
            {
                this.codeNuLbl.Visible = true;
                this.codeNuTxtBox.Visible = true;
                this.cashRBtn.Visible = true;
                this.bankRBtn.Visible = true;
            }
            else
            {
                this.codeNuLbl.Visible = false;
                this.codeNuTxtBox.Visible = false;
                this.cashRBtn.Visible = false;
                this.bankRBtn.Visible = false;
            }
        }

        /// <summary>
        /// Runs after the window closes and frees memory through DataModel's static helper.
        /// </summary>
        protected override void doFreeMemyActionsAfterCloseWindow()
        {
            doFreeMemyActionsMyRealize();
        }

        /// <summary>
        /// Delegates to DataModel's static helper. No form state is touched here.
        /// </summary>
        private void doFreeMemyActionsMyRealize()
        {
            DataModel.tryFreeMemorySimpleVersion();
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns reportManager and frs, then lets the
            // base class dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.DepartSotrSelBox = new System.Windows.Forms.GroupBox();
            this.typePayGBox = new System.Windows.Forms.GroupBox();
            this.codeNuLbl = new System.Windows.Forms.Label();
            this.codeNuTxtBox = new System.Windows.Forms.TextBox();
            this.closePayChBox = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.selDepRbtn = new System.Windows.Forms.RadioButton();
            this.allDepRbtn = new System.Windows.Forms.RadioButton();
            this.cashRBtn = new System.Windows.Forms.RadioButton();
            this.bankRBtn = new System.Windows.Forms.RadioButton();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.DepartSotrSelBox.SuspendLayout();
            this.typePayGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 190);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.DepartSotrSelBox);
            this.workPanel.Size = new System.Drawing.Size(832, 190);
            // 
            // okBtn
            // 
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\CalcZP.rst";
            this.frs.ReportName = "";
            this.frs.StyleSheet = null;
            // 
            // DepartSotrSelBox
            // 
            this.DepartSotrSelBox.Controls.Add(this.typePayGBox);
            this.DepartSotrSelBox.Controls.Add(this.progressBar);
            this.DepartSotrSelBox.Controls.Add(this.sotrudnikLbl);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxDepartmants);
            this.DepartSotrSelBox.Controls.Add(this.rbtnDepartmantsCodeList);
            this.DepartSotrSelBox.Controls.Add(this.selDepRbtn);
            this.DepartSotrSelBox.Controls.Add(this.allDepRbtn);
            this.DepartSotrSelBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DepartSotrSelBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DepartSotrSelBox.Location = new System.Drawing.Point(0, 0);
            this.DepartSotrSelBox.Margin = new System.Windows.Forms.Padding(4);
            this.DepartSotrSelBox.Name = "DepartSotrSelBox";
            this.DepartSotrSelBox.Padding = new System.Windows.Forms.Padding(4);
            this.DepartSotrSelBox.Size = new System.Drawing.Size(832, 190);
            this.DepartSotrSelBox.TabIndex = 1;
            this.DepartSotrSelBox.TabStop = false;
            this.DepartSotrSelBox.Text = "Расчет ЗП";
            // 
            // typePayGBox
            // 
            this.typePayGBox.Controls.Add(this.bankRBtn);
            this.typePayGBox.Controls.Add(this.cashRBtn);
            this.typePayGBox.Controls.Add(this.codeNuLbl);
            this.typePayGBox.Controls.Add(this.codeNuTxtBox);
            this.typePayGBox.Controls.Add(this.closePayChBox);
            this.typePayGBox.Location = new System.Drawing.Point(544, 12);
            this.typePayGBox.Name = "typePayGBox";
            this.typePayGBox.Size = new System.Drawing.Size(268, 101);
            this.typePayGBox.TabIndex = 17;
            this.typePayGBox.TabStop = false;
            this.typePayGBox.Text = "Выплаты";
            // 
            // codeNuLbl
            // 
            this.codeNuLbl.AutoSize = true;
            this.codeNuLbl.Location = new System.Drawing.Point(19, 52);
            this.codeNuLbl.Name = "codeNuLbl";
            this.codeNuLbl.Size = new System.Drawing.Size(65, 20);
            this.codeNuLbl.TabIndex = 22;
            this.codeNuLbl.Text = "Код НУ";
            this.codeNuLbl.Visible = false;
            // 
            // codeNuTxtBox
            // 
            this.codeNuTxtBox.Location = new System.Drawing.Point(87, 49);
            this.codeNuTxtBox.Name = "codeNuTxtBox";
            this.codeNuTxtBox.Size = new System.Drawing.Size(60, 26);
            this.codeNuTxtBox.TabIndex = 21;
            this.codeNuTxtBox.Text = "767";
            this.codeNuTxtBox.Visible = false;
            // 
            // closePayChBox
            // 
            this.closePayChBox.AutoSize = true;
            this.closePayChBox.Location = new System.Drawing.Point(23, 27);
            this.closePayChBox.Name = "closePayChBox";
            this.closePayChBox.Size = new System.Drawing.Size(184, 24);
            this.closePayChBox.TabIndex = 20;
            this.closePayChBox.Text = "Закрывать выплаты";
            this.closePayChBox.UseVisualStyleBackColor = true;
            this.closePayChBox.CheckedChanged += new System.EventHandler(this.closePayChBox_CheckedChanged);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(19, 119);
            this.progressBar.MarqueeAnimationSpeed = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(793, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 16;
            this.progressBar.Visible = false;
            // 
            // sotrudnikLbl
            // 
            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Location = new System.Drawing.Point(16, 154);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Size = new System.Drawing.Size(45, 20);
            this.sotrudnikLbl.TabIndex = 10;
            this.sotrudnikLbl.Text = "____";
            this.sotrudnikLbl.Visible = false;
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Enabled = false;
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(270, 74);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(267, 26);
            this.txtBoxDepartmantsCodeList.TabIndex = 7;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            this.txtBoxDepartmantsCodeList.Load += new System.EventHandler(this.txtBoxDepartmantsList_Load);
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(270, 48);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(267, 26);
            this.txtBoxDepartmants.TabIndex = 5;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(20, 74);
            this.rbtnDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(203, 24);
            this.rbtnDepartmantsCodeList.TabIndex = 4;
            this.rbtnDepartmantsCodeList.Text = "списка подразделений";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            this.rbtnDepartmantsCodeList.CheckedChanged += new System.EventHandler(this.listDepRbtn_CheckedChanged);
            // 
            // selDepRbtn
            // 
            this.selDepRbtn.AutoSize = true;
            this.selDepRbtn.Location = new System.Drawing.Point(20, 50);
            this.selDepRbtn.Margin = new System.Windows.Forms.Padding(4);
            this.selDepRbtn.Name = "selDepRbtn";
            this.selDepRbtn.Size = new System.Drawing.Size(242, 24);
            this.selDepRbtn.TabIndex = 3;
            this.selDepRbtn.Text = "выбранного подразделения";
            this.selDepRbtn.UseVisualStyleBackColor = true;
            this.selDepRbtn.CheckedChanged += new System.EventHandler(this.selDepRbtn_CheckedChanged);
            // 
            // allDepRbtn
            // 
            this.allDepRbtn.AutoSize = true;
            this.allDepRbtn.Location = new System.Drawing.Point(20, 27);
            this.allDepRbtn.Margin = new System.Windows.Forms.Padding(4);
            this.allDepRbtn.Name = "allDepRbtn";
            this.allDepRbtn.Size = new System.Drawing.Size(185, 24);
            this.allDepRbtn.TabIndex = 0;
            this.allDepRbtn.Text = "всех подразделений";
            this.allDepRbtn.UseVisualStyleBackColor = true;
            this.allDepRbtn.CheckedChanged += new System.EventHandler(this.allDepRbtn_CheckedChanged);
            // 
            // cashRBtn
            // 
            this.cashRBtn.AutoSize = true;
            this.cashRBtn.Location = new System.Drawing.Point(21, 76);
            this.cashRBtn.Name = "cashRBtn";
            this.cashRBtn.Size = new System.Drawing.Size(91, 24);
            this.cashRBtn.TabIndex = 23;
            this.cashRBtn.Text = "по кассе";
            this.cashRBtn.UseVisualStyleBackColor = true;
            this.cashRBtn.Visible = false;
            // 
            // bankRBtn
            // 
            this.bankRBtn.AutoSize = true;
            this.bankRBtn.Checked = true;
            this.bankRBtn.Location = new System.Drawing.Point(134, 76);
            this.bankRBtn.Name = "bankRBtn";
            this.bankRBtn.Size = new System.Drawing.Size(91, 24);
            this.bankRBtn.TabIndex = 24;
            this.bankRBtn.TabStop = true;
            this.bankRBtn.Text = "по банку";
            this.bankRBtn.UseVisualStyleBackColor = true;
            this.bankRBtn.Visible = false;
            // 
            // CalcZPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 258);
            this.Name = "CalcZPForm";
            this.Text = "Расчет ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.DepartSotrSelBox.ResumeLayout(false);
            this.DepartSotrSelBox.PerformLayout();
            this.typePayGBox.ResumeLayout(false);
            this.typePayGBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Adds nothing to DefaultFilterModel. createWindow uses it so that this form gets its own
    /// filter model type.
    /// </summary>
    public class CalcZPFormFilterModel:DefaultFilterModel
    {
        public CalcZPFormFilterModel()
        {
        }
    }
}
