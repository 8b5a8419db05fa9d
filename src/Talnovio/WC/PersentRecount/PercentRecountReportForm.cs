/*
 * A report window that runs the seniority percent recount on demand and shows what changed.
 * createWindow builds it with a new PercentRecountFilterModel, but only for
 * REPORT_PERCENT_RECOUNT. The constructor fills the seniority-type and department combo boxes from
 * their tables, defaults the date to today and all departments, and adds okBtn_Click to the OK
 * button. okBtn_Click checks date, type and department in that order and stops with a message at
 * the first one missing. It then passes them to DataSetForPercentRecount.recalc and binds the
 * returned RESULTTABLE to the read-only grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;
using ComboBoxFunctions = Talnovio.SystemFunctions.ComboBoxFunctions;

namespace Talnovio.WC.PersentRecount
{
    /// <summary>
    /// Recounts the seniority percent of the employees (of one department or of all) for one
    /// seniority type on a date, stores the new rates (CONSTANTCH) and the seniority (EXPERIENCE),
    /// and lists the employees whose percent changed.
    /// </summary>
    public class PercentRecountReportForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// The report name that createWindow matches.
        /// </summary>
        public static string REPORTNAME = "REPORT_PERCENT_RECOUNT";

        private Label recalcDateLbl;
        private DateTextBox.DateTextBox recalcDateDTxtBox;
        private Label typeexperienceLbl;
        private ComboBox typeexperienceCBox;
        private CheckBox allDepChBox;
        private Label departmantsLbl;
        private ComboBox departmantsCBox;
        private DataGridView resultGrid;
        private System.ComponentModel.IContainer components = null;

        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            // Any other report name returns null and no form is created.
            if (param.reportName == REPORTNAME)
            {
                FilterModel filterModel = new PercentRecountFilterModel();
                return new PercentRecountReportForm(filterModel, param.managerCoordination, param.autorisationSys);
            }
            return null;
        }

        public PercentRecountReportForm()
        {
            InitializeComponent();
        }

        public PercentRecountReportForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            // This manager is built over the form alone, with no grid.
            formManager = new FormManager(this);
            // The recount runs in okBtn_Click; the closing pass does no report work.
            isOkBtnClicked = true;

            // Both this default and the TryParse in okBtn_Click use the current culture, so the
            // preset date parses back unchanged.
            recalcDateDTxtBox.TextValue = DateTime.Today.ToShortDateString();
            DataModel dm;
            DataTable dt;
            // dm and dt are reused: each table is read, and its pair is handed to the combo with a
            // display column and an id value column.
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "TYPEEXPERIENCE", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref typeexperienceCBox, "NAMETYPEEXPERIENCE", "ID_TYPEEXPERIENCE", dm, dt);
            DefaultIAddEditRelease.createDataSourceForTable(openSelectFunctions, "DEPARTMANTS", out dm, out dt);
            DefaultIAddEditRelease.setDataSourceToCBox(ref departmantsCBox, "NAMEDEP", "ID_DEPARTMANTS", dm, dt);
            // The designer leaves the box unchecked, so this raises CheckedChanged and disables
            // departmantsCBox from the start.
            allDepChBox.Checked = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
        }

        private void allDepChBox_CheckedChanged(object sender, EventArgs e)
        {
            // A department can be picked only when all departments is unchecked.
            departmantsCBox.Enabled = !allDepChBox.Checked;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            DateTime recalcDate;
            // An empty or unreadable date stops here, and nothing is recounted.
            if (!DateTime.TryParse(recalcDateDTxtBox.TextValue, out recalcDate))
            {
                MessageBox.Show("Вкажіть дату перерахунку.");
                return;
            }
            // A null or empty value means no seniority type is selected.
            string idTypeExp = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref typeexperienceCBox, "ID_TYPEEXPERIENCE");
            if (string.IsNullOrEmpty(idTypeExp))
            {
                MessageBox.Show("Оберіть тип вислуги.");
                return;
            }
            // recalc takes "all" for every department.
            string idDep = "all";
            if (!allDepChBox.Checked)
            {
                idDep = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref departmantsCBox, "ID_DEPARTMANTS");
                if (string.IsNullOrEmpty(idDep))
                {
                    MessageBox.Show("Оберіть підрозділ.");
                    return;
                }
            }
            // The finally block restores the cursor even if recalc throws, and the exception still
            // propagates.
            Cursor = Cursors.WaitCursor;
            try
            {
                IOpenSelect openSelect = openSelectFunctions;
                // Passed by ref through a local, so a reassignment by the constructor changes only
                // the local, not openSelectFunctions.
                DataSetForPercentRecount percentRecount = new DataSetForPercentRecount(ref openSelect);
                DataSet result = percentRecount.recalc(recalcDate, idTypeExp, idDep);
                // Only RESULTTABLE is shown; if it holds 3 rows, the message reports the percent
                // changed for 3 employees.
                resultGrid.DataSource = result.Tables["RESULTTABLE"];
                MessageBox.Show("Перерахунок виконано. Змінено відсоток у " +
                                result.Tables["RESULTTABLE"].Rows.Count.ToString() + " співробітників.");
            }
            finally
            {
                Cursor = Cursors.Default;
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

        private void InitializeComponent()
        {
            this.recalcDateLbl = new System.Windows.Forms.Label();
            this.recalcDateDTxtBox = new DateTextBox.DateTextBox();
            this.typeexperienceLbl = new System.Windows.Forms.Label();
            this.typeexperienceCBox = new System.Windows.Forms.ComboBox();
            this.allDepChBox = new System.Windows.Forms.CheckBox();
            this.departmantsLbl = new System.Windows.Forms.Label();
            this.departmantsCBox = new System.Windows.Forms.ComboBox();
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
            this.workPanel.Controls.Add(this.recalcDateLbl);
            this.workPanel.Controls.Add(this.recalcDateDTxtBox);
            this.workPanel.Controls.Add(this.typeexperienceLbl);
            this.workPanel.Controls.Add(this.typeexperienceCBox);
            this.workPanel.Controls.Add(this.allDepChBox);
            this.workPanel.Controls.Add(this.departmantsLbl);
            this.workPanel.Controls.Add(this.departmantsCBox);
            this.workPanel.Controls.Add(this.resultGrid);
            this.workPanel.Size = new System.Drawing.Size(832, 420);
            // 
            // recalcDateLbl
            // 
            this.recalcDateLbl.AutoSize = true;
            this.recalcDateLbl.Location = new System.Drawing.Point(12, 16);
            this.recalcDateLbl.Name = "recalcDateLbl";
            this.recalcDateLbl.Text = "Дата перерахунку";
            // 
            // recalcDateDTxtBox
            // 
            this.recalcDateDTxtBox.Location = new System.Drawing.Point(197, 10);
            this.recalcDateDTxtBox.Name = "recalcDateDTxtBox";
            this.recalcDateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.recalcDateDTxtBox.TabIndex = 0;
            // 
            // typeexperienceLbl
            // 
            this.typeexperienceLbl.AutoSize = true;
            this.typeexperienceLbl.Location = new System.Drawing.Point(12, 54);
            this.typeexperienceLbl.Name = "typeexperienceLbl";
            this.typeexperienceLbl.Text = "Тип вислуги";
            // 
            // typeexperienceCBox
            // 
            this.typeexperienceCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeexperienceCBox.Location = new System.Drawing.Point(200, 50);
            this.typeexperienceCBox.Name = "typeexperienceCBox";
            this.typeexperienceCBox.Size = new System.Drawing.Size(380, 26);
            this.typeexperienceCBox.TabIndex = 1;
            // 
            // allDepChBox
            // 
            this.allDepChBox.AutoSize = true;
            this.allDepChBox.Location = new System.Drawing.Point(15, 88);
            this.allDepChBox.Name = "allDepChBox";
            this.allDepChBox.Text = "Усі підрозділи";
            this.allDepChBox.TabIndex = 2;
            this.allDepChBox.CheckedChanged += new System.EventHandler(this.allDepChBox_CheckedChanged);
            // 
            // departmantsLbl
            // 
            this.departmantsLbl.AutoSize = true;
            this.departmantsLbl.Location = new System.Drawing.Point(12, 122);
            this.departmantsLbl.Name = "departmantsLbl";
            this.departmantsLbl.Text = "Підрозділ";
            // 
            // departmantsCBox
            // 
            this.departmantsCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.departmantsCBox.Location = new System.Drawing.Point(200, 118);
            this.departmantsCBox.Name = "departmantsCBox";
            this.departmantsCBox.Size = new System.Drawing.Size(380, 26);
            this.departmantsCBox.TabIndex = 3;
            // 
            // resultGrid
            // 
            this.resultGrid.AllowUserToAddRows = false;
            this.resultGrid.AllowUserToDeleteRows = false;
            this.resultGrid.Location = new System.Drawing.Point(12, 156);
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.ReadOnly = true;
            this.resultGrid.Size = new System.Drawing.Size(808, 256);
            this.resultGrid.TabIndex = 4;
            // 
            // PercentRecountReportForm
            // 
            this.ClientSize = new System.Drawing.Size(832, 480);
            this.Name = "PercentRecountReportForm";
            this.Text = "Перерахунок відсотків за вислугу років";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
