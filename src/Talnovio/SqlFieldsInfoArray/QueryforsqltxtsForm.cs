using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.SqlFieldsInfoArray
{
    public class QueryforsqltxtsForm : forOneTableViewBaseForm
    {
        #region предопределенные методы
        /// <summary>
        /// createWindow compares against this value with a case-sensitive ==, so it must match the
        /// requested table name exactly.
        /// </summary>
        public static string TABLENAME = "QUERYFORSQLTXTS";//изменить для корректной работы метода createWindow!
        #endregion
        private System.ComponentModel.IContainer components = null;
        public QueryforsqltxtsForm() 
        {
            InitializeComponent();
        }

        public QueryforsqltxtsForm(DataModel model, FormStates state,
            IManagerCoordinationSystem manCoordinationSys) : base(model, state, manCoordinationSys)
        {
            InitializeComponent();

            // The base constructor runs first, so the form manager already exists when it is
            // switched to its view state.
            formManager.changeState(FormManagerStates.FILTRED);

        }

        #region предопределенные методы
        /// <summary>
        /// положить в DataModels.createWindows в switch
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {

            // Any other table name gets null instead of a form.
            if (param.nameTable == TABLENAME)
            {
                // The SQL texts use the connection system of the coordination manager and the
                // requested table name.
                SqlTxts sqlTxts = new QueryforsqltxtsSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

                DataModel dataModel = null;
                // Passed by ref, so the DataModel constructor can replace param.autorisationSys.
                dataModel = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new QueryforsqltxtsForm(dataModel, param.formStates, param.manCoordSys);
            }
            else
                return null;
            
                

        }
        /// <summary>
        /// переопределить в классе если необходимо
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv,IManagerCoordinationSystem mcs)
        {
            // The filter model must be set on dm before the filter form is built, because the form
            // reads it from dm.
            FilterModel defGridFilterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(defGridFilterModel);

            return new DefaultFilterForm(dm, dgv,mcs);

        }
        /// <summary>
        /// переопределить для соответствующих окон
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow is the row the add/edit form binds its controls to.
            return new QueryforsqltxtsAddEditForm(dataModel, numRow,managerCoordinationSystem);
        }

        #endregion
        /// <summary>
        /// Дополнительные инструкции на Dispose
        /// </summary>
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
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // QueryforsqltxtsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 406);
            this.Name = "QueryforsqltxtsForm";
            this.Text = "Тексты запросов для таблиц";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
