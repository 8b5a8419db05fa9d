/*
 * Runs the employee card. The common tab shows the employee's own fields and the salary in force
 * on the current calculation date. The other tabs move one shared grid between per-employee detail
 * models: one-off and constant accruals, privileges, timesheets, seniority, advances and
 * indexation. The history and current-calculation tabs instead fill a separate grid from the
 * accrual journal or from an in-memory wage calculation. The load handler loads most detail models
 * on a background thread and joins it before returning, and every tab change goes through
 * getDetailDataModelForSotrudnikTabControl. Buttons on the common tab open modal calculation
 * dialogs, recompute a past timesheet month, or rewrite the funding source in the journal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.WC.Indexsationwages;

namespace Talnovio.WC.Sotrudnik
{
    /// <summary>
    /// Перечень закладок, на которых могут отбражатсья таблицы
    /// </summary>
    class SotrudnikTabs
    {
        /// <summary>
        /// The values match the order in which the designer adds the pages to sotrudnikTabControl,
        /// so they are compared directly with SelectedIndex. Index 5 is the "Накопичення" page,
        /// which this class names HISTORY_CALC. Moving a page in the designer would require
        /// renumbering these constants.
        /// </summary>
        public const int COMMON_PROPERTIES = 0;
        public const int ONCE = 1;
        public const int CONSTANT = 2;
        public const int PRIVILRGIES = 3;
        public const int TABELS = 4;
        public const int HISTORY_CALC = 5;
        public const int CALC = 6;
        public const int EXP = 7;
        public const int PREPAYMENT = 8;
        public const int INDEXATION = 9;
    }

    public partial class SotrudnikAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        /// <summary>
        /// Модель данных для формирования таблицы разовых начислений
        /// </summary>
        private DataModel oncechDM;

        /// <summary>
        /// Модель данных для формирования таблицы постоянных начислений
        /// </summary>
        private DataModel constantchDM;

        /// <summary>
        /// Модель данных для формирования таблицы привилегий по подоходному налогу
        /// </summary>
        private DataModel privilegeDM;

        /// <summary>
        /// Модель данных для формирования таблицы табелей учета рабочего времени
        /// </summary>
        private DataModel tabelDM;


        /// <summary>
        /// Модель данных для формирования таблицы журнала расчетов
        /// </summary>
        private DataModel journalnakDM;
        /// <summary>
        /// Модель данных для формирования таблицы выслуг
        /// </summary>
        private DataModel experienceDM;

        /// <summary>
        /// Модель данных для формирования таблицы авансов
        /// </summary>
        private DataModel prepaymentDM;
        
        /// <summary>
        /// Модель данных для формирования таблицы индексации
        /// </summary>
        private DataModel indexsationDM;

        /// <summary>
        /// Поток для загрузки зависимых таблиц из БД  
        /// </summary>
        Thread sThread = null;
        
        /// <summary>
        /// Таблица для отображения журнала начислений по выбранному работнику
        /// </summary>
        private DataGridView dgv;
        
        /// <summary>
        /// Множество для обхода задачи расчета за месяц
        /// </summary>
        Talnovio.DataModels.DataSetForWageCalc dataSetForWageCalc;

        /// <summary>
        /// Текущая дата ведения табелей учета рабочего времени
        /// </summary>
        string curTabelDate;

        /// <summary>
        /// Дата заданного расчета
        /// </summary>
        string calcDateValue;

        public SotrudnikAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Начальные значения компонентов диалогового окна 
        /// </summary>
        private void setBegValueCompState()
        {
            // An empty filter string means setUpBinding applies no period restriction on the
            // constant-accrual tab.
            currentGridFilterString = "";

            rbtnPeriodData.Checked = true;
            // The period starts on the first day of the month five months before the calculation
            // date and ends on the first day of the month after it. For example, DATER 15.03.2020
            // gives a start of 01.10.2019 and an end of 01.04.2020.
            DateTime calcdate = dataSetForWageCalc.DATER;
            DateTime calcdateafter = calcdate.AddMonths(1);
            int begDateM = calcdate.AddMonths(-5).Month;
            int begDateY = calcdate.Year;
            // AddMonths(-5) crosses into the previous year for calculation months January to May.
            // In that case the start year is lowered by one, so the month 10 above is paired with
            // 2019 and not 2020.
            if (calcdate.AddMonths(-5).Year < begDateY)
            {
                begDateY -= 1;
            }

            // Both bounds are written as dd.MM.yyyy text because the date boxes and the filters
            // built from them take strings.
            string begPeriodDate = "01." + begDateM.ToString("00") + "." + begDateY.ToString();
            string endPeriodDate = "01." + calcdateafter.Month.ToString("00") + "." + calcdateafter.Year.ToString();

            dtxtBoxBegPeriod.TextValue = begPeriodDate;
            dtxtBoxEndPeriod.TextValue = endPeriodDate;
        }

        /// <summary>
        /// Начальные значения видимости компонентов диалогового окна 
        /// </summary>
        private void setBegVisibleCompState()
        {
            // The period controls stay hidden until the constant-accrual or timesheet tab is
            // opened, because otherTabsClickAction shows them only for those two tabs.
            setVisibleCompForPeriodFilter(false);
        }

        /// <summary>
        /// Установить видимость компонентов для установики фильтра дат
        /// </summary>
        /// <param name="val">Значение для доступа к свойству Visible компонента </param>
        private void setVisibleCompForPeriodFilter(bool val)
        {
            // The six period-filter controls are always shown or hidden together. The month filter
            // group for the history tab is toggled separately by
            // getDetailDataModelForSotrudnikTabControl.
            this.rbtnAsllData.Visible = val;
            this.rbtnPeriodData.Visible = val;
            this.lblEndPeriod.Visible = val;
            this.dtxtBoxBegPeriod.Visible = val;
            this.dtxtBoxEndPeriod.Visible = val;
            this.btnApplyFiltr.Visible = val;
        }

        /// <summary>
        /// Загрузка зависимых моделей в отдельном потоке
        /// </summary>
        private void startLoadDataInThread()
        {
            // The load handler continues with the tab setup right after Start and joins the thread
            // at its end.
            sThread = new Thread(this.ThreadProcSafe);
            sThread.Start();
           
        }

        /// <summary>
        /// Загрузка зависимых таблиц 
        /// </summary>
        private void loadDataInThread()
        {
            // The chain ThreadProcSafe → loadDataInThread → loadDependedDataModels runs on the
            // background thread. It only calls loadData on the models and does not touch any form
            // control.
            loadDependedDataModels();
        }

        private void ThreadProcSafe()
        {
            this.loadDataInThread();
        }

        delegate void ForLoadDataCallback();


        /// <summary>
        /// Загрузка зависимых таблиц из БД
        /// </summary>
        private void loadDependedDataModels()
        {
            // constantchDM is missing from this list because createDependedDataModel loads it as
            // soon as it is built. Each model received its own connection from getNewConnection
            // when it was created.
            oncechDM.loadData();
            privilegeDM.loadData();
            tabelDM.loadData();
           
            journalnakDM.loadData();
            experienceDM.loadData();
            prepaymentDM.loadData();
            indexsationDM.loadData();
        }

        /// <summary>
        /// Создание дополнительных моделей данных для работы со вложенными модальными
        /// окнами до тех пор пока не заработает модальность и не исчезнет необходимость 
        /// создавать все модели данных до загрузки набора данных из бд
        /// </summary>
        private void createDependedDataModel(ref DataModel dataModel,
            IManagerCoordinationSystem mCoordSys, 
            string idMasterTable, 
            ref System.Collections.ArrayList error,
            ref AutorisationSystem autoSys)
        {
            //Начисления разовые
            SqlTxts sqlTxt = new OncechSqlTxts(mCoordSys.getManagerConnectionSystem(), "ONCECH");
            // Every detail model is keyed by the ID_SOTRUDNIK column and the given master id, so
            // it holds only this employee's rows. The model gets a fresh connection, and any
            // connection errors are appended to the shared error list.
            oncechDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "ONCECH", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
           

            //начисления постоянные
            sqlTxt = new ConstantchSqlTxts(mCoordSys.getManagerConnectionSystem(), "CONSTANTCH");
            constantchDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "CONSTANTCH", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            // The constant-accrual model is loaded right away. During Load, showConstnach reads it
            // on the UI thread before the background loader is joined.
            constantchDM.loadData();

            //привилегии
            sqlTxt = new PrivilegeSqlTxts(mCoordSys.getManagerConnectionSystem(), "PRIVILEGE");
            privilegeDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "PRIVILEGE", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
           
            // The timesheet model is created through the same helper that
            // setAndApllyFilterModelForDependedTable uses to rebuild it. It gets its DATEGRAPH
            // period filter before the background thread loads it, so the first load already
            // respects the period boxes.
            createTabelDataModel(mCoordSys, idMasterTable, ref error, ref autoSys);
            setFilterModel(ref tabelDM);
            

            //журнал начислений
            sqlTxt = new JournalnakSqlTxts(mCoordSys.getManagerConnectionSystem(), "JOURNALNAK");
            journalnakDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "JOURNALNAK", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
           
            //Вислуги
            sqlTxt = new ExperienceSqlTxts(mCoordSys.getManagerConnectionSystem(), "EXPERIENCE");
            experienceDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "EXPERIENCE", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);

            //Аванс
            sqlTxt = new PrepaymentforsotrSqlTxts(mCoordSys.getManagerConnectionSystem(), "PREPAYMENTFORSOTR");
            prepaymentDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "PREPAYMENTFORSOTR", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);

            //Индексация
            sqlTxt = new IndexsationwagesSqlTxts(mCoordSys.getManagerConnectionSystem(), "INDEXSATIONWAGES");
            indexsationDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "INDEXSATIONWAGES", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
                
        }

        /// <summary>
        /// Создание  модельки для таблицы табелей
        /// </summary>
        /// <param name="mCoordSys">Менеджер согласования</param>
        /// <param name="idMasterTable">Идентификатор сотрудника</param>
        /// <param name="error">Массив возникших ошибок</param>
        /// <param name="autoSys">Авторизация </param>
        private void createTabelDataModel(IManagerCoordinationSystem mCoordSys, 
            string idMasterTable, ref System.Collections.ArrayList error, ref AutorisationSystem autoSys)
        {
            //табель рабочего времени
            SqlTxts sqlTxt = new TabelSqlTxts(mCoordSys.getManagerConnectionSystem(), "TABEL");
            tabelDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "TABEL", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
        }


        /// <summary>
        /// Создание дополнительных моделей данных для работы со вложенными модальными
        /// окнами до тех пор пока не заработает модальность и не исчезнет необходимость 
        /// создавать все модели данных до загрузки набора данных из бд
        /// </summary>
        public static void createDependedDataModel(ref DataModel dataModel,
            IManagerCoordinationSystem mCoordSys, 
            string idMasterTable,
            ref AutorisationSystem autoSys)
        {
            
            // This static counterpart builds the same eight models into locals, using its own
            // error list. It calls loadData on each one right after creating it, except the
            // indexation model, and everything runs on the calling thread.
            DataModel oncechDM, constantchDM, privilegeDM, tabelDM,  journalnakDM,
                experienceDM,  prepaymentDM,  indexsationDM;
            System.Collections.ArrayList error = new ArrayList();

            //Начисления разовые
            SqlTxts sqlTxt = new OncechSqlTxts(mCoordSys.getManagerConnectionSystem(), "ONCECH");
            oncechDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "ONCECH", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            oncechDM.loadData();

            //начисления постоянные
            sqlTxt = new ConstantchSqlTxts(mCoordSys.getManagerConnectionSystem(), "CONSTANTCH");
            constantchDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "CONSTANTCH", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            constantchDM.loadData();

            //привилегии
            sqlTxt = new PrivilegeSqlTxts(mCoordSys.getManagerConnectionSystem(), "PRIVILEGE");
            privilegeDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "PRIVILEGE", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            privilegeDM.loadData();

            //табель рабочего времени
            sqlTxt = new TabelSqlTxts(mCoordSys.getManagerConnectionSystem(), "TABEL");
            tabelDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "TABEL", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            tabelDM.loadData();

            //журнал начислений
            sqlTxt = new JournalnakSqlTxts(mCoordSys.getManagerConnectionSystem(), "JOURNALNAK");
            journalnakDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "JOURNALNAK", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            journalnakDM.loadData();

            //Вислуги
            sqlTxt = new ExperienceSqlTxts(mCoordSys.getManagerConnectionSystem(), "EXPERIENCE");
            experienceDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "EXPERIENCE", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            experienceDM.loadData();
            
            //Аванс
            sqlTxt = new PrepaymentforsotrSqlTxts(mCoordSys.getManagerConnectionSystem(), "PREPAYMENTFORSOTR");
            prepaymentDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "PREPAYMENTFORSOTR", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);
            prepaymentDM.loadData();

            //Индексация
            sqlTxt = new IndexsationwagesSqlTxts(mCoordSys.getManagerConnectionSystem(), "INDEXSATIONWAGES");
            indexsationDM = new DataModel("ID_SOTRUDNIK", idMasterTable, "INDEXSATIONWAGES", sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref error), ref autoSys);

        }

        #region Переопределяемые методы
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The order matters: the base prepares the row, the lookup links are filled from the
            // database, the components are set up, and only then is each component bound to the
            // active row.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, 
            int numRow, string idMasterTable)
        {
            // This overload, which takes a master id, produces no form. Detail editors come from
            // the two-argument createAddForm instead.
            return null;
        }

        protected override Form createAddEditForm(DataModel dm, int numRow) {
            // The common tab (index 0) has no detail grid, so no add or edit form is offered
            // there. Every other tab delegates to createAddForm.
            if (this.sotrudnikTabControl.SelectedIndex != 0) {
                return this.createAddForm(dm, numRow);
            }
            else {
                return null;
            } 
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            forOneTableAddEditBaseForm forPD = null;

            // Case numbers follow SotrudnikTabs. Tabs 5 and 6 have no case, so forPD stays null
            // and nothing opens for the read-only history and calculation views.
            switch (sotrudnikTabControl.SelectedIndex)
            {
                case 1:
                    forPD = new OncechAddEditForm(oncechDM, numRow, managerCoordinationSystem);
                    break;
                case 2:
                    forPD = new ConstantchAddEditForm(constantchDM, numRow, managerCoordinationSystem);
                    break;
                case 3:
                    forPD = new PrivilegeAddEditForm(privilegeDM, numRow, managerCoordinationSystem);
                    break;
                case 4:
                    forPD = new TabelAddEditForm(tabelDM, numRow, managerCoordinationSystem);
                    break;
                //case 5 стоит закладка для журнала начислений и вывода его не редактирования
                //case 6 стоит закладка для текущего расчета и вывода его не редактирования
                case 7:
                    forPD = new ExperienceAddEditForm(experienceDM, numRow, managerCoordinationSystem);
                    break;
                case 8:
                    // RECINDICATION is compared as text. "0" or empty (a new row) opens the editor
                    // with the last flag true. Any other value shows the warning and opens the
                    // form with false. prepaymentDM must have a selected row at this point.
                    string advanceState = prepaymentDM.getSelectedRow()["RECINDICATION"].ToString();
                    if (advanceState == "0" || advanceState.Length == 0)
                    {
                        forPD = new Talnovio.WC.Prepayment.PrepaymentdetAddEditForm(prepaymentDM, numRow, 
                        (Talnovio.ManagerCoordination.ManagerCoordinationSystem)managerCoordinationSystem, false, true);
                    }
                    else
                    {
                        MessageBox.Show("Документ проведен - редактировать запись запрещено!");
                        forPD = new Talnovio.WC.Prepayment.PrepaymentdetAddEditForm(prepaymentDM, numRow, 
                        (Talnovio.ManagerCoordination.ManagerCoordinationSystem)managerCoordinationSystem, false,false);
                    }
                    
                    break;
                case 9:
                    forPD = new Talnovio.WC.Indexsationwages.IndexsationwagesAddEditForm(indexsationDM, numRow, managerCoordinationSystem);
                    break;
            }
            return forPD;
        }

        protected override DataModel getWorkingDataModel()
        {
            // detailDataModel is the model that switchDetailDataModel attached to the currently
            // selected tab.
            return detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        #endregion

        /// <summary>
        /// Установка зависимой модели данных для отображения 
        /// в представлении в соответствии с активной вкладкой
        /// </summary>
        private void getDetailDataModelForSotrudnikTabControl()
        {
            // All filter controls are hidden first, and each branch below shows only the ones its
            // tab needs.
            setVisibleCompForPeriodFilter(false);
            this.filterForNakGroupBox.Visible = false;

            if (sotrudnikTabControl.SelectedIndex == SotrudnikTabs.COMMON_PROPERTIES)
            {
                // On the common tab the form manager runs without a grid, and the salary labels
                // are refreshed instead.
                formManager.changeState(OneTableViewBaseForms.FormManagerStates.WITHOUTGRID);
                firstDbGrid.Visible = false;
                showConstnach();
            }
            else
            {
                // Every other tab uses the filtered grid state. The calculation and history tabs
                // then swap in the separate dgv grid rather than firstDbGrid.
                formManager.changeState(OneTableViewBaseForms.FormManagerStates.FILTRED);
                
                if (sotrudnikTabControl.SelectedIndex == SotrudnikTabs.CALC)
                {
                    calcTabsClickAction();
                }
                else if (sotrudnikTabControl.SelectedIndex == SotrudnikTabs.HISTORY_CALC)
                {
                    filterForNakGroupBox.Visible = true;
                    this.isDaterNakChBox.Checked = true;
                    // The history tab opens on the month before the current calculation date,
                    // searched by DATER. For example, a calculation date of 01.05.2020 selects
                    // 01.04.2020. getCurDateCalZP is queried once for each of the two values.
                    DateTime curMonth = this.getCurDateCalZP().AddMonths(-1);
                    this.monthNakDTxtBox.TextValue = curMonth.ToShortDateString();
                    DateTime curPrevMonth = this.getCurDateCalZP().AddMonths(-1);
                    getNakTabsClickAction(curPrevMonth, this.isDaterNakChBox.Checked);
                }
                else
                {
                    otherTabsClickAction();
                }
            }
        }

        /// <summary>
        /// Отобразить действующий на данный момент оклад и составляющие его начисления (4.8.2.17)
        /// </summary>
        private void showConstnach()
        {
            // These placeholders stay on screen when no TYPEGROUPSNU row has NTYPEGROUPSNU 1 or 9.
            lblCodeValue.Text = "не задан";
            lblSumValue.Text = "0,00";

            DataModel tgrDM = getDataModelForTable("TYPEGROUPSNU");
            // This takes the accrual groups whose NTYPEGROUPSNU is 1 or 9, read from the cached
            // TYPEGROUPSNU model.
            DataRow[]  drGroups = tgrDM.getDataSource().Tables["TYPEGROUPSNU"].Select("(NTYPEGROUPSNU in(1,9))");
            if ( drGroups.Length > 0) {
                DataModel snuDM = getDataModelForTable("SNU");
                DataRow[] drs;
                // At most two groups are used. With one group the SNU rows are matched by
                // equality, and with two or more only the first two ids go into the IN list. The
                // SNU rows are sorted by CODESNU.
                if (drGroups.Length == 1) {
                    drs =  snuDM.getDataSource().Tables["SNU"].Select("(GROUPSNU=" + drGroups[0]["ID_TYPEGROUPSNU"] + ")","CODESNU");
                }
                else {
                    drs = snuDM.getDataSource().Tables["SNU"].Select("(GROUPSNU in(" 
                        + drGroups[0]["ID_TYPEGROUPSNU"] + "," 
                        + drGroups[1]["ID_TYPEGROUPSNU"] + "))", 
                           "CODESNU");
                }

                // The labels are emptied only once at least one group exists, because the loop
                // below appends one line per accrual.
                lblCodeValue.Text = string.Empty;
                lblSumValue.Text = string.Empty;

                foreach (DataRow dr in drs)
                {
                    DataModel DMbuf = this.constantchDM;
                    // A constant accrual counts when its period covers calcDateValue. For example,
                    // with 01.05.2020, a row running from 01.01.2020 to 31.12.2020 matches, while
                    // one that ended on 30.04.2020 does not.
                    StringBuilder sB = new StringBuilder("((BEGINDATE<='" +
                        calcDateValue +
                        "') and (" +
                        "(ENDDATE>='" + calcDateValue + "')" +
                        ") and (ID_SNU=" + dr["ID_SNU"] +"))");
                    DataRow[] drCC = DMbuf.getDataSource().Tables[DMbuf.TableName].Select(sB.ToString(),"CODESNU");
                    if (drCC.Length > 0)
                    {
                        for (int ii = 0; ii < drCC.Length; ii++) 
                        {
                            string procent = string.Empty;
                            try
                            {
                                procent = drCC[ii]["PROCENTVALUE"].ToString();
                                // A positive integer percent is formatted for display. Zero, a
                                // negative value, or text that int.TryParse rejects (such as a
                                // fractional value) falls back to 100. An empty PROCENTVALUE keeps
                                // the empty string, so the label shows "()".
                                if (!string.IsNullOrEmpty(procent))
                                {
                                    int procentValue = 0;
                                    int.TryParse(procent,out procentValue);
                                    if (procentValue > 0)
                                    {
                                        procent = procentValue.ToString("0,00");
                                    }
                                    else
                                    { 
                                        procent = "100"; 
                                    }
                                }
                            }
                            catch
                            {
                                procent = "100";
                            }
                            // Each accrual appends one line to both labels, keeping the code lines
                            // and sum lines in step. A percent-only accrual (the seniority allowance
                            // that Перерахунок вислуги років writes) has no sum and shows 0,00.
                            lblCodeValue.Text += dr["CODESNU"].ToString() + "\n";
                            // The `as double?` conversion yields null when SUMAVALUE is DBNull or
                            // not boxed as a double. The ?? then makes the sum 0.
                            lblSumValue.Text += ((drCC[ii]["SUMAVALUE"] as double?) ?? 0).ToString("0,00") + "(" +
                                procent + "%)\n";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Действия для закладок с просмотром данных зависимых таблиц.
        /// Для закладок "постоянные начисления" и "табели" отображается фильтр периода
        /// </summary>
        private void otherTabsClickAction() {
            // Only the constant-accrual and timesheet tabs use the period filter, so only they
            // reveal its controls.
            if (sotrudnikTabControl.SelectedIndex == SotrudnikTabs.CONSTANT ||
                    sotrudnikTabControl.SelectedIndex == SotrudnikTabs.TABELS)
            {
                setVisibleCompForPeriodFilter(true);
            }
            // The single shared firstDbGrid is moved onto the selected page. The model is switched
            // before configDbGrid, so the grid is configured from the new tab's model.
            firstDbGrid.Parent = sotrudnikTabControl.TabPages[sotrudnikTabControl.SelectedIndex];
            switchDetailDataModel();
            firstDbGrid.Visible = true;
            configDbGrid();
        }

        /// <summary>
        /// Применение определенного фильтра к представлению 
        /// </summary>
        protected override void setUpBinding()
        {
            // The constant-accrual tab is filtered in memory with the string built by
            // changeCurrentFilterString. Every other tab uses the base binding. The values are
            // copied into locals because applyFilter takes them by ref.
            if (sotrudnikTabControl.SelectedIndex == SotrudnikTabs.CONSTANT)
            {
                DataModel dm = detailDataModel;
                DataGridView dgw = firstDbGrid;
                string filterStr = currentGridFilterString;
                ForOneTableViewFilterBaseForm.applyFilter(ref dm, ref dgw, filterStr);
            }
            else
            {
                base.setUpBinding();
            }
        }


        /// <summary>
        /// This holds the in-memory filter for the constant-accrual grid. It is set by
        /// changeCurrentFilterString and read by setUpBinding, and an empty value means no period
        /// restriction.
        /// </summary>
        private string currentGridFilterString = "";

        /// <summary>
        /// Переключение активной модели данных в зависимости от выбранной вкладки
        /// закладка["История расчетов"] 5
        /// закладка["Текущий расчет"] 6
        /// являются информационными.Для них не требуется модель данных
        /// </summary>
        private void switchDetailDataModel()
        {
            // The filter string is rebuilt on every switch. For tabs other than CONSTANT this
            // resets it to empty.
            changeCurrentFilterString(sotrudnikTabControl.SelectedIndex);

            switch (sotrudnikTabControl.SelectedIndex)
            { 
                case SotrudnikTabs.ONCE:
                    detailDataModel = oncechDM;
                    break;
                case SotrudnikTabs.CONSTANT:
                    // This repeats the call made above with the same tab number, so it produces
                    // the same filter string.
                    changeCurrentFilterString(SotrudnikTabs.CONSTANT);
                    detailDataModel = constantchDM;
                    break;
                case SotrudnikTabs.PRIVILRGIES:
                    detailDataModel = privilegeDM;
                    break;
                case SotrudnikTabs.TABELS:
                    detailDataModel = tabelDM;
                    break;
                // History and calculation (CALC has no case) leave detailDataModel pointing at the
                // previous tab's model, since those tabs display dgv rather than the model grid.
                case SotrudnikTabs.HISTORY_CALC:
                    break;
                case SotrudnikTabs.EXP:
                    detailDataModel = experienceDM;
                    break;
                case SotrudnikTabs.PREPAYMENT:
                    detailDataModel = prepaymentDM;
                    break;
                case SotrudnikTabs.INDEXATION:
                    detailDataModel = indexsationDM;
                    break;
            }
        }

        private void setAndApllyFilterModelForDependedTable(
            ref DataModel dependedDataModelForFilter)
        {
            // Only the timesheet model reacts here. Any other model passes through unchanged.
            if (dependedDataModelForFilter.TableName == "TABEL")
            {
                // In period mode the DATEGRAPH filter is refilled from the date boxes, and the
                // existing model is reloaded.
                if (!rbtnAsllData.Checked)
                {
                    //залить фильтр и применить его
                    setFilterModel(ref dependedDataModelForFilter);
                    dependedDataModelForFilter.reLoadData();
                }
                else
                {
                    //переформировать и перезагрузить табели
                    ArrayList error = new ArrayList();
                    // In "all data" mode the timesheet model is rebuilt without a filter and then
                    // loaded. The new instance replaces the tabelDM field, not the model passed by
                    // ref.
                    AutorisationSystem autoSys = dataModel.getAutorisationSystem();
                    string idMasterTable =  detailDataModel.IdMainTable;
                    createTabelDataModel(managerCoordinationSystem, idMasterTable, ref error, ref autoSys);
                    tabelDM.loadData();
                }
            }
        }

        /// <summary>
        /// Устаноаить заданный фильтр для указанной модели данных
        /// </summary>
        /// <param name="dependedDataModelForFilter"></param>
        private void setFilterModel(ref DataModel dependedDataModelForFilter)
        {
            string begDate, endDate;
            createPeriodForFilter(out begDate, out endDate);

            // A fresh, empty filter model is built so that earlier conditions do not carry over.
            // Only DATEGRAPH is set, as a BETWEEN on the two period boxes, and the values stay as
            // the boxes' text.
            FilterModel curFilterTabels = dependedDataModelForFilter.getSqlTxts().createEmptyFilterModel();
            curFilterTabels["DATEGRAPH"].LessValue = begDate;
            curFilterTabels["DATEGRAPH"].GreaterValue = endDate;
            curFilterTabels["DATEGRAPH"].SqlOperation = SqlOperations.BETWEEN;
            //применяем фильтрацию
            dependedDataModelForFilter.setFilterModel(curFilterTabels);
        }

        /// <summary>
        /// Формировать и установить текущее значение фильтра для выбранной
        /// закладки
        /// </summary>
        /// <param name="tabNum"></param>
        private void changeCurrentFilterString(int tabNum)
        {
            currentGridFilterString = "";
            if (tabNum == SotrudnikTabs.CONSTANT)
            {
                // The string is built only in period mode. Once "all data" is chosen it stays
                // empty.
                if (!rbtnAsllData.Checked)
                {
                    string begDate, endDate;
                    createPeriodForFilter(out begDate, out endDate);
                    DateTime begDateTime = DateTime.Parse(begDate);
                    DateTime endDateTime = DateTime.Parse(endDate);

                    // Each OR pair reduces to the weaker bound, so for a start date no later than
                    // the end date a row is kept when BEGINDATE <= end and ENDDATE >= start, which
                    // is the overlap test. For example, with 01.10.2019–01.04.2020, a row running
                    // 01.03.2020–31.12.2020 is kept. DateTime.Parse throws if a box holds text it
                    // cannot read as a date.
                    currentGridFilterString = "("
                        + "(BEGINDATE<='" + begDateTime + "') or (BEGINDATE<='" + endDateTime + "'))  and ("
                        + "(ENDDATE>='" + begDateTime + "') or (ENDDATE>='" + endDateTime + "'))  "
                        + "";
                }
            }
        }

        /// <summary>
        /// Возвращает форматированные строковые значения дат начала и конца периода фильтра
        /// </summary>
        /// <param name="begDate"></param>
        /// <param name="endDate"></param>
        private void createPeriodForFilter(out string begDate, out string endDate)
        {
            // The raw text of the date boxes is returned without any validation.
            begDate = dtxtBoxBegPeriod.TextValue;
            endDate = dtxtBoxEndPeriod.TextValue;
        }

        #region  Блок кодов работы с представлением журнала начислений
        /// <summary>
        /// Действия для закладки провести расчет 
        /// </summary>
        private void calcTabsClickAction()
        {
            // The calculation runs first, then its result is bound to dgv, then the columns are
            // set up for the calculation layout (useSFin true).
            calcSotrudnikTest();
            createDataSourceAndApplyForGrid();
            confirmGridForSotrudnikColums(true);

            if (getOptionValue("NEWTEST").ToString() == "YES")
            {
                MessageBox.Show("ШЕДЕВРАЛЬНО!");
            }

            // After display, the employee's rows are cleared from the seven tables of the shared
            // calculation set, so they do not remain there for the next calculation.
            this.dataSetForWageCalc.dSWageCalc.Tables["TABEL"].Rows.Clear();
            this.dataSetForWageCalc.dSWageCalc.Tables["JOURNALCALCZP"].Rows.Clear();
            this.dataSetForWageCalc.dSWageCalc.Tables["PRIVILEGE"].Rows.Clear();
            this.dataSetForWageCalc.dSWageCalc.Tables["CONSTANTCH"].Rows.Clear();
            this.dataSetForWageCalc.dSWageCalc.Tables["ONCECH"].Rows.Clear();
            this.dataSetForWageCalc.dSWageCalc.Tables["JOURNALNAK"].Rows.Clear();
            this.dataSetForWageCalc.dSWageCalc.Tables["SOTRUDNIK"].Rows.Clear();

            // dgv is moved onto whichever page is selected, so the same grid serves both the
            // calculation and history tabs.
            dgv.Parent = sotrudnikTabControl.TabPages[sotrudnikTabControl.SelectedIndex];
            dgv.Visible = true;
        }

        /// <summary>
        /// Действия для закладки История расчетов
        /// </summary>
        private void getNakTabsClickAction(DateTime month, bool isDater)
        {
            // The checkbox picks which journal date column the SQL compares: DATER when it is
            // checked, DATEU when it is not. The name is concatenated into the query text, so only
            // these two values reach it.
            string keyDate = "DATER"; 
            if (isDater)
            {
                keyDate = "DATER";
            }
            else
            {
                keyDate = "DATEU";
            }

            // The journal rows for the month are loaded, and the columns are set up for the
            // journal layout (useSFin false).
            createDataSourceAndApplyForGridFromNak(month, keyDate);
            confirmGridForSotrudnikColums(false);

            dgv.Parent = sotrudnikTabControl.TabPages[sotrudnikTabControl.SelectedIndex];
            dgv.Visible = true;
        }

        /// <summary>
        /// Обработка зависимосии отображения данных таблицы журнала расчетов
        /// </summary>
        /// <param name="useSFin">
        /// true - отобразить данные из множества для выполнения расчетов
        /// false - отобразить данные  журнала начислений</param>
        private void confirmGridForSotrudnikColums(bool useSFin)
        {
            // Column headers and visibility for dgv come from the calculation set, and useSFin
            // selects between its two layouts.
            dataSetForWageCalc.configGridColumsDataSetForVisualisationJournalcalc(ref dgv, useSFin);
        }

        /// <summary>
        /// Подготовка к расчету заработной платы
        /// </summary>
        private void calcSotrudnikTest()
        {
            // The employee row and its timesheet, constant, one-off, journal and privilege models
            // are copied into the shared calculation set before WageCalc reads it.
            this.dataSetForWageCalc.addSotrudnikForCondition(ref dataModel, ref tabelDM, ref constantchDM, ref oncechDM, ref journalnakDM, ref privilegeDM);

            // The key column is named ID_ plus the master table name, for example ID_SOTRUDNIK. If
            // it does not parse, id_S stays 0, while calcZP still receives the original text.
            string id_Sotrudnik = dataModel.getSelectedRow()["ID_"+dataModel.TableName].ToString();
            int id_S = 0;
            int.TryParse(id_Sotrudnik, out id_S);
            WageCalc ja = new WageCalc(ref this.dataSetForWageCalc, id_S);
            ja.calcZP(id_Sotrudnik);
        }

        /// <summary>
        /// Отображение данных из множества для заданного сотрудника
        /// </summary>
        private void createDataSourceAndApplyForGrid()
        {
            string id_Sotrudnik = dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString();
           
            // The grid shows the JOURNALCALCEDZP table of the visualisation set that was built for
            // this employee.
            dgv.DataSource = dataSetForWageCalc.getDataSetForVisualisationJournalcalc(id_Sotrudnik);
            dgv.DataMember = "JOURNALCALCEDZP";

            dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Отображение данных журнала начислений для заданного сотрудника
        /// </summary>
        /// <param name="month">месяц отбора</param>
        /// <param name="nameFieldDateFromNak">поле даты для отбора</param>
        private void createDataSourceAndApplyForGridFromNak(DateTime month, string nameFieldDateFromNak)
        {
            string id_Sotrudnik = dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString();
            // The grid is bound to the JOURNALNAK table that getNakFromMonth rebuilds in
            // side-by-side form.
            dgv.DataSource = getNakFromMonth(month, id_Sotrudnik, nameFieldDateFromNak);
            dgv.DataMember = "JOURNALNAK";

            dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
        }

        private DataSet getNakFromMonth(DateTime dateTime, string idSotr, string fieldNameForDate)
        {
            // The method builds a two-sided table for one employee and one journal date. Codes
            // above 2000 fill the N columns (DATEUN, CODEN, NAMEN, SN), and codes up to 2000 fill
            // the U columns (DATEUU, CODEU, NAMEU, SU). Each side ends with a total row.
            ArrayList error = new ArrayList();
            FbConnection fbc = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref error);
            FbDataAdapter fbda = new FbDataAdapter();
            fbc.Open();
            FbCommand fbcom = new FbCommand();
            fbcom.Connection = fbc;
            fbcom.Transaction = fbc.BeginTransaction();
            fbcom.CommandText = " select jczp.dateu as DATEUN, jczp.codesnu as CODEN, sn.namesnu as NAMEN, jczp.workdays as WORKDAYS, jczp.s as SN,   " +
                "    (cast(null as date)) as DATEUU,  " +
                "    (cast(null as integer)) as CODEU, (cast('' as varchar(30))) as NAMEU,  (cast(null as double precision)) as SU  " +
                "    from journalnak jczp left join snu sn on sn.id_snu = jczp.id_snu  " +
                "    where jczp.codesnu > 2000  " +
                "    and jczp.id_sotrudnik = @id_sotrudnik and jczp." + fieldNameForDate + "=@date_month order by  1,2";
            FbParameter fbparID = fbcom.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.BigInt));
            fbparID.Value = idSotr;
            FbParameter fbparAdD = fbcom.Parameters.Add(new FbParameter("@date_month", FbDbType.Date));
            fbparAdD.Value = dateTime;
            fbda.SelectCommand = fbcom;
            DataSet dsCalc = new DataSet();

            // This first fill defines the column schema of JOURNALNAK. Both queries return the
            // same nine columns in the same order, which later lets ItemArray copies from the
            // other tables fit by position.
            fbda.Fill(dsCalc, "JOURNALNAK");
            string sBakSql = " select  (cast(null as date)) as DATEUN,  (cast(null as integer)) as CODEN, (cast('' as varchar(30))) as NAMEN,  " +
                "    jczp.workdays as WORKDAYS, (cast(null as double precision)) as SN,  " +
                "    jczp.dateu as DATEUU, jczp.codesnu as CODEU, sn.namesnu as NAMEU, jczp.s as SU  " +
                "    from journalnak jczp left join snu sn on sn.id_snu = jczp.id_snu  " +
                "    where jczp.codesnu <= 2000  " +
                "    and jczp.id_sotrudnik = @id_sotrudnik and jczp." + fieldNameForDate + "=@date_month  order by  5,6 ";
            fbcom.CommandText = sBakSql;
            // The second query reuses the same command and parameters and appends its rows to
            // JOURNALNAK. Those rows, and the ones from the first fill, are cleared before the
            // final rebuild.
            fbda.Fill(dsCalc, "JOURNALNAK");
            fbc.Close();

            fbc = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref error);
            fbc.Open();
            fbcom = new FbCommand();
            fbcom.Connection = fbc;
            fbcom.Transaction = fbc.BeginTransaction();
            fbcom.CommandText = " select jczp.dateu as DATEUN, jczp.codesnu as CODEN, sn.namesnu as NAMEN, jczp.workdays as WORKDAYS, jczp.s as SN,   " +
                "    (cast(null as date)) as DATEUU,  " +
                "    (cast(null as integer)) as CODEU, (cast('' as varchar(30))) as NAMEU,  (cast(null as double precision)) as SU  " +
                "    from journalnak jczp left join snu sn on sn.id_snu = jczp.id_snu  " +
                "    where jczp.codesnu > 2000  " +
                "    and jczp.id_sotrudnik = @id_sotrudnik and jczp." + fieldNameForDate + "=@date_month  order by  1,2,5,6 ";
            fbparID = fbcom.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.BigInt));
            fbparID.Value = idSotr;
            fbparAdD = fbcom.Parameters.Add(new FbParameter("@date_month", FbDbType.Date));
            fbparAdD.Value = dateTime;
            fbda.SelectCommand = fbcom;

            // The same selection is filled again, on a new connection, into JOURNALNAK1. This
            // table is the source for the N side in the rebuild.
            fbda.Fill(dsCalc, "JOURNALNAK1");
            fbc.Close();

            fbc = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref error);
            fbc.Open();
            fbcom = new FbCommand();
            fbcom.Connection = fbc;
            fbcom.Transaction = fbc.BeginTransaction();
            fbcom.CommandText = " select  (cast(null as date)) as DATEUN,  (cast(null as integer)) as CODEN, (cast('' as varchar(30))) as NAMEN,  " +
                "    jczp.workdays as WORKDAYS, (cast(null as double precision)) as SN,  " +
                "    jczp.dateu as DATEUU, jczp.codesnu as CODEU, sn.namesnu as NAMEU, jczp.s as SU  " +
                "    from journalnak jczp left join snu sn on sn.id_snu = jczp.id_snu  " +
                "    where jczp.codesnu <= 2000  " +
                "    and jczp.id_sotrudnik = @id_sotrudnik and jczp." + fieldNameForDate + "=@date_month  order by  1,2,5,6 ";
            fbparID = fbcom.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.BigInt));
            fbparID.Value = idSotr;
            fbparAdD = fbcom.Parameters.Add(new FbParameter("@date_month", FbDbType.Date));
            fbparAdD.Value = dateTime;
            fbda.SelectCommand = fbcom;
            // JOURNALNAK2 holds the rows for codes up to 2000, the source for the U side.
            fbda.Fill(dsCalc, "JOURNALNAK2");

            // Only the schema of JOURNALNAK is kept. The table is then refilled with the N rows,
            // the N total, the U rows and the U total, in that order.
            dsCalc.Tables["JOURNALNAK"].Rows.Clear();
            DataRow[] drs = new DataRow[dsCalc.Tables["JOURNALNAK1"].Rows.Count];
            dsCalc.Tables["JOURNALNAK1"].Rows.CopyTo(drs, 0);
            DataRow[] drs1 = new DataRow[dsCalc.Tables["JOURNALNAK2"].Rows.Count];
            dsCalc.Tables["JOURNALNAK2"].Rows.CopyTo(drs1, 0);

            double sum = 0;
            // LoadDataRow with no primary key appends each row. The (double) casts assume SN and
            // SU are not null in these rows, because a DBNull value would throw.
            foreach (DataRow drr in drs)
            {
                dsCalc.Tables["JOURNALNAK"].LoadDataRow(drr.ItemArray, true);
                sum += (double)drr["SN"];
            }
            // The total row has only SN set. For example, N rows of 1000 and 500 give a total row
            // with SN 1500 and every other column empty.
            DataRow drN = dsCalc.Tables["JOURNALNAK"].NewRow();
            drN["SN"] = sum;
            dsCalc.Tables["JOURNALNAK"].Rows.Add(drN);
            dsCalc.AcceptChanges();

            double sumU = 0;
            // The U side is summed the same way. For example, rows of 180 and 15 give a total row
            // with SU 195.
            foreach (DataRow drr in drs1)
            {
                dsCalc.Tables["JOURNALNAK"].LoadDataRow(drr.ItemArray, true);
                sumU += (double)drr["SU"];
            }
            drN = dsCalc.Tables["JOURNALNAK"].NewRow();
            drN["SU"] = sumU;
            dsCalc.Tables["JOURNALNAK"].Rows.Add(drN);
            dsCalc.AcceptChanges(); 

            fbc.Close();
            return dsCalc;
        }


        private static void PnTaxTest(Talnovio.DataModels.DataSetForWageCalc dswc)
        {
            List<Talnovio.DataModels.DataSetForWageCalc.PntaxErrorInfo> errors = fillPnTaxInDataSetForWageCalc(dswc);
        }

        private static List<Talnovio.DataModels.DataSetForWageCalc.PntaxErrorInfo> fillPnTaxInDataSetForWageCalc(Talnovio.DataModels.DataSetForWageCalc dswc)
        {
            List<Talnovio.DataModels.DataSetForWageCalc.PntaxErrorInfo> errors;
            List<DateTime> daters = new List<DateTime>();
            daters.Add(DateTime.Parse("01.12.2009"));
            daters.Add(DateTime.Parse("01.11.2003"));
            errors = null;
            return errors;
        }


        /// <summary>
        /// Отображение табелей из множества для выбранного сотрудника
        /// </summary>
        /// <param name="dswc"></param>
        private void SotrudniksTabelTest(Talnovio.DataModels.DataSetForWageCalc dswc)
        {
            // The employee is added to the given set by id, and its TABEL table is shown in dgv.
            // The returned error list is not displayed.
            int idSotr = int.Parse(this.detailDataModel.IdMainTable);
            int idLoadedSotr = int.Parse(this.dataModel.getSelectedRow()["ID_" + this.dataModel.TableName].ToString());

            List<Talnovio.DataModels.DataSetForWageCalc.ErrorInfo> errors
                = fillSotrudnikInDataSetForWageCalc(idLoadedSotr, dswc);
            dgv.DataSource = dswc.getDataSetForWageCalc().Tables["TABEL"];
            dgv.Visible = true;
        }

        private void TabelTest(Talnovio.DataModels.DataSetForWageCalc dswc)
        {
            int idSotr = int.Parse(this.detailDataModel.IdMainTable);
            string dateCalculationStr = "01.07.2010";
            //загружаем его
            int idLoadedSotr = int.Parse(this.dataModel.getSelectedRow()["ID_" + this.dataModel.TableName].ToString());

            List<Talnovio.DataModels.DataSetForWageCalc.TabelErrorInfo> errors
                = fillTabelsInDataSetForWageCalc(idLoadedSotr, dswc, dateCalculationStr);
            showExistsErrorForTabels(errors);
        }

        private void GraphTest(Talnovio.DataModels.DataSetForWageCalc dswc)
        {
            int idSotr = int.Parse(this.detailDataModel.IdMainTable);
            string dateCalculationStr = "01.07.2010";

            List<Talnovio.DataModels.DataSetForWageCalc.GraphErrorInfo> errors
                = fillGraphInDataSetForWageCalc( dswc, dateCalculationStr);
            showExistsErrorsForGraph(errors);
        }

        private void addGraphInDSFWCFromDateTest(ref Talnovio.DataModels.DataSetForWageCalc dswc, DateTime dategraph)
        {
            // The graph for the month of dategraph is requested as short-date text. Any returned
            // errors are shown one message box each, and a null list shows nothing.
            int idSotr = int.Parse(this.detailDataModel.IdMainTable);
            string dateCalculationStr = dategraph.ToShortDateString();

            List<Talnovio.DataModels.DataSetForWageCalc.GraphErrorInfo> errors
                = fillGraphInDataSetForWageCalc( dswc, dateCalculationStr);
            showExistsErrorsForGraph(errors);
        }


        #region Кода для таблицы истории без обертки StimulSoft

        #region Кода для заполнения множества DataSetForWageCalc  и отображения в таблице историии

        /// <summary>
        /// Заполнение множества данными сотрудника
        /// </summary>
        /// <param name="idSotr"></param>
        /// <param name="dswc"></param>
        private static List<Talnovio.DataModels.DataSetForWageCalc.ErrorInfo> fillSotrudnikInDataSetForWageCalc(int idSotr, Talnovio.DataModels.DataSetForWageCalc dswc)
        {
            List<Talnovio.DataModels.DataSetForWageCalc.ErrorInfo> errors;
            // The set's own overload reports problems through the out list, which is returned
            // unchanged.
            dswc.addSotrudnikForCondition(idSotr, out errors);
            return errors;
        }

        private static void showExistsErrorForTabels(List<Talnovio.DataModels.DataSetForWageCalc.TabelErrorInfo> errorsT)
        {
            // Each timesheet error opens its own message box, in list order.
            if (errorsT.Count > 0)
            {
                foreach (Talnovio.DataModels.DataSetForWageCalc.TabelErrorInfo info in errorsT)
                {
                    MessageBox.Show(info.errorMessage);
                }
            }
        }

        private static List<Talnovio.DataModels.DataSetForWageCalc.TabelErrorInfo>  fillTabelsInDataSetForWageCalc(int idSotr, Talnovio.DataModels.DataSetForWageCalc dswc, string dateCalcStr)
        {
            List<Talnovio.DataModels.DataSetForWageCalc.TabelErrorInfo> errorsT = null;
            List<DateTime> daters = new List<DateTime>();
            daters.Add(DateTime.Parse(dateCalcStr));
            return errorsT;
        }

        /// <summary>
        /// Проверка графиков
        /// </summary>
        /// <param name="errors">массив ошибок заполнения графиков для заданного сотрудника</param>
        private static void showExistsErrorsForGraph(List<Talnovio.DataModels.DataSetForWageCalc.GraphErrorInfo> errors)
        {
            // A null list is accepted here and simply shows nothing.
            if (errors != null)
            {
                if (errors.Count > 0)
                {
                    foreach (Talnovio.DataModels.DataSetForWageCalc.GraphErrorInfo info in errors)
                    {
                        MessageBox.Show(info.errorMessage);
                    }
                }
            }
        }

        private static List<Talnovio.DataModels.DataSetForWageCalc.GraphErrorInfo> fillGraphInDataSetForWageCalc(Talnovio.DataModels.DataSetForWageCalc dswc, string dateCalcStr)
        {
            List<Talnovio.DataModels.DataSetForWageCalc.GraphErrorInfo> errors;
            List<DateTime> daters = new List<DateTime>();
            daters.Add(DateTime.Parse(dateCalcStr));
            List<int> TYPE_GRAPH = new List<int>();
            TYPE_GRAPH.Add(1);
            errors = null;
            return errors;
        }
        #endregion

        #endregion

        private void CalcZp(int idSortudnik, TabControl tabControl)
        {
            // The calculator is created for a fixed date and the selected employee id, and its
            // result is converted to text.
            WageCalculator.WageCalculator wageCalculator = new WageCalculator.WageCalculator(managerCoordinationSystem.getManagerConnectionSystem(), DateTime.Parse("01.12.2006"));
            wageCalculator.setIdSotrudnik(idSortudnik);
            string Calc = wageCalculator.calc().ToString();

            ArrayList error = new ArrayList();
            FbConnection fbc = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref error);
            FbDataAdapter fbda = new FbDataAdapter();
            fbc.Open();
            FbCommand fbcom = new FbCommand();
            fbcom.Connection = fbc;
            fbcom.Transaction = fbc.BeginTransaction();
            // The UNION ALL puts codes above 2000 in the first five columns and the rest in the
            // last four. The nulls cast on each side keep the column types matching across both
            // branches. The result is ordered by columns 1, 2, 5 and 6.
            fbcom.CommandText = " select jczp.dater, jczp.codesnu, sn.namesnu, jczp.workdays, jczp.s,   " +
                "    (cast(null as date)) as dr,  " +
                "    (cast('' as varchar(5))) as cod, (cast('' as varchar(30))) as namecod,  (cast(null as double precision)) as summ  " +
                "    from journalcalczp jczp left join snu sn on sn.id_snu = jczp.id_snu  " +
                "    where jczp.codesnu > 2000  " +
                "    and jczp.id_sotrudnik = @id_sotrudnik  " +
                "    union all  " +
                "    select  (cast(null as date)) as dater,  " +
                "    (cast('' as varchar(5))) as codesnu, (cast('' as varchar(30))) as namesnu,  " +
                "    jczp.workdays, (cast(null as double precision)) as s,  " +
                "    jczp.dater as dr, jczp.codesnu as cod, sn.namesnu as namecod, jczp.s as summ  " +
                "    from journalcalczp jczp left join snu sn on sn.id_snu = jczp.id_snu  " +
                "    where jczp.codesnu <= 2000  " +
                "    and jczp.id_sotrudnik = @id_sotrudnik  " +
                "    order by  1,2,5,6 ";
            FbParameter fbparID = fbcom.Parameters.Add(new FbParameter("@id_sotrudnik", FbDbType.BigInt));
            // The employee id is taken from oncechDM's master id, not from idSortudnik.
            fbparID.Value = oncechDM.IdMainTable;
            fbda.SelectCommand = fbcom;
            DataSet dsCalc = new DataSet();
            fbda.Fill(dsCalc, "JOURNALCALCZP");
            fbc.Close();

            dgv.DataSource = dsCalc;
            dgv.DataMember = "JOURNALCALCZP";

            // The column names used for headers are the aliases from the query above. Renaming an
            // alias requires changing the matching line here.
            dgv.Columns["DATER"].HeaderText = "Дата расчета";
            dgv.Columns["DATER"].Width = 65;
            dgv.Columns["CODESNU"].HeaderText = "Код";
            dgv.Columns["CODESNU"].Width = 35;
            dgv.Columns["NAMESNU"].HeaderText = "Наименование начисления";
            dgv.Columns["NAMESNU"].Width = 150;
            dgv.Columns["WORKDAYS"].HeaderText = "Дни";
            dgv.Columns["WORKDAYS"].Width = 20;
            dgv.Columns["S"].HeaderText = "Сумма";
            dgv.Columns["S"].Width = 60;
            dgv.Columns["DR"].HeaderText = "Дата расчета";
            dgv.Columns["DR"].Width = 65;
            dgv.Columns["COD"].HeaderText = "Код";
            dgv.Columns["COD"].Width = 35;
            dgv.Columns["NAMECOD"].HeaderText = "Наименование начисления";
            dgv.Columns["NAMECOD"].Width = 150;
            dgv.Columns["SUMM"].HeaderText = "Сумма";
            dgv.Columns["SUMM"].Width = 60;

            fbc.Close();
        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Определение обработчиков

        private void depBtn_Click(object sender, EventArgs e)
        {
            // The department, position and schedule boxes each open a lookup on their table and
            // write back the id column named here. For the schedule box the table is TYPEGRAPH and
            // the column is ID_GRAPH.
            selectValue("DEPARTMANTS", "ID_DEPARTMANTS");
        }

        private void positionsBtn_Click(object sender, EventArgs e)
        {
            selectValue("POSITIONS", "ID_POSITIONS");
        }

        private void graphBtn_Click(object sender, EventArgs e)
        {
            selectValue("TYPEGRAPH", "ID_GRAPH");
        }
        #endregion

        private void sotrudnikTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch runs the full dispatch: it sets the form state, the active model,
            // the filter controls and the grid.
            getDetailDataModelForSotrudnikTabControl();
        }

        private void SotrudnikAddEditForm_Load(object sender, EventArgs e)
        {
            startLoadDataInThread();
            // calcDateValue has to be set before the dispatch, because the common tab's
            // showConstnach selects active accruals by this date.
            calcDateValue = getCurDateCalZP().ToShortDateString();
            getDetailDataModelForSotrudnikTabControl();
            // The card shows only when the thread has loaded the dependent models, so no tab or
            // button reads a model while it is being filled.
            sThread.Join();
        }

        private void allTabPage_Click(object sender, EventArgs e)
        {

        }

        private DateTime getCurDateCalZP()
        {
            // "0" marks the case where no CURDATECALCZP row was found.
            string curDateStr = "0";
            DateTime CurDt = DateTime.Now;
            DataModel emptyModel = base.getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fm = emptyModel.getSqlTxts().createEmptyFilterModel();
            emptyModel = base.getDataModelWithFilterModelForTable("CURDATECALCZP", ref fm);
            DataSet ds = emptyModel.getDataSource();

            // Only the first row of the unfiltered CURDATECALCZP table is used.
            foreach (DataRow dr in ds.Tables["CURDATECALCZP"].Select())
            {
                curDateStr = dr["DCURDATECALCZP"].ToString();
                break;
            }
            if (curDateStr == "0")
            {
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }
            // When the date is missing the message is shown, TryParse fails on "0", and CurDt
            // becomes DateTime.MinValue. A DBNull date gives an empty string, so no message
            // appears and the result is also DateTime.MinValue.
            DateTime.TryParse(curDateStr, out CurDt);
            return CurDt;
        }

        private void recalcZPlastMonthBtn_Click(object sender, EventArgs e)
        {
            DateTime CurDt = getCurDateCalZP();

            // Recalculation works only from the timesheet tab and needs curTabelDate to be set. On
            // any other tab the button does nothing.
            if (sotrudnikTabControl.SelectedIndex == SotrudnikTabs.TABELS)
            {
                if (string.IsNullOrEmpty(curTabelDate))
                {
                    MessageBox.Show("Не выделен табель для пересчета", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    DateTime dateCalc = DateTime.Parse(curTabelDate);
                    // Only a month earlier than the current calculation date is recalculated. For
                    // example, with a current date of 01.05.2020, a timesheet dated 01.03.2020 is
                    // processed, while 01.05.2020 passes silently.
                    if (dateCalc < CurDt)
                    {
                        //удалить при пересчете  записи из ONECH c recindication != 0 и recindication != 1 до начала даты пересчета(без номера документа)
                        deleteRecFromOncechForSotrDatecaclTypeRec(int.Parse(detailDataModel.IdMainTable),
                        dateCalc, "Z", 0, 0);
                        //получить данные о календаре
                        Talnovio.DataModels.DataSetForWageCalc dswc = createDataSetForWageCalc();
                        // Old one-off rows are deleted first, and then a fresh calculation set
                        // gets the graph for dateCalc and this employee's models before WageCalc
                        // is constructed on it.
                        addGraphInDSFWCFromDateTest(ref dswc, dateCalc);
                        dswc.addSotrudnikForCondition(ref  this.dataModel, ref tabelDM, ref constantchDM, ref oncechDM,
                            ref journalnakDM, ref privilegeDM);

                        string idSotr = dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString();
                        WageCalc wageCalc = new WageCalc(ref dswc, int.Parse(idSotr));

                        //пересчитать 
                        ArrayList error = new ArrayList();
                        FbConnection fbc = new FbConnection();
                        fbc = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref error);
                        // The recalculation receives its own new connection. Each returned string
                        // is one result line that is appended to the message below.
                        List<string> recal = wageCalc.recalzZPFromMonthForCurSotrudnik(dateCalc, ref fbc);
                        // The one-off model is reloaded and the grid reconfigured, so rows written
                        // by the recalculation appear without reopening the card.
                        oncechDM.reLoadData();
                        base.configDbGrid();
                        string rezs = string.Empty;
                        foreach (string st in recal)
                        {
                            rezs += st;
                        }
                        // The tab-separated header lines up with the result lines that follow it.
                        string titleMsg = "Код НУ\t\tБыло\t\tНеобходимо\tДоначислено\r";
                        MessageBox.Show("Пересчет произведен. \r" + titleMsg + rezs);
                    }

                }
            }
        }

        /// <summary>
        /// Удаление записей из ONECH c recindication != 0 и recindication != 1 до начала даты пересчета(без номера документа)
        /// </summary>
        private void deleteRecFromOncechForSotrDatecaclTypeRec(
            int id_sotrudnik, DateTime datecalc, string valueRecindication,
            int idDoc, int typeDoc)
        {
            ParamValues pV = new ParamValues();
                ParamValueInfo pVinfoIDSotr = new ParamValueInfo("INTEGER", 0, id_sotrudnik.ToString());
                pV.Add("ID_SOTRUDNIK", pVinfoIDSotr);
                // Parameter values travel as strings tagged with a SQL type name. The date is sent
                // as short-date text.
                ParamValueInfo pVinfoRegD = new ParamValueInfo("DATE", 0, datecalc.ToShortDateString());
                pV.Add("REGISTRDATE", pVinfoRegD);
                ParamValueInfo pVinfoRecind = new ParamValueInfo("VARCHAR", 0, valueRecindication);
                pV.Add("RECINDICATION", pVinfoRecind);
                ParamValueInfo pVinfoIDDoc = new ParamValueInfo("INTEGER", 0, idDoc.ToString());
                pV.Add("ID_DOC", pVinfoIDDoc);
                ParamValueInfo pVinfoIDTDoc = new ParamValueInfo("INTEGER", 0, typeDoc.ToString());
                pV.Add("ID_TYPEDOC", pVinfoIDTDoc);


                ArrayList error = new ArrayList();
                FbConnection fbc = new FbConnection();
                fbc = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref error);
                // REGISTRDATE is compared by equality, so only rows registered on datecalc itself
                // with the given RECINDICATION, ID_DOC and ID_TYPEDOC are removed.
                string Query2 = " delete from ONCECH where ID_SOTRUDNIK = @ID_SOTRUDNIK and  REGISTRDATE=@REGISTRDATE "
                        + "and RECINDICATION=@RECINDICATION "
                        + "and ID_DOC=@ID_DOC "
                        + "and ID_TYPEDOC=@ID_TYPEDOC";
                fbc.Open();
                FbTransaction fbt = fbc.BeginTransaction();

                // The commit happens only when executeModifySql reports success. The connection is
                // closed, and its pool cleared, in either case.
                if (DataModel.executeModifySql(ref fbc, ref fbt,
                     Query2.ToString(),
                     ref pV))
                {
                    fbt.Commit();
                }
                fbc.Close();
                FbConnection.ClearPool(fbc);
        }

        private void getNakBtn_Click(object sender, EventArgs e)
        {
            // The default is the month before the current calculation date, and it is replaced by
            // the box's date when that text parses.
            DateTime CurDt = getCurDateCalZP().AddMonths(-1);
            DateTime parsedDt;
            if (DateTime.TryParse(this.monthNakDTxtBox.TextValue, out parsedDt))
            {
                CurDt = parsedDt;
            }

            this.getNakTabsClickAction(CurDt, this.isDaterNakChBox.Checked);
        }

        private void calcOnleaveBtn_Click(object sender, EventArgs e)
        {
        }


        private void changOkladBtn_Click(object sender, EventArgs e)
        {
            // The dialog receives the current employee filter, the coordination and authorisation
            // systems, and the selected employee id. The card reloads nothing after it closes.
            ChangeOkladForm kformChangeOklad = new ChangeOkladForm(dataModel.getSqlTxts().getCurrentFilterModel(),
                    managerCoordinationSystem, dataModel.getAutorisationSystem(),
                    dataModel.getSelectedRow()["ID_"+ dataModel.TableName].ToString());
            kformChangeOklad.ShowDialog();
        }

        private void createVacationBtn_Click(object sender, EventArgs e)
        {
            // The dependent-model list is reset so the dialog sees only the timesheet model.
            dataModel.DependedModels.Clear();
            dataModel.DependedModels.Add(tabelDM.TableName, tabelDM);

            CreateVacationForm kformCVForm =  new CreateVacationForm(dataModel, 
               dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString()); 
            kformCVForm.ShowDialog();
            // After the modal dialog closes, the one-off model is reloaded from the database so
            // its tab reflects the current rows.
            oncechDM.reLoadData();
        }
        private void createSicklistBtn_Click(object sender, EventArgs e)
{
    // The menu is refilled on each click, and Tag records which of the two buttons opened it for
    // cm_ItemClicked.
    cm.Items.Clear();
    cm.Items.Add("Розрахунок до 04.07.2015 р.");
    cm.Items.Add("Розрахунок з 04.07.2015 р.");
    cm.Tag = this.createSicklistBtn;
    cm.Show(this.createSicklistBtn, new Point(0, this.createSicklistBtn.Height));
        }

        private void cm_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip cms = sender as ContextMenuStrip;
            // Tag is the button that showed the menu (Mono leaves SourceControl empty after
            // cm.Show). Neither button name contains the other, so the two Contains checks never
            // both match. For both buttons, the second item opens the same form.
            Button btn = cms.Tag as Button;
            if (btn != null)
            {
                if (btn.Name.Contains(createSicklistBtn.Name))
                {
                    // Items are matched by their exact text, so these literals must stay identical
                    // to the texts added in both button handlers.
                    if (e.ClickedItem.Text == "Розрахунок до 04.07.2015 р.")
                    {
                        showFormForCalcSicklistBefore2015();
                    }
                    if (e.ClickedItem.Text == "Розрахунок з 04.07.2015 р.")
                    {
                        showFormForCalcSicklist2015();
                    }

                }
                else if (btn.Name.Contains(createSicklistPBtn.Name))
                {
                    if (e.ClickedItem.Text == "Розрахунок до 04.07.2015 р.")
                    {
                        showSickListPBefore2015();
                    }
                    if (e.ClickedItem.Text == "Розрахунок з 04.07.2015 р.")
                    {
                        showFormForCalcSicklist2015();
                    }

                }
            }
        }

        private void showFormForCalcSicklistBefore2015()
        {
            // Both sick-leave forms follow the same sequence: register only tabelDM, open the form
            // modally for the selected employee, then reload the one-off model.
            dataModel.DependedModels.Clear();
            dataModel.DependedModels.Add(tabelDM.TableName, tabelDM);

            CreateSicklistForm kforCSForm = new CreateSicklistForm(dataModel, dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString());
            kforCSForm.ShowDialog();
            oncechDM.reLoadData();
        }

        private void showFormForCalcSicklist2015()
        {
            dataModel.DependedModels.Clear();
            dataModel.DependedModels.Add(tabelDM.TableName, tabelDM);

            CreateSicklist2015Form kforCSForm = new CreateSicklist2015Form(dataModel, dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString());
            kforCSForm.ShowDialog();
            oncechDM.reLoadData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The cash document form gets an empty dependent-model list, with no timesheet model.
            dataModel.DependedModels.Clear();

            CreateCashDocForm kformCashForm = new CreateCashDocForm(dataModel, dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString());
            kformCashForm.ShowDialog();
            oncechDM.reLoadData();
        }

        private void btnJournalNakInfo_Click(object sender, EventArgs e)
        {
            Talnovio.WC.Report.JournalNakInfo.JournalNakInfoForm jNIFrom = new Talnovio.WC.Report.JournalNakInfo.JournalNakInfoForm(dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString(), dataModel.getSelectedRow()["FIO"].ToString());
            // Unlike the calculation dialogs, the certificate form opens without blocking and also
            // receives the FIO of the selected row. Nothing is reloaded afterwards.
            jNIFrom.Show();
        }

        private void createVacationWBtn_Click(object sender, EventArgs e)
        {
            dataModel.DependedModels.Clear();
            // Compensation vacation, business trip and the pre-2015 pregnancy leave follow the
            // same sequence: register tabelDM, run the dialog modally, reload oncechDM.
            dataModel.DependedModels.Add(tabelDM.TableName, tabelDM);

            CreateWithoutVacationForm kform = new CreateWithoutVacationForm(dataModel, dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString());
            kform.ShowDialog();
            oncechDM.reLoadData();
        }

        private void createBusinessTripBtn_Click(object sender, EventArgs e)
        {
            dataModel.DependedModels.Clear();
            dataModel.DependedModels.Add(tabelDM.TableName, tabelDM);

            CreateBusinessTripForm kform = new CreateBusinessTripForm(dataModel, dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString());
            kform.ShowDialog();
            oncechDM.reLoadData();
        }

        private void createSicklistPBtn_Click(object sender, EventArgs e)
        {
            cm.Items.Clear();
            cm.Items.Add("Розрахунок до 04.07.2015 р.");
            cm.Items.Add("Розрахунок з 04.07.2015 р.");
            // Tag holds this button, so cm_ItemClicked routes the first menu item to the
            // pregnancy-leave form.
            cm.Tag = this.createSicklistPBtn;
            cm.Show(this.createSicklistPBtn, new Point(0, this.createSicklistPBtn.Height));
        }

        private void showSickListPBefore2015()
        {
            dataModel.DependedModels.Clear();
            dataModel.DependedModels.Add(tabelDM.TableName, tabelDM);
            CreateSicklistPForm kform = new CreateSicklistPForm(dataModel, dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(),
                dataModel.getSelectedRow()["ID_" + dataModel.TableName].ToString());
            kform.ShowDialog();
            oncechDM.reLoadData();
        }

        private void repplaceSourceForJNBtn_Click(object sender, EventArgs e)
        {

            int id_sotrudnik = 0;
            // Both ids come from the saved employee row, not from the combo boxes on the tab. An
            // id that does not parse stays 0.
            int.TryParse(dataModel.getSelectedRow()["ID_SOTRUDNIK"].ToString(), out id_sotrudnik);

            int id_sours = 0;
            int.TryParse(dataModel.getSelectedRow()["ID_SOURCEFINANCE"].ToString(), out id_sours);

            updateSoursFromSotrJN(id_sotrudnik, id_sours);
        }

        private void updateSoursFromSotrJN(int id_sotrudnik,  int id_sours)
        {
            ParamValues pV = new ParamValues();
            ParamValueInfo pVinfoIDSotr = new ParamValueInfo("INTEGER", 0, id_sotrudnik.ToString());
            pV.Add("ID_SOTRUDNIK", pVinfoIDSotr);
            ParamValueInfo pVinfoIDSourse = new ParamValueInfo("INTEGER", 0, id_sours.ToString());
            pV.Add("ID_SOURS", pVinfoIDSourse);

            ArrayList error = new ArrayList();
            FbConnection fbc = new FbConnection();
            fbc = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref error);
            // The update has no date condition, so every journal row of the employee receives the
            // new funding source.
            string Query = " update journalnak j set j.id_sours=@ID_SOURS where  j.id_sotrudnik=@ID_SOTRUDNIK ";

            fbc.Open();
            FbTransaction fbt = fbc.BeginTransaction();

            // The commit and the confirmation message happen only on success. The connection is
            // closed, and its pool cleared, either way.
            if (DataModel.executeModifySql(ref fbc, ref fbt,
                 Query.ToString(),
                 ref pV))
            {
                fbt.Commit();
                MessageBox.Show("Источник обновлен.");
            }
            fbc.Close();
            FbConnection.ClearPool(fbc);
        }
    }
}
