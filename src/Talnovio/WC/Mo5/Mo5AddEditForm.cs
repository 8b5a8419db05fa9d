/*
 * Provides the master-detail editing form for an MO5 record and its MO5DET lines, along with the
 * form for editing one line, the SQL-text class for MO5DET and the MO5 filter model. The main form
 * loads the lines for the master id into a detail data model. It can also rebuild those lines from
 * a journal query and print a report. A rebuild runs in a fixed order: the user confirms, all
 * MO5DET rows for the master id are deleted in one transaction, and only after that commit is the
 * query read, with one line inserted per result row. One MO5FilterModel instance is shared by both
 * jobs: it holds ISCREATEOPERATION=YES for the rebuild query and is refilled with print criteria
 * only while a report is built.
 */
namespace Talnovio.WC.Mo5
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Talnovio.DataModels;
    using Talnovio.forMasterDetailTableBaseForm;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.SimpleReport;
    using Talnovio.WC.Reports.SourceFinMO5;
    using DateTextBox;

    using FirebirdSql.Data.FirebirdClient;

    using PerpetuumSoft.Reporting.Components;

    /// <summary>
    /// The mo 5 add edit form.
    /// </summary>
    public class Mo5AddEditForm : ForEditDetailForm
    {
        /// <summary>
        /// Built in the constructor over filterModel, reportManager and reportDataSet; doReportWork
        /// gives it the current filter and shows it.
        /// </summary>
        private ReportMO5 report;

        /// <summary>
        /// Shared by the rebuild query in doTemplateAction and by the report. Between prints it
        /// holds only the ISCREATEOPERATION=YES entry.
        /// </summary>
        private MO5FilterModel filterModel;

        private Label aboutLbl;

        private TextBox aboutTxtBox;

        /// <summary>
        /// Document date typed by the user; cretePeriodForCalcInfo takes its TextValue as CALCDATE
        /// only when it parses as a date.
        /// </summary>
        private DateTextBox datemo5DTxtBox;

        private Label datemo5DLbl;

        /// <summary>
        /// Holds frep as its single report slot and is passed to ReportMO5; both are owned by the
        /// components container.
        /// </summary>
        private ReportManager reportManager;

        private FileReportSlot frep;

        /// <summary>
        /// Created in InitializeComponent and handed to ReportMO5 in the constructor, so
        /// InitializeComponent has to run before the report is built.
        /// </summary>
        public System.Data.DataSet reportDataSet;

        private Button btnCreateMo5Auto;

        /// <summary>
        /// Result of the last deleteCurrentMO5Detail call: set false before the delete and true
        /// only after the commit. btnCreateMo5Auto_Click reads it to decide whether to regenerate
        /// lines.
        /// </summary>
        private bool mo5DetailDeleted;

        /// <summary>
        /// The insert row in detail data set.
        /// </summary>
        /// <param name="id_mo5">
        /// The id_mo 5.
        /// </param>
        /// <param name="id_snu">
        /// The id_snu.
        /// </param>
        /// <param name="id_kekv">
        /// The id_kekv.
        /// </param>
        /// <param name="codekekv">
        /// The codekekv.
        /// </param>
        /// <param name="ID_SOURCE">
        /// The id_source.
        /// </param>
        /// <param name="NAMESOURCE">
        /// The namesource.
        /// </param>
        /// <param name="ID_HOSOPERATION">
        /// The id_hosoperation.
        /// </param>
        /// <param name="BSD">
        /// The bsd.
        /// </param>
        /// <param name="BSK">
        /// The bsk.
        /// </param>
        /// <param name="NMO5DET">
        /// The nmo 5 det.
        /// </param>
        /// <param name="S">
        /// The s.
        /// </param>
        /// <param name="nameop">
        /// The nameop.
        /// </param>
        private void insertRowInDetailDataSet(
            string id_mo5, 
            string id_snu, 
            string id_kekv, 
            string codekekv, 
            string ID_SOURCE, 
            string NAMESOURCE, 
            string ID_HOSOPERATION, 
            string BSD, 
            string BSK, 
            int NMO5DET, 
            double S, 
            string nameop)
        {
            // Adds one MO5DET line and writes it at once. An empty row is inserted and every
            // column is filled from the arguments. Then UpdateData(INSERT) and ApplyChanges run
            // for this single row, so each call is its own insert. The model id is set to this
            // form's hash code before each insert.
            detailDataModel.setDataModelId(this.GetHashCode().ToString());
            // InsertEmptyRow returns the index of the new row, and getRow uses that index to reach
            // the row for filling.
            int i = detailDataModel.InsertEmptyRow();
            DataRow curRow = detailDataModel.getRow(i);

            curRow["ID_MO5"] = id_mo5;
            curRow["ID_SNU"] = id_snu;
            curRow["ID_KEKV"] = id_kekv;
            curRow["CODEKEKV"] = codekekv;
            curRow["ID_SOURCE"] = ID_SOURCE;
            // doTemplateAction always passes an empty string for this column.
            curRow["namesource"] = NAMESOURCE;
            curRow["ID_HOSOPERATION"] = ID_HOSOPERATION;
            curRow["BSD"] = BSD;
            curRow["BSK"] = BSK;
            curRow["NMO5DET"] = NMO5DET;
            curRow["S"] = S;
            curRow["ABOUTOPERATION"] = nameop;

            detailDataModel.UpdateData(UpdateType.INSERT);
            detailDataModel.ApplyChanges();
        }

        /// <summary>
        /// The do template action.
        /// </summary>
        protected override void doTemplateAction()
        {
            // Generates the detail lines. It builds the journal SQL from filterModel with the true
            // flag, reads it on a fresh connection, and inserts one MO5DET line per result row
            // under the current master id. At this point the filter holds the YES entry set by the
            // constructor or restored by doReportWork.
            ParamValues prms = new ParamValues();
            ArrayList exceptionsArray = new ArrayList();
            FbConnection fbConnection = new FbConnection();
            // The connection from new FbConnection() is replaced at once by one taken from the
            // connection manager.
            fbConnection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref exceptionsArray);

            System.Text.StringBuilder bStr = ReportSourceFinMO5.createSqlTextForJournalCalcInfo(filterModel, true);

            FbDataReader dr;
            // configReaderForSelect returns true on success, so isEr is true on failure. In that
            // case no line is inserted and only the connection is closed.
            bool isEr = !DataModel.configReaderForSelect(
                fbConnection, bStr.ToString(), ref prms, out dr);
            if (!isEr)
            {
                string idMo5 = detailDataModel.IdMainTable;
                // Numbering starts at 1 because nMo5Det is incremented before the first insert;
                // three result rows get NMO5DET 1, 2 and 3.
                int nMo5Det = 0;
                int MAXLENGTHABOUTOPERATION = 30;
                while (dr.Read())
                {
                    nMo5Det++;
                    // The third argument of getValue is the value this column gets by default:
                    // "-1" for ids, an empty string for codes and text, and "0" for the sum.
                    string id_snu = DefaultSqlTxts.getValue(dr, "ID_SNU", "-1");
                    string id_kekv = DefaultSqlTxts.getValue(dr, "ID_KEKV", "-1");
                    string codekekv = DefaultSqlTxts.getValue(dr, "CODEKEKV", "");
                    string id_source = DefaultSqlTxts.getValue(dr, "id_sourcefinance", "-1");
                    string namesource = "";

                    string id_hosopertation = DefaultSqlTxts.getValue(dr, "ID_HOSOPERATIONS", "-1");
                    // Accounts are stored as account/subaccount, so BSD 23 with BSDSUB 1 gives
                    // "23/1". An empty subaccount still leaves the slash, as in "23/".
                    string bsd = DefaultSqlTxts.getValue(dr, "BSD", "") + "/" + DefaultSqlTxts.getValue(dr, "BSDSUB", "");
                    string bsk = DefaultSqlTxts.getValue(dr, "BSK", "") + "/" + DefaultSqlTxts.getValue(dr, "BSKSUB", "");
                    string nameop = DefaultSqlTxts.getValue(dr, "NAMEOP", "");
                    // Names are cut to 30 - 5 = 25 characters. A 40-character name keeps its first
                    // 25, and a 24-character name stays whole.
                    if (nameop.Length >= MAXLENGTHABOUTOPERATION - 5)
                    {
                        nameop = nameop.Substring(0, MAXLENGTHABOUTOPERATION - 5);
                    }

                    string summaItog = DefaultSqlTxts.getValue(dr, "Nachsum", "0");
                    double summ;
                    // If Nachsum does not parse under the current culture, TryParse leaves summ at
                    // 0, and the line is still inserted with a zero sum.
                    double.TryParse(summaItog, out summ);

                    insertRowInDetailDataSet(idMo5, id_snu, id_kekv, codekekv, id_source, namesource, id_hosopertation, bsd, bsk, nMo5Det, summ, nameop);
                }

                dr.Close();
            }

            // The connection is closed and its pool cleared whether the query succeeded or not.
            fbConnection.Close();
            FbConnection.ClearPool(fbConnection);
        }

        /// <summary>
        /// The delete current mo 5 detail.
        /// </summary>
        private void deleteCurrentMO5Detail()
        {
            // Removes every MO5DET line of the current master id in its own transaction on a fresh
            // connection. It then reloads the detail model, so after either outcome the model
            // shows what is stored.
            ParamValues prms = new ParamValues();
            // The master id is bound to @ID_MO5 as an INTEGER parameter.
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, detailDataModel.IdMainTable);
            prms.Add("ID_MO5", pvi);
            ArrayList exceptionsArray = new ArrayList();
            FbConnection fbConnection = new FbConnection();
            fbConnection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref exceptionsArray);
            string updText = " delete from MO5DET where ID_MO5 = @ID_MO5 ";
            fbConnection.Open();
            FbTransaction fbTransaction = fbConnection.BeginTransaction();
            // The delete is committed only when executeModifySql returns true. Otherwise
            // executeModifySql has already rolled the transaction back, the lines stay, and the
            // user is told.
            this.mo5DetailDeleted = false;
            if (DataModel.executeModifySql(ref fbConnection, ref fbTransaction, updText.ToString(), ref prms))
            {
                fbTransaction.Commit();
                this.mo5DetailDeleted = true;
            }
            else
            {
                MessageBox.Show("Не удалось удалить строки ордера.", "Ошибка.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            fbConnection.Close();
            FbConnection.ClearPool(fbConnection);
            detailDataModel.reLoadData();
        }

        /// <summary>
        /// The set config columns.
        /// </summary>
        protected override void setConfigColumns()
        {
            // Keeps the base column setup unchanged.
            base.setConfigColumns();
        }

        /// <summary>
        /// The btn create mo 5 auto_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnCreateMo5Auto_Click(object sender, EventArgs e)
        {
            // Regenerating discards every manual change to the lines, so it goes ahead only on
            // Yes; No leaves the lines as they are.
            DialogResult dr = MessageBox.Show("Данные будут получены занового на основании отчета 'Предварительный Мемориальный Ордер № 5'.Все корректировки будут отменены.", "Внимание.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                this.deleteCurrentMO5Detail();
                // Generation runs only after a committed delete, so a failed delete never leads to
                // new lines being added next to the old ones. configDbGrid then lays out the grid
                // over the regenerated lines.
                if (this.mo5DetailDeleted)
                {
                    this.doTemplateAction();
                    this.configDbGrid();
                }
            }
        }

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Mo5AddEditForm"/> class.
        /// </summary>
        public Mo5AddEditForm()
        {
            // Builds only the controls. filterModel, report and the detail model stay unset; the
            // data-driven constructor sets them.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Mo5AddEditForm"/> class.
        /// </summary>
        /// <param name="dm">
        /// The dm.
        /// </param>
        /// <param name="activeRow">
        /// The active row.
        /// </param>
        /// <param name="mCoordSys">
        /// The m coord sys.
        /// </param>
        /// <param name="idMasterTable">
        /// The id master table.
        /// </param>
        /// <param name="onlyAdd">
        /// The only add.
        /// </param>
        public Mo5AddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            // components is reset before InitializeComponent, which assigns a new container that
            // owns reportManager and frep.
            components = null;
            InitializeComponent();

            activeRowMainTable = activeRow;
            ArrayList exceptionsArray = new ArrayList();
            SqlTxts sqlTxt = new Mo5detSqlTxts(mCoordSys.getManagerConnectionSystem(), "MO5DET");
            Talnovio.ManagerAutorisation.AutorisationSystem autSys = dataModel.getAutorisationSystem();
            // Binds the master controls to the active main row; this runs before detailDataModel
            // is assigned below.
            this.setFillingAddEditingProperies(activeRow);

            // Links MO5DET rows to the master through ID_MO5 = idMasterTable. The model gets a
            // connection of its own, apart from the ones doTemplateAction and
            // deleteCurrentMO5Detail open.
            detailDataModel = new DataModel(
                "ID_MO5",
                idMasterTable,
                "MO5DET",
                sqlTxt,
                mCoordSys.getManagerConnectionSystem().getNewConnection(ref exceptionsArray),
                ref autSys);
            detailDataModel.loadData();

            formManager = new FormManager(this, this.getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.PRINTED);

            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        
            filterModel = new MO5FilterModel();
            // Seeds the shared filter with ISCREATEOPERATION=YES, the entry doTemplateAction
            // passes on to createSqlTextForJournalCalcInfo.
            ColumValueFilterInfo cvfi = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cvfi.Value = "YES";
            filterModel.Add(cvfi);
            // ReportMO5 receives the shared filter, the report file name, and the reportManager
            // and reportDataSet that InitializeComponent created.
            report = new ReportMO5(mCoordSys.getManagerConnectionSystem(), filterModel, "MO5.rst", this.reportManager, "REPORTDATASET", this.reportDataSet, this);
     
        }

        /// <summary>
        /// The do print action.
        /// </summary>
        protected override void doPrintAction()
        {
            // Runs the base print step first, then builds and shows the MO5 report.
            base.doPrintAction();
            this.doReportWork();
        }


        /// <summary>
        /// The do report work.
        /// </summary>
        public void doReportWork()
        {
            // Clearing before binding keeps repeated prints from stacking duplicate filter
            // entries. Afterwards the shared filter model is reset to the generation entry once
            // the report is done.
            this.clearFilter();
            this.bindingComponentToFilterModel();
            this.report.setFilter(filterModel);
            // The report reads the print entries bound just above; the clear that follows comes
            // after it, so the report still sees the ID_MO5 and date entries.
            this.report.createAndShowReport();
            this.clearFilter();
            ColumValueFilterInfo cvfi = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cvfi.Value = "YES";
            filterModel.Add(cvfi);
        }

        /// <summary>
        /// The clear filter.
        /// </summary>
        public void clearFilter()
        {
            // Empties the shared filter, including the ISCREATEOPERATION entry, so callers must
            // add back the entries they need afterwards.
            this.filterModel.Clear();
        }

        /// <summary>
        /// The binding component to filter model.
        /// </summary>
        public void bindingComponentToFilterModel()
        {
            // Appends the print criteria to the filter: ISCREATEOPERATION=NO, the period flag, the
            // calculation date and the current master id as ID_MO5. It only appends, so the result
            // is correct only when the filter starts empty, as doReportWork arranges.
            ColumValueFilterInfo cvfi = new ColumValueFilterInfo("ISCREATEOPERATION", "VARCHAR", 10);
            cvfi.Value = "NO";
            filterModel.Add(cvfi);
            string isPredPeriodCalcValue;
            string calcDateValue;

            // Both values come from cretePeriodForCalcInfo, which falls back to a stored date when
            // the date box cannot be used.
            this.cretePeriodForCalcInfo(out isPredPeriodCalcValue, out calcDateValue);


            cvfi = new ColumValueFilterInfo("ISPREDPERIODCALC", "VARCHAR", 10);
            cvfi.Value = isPredPeriodCalcValue;
            filterModel.Add(cvfi);

            cvfi = new ColumValueFilterInfo("CALCDATE", "VARCHAR", 10);
            cvfi.Value = calcDateValue;
            filterModel.Add(cvfi);

            cvfi = new ColumValueFilterInfo("ID_MO5", "VARCHAR", 100);
            cvfi.Value = this.detailDataModel.IdMainTable;
            filterModel.Add(cvfi);

        }


        /// <summary>
        /// Yields ISPREDPERIODCALC, always "NO" here, and CALCDATE. The date box text is used when
        /// it parses as a date. If it is empty or, for example, "abc", the DCURDATECALCZP value of
        /// the selected row in the CURDATECALCZP model is used instead, turned into text with
        /// ToString.
        /// </summary>
        private void cretePeriodForCalcInfo(out string isPredPeriodCalcValue, out string calcDateValue)
        {
            isPredPeriodCalcValue = "NO";
            calcDateValue = this.datemo5DTxtBox.TextValue;
            DateTime dt;

            if (string.IsNullOrEmpty(calcDateValue) || !DateTime.TryParse(calcDateValue, out dt))
            {
                DataModel dmCurDateCalcZP = this.getDataModelForTable("CURDATECALCZP");
                calcDateValue = dmCurDateCalcZP.getSelectedRow()["DCURDATECALCZP"].ToString();
            }
        }

        /// <summary>
        /// The create filter form.
        /// </summary>
        /// <param name="dm">
        /// The dm.
        /// </param>
        /// <param name="dgv">
        /// The dgv.
        /// </param>
        /// <param name="mcs">
        /// The mcs.
        /// </param>
        /// <returns>
        /// The System.Windows.Forms.Form.
        /// </returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model in a DefaultGridFilterModel and sets it on
            // dm before the filter form is created over that dm and grid.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// The set filling add editing properies.
        /// </summary>
        /// <param name="activeRow">
        /// The active row.
        /// </param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // The base setup runs first, then the link lists, the filling properties, and finally
            // binding the controls to the active row.
            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            setFillingProperties();
            this.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// The create add form.
        /// </summary>
        /// <param name="dataModel">
        /// The data model.
        /// </param>
        /// <param name="numRow">
        /// The num row.
        /// </param>
        /// <returns>
        /// The Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm.
        /// </returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Adding a detail line opens the single-line form on the given row of the model passed
            // in.
            return new Mo5detAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        /// <summary>
        /// The get working data model.
        /// </summary>
        /// <returns>
        /// The Talnovio.DataModels.DataModel.
        /// </returns>
        protected override DataModel getWorkingDataModel()
        {
            // Base grid operations act on the MO5DET detail model, not on the master model.
            return detailDataModel;
        }

        /// <summary>
        /// The fill array links.
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Loads this form's link lists from the database through the base helper.
            fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns reportManager and frep, before the base
            // releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.datemo5DTxtBox = new global::DateTextBox.DateTextBox();
            this.datemo5DLbl = new System.Windows.Forms.Label();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.frep = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.btnCreateMo5Auto = new System.Windows.Forms.Button();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // printBtn
            // 
            this.printBtn.Visible = true;
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.btnCreateMo5Auto);
            this.splitter.Panel1.Controls.Add(this.aboutLbl);
            this.splitter.Panel1.Controls.Add(this.aboutTxtBox);
            this.splitter.Panel1.Controls.Add(this.datemo5DTxtBox);
            this.splitter.Panel1.Controls.Add(this.datemo5DLbl);
            this.splitter.Panel1Collapsed = false;
            this.splitter.SplitterDistance = 62;
            // 
            // aboutLbl
            // 
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(12, 34);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutLbl.TabIndex = 67;
            this.aboutLbl.Text = "Примечания";
            // 
            // aboutTxtBox
            // 
            this.aboutTxtBox.Location = new System.Drawing.Point(136, 31);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(797, 24);
            this.aboutTxtBox.TabIndex = 66;
            // 
            // datemo5DTxtBox
            // 
            this.datemo5DTxtBox.AutoSize = true;
            this.datemo5DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.datemo5DTxtBox.Location = new System.Drawing.Point(132, -1);
            this.datemo5DTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datemo5DTxtBox.Name = "datemo5DTxtBox";
            this.datemo5DTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datemo5DTxtBox.TabIndex = 65;
            this.datemo5DTxtBox.TextValue = "";
            // 
            // datemo5DLbl
            // 
            this.datemo5DLbl.AutoSize = true;
            this.datemo5DLbl.Location = new System.Drawing.Point(12, 7);
            this.datemo5DLbl.Name = "datemo5DLbl";
            this.datemo5DLbl.Size = new System.Drawing.Size(122, 18);
            this.datemo5DLbl.TabIndex = 64;
            this.datemo5DLbl.Text = "Дата документа";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.frep});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REPORT_REGISTRATION_KEY}";
            // 
            // frep
            // 
            this.frep.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\MO5.rst";
            this.frep.ReportName = "";
            this.frep.StyleSheet = null;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "repDS";
            // 
            // btnCreateMo5Auto
            // 
            this.btnCreateMo5Auto.Font = new System.Drawing.Font("Lucida Console", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCreateMo5Auto.Location = new System.Drawing.Point(577, 5);
            this.btnCreateMo5Auto.Name = "btnCreateMo5Auto";
            this.btnCreateMo5Auto.Size = new System.Drawing.Size(356, 23);
            this.btnCreateMo5Auto.TabIndex = 68;
            this.btnCreateMo5Auto.Text = "Сформировать на основании  Предварительных данных";
            this.btnCreateMo5Auto.UseVisualStyleBackColor = true;
            this.btnCreateMo5Auto.Click += new System.EventHandler(this.btnCreateMo5Auto_Click);
            // 
            // Mo5AddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 515);
            this.Name = "Mo5AddEditForm";
            this.Text = "Редактирование : MO 5";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    #region формы и модели
    /// <summary>
    /// The mo 5det add edit form.
    /// </summary>
    public class Mo5detAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Editors for a single MO5DET line; the control names match its columns, such as NMO5DET,
        /// S, CODEKEKV and ABOUTOPERATION.
        /// </summary>
        private TextBox typemo5detTxtBox;

        private Label typemo5detLbl;

        private TextBox sTxtBox;

        private Label sLbl;

        private ComboBox codesnuCBox;

        private Label codesnuLbl;

        private ComboBox namehosoperationCBox;

        private Label namehosoperationLbl;

        private ComboBox codekekvCBox;

        private Label codekekvLbl;

        private ComboBox namesourceCBox;

        private Label namesourceLbl;

        private TextBox nmo5detTxtBox;

        private Label nmo5detLbl;

        private TextBox aboutoperationTxtBox;

        private Label aboutoperationLbl;

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Mo5detAddEditForm"/> class.
        /// </summary>
        public Mo5detAddEditForm()
        {
            // Builds only the controls, with no data model or row behind them.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Mo5detAddEditForm"/> class.
        /// </summary>
        /// <param name="dm">
        /// The dm.
        /// </param>
        /// <param name="activeRow">
        /// The active row.
        /// </param>
        /// <param name="mCoordSys">
        /// The m coord sys.
        /// </param>
        public Mo5detAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Controls are created before filling, so the binding to activeRow below has controls
            // to fill.
            InitializeComponent();
            this.setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// The set filling add editing properies.
        /// </summary>
        /// <param name="activeRow">
        /// The active row.
        /// </param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Follows the same order as the master form: base setup, link lists, filling
            // properties, then binding to the active row.
            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            setFillingProperties();
            this.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// The fill array links.
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Loads the link lists for this form's controls from the database through the base
            // helper.
            fillArrayLinksFromDB(this);
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when present, then lets the base release the
            // remaining resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nmo5detTxtBox = new System.Windows.Forms.TextBox();
            this.nmo5detLbl = new System.Windows.Forms.Label();
            this.namesourceLbl = new System.Windows.Forms.Label();
            this.namesourceCBox = new System.Windows.Forms.ComboBox();
            this.codekekvCBox = new System.Windows.Forms.ComboBox();
            this.codekekvLbl = new System.Windows.Forms.Label();
            this.namehosoperationCBox = new System.Windows.Forms.ComboBox();
            this.namehosoperationLbl = new System.Windows.Forms.Label();
            this.codesnuCBox = new System.Windows.Forms.ComboBox();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.sTxtBox = new System.Windows.Forms.TextBox();
            this.sLbl = new System.Windows.Forms.Label();
            this.typemo5detTxtBox = new System.Windows.Forms.TextBox();
            this.typemo5detLbl = new System.Windows.Forms.Label();
            this.aboutoperationTxtBox = new System.Windows.Forms.TextBox();
            this.aboutoperationLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.aboutoperationTxtBox);
            this.dataPanel.Controls.Add(this.aboutoperationLbl);
            this.dataPanel.Controls.Add(this.typemo5detTxtBox);
            this.dataPanel.Controls.Add(this.typemo5detLbl);
            this.dataPanel.Controls.Add(this.sTxtBox);
            this.dataPanel.Controls.Add(this.sLbl);
            this.dataPanel.Controls.Add(this.codesnuCBox);
            this.dataPanel.Controls.Add(this.codesnuLbl);
            this.dataPanel.Controls.Add(this.namehosoperationCBox);
            this.dataPanel.Controls.Add(this.namehosoperationLbl);
            this.dataPanel.Controls.Add(this.codekekvCBox);
            this.dataPanel.Controls.Add(this.codekekvLbl);
            this.dataPanel.Controls.Add(this.namesourceCBox);
            this.dataPanel.Controls.Add(this.namesourceLbl);
            this.dataPanel.Controls.Add(this.nmo5detTxtBox);
            this.dataPanel.Controls.Add(this.nmo5detLbl);
            // 
            // nmo5detTxtBox
            // 
            this.nmo5detTxtBox.Location = new System.Drawing.Point(98, 6);
            this.nmo5detTxtBox.Name = "nmo5detTxtBox";
            this.nmo5detTxtBox.Size = new System.Drawing.Size(65, 24);
            this.nmo5detTxtBox.TabIndex = 4;
            // 
            // nmo5detLbl
            // 
            this.nmo5detLbl.AutoSize = true;
            this.nmo5detLbl.Location = new System.Drawing.Point(12, 9);
            this.nmo5detLbl.Name = "nmo5detLbl";
            this.nmo5detLbl.Size = new System.Drawing.Size(23, 18);
            this.nmo5detLbl.TabIndex = 3;
            this.nmo5detLbl.Text = "№";
            // 
            // namesourceLbl
            // 
            this.namesourceLbl.AutoSize = true;
            this.namesourceLbl.Location = new System.Drawing.Point(12, 34);
            this.namesourceLbl.Name = "namesourceLbl";
            this.namesourceLbl.Size = new System.Drawing.Size(75, 18);
            this.namesourceLbl.TabIndex = 5;
            this.namesourceLbl.Text = "Ист. фин.";
            // 
            // namesourceCBox
            // 
            this.namesourceCBox.FormattingEnabled = true;
            this.namesourceCBox.Location = new System.Drawing.Point(98, 31);
            this.namesourceCBox.Name = "namesourceCBox";
            this.namesourceCBox.Size = new System.Drawing.Size(415, 26);
            this.namesourceCBox.TabIndex = 6;
            // 
            // codekekvCBox
            // 
            this.codekekvCBox.FormattingEnabled = true;
            this.codekekvCBox.Location = new System.Drawing.Point(98, 58);
            this.codekekvCBox.Name = "codekekvCBox";
            this.codekekvCBox.Size = new System.Drawing.Size(91, 26);
            this.codekekvCBox.TabIndex = 8;
            // 
            // codekekvLbl
            // 
            this.codekekvLbl.AutoSize = true;
            this.codekekvLbl.Location = new System.Drawing.Point(12, 61);
            this.codekekvLbl.Name = "codekekvLbl";
            this.codekekvLbl.Size = new System.Drawing.Size(48, 18);
            this.codekekvLbl.TabIndex = 7;
            this.codekekvLbl.Text = "КЕКВ";
            // 
            // namehosoperationCBox
            // 
            this.namehosoperationCBox.FormattingEnabled = true;
            this.namehosoperationCBox.Location = new System.Drawing.Point(98, 85);
            this.namehosoperationCBox.Name = "namehosoperationCBox";
            this.namehosoperationCBox.Size = new System.Drawing.Size(415, 26);
            this.namehosoperationCBox.TabIndex = 10;
            // 
            // namehosoperationLbl
            // 
            this.namehosoperationLbl.AutoSize = true;
            this.namehosoperationLbl.Location = new System.Drawing.Point(12, 88);
            this.namehosoperationLbl.Name = "namehosoperationLbl";
            this.namehosoperationLbl.Size = new System.Drawing.Size(80, 18);
            this.namehosoperationLbl.TabIndex = 9;
            this.namehosoperationLbl.Text = "Хоз. опер.";
            // 
            // codesnuCBox
            // 
            this.codesnuCBox.FormattingEnabled = true;
            this.codesnuCBox.Location = new System.Drawing.Point(98, 112);
            this.codesnuCBox.Name = "codesnuCBox";
            this.codesnuCBox.Size = new System.Drawing.Size(91, 26);
            this.codesnuCBox.TabIndex = 12;
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(12, 115);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Size = new System.Drawing.Size(61, 18);
            this.codesnuLbl.TabIndex = 11;
            this.codesnuLbl.Text = "Код НУ";
            // 
            // sTxtBox
            // 
            this.sTxtBox.Location = new System.Drawing.Point(98, 139);
            this.sTxtBox.Name = "sTxtBox";
            this.sTxtBox.Size = new System.Drawing.Size(65, 24);
            this.sTxtBox.TabIndex = 14;
            // 
            // sLbl
            // 
            this.sLbl.AutoSize = true;
            this.sLbl.Location = new System.Drawing.Point(12, 142);
            this.sLbl.Name = "sLbl";
            this.sLbl.Size = new System.Drawing.Size(56, 18);
            this.sLbl.TabIndex = 13;
            this.sLbl.Text = "Сумма";
            // 
            // typemo5detTxtBox
            // 
            this.typemo5detTxtBox.Location = new System.Drawing.Point(98, 189);
            this.typemo5detTxtBox.Name = "typemo5detTxtBox";
            this.typemo5detTxtBox.Size = new System.Drawing.Size(65, 24);
            this.typemo5detTxtBox.TabIndex = 16;
            // 
            // typemo5detLbl
            // 
            this.typemo5detLbl.AutoSize = true;
            this.typemo5detLbl.Location = new System.Drawing.Point(12, 192);
            this.typemo5detLbl.Name = "typemo5detLbl";
            this.typemo5detLbl.Size = new System.Drawing.Size(33, 18);
            this.typemo5detLbl.TabIndex = 15;
            this.typemo5detLbl.Text = "Тип";
            // 
            // aboutoperationTxtBox
            // 
            this.aboutoperationTxtBox.Location = new System.Drawing.Point(98, 164);
            this.aboutoperationTxtBox.Name = "aboutoperationTxtBox";
            this.aboutoperationTxtBox.Size = new System.Drawing.Size(415, 24);
            this.aboutoperationTxtBox.TabIndex = 18;
            // 
            // aboutoperationLbl
            // 
            this.aboutoperationLbl.AutoSize = true;
            this.aboutoperationLbl.Location = new System.Drawing.Point(12, 167);
            this.aboutoperationLbl.Name = "aboutoperationLbl";
            this.aboutoperationLbl.Size = new System.Drawing.Size(76, 18);
            this.aboutoperationLbl.TabIndex = 17;
            this.aboutoperationLbl.Text = "Операция";
            this.aboutoperationLbl.Click += new System.EventHandler(this.label1_Click);
            // 
            // Mo5detAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 292);
            this.Name = "Mo5detAddEditForm";
            this.Text = "Редактирование : Запись МО 5";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// The mo 5det sql txts.
    /// </summary>
    internal class Mo5detSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Mo5detSqlTxts"/> class.
        /// </summary>
        /// <param name="mcs">
        /// The mcs.
        /// </param>
        /// <param name="nameTable">
        /// The name table.
        /// </param>
        public Mo5detSqlTxts(ManagerConnection.ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        }
    }

    /// <summary>
    /// The mo 5 filter model.
    /// </summary>
    public class MO5FilterModel : DefaultFilterModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MO5FilterModel"/> class.
        /// </summary>
        public MO5FilterModel()
            : base()
        {
        }
    }
    #endregion
}
