/*
 * Builds the window for the KEKV table on the shared one-table view base form. A static factory
 * checks the requested table name, then builds KekvSqlTxts and a DataModel and opens the form
 * already in the filtered state. The overrides supply the filter dialog, which first installs a
 * grid filter model on the data model, and the KEKV add/edit dialog.
 */
namespace Talnovio.WC.Kekv
{
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    using Talnovio.OneTableViewBaseForms;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class KekvForm : Talnovio.OneTableViewBaseForms.forOneTableViewBaseForm
    {
        private IContainer components = null;
        public static string TABLENAME = "KEKV";
        public KekvForm()
        {
            this.InitializeComponent();
        }
        public KekvForm(DataModel model, FormStates state, Talnovio.DataModels.IManagerCoordinationSystem manCoordinationSys) : 
                base(model, state, manCoordinationSys)
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, so a window made through this constructor
            // starts in the FILTRED state.
            this.formManager.changeState(FormManagerStates.FILTRED);
        }
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, Talnovio.DataModels.IManagerCoordinationSystem mcs)
        {
            // The grid filter model wraps the current filter model taken from the SQL texts. It is
            // stored on dm before dm is handed to the filter form.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name returns null, and nothing is created.
            if ((param.nameTable == TABLENAME))
            {
                SqlTxts sqlTxts = new KekvSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new KekvForm(dm, param.formStates, param.manCoordSys);
            }
            else
            {
                return null;
            }
        }
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new KekvAddEditForm(dataModel, numRow, this.managerCoordinationSystem);
        }
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            this.buttonsPanel.Size = new System.Drawing.Size(777, 65);
            this.splitter.Size = new System.Drawing.Size(777, 472);
            this.closeBtn.Location = new System.Drawing.Point(627, 17);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 562);
            this.Name = "KekvForm";
            this.Text = "КЕКВ";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
