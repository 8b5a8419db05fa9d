/*
 * Edits one SICKLIST document together with its SICKLISTCALC detail rows. The constructor first
 * binds the master fields to the active row. It then builds a second data model on its own
 * connection, keyed by ID_SICKLIST and idMasterTable, loads it, and finally sets up a form manager
 * in the FILTRED state as a master-detail form. getWorkingDataModel returns the detail model, so
 * add and edit act on SICKLISTCALC rows rather than the master row. The master fields sit in the
 * upper splitter panel.
 */
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;

namespace Talnovio.WC.Sicklist
{
    /// <summary>
    /// Лікарняний лист (SICKLIST) з його розрахунком по місяцях нарахувань (SICKLISTCALC).
    /// </summary>
    public partial class SicklistAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        /// <summary>
        /// Builds the layout only, with no models and no binding.
        /// </summary>
        public SicklistAddEditForm()
        {
            InitializeComponent();
        }

        public SicklistAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            // Keeps the master row index, which add and edit of detail rows do not change.
            activeRowMainTable = activeRow;

            // The connection call fills this list with any messages it produces.
            ArrayList connectionError = new ArrayList();
            SqlTxts sqlTextsDetail = new SicklistCalcSqlTxts(mCoordSys.getManagerConnectionSystem(), "SICKLISTCALC");
            // The detail model shares the master model's authorisation system, passed by ref.
            AutorisationSystem autorisationSys = dataModel.getAutorisationSystem();
            // Binding runs before the detail model exists, so it binds the master row only.
            setFillingAddEditingProperies(activeRow);
            // The detail rows hang off the master row by ID_SICKLIST; the model gets a connection of
            // its own.
            detailDataModel = new DataModel("ID_SICKLIST", idMasterTable, "SICKLISTCALC", sqlTextsDetail,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref connectionError), ref autorisationSys);
            // The detail rows are loaded once here, before the form manager is built.
            detailDataModel.loadData();

            // The manager is tied to the grid that getCurWorkingDbGrid returns. Its state is set
            // before its form type.
            formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.FILTRED);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Rows of the grid are SICKLISTCALC rows, edited in SicklistDetailAddEditForm.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new SicklistDetailAddEditForm(getWorkingDataModel(), numRow, managerCoordinationSystem);
        }

        /// <summary>
        /// The grid and the edit forms use this model, so add and edit act on SICKLISTCALC rows and
        /// not on the master row.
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
            // The column name is passed to selectValue exactly as written.
            this.selectValue("SOTRUDNIK", "ID_SOTRODNIK");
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
        /// All master fields go into splitter.Panel1, and Panel1Collapsed false keeps them visible.
        /// Control names are kept in step with their columns for binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.begindatesicklistLbl = new System.Windows.Forms.Label();
            this.begindatesicklistDTxtBox = new DateTextBox.DateTextBox();
            this.enddatesicklistLbl = new System.Windows.Forms.Label();
            this.enddatesicklistDTxtBox = new DateTextBox.DateTextBox();
            this.serialsicklistLbl = new System.Windows.Forms.Label();
            this.serialsicklistTxtBox = new System.Windows.Forms.TextBox();
            this.numbersicklistLbl = new System.Windows.Forms.Label();
            this.numbersicklistTxtBox = new System.Windows.Forms.TextBox();
            this.procentsicklistLbl = new System.Windows.Forms.Label();
            this.procentsicklistTxtBox = new System.Windows.Forms.TextBox();
            this.procentsicklist2Lbl = new System.Windows.Forms.Label();
            this.procentsicklist2TxtBox = new System.Windows.Forms.TextBox();
            this.summediumLbl = new System.Windows.Forms.Label();
            this.summediumTxtBox = new System.Windows.Forms.TextBox();
            this.summedium2Lbl = new System.Windows.Forms.Label();
            this.summedium2TxtBox = new System.Windows.Forms.TextBox();
            this.countdayssicklistLbl = new System.Windows.Forms.Label();
            this.countdayssicklistTxtBox = new System.Windows.Forms.TextBox();
            this.sumsicklistLbl = new System.Windows.Forms.Label();
            this.sumsicklistTxtBox = new System.Windows.Forms.TextBox();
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
            this.splitter.Panel1.Controls.Add(this.begindatesicklistLbl);
            this.splitter.Panel1.Controls.Add(this.begindatesicklistDTxtBox);
            this.splitter.Panel1.Controls.Add(this.enddatesicklistLbl);
            this.splitter.Panel1.Controls.Add(this.enddatesicklistDTxtBox);
            this.splitter.Panel1.Controls.Add(this.serialsicklistLbl);
            this.splitter.Panel1.Controls.Add(this.serialsicklistTxtBox);
            this.splitter.Panel1.Controls.Add(this.numbersicklistLbl);
            this.splitter.Panel1.Controls.Add(this.numbersicklistTxtBox);
            this.splitter.Panel1.Controls.Add(this.procentsicklistLbl);
            this.splitter.Panel1.Controls.Add(this.procentsicklistTxtBox);
            this.splitter.Panel1.Controls.Add(this.procentsicklist2Lbl);
            this.splitter.Panel1.Controls.Add(this.procentsicklist2TxtBox);
            this.splitter.Panel1.Controls.Add(this.summediumLbl);
            this.splitter.Panel1.Controls.Add(this.summediumTxtBox);
            this.splitter.Panel1.Controls.Add(this.summedium2Lbl);
            this.splitter.Panel1.Controls.Add(this.summedium2TxtBox);
            this.splitter.Panel1.Controls.Add(this.countdayssicklistLbl);
            this.splitter.Panel1.Controls.Add(this.countdayssicklistTxtBox);
            this.splitter.Panel1.Controls.Add(this.sumsicklistLbl);
            this.splitter.Panel1.Controls.Add(this.sumsicklistTxtBox);
            this.splitter.Panel1.Controls.Add(this.fioLbl);
            this.splitter.Panel1.Controls.Add(this.fioTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(860, 589);
            this.splitter.SplitterDistance = 236;
            // 
            // begindatesicklistLbl
            // 
            this.begindatesicklistLbl.AutoSize = true;
            this.begindatesicklistLbl.Location = new System.Drawing.Point(10, 13);
            this.begindatesicklistLbl.Name = "begindatesicklistLbl";
            this.begindatesicklistLbl.Size = new System.Drawing.Size(130, 18);
            this.begindatesicklistLbl.TabIndex = 0;
            this.begindatesicklistLbl.Text = "З";
            // 
            // begindatesicklistDTxtBox
            // 
            this.begindatesicklistDTxtBox.AutoSize = true;
            this.begindatesicklistDTxtBox.Location = new System.Drawing.Point(145, 6);
            this.begindatesicklistDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.begindatesicklistDTxtBox.Name = "begindatesicklistDTxtBox";
            this.begindatesicklistDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.begindatesicklistDTxtBox.TabIndex = 0;
            this.begindatesicklistDTxtBox.TextValue = "";
            // 
            // enddatesicklistLbl
            // 
            this.enddatesicklistLbl.AutoSize = true;
            this.enddatesicklistLbl.Location = new System.Drawing.Point(310, 13);
            this.enddatesicklistLbl.Name = "enddatesicklistLbl";
            this.enddatesicklistLbl.Size = new System.Drawing.Size(130, 18);
            this.enddatesicklistLbl.TabIndex = 1;
            this.enddatesicklistLbl.Text = "До роботи";
            // 
            // enddatesicklistDTxtBox
            // 
            this.enddatesicklistDTxtBox.AutoSize = true;
            this.enddatesicklistDTxtBox.Location = new System.Drawing.Point(445, 6);
            this.enddatesicklistDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.enddatesicklistDTxtBox.Name = "enddatesicklistDTxtBox";
            this.enddatesicklistDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.enddatesicklistDTxtBox.TabIndex = 1;
            this.enddatesicklistDTxtBox.TextValue = "";
            // 
            // serialsicklistLbl
            // 
            this.serialsicklistLbl.AutoSize = true;
            this.serialsicklistLbl.Location = new System.Drawing.Point(10, 49);
            this.serialsicklistLbl.Name = "serialsicklistLbl";
            this.serialsicklistLbl.Size = new System.Drawing.Size(130, 18);
            this.serialsicklistLbl.TabIndex = 2;
            this.serialsicklistLbl.Text = "Серія";
            // 
            // serialsicklistTxtBox
            // 
            this.serialsicklistTxtBox.Location = new System.Drawing.Point(145, 46);
            this.serialsicklistTxtBox.Name = "serialsicklistTxtBox";
            this.serialsicklistTxtBox.Size = new System.Drawing.Size(140, 24);
            this.serialsicklistTxtBox.TabIndex = 2;
            // 
            // numbersicklistLbl
            // 
            this.numbersicklistLbl.AutoSize = true;
            this.numbersicklistLbl.Location = new System.Drawing.Point(310, 49);
            this.numbersicklistLbl.Name = "numbersicklistLbl";
            this.numbersicklistLbl.Size = new System.Drawing.Size(130, 18);
            this.numbersicklistLbl.TabIndex = 3;
            this.numbersicklistLbl.Text = "№";
            // 
            // numbersicklistTxtBox
            // 
            this.numbersicklistTxtBox.Location = new System.Drawing.Point(445, 46);
            this.numbersicklistTxtBox.Name = "numbersicklistTxtBox";
            this.numbersicklistTxtBox.Size = new System.Drawing.Size(140, 24);
            this.numbersicklistTxtBox.TabIndex = 3;
            // 
            // procentsicklistLbl
            // 
            this.procentsicklistLbl.AutoSize = true;
            this.procentsicklistLbl.Location = new System.Drawing.Point(10, 85);
            this.procentsicklistLbl.Name = "procentsicklistLbl";
            this.procentsicklistLbl.Size = new System.Drawing.Size(130, 18);
            this.procentsicklistLbl.TabIndex = 4;
            this.procentsicklistLbl.Text = "%";
            // 
            // procentsicklistTxtBox
            // 
            this.procentsicklistTxtBox.Location = new System.Drawing.Point(145, 82);
            this.procentsicklistTxtBox.Name = "procentsicklistTxtBox";
            this.procentsicklistTxtBox.Size = new System.Drawing.Size(140, 24);
            this.procentsicklistTxtBox.TabIndex = 4;
            // 
            // procentsicklist2Lbl
            // 
            this.procentsicklist2Lbl.AutoSize = true;
            this.procentsicklist2Lbl.Location = new System.Drawing.Point(310, 85);
            this.procentsicklist2Lbl.Name = "procentsicklist2Lbl";
            this.procentsicklist2Lbl.Size = new System.Drawing.Size(130, 18);
            this.procentsicklist2Lbl.TabIndex = 5;
            this.procentsicklist2Lbl.Text = "% СС";
            // 
            // procentsicklist2TxtBox
            // 
            this.procentsicklist2TxtBox.Location = new System.Drawing.Point(445, 82);
            this.procentsicklist2TxtBox.Name = "procentsicklist2TxtBox";
            this.procentsicklist2TxtBox.Size = new System.Drawing.Size(140, 24);
            this.procentsicklist2TxtBox.TabIndex = 5;
            // 
            // summediumLbl
            // 
            this.summediumLbl.AutoSize = true;
            this.summediumLbl.Location = new System.Drawing.Point(10, 121);
            this.summediumLbl.Name = "summediumLbl";
            this.summediumLbl.Size = new System.Drawing.Size(130, 18);
            this.summediumLbl.TabIndex = 6;
            this.summediumLbl.Text = "Середній РД";
            // 
            // summediumTxtBox
            // 
            this.summediumTxtBox.Location = new System.Drawing.Point(145, 118);
            this.summediumTxtBox.Name = "summediumTxtBox";
            this.summediumTxtBox.Size = new System.Drawing.Size(140, 24);
            this.summediumTxtBox.TabIndex = 6;
            // 
            // summedium2Lbl
            // 
            this.summedium2Lbl.AutoSize = true;
            this.summedium2Lbl.Location = new System.Drawing.Point(310, 121);
            this.summedium2Lbl.Name = "summedium2Lbl";
            this.summedium2Lbl.Size = new System.Drawing.Size(130, 18);
            this.summedium2Lbl.TabIndex = 7;
            this.summedium2Lbl.Text = "Середній СС";
            // 
            // summedium2TxtBox
            // 
            this.summedium2TxtBox.Location = new System.Drawing.Point(445, 118);
            this.summedium2TxtBox.Name = "summedium2TxtBox";
            this.summedium2TxtBox.Size = new System.Drawing.Size(140, 24);
            this.summedium2TxtBox.TabIndex = 7;
            // 
            // countdayssicklistLbl
            // 
            this.countdayssicklistLbl.AutoSize = true;
            this.countdayssicklistLbl.Location = new System.Drawing.Point(10, 157);
            this.countdayssicklistLbl.Name = "countdayssicklistLbl";
            this.countdayssicklistLbl.Size = new System.Drawing.Size(130, 18);
            this.countdayssicklistLbl.TabIndex = 8;
            this.countdayssicklistLbl.Text = "К-сть днів";
            // 
            // countdayssicklistTxtBox
            // 
            this.countdayssicklistTxtBox.Location = new System.Drawing.Point(145, 154);
            this.countdayssicklistTxtBox.Name = "countdayssicklistTxtBox";
            this.countdayssicklistTxtBox.Size = new System.Drawing.Size(140, 24);
            this.countdayssicklistTxtBox.TabIndex = 8;
            // 
            // sumsicklistLbl
            // 
            this.sumsicklistLbl.AutoSize = true;
            this.sumsicklistLbl.Location = new System.Drawing.Point(310, 157);
            this.sumsicklistLbl.Name = "sumsicklistLbl";
            this.sumsicklistLbl.Size = new System.Drawing.Size(130, 18);
            this.sumsicklistLbl.TabIndex = 9;
            this.sumsicklistLbl.Text = "Сума";
            // 
            // sumsicklistTxtBox
            // 
            this.sumsicklistTxtBox.Location = new System.Drawing.Point(445, 154);
            this.sumsicklistTxtBox.Name = "sumsicklistTxtBox";
            this.sumsicklistTxtBox.Size = new System.Drawing.Size(140, 24);
            this.sumsicklistTxtBox.TabIndex = 9;
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 193);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(130, 18);
            this.fioLbl.TabIndex = 10;
            this.fioLbl.Text = "П.І.Б.";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(145, 190);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.ReadOnly = false;
            this.fioTxtBox.Size = new System.Drawing.Size(440, 26);
            this.fioTxtBox.TabIndex = 10;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // SicklistAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 682);
            this.Name = "SicklistAddEditForm";
            this.Text = "Редагування : Лікарняний";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label begindatesicklistLbl;
        private DateTextBox.DateTextBox begindatesicklistDTxtBox;
        private System.Windows.Forms.Label enddatesicklistLbl;
        private DateTextBox.DateTextBox enddatesicklistDTxtBox;
        private System.Windows.Forms.Label serialsicklistLbl;
        private System.Windows.Forms.TextBox serialsicklistTxtBox;
        private System.Windows.Forms.Label numbersicklistLbl;
        private System.Windows.Forms.TextBox numbersicklistTxtBox;
        private System.Windows.Forms.Label procentsicklistLbl;
        private System.Windows.Forms.TextBox procentsicklistTxtBox;
        private System.Windows.Forms.Label procentsicklist2Lbl;
        private System.Windows.Forms.TextBox procentsicklist2TxtBox;
        private System.Windows.Forms.Label summediumLbl;
        private System.Windows.Forms.TextBox summediumTxtBox;
        private System.Windows.Forms.Label summedium2Lbl;
        private System.Windows.Forms.TextBox summedium2TxtBox;
        private System.Windows.Forms.Label countdayssicklistLbl;
        private System.Windows.Forms.TextBox countdayssicklistTxtBox;
        private System.Windows.Forms.Label sumsicklistLbl;
        private System.Windows.Forms.TextBox sumsicklistTxtBox;
        private System.Windows.Forms.Label fioLbl;
        /// <summary>
        /// A TextBoxWithButton that is not read-only, unlike the read-only employee box on the
        /// SALDO form.
        /// </summary>
        private TextBoxWithButton.TextBoxWithButton fioTxtBox;
        private System.ComponentModel.IContainer components = null;
    }
}
