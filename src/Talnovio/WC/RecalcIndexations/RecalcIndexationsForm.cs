/*
 * Recalculates the indexation of a chosen month for every employee of one department, or of all
 * departments, and lists the resulting journal items in a read-only grid. The constructor takes
 * the shared wage-calc data set and presets the month from the current calculation date. It also
 * fills the department list and ticks "all departments", and only then wires okBtn_Click. On OK,
 * the employees are read through a SOTRUDNIK filter. Each one is loaded into the shared data set,
 * calculated with WageCalc.calcIndexsation and then cleared from the set. The grid is bound once,
 * after the last employee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.RecalcIndexations
{
    /// <summary>
    /// Recalculates, for the employees of one department or of all, the accruals and the
    /// deductions of a month that the indexation is based on (WageCalc.calcIndexsation) and lists
    /// them. calcIndexsation clears the employee's stored pay journal first, so the month has to
    /// be calculated again afterwards.
    /// </summary>
    public class RecalcIndexationsForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares the requested report name with this value; it is public and
        /// static, so it can be changed from outside.
        /// </summary>
        public static string REPORTNAME = "REPORT_RECALCINDEXATIONS";

        /// <summary>
        /// Comes from managerCoordination in the constructor and is reused for every employee of
        /// one run; okBtn_Click empties its tables after each employee.
        /// </summary>
        private DataSetForWageCalc dataSetForWageCalc;

        private Label monthLbl;
        private DateTextBox.DateTextBox monthDTxtBox;
        private CheckBox allDepChBox;
        private Label departmantsLbl;
        private ComboBox departmantsCBox;
        private Label sotrudnikLbl;
        private DataGridView resultGrid;
        private System.ComponentModel.IContainer components = null;

        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Any other report name returns null and no form is created.
            if (param.reportName == REPORTNAME)
            {
                // The filter model is handed to the base form; the recalculation itself builds its
                // own SOTRUDNIK filter.
                FilterModel filterModel = new RecalcIndexationsFilterModel();
                return new RecalcIndexationsForm(filterModel, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }

        /// <summary>
        /// Only builds the controls: no data set, no department list and no OK handler are set up
        /// here.
        /// </summary>
        public RecalcIndexationsForm()
        {
            InitializeComponent();
        }

        public RecalcIndexationsForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            // The recalculation runs in okBtn_Click; the closing pass does no report work.
            isOkBtnClicked = true;

            // A property cannot be passed by ref, so it is copied into a local first.
            IOpenSelect openSelect = this.OpenSelectFunctions;
            dataSetForWageCalc = managerCoordination.getSingletonDataSetForWageCalc(ref openSelect);

            DataModel dmCurDate = getDataModelForTable("CURDATECALCZP");
            monthDTxtBox.TextValue = dmCurDate.getSelectedRow()["DCURDATECALCZP"].ToString();
            DataModel dm;
            DataTable dt;
            // The combo box shows NAMEDEP and keeps ID_DEPARTMANTS as the value that okBtn_Click
            // reads.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "DEPARTMANTS", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref departmantsCBox, "NAMEDEP", "ID_DEPARTMANTS", dm, dt);
            // A new CheckBox starts unchecked, so this raises CheckedChanged, which disables the
            // department combo box.
            allDepChBox.Checked = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
        }

        private void allDepChBox_CheckedChanged(object sender, EventArgs e)
        {
            departmantsCBox.Enabled = !allDepChBox.Checked;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            DateTime month;
            // Parsing uses the current culture; an unparsable or empty month shows a message and
            // nothing is read or calculated.
            if (!DateTime.TryParse(monthDTxtBox.TextValue, out month))
            {
                MessageBox.Show("Вкажіть місяць розрахунку індексації.");
                return;
            }
            DataModel dataModel = getEmptyDataModelForTable("SOTRUDNIK");
            // An empty filter selects every employee; only a chosen department adds an equality
            // condition on SOTRUDNIK.ID_DEPARTMANTS.
            FilterModel fm = dataModel.getSqlTxts().createEmptyFilterModel();
            if (!allDepChBox.Checked)
            {
                string idDep = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref departmantsCBox, "ID_DEPARTMANTS");
                if (string.IsNullOrEmpty(idDep))
                {
                    MessageBox.Show("Оберіть підрозділ.");
                    return;
                }
                fm["ID_DEPARTMANTS"].ALiaseTableName = "SOTRUDNIK";
                fm["ID_DEPARTMANTS"].Value = idDep;
                fm["ID_DEPARTMANTS"].SqlOperation = SqlOperations.EQUAL;
            }
            dataModel = getDataModelWithFilterModelForTable(dataModel.TableName, ref fm);
            DataTable sotrudniks = dataModel.getDataSource().Tables["SOTRUDNIK"];

            DataTable result = new DataTable("RESULTTABLE");
            result.Columns.Add("TABNUMBER", typeof(string));
            result.Columns.Add("FIO", typeof(string));
            result.Columns.Add("CODESNU", typeof(int));
            result.Columns.Add("SUM", typeof(double));

            foreach (DataRow row in sotrudniks.Rows)
            {
                int id_sotrudnik;
                if (!int.TryParse(row["ID_SOTRUDNIK"].ToString(), out id_sotrudnik))
                    continue;
                sotrudnikLbl.Text = "Таб.№ : " + row["TABNUMBER"].ToString() + "   " + row["FIO"].ToString();
                // The loop runs on the UI thread, so without an explicit Refresh the label would
                // only show the last text.
                sotrudnikLbl.Refresh();

                List<DataSetForWageCalc.ErrorInfo> errors;
                // Loads this employee's data into the shared set; WageCalc is built over that set
                // right after, so the order matters.
                dataSetForWageCalc.addSotrudnikForCondition(id_sotrudnik, out errors);
                WageCalc wageCalc = new WageCalc(ref this.dataSetForWageCalc, id_sotrudnik);
                List<JournalcaclZPNotAddJournal> journal = new List<JournalcaclZPNotAddJournal>();
                // Every journal item becomes one result row; for example, three items give three
                // rows with the same TABNUMBER and FIO.
                wageCalc.calcIndexsation(id_sotrudnik.ToString(), month, ref journal);
                foreach (JournalcaclZPNotAddJournal item in journal)
                {
                    result.Rows.Add(row["TABNUMBER"].ToString(), row["FIO"].ToString(), item.code_snu, item.sum);
                }

                // Drops all pooled Firebird connections after each employee.
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
                // The wage-calc data set is a shared singleton; one employee's rows must not reach
                // the next one.
                foreach (string table in new string[] { "TABEL", "JOURNALCALCZP", "PRIVILEGE", "CONSTANTCH", "ONCECH", "JOURNALNAK", "SOTRUDNIK" })
                {
                    // The indexer returns null for a table name the set does not have, so each
                    // listed name must exist in dSWageCalc.
                    dataSetForWageCalc.dSWageCalc.Tables[table].Rows.Clear();
                }
            }
            sotrudnikLbl.Text = "Перерахунок виконано.";
            // With no employees, or none that have a numeric ID, the grid shows the four empty
            // columns.
            resultGrid.DataSource = result;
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
        /// buttonsPanel and workPanel come from the base form; only their position and size are set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.monthLbl = new System.Windows.Forms.Label();
            this.monthDTxtBox = new DateTextBox.DateTextBox();
            this.allDepChBox = new System.Windows.Forms.CheckBox();
            this.departmantsLbl = new System.Windows.Forms.Label();
            this.departmantsCBox = new System.Windows.Forms.ComboBox();
            this.sotrudnikLbl = new System.Windows.Forms.Label();
            this.resultGrid = new System.Windows.Forms.DataGridView();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 420);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.monthLbl);
            this.workPanel.Controls.Add(this.monthDTxtBox);
            this.workPanel.Controls.Add(this.allDepChBox);
            this.workPanel.Controls.Add(this.departmantsLbl);
            this.workPanel.Controls.Add(this.departmantsCBox);
            this.workPanel.Controls.Add(this.sotrudnikLbl);
            this.workPanel.Controls.Add(this.resultGrid);
            this.workPanel.Size = new System.Drawing.Size(832, 420);
            // 
            // monthLbl
            // 
            this.monthLbl.AutoSize = true;
            this.monthLbl.Location = new System.Drawing.Point(12, 16);
            this.monthLbl.Name = "monthLbl";
            this.monthLbl.Text = "Місяць розрахунку";
            // 
            // monthDTxtBox
            // 
            this.monthDTxtBox.Location = new System.Drawing.Point(197, 10);
            this.monthDTxtBox.Name = "monthDTxtBox";
            this.monthDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.monthDTxtBox.TabIndex = 0;
            // 
            // allDepChBox
            // 
            this.allDepChBox.AutoSize = true;
            this.allDepChBox.Location = new System.Drawing.Point(15, 52);
            this.allDepChBox.Name = "allDepChBox";
            this.allDepChBox.Text = "Усі підрозділи";
            this.allDepChBox.TabIndex = 1;
            this.allDepChBox.CheckedChanged += new System.EventHandler(this.allDepChBox_CheckedChanged);
            // 
            // departmantsLbl
            // 
            this.departmantsLbl.AutoSize = true;
            this.departmantsLbl.Location = new System.Drawing.Point(12, 86);
            this.departmantsLbl.Name = "departmantsLbl";
            this.departmantsLbl.Text = "Підрозділ";
            // 
            // departmantsCBox
            // 
            this.departmantsCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.departmantsCBox.Location = new System.Drawing.Point(200, 82);
            this.departmantsCBox.Name = "departmantsCBox";
            this.departmantsCBox.Size = new System.Drawing.Size(380, 26);
            this.departmantsCBox.TabIndex = 2;
            // 
            // sotrudnikLbl
            // 
            this.sotrudnikLbl.AutoSize = true;
            this.sotrudnikLbl.Location = new System.Drawing.Point(12, 120);
            this.sotrudnikLbl.Name = "sotrudnikLbl";
            this.sotrudnikLbl.Text = "";
            // 
            // resultGrid
            // 
            this.resultGrid.AllowUserToAddRows = false;
            this.resultGrid.AllowUserToDeleteRows = false;
            this.resultGrid.Location = new System.Drawing.Point(12, 146);
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.ReadOnly = true;
            this.resultGrid.Size = new System.Drawing.Size(808, 266);
            this.resultGrid.TabIndex = 3;
            // 
            // RecalcIndexationsForm
            // 
            this.ClientSize = new System.Drawing.Size(832, 480);
            this.Name = "RecalcIndexationsForm";
            this.Text = "Перерахунок індексації";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
