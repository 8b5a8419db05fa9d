/*
 * Recalculates, for one year, each selected employee's monthly PN from journal totals and stores
 * the outcome. okBtn_Click first deletes the ONCECH rows this form writes and the RECALCPN rows
 * for the typed year, then doReportWork picks employees by scope (all departments, one department,
 * or a code list) and hands each department to calcSotruniksFromDep. For every employee that
 * method fills a fresh Vedomost in a fixed order: twelve month slots, then ZP, ESV, PN and Pilga
 * sums, then a per-month recalculation through WageCalc. Unless the PN query failed, it inserts
 * one RECALCPN row and one ONCECH row per month with a non-zero difference. Each database helper
 * opens its own connection from managerCoordination and clears that connection's pool when done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TextBoxWithButton;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

using PerpetuumSoft.Reporting.Rendering;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.SmartDocument;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Xml;
using PerpetuumSoft.Reporting.Export.Html;
using PerpetuumSoft.Reporting.Export.Image;

using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data;
using Talnovio.SystemFunctions;

namespace Talnovio.WC.RecalcPN
{
    public partial class RecalcPnForm : ForOneTableViewFilterBaseForm
    {
        
        /// <summary>
        /// Shared wage-calculation data set; each employee is added to it in turn before a WageCalc
        /// is built over it, and recalcPnFromVariant2015 reads the employee's SOTRUDNIK row back
        /// from it.
        /// </summary>
        private DataSetForWageCalc dataSetForWageCalc;

        /// <summary>
        /// ID_DEPARTMANTS of the department chosen in txtBoxDepartmants; empty means no single
        /// department, which doReportWork and calcSotruniksFromDep treat as "all employees".
        /// </summary>
        private string id_departmants = "";        

        /// <summary>
        /// Report key compared in createWindow to decide whether this form answers the request.
        /// </summary>
        public static string REPORTNAME = "REPORT_RECALCPN";

        /// <summary>
        /// Set by getSumPn when the PN query fails; calcSotruniksFromDep resets it before each
        /// employee and skips both inserts when it is set.
        /// </summary>
        private bool sumPnFailed = false;

        private ReportCalcZPForm report;

        /// <summary>
        /// Builds only the controls; dataSetForWageCalc and the manager-based fields stay unset, so
        /// doReportWork needs the other constructor.
        /// </summary>
        public RecalcPnForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Working constructor: wires the base form to the filter model and coordination system,
        /// then fetches the wage-calculation data set that every employee's calculation reuses.
        /// </summary>
        public RecalcPnForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            bindingComponentToFilterModel();
            report = new ReportCalcZPForm(currentConnectionSystem(), fdm, "CalcZPForm.rst",
                reportManager, "REPDS", reportDataSet, this);

            IOpenSelect ios = OpenSelectFunctions;
            // Setting this fires allDepRbtn_CheckedChanged, which disables both department boxes
            // and clears id_departmants, so the form opens in all-departments mode.
            allDepRbtn.Checked = true;

            // ios is passed by reference so the coordination system can use the form's select
            // functions when building the data set.
            dataSetForWageCalc = managerCoordination.getSingletonDataSetForWageCalc(ref ios);

        }

        /// <summary>
        /// Factory keyed on report name: creates the form with a fresh CalcZPFormFilterModel only
        /// when param.reportName equals REPORTNAME, and returns null for any other name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                IForOneTableViewFilterBaseForm res = null;
                FilterModel fdm = null;
                fdm = new CalcZPFormFilterModel();
                res = new RecalcPnForm(fdm, param.managerCoordination, param.autorisationSys);//report
                return res;

            }
            else return null;
        }


        /// <summary>
        /// Runs the whole recalculation synchronously on the UI thread and closes the form when it
        /// ends; the progress bar and label are repainted by explicit Refresh calls inside the
        /// loops.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // Deleting first means a rerun for the same year replaces, rather than adds to, the
            // RECALCPN rows and the ONCECH rows written by insertRecToOncech.
            deleteOldRecalcPnCurYear(yearTxtBox.Text);
            doReportWork();
            this.Close();
        }

        /// <summary>
        /// Clears the ONCECH rows tagged with 687 (all years, since that delete has no date
        /// condition) and then the RECALCPN rows of the given year.
        /// </summary>
        private void deleteOldRecalcPnCurYear(string year)
        {
            cleareOncech();
            deleteRecalcPn(year);
        }

        /// <summary>
        /// Each call uses a separate connection and transaction; the transaction is committed only
        /// when executeModifySql reports success, otherwise the connection is simply closed.
        /// </summary>
        private void deleteRecalcPn(string year)
        {
            ParamValues pv = new ParamValues();
            // The raw year text is bound as an INTEGER parameter, while the calculation itself
            // parses the same text with int.TryParse and falls back to 0.
            ParamValueInfo y = new ParamValueInfo("INTEGER", 0, year);
            pv.Add("Y", y);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForDeleteRecalcPnYear();

            con.Open();
            FbTransaction tr = con.BeginTransaction();

            if (DataModel.executeModifySql(ref con, ref tr, sqlText.ToString(), ref pv))
            {
                tr.Commit();
            }
           
            con.Close();
            // Clears the pool for this connection string after every use, so the next helper call
            // gets a freshly opened connection.
            FbConnection.ClearPool(con);
        }

        private StringBuilder createSqlTextForDeleteRecalcPnYear()
        {
            // Removes every RECALCPN row for year @Y, regardless of employee or department scope
            // chosen on the form.
            return new StringBuilder(" delete from recalcpn  r where r.y=@Y");
        }

        /// <summary>
        /// Deletes the ONCECH rows carrying 687 in ID_SNU, ID_TYPEDOC and ID_DOC, which is exactly
        /// how insertRecToOncech tags the rows it adds.
        /// </summary>
        private void cleareOncech()
        {
            ParamValues pv = new ParamValues();
            // One parameter feeds all three columns in the delete statement below.
            ParamValueInfo idSnu = new ParamValueInfo("INTEGER", 0, "687");
            pv.Add("ID_SNU", idSnu);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForDeleteOncech();

            con.Open();
            FbTransaction tr = con.BeginTransaction();

            if (DataModel.executeModifySql(ref con, ref tr, sqlText.ToString(), ref pv))
            {
                tr.Commit();
            }
           
            con.Close();
            FbConnection.ClearPool(con);
        }

        private StringBuilder createSqlTextForDeleteOncech()
        {
            return new StringBuilder(" delete from oncech o where o.id_snu=@ID_SNU and  o.ID_TYPEDOC=@ID_SNU and o.ID_DOC=@ID_SNU ");
        }

        /// <summary>
        /// Chooses employees by the radio-button scope, sizes the progress bar, runs
        /// calcSotruniksFromDep per department and finally reports the processed employee count
        /// with start and end times.
        /// </summary>
        public override void doReportWork()
        {
            DateTime d1 = DateTime.Now;

            //Создает код и список кодов (если выбран пункт - Список кодов в "Расчитать для ...")
            //Для дальнейшей работы
            string isDepListValue, codeDepListValue;
            // Yields ("YES", list text) when the code-list radio button is checked, otherwise
            // ("NO", "EMPTY").
            createDepartmantsCodeListValue(out isDepListValue, out codeDepListValue);

            string idDepartmant = string.Empty;

            StringBuilder sqlText = new StringBuilder("");
            // sqlText stays empty unless the list mode has at least one code; it is used only as a
            // DataTable.Select filter in the list branch.
            addAndDepartmantCodeListConstrain(isDepListValue, codeDepListValue, ref sqlText);
            
            

            int sotrCount = 0;

            // Not list mode: either one department (id_departmants set) or all departments
            // (id_departmants empty, left to calcSotruniksFromDep).
            if (!isDepListValue.Contains("YES"))
            {
                // In all-departments mode this is empty, so the progress setup below is skipped
                // and calcSotruniksFromDep sizes the bar after loading employees.
                idDepartmant = id_departmants;
                if (!string.IsNullOrEmpty(idDepartmant))
                {



                    DataModel dmForShablon = getEmptyDataModelForTable("SOTRUDNIK");
                    FilterModel tmpFm = dmForShablon.getSqlTxts().createEmptyFilterModel();
                    // The department filter is set only when the single-department button is
                    // checked and its box shows a name; otherwise the count below covers all
                    // SOTRUDNIK rows.
                    if ((selDepRbtn.Checked) && (txtBoxDepartmants.Text.Length > 0))
                    {
                        tmpFm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                        ((ColumnValueInfo)tmpFm["ID_DEPARTMANTS"]).Value = idDepartmant;
                        tmpFm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
                    }


                    dmForShablon = getDataModelWithFilterModelForTable(dmForShablon.TableName, ref tmpFm);
                    DataSet checkDS = dmForShablon.getDataSource();
                    sotrudnikLbl.Visible = true;
                    progressBar.Visible = true;
                    progressBar.Minimum = 1;
                    // Math.Max keeps Maximum at least 1 when the department has no employees, so
                    // Maximum never falls below Minimum.
                    progressBar.Maximum = Math.Max(checkDS.Tables["SOTRUDNIK"].Rows.Count, progressBar.Minimum);
                    progressBar.Value = 1;
                    progressBar.Step = 1;
                }
                sotrCount += calcSotruniksFromDep(idDepartmant, String.Empty, String.Empty);
            }
            else
            {
                sotrudnikLbl.Visible = true;
                progressBar.Visible = true;
                progressBar.Minimum = 1;
                DataModel depDM = getDataModelForTable("DEPARTMANTS");
                DataSet depDS = depDM.getDataSource();
                // Filters the in-memory DEPARTMANTS table; an empty filter string makes
                // DataTable.Select return every department.
                DataRow[] depRows = depDS.Tables["DEPARTMANTS"].Select(sqlText.ToString());

                //Цикл подсчета кол-ня всех сотрудников для установки ProgressBar
                //в необходимое положение.
                foreach (DataRow curRow in depRows)
                {
                    DataModel dmForShablon = getEmptyDataModelForTable("SOTRUDNIK");
                    FilterModel tmpFm = dmForShablon.getSqlTxts().createEmptyFilterModel();
                    
                    
                        // Counts employees per department only to size the progress bar; the count
                        // uses the department filter alone, while the calculation later also
                        // filters by ID_PENTAX.
                        tmpFm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                        ((ColumnValueInfo)tmpFm["ID_DEPARTMANTS"]).Value = curRow["ID_DEPARTMANTS"].ToString();
                        tmpFm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
                    

                    dmForShablon = getDataModelWithFilterModelForTable(dmForShablon.TableName, ref tmpFm);
                    DataSet checkDS = dmForShablon.getDataSource();
                    // Summed across all listed departments, e.g. 12 and 30 employees give Maximum
                    // 42.
                    sotrCount += checkDS.Tables["SOTRUDNIK"].Rows.Count;
                }

                //Установка ProgressBar
                progressBar.Maximum = Math.Max(sotrCount, progressBar.Minimum);
                // PerformStep in calcSotruniksFromDep advances by Step and stops at Maximum, so
                // the bar fills as employees are processed.
                progressBar.Value = 1;
                progressBar.Step = 1;
                // Reset so the loop below counts processed employees instead of the sizing total.
                sotrCount = 0;


                //Цикл основной расчета
                foreach (DataRow curRow in depRows)
                {
                    // Code and name are passed in so calcSotruniksFromDep can label each employee
                    // without looking up the department again.
                    sotrCount +=  calcSotruniksFromDep(curRow["ID_DEPARTMANTS"].ToString(), curRow["CODEDEP"].ToString(), curRow["NAMEDEP"].ToString());

                }
            }
            DateTime d2 = DateTime.Now;
            // The count includes employees whose PN query failed and who therefore had nothing
            // inserted.
            MessageBox.Show("Расчет окончен. К-во сотрудников: " + sotrCount.ToString()
                + ".  Время расчета: c " + d1.ToString() + "  по  " + d2.ToString() + "."); 

        }

        /// <summary>
        /// Loads the employees of one department (or of all departments when id_departmants is
        /// empty) with ID_PENTAX LIKE "2", then builds, recalculates and stores a Vedomost for
        /// each; returns the number of employee rows loaded.
        /// </summary>
        private int calcSotruniksFromDep(string id_departmants, string codeDepartmant, string nameDepartman)
        {
            int sotrCount = 0;
            DataModel sotrDM = getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet sotrDS = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref sotrDS, "SOTRUDNIK", "SOTRUDNIK", sotrDM);
            DataSetStructManager.createStructureForTableInDataSet(ref sotrDS, "DEPARTMANTS", "DEPARTMANTS", sotrDM);

            DataModel dmForShablon = getEmptyDataModelForTable("SOTRUDNIK");
            FilterModel tmpFm = dmForShablon.getSqlTxts().createEmptyFilterModel();
            // Without a department id no department condition is added, so every matching employee
            // is loaded.
            if (!string.IsNullOrEmpty(id_departmants))
            {

                tmpFm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                ((ColumnValueInfo)tmpFm["ID_DEPARTMANTS"]).Value = id_departmants;
                tmpFm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;

               
            }
            // This condition applies in every mode and limits the run to employees whose ID_PENTAX
            // matches "2" under LIKE.
            tmpFm["ID_PENTAX"].ALiaseTableName = "SOTRUDNIK";
            ((ColumnValueInfo)tmpFm["ID_PENTAX"]).Value = "2";
            tmpFm["ID_PENTAX"].SqlOperation = SqlOperations.LIKE;
            dmForShablon = getDataModelWithFilterModelForTable(dmForShablon.TableName, ref tmpFm);
            sotrDS = dmForShablon.getDataSource();

            // All-departments mode: no caller sized the bar, and department names must be looked
            // up per employee, so the DEPARTMANTS table is copied in.
            if (string.IsNullOrEmpty(id_departmants))
            {
                DataModel depDM = getDataModelForTable("DEPARTMANTS");
                // Copy() is needed because a DataTable cannot belong to two DataSets at once.
                sotrDS.Tables.Add(depDM.getDataSource().Tables["DEPARTMANTS"].Copy());
                sotrudnikLbl.Visible = true;
                progressBar.Visible = true;
                progressBar.Minimum = 1;
                // Sized from the loaded employees, e.g. 250 rows give a bar from 1 to 250.
                progressBar.Maximum = Math.Max(sotrDS.Tables["SOTRUDNIK"].Rows.Count, progressBar.Minimum);
                progressBar.Value = 1;
                progressBar.Step = 1;
            }

            int id_sotr = 0;
            List<DataSetForWageCalc.ErrorInfo> colErrorInfo = new List<DataSetForWageCalc.ErrorInfo>();
            // Captured before the loop, so employees skipped by the sumPnFailed check are still
            // counted.
            sotrCount = sotrDS.Tables["SOTRUDNIK"].Rows.Count;
            foreach (DataRow curRow in sotrDS.Tables["SOTRUDNIK"].Rows)
            {
                string codedep = string.Empty;
                string namedep = string.Empty;
                if (string.IsNullOrEmpty(id_departmants))
                {
                    // An employee without a department, or with one missing from DEPARTMANTS, is
                    // shown with an empty department part.
                    DataRow[] depRows = curRow["ID_DEPARTMANTS"] == DBNull.Value ? new DataRow[0] : sotrDS.Tables["DEPARTMANTS"].Select("ID_DEPARTMANTS = " + curRow["ID_DEPARTMANTS"].ToString());
                    if (depRows.Length > 0)
                    {
                        codedep = depRows[0]["CODEDEP"].ToString();
                        namedep = depRows[0]["NAMEDEP"].ToString();
                    }
                }
                else
                {
                    codedep = codeDepartmant;
                    namedep = nameDepartman;
                }

                // Shows the employee being processed; the explicit Refresh calls repaint the label
                // and form because the loop blocks the message pump.
                sotrudnikLbl.Text = "Отдел : " + codedep + "   " + namedep +
                    "    Таб.№ : " + curRow["TABNUMBER"].ToString() + "   " + curRow["FIO"].ToString();
                sotrudnikLbl.Refresh();
                this.Refresh();
                id_sotr = 0;
                // An unparsable ID_SOTRUDNIK leaves id_sotr at 0, which is then passed on as is.
                int.TryParse(curRow["ID_SOTRUDNIK"].ToString(), out id_sotr);
                colErrorInfo = null;
                // Loads this employee into the shared data set before WageCalc is constructed over
                // it; the calculation for the months depends on this order.
                dataSetForWageCalc.addSotrudnikForCondition(id_sotr, out colErrorInfo);
                WageCalc wageCalc = new WageCalc(ref dataSetForWageCalc, id_sotr);
                // Clears every Firebird connection pool after the employee's data is loaded.
                FbConnection.ClearAllPools();

                
                Vedomost vedomost = new Vedomost();
                vedomost.id_sotr = id_sotr;
                int year = 0;
                // Non-numeric year text gives year 0, so the month dates in createStructure fail
                // to parse.
                int.TryParse(yearTxtBox.Text, out year);
                vedomost.year = year;
                // Reset per employee so one failure does not block inserts for later employees.
                sumPnFailed = false;
                // Order matters: month slots must exist before the sums are matched to them by
                // date, ZP must be filled before getSumPilga compares month.sumZp with the Pilga
                // limit, and all sums precede the recalculation.
                createStructure(vedomost);
                getSumZP(ref vedomost);
                getSumEsv(ref vedomost);
                getSumPn(ref vedomost);
                getSumPilga(ref vedomost);
                recalcPnFromVariant2015(ref vedomost, wageCalc);
                // Both inserts run only after a successful PN read, so differences are never
                // stored against PN values that were not fetched.
                if (!sumPnFailed)
                {
                    saveDataRecalcPnScript(ref vedomost);
                    addInfoFromOncech(ref vedomost);
                }
                // Advances once per employee, including skipped ones.
                progressBar.PerformStep();
                progressBar.Refresh();
            }
            return sotrCount;
        }

        

        /// <summary>
        /// Returns DCURDATECALCZP from the first CURDATECALCZP row as text, or "0" with a message
        /// box when the table has no rows.
        /// </summary>
        private string getCurDateCalZP()
        {
            string res = "0";
            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel tmpFm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref tmpFm);
            DataSet ds = dm.getDataSource();
            DataRow[] dateRows = ds.Tables["CURDATECALCZP"].Select();

            // Only the first row is used; break leaves the loop after it.
            foreach (DataRow curRow in dateRows)
            {
                res = curRow["DCURDATECALCZP"].ToString();
                break;
            }

            // "0" is the marker for "no row found"; callers still receive it and parse it as a
            // date.
            if (res == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }

            return res;
        }

        private void addInfoFromOncechFromDec2012(ref Vedomost vedomost)
        {
            string curDateCalcZP = getCurDateCalZP();
            DateTime curDate;
            DateTime.TryParse(curDateCalcZP, out curDate);


            ParamValues pv = new ParamValues();

           

        }

        /// <summary>
        /// Writes one ONCECH row per month whose recalculated difference is non-zero, dated with
        /// that month's first day; zero months write nothing.
        /// </summary>
        private void addInfoFromOncech(ref Vedomost vedomost)
        {
            foreach (SumDataFromMonth year in vedomost.month)
            {
                // Exact comparison against 0; sumRaznica has already been rounded to two decimals
                // in recalcPnFromVariant2015.
                if (year.sumRaznica != 0)
                {
                    insertRecToOncech(vedomost.id_sotr, year.dateMonth.ToShortDateString(), year.sumRaznica);
                }
            }

        }


        /// <summary>
        /// Inserts one ONCECH row on its own connection and transaction, committed only when
        /// executeModifySql succeeds.
        /// </summary>
        private void insertRecToOncech(int id_sotr_, string dateMonth, double sumRaznica)
        {
            // getCurDateCalZP runs for every inserted row, so its message box appears once per row
            // when CURDATECALCZP is empty.
            string curDateCalcZP = getCurDateCalZP();
            DateTime curDate;
            DateTime.TryParse(curDateCalcZP, out curDate);


            ParamValues pv = new ParamValues();


            // ID_DOC, ID_TYPEDOC, ID_SNU, USER_ID and MODEL_ID all receive 687; cleareOncech
            // depends on the first three matching to find these rows again.
            ParamValueInfo idDoc = new ParamValueInfo("INTEGER", 0, "687");
            ParamValueInfo idTypeDoc = new ParamValueInfo("INTEGER", 0, "687");
            ParamValueInfo idSnu = new ParamValueInfo("INTEGER", 0, "687");
            // Sent as VARCHAR with any comma swapped for a dot, so a culture that prints 12,5
            // still passes "12.5".
            ParamValueInfo sumaValue = new ParamValueInfo("VARCHAR", 0, sumRaznica.ToString().Replace(",","."));
            ParamValueInfo registrDate = new ParamValueInfo("DATE", 0, dateMonth);
            ParamValueInfo userId = new ParamValueInfo("INTEGER", 0, "687");
            ParamValueInfo modelId = new ParamValueInfo("INTEGER", 0, "687");
            ParamValueInfo idSotr = new ParamValueInfo("INTEGER", 0, id_sotr_.ToString());


            pv.Add("ID_DOC", idDoc);
            pv.Add("ID_TYPEDOC", idTypeDoc);
            pv.Add("ID_SNU", idSnu);
            pv.Add("SUMAVALUE", sumaValue);
            pv.Add("REGISTRDATE", registrDate);
            pv.Add("USER_ID", userId);
            pv.Add("MODEL_ID", modelId);
            pv.Add("ID_SOTRUDNIK", idSotr);


            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForAddDataToOncechFromCashdoc();

            con.Open();
            FbTransaction tr = con.BeginTransaction();

            if (DataModel.executeModifySql(ref con, ref tr, sqlText.ToString(), ref pv))
            {
                tr.Commit();
            }

            
            con.Close();
            FbConnection.ClearPool(con);
        }

        /// <summary>
        /// Column list and parameter names must match the pv keys added in insertRecToOncech one
        /// for one.
        /// </summary>
        private StringBuilder createSqlTextForAddDataToOncechFromCashdoc()
        {

            return new StringBuilder(" insert into ONCECH  (ID_SOTRUDNIK, ID_SNU, SUMAVALUE, REGISTRDATE,  USER_ID, MODEL_ID,  ID_DOC, ID_TYPEDOC )  values  " +
            " ( @ID_SOTRUDNIK, @ID_SNU, @SUMAVALUE, @REGISTRDATE,  @USER_ID,  @MODEL_ID, @ID_DOC, @ID_TYPEDOC )");
        }

        private void correctPnFromDec2012(ref Vedomost vedomost)
        {
            ParamValues pv = new ParamValues();
            ParamValueInfo idSotrudnik = new ParamValueInfo("INTEGER", 0, vedomost.id_sotr.ToString());
            ParamValueInfo dateNak = new ParamValueInfo("DATE", 0, "01.12." + vedomost.year.ToString());

            pv.Add("ID_SOTRUDNIK", idSotrudnik);
            pv.Add("DATER", dateNak);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetPNCorrectDec2012();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                        while (reader.Read())
                        {
                            double sum = 0;
                            double.TryParse(reader["S"].ToString(), out sum);

                            vedomost.sumPn = vedomost.sumPn - sum;
                            vedomost.month[11].sumPn = vedomost.month[11].sumPn - sum;
                            vedomost.dec2012 = sum;                            
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }
        }

        private StringBuilder createSqlTextForGetPNCorrectDec2012()
        {
            return new StringBuilder("select j.* from journalnak j where j.id_sotrudnik=@id_sotrudnik and j.codesnu='687' and j.dater=@dater");
        }


        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Inserts one RECALCPN row holding the year totals and twelve monthly groups (ZP, ESV,
        /// Pilga, PN, new PN, difference, month date).
        /// </summary>
        private void saveDataRecalcPnScript(ref Vedomost vedomost)
        {

            ParamValues pv = new ParamValues();


            ParamValueInfo id_sotr = new ParamValueInfo("INTEGER", 0, vedomost.id_sotr.ToString());
            // DATERECALCPN is the date the recalculation ran, not a date within the recalculated
            // year.
            ParamValueInfo recaldpnDate = new ParamValueInfo("DATE", 0, System.DateTime.Now.ToShortDateString());
            // Each double is formatted with the current culture and any decimal comma replaced by
            // a dot, e.g. 1234,56 becomes "1234.56".
            ParamValueInfo sumZp = new ParamValueInfo("DOUBLE", 2, vedomost.sumZp.ToString().Replace(",", "."));
            ParamValueInfo sumEsv = new ParamValueInfo("DOUBLE", 2, vedomost.sumEsv.ToString().Replace(",", "."));
            ParamValueInfo sumPilga = new ParamValueInfo("DOUBLE", 2, vedomost.sumPilga.ToString().Replace(",", "."));
            ParamValueInfo sumPn = new ParamValueInfo("DOUBLE", 2, vedomost.sumPn.ToString().Replace(",", "."));
            ParamValueInfo sumNewPn = new ParamValueInfo("DOUBLE", 2, vedomost.sumNewPn.ToString().Replace(",", "."));
            ParamValueInfo sumRaznica = new ParamValueInfo("DOUBLE", 2, vedomost.sumRaznica.ToString().Replace(",", "."));

            ParamValueInfo y = new ParamValueInfo("INTEGER", 0, vedomost.year.ToString());



            // USER_ID and MODEL_ID are fixed at "1" for this insert.
            ParamValueInfo userId = new ParamValueInfo("INTEGER", 0, "1");
            ParamValueInfo modelId = new ParamValueInfo("INTEGER", 0, "1");


            pv.Add("ID_SOTRUDNIK", id_sotr);
            pv.Add("DATERECALCPN", recaldpnDate);
            pv.Add("SUMZP", sumZp);
            pv.Add("SUMESV", sumEsv);
            pv.Add("SUMPILGA", sumPilga);
            pv.Add("SUMPN", sumPn);

            pv.Add("SUMNEWPN", sumNewPn);          
            pv.Add("SUMRAZNICA", sumRaznica);
            
            pv.Add("Y", y);
                 
            pv.Add("USER_ID", userId);
            pv.Add("MODEL_ID", modelId);



            // Parameters are numbered 1 to 12 in array order; createStructure places January at
            // index 0, so SUMZP1 is January and SUMZP12 December.
            int i = 1;
            foreach (SumDataFromMonth month in vedomost.month)
            {
                ParamValueInfo dateMonth = new ParamValueInfo("DATE", 0, month.dateMonth.ToShortDateString());
                ParamValueInfo sumZp_ = new ParamValueInfo("DOUBLE", 2, month.sumZp.ToString().Replace(",", "."));
                ParamValueInfo sumEsv_ = new ParamValueInfo("DOUBLE", 2, month.sumEsv.ToString().Replace(",", "."));
                ParamValueInfo sumPilga_ = new ParamValueInfo("DOUBLE", 2, month.sumPilga.ToString().Replace(",", "."));
                
                ParamValueInfo sumPn_ = new ParamValueInfo("DOUBLE", 2, month.sumPn.ToString().Replace(",", "."));
                ParamValueInfo sumNewPn_ = new ParamValueInfo("DOUBLE", 2, month.sumNewPn.ToString().Replace(",", "."));
                ParamValueInfo sumRaznica_ = new ParamValueInfo("DOUBLE", 2, month.sumRaznica.ToString().Replace(",", "."));

                // Exactly twelve entries are required: the SQL names @...1 through @...12 for
                // every group.
                pv.Add("DATEMONTH" + i.ToString(), dateMonth);
                pv.Add("SUMZP"+i.ToString(), sumZp_);
                pv.Add("SUMESV" + i.ToString(), sumEsv_);
                pv.Add("SUMPILGA" + i.ToString(), sumPilga_);
                
                pv.Add("SUMPN" + i.ToString(), sumPn_);
                pv.Add("SUMNEWPN" + i.ToString(), sumNewPn_);
                pv.Add("SUMRAZNICA" + i.ToString(), sumRaznica_);

                i++;
            }

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForAddDataToRecalcPN();

            con.Open();
            FbTransaction tr = con.BeginTransaction();

            // Commit happens only on success; a failed insert leaves no RECALCPN row for this
            // employee.
            if (DataModel.executeModifySql(ref con, ref tr, sqlText.ToString(), ref pv))
            {
                tr.Commit();
            }

            con.Close();
            FbConnection.ClearPool(con);
        }

        /// <summary>
        /// Column order differs from parameter insertion order; binding is by name, so only the
        /// names must match.
        /// </summary>
        private StringBuilder createSqlTextForAddDataToRecalcPN()
        {

            return new StringBuilder(" insert into RECALCPN " +
            " ( DATERECALCPN, USER_ID, MODEL_ID, SUMZP, SUMESV, SUMPILGA, SUMPN, SUMNEWPN, " +
            " SUMRAZNICA, ID_SOTRUDNIK, Y, " +
            
            " SUMZP1, SUMZP2, SUMZP3, SUMZP4, SUMZP5, SUMZP6, " +
            " SUMZP7, SUMZP8, SUMZP9, SUMZP10, SUMZP11, SUMZP12, " + 

            " SUMESV1, SUMESV2, SUMESV3, SUMESV4, SUMESV5, SUMESV6, " +
            " SUMESV7, SUMESV8, SUMESV9, SUMESV10, SUMESV11, SUMESV12, " +

            " SUMPILGA1, SUMPILGA2, SUMPILGA3, SUMPILGA4, SUMPILGA5, SUMPILGA6, " +
            " SUMPILGA7, SUMPILGA8, SUMPILGA9, SUMPILGA10, SUMPILGA11, SUMPILGA12, " +

            " SUMPN1, SUMPN2, SUMPN3, SUMPN4, SUMPN5, SUMPN6, " +
            " SUMPN7, SUMPN8, SUMPN9, SUMPN10, SUMPN11, SUMPN12, " +

            " DATEMONTH1, DATEMONTH2, DATEMONTH3, DATEMONTH4, DATEMONTH5, DATEMONTH6, " +
            " DATEMONTH7, DATEMONTH8, DATEMONTH9, DATEMONTH10, DATEMONTH11, DATEMONTH12, " +

            " SUMNEWPN1, SUMNEWPN2, SUMNEWPN3, SUMNEWPN4, SUMNEWPN5, SUMNEWPN6, " +
            " SUMNEWPN7, SUMNEWPN8, SUMNEWPN9, SUMNEWPN10, SUMNEWPN11, SUMNEWPN12, " +

            " SUMRAZNICA1, SUMRAZNICA2, SUMRAZNICA3, SUMRAZNICA4, SUMRAZNICA5, SUMRAZNICA6, " +
            " SUMRAZNICA7, SUMRAZNICA8, SUMRAZNICA9, SUMRAZNICA10, SUMRAZNICA11, SUMRAZNICA12 " +
            

            ") values (  @DATERECALCPN, @USER_ID, @MODEL_ID, @SUMZP, @SUMESV, @SUMPILGA, @SUMPN, @SUMNEWPN, " +
            "@SUMRAZNICA, @ID_SOTRUDNIK, @Y, " +
            
            "@SUMZP1, @SUMZP2, @SUMZP3, @SUMZP4, @SUMZP5, @SUMZP6, " +
            "@SUMZP7, @SUMZP8, @SUMZP9, @SUMZP10, @SUMZP11, @SUMZP12, " +

            "@SUMESV1, @SUMESV2, @SUMESV3, @SUMESV4, @SUMESV5, @SUMESV6, " +
            "@SUMESV7, @SUMESV8, @SUMESV9, @SUMESV10, @SUMESV11, @SUMESV12, " +

            "@SUMPILGA1, @SUMPILGA2, @SUMPILGA3, @SUMPILGA4, @SUMPILGA5, @SUMPILGA6, " +
            "@SUMPILGA7, @SUMPILGA8, @SUMPILGA9, @SUMPILGA10, @SUMPILGA11, @SUMPILGA12, " +

            "@SUMPN1, @SUMPN2, @SUMPN3, @SUMPN4, @SUMPN5, @SUMPN6, " +
            "@SUMPN7, @SUMPN8, @SUMPN9, @SUMPN10, @SUMPN11, @SUMPN12, " +

            "@DATEMONTH1, @DATEMONTH2, @DATEMONTH3, @DATEMONTH4, @DATEMONTH5, @DATEMONTH6, " +
            "@DATEMONTH7, @DATEMONTH8, @DATEMONTH9, @DATEMONTH10, @DATEMONTH11, @DATEMONTH12, " +

            "@SUMNEWPN1, @SUMNEWPN2, @SUMNEWPN3, @SUMNEWPN4, @SUMNEWPN5, @SUMNEWPN6, " +
            "@SUMNEWPN7, @SUMNEWPN8, @SUMNEWPN9, @SUMNEWPN10, @SUMNEWPN11, @SUMNEWPN12, " +

            "@SUMRAZNICA1, @SUMRAZNICA2, @SUMRAZNICA3, @SUMRAZNICA4, @SUMRAZNICA5, @SUMRAZNICA6, " +
            "@SUMRAZNICA7, @SUMRAZNICA8, @SUMRAZNICA9, @SUMRAZNICA10, @SUMRAZNICA11, @SUMRAZNICA12 )");
        }
        


        private void saveDataRecalcPn(ref Vedomost vedomost)
        {
            DataModel dm = getEmptyDataModelForTable("RECALCPN");
            int ind = dm.InsertEmptyRow();

            
            DataRow newRow = dm.getRow(ind);
            newRow["ID_SOTRUDNIK"] = vedomost.id_sotr.ToString();
            newRow["DATERECALCPN"] = System.DateTime.Now.ToShortDateString();
            newRow["SUMZP"] = vedomost.sumZp.ToString();
            newRow["SUMESV"] = vedomost.sumEsv.ToString();
            newRow["SUMPILGA"] = vedomost.sumPilga.ToString();
            newRow["SUMPN"] = vedomost.sumPn.ToString();
            newRow["COUNTMONTH"] = vedomost.countMonth.ToString();
            newRow["SUMNEWPN"] = vedomost.sumNewPn.ToString();
            newRow["SUMRAZNICA"] = vedomost.sumRaznica.ToString();
            newRow["Y"] = vedomost.year.ToString();


            newRow["BARIER"] = vedomost.barier.ToString();
            newRow["COUNTCHILDREN"] = vedomost.countChildren.ToString();
            newRow["MAXZPFORPILGA"] = vedomost.maxZpForPilga.ToString();

            int i = 1;
            foreach (SumDataFromMonth month in vedomost.month)
            {
                newRow["SUMZP" + i.ToString()] = month.sumZp.ToString();
                newRow["SUMESV" + i.ToString()] = month.sumEsv.ToString();
                newRow["SUMPILGA" + i.ToString()] = month.sumPilga.ToString();                
                newRow["SUMMAXZPFORPILGA" + i.ToString()] = month.sumMaxZpForPilga.ToString();
                newRow["SUMPN" + i.ToString()] = month.sumPn.ToString();
                newRow["SUMNEWPN" + i.ToString()] = month.sumNewPn.ToString();
                newRow["SUMRAZNICA" + i.ToString()] = month.sumRaznica.ToString();
                newRow["DATEMONTH" + i.ToString()] = month.dateMonth.ToShortDateString();
                i++;
            }
            newRow["USER_ID"] = 1;
            newRow["MODEL_ID"] = 1;

            try
            {
                dm.UpdateData(UpdateType.INSERT);
                dm.ApplyChanges();
            }
            catch
            {
            }


        }

        private void setMaxZpForPilga(ref Vedomost vedomost)
        {
            double maxZpForPilga = 0;
            foreach (SumDataFromMonth month in vedomost.month)
            {
                if (month.sumMaxZpForPilga > maxZpForPilga)
                {
                    maxZpForPilga = month.sumMaxZpForPilga;
                }
            }

            vedomost.maxZpForPilga = maxZpForPilga;
        }

        private void recalcPnFromVariant2(ref Vedomost vedomost)
        {
            double stavkaEsv = getStavkaEsvForCurSotrFromYear(vedomost.id_sotr, vedomost.year);
            double sumMaxZpEsvForLastMonth = getSumMaxZpForEsvForLastMonthCurYear(vedomost.year);

            double zp = vedomost.sumZp / vedomost.countMonth;
            
            zp = MyFormatFunctions.roundForBuh(zp, 2);

            double resultForPnBarier = vedomost.barier * stavkaEsv;
            resultForPnBarier = MyFormatFunctions.roundForBuh(resultForPnBarier, 2);


            double resultForPnEsv = 0;
            if(zp <= sumMaxZpEsvForLastMonth)
            {
            resultForPnEsv = (zp - vedomost.barier) * stavkaEsv;
            }
            else
            {
                resultForPnEsv = (sumMaxZpEsvForLastMonth - vedomost.barier) * stavkaEsv;
            }
            resultForPnEsv = MyFormatFunctions.roundForBuh(resultForPnEsv, 2);
            
            double resultForPn17  = (vedomost.sumZp - vedomost.sumEsv) / vedomost.countMonth;
            double resultForPn = (vedomost.barier - resultForPnBarier) * 0.15 +
                (zp - vedomost.barier - resultForPnEsv) * 0.17;

            resultForPn = MyFormatFunctions.roundForBuh(resultForPn, 2);
            resultForPn = resultForPn * vedomost.countMonth;

            double raznica = resultForPn - vedomost.sumPn;
            raznica = MyFormatFunctions.roundForBuh(raznica, 2);

            
            vedomost.sumNewPn = resultForPn;
            vedomost.sumRaznica = raznica;
        }


        /// <summary>
        /// For each month, asks wageCalc.calcPnTax for the PN due on that month's ZP and ESV,
        /// rounds it, stores it as sumNewPn with the difference from the journal PN, and adds both
        /// to the year totals.
        /// </summary>
        private void recalcPnFromVariant2015(ref Vedomost vedomost, WageCalc wageCalc)
        {
            // Both values are read from the database here; this method's loop does not use them.
            double stavkaEsv = getStavkaEsvForCurSotrFromYear(vedomost.id_sotr, vedomost.year);
            double sumMaxZpEsvForLastMonth = getSumMaxZpForEsvForLastMonthCurYear(vedomost.year);

            // Finds the employee row in the shared data set by id to get the PN tax type that
            // calcPnTax needs.
            DataRow[] curSotrudnikDataRow = this.dataSetForWageCalc.getDataSetForWageCalc().Tables["SOTRUDNIK"].Select("ID_SOTRUDNIK = " + vedomost.id_sotr.ToString());
            string nTypeTaxPn = "";
            nTypeTaxPn = this.dataSetForWageCalc.getNTypePenTaxFromSotrudnikIfSotrudnikExists(ref curSotrudnikDataRow);

            foreach (var month in vedomost.month)
            {
                List<DoubleSumForSource> typeTaxResult = new List<DoubleSumForSource>();
                List<DoubleSumForSource> tTaxResult;
                // The month's ZP is passed for both amount arguments, with 0 and an empty list for
                // the remaining inputs; tTaxResult is not read afterwards.
                double sumTT1 = wageCalc.calcPnTax(vedomost.id_sotr.ToString(), month.dateMonth, month.sumZp, month.sumZp, nTypeTaxPn,
                    month.sumEsv, 0, typeTaxResult, out tTaxResult);
                sumTT1 = MyFormatFunctions.roundForBuh(sumTT1, 2);
                // Positive means more PN is due than was recorded, e.g. new 540.00 and recorded
                // 500.00 give 40.00.
                double raznica = sumTT1 - month.sumPn;
                raznica = MyFormatFunctions.roundForBuh(raznica, 2);


                month.sumNewPn = sumTT1;
                month.sumRaznica = raznica;

                // Adds to the Vedomost totals, which start from their values in a freshly created
                // Vedomost for each employee.
                vedomost.sumNewPn += sumTT1;
                vedomost.sumRaznica += raznica;
            }

        }

        /// <summary>
        /// Returns the STAVKA of the ESV rate linked to the employee's ESV type in group 20 and
        /// valid on 1 December of the year; 0 when nothing matches or the query fails.
        /// </summary>
        private double getStavkaEsvForCurSotrFromYear(int id_sotr, int year)
        {

            double res = 0;
            ParamValues pv = new ParamValues();

            ParamValueInfo curDate = new ParamValueInfo("DATE", 0, "01.12." + year.ToString());
            ParamValueInfo idSotrudnik = new ParamValueInfo("INTEGER", 0, id_sotr.ToString());
            pv.Add("BDATE", curDate);
            pv.Add("ID_SOTRUDNIK", idSotrudnik);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetStavkaEsvForCurYearForSotr();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    // A null reader leaves res at 0; with several rows the last one read wins.
                    if (reader != null)
                        while (reader.Read())
                        {
                            double stavka = 0;
                            double.TryParse(reader["STAVKA"].ToString(), out stavka);
                            res = stavka;
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }

            return res;
        }

        private StringBuilder createSqlTextForGetStavkaEsvForCurYearForSotr()
        {
            // Joins esvtax to the employee through typeesv and keeps only rates whose bdate..edate
            // range contains @bdate.
            return new StringBuilder("select et.* from esvtax et " +
    "left join typeesv t on t.id_typeesv=et.id_typeesv " +
    "left join sotrudnik s on s.id_typeesv=t.id_typeesv " +
    " where s.id_sotrudnik=@id_sotrudnik " +
    "and et.id_typegroupsnu=20 and et.bdate<=@bdate and et.edate>=@bdate");
        }

        /// <summary>
        /// Returns STAVKA from the maxzp row valid on 1 January of the year, or 0 when none matches
        /// or the query fails.
        /// </summary>
        private double getSumMaxZpForEsvForLastMonthCurYear(int year)
        {

            double res = 0;
            ParamValues pv = new ParamValues();

            ParamValueInfo curDate = new ParamValueInfo("DATE", 0, "01.01." + year.ToString());
            pv.Add("BDATE", curDate);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetSumMaxZpEsvForCurYear();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                        while (reader.Read())
                        {
                            double stavka = 0;
                            double.TryParse(reader["STAVKA"].ToString(), out stavka);
                            res = stavka;
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }

            return res;
        }

        private StringBuilder createSqlTextForGetSumMaxZpEsvForCurYear()
        {
            // Selects every column; the caller reads only STAVKA.
            return new StringBuilder("select * from maxzp s where s.bdate<=@bdate and s.edate>=@bdate");
        }

        private void recalcPnFromVariant1(ref Vedomost vedomost)
        {

            double stavkaPilzaInYear = getPilgaForCurYear(vedomost.year);

            double zp = vedomost.sumZp / vedomost.countMonth;

            double sumPilgaForSotrFact = getsumPilgaForSotrFact(vedomost);


            if (sumPilgaForSotrFact == 0)
            {
                stavkaPilzaInYear = 0;
            }
            else
            {
                double pilgaForSotrFact = sumPilgaForSotrFact / vedomost.countMonth;

                pilgaForSotrFact = MyFormatFunctions.roundForBuh(pilgaForSotrFact, 2);
                if (pilgaForSotrFact != stavkaPilzaInYear)
                {
                    MessageBox.Show("По Сотруднику " + vedomost.id_sotr.ToString() + " проблемы с Соц.Льготой за год");
                }
            }



            if (zp < vedomost.maxZpForPilga)
            {
                double taxBase = vedomost.sumZp - vedomost.sumEsv - stavkaPilzaInYear * vedomost.countMonth;
                double pn = 0;
                double raznica = 0;
                if (taxBase > 0)
                {
                    pn = taxBase * 0.15;
                    pn = MyFormatFunctions.roundForBuh(pn, 2);
                    foreach (SumDataFromMonth mounth in vedomost.month)
                    {
                        double recalcPnFromCurMonth = this.recalcPnFromCurMonth(mounth);
                        pn += recalcPnFromCurMonth;
                        mounth.sumNewPn = recalcPnFromCurMonth;
                    }

                    pn = MyFormatFunctions.roundForBuh(pn, 2);
                    raznica = pn - vedomost.sumPn;
                    raznica = MyFormatFunctions.roundForBuh(raznica, 2);
                }
                else
                {
                    pn = 0;
                    raznica = 0;
                }

                vedomost.sumNewPn = pn;
                vedomost.sumRaznica = raznica;

            }
            else
            {

                double taxBase = vedomost.sumZp - vedomost.sumEsv;
                double pn = taxBase * 0.15;
                pn = MyFormatFunctions.roundForBuh(pn, 2);
                double raznica = pn - vedomost.sumPn;
                raznica = MyFormatFunctions.roundForBuh(raznica, 2);


                vedomost.sumNewPn = pn;
                vedomost.sumRaznica = raznica;
            }


        }

        private double getsumPilgaForSotrFact(Vedomost vedomost)
        {
            double res = 0;
            foreach (SumDataFromMonth month in vedomost.month)
            {
                res += month.sumPilga;
            }

            return res;
        }

        private double getPilgaForCurYear(int year)
        {
            double res = 0;
            ParamValues pv = new ParamValues();

            ParamValueInfo bdate = new ParamValueInfo("DATE", 0, "01.01." + year.ToString());

            

            pv.Add("BDATE", bdate);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetSumPilgaForCurYear();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                        while (reader.Read())
                        {
                            double stavka = 0;
                            double.TryParse(reader["STAVKA"].ToString(), out stavka);
                            res = stavka;
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }

            return res;
        }

        private StringBuilder createSqlTextForGetSumPilgaForCurYear()
        {
            return new StringBuilder("select * from socl s where s.bdate<=@bdate and s.edate>=@bdate");
        }

        private double recalcPnFromCurMonth(SumDataFromMonth curMonth)
        {
            double res = 0;

            if (curMonth.sumZp >= (curMonth.sumPilga + curMonth.sumEsv))
            {
                res = (curMonth.sumZp - curMonth.sumEsv - curMonth.sumPilga) * 0.15;
                res = MyFormatFunctions.roundForBuh(res, 2);
            }
            else
            {
                res = 0;
            }

            return res;
        }

        private double getSumPilgaFromSotrForCurYear(Vedomost vedomost)
        {
            double res = 0;

            foreach (SumDataFromMonth month in vedomost.month)
            {
                if (month.sumZp > month.sumPilga + month.sumEsv)
                {
                    res += month.sumPilga;
                }
                else
                {
                    res += month.sumZp + month.sumEsv;
                }
            }

            return res;
        }

        /// <summary>
        /// Creates the twelve month slots dated the first of each month of vedomost.year;
        /// vedomost.month must already have room for indexes 0 to 11.
        /// </summary>
        private void createStructure(Vedomost vedomost)
        {

            for (int i = 0; i < 12; i++)
            {
                SumDataFromMonth month = new SumDataFromMonth();
                DateTime dateMonth = new DateTime();
                // Builds text such as "01.3.2015" and parses it with the current culture; if it
                // fails, dateMonth stays DateTime.MinValue and no journal row will match that
                // slot.
                DateTime.TryParse("01." + (i + 1).ToString() + "." + vedomost.year.ToString(), out dateMonth);
                month.dateMonth = dateMonth;
                // Every later step matches journal rows to these slots by exact date equality.
                vedomost.month[i] = month;

            }

        }

        /// <summary>
        /// Looks up the year's Pilga amount and a limit derived from minzp, then lets getPilga
        /// assign per-month Pilga for this employee.
        /// </summary>
        private void getSumPilga(ref Vedomost vedomost)
        {
            List<PilgaForMonth> pilgasForCurSotrudnik = new List<PilgaForMonth>();

            // Reads the socl rate covering the whole year, 0 if none.
            double sumPilgaForCurYear = getSumPilgaForCurYear(vedomost.year.ToString());
            double sumMaxPilgaForCurYear = getSumMaxZpForPilga(vedomost.year.ToString());

            // Scales the minzp rate by 1.4 and rounds to tens: e.g. 1000 gives 1000 × 1.4 / 10 =
            // 140, rounded to 140, times 10 = 1400.
            sumMaxPilgaForCurYear = MyFormatFunctions.roundForBuh(sumMaxPilgaForCurYear * 1.4 / 10.0, 0) * 10.0;

            getPilga(ref vedomost, sumMaxPilgaForCurYear, sumPilgaForCurYear);
        }

        /// <summary>
        /// Reads the employee's privilege rows for the year and, for the month each row is dated,
        /// sets sumPilga and the month's limit; the total of granted amounts goes into
        /// vedomost.sumPilga.
        /// </summary>
        private void getPilga(ref Vedomost vedomost, double sumMaxZp, double sumPilga)
        {
            // Starting value; raised below to the largest child count among rows that are in use.
            vedomost.countChildren = 1;//По умолчанию

            ParamValues pv = new ParamValues();
            ParamValueInfo id_sotrudnik = new ParamValueInfo("INTEGER", 0, vedomost.id_sotr.ToString());
            ParamValueInfo y = new ParamValueInfo("INTEGER", 0, vedomost.year.ToString());
            pv.Add("ID_SOTRUDNIK", id_sotrudnik);
            pv.Add("Y", y);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetPilga();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                    {
                        double sumPilgaSotrudnik = 0;
                        while (reader.Read())
                        {
                            DateTime prDate = new DateTime();
                            prDate = DateTime.MinValue;
                            if (!string.IsNullOrEmpty(reader["PRDATE"].ToString()))
                            {
                                DateTime.TryParse(reader["PRDATE"].ToString(), out prDate);
                            }

                            double pr = 0;
                            double.TryParse(reader["PERCENTVAL"].ToString(), out pr);

                            int childrenCount = 0;
                            // A missing or zero COUNTCHLD is treated as 1, so the limit is never
                            // multiplied by 0.
                            int.TryParse(reader["COUNTCHLD"].ToString(), out childrenCount);
                            if (childrenCount == 0)
                            {
                                childrenCount = 1; //По умолчанию
                            }

                            int typePrivilege = 0;
                            int.TryParse(reader["TYPEPRIVILEGE"].ToString(), out typePrivilege);

                            int inUse = 0;
                            int.TryParse(reader["INUSE"].ToString(), out inUse);

                            double maxZp = 0;
                            // Limit grows with children, e.g. a base of 1400 and 2 children give
                            // 2800.
                            maxZp = sumMaxZp * childrenCount;
                            // Only rows with non-zero INUSE grant an amount; the others zero the
                            // month's Pilga below.
                            if (inUse != 0)
                            {
                                double res = 0;
                                res = sumPilga * pr / 100.0;

                                // Keeps the largest child count of the rows in use, never lowering
                                // the default of 1.
                                if (childrenCount > vedomost.countChildren)
                                {
                                    vedomost.countChildren = childrenCount;
                                }

                                foreach (SumDataFromMonth month in vedomost.month)
                                {
                                    // PRDATE must equal the month's first-day date exactly; rows
                                    // with an empty or other date match no slot and change
                                    // nothing.
                                    if (month.dateMonth == prDate)
                                    {
                                        
                                        
                                        // Pilga is granted only when the month's ZP is below the
                                        // limit, e.g. amount 689 at 100% with ZP 2500 under a
                                        // limit of 2800 gives 689; ZP 3000 leaves the month
                                        // unchanged.
                                        if (month.sumZp < maxZp)
                                        {
                                            sumPilgaSotrudnik = sumPilgaSotrudnik + res;
                                            month.sumPilga = res;
                                            month.sumMaxZpForPilga = maxZp;
                                            
                                        }                                        
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Row not in use: the month gets zero Pilga but still records its
                                // limit.
                                foreach (SumDataFromMonth month in vedomost.month)
                                {
                                    if (month.dateMonth == prDate)
                                    {                                        
                                        sumPilgaSotrudnik = sumPilgaSotrudnik + 0;
                                        month.sumPilga = 0;
                                        month.sumMaxZpForPilga = maxZp;

                        
                                        break;
                                    }
                                }                                
                            }
                        }

                        // Assigned only when a reader was returned; months not named by any row
                        // keep their initial Pilga values.
                        vedomost.sumPilga = sumPilgaSotrudnik;

                    }

                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }

        }

        /// <summary>
        /// The stored procedure returns the rows for one employee and year, including PRDATE,
        /// PERCENTVAL, COUNTCHLD, TYPEPRIVILEGE and INUSE.
        /// </summary>
        private StringBuilder createSqlTextForGetPilga()
        {
            return new StringBuilder("select " +
  " * from get_privilege_for_sotr(@ID_SOTRUDNIK,@Y)");
        }

        /// <summary>
        /// Returns the minzp STAVKA valid on 1 January of the given year, or 0 when none matches or
        /// the query fails.
        /// </summary>
        private double getSumMaxZpForPilga(string year)
        {
            double res = 0;

            ParamValues pv = new ParamValues();
            ParamValueInfo bdate = new ParamValueInfo("DATE", 0, "01.01." + year);

            pv.Add("BDATE", bdate);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetSumMizZP();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                        while (reader.Read())
                        {
                            double stavka = 0;
                            double.TryParse(reader["STAVKA"].ToString(), out stavka);
                            res = stavka;
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }

            return res;
        }

        private StringBuilder createSqlTextForGetSumMizZP()
        {
            // Picks the minzp row whose date range contains @BDATE.
            return new StringBuilder("select m.stavka from minzp m where m.bdate<=@BDATE and m.edate>=@BDATE");
        }

        /// <summary>
        /// Returns the socl STAVKA whose range covers the whole year from 1 January to 31 December,
        /// or 0 when none does or the query fails.
        /// </summary>
        private double getSumPilgaForCurYear(string year)
        {

            double res = 0;

            ParamValues pv = new ParamValues();
            ParamValueInfo bdate = new ParamValueInfo("DATE", 0, "01.01." + year);
            ParamValueInfo edate = new ParamValueInfo("DATE", 0, "31.12." + year);
            pv.Add("EDATE", edate);
            pv.Add("BDATE", bdate);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetSumPilga();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                        while (reader.Read())
                        {
                            double stavka = 0;
                            double.TryParse(reader["STAVKA"].ToString(), out stavka);
                            res = stavka;
                        }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }

            return res;
        }

        private StringBuilder createSqlTextForGetSumPilga()
        {
            // A rate is taken only if it starts on or before 1 January and ends on or after 31
            // December, so a rate changing mid-year matches nothing.
            return new StringBuilder("select s.stavka from socl s where s.bdate<=@BDATE and s.edate>=@EDATE and s.edate>=@BDATE");
        }


        /// <summary>
        /// Fills month.sumPn from the PN journal totals grouped by date and sums them into
        /// vedomost.sumPn; any failure sets sumPnFailed so nothing is saved for this employee.
        /// </summary>
        private void getSumPn(ref Vedomost vedomost)
        {

            ParamValues pv = new ParamValues();
            ParamValueInfo id_sotrudnik = new ParamValueInfo("INTEGER", 0, vedomost.id_sotr.ToString());
            ParamValueInfo endDate = new ParamValueInfo("DATE", 0, "31.12." + vedomost.year.ToString());
            ParamValueInfo beginDate = new ParamValueInfo("DATE", 0, "01.01." + vedomost.year.ToString());
            
            
            pv.Add("ID_SOTRUDNIK", id_sotrudnik);
            pv.Add("ENDDATE", endDate);
            pv.Add("BEGINDATE", beginDate);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetPN();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                    {
                        double sumPnSotrudnik = 0;
                        while (reader.Read())
                        {
                            DateTime dateu = new DateTime();
                            dateu = DateTime.MinValue;
                            // An empty DATEU stays at DateTime.MinValue, which matches no month
                            // slot, so its amount is left out of both the month and the total.
                            if (!string.IsNullOrEmpty(reader["DATEU"].ToString()))
                            {
                                DateTime.TryParse(reader["DATEU"].ToString(), out dateu);
                            }

                            double sumPn = 0;
                            double.TryParse(reader["S"].ToString(), out sumPn);

                            // Each grouped row updates at most one month because of the break on
                            // the first date match.
                            foreach (SumDataFromMonth month in vedomost.month)
                            {
                                if (month.dateMonth == dateu)
                                {
                                    sumPnSotrudnik = sumPnSotrudnik + sumPn;
                                    // Assigned, not added: the query already groups by date, so
                                    // each month date should appear at most once.
                                    month.sumPn = sumPn;
                                    break;
                                }
                            }
                        }

                        // Only amounts that landed in a month are counted, e.g. 500 for January
                        // and 520 for February give 1020.
                        vedomost.sumPn = sumPnSotrudnik;

                    }
                    else
                    {
                        // A missing reader counts as a failed read, the same as an exception.
                        MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
                        sumPnFailed = true;
                    }

                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
                sumPnFailed = true;
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }
        }


        private StringBuilder createSqlTextForGetPN()
        {
            // Sums PN per date for one employee over the whole year, one row per DATEU value.
            return new StringBuilder("select sum(s) as s, dateu from GET_PN_FROM_JOURNALS_FOR_SOTR(" +
                "@ID_SOTRUDNIK," +
                "@BEGINDATE," +
                "@ENDDATE) group by dateu");
        }

        /// <summary>
        /// Fills month.sumEsv from the ESV journal totals grouped by date and sums them into
        /// vedomost.sumEsv; unlike getSumPn, a failure here only shows a message.
        /// </summary>
        private void getSumEsv(ref Vedomost vedomost)
        {

            ParamValues pv = new ParamValues();
            ParamValueInfo id_sotrudnik = new ParamValueInfo("INTEGER", 0, vedomost.id_sotr.ToString());
            ParamValueInfo endDate = new ParamValueInfo("DATE", 0, "31.12." + vedomost.year.ToString());
            ParamValueInfo beginDate = new ParamValueInfo("DATE", 0, "01.01." + vedomost.year.ToString());


            pv.Add("ID_SOTRUDNIK", id_sotrudnik);
            pv.Add("ENDDATE", endDate);
            pv.Add("BEGINDATE", beginDate);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetESV();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                    {
                        double sumEsvSotrudnik = 0;
                        while (reader.Read())
                        {
                            DateTime dateu = new DateTime();
                            dateu = DateTime.MinValue;
                            if (!string.IsNullOrEmpty(reader["DATEU"].ToString()))
                            {
                                DateTime.TryParse(reader["DATEU"].ToString(), out dateu);
                            }

                            double sumEsv = 0;
                            double.TryParse(reader["S"].ToString(), out sumEsv);

                            foreach (SumDataFromMonth month in vedomost.month)
                            {
                                if (month.dateMonth == dateu)
                                {
                                    sumEsvSotrudnik = sumEsvSotrudnik + sumEsv;
                                    month.sumEsv = sumEsv;
                                    break;
                                }
                            }
                        }

                        // Total of the ESV amounts matched to month slots, e.g. 242 and 264 give
                        // 506.
                        vedomost.sumEsv = sumEsvSotrudnik;

                    }

                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }
        }


        private StringBuilder createSqlTextForGetESV()
        {
            // Same shape as the PN query, drawn from the ESV journal procedure.
            return new StringBuilder("select sum(s) as s, dateu from GET_ESV_FROM_JOURNALS_FOR_SOTR(" +
                "@ID_SOTRUDNIK," +
                "@BEGINDATE," +
                "@ENDDATE) group by dateu");
        }


        /// <summary>
        /// Fills month.sumZp from the journal totals grouped by date, sums them into vedomost.sumZp
        /// and counts the months with non-zero ZP in countMonth.
        /// </summary>
        private void getSumZP(ref Vedomost vedomost)
        {

            ParamValues pv = new ParamValues();
            ParamValueInfo id_sotrudnik = new ParamValueInfo("INTEGER", 0, vedomost.id_sotr.ToString());
            ParamValueInfo endDate = new ParamValueInfo("DATE", 0, "31.12." + vedomost.year.ToString());
            ParamValueInfo beginDate = new ParamValueInfo("DATE", 0, "01.01." + vedomost.year.ToString());


            pv.Add("ID_SOTRUDNIK", id_sotrudnik);
            pv.Add("ENDDATE", endDate);
            pv.Add("BEGINDATE", beginDate);

            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            FbConnection con = new FbConnection();
            con = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref arrlist);
            StringBuilder sqlText = createSqlTextForGetZP();

            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(con, sqlText.ToString(), ref pv, out reader))
                {
                    if (reader != null)
                    {
                        double sumZpSotrudnik = 0;
                        int countMonth = 0;
                        while (reader.Read())
                        {
                            DateTime dateu = new DateTime();
                            dateu = DateTime.MinValue;
                            if (!string.IsNullOrEmpty(reader["DATEU"].ToString()))
                            {
                                DateTime.TryParse(reader["DATEU"].ToString(), out dateu);
                            }

                            double sumZp = 0;
                            double.TryParse(reader["S"].ToString(), out sumZp);

                            foreach (SumDataFromMonth month in vedomost.month)
                            {
                                if (month.dateMonth == dateu)
                                {
                                    sumZpSotrudnik = sumZpSotrudnik + sumZp;
                                    month.sumZp = sumZp;
                                    // Only non-zero months count, e.g. January 5000, February 0
                                    // and March 6000 give sumZp 11000 and countMonth 2.
                                    if (sumZp != 0)
                                    {
                                        countMonth++;
                                    }
                                    break;
                                }
                            }
                        }

                        vedomost.sumZp = sumZpSotrudnik;

                        // With no paid months countMonth is set to 1 instead of 0.
                        if (countMonth == 0)
                        {
                            vedomost.countMonth = 1;
                        }
                        else
                        {
                            vedomost.countMonth = countMonth;
                        }
                    }

                }
            }
            catch
            {
                MessageBox.Show("При выполнении выборки по накоплениям возникла ошибка!");
            }
            finally
            {
                con.Close();
                FbConnection.ClearPool(con);
            }
        }


        private StringBuilder createSqlTextForGetZP()
        {
            // Sums ZP per date for the employee between 1 January and 31 December of the year.
            return new StringBuilder("select sum(s) as s, dateu from get_data_from_journals_for_sotr(" +
                "@ID_SOTRUDNIK," +
                "@BEGINDATE," +
                "@ENDDATE) group by dateu");
        }


        #region Обработка компонентов выбора кодов подразделений и списка кодов подразделений

        /// <summary>
        /// Translates the radio-button state into the flag and list strings used by doReportWork;
        /// the list text is taken exactly as typed.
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

        //Производит проверку значение списка подразделений из компонента TxtBoxDepartmantsCodeList
        //При корректном вводе, производит обработку списка и добавляет в строку SQL запроса
        private static void addAndDepartmantCodeListConstrain(string isDepartmantsList, string departmantsCodeList, ref StringBuilder sqlText)
        {
            //Если иеются списки, то производится заполнение строки 
            if (!string.IsNullOrEmpty(isDepartmantsList) && !string.IsNullOrEmpty(departmantsCodeList))
            {
                // Splits on commas and drops empty parts, e.g. "10,12," gives "10" and "12";
                // spaces around codes are kept.
                string[] depCodes = departmantsCodeList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // Nothing is appended for "NO" or an all-empty list, so the caller's filter stays
                // empty.
                if ((isDepartmantsList.Contains("YES")) && (depCodes.Length > 0))
                {
                    sqlText.Append("(");
                    StringBuilder s1 = new StringBuilder(depCodes[0]);
                    for (int i = 1; i < depCodes.Length; i++)
                    {
                        s1.Append(",");
                        s1.Append(depCodes[i]);
                    }

                    // Produces a DataTable filter such as "( codedep in (10,12) )"; codes are
                    // inserted as typed, without quoting.
                    sqlText.Append(" codedep" + " in (" + s1.ToString() + ")");
                    sqlText.Append(" )");
                }
            }
            return;
        }

        #endregion

        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow actRow;
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out actRow);
            if (actRow != null)
                id_departmants = actRow["ID_DEPARTMANTS"].ToString();
            return;
        }


        #region Обработка расчета по признаку всех подразделений, выбанного подразаделения и по списку выбранных подразделений

        /// <summary>
        /// All-departments mode: both boxes are disabled and emptied and id_departmants is cleared,
        /// so doReportWork takes the unfiltered path.
        /// </summary>
        private void allDepRbtn_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = false;
            txtBoxDepartmantsCodeList.Enabled = false;
            txtBoxDepartmantsCodeList.Text = "";
            txtBoxDepartmants.Text = "";
            id_departmants = "";
        }

        /// <summary>
        /// Single-department mode: only the department picker is enabled; id_departmants keeps any
        /// earlier choice until a new pick replaces it.
        /// </summary>
        private void selDepRbtn_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = true;
            txtBoxDepartmantsCodeList.Enabled = false;
            txtBoxDepartmantsCodeList.Text = "";
        }

        /// <summary>
        /// List mode: the picker is emptied and disabled; doReportWork then ignores id_departmants
        /// and uses the typed codes.
        /// </summary>
        private void rbtnDepartmantsCodeList_CheckedChanged(object sender, EventArgs e)
        {
            txtBoxDepartmants.Enabled = false;
            txtBoxDepartmants.Text = "";
            txtBoxDepartmantsCodeList.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Opens the department chooser and shows NAMEDEP; id_departmants changes only when a row
        /// comes back, otherwise the previous id is kept.
        /// </summary>
        private void txtBoxDepartmants_Click_1(object sender, EventArgs e)
        {
            DataRow actRow;
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out actRow);
            if (actRow != null)
                id_departmants = actRow["ID_DEPARTMANTS"].ToString();
            return;
        }

        /// <summary>
        /// Defaults the year box to the current year each time the form loads.
        /// </summary>
        private void RecalcPnForm_Load(object sender, EventArgs e)
        {
            yearTxtBox.Text = System.DateTime.Now.Year.ToString();
        }
    }
}
