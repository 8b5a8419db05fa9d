/*
 * Builds prepayment detail rows for a chosen set of departments. For each department it loads the
 * employees, filtered by an optional source of finance and payment place, works out each
 * employee's amount by the calculation mode picked in the radio buttons, and optionally derives
 * the tax and contribution amounts from that amount. Each row is inserted and applied through the
 * detail DataModel passed to the constructor, one employee at a time, while two progress bars
 * track departments and employees. Rate lookups run on copies of the ESVTAX and STAVKANFZP tables
 * kept in each department's DataSet and use the current payroll date read once in the constructor.
 * The checkbox and radio-button handlers keep the option controls consistent, and the accrual
 * kinds for the "by NU" mode come from a separate selection dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.SystemFunctions;
using Talnovio.WC.Prepayment.Properties;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;


namespace Talnovio.WC.Prepayment
{   
    public partial class CreatelistsotrforprepaymentForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Stored from the constructor argument. The rows written in okBtn_Click take their parent
        /// key from detaildatamodel.IdMainTable instead.
        /// </summary>
        private string ID_PREPAYMENT;
        /// <summary>
        /// Set by txtBoxSourceFinance_Click from the chosen SOURCEFINANCE row. While it is null or
        /// empty, the employee query is not filtered by source of finance.
        /// </summary>
        private string ID_SOURCEFINANCE;
        /// <summary>
        /// Set by txtBank_Click from the chosen TYPEPAY row and matched against SOTRUDNIK.PAYPLACE.
        /// While it is null or empty, that filter is left off.
        /// </summary>
        private string ID_TYPEPAY;

        /// <summary>
        /// Two-column table (ID_DEPARTMANTS, and "CODEDEP NAMEDEP" as display text), loaded on form
        /// Load and bound to the checked list. getDepartmatsList reads the id back as column 0 of
        /// each checked DataRowView.
        /// </summary>
        private DataTable departmantsDT;

        /// <summary>
        /// Detail model that receives every inserted row. Its IdMainTable is both the parent key of
        /// new rows and the key used by deleteDataFromDetail.
        /// </summary>
        DataModel detaildatamodel;
        /// <summary>
        /// Current payroll date. It seeds the default period, and every ESV rate row must cover it
        /// in both rate lookups. If the stored value can't be parsed, it stays DateTime.MinValue.
        /// </summary>
        DateTime curdateZPdt;

        /// <summary>
        /// Kept only so it can be passed to SelectNUForm in button1_Click.
        /// </summary>
        FilterModel filterModel;

        /// <summary>
        /// Accrual kinds picked in SelectNUForm. The list starts empty, and okBtn_Click refuses to
        /// run the "by NU" mode while it is empty.
        /// </summary>
        private List<NU> NUlist = new List<NU>();

        public CreatelistsotrforprepaymentForm()
        {
            // This constructor builds only the controls. detaildatamodel, filterModel and
            // curdateZPdt stay unset, and okBtn_Click and button1_Click rely on them.
            InitializeComponent();
        }
        public CreatelistsotrforprepaymentForm(FilterModel fdm, IManagerCoordinationSystem mcs,
            AutorisationSystem aSys, string id_prepayment, ref DataModel dmdet)
            : base(fdm, mcs, aSys)
        {
            // The working constructor fills the single-department combo from DEPARTMANTS, selects
            // the percentage mode, sets the default period from the current payroll date and
            // stores the detail model.
            InitializeComponent();

            formManager = new FormManager(this);
            isOkBtnClicked = true;

            nameDepCBox.TextValueCursorEnable = true;
            ComboBox cBox = nameDepCBox.getComboBox();
            DataModel pdm;
            DataTable cBoxLoadDT;
            DefaultIAddEditRelease.createDataSourceForTable(
            this.openSelectFunctions,
            "DEPARTMANTS",
            out pdm, out cBoxLoadDT);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBox,
                "NAMEDEP",
                "ID_DEPARTMANTS",
                pdm, cBoxLoadDT);

            // Clears the text so the combo starts with no department chosen.
            nameDepCBox.Text = null;

            procentRBtn.Checked = true;
            // InitializeComponent already checks procentRBtn, so setting Checked again raises no
            // CheckedChanged event. The enable state is therefore applied here by a direct call.
            this.setEnableForTypeCalcFromComponent();

            string sdateZP = getCurDateCalZP();
            // A return value of "0" fails to parse and leaves curdateZPdt at DateTime.MinValue.
            DateTime.TryParse(sdateZP, out curdateZPdt);
            beginperiodDTxtBox.TextValue = curdateZPdt.ToShortDateString();
            // The default period covers fifteen days. Example: a payroll date of 01.03 gives a
            // period from 01.03 to 15.03.
            endperiodDTxtBox.TextValue =  curdateZPdt.AddDays(14).ToShortDateString();

            sotrudnikLbl.Visible = false;
            progressBar.Visible = false;            

            this.ID_PREPAYMENT = id_prepayment;
            this.detaildatamodel = dmdet;

            this.filterModel = fdm;

            // The form starts in the many-departments state, because manyDepartmanRBtn is checked
            // by default. The checked list is enabled, and the combo and the NU button are
            // disabled.
            setEnabledContolsForEditFromTypeSelect();


        }
        #region ==================    Private Functions  ===============
        private string getCurDateCalZP()
        {
            // "0" is the marker for "no date found". The check below relies on it, and the
            // constructor's parse fails on it.
            string datecalczp = "0";
            // загружаем текущую дату для расчета ЗП
            DataModel dm = getEmptyDataModelForTable("CURDATECALCZP");
            // The empty data model only supplies the filter model. The table itself is loaded by
            // the next call, using that filter model as created.
            Talnovio.DataModels.FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            System.Data.DataSet ds = dm.getDataSource();
            DataRow row;
            DataRow[] rows = ds.Tables["CURDATECALCZP"].Select();
            for (int i = 0; i < rows.Length; i++)
            {
                row = rows[i];
                datecalczp = row["DCURDATECALCZP"].ToString();
                // Only the first row is read. Any further rows in CURDATECALCZP are ignored.
                break;
            }
            if (datecalczp == "0")
            {
                // Shown when CURDATECALCZP has no rows. The caller still receives "0".
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }
            return datecalczp;
        }
        #endregion
        private void nameDepCBox_ClearClick(object sender, EventArgs e)
        {
            // With the text cleared, getDepartmatsList returns no department in one-department
            // mode.
            nameDepCBox.Text = null;
        }

        #region ===========   Handlers  ==========
        //Effects
        private void procentRBtn_CheckedChanged(object sender, EventArgs e)
        {
            this.setEnableForTypeCalcFromComponent();
        }
        private void setEnableForTypeCalcFromComponent()
        {
            // Enables only the inputs the checked mode reads: the accrual checkbox for the
            // percentage and fact modes, the period for the fact mode, and the amount box for the
            // fixed-sum mode. When rbtnForOncech is checked, none of the four branches matches, so
            // the controls keep their previous state.
            if (procentRBtn.Checked)
            {
                onlyOkladChBox.Enabled = true;
                periodLbl.Enabled = false;
                beginperiodDTxtBox.Enabled = false;
                endperiodDTxtBox.Enabled = false;
                txtAvansSuma.Enabled = false;
            }
            if (summaRBtn.Checked)
            {
                onlyOkladChBox.Enabled = false;
                periodLbl.Enabled = false;
                beginperiodDTxtBox.Enabled = false;
                endperiodDTxtBox.Enabled = false;
                txtAvansSuma.Enabled = false;
            }
            if (factZPRBtn.Checked)
            {
                onlyOkladChBox.Enabled = true;
                periodLbl.Enabled = true;
                beginperiodDTxtBox.Enabled = true;
                endperiodDTxtBox.Enabled = true;
                txtAvansSuma.Enabled = false;
            }
            if (rbtnSumma.Checked)
            {
                onlyOkladChBox.Enabled = false;
                periodLbl.Enabled = false;
                beginperiodDTxtBox.Enabled = false;
                endperiodDTxtBox.Enabled = false;
                txtAvansSuma.Enabled = true;
            }
        }

        private void summaRBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Also wired to rbtnSumma, so both sum modes refresh the enable state through this
            // handler.
            this.setEnableForTypeCalcFromComponent();
        }

        private void factZPRBtn_CheckedChanged(object sender, EventArgs e)
        {
            this.setEnableForTypeCalcFromComponent();
        }
        private string getIdDep()
        {
            // Returns the ID_DEPARTMANTS of the combo's selected row as text, as read by
            // ComboBoxFunctions. Called only in one-department mode.
            string retVal = "0";
            ComboBox cbox = nameDepCBox.getComboBox();
            retVal = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cbox, "ID_DEPARTMANTS");
            return retVal;
        }
        private double getStavkaEsvNfzp(ref DataSet dsSotrudnik,string typeSotr)
        {
            // Picks the ESV rate from STAVKANFZP rows with ID_TYPENFZP 19 for the employee's
            // ID_TYPEASSURANCE that are valid on curdateZPdt. A row in group 20 qualifies for any
            // type, and a group 21 row also qualifies for type "3". For types "4" and "5", the
            // first matching row yields 22 whatever its STAVKA.
            double retVal = 0;
            // An empty ID_TYPEASSURANCE becomes "0" so the Select expression stays valid.
            string s_typeSotr = typeSotr.Length > 0 ? typeSotr : "0";
            DataRow[] rows = dsSotrudnik.Tables["STAVKANFZP"].Select("(ID_TYPENFZP = 19) and (ID_TYPEASSURANCE = " + s_typeSotr +
                " ) and (BDATE<='" + curdateZPdt.ToShortDateString() + "')  " +
                "and (EDATE>='" + curdateZPdt.ToShortDateString() + "') ");
            DataRow row;
            // Rows are scanned in Select order and the first one that qualifies ends the loop. If
            // no row qualifies, the result stays 0.
            for (int i = 0; i < rows.Length; i++)
            {
                row = rows[i];
                if ((typeSotr == row["ID_TYPEASSURANCE"].ToString()) && (row["ID_TYPEGROUPSNU"].ToString() == "20"))
                {
                    
                    double.TryParse(row["STAVKA"].ToString(), out retVal);
                    break;

                }
                if ((typeSotr == row["ID_TYPEASSURANCE"].ToString()) && (row["ID_TYPEGROUPSNU"].ToString() == "20"))
                {
                    double.TryParse(row["STAVKA"].ToString(), out retVal);
                    break;
                }
                if ((typeSotr == "3") && (row["ID_TYPEGROUPSNU"].ToString() == "21"))
                {
                    double.TryParse(row["STAVKA"].ToString(), out retVal);
                    break;
                }

                // Reached only after the group checks above fail for this row. With no matching
                // rows at all, the loop never runs and types "4" and "5" also get 0.
                if (typeSotr == "4")
                {

                    retVal = 22;
                    break;
                }

                if (typeSotr == "5")
                {
                    retVal = 22;
                    break;

                }

            }
            // The message is shown once for each employee whose rate comes back zero, and the zero
            // is still returned. The employer-side ESV amounts for that employee then come out as
            // 0.
            if (retVal == 0)
                MessageBox.Show("Отсутсутствует информация по ставкам ЕСВ НФЗП");

            return retVal;

        }
        //OK
        private void okBtn_Click(object sender, EventArgs e)
        {
            // t gates the whole run. It turns false only in the "by NU" mode when no accrual kinds
            // are selected.
            bool t = true;
            if (rbtnForOncech.Checked)
            {
                if (NUlist.Count > 0) { t = true; }

                else
                {
                    t = false;
                    MessageBox.Show("Виберіть перелік видів НУ для обробки!");

                }
            }

            if (t)
            {
                double stavkaesv = 0;
                // This value is replaced for each employee by getStavkaEsvNfzp before it is used.
                double.TryParse(this.stavkaESVCHTxtBox.Text.ToString(), out stavkaesv);

                if (deleteOldDataChBox.Checked)
                {
                    // Deletion commits before the department list is read. With this box checked
                    // and no department selected, the existing detail rows are removed and none
                    // are added.
                    deleteDataFromDetail();
                }

                // Department ids as strings. An empty list makes the loop below do nothing.
                var departContents = getDepartmatsList();


                DataModel tablesinfodm = getDataModelForTable("SQLFIELDSINFOARRAY");

                d_progressBar.Visible = true;
                d_progressBar.Minimum = 1;
                // Falls back to 1 for an empty list, so Maximum never drops below Minimum.
                d_progressBar.Maximum = departContents.Count > 0 ? departContents.Count : 1;
                d_progressBar.Value = 1;
                d_progressBar.Step = 1;


                foreach (var item in departContents)
                {
                    // создаем структуру данных


                    DataSet ds = new DataSet();
                    DataSetStructManager.createStructureForTableInDataSet(ref ds, "SOTRUDNIK", "SOTRUDNIK", tablesinfodm);
                    DataSetStructManager.createStructureForTableInDataSet(ref ds, "DEPARTMANTS", "DEPARTMANTS", tablesinfodm);
                    DataSetStructManager.createStructureForTableInDataSet(ref ds, "ESVTAX", "ESVTAX", tablesinfodm);
                    DataSetStructManager.createStructureForTableInDataSet(ref ds, "STAVKANFZP", "STAVKANFZP", tablesinfodm);

                    //добавим необходимую информацию


                    DataModel sotrudnikdm = getEmptyDataModelForTable("SOTRUDNIK");
                    DataModel departmantsdm = getDataModelForTable("DEPARTMANTS");
                    DataModel esvtaxdm = getDataModelForTable("ESVTAX");
                    DataModel stavkanfzwpdm = getDataModelForTable("STAVKANFZP");


                    // Each filter is added only when its value is set. An empty department id
                    // loads employees of every department.
                    Talnovio.DataModels.FilterModel fm = sotrudnikdm.getSqlTxts().createEmptyFilterModel();
                    if (!string.IsNullOrEmpty(item))
                    {
                        fm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                        fm["ID_DEPARTMANTS"].Value = item;
                        fm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
                    }
                    if (!string.IsNullOrEmpty(ID_SOURCEFINANCE))
                    {
                        fm["ID_SOURCEFINANCE"].ALiaseTableName = "SOTRUDNIK";
                        fm["ID_SOURCEFINANCE"].Value = ID_SOURCEFINANCE;
                        fm["ID_SOURCEFINANCE"].SqlOperation = SqlOperations.EQUAL;
                    }
                    if (!string.IsNullOrEmpty(ID_TYPEPAY))
                    {
                        fm["PAYPLACE"].ALiaseTableName = "SOTRUDNIK";
                        fm["PAYPLACE"].Value = ID_TYPEPAY;
                        fm["PAYPLACE"].SqlOperation = SqlOperations.EQUAL;
                    }
                    sotrudnikdm = getDataModelWithFilterModelForTable(sotrudnikdm.TableName, ref fm);
                    // ds is replaced by the employee query result, and the three copies below are
                    // added to it.
                    ds = sotrudnikdm.getDataSource();
                                      
                    //добавим необходимую информацию
                    ds.Tables.Add(departmantsdm.getDataSource().Tables["DEPARTMANTS"].Copy());                    
                    // Copies are needed because a DataTable that already belongs to one DataSet
                    // can't be added to another. The department caption and both rate lookups then
                    // run Select on these local copies.
                    ds.Tables.Add(esvtaxdm.getDataSource().Tables["ESVTAX"].Copy());
                    ds.Tables.Add(stavkanfzwpdm.getDataSource().Tables["STAVKANFZP"].Copy());




                    // Employee progress restarts for each department. Maximum falls back to 1 when
                    // the department has no employees.
                    sotrudnikLbl.Visible = true;
                    progressBar.Visible = true;
                    progressBar.Minimum = 1;
                    int ssr = ds.Tables["SOTRUDNIK"].Rows.Count;
                    if (ssr > 0)
                    {
                        progressBar.Maximum = ds.Tables["SOTRUDNIK"].Rows.Count;
                    }
                    else { progressBar.Maximum = 1; }
                    progressBar.Value = 1;
                    progressBar.Step = 1;

                    DateTime dbegincalc3;
                    // Period for the fact mode. A failed parse leaves DateTime.MinValue.
                    DateTime.TryParse(beginperiodDTxtBox.TextValue, out dbegincalc3);
                    DateTime denidcalc3;
                    DateTime.TryParse(endperiodDTxtBox.TextValue, out denidcalc3);


                    foreach (DataRow row in ds.Tables["SOTRUDNIK"].Rows)
                    {
                        // An employee with no ENDWORKDATE counts as still employed (MaxValue). A
                        // non-empty value that fails to parse leaves MinValue, which fails the
                        // fact-mode test below.
                        DateTime defidate = DateTime.MaxValue;
                        string seffetdate = row["ENDWORKDATE"].ToString().Replace(" ", "");
                        if (seffetdate.Length > 0)
                        {
                            DateTime.TryParse(row["ENDWORKDATE"].ToString(), out defidate);
                        }
                        // Reads the first row of the copied DEPARTMANTS table whose id matches the
                        // employee's department. Its code and name go into the caption.
                        DataRow[] departmentRows = ds.Tables["DEPARTMANTS"].Select("ID_DEPARTMANTS = "
                            + row["ID_DEPARTMANTS"].ToString());
                        sotrudnikLbl.Text = "Отдел : " + departmentRows[0]["CODEDEP"].ToString()+"   "
                            + departmentRows[0]["NAMEDEP"] +"    Таб.№ : "
                            + row["TABNUMBER"].ToString()+ "   " + row["FIO"].ToString();
                        // The loop runs on the UI thread, so without these Refresh calls the
                        // caption would not repaint until the handler returns.
                        sotrudnikLbl.Refresh();
                        this.Refresh();
                        //переменные для суммирования
                        //SUMPNTAX
                        double amountskl_sum2 = 0;
                        //SUMESVTAX
                        double amountskl_sum3 = 0;
                        //SUMESVTAXSICK
                        double amountskl_sum3sick = 0;
                        //SUMESVTAXGE
                        double amountskl_sum3ge = 0;
                        //SUMESVTACME
                        double amountskl_sum3me = 0;
                        //SUMESVTAXWC
                        double amountskl_sum3wc = 0;
                        //SUMESVCH
                        double amountskl_sum4 = 0;
                        //SUMESVCHSICK
                        double amountskl_sum4sick = 0;
                        //SUMESVCHME
                        double amountskl_sum4me = 0;
                        //SUMESVCHWC
                        double amountskl_sum4wc = 0;
                        //SUMESVCHDISABLED
                        double amountskl_sum4disabled = 0;
                        //SUMPROFTAX
                        double amountskl_sum5 = 0;
                        //WTAX
                        double amountskl_sum6 = 0;



                        // The rate is looked up per employee from the copied STAVKANFZP table,
                        // using the employee's assurance type.
                        stavkaesv = getStavkaEsvNfzp(ref ds,row["ID_TYPEASSURANCE"].ToString());

                        // The base amount that becomes column S. It stays 0 if no mode below sets
                        // it.
                        double amountskl_sum1 = 0;

                        //1. Разовые начисления (получение из таблицы ONCECH)
                        if (rbtnForOncech.Checked)
                        {
                            // Exactly one of the two source checkboxes is checked, kept so by
                            // their handlers. Checked means SUMAVALUE from ONCECH; otherwise
                            // column S from JOURNALCALCZP, summed over the selected kinds.
                            if (isGetSumFromOncechChBox.Checked)
                            {
                                amountskl_sum1 = getSumFromOncechForNU(row["ID_SOTRUDNIK"].ToString(), NUlist);
                            }
                            else
                            {
                                amountskl_sum1 = getSumFromJCForNU(row["ID_SOTRUDNIK"].ToString(), NUlist);
                            }

                        }

                        // These radio buttons share typecalcGBox, so only one is checked and at
                        // most one branch sets amountskl_sum1.
                        if (summaRBtn.Checked)
                        {
                            string s_sum = row["AVANCESUM"].ToString();
                            // A null or non-numeric AVANCESUM parses as 0.
                            double.TryParse(s_sum, out amountskl_sum1);
                        }


                        if (rbtnSumma.Checked)
                        {
                            string s_sum = txtAvansSuma.Text;
                            // Every employee gets the same fixed amount typed in txtAvansSuma.
                            double.TryParse(s_sum, out amountskl_sum1);
                        }
                        if (procentRBtn.Checked)
                        {
                            // The employee's accrual for the code in codesnuTxtBox is scaled by
                            // AVANCEPROC. Example: an accrual of 10000 with AVANCEPROC 40 gives
                            // 10000 * 40 / 100 = 4000. A missing percentage gives 0.
                            double procent = 0;
                            double.TryParse(row["AVANCEPROC"].ToString(), out procent);
                            amountskl_sum1 = getSumFromOkladInContantch(row["ID_SOTRUDNIK"].ToString(), this.beginperiodDTxtBox.TextValue,
                                this.endperiodDTxtBox.TextValue, this.codesnuTxtBox.Text) * procent / 100;

                        }

                        // Employees whose end-work date falls before the period end keep 0 in this
                        // mode.
                        if (factZPRBtn.Checked)
                        {                            
                            //надбавка                            
                            if (defidate >= denidcalc3)
                                amountskl_sum1 = getSumFromOkladInJournalcalcZP(row["ID_SOTRUDNIK"].ToString(),
                                                                                dbegincalc3, denidcalc3,
                                                                                this.codesnuTxtBox.Text.ToString());
                        }
                        
                        // With this box unchecked, every tax and contribution amount stays 0 and
                        // only S is written.
                        if(calctaxChBox.Checked)
                        {
                            //получим ставку ЕСВ
                            double stavka_esv_tax = getStavkaEsvTaxForSotr(ref ds, row["ID_TYPEESV"].ToString());
                            int id_type_esv;
                            // The ESV type decides which columns receive the amounts: type 1 fills
                            // SUMESVTAX, 2 SUMESVTAXGE, 3 SUMESVTACME and 4 SUMESVTAXWC. For types
                            // 1 and 2, the employer part goes to SUMESVCH only for assurance type
                            // "1", otherwise to SUMESVCHDISABLED. Type 6 and any other value leave
                            // every ESV amount at 0.
                            int.TryParse(row["ID_TYPEESV"].ToString(), out id_type_esv);

                            switch (id_type_esv)
                            { 
                                //тип расчета 1
                                case 1:
                                    // Example: S 1000 with an ESVTAX STAVKA of 0.02 gives
                                    // SUMESVTAX 20. This value is then subtracted both before the
                                    // 0.18 step and from SFORPAY.
                                    amountskl_sum3 = amountskl_sum1*stavka_esv_tax;
                                    if (row["ID_TYPEASSURANCE"].ToString() == "1")
                                        amountskl_sum4 = amountskl_sum1*stavkaesv;
                                    else amountskl_sum4disabled = amountskl_sum1 * stavkaesv;
                                    break;
                                //тип расчета 2
                                case 2:
                                    amountskl_sum3ge = amountskl_sum1 * stavka_esv_tax;
                                    if (row["ID_TYPEASSURANCE"].ToString() == "1")
                                        amountskl_sum4 = amountskl_sum1*stavkaesv;
                                    else amountskl_sum4disabled = amountskl_sum1 * stavkaesv;
                                    break;
                                //тип расчета 3
                                case 3:
                                    amountskl_sum3me = amountskl_sum1 * stavka_esv_tax;
                                    amountskl_sum4me = amountskl_sum1 * stavkaesv;
                                    break;
                                //тип расчета 4
                                case 4:
                                    amountskl_sum3wc = amountskl_sum1*stavka_esv_tax;
                                    amountskl_sum4wc = amountskl_sum1*stavkaesv;
                                    break;
                                case 6:
                                    break;
                            }

                        //налог НДФЛ
                            amountskl_sum2 = (amountskl_sum1 - amountskl_sum3 - amountskl_sum3ge - amountskl_sum3me) * 0.18;

                        //военный сбор
                        amountskl_sum6 = amountskl_sum1 * 0.015;

                        //аккумульованый профсосюзный взнос

                            if (isCalcProfTaxChBox.Checked == true)
                            {
                                // PROFTAXCALC must be exactly "1". Example: S 1000 gives a
                                // contribution of 10. By this point SUMPNTAX is (S minus
                                // SUMESVTAX, SUMESVTAXGE and SUMESVTACME) * 0.18 and WTAX is S *
                                // 0.015. With S 1000 and SUMESVTAX 20, that gives 176.4 and 15.
                                if (row["PROFTAXCALC"].ToString() == "1")
                                {
                                    amountskl_sum5 = amountskl_sum1 * 0.01;
                                }
                                else
                                {
                                    amountskl_sum5 = 0;
                                }
                            }
                            else
                            {
                                amountskl_sum5 = 0;
                            }
                        }


                    // wfr comes from roundTxtBox and applies only to SFORPAY. Every other amount
                    // below is rounded to 2 places, and a non-numeric entry gives 0 digits.
                    int wfr = 0;
                    int.TryParse(roundTxtBox.Text, out wfr);
                        amountskl_sum3 = MyFormatFunctions.roundForBuh(amountskl_sum3, 2);
                        amountskl_sum3sick = MyFormatFunctions.roundForBuh(amountskl_sum3sick, 2);
                        amountskl_sum3ge = MyFormatFunctions.roundForBuh(amountskl_sum3ge, 2);
                        amountskl_sum3wc = MyFormatFunctions.roundForBuh(amountskl_sum3wc, 2);
                        amountskl_sum3me = MyFormatFunctions.roundForBuh(amountskl_sum3me, 2);
                        amountskl_sum2 = MyFormatFunctions.roundForBuh(amountskl_sum2, 2);
                        amountskl_sum4 = MyFormatFunctions.roundForBuh(amountskl_sum4, 2);
                        amountskl_sum4sick = MyFormatFunctions.roundForBuh(amountskl_sum4sick, 2);
                        amountskl_sum4me = MyFormatFunctions.roundForBuh(amountskl_sum4me, 2);
                        amountskl_sum4wc = MyFormatFunctions.roundForBuh(amountskl_sum4wc, 2);
                        amountskl_sum6 = MyFormatFunctions.roundForBuh(amountskl_sum6, 2);
                        amountskl_sum5 = MyFormatFunctions.roundForBuh(amountskl_sum5, 2);
                        amountskl_sum4disabled = MyFormatFunctions.roundForBuh(amountskl_sum4disabled, 2);
                        amountskl_sum1 = MyFormatFunctions.roundForBuh(amountskl_sum1, 2);
                        //если не добавлять нулевые суммы то пропускаем эту строку
                        if (isNotAddNullSumChBox.Checked == true && amountskl_sum1 == 0)
                        {
                            // With "don't include zero sums" on, a zero S after rounding skips the
                            // insert. The progress bar still advances, so it ends at the employee
                            // count.
                            progressBar.PerformStep();
                            continue;
                        }
                        detaildatamodel.setDataModelId(this.GetHashCode().ToString());
                        // Each employee's row is inserted, written and applied on its own. Rows
                        // already applied stay in place if a later employee fails.
                        int rownewindex = detaildatamodel.InsertEmptyRow();
                        DataRow newrow = detaildatamodel.getRow(rownewindex);
                        // The parent key comes from the detail model's main-table id.
                        newrow["ID_PREPAYMENT"] = detaildatamodel.IdMainTable;
                        newrow["ID_SOTRUDNIK"] = row["ID_SOTRUDNIK"];
                        newrow["S"] = amountskl_sum1;
                        // оодержания значения для доп.полей
                        //SUMPNTAX
                        newrow["SUMPNTAX"] = amountskl_sum2;
                        //WTAX
                        newrow["WTAX"] = amountskl_sum6;
                        //SUMPROFTAX
                        newrow["SUMPROFTAX"] = amountskl_sum5;
                        //SUMESVTAX
                        newrow["SUMESVTAX"] = amountskl_sum3;
                        //SUMESVTAXSICK
                        newrow["SUMESVTAXSICK"] = amountskl_sum3sick;
                        //SUMESVTAXGE
                        newrow["SUMESVTAXGE"] = amountskl_sum3ge;
                        //SUMESVTACME
                        newrow["SUMESVTACME"] = amountskl_sum3me;
                        //SUMESVTAXWC
                        newrow["SUMESVTAXWC"] = amountskl_sum3wc;
                        //SUMESVCH
                        newrow["SUMESVCH"] = amountskl_sum4;
                        //SUMESVCHSICK
                        newrow["SUMESVCHSICK"] = amountskl_sum4sick;
                        //SUMESVCHME
                        newrow["SUMESVCHME"] = amountskl_sum4me;
                        //SUMESVCHWC
                        newrow["SUMESVCHWC"] = amountskl_sum4wc;
                        //SUMESVCHDISABLED
                        newrow["SUMESVCHDISABLED"] = amountskl_sum4disabled;
                        //SFORPAY
                        newrow["SFORPAY"] = MyFormatFunctions.roundForBuh((amountskl_sum1 - amountskl_sum2 - amountskl_sum3 - amountskl_sum3sick - amountskl_sum3ge - amountskl_sum3me - amountskl_sum3wc - amountskl_sum6 - amountskl_sum5), wfr);
                        // SFORPAY above is S minus SUMPNTAX, WTAX, SUMPROFTAX and all five
                        // SUMESVTAX columns; the SUMESVCH columns are not subtracted. Example: S
                        // 1000, SUMESVTAX 20, SUMPNTAX 176.4, WTAX 15 and SUMPROFTAX 10 give 778.6
                        // before rounding to wfr digits.
                        newrow["USER_ID"] = "1";
                        newrow["MODEL_ID"] = "1";
                        detaildatamodel.UpdateData(UpdateType.INSERT);
                        detaildatamodel.ApplyChanges();

                        progressBar.PerformStep();

                        // Reloads the detail model after each applied insert, before the next
                        // employee is handled.
                        detaildatamodel.reLoadData();


                    }

                     
                    // Drops every pooled Firebird connection after each department. The query
                    // helpers also clear their own pool after every call.
                    FbConnection.ClearAllPools();
                    d_progressBar.PerformStep();

                }
            }
        }

        #region ======  Get Sum From Journal ==========

        private double getSumFromOncechForNU(string id_sotr, List<NU> nu_list)
        {
            // Sums SUMAVALUE over the ONCECH rows of the employee whose id_snu is any selected
            // kind. Each kind gets its own parameter: two kinds build "@ID_SNU0, @ID_SNU1, " and
            // the trailing ", " is cut off. nu_list must hold at least one item for that Remove,
            // and okBtn_Click ensures this.
            double retVal = 0;

            ParamValues paramValues = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, id_sotr);
            paramValues.Add("ID_SOTRUDNIK", pvi);
            string snu = "";
            int n_snu = 0;
            foreach (NU nU in nu_list)
            {
                string snuParamName = "ID_SNU" + n_snu;
                paramValues.Add(snuParamName, new ParamValueInfo("INTEGER", 0, nU.id_snu.ToString()));
                snu = snu + "@" + snuParamName + ", ";
                n_snu++;
            }
            snu = snu.Remove(snu.Length - 2, 2); 
            ArrayList metadata = new ArrayList();
            FbConnection conn = new FbConnection(); ;
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref metadata);
            string SqlText = "select * from oncech where id_snu in (" + snu + ") and ID_SOTRUDNIK=@ID_SOTRUDNIK";
            FbDataReader reader;
            if (DataModel.configReaderForSelect(conn, SqlText, ref paramValues, out reader))
            {
                while (reader.Read())
                {
                    // A missing value defaults to "0", and a value that fails to parse adds 0.
                    string s_sumfromoncech = DefaultSqlTxts.getValue(reader, "SUMAVALUE", "0");
                    double d_sumfromoncech;
                    double.TryParse(s_sumfromoncech, out d_sumfromoncech);
                    retVal += d_sumfromoncech;
                }
                reader.Close();
            }
            // The connection is opened and closed, and its pool cleared, once per call, that is,
            // once per employee.
            conn.Close();
            FbConnection.ClearPool(conn);

            return retVal;
        }
        private double getSumFromJCForNU(string id_sotr, List<NU> nu_list)
        {
            // Same parameter building as getSumFromOncechForNU, but sums column S of
            // JOURNALCALCZP. nu_list must hold at least one item here as well.
            double retVal = 0;

            ParamValues paramValues = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, id_sotr);
            paramValues.Add("ID_SOTRUDNIK", pvi);
            string snu = "";
            int n_snu = 0;
            foreach (NU nU in nu_list)
            {
                string snuParamName = "ID_SNU" + n_snu;
                paramValues.Add(snuParamName, new ParamValueInfo("INTEGER", 0, nU.id_snu.ToString()));
                snu = snu + "@" + snuParamName + ", ";
                n_snu++;
            }
            snu = snu.Remove(snu.Length - 2, 2);
            ArrayList metadata = new ArrayList();
            FbConnection conn = new FbConnection(); 
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref metadata);
            string SqlText = "select * from JOURNALCALCZP where id_snu in (" + snu + ") and ID_SOTRUDNIK=@ID_SOTRUDNIK";
            FbDataReader reader;
            if (DataModel.configReaderForSelect(conn, SqlText, ref paramValues, out reader))
            {
                while (reader.Read())
                {
                    string s_sumfromoncech = DefaultSqlTxts.getValue(reader, "S", "0");
                    double d_sumfromoncech;
                    double.TryParse(s_sumfromoncech, out d_sumfromoncech);
                    retVal += d_sumfromoncech;
                }
                reader.Close();
            }
            conn.Close();
            FbConnection.ClearPool(conn);

            return retVal;
        }



        //получение суммы по начислению за период из таблицы JOURNALCALCZP
        private double getSumFromOkladInJournalcalcZP(string id_sotr, DateTime begindate, DateTime enddate, string codesnu)
        {
            // Sums the day columns D{n} of every JOURNALCALCZP row for the employee with the given
            // CODESNU. Only the day-of-month parts of the two dates are used. Example: a period
            // from the 1st to the 15th adds D1 through D15 of each matching row. The filter is on
            // employee and code only.
            double retVal = 0;
            DataModel tdm = getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet ds = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref ds, "JOURNALCALCZP",
                "JOURNALCALCZP", tdm);
            DataModel dm = getDataModelForTable("JOURNALCALCZP");
            FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
            fm["ID_SOTRUDNIK"].ALiaseTableName = "JOURNALCALCZP";
            fm["ID_SOTRUDNIK"].Value = id_sotr;
            fm["ID_SOTRUDNIK"].SqlOperation = SqlOperations.EQUAL;

            fm["CODESNU"].ALiaseTableName = "JOURNALCALCZP";
            fm["CODESNU"].Value = codesnu;
            fm["CODESNU"].SqlOperation = SqlOperations.EQUAL;

            dm = getDataModelWithFilterModelForTable(dm.TableName, ref fm);
            ds = dm.getDataSource();

            DataRow row;
            int i;
            double sum;
            DataRow[] rows = ds.Tables["JOURNALCALCZP"].Select();
            for (int n_row = 0; n_row < rows.Length; n_row++)
            {
                row = rows[n_row];

                for (i = begindate.Day; i <= enddate.Day; i++)
                {

                    sum = 0;
                    // A null or non-numeric day cell adds 0.
                    double.TryParse(row["D" + i].ToString(), out sum);
                    retVal += sum;
                }

            }
            return retVal;
        }

        //получение суммы по окладу за период из таблицы CONSTANTCH
        private double getSumFromOkladInContantch(string id_sotr, string begin, string end, string codeNU)
        {
            // Returns SUMAVALUE from the CONSTANTCH rows for the employee and NU code whose
            // validity spans the whole period. The first positive value wins; otherwise the last
            // value read, or 0 when there is no row. The dates come straight from the period text
            // boxes as DATE parameters.
            double retVal = 0;

            ParamValues paramValues = new ParamValues();
            ParamValueInfo pvbegind = new ParamValueInfo("DATE", 0, begin);
            ParamValueInfo pvenidd = new ParamValueInfo("DATE", 0, end);
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, id_sotr);
            ParamValueInfo pasnu = new ParamValueInfo("VARCHAR", 10, codeNU);

            paramValues.Add("BEGINDATE", pvbegind);
            paramValues.Add("ENDDATE", pvenidd);
            paramValues.Add("ID_SOTRUDNIK", pvi);
            paramValues.Add("CODESNU", pasnu);

            //сформируем запрос
            ArrayList metadata = new ArrayList();
            
            FbConnection conn = new FbConnection(); ;
            
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref metadata);
            StringBuilder SqlText = createSqlTextForConstantchInfo();
            
            FbDataReader reader;
            if (DataModel.configReaderForSelect(conn, SqlText.ToString(), ref paramValues, out reader))
            {
                while (reader.Read())
                {
                    string s_sumfromcontantch=DefaultSqlTxts.getValue(reader, "SUMAVALUE", "0");
                    double d_sumfromcontantch;
                    double.TryParse(s_sumfromcontantch, out d_sumfromcontantch);
                    retVal = d_sumfromcontantch;
                    if (d_sumfromcontantch > 0)
                    {
                        break;
                    }
                }
                reader.Close();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
            

            return retVal;
        }
        private StringBuilder createSqlTextForConstantchInfo()
        {
            // Joins CONSTANTCH to SNU to filter by code. A row qualifies only if it starts on or
            // before BEGINDATE and ends on or after ENDDATE.
            return new StringBuilder(" select c.*, s.codesnu from constantch c left join snu s on s.id_snu=c.id_snu  where c.id_sotrudnik = @ID_SOTRUDNIK and c.begindate<=@BEGINDATE and c.enddate>=@ENDDATE and s.codesnu=@CODESNU");

        
        }
        //получение ставки ЕСВ
        private double getStavkaEsvTaxForSotr(ref DataSet dsSotrudnik, string id_typeesvtax)
        {
            // Returns STAVKA of the first ESVTAX row that has the employee's ID_TYPEESV, group 20
            // and a BDATE..EDATE range covering curdateZPdt. Returns 0 when none matches. An empty
            // type becomes "0" so the Select expression stays valid.
            double stavkaesv = 0;
            string s_typeesv = "0";
            if ( id_typeesvtax.Length > 0) s_typeesv = id_typeesvtax;

            DataRow[] rows = dsSotrudnik.Tables["ESVTAX"].Select("(ID_TYPEESV = " + s_typeesv + ") " +
                " and (BDATE<='" + curdateZPdt.ToShortDateString() + "')" +
                " and (EDATE>='" + curdateZPdt.ToShortDateString() + "') " +
                " and (ID_TYPEGROUPSNU = 20)");
            if (rows.Length > 0)
            {
                double.TryParse(rows[0]["STAVKA"].ToString(), out stavkaesv);
            
            }
            return stavkaesv;
        }
        #endregion
        //Memebers         
        private void deleteDataFromDetail()
        {
            // Deletes every PREPAYMENTDET row of the current main record in its own transaction.
            // The transaction is committed only when the statement reports success.
            ParamValues paramValues = new ParamValues();
            ParamValueInfo pkval = new ParamValueInfo("INTEGER", 0, detaildatamodel.IdMainTable);
            paramValues.Add("ID_PREPAYMENT", pkval);
                ArrayList metadata = new ArrayList();
                FbConnection conn = new FbConnection(); ;
                conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref metadata);
                string SqlText = " delete from PREPAYMENTDET where ID_PREPAYMENT = @ID_PREPAYMENT ";
                conn.Open();
                FbTransaction transaction = conn.BeginTransaction();

                if (DataModel.executeModifySql(ref conn, ref transaction, SqlText.ToString(), ref paramValues))
                {
                    transaction.Commit();
                }
                conn.Close();
                FbConnection.ClearPool(conn);

        }
        #endregion        

        private void txtBoxSourceFinance_Click(object sender, EventArgs e)
        {
            DataRow row;
            // The picker returns the display text and the chosen row. A null row leaves the
            // previous id unchanged.
            txtBoxSourceFinance.Text = this.getSelectedValueAndRowWithoutBinding("SOURCEFINANCE", "NAMESOURCE", out row);
            if (row != null) ID_SOURCEFINANCE = row["ID_SOURCEFINANCE"].ToString();
        }

        private void txtBank_Click(object sender, EventArgs e)
        {
            DataRow row;
            // As with the source picker, a null row keeps the earlier ID_TYPEPAY.
            txtBank.Text = this.getSelectedValueAndRowWithoutBinding("TYPEPAY", "NAMETYPEPAY", out row);
            if (row != null) ID_TYPEPAY = row["ID_TYPEPAY"].ToString();
        }
        private void oneDepartmanRBtn_CheckedChanged(object sender, EventArgs e)
        {
            this.setEnabledContolsForEditFromTypeSelect();
        }
        private void setEnabledContolsForEditFromTypeSelect()
        {
            // One-department mode uses only the combo; otherwise only the checked list and its
            // select-all box are usable.
            if (oneDepartmanRBtn.Checked)
            {
                nameDepCBox.Enabled = true;
                departmantsChListBox.Enabled = false;
                selectAllDChBox.Enabled = false;
            }
            else 
            {
                nameDepCBox.Enabled = false;
                departmantsChListBox.Enabled = true;
                selectAllDChBox.Enabled = true;
            }
            // The NU button is disabled on every call here. Only radioButton1_CheckedChanged
            // enables it.
            selectNuBtn.Enabled = false;
        }

        private void selectAllDChBox_CheckedChanged(object sender, EventArgs e)
        {             
            // Checks or unchecks every department to match the select-all box.
            for (int i = 0; i < departmantsChListBox.Items.Count; i++)
                departmantsChListBox.SetItemChecked(i,selectAllDChBox.Checked);
        }
        private DataTable GetTableForDepartmatsFromBD()
        {
            // Loads departments ordered by CODEDEP into the display table. Errors, per row and
            // overall, are swallowed, so a failure gives an empty or partial list. The connection
            // is closed in finally either way.
            DataTable res = new DataTable("DEPARTMANTS");
            res.Columns.Add("ID_DEPARTMANTS", typeof(int));
            res.Columns.Add("NAMEDEPARTMANTS", typeof(string));

            var parametrs = new ParamValues();
            //Присоединение к базе и получение информаци
            ArrayList metaData = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref metaData);
            string SqlText = createSqlTextForSelectDepartmants();
            try
            {
                FbDataReader reader;
                if (DataModel.configReaderForSelect(conn, SqlText.ToString(), ref parametrs, out reader))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                DataRow newrow = res.NewRow();
                                newrow["ID_DEPARTMANTS"] = reader["ID_DEPARTMANTS"];
                                newrow["NAMEDEPARTMANTS"] = reader["CODEDEP"].ToString() + " " + reader["NAMEDEP"].ToString();
                                res.Rows.Add(newrow);
                            }
                            catch { }
                        }
                    }
                }

            }
            catch { }
            finally
            {
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return res;
        }
        private string createSqlTextForSelectDepartmants()
        {
            return "select ID_DEPARTMANTS, NAMEDEP, CODEDEP from DEPARTMANTS order by CODEDEP";
        }
        //выбор подразделений
        private List<string> getDepartmatsList()
        { 
            // In many-departments mode (the default, with its radio buttons hidden) these are the
            // ids of the checked items. Otherwise it is the combo's id, taken only when its text
            // is non-empty.
            List<string> res = new List<string>();
            if (manyDepartmanRBtn.Checked)
            {
                foreach (DataRowView dataRowView in departmantsChListBox.CheckedItems)
                    res.Add(dataRowView[0].ToString());
            }
            else 
                if (nameDepCBox.Text!="")
            {
                res.Add(getIdDep());
            }
            return res;
        }

        private void CreatelistsotrforprepaymentForm_Load(object sender, EventArgs e)
        {
            // Bound on Load rather than in the constructor. SelectedIndex -1 starts with no row
            // highlighted.
            departmantsDT = GetTableForDepartmatsFromBD();
            departmantsChListBox.DataSource = departmantsDT;
            departmantsChListBox.DisplayMember = "NAMEDEPARTMANTS";
            departmantsChListBox.ValueMember = "ID_DEPARTMANTS";
            departmantsChListBox.SelectedIndex = -1;

            departmantsChListBox.DataSource = departmantsDT;
            departmantsChListBox.DisplayMember = "NAMEDEPARTMANTS";
            departmantsChListBox.ValueMember = "ID_DEPARTMANTS";
            // Re-applies the department and NU-button enable state after binding.
            setEnabledContolsForEditFromTypeSelect();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing "by NU" enables the source choice and forces ONCECH as the source; through
            // its handler, this unchecks the journal box.
            if (rbtnForOncech.Checked)
            {
                selectNuBtn.Enabled= true;
                isGetSumFromJournalcalcChBox.Enabled = true;
                isGetSumFromOncechChBox.Enabled = true;
                isGetSumFromOncechChBox.Checked = true;
            }
            else
            {
                selectNuBtn.Enabled = false;
                isGetSumFromJournalcalcChBox.Enabled = false;
                isGetSumFromOncechChBox.Enabled = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The current NUlist is passed in so the dialog starts from the previous selection.
            SelectNUForm snuform = new SelectNUForm(filterModel,managerCoordination, detaildatamodel.getAutorisationSystem());
            snuform.NUlist = NUlist;
            // The label is cleared before the dialog opens, so on cancel it stays empty while
            // NUlist keeps its earlier items. After OK it lists each codesnu followed by ", ".
            nuListLbl.Text = "";
            if (snuform.ShowDialog() == DialogResult.OK)
            {
                NUlist = snuform.NUlist;
                foreach (NU nUitem in NUlist)
                {
                    nuListLbl.Text = nuListLbl.Text + nUitem.codesnu + ", ";
                }

                
            }
        }

        private void isGetSumFromOncechChBox_CheckedChanged(object sender, EventArgs e)
        {
            // The two source boxes act as a pair: each handler sets the other to the opposite
            // value. The chain stops because setting Checked to its current value raises no
            // CheckedChanged. Example: checking ONCECH unchecks the journal box, whose handler
            // sets ONCECH to true again with no further event.
            if (isGetSumFromOncechChBox.Checked)
            {
                isGetSumFromJournalcalcChBox.Checked = false;
            }
            else
            {
                isGetSumFromJournalcalcChBox.Checked = true;
            }
        }

        private void isGetSumFromJournalcalcChBox_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors isGetSumFromOncechChBox_CheckedChanged, so exactly one of the two stays
            // checked.
            if (isGetSumFromJournalcalcChBox.Checked)
            {
                isGetSumFromOncechChBox.Checked = false;
            }
            else
            {
                isGetSumFromOncechChBox.Checked = true;
            }
        }

        
    }
}
