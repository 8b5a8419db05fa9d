using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
namespace Talnovio.WC.Classshet
{
    public class ClassshetForm: forOneTableViewBaseForm
    {    
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public static string CLASSSHET= "CLASSSHET";
        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
		public ClassshetForm()
        {
            InitializeComponent();          
        }
        public ClassshetForm(Talnovio.DataModels.DataModel model,  Talnovio.DataModels.FormStates state, Talnovio.DataModels.IManagerCoordinationSystem manCoordinationSys):
        base(model, state,manCoordinationSys)
        {           
            InitializeComponent();
            this.formManager.changeState(FormManagerStates.PRINTED);
        }
        protected override System.Windows.Forms.Form createFilterForm(DataModel dm,
                                                                    System.Windows.Forms.DataGridView dgv,
                                                                    IManagerCoordinationSystem mcs) 
        { 
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);
            ForOneTableViewFilterBaseForm filterForm = new   DefaultFilterForm(dm, dgv,mcs);
            return filterForm;
            
        } 

        public  static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
                {              
            
              if (param.nameTable == CLASSSHET) 
              {
                   SqlTxts sql = new ClassshetSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
                   DataModel dataModel=null;
                   dataModel = new Talnovio.DataModels.DataModel(param.nameTable, sql, param.connection, ref param.autorisationSys);
				   return new ClassshetForm(dataModel, param.formStates, param.manCoordSys);
              }
              else 
                 return null;
        
       }

       protected  override forOneTableAddEditBaseForm createAddForm(DataModel dataModel,int numRow)
       {
           return  new ClassshetAddEditForm(dataModel,numRow,managerCoordinationSystem);
                  
       }

        /// <summary>
        /// Уничтожить все использованные ресурсы.
        /// </summary>
        /// <param name="disposing">istrue, если управляемый ресурс должен быть уничтожен; в противном случае - false.</param>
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
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода в редакторе кода.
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
            // ClassshetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "ClassshetForm";
            this.Text = "Класс бухгалтерских счетов ";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
