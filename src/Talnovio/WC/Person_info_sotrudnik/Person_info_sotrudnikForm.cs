/*
 * A list window for PERSON_INFO_SOTRUDNIK, created through the static createWindow factory, which
 * builds the table's SqlTxts and DataModel from the window parameters. The constructor puts the
 * base form manager into the FILTRED state. Filtering uses a default grid filter model built from
 * the current one. Adding or editing a row opens Person_info_sotrudnikAddEditForm.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Person_info_sotrudnik
{
    /// <summary>
    /// Персональні дані по співробітникам (PERSON_INFO_SOTRUDNIK); рядки пише також прийом співробітника (QRecruitmentForm).
    /// </summary>
    public class Person_info_sotrudnikForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// createWindow compares against this name with ordinal, case-sensitive string equality, so
        /// "person_info_sotrudnik" yields null.
        /// </summary>
        public static string TABLENAME = "PERSON_INFO_SOTRUDNIK";
        private System.ComponentModel.IContainer components = null;

        public Person_info_sotrudnikForm()
        {
            InitializeComponent();
        }

        public Person_info_sotrudnikForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // The state change comes after the controls are built.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // Each filter form gets a fresh filter model, which replaces whatever the data model
            // held before.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Returns the window only for the table name "PERSON_INFO_SOTRUDNIK", null for any other.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlTxts = new Person_info_sotrudnikSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                // autorisationSys is passed by reference, so the DataModel constructor can
                // reassign that field inside param.
                DataModel model = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);
                return new Person_info_sotrudnikForm(model, param.formStates, param.manCoordSys);
            }
            return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Hands the row index through unchanged, together with the coordination system the
            // base form holds.
            return new Person_info_sotrudnikAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // Person_info_sotrudnikForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "Person_info_sotrudnikForm";
            this.Text = "Персональні дані по співробітникам";
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
