/*
 * Lists advance reports from the ADVANCEDOC table. createWindow builds the data model and this
 * form only for that table name. Opening a row reads the row's id field and passes it to
 * AdvancedocAddEditForm as the master id, so that form loads the matching detail lines. The filter
 * form uses the default grid filter model built from the SQL texts' current filter.
 */
namespace Talnovio.WC.Advancedoc {
    using System.ComponentModel;
    using System.Windows.Forms;
    using Talnovio.DataModels;
    using Talnovio.forMasterDetailTableBaseForm;
    using Talnovio.OneTableViewBaseForms;

        /// <summary>
        /// List form for advance expense reports. Opening a row shows AdvancedocAddEditForm for
        /// that report.
        /// </summary>
        public class AdvancedocForm : forOneTableViewBaseForm
        {
        private IContainer components;

        /// <summary>
        /// createWindow compares param.nameTable with this value. The field is not readonly, so
        /// assigning it changes which table name the factory accepts.
        /// </summary>
        public static string ADVANCEDOC = "ADVANCEDOC";


        public AdvancedocForm()
        {
            this.InitializeComponent();
        }

        public AdvancedocForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            this.InitializeComponent();
            // The list starts in the PRINTED state, like the edit form.
            this.formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs) {
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Factory for the ADVANCEDOC table only. Any other table name gives null, so callers must
        /// check the result.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // The string comparison is by value and case-sensitive, so a name such as "advancedoc"
            // also gives null.
            if( param.nameTable == ADVANCEDOC )
            {
                SqlTxts f_sql = new AdvancedocSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel f_model = null;
                f_model = new DataModel(param.nameTable, f_sql, param.connection, ref param.autorisationSys);

                return new AdvancedocForm(f_model, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable) {
            return new AdvancedocAddEditForm(dataModel, numRow, this.managerCoordinationSystem, idMasterTable, false);
        }

        protected override Form createAddEditForm(DataModel dm, int numRow) {
            // The row's id field value is passed as the master id, so the edit form loads the
            // detail lines of that report.
            IforMasterDetailTableViewAddEditBaseForm form = this.createAddForm(dm, numRow, dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            // The cast holds because createAddForm returns an AdvancedocAddEditForm, which is a
            // Form.
            return (Form)form;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            base.SuspendLayout();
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
            // AdvancedocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "AdvancedocForm";
            this.Text = "Авансовый отчет";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

        /// <summary>
        /// Adds nothing to DefaultSqlTxts. createWindow creates it for the ADVANCEDOC table.
        /// </summary>
        public class AdvancedocSqlTxts : DefaultSqlTxts
        {
            public AdvancedocSqlTxts(Talnovio.ManagerConnection.ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
            {

            }
        }
    }
