using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Formarascheta
{
	public class FormaraschetaForm : forOneTableViewBaseForm
	{
        /// <summary>
        /// Конструктор
        /// </summary>
        public FormaraschetaForm()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Конструктор
        /// </summary>
        public FormaraschetaForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();
            // Only the parameterised constructor sets the state, and it does so once the controls
            // exist.
            formManager.changeState(FormManagerStates.PRINTED);
        }



        /// <summary>
        /// Создай форму фильтров.
        /// </summary>
        /// <param name="dm">Модель данных.</param>
        /// <param name="dgv">Таблица в которой отображается данные.</param>
        /// <returns>Форма.</returns>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            //создаем модель фильтров, сформированную со всех указанных для таблицы переменных.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            //задание модели данных форме.
            dm.setFilterModel(fm);
            // The filter model is set on dm before the filter form is built from it.
            return new DefaultFilterForm(dm, dgv, mcs);
        }


        /// <summary>
        /// Создает форму с указанной таблицей.
        /// </summary>
        /// <param name="param">Параметры создания окна.</param>
        /// <returns>Созданная форма, для указанной таблицы.</returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            // Plain string equality, so the name must match FORMARASCHETA exactly, including case.
            // Any other name returns null, so callers must check the result.
            if (param.nameTable == FORMARASCHETA)
            {
                SqlTxts sqlModel = new FormaraschetaSqlTxts(param.manCoordSys.getManagerConnectionSystem(),param.nameTable);
                DataModel dModel = null;
                // Passing by ref lets the DataModel constructor reassign param.autorisationSys.
                dModel = new DataModel(param.nameTable, sqlModel, param.connection, ref param.autorisationSys);
                return new FormaraschetaForm(dModel, param.formStates, param.manCoordSys);
            }
            return null;
        }


        /// <summary>
        /// Создать окно редактирования\добавления данных.
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
        {
            // numRow becomes the active row of the dialog, and the coordination system comes from
            // this form.
            return new FormaraschetaAddEditForm(dataModel, numRow, managerCoordinationSystem);

        }




		/// <summary>
		/// Очищает используемые ресурсы.
		/// </summary>
		/// <param name="disposing">True, если управляемый ресурс должен быть удален; иначе - false.</param>
		protected override void Dispose( bool disposing )
		{
			// components stays null here, so this guard always skips to base.Dispose.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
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
            // FormaraschetaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Name = "FormaraschetaForm";
            this.Text = "Форма расчета";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
        #region Переменные

        /// <summary>
        /// Table name handled by createWindow; it is also passed to the SQL texts and the data
        /// model.
        /// </summary>
        public static string FORMARASCHETA = "FORMARASCHETA";
       

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		#endregion

	}
}
