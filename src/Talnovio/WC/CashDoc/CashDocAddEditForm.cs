/*
 * Edits one payment document (CASHDOC) together with its employee lines (CASHDOCDET). The header
 * fields sit in the upper splitter panel and are bound to the master DataModel. The lines live in
 * a separate detail DataModel, filtered by ID_CASHDOC, and it is the model the base form's row
 * operations act on. The fill button deletes or keeps the current lines and then inserts one line
 * per row of a selection the user builds. The export button saves the header first and then opens
 * the bank export for this document's ID.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.CashDoc
{
    /// <summary>
    /// Платіжний документ (CASHDOC) з рядками співробітників (CASHDOCDET).
    /// </summary>
    public class CashDocAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label ncashdocLbl;
        private TextBox ncashdocTxtBox;
        private Label datecashdocLbl;
        private DateTextBox.DateTextBox datecashdocDTxtBox;
        private Label datepayLbl;
        private DateTextBox.DateTextBox datepayDTxtBox;
        private Label typecashdocLbl;
        private ComboBox typecashdocCBox;
        private Label snuLbl;
        private ComboBox snuCBox;
        private Label aboutcashdocLbl;
        private TextBox aboutcashdocTxtBox;
        private Button fillListBtn;
        private Button exportBankBtn;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls; no master or detail model is created, so the data handlers
        /// below need the other constructor.
        /// </summary>
        public CashDocAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// activeRow is the master row being edited and idMasterTable the document's key; the
        /// detail model is given its own new connection from the connection manager.
        /// </summary>
        public CashDocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
                                  string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();

            this.activeRowMainTable = activeRow;
            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new CashDocDetSqlTxts(mCoordSys.getManagerConnectionSystem(), "CASHDOCDET");
            AutorisationSystem detailAuthorSys = this.dataModel.getAutorisationSystem();

            // Binds the header controls to the master row before the detail lines are loaded.
            this.setFillingAddEditingProperies(activeRow);

            // Detail rows are linked to the master through ID_CASHDOC = idMasterTable.
            this.detailDataModel = new DataModel("ID_CASHDOC", idMasterTable, "CASHDOCDET", detailSqlTxts,
                                                 mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors),
                                                 ref detailAuthorSys);
            this.detailDataModel.loadData();

            // FormManager is created only after detailDataModel is loaded, and starts in the
            // PRINTED state as a master-detail form.
            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Each call gives dm a fresh DefaultGridFilterModel built from its SqlTxts' current
            // filter model before the filter form is opened on it.
            FilterModel model = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(model);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Runs in this order: base preparation, then link lists read from the database, then
            // property filling, then binding of the controls to activeRow.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// A detail row may take any employee (no department limit).
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new CashDocDetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem, String.Empty);
        }

        protected override DataModel getWorkingDataModel()
        {
            // Returning the detail model makes the base form's add, edit and delete work on
            // CASHDOCDET rows rather than on the document header.
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Fills the employee lines from the selection the user builds in ConfigSelectionForm
        /// (employees, saldo, journal or one-off accruals). Its query returns ID_SOTRUDNIK, FIO, AMOUNT.
        /// </summary>
        private void fillListBtn_Click(object sender, EventArgs e)
        {
            ConfigSelectionForm csf = new ConfigSelectionForm(this.dataModel.getSqlTxts().getCurrentFilterModel(),
                                                              this.managerCoordinationSystem,
                                                              this.dataModel.getAutorisationSystem());
            // Cancel or an empty query ends the click with the lines unchanged.
            if (csf.ShowDialog() != DialogResult.OK || String.IsNullOrEmpty(csf.SqlText))
                return;

            ArrayList errors = new ArrayList();
            // With UseNewData all current lines of this document are deleted in their own
            // connection and transaction first; otherwise the selected lines are appended to the
            // existing ones.
            if (csf.UseNewData)
            {
                ParamValues delParams = new ParamValues();
                delParams.Add("ID_CASHDOC", new ParamValueInfo("INTEGER", 0, this.detailDataModel.IdMainTable));
                FbConnection delConnection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
                delConnection.Open();
                FbTransaction delTransaction = delConnection.BeginTransaction();
                if (DataModel.executeModifySql(ref delConnection, ref delTransaction,
                                               "delete from CASHDOCDET where ID_CASHDOC=@ID_CASHDOC", ref delParams))
                {
                    // The delete is committed only when executeModifySql reports success.
                    delTransaction.Commit();
                }
                delConnection.Close();
                FbConnection.ClearPool(delConnection);
                // Reloading drops the deleted rows from the detail model before new ones are
                // inserted.
                this.detailDataModel.reLoadData();
            }

            ParamValues selParams = new ParamValues();
            FbConnection connection = this.managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref errors);
            FbDataReader reader;
            try
            {
                // The selection runs with no parameters, and each row it returns becomes one
                // detail line.
                if (DataModel.configReaderForSelect(connection, csf.SqlText, ref selParams, out reader) && reader != null)
                {
                    while (reader.Read())
                    {
                        // Only ID_SOTRUDNIK and AMOUNT are taken from the reader. Each line is
                        // inserted and applied at once, so a result of 40 rows gives 40 INSERT and
                        // ApplyChanges pairs.
                        int newRow = this.detailDataModel.InsertEmptyRow();
                        DataRow row = this.detailDataModel.getRow(newRow);
                        row["ID_CASHDOC"] = this.detailDataModel.IdMainTable;
                        row["ID_SOTRUDNIK"] = reader["ID_SOTRUDNIK"];
                        row["AMOUNT"] = reader["AMOUNT"];
                        row["USER_ID"] = "1";
                        row["MODEL_ID"] = "1";
                        this.detailDataModel.UpdateData(UpdateType.INSERT);
                        this.detailDataModel.ApplyChanges();
                    }
                    reader.Close();
                }
            }
            finally
            {
                // The connection is closed and its pool cleared even if reading or inserting
                // throws.
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            // The reload and grid reconfiguration make the grid show the lines as now stored.
            this.detailDataModel.reLoadData();
            base.configDbGrid();
        }

        /// <summary>
        /// Exports this document's lines to the bank file in the format the user picks.
        /// </summary>
        private void exportBankBtn_Click(object sender, EventArgs e)
        {
            AskFormatForm askForm = new AskFormatForm();
            if (askForm.ShowDialog() != DialogResult.OK)
                return;
            // The export reads the document (number, date) from the database: a new one is saved first.
            this.dataModel.endEditRow(this.activeRowMainTable);
            this.dataModel.UpdateData(UpdateType.UPDATE);
            // The export gets the document ID, this form's caption, the chosen format code and the
            // naming flag; its first argument is null.
            ExportCashDocToDBF exportForm = new ExportCashDocToDBF(null,
                                                this.dataModel.getSqlTxts().getCurrentFilterModel(),
                                                this.managerCoordinationSystem,
                                                this.dataModel.getAutorisationSystem(),
                                                this.detailDataModel.IdMainTable, this.Text,
                                                askForm.FormatCode, askForm.useRepName);
            exportForm.ShowDialog();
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
        /// Places the header fields in splitter.Panel1 and adds the two extra buttons to the base
        /// buttonsPanel, with SetChildIndex bringing each to the front of its z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.ncashdocLbl = new System.Windows.Forms.Label();
            this.ncashdocTxtBox = new System.Windows.Forms.TextBox();
            this.datecashdocLbl = new System.Windows.Forms.Label();
            this.datecashdocDTxtBox = new DateTextBox.DateTextBox();
            this.datepayLbl = new System.Windows.Forms.Label();
            this.datepayDTxtBox = new DateTextBox.DateTextBox();
            this.typecashdocLbl = new System.Windows.Forms.Label();
            this.typecashdocCBox = new System.Windows.Forms.ComboBox();
            this.snuLbl = new System.Windows.Forms.Label();
            this.snuCBox = new System.Windows.Forms.ComboBox();
            this.aboutcashdocLbl = new System.Windows.Forms.Label();
            this.aboutcashdocTxtBox = new System.Windows.Forms.TextBox();
            this.fillListBtn = new System.Windows.Forms.Button();
            this.exportBankBtn = new System.Windows.Forms.Button();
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
            this.buttonsPanel.Controls.Add(this.fillListBtn);
            this.buttonsPanel.Controls.Add(this.exportBankBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.fillListBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.exportBankBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Panel1.Controls.Add(this.ncashdocLbl);
            this.splitter.Panel1.Controls.Add(this.ncashdocTxtBox);
            this.splitter.Panel1.Controls.Add(this.datecashdocLbl);
            this.splitter.Panel1.Controls.Add(this.datecashdocDTxtBox);
            this.splitter.Panel1.Controls.Add(this.datepayLbl);
            this.splitter.Panel1.Controls.Add(this.datepayDTxtBox);
            this.splitter.Panel1.Controls.Add(this.typecashdocLbl);
            this.splitter.Panel1.Controls.Add(this.typecashdocCBox);
            this.splitter.Panel1.Controls.Add(this.snuLbl);
            this.splitter.Panel1.Controls.Add(this.snuCBox);
            this.splitter.Panel1.Controls.Add(this.aboutcashdocLbl);
            this.splitter.Panel1.Controls.Add(this.aboutcashdocTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 178;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(677, 13);
            this.closeBtn.Size = new System.Drawing.Size(112, 29);
            this.closeBtn.Text = "Закрити";
            // 
            // ncashdocLbl
            // 
            this.ncashdocLbl.AutoSize = true;
            this.ncashdocLbl.Location = new System.Drawing.Point(10, 13);
            this.ncashdocLbl.Name = "ncashdocLbl";
            this.ncashdocLbl.Text = "№";
            // 
            // ncashdocTxtBox
            // 
            this.ncashdocTxtBox.Location = new System.Drawing.Point(140, 10);
            this.ncashdocTxtBox.Name = "ncashdocTxtBox";
            this.ncashdocTxtBox.Size = new System.Drawing.Size(150, 24);
            this.ncashdocTxtBox.TabIndex = 0;
            // 
            // datecashdocLbl
            // 
            this.datecashdocLbl.AutoSize = true;
            this.datecashdocLbl.Location = new System.Drawing.Point(10, 40);
            this.datecashdocLbl.Name = "datecashdocLbl";
            this.datecashdocLbl.Text = "Дата документу";
            // 
            // datecashdocDTxtBox
            // 
            this.datecashdocDTxtBox.Location = new System.Drawing.Point(137, 34);
            this.datecashdocDTxtBox.Name = "datecashdocDTxtBox";
            this.datecashdocDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datecashdocDTxtBox.TabIndex = 1;
            this.datecashdocDTxtBox.TextValue = "";
            // 
            // datepayLbl
            // 
            this.datepayLbl.AutoSize = true;
            this.datepayLbl.Location = new System.Drawing.Point(300, 40);
            this.datepayLbl.Name = "datepayLbl";
            this.datepayLbl.Text = "Дата виплати";
            // 
            // datepayDTxtBox
            // 
            this.datepayDTxtBox.Location = new System.Drawing.Point(410, 34);
            this.datepayDTxtBox.Name = "datepayDTxtBox";
            this.datepayDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datepayDTxtBox.TabIndex = 2;
            this.datepayDTxtBox.TextValue = "";
            // 
            // typecashdocLbl
            // 
            this.typecashdocLbl.AutoSize = true;
            this.typecashdocLbl.Location = new System.Drawing.Point(10, 72);
            this.typecashdocLbl.Name = "typecashdocLbl";
            this.typecashdocLbl.Text = "Тип документу";
            // 
            // typecashdocCBox
            // 
            this.typecashdocCBox.Location = new System.Drawing.Point(140, 69);
            this.typecashdocCBox.Name = "typecashdocCBox";
            this.typecashdocCBox.Size = new System.Drawing.Size(382, 26);
            this.typecashdocCBox.TabIndex = 3;
            // 
            // snuLbl
            // 
            this.snuLbl.AutoSize = true;
            this.snuLbl.Location = new System.Drawing.Point(10, 102);
            this.snuLbl.Name = "snuLbl";
            this.snuLbl.Text = "Вид Н/У";
            // 
            // snuCBox
            // 
            this.snuCBox.Location = new System.Drawing.Point(140, 99);
            this.snuCBox.Name = "snuCBox";
            this.snuCBox.Size = new System.Drawing.Size(382, 26);
            this.snuCBox.TabIndex = 4;
            // 
            // aboutcashdocLbl
            // 
            this.aboutcashdocLbl.AutoSize = true;
            this.aboutcashdocLbl.Location = new System.Drawing.Point(10, 132);
            this.aboutcashdocLbl.Name = "aboutcashdocLbl";
            this.aboutcashdocLbl.Text = "Примітка";
            // 
            // aboutcashdocTxtBox
            // 
            this.aboutcashdocTxtBox.Location = new System.Drawing.Point(140, 129);
            this.aboutcashdocTxtBox.Name = "aboutcashdocTxtBox";
            this.aboutcashdocTxtBox.Size = new System.Drawing.Size(598, 24);
            this.aboutcashdocTxtBox.TabIndex = 5;
            // 
            // fillListBtn
            // 
            this.fillListBtn.Location = new System.Drawing.Point(204, 9);
            this.fillListBtn.Name = "fillListBtn";
            this.fillListBtn.Size = new System.Drawing.Size(135, 36);
            this.fillListBtn.Text = "Заповнити список";
            this.fillListBtn.UseVisualStyleBackColor = true;
            this.fillListBtn.Click += new System.EventHandler(this.fillListBtn_Click);
            // 
            // exportBankBtn
            // 
            this.exportBankBtn.Location = new System.Drawing.Point(345, 9);
            this.exportBankBtn.Name = "exportBankBtn";
            this.exportBankBtn.Size = new System.Drawing.Size(135, 36);
            this.exportBankBtn.Text = "Експорт для банку";
            this.exportBankBtn.UseVisualStyleBackColor = true;
            this.exportBankBtn.Click += new System.EventHandler(this.exportBankBtn_Click);
            // 
            // CashDocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Name = "CashDocAddEditForm";
            this.Text = "Редагування : Платіжний документ";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
