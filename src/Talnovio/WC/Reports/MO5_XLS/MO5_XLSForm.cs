/*
 * Collects the settings for the memorial order No. 5 workbook and passes them to MO5Report.
 * createWindow builds the form around a fresh MO5_XLSFilterModel. Lookup clicks add departments
 * and funding sources to parallel id and name lists, and the "all" radio buttons empty them again.
 * OK runs doReportWork, which picks the journal and date, copies the id lists only when their
 * "selected" radio is checked, creates the folder if needed, then calls createReport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Reports.MO5_XLS
{
    /// <summary>
    /// Window of the memorial order No. 5 workbook (REPORT_MO5_XLS): the pay run (current
    /// journalcalczp or a closed month of journalnak), optional lists of departments and funding
    /// sources, and the folder the .xlsx file is written to. OK builds the file with MO5Report.
    /// </summary>
    public class MO5_XLSForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares param.reportName with this value by ordinal string equality, so a
        /// different spelling or case gets null.
        /// </summary>
        public static string REPORTNAME = "REPORT_MO5_XLS";

        /// <summary>
        /// The id list and the name list change together, so the same index always means the same
        /// department; ids are stored as the ToString of ID_DEPARTMANTS.
        /// </summary>
        private List<string> departmantsFilterList = new List<string>();
        private List<string> departmantsNameList = new List<string>();
        /// <summary>
        /// Same paired layout for funding sources, keyed by ID_SOURCEFINANCE.
        /// </summary>
        private List<string> sourcesFilterList = new List<string>();
        private List<string> sourcesNameList = new List<string>();

        private Panel panelForSelectJournal;
        private DateTextBox.DateTextBox dtxtBoxDateJournalNak;
        private RadioButton rbtnCalcedForPeriod;
        private RadioButton rbtnCurrentCalc;
        private GroupBox grBoxDepartmants;
        private RadioButton rbtAllDep;
        private RadioButton rbtnDepartmants;
        private TextBoxWithButton.TextBoxWithButton txtBoxDepartmants;
        private GroupBox grBoxSources;
        private RadioButton rbtAllSources;
        private RadioButton rbtnSources;
        private TextBoxWithButton.TextBoxWithButton txtBoxSourceFinance;
        private Label lblPathForExport;
        private TextBox txtBoxPathForExport;
        private Button btnPathForExport;
        private FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// Holds designer components; Dispose releases them when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Answers only REPORT_MO5_XLS and returns null for any other name.
        /// </summary>
        public static IForOneTableViewFilterBaseForm createWindow(CreateReportWindowParam param)
        {
            if (param.reportName == REPORTNAME)
            {
                FilterModel fdm = new MO5_XLSFilterModel();
                return new MO5_XLSForm(fdm, param.managerCoordination, param.autorisationSys);
            }
            else return null;
        }

        public MO5_XLSForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();
            formManager = new FormManager(this);
            isOkBtnClicked = true;
            // The default folder is the _export subfolder of the application's startup folder; the
            // user can change it by hand or through the folder dialog.
            txtBoxPathForExport.Text = getDefaultPathExport();
        }

        /// <summary>
        /// Only builds the controls: formManager stays unset and the path box is left empty.
        /// </summary>
        public MO5_XLSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The workbook is written to the chosen folder, which is created when missing. The file
        /// name is shown when the file was written.
        /// </summary>
        public override void doReportWork()
        {
            // The base work runs first, before the date is checked, so it still runs when the date
            // turns out to be invalid.
            base.doReportWork();
            DateTime dateCalc;
            string journal;
            // An unparsable closed-month date shows a warning and returns before any folder is
            // created or report started.
            if (!getPeriodForCalc(out dateCalc, out journal))
            {
                MessageBox.Show("Неверно указана дата расчета", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            OptionsReport options = new OptionsReport();
            options.pathForExport = txtBoxPathForExport.Text;
            // Picked ids are passed on only while "selected" is checked, so a filled list is
            // ignored whenever its "all" radio is on.
            if (rbtnDepartmants.Checked)
                options.departmantsFilterList.AddRange(departmantsFilterList);
            if (rbtnSources.Checked)
                options.sourcesFilterList.AddRange(sourcesFilterList);
            // CreateDirectory also creates any missing parent folders; a malformed path throws
            // here, before the wait cursor is set.
            if (!Directory.Exists(options.pathForExport))
                Directory.CreateDirectory(options.pathForExport);

            string fileName;
            // The finally block restores the cursor even if createReport throws; the exception
            // itself is not caught and still reaches the caller.
            Cursor = Cursors.WaitCursor;
            try
            {
                MO5Report report = new MO5Report(currentConnectionSystem());
                report.createReport(dateCalc, journal, options, out fileName);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Success is judged only by whether the returned file exists; if it does not, the user
            // sees no message at all.
            if (File.Exists(fileName))
            {
                MessageBox.Show("Дані успішно експортовані до файлу " + fileName + ".", "Інформація");
            }
        }

        /// <summary>
        /// The current run reads journalcalczp on the date of CURDATECALCZP; a closed month reads
        /// journalnak on the first day of the typed month.
        /// </summary>
        private bool getPeriodForCalc(out DateTime dateCalc, out string journal)
        {
            journal = "JOURNALCALCZP";
            // The current run's date comes from the selected row of CURDATECALCZP, and it is read
            // even when a closed month is chosen. The cast throws if DCURDATECALCZP holds no date.
            DataModel dmCurcalcData = getDataModelForTable("CURDATECALCZP");
            dateCalc = (DateTime)dmCurcalcData.getSelectedRow()["DCURDATECALCZP"];
            if (rbtnCalcedForPeriod.Checked)
            {
                journal = "JOURNALNAK";
                DateTime typedDate;
                // TryParse reads the text with the current culture's date format.
                if (!DateTime.TryParse(dtxtBoxDateJournalNak.TextValue, out typedDate))
                    return false;
                // Only the month and year are kept: any day in a month becomes the first of that
                // month in the same year.
                dateCalc = new DateTime(typedDate.Year, typedDate.Month, 1);
            }
            return true;
        }

        private string getDefaultPathExport()
        {
            return Path.Combine(Application.StartupPath, "_export");
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            doReportWork();
        }

        private void rbtnCalcedForPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // The date box is usable only for the closed-month choice and starts disabled.
            dtxtBoxDateJournalNak.Enabled = rbtnCalcedForPeriod.Checked;
        }

        /// <summary>
        /// Each pick adds one department to the list; choosing "all" empties it.
        /// </summary>
        private void txtBoxDepartmants_Click(object sender, EventArgs e)
        {
            DataRow dr;
            // dr is null when nothing was picked; the list and text then stay as they were.
            string name = getSelectedValueAndRowWithoutBinding("DEPARTMANTS", "NAMEDEP", out dr);
            if (dr != null)
            {
                string id = dr["ID_DEPARTMANTS"].ToString();
                // A department already in the list is skipped, but the "selected" radio is still
                // checked.
                if (!departmantsFilterList.Contains(id))
                {
                    departmantsFilterList.Add(id);
                    departmantsNameList.Add(name);
                }
                // Checking this radio unchecks "all"; that handler clears only on the checked
                // side, so the list survives.
                rbtnDepartmants.Checked = true;
            }
            // Names are joined in the order picked, for example two picks give "A; B".
            txtBoxDepartmants.TextValue = string.Join("; ", departmantsNameList.ToArray());
        }

        private void txtBoxSourceFinance_Click(object sender, EventArgs e)
        {
            DataRow dr;
            string name = getSelectedValueAndRowWithoutBinding("SOURCEFINANCE", "NAMESOURCE", out dr);
            if (dr != null)
            {
                string id = dr["ID_SOURCEFINANCE"].ToString();
                if (!sourcesFilterList.Contains(id))
                {
                    sourcesFilterList.Add(id);
                    sourcesNameList.Add(name);
                }
                rbtnSources.Checked = true;
            }
            txtBoxSourceFinance.TextValue = string.Join("; ", sourcesNameList.ToArray());
        }

        private void rbtAllDep_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the radio is unchecked, so the list is cleared only
            // when "all" becomes checked.
            if (rbtAllDep.Checked)
            {
                departmantsFilterList.Clear();
                departmantsNameList.Clear();
                txtBoxDepartmants.TextValue = string.Empty;
            }
        }

        private void rbtAllSources_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtAllSources.Checked)
            {
                sourcesFilterList.Clear();
                sourcesNameList.Clear();
                txtBoxSourceFinance.TextValue = string.Empty;
            }
        }

        private void btnPathForExport_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder now typed in the box; Cancel leaves the box
            // unchanged.
            folderBrowserDialog.SelectedPath = txtBoxPathForExport.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtBoxPathForExport.Text = folderBrowserDialog.SelectedPath;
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
        /// Both "all" radios start checked and the date box starts disabled, which matches the
        /// empty lists and the default current-run choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelForSelectJournal = new System.Windows.Forms.Panel();
            this.dtxtBoxDateJournalNak = new DateTextBox.DateTextBox();
            this.rbtnCalcedForPeriod = new System.Windows.Forms.RadioButton();
            this.rbtnCurrentCalc = new System.Windows.Forms.RadioButton();
            this.grBoxDepartmants = new System.Windows.Forms.GroupBox();
            this.rbtAllDep = new System.Windows.Forms.RadioButton();
            this.rbtnDepartmants = new System.Windows.Forms.RadioButton();
            this.txtBoxDepartmants = new TextBoxWithButton.TextBoxWithButton();
            this.grBoxSources = new System.Windows.Forms.GroupBox();
            this.rbtAllSources = new System.Windows.Forms.RadioButton();
            this.rbtnSources = new System.Windows.Forms.RadioButton();
            this.txtBoxSourceFinance = new TextBoxWithButton.TextBoxWithButton();
            this.lblPathForExport = new System.Windows.Forms.Label();
            this.txtBoxPathForExport = new System.Windows.Forms.TextBox();
            this.btnPathForExport = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.panelForSelectJournal.SuspendLayout();
            this.grBoxDepartmants.SuspendLayout();
            this.grBoxSources.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 300);
            this.buttonsPanel.Size = new System.Drawing.Size(701, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.btnPathForExport);
            this.workPanel.Controls.Add(this.txtBoxPathForExport);
            this.workPanel.Controls.Add(this.lblPathForExport);
            this.workPanel.Controls.Add(this.grBoxSources);
            this.workPanel.Controls.Add(this.grBoxDepartmants);
            this.workPanel.Controls.Add(this.panelForSelectJournal);
            this.workPanel.Size = new System.Drawing.Size(701, 300);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(557, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(437, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // panelForSelectJournal
            // 
            this.panelForSelectJournal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForSelectJournal.Controls.Add(this.dtxtBoxDateJournalNak);
            this.panelForSelectJournal.Controls.Add(this.rbtnCalcedForPeriod);
            this.panelForSelectJournal.Controls.Add(this.rbtnCurrentCalc);
            this.panelForSelectJournal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForSelectJournal.Location = new System.Drawing.Point(0, 0);
            this.panelForSelectJournal.Name = "panelForSelectJournal";
            this.panelForSelectJournal.Size = new System.Drawing.Size(701, 38);
            this.panelForSelectJournal.TabIndex = 0;
            // 
            // dtxtBoxDateJournalNak
            // 
            this.dtxtBoxDateJournalNak.AutoSize = true;
            this.dtxtBoxDateJournalNak.Enabled = false;
            this.dtxtBoxDateJournalNak.Location = new System.Drawing.Point(591, -1);
            this.dtxtBoxDateJournalNak.Name = "dtxtBoxDateJournalNak";
            this.dtxtBoxDateJournalNak.Size = new System.Drawing.Size(103, 32);
            this.dtxtBoxDateJournalNak.TabIndex = 2;
            this.dtxtBoxDateJournalNak.TextValue = "";
            // 
            // rbtnCalcedForPeriod
            // 
            this.rbtnCalcedForPeriod.AutoSize = true;
            this.rbtnCalcedForPeriod.Location = new System.Drawing.Point(285, 3);
            this.rbtnCalcedForPeriod.Name = "rbtnCalcedForPeriod";
            this.rbtnCalcedForPeriod.Size = new System.Drawing.Size(292, 22);
            this.rbtnCalcedForPeriod.TabIndex = 1;
            this.rbtnCalcedForPeriod.Text = "Для расчета ЗП предыдущего месяца";
            this.rbtnCalcedForPeriod.UseVisualStyleBackColor = true;
            this.rbtnCalcedForPeriod.CheckedChanged += new System.EventHandler(this.rbtnCalcedForPeriod_CheckedChanged);
            // 
            // rbtnCurrentCalc
            // 
            this.rbtnCurrentCalc.AutoSize = true;
            this.rbtnCurrentCalc.Checked = true;
            this.rbtnCurrentCalc.Location = new System.Drawing.Point(17, 3);
            this.rbtnCurrentCalc.Name = "rbtnCurrentCalc";
            this.rbtnCurrentCalc.Size = new System.Drawing.Size(262, 22);
            this.rbtnCurrentCalc.TabIndex = 0;
            this.rbtnCurrentCalc.TabStop = true;
            this.rbtnCurrentCalc.Text = "Для расчета ЗП текущего месяца";
            this.rbtnCurrentCalc.UseVisualStyleBackColor = true;
            // 
            // grBoxDepartmants
            // 
            this.grBoxDepartmants.Controls.Add(this.txtBoxDepartmants);
            this.grBoxDepartmants.Controls.Add(this.rbtnDepartmants);
            this.grBoxDepartmants.Controls.Add(this.rbtAllDep);
            this.grBoxDepartmants.Location = new System.Drawing.Point(14, 44);
            this.grBoxDepartmants.Name = "grBoxDepartmants";
            this.grBoxDepartmants.Size = new System.Drawing.Size(681, 85);
            this.grBoxDepartmants.TabIndex = 1;
            this.grBoxDepartmants.TabStop = false;
            this.grBoxDepartmants.Text = "Подразделения";
            // 
            // rbtAllDep
            // 
            this.rbtAllDep.AutoSize = true;
            this.rbtAllDep.Checked = true;
            this.rbtAllDep.Location = new System.Drawing.Point(9, 22);
            this.rbtAllDep.Name = "rbtAllDep";
            this.rbtAllDep.Size = new System.Drawing.Size(208, 22);
            this.rbtAllDep.TabIndex = 0;
            this.rbtAllDep.TabStop = true;
            this.rbtAllDep.Text = "все подразделения";
            this.rbtAllDep.UseVisualStyleBackColor = true;
            this.rbtAllDep.CheckedChanged += new System.EventHandler(this.rbtAllDep_CheckedChanged);
            // 
            // rbtnDepartmants
            // 
            this.rbtnDepartmants.AutoSize = true;
            this.rbtnDepartmants.Location = new System.Drawing.Point(9, 50);
            this.rbtnDepartmants.Name = "rbtnDepartmants";
            this.rbtnDepartmants.Size = new System.Drawing.Size(150, 22);
            this.rbtnDepartmants.TabIndex = 1;
            this.rbtnDepartmants.Text = "выбранные:";
            this.rbtnDepartmants.UseVisualStyleBackColor = true;
            // 
            // txtBoxDepartmants
            // 
            this.txtBoxDepartmants.Location = new System.Drawing.Point(165, 48);
            this.txtBoxDepartmants.Name = "txtBoxDepartmants";
            this.txtBoxDepartmants.ReadOnly = true;
            this.txtBoxDepartmants.Size = new System.Drawing.Size(509, 26);
            this.txtBoxDepartmants.TabIndex = 2;
            this.txtBoxDepartmants.TextValue = "";
            this.txtBoxDepartmants.Click += new System.EventHandler(this.txtBoxDepartmants_Click);
            // 
            // grBoxSources
            // 
            this.grBoxSources.Controls.Add(this.txtBoxSourceFinance);
            this.grBoxSources.Controls.Add(this.rbtnSources);
            this.grBoxSources.Controls.Add(this.rbtAllSources);
            this.grBoxSources.Location = new System.Drawing.Point(14, 135);
            this.grBoxSources.Name = "grBoxSources";
            this.grBoxSources.Size = new System.Drawing.Size(681, 85);
            this.grBoxSources.TabIndex = 2;
            this.grBoxSources.TabStop = false;
            this.grBoxSources.Text = "Источники финансирования";
            // 
            // rbtAllSources
            // 
            this.rbtAllSources.AutoSize = true;
            this.rbtAllSources.Checked = true;
            this.rbtAllSources.Location = new System.Drawing.Point(9, 22);
            this.rbtAllSources.Name = "rbtAllSources";
            this.rbtAllSources.Size = new System.Drawing.Size(208, 22);
            this.rbtAllSources.TabIndex = 0;
            this.rbtAllSources.TabStop = true;
            this.rbtAllSources.Text = "все источники";
            this.rbtAllSources.UseVisualStyleBackColor = true;
            this.rbtAllSources.CheckedChanged += new System.EventHandler(this.rbtAllSources_CheckedChanged);
            // 
            // rbtnSources
            // 
            this.rbtnSources.AutoSize = true;
            this.rbtnSources.Location = new System.Drawing.Point(9, 50);
            this.rbtnSources.Name = "rbtnSources";
            this.rbtnSources.Size = new System.Drawing.Size(150, 22);
            this.rbtnSources.TabIndex = 1;
            this.rbtnSources.Text = "выбранные:";
            this.rbtnSources.UseVisualStyleBackColor = true;
            // 
            // txtBoxSourceFinance
            // 
            this.txtBoxSourceFinance.Location = new System.Drawing.Point(165, 48);
            this.txtBoxSourceFinance.Name = "txtBoxSourceFinance";
            this.txtBoxSourceFinance.ReadOnly = true;
            this.txtBoxSourceFinance.Size = new System.Drawing.Size(509, 26);
            this.txtBoxSourceFinance.TabIndex = 2;
            this.txtBoxSourceFinance.TextValue = "";
            this.txtBoxSourceFinance.Click += new System.EventHandler(this.txtBoxSourceFinance_Click);
            // 
            // lblPathForExport
            // 
            this.lblPathForExport.AutoSize = true;
            this.lblPathForExport.Location = new System.Drawing.Point(14, 232);
            this.lblPathForExport.Name = "lblPathForExport";
            this.lblPathForExport.Size = new System.Drawing.Size(150, 18);
            this.lblPathForExport.TabIndex = 3;
            this.lblPathForExport.Text = "Папка для файла:";
            // 
            // txtBoxPathForExport
            // 
            this.txtBoxPathForExport.Location = new System.Drawing.Point(14, 256);
            this.txtBoxPathForExport.Name = "txtBoxPathForExport";
            this.txtBoxPathForExport.Size = new System.Drawing.Size(620, 24);
            this.txtBoxPathForExport.TabIndex = 4;
            // 
            // btnPathForExport
            // 
            this.btnPathForExport.Location = new System.Drawing.Point(640, 254);
            this.btnPathForExport.Name = "btnPathForExport";
            this.btnPathForExport.Size = new System.Drawing.Size(55, 28);
            this.btnPathForExport.TabIndex = 5;
            this.btnPathForExport.Text = "...";
            this.btnPathForExport.UseVisualStyleBackColor = true;
            this.btnPathForExport.Click += new System.EventHandler(this.btnPathForExport_Click);
            // 
            // MO5_XLSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 368);
            this.Name = "MO5_XLSForm";
            this.Text = "Меморіальний ордер № 5 (Excel)";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.panelForSelectJournal.ResumeLayout(false);
            this.panelForSelectJournal.PerformLayout();
            this.grBoxDepartmants.ResumeLayout(false);
            this.grBoxDepartmants.PerformLayout();
            this.grBoxSources.ResumeLayout(false);
            this.grBoxSources.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
