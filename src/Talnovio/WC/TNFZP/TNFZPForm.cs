/*
 * List window for the TNFZP table, built on the one-table view base form. The static createWindow
 * factory acts only when the requested table name equals TableName. It then builds TNFZPSqlTxts
 * from the coordination system's connection manager, wraps them in a DataModel with the connection
 * and the authorisation system, and opens the form. The form gives the base its own filter and
 * add/edit dialogs through the overridden factory methods, and it starts in the filtered state.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
namespace Talnovio.WC.TNFZP 
{
	public class TNFZPForm : forOneTableViewBaseForm
	{	
		private System.ComponentModel.Container components = null;	
		public static String TableName = "TNFZP";
		public TNFZPForm()
		{
			InitializeComponent();
		}
		/*-----------------------------------------------------------------*/
		public TNFZPForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
			: base(model, state, manCoordinationSys)
		{
			InitializeComponent();
			// The form manager is switched to FILTRED right after the controls exist, which the
			// parameterless constructor does not do.
			this.formManager.changeState(FormManagerStates.FILTRED);
		}
		/*-----------------------------------------------------------------*/
		/// <summary>
		/// Фабрика фильтров
		/// </summary>
		/// <returns>Форма фильтра </returns>
		protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs) 
		{
            // A default grid filter is seeded from the SQL texts' current filter model and stored
            // on the data model before the filter form is built, and the filter form receives that
            // same model.
            Talnovio.DataModels.FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(filterModel);
			
			return new DefaultFilterForm(dm, dgv, mcs);
		}
		/*-----------------------------------------------------------------*/

		public static IforOneTableViewBaseForm createWindow(Talnovio.DataModels.CreatedWindowParam param) {
			// Any other table name returns null and builds nothing.
			if (param.nameTable == TableName) 
			{
				SqlTxts sqlTxts = new TNFZPSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel dm =null;
				dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
				return new TNFZPForm(dm, param.formStates, param.manCoordSys);
			} else
				return null;			
		}




		/*-----------------------------------------------------------------*/

        /// <summary>
        /// Фабрика AddEdit окон
        /// </summary>
        /// <param name="dataModel"> модель таблицы </param>
        /// <param name="numRow"> номер выделенной строки</param>
        /// <returns>AddEditForm </returns>
		protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
		{
			return new TNFZPAddEditForm(dataModel, numRow, managerCoordinationSystem);
		}

		/*-----------------------------------------------------------------*/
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
			this.closeBtn.Location = new System.Drawing.Point(612, 20);
			// 
			// TNFZPForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(770, 438);
			this.Name = "TNFZPForm";
			this.Text = "Change ME!!!";
        	this.buttonsPanel.ResumeLayout(false);
        	this.splitter.ResumeLayout(false);
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        #endregion

  	}
}
