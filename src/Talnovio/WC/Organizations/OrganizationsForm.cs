/*
 * Shows the organizations table in a form built on the shared one-table view base. createWindow
 * builds an OrganizationsSqlTxts, a DataModel and the form only for the ORGANIZATIONS table name,
 * and returns null for any other name. The overrides supply the filter dialog and the add/edit
 * dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talnovio.WC.Organizations
{ using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

	public class OrganizationsForm : forOneTableViewBaseForm 
	{
        public static string ORGANIZATIONS = "ORGANIZATIONS";
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
		    this.buttonsPanel.SuspendLayout();
		    this.splitter.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // buttonsPanel
		    // 
		    this.buttonsPanel.Location = new System.Drawing.Point(0, 565);
		    this.buttonsPanel.Size = new System.Drawing.Size(968, 65);
		    // 
		    // splitter
		    // 
		    this.splitter.Size = new System.Drawing.Size(968, 540);
		    // 
		    // closeBtn
		    // 
		    this.closeBtn.Location = new System.Drawing.Point(756, 20);
		    this.closeBtn.Text = "Закрыть";
		    // 
		    // OrganizationsForm
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(968, 630);
		    this.Name = "OrganizationsForm";
		    this.Text = "Организации";
		    this.buttonsPanel.ResumeLayout(false);
		    this.splitter.ResumeLayout(false);
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		
		private System.ComponentModel.IContainer components = null;
		
		public OrganizationsForm() {
		    InitializeComponent();
		}
		
		public OrganizationsForm(DataModel model, FormStates state, 
		                         IManagerCoordinationSystem manCoordinationSys) : base(model, state, manCoordinationSys) {
		    InitializeComponent();
		    // Only this constructor sets the state; the parameterless one leaves the state as
		    // the base form sets it.
		    formManager.changeState(FormManagerStates.PRINTED);
		}

		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs) {
		    // The filter model wraps the current one from the SQL texts and is installed on the
		    // data model before the filter form is built from it.
		    FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
		    dm.setFilterModel(fm);
		    return new DefaultFilterForm(dm, dgv, mcs);
		}

		public static forOneTableViewBaseForm createWindow(CreatedWindowParam param) {
		    // String == compares values, so only an exact, case-sensitive match builds the form.
		    if (param.nameTable == ORGANIZATIONS) {
		        SqlTxts sqlTxts = new OrganizationsSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
		        DataModel dm = null;
		        // autorisationSys is passed by ref, so the DataModel constructor can reassign the
		        // field on param.
		        dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
		        return new OrganizationsForm(dm, param.formStates, param.manCoordSys);
		    } else
		    	return null;
		}

		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow) {
		    return new OrganizationsAddEditForm(dataModel, numRow, managerCoordinationSystem);
		}
	}
}
