using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.MaxZP
{
	/// <summary>
	/// Class inherits from base class which contains grid with data and table
	/// navigator.
	/// </summary>
	public class MaxZPForm : forOneTableViewBaseForm
	{
		/// <summary>
		/// Key that createWindow compares against the requested table name; the SQL texts and data
		/// model are built for this name.
		/// </summary>
		public static string TABLENAME = "MAXZP";


		private System.ComponentModel.IContainer components = null;

        public MaxZPForm() 
		{
			InitializeComponent();
		}

        /// <summary>
        ///Constructor.
        ///</summary>
        ///<param name="model">DataModel for work.</param>
        ///<param name="state">State form for detection of condition form.</param>
		///<param name="manCoordinationSys">The managerCoordinationSystem.</param>
        public MaxZPForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) : 
                        base(model, state, manCoordinationSys)
		{
			InitializeComponent();
            // Set after the controls exist so the form opens in the normal state.
            formManager.changeState(FormManagerStates.FILTRED);
		}

        /// <summary>
        ///A method of creation of window of selecting filtration.
        ///</summary>
        ///<returns>form of filter.</returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model starts from the current one and is set on the data model before
            // the filter form is built, so the form receives it.
            FilterModel newFilterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(newFilterModel);
            // Create the form for filter.
            return new DefaultFilterForm(dm, dgv, mcs);
        }

		/// <summary>
		/// Function of creation window for virtual files system.
		/// </summary>
		/// <param name="param">Class with params for creation of window.</param>
		/// <returns> new window inherits from Form or null if window will not created.</returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
		{
			// The comparison is exact and case-sensitive; any other name returns null and nothing
			// is created.
			if (param.nameTable == TABLENAME) 
			{
				// Create SqlTxts.
                SqlTxts sqlTxts = new MaxZPSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
		    
				// Create DataModel.
				DataModel dataModel = null;
				// The authorisation system is passed by ref, so the constructor may replace the
				// instance held in param.
				dataModel = new DataModel(param.nameTable, sqlTxts,
                    param.connection, ref param.autorisationSys);
				return new MaxZPForm(dataModel, param.formStates, param.manCoordSys);
			}
			// If issue's name not equals MaxZPForm.TABLENAME then window not created.
			return null;
		}

        /// <summary>
        ///A method of creation of window of adding one record for this model.
        ///</summary>
        ///<returns>new window.</returns>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow becomes the active row of the add/edit form.
            return new MaxZPAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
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
            // MaxZPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "MaxZPForm";
            this.Text = "Ставки Максимально ЗП для обложения";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
