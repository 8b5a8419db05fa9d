/*
 * Recalculates wages employee by employee from a timesheet date the user types in, then shows a
 * text protocol of the results. doReportWork reads the date and the payment options and picks the
 * department scope. It sizes the progress bar and calls calcSotruniksFromDep for each department
 * or once for all employees. That method loads the employees and calls CalcZPforIdSotrudnik for
 * each one. CalcZPforIdSotrudnik deletes matching ONCECH rows and runs WageCalc when the timesheet
 * date is before the current calculation date. After each employee the shared wage dataset is
 * emptied, and the progress bar and label advance on the UI thread.
 */
using System;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using System.Data;
using System.Collections;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.Report.ReCalcZP
{
    public partial class ReCalcZPForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Shared instance obtained from the coordination manager in the constructor. Its tables
        /// are cleared after every employee in calcSotruniksFromDep.
        /// </summary>
        private DataSetForWageCalc dataSetForWageCalc;
        /// <summary>
        /// Set only by txtBoxDepartmants_Click and never reset when the radio handlers clear the
        /// box text. doReportWork therefore uses it only while that box still has text.
        /// </summary>
        private string id_departmants;
        /// <summary>
        /// Copied from the date box at the start of doReportWork. CalcZPforIdSotrudnik reads it, so
        /// it must be set before any employee is recalculated.
        /// </summary>
        private string curTabelDate;

        private ReportReCalcZPForm report;

        /// <summary>
        /// Factory entry: it builds the form with a fresh ReCalcZPFormFilterModel when the name
        /// matches REPORTNAME, and returns null for any other report name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == ReCalcZPForm.REPORTNAME)
            {
                
                FilterModel fEmptyModel = null;
                fEmptyModel = new ReCalcZPFormFilterModel();
                return new ReCalcZPForm(fEmptyModel, param.managerCoordination, param.autorisationSys);
            }
            else
            {
                return null;
            }
        }

        public ReCalcZPForm(FilterModel fdm, IManagerCoordinationSystem mcs,
                  AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            
            formManager = new FormManager(this);

            isOkBtnClicked = true;

            // Runs after InitializeComponent, so that the controls it binds already exist.
            bindingComponentToFilterModel();



            //final work
            report = new ReportReCalcZPForm(currentConnectionSystem(), fdm, "CalcZPForm.rst", reportManager, "REPDS", reportDataSet, this);
            IOpenSelect OSelects = OpenSelectFunctions;
            // The wage dataset is fetched once per form, and every employee in a run reuses it.
            dataSetForWageCalc = managerCoordination.getSingletonDataSetForWageCalc(ref OSelects);

            // Setting Checked fires allDepRbtn_CheckedChanged, which disables and clears both
            // department boxes, so the form opens in all-departments mode.
            allDepRbtn.Checked = true;

            codeNuLbl.Visible = false;
            codeNuTxtBox.Visible = false;
            cashRBtn.Visible = false;
            bankRBtn.Visible = false;
            closePayChBox.Checked = false;
            bankRBtn.Checked = true;
        }


        /// <summary>
        /// Builds only the controls; the fields the other constructor sets stay null.
        /// </summary>
        public ReCalcZPForm()
        {
            InitializeComponent();
            
        }
        #region getInfo
       

        /// <summary>
        /// Puts the NAMEDEP value returned by the selection into the box. The row's ID_DEPARTMANTS
        /// is stored only when a row comes back, so with no row the previous id is kept.
        /// </summary>
        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow dr;
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out dr);

            if (dr!=null)
               id_departmants = dr["ID_DEPARTMANTS"].ToString();
        }

       
       



        #endregion getInfo

        #region work
      
        /// <summary>
        /// Returns the pair "NO"/"EMPTY" unless list mode is on. In list mode it returns "YES" and
        /// the raw text of the code box, for example "YES" and "12,15".
        /// </summary>
        private void createDepartmantsCodeListValue(out string isDepListValue, out string codeDepListValue)
        {

            isDepListValue = "NO";
            codeDepListValue = "EMPTY";

            if (rbtnDepartmantsCodeList.Checked)
            {
                codeDepListValue = txtBoxDepartmantsCodeList.Text;
                isDepListValue = "YES";
            }

        }

        /// <summary>
        /// Builds a DataTable.Select filter from the code list. For example "12,,15" splits into 12
        /// and 15 (the empty entry is dropped) and appends "( codedep in (12,15) )". When the flag
        /// lacks "YES", or either string is empty, nothing is appended. An empty filter makes
        /// Select return every department row. The codes are inserted as typed, without quoting.
        /// </summary>
        private static void addAndDepartmantCodeListConstrain(string isDepartmantsList,
            string departmantsCodeList, ref StringBuilder sqlText)
        {
            if (!((string.IsNullOrEmpty(isDepartmantsList)) || (string.IsNullOrEmpty(departmantsCodeList))))
            {
                string[] codes = departmantsCodeList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                if (isDepartmantsList.Contains("YES") && (codes.Length > 0))
                {
                    sqlText.Append("(");

                    StringBuilder codesValues = new StringBuilder(codes[0]);

                    for (int i = 1; i < codes.Length; i++)
                    {
                        codesValues.Append(",");
                        codesValues.Append(codes[i]);
                    }

                    sqlText.Append(" codedep in (" + codesValues.ToString() + ")");

                    sqlText.Append(" )");
                }
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }

        /// <summary>
        /// Runs one whole recalculation. It checks the date, encodes the options, counts the
        /// employees to size the progress bar, recalculates them, reports the count and time, and
        /// then shows the protocol.
        /// </summary>
        public override void doReportWork()
        {
            StringBuilder protocolRecalc = new StringBuilder(3000);

            curTabelDate = dtxtRecalcDate.TextValue;
            // Without a date CalcZPforIdSotrudnik could not parse curTabelDate, so the run stops
            // here.
            if (string.IsNullOrEmpty(curTabelDate))
            {
                MessageBox.Show("Не выделен табель для пересчета", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int typeCalc = 0;
            int codeNuClosePay = 0;
            int typePay = 0;

            // Closing payments sets typeCalc to 1 and typePay to 1 for bank or 2 for cash, or 0 if
            // neither is checked. A code that does not parse leaves codeNuClosePay at 0. When the
            // box is unchecked all three stay 0. These values are passed on to
            // CalcZPforIdSotrudnik.
            if (closePayChBox.Checked)
            {
                typeCalc = 1;
                Int32.TryParse(codeNuTxtBox.Text, out codeNuClosePay);

                if (bankRBtn.Checked)
                {
                    typePay = 1;
                }
                else
                    if (cashRBtn.Checked)
                    {
                        typePay = 2;
                    }
                    else
                    {
                        typePay = 0;
                    }
            }


            DateTime timeBeforeRecalc = DateTime.Now;

            string isDepListValue, codeDepListValue;
            createDepartmantsCodeListValue(out isDepListValue, out codeDepListValue);
            string depStr = String.Empty;

            StringBuilder searchDepStr = new StringBuilder();
            addAndDepartmantCodeListConstrain(isDepListValue, codeDepListValue, ref searchDepStr);

            int COUNT_SOTRUDNIK_FOR_RECALC = 0;


            // List mode makes two passes over the matched departments. The first only sums their
            // employee counts to set the progress bar range. The second does the recalculation.
            if (isDepListValue.Contains("YES"))
            {
                DataRow[] drSelDeps;
                DataModel dM = getDataModelForTable("DEPARTMANTS");
                DataSet dS = dM.getDataSource();
                drSelDeps = dS.Tables["DEPARTMANTS"].Select(searchDepStr.ToString());

                sotrudnikLbl.Visible = true;
                progressBar.Visible = true;
                progressBar.Minimum = 1;

                foreach (DataRow dr in drSelDeps)
                {
                    DataModel dmSotr = getEmptyDataModelForTable("SOTRUDNIK");
                    FilterModel fModel = dmSotr.getSqlTxts().createEmptyFilterModel();

                    ((ColumnBaseInfo)fModel["ID_DEPARTMANTS"]).ALiaseTableName = "SOTRUDNIK";
                    ((ColumnValueInfo)fModel["ID_DEPARTMANTS"]).Value = dr["ID_DEPARTMANTS"].ToString();
                    fModel["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;

                    dmSotr = getDataModelWithFilterModelForTable(dmSotr.TableName, ref fModel);
                    DataSet dsSotr = dmSotr.getDataSource();

                    COUNT_SOTRUDNIK_FOR_RECALC = COUNT_SOTRUDNIK_FOR_RECALC + dsSotr.Tables["SOTRUDNIK"].Rows.Count;
                }

                // Math.Max keeps Maximum at least equal to Minimum 1 when the matched departments
                // have no employees.
                progressBar.Maximum = Math.Max(COUNT_SOTRUDNIK_FOR_RECALC, 1);
                progressBar.Value = 1;
                progressBar.Step = 1;


                // The count is rebuilt from what calcSotruniksFromDep returns, so the total in the
                // message is the number of employee rows it loaded.
                COUNT_SOTRUDNIK_FOR_RECALC = 0;
                foreach (DataRow dr in drSelDeps)
                {
                    COUNT_SOTRUDNIK_FOR_RECALC = COUNT_SOTRUDNIK_FOR_RECALC + calcSotruniksFromDep(dr["ID_DEPARTMANTS"].ToString(), dr["CODEDEP"].ToString(), dr["NAMEDEP"].ToString(), typeCalc, codeNuClosePay, typePay, protocolRecalc);

                }

            }
            else
            {
                // depStr is empty unless a department is picked in single-department mode. calcSotruniksFromDep then
                // takes every employee and sizes the progress bar itself.
                depStr = (selDepRbtn.Checked && (txtBoxDepartmants.Text.Length > 0)) ? id_departmants : String.Empty;
                if (!string.IsNullOrEmpty(depStr))
                {
                    DataModel dmSotr = getEmptyDataModelForTable("SOTRUDNIK");
                    FilterModel fModel = dmSotr.getSqlTxts().createEmptyFilterModel();

                    if (selDepRbtn.Checked && (txtBoxDepartmants.Text.Length > 0))
                    {
                        ((ColumnBaseInfo)fModel["ID_DEPARTMANTS"]).ALiaseTableName = "SOTRUDNIK";
                        ((ColumnValueInfo)fModel["ID_DEPARTMANTS"]).Value = depStr;
                        fModel["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
                    }

                    dmSotr = getDataModelWithFilterModelForTable(dmSotr.TableName, ref fModel);
                    DataSet dsSotr = dmSotr.getDataSource();

                    sotrudnikLbl.Visible = true;
                    progressBar.Visible = true;
                    progressBar.Minimum = 1;
                    progressBar.Maximum = Math.Max(dsSotr.Tables["SOTRUDNIK"].Rows.Count, 1);
                    progressBar.Value = 1;
                    progressBar.Step = 1;
                }


                // With an empty depStr, calcSotruniksFromDep loads every employee without a
                // department filter.
                COUNT_SOTRUDNIK_FOR_RECALC = COUNT_SOTRUDNIK_FOR_RECALC + calcSotruniksFromDep(depStr, string.Empty, string.Empty, typeCalc, codeNuClosePay, typePay, protocolRecalc);
            }

            DateTime timeAfterRecalc = DateTime.Now;

            // A message box with only text has just an OK button, so this branch normally runs and
            // closes the form. The protocol below is still written and shown after Close.
            DialogResult myResult = MessageBox.Show("Расчет окончен. К-во сотрудников: " + COUNT_SOTRUDNIK_FOR_RECALC.ToString() + ".  Время расчета: c " + timeBeforeRecalc.ToString() + "  по  " + timeAfterRecalc.ToString()+".");
            if ((myResult == DialogResult.OK) || (myResult == DialogResult.Yes))
            {
                FbConnection.ClearAllPools();
                Close();
            }

            //протокол пересчета
            TxtProtocolSystem txtProtocolSystem = new TxtProtocolSystem();
            // The protocol holds one block per employee, in processing order. Employees that were
            // not recalculated add an empty line.
            txtProtocolSystem.createAndShowProtocolFileWithContent(protocolRecalc.ToString());


        }


        //пересчитать сотрудников подразделения
        private int calcSotruniksFromDep(string id_departmants, string codeDepartmant, string nameDepartman, int typeCalc, int codeNuClosePay, int typePay, StringBuilder protocolRecalc)
        {
            int COUNT_SOTRUDNIK_FOR_RECALC = 0;
            DataModel dmSqlFieldInfoArray = getDataModelForTable("SQLFIELDSINFOARRAY");

            DataSet dS = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref dS, "SOTRUDNIK", "SOTRUDNIK", dmSqlFieldInfoArray);
            DataSetStructManager.createStructureForTableInDataSet(ref dS, "DEPARTMANTS", "DEPARTMANTS", dmSqlFieldInfoArray);


            DataModel dm = getEmptyDataModelForTable("SOTRUDNIK");
            FilterModel fModel = dm.getSqlTxts().createEmptyFilterModel();

            if (!string.IsNullOrEmpty(id_departmants))
            {
                ((ColumnBaseInfo)fModel["ID_DEPARTMANTS"]).ALiaseTableName = "SOTRUDNIK";
                ((ColumnValueInfo)fModel["ID_DEPARTMANTS"]).Value = id_departmants;
                fModel["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
            }

            dm = getDataModelWithFilterModelForTable(dm.TableName, ref fModel);
            // This dataset replaces the one built just above, so the rows come from the filtered
            // SOTRUDNIK model.
            dS = dm.getDataSource();

            if (string.IsNullOrEmpty(id_departmants))
            {
                DataModel dmDeps = getDataModelForTable("DEPARTMANTS");
                // Copy is needed because a DataTable that already belongs to one DataSet cannot be
                // added to another.
                dS.Tables.Add(dmDeps.getDataSource().Tables["DEPARTMANTS"].Copy());

                sotrudnikLbl.Visible = true;
                progressBar.Visible = true;
                progressBar.Minimum = 1;
                // In all-employees mode this method sizes the progress bar itself, because
                // doReportWork sets it up only when a department is given.
                progressBar.Maximum = dS.Tables["SOTRUDNIK"].Rows.Count;
                progressBar.Value = 1;
                progressBar.Step = 1;
            }



            int iter = 0;

            List<DataSetForWageCalc.ErrorInfo> errors = new List<DataSetForWageCalc.ErrorInfo>();



            string resultRecalcInfo;

            COUNT_SOTRUDNIK_FOR_RECALC = dS.Tables["SOTRUDNIK"].Rows.Count;
            foreach (DataRow dr in dS.Tables["SOTRUDNIK"].Rows)
            {
                string codeDep = string.Empty;
                string nameDep = string.Empty;

                if (string.IsNullOrEmpty(id_departmants))
                {
                    // In all-employees mode the department name comes from the employee row's
                    // NAMEDEP column and the code stays empty. In department mode both come from
                    // the caller.
                    nameDep = dr["NAMEDEP"].ToString();
                }
                else
                {
                    codeDep = codeDepartmant;
                    nameDep = nameDepartman;
                 }

                sotrudnikLbl.Text = "Отдел : " + codeDep + "   " + nameDep + "    Таб.№ : " + dr["TABNUMBER"].ToString() + "   " + dr["FIO"].ToString();
                sotrudnikLbl.Refresh();
                // The whole loop runs on the UI thread, so explicit Refresh calls are what repaint
                // the label and the form between employees.
                Refresh();


                iter = 0;
                errors = null;
                // An ID_SOTRUDNIK that does not parse leaves iter at 0, and 0 is passed on as the
                // employee id.
                Int32.TryParse(dr["ID_SOTRUDNIK"].ToString(), out iter);

                resultRecalcInfo = string.Empty;
                errors = CalcZPforIdSotrudnik(typeCalc, codeNuClosePay, typePay, iter, "Таб.№ : " + dr["TABNUMBER"].ToString() + "   " + dr["FIO"].ToString(), out resultRecalcInfo);

                protocolRecalc.AppendLine(resultRecalcInfo);

               

                FbConnection.ClearAllPools();
                
                // Empties these tables of the shared wage dataset after each employee, so rows
                // loaded for one employee are not carried into the next.
                dataSetForWageCalc.dSWageCalc.Tables["TABEL"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["JOURNALCALCZP"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["PRIVILEGE"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["CONSTANTCH"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["ONCECH"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["JOURNALNAK"].Rows.Clear();
                dataSetForWageCalc.dSWageCalc.Tables["SOTRUDNIK"].Rows.Clear();
                progressBar.PerformStep();
                progressBar.Refresh();

            }

            return COUNT_SOTRUDNIK_FOR_RECALC;
        }

        /// <summary>
        /// Reads the first row's DCURDATECALCZP and ignores any other rows. With no rows, s stays
        /// "0", a warning is shown, and TryParse fails and sets dt to DateTime.MinValue. The query
        /// runs again for every employee.
        /// </summary>
        private DateTime getCurDateCalZP()
        {
            string s = "0";
            DateTime dt = DateTime.Now;

            DataModel dM = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fModel = dM.getSqlTxts().createEmptyFilterModel();
            dM = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fModel);
            DataSet dsCoEMPLOYMENT = dM.getDataSource();

            foreach (DataRow dr in dsCoEMPLOYMENT.Tables["CURDATECALCZP"].Select())
            {
                s = dr["DCURDATECALCZP"].ToString();
                break;
            }


            if (s == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }

            DateTime.TryParse(s, out dt);

            return dt;
        }


        
        /// <summary>
        /// Recalculates only when the timesheet date is earlier than the current calculation date.
        /// For example, a timesheet date of 01.03 against 01.05 is recalculated, but an equal or
        /// later date returns an empty list and empty text. If getCurDateCalZP returned
        /// DateTime.MinValue, no date is earlier, so nothing is recalculated.
        /// </summary>
        private List<DataSetForWageCalc.ErrorInfo> CalcZPforIdSotrudnik(int typeCalc, int codeNuClosePay, int typePay, int id_sotr, string fio, out string resultRecalcInfo)
        {
            resultRecalcInfo = string.Empty;
            List<DataSetForWageCalc.ErrorInfo> errorInfo = new List<DataSetForWageCalc.ErrorInfo>();

            DateTime dtCurDateCal = getCurDateCalZP();

            if (string.IsNullOrEmpty(curTabelDate))
            {
                MessageBox.Show("Не выделен табель для пересчета", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return (new List<DataSetForWageCalc.ErrorInfo>());
            }

            // DateTime.Parse uses the current culture and throws on text it cannot read.
            DateTime cdc = DateTime.Parse(curTabelDate);

            if (cdc < dtCurDateCal)
            {
                // Before recalculating, this removes the employee's ONCECH rows at the timesheet
                // date that have RECINDICATION "Z", ID_DOC 0 and ID_TYPEDOC 0.
                deleteRecFromOncechForSotrDatecaclTypeRec(id_sotr, cdc, "Z", 0, 0);

                // errorInfo is replaced by the list this call produces, so the returned list is
                // the one from loading this employee.
                dataSetForWageCalc.addSotrudnikForCondition(id_sotr, out errorInfo);
                WageCalc myCalc = new WageCalc(ref dataSetForWageCalc, id_sotr);

                ArrayList fbTransactions = new ArrayList();
                FbConnection currentConnection = new FbConnection();
                // A new connection is taken for each recalculated employee. The empty FbConnection
                // created just above is replaced at once.
                currentConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref fbTransactions);
                List<string> resultFuncs;
                resultFuncs = myCalc.recalzZPFromMonthForCurSotrudnik(cdc, ref currentConnection);

                string strResultFuncs = string.Empty;
                foreach (string s in resultFuncs)
                {
                    strResultFuncs = strResultFuncs + s + "\r\n";
                }

                // Protocol block: the employee line, then a tab-separated header, then one line
                // per string returned by the recalculation.
                resultRecalcInfo = fio + "\tПересчет произведен. \r\n"
                    + "Код НУ\t\tБыло\t\tНеобходимо\tДоначислено\t" + "\r\n" + strResultFuncs;
            }

            return (errorInfo);
        }


        /// <summary>
        /// Deletes ONCECH rows that match all five values on their own connection and transaction.
        /// The date is sent as the current culture's short date string. The transaction is
        /// committed only when executeModifySql reports success.
        /// </summary>
        private void deleteRecFromOncechForSotrDatecaclTypeRec(int id_sotrudnik, DateTime datecalc, string valueRecindication, int idDoc, int typeDoc)
        {

            ParamValues prNames = new ParamValues();

            ParamValueInfo pNI = new ParamValueInfo("INTEGER", 0, id_sotrudnik.ToString());
            prNames.Add("ID_SOTRUDNIK", pNI);

            pNI = new ParamValueInfo("DATE", 0, datecalc.ToShortDateString());
            prNames.Add("REGISTRDATE", pNI);


            pNI = new ParamValueInfo("VARCHAR", 0, valueRecindication);
            prNames.Add("RECINDICATION", pNI);


            pNI = new ParamValueInfo("INTEGER", 0, idDoc.ToString());
            prNames.Add("ID_DOC", pNI);

            pNI = new ParamValueInfo("INTEGER", 0, typeDoc.ToString());
            prNames.Add("ID_TYPEDOC", pNI);

            ArrayList fbTransactions = new ArrayList();
            FbConnection currentConnection = new FbConnection();
            currentConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref fbTransactions);

            string stStr = " delete from ONCECH where ID_SOTRUDNIK = @ID_SOTRUDNIK and " +
                " REGISTRDATE=@REGISTRDATE and RECINDICATION=@RECINDICATION and ID_DOC=@ID_DOC and ID_TYPEDOC=@ID_TYPEDOC";
            currentConnection.Open();
            FbTransaction currentTransaction =
                currentConnection.BeginTransaction();
            if (DataModel.executeModifySql(ref currentConnection, ref currentTransaction, stStr.ToString(), ref prNames))
            {
                currentTransaction.Commit();
            }
            currentConnection.Close();
            // Clears the pooled connections for this connection string after the delete.
            FbConnection.ClearPool(currentConnection);
        }
        #endregion work

        /// <summary>
        /// Copies every row of the model's table into the same-named table of dS, column by column
        /// under the target's column names, and skips ids already present. A primary key on the id
        /// column is added if missing so that Rows.Find can detect duplicates, then the key is
        /// removed. Each target column must also exist in the source table.
        /// </summary>
        private void addRowsInDS(ref DataSet dS, DataModel dm)
        {
            if (dS.Tables[dm.TableName].PrimaryKey.Length==0)
            {
               dS.Tables[dm.TableName].PrimaryKey = new DataColumn[] { dS.Tables[dm.TableName].Columns[dm.TableIdFieldName] };
            }

            foreach (DataRow drI in dm.getDataSource().Tables[dm.TableName].Rows)
            {
                DataRow drEnd = dS.Tables[dm.TableName].NewRow();
                foreach (DataColumn dcI in dS.Tables[dm.TableName].Columns)
                {
                String sColName = dcI.ColumnName;
                drEnd[sColName] = drI[sColName];
                }

               if (dS.Tables[dm.TableName].Rows.Find(drEnd[dm.TableIdFieldName])==null)
                   dS.Tables[dm.TableName].Rows.Add(drEnd);
            }

            if (dS.Tables[dm.TableName].PrimaryKey.Length>0)
            {
                dS.Tables[dm.TableName].PrimaryKey = null;
            }
        }

        /// <summary>
        /// Single-department mode: only the department picker is enabled, and the code list is
        /// emptied.
        /// </summary>
        private void selDepRbtn_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = true;
            txtBoxDepartmantsCodeList.Enabled = false;
            txtBoxDepartmantsCodeList.Text = "";
        }

        /// <summary>
        /// List mode: only the code list is enabled, and the picked department's text is emptied,
        /// so doReportWork ignores the stored id.
        /// </summary>
        private void listDepRbtn_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = false;
            txtBoxDepartmants.Text = "";
            txtBoxDepartmantsCodeList.Enabled = true;
            
        }

        /// <summary>
        /// All-departments mode: both boxes are disabled and emptied.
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
        /// The code box and the bank/cash choice are shown only while closing payments is checked,
        /// which matches the values doReportWork reads.
        /// </summary>
        private void closePayChBox_CheckedChanged(object sender, EventArgs e)
        {
            if (closePayChBox.Checked)
            {
                codeNuLbl.Visible = true;
                codeNuTxtBox.Visible = true;
                cashRBtn.Visible = true;
                bankRBtn.Visible = true;

            }
            else
            {
                codeNuLbl.Visible = false;
                codeNuTxtBox.Visible = false;
                cashRBtn.Visible = false;
                bankRBtn.Visible = false;

            }
        }

        #region memyWork
        /// <summary>
        /// Runs after the window closes and hands off to DataModel's memory release.
        /// </summary>
        protected override void doFreeMemyActionsAfterCloseWindow()
        {
            doFreeMemyActionsMyRealize();
        }

       
        private void doFreeMemyActionsMyRealize()
        {
            DataModel.tryFreeMemorySimpleVersion();
        }
        #endregion
    }
}
