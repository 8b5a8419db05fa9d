/*
 * Grid view window for the SOTRUDNIKMOL table, built on the shared one-table view base form. The
 * static createWindow factory builds the SQL text set and the data model for that table name and
 * returns the form. For any other name it returns null. Through its overrides, the base form gets
 * a default filter dialog from createFilterForm and a SotrudnikmolAddEditForm for a chosen row
 * from createAddForm.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;


namespace Talnovio.WC.Sotrudnikmol
{
	public class SotrudnikmolForm : forOneTableViewBaseForm
	{
		/// <summary>
		/// Key that createWindow compares by exact string equality against param.nameTable.
		/// </summary>
		public static string SOTRUDNIKMOL = "SOTRUDNIKMOL";

		private System.ComponentModel.IContainer components = null;

		public SotrudnikmolForm() : base()
		{
			InitializeComponent();
		}

		public SotrudnikmolForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) : base(model, state, manCoordinationSys)
		{
			InitializeComponent();
			// Switches the manager to the view state only after the controls exist.
			base.formManager.changeState(FormManagerStates.FILTRED);
		}

		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
   	        // Wraps the SQL text set's current filter model in a default grid filter model and
   	        // stores it on the data model. This happens before the filter form is constructed, so
   	        // the form receives a model that already carries it.
   	        FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
   	        dm.setFilterModel(filterModel);
	        return new DefaultFilterForm(dm, dgv, mcs);
        }

		public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
		{

			if (param.nameTable == SOTRUDNIKMOL)
			{
				//for SOTRUDNIKMOL
				SqlTxts sqlTxts = new SotrudnikmolSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel newDataModel = null;
				// Because the argument is passed by ref, the DataModel constructor may reassign
				// the caller's param.autorisationSys field.
				newDataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys); 
				return new SotrudnikmolForm(newDataModel, param.formStates, param.manCoordSys);
			}

			return null;
		}

		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
		{
			// Passes the base form's coordination system on, so the edit dialog shares it with
			// this view.
			return new SotrudnikmolAddEditForm(dataModel, numRow, managerCoordinationSystem);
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.buttonsPanel.SuspendLayout();
			this.splitter.SuspendLayout();

			this.SuspendLayout();
			this.buttonsPanel.Location = new System.Drawing.Point(0, 373);
			this.buttonsPanel.Size = new System.Drawing.Size(770, 65);
			this.splitter.Size = new System.Drawing.Size(770, 348);
			this.closeBtn.Location = new System.Drawing.Point(382, 20);

			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(770, 438);
			this.Name = "SotrudnikmolForm";
			this.Text = "Сотрудники МОЛ";


			this.buttonsPanel.ResumeLayout(false);
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
