/*
 * Edit window for one INDEXCOMSUMER row, with a grid of its INDEXZP detail rows underneath. The
 * header controls (month, inflation index, threshold index) are set up for the active row of the
 * model passed in. A second DataModel over INDEXZP, keyed by ID_INDEXCOMSUMER and the master id,
 * is then built on its own new connection and loaded. Finally a FormManager in filtered,
 * master-detail mode is attached to the working grid. Because getWorkingDataModel returns the
 * detail model, the base form's grid actions apply to INDEXZP, and createAddForm opens
 * IndexComsumerDetailAddEditForm for those rows.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.forMasterDetailTableBaseForm;

using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using DateTextBox;

namespace Talnovio.WC.IndexComsumer
{
	public class IndexComsumerAddEditForm : forMasterDetailTableViewAddEditBaseForm
	{
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label monthindexLbl;
		private DateTextBox.DateTextBox monthindexDTxtBox;
		
		private System.Windows.Forms.Label indexgsuLbl;
		private System.Windows.Forms.TextBox indexgsuTxtBox;

		private System.Windows.Forms.Label indexporogLbl;
		private System.Windows.Forms.TextBox indexporogTxtBox;

		
		public IndexComsumerAddEditForm()
		{
			InitializeComponent();
		}
		
		
		/// <summary>
		/// idMasterTable is the master row's id as text; it becomes the key value the detail model
		/// filters on.
		/// </summary>
		public IndexComsumerAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
			:base(dm, activeRow, mCoordSys, idMasterTable)
		{
			InitializeComponent();
			// Keeps the master row index, since later grid work uses the detail model rather than
			// the master one.
			activeRowMainTable = activeRow;

			ArrayList arrCurrentSchemes = new ArrayList();
				
			SqlTxts sqlTxtsDetail = new IndexComsumerDetailSqlTxts(mCoordSys.getManagerConnectionSystem(), "INDEXZP"); 

			AutorisationSystem ac = dataModel.getAutorisationSystem();

			// Runs before the detail model exists, so the header setup here only touches the model
			// passed to the base constructor.
			setFillingAddEditingProperies(activeRow);
			
			// The detail model gets its own connection from getNewConnection instead of sharing
			// the master's, and the authorisation object is passed by ref.
			this.detailDataModel = new DataModel("ID_INDEXCOMSUMER", idMasterTable, "INDEXZP", sqlTxtsDetail, mCoordSys.getManagerConnectionSystem().getNewConnection(ref arrCurrentSchemes), ref ac);
			
			// The detail rows are loaded before the FormManager is attached to the grid.
			this.detailDataModel.loadData();

			this.formManager = new FormManager(this, base.getCurWorkingDbGrid());
			this.formManager.changeState(FormManagerStates.FILTRED);
			this.formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
			
		}

		//overriden function
		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
		{
			//так как мы установили новую модель как текущую, то таблица будет пустая, для открытия формы фильтрации нужно установить старую модель с фильтрами
			FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(filterModel);
			
			return new DefaultFilterForm(dm, dgv, mcs);
		}

		//overriden function
		#region extendedFunctions
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			// Order matters: base setup first, then link arrays from the database, then
			// properties, and binding to activeRow last.
			base.setFillingAddEditingProperies(activeRow);
			
			fillArrayLinks();
			
			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}
		
		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
		{
			// Receives whichever model the base supplies, which here is the working detail model.
			return new IndexComsumerDetailAddEditForm(dataModel, numRow, managerCoordinationSystem);
		}
		protected override DataModel getWorkingDataModel()
		{
			// Makes the base form's add, edit and filter actions work on INDEXZP rows instead of
			// the master table.
			return detailDataModel;
		}
		
		protected override void fillArrayLinks()
		{
			base.fillArrayLinksFromDB(this);
		}
		#endregion extendedFunctions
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
			this.monthindexLbl = new System.Windows.Forms.Label();
			this.monthindexDTxtBox = new DateTextBox.DateTextBox();
			
			this.indexgsuLbl = new System.Windows.Forms.Label();
			this.indexgsuTxtBox = new System.Windows.Forms.TextBox();

			this.indexporogLbl = new System.Windows.Forms.Label();
			this.indexporogTxtBox = new System.Windows.Forms.TextBox();

			this.buttonsPanel.SuspendLayout();
			this.splitter.Panel1.SuspendLayout();
			this.splitter.SuspendLayout();
			this.SuspendLayout();
			// 
			// myApplyBtn
			// 
			this.myApplyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.myApplyBtn.Location = new System.Drawing.Point(266, 16);
			this.myApplyBtn.Size = new System.Drawing.Size(116, 29);
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 436);
			this.buttonsPanel.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.buttonsPanel.Size = new System.Drawing.Size(807, 68);
			// 
			// splitter
			//
			this.splitter.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.splitter.Panel1.Controls.Add(this.monthindexLbl);
			this.splitter.Panel1.Controls.Add(this.monthindexDTxtBox);
			this.splitter.Panel1.Controls.Add(this.indexgsuLbl);
			this.splitter.Panel1.Controls.Add(this.indexgsuTxtBox);
			this.splitter.Panel1.Controls.Add(this.indexporogLbl);
			this.splitter.Panel1.Controls.Add(this.indexporogTxtBox);
			this.splitter.Panel1Collapsed = false;
			this.splitter.Size = new System.Drawing.Size(807, 411);
			this.splitter.SplitterDistance = 98;
			this.splitter.SplitterWidth = 8;
			
			// 
			// closeBtn
			// 
			this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeBtn.Location = new System.Drawing.Point(395, 16);
			this.closeBtn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.closeBtn.Size = new System.Drawing.Size(112, 29);
			this.closeBtn.Text = "Закрыть";
			// 
			// monthindexLbl
			// 
			this.monthindexLbl.AutoSize = true;
			this.monthindexLbl.Location = new System.Drawing.Point(10, 13);
			this.monthindexLbl.Name = "monthindexLbl";
			this.monthindexLbl.Size = new System.Drawing.Size(53, 18);
			this.monthindexLbl.TabIndex = 0;
			this.monthindexLbl.Text = "Месяц";
			// 
			// monthindexDTxtBox
			// 
			this.monthindexDTxtBox.AutoSize = true;
			this.monthindexDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.monthindexDTxtBox.Location = new System.Drawing.Point(119, 10);
			this.monthindexDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.monthindexDTxtBox.Name = "monthindexDTxtBox";
			this.monthindexDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.monthindexDTxtBox.TabIndex = 0;
			this.monthindexDTxtBox.TextValue = "";
			// 
			// indexgsuLbl
			// 
			this.indexgsuLbl.AutoSize = true;
			this.indexgsuLbl.Location = new System.Drawing.Point(10, 46);
			this.indexgsuLbl.Name = "indexgsuLbl";
			this.indexgsuLbl.Size = new System.Drawing.Size(106, 18);
			this.indexgsuLbl.TabIndex = 0;
			this.indexgsuLbl.Text = "Индекс инфл.";
			// 
			// indexgsuTxtBox
			// 
			this.indexgsuTxtBox.Location = new System.Drawing.Point(123, 43);
			this.indexgsuTxtBox.Name = "indexgsuTxtBox";
			this.indexgsuTxtBox.Size = new System.Drawing.Size(116, 24);
			this.indexgsuTxtBox.TabIndex = 0;

			// 
			// indexporogLbl
			// 
			this.indexporogLbl.AutoSize = true;
			this.indexporogLbl.Location = new System.Drawing.Point(10, 71);
			this.indexporogLbl.Name = "indexporogLbl";
			this.indexporogLbl.Size = new System.Drawing.Size(104, 18);
			this.indexporogLbl.TabIndex = 0;
			this.indexporogLbl.Text = "Индекс порог";
			// 
			// indexporogTxtBox
			// 
			this.indexporogTxtBox.Location = new System.Drawing.Point(123, 68);
			this.indexporogTxtBox.Name = "indexporogTxtBox";
			this.indexporogTxtBox.Size = new System.Drawing.Size(116, 24);
			this.indexporogTxtBox.TabIndex = 0;
			
			//
			// IndexComsumerAddEditForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(807, 504);
			this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.Name = "IndexComsumerAddEditForm";
			this.Text = "Редактирование : Индекс инфляции";
			this.buttonsPanel.ResumeLayout(false);
			this.splitter.Panel1.ResumeLayout(false);
			this.splitter.Panel1.PerformLayout();
			this.splitter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		
		#endregion
	}
}
