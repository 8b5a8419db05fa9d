using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Curdatecalczp
{
	/// <summary>
	/// List window for the CURDATECALCZP table, with filtering and an add/edit dialog.
	/// </summary>
	public class CurdatecalczpForm : Talnovio.OneTableViewBaseForms.forOneTableViewBaseForm
	{
		#region Конструкторы

		/// <summary>
		/// Конструктор.
		/// </summary>
		public CurdatecalczpForm() : base() {
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Конструктор.
		/// </summary>
		public CurdatecalczpForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys) : base(model, state, manCoordinationSys) {
			this.InitializeComponent();
			// Search, filter and print are enabled for the list.
			formManager.changeState(FormManagerStates.PRINTED);
		}

		#endregion

		#region Методы

		/// <summary>
		/// Создает Форму имеюшую функционал для фильтрации выбоки с таблицы.
		/// </summary>
		/// <param name="dm">Модель данных.</param>
		/// <param name="dgv">Таблица с данными.</param>
		/// <returns>Возвращает Форму для фильтрации записей таблице.</returns>
		protected override System.Windows.Forms.Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs) {
			// The filter model is put on dm before the filter form is built from the same dm.
			FilterModel dfm = new Talnovio.OneTableViewBaseForms.DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
			dm.setFilterModel(dfm);
			return new Talnovio.OneTableViewBaseForms.DefaultFilterForm(dm, dgv, mcs);
		}

		/// <summary>
		/// Создает табличное окно.
		/// </summary>
		/// <param name="param">Параметры создания окна.</param>
		/// <returns>Возвращает окно или null.</returns>
		public static forOneTableViewBaseForm createWindow(CreatedWindowParam param) {
			// Plain string equality, so only the exact upper-case name matches. Returning null
			// means this window does not serve the table.
			if(param.nameTable == TABLENAME) {
				// CurDateCalcZP
				SqlTxts sqltxt = new CurdatecalczpSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
				DataModel dm = null;
				// The authorisation object is passed by ref, so DataModel may replace the one held
				// in param.
				dm = new DataModel(param.nameTable, sqltxt, param.connection, ref param.autorisationSys);
				return new CurdatecalczpForm(dm, param.formStates, param.manCoordSys);
			} else return null;
		}
		
		/// <summary>
		/// Создает Форму добавления/редактирования записи.
		/// </summary>
		/// <param name="dataModel">Модель данных.</param>
		/// <param name="numRow">Строка для редактирования.</param>
		protected override forOneTableAddEditBaseForm createAddForm(Talnovio.DataModels.DataModel dataModel, int numRow) {
			// Used for both adding and editing; numRow picks the row to bind.
			return new CurdatecalczpAddEditForm(dataModel, numRow, managerCoordinationSystem);
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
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
            // CurdatecalczpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "CurdatecalczpForm";
            this.Text = "Текущая дата (месяц) расчета ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		#endregion

		/// <summary>
		/// Public and not readonly, so reassigning it changes which table createWindow accepts.
		/// </summary>
		public static string TABLENAME = "CURDATECALCZP";

		#endregion
	}
}
