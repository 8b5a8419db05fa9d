/*
 * A list window for the SPECSTAZH table, built on the base single-table view form, plus a SQL-text
 * class that adds nothing to its base. The static createWindow factory checks the table name,
 * builds the SQL texts and DataModel, and creates the form. On construction the form switches its
 * form manager to the FILTRED state. The two overrides supply the filter dialog and the add/edit
 * dialog for this table.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Specstazh
{
    public class SpecstazhForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Table name createWindow compares against. Only a request with exactly this string gets a
        /// window.
        /// </summary>
        public static string SPECSTAZH = "SPECSTAZH";
        #region Constructors

        private IContainer components = null;
        
        public SpecstazhForm()
        {
            InitializeComponent();
            
        }

        public SpecstazhForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs after the layout is built, so the window starts in the FILTRED state.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model wraps the current filter model from the SQL texts. It is set on
            // dm before the dialog is created with that same dm.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm,dgv,mcs);
        }

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Plain string equality, so any other name, such as "specstazh" in lower case, falls
            // through to the null return.
            if (param.nameTable == SPECSTAZH) {
                SqlTxts sqlTxts = new SpecstazhSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
                DataModel dm = null;
                // autorisationSys is passed by ref, so the DataModel constructor can replace the
                // value held in param.
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return (new SpecstazhForm(dm, param.formStates, param.manCoordSys));
            }

            return null;
        }


        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Uses this form's managerCoordinationSystem and passes numRow on as the dialog's
            // active row.
            return new SpecstazhAddEditForm(dataModel,  numRow, managerCoordinationSystem);
        }
        #endregion


        #region Dispose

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

      
        #endregion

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
            // SpecstazhForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "SpecstazhForm";
            this.Text = "Change ME!!!";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);            
            this.PerformLayout();

        }

        #endregion

    }

    public class SpecstazhSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Forwards the connection system and table name without overriding any SQL, so the
        /// DefaultSqlTxts behaviour applies.
        /// </summary>
        public SpecstazhSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable) { }
    }
}
