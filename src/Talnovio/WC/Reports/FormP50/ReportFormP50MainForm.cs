/*
 * Builds the window that gathers filter settings for the P-50 payroll report and turns them into
 * named VARCHAR columns in the filter model, which the ReportFormP50 object then uses to build the
 * report and either show or export it. The static createWindow creates the form with its own
 * ReportFormP50FilterModel. Lookup text boxes and radio-button clicks store the user's choices in
 * private string fields. bindingComponentToFilterModel reads those fields and the controls through
 * small create* helpers that each return "YES"/"NO" flags and ids. doReportWork clears the filter
 * model before and after each build, so every run refills it from an empty state.
 */
using System;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using Talnovio.WC.Reports.FormP50;
namespace Talnovio.WC.Reports.FormP50
{
    /// <summary>
    /// Класс реализующий окно для построения отчета Форма П-50
    /// </summary>
    public class ReportFormP50MainForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Имя отчета под которым он должен быть внесен в File.xml
        /// </summary>
        public static string REPORTNAME = "REPORT_FORMP50";

        /// <summary>
        /// Returns a new form only when param.reportName equals REPORTNAME and null for any other
        /// name, so callers must check the result; the filter model is always a fresh
        /// ReportFormP50FilterModel.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel FDM = null;
                FDM = new ReportFormP50FilterModel();
                return new ReportFormP50MainForm(FDM, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }


        // Текущей идентификатор категории сотрудников
        private string id_KategorySotrudnik; 
        // Текущей идентификатор подразделения
        private string id_departmants;
        // Текущее имя подразделения 
        private string nameDep;
        // Фильтр по полу
        private string id_sex;
        // Код выделенного нарчаисления
        private string code_snu;
        // Интервал нарачислений
        private string interval_money_beg;
        /// <summary>
        /// Both interval bounds are written only by createSnuValue while the money-interval check
        /// box is on. When it is off, they keep the values from the last run that used it, or stay
        /// null if none did.
        /// </summary>
        private string interval_money_end;

        /// <summary>
        /// The organisation name and the officials' positions and names below are read again from
        /// the first PROPS row on every binding. If that read throws, all of them become empty
        /// strings.
        /// </summary>
        private string nameOrg;

        private string dolgnB;
        private string nameB;
        private string dolgnSek;
        private string nameSek;
        private string dolgnD;
        private string nameD;

        /// <summary>
        /// Read from PROPS together with the officials and reset to empty with them on failure;
        /// sent as the EDRPOU column.
        /// </summary>
        private string EDRPOU;

        // Основной класс описывающий отчет
        private ReportFormP50 report;
        /// <summary>
        /// Created in InitializeComponent with the name DATASETFORFORMP50 and passed, together with
        /// that name, to ReportFormP50 in the constructor.
        /// </summary>
        private DataSet FormP50DataSet;
        /// <summary>
        /// The manager owns the reportFormP50 slot. InitializeComponent leaves the slot's FilePath
        /// and ReportName empty.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot reportFormP50;
 

        /// <summary>
        /// Holds "def" or one of "01" to "04". getReportsVersion sets it once in the constructor,
        /// and it is sent as REPVERSION on every binding.
        /// </summary>
        private string reportVersion;

        private string codedeplist;

        /// <summary>
        /// Set only by the source-finance lookup. createSourceFinanceValue uses it only when it is
        /// non-empty and chBoxSourceFinance is checked.
        /// </summary>
        private string id_sourcefinance;
        /// <summary>
        /// Sent as NAMESFIN whether or not the source-finance check box is checked.
        /// </summary>
        private string nameSFin;


        /// <summary>
        /// Only builds the controls. The filter model, report object and report version stay unset,
        /// so only the other constructor prepares the form for doReportWork.
        /// </summary>
        public ReportFormP50MainForm()
        {
            InitializeComponent();

        }

        public ReportFormP50MainForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // Has to run first, because it creates reportManager and FormP50DataSet, which are
            // handed to ReportFormP50 below, and the date box that is filled next.
            InitializeComponent();

            this.formManager = new FormManager(this);


            // The report date shown to the user is the DCURDATECALCZP value of the selected
            // CURDATECALCZP row. cretePeriodForCalcInfo sends that same value as CALCDATE.
            DataModels.DataModel dm = base.getDataModelForTable("CURDATECALCZP");
            string curDate = dm.getSelectedRow()["DCURDATECALCZP"].ToString();
            dtxtRepDate.TextValue = curDate;

            // Fills the filter model once at construction. doReportWork clears it again before its
            // own binding.
            this.bindingComponentToFilterModel();
            this.report = new ReportFormP50(base.currentConnectionSystem(), fdm, "FormP50.rst", this.reportManager, "DATASETFORFORMP50", this.FormP50DataSet, this);

            //!!! Получаем из системной таблицы имя отчета
      
            string reportName = base.getReportFileNameFromSysTable("P50_TYPE", "FormP50.rst");
            // The version comes from the report file name that the system table holds for
            // P50_TYPE, with FormP50.rst as the fallback name.
            getReportsVersion(reportName);

            // These defaults replace the designer's "0". createSnuValue parses them with
            // double.TryParse under the current culture, so the comma is a decimal separator only
            // where the culture uses one.
            txtBeg.Text = "1500,01";
            txtEnd.Text = "2000,00";
        }

        /// <summary>
        /// The checks run in order, and the last one that matches wins. For example,
        /// "P50_01_03.rst" gives "03", and "FormP50.rst", which contains none of "01" to "04",
        /// gives "def".
        /// </summary>
        private void getReportsVersion(string repname)
        {
            reportVersion = (repname.Contains("01")) ? "01" : "def";
            if (repname.Contains("02"))
                reportVersion = "02";
            if (repname.Contains("03"))
                reportVersion = "03";
            if (repname.Contains("04"))
                reportVersion = "04";

        }



        /// <summary>
        /// Выполняет построение отчета
        /// </summary>
        public override void doReportWork()
        {
            // Starts each build from an empty filter model, so the binding below adds every column
            // anew.
            this.clearFilter();
            base.doReportWork();
            this.bindingComponentToFilterModel();
            ((SimpleReport.SimpleReport)this.report).setFilter(filterModel);

            // The same check box is also sent as EXPORTEXCEL, so the report sees the same choice
            // that picks the branch here.
            if (chExportToExcel.Checked == false)
                ((SimpleReport.SimpleReport)this.report).createAndShowReport();
            else
                ((SimpleReport.SimpleReport)this.report).createAndExportReport();
            // Leaves the model empty between runs.
            this.clearFilter();
        }

        public void clearFilter()
        {
            this.filterModel.Clear();
        }

        /// <summary>
        /// Each create* helper converts control state into a "YES"/"NO" flag and, where it applies,
        /// an id, with "-1" meaning no single value. Every value is then added as a VARCHAR column.
        /// Column order follows the Add calls.
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            base.bindingComponentToFilterModel();
            string IsAllSotrFromAllDep;
            createAllSotrAllDepValue(out IsAllSotrFromAllDep);
            string ispredPeriodCalc;
            string calcDate;
            string repDate;
            cretePeriodForCalcInfo(out ispredPeriodCalc, out calcDate, out repDate);
            string isOneDep;
            string id_dep;
            createDepartmantValue(out isOneDep, out id_dep);
            string isAllSex;
            // This local hides the field of the same name. The helper still reads the field, which
            // the sex radio-button clicks set.
            string id_sex; 
            createDepartmantsCodeListValue(out isAllSex, out id_sex);
            string isOneKategory;
            string id_kategory;
            createKategoryValue(out isOneKategory, out id_kategory);
            string isSnuValue;
            // This local hides the field code_snu. Inside createSnuValue, code_snu refers to the
            // field filled by the accrual lookup.
            string code_snu;
            createSnuValue(out isSnuValue, out code_snu);
            // Всвязи  греализацией реального сводного отчету с разными настройками 
            string useSourceFinance;
            string id_sourcefinanceS;
            string usetbalws;
            createSourceFinanceValue(out useSourceFinance ,out id_sourcefinanceS, out usetbalws);

            string pageSize;
            string fontSize;
            string showUtv;
            string showNulls;
            string useInnTime;
            string exportExcel;
            createPageParam(out pageSize, out fontSize, out showUtv, out showNulls, out useInnTime, out exportExcel);
            ColumValueFilterInfo colval;

            // ISPREDPERIODCALC is always "NO", because cretePeriodForCalcInfo has no other branch.
            colval = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            colval.Value = ispredPeriodCalc;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            colval.Value = calcDate;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("REPDATE", "VARCHAR", 10);
            colval.Value = repDate;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10);
            colval.Value = IsAllSotrFromAllDep;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10);
            colval.Value = isOneDep;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            colval.Value = id_dep;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("USESEX", "VARCHAR", 10);
            colval.Value = isAllSex;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("ID_SEX", "VARCHAR", 1000);
            colval.Value = id_sex;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("ISONEKATEGORY", "VARCHAR", 10);
            colval.Value = isOneKategory;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("ID_KATEGORY", "VARCHAR", 100);
            // Takes the field itself, so the column carries the last picked category id, or null,
            // whatever ISONEKATEGORY says.
            colval.Value = this.id_KategorySotrudnik;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("USESNU", "VARCHAR", 10);
            colval.Value = isSnuValue;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("CODE_SNU", "VARCHAR", 100);
            colval.Value = code_snu;
            filterModel.Add(colval);

            // Both bounds come from the fields and are not reset when the money-interval filter is
            // off.
            colval = new ColumValueFilterInfo("BEG_MONEY", "VARCHAR", 100);
            colval.Value = this.interval_money_beg;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("END_MONEY", "VARCHAR", 100);
            colval.Value = this.interval_money_end;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("USESOURCEFINANCE", "VARCHAR", 10);
            colval.Value = useSourceFinance;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("ID_SOURCEFINANCE", "VARCHAR", 100);
            colval.Value = id_sourcefinanceS;
            filterModel.Add(colval);



            #region Информация о должностных лицах
            // Every value comes from row 0 of PROPS. Any exception, for example no row or a
            // missing column, empties all eight fields together, so no mix of old and new values
            // is sent.
            try
            {
                nameOrg =  base.getDataModelForTable("PROPS").getRow(0)["NAMEORG"].ToString();
                dolgnB = base.getDataModelForTable("PROPS").getRow(0)["DOLGNOSTB"].ToString();
                nameB = base.getDataModelForTable("PROPS").getRow(0)["NAMEB"].ToString();
                dolgnSek = base.getDataModelForTable("PROPS").getRow(0)["DOLGNOSTS"].ToString();
                nameSek = base.getDataModelForTable("PROPS").getRow(0)["NAMESEK"].ToString();
                nameD = base.getDataModelForTable("PROPS").getRow(0)["NAMED"].ToString();
                dolgnD = base.getDataModelForTable("PROPS").getRow(0)["DOLGNOSTD"].ToString();
               
                EDRPOU = base.getDataModelForTable("PROPS").getRow(0)["EDRPOU"].ToString();
            }
            catch
            {
                nameOrg = string.Empty;
                dolgnB = string.Empty;
                nameB = string.Empty;
                dolgnSek = string.Empty;
                nameSek = string.Empty;
                nameD = string.Empty;
                dolgnD = string.Empty;
                EDRPOU = string.Empty;
            }


            colval = new ColumValueFilterInfo("EDRPOU", "VARCHAR", 100);
            colval.Value = EDRPOU;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("NAMEORG", "VARCHAR", 100);
            colval.Value = nameOrg;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("DOLGNOSTD", "VARCHAR", 100);
            colval.Value =  dolgnD;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("NAMED", "VARCHAR", 100);
            colval.Value = nameD;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("DOLGNOSTB", "VARCHAR", 100);
            colval.Value = dolgnB;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("NAMEB", "VARCHAR", 100);
            colval.Value = nameB;
            filterModel.Add(colval);
            // Sent under the name DOLGNOSTSEK, although the value comes from the PROPS column
            // DOLGNOSTS.
            colval = new ColumValueFilterInfo("DOLGNOSTSEK", "VARCHAR", 100);
            colval.Value = dolgnSek;
            filterModel.Add(colval);
            colval = new ColumValueFilterInfo("NAMESEK", "VARCHAR", 100);
            colval.Value = nameSek;
            filterModel.Add(colval);


            #endregion



            colval = new ColumValueFilterInfo("REPVERSION", "VARCHAR", 100);
            colval.Value = reportVersion;
            filterModel.Add(colval);


            colval = new ColumValueFilterInfo("NAMEDEP", "VARCHAR", 100);
            colval.Value = nameDep;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("NAMESFIN", "VARCHAR", 100);
            colval.Value = nameSFin;
            filterModel.Add(colval);

            // Sends "1" when ordering by full name is checked and an empty string otherwise.
            colval = new ColumValueFilterInfo("ISFIOORDER", "VARCHAR", 1);
            if (chBoxIsFioOrder.Checked)
                colval.Value = "1";
            else
                colval.Value = string.Empty;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("PAGESIZE", "VARCHAR", 1);
            colval.Value = pageSize;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("FONTSIZE", "VARCHAR", 1);
            colval.Value = fontSize;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("SHOWNULLS", "VARCHAR", 1);
            colval.Value = showNulls;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("USEINNTIME", "VARCHAR", 1);
            colval.Value = useInnTime;
            filterModel.Add(colval);


            colval = new ColumValueFilterInfo("EXPORTEXCEL", "VARCHAR", 1);
            colval.Value = exportExcel;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("SHOWUTV", "VARCHAR", 1);
            colval.Value = showUtv;
            filterModel.Add(colval);

            colval = new ColumValueFilterInfo("USETBLALWS", "VARCHAR", 1);
            colval.Value = usetbalws;
            filterModel.Add(colval);


        }

        /// <summary>
        /// Each output is first given a default, and the branches below then overwrite it. PAGESIZE
        /// is "A4ALBM" only while rbtnA4_ALBUM is checked and "A3ALBM" otherwise. Font size stays
        /// "small" when none of the three listed buttons is checked.
        /// </summary>
        private void createPageParam(out string pageSize, out string fontSize, out string showUtv, out string showNulls, out string useInnTime, out string exportExcel)
        {
            pageSize = "A4ALBM";
            if (rbtnA4_ALBUM.Checked ) pageSize = "A4ALBM";
            else
                pageSize = "A3ALBM";


            fontSize = "small";
            if (smallFontSizeRbtn.Checked) fontSize = "small";
            else if (middleFontSizeRbtn.Checked) fontSize = "medium";
            else if (lageFontSizeRbtn.Checked) fontSize = "big";

            showNulls = "YES";
            if (chShowNull.Checked)
            {
                showNulls = "YES";
            }
            else
            {
                showNulls = "NO";
            }

            useInnTime = "NO";
            if (chUseInnTime.Checked)
            {
                useInnTime = "YES";
            }
            else
            {
                useInnTime = "NO";
            }

            exportExcel = "NO";
            if (chExportToExcel.Checked)
            {
                exportExcel = "YES";
            };
            // showUtv gets a value in both branches because, as an out parameter, it has no
            // earlier default.
            if (chBoxShowUtv.Checked)
            {
                showUtv = "YES";
            }
            else
            {
                showUtv = "NO";
            }

        }

        /// <summary>
        /// "YES" only while the all-departments radio button is checked. Department and category
        /// are sent through their own flags.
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
        /// For example, if the check box is on but no source was picked, the result is "NO" and
        /// "-1". usetblalws follows chTabelAlways on its own.
        /// </summary>
        private void createSourceFinanceValue(out string useSourceFinanceValue,out string id_sourcefinValue,out string usetblalws)
        {
            useSourceFinanceValue = "NO";
            id_sourcefinValue = "-1";
            usetblalws = "NO";
            if (chBoxSourceFinance.Checked && !string.IsNullOrEmpty(id_sourcefinance))
            {
                useSourceFinanceValue = "YES";
                id_sourcefinValue = id_sourcefinance;
            }
            
            if (chTabelAlways.Checked)
            {
                usetblalws = "YES";
            }
        }

        /// <summary>
        /// Everything stays "NO"/"-1" while the filter is off. When the filter is on, CODE_SNU is
        /// the picked accrual code with rbtnSelectSnu, or "Nachsum" for all accruals.
        /// </summary>
        private void createSnuValue(out string isSnuValue, out string codeSnuValue)
        {
            isSnuValue = "NO";
            codeSnuValue = "-1";
            if (chBoxUseMoneyInterval.Checked)
            {
                isSnuValue = "YES";

                if (rbtnSelectSnu.Checked)
                    codeSnuValue = code_snu;
                else
                    codeSnuValue = "Nachsum";


                double dValueF, dValueM;
                dValueF = -1; dValueM = -1;
                // On a parse failure a message is shown, but the build continues. TryParse sets
                // the out value to 0, so the -1 above is replaced, and for example "abc" is sent
                // as "0".
                if (!double.TryParse(txtBeg.Text, out dValueF))
                    MessageBox.Show("Введене поле \"початок інтервалу з\" не є числом");
                if (!double.TryParse(txtEnd.Text, out dValueM))
                    MessageBox.Show("Введене поле \"кінець інтервалу по\" не є числом");

                // ToString uses the current culture, so 1500.01 becomes "1500,01" where the
                // culture's decimal separator is a comma.
                interval_money_beg = dValueF.ToString();
                interval_money_end = dValueM.ToString();
            }
        }


        /// <summary>
        /// "YES" requires both the category radio button and a category already picked through
        /// txtBoxKategory.
        /// </summary>
        private void createKategoryValue(out string isOneSotrValue,out string id_kategoryValue)
        {
            isOneSotrValue = "NO";
            id_kategoryValue = "-1";
            if (rbtnKategory.Checked && string.IsNullOrEmpty(id_KategorySotrudnik) == false)
            {
                isOneSotrValue = "YES";
                id_kategoryValue = id_KategorySotrudnik;
            }
        }

        /// <summary>
        /// Handles the sex filter. With "all" checked, the result is "NO"/"-1". For men or women it
        /// is "YES" with the field id_sex, which the click handlers set to "1" or "2".
        /// </summary>
        private void createDepartmantsCodeListValue(out string isSexValue, out string idSexValue)
        {
            isSexValue= "NO";
            idSexValue = "-1";
            if (rbtnMen.Checked || rbtnWomen.Checked)
            {
                isSexValue= "YES";
                idSexValue = id_sex;
            }
        }

        /// <summary>
        /// "YES" requires the department radio button and a department id from the lookup.
        /// Otherwise the result is "NO" and "-1".
        /// </summary>
        private void createDepartmantValue(out string isOneDepValue, out string id_depValue)
        {
            id_depValue = "-1";
            isOneDepValue = "NO";

            if (RbtnDepartmants.Checked && string.IsNullOrEmpty(id_departmants) == false)
            {
                id_depValue = id_departmants;
                isOneDepValue = "YES";
            }
        }

        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue, out string repDateValue)
        {
            isPredPeriodCalcValue = "NO";

            DataModel dm = base.getDataModelForTable("CURDATECALCZP");
            // Reads CURDATECALCZP again on every binding. The report date, by contrast, comes from
            // the disabled box filled in the constructor.
            calcDateValue = dm.getSelectedRow()["DCURDATECALCZP"].ToString();

            repDateValue = dtxtRepDate.TextValue;

        }






        /// <summary>
        /// The generate button in the buttons panel starts the whole build. okBtn is hidden and
        /// disabled in InitializeComponent.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            this.doReportWork();
        }


        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow dr;
            // The lookup returns the display text and, through dr, the chosen row. The name is
            // stored even when dr is null, but the id changes only when a row comes back, so it
            // keeps the previous id in that case.
            txtBoxDepartmants.Text = base.getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out dr);
            nameDep = txtBoxDepartmants.Text;
            if (dr != null)
                this.id_departmants = dr["ID_DEPARTMANTS"].ToString();
        }

        /// <summary>
        /// The source-finance lookup can be used only while its check box is checked.
        /// </summary>
        private void setEnabledSFin()
        {
            if (chBoxSourceFinance.Checked)
                txtBoxSourceFinance.Enabled = true;
            else
                txtBoxSourceFinance.Enabled = false;
        }

        private void txtBoxSourceFinance_Click(object sender, EventArgs e)
        {
            DataRow dr;
            txtBoxSourceFinance.Text = base.getSelectedValueAndRowWithoutBinding("SOURCEFINANCE", "NAMESOURCE", out dr);
            nameSFin = txtBoxSourceFinance.Text;
            if (dr != null)
                this.id_sourcefinance = dr["ID_SOURCEFINANCE"].ToString();
        }

        /// <summary>
        /// Wired together with the Click handler below, so both events apply the same enable state.
        /// </summary>
        private void chBoxSourceFinance_CheckedChanged(object sender, EventArgs e)
        {
            setEnabledSFin();
        }

        private void chBoxSourceFinance_Click(object sender, EventArgs e)
        {
            setEnabledSFin();
        }


        
        /// <summary>
        /// Stores only the id. No category name is kept or sent to the report.
        /// </summary>
        private void txtBoxKategory_Click(object sender, EventArgs e)
        {
            DataRow dr;
            txtBoxKategory.Text = base.getSelectedValueAndRowWithoutBinding("KATEGORY", "NAMEKATEGORY", out dr);
            if (dr != null)
                this.id_KategorySotrudnik = dr["ID_KATEGORY"].ToString();
        }

        private void txtBoxSnu_Click(object sender, EventArgs e)
        {
            DataRow dr;
            // Picking an accrual also checks rbtnSelectSnu, so createSnuValue then sends the
            // picked code. The id changes only when a row is returned.
            txtBoxSnu.Text = base.getSelectedValueAndRowWithoutBinding("SNU", "NAMESNU", out dr);
            if (dr != null)
                this.code_snu = dr["CODESNU"].ToString();
            rbtnSelectSnu.Checked = true;
        }

        /// <summary>
        /// Together with the two handlers below, this keeps id_sex in step with the last clicked
        /// sex button.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.id_sex = "-1";
        }

        private void rbtnMen_Click(object sender, EventArgs e)
        {
            this.id_sex = "1";
        }

        private void rbtnWomen_Click(object sender, EventArgs e)
        {
            this.id_sex = "2";
        }

        /// <summary>
        /// Turning the filter on does not re-enable txtBoxSnu. Its state follows later clicks on
        /// rbtnSelectSnu and rbtnAllSnu. Turning the filter off disables all five controls.
        /// </summary>
        private void chBoxUseMoneyInterval_Click(object sender, EventArgs e)
        {
            if (chBoxUseMoneyInterval.Checked)
            {
                rbtnAllSnu.Enabled = true;
                rbtnSelectSnu.Enabled = true;
                txtBeg.Enabled = true;
                txtEnd.Enabled = true;
            }
            else
            {
                rbtnAllSnu.Enabled = false;
                rbtnSelectSnu.Enabled = false;
                txtBoxSnu.Enabled = false;
                txtBeg.Enabled = false;
                txtEnd.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to the control's Load event in InitializeComponent and has no body.
        /// </summary>
        private void txtBoxSnu_Load(object sender, EventArgs e)
        {

        }

        private void rbtnSelectSnu_Click(object sender, EventArgs e)
        {
            txtBoxSnu.Enabled = true;
        }

        private void rbtnAllSnu_Click(object sender, EventArgs e)
        {
            txtBoxSnu.Enabled = false;
        }

        private void txtBoxSourceFinance_Load(object sender, EventArgs e)
        {

        }

        private void txtBoxKategory_Load(object sender, EventArgs e)
        {

        }





   
    #region Re Generated
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which also owns reportManager, the report slot
            // and the Excel export filter.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the controls, reportManager and FormP50DataSet that the constructor uses. It
        /// also sets the defaults: A4 landscape, small font, all departments, all sexes, all
        /// accruals with the money filter off, and Excel export, zero display, INN/time and codes
        /// all checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.FormP50DataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.reportFormP50 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.fontPageSizePanel = new System.Windows.Forms.Panel();
            this.fontPageSizeBox = new System.Windows.Forms.GroupBox();
            this.pageSizeBox = new System.Windows.Forms.GroupBox();
            this.chBoxShowUtv = new System.Windows.Forms.CheckBox();
            this.chUseInnTime = new System.Windows.Forms.CheckBox();
            this.chShowNull = new System.Windows.Forms.CheckBox();
            this.rbtnA3 = new System.Windows.Forms.RadioButton();
            this.rbtnA4_ALBUM = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.fontSizeBox = new System.Windows.Forms.GroupBox();
            this.veryLageFontSizeRbtn = new System.Windows.Forms.RadioButton();
            this.lageFontSizeRbtn = new System.Windows.Forms.RadioButton();
            this.middleFontSizeRbtn = new System.Windows.Forms.RadioButton();
            this.smallFontSizeRbtn = new System.Windows.Forms.RadioButton();
            this.DepartSotrSelectPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnWomen = new System.Windows.Forms.RadioButton();
            this.rbtnMen = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBeg = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chBoxUseMoneyInterval = new System.Windows.Forms.CheckBox();
            this.rbtnSelectSnu = new System.Windows.Forms.RadioButton();
            this.rbtnAllSnu = new System.Windows.Forms.RadioButton();
            this.txtBoxSnu = new TextBoxWithButton.TextBoxWithButton();
            this.DepartSotrSelBox = new System.Windows.Forms.GroupBox();
            this.chTabelAlways = new System.Windows.Forms.CheckBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtxtRepDate = new DateTextBox.DateTextBox();
            this.chBoxIsFioOrder = new System.Windows.Forms.CheckBox();
            this.txtBoxSourceFinance = new TextBoxWithButton.TextBoxWithButton();
            this.chBoxSourceFinance = new System.Windows.Forms.CheckBox();
            this.txtBoxKategory = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxSotrTabNumList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.listDepRbtn = new System.Windows.Forms.RadioButton();
            this.RbtnDepartmants = new System.Windows.Forms.RadioButton();
            this.listSotrRbtn = new System.Windows.Forms.RadioButton();
            this.rbtnKategory = new System.Windows.Forms.RadioButton();
            this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
            this.btnTest = new System.Windows.Forms.Button();
            this.chExportToExcel = new System.Windows.Forms.CheckBox();
            this.excelXmlExportFilter1 = new PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter(this.components);
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormP50DataSet)).BeginInit();
            this.fontPageSizePanel.SuspendLayout();
            this.fontPageSizeBox.SuspendLayout();
            this.pageSizeBox.SuspendLayout();
            this.fontSizeBox.SuspendLayout();
            this.DepartSotrSelectPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.DepartSotrSelBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.chExportToExcel);
            this.buttonsPanel.Controls.Add(this.btnTest);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 550);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.buttonsPanel.Size = new System.Drawing.Size(689, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.btnTest, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.chExportToExcel, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.clearBtn, 0);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.DepartSotrSelectPanel);
            this.workPanel.Controls.Add(this.fontPageSizePanel);
            this.workPanel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.workPanel.Size = new System.Drawing.Size(689, 550);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(550, 26);
            this.cancelBtn.Size = new System.Drawing.Size(117, 32);
            // 
            // okBtn
            // 
            this.okBtn.Enabled = false;
            this.okBtn.Location = new System.Drawing.Point(290, 26);
            this.okBtn.Size = new System.Drawing.Size(112, 33);
            this.okBtn.Visible = false;
            // 
            // FormP50DataSet
            // 
            this.FormP50DataSet.DataSetName = "DATASETFORFORMP50";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.reportFormP50});
            // 
            // reportFormP50
            // 
            this.reportFormP50.FilePath = "";
            this.reportFormP50.ReportName = "";
            this.reportFormP50.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // fontPageSizePanel
            // 
            this.fontPageSizePanel.Controls.Add(this.fontPageSizeBox);
            this.fontPageSizePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fontPageSizePanel.Location = new System.Drawing.Point(0, 399);
            this.fontPageSizePanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.fontPageSizePanel.Name = "fontPageSizePanel";
            this.fontPageSizePanel.Size = new System.Drawing.Size(689, 151);
            this.fontPageSizePanel.TabIndex = 0;
            // 
            // fontPageSizeBox
            // 
            this.fontPageSizeBox.Controls.Add(this.pageSizeBox);
            this.fontPageSizeBox.Controls.Add(this.fontSizeBox);
            this.fontPageSizeBox.Location = new System.Drawing.Point(4, 11);
            this.fontPageSizeBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.fontPageSizeBox.Name = "fontPageSizeBox";
            this.fontPageSizeBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.fontPageSizeBox.Size = new System.Drawing.Size(674, 133);
            this.fontPageSizeBox.TabIndex = 0;
            this.fontPageSizeBox.TabStop = false;
            this.fontPageSizeBox.Text = "Характеристики зовнішнього вигляду відомості";
            // 
            // pageSizeBox
            // 
            this.pageSizeBox.Controls.Add(this.chBoxShowUtv);
            this.pageSizeBox.Controls.Add(this.chUseInnTime);
            this.pageSizeBox.Controls.Add(this.chShowNull);
            this.pageSizeBox.Controls.Add(this.rbtnA3);
            this.pageSizeBox.Controls.Add(this.rbtnA4_ALBUM);
            this.pageSizeBox.Controls.Add(this.radioButton5);
            this.pageSizeBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageSizeBox.Location = new System.Drawing.Point(148, 21);
            this.pageSizeBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pageSizeBox.Name = "pageSizeBox";
            this.pageSizeBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pageSizeBox.Size = new System.Drawing.Size(522, 108);
            this.pageSizeBox.TabIndex = 1;
            this.pageSizeBox.TabStop = false;
            this.pageSizeBox.Text = "розмір та орієнтація бумаги";
            // 
            // chBoxShowUtv
            // 
            this.chBoxShowUtv.AutoSize = true;
            this.chBoxShowUtv.Checked = true;
            this.chBoxShowUtv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxShowUtv.Location = new System.Drawing.Point(195, 82);
            this.chBoxShowUtv.Name = "chBoxShowUtv";
            this.chBoxShowUtv.Size = new System.Drawing.Size(130, 22);
            this.chBoxShowUtv.TabIndex = 5;
            this.chBoxShowUtv.Text = "Додати \"Коди\"";
            this.chBoxShowUtv.UseVisualStyleBackColor = true;
            // 
            // chUseInnTime
            // 
            this.chUseInnTime.AutoSize = true;
            this.chUseInnTime.Checked = true;
            this.chUseInnTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chUseInnTime.Location = new System.Drawing.Point(195, 44);
            this.chUseInnTime.Name = "chUseInnTime";
            this.chUseInnTime.Size = new System.Drawing.Size(267, 40);
            this.chUseInnTime.TabIndex = 4;
            this.chUseInnTime.Text = "Додати відомості щодо \r\n ІНН та факт.відпрацьованом часі ";
            this.chUseInnTime.UseVisualStyleBackColor = true;
            // 
            // chShowNull
            // 
            this.chShowNull.AutoSize = true;
            this.chShowNull.Checked = true;
            this.chShowNull.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chShowNull.Location = new System.Drawing.Point(195, 23);
            this.chShowNull.Name = "chShowNull";
            this.chShowNull.Size = new System.Drawing.Size(254, 22);
            this.chShowNull.TabIndex = 3;
            this.chShowNull.Text = "Показувати нули в нарахуваннях";
            this.chShowNull.UseVisualStyleBackColor = true;
            // 
            // rbtnA3
            // 
            this.rbtnA3.AutoSize = true;
            this.rbtnA3.Location = new System.Drawing.Point(157, 36);
            this.rbtnA3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnA3.Name = "rbtnA3";
            this.rbtnA3.Size = new System.Drawing.Size(43, 22);
            this.rbtnA3.TabIndex = 2;
            this.rbtnA3.Text = "А3";
            this.rbtnA3.UseVisualStyleBackColor = true;
            this.rbtnA3.Visible = false;
            // 
            // rbtnA4_ALBUM
            // 
            this.rbtnA4_ALBUM.AutoSize = true;
            this.rbtnA4_ALBUM.Checked = true;
            this.rbtnA4_ALBUM.Location = new System.Drawing.Point(20, 50);
            this.rbtnA4_ALBUM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnA4_ALBUM.Name = "rbtnA4_ALBUM";
            this.rbtnA4_ALBUM.Size = new System.Drawing.Size(127, 22);
            this.rbtnA4_ALBUM.TabIndex = 1;
            this.rbtnA4_ALBUM.TabStop = true;
            this.rbtnA4_ALBUM.Text = "А4 (альбомна)";
            this.rbtnA4_ALBUM.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Enabled = false;
            this.radioButton5.Location = new System.Drawing.Point(20, 23);
            this.radioButton5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(125, 22);
            this.radioButton5.TabIndex = 0;
            this.radioButton5.Text = "А4 (книжкова)";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // fontSizeBox
            // 
            this.fontSizeBox.Controls.Add(this.veryLageFontSizeRbtn);
            this.fontSizeBox.Controls.Add(this.lageFontSizeRbtn);
            this.fontSizeBox.Controls.Add(this.middleFontSizeRbtn);
            this.fontSizeBox.Controls.Add(this.smallFontSizeRbtn);
            this.fontSizeBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.fontSizeBox.Location = new System.Drawing.Point(4, 21);
            this.fontSizeBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.fontSizeBox.Name = "fontSizeBox";
            this.fontSizeBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.fontSizeBox.Size = new System.Drawing.Size(144, 108);
            this.fontSizeBox.TabIndex = 0;
            this.fontSizeBox.TabStop = false;
            this.fontSizeBox.Text = "розмір шрифта";
            // 
            // veryLageFontSizeRbtn
            // 
            this.veryLageFontSizeRbtn.AutoSize = true;
            this.veryLageFontSizeRbtn.Enabled = false;
            this.veryLageFontSizeRbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.veryLageFontSizeRbtn.Location = new System.Drawing.Point(114, 57);
            this.veryLageFontSizeRbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.veryLageFontSizeRbtn.Name = "veryLageFontSizeRbtn";
            this.veryLageFontSizeRbtn.Size = new System.Drawing.Size(166, 28);
            this.veryLageFontSizeRbtn.TabIndex = 3;
            this.veryLageFontSizeRbtn.Text = "очень большой";
            this.veryLageFontSizeRbtn.UseVisualStyleBackColor = true;
            this.veryLageFontSizeRbtn.Visible = false;
            // 
            // lageFontSizeRbtn
            // 
            this.lageFontSizeRbtn.AutoSize = true;
            this.lageFontSizeRbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lageFontSizeRbtn.Location = new System.Drawing.Point(8, 64);
            this.lageFontSizeRbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lageFontSizeRbtn.Name = "lageFontSizeRbtn";
            this.lageFontSizeRbtn.Size = new System.Drawing.Size(90, 24);
            this.lageFontSizeRbtn.TabIndex = 2;
            this.lageFontSizeRbtn.Text = "великий";
            this.lageFontSizeRbtn.UseVisualStyleBackColor = true;
            // 
            // middleFontSizeRbtn
            // 
            this.middleFontSizeRbtn.AutoSize = true;
            this.middleFontSizeRbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.middleFontSizeRbtn.Location = new System.Drawing.Point(8, 44);
            this.middleFontSizeRbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.middleFontSizeRbtn.Name = "middleFontSizeRbtn";
            this.middleFontSizeRbtn.Size = new System.Drawing.Size(81, 21);
            this.middleFontSizeRbtn.TabIndex = 1;
            this.middleFontSizeRbtn.Text = "средний";
            this.middleFontSizeRbtn.UseVisualStyleBackColor = true;
            // 
            // smallFontSizeRbtn
            // 
            this.smallFontSizeRbtn.AutoSize = true;
            this.smallFontSizeRbtn.Checked = true;
            this.smallFontSizeRbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.smallFontSizeRbtn.Location = new System.Drawing.Point(8, 25);
            this.smallFontSizeRbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.smallFontSizeRbtn.Name = "smallFontSizeRbtn";
            this.smallFontSizeRbtn.Size = new System.Drawing.Size(81, 17);
            this.smallFontSizeRbtn.TabIndex = 0;
            this.smallFontSizeRbtn.TabStop = true;
            this.smallFontSizeRbtn.Text = "маленький";
            this.smallFontSizeRbtn.UseVisualStyleBackColor = true;
            // 
            // DepartSotrSelectPanel
            // 
            this.DepartSotrSelectPanel.Controls.Add(this.groupBox1);
            this.DepartSotrSelectPanel.Controls.Add(this.DepartSotrSelBox);
            this.DepartSotrSelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DepartSotrSelectPanel.Location = new System.Drawing.Point(0, 0);
            this.DepartSotrSelectPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DepartSotrSelectPanel.Name = "DepartSotrSelectPanel";
            this.DepartSotrSelectPanel.Size = new System.Drawing.Size(689, 399);
            this.DepartSotrSelectPanel.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(4, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 205);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Додаткові фільтри :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnWomen);
            this.groupBox3.Controls.Add(this.rbtnMen);
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Location = new System.Drawing.Point(15, 30);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(649, 47);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "відбір за статтю :";
            // 
            // rbtnWomen
            // 
            this.rbtnWomen.AutoSize = true;
            this.rbtnWomen.Location = new System.Drawing.Point(293, 19);
            this.rbtnWomen.Name = "rbtnWomen";
            this.rbtnWomen.Size = new System.Drawing.Size(104, 22);
            this.rbtnWomen.TabIndex = 2;
            this.rbtnWomen.TabStop = true;
            this.rbtnWomen.Text = "лише жінки";
            this.rbtnWomen.UseVisualStyleBackColor = true;
            this.rbtnWomen.Click += new System.EventHandler(this.rbtnWomen_Click);
            // 
            // rbtnMen
            // 
            this.rbtnMen.AutoSize = true;
            this.rbtnMen.Location = new System.Drawing.Point(159, 19);
            this.rbtnMen.Name = "rbtnMen";
            this.rbtnMen.Size = new System.Drawing.Size(128, 22);
            this.rbtnMen.TabIndex = 1;
            this.rbtnMen.TabStop = true;
            this.rbtnMen.Text = "лише чоловіки";
            this.rbtnMen.UseVisualStyleBackColor = true;
            this.rbtnMen.Click += new System.EventHandler(this.rbtnMen_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(146, 22);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Всі співробітники";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtEnd);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtBeg);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.chBoxUseMoneyInterval);
            this.groupBox2.Controls.Add(this.rbtnSelectSnu);
            this.groupBox2.Controls.Add(this.rbtnAllSnu);
            this.groupBox2.Controls.Add(this.txtBoxSnu);
            this.groupBox2.Location = new System.Drawing.Point(8, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(656, 116);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "відбір за величиною нарахованої заробітної плати :";
            // 
            // txtEnd
            // 
            this.txtEnd.Enabled = false;
            this.txtEnd.Location = new System.Drawing.Point(196, 82);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(120, 24);
            this.txtEnd.TabIndex = 14;
            this.txtEnd.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 18);
            this.label2.TabIndex = 13;
            this.label2.Text = "по";
            // 
            // txtBeg
            // 
            this.txtBeg.Enabled = false;
            this.txtBeg.Location = new System.Drawing.Point(30, 82);
            this.txtBeg.Name = "txtBeg";
            this.txtBeg.Size = new System.Drawing.Size(129, 24);
            this.txtBeg.TabIndex = 12;
            this.txtBeg.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 18);
            this.label1.TabIndex = 11;
            this.label1.Text = "з ";
            // 
            // chBoxUseMoneyInterval
            // 
            this.chBoxUseMoneyInterval.AutoSize = true;
            this.chBoxUseMoneyInterval.Location = new System.Drawing.Point(13, 22);
            this.chBoxUseMoneyInterval.Name = "chBoxUseMoneyInterval";
            this.chBoxUseMoneyInterval.Size = new System.Drawing.Size(198, 22);
            this.chBoxUseMoneyInterval.TabIndex = 10;
            this.chBoxUseMoneyInterval.Text = "використовувати фільтр";
            this.chBoxUseMoneyInterval.UseVisualStyleBackColor = true;
            this.chBoxUseMoneyInterval.Click += new System.EventHandler(this.chBoxUseMoneyInterval_Click);
            // 
            // rbtnSelectSnu
            // 
            this.rbtnSelectSnu.AutoSize = true;
            this.rbtnSelectSnu.Enabled = false;
            this.rbtnSelectSnu.Location = new System.Drawing.Point(166, 50);
            this.rbtnSelectSnu.Name = "rbtnSelectSnu";
            this.rbtnSelectSnu.Size = new System.Drawing.Size(228, 22);
            this.rbtnSelectSnu.TabIndex = 1;
            this.rbtnSelectSnu.Text = "лише зазначене нарахування";
            this.rbtnSelectSnu.UseVisualStyleBackColor = true;
            this.rbtnSelectSnu.Click += new System.EventHandler(this.rbtnSelectSnu_Click);
            // 
            // rbtnAllSnu
            // 
            this.rbtnAllSnu.AutoSize = true;
            this.rbtnAllSnu.Checked = true;
            this.rbtnAllSnu.Enabled = false;
            this.rbtnAllSnu.Location = new System.Drawing.Point(13, 50);
            this.rbtnAllSnu.Name = "rbtnAllSnu";
            this.rbtnAllSnu.Size = new System.Drawing.Size(135, 22);
            this.rbtnAllSnu.TabIndex = 0;
            this.rbtnAllSnu.TabStop = true;
            this.rbtnAllSnu.Text = "всі нарахування";
            this.rbtnAllSnu.UseVisualStyleBackColor = true;
            this.rbtnAllSnu.Click += new System.EventHandler(this.rbtnAllSnu_Click);
            // 
            // txtBoxSnu
            // 
            this.txtBoxSnu.Enabled = false;
            this.txtBoxSnu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSnu.Location = new System.Drawing.Point(403, 50);
            this.txtBoxSnu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBoxSnu.Name = "txtBoxSnu";
            this.txtBoxSnu.ReadOnly = false;
            this.txtBoxSnu.Size = new System.Drawing.Size(237, 26);
            this.txtBoxSnu.TabIndex = 9;
            this.txtBoxSnu.TextValue = "";
            this.txtBoxSnu.Click += new System.EventHandler(this.txtBoxSnu_Click);
            this.txtBoxSnu.Load += new System.EventHandler(this.txtBoxSnu_Load);
            // 
            // DepartSotrSelBox
            // 
            this.DepartSotrSelBox.Controls.Add(this.chTabelAlways);
            this.DepartSotrSelBox.Controls.Add(this.lblDate);
            this.DepartSotrSelBox.Controls.Add(this.dtxtRepDate);
            this.DepartSotrSelBox.Controls.Add(this.chBoxIsFioOrder);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxSourceFinance);
            this.DepartSotrSelBox.Controls.Add(this.chBoxSourceFinance);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxKategory);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxSotrTabNumList);
            this.DepartSotrSelBox.Controls.Add(this.txtBoxDepartmants);
            this.DepartSotrSelBox.Controls.Add(this.listDepRbtn);
            this.DepartSotrSelBox.Controls.Add(this.RbtnDepartmants);
            this.DepartSotrSelBox.Controls.Add(this.listSotrRbtn);
            this.DepartSotrSelBox.Controls.Add(this.rbtnKategory);
            this.DepartSotrSelBox.Controls.Add(this.rbtAllSotrFromAllDep);
            this.DepartSotrSelBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DepartSotrSelBox.Location = new System.Drawing.Point(4, 4);
            this.DepartSotrSelBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DepartSotrSelBox.Name = "DepartSotrSelBox";
            this.DepartSotrSelBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DepartSotrSelBox.Size = new System.Drawing.Size(674, 168);
            this.DepartSotrSelBox.TabIndex = 0;
            this.DepartSotrSelBox.TabStop = false;
            this.DepartSotrSelBox.Text = "до відомості додати дані з :";
            // 
            // chTabelAlways
            // 
            this.chTabelAlways.AutoSize = true;
            this.chTabelAlways.Location = new System.Drawing.Point(367, 131);
            this.chTabelAlways.Name = "chTabelAlways";
            this.chTabelAlways.Size = new System.Drawing.Size(300, 24);
            this.chTabelAlways.TabIndex = 15;
            this.chTabelAlways.Text = "відпрацьований час брати з табеля";
            this.chTabelAlways.UseVisualStyleBackColor = true;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(313, 23);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(241, 20);
            this.lblDate.TabIndex = 14;
            this.lblDate.Text = "Відомість містіть дані на дату:";
            // 
            // dtxtRepDate
            // 
            this.dtxtRepDate.AutoSize = true;
            this.dtxtRepDate.Enabled = false;
            this.dtxtRepDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtRepDate.Location = new System.Drawing.Point(561, 15);
            this.dtxtRepDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtxtRepDate.Name = "dtxtRepDate";
            this.dtxtRepDate.Size = new System.Drawing.Size(103, 36);
            this.dtxtRepDate.TabIndex = 13;
            this.dtxtRepDate.TextValue = "";
            // 
            // chBoxIsFioOrder
            // 
            this.chBoxIsFioOrder.AutoSize = true;
            this.chBoxIsFioOrder.Location = new System.Drawing.Point(10, 133);
            this.chBoxIsFioOrder.Name = "chBoxIsFioOrder";
            this.chBoxIsFioOrder.Size = new System.Drawing.Size(220, 24);
            this.chBoxIsFioOrder.TabIndex = 12;
            this.chBoxIsFioOrder.Text = "Впорядковувати за П.І.Б.";
            this.chBoxIsFioOrder.UseVisualStyleBackColor = true;
            // 
            // txtBoxSourceFinance
            // 
            this.txtBoxSourceFinance.Enabled = false;
            this.txtBoxSourceFinance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSourceFinance.Location = new System.Drawing.Point(327, 103);
            this.txtBoxSourceFinance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBoxSourceFinance.Name = "txtBoxSourceFinance";
            this.txtBoxSourceFinance.ReadOnly = false;
            this.txtBoxSourceFinance.Size = new System.Drawing.Size(249, 26);
            this.txtBoxSourceFinance.TabIndex = 11;
            this.txtBoxSourceFinance.TextValue = "";
            this.txtBoxSourceFinance.Click += new System.EventHandler(this.txtBoxSourceFinance_Click);
            this.txtBoxSourceFinance.Load += new System.EventHandler(this.txtBoxSourceFinance_Load);
            // 
            // chBoxSourceFinance
            // 
            this.chBoxSourceFinance.AutoSize = true;
            this.chBoxSourceFinance.Location = new System.Drawing.Point(11, 103);
            this.chBoxSourceFinance.Name = "chBoxSourceFinance";
            this.chBoxSourceFinance.Size = new System.Drawing.Size(294, 24);
            this.chBoxSourceFinance.TabIndex = 10;
            this.chBoxSourceFinance.Text = "Враховувати статтю фінансування";
            this.chBoxSourceFinance.UseVisualStyleBackColor = true;
            this.chBoxSourceFinance.CheckedChanged += new System.EventHandler(this.chBoxSourceFinance_CheckedChanged);
            this.chBoxSourceFinance.Click += new System.EventHandler(this.chBoxSourceFinance_Click);
            // 
            // txtBoxKategory
            // 
            this.txtBoxKategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxKategory.Location = new System.Drawing.Point(305, 73);
            this.txtBoxKategory.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBoxKategory.Name = "txtBoxKategory";
            this.txtBoxKategory.ReadOnly = false;
            this.txtBoxKategory.Size = new System.Drawing.Size(189, 26);
            this.txtBoxKategory.TabIndex = 8;
            this.txtBoxKategory.TextValue = "";
            this.txtBoxKategory.Click += new System.EventHandler(this.txtBoxKategory_Click);
            this.txtBoxKategory.Load += new System.EventHandler(this.txtBoxKategory_Load);
            // 
            // txtBoxSotrTabNumList
            // 
            this.txtBoxSotrTabNumList.Enabled = false;
            this.txtBoxSotrTabNumList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxSotrTabNumList.Location = new System.Drawing.Point(34, 129);
            this.txtBoxSotrTabNumList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBoxSotrTabNumList.Name = "txtBoxSotrTabNumList";
            this.txtBoxSotrTabNumList.ReadOnly = false;
            this.txtBoxSotrTabNumList.Size = new System.Drawing.Size(306, 26);
            this.txtBoxSotrTabNumList.TabIndex = 7;
            this.txtBoxSotrTabNumList.TextValue = "";
            this.txtBoxSotrTabNumList.Visible = false;
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(34, 73);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(228, 26);
            this.txtBoxDepartmants.TabIndex = 5;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // listDepRbtn
            // 
            this.listDepRbtn.AutoSize = true;
            this.listDepRbtn.Enabled = false;
            this.listDepRbtn.Location = new System.Drawing.Point(20, 103);
            this.listDepRbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listDepRbtn.Name = "listDepRbtn";
            this.listDepRbtn.Size = new System.Drawing.Size(203, 24);
            this.listDepRbtn.TabIndex = 4;
            this.listDepRbtn.TabStop = true;
            this.listDepRbtn.Text = "списка подразделений";
            this.listDepRbtn.UseVisualStyleBackColor = true;
            this.listDepRbtn.Visible = false;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(20, 51);
            this.RbtnDepartmants.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(175, 24);
            this.RbtnDepartmants.TabIndex = 3;
            this.RbtnDepartmants.TabStop = true;
            this.RbtnDepartmants.Text = "лише із підрозділу :";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // listSotrRbtn
            // 
            this.listSotrRbtn.AutoSize = true;
            this.listSotrRbtn.Enabled = false;
            this.listSotrRbtn.Location = new System.Drawing.Point(343, 103);
            this.listSotrRbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listSotrRbtn.Name = "listSotrRbtn";
            this.listSotrRbtn.Size = new System.Drawing.Size(179, 24);
            this.listSotrRbtn.TabIndex = 2;
            this.listSotrRbtn.TabStop = true;
            this.listSotrRbtn.Text = "списка сотрудников";
            this.listSotrRbtn.UseVisualStyleBackColor = true;
            this.listSotrRbtn.Visible = false;
            // 
            // rbtnKategory
            // 
            this.rbtnKategory.AutoSize = true;
            this.rbtnKategory.Location = new System.Drawing.Point(280, 51);
            this.rbtnKategory.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnKategory.Name = "rbtnKategory";
            this.rbtnKategory.Size = new System.Drawing.Size(368, 24);
            this.rbtnKategory.TabIndex = 1;
            this.rbtnKategory.TabStop = true;
            this.rbtnKategory.Text = "лише для зазначеної категорії співробітників";
            this.rbtnKategory.UseVisualStyleBackColor = true;
            // 
            // rbtAllSotrFromAllDep
            // 
            this.rbtAllSotrFromAllDep.AutoSize = true;
            this.rbtAllSotrFromAllDep.Checked = true;
            this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(20, 27);
            this.rbtAllSotrFromAllDep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
            this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(143, 24);
            this.rbtAllSotrFromAllDep.TabIndex = 0;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "всіх підрозділів";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(416, 27);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(129, 32);
            this.btnTest.TabIndex = 3;
            this.btnTest.Text = "Сформировать";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // chExportToExcel
            // 
            this.chExportToExcel.AutoSize = true;
            this.chExportToExcel.Checked = true;
            this.chExportToExcel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chExportToExcel.Location = new System.Drawing.Point(151, 27);
            this.chExportToExcel.Name = "chExportToExcel";
            this.chExportToExcel.Size = new System.Drawing.Size(145, 22);
            this.chExportToExcel.TabIndex = 4;
            this.chExportToExcel.Text = "експорт до Excel";
            this.chExportToExcel.UseVisualStyleBackColor = true;
            // 
            // excelXmlExportFilter1
            // 
            this.excelXmlExportFilter1.ExtraParameters = extraParameters1;
            // 
            // ReportFormP50MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 618);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "ReportFormP50MainForm";
            this.Text = "Поточна розрахункова відомість Форма П-50";
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormP50DataSet)).EndInit();
            this.fontPageSizePanel.ResumeLayout(false);
            this.fontPageSizeBox.ResumeLayout(false);
            this.pageSizeBox.ResumeLayout(false);
            this.pageSizeBox.PerformLayout();
            this.fontSizeBox.ResumeLayout(false);
            this.fontSizeBox.PerformLayout();
            this.DepartSotrSelectPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.DepartSotrSelBox.ResumeLayout(false);
            this.DepartSotrSelBox.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Panel DepartSotrSelectPanel;
        public System.Windows.Forms.GroupBox DepartSotrSelBox;
        public System.Windows.Forms.Panel fontPageSizePanel;
        private System.Windows.Forms.RadioButton rbtnKategory;
        private System.Windows.Forms.RadioButton rbtAllSotrFromAllDep;
        private System.Windows.Forms.RadioButton listSotrRbtn;
        private System.Windows.Forms.RadioButton listDepRbtn;
        private System.Windows.Forms.RadioButton RbtnDepartmants;
        public System.Windows.Forms.GroupBox fontPageSizeBox;
        public System.Windows.Forms.GroupBox fontSizeBox;
        public System.Windows.Forms.GroupBox pageSizeBox;
        /// <summary>
        /// Hidden and disabled. createPageParam has no branch for this button.
        /// </summary>
        private System.Windows.Forms.RadioButton veryLageFontSizeRbtn;
        private System.Windows.Forms.RadioButton lageFontSizeRbtn;
        private System.Windows.Forms.RadioButton middleFontSizeRbtn;
        /// <summary>
        /// With rbtnA3 hidden and radioButton5 disabled, the user has no visible way to leave
        /// rbtnA4_ALBUM, so PAGESIZE normally stays "A4ALBM".
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnA3;
        private System.Windows.Forms.RadioButton rbtnA4_ALBUM;
        private System.Windows.Forms.RadioButton radioButton5;
        public System.Windows.Forms.RadioButton smallFontSizeRbtn;
        private System.Windows.Forms.Button btnTest;
        /// <summary>
        /// Hidden and disabled, and no handler is attached, so it plays no part in the filter.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton txtBoxSotrTabNumList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private TextBoxWithButton.TextBoxWithButton txtBoxSnu;
        private TextBoxWithButton.TextBoxWithButton txtBoxKategory;
        private System.Windows.Forms.CheckBox chBoxIsFioOrder;
        private TextBoxWithButton.TextBoxWithButton txtBoxSourceFinance;
        private System.Windows.Forms.CheckBox chBoxSourceFinance;
        /// <summary>
        /// Disabled, so REPDATE is always the date written into it by the constructor.
        /// </summary>
        private DateTextBox.DateTextBox dtxtRepDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.CheckBox chExportToExcel;
        private System.Windows.Forms.CheckBox chShowNull;
        private System.Windows.Forms.CheckBox chUseInnTime;
        /// <summary>
        /// Added to the components container. The Excel export itself is started through
        /// createAndExportReport.
        /// </summary>
        private PerpetuumSoft.Reporting.Export.ExcelXml.ExcelXmlExportFilter excelXmlExportFilter1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtnWomen;
        private System.Windows.Forms.RadioButton rbtnMen;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBeg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chBoxUseMoneyInterval;
        private System.Windows.Forms.RadioButton rbtnSelectSnu;
        private System.Windows.Forms.RadioButton rbtnAllSnu;
        private System.Windows.Forms.CheckBox chBoxShowUtv;
        /// <summary>
        /// Sent as USETBLALWS independently of the source-finance setting.
        /// </summary>
        private System.Windows.Forms.CheckBox chTabelAlways;
    #endregion
    }
}
