/*
 * List window for the INDEXCOMSUMER table. The static createWindow factory builds its DataModel
 * and form only when the requested table name matches INDEXCOMSUMER, and returns null for any
 * other name. Editing a row goes through createAddEditForm, which reads that row's id field and
 * passes it as the master id to IndexComsumerAddEditForm, so the edit window shows only that row's
 * INDEXZP detail rows. Filtering uses a DefaultFilterForm built on a filter model copied from the
 * current SQL texts.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.IndexComsumer
{
	public class IndexComsumerForm: forOneTableViewBaseForm
	{
		public static string INDEXCOMSUMER = "INDEXCOMSUMER";
		
		private System.ComponentModel.IContainer components = null;
		
		public IndexComsumerForm()
		{
			InitializeComponent();
		}
		
		public IndexComsumerForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
			: base(model, state, manCoordinationSys)
		{
			InitializeComponent();
			// Puts the form manager into the filtered state as soon as the window is built.
			formManager.changeState(FormManagerStates.FILTRED);
		}
		
		//overriden function
		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			//так как мы установили новую модель как текущую, то таблица будет пустая, для открытия формы фильтрации нужно установить старую модель с фильтрами
			FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(filterModel);
			
			return new DefaultFilterForm(dm, dgv, mcs);
		}
		
		public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
		{
			// Plain string equality, so the name must match exactly, including case.
			if (param.nameTable == INDEXCOMSUMER)
			{
				SqlTxts curSqlTxts = new IndexComsumerSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
				
				DataModel dm = null;
				
				// The authorisation object is passed by ref from the parameter object into the
				// model.
				dm = new DataModel(param.nameTable, curSqlTxts, param.connection, ref param.autorisationSys);
				
				return new IndexComsumerForm(dm, param.formStates, param.manCoordSys);
			}
			else return null;
		}
		
		protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
		{
			// Always passes false for onlyAdd.
			return new IndexComsumerAddEditForm(dataModel, numRow, managerCoordinationSystem, idMasterTable, false);
		}
		
		protected override Form createAddEditForm(DataModel dm, int numRow)
		{
			// The master id comes from the row's TableIdFieldName column as text; for example, row
			// 3 with id 15 opens an edit form keyed on "15".
			IforMasterDetailTableViewAddEditBaseForm f = createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
			
			return (Form)f;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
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
			buttonsPanel.SuspendLayout();
			splitter.SuspendLayout();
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
			// IndexComsumerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(770, 438);
			this.Name = "IndexComsumerForm";
			this.Text = "Индекс инфляции";
			buttonsPanel.ResumeLayout(false);
			splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
