/*
 * Edits one advance expense report: the header row is bound to the controls, and its detail lines
 * are loaded into a separate ADVANCEDOCDET model that the base form uses as its working model.
 * Posting inserts one BALANCE row per detail line under ID_TYPEDOC 104, with ID_DOC set to the
 * detail model's IdMainTable. Cancelling deletes by that same pair. The header's RECINDICATION
 * column records the posted state. Every database step gets its own connection from the connection
 * system, then closes it and clears its pool. The delete result travels from deleteDataFromBalance
 * back to the cancel handler through the balanceDeleteSucceeded field.
 */
namespace Talnovio.WC.Advancedoc {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using DateTextBox;
    using Talnovio.DataModels;
    using Talnovio.forMasterDetailTableBaseForm;
    using FirebirdSql.Data.FirebirdClient;

    /// <summary>
    /// Header form for one advance expense report. It edits the master row, shows its detail lines,
    /// and posts the report to BALANCE or cancels posting.
    /// </summary>
    public class AdvancedocAddEditForm : forMasterDetailTableViewAddEditBaseForm {

        private IContainer components;
        private Label nadvancedocLbl;
        private TextBox nadvancedocTxtBox;
        private Label dateadvancedocLbl;
        private DateTextBox dateadvancedocDTxtBox;
        private Label typeadvancedocLbl;
        private ComboBox typedocCBox;
        private Label about1Lbl;
        private TextBox about1TxtBox;
        private Label about2Lbl;
        private TextBox about2TxtBox;
        private Label about3Lbl;
        private TextBox about3TxtBox;
        private Button cancelHoldDocBtn;
        private Button toHoldDocBtn;
        /// <summary>
        /// Holds the result of the latest deleteDataFromBalance call. It is read right after that
        /// call returns, so a later call overwrites what an earlier caller would see.
        /// </summary>
        private bool balanceDeleteSucceeded;

        /// <summary>
        /// Builds only the controls. It sets no detail model and no form manager.
        /// </summary>
        public AdvancedocAddEditForm() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The detail lines are ADVANCEDOCDET rows tied by ID_ADVANCEDOC to idMasterTable. They are
        /// loaded on a separate connection before the form manager is attached.
        /// </summary>
        public AdvancedocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
            {
                // The controls must exist before setFillingAddEditingProperies below binds them to
                // the active row.
                this.InitializeComponent();

                activeRowMainTable = activeRow;
                ArrayList errors = new ArrayList();
                // The SQL texts name ADVANCEDOCDET, the same table the posting loop later reads
                // from the detail model's data source.
                SqlTxts detail_sql = new AdvancedocDetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "ADVANCEDOCDET");
                Talnovio.ManagerAutorisation.AutorisationSystem autorisationSystem = dataModel.getAutorisationSystem();

                setFillingAddEditingProperies(activeRow);
                
                // Posting and cancelling both read this model. Its IdMainTable is the ID_DOC
                // written to BALANCE.
                this.detailDataModel = new DataModel("ID_ADVANCEDOC", idMasterTable, "ADVANCEDOCDET", detail_sql,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors), ref autorisationSystem);
                
                this.detailDataModel.loadData();

                // The form manager works on the grid supplied by the base form and starts in the
                // PRINTED state as a master-detail form.
                this.formManager = new Talnovio.OneTableViewBaseForms.FormManager(this,
                    base.getCurWorkingDbGrid());
                this.formManager.changeState(Talnovio.OneTableViewBaseForms.FormManagerStates.PRINTED);
                this.formManager.setFormType(Talnovio.OneTableViewBaseForms.FormTypes.MASTERDETAIL_FORM);
            }

        /// <summary>
        /// Wraps the SQL texts' current filter model in a DefaultGridFilterModel and sets it on dm
        /// before the filter form is built, so the form opens on that filter.
        /// </summary>
        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, System.Windows.Forms.DataGridView dgv, IManagerCoordinationSystem mcs) {
            FilterModel fm = new Talnovio.OneTableViewBaseForms.DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new Talnovio.OneTableViewBaseForms.DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// The link arrays are filled before the base fill and bind steps, so those steps run with
        /// the links already in place.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow) {
            base.setFillingAddEditingProperies(activeRow);            
            this.fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// New and edited detail lines use the detail form over the model it is given.
        /// </summary>
        protected override Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new AdvancedocDetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }

        /// <summary>
        /// Returns the detail model, not the header model in dataModel.
        /// </summary>
        protected override DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks() {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// BALANCE entries are deleted before RECINDICATION is set to 0. A report marked unposted
        /// therefore never keeps its entries when the delete succeeds.
        /// </summary>
        private void cancelHoldDocBtn_Click(object sender, System.EventArgs e)
        {
            // Очищаем таблицу бухучета
            deleteDataFromBalance(detailDataModel.IdMainTable);                        
            // On a failed delete the header keeps RECINDICATION as it was, so the flag still
            // agrees with the BALANCE rows that remain.
            if (!balanceDeleteSucceeded)
            {
                MessageBox.Show("Не удалось удалить данные из баланса. Документ остается проведенным.");
                return;
            }
            // Делаем документ непроведенным
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            // Применяем изменения
            dataModel.UpdateData(UpdateType.UPDATE);

            // After UpdateData, the flag is set to 0 again and ApplyChanges is called on the
            // header model.
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            dataModel.ApplyChanges();

            MessageBox.Show("Документ переведен в состояние Непроведен! Данные из баланса удалены!");
        }

        /// <summary>
        /// Removes every BALANCE row with this ID_DOC and ID_TYPEDOC 104. Posting writes the same
        /// pair, so this matches exactly the entries posted for the report.
        /// </summary>
        private void deleteDataFromBalance(string id_balancedoc)
        {
            // For a report whose detail model has IdMainTable 57, this removes the rows with
            // ID_DOC=57 and ID_TYPEDOC=104.
            ParamValues parVal = new ParamValues();
            parVal.Add("ID_DOC", new ParamValueInfo("INTEGER", 0, id_balancedoc));
            parVal.Add("ID_TYPEDOC", new ParamValueInfo("INTEGER", 0, "104"));

            ArrayList errors = new ArrayList();
            FbConnection connBd = new FbConnection();
            connBd = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);

            StringBuilder sqlText = createSqlTextForDeleteDataInBalanceFromPaymentdoc();

            connBd.Open();
            FbTransaction trans = connBd.BeginTransaction();
            // The delete is committed only when executeModifySql reports success. Otherwise
            // nothing is committed before the connection closes.
            balanceDeleteSucceeded = DataModel.executeModifySql(ref connBd, ref trans, sqlText.ToString(), ref parVal);
            if (balanceDeleteSucceeded) {
                trans.Commit();
            }
            connBd.Close();
            // Drops the pooled connection, so each call starts on a fresh physical connection.
            FbConnection.ClearPool(connBd);
        }

        /// <summary>
        /// The parameter names match the keys added to ParamValues in deleteDataFromBalance.
        /// </summary>
        private StringBuilder createSqlTextForDeleteDataInBalanceFromPaymentdoc() {
            return new StringBuilder("delete from balance where ID_DOC=@ID_DOC and ID_TYPEDOC=@ID_TYPEDOC");
        }

        /// <summary>
        /// Writes one BALANCE row per detail line, copying sum, employee and KEKV codes from the
        /// line and the date and type from the header. With no detail lines nothing is inserted,
        /// but the report is still marked posted.
        /// </summary>
        private void toHoldDocBtn_Click(object sender, System.EventArgs e)
        {
            // This check stops a second click from writing a duplicate set of BALANCE rows. The
            // cancel handler has no matching check and sets the flag to 0 whatever its current
            // value.
            if (this.dataModel.getSelectedRow()["RECINDICATION"].ToString() == "1")
            {
                MessageBox.Show("Документ уже проведен!");
                return;
            }
            // Select() with no filter returns every current row of the detail table. Rows marked
            // deleted are not included.
            DataRow[] detailRows = this.detailDataModel.getDataSource().Tables["ADVANCEDOCDET"].Select();
            for (int i = 0; i < detailRows.Length; i++)
            {
                DataRow dataRow = detailRows[i];
                ParamValues parVal = new ParamValues();
                // ID_DOC and ID_TYPEDOC are the same pair that deleteDataFromBalance matches, so
                // cancelling removes exactly these rows.
                parVal.Add("ID_DOC", new ParamValueInfo("INTEGER", 0, this.detailDataModel.IdMainTable));
                parVal.Add("ID_TYPEDOC", new ParamValueInfo("INTEGER", 0, "104"));                
                double sumValue;
                // If SUMVALUE fails to parse, sumValue stays 0 and a zero entry is written.
                double.TryParse(dataRow["SUMVALUE"].ToString(), out sumValue);
                // Forces a point as the decimal separator whatever the current culture, e.g.
                // 1234,5 becomes "1234.5". It is sent as VARCHAR.
                parVal.Add("SUMVALUE", new ParamValueInfo("VARCHAR", 0, sumValue.ToString().Replace(",", ".")));
                parVal.Add("DATEBALANCE", new ParamValueInfo("DATE", 0, this.dataModel.getSelectedRow()["DATEADVANCEDOC"].ToString()));
                parVal.Add("ID_SOTRUDNIKMOL", new ParamValueInfo("INTEGER", 0, dataRow["ID_SOTRUDNIKMOL"].ToString()));
                // The header's document type is looked up once per line. If the lookup finds
                // nothing, an empty string is passed.
                parVal.Add("ID_HOZOPERATION", new ParamValueInfo("INTEGER", 0, getHosoperationFromTypeDocs(this.dataModel.getSelectedRow()["ID_TYPEADVANCEDOC"].ToString())));
                parVal.Add("ID_KEKV", new ParamValueInfo("INTEGER", 0, dataRow["ID_KEKV"].ToString()));
                parVal.Add("ID_KEKVDET", new ParamValueInfo("INTEGER", 0, dataRow["ID_KEKVDET"].ToString()));
                // USER_ID comes from the authorization system of the header model.
                parVal.Add("USER_ID", new ParamValueInfo("INTEGER", 0, this.dataModel.getAutorisationSystem().getIdUser().ToString()));
                // MODEL_ID receives the hash code that the base class returns for this form.
                parVal.Add("MODEL_ID", new ParamValueInfo("INTEGER", 0, base.GetHashCode().ToString()));
                // Every BALANCE row written here carries RECINDICATION "1".
                parVal.Add("RECINDICATION", new ParamValueInfo("VARCHAR", 1, "1"));
                ArrayList errors = new ArrayList();
                FbConnection connBd = new FbConnection();
                connBd = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
                StringBuilder sqlTextForAddDataToBalanceFromPaymentdoc = this.createSqlTextForAddDataToBalanceFromPaymentdoc();
                connBd.Open();
                FbTransaction fbTransaction = connBd.BeginTransaction();
                // Each line is inserted on its own connection and transaction. A failed line is
                // not committed, and lines committed before it are then deleted.
                bool lineInserted = DataModel.executeModifySql(ref connBd, ref fbTransaction, sqlTextForAddDataToBalanceFromPaymentdoc.ToString(), ref parVal);
                if (lineInserted)
                {
                    fbTransaction.Commit();
                }
                connBd.Close();
                FbConnection.ClearPool(connBd);
                // Example: with three lines where the third insert fails, the first two are
                // already committed. deleteDataFromBalance then removes them, and the header stays
                // unposted.
                if (!lineInserted)
                {
                    deleteDataFromBalance(this.detailDataModel.IdMainTable);
                    MessageBox.Show("Ошибка при проведении документа. Документ не проведен.");
                    return;
                }
            }
            // The header is marked posted and saved once every line is in BALANCE.
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "1");
            dataModel.UpdateData(UpdateType.UPDATE);
            MessageBox.Show("Документ проведен!");
        }

        /// <summary>
        /// There are eleven columns, and each is bound to the ParamValues entry of the same name
        /// built in toHoldDocBtn_Click. Adding a column needs a matching entry there, and the
        /// column list and the values list must stay in the same order.
        /// </summary>
        private StringBuilder createSqlTextForAddDataToBalanceFromPaymentdoc()
        {
            StringBuilder stringBuilder = new StringBuilder("insert into BALANCE ");
            stringBuilder.Append(" (SUMVALUE, DATEBALANCE,  USER_ID, MODEL_ID,  ID_HOZOPERATION, ID_KEKV, ID_KEKVDET, ID_DOC, ");
            stringBuilder.Append("ID_TYPEDOC, RECINDICATION, ID_SOTRUDNIKMOL )");
            stringBuilder.Append(" values ");
            stringBuilder.Append(" (@SUMVALUE, @DATEBALANCE,   @USER_ID, @MODEL_ID,  @ID_HOZOPERATION, @ID_KEKV, ");
            stringBuilder.Append("@ID_KEKVDET, @ID_DOC, @ID_TYPEDOC, @RECINDICATION, @ID_SOTRUDNIKMOL )");
            return stringBuilder;
        }

        /// <summary>
        /// Returns ID_HOSOPERATION of the last row read for the type, or an empty string when no
        /// row matches. On an error it returns whatever was read before the failure.
        /// </summary>
        private string getHosoperationFromTypeDocs(string idTypeDocs)
        {
            // This value is returned when no row is read.
            string idHozOperation = string.Empty;
            ParamValues parVal = new ParamValues();
            parVal.Add("ID_TYPEADVANCEDOC", new ParamValueInfo("INTEGER", 0, idTypeDocs));
            ArrayList errors = new ArrayList();
            FbConnection conn = new FbConnection();
            conn = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            StringBuilder sqltext = new StringBuilder();
            sqltext = this.getSqlForIdHosOperationFromTypeDocs();
            try
            {
                FbDataReader dataReader;
                // Rows are read only when configReaderForSelect reports success and also supplies
                // a reader.
                if (DataModel.configReaderForSelect(conn, sqltext.ToString(), ref parVal, out dataReader) && dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        idHozOperation = dataReader["ID_HOSOPERATION"].ToString();
                        if (string.IsNullOrEmpty(idHozOperation))
                        {
                            // Warns for each row whose operation is empty; the empty value is
                            // still returned.
                            MessageBox.Show("Отсутсутствует Хоз.Операция по данному типу документа.");
                        }
                    }
                }
            }
            catch
            {
                // Every exception stops here. toHoldDocBtn_Click then goes on with whatever value
                // was read before the failure.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // The finally block closes and unpools the connection on both success and error.
                conn.Close();
                FbConnection.ClearPool(conn);
            }
            return idHozOperation;
        }

        private StringBuilder getSqlForIdHosOperationFromTypeDocs()
        {
            StringBuilder sqltext = new StringBuilder();
            // Selects every column of the matching TYPEADVANCEDOC row. The caller reads only
            // ID_HOSOPERATION from it.
            sqltext.Append(" select t.* from TYPEADVANCEDOC t where t.ID_TYPEADVANCEDOC=@ID_TYPEADVANCEDOC ");
            return sqltext;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the posting and cancel buttons to the inherited buttonsPanel and the header fields
        /// to splitter.Panel1, and wires both Click handlers.
        /// </summary>
        private void InitializeComponent() {
            this.nadvancedocLbl = new System.Windows.Forms.Label();
            this.nadvancedocTxtBox = new System.Windows.Forms.TextBox();
            this.dateadvancedocLbl = new System.Windows.Forms.Label();
            this.dateadvancedocDTxtBox = new global::DateTextBox.DateTextBox();
            this.typeadvancedocLbl = new System.Windows.Forms.Label();
            this.typedocCBox = new System.Windows.Forms.ComboBox();
            this.about1Lbl = new System.Windows.Forms.Label();
            this.about1TxtBox = new System.Windows.Forms.TextBox();
            this.about2Lbl = new System.Windows.Forms.Label();
            this.about2TxtBox = new System.Windows.Forms.TextBox();
            this.about3Lbl = new System.Windows.Forms.Label();
            this.about3TxtBox = new System.Windows.Forms.TextBox();
            this.cancelHoldDocBtn = new System.Windows.Forms.Button();
            this.toHoldDocBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point(527, 16);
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
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.nadvancedocLbl);
            this.splitter.Panel1.Controls.Add(this.nadvancedocTxtBox);
            this.splitter.Panel1.Controls.Add(this.dateadvancedocLbl);
            this.splitter.Panel1.Controls.Add(this.dateadvancedocDTxtBox);
            this.splitter.Panel1.Controls.Add(this.typeadvancedocLbl);
            this.splitter.Panel1.Controls.Add(this.typedocCBox);
            this.splitter.Panel1.Controls.Add(this.about1Lbl);
            this.splitter.Panel1.Controls.Add(this.about1TxtBox);
            this.splitter.Panel1.Controls.Add(this.about2Lbl);
            this.splitter.Panel1.Controls.Add(this.about2TxtBox);
            this.splitter.Panel1.Controls.Add(this.about3Lbl);
            this.splitter.Panel1.Controls.Add(this.about3TxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 411);
            this.splitter.SplitterDistance = 194;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(656, 16);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрыть";
            // 
            // nadvancedocLbl
            // 
            this.nadvancedocLbl.AutoSize = true;
            this.nadvancedocLbl.Location = new System.Drawing.Point(10, 13);
            this.nadvancedocLbl.Name = "nadvancedocLbl";
            this.nadvancedocLbl.Size = new System.Drawing.Size(23, 18);
            this.nadvancedocLbl.TabIndex = 0;
            this.nadvancedocLbl.Text = "№";
            // 
            // nadvancedocTxtBox
            // 
            this.nadvancedocTxtBox.Location = new System.Drawing.Point(114, 10);
            this.nadvancedocTxtBox.Name = "nadvancedocTxtBox";
            this.nadvancedocTxtBox.Size = new System.Drawing.Size(150, 24);
            this.nadvancedocTxtBox.TabIndex = 0;
            // 
            // dateadvancedocLbl
            // 
            this.dateadvancedocLbl.AutoSize = true;
            this.dateadvancedocLbl.Location = new System.Drawing.Point(10, 38);
            this.dateadvancedocLbl.Name = "dateadvancedocLbl";
            this.dateadvancedocLbl.Size = new System.Drawing.Size(43, 18);
            this.dateadvancedocLbl.TabIndex = 0;
            this.dateadvancedocLbl.Text = "Дата";
            // 
            // dateadvancedocDTxtBox
            // 
            this.dateadvancedocDTxtBox.AutoSize = true;
            this.dateadvancedocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateadvancedocDTxtBox.Location = new System.Drawing.Point(110, 30);
            this.dateadvancedocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateadvancedocDTxtBox.Name = "dateadvancedocDTxtBox";
            this.dateadvancedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateadvancedocDTxtBox.TabIndex = 0;
            this.dateadvancedocDTxtBox.TextValue = "";
            // 
            // typeadvancedocLbl
            // 
            this.typeadvancedocLbl.AutoSize = true;
            this.typeadvancedocLbl.Location = new System.Drawing.Point(10, 65);
            this.typeadvancedocLbl.Name = "typeadvancedocLbl";
            this.typeadvancedocLbl.Size = new System.Drawing.Size(114, 18);
            this.typeadvancedocLbl.TabIndex = 0;
            this.typeadvancedocLbl.Text = "Вид документа";
            // 
            // typedocCBox
            // 
            this.typedocCBox.FormattingEnabled = true;
            this.typedocCBox.Location = new System.Drawing.Point(132, 62);
            this.typedocCBox.Name = "typedocCBox";
            this.typedocCBox.Size = new System.Drawing.Size(421, 26);
            this.typedocCBox.TabIndex = 0;
            // 
            // about1Lbl
            // 
            this.about1Lbl.AutoSize = true;
            this.about1Lbl.Location = new System.Drawing.Point(10, 112);
            this.about1Lbl.Name = "about1Lbl";
            this.about1Lbl.Size = new System.Drawing.Size(94, 18);
            this.about1Lbl.TabIndex = 0;
            this.about1Lbl.Text = "Примечание";
            // 
            // about1TxtBox
            // 
            this.about1TxtBox.Location = new System.Drawing.Point(114, 109);
            this.about1TxtBox.Name = "about1TxtBox";
            this.about1TxtBox.Size = new System.Drawing.Size(439, 24);
            this.about1TxtBox.TabIndex = 0;
            // 
            // about2Lbl
            // 
            this.about2Lbl.AutoSize = true;
            this.about2Lbl.Location = new System.Drawing.Point(10, 137);
            this.about2Lbl.Name = "about2Lbl";
            this.about2Lbl.Size = new System.Drawing.Size(102, 18);
            this.about2Lbl.TabIndex = 0;
            this.about2Lbl.Text = "Примечение2";
            // 
            // about2TxtBox
            // 
            this.about2TxtBox.Location = new System.Drawing.Point(114, 134);
            this.about2TxtBox.Name = "about2TxtBox";
            this.about2TxtBox.Size = new System.Drawing.Size(439, 24);
            this.about2TxtBox.TabIndex = 0;
            // 
            // about3Lbl
            // 
            this.about3Lbl.AutoSize = true;
            this.about3Lbl.Location = new System.Drawing.Point(10, 162);
            this.about3Lbl.Name = "about3Lbl";
            this.about3Lbl.Size = new System.Drawing.Size(102, 18);
            this.about3Lbl.TabIndex = 0;
            this.about3Lbl.Text = "Примечание3";
            // 
            // about3TxtBox
            // 
            this.about3TxtBox.Location = new System.Drawing.Point(114, 159);
            this.about3TxtBox.Name = "about3TxtBox";
            this.about3TxtBox.Size = new System.Drawing.Size(439, 24);
            this.about3TxtBox.TabIndex = 0;
            // 
            // cancelHoldDocBtn
            // 
            this.cancelHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelHoldDocBtn.Location = new System.Drawing.Point(345, 13);
            this.cancelHoldDocBtn.Name = "cancelHoldDocBtn";
            this.cancelHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.cancelHoldDocBtn.TabIndex = 86;
            this.cancelHoldDocBtn.Text = "Отменить проведение документа";
            this.cancelHoldDocBtn.UseVisualStyleBackColor = true;
            this.cancelHoldDocBtn.Click += new System.EventHandler(this.cancelHoldDocBtn_Click);
            // 
            // toHoldDocBtn
            // 
            this.toHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toHoldDocBtn.Location = new System.Drawing.Point(204, 13);
            this.toHoldDocBtn.Name = "toHoldDocBtn";
            this.toHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.toHoldDocBtn.TabIndex = 85;
            this.toHoldDocBtn.Text = "Провести документ";
            this.toHoldDocBtn.UseVisualStyleBackColor = true;
            this.toHoldDocBtn.Click += new System.EventHandler(this.toHoldDocBtn_Click);
            // 
            // AdvancedocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "AdvancedocAddEditForm";
            this.Text = "Редактирование : Авансовый отчет";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Adds nothing to DefaultSqlTxts. It passes the connection system and the table name to the
    /// base; the edit form's constructor passes ADVANCEDOCDET.
    /// </summary>
    public class AdvancedocDetailSqlTxts : DefaultSqlTxts {

        public AdvancedocDetailSqlTxts(Talnovio.ManagerConnection.ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) {

        }

    }
}
