/*
 * List window for the TARIFFGROUP table, built on the one-table view base form. The static
 * createWindow factory builds the SQL texts and the DataModel for that table and returns a
 * configured form. The form then supplies TariffgroupAddEditForm for add and edit, and a default
 * grid filter form for filtering.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Talnovio.OneTableViewBaseForms;


using Talnovio.DataModels;



namespace Talnovio.WC.Tariffgroup
{
  	public class TariffgroupForm : forOneTableViewBaseForm
	{
  		
  		 private System.ComponentModel.IContainer components = null;

		public TariffgroupForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Create Form
		/// </summary>
		/// <param name="model">for work of sql-texts</param>
		/// <param name="state">initial state of the form</param>
		/// <param name="manCoordinationSys">coordination system for this program</param>
		public TariffgroupForm( DataModel model,FormStates state,IManagerCoordinationSystem manCoordinationSys):
			base(model,state,manCoordinationSys)
		{
			InitializeComponent();
			
			
			// Whatever state is passed to the base, the manager leaves this constructor in
			// DEFAULT.
			formManager.changeState(FormManagerStates.DEFAULT);
		}


public static string TARIFFGROUP = "TARIFFGROUP";
	/// <summary>
	/// Any other table name returns null; the == comparison is ordinal and case-sensitive, so
	/// "tariffgroup" also gives null.
	/// </summary>
	public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
	{
		if (param.nameTable == TARIFFGROUP)
		{
			
			SqlTxts sqlTxt=new TariffgroupSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
		  	
			DataModel dm=null;
			
		  	// autorisationSys is passed by ref, so the DataModel constructor can replace the value
		  	// held in param.
		  	dm = new DataModel(param.nameTable,sqlTxt,param.connection,ref param.autorisationSys);
		  	  
		  						
		  	return new TariffgroupForm(dm, param.formStates, param.manCoordSys);
					
		
		}
		return null;
	}
		/// <summary>
		/// Implementation of this method
		/// </summary>
		/// <param name="dataModel"></param>
		/// <param name="numRow"></param>
		/// <returns></returns>
		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel,int numRow)
		
			{
			// Each dialog shares this list's DataModel and coordination system and opens on row
			// numRow.
			return new TariffgroupAddEditForm(dataModel,numRow,managerCoordinationSystem);
			}


#region My methods

		protected override System.Windows.Forms.Form createFilterForm(DataModel dm,DataGridView dgv,IManagerCoordinationSystem mcs)
		{

			
			// Each call builds a fresh grid filter model from the SQL texts' current one and sets
			// it on dm before DefaultFilterForm receives dm.
			FilterModel filterModel=new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			
			dm.setFilterModel(filterModel);
			return new DefaultFilterForm(
				dm,
				dgv,
				mcs);
		}
		
		
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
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
			this.splitter.Size = new System.Drawing.Size(770, 328);
			// 
			// closeBtn
			// 
			this.closeBtn.Location = new System.Drawing.Point(702, 8);
			// 
			// TariffgroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(770, 438);
			this.Name = "TariffgroupForm";
			this.Text = "Тарифні групи";
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
#endregion

	}
}
