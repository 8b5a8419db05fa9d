/*
 * Shows the TYPENFZP table in a grid window built on the one-table view base form. The static
 * createWindow factory accepts only that table name, then builds the SQL texts and data model and
 * wraps them in this form. The form opens in the filtered state and supplies the base with a
 * default filter form and a TypeNFZPAddEditForm.
 */
using System.Windows.Forms;

using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeNFZP
{
    public class TypeNFZPForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares the requested table name against this value.
        /// </summary>
        public static string TABLENAME = "TYPENFZP";

        private System.ComponentModel.IContainer components = null;

        public TypeNFZPForm()
        {
            InitializeComponent();
        }
        public TypeNFZPForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Runs after layout is initialized, switching the form manager into the FILTRED state.
            formManager.changeState(FormManagerStates.FILTRED);
        }
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Wraps the current filter model in a default grid filter model and stores it on the
            // data model before the filter form is built.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any other table name yields null.
            if(param.nameTable==TABLENAME)
            {
                SqlTxts sqlTxts = new TypeNFZPSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dataModel = null;
                // The authorisation system is passed by reference, so the data model may reassign
                // it.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection,ref param.autorisationSys);

                return new TypeNFZPForm(dataModel, param.formStates,param.manCoordSys);
            }
            else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Uses the inherited coordination system, since the override receives none.
            return new TypeNFZPAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }


        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypeNFZPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "TypeNFZPForm";
            this.Text = "Виды Ставок НФЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
