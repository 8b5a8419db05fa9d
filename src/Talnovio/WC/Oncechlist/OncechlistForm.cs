/*
 * Shows the ONCECHLIST table as an editable list with a filter panel and a print action.
 * createWindow builds an OncechlistSqlTxts and a DataModel for that table, and the main
 * constructor then binds the department and code combos and empties every filter input. Apply
 * turns the filled inputs into bracketed clauses joined with " and " and passes that string to
 * ForOneTableViewFilterBaseForm.applyFilter. Clear passes an empty string the same way. Both
 * install a fresh filter model first, then reapply the column settings and set the model's Filtred
 * flag. Printing copies the rows the view currently shows into reportDataSet, keeps the grid's
 * sort, and renders oncesnulists.rst.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using Talnovio.SystemFunctions;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.Oncechlist
{
    public class OncechlistForm: ForOneTableViewEditListBaseForm
    {
        #region PublicFields and Const
        /// <summary>
        /// Название таблицы
        /// </summary>
        public static string ONCECHLIST = "ONCECHLIST";
        #endregion
        #region актуальные Override DefaultGridForm+ForOneTableViewBaseForm 
        /// <summary>
        /// Tells the base form that the delete action may run; it returns true in every state and
        /// for every row.
        /// </summary>
        protected override bool canDelActionExecute()
        {
            return true;
        }
        #endregion
        #region Construct 
        public OncechlistForm() 
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// основной
        /// </summary>
        /// <param name="model"></param>
        /// <param name="state"></param>
        /// <param name="manCoordinationSys"></param>
        public OncechlistForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Moves the form manager into the PRINTED state before the combos are bound.
            formManager.changeState(FormManagerStates.PRINTED);
            // InitializeComponent sets both combos to DropDownList, so these lines must run after
            // it. They switch the combos to editable DropDown boxes that suggest matching list
            // items while the user types.
            this.cbDep.DropDownStyle = ComboBoxStyle.DropDown;
            this.cbDep.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbDep.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.codesnuCBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.codesnuCBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.codesnuCBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.fillDepCbox();
        }
        /// <summary>
        /// Loads DEPARTMANTS and SNU through openSelectFunctions and binds each table to its combo.
        /// NAMEDEP and CODESNU are the displayed columns, and ID_DEPARTMANTS and ID_SNU are the
        /// values.
        /// </summary>
        private void fillDepCbox()
        {
            DataModel dmDepartmants;
            DataTable tb;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "DEPARTMANTS", out dmDepartmants, out tb);
            DefaultIAddEditRelease.setDataSourceToCBox(ref this.cbDep, "NAMEDEP", "ID_DEPARTMANTS", dmDepartmants, tb);

            DataModel dmSNU;
            DataTable snuTB;
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "SNU", out dmSNU, out snuTB);
            DefaultIAddEditRelease.setDataSourceToCBox(ref this.codesnuCBox, "CODESNU", "ID_SNU", dmSNU, snuTB);

            // Binding can leave the first row selected, so the inputs are cleared afterwards.
            // Otherwise Apply could filter by a department or code the user never chose.
            clearCBoxText();
        }
        /// <summary>
        /// Empties all four filter inputs. For each combo it resets both Text and SelectedIndex,
        /// because an editable combo can hold typed text while no item is selected.
        /// </summary>
        private void clearCBoxText()
        {
            this.tbTabnum.Text = "";

            this.cbDep.Text = "";
            this.cbDep.SelectedIndex = -1;

            this.codesnuCBox.Text = "";
            this.codesnuCBox.SelectedIndex = -1;

            this.dateDTxtBox.TextValue = "";
        }
        #endregion
        #region  актуальные Override ForOneTableViewBaseForm + DefaultGridForm 
        /// <summary>
        /// Wraps the current filter model in a new DefaultGridFilterModel and installs it on the
        /// model before the filter form is built over the same model and grid.
        /// </summary>
        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, System.Windows.Forms.DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            DefaultGridFilterModel dgModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(dgModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        /// <summary>
        /// для класса OncechlistForm должен быть переопределен
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Only the ONCECHLIST table name produces a form; any other name returns null.
            if (param.nameTable == OncechlistForm.ONCECHLIST)
            {
                SqlTxts sql = new OncechlistSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dm = null;
                // The authorisation system is passed by ref together with the connection and the
                // table's SQL texts.
                dm = new DataModel(param.nameTable, sql, param.connection, ref param.autorisationSys);
                return new OncechlistForm(dm, param.formStates, param.manCoordSys);
            }
            else return null;
        }
        /// <summary>
        ///  для класса OncechlistForm должен быть переопределен
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="numRow"></param>
        /// <returns></returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Add and edit share one form type: it gets the same data model, the row number and
            // the coordination system.
            return new OncechlistAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
        #endregion

        /// <summary>
        /// Empties the inputs and applies an empty filter through the same steps Apply uses. It
        /// then clears Filtred on the model that is current after applyFilter. If that model is not
        /// a DefaultGridFilterModel, the flag is left untouched.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            clearCBoxText();

            string filter = "";
            DataGridView dgv = base.getCurWorkingDbGrid();
            DefaultGridFilterModel dgModel = new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());
            dataModel.setFilterModel(dgModel);
            ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv, filter);
            // Column settings are reapplied after every filter change, so the read-only marks set
            // in setConfigColumns are restored.
            this.setConfigColumns();

            DefaultGridFilterModel fModel = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
            if (fModel != null)
            {
                fModel.Filtred = false;
            }
        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            string id_depRow = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.cbDep, "ID_DEPARTMANTS");
            string tabnumRow = this.tbTabnum.Text;
            string nameDep = this.cbDep.Text;
            string id_snu = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.codesnuCBox, "ID_SNU");
            string nameSnu = this.codesnuCBox.Text;
            string dateRow = this.dateDTxtBox.TextValue;
            int id_d, tabnum, idSnu; DateTime date;

            string filter = null;
            List<string> filters = new List<string>();

            // Both the combo text and the value read for ID_DEPARTMANTS must be non-empty, and the
            // value must parse as a non-negative int. For example, the value "12" gives
            // "(ID_DEPARTMANTS=12)". Any failed check drops the clause without a message.
            if (!String.IsNullOrEmpty(nameDep) && !String.IsNullOrEmpty(id_depRow))
                if (Int32.TryParse(id_depRow, out id_d))
                    if (id_d >= 0)
                    {
                        filters.Add("(ID_DEPARTMANTS=" + id_depRow + ")");
                    }
            // The raw text is written into the clause, not the parsed number. "0045" passes the
            // check and gives "(TABNUMBER=0045)", while "-3" or "abc" add nothing.
            if (!String.IsNullOrEmpty(tabnumRow))
                if (Int32.TryParse(tabnumRow, out tabnum))
                    if (tabnum >= 0)
                    {
                        filters.Add("(TABNUMBER=" + tabnumRow + ")");
                    }
            if (!String.IsNullOrEmpty(nameSnu) && !String.IsNullOrEmpty(id_snu))
                if (Int32.TryParse(id_snu, out idSnu))
                    if (idSnu >= 0)
                    { 
                        filters.Add("(ID_SNU = " + id_snu+")"); 
                    }
            // The date is parsed and written back with ToShortDateString, both in the current
            // culture, and put inside quotes. The range check excludes the two extreme DateTime
            // values.
            if (!String.IsNullOrEmpty(dateRow))
                if (DateTime.TryParse(dateRow, out date))
                    if (date > DateTime.MinValue && date < DateTime.MaxValue)
                    {
                        filters.Add("(REGISTRDATE = '" + date.ToShortDateString() +"')");
                    }

            // The first clause starts the string and each later clause is appended after " and ".
            // Department 12 plus number 45 gives "(ID_DEPARTMANTS=12) and (TABNUMBER=45)".
            bool firstAdd = false;
            foreach (string f in filters)
            {
                if (firstAdd)
                {
                    filter += " and " + f;
                }
                else
                {
                    filter = f;
                    firstAdd = true;
                }
            }
            // With no usable input the filter stays null, nothing is applied, and any earlier
            // filter stays in force; only Clear removes it.
            if (!String.IsNullOrEmpty(filter))
            {
                DataGridView dgv = base.getCurWorkingDbGrid();
                DefaultGridFilterModel dgModel = new DefaultGridFilterModel(dataModel.getSqlTxts().getCurrentFilterModel());
                dataModel.setFilterModel(dgModel);
                ForOneTableViewFilterBaseForm.applyFilter(ref dataModel, ref dgv, filter);
                this.setConfigColumns();

                DefaultGridFilterModel fModel = dataModel.getSqlTxts().getCurrentFilterModel() as DefaultGridFilterModel;
                if (fModel != null)
                {
                    fModel.Filtred = true;
                }
            }
        }

        #region Config Columns
        /// <summary>
        /// After the base settings, makes each listed column read-only by name. Every named column
        /// must exist in the grid, because a missing name returns null from the indexer and the
        /// ReadOnly assignment then throws. Column reordering is also turned off.
        /// </summary>
        protected override void setConfigColumns()
        {
            base.setConfigColumns();
            DataGridView dgv = this.getWorkingDbGrid();
            //Код подразделения
            dgv.Columns["CODEDEP"].ReadOnly = true;
            //Наименование подразделения
            dgv.Columns["NAMEDEP"].ReadOnly = true;
            //Табельный номер
            dgv.Columns["TABNUMBER"].ReadOnly = true;
            //ФИО
            dgv.Columns["FIO"].ReadOnly = true;
            //Дата учета
            dgv.Columns["REGISTRDATE"].ReadOnly = true;
            //Код СНУ
            dgv.Columns["CODESNU"].ReadOnly = true;
            //Отработанные дни
            dgv.Columns["WORKDAYS"].ReadOnly = true;
            //Отработано часов
            dgv.Columns["WORKHOURS"].ReadOnly = true;
            //Код ист. фин.
            dgv.Columns["CODESOURCE"].ReadOnly = true;
            //Код КЕКВ
            dgv.Columns["CODEKEKV"].ReadOnly = true;
            //ФИО сотрудника в земельной комисии
            dgv.Columns["FIOREMITTEE"].ReadOnly = true;
            //Код хоз.операции
            dgv.Columns["NAMEHOSOPERATIONS"].ReadOnly = true;

            dgv.AllowUserToOrderColumns = false;
        }
        #endregion
        #region Report
        #region Report Class
        /// <summary>
        /// Adds no behaviour to its base and passes every constructor argument straight through.
        /// </summary>
        public class OnceListReport : DefaultSimpleReportForAllReadyFillOneTable
        {
            public OnceListReport(string repName, ReportManager reportManager, string nameDataSource, Object dataSource, Form ownerForm)
                : base(repName, reportManager, nameDataSource, dataSource, ownerForm)
            {
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds reportDataSet from the current view, then creates the report over
        /// oncesnulists.rst with the data source name "REPDS". prepareToRender is called before
        /// createAndShowReport.
        /// </summary>
        protected override void printAction()
        {
            createDataSet(ref reportDataSet);
            OnceListReport report = new OnceListReport("oncesnulists.rst", reportManager, "REPDS", reportDataSet,
                this);
            report.prepareToRender();
            report.createAndShowReport();
        }

        /// <summary>
        /// Replaces the data set's tables with one table. If the work view has a RowFilter, the
        /// rows matching it are imported into a clone that holds only the schema; otherwise the
        /// whole source table is copied. The grid's sort expression, when present, is then set on
        /// the copy's DefaultView.
        /// </summary>
        private void createDataSet(ref DataSet reportDataSet)
        {
            reportDataSet.Tables.Clear();
            DataTable tb = new DataTable();
            string rowFilter = getCurWorkingDataModel().getWorkView().RowFilter; // отфильтрованные строки (если были)
            if (!String.IsNullOrEmpty(rowFilter))
            {
                // Select uses the same DataTable expression syntax as the filter strings built by
                // Apply.
                DataRow[] dr = dataModel.getDataSource().Tables[dataModel.TableName].Select(rowFilter);
                tb = dataModel.getDataSource().Tables[dataModel.TableName].Clone(); // тоже фильтр только скопированная таблица

                foreach (DataRow r in dr)
                {
                    tb.ImportRow(r);
                }
            }
            else // нет отфильтрованных строк
            {
                tb = dataModel.getDataSource().Tables[dataModel.TableName].Copy();
            }
            reportDataSet.Tables.Add(tb);

            DataGridView dgv = getCurWorkingDbGrid();
            string sortCriterion = forOneTableViewBaseForm.getDBGridSortExpression(dgv);
            if (!String.IsNullOrEmpty(sortCriterion))
                reportDataSet.Tables[0].DefaultView.Sort = sortCriterion;
        }
        #endregion

        /// <summary>
        /// reportManager and fileReportSlot1 are created with this container, so disposing it
        /// releases them as well.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only when called with disposing true, then always hands
        /// over to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter panel in the top pane of the splitter and wires the two button
        /// handlers. The DropDownList style set here for both combos is replaced in the main
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbTabnum = new System.Windows.Forms.TextBox();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.lblTabnum = new System.Windows.Forms.Label();
            this.cbDep = new System.Windows.Forms.ComboBox();
            this.lblDep = new System.Windows.Forms.Label();
            this.dateLbl = new System.Windows.Forms.Label();
            this.dateDTxtBox = new DateTextBox.DateTextBox();
            this.codesnuCBox = new System.Windows.Forms.ComboBox();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportDataSet = new System.Data.DataSet();
            this.buttonsPanel.SuspendLayout();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 471);
            this.buttonsPanel.Size = new System.Drawing.Size(1004, 65);
            // 
            // splitter
            // 
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter.Panel1.Controls.Add(this.codesnuCBox);
            this.splitter.Panel1.Controls.Add(this.codesnuLbl);
            this.splitter.Panel1.Controls.Add(this.dateLbl);
            this.splitter.Panel1.Controls.Add(this.tbTabnum);
            this.splitter.Panel1.Controls.Add(this.btnClearFilter);
            this.splitter.Panel1.Controls.Add(this.btnApplyFilter);
            this.splitter.Panel1.Controls.Add(this.lblTabnum);
            this.splitter.Panel1.Controls.Add(this.cbDep);
            this.splitter.Panel1.Controls.Add(this.lblDep);
            this.splitter.Panel1.Controls.Add(this.dateDTxtBox);
            this.splitter.Panel1Collapsed = false;
            this.splitter.Size = new System.Drawing.Size(1004, 446);
            this.splitter.SplitterDistance = 61;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(863, 20);
            // 
            // tbTabnum
            // 
            this.tbTabnum.Location = new System.Drawing.Point(483, 5);
            this.tbTabnum.Name = "tbTabnum";
            this.tbTabnum.Size = new System.Drawing.Size(75, 24);
            this.tbTabnum.TabIndex = 18;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearFilter.Location = new System.Drawing.Point(912, 7);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(81, 23);
            this.btnClearFilter.TabIndex = 17;
            this.btnClearFilter.Text = "Очистить";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApplyFilter.Location = new System.Drawing.Point(784, 7);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(122, 23);
            this.btnApplyFilter.TabIndex = 16;
            this.btnApplyFilter.Text = "Задать фильтр";
            this.btnApplyFilter.UseVisualStyleBackColor = true;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // lblTabnum
            // 
            this.lblTabnum.AutoSize = true;
            this.lblTabnum.Location = new System.Drawing.Point(399, 8);
            this.lblTabnum.Name = "lblTabnum";
            this.lblTabnum.Size = new System.Drawing.Size(78, 18);
            this.lblTabnum.TabIndex = 15;
            this.lblTabnum.Text = "Табель №";
            // 
            // cbDep
            // 
            this.cbDep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbDep.FormattingEnabled = true;
            this.cbDep.Location = new System.Drawing.Point(133, 7);
            this.cbDep.Name = "cbDep";
            this.cbDep.Size = new System.Drawing.Size(260, 23);
            this.cbDep.TabIndex = 14;
            // 
            // lblDep
            // 
            this.lblDep.AutoSize = true;
            this.lblDep.Location = new System.Drawing.Point(8, 9);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(119, 18);
            this.lblDep.TabIndex = 13;
            this.lblDep.Text = "Подразделение";
            // 
            // dateLbl
            // 
            this.dateLbl.AutoSize = true;
            this.dateLbl.Location = new System.Drawing.Point(8, 34);
            this.dateLbl.Name = "dateLbl";
            this.dateLbl.Size = new System.Drawing.Size(85, 18);
            this.dateLbl.TabIndex = 19;
            this.dateLbl.Text = "Дата учета";
            // 
            // dateDTxtBox
            // 
            this.dateDTxtBox.AutoSize = true;
            this.dateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateDTxtBox.Location = new System.Drawing.Point(129, 26);
            this.dateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateDTxtBox.Name = "dateDTxtBox";
            this.dateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateDTxtBox.TabIndex = 20;
            this.dateDTxtBox.TextValue = "";
            // 
            // codesnuCBox
            // 
            this.codesnuCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codesnuCBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.codesnuCBox.FormattingEnabled = true;
            this.codesnuCBox.Location = new System.Drawing.Point(274, 32);
            this.codesnuCBox.Name = "codesnuCBox";
            this.codesnuCBox.Size = new System.Drawing.Size(119, 23);
            this.codesnuCBox.TabIndex = 22;
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(239, 34);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Size = new System.Drawing.Size(29, 18);
            this.codesnuLbl.TabIndex = 21;
            this.codesnuLbl.Text = "НУ";
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            this.reportManager.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            this.reportManager.StringRegKey = "{REPORT_REGISTRATION_KEY}";
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "D:\\_Project_27\\_Talnovio\\Repfiles\\WC\\oncesnulists.rst";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.StyleSheet = null;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "NewDataSet";
            // 
            // OncechlistForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 536);
            this.Name = "OncechlistForm";
            this.Text = "Редактирование списком Разовой части";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel1.PerformLayout();
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label dateLbl;
        private System.Windows.Forms.TextBox tbTabnum;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.Label lblTabnum;
        private System.Windows.Forms.ComboBox cbDep;
        private System.Windows.Forms.Label lblDep;
        private DateTextBox.DateTextBox dateDTxtBox;
        private System.Windows.Forms.ComboBox codesnuCBox;
        private System.Windows.Forms.Label codesnuLbl;
        /// <summary>
        /// Holds fileReportSlot1 as its only report slot and is passed to every OnceListReport that
        /// printAction creates.
        /// </summary>
        private ReportManager reportManager;
        private FileReportSlot fileReportSlot1;
        /// <summary>
        /// Refilled by createDataSet before each print.
        /// </summary>
        private DataSet reportDataSet;
    }
}
