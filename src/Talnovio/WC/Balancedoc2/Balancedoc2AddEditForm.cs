/*
 * Edits one balance-document header (number, date, document type, note) together with its detail
 * lines, and posts or unposts it against the BALANCE table. The constructor binds the header row
 * from dataModel, builds a separate detailDataModel for the BALANCEDOC2DET lines of that header,
 * and reads the header's RECINDICATION into isCanEdit. That flag then gates the header controls,
 * Apply, the post button and, through the two overrides, adding and editing detail lines. Posting
 * inserts one BALANCE row per detail line, each in its own connection and transaction, and then
 * sets RECINDICATION to "1". Unposting deletes the document's BALANCE rows and sets it back to
 * "0".
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Balancedoc2
{
    public class Balancedoc2AddEditForm : forMasterDetailTableViewAddEditBaseForm
    {       
        private System.Windows.Forms.Label nbalancedoc2Lbl;
        private System.Windows.Forms.TextBox nbalancedoc2TxtBox;
        private System.Windows.Forms.Label datebalancedoc2Lbl;
        private DateTextBox.DateTextBox datebalancedoc2DTxtBox;
        private System.Windows.Forms.Button cancelHoldDocBtn;
        private System.Windows.Forms.Button toHoldDocBtn;
        private System.Windows.Forms.Label aboutLbl;
        private System.Windows.Forms.TextBox aboutTxtBox;
        private System.Windows.Forms.Label tdocLbl;
        private System.Windows.Forms.ComboBox tdocCBox;

        //флаг состояния документа может ли он быть измененным
        //если документ проведен то он не может быть измененным
        private bool isCanEdit = true;


        //переоперделяю, чтобы отрубить возможность редактировать,
        //если нет операции проведения документа
        //иначе надо переделывать форму добавления редактирования ЭлементовДокумента
        protected override bool canEditActionExecute()
        {
            bool canEdit = this.isCanEdit;
            
            // Both conditions must hold: for a posted document (isCanEdit false) this is false
            // whatever the base decides, otherwise the base decision stands.
            return base.canEditActionExecute() && canEdit;
        }
               
        //так же переоределяю, чтобы добавление не было доступно, 
        //если документ проведен.
       protected override bool canInsertActionExecute()
        {
            bool canEdit = this.isCanEdit;

            // Same AND rule as the edit override, so a posted document also blocks adding detail
            // lines.
            return base.canInsertActionExecute()&&canEdit;
        }

        #region IContainer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the header controls in splitter.Panel1 and the two posting buttons in the
        /// inherited buttonsPanel, and hooks the Click and Shown handlers that drive the posted
        /// state.
        /// </summary>
        private void InitializeComponent()
        {
            this.nbalancedoc2Lbl = new System.Windows.Forms.Label();
            this.nbalancedoc2TxtBox = new System.Windows.Forms.TextBox();
            this.datebalancedoc2Lbl = new System.Windows.Forms.Label();
            this.datebalancedoc2DTxtBox = new DateTextBox.DateTextBox();
            this.cancelHoldDocBtn = new System.Windows.Forms.Button();
            this.toHoldDocBtn = new System.Windows.Forms.Button();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.tdocLbl = new System.Windows.Forms.Label();
            this.tdocCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myApplyBtn.Location = new System.Drawing.Point(525, 12);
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
            this.splitter.Panel1.Controls.Add(this.tdocLbl);
            this.splitter.Panel1.Controls.Add(this.tdocCBox);
            this.splitter.Panel1.Controls.Add(this.aboutLbl);
            this.splitter.Panel1.Controls.Add(this.aboutTxtBox);
            this.splitter.Panel1.Controls.Add(this.nbalancedoc2Lbl);
            this.splitter.Panel1.Controls.Add(this.nbalancedoc2TxtBox);
            this.splitter.Panel1.Controls.Add(this.datebalancedoc2Lbl);
            this.splitter.Panel1.Controls.Add(this.datebalancedoc2DTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 411);
            this.splitter.SplitterDistance = 68;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(654, 12);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрыть";
            // 
            // nbalancedoc2Lbl
            // 
            this.nbalancedoc2Lbl.AutoSize = true;
            this.nbalancedoc2Lbl.Location = new System.Drawing.Point(10, 13);
            this.nbalancedoc2Lbl.Name = "nbalancedoc2Lbl";
            this.nbalancedoc2Lbl.Size = new System.Drawing.Size(23, 18);
            this.nbalancedoc2Lbl.TabIndex = 0;
            this.nbalancedoc2Lbl.Text = "№";
            // 
            // nbalancedoc2TxtBox
            // 
            this.nbalancedoc2TxtBox.Location = new System.Drawing.Point(53, 10);
            this.nbalancedoc2TxtBox.Name = "nbalancedoc2TxtBox";
            this.nbalancedoc2TxtBox.Size = new System.Drawing.Size(150, 24);
            this.nbalancedoc2TxtBox.TabIndex = 0;
            // 
            // datebalancedoc2Lbl
            // 
            this.datebalancedoc2Lbl.AutoSize = true;
            this.datebalancedoc2Lbl.Location = new System.Drawing.Point(10, 38);
            this.datebalancedoc2Lbl.Name = "datebalancedoc2Lbl";
            this.datebalancedoc2Lbl.Size = new System.Drawing.Size(43, 18);
            this.datebalancedoc2Lbl.TabIndex = 0;
            this.datebalancedoc2Lbl.Text = "Дата";
            // 
            // datebalancedoc2DTxtBox
            // 
            this.datebalancedoc2DTxtBox.AutoSize = true;
            this.datebalancedoc2DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebalancedoc2DTxtBox.Location = new System.Drawing.Point(49, 29);
            this.datebalancedoc2DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebalancedoc2DTxtBox.Name = "datebalancedoc2DTxtBox";
            this.datebalancedoc2DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebalancedoc2DTxtBox.TabIndex = 0;
            this.datebalancedoc2DTxtBox.TextValue = "";
            // 
            // cancelHoldDocBtn
            // 
            this.cancelHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelHoldDocBtn.Location = new System.Drawing.Point(266, 9);
            this.cancelHoldDocBtn.Name = "cancelHoldDocBtn";
            this.cancelHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.cancelHoldDocBtn.TabIndex = 82;
            this.cancelHoldDocBtn.Text = "Отменить проведение документа";
            this.cancelHoldDocBtn.UseVisualStyleBackColor = true;
            this.cancelHoldDocBtn.Click += new System.EventHandler(this.cancelHoldDocBtn_Click);
            // 
            // toHoldDocBtn
            // 
            this.toHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toHoldDocBtn.Location = new System.Drawing.Point(125, 9);
            this.toHoldDocBtn.Name = "toHoldDocBtn";
            this.toHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.toHoldDocBtn.TabIndex = 81;
            this.toHoldDocBtn.Text = "Провести документ";
            this.toHoldDocBtn.UseVisualStyleBackColor = true;
            this.toHoldDocBtn.Click += new System.EventHandler(this.toHoldDocBtn_Click);
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(247, 41);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutLbl.TabIndex = 2;
            this.aboutLbl.Text = "Примечание";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(368, 38);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(305, 24);
            this.aboutTxtBox.TabIndex = 1;
            // 
            // tdocLbl
            // 
            this.tdocLbl.AutoSize = true;
            this.tdocLbl.Location = new System.Drawing.Point(246, 13);
            this.tdocLbl.Name = "tdocLbl";
            this.tdocLbl.Size = new System.Drawing.Size(114, 18);
            this.tdocLbl.TabIndex = 4;
            this.tdocLbl.Text = "Вид документа";
            // 
            // tdocCBox
            // 
            this.tdocCBox.FormattingEnabled = true;
            this.tdocCBox.Location = new System.Drawing.Point(368, 10);
            this.tdocCBox.Name = "tdocCBox";
            this.tdocCBox.Size = new System.Drawing.Size(305, 26);
            this.tdocCBox.TabIndex = 3;
            // 
            // Balancedoc2AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "Balancedoc2AddEditForm";
            this.Text = "Редактирование : Документ по проводкам";
            this.Shown += new System.EventHandler(this.Balancedoc2AddEditForm_Shown);
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Balancedoc2AddEditForm()
        {            
            // Only lays out controls; no header row, detail model or form manager is set up on
            // this path.
            InitializeComponent();            
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Balancedoc2AddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
            string idMasterTable, bool onlyAdd): base(dm, activeRow, mCoordSys, idMasterTable)
        {
            // Controls must exist before setFillingAddEditingProperies below binds them to the
            // active row.
            InitializeComponent();

            this.activeRowMainTable = activeRow;

            // Receives whatever getNewConnection reports by ref; its contents are not read here.
            ArrayList debug = new ArrayList();
            // Detail lines get their own SqlTxts for table BALANCEDOC2DET, separate from the
            // header's.
            SqlTxts sqlT = new Balancedoc2DetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "BALANCEDOC2DET");
            // The detail model is given the header model's authorisation system, so both act for
            // the same user.
            AutorisationSystem aS = this.dataModel.getAutorisationSystem();
            
            this.setFillingAddEditingProperies(activeRow);
            // Filtered by column ID_BALANCEDOC2 against the master id, and given its own new
            // connection rather than the header's.
            this.detailDataModel = new DataModel("ID_BALANCEDOC2", 
                idMasterTable, "BALANCEDOC2DET", sqlT, mCoordSys.getManagerConnectionSystem().getNewConnection(ref debug), ref aS);
            // Must load before posting, because toHoldDocBtn_Click reads every row of the
            // BALANCEDOC2DET table from this model's DataSource.
            this.detailDataModel.loadData();            
            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
             

            //установка может ли быть изменен документ или нет если он проведен
            setIsCanEditForm();
            
            
        }

        //функция устанавливающая можно ли изменять документ
        private void setIsCanEditForm()
        {
            // The value is compared as text, so only the exact string "1" marks the document
            // posted; "0", or DBNull (whose ToString gives ""), leaves it editable.
            if (this.dataModel.getSelectedRow()["RECINDICATION"].ToString() == "1")
            {
                this.isCanEdit = false;
            }
            else
            {
                this.isCanEdit = true;
            }
        }

        /// <summary>
        /// выполняет установки связанные с фильтром. тоесть создает форму для этого
        /// должна быть переопределена в классах потомках
        /// </summary>
        /// <returns></returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is built from the SqlTxts' current filter and set on the model
            // before DefaultFilterForm receives it.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// производит необходимые действия при добавлении
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order matters: base setup first, then link lists from the database and filling
            // properties, and only then are the controls bound to row activeRow.
            base.setFillingAddEditingProperies(activeRow);

            this.fillArrayLinks();

            this.setFillingProperties();

            this.setBidingComponentsWithRow(activeRow);

        }

        //создает форму для добавления.		
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Opens the form for a single detail line on the model the base passes in.
            return new Balancedoc2DetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }

        protected override DataModel getWorkingDataModel()
        {
            // The base treats the detail lines as its working model, while the header stays in
            // dataModel.
            return this.detailDataModel;
        }

        /// <summary>
        /// заполняет inputValues значениями, полученными в result
        /// </summary>
        protected override void fillArrayLinks()
        {
            this.fillArrayLinksFromDB(this);
        }

        //кнопка проведения документа
        private void toHoldDocBtn_Click(object sender, EventArgs e)
        {            
            // Select() with no filter returns every current detail row, each becoming one BALANCE
            // insert; with no lines the loop is skipped and the header is still marked posted
            // below.
            foreach (DataRow r in detailDataModel.getDataSource().Tables["BALANCEDOC2DET"].Select())
            {

                // A fresh parameter set per line; its keys must match the @ names in
                // createSqlTextForAddDataToBalanceFromBalancedoc.
                ParamValues vals = new ParamValues();
                //ID_DOC      INTEGER not null,
                ParamValueInfo iD_DOC = new ParamValueInfo("INTEGER", 0, this.detailDataModel.IdMainTable);
                //ID_TYPEDOC  INTEGER not null,
                ParamValueInfo iD_TYPEDOC = new ParamValueInfo ("INTEGER", 0, "102");
                //SUMVALUE    DECIMAL(18,2) not null,
                double d;
                // A failed parse leaves d at 0, so a blank or unreadable SUMVALUE posts as 0.
                double.TryParse(r["SUMVALUE"].ToString(), out d);
                // d.ToString() follows the current culture, so a comma separator is swapped for a
                // dot: 1234.5 prints as "1234,5" under a comma culture and is sent as "1234.5".
                ParamValueInfo SUMVALUE = new ParamValueInfo("VARCHAR", 0, d.ToString().Replace(",", "."));
                //DATEBALANCE DATE not null,
                ParamValueInfo DATEBALANCE = new ParamValueInfo("DATE", 0, this.dataModel.getSelectedRow()["DATEBALANCEDOC2"].ToString());
                //ID_HOZOPERATION INTEGER not null,
                ParamValueInfo ID_HOZOPERATION = new ParamValueInfo("INTEGER",0, r["ID_HOSOPERATION"].ToString());
                //ID_ORGANIZATIONS   INTEGER,
                ParamValueInfo ID_ORGANIZATIONS = new ParamValueInfo("INTEGER",0, r["ID_ORGANIZATIONS"].ToString());
                //ID_SOTRUDNIK_MOL INTEGER (kasp),
                ParamValueInfo ID_SOTRUDNIKMOL = new ParamValueInfo("INTEGER",0, r["ID_SOTRUDNIKMOL"].ToString());
                //KEKV    INTEGER (kasp)
                ParamValueInfo ID_KEKV = new ParamValueInfo("INTEGER",0, r["ID_KEKV"].ToString());
                //KEKVDET    INTEGER (kasp),
                ParamValueInfo ID_KEKVDET = new ParamValueInfo("INTEGER",0, r["ID_KEKVDET"].ToString());
                //USER_ID INTEGER not null, 
                ParamValueInfo USER_ID = new ParamValueInfo("INTEGER",0, "" + this.dataModel.getAutorisationSystem().getIdUser());
                //MODEL_ID varchar(10) not null, 
                ParamValueInfo MODEL_ID = new ParamValueInfo("INTEGER",0, "" + GetHashCode());
                // Every BALANCE row written by posting carries RECINDICATION "1".
                ParamValueInfo RECINDICATION = new ParamValueInfo("VARCHAR",1, "1");

                vals.Add("ID_DOC", iD_DOC);
                vals.Add("ID_TYPEDOC", iD_TYPEDOC);
                vals.Add("SUMVALUE", SUMVALUE);
                vals.Add("DATEBALANCE", DATEBALANCE);
                vals.Add("ID_HOZOPERATION", ID_HOZOPERATION);
                vals.Add("ID_SOTRUDNIKMOL", ID_SOTRUDNIKMOL);
                vals.Add("ID_ORGANIZATIONS", ID_ORGANIZATIONS);
                vals.Add("ID_KEKV", ID_KEKV);
                vals.Add("ID_KEKVDET", ID_KEKVDET);
                vals.Add("USER_ID", USER_ID);
                vals.Add("MODEL_ID", MODEL_ID);
                vals.Add("RECINDICATION", RECINDICATION);


                ArrayList rr = new ArrayList();
                FirebirdSql.Data.FirebirdClient.FbConnection connection = new FirebirdSql.Data.FirebirdClient.FbConnection();
                // The object created on the line above is replaced at once by a fresh connection
                // from the connection system, so each line runs in its own connection and
                // transaction and is committed before the next starts.
                connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref rr);

                //получение запроса
                StringBuilder sql = createSqlTextForAddDataToBalanceFromBalancedoc();

                //открытие соединения
                connection.Open();
                //создание транзакции
                FirebirdSql.Data.FirebirdClient.FbTransaction transaction = connection.BeginTransaction();

                //выполнение запроса
                if (DataModel.executeModifySql(ref connection, ref transaction, sql.ToString(), ref vals))
                {
                    // Commit happens only when executeModifySql reports success. On failure the
                    // rows already posted are removed and posting stops.
                    transaction.Commit();
                }
                else
                {
                    connection.Close();
                    FirebirdSql.Data.FirebirdClient.FbConnection.ClearPool(connection);
                    // The delete matches on document id and type, so it also removes the lines
                    // committed earlier in this loop.
                    this.deleteDataFromBalance(this.detailDataModel.IdMainTable);
                    MessageBox.Show("Ошибка при проведении документа!");
                    // Returning here skips the header update, so RECINDICATION and isCanEdit keep
                    // their old values and the form stays editable.
                    return;
                }
                //закрытие соединения
                connection.Close();
                // ClearPool empties the pool for this connection string, so the next line opens a
                // new physical connection.
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearPool(connection);
            }

            // The header is marked posted and saved only after every line has been handled.
            this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "1");
            // Saves the header's RECINDICATION change; the form is locked only after this save and
            // the message.
            this.dataModel.UpdateData(UpdateType.UPDATE);
            MessageBox.Show("Документ проведен!");
            this.isCanEdit = false;
            this.setEnableForComponent();
        }

        // создает строку для вставки в основной учетный Баланс
        private StringBuilder createSqlTextForAddDataToBalanceFromBalancedoc()
        {
            // Parameters are bound by name, so the column order here only has to match the values
            // list, not the order of vals.Add.
            return new StringBuilder("insert into BALANCE " +
        " (SUMVALUE, DATEBALANCE, " + 
                " USER_ID, MODEL_ID, " +
                " ID_HOZOPERATION, ID_KEKV, ID_KEKVDET, ID_DOC, ID_TYPEDOC, RECINDICATION, ID_SOTRUDNIKMOL, ID_ORGANIZATIONS " +
        ") " +
        " values " +
        " (@SUMVALUE, @DATEBALANCE,  " +
                " @USER_ID, @MODEL_ID, " +
                " @ID_HOZOPERATION, @ID_KEKV, @ID_KEKVDET, @ID_DOC, @ID_TYPEDOC, @RECINDICATION, @ID_SOTRUDNIKMOL, @ID_ORGANIZATIONS " +
        ")");            
       
        }

        //кнопка отмены проведения документа
        private void cancelHoldDocBtn_Click(object sender, EventArgs e)
        {
            //надо удалить все данные из учетного баланса
            this.deleteDataFromBalance(this.detailDataModel.IdMainTable);
            // balanceDeleteOk is the field set by the call just above; it must be read right after
            // that call, before anything else changes it.
            if (!balanceDeleteOk)
            {
                MessageBox.Show("Ошибка удаления данных из баланса!");
                return;
            }
            // Unposting of the header only runs once the BALANCE delete has succeeded, so a failed
            // delete leaves the document posted.
            this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            this.dataModel.UpdateData(UpdateType.UPDATE);
            this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
            this.dataModel.ApplyChanges();
            MessageBox.Show("Документ переведен в состояние Непроведен! Данные из баланса удалены!");
            // isCanEdit becomes true only on this success path; setEnableForComponent then
            // re-enables the header fields, Apply and the post button.
            this.isCanEdit = true;
            
            this.setEnableForComponent();
        }

        /// <summary>
        /// Result of the most recent deleteDataFromBalance; false until the first call, and read by
        /// cancelHoldDocBtn_Click.
        /// </summary>
        private bool balanceDeleteOk;

        //удаляет все данные ассоциируемые с выбранным документом из учетного баланса
        private void deleteDataFromBalance(string id_balancedoc)
        {
            ParamValues vals = new ParamValues();
            //ID_DOC      INTEGER not null,
            ParamValueInfo iD_DOC = new ParamValueInfo("INTEGER", 0, id_balancedoc);
            //ID_TYPEDOC  INTEGER not null
            ParamValueInfo iD_TYPEDOC = new ParamValueInfo("INTEGER", 0, "102");


            vals.Add("ID_DOC", iD_DOC);
            vals.Add("ID_TYPEDOC", iD_TYPEDOC);

            ArrayList rr = new ArrayList();
            FirebirdSql.Data.FirebirdClient.FbConnection connection = new FirebirdSql.Data.FirebirdClient.FbConnection();
            // A fresh connection per delete, separate from the ones used for posting.
            connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref rr);

            //получение запроса
            StringBuilder sql = createSqlTextForDeleteDataInBalanceFromBalancedoc();

            //открытие соединения
            connection.Open();
            //создание транзакции
            FirebirdSql.Data.FirebirdClient.FbTransaction transaction = connection.BeginTransaction();

            //выполнение запроса
            balanceDeleteOk = DataModel.executeModifySql(ref connection, ref transaction, sql.ToString(), ref vals);
            // On failure nothing is committed and balanceDeleteOk stays false for the caller to
            // check.
            if (balanceDeleteOk)
            {
                transaction.Commit();
            }
            //закрытие соединения
            connection.Close();
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearPool(connection);
        }

        //создает запрос для удаления данных из учетного баланса
        private StringBuilder createSqlTextForDeleteDataInBalanceFromBalancedoc()
        {
            // Removes every BALANCE row with this document id and type in one statement, whatever
            // the number of lines.
            return new StringBuilder("delete from balance where ID_DOC=@ID_DOC and ID_TYPEDOC=@ID_TYPEDOC");
        }

        private void Balancedoc2AddEditForm_Shown(object sender, EventArgs e)
        {
            // Applies the posted state once the form is on screen, after the constructor has read
            // RECINDICATION.
            this.setEnableForComponent();
        }


        //функция, устанавливающая доступность элементов управления формы в зависимости от isCanEdit
        private void setEnableForComponent()
        {              
            // The header fields, Apply and the post button follow isCanEdit. Detail add and edit
            // follow it through the two overrides above.
            this.nbalancedoc2TxtBox.Enabled = this.isCanEdit;
            // cancelHoldDocBtn is not touched here, so unposting stays available in both states.
            this.toHoldDocBtn.Enabled = this.isCanEdit;
            this.datebalancedoc2DTxtBox.Enabled = this.isCanEdit;
            this.aboutTxtBox.Enabled = this.isCanEdit;
            this.tdocCBox.Enabled = this.isCanEdit;
            this.myApplyBtn.Enabled = this.isCanEdit;
            this.canEditActionExecute();
            this.canInsertActionExecute();
        }



    }
}
