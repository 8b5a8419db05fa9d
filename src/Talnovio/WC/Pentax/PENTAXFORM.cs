/*
 * Shows the PENTAX table in a one-table grid window built on forOneTableViewBaseForm. The static
 * createWindow factory builds a DataModel with PentaxSqlTxts and the caller's connection and
 * authorisation system, then wraps it in this form. The overrides supply a default filter form and
 * a PentaxAddEditForm for adding rows.
 */
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Pentax {
    public class PentaxForm : forOneTableViewBaseForm {
        public static string TABLENAME = "PENTAX";
        /// Required designer variable.
        private System.ComponentModel.Container components = null;

        public PentaxForm(){
            InitializeComponent();
        }

        public PentaxForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        { 
            InitializeComponent();
            // Only this constructor switches the form manager to FILTRED, after the layout is
            // built; the parameterless one leaves the state alone.
            formManager.changeState(FormManagerStates.FILTRED);
        }
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs) {
            // The filter model is installed on the data model before DefaultFilterForm is created,
            // so the new form is built against it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param) {
            // Any other table name yields null.
            if (param.nameTable == TABLENAME) {
                SqlTxts st = new PentaxSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new DataModel(param.nameTable, st, param.connection, ref param.autorisationSys);

                return new PentaxForm(dataModel, param.formStates, param.manCoordSys);
            } else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow) {
            return new PentaxAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing){
            if (disposing && components != null){
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent(){
            buttonsPanel.SuspendLayout();
            splitter.SuspendLayout();
            this.SuspendLayout();

            this.buttonsPanel.Location = new System.Drawing.Point(0, 283);
            this.buttonsPanel.Size = new System.Drawing.Size(774, 65);
            this.splitter.Size = new System.Drawing.Size(774, 258);
            this.closeBtn.Location = new System.Drawing.Point(624, 17);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 348);
            this.Name = "PentaxForm";
            this.Text = "Виды пенсионного удержания";

            buttonsPanel.ResumeLayout(false);
            splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
