/*
 * Edits one payment document: header fields are bound to the selected master row, and its
 * PAYMENTDOCDET detail rows are kept in a second DataModel. Posting reads every detail row and
 * inserts a matching BALANCE row built from detail columns plus master fields, then saves
 * RECINDICATION 1 on the master. Unposting deletes the document's BALANCE rows with type 103 and
 * then saves RECINDICATION 0. detailDataModel is shared by the grid, posting and unposting.
 * balanceDeleteSucceeded passes the delete result from deleteDataFromBalance back to the cancel
 * handler, so the delete must run before the flag is read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using System.Text;

using Talnovio.forMasterDetailTableBaseForm;
using FirebirdSql.Data.FirebirdClient;

using DateTextBox;
using System.Collections;

namespace Talnovio.WC.Paymentdoc
{
    /// <summary>
    /// Adds two posting buttons to the inherited buttonsPanel, and adds the header fields to the
    /// first panel of the inherited splitter.
    /// </summary>
    public class PaymentdocAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label npaymentdocLbl;
        private TextBox npaymentdocTxtBox;
        private Label datepaymentdocLbl;
        private DateTextBox.DateTextBox datepaymentdocDTxtBox;
        private Label nametypedocsLbl;
        private ComboBox typedocsCBox;
        private Label about1Lbl;
        private TextBox about1TxtBox;
        private Label about2Lbl;
        private TextBox about2TxtBox;
        private Label about3Lbl;
        private TextBox about3TxtBox;
        private Button cancelHoldDocBtn;
        private Button toHoldDocBtn;
        /// <summary>
        /// Written only by deleteDataFromBalance and read right after it by cancelHoldDocBtn_Click.
        /// It is false until the first delete, and each delete overwrites it.
        /// </summary>
        private bool balanceDeleteSucceeded;

        /// <summary>
        /// InitializeComponent does not assign this field, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Creates the header controls and places them in splitter.Panel1, and moves the inherited
        /// apply and close buttons. Layout is suspended on the panels and the form first and
        /// resumed at the end, so all sizes and positions take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.npaymentdocLbl = new System.Windows.Forms.Label();
            this.npaymentdocTxtBox = new System.Windows.Forms.TextBox();
            this.datepaymentdocLbl = new System.Windows.Forms.Label();
            this.datepaymentdocDTxtBox = new DateTextBox.DateTextBox();
            this.nametypedocsLbl = new System.Windows.Forms.Label();
            this.typedocsCBox = new System.Windows.Forms.ComboBox();
            this.about1Lbl = new System.Windows.Forms.Label();
            this.about1TxtBox = new System.Windows.Forms.TextBox();
            this.about2Lbl = new System.Windows.Forms.Label();
            this.about2TxtBox = new System.Windows.Forms.TextBox();
            this.about3Lbl = new System.Windows.Forms.Label();
            this.about3TxtBox = new System.Windows.Forms.TextBox();
            this.cancelHoldDocBtn = new System.Windows.Forms.Button();
            this.toHoldDocBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point(548, 13);
            this.myApplyBtn.Size = new System.Drawing.Size(116, 29);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.cancelHoldDocBtn);
            this.buttonsPanel.Controls.Add(this.toHoldDocBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.toHoldDocBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelHoldDocBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.splitter.Panel1.Controls.Add(this.npaymentdocLbl);
            this.splitter.Panel1.Controls.Add(this.npaymentdocTxtBox);
            this.splitter.Panel1.Controls.Add(this.datepaymentdocLbl);
            this.splitter.Panel1.Controls.Add(this.datepaymentdocDTxtBox);
            this.splitter.Panel1.Controls.Add(this.nametypedocsLbl);
            this.splitter.Panel1.Controls.Add(this.typedocsCBox);
            this.splitter.Panel1.Controls.Add(this.about1Lbl);
            this.splitter.Panel1.Controls.Add(this.about1TxtBox);
            this.splitter.Panel1.Controls.Add(this.about2Lbl);
            this.splitter.Panel1.Controls.Add(this.about2TxtBox);
            this.splitter.Panel1.Controls.Add(this.about3Lbl);
            this.splitter.Panel1.Controls.Add(this.about3TxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 178;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(677, 13);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрыть";
            // 
            // npaymentdocLbl
            // 
            this.npaymentdocLbl.AutoSize = true;
            this.npaymentdocLbl.Location = new System.Drawing.Point(10, 13);
            this.npaymentdocLbl.Name = "npaymentdocLbl";
            this.npaymentdocLbl.Size = new System.Drawing.Size(23, 18);
            this.npaymentdocLbl.TabIndex = 0;
            this.npaymentdocLbl.Text = "№";
            // 
            // npaymentdocTxtBox
            // 
            this.npaymentdocTxtBox.Location = new System.Drawing.Point(126, 10);
            this.npaymentdocTxtBox.Name = "npaymentdocTxtBox";
            this.npaymentdocTxtBox.Size = new System.Drawing.Size(150, 24);
            this.npaymentdocTxtBox.TabIndex = 0;
            // 
            // datepaymentdocLbl
            // 
            this.datepaymentdocLbl.AutoSize = true;
            this.datepaymentdocLbl.Location = new System.Drawing.Point(10, 38);
            this.datepaymentdocLbl.Name = "datepaymentdocLbl";
            this.datepaymentdocLbl.Size = new System.Drawing.Size(43, 18);
            this.datepaymentdocLbl.TabIndex = 0;
            this.datepaymentdocLbl.Text = "Дата";
            // 
            // datepaymentdocDTxtBox
            // 
            this.datepaymentdocDTxtBox.AutoSize = true;
            this.datepaymentdocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datepaymentdocDTxtBox.Location = new System.Drawing.Point(123, 29);
            this.datepaymentdocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datepaymentdocDTxtBox.Name = "datepaymentdocDTxtBox";
            this.datepaymentdocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datepaymentdocDTxtBox.TabIndex = 0;
            this.datepaymentdocDTxtBox.TextValue = "";
            // 
            // nametypedocsLbl
            // 
            this.nametypedocsLbl.AutoSize = true;
            this.nametypedocsLbl.Location = new System.Drawing.Point(10, 64);
            this.nametypedocsLbl.Name = "nametypedocsLbl";
            this.nametypedocsLbl.Size = new System.Drawing.Size(112, 18);
            this.nametypedocsLbl.TabIndex = 0;
            this.nametypedocsLbl.Text = "Тип документа";
            // 
            // typedocsCBox
            // 
            this.typedocsCBox.FormattingEnabled = true;
            this.typedocsCBox.Location = new System.Drawing.Point(126, 61);
            this.typedocsCBox.Name = "typedocsCBox";
            this.typedocsCBox.Size = new System.Drawing.Size(382, 26);
            this.typedocsCBox.TabIndex = 0;
            // 
            // about1Lbl
            // 
            this.about1Lbl.AutoSize = true;
            this.about1Lbl.Location = new System.Drawing.Point(10, 105);
            this.about1Lbl.Name = "about1Lbl";
            this.about1Lbl.Size = new System.Drawing.Size(94, 18);
            this.about1Lbl.TabIndex = 0;
            this.about1Lbl.Text = "Примечание";
            // 
            // about1TxtBox
            // 
            this.about1TxtBox.Location = new System.Drawing.Point(126, 102);
            this.about1TxtBox.Name = "about1TxtBox";
            this.about1TxtBox.Size = new System.Drawing.Size(598, 24);
            this.about1TxtBox.TabIndex = 0;
            // 
            // about2Lbl
            // 
            this.about2Lbl.AutoSize = true;
            this.about2Lbl.Location = new System.Drawing.Point(10, 130);
            this.about2Lbl.Name = "about2Lbl";
            this.about2Lbl.Size = new System.Drawing.Size(102, 18);
            this.about2Lbl.TabIndex = 0;
            this.about2Lbl.Text = "Примечание2";
            // 
            // about2TxtBox
            // 
            this.about2TxtBox.Location = new System.Drawing.Point(126, 127);
            this.about2TxtBox.Name = "about2TxtBox";
            this.about2TxtBox.Size = new System.Drawing.Size(598, 24);
            this.about2TxtBox.TabIndex = 0;
            // 
            // about3Lbl
            // 
            this.about3Lbl.AutoSize = true;
            this.about3Lbl.Location = new System.Drawing.Point(10, 155);
            this.about3Lbl.Name = "about3Lbl";
            this.about3Lbl.Size = new System.Drawing.Size(102, 18);
            this.about3Lbl.TabIndex = 0;
            this.about3Lbl.Text = "Примечание3";
            // 
            // about3TxtBox
            // 
            this.about3TxtBox.Location = new System.Drawing.Point(126, 152);
            this.about3TxtBox.Name = "about3TxtBox";
            this.about3TxtBox.Size = new System.Drawing.Size(598, 24);
            this.about3TxtBox.TabIndex = 0;
            // 
            // cancelHoldDocBtn
            // 
            this.cancelHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelHoldDocBtn.Location = new System.Drawing.Point(345, 9);
            this.cancelHoldDocBtn.Name = "cancelHoldDocBtn";
            this.cancelHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.cancelHoldDocBtn.TabIndex = 84;
            this.cancelHoldDocBtn.Text = "Отменить проведение документа";
            this.cancelHoldDocBtn.UseVisualStyleBackColor = true;
            this.cancelHoldDocBtn.Click += new System.EventHandler(this.cancelHoldDocBtn_Click);
            // 
            // toHoldDocBtn
            // 
            this.toHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toHoldDocBtn.Location = new System.Drawing.Point(204, 9);
            this.toHoldDocBtn.Name = "toHoldDocBtn";
            this.toHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.toHoldDocBtn.TabIndex = 83;
            this.toHoldDocBtn.Text = "Провести документ";
            this.toHoldDocBtn.UseVisualStyleBackColor = true;
            this.toHoldDocBtn.Click += new System.EventHandler(this.toHoldDocBtn_Click);
            // 
            // PaymentdocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "PaymentdocAddEditForm";
            this.Text = "Редактирование : Платежные документы";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Only lays out the controls. No master binding, detail model or FormManager is created
        /// here, so detailDataModel stays null.
        /// </summary>
        public PaymentdocAddEditForm()
        {
            InitializeComponent();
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
        /// The base constructor receives dm, activeRow, mCoordSys and idMasterTable. The body then
        /// fills the controls and builds the detail side.
        /// </summary>
        public PaymentdocAddEditForm(DataModel dm,
            int activeRow,
            IManagerCoordinationSystem mCoordSys,
            string idMasterTable,
            bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            // Must run before setFillingAddEditingProperies, because binding attaches row values
            // to the header controls created here.
            InitializeComponent();

            this.activeRowMainTable = activeRow;
            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new PaymentdocDetailSqlTxts(mCoordSys.getManagerConnectionSystem(),
                                                           "PAYMENTDOCDET");
            AutorisationSystem detailAuthorSys = this.dataModel.getAutorisationSystem();

            // When this runs, detailDataModel is still null.
            this.setFillingAddEditingProperies(activeRow);

            // Detail rows are linked to the master through ID_PAYMENTDOC = idMasterTable and use a
            // connection of their own.
            this.detailDataModel = new DataModel(
                                        "ID_PAYMENTDOC",
                                        idMasterTable,
                                        "PAYMENTDOCDET",
                                        detailSqlTxts,
                                        mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors),
                                        ref detailAuthorSys
                                        );
            // Detail rows are read before FormManager is built on the current grid.
            this.detailDataModel.loadData();

            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            // The form starts in the PRINTED state and is marked as a master-detail form.
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Each call replaces dm's filter model with a new default built from the current SQL
            // filter model.
            FilterModel model = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(model);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// The constructor calls this before detailDataModel exists. The base row selection runs
        /// first, and binding at the end uses the same activeRow.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            //заполнить выбранную строку
            base.setFillingAddEditingProperies(activeRow);
            //заполнить массив связей
            fillArrayLinks();
            //заполнить свойства textbox companentov
            base.setFillingProperties();
            //забиндить компоненты с данными из строки
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Adding or editing a detail row opens PaymentdocDetailAddEditForm on the model passed in.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new PaymentdocDetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }

        /// <summary>
        /// Returns detailDataModel, which stays null until the constructor creates it after
        /// setFillingAddEditingProperies.
        /// </summary>
        protected override DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            // Passes this form itself to the base link loader.
            base.fillArrayLinksFromDB(this);
        }
        /// <summary>
        /// Posts the document with one BALANCE insert per detail row, each on its own connection
        /// and transaction. Rows committed before a failing one therefore stay in BALANCE.
        /// </summary>
        private void toHoldDocBtn_Click(object sender, EventArgs e)
        {
            // Select() without a filter returns the table's current rows and leaves out rows
            // marked deleted. With no detail rows the loop does nothing, but the master row is
            // still saved with RECINDICATION 1.
            DataRow[] dr = this.detailDataModel.getDataSource().Tables["PAYMENTDOCDET"].Select();
            for (int i = 0; i < dr.Length; i++)
            {
                DataRow _row = dr[i];
                ParamValues _data = new ParamValues();

                // IdMainTable is the idMasterTable value given to the detail model in the
                // constructor. deleteDataFromBalance later matches the same value.
                ParamValueInfo _param_ID_DOC = new ParamValueInfo("INTEGER", 0,
                    this.detailDataModel.IdMainTable);

                // Type code 103 must match the one used in deleteDataFromBalance, or unposting
                // will not find these rows.
                ParamValueInfo _param_ID_TYPEDOC = new ParamValueInfo("INTEGER", 0, "103");

                double _sumvalue;
                // A SUMVALUE that does not parse posts as 0.
                double.TryParse(_row["SUMVALUE"].ToString(), out _sumvalue);

                // Sent as text with a dot separator. For example, under a comma-decimal culture
                // 1234.5 prints as "1234,5" and goes out as "1234.5".
                ParamValueInfo _param_SUMVALUE = new ParamValueInfo("VARCHAR", 0, _sumvalue.ToString().Replace(",", "."));
                // Every entry carries the master row's DATEPAYMENTDOC, passed as text.
                ParamValueInfo _param_DATEBALANCE = new ParamValueInfo("DATE", 0, this.dataModel.getSelectedRow()["DATEPAYMENTDOC"].ToString());
                // Detail columns are passed as their ToString text, so a DBNull value goes out as
                // an empty string.
                ParamValueInfo _param_ID_SOTRUDNIKMOL = new ParamValueInfo("INTEGER", 0, _row["ID_SOTRUDNIKMOL"].ToString());
                // When the document type has no operation, an empty string is passed on as
                // ID_HOZOPERATION.
                ParamValueInfo _param_ID_HOSOPERATION = new ParamValueInfo("INTEGER", 0, getHosoperationFromTypeDocs(this.dataModel.getSelectedRow()["ID_TYPEDOCS"].ToString()));
                // ID_KEKV and ID_KEKVDET come from the detail row. Date, document type and user
                // come from the master side.
                ParamValueInfo _param_ID_KEKV = new ParamValueInfo("INTEGER", 0, _row["ID_KEKV"].ToString());
                ParamValueInfo _param_ID_KEKVDET = new ParamValueInfo("INTEGER", 0, _row["ID_KEKVDET"].ToString());

                // The user id comes from the master model's authorization system.
                ParamValueInfo _param_USER_ID = new ParamValueInfo("INTEGER", 0,
                    this.dataModel.getAutorisationSystem().getIdUser().ToString());
                // Uses this form instance's hash code, so all rows posted from one open form share
                // a single MODEL_ID.
                ParamValueInfo _param_MODEL_ID = new ParamValueInfo("INTEGER", 0, GetHashCode().ToString());

                // Posted rows carry RECINDICATION 1, which is the same flag set on the master row
                // after the loop.
                ParamValueInfo _param_recindication = new ParamValueInfo("VARCHAR", 1, "1");
                

                // Keys must match the @-parameter names in
                // createSqlTextForAddDataToBalanceFromPaymentdoc, which uses these eleven names.
                _data.Add("ID_DOC", _param_ID_DOC);
                _data.Add("ID_TYPEDOC", _param_ID_TYPEDOC);
                _data.Add("SUMVALUE", _param_SUMVALUE);
                _data.Add("DATEBALANCE", _param_DATEBALANCE);
                _data.Add("ID_SOTRUDNIKMOL", _param_ID_SOTRUDNIKMOL);
                _data.Add("ID_HOZOPERATION", _param_ID_HOSOPERATION);
                _data.Add("ID_KEKV", _param_ID_KEKV);
                _data.Add("ID_KEKVDET", _param_ID_KEKVDET);


                _data.Add("USER_ID", _param_USER_ID);
                _data.Add("MODEL_ID", _param_MODEL_ID);
                _data.Add("RECINDICATION", _param_recindication);

                ArrayList _errors = new ArrayList();
                FbConnection _connection = new FbConnection();
                _connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref _errors);

                // The same insert text is rebuilt on every pass.
                StringBuilder sqlText = this.createSqlTextForAddDataToBalanceFromPaymentdoc();

                _connection.Open();
                FbTransaction _transaction = _connection.BeginTransaction();

                // When executeModifySql returns false, the loop stops before the master row is
                // updated, so RECINDICATION keeps its old value.
                if (DataModel.executeModifySql(ref _connection, ref _transaction, sqlText.ToString(), ref _data))
                {
                    _transaction.Commit();
                }
                else
                {
                    _connection.Close();
                    FbConnection.ClearPool(_connection);
                    MessageBox.Show("При выполнении возникла ошибка.");
                    return;
                }
                _connection.Close();
                // Clearing the pool means the connection is really released rather than kept for
                // reuse.
                FbConnection.ClearPool(_connection);
            }
            // The flag is set on the bound master row and then written to the database with an
            // UPDATE.
            this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "1");
            this.dataModel.UpdateData(UpdateType.UPDATE);
            MessageBox.Show("Документ проведен!");
        }


        /// <summary>
        /// Inserts eleven columns from parameters of the same names, and nothing else.
        /// </summary>
        private StringBuilder createSqlTextForAddDataToBalanceFromPaymentdoc()
        {
            return new StringBuilder("insert into BALANCE  " +
          "(SUMVALUE, DATEBALANCE,  "
          + "USER_ID, MODEL_ID,  "

          + "ID_HOZOPERATION, ID_KEKV, ID_KEKVDET, "
          + "ID_DOC, ID_TYPEDOC, RECINDICATION, ID_SOTRUDNIKMOL "
          + ")  "

          + "values  "
          + "(@SUMVALUE, @DATEBALANCE,   "
          + "@USER_ID, @MODEL_ID,  "

          + "@ID_HOZOPERATION, @ID_KEKV, @ID_KEKVDET, "
          + "@ID_DOC, @ID_TYPEDOC, @RECINDICATION, @ID_SOTRUDNIKMOL )");
        }

        //формирование частного SQLtext для получения хоз.операции учитывая условие
        private string getHosoperationFromTypeDocs(string idTypeDocs)
        {
            // Returns ID_HOSOPERATION of the last row read, and stays empty when no TYPEDOCS row
            // matches. Query errors are shown in a message box, not thrown.
            string idHosOperation = string.Empty;
            //параметры получения
            ParamValues _data = new ParamValues();
            // idTypeDocs is the master row's ID_TYPEDOCS as text, sent as an INTEGER parameter.
            ParamValueInfo _param_idTypeDocs = new ParamValueInfo("INTEGER", 0, idTypeDocs);

            _data.Add("ID_TYPEDOCS", _param_idTypeDocs);

            //получение данных
            ArrayList _errors = new ArrayList();
            FbConnection _connection = new FbConnection();
            _connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref _errors);
            //получаем текст SQL для получения данных
            StringBuilder _sql = new StringBuilder();
            _sql = this.getSqlForIdHosOperationFromTypeDocs();
            FbDataReader _reader;
            try
            {
                // configReaderForSelect reports success through its return value and hands out the
                // reader. If it fails or gives no reader, the method returns an empty string
                // without a message.
                if (DataModel.configReaderForSelect(_connection, _sql.ToString(), ref _data, out _reader))
                {
                    if (_reader != null)
                    {
                        // Each row read overwrites idHosOperation. For example, if two rows match
                        // and only the first has an operation, the result is empty.
                        while (_reader.Read())
                        {
                            idHosOperation = _reader["ID_HOSOPERATION"].ToString();

                            // The warning is shown for each empty value read, but the empty value
                            // is still returned and posting carries on.
                            if (string.IsNullOrEmpty(idHosOperation))
                            {
                                
                                MessageBox.Show("Отсутсутствует Хоз.Операция по данному типу документа.");
                            }



                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка."); 
            }
            finally
            {
                // This runs on both success and exception, so the connection opened for the lookup
                // is closed and its pool cleared either way.
                _connection.Close();
                FbConnection.ClearPool(_connection);
            }
            return idHosOperation;
        }
        //формирование SQLText для получения типа документа по его коду
        private StringBuilder getSqlForIdHosOperationFromTypeDocs()
        {
            StringBuilder _sql = new StringBuilder();
            // Selects every column, but the caller reads only ID_HOSOPERATION.
            _sql.Append(" select t.* from typedocs t where t.id_typedocs=@ID_TYPEDOCS ");
            return _sql;
        }

        /// <summary>
        /// Unposting deletes every BALANCE row with this document id and type 103, however many
        /// postings made them, and then saves RECINDICATION 0 on the master row.
        /// </summary>
        private void cancelHoldDocBtn_Click(object sender, EventArgs e)
        {
            // Deletes first. The flag checked next holds this call's result.
            this.deleteDataFromBalance(this.detailDataModel.IdMainTable);
            if (!this.balanceDeleteSucceeded)
            {
                MessageBox.Show("При выполнении возникла ошибка.");
                return;
            }
            // This is reached only after the BALANCE delete committed, so a failed delete leaves
            // the master row unchanged.
            this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            this.dataModel.UpdateData(UpdateType.UPDATE);
            this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            // RECINDICATION is set and saved through UpdateData, then set again and committed
            // through ApplyChanges.
            this.dataModel.ApplyChanges();
            MessageBox.Show("Документ переведен в состояние Непроведен! Данные из баланса удалены!");
        }

        /// <summary>
        /// id_balancedoc is the master document id, the same value that posting writes as ID_DOC.
        /// </summary>
        private void deleteDataFromBalance(string id_balancedoc)
        {
            //массив параметров для удаления строки в Balance - формируем
            ParamValues _data = new ParamValues();

            ParamValueInfo _param_ID_DOC = new ParamValueInfo("INTEGER", 0, id_balancedoc);
            // The type code must be the same 103 that posting writes, or the delete will match
            // nothing.
            ParamValueInfo _param_ID_TYPEDOC = new ParamValueInfo("INTEGER", 0, "103");

            _data.Add("ID_DOC", _param_ID_DOC);
            _data.Add("ID_TYPEDOC", _param_ID_TYPEDOC);

            ArrayList _errors = new ArrayList();
            FbConnection _connection = new FbConnection();
            _connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref _errors);

            StringBuilder sqlText = this.createSqlTextForDeleteDataInBalanceFromPaymentdoc();

            _connection.Open();
            FbTransaction _transaction =  _connection.BeginTransaction();

            // The result goes into a field because this method returns nothing. On false the
            // transaction is not committed before the connection is closed.
            this.balanceDeleteSucceeded = DataModel.executeModifySql(ref _connection, ref _transaction, sqlText.ToString(), ref _data);
            if (this.balanceDeleteSucceeded)
            {
                _transaction.Commit();
            }
            _connection.Close();
            FbConnection.ClearPool(_connection);
        }

        private StringBuilder createSqlTextForDeleteDataInBalanceFromPaymentdoc()
        {
            // Matches only on document id and type, so rows from every posting of this document
            // are removed, whatever their MODEL_ID or USER_ID.
            return new StringBuilder("delete from balance where ID_DOC=@ID_DOC and ID_TYPEDOC=@ID_TYPEDOC");
        }
    }
}
