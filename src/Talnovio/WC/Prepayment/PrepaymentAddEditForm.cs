/*
 * An edit form for one PREPAYMENT document, whose master row is bound to the date field and whose
 * lines come from PREPAYMENTDET. The constructor binds the master row, then opens a detail
 * DataModel keyed by ID_PREPAYMENT on a new connection, then replaces the form manager with one
 * for the working grid. Because getWorkingDataModel returns the detail model, grid add/edit acts
 * on the lines. The two buttons open dialogs that get the detail model by reference, and
 * afterwards the lines are reloaded and the grid reconfigured. Printing runs the base print, then
 * a report filtered to this document.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Prepayment
{
    /// <summary>
    /// Документ Аванс (PREPAYMENT) з рядками по співробітниках (PREPAYMENTDET).
    /// </summary>
    public class PrepaymentAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label dateprepaymentLbl;
        private DateTextBox.DateTextBox dateprepaymentDTxtBox;
        private Button createListBtn;
        private Button createCashDocBtn;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private DataSet reportDataSet;

        private System.ComponentModel.IContainer components = null;

        public PrepaymentAddEditForm()
        {
            InitializeComponent();
        }

        public PrepaymentAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
                                     string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();

            // Remembers the master row index for the base form.
            this.activeRowMainTable = activeRow;
            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new PrepaymentdetSqlTxts(mCoordSys.getManagerConnectionSystem(), "PREPAYMENTDET");
            // This is a local copy of the master's authorisation system; being passed by ref
            // below, only this local can be reassigned, not the master model's.
            AutorisationSystem detailAuthorSys = this.dataModel.getAutorisationSystem();

            // The master row is bound before the detail model exists.
            this.setFillingAddEditingProperies(activeRow);

            // Detail rows are linked to the master through ID_PREPAYMENT = idMasterTable.
            this.detailDataModel = new DataModel("ID_PREPAYMENT", idMasterTable, "PREPAYMENTDET", detailSqlTxts,
                                                 mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors),
                                                 ref detailAuthorSys);
            // Lines must be loaded before the form manager is built on the working grid.
            this.detailDataModel.loadData();

            // Replaces the manager the base created, so it is tied to the detail grid and runs in
            // the PRINTED state as a master-detail form.
            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel model = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(model);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// A line of a posted document (RECINDICATION 1) opens read-only.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // An index outside the rows, such as -1 for a new line, leaves the line editable.
            bool isEditRec = true;
            if (numRow >= 0 && numRow < dataModel.getDataSource().Tables[dataModel.TableName].Rows.Count)
            {
                string ind = dataModel.getRow(numRow)["RECINDICATION"].ToString();
                // A DBNull value gives "" and so stays editable, while "1" has no '0' and opens
                // read-only; the check is a substring test, so "10" counts as editable.
                isEditRec = String.IsNullOrEmpty(ind) || ind.Contains("0");
            }
            return new PrepaymentdetAddEditForm(dataModel, numRow, this.managerCoordinationSystem, isEditRec, isEditRec);
        }

        protected override DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Builds the employee lines of this advance.
        /// </summary>
        private void createListBtn_Click(object sender, EventArgs e)
        {
            // The detail model goes by reference, so the dialog can replace it, and the document
            // id ties the lines to this advance.
            CreatelistsotrforprepaymentForm form = new CreatelistsotrforprepaymentForm(
                this.dataModel.getSqlTxts().getCurrentFilterModel(), this.managerCoordinationSystem,
                this.dataModel.getAutorisationSystem(), this.detailDataModel.IdMainTable, ref this.detailDataModel);
            form.ShowDialog();
            // Reloads however the dialog was closed, then rebuilds the grid over the fresh rows.
            this.detailDataModel.reLoadData();
            base.configDbGrid();
        }

        /// <summary>
        /// Creates the payment documents (CASHDOC) for the lines of this advance.
        /// </summary>
        private void createCashDocBtn_Click(object sender, EventArgs e)
        {
            // Both models go by reference, so the dialog can replace either one.
            CreateCashdocFromPrepatmentForm form = new CreateCashdocFromPrepatmentForm(
                this.dataModel.getSqlTxts().getCurrentFilterModel(), this.managerCoordinationSystem,
                this.dataModel.getAutorisationSystem(), ref this.detailDataModel, ref this.dataModel);
            form.ShowDialog();
            this.detailDataModel.reLoadData();
            base.configDbGrid();
        }

        /// <summary>
        /// Prints the advance sheet of this document after the base print.
        /// </summary>
        protected override void doPrintAction()
        {
            base.doPrintAction();
            PrePaymentFilterModel filterModel = new PrePaymentFilterModel();
            // The report keeps only rows whose ISCREATEOPERATION is "NO" and whose ID_PREPAYMENT
            // is this document's id.
            ColumValueFilterInfo cvfi = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cvfi.Value = "NO";
            filterModel.Add(cvfi);
            cvfi = new ColumValueFilterInfo("ID_PREPAYMENT", "VARCHAR", 100);
            cvfi.Value = this.detailDataModel.IdMainTable;
            filterModel.Add(cvfi);
            ReportPrePayment report = new ReportPrePayment(this.managerCoordinationSystem.getManagerConnectionSystem(),
                                                           filterModel, "prepayment.rst", this.reportManager,
                                                           "REPORTDATASET", this.reportDataSet, this);
            report.createAndShowReport();
        }

        /// <summary>
        /// Here components is always set, and it owns reportManager, so disposing the form disposes
        /// the report manager too.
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
        /// Both new buttons go onto the buttons panel, and each SetChildIndex(…, 0) moves its
        /// control to the front, with createCashDocBtn last. The splitter's top panel, 60 high,
        /// holds the date field above the lines grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dateprepaymentLbl = new System.Windows.Forms.Label();
            this.dateprepaymentDTxtBox = new DateTextBox.DateTextBox();
            this.createListBtn = new System.Windows.Forms.Button();
            this.createCashDocBtn = new System.Windows.Forms.Button();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // printBtn
            // 
            this.printBtn.Visible = true;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.createListBtn);
            this.buttonsPanel.Controls.Add(this.createCashDocBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.createListBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.createCashDocBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Panel1.Controls.Add(this.dateprepaymentLbl);
            this.splitter.Panel1.Controls.Add(this.dateprepaymentDTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 60;
            // 
            // dateprepaymentLbl
            // 
            this.dateprepaymentLbl.AutoSize = true;
            this.dateprepaymentLbl.Location = new System.Drawing.Point(10, 16);
            this.dateprepaymentLbl.Name = "dateprepaymentLbl";
            this.dateprepaymentLbl.Text = "Дата авансу";
            // 
            // dateprepaymentDTxtBox
            // 
            this.dateprepaymentDTxtBox.Location = new System.Drawing.Point(126, 10);
            this.dateprepaymentDTxtBox.Name = "dateprepaymentDTxtBox";
            this.dateprepaymentDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateprepaymentDTxtBox.TabIndex = 0;
            this.dateprepaymentDTxtBox.TextValue = "";
            // 
            // createListBtn
            // 
            this.createListBtn.Location = new System.Drawing.Point(204, 9);
            this.createListBtn.Name = "createListBtn";
            this.createListBtn.Size = new System.Drawing.Size(135, 36);
            this.createListBtn.Text = "Створити список";
            this.createListBtn.UseVisualStyleBackColor = true;
            this.createListBtn.Click += new System.EventHandler(this.createListBtn_Click);
            // 
            // createCashDocBtn
            // 
            this.createCashDocBtn.Location = new System.Drawing.Point(345, 9);
            this.createCashDocBtn.Name = "createCashDocBtn";
            this.createCashDocBtn.Size = new System.Drawing.Size(135, 36);
            this.createCashDocBtn.Text = "Створити платіжний документ";
            this.createCashDocBtn.UseVisualStyleBackColor = true;
            this.createCashDocBtn.Click += new System.EventHandler(this.createCashDocBtn_Click);
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "REPORTDATASET";
            // 
            // PrepaymentAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Name = "PrepaymentAddEditForm";
            this.Text = "Редагування : Документ Аванс";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
