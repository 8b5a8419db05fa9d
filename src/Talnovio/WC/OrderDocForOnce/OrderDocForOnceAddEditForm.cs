/*
 * Edits one one-time-part order document with its lines. The base form gets the master model and
 * the document id. The constructor adds a separate DataModel over ORDERONCEDOCDET, keyed by
 * ID_ORDERDOCFORONCE equal to that id. The header is bound to the active master row, then the
 * lines are loaded, and the FormManager is created last in master-detail mode with the printed
 * state. Grid actions work on the lines through getWorkingDataModel, each line opens in
 * OrderDocForOnceDetAddEditForm, and the list button fills lines in bulk through
 * CreateListSotrForDocForm.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.OrderDocForOnce
{
    /// <summary>
    /// Наказ для разової частини: the document header and its lines (ORDERONCEDOCDET, linked by ID_ORDERDOCFORONCE).
    /// </summary>
    public class OrderDocForOnceAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label norderdocforonceLbl;
        private TextBox norderdocforonceTxtBox;
        private Label dateorderdocforonceLbl;
        private DateTextBox.DateTextBox dateorderdocforonceDTxtBox;
        private Label typeorderdocforonceLbl;
        private ComboBox typeorderdocforonceCBox;
        private Label aboutLbl;
        private TextBox aboutTxtBox;
        private Button createListBtn;
        private System.ComponentModel.IContainer components = null;

        public OrderDocForOnceAddEditForm()
        {
            InitializeComponent();
        }

        public OrderDocForOnceAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
                     string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();

            // Master row index, held apart from the row numbers of the lines model created below.
            this.activeRowMainTable = activeRow;
            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new OrderDocForOnceSqlTxts(mCoordSys.getManagerConnectionSystem(), "ORDERONCEDOCDET");
            // A local copy is needed because the DataModel constructor takes this argument by ref,
            // which requires a variable.
            AutorisationSystem detailAuthorSys = this.dataModel.getAutorisationSystem();

            // Header binding happens here, while detailDataModel has not been assigned yet.
            this.setFillingAddEditingProperies(activeRow);

            // The lines use a connection of their own and are loaded for this document at once.
            this.detailDataModel = new DataModel("ID_ORDERDOCFORONCE", idMasterTable, "ORDERONCEDOCDET", detailSqlTxts,
                                                 mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors),
                                                 ref detailAuthorSys);
            this.detailDataModel.loadData();

            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The current filter of dm is wrapped in a grid filter model and set back on dm, so
            // DefaultFilterForm works on it.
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

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new OrderDocForOnceDetAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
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
        /// Builds the employee lines of this document; the dialog writes them into the detail model.
        /// </summary>
        private void createListBtn_Click(object sender, EventArgs e)
        {
            CreateListSotrForDocForm form = new CreateListSotrForDocForm(this.dataModel.getSqlTxts().getCurrentFilterModel(),
                this.managerCoordinationSystem, this.dataModel.getAutorisationSystem(),
                this.detailDataModel.IdMainTable, ref this.detailDataModel);
            // Modal call: execution resumes only after the dialog closes, and the reload then
            // picks up the lines it added.
            form.ShowDialog();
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
        /// The list button is inserted into the inherited buttons panel at child index 0; the
        /// header fields go into the splitter's first panel, which is kept visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.norderdocforonceLbl = new System.Windows.Forms.Label();
            this.norderdocforonceTxtBox = new System.Windows.Forms.TextBox();
            this.dateorderdocforonceLbl = new System.Windows.Forms.Label();
            this.dateorderdocforonceDTxtBox = new DateTextBox.DateTextBox();
            this.typeorderdocforonceLbl = new System.Windows.Forms.Label();
            this.typeorderdocforonceCBox = new System.Windows.Forms.ComboBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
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
            this.buttonsPanel.Controls.SetChildIndex(this.createListBtn, 0);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            // 
            // splitter
            // 
            this.splitter.Panel1.Controls.Add(this.norderdocforonceLbl);
            this.splitter.Panel1.Controls.Add(this.norderdocforonceTxtBox);
            this.splitter.Panel1.Controls.Add(this.dateorderdocforonceLbl);
            this.splitter.Panel1.Controls.Add(this.dateorderdocforonceDTxtBox);
            this.splitter.Panel1.Controls.Add(this.typeorderdocforonceLbl);
            this.splitter.Panel1.Controls.Add(this.typeorderdocforonceCBox);
            this.splitter.Panel1.Controls.Add(this.aboutLbl);
            this.splitter.Panel1.Controls.Add(this.aboutTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 146;
            // 
            // norderdocforonceLbl
            // 
            this.norderdocforonceLbl.AutoSize = true;
            this.norderdocforonceLbl.Location = new System.Drawing.Point(12, 11);
            this.norderdocforonceLbl.Name = "norderdocforonceLbl";
            this.norderdocforonceLbl.Text = "№";
            // 
            // norderdocforonceTxtBox
            // 
            this.norderdocforonceTxtBox.Location = new System.Drawing.Point(180, 8);
            this.norderdocforonceTxtBox.Name = "norderdocforonceTxtBox";
            this.norderdocforonceTxtBox.Size = new System.Drawing.Size(150, 24);
            this.norderdocforonceTxtBox.TabIndex = 0;
            // 
            // dateorderdocforonceLbl
            // 
            this.dateorderdocforonceLbl.AutoSize = true;
            this.dateorderdocforonceLbl.Location = new System.Drawing.Point(12, 41);
            this.dateorderdocforonceLbl.Name = "dateorderdocforonceLbl";
            this.dateorderdocforonceLbl.Text = "Дата";
            // 
            // dateorderdocforonceDTxtBox
            // 
            this.dateorderdocforonceDTxtBox.Location = new System.Drawing.Point(180, 38);
            this.dateorderdocforonceDTxtBox.Name = "dateorderdocforonceDTxtBox";
            this.dateorderdocforonceDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateorderdocforonceDTxtBox.TabIndex = 1;
            this.dateorderdocforonceDTxtBox.TextValue = "";
            // 
            // typeorderdocforonceLbl
            // 
            this.typeorderdocforonceLbl.AutoSize = true;
            this.typeorderdocforonceLbl.Location = new System.Drawing.Point(12, 79);
            this.typeorderdocforonceLbl.Name = "typeorderdocforonceLbl";
            this.typeorderdocforonceLbl.Text = "Тип документа";
            // 
            // typeorderdocforonceCBox
            // 
            this.typeorderdocforonceCBox.Location = new System.Drawing.Point(180, 76);
            this.typeorderdocforonceCBox.Name = "typeorderdocforonceCBox";
            this.typeorderdocforonceCBox.Size = new System.Drawing.Size(380, 24);
            this.typeorderdocforonceCBox.TabIndex = 2;
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(12, 109);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Text = "Примітка";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(180, 106);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(598, 24);
            this.aboutTxtBox.TabIndex = 3;
            // 
            // createListBtn
            // 
            this.createListBtn.Location = new System.Drawing.Point(204, 9);
            this.createListBtn.Name = "createListBtn";
            this.createListBtn.Size = new System.Drawing.Size(170, 36);
            this.createListBtn.Text = "Створити список співробітників";
            this.createListBtn.UseVisualStyleBackColor = true;
            this.createListBtn.Click += new System.EventHandler(this.createListBtn_Click);
            // 
            // OrderDocForOnceAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Name = "OrderDocForOnceAddEditForm";
            this.Text = "Редагування : Наказ для разової частини";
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
