/*
 * A Windows Forms list window for the TYPEADVANCEDOC table, built on the shared one-table view
 * base form. The static createWindow factory builds the SQL texts and the data model from a
 * CreatedWindowParam and then opens the form. The createFilterForm and createAddForm overrides
 * supply the filter dialog and the add/edit dialog for this table.
 */
using System.Windows.Forms;
using System.Drawing;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;


namespace Talnovio.WC.Typeadvancedoc
{
    public class TypeadvancedocForm : forOneTableViewBaseForm
    {
        #region Компоненты Visual Studio
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        //=====================================================================
        public static string TYPEADVANCEDOC = "TYPEADVANCEDOC";
        //=====================================================================
        public TypeadvancedocForm()
        {   
            InitializeComponent();
        }
        //===================================================
        public TypeadvancedocForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state,  manCoordinationSys)
        {  
            InitializeComponent();
            // Runs only in the model-bearing constructor, after the base constructor has received
            // the model and the form layout is built, and puts the form manager into the PRINTED
            // state; the parameterless constructor skips this.
            formManager.changeState(FormManagerStates.PRINTED);
        }
        //===================================================
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model wraps the current filter model taken from the model's SQL
            // texts, and it is stored on the data model before the filter form is built.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv,  mcs);
        }//===================================================
        public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // C# string == compares contents, so only an exact, case-sensitive match with
            // TYPEADVANCEDOC builds a window; any other table name returns null.
            if (param.nameTable == TYPEADVANCEDOC)
            {
                SqlTxts tempSQLTxts = new TypeadvancedocSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel tempModel = null;

                    // The authorisation object is passed by ref, so the DataModel constructor may
                    // replace the reference held in param.
                    tempModel = new DataModel(param.nameTable, tempSQLTxts, param.connection, ref param.autorisationSys);
            
                return new TypeadvancedocForm(tempModel, param.formStates,  param.manCoordSys);
            }
            else
            return null;
        }
       
        //===================================================
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {

            // The add/edit form gets the row index numRow together with this form's coordination
            // system.
            return new TypeadvancedocAddEditForm(dataModel,
                numRow,
                this.managerCoordinationSystem);
        }//===================================================
        //============================================================
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only during explicit disposal and when it exists,
            // while base.Dispose always runs.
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
            // TypeadvancedocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "TypeadvancedocForm";
            this.Text = "Тип авансового отчета";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        //============================================================
        
    }
}
