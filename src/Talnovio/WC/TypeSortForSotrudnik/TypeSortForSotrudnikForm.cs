/*
 * Opens the list window for TYPESORTFORSOTRUDNIK. createWindow builds the SQL texts and data
 * model, and the window then starts in the filtered state. createFilterForm puts a grid filter
 * model on the data model before the filter dialog opens, and createAddForm supplies the edit
 * dialog for a row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeSortForSotrudnik
{
    /// <summary>
    /// List window for the TYPESORTFORSOTRUDNIK table.
    /// </summary>
    public class TypeSortForSotrudnikForm : forOneTableViewBaseForm
    {
		/// <summary>
		/// Public and not readonly; assigning it changes which name createWindow accepts.
		/// </summary>
		public static string TABLENAME = "TYPESORTFORSOTRUDNIK";
        private System.ComponentModel.IContainer components = null;

        public TypeSortForSotrudnikForm() { InitializeComponent(); }
        public TypeSortForSotrudnikForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
			InitializeComponent();
			formManager.changeState(FormManagerStates.FILTRED);
		}

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Every call wraps the SQL texts' current filter model in a new grid filter model and
            // replaces dm's, so the dialog works on that model and the given grid.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
			// Ordinal, case-sensitive comparison: "typesortforsotrudnik" returns null.
			if (param.nameTable == TABLENAME)
			{
				SqlTxts sqlTxts = new TypeSortForSotrudnikSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel model = null;
				// Because autorisationSys goes by ref, a reassignment inside DataModel reaches
				// param.
				model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				return new TypeSortForSotrudnikForm(model, param.formStates, param.manCoordSys);
			}
			return null;
        }

        /// <summary>
        /// The dialog gets this window's coordination system, not a separate one.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            return new TypeSortForSotrudnikAddEditForm(dataModel, numRow, managerCoordinationSystem);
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
            // TypeSortForSotrudnikForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "TypeSortForSotrudnikForm";
            this.Text = "Тип сортування";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
