/*
 * A Windows Forms filter dialog that turns the user's choices into report parameters and shows one
 * of two PerpetuumSoft reports. The static createWindow factory builds the form only when the
 * requested report name matches REPORTNAME. On OK, doReportWork picks a report by radio button:
 * the per-department summary (reportdep) or the main report (report). It rebuilds that report
 * object, clears filterModel, runs the base step, refills filterModel through
 * bindingComponentToFilterModel, passes it to the report and shows it.
 * bindingComponentToFilterModel gets paired flag and value strings from the private create...
 * helpers and adds them to filterModel, which is emptied again after each run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Reports.SourceFinMO5
{
    public class SourceFinMO5Form : ForOneTableViewFilterBaseForm
    {
        #region Поля

        /// <summary>
        /// Key compared with CreateReportWindowParam.reportName in createWindow; any other name
        /// makes the factory return null.
        /// </summary>
        public static String REPORTNAME = "REPORT_SOURCEFIN_MO_5";
        /// <summary>
        /// ID сотрудника, для начисления его зарплаты и состава удержаний 
        /// </summary>
        private String id_sotrudnik;
        /// <summary>
        /// Список с кодов табельных номеров сотрудников, для сбора статистических данных по их начислениям и удержаниям
        /// </summary>
        private String tabnumlist;
        /// <summary>
        /// ID подразделения, для которого представить данные по начислени и удержаниям
        /// </summary>
        private String id_departmants;
        /// <summary>
        /// Список кодов подразделения, для которого составлять статистические данные
        /// </summary>
        private String codedeplist;
        /// <summary>
        /// Id - источника финансирования для показа данных
        /// </summary>
        private String id_sourcefinance;
        /// <summary>
        /// Параметры отчета - по над подразделениями
        /// </summary>
        private ReportSourceFinMO5 report;
        /// <summary>
        /// Параметры отчета - по всем подразделениям
        /// </summary>
        private ReportSourceFinMO5Dep reportdep;
        /// <summary>
        /// Данные для построения отчета - по надм подразделениям
        /// </summary>
        public DataSet reportDataSet;
        /// <summary>
        /// Менеджер отчетов - по надм подразделениям
        /// </summary>
        PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        /// <summary>
        /// Слот отчета - по надм подразделениям
        /// </summary>
        PerpetuumSoft.Reporting.Components.FileReportSlot frs;

        #endregion

        #region Фабриа

        /// <summary>
        /// Compares with == (exact, case-sensitive string equality) and returns a form built on a
        /// fresh SourceFinMO5FilterModel, or null for any other report name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(Talnovio.DataModels.CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = null;
                fdm = new SourceFinMO5FilterModel();

                return new SourceFinMO5Form(fdm, param.managerCoordination, param.autorisationSys);
            }
            else return null;
        }

        #endregion
        /// <summary>
        /// Order matters: InitializeComponent creates the report managers and data sets that the
        /// report objects receive at the end, and bindingComponentToFilterModel reads controls that
        /// must already exist.
        /// </summary>
        public SourceFinMO5Form(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            // Вставка для работы общих методов формирования формата печати документа
            formManager = new Talnovio.OneTableViewBaseForms.FormManager(this);
            isOkBtnClicked = true;
            //привязка компонент - то что ввел пользователь в модель фильтра(filterModel)
            bindingComponentToFilterModel();
            // Added after binding, which has itself already added ISCREATEOPERATION with "NO".
            ColumValueFilterInfo cvf = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cvf.Value = "YES";
            filterModel.Add(cvf);
            // Both report objects get the current connection and this filterModel; doReportWork
            // replaces the one it runs with a new instance before every run.
            report = new ReportSourceFinMO5(currentConnectionSystem(), filterModel, "MO5.rst", reportManager, "REPORTDATASET", reportDataSet,this);
            reportdep = new ReportSourceFinMO5Dep(currentConnectionSystem(), filterModel, "MO5Dep.rst", reportManager1, "REPORTDATASET", reportDataSet1, this);
        }

        /// <summary>
        /// Builds the controls only; the filter binding and report setup done by the other
        /// constructor are skipped.
        /// </summary>
        public SourceFinMO5Form()
        {
            InitializeComponent();
        }

        public override void doReportWork()
        {
            // Checked gives the per-department summary (MO5Dep.rst through reportManager1 and
            // reportDataSet1); otherwise the main report (MO5.rst through reportManager and
            // reportDataSet) runs.
            if (rbtnAllDepsDorSums.Checked)
            {
                reportdep = new ReportSourceFinMO5Dep(currentConnectionSystem(), filterModel, "MO5Dep.rst", reportManager1, "REPORTDATASET", reportDataSet1, this);
                // filterModel is emptied before the base step and refilled from the current
                // controls after it, so entries from the constructor or a previous run are not
                // carried over.
                clearFilter();
                base.doReportWork();
                bindingComponentToFilterModel();
                // Handed the model again after refilling, although the new instance above already
                // received the same filterModel.
                reportdep.setFilter(filterModel);
                reportdep.createAndShowReport();
                // Emptied after the report is shown, so the next run starts from an empty model.
                clearFilter();
            }
            else
            { 
                // Same clear, base, bind, setFilter, show, clear sequence as the summary branch,
                // for the main report.
                report = new ReportSourceFinMO5(currentConnectionSystem(), filterModel, "MO5.rst", reportManager, "REPORTDATASET", reportDataSet, this);
                clearFilter();
                base.doReportWork();
                bindingComponentToFilterModel();
                report.setFilter(filterModel);
                report.createAndShowReport();
                clearFilter();                
            }
        }

        public void clearFilter()
        {
            // Empties the filterModel that the report objects were given at creation and receive
            // again through setFilter.
            filterModel.Clear();
        }

        /// <summary>
        /// привязка компонент - то что ввел пользователь в модель фильтра(filterModel) и добавление в справочную структуру свойств отчета
        /// (текущие дата, отшибающая подразделение и должность подписующего сотрудника, код отчета)
        /// </summary>
        public override void bindingComponentToFilterModel()
        {
            // The base entries come first and the entries below follow. Flags are VARCHAR(10);
            // values are VARCHAR(100), except CODEDEPLIST, which is VARCHAR(1000).
            base.bindingComponentToFilterModel();
            /*****По всем ли сотрудникам на всех подразделениях будут расчты*****/
            ColumValueFilterInfo cvf;
            String valueAllSotrFromAllDep;
            // Each helper below only reads controls or fields and writes its out values, so their
            // call order does not change the result.
            createAllSotrAllDepValue(out valueAllSotrFromAllDep);

            /*****Указание на то, что данный расчет проистает НЕ!!! при начислении ЗП*****/
            String valueIsPredPeriodCalc;
            String valueCalcDate;
            // Needs a selected row in the CURDATECALCZP data model, because CALCDATE is read from
            // it before the radio button is checked.
            cretePeriodForCalcInfo(out valueIsPredPeriodCalc, out valueCalcDate);

            /*****Данные по подразделениям*****/
            String valueIsOneDep;
            String valueDep;
            createDepartmantValue(out valueIsOneDep, out valueDep);

            /*****Данные по подразделениям когда их несколько (собираем статистику!)*****/
            String valueIsDepList;
            String valueCodeDepList;
            createDepartmantsCodeListValue(out valueIsDepList, out valueCodeDepList);
            

            /*****Данные по одному сотруднику*****/
            String valueIsOneSotr;
            String valueSotr;
            createSotrudnikValue(out valueIsOneSotr, out valueSotr);

            /*****Данные по нескольким сотрудникам сотрудникам*****/
            String valueIsSotrList;
            String valueSotrList;
            createSotrudniksTabNumsValue(out valueIsSotrList, out valueSotrList);

            /*****Данные по источнику финансирования*****/
            String valueUseSourceFinance;
            String valueSourceFinance;
            createSourceFinanceValue(out valueUseSourceFinance, out valueSourceFinance);

            // Fixed at "NO" on every binding, unlike the "YES" the constructor adds.
            cvf = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cvf.Value = "NO";
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            cvf.Value = valueIsPredPeriodCalc;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            cvf.Value = valueCalcDate;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ISALLSOTRALLDEPCALC", "VARCHAR", 10);
            cvf.Value = valueAllSotrFromAllDep;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ISONEDEPARTMANT", "VARCHAR", 10);
            cvf.Value = valueIsOneDep;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ID_DEPARTMANTS", "VARCHAR", 100);
            cvf.Value = valueDep;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ISDEPARTMANTSLIST", "VARCHAR", 10);
            cvf.Value = valueIsDepList;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("CODEDEPLIST", "VARCHAR", 1000);
            cvf.Value = valueCodeDepList;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ISONESOTRUDNIK", "VARCHAR", 10);
            cvf.Value = valueIsOneSotr;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ID_SOTRUDNIK", "VARCHAR", 100);
            cvf.Value = id_sotrudnik;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ISSOTRUDNIKLIST", "VARCHAR", 10);
            cvf.Value = valueIsSotrList;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("TABNUMLIST", "VARCHAR", 100);
            cvf.Value = valueSotrList;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("USESOURCEFINANCE", "VARCHAR", 10);
            cvf.Value = valueUseSourceFinance;
            filterModel.Add(cvf);

            cvf = new ColumValueFilterInfo("ID_SOURCEFINANCE", "VARCHAR", 100);
            cvf.Value = valueSourceFinance;
            filterModel.Add(cvf);

            //64.Показывать только начисления без УДЕР 
            cvf = new ColumValueFilterInfo("ISONLYNOTPAYD", "VARCHAR", 10);
            if (chWithoutUder.Checked == true)
            {
                cvf.Value = "YES";
            }
            else
            {
                cvf.Value = String.Empty;
            }
            filterModel.Add(cvf);

            //65.Использовать КЕКВ с НУ
            cvf = new ColumValueFilterInfo("USEKEKVSNU", "VARCHAR", 10);
            if (chKekvFromSnu.Checked == true)
            {
                cvf.Value = "YES";
            }
            else
            {
                cvf.Value = String.Empty;
            }
            filterModel.Add(cvf);

            //66.Использовать короткое имя хлзяйственно операции
            cvf = new ColumValueFilterInfo("USESHOTHOZOPNAME", "VARCHAR", 10);
            if (chUseShotHozOpName.Checked == true)
            {
                cvf.Value = "YES";
            }
            else
            {
                cvf.Value = String.Empty;
            }
            filterModel.Add(cvf);
        }
    
        /// <summary>
        /// Вычисление данных по по всем ли сотрудникам на всех подразделениях расчитывается начиссление или будет указан список подразделений в котрых все рабочие получают зарплату
        /// </summary>
        /// <param name="isAllSotrFromAllDep">выходной признак - по всем ли сотрудникам на всех подразделениях будут расчты</param>
        private void createAllSotrAllDepValue(out String isAllSotrFromAllDep)
        {
            // Starts at "NO" and becomes "YES" only for rbtAllSotrFromAllDep, so choosing
            // rbtnAllDepsDorSums or a department option leaves it "NO".
            isAllSotrFromAllDep = "NO";
            if (rbtAllSotrFromAllDep.Checked == true)
            {
                isAllSotrFromAllDep = "YES";
            }
        }

        /// <summary>
        /// Reads no control: USESOURCEFINANCE is always "NO" and ID_SOURCEFINANCE is always "-1".
        /// </summary>
        private void createSourceFinanceValue(out String useSourceFinanceValue, out String id_sourcefinValue)
        {
            useSourceFinanceValue = "NO";
            id_sourcefinValue = "-1";
         
        }

        /// <summary>
        /// Вычисление списка табельных номеров сотрудников
        /// </summary>
        /// <param name="isSotrListValue">выходной признак, указывающий формирование расчетами по списку сотрудников</param>
        /// <param name="tabNumListValue">список табельных номеров</param>
        private void createSotrudniksTabNumsValue(out String isSotrListValue, out String tabNumListValue)
        {
            // Reads no control: the list flag is always "NO" and the list is always the literal
            // "EMPTY".
            isSotrListValue = "NO";
            tabNumListValue = "EMPTY";
        }

        /// <summary>
        /// Вычисление ID Сотрудника, для начисления его зарплаты и состава удержаний
        /// </summary>
        /// <param name="isOneSotrValue">выходной признак, указывающий формирование расчетами по одному сотруднику, или по списку сотрудников</param>
        /// <param name="id_sotrValue">Id сотрудника</param>
        private void createSotrudnikValue(out String isOneSotrValue, out String id_sotrValue)
        {
            // Reads no control: the flag is always "NO" and the out id is always "-1".
            isOneSotrValue = "NO";
            id_sotrValue = "-1";
        }

        /// <summary>
        /// Вычисление данных по указанному списку подраздлений за которые нужно будет составить статистику
        /// </summary>
        /// <param name="isDepListValue">выходной признак формирования отчета по под дареведам, или двтистики деюудержаниям для подразделений</param>
        /// <param name="codeDepListValue">Соформированный список подразделений, разделенный запятой для вставки в запрос по выбору сотрудников нужных подразделений</param>
        private void createDepartmantsCodeListValue(out String isDepListValue, out String codeDepListValue)
        {
            // Defaults to "NO" and "EMPTY". Example: with rbtnDepartmantsCodeList checked and
            // "1,2,3" typed, the result is "YES" and "1,2,3". The text is copied as typed with no
            // trimming or checks, so an empty box still gives "YES" with an empty list. The text
            // is also kept in codedeplist.
            isDepListValue = "NO";
            codeDepListValue = "EMPTY";

            if (rbtnDepartmantsCodeList.Checked == true)
            {
                codedeplist = txtBoxDepartmantsCodeList.Text;
                isDepListValue = "YES";
                codeDepListValue = codedeplist;
            }
        }     

        /// <summary>
        /// Вычисление ID подразделения, для которого представить данные по начислени и удержаниям
        /// </summary>
        /// <param name="isOneDepValue">выходной признак, указывающий формирование расчетами по одному подразделению, или по списку подразделений</param>
        /// <param name="id_depValue">Id подразделения</param>
        private void createDepartmantValue(out String isOneDepValue, out String id_depValue)
        {
            id_depValue = "-1";
            isOneDepValue = "NO";

            // Both conditions are needed: the radio button must be checked and a department must
            // have been picked through txtBoxDepartmants_Click. Without a pick, the result stays
            // "NO" and "-1" even with the button checked. A pick from an earlier run stays in
            // id_departmants and is reused.
            if (RbtnDepartmants.Checked == true && !String.IsNullOrEmpty(id_departmants))
            {
                id_depValue = id_departmants;
                isOneDepValue = "YES";
            }
        }
        /// <summary>
        /// Создание значений переменных для условия где считаем данные из предварительной таблицы(начисленные ЗП до проведения окончательного расчета) 
        /// </summary>
        /// <param name="isPredPeriodCalcValue">выходной признак, указывающий считать данные по ЗП за предыдущий расчетный месяц</param>
        /// <param name="calcDateValue">рассчетная дата для некоторых расчетов</param>
        private void cretePeriodForCalcInfo(out String isPredPeriodCalcValue, out String calcDateValue)
        {
            isPredPeriodCalcValue = "NO";
            // The current payroll calculation date is the default. When rbtnCalcedForPeriod is
            // checked, the text in dtxtBoxDateJournalNak replaces it as typed, with no parsing
            // here.
            DataModel curd = getDataModelForTable("CURDATECALCZP");
            calcDateValue = curd.getSelectedRow()["DCURDATECALCZP"].ToString();
            if (rbtnCalcedForPeriod.Checked == true)
            {
                isPredPeriodCalcValue = "YES";
                calcDateValue = dtxtBoxDateJournalNak.TextValue;
            }

        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Wired in InitializeComponent; builds and shows the report directly from the click.
            doReportWork();
        }

        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow tableRow;
            // Opens a selection over the DEPARTMANTS table that shows NAMEDEP. The box text is set
            // from the returned value either way, but id_departmants changes only when a row comes
            // back, so an earlier ID survives a selection that returns no row.
            txtBoxDepartmants.Text = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out tableRow);
            if (tableRow != null) id_departmants = tableRow["ID_DEPARTMANTS"].ToString();
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns both ReportManager and FileReportSlot pairs, since they were created
            // with this.components, so disposing it releases them before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frs = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.grBoxDataSource = new System.Windows.Forms.GroupBox();
            this.rbtnAllDepsDorSums = new System.Windows.Forms.RadioButton();
            this.chKekvFromSnu = new System.Windows.Forms.CheckBox();
            this.chUseShotHozOpName = new System.Windows.Forms.CheckBox();
            this.rbtAllSotrFromAllDep = new System.Windows.Forms.RadioButton();
            this.txtBoxDepartmantsCodeList = new TextBoxWithButton.TextBoxWithButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.rbtnDepartmantsCodeList = new System.Windows.Forms.RadioButton();
            this.RbtnDepartmants = new System.Windows.Forms.RadioButton();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.chWithoutUder = new System.Windows.Forms.CheckBox();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportDataSet1 = new System.Data.DataSet();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.grBoxDataSource.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            //
            this.buttonsPanel.Location = new System.Drawing.Point(0, 278);
            this.buttonsPanel.Size = new System.Drawing.Size(702, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Controls.Add(this.grBoxDataSource);
            this.workPanel.Size = new System.Drawing.Size(702, 278);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(634, 16);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(572, 16);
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

            this.grBoxDataSource.Controls.Add(this.rbtnAllDepsDorSums);
            this.grBoxDataSource.Controls.Add(this.chKekvFromSnu);
            this.grBoxDataSource.Controls.Add(this.chUseShotHozOpName);
            this.grBoxDataSource.Controls.Add(this.rbtAllSotrFromAllDep);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.txtBoxDepartmants);
            this.grBoxDataSource.Controls.Add(this.rbtnDepartmantsCodeList);
            this.grBoxDataSource.Controls.Add(this.RbtnDepartmants);
            this.grBoxDataSource.Location = new System.Drawing.Point(3, 70);
            this.grBoxDataSource.Name = "grBoxDataSource";
            this.grBoxDataSource.Size = new System.Drawing.Size(696, 199);
            this.grBoxDataSource.TabIndex = 2;
            this.grBoxDataSource.TabStop = false;
            this.grBoxDataSource.Text = "Формировать данными";
            // 
            // rbtnAllDepsDorSums
            // 
            this.rbtnAllDepsDorSums.AutoSize = true;
            this.rbtnAllDepsDorSums.Location = new System.Drawing.Point(9, 54);
            this.rbtnAllDepsDorSums.Name = "rbtnAllDepsDorSums";
            this.rbtnAllDepsDorSums.Size = new System.Drawing.Size(233, 22);
            this.rbtnAllDepsDorSums.TabIndex = 13;
            this.rbtnAllDepsDorSums.TabStop = true;
            this.rbtnAllDepsDorSums.Text = "Зводити суми по підрозділам";
            this.rbtnAllDepsDorSums.UseVisualStyleBackColor = true;
            // 
            // chKekvFromSnu
            // 
            this.chKekvFromSnu.AutoSize = true;
            this.chKekvFromSnu.Location = new System.Drawing.Point(6, 171);
            this.chKekvFromSnu.Name = "chKekvFromSnu";
            this.chKekvFromSnu.Size = new System.Drawing.Size(229, 22);
            this.chKekvFromSnu.TabIndex = 12;
            this.chKekvFromSnu.Text = "Використовувати КЕКВ з НУ";
            this.chKekvFromSnu.UseVisualStyleBackColor = true;
            // 
            // chUseShotHozOpName
            // 
            this.chUseShotHozOpName.AutoSize = true;
            this.chUseShotHozOpName.Location = new System.Drawing.Point(6, 142);
            this.chUseShotHozOpName.Name = "chUseShotHozOpName";
            this.chUseShotHozOpName.Size = new System.Drawing.Size(379, 22);
            this.chUseShotHozOpName.TabIndex = 11;
            this.chUseShotHozOpName.Text = "Використовувати коротку назву господар.операції";
            this.chUseShotHozOpName.UseVisualStyleBackColor = true;
            // 
            // rbtAllSotrFromAllDep
            // 
            this.rbtAllSotrFromAllDep.AutoSize = true;
            this.rbtAllSotrFromAllDep.Checked = true;
            this.rbtAllSotrFromAllDep.Location = new System.Drawing.Point(9, 25);
            this.rbtAllSotrFromAllDep.Name = "rbtAllSotrFromAllDep";
            this.rbtAllSotrFromAllDep.Size = new System.Drawing.Size(169, 22);
            this.rbtAllSotrFromAllDep.TabIndex = 10;
            this.rbtAllSotrFromAllDep.TabStop = true;
            this.rbtAllSotrFromAllDep.Text = "по всім Підрозділам";
            this.rbtAllSotrFromAllDep.UseVisualStyleBackColor = true;
            // 
            // txtBoxDepartmantsCodeList
            // 
            this.txtBoxDepartmantsCodeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBoxDepartmantsCodeList.Location = new System.Drawing.Point(10, 111);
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
            this.rbtnDepartmantsCodeList.Location = new System.Drawing.Point(10, 82);
            this.rbtnDepartmantsCodeList.Name = "rbtnDepartmantsCodeList";
            this.rbtnDepartmantsCodeList.Size = new System.Drawing.Size(495, 22);
            this.rbtnDepartmantsCodeList.TabIndex = 1;
            this.rbtnDepartmantsCodeList.Text = "для списка подразделений (по кодам через запятую. Прмер: 1,2,3)";
            this.rbtnDepartmantsCodeList.UseVisualStyleBackColor = true;
            // 
            // RbtnDepartmants
            // 
            this.RbtnDepartmants.AutoSize = true;
            this.RbtnDepartmants.Location = new System.Drawing.Point(271, 24);
            this.RbtnDepartmants.Name = "RbtnDepartmants";
            this.RbtnDepartmants.Size = new System.Drawing.Size(172, 22);
            this.RbtnDepartmants.TabIndex = 0;
            this.RbtnDepartmants.Text = "лише для Підрозділу";
            this.RbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForSelectJournal.Controls.Add(this.chWithoutUder);
            
            this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
            this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
            this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
            this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
            this.panelForSelectJournal.Name = "panelForSelectJournal";
            this.panelForSelectJournal.Size = new System.Drawing.Size(702, 63);
            this.panelForSelectJournal.TabIndex = 12;
            //
            // chWithoutUder
            // 
            this.chWithoutUder.AutoSize = true;
            this.chWithoutUder.Location = new System.Drawing.Point(285, 31);
            this.chWithoutUder.Name = "chWithoutUder";
            this.chWithoutUder.Size = new System.Drawing.Size(193, 22);
            this.chWithoutUder.TabIndex = 14;
            this.chWithoutUder.Text = "не враховувати виплати";
            this.chWithoutUder.UseVisualStyleBackColor = true;
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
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
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(285, 3);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(295, 22);
            this.rbtnCalcedForPeriod.TabIndex = 11;
            this.rbtnCalcedForPeriod.Text = "Для розрахунку ЗП попередніх місяців";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Checked = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 3);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(209, 22);
            this.rbtnCurrentCalc.TabIndex = 10;
            this.rbtnCurrentCalc.TabStop = true;
            this.rbtnCurrentCalc.Text = "Дані ЗП поточного місяця";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "REPDS"}, new object[] {
            this.reportDataSet});
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\MO5.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // reportDataSet1
            // 
            this.reportDataSet1.DataSetName = "repDS";
            // 
            // SourceFinMO5Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 346);
            this.Name = "SourceFinMO5Form";
            this.Text = "Меморіальний ордер № 5. Попередня інформація.";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.grBoxDataSource.ResumeLayout(false);
            this.grBoxDataSource.PerformLayout();
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).EndInit();
            this.ResumeLayout(false);

        }


        private System.Windows.Forms.GroupBox grBoxDataSource;
        private System.Windows.Forms.RadioButton rbtnDepartmantsCodeList;
        /// <summary>
        /// Shares grBoxDataSource with rbtnDepartmantsCodeList, rbtAllSotrFromAllDep and
        /// rbtnAllDepsDorSums, so only one of these four department options can be checked;
        /// rbtAllSotrFromAllDep starts checked.
        /// </summary>
        private System.Windows.Forms.RadioButton RbtnDepartmants;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmantsCodeList;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private System.Windows.Forms.Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        /// <summary>
        /// Grouped in panelForSelectJournal with rbtnCurrentCalc, which starts checked; when this
        /// is checked, CALCDATE comes from the typed date instead of the data model.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnCalcedForPeriod;
        private System.Windows.Forms.RadioButton rbtnCurrentCalc;

        private System.Windows.Forms.RadioButton rbtAllSotrFromAllDep;

        #endregion

        /// <summary>
        /// Drives ISONLYNOTPAYD: "YES" when checked, otherwise an empty string.
        /// </summary>
        private System.Windows.Forms.CheckBox chWithoutUder;
        /// <summary>
        /// Checked makes doReportWork run the per-department summary report instead of the main
        /// one.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnAllDepsDorSums;
        /// <summary>
        /// Drives USEKEKVSNU: "YES" when checked, otherwise an empty string.
        /// </summary>
        private System.Windows.Forms.CheckBox chKekvFromSnu;
        /// <summary>
        /// Drives USESHOTHOZOPNAME: "YES" when checked, otherwise an empty string.
        /// </summary>
        private System.Windows.Forms.CheckBox chUseShotHozOpName;
        /// <summary>
        /// Report manager for the summary report, passed to ReportSourceFinMO5Dep together with
        /// reportDataSet1.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        /// <summary>
        /// Data set handed to the summary report object; the main report gets reportDataSet
        /// instead.
        /// </summary>
        public DataSet reportDataSet1;
    }
}
