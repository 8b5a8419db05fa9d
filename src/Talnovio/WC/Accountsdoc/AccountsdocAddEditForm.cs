/*
 * Edits one settlement document row through a base add/edit dialog, and lets the user post that
 * document to the BALANCE table or undo the posting. The parameterised constructor builds the
 * controls first, then fills the link array from the database, sets the fill properties and binds
 * the controls to the given row. Posting reads the selected row and looks up the business
 * operation for its document type in TYPEACCOUNTSDOC. It then inserts one BALANCE row in its own
 * transaction and sets RECINDICATION to "1". Cancelling deletes BALANCE rows by the document id
 * and type code 105, then sets RECINDICATION to "0". Each database step opens a new connection,
 * then closes it and clears its pool before returning.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using ExtendedComboBox;
using Talnovio.OneTableViewBaseForms;
using FirebirdSql.Data.FirebirdClient;
using System.Text;

namespace Talnovio.WC.Accountsdoc
{
    /// <summary>
    /// Add/edit dialog for one settlement document, bound to the selected row of the data model. It
    /// can also post the document to BALANCE and cancel that posting.
    /// </summary>
    public class AccountsdocAddEditForm : forOneTableAddEditBaseForm
    {
        private Label naccountsdocLbl;
        private TextBox naccountsdocTxtBox;
        private Label dateaccountsdocLbl;
        private DateTextBox.DateTextBox dateaccountsdocDTxtBox;
        private Label nameorganizationsLbl;
        private Label nametypeaccountsdocLbl;
        /// <summary>
        /// A plain ComboBox; this form attaches no handlers to it.
        /// </summary>
        private ComboBox typedocCBox;
        private Label ndogovorLbl;
        private TextBox ndogovorTxtBox;
        private Label datedogovorLbl;
        private DateTextBox.DateTextBox datedogovorDTxtBox;
        private Label ndocumentLbl;
        private TextBox ndocumentTxtBox;
        private Label datedocumentLbl;
        private DateTextBox.DateTextBox datedocumentDTxtBox;
        private Label sumvalueLbl;
        private TextBox sumvalueTxtBox;
        private Label sumvaluendsLbl;
        private TextBox sumvaluendsTxtBox;
        /// <summary>
        /// Has no data source of its own; its value comes from the selectValue lookup in
        /// organizationCBox_Click.
        /// </summary>
        private ExtendedComboBox.ExtendedComboBox organizationCBox;
        private Button cancelHoldDocBtn;
        private Button toHoldDocBtn;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the result of the last deleteDataFromBalance call. It is reset to false before
        /// each delete, set to true only after the commit, and read by cancelHoldDocBtn_Click right
        /// after that call.
        /// </summary>
        private bool balanceDeleted;


        /// <summary>
        /// Only builds the controls; no data model or row is bound.
        /// </summary>
        public AccountsdocAddEditForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="dm">Модель данных</param>
        /// <param name="activeRow">Выделенная строка</param>
        /// <param name="mCoordSys">Контроллер данных</param>
        public AccountsdocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Comes after InitializeComponent, because it binds the controls that
            // InitializeComponent creates.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Установка параметров для связывания полей интерфейса 
        /// с полями модели данных при добавлении/редактировании
        /// </summary>
        /// <param name="activeRow"></param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The base setup runs first, then the link array is filled. Property filling and
            // binding to activeRow come last.
            base.setFillingAddEditingProperies(activeRow);
            
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Заполнить массив, который содержит имена связанных
        /// таблиц и имена полей для поиска ключей
        /// </summary>
        protected override void fillArrayLinks()
        {
            // The link data is read from the database rather than listed in this class. The form
            // itself is passed in.
            fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Attached to the combo box's Click event in InitializeComponent.
        /// </summary>
        private void organizationCBox_Click(object sender, EventArgs e)
        {
            // Lets the user pick the organization that fills the ID_ORGANIZATIONS key, looked up
            // in ORGANIZATIONS.
            selectValue("ORGANIZATIONS", "ID_ORGANIZATIONS");
        }

        /// <summary>
        /// Attached to the combo box's ClearClick event in InitializeComponent.
        /// </summary>
        private void organizationCBox_ClearClick(object sender, EventArgs e)
        {
            // Clears the organization key the picker above fills.
            clearForeignFields("ID_ORGANIZATIONS", false);
        }

        /// <summary>
        /// Cancels posting. The selected document's rows are deleted from BALANCE, then
        /// RECINDICATION is set to "0" and saved.
        /// </summary>
        private void cancelHoldDocBtn_Click(object sender, EventArgs e)
        {
            // Uses the same document key that toHoldDocBtn_Click writes as ID_DOC, so the delete
            // finds the rows that posting inserted.
            deleteDataFromBalance(dataModel.getSelectedRow()["ID_ACCOUNTSDOC"].ToString());
            // On failure the method returns before RECINDICATION is changed, so the document keeps
            // its current flag.
            if (!balanceDeleted)
            {
                MessageBox.Show("Не удалось удалить данные из баланса!");
                return;
            }
            // RECINDICATION is written to the bound row before UpdateData, and written again
            // before ApplyChanges.
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            dataModel.UpdateData(UpdateType.UPDATE);
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            dataModel.ApplyChanges();
            // Shown only after both saves have run.
            MessageBox.Show("Документ переведен в состояние Непроведен! Данные из баланса удалены!");
        }


        /// <summary>
        /// Deletes BALANCE rows matching this document id together with type code 105. This is the
        /// same pair the posting handler writes, so only this form's postings for the document are
        /// removed.
        /// </summary>
        private void deleteDataFromBalance(string id_balancedoc)
        {
            ParamValues paramsValues = new ParamValues();
            // The id is passed as text and typed as INTEGER by its ParamValueInfo.
            ParamValueInfo parameterInfo_ID_BALANCEDOC = new ParamValueInfo("INTEGER", 0, id_balancedoc);
            // Must stay equal to the ID_TYPEDOC written in toHoldDocBtn_Click, or cancelling would
            // not find the posted rows.
            ParamValueInfo parameterInfo_ID_TYPEDOC = new ParamValueInfo("INTEGER", 0, "105");
            paramsValues.Add("ID_DOC", parameterInfo_ID_BALANCEDOC);
            paramsValues.Add("ID_TYPEDOC", parameterInfo_ID_TYPEDOC);

            ArrayList errors = new ArrayList();
            FbConnection connection = new FbConnection();
            // The FbConnection created on the line above is replaced by the one that the
            // connection manager returns.
            connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            StringBuilder sqlText = createSqlTextForDeleteDataInBalanceFromPaymentdoc();
            // Reset before the connection opens, so a failed delete leaves false instead of the
            // result of an earlier call.
            balanceDeleted = false;
            connection.Open();
            FbTransaction transaction = connection.BeginTransaction();
            // The delete is committed only when executeModifySql reports success.
            if (DataModel.executeModifySql(ref connection, ref transaction, sqlText.ToString(), ref paramsValues))
            {
                transaction.Commit();
                balanceDeleted = true;
            }
            connection.Close();
            // ClearPool after Close also drops the pooled connection, so each call uses a fresh
            // one.
            FbConnection.ClearPool(connection);
        }

        /// <summary>
        /// Builds the two-parameter delete statement; its parameter names match the keys that
        /// deleteDataFromBalance adds.
        /// </summary>
        private StringBuilder createSqlTextForDeleteDataInBalanceFromPaymentdoc()
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("delete from balance where ID_DOC=@ID_DOC and ID_TYPEDOC=@ID_TYPEDOC");
            return sqlText;
        }

        /// <summary>
        /// Posts the selected document: inserts one BALANCE row built from the selected row's
        /// fields, then marks the bound row as posted.
        /// </summary>
        private void toHoldDocBtn_Click(object sender, EventArgs e)
        {
            // Guard against double posting. Only the exact text "1" stops the handler; any other
            // value, including an empty cell, goes on to post.
            if ("1".Equals(dataModel.getSelectedRow()["RECINDICATION"].ToString()))
            {
                MessageBox.Show("Документ уже проведен!");
                return;
            }
            ParamValues paramsValues = new ParamValues();
            // The document's own key becomes ID_DOC, which is the key the cancel path later
            // deletes by.
            ParamValueInfo parameterInfo_ID_DOC = new ParamValueInfo("INTEGER", 0, dataModel.getSelectedRow()["ID_ACCOUNTSDOC"].ToString());
            // Type code 105 tags BALANCE rows as coming from this document kind. The cancel path
            // deletes by the same code.
            ParamValueInfo parameterInfo_ID_TYPEDOC = new ParamValueInfo("INTEGER", 0, "105");
            double sumPaymentDoc;
            // If SUMVALUE does not parse (empty or null cell), TryParse leaves sumPaymentDoc at 0,
            // so a zero amount is posted.
            double.TryParse(dataModel.getSelectedRow()["SUMVALUE"].ToString(), out sumPaymentDoc);
            // The amount is sent as text with a dot decimal separator whatever the current
            // culture. For example, 1234,5 under a comma culture becomes "1234.5".
            ParamValueInfo parameterInfo_SUMVALUE = new ParamValueInfo("VARCHAR", 0, sumPaymentDoc.ToString().Replace(",", "."));
            // The date goes in as the cell's ToString text, tagged with type DATE.
            ParamValueInfo parameterInfo_DATEBALANCE = new ParamValueInfo("DATE", 0, dataModel.getSelectedRow()["DATEACCOUNTSDOC"].ToString());
            // The organization key comes from the selected row, which the organization picker
            // fills.
            ParamValueInfo parameterInfo_ID_ORGANIZATIONS = new ParamValueInfo("INTEGER", 0, dataModel.getSelectedRow()["ID_ORGANIZATIONS"].ToString());
            // One database lookup per posting. If the document type has no operation, or the
            // lookup fails, an empty string is passed here.
            ParamValueInfo parameterInfo_ID_HOZOPERATION = new ParamValueInfo("INTEGER", 0, getHosoperationFromTypeDocs(dataModel.getSelectedRow()["ID_TYPEACCOUNTSDOC"].ToString()));
            // ID_KEKV and ID_KEKVDET are sent as empty strings.
            ParamValueInfo parameterInfo_ID_KEKV = new ParamValueInfo("INTEGER", 0, string.Empty);
            ParamValueInfo parameterInfo_ID_KEKVDET = new ParamValueInfo("INTEGER", 0, string.Empty);
            // The posting user's id comes from the data model's authorisation system.
            ParamValueInfo parameterInfo_USERSID = new ParamValueInfo("INTEGER", 0, dataModel.getAutorisationSystem().getIdUser().ToString());
            // The hash code of this form instance is written as MODEL_ID.
            ParamValueInfo parameterInfo_MODELID = new ParamValueInfo("INTEGER", 0, this.GetHashCode().ToString());
            // The BALANCE row carries the same "1" flag that the document gets once the posting
            // succeeds.
            ParamValueInfo parameterInfo_RECINDICATION = new ParamValueInfo("VARCHAR", 1, "1");
            paramsValues.Add("ID_DOC", parameterInfo_ID_DOC);
            paramsValues.Add("ID_TYPEDOC", parameterInfo_ID_TYPEDOC);
            paramsValues.Add("SUMVALUE", parameterInfo_SUMVALUE);
            paramsValues.Add("DATEBALANCE", parameterInfo_DATEBALANCE);
            paramsValues.Add("ID_ORGANIZATIONS", parameterInfo_ID_ORGANIZATIONS);
            paramsValues.Add("ID_HOZOPERATION", parameterInfo_ID_HOZOPERATION);
            paramsValues.Add("ID_KEKV", parameterInfo_ID_KEKV);
            paramsValues.Add("ID_KEKVDET", parameterInfo_ID_KEKVDET);
            paramsValues.Add("USER_ID", parameterInfo_USERSID);
            paramsValues.Add("MODEL_ID", parameterInfo_MODELID);
            paramsValues.Add("RECINDICATION", parameterInfo_RECINDICATION);
            ArrayList errors = new ArrayList();
            FbConnection connection = new FbConnection();
            connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            StringBuilder sqlText = createSqlTextForAddDataToBalanceFromPaymentdoc();
            // Set only after the commit. It decides whether the document row is marked as posted.
            bool posted = false;
            connection.Open();
            FbTransaction transaction = connection.BeginTransaction();
            // The insert is committed only when executeModifySql reports success.
            if (DataModel.executeModifySql(ref connection, ref transaction, sqlText.ToString(), ref paramsValues))
            {
                transaction.Commit();
                posted = true;
            }
            connection.Close();
            // The pool is cleared here as in deleteDataFromBalance, so the next call starts with a
            // new connection.
            FbConnection.ClearPool(connection);
            // Checked after the connection is released. On failure the document row keeps its
            // current RECINDICATION value.
            if (!posted)
            {
                MessageBox.Show("Не удалось провести документ!");
                return;
            }
            // Marks the bound row as posted and saves it.
            dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "1");
            // The flag is saved only after the BALANCE insert has committed, so a failed insert
            // never leaves the document marked as posted.
            dataModel.UpdateData(UpdateType.UPDATE);
            MessageBox.Show("Документ проведен!");
        }

        /// <summary>
        /// Метод возвращает sql-текст запроса для добавления данных документа в баланс
        /// </summary>
        /// <returns></returns>
        private StringBuilder createSqlTextForAddDataToBalanceFromPaymentdoc()
        {
            StringBuilder sqlText = new StringBuilder();
            // The statement has eleven named parameters. Each one must match a key added in
            // toHoldDocBtn_Click; renaming either side breaks the posting.
            sqlText.Append("insert into BALANCE  (SUMVALUE, DATEBALANCE,  USER_ID, MODEL_ID,  ID_HOZOPERATION, ID_KEKV, ID_KEKVDET, ID_DOC, ID_TYPEDOC, RECINDICATION, ID_ORGANIZATIONS )  values  (@SUMVALUE, @DATEBALANCE,   @USER_ID, @MODEL_ID,  @ID_HOZOPERATION, @ID_KEKV, @ID_KEKVDET, @ID_DOC, @ID_TYPEDOC, @RECINDICATION, @ID_ORGANIZATIONS )");
            return sqlText;
        }

        /// <summary>
        /// Returns ID_HOSOPERATION of the given document type, or an empty string when no row is
        /// found or the query throws. If several rows match, the last one read wins.
        /// </summary>
        private string getHosoperationFromTypeDocs(string idTypeDocs)
        {
            // Starts empty, so every path that reads no row returns an empty string.
            string idHosOperation = string.Empty;
            ParamValues paramsValues = new ParamValues();
            // The key added below must match @ID_TYPEACCOUNTSDOC in the select text.
            ParamValueInfo parameterInfo_ID_DOC = new ParamValueInfo("INTEGER", 0, idTypeDocs);
            paramsValues.Add("ID_TYPEACCOUNTSDOC", parameterInfo_ID_DOC);

            ArrayList errors = new ArrayList();
            FbConnection connection = new FbConnection();
            // A new connection per lookup, so a posting opens two connections in turn: one for
            // this lookup and one for the insert.
            connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            try
            {
                StringBuilder sqlText = new StringBuilder();
                sqlText = getSqlForIdHosOperationFromTypeDocs();
                FbDataReader reader;
                // When configReaderForSelect returns false, no row is read and the empty string is
                // returned.
                if (DataModel.configReaderForSelect(connection, sqlText.ToString(), ref paramsValues, out reader))
                {
                    if (reader != null)
                    {
                        // A message is shown for each row whose operation is empty. When no row
                        // matches, nothing is shown.
                        while (reader.Read())
                        {
                            idHosOperation = reader["ID_HOSOPERATION"].ToString();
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
                // Any exception ends in this generic message. The method then returns whatever was
                // read before the exception.
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // Runs on every path, so the connection is closed and its pool cleared even after
                // an error.
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            // Example: a type whose single row has ID_HOSOPERATION 7 yields "7". A type id with no
            // row yields "" without any message.
            return idHosOperation;
        }

        /// <summary>
        /// Builds the select that getHosoperationFromTypeDocs runs. The type id is bound as a
        /// parameter, not pasted into the text.
        /// </summary>
        private StringBuilder getSqlForIdHosOperationFromTypeDocs()
        {
            StringBuilder sqlTxt = new StringBuilder();
            // Selects all columns, but only ID_HOSOPERATION is read from the result.
            sqlTxt.Append(" select t.* from TYPEACCOUNTSDOC t where t.ID_TYPEACCOUNTSDOC=@ID_TYPEACCOUNTSDOC ");
            return sqlTxt;
        }
        /// <summary>
        /// Disposes the designer container when there is one, then hands over to the base form.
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
        /// Creates the fields and the two posting buttons and places them in the base form's
        /// dataPanel and buttonsPanel. Layout is suspended while the controls are added and resumed
        /// at the end. The posting buttons get their Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.naccountsdocLbl = new System.Windows.Forms.Label();
            this.naccountsdocTxtBox = new System.Windows.Forms.TextBox();
            this.dateaccountsdocLbl = new System.Windows.Forms.Label();
            this.dateaccountsdocDTxtBox = new DateTextBox.DateTextBox();
            this.nameorganizationsLbl = new System.Windows.Forms.Label();
            this.organizationCBox = new ExtendedComboBox.ExtendedComboBox();
            this.nametypeaccountsdocLbl = new System.Windows.Forms.Label();
            this.typedocCBox = new System.Windows.Forms.ComboBox();
            this.ndogovorLbl = new System.Windows.Forms.Label();
            this.ndogovorTxtBox = new System.Windows.Forms.TextBox();
            this.datedogovorLbl = new System.Windows.Forms.Label();
            this.datedogovorDTxtBox = new DateTextBox.DateTextBox();
            this.ndocumentLbl = new System.Windows.Forms.Label();
            this.ndocumentTxtBox = new System.Windows.Forms.TextBox();
            this.datedocumentLbl = new System.Windows.Forms.Label();
            this.datedocumentDTxtBox = new DateTextBox.DateTextBox();
            this.sumvalueLbl = new System.Windows.Forms.Label();
            this.sumvalueTxtBox = new System.Windows.Forms.TextBox();
            this.sumvaluendsLbl = new System.Windows.Forms.Label();
            this.sumvaluendsTxtBox = new System.Windows.Forms.TextBox();
            this.cancelHoldDocBtn = new System.Windows.Forms.Button();
            this.toHoldDocBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.cancelHoldDocBtn);
            this.buttonsPanel.Controls.Add(this.toHoldDocBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 330);
            this.buttonsPanel.Size = new System.Drawing.Size(642, 63);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.toHoldDocBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancelHoldDocBtn, 0);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.naccountsdocLbl);
            this.dataPanel.Controls.Add(this.naccountsdocTxtBox);
            this.dataPanel.Controls.Add(this.dateaccountsdocLbl);
            this.dataPanel.Controls.Add(this.dateaccountsdocDTxtBox);
            this.dataPanel.Controls.Add(this.nameorganizationsLbl);
            this.dataPanel.Controls.Add(this.organizationCBox);
            this.dataPanel.Controls.Add(this.nametypeaccountsdocLbl);
            this.dataPanel.Controls.Add(this.typedocCBox);
            this.dataPanel.Controls.Add(this.ndogovorLbl);
            this.dataPanel.Controls.Add(this.ndogovorTxtBox);
            this.dataPanel.Controls.Add(this.datedogovorLbl);
            this.dataPanel.Controls.Add(this.datedogovorDTxtBox);
            this.dataPanel.Controls.Add(this.ndocumentLbl);
            this.dataPanel.Controls.Add(this.ndocumentTxtBox);
            this.dataPanel.Controls.Add(this.datedocumentLbl);
            this.dataPanel.Controls.Add(this.datedocumentDTxtBox);
            this.dataPanel.Controls.Add(this.sumvalueLbl);
            this.dataPanel.Controls.Add(this.sumvalueTxtBox);
            this.dataPanel.Controls.Add(this.sumvaluendsLbl);
            this.dataPanel.Controls.Add(this.sumvaluendsTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(642, 393);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(378, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(507, 17);
            // 
            // naccountsdocLbl
            // 
            this.naccountsdocLbl.AutoSize = true;
            this.naccountsdocLbl.Location = new System.Drawing.Point(10, 13);
            this.naccountsdocLbl.Name = "naccountsdocLbl";
            this.naccountsdocLbl.Size = new System.Drawing.Size(23, 18);
            this.naccountsdocLbl.TabIndex = 0;
            this.naccountsdocLbl.Text = "№";
            // 
            // naccountsdocTxtBox
            // 
            this.naccountsdocTxtBox.Location = new System.Drawing.Point(114, 10);
            this.naccountsdocTxtBox.Name = "naccountsdocTxtBox";
            this.naccountsdocTxtBox.Size = new System.Drawing.Size(70, 24);
            this.naccountsdocTxtBox.TabIndex = 0;
            // 
            // dateaccountsdocLbl
            // 
            this.dateaccountsdocLbl.AutoSize = true;
            this.dateaccountsdocLbl.Location = new System.Drawing.Point(10, 38);
            this.dateaccountsdocLbl.Name = "dateaccountsdocLbl";
            this.dateaccountsdocLbl.Size = new System.Drawing.Size(43, 18);
            this.dateaccountsdocLbl.TabIndex = 0;
            this.dateaccountsdocLbl.Text = "Дата";
            // 
            // dateaccountsdocDTxtBox
            // 
            this.dateaccountsdocDTxtBox.AutoSize = true;
            this.dateaccountsdocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateaccountsdocDTxtBox.Location = new System.Drawing.Point(109, 31);
            this.dateaccountsdocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateaccountsdocDTxtBox.Name = "dateaccountsdocDTxtBox";
            this.dateaccountsdocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateaccountsdocDTxtBox.TabIndex = 0;
            this.dateaccountsdocDTxtBox.TextValue = "";
            // 
            // nameorganizationsLbl
            // 
            this.nameorganizationsLbl.AutoSize = true;
            this.nameorganizationsLbl.Location = new System.Drawing.Point(10, 71);
            this.nameorganizationsLbl.Name = "nameorganizationsLbl";
            this.nameorganizationsLbl.Size = new System.Drawing.Size(98, 18);
            this.nameorganizationsLbl.TabIndex = 0;
            this.nameorganizationsLbl.Text = "Организация";
            // 
            // organizationCBox
            // 
            this.organizationCBox.DataSource = null;
            this.organizationCBox.DisplayMember = "";
            this.organizationCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.organizationCBox.Location = new System.Drawing.Point(114, 68);
            this.organizationCBox.Margin = new System.Windows.Forms.Padding(4);
            this.organizationCBox.Name = "organizationCBox";
            this.organizationCBox.SelectedItem = null;
            this.organizationCBox.SelectedValue = null;
            this.organizationCBox.Size = new System.Drawing.Size(448, 23);
            this.organizationCBox.TabIndex = 0;
            this.organizationCBox.ValueMember = "";
            this.organizationCBox.Click += new System.EventHandler(this.organizationCBox_Click);
            this.organizationCBox.ClearClick += new System.EventHandler(this.organizationCBox_ClearClick);
            // 
            // nametypeaccountsdocLbl
            // 
            this.nametypeaccountsdocLbl.AutoSize = true;
            this.nametypeaccountsdocLbl.Location = new System.Drawing.Point(240, 13);
            this.nametypeaccountsdocLbl.Name = "nametypeaccountsdocLbl";
            this.nametypeaccountsdocLbl.Size = new System.Drawing.Size(112, 18);
            this.nametypeaccountsdocLbl.TabIndex = 0;
            this.nametypeaccountsdocLbl.Text = "Тип документа";
            // 
            // typedocCBox
            // 
            this.typedocCBox.FormattingEnabled = true;
            this.typedocCBox.Location = new System.Drawing.Point(362, 10);
            this.typedocCBox.Name = "typedocCBox";
            this.typedocCBox.Size = new System.Drawing.Size(232, 26);
            this.typedocCBox.TabIndex = 0;
            // 
            // ndogovorLbl
            // 
            this.ndogovorLbl.AutoSize = true;
            this.ndogovorLbl.Location = new System.Drawing.Point(10, 127);
            this.ndogovorLbl.Name = "ndogovorLbl";
            this.ndogovorLbl.Size = new System.Drawing.Size(96, 18);
            this.ndogovorLbl.TabIndex = 0;
            this.ndogovorLbl.Text = "№ Договора";
            // 
            // ndogovorTxtBox
            // 
            this.ndogovorTxtBox.Location = new System.Drawing.Point(132, 124);
            this.ndogovorTxtBox.Name = "ndogovorTxtBox";
            this.ndogovorTxtBox.Size = new System.Drawing.Size(150, 24);
            this.ndogovorTxtBox.TabIndex = 0;
            // 
            // datedogovorLbl
            // 
            this.datedogovorLbl.AutoSize = true;
            this.datedogovorLbl.Location = new System.Drawing.Point(10, 152);
            this.datedogovorLbl.Name = "datedogovorLbl";
            this.datedogovorLbl.Size = new System.Drawing.Size(113, 18);
            this.datedogovorLbl.TabIndex = 0;
            this.datedogovorLbl.Text = "Дата договора";
            // 
            // datedogovorDTxtBox
            // 
            this.datedogovorDTxtBox.AutoSize = true;
            this.datedogovorDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datedogovorDTxtBox.Location = new System.Drawing.Point(127, 146);
            this.datedogovorDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datedogovorDTxtBox.Name = "datedogovorDTxtBox";
            this.datedogovorDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datedogovorDTxtBox.TabIndex = 0;
            this.datedogovorDTxtBox.TextValue = "";
            // 
            // ndocumentLbl
            // 
            this.ndocumentLbl.AutoSize = true;
            this.ndocumentLbl.Location = new System.Drawing.Point(346, 127);
            this.ndocumentLbl.Name = "ndocumentLbl";
            this.ndocumentLbl.Size = new System.Drawing.Size(76, 18);
            this.ndocumentLbl.TabIndex = 0;
            this.ndocumentLbl.Text = "№ Док-та";
            // 
            // ndocumentTxtBox
            // 
            this.ndocumentTxtBox.Location = new System.Drawing.Point(444, 124);
            this.ndocumentTxtBox.Name = "ndocumentTxtBox";
            this.ndocumentTxtBox.Size = new System.Drawing.Size(150, 24);
            this.ndocumentTxtBox.TabIndex = 0;
            // 
            // datedocumentLbl
            // 
            this.datedocumentLbl.AutoSize = true;
            this.datedocumentLbl.Location = new System.Drawing.Point(346, 152);
            this.datedocumentLbl.Name = "datedocumentLbl";
            this.datedocumentLbl.Size = new System.Drawing.Size(96, 18);
            this.datedocumentLbl.TabIndex = 0;
            this.datedocumentLbl.Text = "Дата Док-та";
            // 
            // datedocumentDTxtBox
            // 
            this.datedocumentDTxtBox.AutoSize = true;
            this.datedocumentDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datedocumentDTxtBox.Location = new System.Drawing.Point(441, 145);
            this.datedocumentDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datedocumentDTxtBox.Name = "datedocumentDTxtBox";
            this.datedocumentDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datedocumentDTxtBox.TabIndex = 0;
            this.datedocumentDTxtBox.TextValue = "";
            // 
            // sumvalueLbl
            // 
            this.sumvalueLbl.AutoSize = true;
            this.sumvalueLbl.Location = new System.Drawing.Point(10, 243);
            this.sumvalueLbl.Name = "sumvalueLbl";
            this.sumvalueLbl.Size = new System.Drawing.Size(56, 18);
            this.sumvalueLbl.TabIndex = 0;
            this.sumvalueLbl.Text = "Сумма";
            // 
            // sumvalueTxtBox
            // 
            this.sumvalueTxtBox.Location = new System.Drawing.Point(114, 240);
            this.sumvalueTxtBox.Name = "sumvalueTxtBox";
            this.sumvalueTxtBox.Size = new System.Drawing.Size(116, 24);
            this.sumvalueTxtBox.TabIndex = 0;
            // 
            // sumvaluendsLbl
            // 
            this.sumvaluendsLbl.AutoSize = true;
            this.sumvaluendsLbl.Location = new System.Drawing.Point(10, 268);
            this.sumvaluendsLbl.Name = "sumvaluendsLbl";
            this.sumvaluendsLbl.Size = new System.Drawing.Size(94, 18);
            this.sumvaluendsLbl.TabIndex = 0;
            this.sumvaluendsLbl.Text = "Сумма НДС";
            // 
            // sumvaluendsTxtBox
            // 
            this.sumvaluendsTxtBox.Location = new System.Drawing.Point(114, 265);
            this.sumvaluendsTxtBox.Name = "sumvaluendsTxtBox";
            this.sumvaluendsTxtBox.Size = new System.Drawing.Size(116, 24);
            this.sumvaluendsTxtBox.TabIndex = 0;
            // 
            // cancelHoldDocBtn
            // 
            this.cancelHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelHoldDocBtn.Location = new System.Drawing.Point(169, 13);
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
            this.toHoldDocBtn.Location = new System.Drawing.Point(28, 13);
            this.toHoldDocBtn.Name = "toHoldDocBtn";
            this.toHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.toHoldDocBtn.TabIndex = 85;
            this.toHoldDocBtn.Text = "Провести документ";
            this.toHoldDocBtn.UseVisualStyleBackColor = true;
            this.toHoldDocBtn.Click += new System.EventHandler(this.toHoldDocBtn_Click);
            // 
            // AccountsdocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 393);
            this.Name = "AccountsdocAddEditForm";
            this.Text = "Редактирование : Документы учета расчетов с Дебеторами-Кредиторами";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
