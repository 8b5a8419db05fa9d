/*
 * A list window for the ORDERDOCFORONCE table, built on the shared one-table view base. The static
 * createWindow factory checks the requested table name. On a match it builds the SQL text set and
 * a DataModel on the connection passed in, then constructs the form; any other name gets null.
 * Opening a row sends that row's id through createAddEditForm to createAddForm, which opens
 * OrderDocForOnceAddEditForm with the id as master id. The filter window is built over a
 * DefaultGridFilterModel that wraps the SQL texts' current filter model.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.OrderDocForOnce
{
    /// <summary>
    /// Накази для разової частини (ORDERDOCFORONCE).
    /// </summary>
    public class OrderDocForOnceForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// This is the only table name that createWindow accepts.
        /// </summary>
        public static string TABLENAME = "ORDERDOCFORONCE";

        /// <summary>
        /// Passes nothing to the base, so this form gets only its designer layout and no data
        /// model.
        /// </summary>
        public OrderDocForOnceForm()
        {
            InitializeComponent();
        }

        public OrderDocForOnceForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            // Runs after the base constructor because it suspends and resumes the base's
            // buttonsPanel and splitter.
            InitializeComponent();
            // Search, filter and print are enabled for the list.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            // The filter model is stored on the data model before the filter form is built, so the
            // form works on the same model the grid uses.
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Any other table name returns null, so the caller can try other window factories.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                // The SQL texts get the connection manager and table name, while the DataModel
                // reads through the connection carried in param.
                SqlTxts sqlTxts = new OrderDocForOnceSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new OrderDocForOnceForm(dm, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            // The final false is passed as onlyAdd to the editor.
            return new OrderDocForOnceAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }

        /// <summary>
        /// The selected row's id is passed as the master id, so the editor opens on that document.
        /// </summary>
        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The id column is read as text, so a row whose id is 15 opens the editor with
            // idMasterTable "15".
            IforMasterDetailTableViewAddEditBaseForm form = createAddForm(dm, numRow,
                                    dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (Form)form;
        }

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
            // OrderDocForOnceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "OrderDocForOnceForm";
            this.Text = "Накази для разової частини";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
    }
}
