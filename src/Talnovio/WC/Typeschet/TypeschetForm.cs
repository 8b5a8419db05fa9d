/*
 * Shows the account-type table as a list window. createWindow is the entry point: it builds the
 * SQL texts from the connection manager and the table name, creates a DataModel over them and the
 * given connection, and opens the form. The form then makes the filter dialog and, for adding or
 * editing, a TypeschetAddEditForm over the same DataModel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeschet
{
    /// <summary>
    /// List window for the TYPESCHET table (account types: which side carries the balance).
    /// </summary>
    public class TypeschetForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow matches this table name with ==, which is ordinal and case-sensitive.
        /// </summary>
        public static string TYPESCHET = "TYPESCHET";

        private IContainer components = null;

        public TypeschetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form manager is switched to PRINTED only after the controls have been built.
        /// </summary>
        public TypeschetForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            formManager.changeState(FormManagerStates.PRINTED);
        }

        /// <summary>
        /// The new grid filter model is set on dm first, so the DefaultFilterForm is built over a
        /// data model that already holds it.
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name gives null.
            if (param.nameTable == TYPESCHET)
            {
                SqlTxts sqlTxts = new TypeschetSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                // autorisationSys is passed by reference, so any value DataModel assigns to it is
                // written back into param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new TypeschetForm(dm, param.formStates, param.manCoordSys);
            }
            return null;
        }

        /// <summary>
        /// numRow goes to the dialog unchanged, together with the list's own DataModel.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new TypeschetAddEditForm(dataModel, numRow, managerCoordinationSystem);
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
            // TypeschetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "TypeschetForm";
            this.Text = "Виды бухгалтерских счетов";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
