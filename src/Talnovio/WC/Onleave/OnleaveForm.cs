/*
 * Shows the ONLEAVE journal and opens OnleaveAddEditForm for the chosen row. createWindow is a
 * factory that builds the model and form only for the table name ONLEAVE and returns null for any
 * other name, so a caller can offer it any name. Editing passes the row's id as the master key for
 * the edit form's detail grid. The journal starts in the filtered state.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Onleave
{
    /// <summary>
    /// Журнал відпусток (ONLEAVE). Відпустки створюються з картки співробітника; тут їх переглядають і редагують у OnleaveAddEditForm.
    /// </summary>
    public class OnleaveForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Matched exactly against param.nameTable in createWindow.
        /// </summary>
        public static string TABLENAME = "ONLEAVE";
        private System.ComponentModel.IContainer components = null;

        public OnleaveForm()
        {
            InitializeComponent();
        }

        public OnleaveForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter in a DefaultGridFilterModel and installs it on dm before
            // the dialog opens, as OnleaveAddEditForm does.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Returns the window only for the table name "ONLEAVE", null for any other.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new OnleaveSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                // The model uses the caller's connection and takes the authorisation system by
                // ref.
                DataModel model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new OnleaveForm(model, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new OnleaveAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
        }

        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The id of the row at numRow becomes idMasterTable, so numRow must index an existing
            // row.
            IforMasterDetailTableViewAddEditBaseForm frm = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            // This cast succeeds only because createAddForm returns an OnleaveAddEditForm; an
            // override that returns a non-Form type would throw InvalidCastException here.
            return (Form)frm;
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
        /// Sets only the size and caption; the grid, splitter and buttons come from the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // OnleaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "OnleaveForm";
            this.Text = "Журнал відпусток";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
