/*
 * Builds a filter dialog for a summary report and runs that report from the chosen settings. The
 * controls pick the department scope, the calculation period and the ESV type. createWindow builds
 * the form for REPORTNAME. The constructor wires a ReportNfzp to the connection, the shared
 * filterModel, the report manager and the dataset, then fills the ESV combo from TYPEESV. On OK,
 * doReportWork empties filterModel, refills it with string pairs from the controls (flags
 * "YES"/"NO", unused ids "-1", unused lists "EMPTY"), passes it to the report, shows the report
 * and empties the model again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Components;

namespace Talnovio.WC.Reports.NFZP
{
    public class NFzpReportForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Not read or written anywhere in this class, although its value is what goes into the
        /// ID_SOTRUDNIK filter entry.
        /// </summary>
        private string id_sotrudnik;
        private string tabnumlist;
        /// <summary>
        /// Set only by txtBoxDepartmants_Click from the picked row's ID_DEPARTMANTS; it stays null
        /// until a department has been chosen.
        /// </summary>
        private string id_departmants;
        private string codedeplist;
        private string id_sourcefinance;

        private ReportNfzp report;
        public DataSet reportDataSet;
        private ReportManager reportManager;
        private FileReportSlot frs;

        
        /// <summary>
        /// Matched against the requested report name in createWindow.
        /// </summary>
        public static string REPORTNAME = "REPORT_NFZP";
        private GroupBox grBoxDataSource;
        private RadioButton rbtnDepartmantsCodeList;
        private RadioButton RbtnDepartmants;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        private RadioButton rbtnCalcedForPeriod;
        private RadioButton rbtnCurrentCalc;
        private RadioButton rbtAllSotrFromAllDep;
        private RadioButton rbtnNotUseTypeEsv;
        private ComboBox cBoxTypeEsv;
        private RadioButton rbtnUseTypeesv;



        /// <summary>
        /// Factory keyed on the report name: it returns a new form with a fresh
        /// ReportNfzpFilterModel when the name equals REPORTNAME, and null for any other name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new ReportNfzpFilterModel();
                return new NFzpReportForm(fdm, param.managerCoordination, param.autorisationSys);
            }
            else return null;
        }

        private System.ComponentModel.IContainer components = null;

        public NFzpReportForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys):base(fdm,mcs,aSys)
        {
            // InitializeComponent must run first, because reportManager and reportDataSet are
            // created there before being handed to ReportNfzp below.
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            bindingComponentToFilterModel();
            // The report layout file name comes from a system table lookup under "WLSTOTAL", with
            // "NFZP.rst" as the second argument.
            string reportFileName = getReportFileNameFromSysTable("WLSTOTAL","NFZP.rst");
            ColumValueFilterInfo cInfo = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cInfo.Value = "YES";
            filterModel.Add(cInfo);
            // The report keeps a reference to filterModel, and doReportWork later passes the
            // rebuilt model through setFilter.
            report = new ReportNfzp(currentConnectionSystem(), filterModel,
                reportFileName, reportManager, "REPORTDATASET", reportDataSet,this);
            ComboBox cBoxTemp = cBoxTypeEsv;
            DataModel dmNew;
            DataTable dtNew;
            // Loads the TYPEESV table and binds it to the combo, showing NAMETYPEESV and using
            // ID_TYPEESV as the value. This runs after the binding above, so that binding reads
            // the combo before it has a data source.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEESV", out dmNew, out dtNew);
            DefaultIAddEditRelease.setDataSourceToCBox(ref cBoxTemp, "NAMETYPEESV", "ID_TYPEESV", dmNew, dtNew);

            
        }

        /// <summary>
        /// Builds only the controls; no filter model, report or combo data is set up.
        /// </summary>
        public NFzpReportForm()
        {
            InitializeComponent();
        }

        public override void doReportWork()
        {
            // Emptying the model first keeps the constructor's entries, including
            // ISCREATEOPERATION "YES", and those of any earlier run from sitting alongside the
            // entries rebuilt below. Emptying it again after showing the report does the same for
            // the next run.
            clearFilter();
            base.doReportWork();
            bindingComponentToFilterModel();
            report.setFilter(filterModel);
            report.createAndShowReport();
            clearFilter();
        }

        public void clearFilter()
        {
            filterModel.Clear();
        }

        /// <summary>
        /// Each call appends a full set of entries without removing old ones, which is why
        /// doReportWork clears the model before calling it.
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

            string isUseESVtype;
            string id_typeesv;
            createTypeEsvValues(out isUseESVtype, out id_typeesv);

            ColumValueFilterInfo cInfo = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cInfo.Value = "NO";
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            cInfo.Value = isPredPeriodCalcValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            cInfo.Value = calcDateValue;
            filterModel.Add(cInfo);
            // The minimum-wage rate is looked up for the same date string sent as CALCDATE.
            double stavkaSocstandart = getStavkaSocstandartValueFromTables(calcDateValue);
            cInfo = new ColumValueFilterInfo("MINZP", "VARCHAR", 30);
            // The number is formatted with the current culture and then any decimal comma becomes
            // a dot; for example, 1234,5 is sent as "1234.5".
            cInfo.Value = stavkaSocstandart.ToString().Replace(',','.');
            filterModel.Add(cInfo);

            cInfo = new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10);
            cInfo.Value = isAllSotrFromAllDep;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10);
            cInfo.Value = isOneDepValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            cInfo.Value = id_depValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ISDEPARTMANTSLIST", "VARCHAR", 10);
            cInfo.Value = isDepListValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("CODEDEPLIST", "VARCHAR", 1000);
            cInfo.Value = codeDepListValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ISONESOTRUDNIK", "VARCHAR", 10);
            cInfo.Value = isOneSotrValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            // The field id_sotrudnik is sent here, not id_sotrValue.
            cInfo.Value = id_sotrudnik;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ISSOTRUDNIKLIST", "VARCHAR", 10);
            cInfo.Value = isSotrListValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("TABNUMLIST", "VARCHAR", 100);
            cInfo.Value = tabNumListValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("USESOURCEFINANCE", "VARCHAR", 10);
            cInfo.Value = useSourceFinanceValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ID_SOURCEFINANCE", "VARCHAR", 100);
            cInfo.Value = id_sourcefinValue;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ISUSETYPEESV", "VARCHAR", 10);
            cInfo.Value = isUseESVtype;
            filterModel.Add(cInfo);
            cInfo = new ColumValueFilterInfo("ID_TYPEESV", "VARCHAR", 100);
            cInfo.Value = id_typeesv;
            filterModel.Add(cInfo);




        }

        /// <summary>
        /// Sets the flag to "YES" only when the combo yields a non-empty ID_TYPEESV and "выделить
        /// ЕСВ" is checked. The id itself is returned whichever radio is checked.
        /// </summary>
        private void createTypeEsvValues(out string isUseESVtype, out string id_typeesv)
        {// выделять или нет лицевых счетов тип ЕСВ
            id_typeesv = string.Empty;
            isUseESVtype = "NO";
            id_typeesv = Talnovio.SystemFunctions.ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref cBoxTypeEsv, "ID_TYPEESV");
            if (!string.IsNullOrEmpty(id_typeesv))
            {
                if (rbtnUseTypeesv.Checked == true)
                {
                    isUseESVtype = "YES";
                }

            }

 
        }

        private void createAllSotrAllDepValue(out string isAllSotrFromAllDep)
        {
            isAllSotrFromAllDep = "NO";
            if (rbtAllSotrFromAllDep.Checked)
            {
                isAllSotrFromAllDep = "YES";
            }
            
        }

        /// <summary>
        /// Always reports no source-finance filter, with id "-1".
        /// </summary>
        private void createSourceFinanceValue(out string useSourceFinanceValue, out string id_sourcefinValue)
        {
            useSourceFinanceValue = "NO";
            id_sourcefinValue = "-1";
        }

        /// <summary>
        /// Always reports no employee list, with "EMPTY".
        /// </summary>
        private void createSotrudniksTabNumsValue(out string isSotrListValue, out string tabNumListValue)
        {
            isSotrListValue = "NO";
            tabNumListValue = "EMPTY";
        }

        /// <summary>
        /// Always reports no single employee, with id "-1".
        /// </summary>
        private void createSotrudnikValue(out string isOneSotrValue, out string id_sotrValue)
        {
            isOneSotrValue = "NO";
            id_sotrValue = "-1";
        }

        /// <summary>
        /// The text is passed on as typed, with no parsing or validation; the radio label asks for
        /// comma-separated codes such as 1,2,3.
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
        /// Both conditions are needed. If the radio is checked but no department was ever picked,
        /// the result stays "NO" with "-1".
        /// </summary>
        private void createDepartmantValue(out string isOneDepValue, out string id_depValue)
        {
            id_depValue = "-1";
            isOneDepValue = "NO";
            if (RbtnDepartmants.Checked && !string.IsNullOrEmpty(id_departmants))
            {
                id_depValue = id_departmants;
                isOneDepValue = "YES";
            }
        }


        /// <summary>
        /// Defaults to the DCURDATECALCZP value of the selected CURDATECALCZP row, formatted as a
        /// short date in the current culture. When the previous-month radio is checked, the date
        /// box text is used instead. The designer creates that radio and the date box disabled.
        /// </summary>
        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";
            DataModel dmCurcalcData = getDataModelForTable("CURDATECALCZP");            
            calcDateValue = ((DateTime)dmCurcalcData.getSelectedRow()["DCURDATECALCZP"]).ToShortDateString();
            if (rbtnCalcedForPeriod.Checked)
            {
                isPredPeriodCalcValue = "YES";
                calcDateValue = dtxtBoxDateJournalNak.TextValue;
            }
        }

        /// <summary>
        /// Picks MINZP rows whose BDATE to EDATE range covers the date and parses STAVKA from the
        /// first one. The result is 0 when no row matches or the value does not parse. The date is
        /// inserted into the Select expression as a quoted string.
        /// </summary>
        private double getStavkaSocstandartValueFromTables(string date)
        {
            double res = 0;
            DataModel dmMinZP = getDataModelForTable("MINZP");
            DataTable dtMinZP = dmMinZP.getDataSource().Tables["MINZP"];
            DataRow[] finddr = dtMinZP.Select("BDATE<='"+ date
                +"' and EDATE>='"+date+"'");
            if(finddr != null || finddr.Length>=2)
            {
                if (finddr.Length > 0)
                {
                    double.TryParse(finddr[0]["STAVKA"].ToString(),out res);
                }
                else
                {
                    res = 0;
                }
            }
            else
            {
                res = 0;
                throw new Exception("В базе данных несколько ставок MINZP  на дату " + date);
            }
            return res;
        }


        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();

        }

        /// <summary>
        /// Opens a picker over DEPARTMANTS that shows NAMEDEP. The text box always takes the
        /// returned name, but id_departmants changes only when a row comes back; otherwise the
        /// earlier id is kept.
        /// </summary>
        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow dr_temp;
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP",out dr_temp);
            if(dr_temp!=null)id_departmants = dr_temp["ID_DEPARTMANTS"].ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// reportManager exposes reportDataSet to report templates under the name "REPDS" and
        /// registers frs as its only report slot.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.grBoxDataSource = new System.Windows.Forms.GroupBox();
            this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.RbtnDepartmants = new System.Windows.Forms.RadioButton();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.rbtnNotUseTypeEsv = new System.Windows.Forms.RadioButton();
            this.cBoxTypeEsv = new System.Windows.Forms.ComboBox();
            this.rbtnUseTypeesv = new System.Windows.Forms.RadioButton();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.grBoxDataSource.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 234);
            this.buttonsPanel.Size = new System.Drawing.Size(701, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.rbtnNotUseTypeEsv);
            this.workPanel.Controls.Add(this.cBoxTypeEsv);
            this.workPanel.Controls.Add(this.rbtnUseTypeesv);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Size = new System.Drawing.Size(701, 234);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(557, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(437, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            this.reportDataSet});
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frs});
            // 
            // frs
            // 
            this.frs.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\MO5.rst";
            this.frs.ReportName = "";
            this.frs.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // grBoxDataSource
            // 
            this.grBoxDataSource.Controls.Add(this.rbtAllSotrFromAllDep);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmants);
            this.grBoxDataSource.Controls.Add(this.rbtnDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.RbtnDepartmants);
            this.grBoxDataSource.Location = new System.Drawing.Point(14, 41);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(681, 115);
            this.grBoxDataSource.TabIndex = 2;
            this.grBoxDataSource.TabStop = false;
            this.grBoxDataSource.Text = "Формировать данными";
            // 
            // rbtAllSotrFromAllDep
            // 
            this.rbtAllSotrFromAllDep.AutoSize = true;
            this.rbtAllSotrFromAllDep.Checked = true;
            this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(9, 25);
            this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
            this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(208, 22);
            this.rbtAllSotrFromAllDep.TabIndex = 10;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "по всем Подразделениям";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(9, 82);
            this.txtBoxDepartmantsCodeList.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmantsCodeList.Name = "txtBoxDepartmantsCodeList";
            this.txtBoxDepartmantsCodeList.ReadOnly = false;
            this.txtBoxDepartmantsCodeList.Size = new System.Drawing.Size(665, 26);
            this.txtBoxDepartmantsCodeList.TabIndex = 5;
            this.txtBoxDepartmantsCodeList.TextValue = "";
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmants.Location = new System.Drawing.Point(445, 24);
            this.txtBoxDepartmants.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = false;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(229, 26);
            this.txtBoxDepartmants.TabIndex = 4;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // rbtnDepartmantsCodeList
            // 
            this.rbtnDepartmantsCodeList.AutoSize = true;
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(9, 53);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(503, 22);
            this.rbtnDepartmantsCodeList.TabIndex = 1;
            this.rbtnDepartmantsCodeList.Text = "для списка подразделений (по кодам через запятую. Пример: 1,2,3)\r\n";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(271, 24);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(167, 22);
            this.RbtnDepartmants.TabIndex = 0;
            this.RbtnDepartmants.Text = "для Подразделения";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
            this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
            this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
            this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
            this.panelForSelectJournal.Name = "panelForSelectJournal";
            this.panelForSelectJournal.Size = new System.Drawing.Size(701, 38);
            this.panelForSelectJournal.TabIndex = 12;
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
            this.dtxtBoxDateJournalNak.Enabled = false;
            this.dtxtBoxDateJournalNak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBoxDateJournalNak.Location = new System.Drawing.Point(591, -1);
            this.dtxtBoxDateJournalNak.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBoxDateJournalNak.Name = "dtxtBoxDateJournalNak";
            this.dtxtBoxDateJournalNak.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxDateJournalNak.TabIndex = 12;
            this.dtxtBoxDateJournalNak.TextValue = "";
            // 
            // rbtnCalcedForPeriod
            // 
            this.rbtnCalcedForPeriod.AutoSize = true;
            this.rbtnCalcedForPeriod.Enabled = false;
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(285, 3);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(292, 22);
            this.rbtnCalcedForPeriod.TabIndex = 11;
            this.rbtnCalcedForPeriod.Text = "Для расчета ЗП предыдущего месяца";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Checked = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 3);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(262, 22);
            this.rbtnCurrentCalc.TabIndex = 10;
            this.rbtnCurrentCalc.TabStop = true;
            this.rbtnCurrentCalc.Text = "Для расчета ЗП текущего месяца";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            // 
            // rbtnNotUseTypeEsv
            // 
            this.rbtnNotUseTypeEsv.AutoSize = true;
            this.rbtnNotUseTypeEsv.Checked = true;
            this.rbtnNotUseTypeEsv.Location = new System.Drawing.Point(20, 199);
            this.rbtnNotUseTypeEsv.Name = "rbtnNotUseTypeEsv";
            this.rbtnNotUseTypeEsv.Size = new System.Drawing.Size(152, 22);
            this.rbtnNotUseTypeEsv.TabIndex = 20;
            this.rbtnNotUseTypeEsv.TabStop = true;
            this.rbtnNotUseTypeEsv.Text = "Не выделять ЕСВ";
            this.rbtnNotUseTypeEsv.UseVisualStyleBackColor = true;
            // 
            // cBoxTypeEsv
            // 
            this.cBoxTypeEsv.FormattingEnabled = true;
            this.cBoxTypeEsv.Location = new System.Drawing.Point(158, 161);
            this.cBoxTypeEsv.Name = "cBoxTypeEsv";
            this.cBoxTypeEsv.Size = new System.Drawing.Size(224, 26);
            this.cBoxTypeEsv.TabIndex = 19;
            // 
            // rbtnUseTypeesv
            // 
            this.rbtnUseTypeesv.AutoSize = true;
            this.rbtnUseTypeesv.Location = new System.Drawing.Point(19, 162);
            this.rbtnUseTypeesv.Name = "rbtnUseTypeesv";
            this.rbtnUseTypeesv.Size = new System.Drawing.Size(133, 22);
            this.rbtnUseTypeesv.TabIndex = 18;
            this.rbtnUseTypeesv.Text = "выделить ЕСВ:";
            this.rbtnUseTypeesv.UseVisualStyleBackColor = true;
            // 
            // NFzpReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 302);
            this.Name = "NFzpReportForm";
            this.Text = "Сводная по фондам";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Adds nothing to DefaultFilterModel; createWindow uses it as this report's filter model type.
    /// </summary>
    public class ReportNfzpFilterModel : DefaultFilterModel
    {

        public ReportNfzpFilterModel():base()
        {
        }
        
    }
}
