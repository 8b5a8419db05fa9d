/*
 * Edits one TABELHH row: employee, month, work days and hours, holiday and night hours, and
 * schedule. InitializeComponent lays out the controls in dataPanel. The data constructor then runs
 * setFillingAddEditingProperies so that the base class fills the controls and binds them to the
 * active row. The employee and schedule boxes are read-only and are filled by picking from the
 * SOTRUDNIK and TYPEGRAPH lists through selectValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Tabelhh
{
    /// <summary>
    /// Табель співробітника. The controls are bound to the row by their names (SQLFIELDSINFOARRAY.COMPONENT).
    /// </summary>
    public class TabelhhAddEditForm : forOneTableAddEditBaseForm
    {
        private Label fioLbl;
        private TextBoxWithButton.TextBoxWithButton fioTxtBox;
        private Label graphLbl;
        private TextBoxWithButton.TextBoxWithButton graphTxtBox;
        private Label dategraphLbl;
        private DateTextBox.DateTextBox dategraphDTxtBox;
        private Label workdaysLbl;
        private TextBox workdaysTxtBox;
        private Label workhoursLbl;
        private TextBox workhoursTxtBox;
        private Label holidayhoursLbl;
        private TextBox holidayhoursTxtBox;
        private Label nighthoursLbl;
        private TextBox nighthoursTxtBox;
        private IContainer components = null;

        /// <summary>
        /// Only lays out the controls; without a data model it does no filling or binding.
        /// </summary>
        public TabelhhAddEditForm()
        {
            InitializeComponent();
        }

        public TabelhhAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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
            this.selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

        /// <summary>
        /// Opens the TYPEGRAPH list to pick the value of ID_GRAPH, as the employee card does.
        /// </summary>
        private void graphTxtBox_Click(object sender, EventArgs e)
        {
            this.selectValue("TYPEGRAPH", "ID_GRAPH");
        }

        /// <summary>
        /// components is never assigned, so disposal normally falls through to the base class.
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
        /// The schedule box sits lowest (y = 196) and takes TabIndex 6, after the night hours box
        /// at 5, so tab order follows the vertical layout. buttonsPanel starts at y = 270, where
        /// dataPanel's 270-pixel height ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.graphLbl = new System.Windows.Forms.Label();
            this.graphTxtBox = new TextBoxWithButton.TextBoxWithButton();
            this.dategraphLbl = new System.Windows.Forms.Label();
            this.dategraphDTxtBox = new DateTextBox.DateTextBox();
            this.workdaysLbl = new System.Windows.Forms.Label();
            this.workdaysTxtBox = new System.Windows.Forms.TextBox();
            this.workhoursLbl = new System.Windows.Forms.Label();
            this.workhoursTxtBox = new System.Windows.Forms.TextBox();
            this.holidayhoursLbl = new System.Windows.Forms.Label();
            this.holidayhoursTxtBox = new System.Windows.Forms.TextBox();
            this.nighthoursLbl = new System.Windows.Forms.Label();
            this.nighthoursTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 270);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.graphLbl);
            this.dataPanel.Controls.Add(this.graphTxtBox);
            this.dataPanel.Controls.Add(this.dategraphLbl);
            this.dataPanel.Controls.Add(this.dategraphDTxtBox);
            this.dataPanel.Controls.Add(this.workdaysLbl);
            this.dataPanel.Controls.Add(this.workdaysTxtBox);
            this.dataPanel.Controls.Add(this.workhoursLbl);
            this.dataPanel.Controls.Add(this.workhoursTxtBox);
            this.dataPanel.Controls.Add(this.holidayhoursLbl);
            this.dataPanel.Controls.Add(this.holidayhoursTxtBox);
            this.dataPanel.Controls.Add(this.nighthoursLbl);
            this.dataPanel.Controls.Add(this.nighthoursTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 270);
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
            this.fioTxtBox.Size = new System.Drawing.Size(380, 26);
            this.fioTxtBox.TabIndex = 0;
            this.fioTxtBox.ReadOnly = true;
            this.fioTxtBox.TextValue = "";
            this.fioTxtBox.Click += new System.EventHandler(this.fioTxtBox_Click);
            // 
            // graphLbl
            // 
            this.graphLbl.AutoSize = true;
            this.graphLbl.Location = new System.Drawing.Point(12, 199);
            this.graphLbl.Name = "graphLbl";
            this.graphLbl.Text = "Графік";
            // 
            // graphTxtBox
            // 
            this.graphTxtBox.Location = new System.Drawing.Point(180, 196);
            this.graphTxtBox.Name = "graphTxtBox";
            this.graphTxtBox.Size = new System.Drawing.Size(380, 26);
            this.graphTxtBox.TabIndex = 6;
            this.graphTxtBox.ReadOnly = true;
            this.graphTxtBox.TextValue = "";
            this.graphTxtBox.Click += new System.EventHandler(this.graphTxtBox_Click);
            // 
            // dategraphLbl
            // 
            this.dategraphLbl.AutoSize = true;
            this.dategraphLbl.Location = new System.Drawing.Point(12, 41);
            this.dategraphLbl.Name = "dategraphLbl";
            this.dategraphLbl.Text = "Місяць";
            // 
            // dategraphDTxtBox
            // 
            this.dategraphDTxtBox.Location = new System.Drawing.Point(180, 38);
            this.dategraphDTxtBox.Name = "dategraphDTxtBox";
            this.dategraphDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dategraphDTxtBox.TabIndex = 1;
            this.dategraphDTxtBox.TextValue = "";
            // 
            // workdaysLbl
            // 
            this.workdaysLbl.AutoSize = true;
            this.workdaysLbl.Location = new System.Drawing.Point(12, 79);
            this.workdaysLbl.Name = "workdaysLbl";
            this.workdaysLbl.Text = "Робочі дні";
            // 
            // workdaysTxtBox
            // 
            this.workdaysTxtBox.Location = new System.Drawing.Point(180, 76);
            this.workdaysTxtBox.Name = "workdaysTxtBox";
            this.workdaysTxtBox.Size = new System.Drawing.Size(100, 24);
            this.workdaysTxtBox.TabIndex = 2;
            // 
            // workhoursLbl
            // 
            this.workhoursLbl.AutoSize = true;
            this.workhoursLbl.Location = new System.Drawing.Point(12, 109);
            this.workhoursLbl.Name = "workhoursLbl";
            this.workhoursLbl.Text = "Робочі години";
            // 
            // workhoursTxtBox
            // 
            this.workhoursTxtBox.Location = new System.Drawing.Point(180, 106);
            this.workhoursTxtBox.Name = "workhoursTxtBox";
            this.workhoursTxtBox.Size = new System.Drawing.Size(100, 24);
            this.workhoursTxtBox.TabIndex = 3;
            // 
            // holidayhoursLbl
            // 
            this.holidayhoursLbl.AutoSize = true;
            this.holidayhoursLbl.Location = new System.Drawing.Point(12, 139);
            this.holidayhoursLbl.Name = "holidayhoursLbl";
            this.holidayhoursLbl.Text = "Святкові години";
            // 
            // holidayhoursTxtBox
            // 
            this.holidayhoursTxtBox.Location = new System.Drawing.Point(180, 136);
            this.holidayhoursTxtBox.Name = "holidayhoursTxtBox";
            this.holidayhoursTxtBox.Size = new System.Drawing.Size(100, 24);
            this.holidayhoursTxtBox.TabIndex = 4;
            // 
            // nighthoursLbl
            // 
            this.nighthoursLbl.AutoSize = true;
            this.nighthoursLbl.Location = new System.Drawing.Point(12, 169);
            this.nighthoursLbl.Name = "nighthoursLbl";
            this.nighthoursLbl.Text = "Нічні години";
            // 
            // nighthoursTxtBox
            // 
            this.nighthoursTxtBox.Location = new System.Drawing.Point(180, 166);
            this.nighthoursTxtBox.Name = "nighthoursTxtBox";
            this.nighthoursTxtBox.Size = new System.Drawing.Size(100, 24);
            this.nighthoursTxtBox.TabIndex = 5;
            // 
            // TabelhhAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 330);
            this.Name = "TabelhhAddEditForm";
            this.Text = "Редагування : Табель співробітника";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
