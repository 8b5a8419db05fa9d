/*
 * Shows the CI table in the inherited single-table view and also builds that view. createWindow
 * compares the requested table name with CI, builds a CiSqlTxts and a DataModel, and returns a new
 * CiForm. It returns null for any other name. The filter dialog and the add/edit dialog come from
 * overrides that pass the same DataModel on to DefaultFilterForm and CiAddEditForm.
 */
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talnovio.WC.Ci
{
    public class CiForm : forOneTableViewBaseForm
    {
        #region Design Variables

        /// <summary>
        /// createWindow matches this name with ordinary case-sensitive string equality.
        /// </summary>
        public static string CI = "CI";
        private IContainer components = null;

        #endregion Design Variables

        #region Constructors

        public CiForm()
        {
            this.InitializeComponent();
        }

        public CiForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            this.InitializeComponent();
            // The state changes to PRINTED only after the controls exist; the parameterless
            // constructor skips this step.
            this.formManager.changeState(FormManagerStates.PRINTED);
        }

        #endregion Constructors

        #region DefaultFormOverride Methods

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model and installs it on the DataModel before
            // the filter form is built from that model.
            FilterModel fModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        #endregion DefaultFormOverride Methods

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == CI)
            {
                SqlTxts currentSqlTxts = new CiSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel currentDataModel = null;
                // autorisationSys is passed by reference, so any reassignment made by the
                // DataModel constructor is stored back in param.
                currentDataModel = new DataModel(param.nameTable, currentSqlTxts, param.connection, ref param.autorisationSys);
                return new CiForm(currentDataModel, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Reuses the coordination system that the base form holds.
            return new CiAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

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
            buttonsPanel.SuspendLayout();
            splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            buttonsPanel.Location = new System.Drawing.Point(0, 373);
            buttonsPanel.Size = new System.Drawing.Size(770, 65);
            // 
            // splitter
            // 
            splitter.Size = new System.Drawing.Size(770, 348);
            // 
            // closeBtn
            // 
            closeBtn.Location = new System.Drawing.Point(382, 20);
            // 
            // CiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "CiForm";
            this.Text = "Ед.измерения";
            buttonsPanel.ResumeLayout(false);
            splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer generated code
    }
}
