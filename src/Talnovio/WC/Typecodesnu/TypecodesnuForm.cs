/*
 * Grid form for the TYPECODESNU table, plus its SQL text class. The static createWindow acts as a
 * factory: for a matching table name it builds TypecodesnuSqlTxts, wraps it in a DataModel and
 * opens the form. The form switches its manager to the FILTRED state, builds a default grid filter
 * when asked, and opens TypecodesnuAddEditForm for adding or editing a row.
 */
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typecodesnu
{
	public class TypecodesnuForm : forOneTableViewBaseForm
	{
		/// <summary>
		/// createWindow compares the requested table name with this value, and the comparison is
		/// case-sensitive.
		/// </summary>
		public static string TABLENAME="TYPECODESNU";
		private System.ComponentModel.IContainer components = null;
		//-------------------------------------------------------------------------
		public TypecodesnuForm()
		{
			 InitializeComponent();
		}
		//-------------------------------------------------------------------------
		public TypecodesnuForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
				 : base(model, state, manCoordinationSys)
		{
			InitializeComponent();//должно быть в этом месте для правильной инициализации размеров и расположения
			formManager.changeState(FormManagerStates.FILTRED );//меняем состояние на режим "корректирование"
		}
		//-------------------------------------------------------------------------
	 //---------------------------------------------------------------------
	protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs )
	{
		   // The filter model wraps the model's current filter SQL and is set on dm before the
		   // filter form is built, so DefaultFilterForm receives a model that already holds it.
		   FilterModel filterModel= new DefaultGridFilterModel( dm.getSqlTxts().getCurrentFilterModel() );
		   dm.setFilterModel(filterModel);

		   return new DefaultFilterForm(dm, dgv, mcs );
	}//---------------------------------------------------------------------
		public static IforOneTableViewBaseForm createWindow( CreatedWindowParam param)
		{
			  // Any other table name returns null, and no DataModel or SQL text object is built.
			  if(param.nameTable== TABLENAME)
			  {
				 SqlTxts sqlTxts=new TypecodesnuSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
			 
				 DataModel dm=null;
			 
				 dm=new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				 return new TypecodesnuForm( dm, param.formStates, param.manCoordSys);
			  }
			  else return null;
		}
		//---------------------------------------------------------------------
		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
		{
			// The same numRow is passed on to the edit form, which uses it to fill and bind its
			// fields.
			return new TypecodesnuAddEditForm(dataModel, numRow, managerCoordinationSystem);
		}
		//---------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.buttonsPanel.SuspendLayout();
			this.splitter.SuspendLayout();
			this.SuspendLayout();
			// 
			// TypecodesnuForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 562);
			this.Name = "TypecodesnuForm";
			this.Text = "Вид дохода";
			this.buttonsPanel.ResumeLayout(false);
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
	//----------------------------------------------------------------------
	public class  TypecodesnuSqlTxts: DefaultSqlTxts
	{
		 /// <summary>
		 /// This class adds nothing to DefaultSqlTxts and only passes the connection system and
		 /// table name on.
		 /// </summary>
		 public TypecodesnuSqlTxts(ManagerConnectionSystem mcs,string  nameTable):
														base(mcs, nameTable)
			{
			}
	}
}
