/*
 * Collects a reporting period and an optional funding-source code, then builds an advances
 * turnover table from ledger data and shows it in a grid. The factory matches the report name and
 * builds the form with a default filter model. The constructor fills the period from the current
 * balance date, which it reads through the base form's data-model lookup. On OK, the handler
 * borrows an MO8Form built from this form's filter model, coordination and authorisation objects.
 * It loads turnovers and balances at aggregation level "8" for the entered dates and code, folds
 * them, fills a table and shows it modally. The checkboxes only toggle the code field or warn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.SimpleReport;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.WC.Reports.MO8;
using Talnovio.WC.Reports;

namespace Quamebex.WC.Reports.Oborotka_advances
{
    public class Oborotla_advancesForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// createWindow compares the requested report name with this value, and the field is static
        /// and writable, so changing it changes which requests the factory accepts.
        /// </summary>
        public static string REPORTNAME = "REPORT_OBOROTKA_ADVANCES";
        private Oborotla_advancesReport report;
        private IContainer components = null;
        private Label codeSfLbl;
        private TextBox codeSfTxtBox;
        private CheckBox isCreateFromSFChBox;
        private CheckBox isCalcSaldoChBox;
        private GroupBox groupFromPeriodDate;
        private DateTextBox.DateTextBox endperiodDTxtBox;
        private Label endperiodLbl;
        private DateTextBox.DateTextBox beginperiodDTxtBox;
        private Label beginperiodLbl;

        /// <summary>
        /// This constructor only builds the controls: it does not set formManager, and it leaves
        /// both period boxes at the empty text the designer gives them.
        /// </summary>
        public Oborotla_advancesForm()
        {
            InitializeComponent();
        }

        public static IForOneTableViewFilterBaseForm createWindow(
            CreateReportWindowParam param)
        {
            // Returns null for any other report name, so a caller can offer the same parameters to
            // other report factories.
            if (param.reportName == REPORTNAME)
            {
                FilterModel fm = null;
                fm = new Oborotla_advancesFilterModel();
                return new Oborotla_advancesForm(
                    fm,
                    param.managerCoordination,
                        param.autorisationSys
                        );
            }
            else
                return null;
        }

        public Oborotla_advancesForm(
            FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            // InitializeComponent must run before the period boxes are filled below, because it
            // creates those controls; the assignments would throw on null controls without it.
            InitializeComponent();

            this.formManager = new FormManager(this);
            this.isOkBtnClicked = true;
            DateTime balanceDate;
            // If the balance date cannot be parsed, for example the "0" returned when no row
            // exists, balanceDate keeps default(DateTime) and the period fields are filled from that
            // value.
            DateTime.TryParse(getCurDateBalance(), out balanceDate);
            beginperiodDTxtBox.TextValue = balanceDate.ToShortDateString();
            // The period ends one day before the same day of the next month, so 01.03 gives 31.03
            // and 15.03 gives 14.04.
            endperiodDTxtBox.TextValue = balanceDate.AddMonths(1).AddDays(-1).ToShortDateString();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region AdditionalMethod
        /// <summary>
        /// Returns the first DCURDATEBALANCE value as text. It returns "0" and warns the user when
        /// the table has no rows.
        /// </summary>
        private string getCurDateBalance()
        {
            string curDateBalance = "0";
            // The empty data model is fetched only to get an empty filter model from its SQL
            // texts; the second lookup takes that filter by reference and returns the model whose
            // data source is read.
            DataModel dm = getEmptyDataModelForTable("CURDATEBALANCE");
            FilterModel fMO = dm.getSqlTxts().createEmptyFilterModel();
            dm = getDataModelWithFilterModelForTable("CURDATEBALANCE", ref fMO);
            DataSet ds = dm.getDataSource();
            // Select() with no filter returns all rows, so an empty table skips the loop and the
            // "0" default is returned.
            foreach (DataRow dr in ds.Tables["CURDATEBALANCE"].Select())
            {
                curDateBalance = dr["DCURDATEBALANCE"].ToString();
                // Only the first row is read. Any further rows are ignored.
                break;
            }
            // A database null converts to an empty string, not "0", so no warning is shown in that
            // case, and the constructor's TryParse falls back to default(DateTime).
            if (curDateBalance == "0")
            { MessageBox.Show("Отсутсутствует категория информация по текущей дате Баланса"); }
            return curDateBalance;
        }


        #endregion
        #region AdditionalEvent

        private void okBtn_Click(object sender, EventArgs e)
        {
            DataSet ds;
            DataTable dt;
            // The MO8Form supplies the ledger and table-building calls below; it shares this
            // form's filter model and is never shown here.
            MO8Form mo8Form = new MO8Form(filterModel, managerCoordination, autorisationSystem);
            string level_aggregation = "8";
            List<oborotiMO> oborotList = new List<oborotiMO>();
            ItogMO itogoMO8;
            // Turnovers must be loaded into oborotList before balances are added to it. The
            // balance call also produces itogoMO8, which the fold and table steps below need.
            mo8Form.getOborotFromMO8(ref oborotList, level_aggregation, beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, codeSfTxtBox.Text);
            mo8Form.getSaldoFromMO8(ref oborotList, beginperiodDTxtBox.TextValue, endperiodDTxtBox.TextValue, level_aggregation, codeSfTxtBox.Text,
                out itogoMO8);
            // Amounts are folded per employee from the combined list of turnovers and balances.
            List<oborotiMO> foldAmountList = mo8Form.foldAmountFromSotr(ref oborotList, itogoMO8);
            // The table is created first and then filled by reference from the folded list and the
            // totals object.
            dt = mo8Form.getTable(13, 1);
            mo8Form.fillTableFromDataFoldAmount(ref dt, ref foldAmountList, itogoMO8);
            // A new DataSet holds the filled table as its only table because gridForm takes a
            // DataSet by reference.
            ds = new DataSet();
            ds.Tables.Add(dt);
            // The grid is shown modally, so this handler returns only after the grid is closed.
            gridForm gF = new gridForm(ref ds, 12, 1, 1);
            gF.ShowDialog();

        }
        private void isCalcSaldoChBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only shows a warning. The checkbox stays unchecked and the report still
            // runs.
            if (!isCalcSaldoChBox.Checked)
            {
                MessageBox.Show("Внимание! Формирование по расчитанному сальдо не предусмотрено!");
            }

        }

        /// <summary>
        /// The code is cleared in both states, so a value typed earlier never reaches the ledger
        /// calls once filtering by funding source is switched off. The ledger calls then receive an
        /// empty string.
        /// </summary>
        private void isCreateFromSFChBox_CheckedChanged(object sender, EventArgs e)
        {
            // The designer sets this box checked, so the code field starts enabled; this handler
            // runs only when the state changes.
            if (isCreateFromSFChBox.Checked)
            {
                codeSfLbl.Enabled = true;
                codeSfTxtBox.Enabled = true;
                codeSfTxtBox.Text = String.Empty;
            }
            else
            {
                // Clearing the text before disabling the box means the empty value is already in
                // place whenever the field cannot be edited.
                codeSfTxtBox.Text = String.Empty;
                codeSfLbl.Enabled = false;
                codeSfTxtBox.Enabled = false;
            }

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeSfLbl = new System.Windows.Forms.Label();
            this.codeSfTxtBox = new System.Windows.Forms.TextBox();
            this.isCreateFromSFChBox = new System.Windows.Forms.CheckBox();
            this.isCalcSaldoChBox = new System.Windows.Forms.CheckBox();
            this.groupFromPeriodDate = new System.Windows.Forms.GroupBox();
            this.endperiodDTxtBox = new DateTextBox.DateTextBox();
            this.endperiodLbl = new System.Windows.Forms.Label();
            this.beginperiodDTxtBox = new DateTextBox.DateTextBox();
            this.beginperiodLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.workPanel.SuspendLayout();
            this.groupFromPeriodDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 201);
            this.buttonsPanel.Size = new System.Drawing.Size(446, 68);
            // 
            // workPanel
            // 
            this.workPanel.Controls.Add(this.codeSfLbl);
            this.workPanel.Controls.Add(this.codeSfTxtBox);
            this.workPanel.Controls.Add(this.isCreateFromSFChBox);
            this.workPanel.Controls.Add(this.isCalcSaldoChBox);
            this.workPanel.Controls.Add(this.groupFromPeriodDate);
            this.workPanel.Size = new System.Drawing.Size(446, 201);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(299, 21);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(165, 21);
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // codeSfLbl
            // 
            this.codeSfLbl.AutoSize = true;
            this.codeSfLbl.Location = new System.Drawing.Point(9, 149);
            this.codeSfLbl.Name = "codeSfLbl";
            this.codeSfLbl.Size = new System.Drawing.Size(100, 18);
            this.codeSfLbl.TabIndex = 13;
            this.codeSfLbl.Text = "Код ист.фин.";
            // 
            // codeSfTxtBox
            // 
            this.codeSfTxtBox.Location = new System.Drawing.Point(122, 146);
            this.codeSfTxtBox.Name = "codeSfTxtBox";
            this.codeSfTxtBox.Size = new System.Drawing.Size(100, 24);
            this.codeSfTxtBox.TabIndex = 12;
            // 
            // isCreateFromSFChBox
            // 
            this.isCreateFromSFChBox.AutoSize = true;
            this.isCreateFromSFChBox.Checked = true;
            this.isCreateFromSFChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCreateFromSFChBox.Location = new System.Drawing.Point(12, 118);
            this.isCreateFromSFChBox.Name = "isCreateFromSFChBox";
            this.isCreateFromSFChBox.Size = new System.Drawing.Size(345, 22);
            this.isCreateFromSFChBox.TabIndex = 11;
            this.isCreateFromSFChBox.Text = "Формировать по Источнику финансирования";
            this.isCreateFromSFChBox.UseVisualStyleBackColor = true;
            this.isCreateFromSFChBox.CheckedChanged += new System.EventHandler(this.isCreateFromSFChBox_CheckedChanged);
            // 
            // isCalcSaldoChBox
            // 
            this.isCalcSaldoChBox.AutoSize = true;
            this.isCalcSaldoChBox.Checked = true;
            this.isCalcSaldoChBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCalcSaldoChBox.Location = new System.Drawing.Point(12, 90);
            this.isCalcSaldoChBox.Name = "isCalcSaldoChBox";
            this.isCalcSaldoChBox.Size = new System.Drawing.Size(131, 22);
            this.isCalcSaldoChBox.TabIndex = 10;
            this.isCalcSaldoChBox.Text = "Расчет сальдо";
            this.isCalcSaldoChBox.UseVisualStyleBackColor = true;
            this.isCalcSaldoChBox.CheckedChanged += new System.EventHandler(this.isCalcSaldoChBox_CheckedChanged);
            // 
            // groupFromPeriodDate
            // 
            this.groupFromPeriodDate.Controls.Add(this.endperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.endperiodLbl);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodDTxtBox);
            this.groupFromPeriodDate.Controls.Add(this.beginperiodLbl);
            this.groupFromPeriodDate.Location = new System.Drawing.Point(12, 12);
            this.groupFromPeriodDate.Name = "groupFromPeriodDate";
            this.groupFromPeriodDate.Size = new System.Drawing.Size(313, 63);
            this.groupFromPeriodDate.TabIndex = 9;
            this.groupFromPeriodDate.TabStop = false;
            this.groupFromPeriodDate.Text = "За период";
            // 
            // endperiodDTxtBox
            // 
            this.endperiodDTxtBox.AutoSize = true;
            this.endperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.endperiodDTxtBox.Location = new System.Drawing.Point(195, 22);
            this.endperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.endperiodDTxtBox.Name = "endperiodDTxtBox";
            this.endperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.endperiodDTxtBox.TabIndex = 3;
            this.endperiodDTxtBox.TextValue = "";
            // 
            // endperiodLbl
            // 
            this.endperiodLbl.AutoSize = true;
            this.endperiodLbl.Location = new System.Drawing.Point(163, 30);
            this.endperiodLbl.Name = "endperiodLbl";
            this.endperiodLbl.Size = new System.Drawing.Size(25, 18);
            this.endperiodLbl.TabIndex = 2;
            this.endperiodLbl.Text = "по";
            // 
            // beginperiodDTxtBox
            // 
            this.beginperiodDTxtBox.AutoSize = true;
            this.beginperiodDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.beginperiodDTxtBox.Location = new System.Drawing.Point(42, 22);
            this.beginperiodDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.beginperiodDTxtBox.Name = "beginperiodDTxtBox";
            this.beginperiodDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.beginperiodDTxtBox.TabIndex = 1;
            this.beginperiodDTxtBox.TextValue = "";
            // 
            // beginperiodLbl
            // 
            this.beginperiodLbl.AutoSize = true;
            this.beginperiodLbl.Location = new System.Drawing.Point(10, 30);
            this.beginperiodLbl.Name = "beginperiodLbl";
            this.beginperiodLbl.Size = new System.Drawing.Size(19, 18);
            this.beginperiodLbl.TabIndex = 0;
            this.beginperiodLbl.Text = "С";
            // 
            // Oborotla_advancesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 269);
            this.Name = "Oborotla_advancesForm";
            this.Text = "Oborotla_advancesForm";
            this.buttonsPanel.ResumeLayout(false);
            this.workPanel.ResumeLayout(false);
            this.workPanel.PerformLayout();
            this.groupFromPeriodDate.ResumeLayout(false);
            this.groupFromPeriodDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
