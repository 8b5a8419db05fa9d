/*
 * A master-detail editor for one tax invoice: header fields in the splitter's first panel and a
 * grid of its lines below. The constructor keeps a strict order. It lays out the controls, records
 * the header row, binds the header to the master model, then builds and loads a detail DataModel
 * keyed on ID_NALOGNAKLAD over a fresh connection. Only then does it create a FormManager for the
 * grid in the PRINTED state as a MASTERDETAIL_FORM. getWorkingDataModel hands the grid's actions
 * the detail model. createAddForm reads the header period to seed each line editor.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;

namespace Talnovio.WC.Nalognaklad
{
    /// <summary>
    /// Header form of one tax invoice (NALOGNAKLAD) with the grid of its lines (NALOGNAKLADDET,
    /// linked by ID_NALOGNAKLAD). Lines are edited in NalognakladDetailAddEditForm.
    /// </summary>
    public class NalognakladAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        private Label nnalognakladLbl;
        private TextBox nnalognakladTxtBox;
        private Label datanalognakladLbl;
        private DateTextBox.DateTextBox datanalognakladDTxtBox;
        private Label periodnalognakladLbl;
        private DateTextBox.DateTextBox periodnalognakladDTxtBox;
        private Label kontragentLbl;
        private ComboBox kontragentCBox;
        private Label vidnalognakladLbl;
        private ComboBox vidnalognakladCBox;
        private Label formaraschetaLbl;
        private ComboBox formaraschetaCBox;
        private Label viddogovorLbl;
        private ComboBox viddogovorCBox;
        private Label descriptionLbl;
        private TextBox descriptionTxtBox;

        private System.ComponentModel.IContainer components = null;

        public NalognakladAddEditForm()
        {
            InitializeComponent();
        }

        public NalognakladAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys,
            string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            // Keeps the header's row index separate from the detail model's rows.
            activeRowMainTable = activeRow;

            ArrayList errors = new ArrayList();
            SqlTxts detailSqlTxts = new NalognakladDetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "NALOGNAKLADDET");
            // Copied into a local because DataModel takes it by ref, and a method's return value
            // cannot be passed by ref.
            AutorisationSystem autSys = dataModel.getAutorisationSystem();

            // The header is bound first; it only touches the master model.
            setFillingAddEditingProperies(activeRow);

            // Lines are read from NALOGNAKLADDET where ID_NALOGNAKLAD equals idMasterTable, on a
            // new connection rather than the master's.
            detailDataModel = new DataModel("ID_NALOGNAKLAD", idMasterTable, "NALOGNAKLADDET", detailSqlTxts,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref errors), ref autSys);
            detailDataModel.loadData();

            // Built only after the detail data is loaded, over the grid returned by
            // getCurWorkingDbGrid.
            formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.PRINTED);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Same fixed order as the single-table editors: base preparation, links, properties, then
        /// binding to the row.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// A line is opened with the invoice period, which it takes as its DATANO. When the header
        /// has no period yet, the program's working date is used.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Reads the header through this.dataModel, while the line editor below gets the
            // dataModel parameter. A DBNull period converts to empty text, so TryParse fails and
            // the working date is used; parsing follows the current culture.
            DateTime curMonth;
            if (!DateTime.TryParse(this.dataModel.getSelectedRow()["PERIODNALOGNAKLAD"].ToString(), out curMonth))
                curMonth = this.dataModel.getAutorisationSystem().getCurProgDate();

            return new NalognakladDetailAddEditForm(dataModel, numRow, this.managerCoordinationSystem, curMonth);
        }

        protected override DataModel getWorkingDataModel()
        {
            // Returns the lines' model instead of the header's, so the working grid operates on
            // invoice lines.
            return this.detailDataModel;
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Every label has TabIndex 0 and the inputs run from 0 to 7 in reading order.
        /// SplitterDistance 219 leaves room for the header rows, which are about 32 pixels apart,
        /// down to the notes box at y=173.
        /// </summary>
        private void InitializeComponent()
        {
            this.nnalognakladLbl = new System.Windows.Forms.Label();
            this.nnalognakladTxtBox = new System.Windows.Forms.TextBox();
            this.datanalognakladLbl = new System.Windows.Forms.Label();
            this.datanalognakladDTxtBox = new DateTextBox.DateTextBox();
            this.periodnalognakladLbl = new System.Windows.Forms.Label();
            this.periodnalognakladDTxtBox = new DateTextBox.DateTextBox();
            this.kontragentLbl = new System.Windows.Forms.Label();
            this.kontragentCBox = new System.Windows.Forms.ComboBox();
            this.vidnalognakladLbl = new System.Windows.Forms.Label();
            this.vidnalognakladCBox = new System.Windows.Forms.ComboBox();
            this.formaraschetaLbl = new System.Windows.Forms.Label();
            this.formaraschetaCBox = new System.Windows.Forms.ComboBox();
            this.viddogovorLbl = new System.Windows.Forms.Label();
            this.viddogovorCBox = new System.Windows.Forms.ComboBox();
            this.descriptionLbl = new System.Windows.Forms.Label();
            this.descriptionTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 496);
            this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
            // 
            // splitter
            // 
            this.splitter.Panel1.Controls.Add(this.nnalognakladLbl);
            this.splitter.Panel1.Controls.Add(this.nnalognakladTxtBox);
            this.splitter.Panel1.Controls.Add(this.datanalognakladLbl);
            this.splitter.Panel1.Controls.Add(this.datanalognakladDTxtBox);
            this.splitter.Panel1.Controls.Add(this.periodnalognakladLbl);
            this.splitter.Panel1.Controls.Add(this.periodnalognakladDTxtBox);
            this.splitter.Panel1.Controls.Add(this.kontragentLbl);
            this.splitter.Panel1.Controls.Add(this.kontragentCBox);
            this.splitter.Panel1.Controls.Add(this.vidnalognakladLbl);
            this.splitter.Panel1.Controls.Add(this.vidnalognakladCBox);
            this.splitter.Panel1.Controls.Add(this.formaraschetaLbl);
            this.splitter.Panel1.Controls.Add(this.formaraschetaCBox);
            this.splitter.Panel1.Controls.Add(this.viddogovorLbl);
            this.splitter.Panel1.Controls.Add(this.viddogovorCBox);
            this.splitter.Panel1.Controls.Add(this.descriptionLbl);
            this.splitter.Panel1.Controls.Add(this.descriptionTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(807, 471);
            this.splitter.SplitterDistance = 219;
            // 
            // nnalognakladLbl
            // 
            this.nnalognakladLbl.AutoSize = true;
            this.nnalognakladLbl.Location = new System.Drawing.Point(10, 13);
            this.nnalognakladLbl.Name = "nnalognakladLbl";
            this.nnalognakladLbl.Size = new System.Drawing.Size(105, 18);
            this.nnalognakladLbl.TabIndex = 0;
            this.nnalognakladLbl.Text = "№ Накладной";
            // 
            // nnalognakladTxtBox
            // 
            this.nnalognakladTxtBox.Location = new System.Drawing.Point(150, 10);
            this.nnalognakladTxtBox.Name = "nnalognakladTxtBox";
            this.nnalognakladTxtBox.Size = new System.Drawing.Size(92, 24);
            this.nnalognakladTxtBox.TabIndex = 0;
            // 
            // datanalognakladLbl
            // 
            this.datanalognakladLbl.AutoSize = true;
            this.datanalognakladLbl.Location = new System.Drawing.Point(260, 13);
            this.datanalognakladLbl.Name = "datanalognakladLbl";
            this.datanalognakladLbl.Size = new System.Drawing.Size(43, 18);
            this.datanalognakladLbl.TabIndex = 0;
            this.datanalognakladLbl.Text = "Дата";
            // 
            // datanalognakladDTxtBox
            // 
            this.datanalognakladDTxtBox.AutoSize = true;
            this.datanalognakladDTxtBox.Location = new System.Drawing.Point(310, 6);
            this.datanalognakladDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datanalognakladDTxtBox.Name = "datanalognakladDTxtBox";
            this.datanalognakladDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datanalognakladDTxtBox.TabIndex = 1;
            this.datanalognakladDTxtBox.TextValue = "";
            // 
            // periodnalognakladLbl
            // 
            this.periodnalognakladLbl.AutoSize = true;
            this.periodnalognakladLbl.Location = new System.Drawing.Point(430, 13);
            this.periodnalognakladLbl.Name = "periodnalognakladLbl";
            this.periodnalognakladLbl.Size = new System.Drawing.Size(60, 18);
            this.periodnalognakladLbl.TabIndex = 0;
            this.periodnalognakladLbl.Text = "Период";
            // 
            // periodnalognakladDTxtBox
            // 
            this.periodnalognakladDTxtBox.AutoSize = true;
            this.periodnalognakladDTxtBox.Location = new System.Drawing.Point(500, 6);
            this.periodnalognakladDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.periodnalognakladDTxtBox.Name = "periodnalognakladDTxtBox";
            this.periodnalognakladDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.periodnalognakladDTxtBox.TabIndex = 2;
            this.periodnalognakladDTxtBox.TextValue = "";
            // 
            // kontragentLbl
            // 
            this.kontragentLbl.AutoSize = true;
            this.kontragentLbl.Location = new System.Drawing.Point(10, 48);
            this.kontragentLbl.Name = "kontragentLbl";
            this.kontragentLbl.Size = new System.Drawing.Size(90, 18);
            this.kontragentLbl.TabIndex = 0;
            this.kontragentLbl.Text = "Контрагент";
            // 
            // kontragentCBox
            // 
            this.kontragentCBox.FormattingEnabled = true;
            this.kontragentCBox.Location = new System.Drawing.Point(150, 45);
            this.kontragentCBox.Name = "kontragentCBox";
            this.kontragentCBox.Size = new System.Drawing.Size(453, 26);
            this.kontragentCBox.TabIndex = 3;
            // 
            // vidnalognakladLbl
            // 
            this.vidnalognakladLbl.AutoSize = true;
            this.vidnalognakladLbl.Location = new System.Drawing.Point(10, 80);
            this.vidnalognakladLbl.Name = "vidnalognakladLbl";
            this.vidnalognakladLbl.Size = new System.Drawing.Size(130, 18);
            this.vidnalognakladLbl.TabIndex = 0;
            this.vidnalognakladLbl.Text = "Вид накладной";
            // 
            // vidnalognakladCBox
            // 
            this.vidnalognakladCBox.FormattingEnabled = true;
            this.vidnalognakladCBox.Location = new System.Drawing.Point(150, 77);
            this.vidnalognakladCBox.Name = "vidnalognakladCBox";
            this.vidnalognakladCBox.Size = new System.Drawing.Size(453, 26);
            this.vidnalognakladCBox.TabIndex = 4;
            // 
            // formaraschetaLbl
            // 
            this.formaraschetaLbl.AutoSize = true;
            this.formaraschetaLbl.Location = new System.Drawing.Point(10, 112);
            this.formaraschetaLbl.Name = "formaraschetaLbl";
            this.formaraschetaLbl.Size = new System.Drawing.Size(115, 18);
            this.formaraschetaLbl.TabIndex = 0;
            this.formaraschetaLbl.Text = "Форма расчета";
            // 
            // formaraschetaCBox
            // 
            this.formaraschetaCBox.FormattingEnabled = true;
            this.formaraschetaCBox.Location = new System.Drawing.Point(150, 109);
            this.formaraschetaCBox.Name = "formaraschetaCBox";
            this.formaraschetaCBox.Size = new System.Drawing.Size(453, 26);
            this.formaraschetaCBox.TabIndex = 5;
            // 
            // viddogovorLbl
            // 
            this.viddogovorLbl.AutoSize = true;
            this.viddogovorLbl.Location = new System.Drawing.Point(10, 144);
            this.viddogovorLbl.Name = "viddogovorLbl";
            this.viddogovorLbl.Size = new System.Drawing.Size(105, 18);
            this.viddogovorLbl.TabIndex = 0;
            this.viddogovorLbl.Text = "Вид договора";
            // 
            // viddogovorCBox
            // 
            this.viddogovorCBox.FormattingEnabled = true;
            this.viddogovorCBox.Location = new System.Drawing.Point(150, 141);
            this.viddogovorCBox.Name = "viddogovorCBox";
            this.viddogovorCBox.Size = new System.Drawing.Size(453, 26);
            this.viddogovorCBox.TabIndex = 6;
            // 
            // descriptionLbl
            // 
            this.descriptionLbl.AutoSize = true;
            this.descriptionLbl.Location = new System.Drawing.Point(10, 176);
            this.descriptionLbl.Name = "descriptionLbl";
            this.descriptionLbl.Size = new System.Drawing.Size(94, 18);
            this.descriptionLbl.TabIndex = 0;
            this.descriptionLbl.Text = "Примечания";
            // 
            // descriptionTxtBox
            // 
            this.descriptionTxtBox.Location = new System.Drawing.Point(150, 173);
            this.descriptionTxtBox.Name = "descriptionTxtBox";
            this.descriptionTxtBox.Size = new System.Drawing.Size(453, 24);
            this.descriptionTxtBox.TabIndex = 7;
            // 
            // NalognakladAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 564);
            this.Name = "NalognakladAddEditForm";
            this.Text = "Редактирование : Налоговая накладная";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
