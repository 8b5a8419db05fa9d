/*
 * A detail editing form on top of the master-detail add/edit base form. It makes the grid editable
 * cell by cell and, when a close goes ahead, saves the detail model's changes.
 */
namespace Talnovio.forMasterDetailTableBaseForm
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Talnovio.DataModels;
    using Talnovio.forMasterDetailTableBaseForm.Properties;
    using Talnovio.OneTableViewBaseForms;

    public class ForEditDetailForm : forMasterDetailTableViewAddEditBaseForm
    {

        private System.ComponentModel.IContainer components = null;

        public ForEditDetailForm()
            : base()
        {
            // Only this parameterless path applies the repositioned buttons and close caption
            // below; the data constructor keeps the base layout.
            InitializeComponent();
        }

        public ForEditDetailForm(DataModel dm, int activeRow, IManagerCoordinationSystem manCoordinationSys, string idMaster)
            : base(dm, activeRow, manCoordinationSys, idMaster)
        {
            firstDbGrid.ReadOnly = false;
            firstDbGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        private void btnCreateTempDetail_Click(object sender, EventArgs e)
        {
            doTemplateAction();
        }

        /// <summary>
        /// Empty overridable hook; the template button handler only forwards to it.
        /// </summary>
        virtual protected void doTemplateAction()
        {

        }

        public override void doBeforeCloseAction()
        {
            // Runs from the base FormClosing handler, only when the close is a cancel or all input
            // passes; the detail model is written with an UPDATE before the base hook.
            detailDataModel.UpdateData(UpdateType.UPDATE);
            base.doBeforeCloseAction();
        }


        #region Windows Form Designer generated code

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
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myApplyBtn
            // 
            this.myApplyBtn.Location = new System.Drawing.Point(699, 19);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(824, 19);
            this.closeBtn.Text = "Закрыть";
            // 
            // ForEditDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 515);
            this.Name = "ForEditDetailForm";
            this.Text = "ForEditDetailForm";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
