/*
 * Creates payment documents from employee balances after the current pay month and reports how
 * many were made. okBtn_Click works out the balance date and builds a list of funding sources and
 * a list of pay places. Where a split is not chosen, that list holds one "any" entry. It then
 * calls createCashdoc for every pair. createCashdoc asks getSotrudnikPaymentList for the employees
 * with a positive balance, saves a CASHDOC header and then one CASHDOCDET line per employee. All
 * queries read through openReader, which keeps its connection in the shared readerConnection
 * field, so each query calls closeReaderConnection before the next one opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Reports.CreateChashDocs
{
    /// <summary>
    /// Creates the payment documents (CASHDOC with CASHDOCDET lines) for the amounts still due to
    /// the employees: the balance (SALDO) on the first day after the current pay month. One
    /// document, or one per funding source and/or pay place (bank).
    /// </summary>
    public class CreateChashDocsForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Matched against CreateReportWindowParam.reportName in createWindow.
        /// </summary>
        public static string REPORTNAME = "REPORT_CREATE_CASHDOC";

        private Label ndocLbl;
        private TextBox ndocTxtBox;
        private Label datedocLbl;
        private DateTextBox.DateTextBox datedocDTxtBox;
        private Label dateoperationLbl;
        private DateTextBox.DateTextBox dateoperationDTxtBox;
        private Label aboutdocLbl;
        private TextBox aboutdocTxtBox;
        private Label typedocLbl;
        private ComboBox typedocCBox;
        private Label codesnuLbl;
        private ComboBox codesnuCBox;
        private Label hosoperationLbl;
        private ComboBox hosoperationCBox;
        private CheckBox isCreateCashdocForSourceChBox;
        private CheckBox isCreateCashdocForPlacePayChBox;
        /// <summary>
        /// InitializeComponent here never creates a container, so this stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Any other report name returns null and no form is created.
            if (param.reportName == REPORTNAME)
            {
                FilterModel filterModel = new ReportsInfoFilterModel();
                return new CreateChashDocsForm(filterModel, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }

        /// <summary>
        /// Builds only the controls. The lists are not filled and okBtn gets no handler.
        /// </summary>
        public CreateChashDocsForm()
        {
            InitializeComponent();
        }

        public CreateChashDocsForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            // The documents are created by okBtn_Click; the closing pass does no report work.
            isOkBtnClicked = true;

            // Both dates default to today, written in the current culture's short date format.
            datedocDTxtBox.TextValue = DateTime.Today.ToShortDateString();
            dateoperationDTxtBox.TextValue = DateTime.Today.ToShortDateString();

            DataModel dm;
            DataTable dt;
            // dm and dt are reused, so each setDataSourceToCBox call binds the pair produced by
            // the call just before it.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPECASHDOC", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref typedocCBox, "NAMETYPECASHDOC", "ID_TYPECASHDOC", dm, dt);
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref codesnuCBox, "CODESNU", "ID_SNU", dm, dt);
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "HOSOPERATIONS", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref hosoperationCBox, "NAMEHOSOPERATIONS", "ID_HOSOPERATIONS", dm, dt);
            // Binding selects the first item; the user has to pick each value.
            foreach (ComboBox cb in new ComboBox[] { typedocCBox, codesnuCBox, hosoperationCBox })
            {
                cb.Text = "";
                cb.SelectedIndex = -1;
            }
            // The handler is attached here rather than in InitializeComponent, so only this
            // constructor wires the OK button.
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
        }

        /// <summary>
        /// The balance date: the first day of the month after the current pay month.
        /// </summary>
        private string getSaldoDate()
        {
            DataModel datamodel = this.getDataModelForTable("CURDATECALCZP");
            DateTime dateR;
            // If the text does not parse, dateR stays DateTime.MinValue and the balance date
            // becomes one month after it. AddMonths keeps the day: a stored date on the 1st gives
            // the 1st of the next month, and the 31st becomes the last day of a shorter next
            // month.
            DateTime.TryParse(datamodel.getSelectedRow()["DCURDATECALCZP"].ToString(), out dateR);
            return dateR.AddMonths(1).ToShortDateString();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            string saldoDate = getSaldoDate();
            // An empty id means no source filter, and an empty kpk leaves the document number
            // without a suffix.
            Source noSource = new Source();
            noSource.id = string.Empty;
            noSource.kpk = string.Empty;
            noSource.name = string.Empty;
            int count = 0;
            // With neither split chosen, one document covers every employee with a balance.
            if (!isCreateCashdocForSourceChBox.Checked && !isCreateCashdocForPlacePayChBox.Checked)
            {
                count += createCashdoc(saldoDate, noSource, null);
            }
            else
            {
                List<Source> sources = new List<Source>();
                // With the source split, sources come from the saldo rows of the balance date.
                // Without it, the single noSource stands for all sources.
                if (isCreateCashdocForSourceChBox.Checked)
                    sources = getListSources(saldoDate);
                else
                    sources.Add(noSource);
                // Without the pay place split, a single null entry runs the loop once with no pay
                // place filter.
                List<BankPay> banks = new List<BankPay>();
                if (isCreateCashdocForPlacePayChBox.Checked)
                    banks = getListBankPay(saldoDate);
                else
                    banks.Add(null);
                // Every bank is combined with every source. For example, 2 banks and 3 sources
                // give 6 calls, each adding 0 or 1 to count. If either list comes back empty, no
                // document is written and count stays 0.
                foreach (BankPay bank in banks)
                    foreach (Source s in sources)
                        count += createCashdoc(saldoDate, s, bank);
            }
            MessageBox.Show("Сформовано платіжних відомостей: " + count.ToString());
        }

        /// <summary>
        /// Writes one document for the employees of the given source and bank (empty source id or
        /// null bank: any). Returns 1 when a document was written, 0 when nobody is due.
        /// </summary>
        private int createCashdoc(string saldoDate, Source s, BankPay bank)
        {
            List<SotrudnikPayment> slist = getSotrudnikPaymentList(saldoDate, s, bank);
            if (slist.Count == 0)
                return 0;
            // The header row is inserted into a fresh, empty CASHDOC model.
            DataModel dmcashdoc = getEmptyDataModelForTable("CASHDOC");
            DataRow drnewcashdoc = dmcashdoc.getRow(dmcashdoc.InsertEmptyRow());
            // With number "N1" and kpk "K", the document is numbered "N1_K". Without a kpk it is
            // just "N1".
            drnewcashdoc["NCASHDOC"] = string.IsNullOrEmpty(s.kpk) ? ndocTxtBox.Text : ndocTxtBox.Text + "_" + s.kpk;
            drnewcashdoc["DATECASHDOC"] = datedocDTxtBox.TextValue;
            drnewcashdoc["DATEPAY"] = dateoperationDTxtBox.TextValue;
            // With a bank, its name follows the note after one space.
            drnewcashdoc["ABOUTCASHDOC"] = bank == null ? aboutdocTxtBox.Text : aboutdocTxtBox.Text + " " + bank.name;
            drnewcashdoc["ID_SNU"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref codesnuCBox, "ID_SNU");
            drnewcashdoc["ID_TYPECASHDOC"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref typedocCBox, "ID_TYPECASHDOC");
            drnewcashdoc["ID_HOZOPEATION"] = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref hosoperationCBox, "ID_HOSOPERATIONS");
            // ID_SOURCEFINANS stays unset when the document covers all sources.
            if (!string.IsNullOrEmpty(s.id))
                drnewcashdoc["ID_SOURCEFINANS"] = s.id;
            drnewcashdoc["USER_ID"] = 1;
            drnewcashdoc["MODEL_ID"] = 1;
            drnewcashdoc["RECINDICATION"] = '0';
            // The header is saved first: the line model is built from its ID_CASHDOC.
            dmcashdoc.UpdateData(UpdateType.INSERT);
            dmcashdoc.ApplyChanges();

            List<string> dependedTablesName = new List<string>();
            dependedTablesName.Add("CASHDOCDET");
            ManagerConnectionSystem conman = managerCoordination.getManagerConnectionSystem();
            // Loads the CASHDOCDET model tied to the new header, whose ID_CASHDOC is read from the
            // model's selected row after ApplyChanges.
            DataModel.createDependedDataModels(ref conman, ref dmcashdoc, ref dependedTablesName,
                                               dmcashdoc.getSelectedRow()["ID_CASHDOC"].ToString());
            DataModel dmcashdocdet = dmcashdoc.getDependedModel("CASHDOCDET");
            foreach (SotrudnikPayment row in slist)
            {
                DataRow datarow = dmcashdocdet.getRow(dmcashdocdet.InsertEmptyRow());
                // IdMainTable is the header ID the line model was built from, and it links every
                // line to this document.
                datarow["ID_CASHDOC"] = dmcashdocdet.IdMainTable;
                datarow["ID_SOTRUDNIK"] = row.id_sotrudnik;
                // AMOUNT gets the SUMPAY value as read from the database, not the parsed double.
                datarow["AMOUNT"] = row.sum;
                datarow["USER_ID"] = "1";
                datarow["MODEL_ID"] = "1";
                // Each line is saved as soon as it is added, with one insert per employee.
                dmcashdocdet.UpdateData(UpdateType.INSERT);
                dmcashdocdet.ApplyChanges();
            }
            return 1;
        }

        private List<SotrudnikPayment> getSotrudnikPaymentList(string saldoDate, Source s, BankPay bank)
        {
            List<SotrudnikPayment> slist = new List<SotrudnikPayment>();
            // hasSource selects getsimplesaldo_ex, which also takes the source ID, in place of
            // getsimplesaldo. It also narrows the saldo check to that source.
            bool hasSource = !string.IsNullOrEmpty(s.id);
            ParamValues p = new ParamValues();
            p.Add("ONDATESALDO", new ParamValueInfo("DATE", 0, saldoDate));
            StringBuilder sql = new StringBuilder();
            if (hasSource)
            {
                p.Add("ID_SOURCEFINANCE", new ParamValueInfo("INTEGER", 0, s.id));
                sql.Append(" select s.id_sotrudnik, (select sumsaldo from getsimplesaldo_ex(s.id_sotrudnik, @ONDATESALDO, @ID_SOURCEFINANCE)) as SUMPAY ");
            }
            else
                sql.Append(" select s.id_sotrudnik, (select sumsaldo from getsimplesaldo(s.id_sotrudnik, @ONDATESALDO)) as SUMPAY ");
            // The exists clause keeps only employees with a saldo row on the balance date.
            sql.Append(" from sotrudnik s where exists (select sl.id_sotrudnik from saldo sl where sl.id_sotrudnik = s.id_sotrudnik and sl.ondatesaldo = @ONDATESALDO ");
            if (hasSource)
                sql.Append(" and sl.id_sourcefinance = @ID_SOURCEFINANCE ");
            sql.Append(" ) ");
            // The pay place condition is appended after the subquery closes, so it filters
            // sotrudnik rows, not saldo rows.
            if (bank != null)
            {
                p.Add("PAYPLACE", new ParamValueInfo("INTEGER", 0, bank.id));
                sql.Append(" and s.PAYPLACE = @PAYPLACE ");
            }
            // A null reader gives an empty list, and the connection is closed either way.
            FbDataReader rd = openReader(sql.ToString(), ref p);
            if (rd != null)
            {
                while (rd.Read())
                {
                    double sum;
                    // A value that does not parse leaves sum at 0, so that employee is skipped.
                    // For example, a balance of 0.0005 is skipped while 0.01 is paid.
                    double.TryParse(rd["SUMPAY"].ToString(), out sum);
                    // Only those still due are paid.
                    if (sum > 0.001)
                    {
                        SotrudnikPayment sp = new SotrudnikPayment();
                        // A missing ID_SOTRUDNIK is stored as "0".
                        sp.id_sotrudnik = DefaultSqlTxts.getValue(rd, "ID_SOTRUDNIK", "0");
                        sp.sum = rd["SUMPAY"];
                        slist.Add(sp);
                    }
                }
                rd.Close();
            }
            closeReaderConnection();
            return slist;
        }

        private List<Source> getListSources(string saldoDate)
        {
            List<Source> slist = new List<Source>();
            ParamValues p = new ParamValues();
            p.Add("ONDATESALDO", new ParamValueInfo("DATE", 0, saldoDate));
            // The left join gives a row with null source fields for saldo rows without a source.
            // DISTINCT folds these into one row, so the warning shows at most once and that row is
            // left out.
            FbDataReader rd = openReader(" select distinct sf.id_sourcefinance, sf.kpk, sf.namesource from saldo sl " +
                                         " left join sourcefinance sf on sf.id_sourcefinance = sl.id_sourcefinance " +
                                         " where sl.ondatesaldo = @ONDATESALDO ", ref p);
            if (rd != null)
            {
                while (rd.Read())
                {
                    Source s = new Source();
                    s.id = DefaultSqlTxts.getValue(rd, "ID_SOURCEFINANCE", string.Empty);
                    s.kpk = DefaultSqlTxts.getValue(rd, "KPK", string.Empty);
                    s.name = DefaultSqlTxts.getValue(rd, "NAMESOURCE", string.Empty);
                    if (string.IsNullOrEmpty(s.id))
                        MessageBox.Show("У сальдо присутні записи без джерела фінансування! По ним Платіжного документа не буде сформовано!");
                    else
                        slist.Add(s);
                }
                rd.Close();
            }
            closeReaderConnection();
            return slist;
        }

        private List<BankPay> getListBankPay(string saldoDate)
        {
            List<BankPay> banks = new List<BankPay>();
            ParamValues p = new ParamValues();
            p.Add("ONDATESALDO", new ParamValueInfo("DATE", 0, saldoDate));
            // Employees whose pay place is empty or unmatched give one row with null fields. That
            // row raises the warning once and is left out.
            FbDataReader rd = openReader(" select distinct tp.id_typepay, tp.nametypepay from saldo sl " +
                                         " left join sotrudnik s on s.id_sotrudnik = sl.id_sotrudnik " +
                                         " left join typepay tp on tp.id_typepay = s.payplace " +
                                         " where sl.ondatesaldo = @ONDATESALDO ", ref p);
            if (rd != null)
            {
                while (rd.Read())
                {
                    BankPay bank = new BankPay();
                    bank.id = DefaultSqlTxts.getValue(rd, "ID_TYPEPAY", string.Empty);
                    bank.name = DefaultSqlTxts.getValue(rd, "NAMETYPEPAY", string.Empty);
                    if (string.IsNullOrEmpty(bank.id))
                        MessageBox.Show("Присутні співробітники без вказаного місця виплати ЗП! По цим співробітникам Платіжного документа не буде сформовано!");
                    else
                        banks.Add(bank);
                }
                rd.Close();
            }
            closeReaderConnection();
            return banks;
        }

        /// <summary>
        /// Only one reader is open at a time, and closeReaderConnection closes the connection and
        /// clears this field.
        /// </summary>
        private FbConnection readerConnection;

        /// <summary>
        /// Opens a reader on a new connection; closeReaderConnection ends it.
        /// </summary>
        private FbDataReader openReader(string sql, ref ParamValues p)
        {
            ArrayList errarr = new ArrayList();
            readerConnection = managerCoordination.getManagerConnectionSystem().getNewConnection(ref errarr);
            FbDataReader rd;
            // When configuring fails, null is returned. Callers then skip reading but still close
            // the connection.
            if (!DataModel.configReaderForSelect(readerConnection, sql, ref p, out rd))
                rd = null;
            return rd;
        }

        private void closeReaderConnection()
        {
            if (readerConnection != null)
            {
                readerConnection.Close();
                // ClearPool also drops the pooled connections for this connection string, so the
                // closed connection is not kept for reuse.
                FbConnection.ClearPool(readerConnection);
                readerConnection = null;
            }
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
        /// Only places and labels the controls. No components container is created, and the
        /// constructor fills the lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.ndocLbl = new System.Windows.Forms.Label();
            this.ndocTxtBox = new System.Windows.Forms.TextBox();
            this.datedocLbl = new System.Windows.Forms.Label();
            this.datedocDTxtBox = new DateTextBox.DateTextBox();
            this.dateoperationLbl = new System.Windows.Forms.Label();
            this.dateoperationDTxtBox = new DateTextBox.DateTextBox();
            this.aboutdocLbl = new System.Windows.Forms.Label();
            this.aboutdocTxtBox = new System.Windows.Forms.TextBox();
            this.typedocLbl = new System.Windows.Forms.Label();
            this.typedocCBox = new System.Windows.Forms.ComboBox();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.codesnuCBox = new System.Windows.Forms.ComboBox();
            this.hosoperationLbl = new System.Windows.Forms.Label();
            this.hosoperationCBox = new System.Windows.Forms.ComboBox();
            this.isCreateCashdocForSourceChBox = new System.Windows.Forms.CheckBox();
            this.isCreateCashdocForPlacePayChBox = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 300);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.ndocLbl);
            this.workPanel.Controls.Add(this.ndocTxtBox);
            this.workPanel.Controls.Add(this.datedocLbl);
            this.workPanel.Controls.Add(this.datedocDTxtBox);
            this.workPanel.Controls.Add(this.dateoperationLbl);
            this.workPanel.Controls.Add(this.dateoperationDTxtBox);
            this.workPanel.Controls.Add(this.aboutdocLbl);
            this.workPanel.Controls.Add(this.aboutdocTxtBox);
            this.workPanel.Controls.Add(this.typedocLbl);
            this.workPanel.Controls.Add(this.typedocCBox);
            this.workPanel.Controls.Add(this.codesnuLbl);
            this.workPanel.Controls.Add(this.codesnuCBox);
            this.workPanel.Controls.Add(this.hosoperationLbl);
            this.workPanel.Controls.Add(this.hosoperationCBox);
            this.workPanel.Controls.Add(this.isCreateCashdocForSourceChBox);
            this.workPanel.Controls.Add(this.isCreateCashdocForPlacePayChBox);
            this.workPanel.Size = new System.Drawing.Size(832, 300);
            // 
            // ndocLbl
            // 
            this.ndocLbl.AutoSize = true;
            this.ndocLbl.Location = new System.Drawing.Point(12, 14);
            this.ndocLbl.Name = "ndocLbl";
            this.ndocLbl.Text = "№ документа";
            // 
            // ndocTxtBox
            // 
            this.ndocTxtBox.Location = new System.Drawing.Point(200, 10);
            this.ndocTxtBox.Name = "ndocTxtBox";
            this.ndocTxtBox.Size = new System.Drawing.Size(150, 24);
            this.ndocTxtBox.TabIndex = 0;
            // 
            // datedocLbl
            // 
            this.datedocLbl.AutoSize = true;
            this.datedocLbl.Location = new System.Drawing.Point(12, 46);
            this.datedocLbl.Name = "datedocLbl";
            this.datedocLbl.Text = "Дата документа";
            // 
            // datedocDTxtBox
            // 
            this.datedocDTxtBox.Location = new System.Drawing.Point(197, 40);
            this.datedocDTxtBox.Name = "datedocDTxtBox";
            this.datedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datedocDTxtBox.TabIndex = 1;
            // 
            // dateoperationLbl
            // 
            this.dateoperationLbl.AutoSize = true;
            this.dateoperationLbl.Location = new System.Drawing.Point(12, 84);
            this.dateoperationLbl.Name = "dateoperationLbl";
            this.dateoperationLbl.Text = "Дата виплати";
            // 
            // dateoperationDTxtBox
            // 
            this.dateoperationDTxtBox.Location = new System.Drawing.Point(197, 78);
            this.dateoperationDTxtBox.Name = "dateoperationDTxtBox";
            this.dateoperationDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateoperationDTxtBox.TabIndex = 2;
            // 
            // aboutdocLbl
            // 
            this.aboutdocLbl.AutoSize = true;
            this.aboutdocLbl.Location = new System.Drawing.Point(12, 122);
            this.aboutdocLbl.Name = "aboutdocLbl";
            this.aboutdocLbl.Text = "Примітка";
            // 
            // aboutdocTxtBox
            // 
            this.aboutdocTxtBox.Location = new System.Drawing.Point(200, 118);
            this.aboutdocTxtBox.Name = "aboutdocTxtBox";
            this.aboutdocTxtBox.Size = new System.Drawing.Size(600, 24);
            this.aboutdocTxtBox.TabIndex = 3;
            // 
            // typedocLbl
            // 
            this.typedocLbl.AutoSize = true;
            this.typedocLbl.Location = new System.Drawing.Point(12, 154);
            this.typedocLbl.Name = "typedocLbl";
            this.typedocLbl.Text = "Тип документа";
            // 
            // typedocCBox
            // 
            this.typedocCBox.Location = new System.Drawing.Point(200, 150);
            this.typedocCBox.Name = "typedocCBox";
            this.typedocCBox.Size = new System.Drawing.Size(380, 26);
            this.typedocCBox.TabIndex = 4;
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(12, 184);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Text = "Код НУ";
            // 
            // codesnuCBox
            // 
            this.codesnuCBox.Location = new System.Drawing.Point(200, 180);
            this.codesnuCBox.Name = "codesnuCBox";
            this.codesnuCBox.Size = new System.Drawing.Size(380, 26);
            this.codesnuCBox.TabIndex = 5;
            // 
            // hosoperationLbl
            // 
            this.hosoperationLbl.AutoSize = true;
            this.hosoperationLbl.Location = new System.Drawing.Point(12, 214);
            this.hosoperationLbl.Name = "hosoperationLbl";
            this.hosoperationLbl.Text = "Госп. операція";
            // 
            // hosoperationCBox
            // 
            this.hosoperationCBox.Location = new System.Drawing.Point(200, 210);
            this.hosoperationCBox.Name = "hosoperationCBox";
            this.hosoperationCBox.Size = new System.Drawing.Size(380, 26);
            this.hosoperationCBox.TabIndex = 6;
            // 
            // isCreateCashdocForSourceChBox
            // 
            this.isCreateCashdocForSourceChBox.AutoSize = true;
            this.isCreateCashdocForSourceChBox.Location = new System.Drawing.Point(15, 250);
            this.isCreateCashdocForSourceChBox.Name = "isCreateCashdocForSourceChBox";
            this.isCreateCashdocForSourceChBox.Text = "Окремо за джерелами фінансування";
            this.isCreateCashdocForSourceChBox.TabIndex = 7;
            // 
            // isCreateCashdocForPlacePayChBox
            // 
            this.isCreateCashdocForPlacePayChBox.AutoSize = true;
            this.isCreateCashdocForPlacePayChBox.Location = new System.Drawing.Point(400, 250);
            this.isCreateCashdocForPlacePayChBox.Name = "isCreateCashdocForPlacePayChBox";
            this.isCreateCashdocForPlacePayChBox.Text = "Окремо за місцями виплати";
            this.isCreateCashdocForPlacePayChBox.TabIndex = 8;
            // 
            // CreateChashDocsForm
            // 
            this.ClientSize = new System.Drawing.Size(832, 360);
            this.Name = "CreateChashDocsForm";
            this.Text = "Створення платіжних документів";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
