/*
 * Provides the list view for the SOCL table and the factory that creates it. createWindow turns a
 * matching table name into a SocLSqlTxts, a DataModel and this form. The form opens in the FILTRED
 * manager state and builds its filter dialog from the model's current filter model. It opens
 * SocLAddEditForm for adding or editing a row.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.SocL
{
	/// <summary>
	/// Представление для выяснения "Ставки Соц льготы"
	/// </summary>
	public class SocLForm : forOneTableViewBaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		//-----------------------------------------------------------------------
		//конструктор(ы)
		public SocLForm()
		{
			InitializeComponent();
		}
		public SocLForm(
			DataModel model,
			FormStates state,
			IManagerCoordinationSystem manCoordinationSys
			)
			: base(model, state, manCoordinationSys)
		{
			InitializeComponent();
			// Set after InitializeComponent, so every form built by this constructor starts in the
			// FILTRED state.
			formManager.changeState(FormManagerStates.FILTRED);
		}

		//-----------------------------------------------------------------------
		//методы
		//виртуальные некотрые
		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			// The new filter model is installed on dm before DefaultFilterForm is built from that
			// same dm.
			FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(filterModel);
			return new DefaultFilterForm(dm, dgv, mcs);
		}
		//создать представление
		public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
		{
			// Ordinal, case-sensitive string comparison: "SOCL" builds the form, while "socl" or
			// any other name returns null.
			if (param.nameTable == TABLENAME)
			{
				SqlTxts sqlTxts = new SocLSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel dataModel = null;
				// autorisationSys is passed by ref, so the DataModel constructor can reassign that
				// field inside param.
				dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				return new SocLForm(dataModel, param.formStates, param.manCoordSys);
			}
			else
				return null;
		}
		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
		{
			return new SocLAddEditForm(dataModel, numRow, managerCoordinationSystem);
		}
		//-----------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//-----------------------------------------------------------------------
		#region swf code

		private void InitializeComponent()
		{
			this.buttonsPanel.SuspendLayout();
			this.splitter.SuspendLayout();
			this.SuspendLayout();
			// 
			// SOCLForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 562);
			this.Name = "SocLForm";
			this.Text = "Ставки Соц льготы";
			this.buttonsPanel.ResumeLayout(false);
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		//----------------------------------------------------------------------
		#region private members
		public static string TABLENAME = "SOCL";
		#endregion
	}
}
