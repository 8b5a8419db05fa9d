/*
 * Add/edit form for an alimony transfer document, with the number and date above and the transfer
 * rows in the detail grid. The constructor builds the controls and binds the master row. It then
 * creates a separate detail DataModel on a new connection, restricted to rows whose ID_DOCALIMONY
 * equals idMasterTable, and loads it. Last, it creates the FormManager over the current grid in
 * the PRINTED state as a master-detail form. getWorkingDataModel returns the detail model, not the
 * master one. The list button opens CreatelistForm, which gets the detail model by ref, and then
 * reloads the rows and reconfigures the grid.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Docalimony
{
    /// <summary>
    /// Документ переказу аліментів (DOCALIMONY) з рядками переказів (DOCALIMONYDET).
    /// </summary>
    public class DocalimonyAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label ndocalimonyLbl;
        private TextBox ndocalimonyTxtBox;
        private Label datedocalimonyLbl;
        private DateTextBox.DateTextBox datedocalimonyDTxtBox;
        private Button createListBtn;

        private System.ComponentModel.IContainer components = null;

        public DocalimonyAddEditForm()
        {
            InitializeComponent();
        }

        public DocalimonyAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
                                     string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();

            // Keeps the master row index, which the detail setup below does not use.
            this.activeRowMainTable = activeRow;
            // Receives any messages from opening the detail connection, which is passed by ref.
            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new DocalimonySqlTxts(mCoordSys.getManagerConnectionSystem(), "DOCALIMONYDET");
            // The detail model shares the master model's authorization system, which is passed by
            // ref.
            AutorisationSystem detailAuthorSys = this.dataModel.getAutorisationSystem();

            // The master fields are filled and bound before the detail model exists. This works
            // because the controls were already created above.
            this.setFillingAddEditingProperies(activeRow);

            // Detail rows are linked to the master through ID_DOCALIMONY = idMasterTable.
            this.detailDataModel = new DataModel("ID_DOCALIMONY", idMasterTable, "DOCALIMONYDET", detailSqlTxts,
                                                 mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors),
                                                 ref detailAuthorSys);
            // The detail rows are loaded before the form manager and its grid are set up.
            this.detailDataModel.loadData();

            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model and sets it on dm before the filter form
            // is created, so the form opens with that model.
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

        protected override DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Builds the transfer lines from the alimony deductions of the current pay month.
        /// </summary>
        private void createListBtn_Click(object sender, EventArgs e)
        {
            CreatelistForm form = new CreatelistForm(this.dataModel.getSqlTxts().getCurrentFilterModel(),
                                                     this.managerCoordinationSystem, this.dataModel.getAutorisationSystem(),
                                                     this.detailDataModel.IdMainTable, ref this.detailDataModel);
            form.ShowDialog();
            // ShowDialog is modal, so this reload runs only after the list form closes. Any rows
            // it added then appear when configDbGrid rebuilds the grid.
            this.detailDataModel.reLoadData();
            base.configDbGrid();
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
        /// Each SetChildIndex(…, 0) moves a control to the front. Calling it for closeBtn,
        /// myApplyBtn, printBtn and then createListBtn leaves createListBtn frontmost. The buttons
        /// panel starts at y 436 and is 68 high, so it ends at 504, the client height.
        /// SplitterDistance 80 gives the header fields an 80-pixel panel above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.ndocalimonyLbl = new System.Windows.Forms.Label();
            this.ndocalimonyTxtBox = new System.Windows.Forms.TextBox();
            this.datedocalimonyLbl = new System.Windows.Forms.Label();
            this.datedocalimonyDTxtBox = new DateTextBox.DateTextBox();
            this.createListBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.createListBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            this.buttonsPanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.myApplyBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.printBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.createListBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Panel1.Controls.Add(this.ndocalimonyLbl);
            this.splitter.Panel1.Controls.Add(this.ndocalimonyTxtBox);
            this.splitter.Panel1.Controls.Add(this.datedocalimonyLbl);
            this.splitter.Panel1.Controls.Add(this.datedocalimonyDTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 80;
            // 
            // ndocalimonyLbl
            // 
            this.ndocalimonyLbl.AutoSize = true;
            this.ndocalimonyLbl.Location = new System.Drawing.Point(10, 13);
            this.ndocalimonyLbl.Name = "ndocalimonyLbl";
            this.ndocalimonyLbl.Text = "№";
            // 
            // ndocalimonyTxtBox
            // 
            this.ndocalimonyTxtBox.Location = new System.Drawing.Point(126, 10);
            this.ndocalimonyTxtBox.Name = "ndocalimonyTxtBox";
            this.ndocalimonyTxtBox.Size = new System.Drawing.Size(150, 24);
            this.ndocalimonyTxtBox.TabIndex = 0;
            // 
            // datedocalimonyLbl
            // 
            this.datedocalimonyLbl.AutoSize = true;
            this.datedocalimonyLbl.Location = new System.Drawing.Point(10, 44);
            this.datedocalimonyLbl.Name = "datedocalimonyLbl";
            this.datedocalimonyLbl.Text = "Дата";
            // 
            // datedocalimonyDTxtBox
            // 
            this.datedocalimonyDTxtBox.Location = new System.Drawing.Point(123, 38);
            this.datedocalimonyDTxtBox.Name = "datedocalimonyDTxtBox";
            this.datedocalimonyDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datedocalimonyDTxtBox.TabIndex = 1;
            this.datedocalimonyDTxtBox.TextValue = "";
            // 
            // createListBtn
            // 
            this.createListBtn.Location = new System.Drawing.Point(204, 9);
            this.createListBtn.Name = "createListBtn";
            this.createListBtn.Size = new System.Drawing.Size(135, 36);
            this.createListBtn.Text = "Получить список переводов";
            this.createListBtn.UseVisualStyleBackColor = true;
            this.createListBtn.Click += new System.EventHandler(this.createListBtn_Click);
            // 
            // DocalimonyAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Name = "DocalimonyAddEditForm";
            this.Text = "Редактирование : Переводы алиментов";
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
