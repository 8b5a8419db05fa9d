using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

using DateTextBox;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Curdatecalczp
{
	/// <summary>
	/// Edit dialog for one row of the calculation-month table; its only editable field is the date
	/// box.
	/// </summary>
	public class CurdatecalczpAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
	{
		#region Конструкторы

		/// <summary>
		/// Конструктор.
		/// </summary>
		public CurdatecalczpAddEditForm() : base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="dm">Модель данных.</param>
		/// <param name="activeRow">Активная строка для редактирования.</param>
		/// <param name="mCoordSys">Обьект управляющий формами.</param>
		public CurdatecalczpAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys) {
			this.InitializeComponent();
			// Runs after InitializeComponent because the controls it binds are created there. The
			// parameterless constructor skips it, so that form stays unbound.
			this.setFillingAddEditingProperies(activeRow);
		}
		
		#endregion
		
		#region Методы
		
		/// <summary>
		/// Установить свойства для Формы.
		/// </summary>
		protected override void setFillingAddEditingProperies(int activeRow) {
			// Установить свойства родителя
			base.setFillingAddEditingProperies(activeRow);
			// Наполнить Массив ссылок на таблицы
			this.fillArrayLinks();
			// Установить свойства формы
			base.setFillingProperties();
			// Установить связь компонентов формы с моделью данных
			base.setBidingComponentsWithRow(activeRow);
		}

		/// <summary>
		/// Наполняет Массив ссылок на таблицы.
		/// </summary>
		protected override void fillArrayLinks() {
			// Table links must be filled before setFillingProperties and row binding, which run
			// after this in setFillingAddEditingProperies.
			base.fillArrayLinksFromDB(this);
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
            this.dcurdatecalczpLbl = new System.Windows.Forms.Label();
            this.dcurdatecalczpDTxtBox = new DateTextBox.DateTextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 60);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.dcurdatecalczpDTxtBox);
            this.dataPanel.Controls.Add(this.dcurdatecalczpLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 123);
            // 
            // dcurdatecalczpLbl
            // 
            this.dcurdatecalczpLbl.AutoSize = true;
            this.dcurdatecalczpLbl.Location = new System.Drawing.Point(12, 22);
            this.dcurdatecalczpLbl.Name = "dcurdatecalczpLbl";
            this.dcurdatecalczpLbl.Size = new System.Drawing.Size(43, 18);
            this.dcurdatecalczpLbl.TabIndex = 0;
            this.dcurdatecalczpLbl.Text = "Дата";
            // 
            // dcurdatecalczpDTxtBox
            // 
            this.dcurdatecalczpDTxtBox.AutoSize = true;
            this.dcurdatecalczpDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dcurdatecalczpDTxtBox.Location = new System.Drawing.Point(80, 13);
            this.dcurdatecalczpDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.dcurdatecalczpDTxtBox.Name = "dcurdatecalczpDTxtBox";
            this.dcurdatecalczpDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.dcurdatecalczpDTxtBox.TabIndex = 1;
            this.dcurdatecalczpDTxtBox.TextValue = "";
            // 
            // CurdatecalczpAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 123);
            this.Name = "CurdatecalczpAddEditForm";
            this.Text = "Редактирование : Текущая дата (месяц) расчета ЗП";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
		
		private System.Windows.Forms.Label dcurdatecalczpLbl;
		/// <summary>
		/// Starts with an empty TextValue; binding to the active row supplies the date.
		/// </summary>
		private DateTextBox.DateTextBox dcurdatecalczpDTxtBox;

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		#endregion

		#endregion
	}
}
