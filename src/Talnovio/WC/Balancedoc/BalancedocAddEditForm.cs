/*
 * Edits one posting document's header and, below it, a grid of its BALANCEDOCDET lines, and posts
 * the document into BALANCE or cancels that posting. The constructor binds the header controls to
 * the active row of the header model. It then builds and loads a second model for the lines, keyed
 * by the header id, and the grid and the line edit form work on that model. Posting inserts one
 * BALANCE row per line; cancelling deletes all BALANCE rows with this document id and type, and
 * the posting path uses the same delete to undo a partial posting. Only after the BALANCE changes
 * succeed is the header's RECINDICATION flag switched and saved.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;
using DateTextBox;
using System.Data;
using System.Text;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;

namespace Talnovio.WC.Balancedoc
{
    /// <summary>
    /// Header form for a posting document, with a grid of its BALANCEDOCDET lines and buttons to
    /// post or cancel posting into BALANCE.
    /// </summary>
    public class BalancedocAddEditForm : forMasterDetailTableViewAddEditBaseForm 
    {
        /// <summary>
        /// Header controls; fillArrayLinksFromDB and the binding calls in
        /// setFillingAddEditingProperies set them up against the header model.
        /// </summary>
        private Label nbalancedocLbl;
        private TextBox nbalancedocTxtBox;
        private System.Windows.Forms.Label datebalancedocLbl;
        private DateTextBox.DateTextBox datebalancedocDTxtBox;
        private System.Windows.Forms.Label namehosoperationsLbl;
        private System.Windows.Forms.ComboBox namehosoperationCBox;
        private System.Windows.Forms.Label namekekvLbl;
        private System.Windows.Forms.ComboBox namekekvCBox;

        /// <summary>
        /// Posting and cancelling buttons, added to the inherited buttonsPanel in
        /// InitializeComponent and wired there to their Click handlers.
        /// </summary>
        private System.Windows.Forms.Button cancelHoldDocBtn;
        private System.Windows.Forms.Button toHoldDocBtn;
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless constructor; it builds only the layout, with no models, bindings or form
        /// manager.
        /// </summary>
        public BalancedocAddEditForm()
        { 
            InitializeComponent();
        }


        // Добавление записи для справочника 
        public BalancedocAddEditForm(DataModel dm, int activeRow,
            IManagerCoordinationSystem mCoordSys,
            string idMasterTable,
            bool onlyAdd
            )
            
            : base(dm, activeRow, mCoordSys, idMasterTable )
      
        { 
            // Layout comes first, because the binding done in setFillingAddEditingProperies needs
            // the controls to exist.
            InitializeComponent();

            // запоминание активной строки
            this.activeRowMainTable = activeRow;
            
            // Collects errors from getNewConnection through ref; this constructor does not read
            // its contents afterwards.
            ArrayList al = new ArrayList();
            // SQL texts for the lines table, which the detail model below is built on.
            SqlTxts sqlTxtsDetail = new BalancedocDetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "BALANCEDOCDET");
 //--------------------------------------------
            AutorisationSystem autSys = dataModel.getAutorisationSystem();
            //--- запрос для связанной таблицы

            setFillingAddEditingProperies(activeRow);
            // The detail model is tied to this header through ID_BALANCEDOC = idMasterTable and
            // uses its own new connection. It is built after the header bindings are set.
            detailDataModel = new DataModel("ID_BALANCEDOC", idMasterTable, 
                "BALANCEDOCDET", sqlTxtsDetail,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref al), ref autSys);

            // Loads the lines now, so the grid returned by getCurWorkingDbGrid has rows when the
            // form manager is attached to it.
            detailDataModel.loadData();
           
 //---------------------------------------------          
            formManager = new FormManager(this, getCurWorkingDbGrid());
            // The form manager is created last, after the detail grid has data.
            formManager.changeState(FormManagerStates.PRINTED);
            // Marks the form as master-detail, matching the header-plus-lines layout built in
            // InitializeComponent.
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        
 //--------- 
 // Создать форму фильтра
 protected override System.Windows.Forms.Form createFilterForm(Talnovio.DataModels.DataModel  dm,
    System.Windows.Forms.DataGridView dgv, 
    Talnovio.DataModels.IManagerCoordinationSystem mcs
   
    )
 {
     // The current filter is wrapped in a grid filter model and set on the model before the filter
     // form is built on it.
     FilterModel filterModel = new DefaultGridFilterModel( dm.getSqlTxts().getCurrentFilterModel() );

     // The wrapped filter replaces the model's own filter model, so the filter form reads and
     // edits that object.
     dm.setFilterModel(filterModel);

     return new DefaultFilterForm(dm, dgv, mcs);
 }

        // инициализация
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Base setup first, then the link arrays, then the properties, then binding to the
            // active header row; the binding step relies on the links and properties already being
            // filled.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

  //---Создать форму корректировки
 protected override OneTableViewBaseForms.forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
 {
     // Lines are edited in BalancedocDetailAddEditForm, which is given the model it is passed, not
     // the header.
     return new BalancedocDetailAddEditForm(dataModel, numRow, managerCoordinationSystem);
 }

    // модель данных для параметров
 protected override DataModel getWorkingDataModel()
 {
     // The working model is the lines model, not the header's dataModel, so the base form's grid
     // operations act on BALANCEDOCDET rows.
     return detailDataModel;
 }


       // заполнение массива ссылок
        protected override void fillArrayLinks()
        {
            //-- заполнение ссылок на главных формах
            base.fillArrayLinksFromDB(this); 
        }
 

//*** провести документ

     private void toHoldDocBtn_Click(object sender, EventArgs e)
     {
         // A header already flagged "1" is refused before any BALANCE row is written; a null flag
         // gives an empty string and counts as not posted.
         if (this.dataModel.getSelectedRow()["RECINDICATION"].ToString() == "1")
         {
             MessageBox.Show("Документ уже проведен!");
             return;
         }
         // Stays true only if every line's insert reports success. With no lines at all it stays
         // true, so the header is marked posted with no BALANCE rows written.
         bool allAdded = true;
         // Every line currently in the lines table is posted. Header values (date, operation,
         // КЕКВ) are repeated on each BALANCE row, and only the amount and ID_KEKVDET come from
         // the line.
         DataRow[] rows_detail = this.detailDataModel.getDataSource().Tables["BALANCEDOCDET"].Select();
         for (int i = 0; i < rows_detail.Length; i++)
         {
             DataRow row = rows_detail[i];
                ParamValues pvalues = new ParamValues();
                 // ID_DOC is the header id that the lines model was built with, which is also the
                 // key that deleteDataFromBalance removes by.
                 ParamValueInfo pvinfoIdDoc = new ParamValueInfo("INTEGER", 0, this.detailDataModel.IdMainTable);
                 // This type value must stay equal to the one in deleteDataFromBalance, or
                 // cancelling will not find these rows.
                 ParamValueInfo pvinfoIdTypeDoc = new ParamValueInfo("INTEGER", 0, "101");
                 double sum;
                 // A SUMVALUE that does not parse leaves sum at 0, so that line posts a zero
                 // amount.
                 double.TryParse(row["SUMVALUE"].ToString(),out sum);
                 // The amount goes as text with a dot separator whatever the culture: 12.5
                 // formatted as "12,5" is sent as "12.5".
                 ParamValueInfo pvinfoSumValue = new ParamValueInfo("VARCHAR",0,sum.ToString().Replace(",","."));
                 ParamValueInfo pvinfoDateBalance = new ParamValueInfo("DATE",0,this.dataModel.getSelectedRow()["DATEBALANCEDOC"].ToString());
                 ParamValueInfo pvinfoIdHozoperation = new ParamValueInfo("INTEGER",0,this.dataModel.getSelectedRow()["ID_HOSOPERATION"].ToString());
                 ParamValueInfo pvinfoIdKekv = new ParamValueInfo("INTEGER",0,this.dataModel.getSelectedRow()["ID_KEKV"].ToString());
                 ParamValueInfo pvinfoIdkekvDet = new ParamValueInfo("INTEGER",0,row["ID_KEKVDET"].ToString());
                 ParamValueInfo pvinfoUserId = new ParamValueInfo("INTEGER",0,this.dataModel.getAutorisationSystem().getIdUser().ToString());
                 // MODEL_ID records this form instance's hash code, not a stored key.
                 ParamValueInfo pvinfoModelId = new ParamValueInfo("INTEGER",0,this.GetHashCode().ToString());
                 // Each posted row is written with RECINDICATION "1".
                 ParamValueInfo pvinfoRecIndication = new ParamValueInfo("VARCHAR", 1, "1");


                 // Each key must match a @name in the INSERT text built by
                 // createSqlTextForAddDataToBalanceFromBalancedoc.
                 pvalues.Add("ID_DOC", pvinfoIdDoc);
                 pvalues.Add("ID_TYPEDOC", pvinfoIdTypeDoc);
                 pvalues.Add("SUMVALUE",pvinfoSumValue);
                 pvalues.Add("DATEBALANCE",pvinfoDateBalance);
                 pvalues.Add("ID_HOZOPERATION",pvinfoIdHozoperation);
                 pvalues.Add("ID_KEKV",pvinfoIdKekv);
                 pvalues.Add("ID_KEKVDET",pvinfoIdkekvDet);
                 pvalues.Add("USER_ID",pvinfoUserId);
                 pvalues.Add("MODEL_ID", pvinfoModelId);
                 pvalues.Add("RECINDICATION",pvinfoRecIndication);

             // Each line gets its own connection and transaction. If one fails, the lines
             // committed are deleted again below.
             ArrayList lstErrors = new ArrayList();
             FbConnection conn = new FbConnection();
             // получить новое соединение
             conn = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref lstErrors);

             StringBuilder sqlModifyText = createSqlTextForAddDataToBalanceFromBalancedoc();

             conn.Open();
             FbTransaction transaction = conn.BeginTransaction();
             // Each insert runs in its own transaction, so a failure leaves the rows committed on
             // earlier lines in place until the clean-up after the loop.
             bool resAdd = Talnovio.DataModels.DataModel.executeModifySql(ref conn, ref transaction, sqlModifyText.ToString(), ref pvalues);
             if (resAdd)
             {
                 transaction.Commit();

             }
             else
             {
                 // The loop does not stop here. Later lines are still inserted and committed, and
                 // all of them are removed together by the delete after the loop.
                 allAdded = false;
             }
             
             conn.Close();
             // ClearPool drops the pooled connections for this connection string, so the closed
             // connection is not kept open in the pool.
             FbConnection.ClearPool(conn);
         }
         // Example: with three lines where the second fails, lines one and three are committed,
         // allAdded is false, and deleteDataFromBalance removes both rows by ID_DOC and type. The
         // header flag stays unchanged.
         if (!allAdded)
         {
             // The return value of this delete is kept in balanceDeleteOk, and this path does not
             // check it.
             deleteDataFromBalance(this.detailDataModel.IdMainTable);
             MessageBox.Show("Ошибка проведения документа!");
             return;
         }
         // Marks the bound header row as posted and saves it, after all lines have been added.
         this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "1");
         // The flag is written to the bound header row first; UpdateData then saves that row with
         // the change.
         this.dataModel.UpdateData(UpdateType.UPDATE);
         MessageBox.Show("Документ проведен!");
     }
      //--- создать строку запроса для добавления

     private StringBuilder createSqlTextForAddDataToBalanceFromBalancedoc()
     {
         // Ten columns paired with ten parameters in the same order; adding a column needs a
         // matching pvalues entry in toHoldDocBtn_Click.
         return new StringBuilder("insert into BALANCE  "
+ " (SUMVALUE, DATEBALANCE,  USER_ID, MODEL_ID,  ID_HOZOPERATION, ID_KEKV, ID_KEKVDET, ID_DOC, ID_TYPEDOC, RECINDICATION ) "
+ " values "
+ " (@SUMVALUE, @DATEBALANCE,   @USER_ID, @MODEL_ID,  @ID_HOZOPERATION, @ID_KEKV, @ID_KEKVDET, @ID_DOC, @ID_TYPEDOC, @RECINDICATION )"
            );
     }
 
//*** Отменить проведение документа
     private void cancelHoldDocBtn_Click(object sender, EventArgs e)
     {
         // The BALANCE rows are removed first, and the header is switched to "0" only if that
         // delete succeeded.
         deleteDataFromBalance(this.detailDataModel.IdMainTable);
         if (!balanceDeleteOk)
         {
             MessageBox.Show("Ошибка удаления данных из баланса!");
             return;
         }
         // The flag is reset only after the BALANCE rows are gone, then saved through UpdateData
         // and ApplyChanges.
         this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
         this.dataModel.UpdateData(UpdateType.UPDATE);
         this.dataModel.setValueToColumForBidingRow("RECINDICATION", "RECINDICATION", "0");
         this.dataModel.ApplyChanges();
         MessageBox.Show("Документ переведен в состояние Непроведен! Данные из баланса удалены!");
      }

     /// <summary>
     /// Result of the most recent deleteDataFromBalance call. It is shared state between methods,
     /// so it must be read straight after that call.
     /// </summary>
     private bool balanceDeleteOk;

     /// <summary>
     /// Deletes every BALANCE row with this document id and type "101", the same pair the posting
     /// inserts.
     /// </summary>
     private void deleteDataFromBalance(string id_balancedoc)
     {
         // Only ID_DOC and ID_TYPEDOC are bound; the DELETE text uses no other parameters.
         ParamValues pvalues = new ParamValues();
         ParamValueInfo pvinfoIdDoc = new ParamValueInfo("INTEGER", 0, id_balancedoc);
         ParamValueInfo pvinfoIdTypeDoc = new ParamValueInfo("INTEGER", 0, "101");
        
         pvalues.Add("ID_DOC", pvinfoIdDoc);
         pvalues.Add("ID_TYPEDOC", pvinfoIdTypeDoc);

         ArrayList lstErrors = new ArrayList();
         FbConnection conn = new FbConnection();
         // получить новое соединение
         conn = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref lstErrors);

         StringBuilder sqlDeleteText = createSqlTextForDeleteDataInBalanceFromBalancedoc();

         // A new connection and transaction are used, separate from those of the posting loop.
         conn.Open();
         FbTransaction transaction = conn.BeginTransaction();
         bool resAdd = Talnovio.DataModels.DataModel.executeModifySql(ref conn, ref transaction, sqlDeleteText.ToString(), ref pvalues);
         // Recorded before the commit, so a true value means executeModifySql reported success,
         // not that the commit finished.
         balanceDeleteOk = resAdd;
         if (resAdd)
         {
             transaction.Commit();

         }

         conn.Close();
         FbConnection.ClearPool(conn);
     }
   
     /// <summary>
     /// The WHERE clause uses exactly the ID_DOC / ID_TYPEDOC pair written by the insert; changing
     /// one side alone breaks cancelling.
     /// </summary>
     private StringBuilder createSqlTextForDeleteDataInBalanceFromBalancedoc()
     {
         return new StringBuilder("delete from balance where ID_DOC=@ID_DOC and ID_TYPEDOC=@ID_TYPEDOC");
     }
 

       


 //--- окончание


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Places the header fields in splitter.Panel1 and the two posting buttons in the inherited
        /// buttonsPanel, then wires the Click handlers; renaming a handler means updating its
        /// wiring line here.
        /// </summary>
        private void InitializeComponent()
        {
            this.nbalancedocLbl = new System.Windows.Forms.Label();
            this.nbalancedocTxtBox = new System.Windows.Forms.TextBox();
            this.datebalancedocLbl = new System.Windows.Forms.Label();
            this.datebalancedocDTxtBox = new DateTextBox.DateTextBox();
            this.namehosoperationsLbl = new System.Windows.Forms.Label();
            this.namehosoperationCBox = new System.Windows.Forms.ComboBox();
            this.namekekvLbl = new System.Windows.Forms.Label();
            this.namekekvCBox = new System.Windows.Forms.ComboBox();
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
            this.myApplyBtn.Location = new System.Drawing.Point(510, 14);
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
            this.splitter.Panel1.Controls.Add(this.nbalancedocLbl);
            this.splitter.Panel1.Controls.Add(this.nbalancedocTxtBox);
            this.splitter.Panel1.Controls.Add(this.datebalancedocLbl);
            this.splitter.Panel1.Controls.Add(this.datebalancedocDTxtBox);
            this.splitter.Panel1.Controls.Add(this.namehosoperationsLbl);
            this.splitter.Panel1.Controls.Add(this.namehosoperationCBox);
            this.splitter.Panel1.Controls.Add(this.namekekvLbl);
            this.splitter.Panel1.Controls.Add(this.namekekvCBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 411);
            this.splitter.SplitterDistance = 159;
            this.splitter.SplitterWidth = 8;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(639, 14);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрыть";
            // 
            // nbalancedocLbl
            // 
            this.nbalancedocLbl.AutoSize = true;
            this.nbalancedocLbl.Location = new System.Drawing.Point(10, 13);
            this.nbalancedocLbl.Name = "nbalancedocLbl";
            this.nbalancedocLbl.Size = new System.Drawing.Size(105, 18);
            this.nbalancedocLbl.TabIndex = 0;
            this.nbalancedocLbl.Text = "№ Документа";
            // 
            // nbalancedocTxtBox
            // 
            this.nbalancedocTxtBox.Location = new System.Drawing.Point(132, 10);
            this.nbalancedocTxtBox.Name = "nbalancedocTxtBox";
            this.nbalancedocTxtBox.Size = new System.Drawing.Size(92, 24);
            this.nbalancedocTxtBox.TabIndex = 0;
            // 
            // datebalancedocLbl
            // 
            this.datebalancedocLbl.AutoSize = true;
            this.datebalancedocLbl.Location = new System.Drawing.Point(10, 38);
            this.datebalancedocLbl.Name = "datebalancedocLbl";
            this.datebalancedocLbl.Size = new System.Drawing.Size(114, 18);
            this.datebalancedocLbl.TabIndex = 0;
            this.datebalancedocLbl.Text = "Дата проводки";
            // 
            // datebalancedocDTxtBox
            // 
            this.datebalancedocDTxtBox.AutoSize = true;
            this.datebalancedocDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datebalancedocDTxtBox.Location = new System.Drawing.Point(128, 29);
            this.datebalancedocDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datebalancedocDTxtBox.Name = "datebalancedocDTxtBox";
            this.datebalancedocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datebalancedocDTxtBox.TabIndex = 0;
            this.datebalancedocDTxtBox.TextValue = "";
            // 
            // namehosoperationsLbl
            // 
            this.namehosoperationsLbl.AutoSize = true;
            this.namehosoperationsLbl.Location = new System.Drawing.Point(10, 71);
            this.namehosoperationsLbl.Name = "namehosoperationsLbl";
            this.namehosoperationsLbl.Size = new System.Drawing.Size(107, 18);
            this.namehosoperationsLbl.TabIndex = 0;
            this.namehosoperationsLbl.Text = "Хоз.Операция";
            // 
            // namehosoperationCBox
            // 
            this.namehosoperationCBox.FormattingEnabled = true;
            this.namehosoperationCBox.Location = new System.Drawing.Point(132, 68);
            this.namehosoperationCBox.Name = "namehosoperationCBox";
            this.namehosoperationCBox.Size = new System.Drawing.Size(620, 26);
            this.namehosoperationCBox.TabIndex = 0;
            // 
            // namekekvLbl
            // 
            this.namekekvLbl.AutoSize = true;
            this.namekekvLbl.Location = new System.Drawing.Point(10, 98);
            this.namekekvLbl.Name = "namekekvLbl";
            this.namekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.namekekvLbl.TabIndex = 0;
            this.namekekvLbl.Text = "КЕКВ";
            // 
            // namekekvCBox
            // 
            this.namekekvCBox.FormattingEnabled = true;
            this.namekekvCBox.Location = new System.Drawing.Point(132, 95);
            this.namekekvCBox.Name = "namekekvCBox";
            this.namekekvCBox.Size = new System.Drawing.Size(251, 26);
            this.namekekvCBox.TabIndex = 0;
            // 
            // cancelHoldDocBtn
            // 
            this.cancelHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelHoldDocBtn.Location = new System.Drawing.Point(266, 14);
            this.cancelHoldDocBtn.Name = "cancelHoldDocBtn";
            this.cancelHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.cancelHoldDocBtn.TabIndex = 80;
            this.cancelHoldDocBtn.Text = "Отменить проведение документа";
            this.cancelHoldDocBtn.UseVisualStyleBackColor = true;
            this.cancelHoldDocBtn.Click += new System.EventHandler(this.cancelHoldDocBtn_Click);
            // 
            // toHoldDocBtn
            // 
            this.toHoldDocBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toHoldDocBtn.Location = new System.Drawing.Point(125, 14);
            this.toHoldDocBtn.Name = "toHoldDocBtn";
            this.toHoldDocBtn.Size = new System.Drawing.Size(135, 36);
            this.toHoldDocBtn.TabIndex = 79;
            this.toHoldDocBtn.Text = "Провести документ";
            this.toHoldDocBtn.UseVisualStyleBackColor = true;
            this.toHoldDocBtn.Click += new System.EventHandler(this.toHoldDocBtn_Click);
            // 
            // BalancedocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "BalancedocAddEditForm";
            this.Text = "Редактирование : Документа для проводки";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
