/*
 * Lists kinds of tax invoice from the VIDNALOGNAKLAD table. createWindow builds the SQL texts and
 * a DataModel from the passed parameters, but only for that table name, and opens the form. The
 * form reuses that DataModel for its filter dialog and for VidnalognakladAddEditForm, which it
 * creates for the row number it is given.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Vidnalognaklad
{
    /// <summary>
    /// List window for the VIDNALOGNAKLAD table (kinds of tax invoice).
    /// </summary>
    public class VidnalognakladForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow matches this table name with ==, which is ordinal and case-sensitive.
        /// </summary>
        public static string VIDNALOGNAKLAD = "VIDNALOGNAKLAD";

        private IContainer components = null;

        /// <summary>
        /// Builds only the controls; no data model is bound.
        /// </summary>
        public VidnalognakladForm()
        {
            InitializeComponent();
        }

        public VidnalognakladForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Set after InitializeComponent, once the controls exist.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model for the grid and stores it on dm before
            // the dialog is created.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name gives null.
            if (param.nameTable == VIDNALOGNAKLAD)
            {
                SqlTxts sqlTxts = new VidnalognakladSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                // The reference to autorisationSys lets DataModel write a new value back into
                // param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new VidnalognakladForm(dm, param.formStates, param.manCoordSys);
            }
            return null;
        }

        /// <summary>
        /// numRow is passed through unchanged, and the dialog gets the same DataModel as the list,
        /// so it works on the list's rows.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new VidnalognakladAddEditForm(dataModel, numRow, managerCoordinationSystem);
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

        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 373);
            this.buttonsPanel.Size = new System.Drawing.Size(770, 65);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(770, 348);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(382, 20);
            // 
            // VidnalognakladForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "VidnalognakladForm";
            this.Text = "Виды налоговых накладных";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
