/*
 * Edits one row of the account-type table, which holds a type number and a name. The data
 * constructor builds the controls and then runs the filling sequence. That sequence sets up the
 * base, fills the link arrays from the database, sets the filling properties and binds the
 * controls to the active row last.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeschet
{
    /// <summary>
    /// Add/edit dialog for one account type: the type number NTYPESCHET (0 debit balance,
    /// 1 credit balance, 2 either side) and its name.
    /// </summary>
    public class TypeschetAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Designer-only constructor; no data model or row is bound.
        /// </summary>
        public TypeschetAddEditForm()
        {
            InitializeComponent();
        }

        public TypeschetAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, because filling and binding work with the controls
            // it creates.
            setFillingAddEditingProperies(activeRow);
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// The type-number box is 55 pixels wide against 322 for the name, and the tab order puts
        /// the number first.
        /// </summary>
        private void InitializeComponent()
        {
            this.ntypeschetLbl = new System.Windows.Forms.Label();
            this.ntypeschetTxtBox = new System.Windows.Forms.TextBox();
            this.nametypeschetLbl = new System.Windows.Forms.Label();
            this.nametypeschetTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 82);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntypeschetLbl);
            this.dataPanel.Controls.Add(this.ntypeschetTxtBox);
            this.dataPanel.Controls.Add(this.nametypeschetLbl);
            this.dataPanel.Controls.Add(this.nametypeschetTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 145);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // ntypeschetLbl
            // 
            this.ntypeschetLbl.AutoSize = true;
            this.ntypeschetLbl.Location = new System.Drawing.Point(10, 13);
            this.ntypeschetLbl.Name = "ntypeschetLbl";
            this.ntypeschetLbl.Size = new System.Drawing.Size(36, 18);
            this.ntypeschetLbl.TabIndex = 0;
            this.ntypeschetLbl.Text = "Тип";
            // 
            // ntypeschetTxtBox
            // 
            this.ntypeschetTxtBox.Location = new System.Drawing.Point(87, 10);
            this.ntypeschetTxtBox.Name = "ntypeschetTxtBox";
            this.ntypeschetTxtBox.Size = new System.Drawing.Size(55, 24);
            this.ntypeschetTxtBox.TabIndex = 0;
            // 
            // nametypeschetLbl
            // 
            this.nametypeschetLbl.AutoSize = true;
            this.nametypeschetLbl.Location = new System.Drawing.Point(10, 38);
            this.nametypeschetLbl.Name = "nametypeschetLbl";
            this.nametypeschetLbl.Size = new System.Drawing.Size(75, 18);
            this.nametypeschetLbl.TabIndex = 0;
            this.nametypeschetLbl.Text = "Название";
            // 
            // nametypeschetTxtBox
            // 
            this.nametypeschetTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nametypeschetTxtBox.Name = "nametypeschetTxtBox";
            this.nametypeschetTxtBox.Size = new System.Drawing.Size(322, 24);
            this.nametypeschetTxtBox.TabIndex = 1;
            // 
            // TypeschetAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 145);
            this.Name = "TypeschetAddEditForm";
            this.Text = "Редактирование : Вид бухгалтерского счета";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ntypeschetLbl;
        private System.Windows.Forms.TextBox ntypeschetTxtBox;
        private System.Windows.Forms.Label nametypeschetLbl;
        private System.Windows.Forms.TextBox nametypeschetTxtBox;
    }
}
