/*
 * Provides the add/edit dialog for one row of the CI table. It places two labelled text boxes in
 * the inherited data panel, above the inherited OK and Cancel buttons. The data constructor passes
 * the model, row index and coordination system to the base form and then builds the controls. It
 * then runs the fill sequence, which fills the link arrays through the base class and binds the
 * text boxes to the chosen row.
 */
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using System.Drawing;
using System.Windows.Forms;

namespace Talnovio.WC.Ci
{
    public class CiAddEditForm : forOneTableAddEditBaseForm
    {
        #region Design Variables

        private Label nciLbl;
        private TextBox nciTxtBox;
        private Label nameciLbl;
        private TextBox nameciTxtBox;
        private System.ComponentModel.IContainer components = null;

        #endregion Design Variables

        /// <summary>
        /// Builds the controls only, with no model or row bound.
        /// </summary>
        public CiAddEditForm()
        {
            this.InitializeComponent();
        }

        public CiAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            this.InitializeComponent();
            // This must run after InitializeComponent so the text boxes already exist when the
            // base class binds them to the row.
            this.setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Link arrays are filled before the base fill and bind steps that follow.
            this.fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        #region No delete ' protected override function

        protected override void fillArrayLinks()
        {
            // Passes this concrete form instance to the base helper.
            base.fillArrayLinksFromDB(this);
        }

        #endregion No delete ' protected override function

        #region Designer generated code

        /// <summary>
        /// Clean all resurces used
        /// </summary>
        /// <param name="disposing">true if managed resurces must be used;False otherwise</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the content of this method with code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.nciLbl = new System.Windows.Forms.Label();
            this.nciTxtBox = new System.Windows.Forms.TextBox();
            this.nameciLbl = new System.Windows.Forms.Label();
            this.nameciTxtBox = new System.Windows.Forms.TextBox();
            buttonsPanel.SuspendLayout();
            dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            buttonsPanel.Location = new System.Drawing.Point(0, 69);
            buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            dataPanel.Controls.Add(this.nciLbl);
            dataPanel.Controls.Add(this.nciTxtBox);
            dataPanel.Controls.Add(this.nameciLbl);
            dataPanel.Controls.Add(this.nameciTxtBox);
            dataPanel.Size = new System.Drawing.Size(471, 132);
            // 
            // okBtn
            // 
            okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // nciLbl
            // 
            this.nciLbl.AutoSize = true;
            this.nciLbl.Location = new System.Drawing.Point(10, 13);
            this.nciLbl.Name = "nciLbl";
            this.nciLbl.Size = new System.Drawing.Size(23, 18);
            this.nciLbl.TabIndex = 0;
            this.nciLbl.Text = "№";
            // 
            // nciTxtBox
            // 
            this.nciTxtBox.Location = new System.Drawing.Point(87, 10);
            this.nciTxtBox.Name = "nciTxtBox";
            this.nciTxtBox.Size = new System.Drawing.Size(78, 24);
            this.nciTxtBox.TabIndex = 0;
            // 
            // nameciLbl
            // 
            this.nameciLbl.AutoSize = true;
            this.nameciLbl.Location = new System.Drawing.Point(10, 38);
            this.nameciLbl.Name = "nameciLbl";
            this.nameciLbl.Size = new System.Drawing.Size(75, 18);
            this.nameciLbl.TabIndex = 0;
            this.nameciLbl.Text = "Название";
            // 
            // nameciTxtBox
            // 
            this.nameciTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nameciTxtBox.Name = "nameciTxtBox";
            this.nameciTxtBox.Size = new System.Drawing.Size(322, 24);
            this.nameciTxtBox.TabIndex = 0;
            // 
            // CiAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 132);
            this.Name = "CiAddEditForm";
            this.Text = "Редактирование : Ед.измерения";
            buttonsPanel.ResumeLayout(false);
            dataPanel.ResumeLayout(false);
            dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer generated code
    }
}
