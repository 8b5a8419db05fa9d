/*
 * Builds payment (cash) documents from an accrued prepayment document the user picked, using the
 * number, dates, purpose and three lookup choices entered on the form. The constructor loads the
 * current payroll date and fills the three combo boxes from the TYPECASHDOC, SNU and HOSOPERATIONS
 * tables. The OK handler reads the two check boxes and picks one of three paths: one CASHDOC for
 * every prepayment row, one per pay place and source of financing, or one per pay place only. Each
 * path first saves a CASHDOC header, then opens its CASHDOCDET model by the new header id and adds
 * one detail row per employee. The helper queries each open their own Firebird connection, read it
 * into small lists and close it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Prepayment
{
    public partial class CreateCashdocFromPrepatmentForm : ForOneTableViewFilterBaseForm
    {
        #region Members
        /// <summary>
        /// Prepayment detail model from the caller; its IdMainTable is the prepayment document id
        /// used by every query, and its PREPAYMENTDET table feeds the single-document path.
        /// </summary>
        private DataModel detaildatamodel = null;
        /// <summary>
        /// Header model from the caller, stored as passed in.
        /// </summary>
        private DataModel headerDatamodel = null;
        /// <summary>
        /// Stays DateTime.MinValue when the stored date is missing or cannot be parsed, because
        /// TryParse writes the default value on failure.
        /// </summary>
        private DateTime curdateZPdt = DateTime.MinValue;   // последняя дата расчета ЗП
        #endregion

        /// <summary>
        /// Parameterless constructor that only builds the controls; it leaves the models null, so
        /// the OK handler needs the other constructor.
        /// </summary>
        public CreateCashdocFromPrepatmentForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The models are kept as fields, so the form works on the caller's objects and not on
        /// copies of their data.
        /// </summary>
        public CreateCashdocFromPrepatmentForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, ref DataModel dmdet, ref DataModel dm)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            // Нажалось Да 
            isOkBtnClicked = true;
            // Текущая дата расчета ЗП
            string strcurdatecalczp = getCurDateCalZP();
            DateTime.TryParse(strcurdatecalczp, out curdateZPdt);

            detaildatamodel = dmdet;
            headerDatamodel = dm;

            // инициализация ComboBox'ь

            typedocCBox.DropDownStyle = ComboBoxStyle.DropDown;
            // DropDown style with Suggest over ListItems lets the user type part of a name and
            // pick from matching bound entries.
            typedocCBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            typedocCBox.AutoCompleteSource = AutoCompleteSource.ListItems;

            codesnuCBox.DropDownStyle = ComboBoxStyle.DropDown;
            codesnuCBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            codesnuCBox.AutoCompleteSource = AutoCompleteSource.ListItems;

            hosoperationCBox.DropDownStyle = ComboBoxStyle.DropDown;
            hosoperationCBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            hosoperationCBox.AutoCompleteSource = AutoCompleteSource.ListItems;

            // заполнение ComboBox'es
            fillDepCbox();
        }

        /// <summary>
        /// Each lookup table is loaded into its own model and bound with its name column as display
        /// text and its id column as value; getSelectedValueFromComboBoxDataSet later reads these
        /// same id columns back.
        /// </summary>
        private void fillDepCbox()
        {
            DataModel dmtypedoc;
            DataTable tabletypedoc;
            // 1. Тип документа
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPECASHDOC", out dmtypedoc, out tabletypedoc);
            DefaultIAddEditRelease.setDataSourceToCBox(ref typedocCBox, "NAMETYPECASHDOC", "ID_TYPECASHDOC", dmtypedoc, tabletypedoc);
            // 2. Код НУ         
            DataModel dmsnu;
            DataTable tablesnu;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out dmsnu, out tablesnu);
            DefaultIAddEditRelease.setDataSourceToCBox(ref codesnuCBox, "CODESNU", "ID_SNU", dmsnu, tablesnu);

            // 3. Госп. Операция
            DataModel dmhosop;
            DataTable tablehosop;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "HOSOPERATIONS", out dmhosop, out tablehosop);
            DefaultIAddEditRelease.setDataSourceToCBox(ref hosoperationCBox, "NAMEHOSOPERATIONS", "ID_HOSOPERATIONS", dmhosop, tablehosop);

            // Runs after all three bindings so that none of the boxes starts with a value already
            // chosen.
            clearCBoxText();
        }
        /// <summary>
        /// Clearing both Text and SelectedIndex leaves the box empty; with index -1 the id read
        /// when saving comes from no selected item.
        /// </summary>
        private void clearCBoxText()
        {
            // заполнение SelectedValue после заполнения ComboBox'es
            typedocCBox.Text = "";
            typedocCBox.SelectedIndex = -1;

            codesnuCBox.Text = "";
            codesnuCBox.SelectedIndex = -1;

            hosoperationCBox.Text = "";
            hosoperationCBox.SelectedIndex = -1;
        }
        /// <summary>
        /// Returns the first DCURDATECALCZP value as text, or "0" when the table has no rows; "0"
        /// is the marker for "not found".
        /// </summary>
        private string getCurDateCalZP()
        {
            string strres = "0";
            DataModel emptydatamodel = getEmptyDataModelForTable("CURDATECALCZP");
            FilterModel filterModel = emptydatamodel.getSqlTxts().createEmptyFilterModel();
            // An empty filter model is passed, so the table is read unfiltered and the loop below
            // takes its first row.
            DataModel dm = getDataModelWithFilterModelForTable("CURDATECALCZP", ref filterModel);
            DataSet ds = dm.getDataSource();
            // берем первую строку, там только значени может быть одно
            foreach (DataRow row in ds.Tables["CURDATECALCZP"].Select())
            {
                strres = row["DCURDATECALCZP"].ToString();
                break;
            }
            // Only the marker is checked; a row holding an empty or unparsable value passes here
            // and fails later in TryParse.
            if (strres == "0")
                MessageBox.Show("Отсутсутствует категория информация по текущей дате расчета ЗП");
            return strres;
        }

        /// <summary>
        /// Создание платежных документов по строкам текущего документа аванса
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            #region Определение типа документа создания
            // Choice by check boxes: neither checked gives one document; "per source" checked
            // gives one per bank and source pair, whether or not "per bank" is checked; only "per
            // bank" gives one per bank with no source filter.
            List<BankPay> bankpaylist;
            Source s;
            // 1. Одиен банковский документ через один источник финансирования
            if (!isCreateCashdocForSourceChBox.Checked && !isCreateCashdocForPlacePayChBox.Checked)
                createOneCashdoc(); 
            else
            {
                // 2. Множество документов с разными источниками 
                if (isCreateCashdocForSourceChBox.Checked)
                {
                    // Both lists leave out rows with an empty id, after showing a message, so
                    // employees with no source or no pay place never get a payment row here.
                    List<Source> slist = getListSourcesInCurDoc(detaildatamodel.IdMainTable.ToString());
                    bankpaylist = getListBankPayInCurDoc(detaildatamodel.IdMainTable.ToString());
                    // Every bank is paired with every source; for example 2 banks and 3 sources
                    // make 6 calls, and a pair with no matching employees saves nothing.
                    foreach (BankPay bankitem in bankpaylist)
                    {
                        foreach(Source sitem in slist)
                            createFewCashdocFromSource(sitem, bankitem);
                    }
                    // Shown once after the loops, even when the lists were empty and nothing was
                    // saved.
                    MessageBox.Show("Платіжні відомості сформовані!");
                    return;
                }
                // 3. Виды платежа
                if (!isCreateCashdocForSourceChBox.Checked && isCreateCashdocForPlacePayChBox.Checked)
                {
                    bankpaylist = getListBankPayInCurDoc(detaildatamodel.IdMainTable.ToString());
                    // An empty id drops the source condition from the employee query; the empty
                    // kpk turns a number of "15" into "15_", and an empty string goes into
                    // ID_SOURCEFINANS.
                    s = new Source();
                    s.id = string.Empty;
                    s.kpk = string.Empty;
                    s.name = string.Empty;
                    foreach (BankPay bankitem in bankpaylist)
                    {
                        createFewCashdocFromSource(s, bankitem);                    
                    }                    
                    // This path shows no message box when it finishes.
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// Создание множество документов с разными источниками 
        /// </summary>
        /// <param name="s"> источник финансирования</param>
        /// <param name="bank"> вид выплаты з/п</param>
        private void createFewCashdocFromSource(Source s, BankPay bank)
        {
            // Employees are read from the database, not from detaildatamodel, so they are matched
            // by the current PAYPLACE and ID_SOURCEFINANCE stored on each employee.
            List<SotrudnikPayment> slist = getSotrudnikPaymentListInCurDoc(detaildatamodel.IdMainTable.ToString(), s, bank);
            // Nothing is written when no employee matches, so empty bank and source pairs leave no
            // empty header behind.
            if (slist.Count > 0)
            {
                // шапка
                DataModel dmcashdoc = getEmptyDataModelForTable("CASHDOC");
                int indexrownewcashdoc = dmcashdoc.InsertEmptyRow();
                DataRow drnewcashdoc = dmcashdoc.getRow(indexrownewcashdoc);
                // The source KPK goes after the number typed by the user: number "15" and kpk
                // "2111" give "15_2111".
                drnewcashdoc["NCASHDOC"] = ndocTxtBox.Text + "_" + s.kpk;
                drnewcashdoc["DATECASHDOC"] = datedocDTxtBox.TextValue;
                drnewcashdoc["DATEPAY"] = dateoperationDTxtBox.TextValue;
                drnewcashdoc["ABOUTCASHDOC"] = aboutdocTxtBox.Text;
                drnewcashdoc["ID_SNU"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codesnuCBox, "ID_SNU");
                drnewcashdoc["ID_TYPECASHDOC"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref typedocCBox, "ID_TYPECASHDOC");
                drnewcashdoc["ID_HOZOPEATION"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref hosoperationCBox, "ID_HOSOPERATIONS");
                drnewcashdoc["ID_DOC"] = detaildatamodel.IdMainTable.ToString();
                drnewcashdoc["ID_SOURCEFINANS"] = s.id;
                drnewcashdoc["ID_TYPEDOC"] = 1;
                drnewcashdoc["USER_ID"] = 1;
                drnewcashdoc["MODEL_ID"] = 1;
                drnewcashdoc["RECINDICATION"] = '0';
                // The header has to be inserted and applied first, because the detail model below
                // is opened by the ID_CASHDOC of the selected, saved header row.
                dmcashdoc.UpdateData(UpdateType.INSERT);
                dmcashdoc.ApplyChanges();
                // теперь строки
                List<string> dependedTablesName = new List<string>();
                dependedTablesName.Add("CASHDOCDET");
                ManagerConnectionSystem conman = managerCoordination.getManagerConnectionSystem();
                DataModel.createDependedDataModels(
                       ref conman,
                       ref dmcashdoc, // добавление на основе текущей модели
                       ref dependedTablesName, // перечень зависимых моделей
                       dmcashdoc.getSelectedRow()["ID_CASHDOC"].ToString());
                // The detail rows go through this depended model so that they are tied to the
                // header just saved.
                DataModel dmcashdocdet = dmcashdoc.getDependedModel("CASHDOCDET");
                // формирование строк пользователя
                foreach(SotrudnikPayment row in slist){
                    int indexnewrow = dmcashdocdet.InsertEmptyRow();
                    DataRow datarow = dmcashdocdet.getRow(indexnewrow);
                    // Uses the depended model's main id, which is the new header id passed to
                    // createDependedDataModels.
                    datarow["ID_CASHDOC"] = dmcashdocdet.IdMainTable;
                    datarow["ID_SOTRUDNIK"] = row.id_sotrudnik;
                    // The amount is the raw SFORPAY value read from the query and is written as it
                    // was read.
                    datarow["AMOUNT"] = row.sum;
                    datarow["USER_ID"] = "1";
                    datarow["MODEL_ID"] = "1"; // эелемент проведен (не проведен)
                    // Each row is inserted and applied one at a time, so a failure partway leaves
                    // the header and the rows saved so far.
                    dmcashdocdet.UpdateData(UpdateType.INSERT);
                    dmcashdocdet.ApplyChanges();
                }
            }
        }

        /// <summary>
        /// Список используемых в Документе Платежных (Банковских) реквизитов
        /// </summary>
        /// <param name="id_prepaymentdoc">ID текущего документа</param>
        private List<BankPay> getListBankPayInCurDoc(string id_prepaymentdoc)
        {
            // Returns the distinct pay places (TYPEPAY) of the employees in the given prepayment
            // document.
            List<BankPay> bankpaylist = new List<BankPay>();
            ParamValues p = new ParamValues();
            ParamValueInfo pinfo1 = new ParamValueInfo("INTEGER", 0, id_prepaymentdoc);
            p.Add("ID_PREPAYMENT", pinfo1);
            ArrayList errarr = new ArrayList();
            FbConnection conn = new FbConnection();
            // The connection comes from the connection manager; it is closed and its pool cleared
            // at the end on both outcomes of the reader setup.
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errarr);
            StringBuilder sql = createSqlTextForGetListBankPayInCurDoc();
            FbDataReader rd;
            // When the reader cannot be set up the list stays empty, and the callers then create
            // no documents.
            if (DataModel.configReaderForSelect(conn, sql.ToString(), ref p, out rd))
            {
                while (rd.Read())
                {                    
                    BankPay bank= new BankPay();
                    bank.id = DefaultSqlTxts.getValue(rd, "ID_TYPEPAY", string.Empty);
                    bank.name = DefaultSqlTxts.getValue(rd, "NAMETYPEPAY", string.Empty);
                    // Employees whose pay place is unset or unmatched give a row with a null id
                    // through the left joins; with distinct there is at most one such row, so the
                    // warning shows at most once.
                    if (string.IsNullOrEmpty(bank.id))
                        MessageBox.Show("В документі присутні співробітники без вказаного місця виплати ЗП! По цим співробітникам Платіжного документа не буде сформовано!");
                    else
                        bankpaylist.Add(bank);
                   

                }
                rd.Close();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
            return bankpaylist;
        }

        /// <summary>
        /// Формирование текста запроса для списка используемых в Документе Платежных (Банковских) реквизитов
        /// </summary>
        private StringBuilder createSqlTextForGetListBankPayInCurDoc()
        {
            StringBuilder buildersql = new StringBuilder();
            // Left joins keep every prepayment row, so employees without a pay place still show up
            // as a null pair, which is what the caller uses to warn.
            buildersql.Append(" select distinct tp.id_typepay, tp.nametypepay  from prepaymentdet pd ");
            buildersql.Append(" left join sotrudnik s on s.id_sotrudnik=pd.id_sotrudnik ");
            buildersql.Append(" left join TYPEPAY tp on tp.id_typepay=s.payplace ");
            buildersql.Append(" where pd.id_prepayment=@ID_PREPAYMENT ");
            buildersql.Append("");
            return buildersql;
        }

        /// <summary>
        /// Создание одного документа
        /// </summary>
        private void createOneCashdoc()
        {
            // шапка
            DataModel dmcashdoc = getEmptyDataModelForTable("CASHDOC");
            int indexrownewcashdoc = dmcashdoc.InsertEmptyRow();
            DataRow drnewcashdoc = dmcashdoc.getRow(indexrownewcashdoc);
            drnewcashdoc["NCASHDOC"] = ndocTxtBox.Text;
            drnewcashdoc["DATECASHDOC"] = datedocDTxtBox.TextValue;
            drnewcashdoc["DATEPAY"] = dateoperationDTxtBox.TextValue;
            drnewcashdoc["ABOUTCASHDOC"] = aboutdocTxtBox.Text;
            drnewcashdoc["ID_SNU"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codesnuCBox, "ID_SNU");
            drnewcashdoc["ID_TYPECASHDOC"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref typedocCBox, "ID_TYPECASHDOC");
            drnewcashdoc["ID_HOZOPEATION"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref hosoperationCBox, "ID_HOSOPERATIONS");
            drnewcashdoc["ID_DOC"] = detaildatamodel.IdMainTable.ToString();
            drnewcashdoc["ID_TYPEDOC"] = 1;
            drnewcashdoc["USER_ID"] = 1;
            drnewcashdoc["MODEL_ID"] = 1;
            drnewcashdoc["RECINDICATION"] = '0';
            dmcashdoc.UpdateData(UpdateType.INSERT);
            // The header must be saved before the depended CASHDOCDET model is built from its
            // ID_CASHDOC, in the same order as in createFewCashdocFromSource.
            dmcashdoc.ApplyChanges();
            // теперь строки
            List<string> dependedTablesName = new List<string>();
            dependedTablesName.Add("CASHDOCDET");
            ManagerConnectionSystem conman = managerCoordination.getManagerConnectionSystem();
            DataModel.createDependedDataModels(

                   ref conman,
                   ref dmcashdoc, // добавление на основе текущей модели
                   ref dependedTablesName, // перечень зависимых моделей
                   dmcashdoc.getSelectedRow()["ID_CASHDOC"].ToString()
                   );
            DataModel dmcashdocdet = dmcashdoc.getDependedModel("CASHDOCDET");
            // формирование строк пользователя
            foreach (DataRow prepaymentdetRow in detaildatamodel.getDataSource().Tables["PREPAYMENTDET"].Select())
            {
                int indexnewrow = dmcashdocdet.InsertEmptyRow();
                DataRow datarow = dmcashdocdet.getRow(indexnewrow);

                datarow["ID_CASHDOC"] = dmcashdocdet.IdMainTable;
                datarow["ID_SOTRUDNIK"] = prepaymentdetRow["ID_SOTRUDNIK"];
                // SFORPAY from the prepayment row goes straight into AMOUNT with no conversion.
                datarow["AMOUNT"] = prepaymentdetRow["SFORPAY"];

                datarow["USER_ID"] = "1";
                datarow["MODEL_ID"] = "1"; // эелемент проведен (не проведен)
                dmcashdocdet.UpdateData(UpdateType.INSERT);
                dmcashdocdet.ApplyChanges();
            }
            // The number shown is the typed number as is; only the split paths add a suffix to it.
            MessageBox.Show("Платіжна відомість сформована № " + ndocTxtBox.Text + " !");
        }

        /// <summary>
        /// Список физ лиц и соответствующих им сумм к выплате в документе
        /// </summary>
        private List<SotrudnikPayment> getSotrudnikPaymentListInCurDoc(string id_prepaymentdoc, Source s, BankPay bank)
        {
            // Returns the employees, with their amounts, in the prepayment document who have the
            // given pay place and, when s.id is set, the given source.
            List<SotrudnikPayment> slist = new List<SotrudnikPayment>();
            ParamValues p = new ParamValues();
            ParamValueInfo pinfo1 = new ParamValueInfo("INTEGER", 0, id_prepaymentdoc);
            p.Add("ID_PREPAYMENT", pinfo1);
            // All three parameters are bound on every call, while the source condition appears in
            // the SQL only for a non-empty s.id.
            ParamValueInfo pinfo2 = new ParamValueInfo("INTEGER", 0, bank.id);
            p.Add("PAYPLACE", pinfo2);
            ParamValueInfo pinfo3 = new ParamValueInfo("INTEGER", 0, s.id);
            p.Add("ID_SOURCEFINANCE", pinfo3);
            ArrayList errarr = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errarr);
            StringBuilder sql = createSqlTextForGetListSotrudnikPaymentInCurDoc(s);
            FbDataReader rd;
            if (DataModel.configReaderForSelect(conn, sql.ToString(), ref p, out rd))
            {
                while (rd.Read())
                {
                    SotrudnikPayment sp = new SotrudnikPayment();
                    // A missing employee id becomes "0" instead of null.
                    sp.id_sotrudnik = DefaultSqlTxts.getValue(rd, "ID_SOTRUDNIK", "0");
                    // The amount is kept as the reader's object value, with its database type.
                    sp.sum = rd["SFORPAY"];
                    slist.Add(sp);
                }
                rd.Close();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
            return slist;
        }

        /// <summary>
        /// Формирование текста запроса для списка физ лиц и соответствующих им сумм к выплате в документе
        /// </summary>
        private StringBuilder createSqlTextForGetListSotrudnikPaymentInCurDoc(Source s)
        {
            StringBuilder buildersql = new StringBuilder();
            buildersql.Append(" select  pd.id_sotrudnik, pd.sforpay  from prepaymentdet pd ");
            buildersql.Append(" left join sotrudnik s on s.id_sotrudnik=pd.id_sotrudnik ");
            buildersql.Append(" where pd.ID_PREPAYMENT=@ID_PREPAYMENT and s.PAYPLACE=@PAYPLACE ");
            // The empty Source from the pay-place-only path skips this condition, so all employees
            // at that pay place are returned.
            if(!string.IsNullOrEmpty(s.id))
                buildersql.Append(" and s.ID_SOURCEFINANCE=@ID_SOURCEFINANCE ");
            buildersql.Append("");
            return buildersql;
        }

        /// <summary>
        /// Список используемых в Документе Источников финансирования
        /// </summary>
        /// <param name="id_prepaymentdoc">ID текущего документа</param>
        private List<Source> getListSourcesInCurDoc(string id_prepaymentdoc)
        {
            // Returns the distinct sources of financing (id, KPK, name) of the employees in the
            // given prepayment document.
            List<Source> slist = new List<Source>();
            ParamValues p = new ParamValues();
            ParamValueInfo pinfo1 = new ParamValueInfo("INTEGER", 0, id_prepaymentdoc);
            p.Add("ID_PREPAYMENT", pinfo1);
            ArrayList errarr = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errarr);
            StringBuilder sql = createSqlTextForGetListSourcesInCurDoc();
            FbDataReader rd;
            if (DataModel.configReaderForSelect(conn, sql.ToString(), ref p, out rd))
            {
                while (rd.Read())
                {
                    Source s = new Source();
                    s.id = DefaultSqlTxts.getValue(rd, "ID_SOURCEFINANCE", string.Empty);
                    s.kpk = DefaultSqlTxts.getValue(rd, "KPK", string.Empty);
                    s.name = DefaultSqlTxts.getValue(rd, "NAMESOURCE", string.Empty);
                    // An employee with no source gives one all-null row through the left joins; it
                    // is reported and skipped, so later it gets no payment row on the per-source
                    // path.
                    if(string.IsNullOrEmpty(s.id))
                        MessageBox.Show("В документі присутні співробітники без вказаного джерела фінансування! По цим співробітникам Платіжного документа не буде сформовано!");
                    else
                        slist.Add(s);
                }
                rd.Close();
            }
            conn.Close();
            FbConnection.ClearPool(conn);
            return slist;
        }

        /// <summary>
        /// Формирование текста запроса для списка используемых в Документе Источников финансирования
        /// </summary>
        private StringBuilder createSqlTextForGetListSourcesInCurDoc()
        {
            StringBuilder buildersql = new StringBuilder();
            buildersql.Append(" select distinct sf.id_sourcefinance, sf.kpk, sf.NAMESOURCE from prepaymentdet pd ");
            buildersql.Append(" left join sotrudnik s on s.id_sotrudnik=pd.id_sotrudnik ");
            buildersql.Append(" left join sourcefinance sf on sf.id_sourcefinance=s.id_sourcefinance ");
            // The text after "--" is a SQL line comment, so the not-null filter is inactive and
            // null sources come back to the caller, which filters them in C#. Nothing follows it
            // in the query, so the comment hides no other clause.
            buildersql.Append(" where pd.ID_PREPAYMENT=@ID_PREPAYMENT  -- and s.id_sourcefinance is not null ");
            buildersql.Append("");
            return buildersql;
        }

        /// <summary>
        /// Wired to Load in the designer; all setup happens in the constructor, so this handler has
        /// no work to do.
        /// </summary>
        private void CreateCashdocFromPrepatmentForm_Load(object sender, EventArgs e)
        {
            
        }

    }


}
