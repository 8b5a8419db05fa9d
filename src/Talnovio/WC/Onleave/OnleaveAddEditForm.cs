/*
 * Edits one ONLEAVE row together with a grid of its ONLEAVECALC detail rows. The constructor first
 * binds the master controls to the chosen row. It then builds a separate detail DataModel keyed by
 * ID_ONLEAVE and idMasterTable, loads it, and gives the working grid to a FormManager in the
 * filtered state. Grid actions go through getWorkingDataModel, so rows are added and edited in the
 * detail model through OnleaveCalcAddEditForm. The employee field is filled by picking from
 * SOTRUDNIK.
 */
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;

namespace Talnovio.WC.Onleave
{
    /// <summary>
    /// Відпустка (ONLEAVE) з її розрахунком по місяцях нарахувань (ONLEAVECALC).
    /// </summary>
    public partial class OnleaveAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        public OnleaveAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// activeRow indexes the master row in dm, and idMasterTable is the master id that the
        /// detail rows are loaded for.
        /// </summary>
        public OnleaveAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            // Stores the master row index, since row numbers in the grid below index the detail
            // model, not dm.
            activeRowMainTable = activeRow;

            // Receives any errors reported by getNewConnection below.
            ArrayList connectionError = new ArrayList();
            SqlTxts sqlTextsDetail = new OnleaveCalcSqlTxts(mCoordSys.getManagerConnectionSystem(), "ONLEAVECALC");
            AutorisationSystem autorisationSys = dataModel.getAutorisationSystem();
            // Runs while detailDataModel is still unset, so this step only touches the master row
            // and its controls.
            setFillingAddEditingProperies(activeRow);
            // The detail rows hang off the master row by ID_ONLEAVE; the model gets a connection of
            // its own.
            detailDataModel = new DataModel("ID_ONLEAVE", idMasterTable, "ONLEAVECALC", sqlTextsDetail,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref connectionError), ref autorisationSys);
            // Loaded before the FormManager is created, so the grid it manages already has the
            // detail rows.
            detailDataModel.loadData();

            formManager = new FormManager(this, getCurWorkingDbGrid());
            // Starts in the filtered state, the same state OnleaveForm uses for the journal.
            formManager.changeState(FormManagerStates.FILTRED);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        /// <summary>
        /// Wraps the model's current filter in a DefaultGridFilterModel and installs it on dm
        /// before the dialog opens, so the dialog edits that model's filter.
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Order matters: the base setup comes first, then lookup links and field properties, and
        /// only then are the controls bound to the row's values.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Rows of the grid are ONLEAVECALC rows, edited in OnleaveCalcAddEditForm.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // The dataModel argument is ignored: numRow indexes the detail model, which also
            // receives the new or edited row.
            return new OnleaveCalcAddEditForm(getWorkingDataModel(), numRow, managerCoordinationSystem);
        }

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
            // Opens a pick from SOTRUDNIK and takes its ID_SOTRUDNIK value for this document.
            this.selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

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
        /// Places the master fields in splitter.Panel1 and wires fioTxtBox.Click to the employee
        /// picker.
        /// </summary>
        private void InitializeComponent()
        {
            this.begindateonleaveLbl = new System.Windows.Forms.Label();
            this.begindateonleaveDTxtBox = new DateTextBox.DateTextBox();
            this.enddateonleaveLbl = new System.Windows.Forms.Label();
            this.enddateonleaveDTxtBox = new DateTextBox.DateTextBox();
            this.numberprikazLbl = new System.Windows.Forms.Label();
            this.numberprikazTxtBox = new System.Windows.Forms.TextBox();
            this.dateprikazLbl = new System.Windows.Forms.Label();
            this.dateprikazDTxtBox = new DateTextBox.DateTextBox();
            this.beginperiodonleaveLbl = new System.Windows.Forms.Label();
            this.beginperiodonleaveDTxtBox = new DateTextBox.DateTextBox();
            this.endperiodonleaveLbl = new System.Windows.Forms.Label();
            this.endperiodonleaveDTxtBox = new DateTextBox.DateTextBox();
            this.summediumLbl = new System.Windows.Forms.Label();
            this.summediumTxtBox = new System.Windows.Forms.TextBox();
            this.countdaysonleaveLbl = new System.Windows.Forms.Label();
            this.countdaysonleaveTxtBox = new System.Windows.Forms.TextBox();
            this.sumonleaveLbl = new System.Windows.Forms.Label();
            this.sumonleaveTxtBox = new System.Windows.Forms.TextBox();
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
            this.splitter.Panel1.Controls.Add(this.begindateonleaveLbl);
            this.splitter.Panel1.Controls.Add(this.begindateonleaveDTxtBox);
            this.splitter.Panel1.Controls.Add(this.enddateonleaveLbl);
            this.splitter.Panel1.Controls.Add(this.enddateonleaveDTxtBox);
            this.splitter.Panel1.Controls.Add(this.numberprikazLbl);
            this.splitter.Panel1.Controls.Add(this.numberprikazTxtBox);
            this.splitter.Panel1.Controls.Add(this.dateprikazLbl);
            this.splitter.Panel1.Controls.Add(this.dateprikazDTxtBox);
            this.splitter.Panel1.Controls.Add(this.beginperiodonleaveLbl);
            this.splitter.Panel1.Controls.Add(this.beginperiodonleaveDTxtBox);
            this.splitter.Panel1.Controls.Add(this.endperiodonleaveLbl);
            this.splitter.Panel1.Controls.Add(this.endperiodonleaveDTxtBox);
            this.splitter.Panel1.Controls.Add(this.summediumLbl);
            this.splitter.Panel1.Controls.Add(this.summediumTxtBox);
            this.splitter.Panel1.Controls.Add(this.countdaysonleaveLbl);
            this.splitter.Panel1.Controls.Add(this.countdaysonleaveTxtBox);
            this.splitter.Panel1.Controls.Add(this.sumonleaveLbl);
            this.splitter.Panel1.Controls.Add(this.sumonleaveTxtBox);
            this.splitter.Panel1.Controls.Add(this.fioLbl);
            this.splitter.Panel1.Controls.Add(this.fioTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(860, 589);
            this.splitter.SplitterDistance = 236;
            // 
            // begindateonleaveLbl
            // 
            this.begindateonleaveLbl.AutoSize = true;
            this.begindateonleaveLbl.Location = new System.Drawing.Point(10, 13);
            this.begindateonleaveLbl.Name = "begindateonleaveLbl";
            this.begindateonleaveLbl.Size = new System.Drawing.Size(130, 18);
            this.begindateonleaveLbl.TabIndex = 0;
            this.begindateonleaveLbl.Text = "З";
            // 
            // begindateonleaveDTxtBox
            // 
            this.begindateonleaveDTxtBox.AutoSize = true;
            this.begindateonleaveDTxtBox.Location = new System.Drawing.Point(145, 6);
            this.begindateonleaveDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindateonleaveDTxtBox.Name = "begindateonleaveDTxtBox";
            this.begindateonleaveDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindateonleaveDTxtBox.TabIndex = 0;
            this.begindateonleaveDTxtBox.TextValue = "";
            // 
            // enddateonleaveLbl
            // 
            this.enddateonleaveLbl.AutoSize = true;
            this.enddateonleaveLbl.Location = new System.Drawing.Point(310, 13);
            this.enddateonleaveLbl.Name = "enddateonleaveLbl";
            this.enddateonleaveLbl.Size = new System.Drawing.Size(130, 18);
            this.enddateonleaveLbl.TabIndex = 1;
            this.enddateonleaveLbl.Text = "До роботи";
            // 
            // enddateonleaveDTxtBox
            // 
            this.enddateonleaveDTxtBox.AutoSize = true;
            this.enddateonleaveDTxtBox.Location = new System.Drawing.Point(445, 6);
            this.enddateonleaveDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddateonleaveDTxtBox.Name = "enddateonleaveDTxtBox";
            this.enddateonleaveDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddateonleaveDTxtBox.TabIndex = 1;
            this.enddateonleaveDTxtBox.TextValue = "";
            // 
            // numberprikazLbl
            // 
            this.numberprikazLbl.AutoSize = true;
            this.numberprikazLbl.Location = new System.Drawing.Point(10, 49);
            this.numberprikazLbl.Name = "numberprikazLbl";
            this.numberprikazLbl.Size = new System.Drawing.Size(130, 18);
            this.numberprikazLbl.TabIndex = 2;
            this.numberprikazLbl.Text = "№ наказу";
            // 
            // numberprikazTxtBox
            // 
            this.numberprikazTxtBox.Location = new System.Drawing.Point(145, 46);
            this.numberprikazTxtBox.Name = "numberprikazTxtBox";
            this.numberprikazTxtBox.Size = new System.Drawing.Size(140, 24);
            this.numberprikazTxtBox.TabIndex = 2;
            // 
            // dateprikazLbl
            // 
            this.dateprikazLbl.AutoSize = true;
            this.dateprikazLbl.Location = new System.Drawing.Point(310, 49);
            this.dateprikazLbl.Name = "dateprikazLbl";
            this.dateprikazLbl.Size = new System.Drawing.Size(130, 18);
            this.dateprikazLbl.TabIndex = 3;
            this.dateprikazLbl.Text = "Дата наказу";
            // 
            // dateprikazDTxtBox
            // 
            this.dateprikazDTxtBox.AutoSize = true;
            this.dateprikazDTxtBox.Location = new System.Drawing.Point(445, 42);
            this.dateprikazDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateprikazDTxtBox.Name = "dateprikazDTxtBox";
            this.dateprikazDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateprikazDTxtBox.TabIndex = 3;
            this.dateprikazDTxtBox.TextValue = "";
            // 
            // beginperiodonleaveLbl
            // 
            this.beginperiodonleaveLbl.AutoSize = true;
            this.beginperiodonleaveLbl.Location = new System.Drawing.Point(10, 85);
            this.beginperiodonleaveLbl.Name = "beginperiodonleaveLbl";
            this.beginperiodonleaveLbl.Size = new System.Drawing.Size(130, 18);
            this.beginperiodonleaveLbl.TabIndex = 4;
            this.beginperiodonleaveLbl.Text = "Період з";
            // 
            // beginperiodonleaveDTxtBox
            // 
            this.beginperiodonleaveDTxtBox.AutoSize = true;
            this.beginperiodonleaveDTxtBox.Location = new System.Drawing.Point(145, 78);
            this.beginperiodonleaveDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.beginperiodonleaveDTxtBox.Name = "beginperiodonleaveDTxtBox";
            this.beginperiodonleaveDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginperiodonleaveDTxtBox.TabIndex = 4;
            this.beginperiodonleaveDTxtBox.TextValue = "";
            // 
            // endperiodonleaveLbl
            // 
            this.endperiodonleaveLbl.AutoSize = true;
            this.endperiodonleaveLbl.Location = new System.Drawing.Point(310, 85);
            this.endperiodonleaveLbl.Name = "endperiodonleaveLbl";
            this.endperiodonleaveLbl.Size = new System.Drawing.Size(130, 18);
            this.endperiodonleaveLbl.TabIndex = 5;
            this.endperiodonleaveLbl.Text = "Період по";
            // 
            // endperiodonleaveDTxtBox
            // 
            this.endperiodonleaveDTxtBox.AutoSize = true;
            this.endperiodonleaveDTxtBox.Location = new System.Drawing.Point(445, 78);
            this.endperiodonleaveDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endperiodonleaveDTxtBox.Name = "endperiodonleaveDTxtBox";
            this.endperiodonleaveDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endperiodonleaveDTxtBox.TabIndex = 5;
            this.endperiodonleaveDTxtBox.TextValue = "";
            // 
            // summediumLbl
            // 
            this.summediumLbl.AutoSize = true;
            this.summediumLbl.Location = new System.Drawing.Point(10, 121);
            this.summediumLbl.Name = "summediumLbl";
            this.summediumLbl.Size = new System.Drawing.Size(130, 18);
            this.summediumLbl.TabIndex = 6;
            this.summediumLbl.Text = "Середній";
            // 
            // summediumTxtBox
            // 
            this.summediumTxtBox.Location = new System.Drawing.Point(145, 118);
            this.summediumTxtBox.Name = "summediumTxtBox";
            this.summediumTxtBox.Size = new System.Drawing.Size(140, 24);
            this.summediumTxtBox.TabIndex = 6;
            // 
            // countdaysonleaveLbl
            // 
            this.countdaysonleaveLbl.AutoSize = true;
            this.countdaysonleaveLbl.Location = new System.Drawing.Point(310, 121);
            this.countdaysonleaveLbl.Name = "countdaysonleaveLbl";
            this.countdaysonleaveLbl.Size = new System.Drawing.Size(130, 18);
            this.countdaysonleaveLbl.TabIndex = 7;
            this.countdaysonleaveLbl.Text = "К-сть днів";
            // 
            // countdaysonleaveTxtBox
            // 
            this.countdaysonleaveTxtBox.Location = new System.Drawing.Point(445, 118);
            this.countdaysonleaveTxtBox.Name = "countdaysonleaveTxtBox";
            this.countdaysonleaveTxtBox.Size = new System.Drawing.Size(140, 24);
            this.countdaysonleaveTxtBox.TabIndex = 7;
            // 
            // sumonleaveLbl
            // 
            this.sumonleaveLbl.AutoSize = true;
            this.sumonleaveLbl.Location = new System.Drawing.Point(10, 157);
            this.sumonleaveLbl.Name = "sumonleaveLbl";
            this.sumonleaveLbl.Size = new System.Drawing.Size(130, 18);
            this.sumonleaveLbl.TabIndex = 8;
            this.sumonleaveLbl.Text = "Сума";
            // 
            // sumonleaveTxtBox
            // 
            this.sumonleaveTxtBox.Location = new System.Drawing.Point(145, 154);
            this.sumonleaveTxtBox.Name = "sumonleaveTxtBox";
            this.sumonleaveTxtBox.Size = new System.Drawing.Size(140, 24);
            this.sumonleaveTxtBox.TabIndex = 8;
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 193);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(130, 18);
            this.fioLbl.TabIndex = 9;
            this.fioLbl.Text = "П.І.Б.";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(145, 190);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.ReadOnly = false;
            this.fioTxtBox.Size = new System.Drawing.Size(440, 26);
            this.fioTxtBox.TabIndex = 9;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // OnleaveAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 682);
            this.Name = "OnleaveAddEditForm";
            this.Text = "Редагування : Відпустка";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label begindateonleaveLbl;
        private DateTextBox.DateTextBox begindateonleaveDTxtBox;
        private System.Windows.Forms.Label enddateonleaveLbl;
        private DateTextBox.DateTextBox enddateonleaveDTxtBox;
        private System.Windows.Forms.Label numberprikazLbl;
        private System.Windows.Forms.TextBox numberprikazTxtBox;
        private System.Windows.Forms.Label dateprikazLbl;
        private DateTextBox.DateTextBox dateprikazDTxtBox;
        private System.Windows.Forms.Label beginperiodonleaveLbl;
        private DateTextBox.DateTextBox beginperiodonleaveDTxtBox;
        private System.Windows.Forms.Label endperiodonleaveLbl;
        private DateTextBox.DateTextBox endperiodonleaveDTxtBox;
        private System.Windows.Forms.Label summediumLbl;
        private System.Windows.Forms.TextBox summediumTxtBox;
        private System.Windows.Forms.Label countdaysonleaveLbl;
        private System.Windows.Forms.TextBox countdaysonleaveTxtBox;
        private System.Windows.Forms.Label sumonleaveLbl;
        private System.Windows.Forms.TextBox sumonleaveTxtBox;
        private System.Windows.Forms.Label fioLbl;
        private TextBoxWithButton.TextBoxWithButton fioTxtBox;
        /// <summary>
        /// Stays null unless the designer adds components; Dispose releases it only when set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
