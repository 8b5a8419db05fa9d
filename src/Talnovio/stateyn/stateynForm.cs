/*
 * List window for the STATEYN table, built on the one-table view base form. The static
 * createWindow factory builds a form only for that table name, wiring StateynSqlTxts into a
 * DataModel. Its overrides supply the filter dialog and stateynAddEditForm.
 */
using System.Windows.Forms;
using System.Drawing;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.stateyn
{
    public class stateynForm : forOneTableViewBaseForm
    {
		public static string TABLENAME = "STATEYN";
        private System.ComponentModel.IContainer components = null;

        public stateynForm() { InitializeComponent(); }
        public stateynForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys) 
        {
			InitializeComponent();
			// Sets the FILTRED state only after the controls exist.
			formManager.changeState(FormManagerStates.FILTRED);
		}

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the SQL texts' current filter model and installs it on the data model before
            // the filter form is built over it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }
        
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
			// Ordinal, case-sensitive comparison, so "stateyn" falls through and returns null.
			if (param.nameTable == TABLENAME)
			{
				SqlTxts sqlTxts = new StateynSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel model = null;
				// autorisationSys is passed by ref, so the DataModel constructor may replace the
				// caller's value.
				model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				return new stateynForm(model, param.formStates, param.manCoordSys);
			}
			// Any other table name gives null, leaving the request unhandled here.
			return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow becomes the active row the dialog binds to.
            return new stateynAddEditForm(dataModel, numRow, managerCoordinationSystem);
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
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 204);
            this.buttonsPanel.Size = new System.Drawing.Size(366, 58);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(366, 179);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(233, 15);
            // 
            // stateynForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 262);
            this.Name = "stateynForm";
            this.Text = "Значение Да\\Нет";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
