/*
 * Grid view of the DEPARTMANTS table. createWindow builds a DataModel over DepartmantsSqlTxts and
 * opens this form, which switches its form manager to the FILTRED state. The overrides supply the
 * filter form and DepartmantsAddEditForm for adding or editing a row.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Departmants
{
    public class DepartmantsForm : forOneTableViewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        public DepartmantsForm()
            : base()
        {
          InitializeComponent();
        }
        public DepartmantsForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
          InitializeComponent();
          // This call comes after the controls exist, so the form leaves its constructor in the
          // FILTRED state.
          formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter model is set on dm before the filter form is created, so
            // DefaultFilterForm receives a model that already holds it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Any table name other than TABLENAME yields null, so callers must check the result.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqltext = new DepartmantsSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;

                dm = new DataModel(param.nameTable, sqltext, param.connection, ref param.autorisationSys);
                return new DepartmantsForm(dm, param.formStates, param.manCoordSys);
            }
            else return null;
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // Passes the base's managerCoordinationSystem through to the edit form.
            return new DepartmantsAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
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
          // DepartmantsForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(1000, 562);
          this.Name = "DepartmantsForm";
          this.Text = "Подразделения";
          this.buttonsPanel.ResumeLayout(false);
          this.splitter.ResumeLayout(false);
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        public static string TABLENAME = "DEPARTMANTS";
                
    }
}
