/*
 * List window for the TYPEALIMTAX table, built on the one-table base form. The static createWindow
 * factory builds a DataModel over TypealimtaxSqlTxts for that table and opens the window. The base
 * form then calls createAddForm for the row editor and createFilterForm for the filter dialog, and
 * both receive its DataModel.
 */
using System.ComponentModel;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
namespace Talnovio.WC.Typealimtax
{
    /// <summary>
    /// Окно - форма 
    /// </summary>
    public partial class TypealimtaxForm : forOneTableViewBaseForm
    {
        //
        //Конструктор
        //
        public TypealimtaxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="model">Модель данных</param>
        /// <param name="state">состояние загружаемого окна</param>
        /// <param name="manCoordinationSys">интерфейс для оповещения других окон</param>
        public TypealimtaxForm(DataModel model, FormStates state,
                           IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Search, filter and print are enabled for the list.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        protected override Form createFilterForm(DataModel dm, DataGridView dgv,
                                                   IManagerCoordinationSystem mcs)
        {
       
            // The current filter model from the SQL texts is wrapped in a DefaultGridFilterModel
            // and set on the data model before the filter form is built, so the DefaultFilterForm
            // receives a model that already carries it.
            Talnovio.DataModels.FilterModel filterModel = new DefaultGridFilterModel  (
             dm.getSqlTxts().getCurrentFilterModel());
                dm.setFilterModel(filterModel);
            return new DefaultFilterForm(dm, dgv, mcs);
        }


           //Создаем окно
        public  static IforOneTableViewBaseForm  createWindow(CreatedWindowParam  param)
        {
           
           // Only a request for TABLENAME builds a window; any other table name returns null.
           if (param.nameTable==TABLENAME)
              {   SqlTxts sqlTxts = new TypealimtaxSqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                                                 param.nameTable);
                  DataModel dm=null; 
                  // autorisationSys is passed by ref, so the DataModel constructor may replace the
                  // value held in param.
                  dm=new DataModel(param.nameTable,sqlTxts ,param.connection, ref  param.autorisationSys);
                  return new TypealimtaxForm(dm,param.formStates,param.manCoordSys);
              }
              return null;
    
        }

        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
           // The editor shares this window's data model and the base class's coordination system,
           // and numRow picks the row it binds.
           return new TypealimtaxAddEditForm(dataModel, numRow,managerCoordinationSystem);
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
            this.splitter.SuspendLayout();
            this.SuspendLayout();

            //
            // TypealimtaxForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "TypealimtaxForm";
            this.Text = "Виды алиментов";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion 

        #region Components
        private IContainer components = null;
        #endregion

        #region
        public static string TABLENAME = "TYPEALIMTAX";
        #endregion
    }
}
