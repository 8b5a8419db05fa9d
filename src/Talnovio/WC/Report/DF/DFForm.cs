/*
 * Shows the DFMASTER rows in a one-table list that starts in the filtered state. createWindow
 * builds the window for the DFMASTER table name only, with a DataModel over DFSqlTxts. Opening a
 * row passes the row's id to DFAddEditForm as its master id, and the filter button builds a grid
 * filter form from the model's current filter.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Report.DF
{
    /// <summary>
    /// List of the 1DF reports (DFMASTER); each row opens the report card with its DFDET rows.
    /// Also used as the picker of a report by the 1DF export windows.
    /// </summary>
    public class DFForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Table name that createWindow compares against param.nameTable.
        /// </summary>
        public static string DFMASTER = "DFMASTER";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the layout; no model is attached and the form manager state is not changed.
        /// </summary>
        public DFForm()
        {
            InitializeComponent();
        }

        public DFForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // The state is switched only after InitializeComponent, once the controls of the base
            // form are sized.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter form is built on the model's current filter, set on the model first.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Returns null for any table other than DFMASTER.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == DFMASTER)
            {
                SqlTxts curSqlTxts = new DFSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                // The authorisation system goes in by reference, so the model works with the
                // caller's instance.
                DataModel dm = new DataModel(param.nameTable, curSqlTxts, param.connection, ref param.autorisationSys);
                return new DFForm(dm, param.formStates, param.manCoordSys);
            }
            else return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new DFAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }

        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The row's id becomes the DFDET filter on ID_DFMASTER.
            IforMasterDetailTableViewAddEditBaseForm f = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (Form)f;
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
        /// The buttons panel sits at y 373 with height 65, so it ends exactly at the 438-pixel
        /// client height (373 + 65 = 438).
        /// </summary>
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
            this.closeBtn.Location = new System.Drawing.Point(610, 20);
            // 
            // DFForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "DFForm";
            this.Text = "Отчет 1ДФ";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
