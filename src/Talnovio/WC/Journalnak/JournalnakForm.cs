/*
 * A list window for the JOURNALNAK table, built on the same one-table view form as the payroll
 * journal. createWindow accepts only the exact table name, builds the SQL texts (JournalnakSqlTxts
 * from the Talnovio.WC.Sotrudnik namespace) and a DataModel, and then constructs the form. The
 * data constructor puts the form manager in the FILTRED state. The filter dialog is made by
 * createFilterForm, and rows are opened in JournalnakAddEditForm over the view's model.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Journalnak
{
    /// <summary>
    /// Журнал нарахувань (JOURNALNAK), рядки якого пише розрахунок заробітної плати.
    /// </summary>
    public class JournalnakForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Static but not readonly; createWindow compares against its current value each time it is
        /// called.
        /// </summary>
        public static string TABLENAME = "JOURNALNAK";
        private System.ComponentModel.IContainer components = null;

        public JournalnakForm()
        {
            InitializeComponent();
        }

        public JournalnakForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the inherited controls are laid out before the
            // state changes.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is attached to dm before the dialog is built from dm.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Returns the window only for the table name "JOURNALNAK", null for any other.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // An ordinal, case-sensitive match; any other name, including a lower-case one,
            // returns null.
            if (param.nameTable == TABLENAME)
            {
                // Fully qualified because the SQL text class lives in the Sotrudnik namespace, not
                // in Journalnak.
                SqlTxts sqlTxts = new Talnovio.WC.Sotrudnik.JournalnakSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                // The form keeps the caller's formStates and coordination system.
                return new JournalnakForm(model, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new JournalnakAddEditForm(dataModel, numRow, managerCoordinationSystem);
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
        /// Here the splitter is also treated as ISupportInitialize, with BeginInit and EndInit
        /// around the size and title settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // JournalnakForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "JournalnakForm";
            this.Text = "Журнал нарахувань";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
