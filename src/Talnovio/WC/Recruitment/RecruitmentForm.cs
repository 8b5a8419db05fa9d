/*
 * Records a new hire. The factory createWindow opens the form, and the constructor fills every
 * lookup combo from its reference table and then clears the selections, so the user has to choose
 * each one. Validating handlers mark bad fields as the user moves through the form, and
 * okBtn_Click runs ValidateChildren again before calling applyAction. applyAction saves the
 * SOTRUDNIK row first and then builds dependent models keyed by the new ID_SOTRUDNIK. From those
 * it adds fixed-pay rows, one timesheet row per month up to the current pay-calculation date, an
 * experience row and, only when "without privilege" is unchecked, a privilege row. The form's
 * controls are the only state these methods share: each helper reads its inputs straight from
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Recruitment
{
    /// <summary>
    /// The form relies on base-class members that are used but not declared in this class:
    /// workPanel, buttonsPanel, okBtn, cancelBtn, openSelectFunctions and the
    /// getEmptyDataModelForTable / getDataModelWithFilterModelForTable helpers.
    /// </summary>
    public class RecruitmentForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Hides the base factory with `new`. It is chosen purely by comparing param.reportName
        /// with REPORTNAME, and it gives the form a fresh RecruitmentFormFilterModel.
        /// </summary>
        public static new ForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Only REPORTNAME gets a form, and any other report name yields null.
            if (param.reportName == REPORTNAME)
            {
                FilterModel filterDataModel = null;
                filterDataModel = new RecruitmentFormFilterModel();

                // The coordination system passed here is used later by applyAction, which gets the
                // connection system from it to create the dependent models.
                return new RecruitmentForm(filterDataModel, param.managerCoordination, param.autorisationSys);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// This is a mutable static field rather than a constant, and createWindow reads it on
        /// every call. Assigning a new value changes which report name opens this form.
        /// </summary>
        public static string REPORTNAME = "REPORT_RECRUITMENT";
        /// <summary>
        /// InitializeComponent has to run first, because each later step (binding, report creation,
        /// filling and clearing combos) works on controls that it creates.
        /// </summary>
        public RecruitmentForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();

            formManager = new FormManager(this);
            isOkBtnClicked = true;

            // Binding happens before the combos get their data sources. Any selection it leaves is
            // overwritten later, when setDefaultValueCBox clears every combo.
            bindingComponentToFilterModel();
            // "REPDS" must match the name under which InitializeComponent registers reportDataSet
            // in reportManager.DataSources. The report file name is given relative to however
            // ReportRecruitmentForm resolves it.
            report = new ReportRecruitmentForm(currentConnectionSystem(), fdm, "Recruitment.rst", reportManager, "REPDS", reportDataSet, this);
            
            // Every combo needs a data source before setDefaultValueCBox can clear it and before
            // applyAction reads its selected value.
            fillAllCBox();
            // Must run after fillAllCBox, because binding sets the selection again.
            setDefaultValueCBox();

            // The designer already checks this box, so setting it raises no CheckedChanged and the
            // privilege fields are disabled directly on the next line.
            withoutPrivilegeChBox.Checked = true;
            setStateEnabledFromComponentForPrivilege(false);
        }
        /// <summary>
        /// Holds the report object built in the constructor for as long as the form exists.
        /// </summary>
        private ReportRecruitmentForm report;
        /// <summary>
        /// Created in InitializeComponent with DataSetName "repDS" and handed to the report both
        /// directly and through reportManager.
        /// </summary>
        public System.Data.DataSet reportDataSet;

        /// <summary>
        /// Setting a combo's DataSource selects its first row, so every combo is cleared after
        /// filling to force an explicit choice. Required combos then fail validation until an item
        /// is picked. A cleared nu combo means no fixed-pay row is saved for that slot.
        /// </summary>
        private void setDefaultValueCBox()
        {
            sexCBox.SelectedIndex = -1;
            depCBox.SelectedIndex = -1;
            graphCBox.SelectedIndex = -1;
            sotrudniktypeCBox.SelectedIndex = -1;
            positionsCBox.SelectedIndex = -1;
            kategoryCBox.SelectedIndex = -1;
            spetsstazhCBox.SelectedIndex = -1;
            sourcefinanceCBox.SelectedIndex = -1;
            nationalityCBox.SelectedIndex = -1;
            typeassuranceCBox.SelectedIndex = -1;
            pentaxCBox.SelectedIndex = -1;
            proftaxcalcCBox.SelectedIndex = -1;
            nametypeesvCBox.SelectedIndex = -1;
            typepayCBox.SelectedIndex = -1;
            nametypeexperienceTxtBox.SelectedIndex = -1;

            // The proc text boxes keep their designer default of "100" even while their nu combo
            // is cleared. Only the combo decides whether a slot is saved.
            nu1CBox.SelectedIndex = -1;
            nu2CBox.SelectedIndex = -1;
            nu3CBox.SelectedIndex = -1;
            nu4CBox.SelectedIndex = -1;
            nu5CBox.SelectedIndex = -1;
            nu6CBox.SelectedIndex = -1;
            nu7CBox.SelectedIndex = -1;
        }
        /// <summary>
        /// Each block follows the same two-step pattern. createDataSourceForTable loads a reference
        /// table into a new model and DataTable, and setDataSourceToCBox binds it with a display
        /// column and a value column. For example, sexCBox shows VALUESTATEWM and yields
        /// ID_STATEWM.
        /// </summary>
        private void fillAllCBox()
        {
            DataModel dmState;
            DataTable dtState;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "STATEWM", out dmState, out dtState);
            // The value column named here must match the column that applyAction passes to
            // getSelectedValueFromComboBoxDataSet for the same combo. Otherwise the saved value is
            // read from the wrong field.
            DefaultIAddEditRelease.setDataSourceToCBox(ref sexCBox, "VALUESTATEWM", "ID_STATEWM", dmState, dtState);

            DataModel dmDep;
            DataTable dtDep;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "DEPARTMANTS", out dmDep, out dtDep);
            DefaultIAddEditRelease.setDataSourceToCBox(ref depCBox, "NAMEDEP", "ID_DEPARTMANTS", dmDep, dtDep);

            DataModel dmPos;
            DataTable dtPos;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "POSITIONS", out dmPos, out dtPos);
            DefaultIAddEditRelease.setDataSourceToCBox(ref positionsCBox, "NAMEPOSITIONS", "ID_POSITIONS", dmPos, dtPos);
            
            DataModel dmgraph;
            DataTable dtgraph;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEGRAPH", out dmgraph, out dtgraph);
            DefaultIAddEditRelease.setDataSourceToCBox(ref graphCBox, "NAMETYPEGRAPH", "ID_TYPEGRAPH", dmgraph, dtgraph);

            DataModel dmsotr;
            DataTable dtsotr;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEWORKSOTRUDNIK", out dmsotr, out dtsotr);
            DefaultIAddEditRelease.setDataSourceToCBox(ref sotrudniktypeCBox, "NAMETYPEWORKSOTRUDNIK", "ID_TYPEWORKSOTRUDNIK", dmsotr, dtsotr);

            DataModel dmKat;
            DataTable dtKat;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "KATEGORY", out dmKat, out dtKat);
            DefaultIAddEditRelease.setDataSourceToCBox(ref kategoryCBox, "NAMEKATEGORY", "ID_KATEGORY", dmKat, dtKat);

            DataModel dmStazh;
            DataTable dtStazh;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SPETSSTAZH", out dmStazh, out dtStazh);
            DefaultIAddEditRelease.setDataSourceToCBox(ref spetsstazhCBox, "NSPETSSTAZH", "ID_SPETSSTAZH", dmStazh, dtStazh);

            DataModel dmIstFkn;
            DataTable dtIstFin;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SOURCEFINANCE", out dmIstFkn, out dtIstFin);
            DefaultIAddEditRelease.setDataSourceToCBox(ref sourcefinanceCBox, "NAMESOURCE", "ID_SOURCEFINANCE", dmIstFkn, dtIstFin);

            DataModel dmNac;
            DataTable dtNac;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "STATEYN", out dmNac, out dtNac);
            // nationalityCBox and proftaxcalcCBox both list the same STATEYN rows, but each gets
            // its own loaded table.
            DefaultIAddEditRelease.setDataSourceToCBox(ref nationalityCBox, "VALUESTATEYN", "ID_STATEYN", dmNac, dtNac);

            DataModel dmTS;
            DataTable dtTS;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEASSURANCE", out dmTS, out dtTS);
            DefaultIAddEditRelease.setDataSourceToCBox(ref typeassuranceCBox, "NAMETYPEASSURANCE", "ID_TYPEASSURANCE", dmTS, dtTS);

            DataModel dmPT;
            DataTable dtPT;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "PENTAX", out dmPT, out dtPT);
            DefaultIAddEditRelease.setDataSourceToCBox(ref pentaxCBox, "NAMEPENTAX", "ID_PENTAX", dmPT, dtPT);

            // STATEYN is loaded a second time into its own table so that nationalityCBox and
            // proftaxcalcCBox do not share one binding. If they shared one, the form's
            // BindingContext would move both selections together.
            DataModel dmPTX;
            DataTable dtPTX;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "STATEYN", out dmPTX, out dtPTX);
            DefaultIAddEditRelease.setDataSourceToCBox(ref proftaxcalcCBox, "VALUESTATEYN", "ID_STATEYN", dmPTX, dtPTX);

            DataModel dmESV;
            DataTable dtESV;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEESV", out dmESV, out dtESV);
            DefaultIAddEditRelease.setDataSourceToCBox(ref nametypeesvCBox, "NAMETYPEESV", "ID_TYPEESV", dmESV, dtESV);

            DataModel dmPAYZP;
            DataTable dtPAYZP;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEPAY", out dmPAYZP, out dtPAYZP);
            DefaultIAddEditRelease.setDataSourceToCBox(ref typepayCBox, "NAMETYPEPAY", "ID_TYPEPAY", dmPAYZP, dtPAYZP);

            DataModel dmEXPERIENCE;
            DataTable dtEXPERIENCE;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEEXPERIENCE", out dmEXPERIENCE, out dtEXPERIENCE);
            // The experience-type combo is filled here like the others, but no Validating handler
            // is wired to it in InitializeComponent.
            DefaultIAddEditRelease.setDataSourceToCBox(ref nametypeexperienceTxtBox, "NAMETYPEEXPERIENCE", "ID_TYPEEXPERIENCE", dmEXPERIENCE, dtEXPERIENCE);

            // The seven fixed-pay slots are filled one at a time through fillCBox, so each gets
            // its own SNU table.
            fillCBox(ref nu1CBox);
            fillCBox(ref nu2CBox);
            fillCBox(ref nu3CBox);
            fillCBox(ref nu4CBox);
            fillCBox(ref nu5CBox);
            fillCBox(ref nu6CBox);
            fillCBox(ref nu7CBox);
        }
        /// <summary>
        /// Each call loads a separate SNU table, so the seven combos keep independent selections.
        /// </summary>
        void fillCBox(ref ComboBox cbox)
        {
            DataModel dmNu;
            DataTable dtNu;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out dmNu, out dtNu);
            // The CODESNU code is what the user sees. ID_SNU is the value that
            // addDataFromConstantch writes into each fixed-pay row.
            DefaultIAddEditRelease.setDataSourceToCBox(ref cbox, "CODESNU", "ID_SNU", dmNu, dtNu);
        }
        /// <summary>
        /// Only builds the controls: the combos stay unfilled, and formManager and report are not
        /// set.
        /// </summary>
        public RecruitmentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The OK button's Click is wired to this handler in InitializeComponent. Validation, all
        /// the saving and the closing happen in this one place.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only enabled, visible, selectable tab-stop controls are validated. This means
                // the privilege fields disabled by withoutPrivilegeChBox are not checked.
                if (ValidateChildren(ValidationConstraints.Selectable | ValidationConstraints.Enabled | ValidationConstraints.Visible | ValidationConstraints.TabStop) == true)
                {
                    // applyAction saves several models one after another. The catch below only
                    // reports the exception and undoes none of the saves that finished before it.
                    applyAction();
                    // The confirmation and Close are reached only if every save in applyAction
                    // finished without throwing.
                    MessageBox.Show("Сотрудник Принят!!!");
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation or saving, including those from the add helpers,
                // is reported with its own message and DialogResult set to Retry.
                DialogResult = DialogResult.Retry;
                MessageBox.Show("Некорректно введены данные!!!" + Environment.NewLine + ex.Message);
            }
        }
        /// <summary>
        /// Приём сотрудника: сохраняет строку SOTRUDNIK из полей формы, затем по новому
        /// ID_SOTRUDNIK постоянные начисления, табели с даты приёма, стаж и (если не отмечено
        /// "без льготы") льготу.
        /// </summary>
        private void applyAction()
        {
            // InsertEmptyRow returns the position of the new row, and getRow fetches that row so
            // its columns can be filled in.
            DataModel dmSot = getEmptyDataModelForTable("SOTRUDNIK");
            int pointer = dmSot.InsertEmptyRow();
            DataRow rowSot = dmSot.getRow(pointer);

            DateTime startWorkDate;
            // TryParse always assigns its out argument, so unparsable text gives
            // DateTime.MinValue. ValidateForDTxtBox has already rejected such text before
            // applyAction runs.
            DateTime.TryParse(begworkdateDTxtBox.TextValue, out startWorkDate);

            rowSot["FIO"] = fioTxtBox.Text;
            rowSot["REPFIO"] = repfioTxtBox.Text;
            rowSot["TABNUMBER"] = tabnumberTxtBox.Text;
            rowSot["IDCODE"] = idcodeTxtBox.Text;
            rowSot["BANKACCOUNT"] = bankaccountTxtBox.Text;
            // The date is stored as a short-date string in the current culture, not as a DateTime
            // value.
            rowSot["BEGWORKDATE"] = startWorkDate.ToShortDateString();
            // Each combo's stored ID is read through the value column it was bound with in
            // fillAllCBox.
            rowSot["SEX"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref sexCBox, "ID_STATEWM");
            rowSot["ID_DEPARTMANTS"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref depCBox, "ID_DEPARTMANTS");
            rowSot["ID_POSITIONS"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref positionsCBox, "ID_POSITIONS");
            rowSot["ID_GRAPH"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref graphCBox, "ID_TYPEGRAPH");
            rowSot["SOTRUDNIK_TYPE"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref sotrudniktypeCBox, "ID_TYPEWORKSOTRUDNIK");
            rowSot["ID_KATEGORY"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref kategoryCBox, "ID_KATEGORY");
            rowSot["ID_SPETSSTAZH"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref spetsstazhCBox, "ID_SPETSSTAZH");
            rowSot["ID_SOURCEFINANCE"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref sourcefinanceCBox, "ID_SOURCEFINANCE");
            rowSot["NATIONALITY"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref nationalityCBox, "ID_STATEYN");
            rowSot["ID_TYPEASSURANCE"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref typeassuranceCBox, "ID_TYPEASSURANCE");
            rowSot["ID_PENTAX"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref pentaxCBox, "ID_PENTAX");
            rowSot["PROFTAXCALC"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref proftaxcalcCBox, "ID_STATEYN");
            rowSot["ID_TYPEESV"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref nametypeesvCBox, "ID_TYPEESV");
            rowSot["PAYPLACE"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref typepayCBox, "ID_TYPEPAY");
            // Every insert in this form writes USER_ID = 1 and MODEL_ID = 1, and this row also
            // fixes RECINDICATION to "0".
            rowSot["RECINDICATION"] = "0";
            rowSot["USER_ID"] = 1;
            rowSot["MODEL_ID"] = 1;

            // The employee row is saved first: the dependent models are keyed by its ID_SOTRUDNIK.
            dmSot.UpdateData(UpdateType.INSERT);
            dmSot.ApplyChanges();

            // These names must match those passed to getDependedModel below, since that call looks
            // each model up by the same string.
            List<string> listDepNames = new List<string>();
            listDepNames.Add("CONSTANTCH");
            listDepNames.Add("TABEL");
            listDepNames.Add("PRIVILEGE");
            listDepNames.Add("EXPERIENCE");

            Talnovio.ManagerConnection.ManagerConnectionSystem mcs = managerCoordination.getManagerConnectionSystem();
            // The key comes from dmSot's selected row after the save, so that row must then carry
            // the new ID_SOTRUDNIK. Each dependent model exposes this key as IdMainTable.
            DataModel.createDependedDataModels(ref mcs, ref dmSot, ref listDepNames,
                                               dmSot.getSelectedRow()["ID_SOTRUDNIK"].ToString());

            // Fixed pay, timesheets and experience are always saved, in that order. All three read
            // the hire date again from begworkdateDTxtBox or their own fields.
            DataModel dmConstantch = dmSot.getDependedModel("CONSTANTCH");
            addDataFromConstantch(ref dmConstantch);

            DataModel dmTabel = dmSot.getDependedModel("TABEL");
            addDataFromTabel(ref dmTabel);

            DataModel dmExperience = dmSot.getDependedModel("EXPERIENCE");
            addDataFromExperience(ref dmExperience);

            // The PRIVILEGE model is created either way; it only receives a row when the box is
            // unchecked.
            if (!withoutPrivilegeChBox.Checked)
            {
                DataModel dmPrivilege = dmSot.getDependedModel("PRIVILEGE");
                addDataFromPrivilege(ref dmPrivilege);
            }
        }

        private void addDataFromTabel(ref DataModel dmTabel)
        {
            
            // The graph type ID is turned into a string here and is used both as the GRAPH filter
            // and as the ID_GRAPH value of each timesheet row.
            string id_typegraphSelect=ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref graphCBox, "ID_TYPEGRAPH").ToString();

            //взятие даты последней рассчитаной ЗП
            DateTime curDateCalZP=getCurDateCalZP();
            // The initial Now is always replaced, because TryParse assigns its out argument. A
            // failed parse gives DateTime.MinValue.
            DateTime beginDateWork=System.DateTime.Now;
            DateTime.TryParse(begworkdateDTxtBox.TextValue, out beginDateWork);//дата начала работы

            //добавление в табель туда где работал и был 
            if(createDate(beginDateWork)<=curDateCalZP)
            {
                // One timesheet row is added per month, from the first of the hire month through
                // the current calculation date. AddMonths(1) from the 1st stays on the 1st. For
                // example, a hire on 15.03 with a calculation date of 01.05 gives rows for March,
                // April and May. If the calculation date came back as DateTime.MinValue, the check
                // above fails and no rows are added.
                for(DateTime Date=createDate(beginDateWork);Date<=curDateCalZP;Date=Date.AddMonths(1))
                {
                    //взять общий график и на основе него начислить табель
                    DataSet graphDS=getGraphForSotr(id_typegraphSelect, Date);
                    addTabel(Date, ref graphDS, beginDateWork, ref dmTabel, id_typegraphSelect);
                }
            }
            
        }
        /// <summary>
        /// Called once per month by addDataFromTabel, with that month's graph rows, the hire date
        /// and the TABEL model. It inserts and saves at most one row.
        /// </summary>
        private void addTabel(DateTime dateTabel, ref DataSet graphDS, DateTime beginDateWork,ref DataModel dm, string id_typegraph)
        {
            // A month with no graph row gets no timesheet row at all, which leaves a gap in the
            // sequence.
            if (graphDS.Tables["GRAPH"].Rows.Count > 0)
            {
                // Select() with no filter returns every row in the GRAPH table, in table order.
                DataRow[] graphDR = graphDS.Tables["GRAPH"].Select();

                //взятие начальной дату на основе которой начинается расчет графика
                int i = 1;
                if (beginDateWork.Month == dateTabel.Month && beginDateWork.Year == dateTabel.Year)
                {
                    // In the hire month the copy starts at the hire day, and in every other month
                    // it starts at day 1.
                    i = beginDateWork.Day;
                }
                
                //переменные для хранения кол-ва раб дней и часов
                int WorkDays = 0;
                double WorkHours = 0;

                //добавление новой строки
                int rowIndex = dm.InsertEmptyRow();
                DataRow dr = dm.getRow(rowIndex);

                //заполнение новой строки новыми значениями
                dr["ID_SOTRUDNIK"] = dm.IdMainTable;
                // DATEGRAPH always holds the first of a month, because the dates come from
                // createDate.
                dr["DATEGRAPH"] = dateTabel.ToShortDateString();
                // ID_GRAPH stores the graph type ID string, not a GRAPH row key.
                dr["ID_GRAPH"] = id_typegraph;

                // Days before the hire day stay empty in the new row, so a mid-month hire gets no
                // schedule for earlier days. For example, a hire on 15 March fills D15 to D31 for
                // March and D1 to D31 for every later month.
                for (; i <= 31; i++)
                {
                    // Only the first GRAPH row is copied, so the graph for one type and month is
                    // expected to be a single row.
                    dr["D" + i.ToString()] = graphDR[0]["D" + i.ToString()];
                    double hours;
                    // A day counts as worked only when its value parses as a number greater than
                    // 0. For example, copied values 8, 8, 0 and an empty cell give WorkDays 2 and
                    // WorkHours 16.
                    if (double.TryParse(graphDR[0]["D" + i.ToString()].ToString(), out hours) && hours > 0)
                    {
                        WorkDays++;
                        WorkHours += hours;
                    }
                }
                // The totals cover only the days copied, so in the hire month they exclude days
                // before the hire day.
                dr["WORKDAYS"] = WorkDays;
                dr["WORKHOURS"] = WorkHours;
                // Every generated row is marked with CALC = 1.
                dr["CALC"] = 1;
                dr["USER_ID"] = 1;
                dr["MODEL_ID"] = 1;

                // Each month's row is written and applied on its own, inside the month loop of
                // addDataFromTabel.
                dm.UpdateData(UpdateType.INSERT);
                dm.ApplyChanges();
            }
        }
        /// <summary>
        /// Builds the first day of the month of Date by parsing "01.MM.yyyy" in the current
        /// culture, so 15.07.2013 gives 01.07.2013. This relies on a day.month.year culture, and if
        /// parsing fails the result is DateTime.MinValue.
        /// </summary>
        private DateTime createDate(DateTime Date)
        {
            DateTime dt;
            string month;
            // Pads single-digit months. Month 7 becomes "07", and month 11 is used as is.
            if (Date.Month < 10)
            {
                month = "0" + Date.Month.ToString();
            }
            else
            {
                month = Date.Month.ToString();
            }
            string year = Date.Year.ToString();
            // TryParse gives DateTime.MinValue on failure, so the callers' comparisons then
            // exclude every month.
            DateTime.TryParse("01." + month + "." + year, out dt);
            return dt;
        }
        /// <summary>
        /// Returns the date held in the first CURDATECALCZP row. With no rows the "0" marker stays,
        /// a message is shown, and "0" fails to parse. The method then returns DateTime.MinValue,
        /// so no timesheet months are generated.
        /// </summary>
        private DateTime getCurDateCalZP()
        {
            string datevalue = "0";

            // This initial value never reaches the caller, because TryParse below always
            // overwrites dt.
            DateTime dt = System.DateTime.Now;

            // The empty model is used only to get an empty filter model from its SQL texts, which
            // then drives a second, filtered load of the same table.
            DataModel curdatecalZP = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel fdmCurDateCalcZP = curdatecalZP.getSqlTxts().createEmptyFilterModel();
            curdatecalZP = getDataModelWithFilterModelForTable("CURDATECALCZP", ref fdmCurDateCalcZP);

            // The rows are read from the CURDATECALCZP table inside the loaded data set.
            DataSet curdatecalZPDS = curdatecalZP.getDataSource();

            DataRow drCurDateCalcZP;
            DataRow[] dr = curdatecalZPDS.Tables["CURDATECALCZP"].Select();

            for (int i = 0; i < dr.Length; i++)
            {
                drCurDateCalcZP = dr[i];
                datevalue = drCurDateCalcZP["DCURDATECALCZP"].ToString();
                // Only the first row is used.
                break;
            }

            // A null column gives an empty string rather than "0". That case shows no message but
            // still returns DateTime.MinValue.
            if (datevalue == "0")
            {
                System.Windows.Forms.MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            }

            // The stored value is parsed in the current culture, just like the dates the form
            // writes.
            DateTime.TryParse(datevalue, out dt);

            return dt;
        }
        /// <summary>
        /// Loads the GRAPH rows for one graph type in one month. The date is matched for equality
        /// as a short date string, so graph rows must be stored on the first of the month, which is
        /// what createDate supplies.
        /// </summary>
        private DataSet getGraphForSotr(string selectFromTypegraph, DateTime date)
        {
            DataModel dm = getDataModelForTable("SQLFIELDSINFOARRAY");
            DataSet ds = new DataSet();
            DataSetStructManager.createStructureForTableInDataSet(ref ds, "GRAPH", "GRAPH", dm);
            DataModel curGrap = getEmptyDataModelForTable("GRAPH");
            FilterModel fdmCurDateCalcZP = curGrap.getSqlTxts().createEmptyFilterModel();
            // With an empty type id no filter is set, so the query returns all rows and addTabel
            // takes whichever row comes first.
            if (selectFromTypegraph.Length > 0)
            {

                // The type condition and the date condition are set together, so a returned row
                // must match both the graph type and the month's first day.
                fdmCurDateCalcZP["ID_TYPEGRAPH"].ALiaseTableName = "GRAPH";
                fdmCurDateCalcZP["ID_TYPEGRAPH"].Value = selectFromTypegraph;
                fdmCurDateCalcZP["ID_TYPEGRAPH"].SqlOperation = SqlOperations.EQUAL;

                fdmCurDateCalcZP["DATAGRAPH"].ALiaseTableName = "GRAPH";
                fdmCurDateCalcZP["DATAGRAPH"].Value = date.ToShortDateString();   
                fdmCurDateCalcZP["DATAGRAPH"].SqlOperation = SqlOperations.EQUAL;
            }
            // The loaded model's data source replaces ds. Callers then read its "GRAPH" table, so
            // the loaded table must carry that name.
            curGrap = getDataModelWithFilterModelForTable(curGrap.TableName, ref fdmCurDateCalcZP);
            ds = curGrap.getDataSource();

            return ds;
        }
        /// <summary>
        /// No Validating handler is attached to the experience type or date, so they are not
        /// checked before this runs.
        /// </summary>
        private void addDataFromExperience(ref DataModel dmExperience)
        {
            // Now is replaced by TryParse, so an empty experience date becomes DateTime.MinValue
            // and is saved as its short-date string.
            DateTime beginDateExperience = System.DateTime.Now;
            DateTime.TryParse(begindateexperienceDTxtBox.TextValue, out beginDateExperience);//дата начала стажа

            //добавление новой строки
            int rowIndex = dmExperience.InsertEmptyRow();
            DataRow dr = dmExperience.getRow(rowIndex);

            //заполнение новой строки новыми значениями
            dr["ID_SOTRUDNIK"] = dmExperience.IdMainTable;
            // A cleared experience combo is passed straight to
            // getSelectedValueFromComboBoxDataSet. Whatever that returns for no selection is what
            // gets saved.
            dr["ID_TYPEEXPERIENCE"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref nametypeexperienceTxtBox, "ID_TYPEEXPERIENCE");
            dr["BEGINDATEEXPERIENCE"] = beginDateExperience.ToShortDateString();
            // The Y, M and D counters of a new experience row always start at zero.
            dr["Y"] = 0;
            dr["M"] = 0;
            dr["D"] = 0;
            dr["USER_ID"] = 1;
            dr["MODEL_ID"] = 1;
            // The row is saved right away, apart from the timesheet and fixed-pay saves.
            dmExperience.UpdateData(UpdateType.INSERT);
            dmExperience.ApplyChanges();
        }
        private void addDataFromPrivilege(ref DataModel dmPrivilege)
        {

            // Both privilege dates fall back to DateTime.MinValue when empty, since TryParse
            // overwrites the initial Now.
            DateTime beginDatePrivilege = System.DateTime.Now;
            DateTime.TryParse(begindateDTxtBox.TextValue, out beginDatePrivilege);//дата начала льготы

            DateTime endDatePrivilege = System.DateTime.Now;
            DateTime.TryParse(enddateDTxtBox.TextValue, out endDatePrivilege);//дата окончания льготы

            // The starting 100 does not survive a failed parse. TryParse sets procentValue to 0,
            // so an empty percent box saves 0.
            Double procentValue = 100;
            Double.TryParse(procentTxtBox.Text, out procentValue);

            int typePrivilege=1;
            // In the same way, an empty type box saves 0 rather than the starting 1.
            int.TryParse(typeprivilegeTxtBox.Text, out typePrivilege);

            int countChild=1;
            int.TryParse(countchildrenTxtBox.Text, out countChild);
            // An empty or unparsable child count parses to 0 and is saved as 1.
            if (countChild == 0)
            {
                countChild = 1;
            }

            //добавление новой строки
            int rowIndex = dmPrivilege.InsertEmptyRow();
            DataRow dr = dmPrivilege.getRow(rowIndex);

            //заполнение новой строки новыми значениями
            dr["ID_SOTRUDNIK"] = dmPrivilege.IdMainTable;
            // These fields have no Validating handler, so whatever the fallbacks above produced is
            // saved as is.
            dr["PROCENTVALUE"] = procentValue;
            dr["CONUTCHILDREN"] = countChild;
            dr["TYPEPRIVILEGE"] = typePrivilege;
            dr["BEGINDATE"] = beginDatePrivilege.ToShortDateString();
            dr["ENDDATE"] = endDatePrivilege.ToShortDateString();
            dr["USER_ID"] = 1;
            dr["MODEL_ID"] = 1;
            dmPrivilege.UpdateData(UpdateType.INSERT);
            dmPrivilege.ApplyChanges();
        }
        /// <summary>
        /// Saves one fixed-pay row for each of the seven slots that has an item selected, and skips
        /// empty slots. A percent or sum that does not parse is stored as 0.
        /// </summary>
        private void addDataFromConstantch(ref DataModel dmConstantch)
        {
            // The fixed-pay dates come from the hire date box, not from a separate field.
            string dat1=begworkdateDTxtBox.TextValue;
            DateTime beginDateNu = System.DateTime.MinValue;
            DateTime.TryParse(dat1, out beginDateNu);
            // The end date is placed 200 years after the hire date so the item stays open-ended,
            // for example 01.03.2014 runs to 01.03.2214.
            DateTime EndDateNu = beginDateNu.AddYears(200);
            Control c;
            Control pc;
            Control sc;
            // Slot controls are looked up by name, so they must keep the names nu{i}CBox,
            // proc{i}TxtBox and summa{i}TxtBox for i from 1 to 7.
            for (int i = 1; i <= 7; i++)
            {
                // The three lookups share the slot number i. For example, i = 3 finds nu3CBox,
                // proc3TxtBox and summa3TxtBox.
                c = getComponent(i, "nu", "CBox");
                pc = getComponent(i, "proc", "TxtBox");
                sc = getComponent(i, "summa", "TxtBox");
                // If nu{i}CBox is not found, getComponent returns a plain Control and this cast
                // yields null. The next line then throws, and okBtn_Click reports it as bad input.
                ComboBox nuCBox = c as ComboBox;
                if (nuCBox.SelectedIndex > -1)
                {
                    Double procValue = 0;
                    // A slot's percent keeps the designer default "100" unless the user changes
                    // it. An empty box parses to 0.
                    Double.TryParse(pc.Text, out procValue);

                    Double sumaValue = 0;
                    Double.TryParse(sc.Text, out sumaValue);

                    //добавление новой строки
                    int rowIndex = dmConstantch.InsertEmptyRow();
                    DataRow dr = dmConstantch.getRow(rowIndex);

                    //заполнение новой строки новыми значениями
                    dr["ID_SOTRUDNIK"] = dmConstantch.IdMainTable;
                    // The stored ID_SNU is the value column bound in fillCBox for this slot's own
                    // combo.
                    dr["ID_SNU"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref nuCBox, "ID_SNU");
                    dr["PROCENTVALUE"] = procValue;
                    dr["SUMAVALUE"] = sumaValue;
                    dr["BEGINDATE"] = beginDateNu.ToShortDateString();
                    dr["ENDDATE"] = EndDateNu.ToShortDateString();
                    dr["USER_ID"] = 1;
                    dr["MODEL_ID"] = 1;
                    // Each selected slot is inserted and applied on its own, so a throw in a later
                    // slot leaves earlier slots saved.
                    dmConstantch.UpdateData(UpdateType.INSERT);
                    dmConstantch.ApplyChanges();
                }
            }
        }
        /// <summary>
        /// Searches all nested controls, because the slot controls sit inside constantGBox. It
        /// returns the first match, or a new Control with empty Text, so a missing text box reads
        /// as 0.
        /// </summary>
        private Control getComponent(int i, string pref, string suf)
        {
            // The true argument makes Find search all nested controls. If names were duplicated,
            // only the first match in the returned array is used.
            Control[] c = Controls.Find(pref + i.ToString() + suf, true);
            Control sc = new Control();
            if (c.Length > 0)
            {
                sc = c[0];
            }
            return sc;
        }

        /// <summary>
        /// Any non-empty text passes, including a single space. Wired through StrTxtBox_Validating
        /// to fioTxtBox, idcodeTxtBox and repfioTxtBox.
        /// </summary>
        public bool ValidateStringForTxtBox(Control c)
        {
            bool res = false;
            // Any control that is not a TextBox always fails and gets the error mark. The int and
            // double checks behave the same way.
            if (c is TextBox)
            {
                if (c.Text.Length > 0)
                {
                    res = true;
                    // Clearing the error with an empty string removes the "!" mark left by an
                    // earlier failed check.
                    errorProvider.SetError(c, "");
                }
            }
            if (!res)
            {
                errorProvider.SetError(c, "!");
            }
            return res;
        }
        /// <summary>
        /// Requires text that int.TryParse accepts in the current culture. "42" and "-5" pass,
        /// while "12a" and "3.5" fail. Wired to tabnumberTxtBox.
        /// </summary>
        public bool ValidateIntForTxtBox(Control c)
        {
            bool res = false;
            if (c is TextBox)
            {
                if (c.Text.Length > 0)
                {
                    int iRes = 0;
                    if (int.TryParse(c.Text.ToString(), out iRes))
                    {
                        res = true;
                        errorProvider.SetError(c, "");
                    }
                }
            }
            if (!res)
            {
                errorProvider.SetError(c, "!");
            }
            return res;
        }
        /// <summary>
        /// Uses double.TryParse in the current culture, so whether "1,5" or "1.5" passes depends on
        /// the decimal separator.
        /// </summary>
        public bool ValidateDoubleForTxtBox(Control c)
        {
            bool res = false;
            if (c is TextBox)
            {
                if (c.Text.Length > 0)
                {
                    Double iRes = 0;
                    if (Double.TryParse(c.Text.ToString(), out iRes))
                    {
                        res = true;
                        errorProvider.SetError(c, "");
                    }
                }
            }
            if (!res)
            {
                errorProvider.SetError(c, "!");
            }
            return res;
        }
        /// <summary>
        /// Checks the DateTextBox TextValue rather than Text. Only begworkdateDTxtBox has this
        /// check wired through DateTxtBox_Validating.
        /// </summary>
        public bool ValidateForDTxtBox(Control c)
        {
            bool res = false;

            DateTextBox.DateTextBox dtxt = c as DateTextBox.DateTextBox;
            if (dtxt != null)
            {
                if (dtxt.TextValue.Length > 0)
                {
                    DateTime dt;
                    if (DateTime.TryParse(dtxt.TextValue.ToString(), out dt))
                    {
                        // DateTime.MinValue and DateTime.MaxValue are rejected along with
                        // unparsable text.
                        if (dt > DateTime.MinValue && dt < DateTime.MaxValue)
                        {
                            res = true;
                            errorProvider.SetError(c, "");
                        }
                    }
                }
            }
            if (!res)
            {
                errorProvider.SetError(c, "!");
            }
            return res;
        }
        /// <summary>
        /// An empty Text fails before SelectedIndex is looked at, which covers every combo left
        /// cleared by setDefaultValueCBox.
        /// </summary>
        public bool ValidateForCBox(Control c)
        {
            bool res = false;

            ComboBox cbox = c as ComboBox;
            if (cbox != null)
            {
                if (cbox.Text.Length > 0)
                {
                    // Typed text that matches no list item leaves SelectedIndex at -1 and fails,
                    // even though Text is not empty.
                    if (cbox.SelectedIndex > -1)
                    {
                        res = true;
                        errorProvider.SetError(c, "");
                    }
                }
            }
            if (!res)
            {
                errorProvider.SetError(c, "!");
            }
            return res;
        }
        /// <summary>
        /// With AutoValidate set to EnableAllowFocusChange, cancelling keeps the error mark but
        /// does not hold focus. ValidateChildren checks the control again when OK is pressed.
        /// </summary>
        static void actionIfValueIsNotValid(CancelEventArgs e, bool result)
        {
            // Setting Cancel is the only effect. The error mark has already been set by the
            // Validate method that produced result.
            if (!result)
                e.Cancel = true;
        }
        /// <summary>
        /// The four handlers each pair one Validate method with actionIfValueIsNotValid. The
        /// controls they serve are chosen only by the Validating wiring in InitializeComponent.
        /// </summary>
        private void StrTxtBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool result = ValidateStringForTxtBox(sender as Control);
            actionIfValueIsNotValid(e, result);
        }
        private void IntTxtBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool result = ValidateIntForTxtBox(sender as Control);
            actionIfValueIsNotValid(e, result);
        }
        private void DateTxtBox_Validating(object sender, CancelEventArgs e)
        {
            bool result = ValidateForDTxtBox(sender as Control);
            actionIfValueIsNotValid(e, result);
        }
        /// <summary>
        /// Attached to fourteen combos, from sexCBox through typepayCBox. The seven nu combos and
        /// the experience-type combo have no handler.
        /// </summary>
        private void CBoxTxtBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool result = ValidateForCBox(sender as Control);
            actionIfValueIsNotValid(e, result);
        }
        
        /// <summary>
        /// The privilege fields are editable only while "without privilege" is unchecked.
        /// </summary>
        private void withoutPrivilegeChBox_CheckedChanged(object sender, EventArgs e)
        {
            // The state is simply the inverse of Checked: checked disables the fields and
            // unchecked enables them.
            bool state = false;
            if (withoutPrivilegeChBox.Checked)
            {
                state = false;
            }
            else
            {
                state = true;
            }
            setStateEnabledFromComponentForPrivilege(state);
        }
        /// <summary>
        /// Exactly five controls are toggled. The checkbox itself and the privilege group box
        /// always stay enabled.
        /// </summary>
        private void setStateEnabledFromComponentForPrivilege(bool state)
        {
            // Disabled fields are skipped by ValidateChildren's Enabled constraint, and none of
            // these five has a Validating handler anyway.
            begindateDTxtBox.Enabled = state;
            enddateDTxtBox.Enabled = state;
            typeprivilegeTxtBox.Enabled = state;
            countchildrenTxtBox.Enabled = state;
            procentTxtBox.Enabled = state;
        }

        /// <summary>
        /// Disposing components also disposes reportManager, fileReportSlot1 and errorProvider,
        /// because InitializeComponent creates all three with this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Created in InitializeComponent as the owner of the non-visual components, and disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its only data source is reportDataSet, registered under "REPDS", and its only report
        /// slot is fileReportSlot1, created with an empty path and name.
        /// </summary>
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private Label graphLbl;
        private Label positionsLbl;
        private Label depLbl;
        private ComboBox sexCBox;
        private Label sexLbl;
        private TextBox idcodeTxtBox;
        private Label idcodeLbl;
        private TextBox fioTxtBox;
        private TextBox tabnumberTxtBox;
        private Label fioLbl;
        private Label tabnLbl;
        private TextBox bankaccountTxtBox;
        private Label bankLbl;
        private ComboBox nametypeesvCBox;
        private Label nametypeesvLbl;
        private ComboBox proftaxcalcCBox;
        private Label profcalcLbl;
        private ComboBox typeassuranceCBox;
        private ComboBox pentaxCBox;
        private ComboBox spetsstazhCBox;
        private Label assuranceLbl;
        private Label pensiontaxLbl;
        private Label spetsstazhLbl;
        private ComboBox sotrudniktypeCBox;
        private Label typeworkLbl;
        private ComboBox sourcefinanceCBox;
        private ComboBox kategoryCBox;
        private Label sourceLbl;
        private Label begindataLbl;
        private Label kategoryLbl;
        /// <summary>
        /// Its TextValue drives BEGWORKDATE, the first timesheet month, the first day copied in
        /// that month and the fixed-pay start and end dates.
        /// </summary>
        private DateTextBox.DateTextBox begworkdateDTxtBox;
        private TextBox repfioTxtBox;
        private Label fiorepLbl;
        private ComboBox nationalityCBox;
        private Label nationalityLbl;
        /// <summary>
        /// Holds the seven fixed-pay slots. addDataFromConstantch finds their controls by name
        /// through getComponent, not through these fields.
        /// </summary>
        private GroupBox constantGBox;
        private Label summa2Lbl;
        private Label proc2Lbl;
        private TextBox summa2TxtBox;
        private TextBox proc2TxtBox;
        private ComboBox nu2CBox;
        private Label nu2Lbl;
        private Label summa1Lbl;
        private Label proc1Lbl;
        private TextBox summa1TxtBox;
        private TextBox proc1TxtBox;
        private ComboBox nu1CBox;
        private Label nu1Lbl;
        private Label summa7Lbl;
        private Label proc7Lbl;
        private TextBox summa7TxtBox;
        private TextBox proc7TxtBox;
        private ComboBox nu7CBox;
        private Label nu7Lbl;
        private Label summa6Lbl;
        private Label proc6Lbl;
        private TextBox summa6TxtBox;
        private TextBox proc6TxtBox;
        private ComboBox nu6CBox;
        private Label nu6Lbl;
        private Label summa5Lbl;
        private Label proc5Lbl;
        private TextBox summa5TxtBox;
        private TextBox proc5TxtBox;
        private ComboBox nu5CBox;
        private Label nu5Lbl;
        private Label summa4Lbl;
        private Label proc4Lbl;
        private TextBox summa4TxtBox;
        private TextBox proc4TxtBox;
        private ComboBox nu4CBox;
        private Label nu4Lbl;
        private Label summa3Lbl;
        private Label proc3Lbl;
        private TextBox summa3TxtBox;
        private TextBox proc3TxtBox;
        private ComboBox nu3CBox;
        private Label nu3Lbl;
        private ComboBox depCBox;
        /// <summary>
        /// Its selected ID picks the GRAPH rows that are copied into every timesheet month.
        /// </summary>
        private ComboBox graphCBox;
        private ComboBox positionsCBox;
        private ComboBox typepayCBox;
        private Label typepayLbl;
        /// <summary>
        /// Shows the "!" marks set by the Validate methods. Its ContainerControl is this form.
        /// </summary>
        private ErrorProvider errorProvider;

        /// <summary>
        /// Also sets the form's AutoValidate to EnableAllowFocusChange, wires okBtn.Click to
        /// okBtn_Click, and starts withoutPrivilegeChBox checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportDataSet = new System.Data.DataSet();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.sexCBox = new System.Windows.Forms.ComboBox();
            this.sexLbl = new System.Windows.Forms.Label();
            this.idcodeTxtBox = new System.Windows.Forms.TextBox();
            this.idcodeLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.tabnumberTxtBox = new System.Windows.Forms.TextBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.tabnLbl = new System.Windows.Forms.Label();
            this.graphLbl = new System.Windows.Forms.Label();
            this.positionsLbl = new System.Windows.Forms.Label();
            this.depLbl = new System.Windows.Forms.Label();
            this.sourcefinanceCBox = new System.Windows.Forms.ComboBox();
            this.kategoryCBox = new System.Windows.Forms.ComboBox();
            this.sourceLbl = new System.Windows.Forms.Label();
            this.begindataLbl = new System.Windows.Forms.Label();
            this.kategoryLbl = new System.Windows.Forms.Label();
            this.begworkdateDTxtBox = new DateTextBox.DateTextBox();
            this.sotrudniktypeCBox = new System.Windows.Forms.ComboBox();
            this.typeworkLbl = new System.Windows.Forms.Label();
            this.typeassuranceCBox = new System.Windows.Forms.ComboBox();
            this.pentaxCBox = new System.Windows.Forms.ComboBox();
            this.spetsstazhCBox = new System.Windows.Forms.ComboBox();
            this.assuranceLbl = new System.Windows.Forms.Label();
            this.pensiontaxLbl = new System.Windows.Forms.Label();
            this.spetsstazhLbl = new System.Windows.Forms.Label();
            this.proftaxcalcCBox = new System.Windows.Forms.ComboBox();
            this.profcalcLbl = new System.Windows.Forms.Label();
            this.nametypeesvCBox = new System.Windows.Forms.ComboBox();
            this.nametypeesvLbl = new System.Windows.Forms.Label();
            this.bankaccountTxtBox = new System.Windows.Forms.TextBox();
            this.bankLbl = new System.Windows.Forms.Label();
            this.nationalityCBox = new System.Windows.Forms.ComboBox();
            this.nationalityLbl = new System.Windows.Forms.Label();
            this.repfioTxtBox = new System.Windows.Forms.TextBox();
            this.fiorepLbl = new System.Windows.Forms.Label();
            this.constantGBox = new System.Windows.Forms.GroupBox();
            this.summa7Lbl = new System.Windows.Forms.Label();
            this.proc7Lbl = new System.Windows.Forms.Label();
            this.summa7TxtBox = new System.Windows.Forms.TextBox();
            this.proc7TxtBox = new System.Windows.Forms.TextBox();
            this.nu7CBox = new System.Windows.Forms.ComboBox();
            this.nu7Lbl = new System.Windows.Forms.Label();
            this.summa6Lbl = new System.Windows.Forms.Label();
            this.proc6Lbl = new System.Windows.Forms.Label();
            this.summa6TxtBox = new System.Windows.Forms.TextBox();
            this.proc6TxtBox = new System.Windows.Forms.TextBox();
            this.nu6CBox = new System.Windows.Forms.ComboBox();
            this.nu6Lbl = new System.Windows.Forms.Label();
            this.summa5Lbl = new System.Windows.Forms.Label();
            this.proc5Lbl = new System.Windows.Forms.Label();
            this.summa5TxtBox = new System.Windows.Forms.TextBox();
            this.proc5TxtBox = new System.Windows.Forms.TextBox();
            this.nu5CBox = new System.Windows.Forms.ComboBox();
            this.nu5Lbl = new System.Windows.Forms.Label();
            this.summa4Lbl = new System.Windows.Forms.Label();
            this.proc4Lbl = new System.Windows.Forms.Label();
            this.summa4TxtBox = new System.Windows.Forms.TextBox();
            this.proc4TxtBox = new System.Windows.Forms.TextBox();
            this.nu4CBox = new System.Windows.Forms.ComboBox();
            this.nu4Lbl = new System.Windows.Forms.Label();
            this.summa3Lbl = new System.Windows.Forms.Label();
            this.proc3Lbl = new System.Windows.Forms.Label();
            this.summa3TxtBox = new System.Windows.Forms.TextBox();
            this.proc3TxtBox = new System.Windows.Forms.TextBox();
            this.nu3CBox = new System.Windows.Forms.ComboBox();
            this.nu3Lbl = new System.Windows.Forms.Label();
            this.summa2Lbl = new System.Windows.Forms.Label();
            this.proc2Lbl = new System.Windows.Forms.Label();
            this.summa2TxtBox = new System.Windows.Forms.TextBox();
            this.proc2TxtBox = new System.Windows.Forms.TextBox();
            this.nu2CBox = new System.Windows.Forms.ComboBox();
            this.nu2Lbl = new System.Windows.Forms.Label();
            this.summa1Lbl = new System.Windows.Forms.Label();
            this.proc1Lbl = new System.Windows.Forms.Label();
            this.summa1TxtBox = new System.Windows.Forms.TextBox();
            this.proc1TxtBox = new System.Windows.Forms.TextBox();
            this.nu1CBox = new System.Windows.Forms.ComboBox();
            this.nu1Lbl = new System.Windows.Forms.Label();
            this.depCBox = new System.Windows.Forms.ComboBox();
            this.positionsCBox = new System.Windows.Forms.ComboBox();
            this.graphCBox = new System.Windows.Forms.ComboBox();
            this.typepayCBox = new System.Windows.Forms.ComboBox();
            this.typepayLbl = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.fioGBox = new System.Windows.Forms.GroupBox();
            this.workinfoGBox = new System.Windows.Forms.GroupBox();
            this.nametypeexperienceTxtBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.begindateexperienceDTxtBox = new DateTextBox.DateTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.taxGBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.privilegeGBox = new System.Windows.Forms.GroupBox();
            this.withoutPrivilegeChBox = new System.Windows.Forms.CheckBox();
            this.typeprivilegeTxtBox = new System.Windows.Forms.TextBox();
            this.typeprivilegeLbl = new System.Windows.Forms.Label();
            this.enddateLbl = new System.Windows.Forms.Label();
            this.enddateDTxtBox = new DateTextBox.DateTextBox();
            this.countchildrenTxtBox = new System.Windows.Forms.TextBox();
            this.countchildrenLbl = new System.Windows.Forms.Label();
            this.procentTxtBox = new System.Windows.Forms.TextBox();
            this.procentLbl = new System.Windows.Forms.Label();
            this.begindateLbl = new System.Windows.Forms.Label();
            this.begindateDTxtBox = new DateTextBox.DateTextBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.constantGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.fioGBox.SuspendLayout();
            this.workinfoGBox.SuspendLayout();
            this.taxGBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.privilegeGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 595);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(5);
            this.buttonsPanel.Size = new System.Drawing.Size(1117, 90);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.fioGBox);
            this.workPanel.Controls.Add(this.workinfoGBox);
            this.workPanel.Controls.Add(this.taxGBox);
            this.workPanel.Controls.Add(this.groupBox1);
            this.workPanel.Controls.Add(this.constantGBox);
            this.workPanel.Controls.Add(this.privilegeGBox);
            this.workPanel.Margin = new System.Windows.Forms.Padding(5);
            this.workPanel.Size = new System.Drawing.Size(1117, 595);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(989, 28);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(5);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(867, 28);
            this.okBtn.Margin = new System.Windows.Forms.Padding(5);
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
            this.fileReportSlot1});
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // sexCBox
            // 
            this.sexCBox.FormattingEnabled = true;
            this.sexCBox.Location = new System.Drawing.Point(990, 25);
            this.sexCBox.Margin = new System.Windows.Forms.Padding(4);
            this.sexCBox.Name = "sexCBox";
            this.sexCBox.Size = new System.Drawing.Size(97, 32);
            this.sexCBox.TabIndex = 3;
            this.sexCBox.Tag = "3";
            this.sexCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // sexLbl
            // 
            this.sexLbl.AutoSize = true;
            this.sexLbl.Location = new System.Drawing.Point(889, 29);
            this.sexLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.sexLbl.Name = "sexLbl";
            this.sexLbl.Size = new System.Drawing.Size(44, 24);
            this.sexLbl.TabIndex = 39;
            this.sexLbl.Text = "Пол";
            // 
            // idcodeTxtBox
            // 
            this.idcodeTxtBox.Location = new System.Drawing.Point(742, 28);
            this.idcodeTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.idcodeTxtBox.Name = "idcodeTxtBox";
            this.idcodeTxtBox.Size = new System.Drawing.Size(124, 29);
            this.idcodeTxtBox.TabIndex = 2;
            this.idcodeTxtBox.Tag = "2";
            this.idcodeTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.StrTxtBox_Validating);
            // 
            // idcodeLbl
            // 
            this.idcodeLbl.AutoSize = true;
            this.idcodeLbl.Location = new System.Drawing.Point(661, 32);
            this.idcodeLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.idcodeLbl.Name = "idcodeLbl";
            this.idcodeLbl.Size = new System.Drawing.Size(72, 24);
            this.idcodeLbl.TabIndex = 37;
            this.idcodeLbl.Text = "Ид.код";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(119, 28);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.Size = new System.Drawing.Size(520, 29);
            this.fioTxtBox.TabIndex = 1;
            this.fioTxtBox.Tag = "1";
            this.fioTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.StrTxtBox_Validating);
            // 
            // tabnumberTxtBox
            // 
            this.tabnumberTxtBox.Location = new System.Drawing.Point(144, 52);
            this.tabnumberTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.tabnumberTxtBox.Name = "tabnumberTxtBox";
            this.tabnumberTxtBox.Size = new System.Drawing.Size(115, 29);
            this.tabnumberTxtBox.TabIndex = 7;
            this.tabnumberTxtBox.Tag = "7";
            this.tabnumberTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.IntTxtBox_Validating);
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 33);
            this.fioLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(69, 24);
            this.fioLbl.TabIndex = 34;
            this.fioLbl.Text = "Ф.И.О.";
            // 
            // tabnLbl
            // 
            this.tabnLbl.AutoSize = true;
            this.tabnLbl.Location = new System.Drawing.Point(141, 20);
            this.tabnLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tabnLbl.Name = "tabnLbl";
            this.tabnLbl.Size = new System.Drawing.Size(73, 24);
            this.tabnLbl.TabIndex = 33;
            this.tabnLbl.Text = "Таб. №";
            // 
            // graphLbl
            // 
            this.graphLbl.AutoSize = true;
            this.graphLbl.Location = new System.Drawing.Point(681, 56);
            this.graphLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.graphLbl.Name = "graphLbl";
            this.graphLbl.Size = new System.Drawing.Size(108, 24);
            this.graphLbl.TabIndex = 101;
            this.graphLbl.Text = "Гр. работы";
            // 
            // positionsLbl
            // 
            this.positionsLbl.AutoSize = true;
            this.positionsLbl.Location = new System.Drawing.Point(680, 20);
            this.positionsLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.positionsLbl.Name = "positionsLbl";
            this.positionsLbl.Size = new System.Drawing.Size(112, 24);
            this.positionsLbl.TabIndex = 100;
            this.positionsLbl.Text = "Должность";
            // 
            // depLbl
            // 
            this.depLbl.AutoSize = true;
            this.depLbl.Location = new System.Drawing.Point(260, 20);
            this.depLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.depLbl.Name = "depLbl";
            this.depLbl.Size = new System.Drawing.Size(68, 24);
            this.depLbl.TabIndex = 99;
            this.depLbl.Text = "Отдел";
            // 
            // sourcefinanceCBox
            // 
            this.sourcefinanceCBox.FormattingEnabled = true;
            this.sourcefinanceCBox.Location = new System.Drawing.Point(990, 53);
            this.sourcefinanceCBox.Margin = new System.Windows.Forms.Padding(4);
            this.sourcefinanceCBox.Name = "sourcefinanceCBox";
            this.sourcefinanceCBox.Size = new System.Drawing.Size(97, 32);
            this.sourcefinanceCBox.TabIndex = 12;
            this.sourcefinanceCBox.Tag = "12";
            this.sourcefinanceCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // kategoryCBox
            // 
            this.kategoryCBox.FormattingEnabled = true;
            this.kategoryCBox.Location = new System.Drawing.Point(792, 89);
            this.kategoryCBox.Margin = new System.Windows.Forms.Padding(4);
            this.kategoryCBox.Name = "kategoryCBox";
            this.kategoryCBox.Size = new System.Drawing.Size(294, 32);
            this.kategoryCBox.TabIndex = 10;
            this.kategoryCBox.Tag = "10";
            this.kategoryCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // sourceLbl
            // 
            this.sourceLbl.AutoSize = true;
            this.sourceLbl.Location = new System.Drawing.Point(898, 57);
            this.sourceLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.sourceLbl.Name = "sourceLbl";
            this.sourceLbl.Size = new System.Drawing.Size(89, 24);
            this.sourceLbl.TabIndex = 107;
            this.sourceLbl.Text = "Ист.фин.";
            // 
            // begindataLbl
            // 
            this.begindataLbl.AutoSize = true;
            this.begindataLbl.Location = new System.Drawing.Point(10, 20);
            this.begindataLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.begindataLbl.Name = "begindataLbl";
            this.begindataLbl.Size = new System.Drawing.Size(126, 24);
            this.begindataLbl.TabIndex = 106;
            this.begindataLbl.Text = "Дата приема";
            // 
            // kategoryLbl
            // 
            this.kategoryLbl.AutoSize = true;
            this.kategoryLbl.Location = new System.Drawing.Point(680, 93);
            this.kategoryLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.kategoryLbl.Name = "kategoryLbl";
            this.kategoryLbl.Size = new System.Drawing.Size(105, 24);
            this.kategoryLbl.TabIndex = 105;
            this.kategoryLbl.Text = "Категория";
            // 
            // begworkdateDTxtBox
            // 
            this.begworkdateDTxtBox.AutoSize = true;
            this.begworkdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begworkdateDTxtBox.Location = new System.Drawing.Point(7, 45);
            this.begworkdateDTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.begworkdateDTxtBox.Name = "begworkdateDTxtBox";
            this.begworkdateDTxtBox.Size = new System.Drawing.Size(126, 48);
            this.begworkdateDTxtBox.TabIndex = 8;
            this.begworkdateDTxtBox.Tag = "8";
            this.begworkdateDTxtBox.TextValue = "";
            this.begworkdateDTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.DateTxtBox_Validating);
            // 
            // sotrudniktypeCBox
            // 
            this.sotrudniktypeCBox.FormattingEnabled = true;
            this.sotrudniktypeCBox.Location = new System.Drawing.Point(357, 52);
            this.sotrudniktypeCBox.Margin = new System.Windows.Forms.Padding(4);
            this.sotrudniktypeCBox.Name = "sotrudniktypeCBox";
            this.sotrudniktypeCBox.Size = new System.Drawing.Size(313, 32);
            this.sotrudniktypeCBox.TabIndex = 9;
            this.sotrudniktypeCBox.Tag = "9";
            this.sotrudniktypeCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // typeworkLbl
            // 
            this.typeworkLbl.AutoSize = true;
            this.typeworkLbl.Location = new System.Drawing.Point(259, 56);
            this.typeworkLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.typeworkLbl.Name = "typeworkLbl";
            this.typeworkLbl.Size = new System.Drawing.Size(111, 24);
            this.typeworkLbl.TabIndex = 111;
            this.typeworkLbl.Text = "Тип раб-ка ";
            // 
            // typeassuranceCBox
            // 
            this.typeassuranceCBox.FormattingEnabled = true;
            this.typeassuranceCBox.Location = new System.Drawing.Point(178, 16);
            this.typeassuranceCBox.Margin = new System.Windows.Forms.Padding(4);
            this.typeassuranceCBox.Name = "typeassuranceCBox";
            this.typeassuranceCBox.Size = new System.Drawing.Size(366, 32);
            this.typeassuranceCBox.TabIndex = 15;
            this.typeassuranceCBox.Tag = "15";
            this.typeassuranceCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // pentaxCBox
            // 
            this.pentaxCBox.FormattingEnabled = true;
            this.pentaxCBox.Location = new System.Drawing.Point(724, 16);
            this.pentaxCBox.Margin = new System.Windows.Forms.Padding(4);
            this.pentaxCBox.Name = "pentaxCBox";
            this.pentaxCBox.Size = new System.Drawing.Size(134, 32);
            this.pentaxCBox.TabIndex = 16;
            this.pentaxCBox.Tag = "16";
            this.pentaxCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // spetsstazhCBox
            // 
            this.spetsstazhCBox.FormattingEnabled = true;
            this.spetsstazhCBox.Location = new System.Drawing.Point(990, 61);
            this.spetsstazhCBox.Margin = new System.Windows.Forms.Padding(4);
            this.spetsstazhCBox.Name = "spetsstazhCBox";
            this.spetsstazhCBox.Size = new System.Drawing.Size(97, 32);
            this.spetsstazhCBox.TabIndex = 11;
            this.spetsstazhCBox.Tag = "11";
            this.spetsstazhCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // assuranceLbl
            // 
            this.assuranceLbl.AutoSize = true;
            this.assuranceLbl.Location = new System.Drawing.Point(10, 20);
            this.assuranceLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.assuranceLbl.Name = "assuranceLbl";
            this.assuranceLbl.Size = new System.Drawing.Size(167, 24);
            this.assuranceLbl.TabIndex = 115;
            this.assuranceLbl.Text = "Ставка стр.сбора";
            // 
            // pensiontaxLbl
            // 
            this.pensiontaxLbl.AutoSize = true;
            this.pensiontaxLbl.Location = new System.Drawing.Point(554, 20);
            this.pensiontaxLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pensiontaxLbl.Name = "pensiontaxLbl";
            this.pensiontaxLbl.Size = new System.Drawing.Size(171, 24);
            this.pensiontaxLbl.TabIndex = 114;
            this.pensiontaxLbl.Text = "Пенсионный сбор";
            // 
            // spetsstazhLbl
            // 
            this.spetsstazhLbl.AutoSize = true;
            this.spetsstazhLbl.Location = new System.Drawing.Point(887, 65);
            this.spetsstazhLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.spetsstazhLbl.Name = "spetsstazhLbl";
            this.spetsstazhLbl.Size = new System.Drawing.Size(100, 24);
            this.spetsstazhLbl.TabIndex = 113;
            this.spetsstazhLbl.Text = "Спецстаж";
            // 
            // proftaxcalcCBox
            // 
            this.proftaxcalcCBox.FormattingEnabled = true;
            this.proftaxcalcCBox.Location = new System.Drawing.Point(973, 16);
            this.proftaxcalcCBox.Margin = new System.Windows.Forms.Padding(4);
            this.proftaxcalcCBox.Name = "proftaxcalcCBox";
            this.proftaxcalcCBox.Size = new System.Drawing.Size(113, 32);
            this.proftaxcalcCBox.TabIndex = 17;
            this.proftaxcalcCBox.Tag = "17";
            this.proftaxcalcCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // profcalcLbl
            // 
            this.profcalcLbl.AutoSize = true;
            this.profcalcLbl.Location = new System.Drawing.Point(867, 20);
            this.profcalcLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.profcalcLbl.Name = "profcalcLbl";
            this.profcalcLbl.Size = new System.Drawing.Size(104, 24);
            this.profcalcLbl.TabIndex = 119;
            this.profcalcLbl.Text = "Профсоюз";
            // 
            // nametypeesvCBox
            // 
            this.nametypeesvCBox.FormattingEnabled = true;
            this.nametypeesvCBox.Location = new System.Drawing.Point(178, 52);
            this.nametypeesvCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nametypeesvCBox.Name = "nametypeesvCBox";
            this.nametypeesvCBox.Size = new System.Drawing.Size(366, 32);
            this.nametypeesvCBox.TabIndex = 18;
            this.nametypeesvCBox.Tag = "18";
            this.nametypeesvCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // nametypeesvLbl
            // 
            this.nametypeesvLbl.AutoSize = true;
            this.nametypeesvLbl.Location = new System.Drawing.Point(10, 56);
            this.nametypeesvLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.nametypeesvLbl.Name = "nametypeesvLbl";
            this.nametypeesvLbl.Size = new System.Drawing.Size(118, 24);
            this.nametypeesvLbl.TabIndex = 121;
            this.nametypeesvLbl.Text = "Ед.Соц.Взн.";
            // 
            // bankaccountTxtBox
            // 
            this.bankaccountTxtBox.Location = new System.Drawing.Point(189, 60);
            this.bankaccountTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.bankaccountTxtBox.Name = "bankaccountTxtBox";
            this.bankaccountTxtBox.Size = new System.Drawing.Size(187, 29);
            this.bankaccountTxtBox.TabIndex = 13;
            this.bankaccountTxtBox.Tag = "13";
            // 
            // bankLbl
            // 
            this.bankLbl.AutoSize = true;
            this.bankLbl.Location = new System.Drawing.Point(10, 60);
            this.bankLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.bankLbl.Name = "bankLbl";
            this.bankLbl.Size = new System.Drawing.Size(139, 24);
            this.bankLbl.TabIndex = 123;
            this.bankLbl.Text = "№ банк. карты";
            // 
            // nationalityCBox
            // 
            this.nationalityCBox.FormattingEnabled = true;
            this.nationalityCBox.Location = new System.Drawing.Point(742, 61);
            this.nationalityCBox.Margin = new System.Windows.Forms.Padding(4);
            this.nationalityCBox.Name = "nationalityCBox";
            this.nationalityCBox.Size = new System.Drawing.Size(124, 32);
            this.nationalityCBox.TabIndex = 14;
            this.nationalityCBox.Tag = "14";
            this.nationalityCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // nationalityLbl
            // 
            this.nationalityLbl.AutoSize = true;
            this.nationalityLbl.Location = new System.Drawing.Point(661, 69);
            this.nationalityLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.nationalityLbl.Name = "nationalityLbl";
            this.nationalityLbl.Size = new System.Drawing.Size(77, 24);
            this.nationalityLbl.TabIndex = 125;
            this.nationalityLbl.Text = "Укр. гр.";
            // 
            // repfioTxtBox
            // 
            this.repfioTxtBox.Location = new System.Drawing.Point(119, 61);
            this.repfioTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.repfioTxtBox.Name = "repfioTxtBox";
            this.repfioTxtBox.Size = new System.Drawing.Size(520, 29);
            this.repfioTxtBox.TabIndex = 19;
            this.repfioTxtBox.Tag = "19";
            this.repfioTxtBox.Validating += new System.ComponentModel.CancelEventHandler(this.StrTxtBox_Validating);
            // 
            // fiorepLbl
            // 
            this.fiorepLbl.AutoSize = true;
            this.fiorepLbl.Location = new System.Drawing.Point(10, 65);
            this.fiorepLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.fiorepLbl.Name = "fiorepLbl";
            this.fiorepLbl.Size = new System.Drawing.Size(113, 24);
            this.fiorepLbl.TabIndex = 127;
            this.fiorepLbl.Text = "Ф. И. О.укр.";
            // 
            // constantGBox
            // 
            this.constantGBox.Controls.Add(this.summa7Lbl);
            this.constantGBox.Controls.Add(this.proc7Lbl);
            this.constantGBox.Controls.Add(this.summa7TxtBox);
            this.constantGBox.Controls.Add(this.proc7TxtBox);
            this.constantGBox.Controls.Add(this.nu7CBox);
            this.constantGBox.Controls.Add(this.nu7Lbl);
            this.constantGBox.Controls.Add(this.summa6Lbl);
            this.constantGBox.Controls.Add(this.proc6Lbl);
            this.constantGBox.Controls.Add(this.summa6TxtBox);
            this.constantGBox.Controls.Add(this.proc6TxtBox);
            this.constantGBox.Controls.Add(this.nu6CBox);
            this.constantGBox.Controls.Add(this.nu6Lbl);
            this.constantGBox.Controls.Add(this.summa5Lbl);
            this.constantGBox.Controls.Add(this.proc5Lbl);
            this.constantGBox.Controls.Add(this.summa5TxtBox);
            this.constantGBox.Controls.Add(this.proc5TxtBox);
            this.constantGBox.Controls.Add(this.nu5CBox);
            this.constantGBox.Controls.Add(this.nu5Lbl);
            this.constantGBox.Controls.Add(this.summa4Lbl);
            this.constantGBox.Controls.Add(this.proc4Lbl);
            this.constantGBox.Controls.Add(this.summa4TxtBox);
            this.constantGBox.Controls.Add(this.proc4TxtBox);
            this.constantGBox.Controls.Add(this.nu4CBox);
            this.constantGBox.Controls.Add(this.nu4Lbl);
            this.constantGBox.Controls.Add(this.summa3Lbl);
            this.constantGBox.Controls.Add(this.proc3Lbl);
            this.constantGBox.Controls.Add(this.summa3TxtBox);
            this.constantGBox.Controls.Add(this.proc3TxtBox);
            this.constantGBox.Controls.Add(this.nu3CBox);
            this.constantGBox.Controls.Add(this.nu3Lbl);
            this.constantGBox.Controls.Add(this.summa2Lbl);
            this.constantGBox.Controls.Add(this.proc2Lbl);
            this.constantGBox.Controls.Add(this.summa2TxtBox);
            this.constantGBox.Controls.Add(this.proc2TxtBox);
            this.constantGBox.Controls.Add(this.nu2CBox);
            this.constantGBox.Controls.Add(this.nu2Lbl);
            this.constantGBox.Controls.Add(this.summa1Lbl);
            this.constantGBox.Controls.Add(this.proc1Lbl);
            this.constantGBox.Controls.Add(this.summa1TxtBox);
            this.constantGBox.Controls.Add(this.proc1TxtBox);
            this.constantGBox.Controls.Add(this.nu1CBox);
            this.constantGBox.Controls.Add(this.nu1Lbl);
            this.constantGBox.Location = new System.Drawing.Point(545, 300);
            this.constantGBox.Margin = new System.Windows.Forms.Padding(4);
            this.constantGBox.Name = "constantGBox";
            this.constantGBox.Padding = new System.Windows.Forms.Padding(4);
            this.constantGBox.Size = new System.Drawing.Size(568, 289);
            this.constantGBox.TabIndex = 129;
            this.constantGBox.TabStop = false;
            this.constantGBox.Text = "Постоянная часть";
            // 
            // summa7Lbl
            // 
            this.summa7Lbl.AutoSize = true;
            this.summa7Lbl.Location = new System.Drawing.Point(314, 255);
            this.summa7Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summa7Lbl.Name = "summa7Lbl";
            this.summa7Lbl.Size = new System.Drawing.Size(68, 24);
            this.summa7Lbl.TabIndex = 41;
            this.summa7Lbl.Text = "Сумма";
            // 
            // proc7Lbl
            // 
            this.proc7Lbl.AutoSize = true;
            this.proc7Lbl.Location = new System.Drawing.Point(224, 255);
            this.proc7Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proc7Lbl.Name = "proc7Lbl";
            this.proc7Lbl.Size = new System.Drawing.Size(25, 24);
            this.proc7Lbl.TabIndex = 40;
            this.proc7Lbl.Text = "%";
            // 
            // summa7TxtBox
            // 
            this.summa7TxtBox.Location = new System.Drawing.Point(386, 251);
            this.summa7TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.summa7TxtBox.Name = "summa7TxtBox";
            this.summa7TxtBox.Size = new System.Drawing.Size(121, 29);
            this.summa7TxtBox.TabIndex = 39;
            // 
            // proc7TxtBox
            // 
            this.proc7TxtBox.Location = new System.Drawing.Point(257, 251);
            this.proc7TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.proc7TxtBox.Name = "proc7TxtBox";
            this.proc7TxtBox.Size = new System.Drawing.Size(49, 29);
            this.proc7TxtBox.TabIndex = 38;
            this.proc7TxtBox.Text = "100";
            // 
            // nu7CBox
            // 
            this.nu7CBox.FormattingEnabled = true;
            this.nu7CBox.Location = new System.Drawing.Point(95, 251);
            this.nu7CBox.Margin = new System.Windows.Forms.Padding(4);
            this.nu7CBox.Name = "nu7CBox";
            this.nu7CBox.Size = new System.Drawing.Size(113, 32);
            this.nu7CBox.TabIndex = 37;
            // 
            // nu7Lbl
            // 
            this.nu7Lbl.AutoSize = true;
            this.nu7Lbl.Location = new System.Drawing.Point(6, 255);
            this.nu7Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nu7Lbl.Name = "nu7Lbl";
            this.nu7Lbl.Size = new System.Drawing.Size(75, 24);
            this.nu7Lbl.TabIndex = 36;
            this.nu7Lbl.Text = "Вид НУ";
            // 
            // summa6Lbl
            // 
            this.summa6Lbl.AutoSize = true;
            this.summa6Lbl.Location = new System.Drawing.Point(314, 219);
            this.summa6Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summa6Lbl.Name = "summa6Lbl";
            this.summa6Lbl.Size = new System.Drawing.Size(68, 24);
            this.summa6Lbl.TabIndex = 35;
            this.summa6Lbl.Text = "Сумма";
            // 
            // proc6Lbl
            // 
            this.proc6Lbl.AutoSize = true;
            this.proc6Lbl.Location = new System.Drawing.Point(224, 219);
            this.proc6Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proc6Lbl.Name = "proc6Lbl";
            this.proc6Lbl.Size = new System.Drawing.Size(25, 24);
            this.proc6Lbl.TabIndex = 34;
            this.proc6Lbl.Text = "%";
            // 
            // summa6TxtBox
            // 
            this.summa6TxtBox.Location = new System.Drawing.Point(386, 215);
            this.summa6TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.summa6TxtBox.Name = "summa6TxtBox";
            this.summa6TxtBox.Size = new System.Drawing.Size(121, 29);
            this.summa6TxtBox.TabIndex = 33;
            // 
            // proc6TxtBox
            // 
            this.proc6TxtBox.Location = new System.Drawing.Point(257, 215);
            this.proc6TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.proc6TxtBox.Name = "proc6TxtBox";
            this.proc6TxtBox.Size = new System.Drawing.Size(49, 29);
            this.proc6TxtBox.TabIndex = 32;
            this.proc6TxtBox.Text = "100";
            // 
            // nu6CBox
            // 
            this.nu6CBox.FormattingEnabled = true;
            this.nu6CBox.Location = new System.Drawing.Point(95, 215);
            this.nu6CBox.Margin = new System.Windows.Forms.Padding(4);
            this.nu6CBox.Name = "nu6CBox";
            this.nu6CBox.Size = new System.Drawing.Size(113, 32);
            this.nu6CBox.TabIndex = 31;
            // 
            // nu6Lbl
            // 
            this.nu6Lbl.AutoSize = true;
            this.nu6Lbl.Location = new System.Drawing.Point(6, 219);
            this.nu6Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nu6Lbl.Name = "nu6Lbl";
            this.nu6Lbl.Size = new System.Drawing.Size(75, 24);
            this.nu6Lbl.TabIndex = 30;
            this.nu6Lbl.Text = "Вид НУ";
            // 
            // summa5Lbl
            // 
            this.summa5Lbl.AutoSize = true;
            this.summa5Lbl.Location = new System.Drawing.Point(314, 183);
            this.summa5Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summa5Lbl.Name = "summa5Lbl";
            this.summa5Lbl.Size = new System.Drawing.Size(68, 24);
            this.summa5Lbl.TabIndex = 29;
            this.summa5Lbl.Text = "Сумма";
            // 
            // proc5Lbl
            // 
            this.proc5Lbl.AutoSize = true;
            this.proc5Lbl.Location = new System.Drawing.Point(224, 183);
            this.proc5Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proc5Lbl.Name = "proc5Lbl";
            this.proc5Lbl.Size = new System.Drawing.Size(25, 24);
            this.proc5Lbl.TabIndex = 28;
            this.proc5Lbl.Text = "%";
            // 
            // summa5TxtBox
            // 
            this.summa5TxtBox.Location = new System.Drawing.Point(386, 179);
            this.summa5TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.summa5TxtBox.Name = "summa5TxtBox";
            this.summa5TxtBox.Size = new System.Drawing.Size(121, 29);
            this.summa5TxtBox.TabIndex = 27;
            // 
            // proc5TxtBox
            // 
            this.proc5TxtBox.Location = new System.Drawing.Point(257, 179);
            this.proc5TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.proc5TxtBox.Name = "proc5TxtBox";
            this.proc5TxtBox.Size = new System.Drawing.Size(49, 29);
            this.proc5TxtBox.TabIndex = 26;
            this.proc5TxtBox.Text = "100";
            // 
            // nu5CBox
            // 
            this.nu5CBox.FormattingEnabled = true;
            this.nu5CBox.Location = new System.Drawing.Point(95, 179);
            this.nu5CBox.Margin = new System.Windows.Forms.Padding(4);
            this.nu5CBox.Name = "nu5CBox";
            this.nu5CBox.Size = new System.Drawing.Size(113, 32);
            this.nu5CBox.TabIndex = 25;
            // 
            // nu5Lbl
            // 
            this.nu5Lbl.AutoSize = true;
            this.nu5Lbl.Location = new System.Drawing.Point(6, 183);
            this.nu5Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nu5Lbl.Name = "nu5Lbl";
            this.nu5Lbl.Size = new System.Drawing.Size(75, 24);
            this.nu5Lbl.TabIndex = 24;
            this.nu5Lbl.Text = "Вид НУ";
            // 
            // summa4Lbl
            // 
            this.summa4Lbl.AutoSize = true;
            this.summa4Lbl.Location = new System.Drawing.Point(314, 147);
            this.summa4Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summa4Lbl.Name = "summa4Lbl";
            this.summa4Lbl.Size = new System.Drawing.Size(68, 24);
            this.summa4Lbl.TabIndex = 23;
            this.summa4Lbl.Text = "Сумма";
            // 
            // proc4Lbl
            // 
            this.proc4Lbl.AutoSize = true;
            this.proc4Lbl.Location = new System.Drawing.Point(224, 147);
            this.proc4Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proc4Lbl.Name = "proc4Lbl";
            this.proc4Lbl.Size = new System.Drawing.Size(25, 24);
            this.proc4Lbl.TabIndex = 22;
            this.proc4Lbl.Text = "%";
            // 
            // summa4TxtBox
            // 
            this.summa4TxtBox.Location = new System.Drawing.Point(386, 143);
            this.summa4TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.summa4TxtBox.Name = "summa4TxtBox";
            this.summa4TxtBox.Size = new System.Drawing.Size(121, 29);
            this.summa4TxtBox.TabIndex = 21;
            // 
            // proc4TxtBox
            // 
            this.proc4TxtBox.Location = new System.Drawing.Point(257, 143);
            this.proc4TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.proc4TxtBox.Name = "proc4TxtBox";
            this.proc4TxtBox.Size = new System.Drawing.Size(49, 29);
            this.proc4TxtBox.TabIndex = 20;
            this.proc4TxtBox.Text = "100";
            // 
            // nu4CBox
            // 
            this.nu4CBox.FormattingEnabled = true;
            this.nu4CBox.Location = new System.Drawing.Point(95, 143);
            this.nu4CBox.Margin = new System.Windows.Forms.Padding(4);
            this.nu4CBox.Name = "nu4CBox";
            this.nu4CBox.Size = new System.Drawing.Size(113, 32);
            this.nu4CBox.TabIndex = 19;
            // 
            // nu4Lbl
            // 
            this.nu4Lbl.AutoSize = true;
            this.nu4Lbl.Location = new System.Drawing.Point(6, 147);
            this.nu4Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nu4Lbl.Name = "nu4Lbl";
            this.nu4Lbl.Size = new System.Drawing.Size(75, 24);
            this.nu4Lbl.TabIndex = 18;
            this.nu4Lbl.Text = "Вид НУ";
            // 
            // summa3Lbl
            // 
            this.summa3Lbl.AutoSize = true;
            this.summa3Lbl.Location = new System.Drawing.Point(314, 111);
            this.summa3Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summa3Lbl.Name = "summa3Lbl";
            this.summa3Lbl.Size = new System.Drawing.Size(68, 24);
            this.summa3Lbl.TabIndex = 17;
            this.summa3Lbl.Text = "Сумма";
            // 
            // proc3Lbl
            // 
            this.proc3Lbl.AutoSize = true;
            this.proc3Lbl.Location = new System.Drawing.Point(224, 111);
            this.proc3Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proc3Lbl.Name = "proc3Lbl";
            this.proc3Lbl.Size = new System.Drawing.Size(25, 24);
            this.proc3Lbl.TabIndex = 16;
            this.proc3Lbl.Text = "%";
            // 
            // summa3TxtBox
            // 
            this.summa3TxtBox.Location = new System.Drawing.Point(386, 107);
            this.summa3TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.summa3TxtBox.Name = "summa3TxtBox";
            this.summa3TxtBox.Size = new System.Drawing.Size(121, 29);
            this.summa3TxtBox.TabIndex = 15;
            // 
            // proc3TxtBox
            // 
            this.proc3TxtBox.Location = new System.Drawing.Point(257, 107);
            this.proc3TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.proc3TxtBox.Name = "proc3TxtBox";
            this.proc3TxtBox.Size = new System.Drawing.Size(49, 29);
            this.proc3TxtBox.TabIndex = 14;
            this.proc3TxtBox.Text = "100";
            // 
            // nu3CBox
            // 
            this.nu3CBox.FormattingEnabled = true;
            this.nu3CBox.Location = new System.Drawing.Point(95, 107);
            this.nu3CBox.Margin = new System.Windows.Forms.Padding(4);
            this.nu3CBox.Name = "nu3CBox";
            this.nu3CBox.Size = new System.Drawing.Size(113, 32);
            this.nu3CBox.TabIndex = 13;
            // 
            // nu3Lbl
            // 
            this.nu3Lbl.AutoSize = true;
            this.nu3Lbl.Location = new System.Drawing.Point(6, 111);
            this.nu3Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nu3Lbl.Name = "nu3Lbl";
            this.nu3Lbl.Size = new System.Drawing.Size(75, 24);
            this.nu3Lbl.TabIndex = 12;
            this.nu3Lbl.Text = "Вид НУ";
            // 
            // summa2Lbl
            // 
            this.summa2Lbl.AutoSize = true;
            this.summa2Lbl.Location = new System.Drawing.Point(314, 75);
            this.summa2Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summa2Lbl.Name = "summa2Lbl";
            this.summa2Lbl.Size = new System.Drawing.Size(68, 24);
            this.summa2Lbl.TabIndex = 11;
            this.summa2Lbl.Text = "Сумма";
            // 
            // proc2Lbl
            // 
            this.proc2Lbl.AutoSize = true;
            this.proc2Lbl.Location = new System.Drawing.Point(224, 75);
            this.proc2Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proc2Lbl.Name = "proc2Lbl";
            this.proc2Lbl.Size = new System.Drawing.Size(25, 24);
            this.proc2Lbl.TabIndex = 10;
            this.proc2Lbl.Text = "%";
            // 
            // summa2TxtBox
            // 
            this.summa2TxtBox.Location = new System.Drawing.Point(386, 71);
            this.summa2TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.summa2TxtBox.Name = "summa2TxtBox";
            this.summa2TxtBox.Size = new System.Drawing.Size(121, 29);
            this.summa2TxtBox.TabIndex = 9;
            // 
            // proc2TxtBox
            // 
            this.proc2TxtBox.Location = new System.Drawing.Point(257, 71);
            this.proc2TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.proc2TxtBox.Name = "proc2TxtBox";
            this.proc2TxtBox.Size = new System.Drawing.Size(49, 29);
            this.proc2TxtBox.TabIndex = 8;
            this.proc2TxtBox.Text = "100";
            // 
            // nu2CBox
            // 
            this.nu2CBox.FormattingEnabled = true;
            this.nu2CBox.Location = new System.Drawing.Point(95, 71);
            this.nu2CBox.Margin = new System.Windows.Forms.Padding(4);
            this.nu2CBox.Name = "nu2CBox";
            this.nu2CBox.Size = new System.Drawing.Size(113, 32);
            this.nu2CBox.TabIndex = 7;
            // 
            // nu2Lbl
            // 
            this.nu2Lbl.AutoSize = true;
            this.nu2Lbl.Location = new System.Drawing.Point(6, 75);
            this.nu2Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nu2Lbl.Name = "nu2Lbl";
            this.nu2Lbl.Size = new System.Drawing.Size(75, 24);
            this.nu2Lbl.TabIndex = 6;
            this.nu2Lbl.Text = "Вид НУ";
            // 
            // summa1Lbl
            // 
            this.summa1Lbl.AutoSize = true;
            this.summa1Lbl.Location = new System.Drawing.Point(314, 39);
            this.summa1Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summa1Lbl.Name = "summa1Lbl";
            this.summa1Lbl.Size = new System.Drawing.Size(68, 24);
            this.summa1Lbl.TabIndex = 5;
            this.summa1Lbl.Text = "Сумма";
            // 
            // proc1Lbl
            // 
            this.proc1Lbl.AutoSize = true;
            this.proc1Lbl.Location = new System.Drawing.Point(224, 39);
            this.proc1Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.proc1Lbl.Name = "proc1Lbl";
            this.proc1Lbl.Size = new System.Drawing.Size(25, 24);
            this.proc1Lbl.TabIndex = 4;
            this.proc1Lbl.Text = "%";
            // 
            // summa1TxtBox
            // 
            this.summa1TxtBox.Location = new System.Drawing.Point(386, 35);
            this.summa1TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.summa1TxtBox.Name = "summa1TxtBox";
            this.summa1TxtBox.Size = new System.Drawing.Size(121, 29);
            this.summa1TxtBox.TabIndex = 3;
            // 
            // proc1TxtBox
            // 
            this.proc1TxtBox.Location = new System.Drawing.Point(257, 35);
            this.proc1TxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.proc1TxtBox.Name = "proc1TxtBox";
            this.proc1TxtBox.Size = new System.Drawing.Size(49, 29);
            this.proc1TxtBox.TabIndex = 2;
            this.proc1TxtBox.Text = "100";
            // 
            // nu1CBox
            // 
            this.nu1CBox.FormattingEnabled = true;
            this.nu1CBox.Location = new System.Drawing.Point(95, 35);
            this.nu1CBox.Margin = new System.Windows.Forms.Padding(4);
            this.nu1CBox.Name = "nu1CBox";
            this.nu1CBox.Size = new System.Drawing.Size(113, 32);
            this.nu1CBox.TabIndex = 1;
            // 
            // nu1Lbl
            // 
            this.nu1Lbl.AutoSize = true;
            this.nu1Lbl.Location = new System.Drawing.Point(6, 39);
            this.nu1Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nu1Lbl.Name = "nu1Lbl";
            this.nu1Lbl.Size = new System.Drawing.Size(75, 24);
            this.nu1Lbl.TabIndex = 0;
            this.nu1Lbl.Text = "Вид НУ";
            // 
            // depCBox
            // 
            this.depCBox.FormattingEnabled = true;
            this.depCBox.Location = new System.Drawing.Point(357, 16);
            this.depCBox.Margin = new System.Windows.Forms.Padding(4);
            this.depCBox.Name = "depCBox";
            this.depCBox.Size = new System.Drawing.Size(313, 32);
            this.depCBox.TabIndex = 4;
            this.depCBox.Tag = "3";
            this.depCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // positionsCBox
            // 
            this.positionsCBox.FormattingEnabled = true;
            this.positionsCBox.Location = new System.Drawing.Point(792, 17);
            this.positionsCBox.Margin = new System.Windows.Forms.Padding(4);
            this.positionsCBox.Name = "positionsCBox";
            this.positionsCBox.Size = new System.Drawing.Size(295, 32);
            this.positionsCBox.TabIndex = 5;
            this.positionsCBox.Tag = "3";
            this.positionsCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // graphCBox
            // 
            this.graphCBox.FormattingEnabled = true;
            this.graphCBox.Location = new System.Drawing.Point(792, 53);
            this.graphCBox.Margin = new System.Windows.Forms.Padding(4);
            this.graphCBox.Name = "graphCBox";
            this.graphCBox.Size = new System.Drawing.Size(74, 32);
            this.graphCBox.TabIndex = 132;
            this.graphCBox.Tag = "6";
            this.graphCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // typepayCBox
            // 
            this.typepayCBox.FormattingEnabled = true;
            this.typepayCBox.Location = new System.Drawing.Point(189, 24);
            this.typepayCBox.Margin = new System.Windows.Forms.Padding(4);
            this.typepayCBox.Name = "typepayCBox";
            this.typepayCBox.Size = new System.Drawing.Size(237, 32);
            this.typepayCBox.TabIndex = 133;
            this.typepayCBox.Tag = "9";
            this.typepayCBox.Validating += new System.ComponentModel.CancelEventHandler(this.CBoxTxtBox_Validating);
            // 
            // typepayLbl
            // 
            this.typepayLbl.AutoSize = true;
            this.typepayLbl.Location = new System.Drawing.Point(10, 28);
            this.typepayLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.typepayLbl.Name = "typepayLbl";
            this.typepayLbl.Size = new System.Drawing.Size(176, 24);
            this.typepayLbl.TabIndex = 134;
            this.typepayLbl.Text = "Выплата зарплаты";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // fioGBox
            // 
            this.fioGBox.Controls.Add(this.fioLbl);
            this.fioGBox.Controls.Add(this.fioTxtBox);
            this.fioGBox.Controls.Add(this.idcodeLbl);
            this.fioGBox.Controls.Add(this.idcodeTxtBox);
            this.fioGBox.Controls.Add(this.sexLbl);
            this.fioGBox.Controls.Add(this.sexCBox);
            this.fioGBox.Controls.Add(this.spetsstazhLbl);
            this.fioGBox.Controls.Add(this.repfioTxtBox);
            this.fioGBox.Controls.Add(this.spetsstazhCBox);
            this.fioGBox.Controls.Add(this.fiorepLbl);
            this.fioGBox.Controls.Add(this.nationalityLbl);
            this.fioGBox.Controls.Add(this.nationalityCBox);
            this.fioGBox.Location = new System.Drawing.Point(6, 0);
            this.fioGBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioGBox.Name = "fioGBox";
            this.fioGBox.Padding = new System.Windows.Forms.Padding(4);
            this.fioGBox.Size = new System.Drawing.Size(1107, 100);
            this.fioGBox.TabIndex = 135;
            this.fioGBox.TabStop = false;
            this.fioGBox.Text = "Фамилия, имя, отчество, ИНН, Пол, Гражданство, Спецстаж";
            // 
            // workinfoGBox
            // 
            this.workinfoGBox.Controls.Add(this.nametypeexperienceTxtBox);
            this.workinfoGBox.Controls.Add(this.label1);
            this.workinfoGBox.Controls.Add(this.depLbl);
            this.workinfoGBox.Controls.Add(this.depCBox);
            this.workinfoGBox.Controls.Add(this.begindataLbl);
            this.workinfoGBox.Controls.Add(this.tabnLbl);
            this.workinfoGBox.Controls.Add(this.graphCBox);
            this.workinfoGBox.Controls.Add(this.tabnumberTxtBox);
            this.workinfoGBox.Controls.Add(this.positionsCBox);
            this.workinfoGBox.Controls.Add(this.begworkdateDTxtBox);
            this.workinfoGBox.Controls.Add(this.positionsLbl);
            this.workinfoGBox.Controls.Add(this.sotrudniktypeCBox);
            this.workinfoGBox.Controls.Add(this.typeworkLbl);
            this.workinfoGBox.Controls.Add(this.graphLbl);
            this.workinfoGBox.Controls.Add(this.sourceLbl);
            this.workinfoGBox.Controls.Add(this.sourcefinanceCBox);
            this.workinfoGBox.Controls.Add(this.kategoryLbl);
            this.workinfoGBox.Controls.Add(this.kategoryCBox);
            this.workinfoGBox.Controls.Add(this.begindateexperienceDTxtBox);
            this.workinfoGBox.Controls.Add(this.label2);
            this.workinfoGBox.Location = new System.Drawing.Point(6, 95);
            this.workinfoGBox.Margin = new System.Windows.Forms.Padding(4);
            this.workinfoGBox.Name = "workinfoGBox";
            this.workinfoGBox.Padding = new System.Windows.Forms.Padding(4);
            this.workinfoGBox.Size = new System.Drawing.Size(1107, 128);
            this.workinfoGBox.TabIndex = 136;
            this.workinfoGBox.TabStop = false;
            this.workinfoGBox.Text = "Информация о работе";
            // 
            // nametypeexperienceTxtBox
            // 
            this.nametypeexperienceTxtBox.FormattingEnabled = true;
            this.nametypeexperienceTxtBox.Location = new System.Drawing.Point(136, 88);
            this.nametypeexperienceTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nametypeexperienceTxtBox.Name = "nametypeexperienceTxtBox";
            this.nametypeexperienceTxtBox.Size = new System.Drawing.Size(281, 32);
            this.nametypeexperienceTxtBox.TabIndex = 134;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 96);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 24);
            this.label1.TabIndex = 133;
            this.label1.Text = "Тип Выслуги";
            // 
            // begindateexperienceDTxtBox
            // 
            this.begindateexperienceDTxtBox.AutoSize = true;
            this.begindateexperienceDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateexperienceDTxtBox.Location = new System.Drawing.Point(549, 83);
            this.begindateexperienceDTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.begindateexperienceDTxtBox.Name = "begindateexperienceDTxtBox";
            this.begindateexperienceDTxtBox.Size = new System.Drawing.Size(126, 48);
            this.begindateexperienceDTxtBox.TabIndex = 135;
            this.begindateexperienceDTxtBox.TextValue = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(423, 93);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 24);
            this.label2.TabIndex = 136;
            this.label2.Text = "Дата нач.стаж";
            // 
            // taxGBox
            // 
            this.taxGBox.Controls.Add(this.assuranceLbl);
            this.taxGBox.Controls.Add(this.typeassuranceCBox);
            this.taxGBox.Controls.Add(this.pensiontaxLbl);
            this.taxGBox.Controls.Add(this.pentaxCBox);
            this.taxGBox.Controls.Add(this.profcalcLbl);
            this.taxGBox.Controls.Add(this.proftaxcalcCBox);
            this.taxGBox.Controls.Add(this.nametypeesvLbl);
            this.taxGBox.Controls.Add(this.nametypeesvCBox);
            this.taxGBox.Location = new System.Drawing.Point(6, 216);
            this.taxGBox.Margin = new System.Windows.Forms.Padding(4);
            this.taxGBox.Name = "taxGBox";
            this.taxGBox.Padding = new System.Windows.Forms.Padding(4);
            this.taxGBox.Size = new System.Drawing.Size(1107, 89);
            this.taxGBox.TabIndex = 137;
            this.taxGBox.TabStop = false;
            this.taxGBox.Text = "Налоги";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.typepayLbl);
            this.groupBox1.Controls.Add(this.typepayCBox);
            this.groupBox1.Controls.Add(this.bankLbl);
            this.groupBox1.Controls.Add(this.bankaccountTxtBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 300);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(532, 133);
            this.groupBox1.TabIndex = 138;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выплата ЗП";
            // 
            // privilegeGBox
            // 
            this.privilegeGBox.Controls.Add(this.withoutPrivilegeChBox);
            this.privilegeGBox.Controls.Add(this.typeprivilegeTxtBox);
            this.privilegeGBox.Controls.Add(this.typeprivilegeLbl);
            this.privilegeGBox.Controls.Add(this.enddateLbl);
            this.privilegeGBox.Controls.Add(this.enddateDTxtBox);
            this.privilegeGBox.Controls.Add(this.countchildrenTxtBox);
            this.privilegeGBox.Controls.Add(this.countchildrenLbl);
            this.privilegeGBox.Controls.Add(this.procentTxtBox);
            this.privilegeGBox.Controls.Add(this.procentLbl);
            this.privilegeGBox.Controls.Add(this.begindateLbl);
            this.privilegeGBox.Controls.Add(this.begindateDTxtBox);
            this.privilegeGBox.Location = new System.Drawing.Point(6, 429);
            this.privilegeGBox.Margin = new System.Windows.Forms.Padding(4);
            this.privilegeGBox.Name = "privilegeGBox";
            this.privilegeGBox.Padding = new System.Windows.Forms.Padding(4);
            this.privilegeGBox.Size = new System.Drawing.Size(532, 160);
            this.privilegeGBox.TabIndex = 139;
            this.privilegeGBox.TabStop = false;
            this.privilegeGBox.Text = "Соц. льгота";
            // 
            // withoutPrivilegeChBox
            // 
            this.withoutPrivilegeChBox.AutoSize = true;
            this.withoutPrivilegeChBox.Checked = true;
            this.withoutPrivilegeChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.withoutPrivilegeChBox.Location = new System.Drawing.Point(13, 23);
            this.withoutPrivilegeChBox.Margin = new System.Windows.Forms.Padding(4);
            this.withoutPrivilegeChBox.Name = "withoutPrivilegeChBox";
            this.withoutPrivilegeChBox.Size = new System.Drawing.Size(135, 28);
            this.withoutPrivilegeChBox.TabIndex = 43;
            this.withoutPrivilegeChBox.Text = "Без льготы";
            this.withoutPrivilegeChBox.UseVisualStyleBackColor = true;
            this.withoutPrivilegeChBox.CheckedChanged += new System.EventHandler(this.withoutPrivilegeChBox_CheckedChanged);
            // 
            // typeprivilegeTxtBox
            // 
            this.typeprivilegeTxtBox.Location = new System.Drawing.Point(395, 87);
            this.typeprivilegeTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.typeprivilegeTxtBox.Name = "typeprivilegeTxtBox";
            this.typeprivilegeTxtBox.Size = new System.Drawing.Size(36, 29);
            this.typeprivilegeTxtBox.TabIndex = 42;
            // 
            // typeprivilegeLbl
            // 
            this.typeprivilegeLbl.AutoSize = true;
            this.typeprivilegeLbl.Location = new System.Drawing.Point(273, 91);
            this.typeprivilegeLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.typeprivilegeLbl.Name = "typeprivilegeLbl";
            this.typeprivilegeLbl.Size = new System.Drawing.Size(113, 24);
            this.typeprivilegeLbl.TabIndex = 41;
            this.typeprivilegeLbl.Text = "Тип льготы";
            // 
            // enddateLbl
            // 
            this.enddateLbl.AutoSize = true;
            this.enddateLbl.Location = new System.Drawing.Point(273, 56);
            this.enddateLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.enddateLbl.Name = "enddateLbl";
            this.enddateLbl.Size = new System.Drawing.Size(117, 24);
            this.enddateLbl.TabIndex = 39;
            this.enddateLbl.Text = "Дата ок-ния";
            // 
            // enddateDTxtBox
            // 
            this.enddateDTxtBox.AutoSize = true;
            this.enddateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enddateDTxtBox.Location = new System.Drawing.Point(390, 47);
            this.enddateDTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.enddateDTxtBox.Name = "enddateDTxtBox";
            this.enddateDTxtBox.Size = new System.Drawing.Size(126, 48);
            this.enddateDTxtBox.TabIndex = 40;
            this.enddateDTxtBox.TextValue = "";
            // 
            // countchildrenTxtBox
            // 
            this.countchildrenTxtBox.Location = new System.Drawing.Point(142, 120);
            this.countchildrenTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.countchildrenTxtBox.Name = "countchildrenTxtBox";
            this.countchildrenTxtBox.Size = new System.Drawing.Size(36, 29);
            this.countchildrenTxtBox.TabIndex = 38;
            // 
            // countchildrenLbl
            // 
            this.countchildrenLbl.AutoSize = true;
            this.countchildrenLbl.Location = new System.Drawing.Point(10, 124);
            this.countchildrenLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.countchildrenLbl.Name = "countchildrenLbl";
            this.countchildrenLbl.Size = new System.Drawing.Size(110, 24);
            this.countchildrenLbl.TabIndex = 37;
            this.countchildrenLbl.Text = "К-во детей";
            // 
            // procentTxtBox
            // 
            this.procentTxtBox.Location = new System.Drawing.Point(142, 87);
            this.procentTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.procentTxtBox.Name = "procentTxtBox";
            this.procentTxtBox.Size = new System.Drawing.Size(57, 29);
            this.procentTxtBox.TabIndex = 35;
            // 
            // procentLbl
            // 
            this.procentLbl.AutoSize = true;
            this.procentLbl.Location = new System.Drawing.Point(10, 91);
            this.procentLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.procentLbl.Name = "procentLbl";
            this.procentLbl.Size = new System.Drawing.Size(88, 24);
            this.procentLbl.TabIndex = 34;
            this.procentLbl.Text = "Процент";
            // 
            // begindateLbl
            // 
            this.begindateLbl.AutoSize = true;
            this.begindateLbl.Location = new System.Drawing.Point(10, 56);
            this.begindateLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.begindateLbl.Name = "begindateLbl";
            this.begindateLbl.Size = new System.Drawing.Size(120, 24);
            this.begindateLbl.TabIndex = 33;
            this.begindateLbl.Text = "Дата начала";
            // 
            // begindateDTxtBox
            // 
            this.begindateDTxtBox.AutoSize = true;
            this.begindateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.begindateDTxtBox.Location = new System.Drawing.Point(137, 47);
            this.begindateDTxtBox.Margin = new System.Windows.Forms.Padding(5);
            this.begindateDTxtBox.Name = "begindateDTxtBox";
            this.begindateDTxtBox.Size = new System.Drawing.Size(126, 48);
            this.begindateDTxtBox.TabIndex = 36;
            this.begindateDTxtBox.TextValue = "";
            // 
            // RecruitmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(1117, 685);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "RecruitmentForm";
            this.Text = "Прием сотрудника";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.constantGBox.ResumeLayout(false);
            this.constantGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.fioGBox.ResumeLayout(false);
            this.fioGBox.PerformLayout();
            this.workinfoGBox.ResumeLayout(false);
            this.workinfoGBox.PerformLayout();
            this.taxGBox.ResumeLayout(false);
            this.taxGBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.privilegeGBox.ResumeLayout(false);
            this.privilegeGBox.PerformLayout();
            this.ResumeLayout(false);
        }
        private GroupBox fioGBox;
        private GroupBox workinfoGBox;
        private GroupBox taxGBox;
        private GroupBox groupBox1;
        /// <summary>
        /// Groups the privilege checkbox and the five fields that
        /// setStateEnabledFromComponentForPrivilege toggles.
        /// </summary>
        private GroupBox privilegeGBox;
        private TextBox typeprivilegeTxtBox;
        private Label typeprivilegeLbl;
        private Label enddateLbl;
        /// <summary>
        /// Read by addDataFromPrivilege as the end date. It has no Validating handler, so an empty
        /// value is saved as DateTime.MinValue.
        /// </summary>
        private DateTextBox.DateTextBox enddateDTxtBox;
        private TextBox countchildrenTxtBox;
        private Label countchildrenLbl;
        private TextBox procentTxtBox;
        private Label procentLbl;
        private Label begindateLbl;
        /// <summary>
        /// The privilege start date, handled the same way as enddateDTxtBox.
        /// </summary>
        private DateTextBox.DateTextBox begindateDTxtBox;
        /// <summary>
        /// Starts checked in the designer, so by default no privilege row is written.
        /// </summary>
        private CheckBox withoutPrivilegeChBox;
        /// <summary>
        /// Supplies ID_TYPEEXPERIENCE for the experience row. It is filled from TYPEEXPERIENCE and
        /// cleared with the other combos.
        /// </summary>
        private ComboBox nametypeexperienceTxtBox;
        private Label label1;
        /// <summary>
        /// Read only by addDataFromExperience. When it is left empty, the experience start date
        /// falls back to DateTime.MinValue.
        /// </summary>
        private DateTextBox.DateTextBox begindateexperienceDTxtBox;
        private Label label2;
    }
}
