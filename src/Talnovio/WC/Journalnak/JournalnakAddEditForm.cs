/*
 * An editor for one JOURNALNAK row, with two date boxes and four text boxes placed in the
 * inherited dataPanel above buttonsPanel. The data constructor lays the controls out first and
 * then runs setFillingAddEditingProperies for the active row. That method keeps a fixed order of
 * base steps: base preparation for the row, link lists filled from the database, properties
 * filled, and last the controls bound to row activeRow.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Journalnak
{
    /// <summary>
    /// Рядок журналу нарахувань (JOURNALNAK).
    /// </summary>
    public class JournalnakAddEditForm : forOneTableAddEditBaseForm
    {
        #region Компоненты
        private System.Windows.Forms.Label daterLbl;
        private DateTextBox.DateTextBox daterDTxtBox;
        private System.Windows.Forms.Label dateuLbl;
        private DateTextBox.DateTextBox dateuDTxtBox;
        private System.Windows.Forms.Label codesnuLbl;
        private System.Windows.Forms.TextBox codesnuTxtBox;
        private System.Windows.Forms.Label sLbl;
        private System.Windows.Forms.TextBox sTxtBox;
        private System.Windows.Forms.Label workdaysLbl;
        private System.Windows.Forms.TextBox workdaysTxtBox;
        private System.Windows.Forms.Label workhoursLbl;
        private System.Windows.Forms.TextBox workhoursTxtBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public JournalnakAddEditForm()
        {
            InitializeComponent();
        }

        public JournalnakAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the binding step works on the controls
            // created there.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            // Binding runs last, after the links and properties are filled for this row.
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // Hands this form itself to the base's database-driven link filling.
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

        #region Код, созданный конструктором Windows Forms
        /// <summary>
        /// Each label shares its TabIndex with the box beside it (0 to 5), so tab order goes row by
        /// row, left pair then right pair. Labels sit at x=10 and x=310 and inputs at x=145 and
        /// x=445, in three rows 36 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.daterLbl = new System.Windows.Forms.Label();
            this.daterDTxtBox = new DateTextBox.DateTextBox();
            this.dateuLbl = new System.Windows.Forms.Label();
            this.dateuDTxtBox = new DateTextBox.DateTextBox();
            this.codesnuLbl = new System.Windows.Forms.Label();
            this.codesnuTxtBox = new System.Windows.Forms.TextBox();
            this.sLbl = new System.Windows.Forms.Label();
            this.sTxtBox = new System.Windows.Forms.TextBox();
            this.workdaysLbl = new System.Windows.Forms.Label();
            this.workdaysTxtBox = new System.Windows.Forms.TextBox();
            this.workhoursLbl = new System.Windows.Forms.Label();
            this.workhoursTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 138);
            this.buttonsPanel.Size = new System.Drawing.Size(600, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.daterLbl);
            this.dataPanel.Controls.Add(this.daterDTxtBox);
            this.dataPanel.Controls.Add(this.dateuLbl);
            this.dataPanel.Controls.Add(this.dateuDTxtBox);
            this.dataPanel.Controls.Add(this.codesnuLbl);
            this.dataPanel.Controls.Add(this.codesnuTxtBox);
            this.dataPanel.Controls.Add(this.sLbl);
            this.dataPanel.Controls.Add(this.sTxtBox);
            this.dataPanel.Controls.Add(this.workdaysLbl);
            this.dataPanel.Controls.Add(this.workdaysTxtBox);
            this.dataPanel.Controls.Add(this.workhoursLbl);
            this.dataPanel.Controls.Add(this.workhoursTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(600, 201);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(180, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(310, 17);
            // 
            // daterLbl
            // 
            this.daterLbl.AutoSize = true;
            this.daterLbl.Location = new System.Drawing.Point(10, 13);
            this.daterLbl.Name = "daterLbl";
            this.daterLbl.Size = new System.Drawing.Size(130, 18);
            this.daterLbl.TabIndex = 0;
            this.daterLbl.Text = "Дата розрахунку";
            // 
            // daterDTxtBox
            // 
            this.daterDTxtBox.AutoSize = true;
            this.daterDTxtBox.Location = new System.Drawing.Point(145, 6);
            this.daterDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.daterDTxtBox.Name = "daterDTxtBox";
            this.daterDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.daterDTxtBox.TabIndex = 0;
            this.daterDTxtBox.TextValue = "";
            // 
            // dateuLbl
            // 
            this.dateuLbl.AutoSize = true;
            this.dateuLbl.Location = new System.Drawing.Point(310, 13);
            this.dateuLbl.Name = "dateuLbl";
            this.dateuLbl.Size = new System.Drawing.Size(130, 18);
            this.dateuLbl.TabIndex = 1;
            this.dateuLbl.Text = "За місяць";
            // 
            // dateuDTxtBox
            // 
            this.dateuDTxtBox.AutoSize = true;
            this.dateuDTxtBox.Location = new System.Drawing.Point(445, 6);
            this.dateuDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dateuDTxtBox.Name = "dateuDTxtBox";
            this.dateuDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dateuDTxtBox.TabIndex = 1;
            this.dateuDTxtBox.TextValue = "";
            // 
            // codesnuLbl
            // 
            this.codesnuLbl.AutoSize = true;
            this.codesnuLbl.Location = new System.Drawing.Point(10, 49);
            this.codesnuLbl.Name = "codesnuLbl";
            this.codesnuLbl.Size = new System.Drawing.Size(130, 18);
            this.codesnuLbl.TabIndex = 2;
            this.codesnuLbl.Text = "Код НУ";
            // 
            // codesnuTxtBox
            // 
            this.codesnuTxtBox.Location = new System.Drawing.Point(145, 46);
            this.codesnuTxtBox.Name = "codesnuTxtBox";
            this.codesnuTxtBox.Size = new System.Drawing.Size(140, 24);
            this.codesnuTxtBox.TabIndex = 2;
            // 
            // sLbl
            // 
            this.sLbl.AutoSize = true;
            this.sLbl.Location = new System.Drawing.Point(310, 49);
            this.sLbl.Name = "sLbl";
            this.sLbl.Size = new System.Drawing.Size(130, 18);
            this.sLbl.TabIndex = 3;
            this.sLbl.Text = "Сума";
            // 
            // sTxtBox
            // 
            this.sTxtBox.Location = new System.Drawing.Point(445, 46);
            this.sTxtBox.Name = "sTxtBox";
            this.sTxtBox.Size = new System.Drawing.Size(140, 24);
            this.sTxtBox.TabIndex = 3;
            // 
            // workdaysLbl
            // 
            this.workdaysLbl.AutoSize = true;
            this.workdaysLbl.Location = new System.Drawing.Point(10, 85);
            this.workdaysLbl.Name = "workdaysLbl";
            this.workdaysLbl.Size = new System.Drawing.Size(130, 18);
            this.workdaysLbl.TabIndex = 4;
            this.workdaysLbl.Text = "Роб. дні";
            // 
            // workdaysTxtBox
            // 
            this.workdaysTxtBox.Location = new System.Drawing.Point(145, 82);
            this.workdaysTxtBox.Name = "workdaysTxtBox";
            this.workdaysTxtBox.Size = new System.Drawing.Size(140, 24);
            this.workdaysTxtBox.TabIndex = 4;
            // 
            // workhoursLbl
            // 
            this.workhoursLbl.AutoSize = true;
            this.workhoursLbl.Location = new System.Drawing.Point(310, 85);
            this.workhoursLbl.Name = "workhoursLbl";
            this.workhoursLbl.Size = new System.Drawing.Size(130, 18);
            this.workhoursLbl.TabIndex = 5;
            this.workhoursLbl.Text = "Роб. години";
            // 
            // workhoursTxtBox
            // 
            this.workhoursTxtBox.Location = new System.Drawing.Point(445, 82);
            this.workhoursTxtBox.Name = "workhoursTxtBox";
            this.workhoursTxtBox.Size = new System.Drawing.Size(140, 24);
            this.workhoursTxtBox.TabIndex = 5;
            // 
            // JournalnakAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 201);
            this.Name = "JournalnakAddEditForm";
            this.Text = "Редагування : Журнал нарахувань";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
