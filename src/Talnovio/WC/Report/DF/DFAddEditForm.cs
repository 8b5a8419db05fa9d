/*
 * Edits one 1DF report as a master row with detail rows. The constructor binds the DFMASTER
 * controls to row activeRow and fills CREATEDATE when it is empty. It then builds and loads a
 * DFDET model limited to ID_DFMASTER = idMasterTable, on a connection of its own.
 * getWorkingDataModel returns that detail model, so the grid works on DFDET rows. The two extra
 * buttons open the journal-filling dialog, after which the rows are reloaded, and the DBF export
 * window.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.WC.Reports._DFExportToDbf;

namespace Talnovio.WC.Report.DF
{
    /// <summary>
    /// Card of one 1DF report: the DFMASTER fields on the top panel and the DFDET rows of the
    /// report in the grid below. The rows are filled from the payroll journal by
    /// CreateDataFrom1DFForm; the report is written out by the DBF export window.
    /// </summary>
    public class DFAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no components; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label dfkvartalLbl;
        private System.Windows.Forms.TextBox dfkvartalTxtBox;
        private System.Windows.Forms.Label dfyearLbl;
        private System.Windows.Forms.TextBox dfyearTxtBox;
        private System.Windows.Forms.Label dfporciyaLbl;
        private System.Windows.Forms.TextBox dfporciyaTxtBox;
        private System.Windows.Forms.Label typedfreportLbl;
        private ExtendedComboBox.ExtendedComboBox typedfreportCBox;
        private System.Windows.Forms.Label editdateLbl;
        private DateTextBox.DateTextBox editdateDTxtBox;
        private System.Windows.Forms.Label nameorgLbl;
        private System.Windows.Forms.TextBox nameorgTxtBox;
        private System.Windows.Forms.Label okpoorgLbl;
        private System.Windows.Forms.TextBox okpoorgTxtBox;
        private System.Windows.Forms.Label ntypeorgLbl;
        private System.Windows.Forms.TextBox ntypeorgTxtBox;
        private System.Windows.Forms.Label adressLbl;
        private System.Windows.Forms.TextBox adressTxtBox;
        private System.Windows.Forms.Label namenalogLbl;
        private System.Windows.Forms.TextBox namenalogTxtBox;
        private System.Windows.Forms.Label okponalogLbl;
        private System.Windows.Forms.TextBox okponalogTxtBox;
        private System.Windows.Forms.Label fiodirectorLbl;
        private System.Windows.Forms.TextBox fiodirectorTxtBox;
        private System.Windows.Forms.Label inndirectorLbl;
        private System.Windows.Forms.TextBox inndirectorTxtBox;
        private System.Windows.Forms.Label phonedirectorLbl;
        private System.Windows.Forms.TextBox phonedirectorTxtBox;
        private System.Windows.Forms.Label fiobuhLbl;
        private System.Windows.Forms.TextBox fiobuhTxtBox;
        private System.Windows.Forms.Label innbuhLbl;
        private System.Windows.Forms.TextBox innbuhTxtBox;
        private System.Windows.Forms.Label phonebuhLbl;
        private System.Windows.Forms.TextBox phonebuhTxtBox;
        private System.Windows.Forms.Label sotrshtatLbl;
        private System.Windows.Forms.TextBox sotrshtatTxtBox;
        private System.Windows.Forms.Label sotroutLbl;
        private System.Windows.Forms.TextBox sotroutTxtBox;
        private System.Windows.Forms.Label fond_ato_mLbl;
        private System.Windows.Forms.TextBox fond_ato_mTxtBox;
        private System.Windows.Forms.Label fond_ato_pLbl;
        private System.Windows.Forms.TextBox fond_ato_pTxtBox;
        private System.Windows.Forms.Label ato_tax_mLbl;
        private System.Windows.Forms.TextBox ato_tax_mTxtBox;
        private System.Windows.Forms.Label ato_tax_pLbl;
        private System.Windows.Forms.TextBox ato_tax_pTxtBox;
        private Button createDataFrom1DFBtn;
        private Button exportToDbfBtn;

        public DFAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// idMasterTable is the DFMASTER key that limits the detail rows.
        /// </summary>
        public DFAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            activeRowMainTable = activeRow;

            // Passed by ref to getNewConnection, so the detail model gets a new connection instead
            // of sharing the master's.
            ArrayList arrCurrentSchemes = new ArrayList();
            SqlTxts sqlTxtsDetail = new DFDetSqlTxts(mCoordSys.getManagerConnectionSystem(), "DFDET");
            AutorisationSystem ac = dataModel.getAutorisationSystem();

            // The master fields bind through dataModel; detailDataModel is still null here.
            setFillingAddEditingProperies(activeRow);
            // A new report takes its day of creation as the table's trigger gives it, so the list's
            // row names it in the 1DF exports before the list is read again.
            if (dataModel.getRow(activeRow)["CREATEDATE"] == DBNull.Value)
                dataModel.getRow(activeRow)["CREATEDATE"] = DateTime.Today;

            // Detail rows are the DFDET rows whose ID_DFMASTER equals idMasterTable.
            this.detailDataModel = new DataModel("ID_DFMASTER", idMasterTable, "DFDET", sqlTxtsDetail,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref arrCurrentSchemes), ref ac);
            // Rows are loaded before the FormManager is created, so the grid has data when it is
            // set up.
            this.detailDataModel.loadData();

            // The manager is tied to the current working grid and switched to filtered,
            // master-detail mode.
            this.formManager = new FormManager(this, base.getCurWorkingDbGrid());
            this.formManager.changeState(FormManagerStates.FILTRED);
            this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Same as the list forms: the current filter is wrapped and put back on the model
            // before the filter form is created.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Order: base setup, link arrays, filling properties, then binding to the row, because
        /// binding needs the links and properties in place.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // DFDET rows are added and edited in DFDetAddEditForm.
            return new DFDetAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        protected override DataModel getWorkingDataModel()
        {
            // Returns detailDataModel instead of dataModel; base code that calls this works on
            // DFDET rows.
            return detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Fills the DFDET rows of this report from the payroll journal, then shows them.
        /// </summary>
        private void createDataFrom1DFBtn_Click(object sender, EventArgs e)
        {
            // The dialog gets the master filter, the authorisation system, the report id and the
            // detail model by ref, so it writes into this report's rows.
            CreateDataFrom1DFForm createDataForm = new CreateDataFrom1DFForm(dataModel.getSqlTxts().getCurrentFilterModel(),
                managerCoordinationSystem, dataModel.getAutorisationSystem(), detailDataModel.IdMainTable, ref detailDataModel, true);
            createDataForm.ShowDialog();
            // ShowDialog blocks, so the reload runs after the dialog closes, whether it was
            // confirmed or cancelled; configDbGrid then shows the new rows.
            detailDataModel.reLoadData();
            base.configDbGrid();
        }

        private void exportToDbfBtn_Click(object sender, EventArgs e)
        {
            // A null or empty report id skips the export without a message.
            string idReport = detailDataModel.IdMainTable;
            if (!string.IsNullOrEmpty(idReport))
            {
                // For example quarter 2 of 2024 gives "1ДФ 2 кв. 2024".
                string reportCaption = "1ДФ " + dfkvartalTxtBox.Text + " кв. " + dfyearTxtBox.Text;
                // The caption takes the quarter and year text as typed, without checking it.
                FormForReport1DfExportToDbf exportForm = new FormForReport1DfExportToDbf(dataModel.getSqlTxts().getCurrentFilterModel(),
                    managerCoordinationSystem, dataModel.getAutorisationSystem(), idReport, reportCaption);
                exportForm.ShowDialog();
            }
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
        /// The DFMASTER controls go on splitter.Panel1; the two buttons are added to the base
        /// buttonsPanel and brought to the front with SetChildIndex 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.dfkvartalLbl = new System.Windows.Forms.Label();
            this.dfkvartalTxtBox = new System.Windows.Forms.TextBox();
            this.dfyearLbl = new System.Windows.Forms.Label();
            this.dfyearTxtBox = new System.Windows.Forms.TextBox();
            this.dfporciyaLbl = new System.Windows.Forms.Label();
            this.dfporciyaTxtBox = new System.Windows.Forms.TextBox();
            this.typedfreportLbl = new System.Windows.Forms.Label();
            this.typedfreportCBox = new ExtendedComboBox.ExtendedComboBox();
            this.editdateLbl = new System.Windows.Forms.Label();
            this.editdateDTxtBox = new DateTextBox.DateTextBox();
            this.nameorgLbl = new System.Windows.Forms.Label();
            this.nameorgTxtBox = new System.Windows.Forms.TextBox();
            this.okpoorgLbl = new System.Windows.Forms.Label();
            this.okpoorgTxtBox = new System.Windows.Forms.TextBox();
            this.ntypeorgLbl = new System.Windows.Forms.Label();
            this.ntypeorgTxtBox = new System.Windows.Forms.TextBox();
            this.adressLbl = new System.Windows.Forms.Label();
            this.adressTxtBox = new System.Windows.Forms.TextBox();
            this.namenalogLbl = new System.Windows.Forms.Label();
            this.namenalogTxtBox = new System.Windows.Forms.TextBox();
            this.okponalogLbl = new System.Windows.Forms.Label();
            this.okponalogTxtBox = new System.Windows.Forms.TextBox();
            this.fiodirectorLbl = new System.Windows.Forms.Label();
            this.fiodirectorTxtBox = new System.Windows.Forms.TextBox();
            this.inndirectorLbl = new System.Windows.Forms.Label();
            this.inndirectorTxtBox = new System.Windows.Forms.TextBox();
            this.phonedirectorLbl = new System.Windows.Forms.Label();
            this.phonedirectorTxtBox = new System.Windows.Forms.TextBox();
            this.fiobuhLbl = new System.Windows.Forms.Label();
            this.fiobuhTxtBox = new System.Windows.Forms.TextBox();
            this.innbuhLbl = new System.Windows.Forms.Label();
            this.innbuhTxtBox = new System.Windows.Forms.TextBox();
            this.phonebuhLbl = new System.Windows.Forms.Label();
            this.phonebuhTxtBox = new System.Windows.Forms.TextBox();
            this.sotrshtatLbl = new System.Windows.Forms.Label();
            this.sotrshtatTxtBox = new System.Windows.Forms.TextBox();
            this.sotroutLbl = new System.Windows.Forms.Label();
            this.sotroutTxtBox = new System.Windows.Forms.TextBox();
            this.fond_ato_mLbl = new System.Windows.Forms.Label();
            this.fond_ato_mTxtBox = new System.Windows.Forms.TextBox();
            this.fond_ato_pLbl = new System.Windows.Forms.Label();
            this.fond_ato_pTxtBox = new System.Windows.Forms.TextBox();
            this.ato_tax_mLbl = new System.Windows.Forms.Label();
            this.ato_tax_mTxtBox = new System.Windows.Forms.TextBox();
            this.ato_tax_pLbl = new System.Windows.Forms.Label();
            this.ato_tax_pTxtBox = new System.Windows.Forms.TextBox();
            this.createDataFrom1DFBtn = new System.Windows.Forms.Button();
            this.exportToDbfBtn = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.createDataFrom1DFBtn);
            this.buttonsPanel.Controls.Add(this.exportToDbfBtn);
            this.buttonsPanel.Location = new System.Drawing.Point(0, 552);
            this.buttonsPanel.Size = new System.Drawing.Size(960, 65);
            this.buttonsPanel.Controls.SetChildIndex(this.createDataFrom1DFBtn, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.exportToDbfBtn, 0);
            // 
            // splitter
            // 
            this.splitter.Panel1.Controls.Add(this.dfkvartalLbl);
            this.splitter.Panel1.Controls.Add(this.dfkvartalTxtBox);
            this.splitter.Panel1.Controls.Add(this.dfyearLbl);
            this.splitter.Panel1.Controls.Add(this.dfyearTxtBox);
            this.splitter.Panel1.Controls.Add(this.dfporciyaLbl);
            this.splitter.Panel1.Controls.Add(this.dfporciyaTxtBox);
            this.splitter.Panel1.Controls.Add(this.typedfreportLbl);
            this.splitter.Panel1.Controls.Add(this.typedfreportCBox);
            this.splitter.Panel1.Controls.Add(this.editdateLbl);
            this.splitter.Panel1.Controls.Add(this.editdateDTxtBox);
            this.splitter.Panel1.Controls.Add(this.nameorgLbl);
            this.splitter.Panel1.Controls.Add(this.nameorgTxtBox);
            this.splitter.Panel1.Controls.Add(this.okpoorgLbl);
            this.splitter.Panel1.Controls.Add(this.okpoorgTxtBox);
            this.splitter.Panel1.Controls.Add(this.ntypeorgLbl);
            this.splitter.Panel1.Controls.Add(this.ntypeorgTxtBox);
            this.splitter.Panel1.Controls.Add(this.adressLbl);
            this.splitter.Panel1.Controls.Add(this.adressTxtBox);
            this.splitter.Panel1.Controls.Add(this.namenalogLbl);
            this.splitter.Panel1.Controls.Add(this.namenalogTxtBox);
            this.splitter.Panel1.Controls.Add(this.okponalogLbl);
            this.splitter.Panel1.Controls.Add(this.okponalogTxtBox);
            this.splitter.Panel1.Controls.Add(this.fiodirectorLbl);
            this.splitter.Panel1.Controls.Add(this.fiodirectorTxtBox);
            this.splitter.Panel1.Controls.Add(this.inndirectorLbl);
            this.splitter.Panel1.Controls.Add(this.inndirectorTxtBox);
            this.splitter.Panel1.Controls.Add(this.phonedirectorLbl);
            this.splitter.Panel1.Controls.Add(this.phonedirectorTxtBox);
            this.splitter.Panel1.Controls.Add(this.fiobuhLbl);
            this.splitter.Panel1.Controls.Add(this.fiobuhTxtBox);
            this.splitter.Panel1.Controls.Add(this.innbuhLbl);
            this.splitter.Panel1.Controls.Add(this.innbuhTxtBox);
            this.splitter.Panel1.Controls.Add(this.phonebuhLbl);
            this.splitter.Panel1.Controls.Add(this.phonebuhTxtBox);
            this.splitter.Panel1.Controls.Add(this.sotrshtatLbl);
            this.splitter.Panel1.Controls.Add(this.sotrshtatTxtBox);
            this.splitter.Panel1.Controls.Add(this.sotroutLbl);
            this.splitter.Panel1.Controls.Add(this.sotroutTxtBox);
            this.splitter.Panel1.Controls.Add(this.fond_ato_mLbl);
            this.splitter.Panel1.Controls.Add(this.fond_ato_mTxtBox);
            this.splitter.Panel1.Controls.Add(this.fond_ato_pLbl);
            this.splitter.Panel1.Controls.Add(this.fond_ato_pTxtBox);
            this.splitter.Panel1.Controls.Add(this.ato_tax_mLbl);
            this.splitter.Panel1.Controls.Add(this.ato_tax_mTxtBox);
            this.splitter.Panel1.Controls.Add(this.ato_tax_pLbl);
            this.splitter.Panel1.Controls.Add(this.ato_tax_pTxtBox);
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(960, 507);
            this.splitter.SplitterDistance = 256;
            // 
            // dfkvartalLbl
            // 
            this.dfkvartalLbl.AutoSize = true;
            this.dfkvartalLbl.Location = new System.Drawing.Point(14, 11);
            this.dfkvartalLbl.Name = "dfkvartalLbl";
            this.dfkvartalLbl.Size = new System.Drawing.Size(140, 18);
            this.dfkvartalLbl.TabIndex = 0;
            this.dfkvartalLbl.Text = "Квартал";
            // 
            // dfkvartalTxtBox
            // 
            this.dfkvartalTxtBox.Location = new System.Drawing.Point(164, 8);
            this.dfkvartalTxtBox.Name = "dfkvartalTxtBox";
            this.dfkvartalTxtBox.Size = new System.Drawing.Size(40, 24);
            this.dfkvartalTxtBox.TabIndex = 1;
            // 
            // dfyearLbl
            // 
            this.dfyearLbl.AutoSize = true;
            this.dfyearLbl.Location = new System.Drawing.Point(330, 11);
            this.dfyearLbl.Name = "dfyearLbl";
            this.dfyearLbl.Size = new System.Drawing.Size(140, 18);
            this.dfyearLbl.TabIndex = 2;
            this.dfyearLbl.Text = "Год";
            // 
            // dfyearTxtBox
            // 
            this.dfyearTxtBox.Location = new System.Drawing.Point(480, 8);
            this.dfyearTxtBox.Name = "dfyearTxtBox";
            this.dfyearTxtBox.Size = new System.Drawing.Size(60, 24);
            this.dfyearTxtBox.TabIndex = 3;
            // 
            // dfporciyaLbl
            // 
            this.dfporciyaLbl.AutoSize = true;
            this.dfporciyaLbl.Location = new System.Drawing.Point(646, 11);
            this.dfporciyaLbl.Name = "dfporciyaLbl";
            this.dfporciyaLbl.Size = new System.Drawing.Size(140, 18);
            this.dfporciyaLbl.TabIndex = 4;
            this.dfporciyaLbl.Text = "Порция";
            // 
            // dfporciyaTxtBox
            // 
            this.dfporciyaTxtBox.Location = new System.Drawing.Point(796, 8);
            this.dfporciyaTxtBox.Name = "dfporciyaTxtBox";
            this.dfporciyaTxtBox.Size = new System.Drawing.Size(40, 24);
            this.dfporciyaTxtBox.TabIndex = 5;
            // 
            // typedfreportLbl
            // 
            this.typedfreportLbl.AutoSize = true;
            this.typedfreportLbl.Location = new System.Drawing.Point(14, 41);
            this.typedfreportLbl.Name = "typedfreportLbl";
            this.typedfreportLbl.Size = new System.Drawing.Size(140, 18);
            this.typedfreportLbl.TabIndex = 6;
            this.typedfreportLbl.Text = "Тип отчета";
            // 
            // typedfreportCBox
            // 
            this.typedfreportCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.typedfreportCBox.Location = new System.Drawing.Point(164, 38);
            this.typedfreportCBox.Name = "typedfreportCBox";
            this.typedfreportCBox.Size = new System.Drawing.Size(150, 24);
            this.typedfreportCBox.TabIndex = 7;
            // 
            // editdateLbl
            // 
            this.editdateLbl.AutoSize = true;
            this.editdateLbl.Location = new System.Drawing.Point(330, 41);
            this.editdateLbl.Name = "editdateLbl";
            this.editdateLbl.Size = new System.Drawing.Size(140, 18);
            this.editdateLbl.TabIndex = 8;
            this.editdateLbl.Text = "Дата";
            // 
            // editdateDTxtBox
            // 
            this.editdateDTxtBox.Location = new System.Drawing.Point(480, 38);
            this.editdateDTxtBox.Name = "editdateDTxtBox";
            this.editdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.editdateDTxtBox.TabIndex = 9;
            this.editdateDTxtBox.TextValue = "";
            // 
            // nameorgLbl
            // 
            this.nameorgLbl.AutoSize = true;
            this.nameorgLbl.Location = new System.Drawing.Point(646, 41);
            this.nameorgLbl.Name = "nameorgLbl";
            this.nameorgLbl.Size = new System.Drawing.Size(140, 18);
            this.nameorgLbl.TabIndex = 10;
            this.nameorgLbl.Text = "Организация";
            // 
            // nameorgTxtBox
            // 
            this.nameorgTxtBox.Location = new System.Drawing.Point(796, 38);
            this.nameorgTxtBox.Name = "nameorgTxtBox";
            this.nameorgTxtBox.Size = new System.Drawing.Size(150, 24);
            this.nameorgTxtBox.TabIndex = 11;
            // 
            // okpoorgLbl
            // 
            this.okpoorgLbl.AutoSize = true;
            this.okpoorgLbl.Location = new System.Drawing.Point(14, 71);
            this.okpoorgLbl.Name = "okpoorgLbl";
            this.okpoorgLbl.Size = new System.Drawing.Size(140, 18);
            this.okpoorgLbl.TabIndex = 12;
            this.okpoorgLbl.Text = "ЕДРПОУ";
            // 
            // okpoorgTxtBox
            // 
            this.okpoorgTxtBox.Location = new System.Drawing.Point(164, 68);
            this.okpoorgTxtBox.Name = "okpoorgTxtBox";
            this.okpoorgTxtBox.Size = new System.Drawing.Size(120, 24);
            this.okpoorgTxtBox.TabIndex = 13;
            // 
            // ntypeorgLbl
            // 
            this.ntypeorgLbl.AutoSize = true;
            this.ntypeorgLbl.Location = new System.Drawing.Point(330, 71);
            this.ntypeorgLbl.Name = "ntypeorgLbl";
            this.ntypeorgLbl.Size = new System.Drawing.Size(140, 18);
            this.ntypeorgLbl.TabIndex = 14;
            this.ntypeorgLbl.Text = "Тип организации";
            // 
            // ntypeorgTxtBox
            // 
            this.ntypeorgTxtBox.Location = new System.Drawing.Point(480, 68);
            this.ntypeorgTxtBox.Name = "ntypeorgTxtBox";
            this.ntypeorgTxtBox.Size = new System.Drawing.Size(40, 24);
            this.ntypeorgTxtBox.TabIndex = 15;
            // 
            // adressLbl
            // 
            this.adressLbl.AutoSize = true;
            this.adressLbl.Location = new System.Drawing.Point(646, 71);
            this.adressLbl.Name = "adressLbl";
            this.adressLbl.Size = new System.Drawing.Size(140, 18);
            this.adressLbl.TabIndex = 16;
            this.adressLbl.Text = "Адрес";
            // 
            // adressTxtBox
            // 
            this.adressTxtBox.Location = new System.Drawing.Point(796, 68);
            this.adressTxtBox.Name = "adressTxtBox";
            this.adressTxtBox.Size = new System.Drawing.Size(150, 24);
            this.adressTxtBox.TabIndex = 17;
            // 
            // namenalogLbl
            // 
            this.namenalogLbl.AutoSize = true;
            this.namenalogLbl.Location = new System.Drawing.Point(14, 101);
            this.namenalogLbl.Name = "namenalogLbl";
            this.namenalogLbl.Size = new System.Drawing.Size(140, 18);
            this.namenalogLbl.TabIndex = 18;
            this.namenalogLbl.Text = "Налоговая";
            // 
            // namenalogTxtBox
            // 
            this.namenalogTxtBox.Location = new System.Drawing.Point(164, 98);
            this.namenalogTxtBox.Name = "namenalogTxtBox";
            this.namenalogTxtBox.Size = new System.Drawing.Size(150, 24);
            this.namenalogTxtBox.TabIndex = 19;
            // 
            // okponalogLbl
            // 
            this.okponalogLbl.AutoSize = true;
            this.okponalogLbl.Location = new System.Drawing.Point(330, 101);
            this.okponalogLbl.Name = "okponalogLbl";
            this.okponalogLbl.Size = new System.Drawing.Size(140, 18);
            this.okponalogLbl.TabIndex = 20;
            this.okponalogLbl.Text = "ЕДРПОУ налоговой";
            // 
            // okponalogTxtBox
            // 
            this.okponalogTxtBox.Location = new System.Drawing.Point(480, 98);
            this.okponalogTxtBox.Name = "okponalogTxtBox";
            this.okponalogTxtBox.Size = new System.Drawing.Size(120, 24);
            this.okponalogTxtBox.TabIndex = 21;
            // 
            // fiodirectorLbl
            // 
            this.fiodirectorLbl.AutoSize = true;
            this.fiodirectorLbl.Location = new System.Drawing.Point(646, 101);
            this.fiodirectorLbl.Name = "fiodirectorLbl";
            this.fiodirectorLbl.Size = new System.Drawing.Size(140, 18);
            this.fiodirectorLbl.TabIndex = 22;
            this.fiodirectorLbl.Text = "Руководитель";
            // 
            // fiodirectorTxtBox
            // 
            this.fiodirectorTxtBox.Location = new System.Drawing.Point(796, 98);
            this.fiodirectorTxtBox.Name = "fiodirectorTxtBox";
            this.fiodirectorTxtBox.Size = new System.Drawing.Size(150, 24);
            this.fiodirectorTxtBox.TabIndex = 23;
            // 
            // inndirectorLbl
            // 
            this.inndirectorLbl.AutoSize = true;
            this.inndirectorLbl.Location = new System.Drawing.Point(14, 131);
            this.inndirectorLbl.Name = "inndirectorLbl";
            this.inndirectorLbl.Size = new System.Drawing.Size(140, 18);
            this.inndirectorLbl.TabIndex = 24;
            this.inndirectorLbl.Text = "ИНН руководителя";
            // 
            // inndirectorTxtBox
            // 
            this.inndirectorTxtBox.Location = new System.Drawing.Point(164, 128);
            this.inndirectorTxtBox.Name = "inndirectorTxtBox";
            this.inndirectorTxtBox.Size = new System.Drawing.Size(120, 24);
            this.inndirectorTxtBox.TabIndex = 25;
            // 
            // phonedirectorLbl
            // 
            this.phonedirectorLbl.AutoSize = true;
            this.phonedirectorLbl.Location = new System.Drawing.Point(330, 131);
            this.phonedirectorLbl.Name = "phonedirectorLbl";
            this.phonedirectorLbl.Size = new System.Drawing.Size(140, 18);
            this.phonedirectorLbl.TabIndex = 26;
            this.phonedirectorLbl.Text = "Тел. руководителя";
            // 
            // phonedirectorTxtBox
            // 
            this.phonedirectorTxtBox.Location = new System.Drawing.Point(480, 128);
            this.phonedirectorTxtBox.Name = "phonedirectorTxtBox";
            this.phonedirectorTxtBox.Size = new System.Drawing.Size(120, 24);
            this.phonedirectorTxtBox.TabIndex = 27;
            // 
            // fiobuhLbl
            // 
            this.fiobuhLbl.AutoSize = true;
            this.fiobuhLbl.Location = new System.Drawing.Point(646, 131);
            this.fiobuhLbl.Name = "fiobuhLbl";
            this.fiobuhLbl.Size = new System.Drawing.Size(140, 18);
            this.fiobuhLbl.TabIndex = 28;
            this.fiobuhLbl.Text = "Гл. бухгалтер";
            // 
            // fiobuhTxtBox
            // 
            this.fiobuhTxtBox.Location = new System.Drawing.Point(796, 128);
            this.fiobuhTxtBox.Name = "fiobuhTxtBox";
            this.fiobuhTxtBox.Size = new System.Drawing.Size(150, 24);
            this.fiobuhTxtBox.TabIndex = 29;
            // 
            // innbuhLbl
            // 
            this.innbuhLbl.AutoSize = true;
            this.innbuhLbl.Location = new System.Drawing.Point(14, 161);
            this.innbuhLbl.Name = "innbuhLbl";
            this.innbuhLbl.Size = new System.Drawing.Size(140, 18);
            this.innbuhLbl.TabIndex = 30;
            this.innbuhLbl.Text = "ИНН гл. бухгалтера";
            // 
            // innbuhTxtBox
            // 
            this.innbuhTxtBox.Location = new System.Drawing.Point(164, 158);
            this.innbuhTxtBox.Name = "innbuhTxtBox";
            this.innbuhTxtBox.Size = new System.Drawing.Size(120, 24);
            this.innbuhTxtBox.TabIndex = 31;
            // 
            // phonebuhLbl
            // 
            this.phonebuhLbl.AutoSize = true;
            this.phonebuhLbl.Location = new System.Drawing.Point(330, 161);
            this.phonebuhLbl.Name = "phonebuhLbl";
            this.phonebuhLbl.Size = new System.Drawing.Size(140, 18);
            this.phonebuhLbl.TabIndex = 32;
            this.phonebuhLbl.Text = "Тел. гл. бухгалтера";
            // 
            // phonebuhTxtBox
            // 
            this.phonebuhTxtBox.Location = new System.Drawing.Point(480, 158);
            this.phonebuhTxtBox.Name = "phonebuhTxtBox";
            this.phonebuhTxtBox.Size = new System.Drawing.Size(120, 24);
            this.phonebuhTxtBox.TabIndex = 33;
            // 
            // sotrshtatLbl
            // 
            this.sotrshtatLbl.AutoSize = true;
            this.sotrshtatLbl.Location = new System.Drawing.Point(646, 161);
            this.sotrshtatLbl.Name = "sotrshtatLbl";
            this.sotrshtatLbl.Size = new System.Drawing.Size(140, 18);
            this.sotrshtatLbl.TabIndex = 34;
            this.sotrshtatLbl.Text = "Штатных";
            // 
            // sotrshtatTxtBox
            // 
            this.sotrshtatTxtBox.Location = new System.Drawing.Point(796, 158);
            this.sotrshtatTxtBox.Name = "sotrshtatTxtBox";
            this.sotrshtatTxtBox.Size = new System.Drawing.Size(60, 24);
            this.sotrshtatTxtBox.TabIndex = 35;
            // 
            // sotroutLbl
            // 
            this.sotroutLbl.AutoSize = true;
            this.sotroutLbl.Location = new System.Drawing.Point(14, 191);
            this.sotroutLbl.Name = "sotroutLbl";
            this.sotroutLbl.Size = new System.Drawing.Size(140, 18);
            this.sotroutLbl.TabIndex = 36;
            this.sotroutLbl.Text = "По договорам";
            // 
            // sotroutTxtBox
            // 
            this.sotroutTxtBox.Location = new System.Drawing.Point(164, 188);
            this.sotroutTxtBox.Name = "sotroutTxtBox";
            this.sotroutTxtBox.Size = new System.Drawing.Size(60, 24);
            this.sotroutTxtBox.TabIndex = 37;
            // 
            // fond_ato_mLbl
            // 
            this.fond_ato_mLbl.AutoSize = true;
            this.fond_ato_mLbl.Location = new System.Drawing.Point(330, 191);
            this.fond_ato_mLbl.Name = "fond_ato_mLbl";
            this.fond_ato_mLbl.Size = new System.Drawing.Size(140, 18);
            this.fond_ato_mLbl.TabIndex = 38;
            this.fond_ato_mLbl.Text = "Фонд АТО (мес.)";
            // 
            // fond_ato_mTxtBox
            // 
            this.fond_ato_mTxtBox.Location = new System.Drawing.Point(480, 188);
            this.fond_ato_mTxtBox.Name = "fond_ato_mTxtBox";
            this.fond_ato_mTxtBox.Size = new System.Drawing.Size(100, 24);
            this.fond_ato_mTxtBox.TabIndex = 39;
            // 
            // fond_ato_pLbl
            // 
            this.fond_ato_pLbl.AutoSize = true;
            this.fond_ato_pLbl.Location = new System.Drawing.Point(646, 191);
            this.fond_ato_pLbl.Name = "fond_ato_pLbl";
            this.fond_ato_pLbl.Size = new System.Drawing.Size(140, 18);
            this.fond_ato_pLbl.TabIndex = 40;
            this.fond_ato_pLbl.Text = "Фонд АТО (пер.)";
            // 
            // fond_ato_pTxtBox
            // 
            this.fond_ato_pTxtBox.Location = new System.Drawing.Point(796, 188);
            this.fond_ato_pTxtBox.Name = "fond_ato_pTxtBox";
            this.fond_ato_pTxtBox.Size = new System.Drawing.Size(100, 24);
            this.fond_ato_pTxtBox.TabIndex = 41;
            // 
            // ato_tax_mLbl
            // 
            this.ato_tax_mLbl.AutoSize = true;
            this.ato_tax_mLbl.Location = new System.Drawing.Point(14, 221);
            this.ato_tax_mLbl.Name = "ato_tax_mLbl";
            this.ato_tax_mLbl.Size = new System.Drawing.Size(140, 18);
            this.ato_tax_mLbl.TabIndex = 42;
            this.ato_tax_mLbl.Text = "Налог АТО (мес.)";
            // 
            // ato_tax_mTxtBox
            // 
            this.ato_tax_mTxtBox.Location = new System.Drawing.Point(164, 218);
            this.ato_tax_mTxtBox.Name = "ato_tax_mTxtBox";
            this.ato_tax_mTxtBox.Size = new System.Drawing.Size(100, 24);
            this.ato_tax_mTxtBox.TabIndex = 43;
            // 
            // ato_tax_pLbl
            // 
            this.ato_tax_pLbl.AutoSize = true;
            this.ato_tax_pLbl.Location = new System.Drawing.Point(330, 221);
            this.ato_tax_pLbl.Name = "ato_tax_pLbl";
            this.ato_tax_pLbl.Size = new System.Drawing.Size(140, 18);
            this.ato_tax_pLbl.TabIndex = 44;
            this.ato_tax_pLbl.Text = "Налог АТО (пер.)";
            // 
            // ato_tax_pTxtBox
            // 
            this.ato_tax_pTxtBox.Location = new System.Drawing.Point(480, 218);
            this.ato_tax_pTxtBox.Name = "ato_tax_pTxtBox";
            this.ato_tax_pTxtBox.Size = new System.Drawing.Size(100, 24);
            this.ato_tax_pTxtBox.TabIndex = 45;
            // 
            // createDataFrom1DFBtn
            // 
            this.createDataFrom1DFBtn.Location = new System.Drawing.Point(141, 11);
            this.createDataFrom1DFBtn.Name = "createDataFrom1DFBtn";
            this.createDataFrom1DFBtn.Size = new System.Drawing.Size(120, 44);
            this.createDataFrom1DFBtn.TabIndex = 75;
            this.createDataFrom1DFBtn.Text = "Заполнить из журнала";
            this.createDataFrom1DFBtn.UseVisualStyleBackColor = true;
            this.createDataFrom1DFBtn.Click += new System.EventHandler(this.createDataFrom1DFBtn_Click);
            // 
            // exportToDbfBtn
            // 
            this.exportToDbfBtn.Location = new System.Drawing.Point(267, 11);
            this.exportToDbfBtn.Name = "exportToDbfBtn";
            this.exportToDbfBtn.Size = new System.Drawing.Size(120, 44);
            this.exportToDbfBtn.TabIndex = 76;
            this.exportToDbfBtn.Text = "Экспорт в DBF";
            this.exportToDbfBtn.UseVisualStyleBackColor = true;
            this.exportToDbfBtn.Click += new System.EventHandler(this.exportToDbfBtn_Click);
            // 
            // DFAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 617);
            this.Name = "DFAddEditForm";
            this.Text = "Редактирование : Отчет 1ДФ";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
