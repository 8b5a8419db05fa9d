/*
 * Edits one ONLEAVECALC row of a leave calculation: month, accrual, index, total, and calendar and
 * working day counts. OnleaveAddEditForm opens it on its detail model, so activeRow indexes that
 * model rather than the ONLEAVE journal.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Onleave
{
    /// <summary>
    /// Рядок розрахунку відпустки (ONLEAVECALC): нарахування за місяць.
    /// </summary>
    public class OnleaveCalcAddEditForm : forOneTableAddEditBaseForm
    {
        #region Компоненты
        private System.Windows.Forms.Label datenakLbl;
        private DateTextBox.DateTextBox datenakDTxtBox;
        private System.Windows.Forms.Label sumnakLbl;
        private System.Windows.Forms.TextBox sumnakTxtBox;
        private System.Windows.Forms.Label indexationLbl;
        private System.Windows.Forms.TextBox indexationTxtBox;
        private System.Windows.Forms.Label sumitogLbl;
        private System.Windows.Forms.TextBox sumitogTxtBox;
        private System.Windows.Forms.Label countcalendardaysLbl;
        private System.Windows.Forms.TextBox countcalendardaysTxtBox;
        private System.Windows.Forms.Label countworkdaysLbl;
        private System.Windows.Forms.TextBox countworkdaysTxtBox;
        /// <summary>
        /// Stays null unless the designer adds components; Dispose releases it only when set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public OnleaveCalcAddEditForm()
        {
            InitializeComponent();
        }

        public OnleaveCalcAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Has to follow InitializeComponent, because binding sets values on controls that
            // exist only after it runs.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Lookup links are filled before properties and binding, so linked fields can resolve
        /// their values.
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
        /// Adds the six field pairs to dataPanel and moves the OK and Cancel buttons to fit the
        /// narrower form.
        /// </summary>
        private void InitializeComponent()
        {
            this.datenakLbl = new System.Windows.Forms.Label();
            this.datenakDTxtBox = new DateTextBox.DateTextBox();
            this.sumnakLbl = new System.Windows.Forms.Label();
            this.sumnakTxtBox = new System.Windows.Forms.TextBox();
            this.indexationLbl = new System.Windows.Forms.Label();
            this.indexationTxtBox = new System.Windows.Forms.TextBox();
            this.sumitogLbl = new System.Windows.Forms.Label();
            this.sumitogTxtBox = new System.Windows.Forms.TextBox();
            this.countcalendardaysLbl = new System.Windows.Forms.Label();
            this.countcalendardaysTxtBox = new System.Windows.Forms.TextBox();
            this.countworkdaysLbl = new System.Windows.Forms.Label();
            this.countworkdaysTxtBox = new System.Windows.Forms.TextBox();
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
            this.dataPanel.Controls.Add(this.datenakLbl);
            this.dataPanel.Controls.Add(this.datenakDTxtBox);
            this.dataPanel.Controls.Add(this.sumnakLbl);
            this.dataPanel.Controls.Add(this.sumnakTxtBox);
            this.dataPanel.Controls.Add(this.indexationLbl);
            this.dataPanel.Controls.Add(this.indexationTxtBox);
            this.dataPanel.Controls.Add(this.sumitogLbl);
            this.dataPanel.Controls.Add(this.sumitogTxtBox);
            this.dataPanel.Controls.Add(this.countcalendardaysLbl);
            this.dataPanel.Controls.Add(this.countcalendardaysTxtBox);
            this.dataPanel.Controls.Add(this.countworkdaysLbl);
            this.dataPanel.Controls.Add(this.countworkdaysTxtBox);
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
            // datenakLbl
            // 
            this.datenakLbl.AutoSize = true;
            this.datenakLbl.Location = new System.Drawing.Point(10, 13);
            this.datenakLbl.Name = "datenakLbl";
            this.datenakLbl.Size = new System.Drawing.Size(130, 18);
            this.datenakLbl.TabIndex = 0;
            this.datenakLbl.Text = "Місяць";
            // 
            // datenakDTxtBox
            // 
            this.datenakDTxtBox.AutoSize = true;
            this.datenakDTxtBox.Location = new System.Drawing.Point(145, 6);
            this.datenakDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.datenakDTxtBox.Name = "datenakDTxtBox";
            this.datenakDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.datenakDTxtBox.TabIndex = 0;
            this.datenakDTxtBox.TextValue = "";
            // 
            // sumnakLbl
            // 
            this.sumnakLbl.AutoSize = true;
            this.sumnakLbl.Location = new System.Drawing.Point(310, 13);
            this.sumnakLbl.Name = "sumnakLbl";
            this.sumnakLbl.Size = new System.Drawing.Size(130, 18);
            this.sumnakLbl.TabIndex = 1;
            this.sumnakLbl.Text = "Нарахування";
            // 
            // sumnakTxtBox
            // 
            this.sumnakTxtBox.Location = new System.Drawing.Point(445, 10);
            this.sumnakTxtBox.Name = "sumnakTxtBox";
            this.sumnakTxtBox.Size = new System.Drawing.Size(140, 24);
            this.sumnakTxtBox.TabIndex = 1;
            // 
            // indexationLbl
            // 
            this.indexationLbl.AutoSize = true;
            this.indexationLbl.Location = new System.Drawing.Point(10, 49);
            this.indexationLbl.Name = "indexationLbl";
            this.indexationLbl.Size = new System.Drawing.Size(130, 18);
            this.indexationLbl.TabIndex = 2;
            this.indexationLbl.Text = "Індекс";
            // 
            // indexationTxtBox
            // 
            this.indexationTxtBox.Location = new System.Drawing.Point(145, 46);
            this.indexationTxtBox.Name = "indexationTxtBox";
            this.indexationTxtBox.Size = new System.Drawing.Size(140, 24);
            this.indexationTxtBox.TabIndex = 2;
            // 
            // sumitogLbl
            // 
            this.sumitogLbl.AutoSize = true;
            this.sumitogLbl.Location = new System.Drawing.Point(310, 49);
            this.sumitogLbl.Name = "sumitogLbl";
            this.sumitogLbl.Size = new System.Drawing.Size(130, 18);
            this.sumitogLbl.TabIndex = 3;
            this.sumitogLbl.Text = "Сума";
            // 
            // sumitogTxtBox
            // 
            this.sumitogTxtBox.Location = new System.Drawing.Point(445, 46);
            this.sumitogTxtBox.Name = "sumitogTxtBox";
            this.sumitogTxtBox.Size = new System.Drawing.Size(140, 24);
            this.sumitogTxtBox.TabIndex = 3;
            // 
            // countcalendardaysLbl
            // 
            this.countcalendardaysLbl.AutoSize = true;
            this.countcalendardaysLbl.Location = new System.Drawing.Point(10, 85);
            this.countcalendardaysLbl.Name = "countcalendardaysLbl";
            this.countcalendardaysLbl.Size = new System.Drawing.Size(130, 18);
            this.countcalendardaysLbl.TabIndex = 4;
            this.countcalendardaysLbl.Text = "Кал. дні";
            // 
            // countcalendardaysTxtBox
            // 
            this.countcalendardaysTxtBox.Location = new System.Drawing.Point(145, 82);
            this.countcalendardaysTxtBox.Name = "countcalendardaysTxtBox";
            this.countcalendardaysTxtBox.Size = new System.Drawing.Size(140, 24);
            this.countcalendardaysTxtBox.TabIndex = 4;
            // 
            // countworkdaysLbl
            // 
            this.countworkdaysLbl.AutoSize = true;
            this.countworkdaysLbl.Location = new System.Drawing.Point(310, 85);
            this.countworkdaysLbl.Name = "countworkdaysLbl";
            this.countworkdaysLbl.Size = new System.Drawing.Size(130, 18);
            this.countworkdaysLbl.TabIndex = 5;
            this.countworkdaysLbl.Text = "Роб. дні";
            // 
            // countworkdaysTxtBox
            // 
            this.countworkdaysTxtBox.Location = new System.Drawing.Point(445, 82);
            this.countworkdaysTxtBox.Name = "countworkdaysTxtBox";
            this.countworkdaysTxtBox.Size = new System.Drawing.Size(140, 24);
            this.countworkdaysTxtBox.TabIndex = 5;
            // 
            // OnleaveCalcAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 201);
            this.Name = "OnleaveCalcAddEditForm";
            this.Text = "Редагування : Нарахування для розрахунку відпустки";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
