/*
 * Edits one row of the tax-invoice-kind table, which has a single name field. The data constructor
 * runs the same filling sequence as the other add/edit dialogs: base setup, link arrays from the
 * database, filling properties, then binding to the active row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Vidnalognaklad
{
    /// <summary>
    /// Add/edit dialog for one kind of tax invoice: its name NAMEVIDNALOGNAKLAD.
    /// </summary>
    public class VidnalognakladAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Designer-only constructor; no data model or row is bound.
        /// </summary>
        public VidnalognakladAddEditForm()
        {
            InitializeComponent();
        }

        public VidnalognakladAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Binding goes last, so it runs after the link arrays and filling properties are in place.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// With one field the dialog is only 120 pixels high, and the buttons panel begins at y =
        /// 57, below the name box.
        /// </summary>
        private void InitializeComponent()
        {
            this.namevidnalognakladLbl = new System.Windows.Forms.Label();
            this.namevidnalognakladTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 57);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.namevidnalognakladLbl);
            this.dataPanel.Controls.Add(this.namevidnalognakladTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 120);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // namevidnalognakladLbl
            // 
            this.namevidnalognakladLbl.AutoSize = true;
            this.namevidnalognakladLbl.Location = new System.Drawing.Point(10, 13);
            this.namevidnalognakladLbl.Name = "namevidnalognakladLbl";
            this.namevidnalognakladLbl.Size = new System.Drawing.Size(75, 18);
            this.namevidnalognakladLbl.TabIndex = 0;
            this.namevidnalognakladLbl.Text = "Название";
            // 
            // namevidnalognakladTxtBox
            // 
            this.namevidnalognakladTxtBox.Location = new System.Drawing.Point(87, 10);
            this.namevidnalognakladTxtBox.Name = "namevidnalognakladTxtBox";
            this.namevidnalognakladTxtBox.Size = new System.Drawing.Size(322, 24);
            this.namevidnalognakladTxtBox.TabIndex = 0;
            // 
            // VidnalognakladAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 120);
            this.Name = "VidnalognakladAddEditForm";
            this.Text = "Редактирование : Вид налоговой накладной";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label namevidnalognakladLbl;
        private System.Windows.Forms.TextBox namevidnalognakladTxtBox;
    }
}
