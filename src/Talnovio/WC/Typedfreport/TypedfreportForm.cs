/*
 * Grid window for the TYPEDFREPORT table. The static createWindow factory builds the SQL texts, a
 * DataModel and the form, but only for that exact table name, and returns null for any other
 * table. The constructor puts the form manager into the FILTRED state. Overrides supply a filter
 * dialog and a TypedfreportAddEditForm for adding or editing a row.
 */
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Typedfreport
{
    public class TypedfreportForm : forOneTableViewBaseForm
    {
        #region Definitions
        /// <summary>
        /// Compared with == in createWindow, so the match is exact and case-sensitive:
        /// "typedfreport" yields null.
        /// </summary>
        public static string TABLENAME = "TYPEDFREPORT";
        #endregion
        public TypedfreportForm()
        {
			InitializeComponent();
        }
		public TypedfreportForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys): base(model, state, manCoordinationSys)
		{
			InitializeComponent();
			// Runs after InitializeComponent, once the inherited controls are built.
			formManager.changeState(FormManagerStates.FILTRED);
        }
        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the filter model currently held by the SQL texts and installs it on the data
            // model before the dialog is constructed, so the dialog is built against the new
            // model.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new TypedfreportSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                // The authorisation field is passed by ref, so the constructor can replace it on
                // param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new TypedfreportForm(dm, param.formStates, param.manCoordSys);
            }
            return null;
        }
        #region Работа с формой
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new TypedfreportAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }
        #endregion
        #region Windows Forms Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
				components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypedfreportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "TypedfreportForm";
            this.Text = "Тип отчета 1ДФ";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
