/*
 * Edits one ORDER_DOC header in the splitter's top panel and its ORDER_DOC_DET lines in the grid
 * below. The constructor first binds the header controls to the active row. It then builds a
 * second DataModel for the lines, keyed by ID_ORDER_DOC equal to the master id and opened on a new
 * connection, and loads it at once. getWorkingDataModel hands that detail model to the base class,
 * and createAddForm opens Order_docDetailAddEditForm for a single line. The list button runs a
 * dialog that writes lines into the detail model, then reloads it and rebuilds the grid.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Order_doc
{
    /// <summary>
    /// Наказ: the document header and its lines (ORDER_DOC_DET, linked by ID_ORDER_DOC).
    /// </summary>
    public partial class Order_docAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label n_order_docLbl;
        private TextBox n_order_docTxtBox;
        private Label date_order_docLbl;
        private DateTextBox.DateTextBox date_order_docDTxtBox;
        private Label type_orderdocLbl;
        private ComboBox type_orderdocCBox;
        private Label aboutLbl;
        private TextBox aboutTxtBox;
        /// <summary>
        /// Sits in buttonsPanel and opens the dialog that builds the employee lines.
        /// </summary>
        private Button createListBtn;
        private System.ComponentModel.IContainer components = null;

        public Order_docAddEditForm()
        {
            InitializeComponent();
        }

        public Order_docAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
                     string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();

            // The active row is stored before the header fields are bound to it below.
            this.activeRowMainTable = activeRow;
            // getNewConnection reports any problems it meets into this list.
            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new Order_docSqlTxts(mCoordSys.getManagerConnectionSystem(), "ORDER_DOC_DET");
            AutorisationSystem detailAuthorSys = this.dataModel.getAutorisationSystem();

            // The header is bound before the detail model exists, so this step must not depend on
            // the lines.
            this.setFillingAddEditingProperies(activeRow);

            // The lines use a connection of their own and are loaded for this document at once.
            this.detailDataModel = new DataModel("ID_ORDER_DOC", idMasterTable, "ORDER_DOC_DET", detailSqlTxts,
                                                 mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors),
                                                 ref detailAuthorSys);
            // Lines for this document are fetched immediately, before the form manager is attached
            // to the grid.
            this.detailDataModel.loadData();

            // The manager is created only after detailDataModel is set, because it takes the
            // current working grid.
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
            // The order matters: base preparation first, then link lists from the database, then
            // field properties, and last the binding of controls to the row.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Opens one line in its own editor over the data model it is given.
            return new Order_docDetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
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
            // The dialog gets the master filter model, the authorisation system and the master id,
            // and it gets the detail model by ref so it can write into it.
            CreateListSotrForDocForm form = new CreateListSotrForDocForm(this.dataModel.getSqlTxts().getCurrentFilterModel(),
                this.managerCoordinationSystem, this.dataModel.getAutorisationSystem(),
                this.detailDataModel.IdMainTable, ref this.detailDataModel);
            form.ShowDialog();
            // ShowDialog blocks until the dialog closes, and the reload then runs however it was
            // closed, so the grid shows any lines the dialog wrote.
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

        private void InitializeComponent()
        {
            this.n_order_docLbl = new System.Windows.Forms.Label();
            this.n_order_docTxtBox = new System.Windows.Forms.TextBox();
            this.date_order_docLbl = new System.Windows.Forms.Label();
            this.date_order_docDTxtBox = new DateTextBox.DateTextBox();
            this.type_orderdocLbl = new System.Windows.Forms.Label();
            this.type_orderdocCBox = new System.Windows.Forms.ComboBox();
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
            this.splitter.Panel1.Controls.Add(this.n_order_docLbl);
            this.splitter.Panel1.Controls.Add(this.n_order_docTxtBox);
            this.splitter.Panel1.Controls.Add(this.date_order_docLbl);
            this.splitter.Panel1.Controls.Add(this.date_order_docDTxtBox);
            this.splitter.Panel1.Controls.Add(this.type_orderdocLbl);
            this.splitter.Panel1.Controls.Add(this.type_orderdocCBox);
            this.splitter.Panel1.Controls.Add(this.aboutLbl);
            this.splitter.Panel1.Controls.Add(this.aboutTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 391);
            this.splitter.SplitterDistance = 146;
            // 
            // n_order_docLbl
            // 
            this.n_order_docLbl.AutoSize = true;
            this.n_order_docLbl.Location = new System.Drawing.Point(12, 11);
            this.n_order_docLbl.Name = "n_order_docLbl";
            this.n_order_docLbl.Text = "№ наказу";
            // 
            // n_order_docTxtBox
            // 
            this.n_order_docTxtBox.Location = new System.Drawing.Point(180, 8);
            this.n_order_docTxtBox.Name = "n_order_docTxtBox";
            this.n_order_docTxtBox.Size = new System.Drawing.Size(150, 24);
            this.n_order_docTxtBox.TabIndex = 0;
            // 
            // date_order_docLbl
            // 
            this.date_order_docLbl.AutoSize = true;
            this.date_order_docLbl.Location = new System.Drawing.Point(12, 41);
            this.date_order_docLbl.Name = "date_order_docLbl";
            this.date_order_docLbl.Text = "Дата наказу";
            // 
            // date_order_docDTxtBox
            // 
            this.date_order_docDTxtBox.Location = new System.Drawing.Point(180, 38);
            this.date_order_docDTxtBox.Name = "date_order_docDTxtBox";
            this.date_order_docDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.date_order_docDTxtBox.TabIndex = 1;
            this.date_order_docDTxtBox.TextValue = "";
            // 
            // type_orderdocLbl
            // 
            this.type_orderdocLbl.AutoSize = true;
            this.type_orderdocLbl.Location = new System.Drawing.Point(12, 79);
            this.type_orderdocLbl.Name = "type_orderdocLbl";
            this.type_orderdocLbl.Text = "Тип наказу";
            // 
            // type_orderdocCBox
            // 
            this.type_orderdocCBox.Location = new System.Drawing.Point(180, 76);
            this.type_orderdocCBox.Name = "type_orderdocCBox";
            this.type_orderdocCBox.Size = new System.Drawing.Size(380, 24);
            this.type_orderdocCBox.TabIndex = 2;
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(12, 109);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Text = "Зміст";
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
            // Order_docAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 504);
            this.Name = "Order_docAddEditForm";
            this.Text = "Редагування : Наказ";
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
