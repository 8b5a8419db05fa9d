/*
 * Add/edit form for one payroll journal entry: employee, deduction type, calculation date, month,
 * amount, days, hours and financing source. The parameterized constructor creates the controls,
 * then runs the base filling sequence to fill and bind them to the row given by activeRow. The
 * employee box is read-only, so the employee cannot be typed in. Clicking the box calls
 * selectValue with SOTRUDNIK and ID_SOTRUDNIK to pick one from a list. fillArrayLinks only hands
 * this form to the base fillArrayLinksFromDB.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Journalcalczp
{
    /// <summary>
    /// Запис журналу розрахунку ЗП. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class JournalcalczpAddEditForm : forOneTableAddEditBaseForm
    {
        private Label fioLbl;
        private TextBox fioTxtBox;
        private Label snuLbl;
        private ComboBox snuCBox;
        private Label daterLbl;
        private DateTextBox.DateTextBox daterDTxtBox;
        private Label dateuLbl;
        private DateTextBox.DateTextBox dateuDTxtBox;
        private Label sLbl;
        private TextBox sTxtBox;
        private Label workdaysLbl;
        private TextBox workdaysTxtBox;
        private Label workhoursLbl;
        private TextBox workhoursTxtBox;
        private Label sourcefinanceLbl;
        private ComboBox sourcefinanceCBox;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls only, with no data model and no row binding.
        /// </summary>
        public JournalcalczpAddEditForm()
        {
            InitializeComponent();
        }

        public JournalcalczpAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because filling and binding need the controls.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Order matters: base setup, then the link arrays, then the filling properties, and the
        /// row binding last.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Opens the SOTRUDNIK list to pick the value of ID_SOTRUDNIK.
        /// </summary>
        private void fioTxtBox_Click(object sender, EventArgs e)
        {
            // Names the table to list and the key field to fill from the chosen row.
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

        /// <summary>
        /// Rows are 30 pixels apart, but the date boxes are 32 high, so the rows after each date
        /// box move down by 38. That puts the labels at 71, 109 and 147. The combo boxes get no
        /// items in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.snuLbl = new System.Windows.Forms.Label();
            this.snuCBox = new System.Windows.Forms.ComboBox();
            this.daterLbl = new System.Windows.Forms.Label();
            this.daterDTxtBox = new DateTextBox.DateTextBox();
            this.dateuLbl = new System.Windows.Forms.Label();
            this.dateuDTxtBox = new DateTextBox.DateTextBox();
            this.sLbl = new System.Windows.Forms.Label();
            this.sTxtBox = new System.Windows.Forms.TextBox();
            this.workdaysLbl = new System.Windows.Forms.Label();
            this.workdaysTxtBox = new System.Windows.Forms.TextBox();
            this.workhoursLbl = new System.Windows.Forms.Label();
            this.workhoursTxtBox = new System.Windows.Forms.TextBox();
            this.sourcefinanceLbl = new System.Windows.Forms.Label();
            this.sourcefinanceCBox = new System.Windows.Forms.ComboBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 274);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.snuLbl);
            this.dataPanel.Controls.Add(this.snuCBox);
            this.dataPanel.Controls.Add(this.daterLbl);
            this.dataPanel.Controls.Add(this.daterDTxtBox);
            this.dataPanel.Controls.Add(this.dateuLbl);
            this.dataPanel.Controls.Add(this.dateuDTxtBox);
            this.dataPanel.Controls.Add(this.sLbl);
            this.dataPanel.Controls.Add(this.sTxtBox);
            this.dataPanel.Controls.Add(this.workdaysLbl);
            this.dataPanel.Controls.Add(this.workdaysTxtBox);
            this.dataPanel.Controls.Add(this.workhoursLbl);
            this.dataPanel.Controls.Add(this.workhoursTxtBox);
            this.dataPanel.Controls.Add(this.sourcefinanceLbl);
            this.dataPanel.Controls.Add(this.sourcefinanceCBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 274);
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(12, 11);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Text = "Співробітник";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(180, 8);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.Size = new System.Drawing.Size(380, 24);
            this.fioTxtBox.TabIndex = 0;
            this.fioTxtBox.ReadOnly = true;
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // snuLbl
            // 
            this.snuLbl.AutoSize = true;
            this.snuLbl.Location = new System.Drawing.Point(12, 41);
            this.snuLbl.Name = "snuLbl";
            this.snuLbl.Text = "Вид Н/У";
            // 
            // snuCBox
            // 
            this.snuCBox.Location = new System.Drawing.Point(180, 38);
            this.snuCBox.Name = "snuCBox";
            this.snuCBox.Size = new System.Drawing.Size(380, 24);
            this.snuCBox.TabIndex = 1;
            // 
            // daterLbl
            // 
            this.daterLbl.AutoSize = true;
            this.daterLbl.Location = new System.Drawing.Point(12, 71);
            this.daterLbl.Name = "daterLbl";
            this.daterLbl.Text = "Дата розрахунку";
            // 
            // daterDTxtBox
            // 
            this.daterDTxtBox.Location = new System.Drawing.Point(180, 68);
            this.daterDTxtBox.Name = "daterDTxtBox";
            this.daterDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.daterDTxtBox.TabIndex = 2;
            this.daterDTxtBox.TextValue = "";
            // 
            // dateuLbl
            // 
            this.dateuLbl.AutoSize = true;
            this.dateuLbl.Location = new System.Drawing.Point(12, 109);
            this.dateuLbl.Name = "dateuLbl";
            this.dateuLbl.Text = "За місяць";
            // 
            // dateuDTxtBox
            // 
            this.dateuDTxtBox.Location = new System.Drawing.Point(180, 106);
            this.dateuDTxtBox.Name = "dateuDTxtBox";
            this.dateuDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateuDTxtBox.TabIndex = 3;
            this.dateuDTxtBox.TextValue = "";
            // 
            // sLbl
            // 
            this.sLbl.AutoSize = true;
            this.sLbl.Location = new System.Drawing.Point(12, 147);
            this.sLbl.Name = "sLbl";
            this.sLbl.Text = "Сума";
            // 
            // sTxtBox
            // 
            this.sTxtBox.Location = new System.Drawing.Point(180, 144);
            this.sTxtBox.Name = "sTxtBox";
            this.sTxtBox.Size = new System.Drawing.Size(150, 24);
            this.sTxtBox.TabIndex = 4;
            // 
            // workdaysLbl
            // 
            this.workdaysLbl.AutoSize = true;
            this.workdaysLbl.Location = new System.Drawing.Point(12, 177);
            this.workdaysLbl.Name = "workdaysLbl";
            this.workdaysLbl.Text = "Дні";
            // 
            // workdaysTxtBox
            // 
            this.workdaysTxtBox.Location = new System.Drawing.Point(180, 174);
            this.workdaysTxtBox.Name = "workdaysTxtBox";
            this.workdaysTxtBox.Size = new System.Drawing.Size(100, 24);
            this.workdaysTxtBox.TabIndex = 5;
            // 
            // workhoursLbl
            // 
            this.workhoursLbl.AutoSize = true;
            this.workhoursLbl.Location = new System.Drawing.Point(12, 207);
            this.workhoursLbl.Name = "workhoursLbl";
            this.workhoursLbl.Text = "Години";
            // 
            // workhoursTxtBox
            // 
            this.workhoursTxtBox.Location = new System.Drawing.Point(180, 204);
            this.workhoursTxtBox.Name = "workhoursTxtBox";
            this.workhoursTxtBox.Size = new System.Drawing.Size(100, 24);
            this.workhoursTxtBox.TabIndex = 6;
            // 
            // sourcefinanceLbl
            // 
            this.sourcefinanceLbl.AutoSize = true;
            this.sourcefinanceLbl.Location = new System.Drawing.Point(12, 237);
            this.sourcefinanceLbl.Name = "sourcefinanceLbl";
            this.sourcefinanceLbl.Text = "Стаття фінансування";
            // 
            // sourcefinanceCBox
            // 
            this.sourcefinanceCBox.Location = new System.Drawing.Point(180, 234);
            this.sourcefinanceCBox.Name = "sourcefinanceCBox";
            this.sourcefinanceCBox.Size = new System.Drawing.Size(380, 24);
            this.sourcefinanceCBox.TabIndex = 7;
            // 
            // JournalcalczpAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 334);
            this.Name = "JournalcalczpAddEditForm";
            this.Text = "Редагування : Запис журналу розрахунку ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
