/*
 * Shows the MINZP table in a Windows Forms view built on the shared one-table base form. The
 * static factory builds the SQL texts, data model and form only when the requested table name
 * matches TABLENAME, and otherwise returns null. The model-based constructor lays out the form
 * first and then switches its manager to the filtered state. Before the filter form is created,
 * the model's filter model is replaced. New rows are added through MinZPAddEditForm.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.MinZP
{
    public class MinZPForm : forOneTableViewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the layout: no data model is attached and the filtered state is never set.
        /// </summary>
        public MinZPForm()
        {
            InitializeComponent();
        }
        public MinZPForm(DataModel model, FormStates state,IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Every form created through the factory opens in the filtered state.
            formManager.changeState(FormManagerStates.FILTRED);
        }

        protected override Form createFilterForm(Talnovio.DataModels.DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
          // Wraps the SQL texts' current filter model and installs the wrapper on the model before
          // DefaultFilterForm receives that model.
          FilterModel flm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
          dm.setFilterModel(flm);

            return new DefaultFilterForm(dm, dgv, mcs);
        }

        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            
            // Ordinary string equality, so a name that differs only in letter case gets null.
            if (param.nameTable == TABLENAME)
            {

                SqlTxts sqlTxts = new MinZPSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dataModel = null;
                dataModel = new Talnovio.DataModels.DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new MinZPForm(dataModel, param.formStates, param.manCoordSys);
            }
            else return null;
        }


        protected override forOneTableAddEditBaseForm createAddForm(Talnovio.DataModels.DataModel dataModel, int numRow)
        {

            return new MinZPAddEditForm(dataModel, numRow,managerCoordinationSystem);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Код, автоматически созданный конструктором форм Windows

/// <summary>
/// Требуемый метод для поддержки конструктора — не изменяйте 
/// содержимое этого метода с помощью редактора кода.
/// </summary>
private void InitializeComponent()
{
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // MinZPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "MinZPForm";
            this.Text = "Ставки мин. ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
       /// <summary>
       /// Public, static and writable, so any assignment changes which name the factory accepts.
       /// </summary>
       public static string TABLENAME = "MINZP";
    }
}
