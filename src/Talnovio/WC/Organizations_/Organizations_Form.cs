/*
 * List window for the ORGANIZATIONS table. createWindow is the factory. It builds
 * Organizations_SqlTxts and a DataModel from the caller's parameters and wraps them in this form.
 * The base form calls the overrides when it needs an add/edit dialog or a filter dialog. Both
 * dialogs reuse the same DataModel and coordination system.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Organizations_
{
	public class Organizations_Form : Talnovio.OneTableViewBaseForms.forOneTableViewBaseForm
	{
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// createWindow compares this name with param.nameTable using string ==, which is an exact,
		/// case-sensitive match.
		/// </summary>
		public static string ORGANIZATIONS = "ORGANIZATIONS";

		/// <summary>
		/// Конструктор для дизайнера
		/// </summary>
		public Organizations_Form()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public Organizations_Form(DataModels.DataModel model, DataModels.FormStates state, IManagerCoordinationSystem manCoordinationSys)
			: base(model, state, manCoordinationSys)
		{
			InitializeComponent();
			// Right after its controls are built, the window's form manager is switched to the
			// PRINTED state.
			formManager.changeState(FormManagerStates.PRINTED);
		}
		protected override Form createFilterForm(DataModels.DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			FilterModel forModel;
			// The model's current filter model is wrapped and installed on dm before
			// DefaultFilterForm is built, so the dialog receives a model that already carries the
			// grid filter.
			forModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(forModel);
			return new DefaultFilterForm(dm, dgv, mcs);
		}
		public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
		{
			if (param.nameTable == ORGANIZATIONS)
			{
				SqlTxts sts = new Organizations_SqlTxts(param.manCoordSys.getManagerConnectionSystem(),
					param.nameTable);
				DataModel dm = null;
				// autorisationSys is passed by ref, so the DataModel constructor can replace the
				// value held in param.
				dm = new DataModel(param.nameTable, sts, param.connection, ref param.autorisationSys);
				return new Organizations_Form(dm, param.formStates, param.manCoordSys);
			}
			// Null means the table name is not ORGANIZATIONS, so this factory builds nothing.
			return null;
		}
		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
		{
			// numRow is the row to edit, and the coordination system comes from the base form.
			return new Organizations_AddEditForm(dataModel, numRow, managerCoordinationSystem);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			// Organizations_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(770, 438);
			this.Name = "Organizations_Form";
			this.Text = "Организации";
			this.buttonsPanel.ResumeLayout(false);
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
