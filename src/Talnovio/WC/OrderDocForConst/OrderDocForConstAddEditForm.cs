/*
 * Edits one constant-part order document together with its lines. The base form receives the
 * master model and the document id. The constructor then builds a second DataModel over
 * ORDERDOCDET, keyed by ID_ORDERDOCFORCONST equal to that id. The header controls are bound to the
 * active master row first, then the lines are loaded, and the FormManager is attached last in
 * master-detail mode with the printed state. Grid actions reach the lines through
 * getWorkingDataModel, each line opens in OrderDocForConstDetAddEditForm, and the list button adds
 * employee lines in bulk.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.OrderDocForConst
{
    /// <summary>
    /// Наказ для постійної частини: the document header and its lines (ORDERDOCDET, linked by ID_ORDERDOCFORCONST).
    /// </summary>
    public class OrderDocForConstAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label norderdocforconstLbl;
        private TextBox norderdocforconstTxtBox;
        private Label dateorderdocforconstLbl;
        private DateTextBox.DateTextBox dateorderdocforconstDTxtBox;
        private Label typeorderdocLbl;
        private ComboBox typeorderdocCBox;
        private Label aboutLbl;
        private TextBox aboutTxtBox;
        private Button createListBtn;
        private System.ComponentModel.IContainer components = null;

        public OrderDocForConstAddEditForm()
        {
            InitializeComponent();
        }

        public OrderDocForConstAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
                     string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();

            // Remembers which master row this editor shows, separately from the row positions of
            // the lines model built below.
            this.activeRowMainTable = activeRow;
            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new OrderDocForConstSqlTxts(mCoordSys.getManagerConnectionSystem(), "ORDERDOCDET");
            // Copied into a local because the DataModel constructor takes it by ref, and ref needs
            // a variable, not a method result.
            AutorisationSystem detailAuthorSys = this.dataModel.getAutorisationSystem();

            // Binds the header controls to the master row while detailDataModel is still
            // unassigned.
            this.setFillingAddEditingProperies(activeRow);

            // The lines use a connection of their own and are loaded for this document at once.
            this.detailDataModel = new DataModel("ID_ORDERDOCFORCONST", idMasterTable, "ORDERDOCDET", detailSqlTxts,
                                                 mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors),
                                                 ref detailAuthorSys);
            this.detailDataModel.loadData();

            this.formManager = new FormManager(this, this.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.PRINTED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the model's current filter in a grid filter model and stores it on dm before
            // the filter form is created from that same dm.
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
            return new OrderDocForConstDetAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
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
            CreateListSotrForConstDocForm form = new CreateListSotrForConstDocForm(this.dataModel.getSqlTxts().getCurrentFilterModel(),
                this.managerCoordinationSystem, this.dataModel.getAutorisationSystem(),
                this.detailDataModel.IdMainTable, ref this.detailDataModel);
            // ShowDialog blocks until the dialog closes, so the reload below sees whatever lines
            // it wrote.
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
        /// Adds the list button to the inherited buttons panel at child index 0, and places the
        /// four header fields in the splitter's first panel, which is kept open.
        /// </summary>
        private void InitializeComponent()
        {
            this.norderdocforconstLbl = new System.Windows.Forms.Label();
            this.norderdocforconstTxtBox = new System.Windows.Forms.TextBox();
            this.dateorderdocforconstLbl = new System.Windows.Forms.Label();
            this.dateorderdocforconstDTxtBox = new DateTextBox.DateTextBox();
            this.typeorderdocLbl = new System.Windows.Forms.Label();
            this.typeorderdocCBox = new System.Windows.Forms.ComboBox();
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
            this.splitter.Panel1.Controls.Add(this.norderdocforconstLbl);
            this.splitter.Panel1.Controls.Add(this.norderdocforconstTxtBox);
            this.splitter.Panel1.Controls.Add(this.dateorderdocforconstLbl);
            this.splitter.Panel1.Controls.Add(this.dateorderdocforconstDTxtBox);
            this.splitter.Panel1.Controls.Add(this.typeorderdocLbl);
            this.splitter.Panel1.Controls.Add(this.typeorderdocCBox);
            this.splitter.Panel1.Controls.Add(this.aboutLbl);
            this.splitter.Panel1.Controls.Add(this.aboutTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 146;
            // 
            // norderdocforconstLbl
            // 
            this.norderdocforconstLbl.AutoSize = true;
            this.norderdocforconstLbl.Location = new System.Drawing.Point(12, 11);
            this.norderdocforconstLbl.Name = "norderdocforconstLbl";
            this.norderdocforconstLbl.Text = "№";
            // 
            // norderdocforconstTxtBox
            // 
            this.norderdocforconstTxtBox.Location = new System.Drawing.Point(180, 8);
            this.norderdocforconstTxtBox.Name = "norderdocforconstTxtBox";
            this.norderdocforconstTxtBox.Size = new System.Drawing.Size(150, 24);
            this.norderdocforconstTxtBox.TabIndex = 0;
            // 
            // dateorderdocforconstLbl
            // 
            this.dateorderdocforconstLbl.AutoSize = true;
            this.dateorderdocforconstLbl.Location = new System.Drawing.Point(12, 41);
            this.dateorderdocforconstLbl.Name = "dateorderdocforconstLbl";
            this.dateorderdocforconstLbl.Text = "Дата";
            // 
            // dateorderdocforconstDTxtBox
            // 
            this.dateorderdocforconstDTxtBox.Location = new System.Drawing.Point(180, 38);
            this.dateorderdocforconstDTxtBox.Name = "dateorderdocforconstDTxtBox";
            this.dateorderdocforconstDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateorderdocforconstDTxtBox.TabIndex = 1;
            this.dateorderdocforconstDTxtBox.TextValue = "";
            // 
            // typeorderdocLbl
            // 
            this.typeorderdocLbl.AutoSize = true;
            this.typeorderdocLbl.Location = new System.Drawing.Point(12, 79);
            this.typeorderdocLbl.Name = "typeorderdocLbl";
            this.typeorderdocLbl.Text = "Тип документа";
            // 
            // typeorderdocCBox
            // 
            this.typeorderdocCBox.Location = new System.Drawing.Point(180, 76);
            this.typeorderdocCBox.Name = "typeorderdocCBox";
            this.typeorderdocCBox.Size = new System.Drawing.Size(380, 24);
            this.typeorderdocCBox.TabIndex = 2;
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
            // OrderDocForConstAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Name = "OrderDocForConstAddEditForm";
            this.Text = "Редагування : Наказ для постійної частини";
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
