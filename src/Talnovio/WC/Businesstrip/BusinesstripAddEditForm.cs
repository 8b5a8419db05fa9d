/*
 * Master-detail edit form for a business trip. The upper splitter panel holds the trip's fields,
 * which are bound to the master row. The grid works on a separate detail model of BUSINESSTRIPCALC
 * rows, linked through ID_BUSINESSTRIP. The data constructor binds the master row first, then
 * builds and loads the detail model on a new connection, and finally sets up a FormManager over
 * the grid. Grid rows are edited in BusinesstripDetailAddEditForm, and clicking the employee box
 * opens a selection from SOTRUDNIK.
 */
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;

namespace Talnovio.WC.Businesstrip
{
    /// <summary>
    /// Відрядження (BUSINESSTRIP) з його розрахунком по місяцях нарахувань (BUSINESSTRIPCALC).
    /// </summary>
    public partial class BusinesstripAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        public BusinesstripAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// idMasterTable goes both to the base constructor and to the detail model, which ties the
        /// detail rows to this master row.
        /// </summary>
        public BusinesstripAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            activeRowMainTable = activeRow;

            // Receives any errors that getNewConnection reports while opening the detail
            // connection.
            ArrayList connectionError = new ArrayList();
            SqlTxts sqlTextsDetail = new BusinesstripDetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "BUSINESSTRIPCALC");
            // Taken from the master model and passed by ref to the detail model's constructor.
            AutorisationSystem autorisationSys = dataModel.getAutorisationSystem();
            // The master row is bound before the detail model is built and loaded.
            setFillingAddEditingProperies(activeRow);
            // The detail rows hang off the master row by ID_BUSINESSTRIP; the model gets a connection of
            // its own.
            detailDataModel = new DataModel("ID_BUSINESSTRIP", idMasterTable, "BUSINESSTRIPCALC", sqlTextsDetail,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref connectionError), ref autorisationSys);
            // Detail rows are loaded before the FormManager is created over the grid.
            detailDataModel.loadData();

            // The FormManager gets the grid from getCurWorkingDbGrid and is switched to FILTRED,
            // then given the master-detail form type.
            formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.FILTRED);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Builds a grid filter model from the model's SQL texts and installs it on that same
            // model before the filter form opens on it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Same order as the single-table forms, with setFillingProperties added between filling
        /// links and binding the row.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Rows of the grid are BUSINESSTRIPCALC rows, edited in BusinesstripDetailAddEditForm.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Opens the detail form on getWorkingDataModel(), which is the detail model, at grid
            // row numRow.
            return new BusinesstripDetailAddEditForm(getWorkingDataModel(), numRow, managerCoordinationSystem);
        }

        /// <summary>
        /// Returning the detail model makes createAddForm work on BUSINESSTRIPCALC rows.
        /// </summary>
        protected override DataModel getWorkingDataModel()
        {
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>The employee of the document: picked from the list of employees.</summary>
        private void fioTxtBox_Click(object sender, System.EventArgs e)
        {
            // Selection from SOTRUDNIK, keyed by ID_SOTRUDNIK, for the employee field.
            this.selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

        /// <summary>
        /// Releases components only when disposing is true, then always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, созданный конструктором Windows Forms
        /// <summary>
        /// Lays out eight label/field pairs in two columns on splitter.Panel1: labels at x=10 and
        /// x=310, fields at x=145 and x=445, rows 36 pixels apart. buttonsPanel starts at y=614
        /// with height 68 and ends at the client height of 682.
        /// </summary>
        private void InitializeComponent()
        {
            this.begindatebtLbl = new System.Windows.Forms.Label();
            this.begindatebtDTxtBox = new DateTextBox.DateTextBox();
            this.enddatebtLbl = new System.Windows.Forms.Label();
            this.enddatebtDTxtBox = new DateTextBox.DateTextBox();
            this.nnakazLbl = new System.Windows.Forms.Label();
            this.nnakazTxtBox = new System.Windows.Forms.TextBox();
            this.datenakazLbl = new System.Windows.Forms.Label();
            this.datenakazDTxtBox = new DateTextBox.DateTextBox();
            this.summediumLbl = new System.Windows.Forms.Label();
            this.summediumTxtBox = new System.Windows.Forms.TextBox();
            this.countdaysbtLbl = new System.Windows.Forms.Label();
            this.countdaysbtTxtBox = new System.Windows.Forms.TextBox();
            this.sumbtLbl = new System.Windows.Forms.Label();
            this.sumbtTxtBox = new System.Windows.Forms.TextBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 614);
            this.buttonsPanel.Size = new System.Drawing.Size(860, 68);
            // 
            // splitter
            // 
            this.splitter.Panel1.Controls.Add(this.begindatebtLbl);
            this.splitter.Panel1.Controls.Add(this.begindatebtDTxtBox);
            this.splitter.Panel1.Controls.Add(this.enddatebtLbl);
            this.splitter.Panel1.Controls.Add(this.enddatebtDTxtBox);
            this.splitter.Panel1.Controls.Add(this.nnakazLbl);
            this.splitter.Panel1.Controls.Add(this.nnakazTxtBox);
            this.splitter.Panel1.Controls.Add(this.datenakazLbl);
            this.splitter.Panel1.Controls.Add(this.datenakazDTxtBox);
            this.splitter.Panel1.Controls.Add(this.summediumLbl);
            this.splitter.Panel1.Controls.Add(this.summediumTxtBox);
            this.splitter.Panel1.Controls.Add(this.countdaysbtLbl);
            this.splitter.Panel1.Controls.Add(this.countdaysbtTxtBox);
            this.splitter.Panel1.Controls.Add(this.sumbtLbl);
            this.splitter.Panel1.Controls.Add(this.sumbtTxtBox);
            this.splitter.Panel1.Controls.Add(this.fioLbl);
            this.splitter.Panel1.Controls.Add(this.fioTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(860, 589);
            this.splitter.SplitterDistance = 200;
            // 
            // begindatebtLbl
            // 
            this.begindatebtLbl.AutoSize = true;
            this.begindatebtLbl.Location = new System.Drawing.Point(10, 13);
            this.begindatebtLbl.Name = "begindatebtLbl";
            this.begindatebtLbl.Size = new System.Drawing.Size(130, 18);
            this.begindatebtLbl.TabIndex = 0;
            this.begindatebtLbl.Text = "З";
            // 
            // begindatebtDTxtBox
            // 
            this.begindatebtDTxtBox.AutoSize = true;
            this.begindatebtDTxtBox.Location = new System.Drawing.Point(145, 6);
            this.begindatebtDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindatebtDTxtBox.Name = "begindatebtDTxtBox";
            this.begindatebtDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindatebtDTxtBox.TabIndex = 0;
            this.begindatebtDTxtBox.TextValue = "";
            // 
            // enddatebtLbl
            // 
            this.enddatebtLbl.AutoSize = true;
            this.enddatebtLbl.Location = new System.Drawing.Point(310, 13);
            this.enddatebtLbl.Name = "enddatebtLbl";
            this.enddatebtLbl.Size = new System.Drawing.Size(130, 18);
            this.enddatebtLbl.TabIndex = 1;
            this.enddatebtLbl.Text = "До роботи";
            // 
            // enddatebtDTxtBox
            // 
            this.enddatebtDTxtBox.AutoSize = true;
            this.enddatebtDTxtBox.Location = new System.Drawing.Point(445, 6);
            this.enddatebtDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddatebtDTxtBox.Name = "enddatebtDTxtBox";
            this.enddatebtDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddatebtDTxtBox.TabIndex = 1;
            this.enddatebtDTxtBox.TextValue = "";
            // 
            // nnakazLbl
            // 
            this.nnakazLbl.AutoSize = true;
            this.nnakazLbl.Location = new System.Drawing.Point(10, 49);
            this.nnakazLbl.Name = "nnakazLbl";
            this.nnakazLbl.Size = new System.Drawing.Size(130, 18);
            this.nnakazLbl.TabIndex = 2;
            this.nnakazLbl.Text = "№ наказу";
            // 
            // nnakazTxtBox
            // 
            this.nnakazTxtBox.Location = new System.Drawing.Point(145, 46);
            this.nnakazTxtBox.Name = "nnakazTxtBox";
            this.nnakazTxtBox.Size = new System.Drawing.Size(140, 24);
            this.nnakazTxtBox.TabIndex = 2;
            // 
            // datenakazLbl
            // 
            this.datenakazLbl.AutoSize = true;
            this.datenakazLbl.Location = new System.Drawing.Point(310, 49);
            this.datenakazLbl.Name = "datenakazLbl";
            this.datenakazLbl.Size = new System.Drawing.Size(130, 18);
            this.datenakazLbl.TabIndex = 3;
            this.datenakazLbl.Text = "Дата наказу";
            // 
            // datenakazDTxtBox
            // 
            this.datenakazDTxtBox.AutoSize = true;
            this.datenakazDTxtBox.Location = new System.Drawing.Point(445, 42);
            this.datenakazDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datenakazDTxtBox.Name = "datenakazDTxtBox";
            this.datenakazDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datenakazDTxtBox.TabIndex = 3;
            this.datenakazDTxtBox.TextValue = "";
            // 
            // summediumLbl
            // 
            this.summediumLbl.AutoSize = true;
            this.summediumLbl.Location = new System.Drawing.Point(10, 85);
            this.summediumLbl.Name = "summediumLbl";
            this.summediumLbl.Size = new System.Drawing.Size(130, 18);
            this.summediumLbl.TabIndex = 4;
            this.summediumLbl.Text = "Середній";
            // 
            // summediumTxtBox
            // 
            this.summediumTxtBox.Location = new System.Drawing.Point(145, 82);
            this.summediumTxtBox.Name = "summediumTxtBox";
            this.summediumTxtBox.Size = new System.Drawing.Size(140, 24);
            this.summediumTxtBox.TabIndex = 4;
            // 
            // countdaysbtLbl
            // 
            this.countdaysbtLbl.AutoSize = true;
            this.countdaysbtLbl.Location = new System.Drawing.Point(310, 85);
            this.countdaysbtLbl.Name = "countdaysbtLbl";
            this.countdaysbtLbl.Size = new System.Drawing.Size(130, 18);
            this.countdaysbtLbl.TabIndex = 5;
            this.countdaysbtLbl.Text = "К-сть днів";
            // 
            // countdaysbtTxtBox
            // 
            this.countdaysbtTxtBox.Location = new System.Drawing.Point(445, 82);
            this.countdaysbtTxtBox.Name = "countdaysbtTxtBox";
            this.countdaysbtTxtBox.Size = new System.Drawing.Size(140, 24);
            this.countdaysbtTxtBox.TabIndex = 5;
            // 
            // sumbtLbl
            // 
            this.sumbtLbl.AutoSize = true;
            this.sumbtLbl.Location = new System.Drawing.Point(10, 121);
            this.sumbtLbl.Name = "sumbtLbl";
            this.sumbtLbl.Size = new System.Drawing.Size(130, 18);
            this.sumbtLbl.TabIndex = 6;
            this.sumbtLbl.Text = "Сума";
            // 
            // sumbtTxtBox
            // 
            this.sumbtTxtBox.Location = new System.Drawing.Point(145, 118);
            this.sumbtTxtBox.Name = "sumbtTxtBox";
            this.sumbtTxtBox.Size = new System.Drawing.Size(140, 24);
            this.sumbtTxtBox.TabIndex = 6;
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 157);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(130, 18);
            this.fioLbl.TabIndex = 7;
            this.fioLbl.Text = "П.І.Б.";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(145, 154);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.ReadOnly = false;
            this.fioTxtBox.Size = new System.Drawing.Size(440, 26);
            this.fioTxtBox.TabIndex = 7;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // BusinesstripAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 682);
            this.Name = "BusinesstripAddEditForm";
            this.Text = "Редагування : Відрядження";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Master-row controls. The three DateTextBox controls hold the trip and order dates, and
        /// fioTxtBox opens the employee selection when clicked.
        /// </summary>
        private System.Windows.Forms.Label begindatebtLbl;
        private DateTextBox.DateTextBox begindatebtDTxtBox;
        private System.Windows.Forms.Label enddatebtLbl;
        private DateTextBox.DateTextBox enddatebtDTxtBox;
        private System.Windows.Forms.Label nnakazLbl;
        private System.Windows.Forms.TextBox nnakazTxtBox;
        private System.Windows.Forms.Label datenakazLbl;
        private DateTextBox.DateTextBox datenakazDTxtBox;
        private System.Windows.Forms.Label summediumLbl;
        private System.Windows.Forms.TextBox summediumTxtBox;
        private System.Windows.Forms.Label countdaysbtLbl;
        private System.Windows.Forms.TextBox countdaysbtTxtBox;
        private System.Windows.Forms.Label sumbtLbl;
        private System.Windows.Forms.TextBox sumbtTxtBox;
        private System.Windows.Forms.Label fioLbl;
        private TextBoxWithButton.TextBoxWithButton fioTxtBox;
        private System.ComponentModel.IContainer components = null;
    }
}
