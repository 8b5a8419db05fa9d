/*
 * Period filter dialog for balance data that overrides hooks of CreateFilterForm. The constructor
 * fills both date fields with a window ending today and starting three months earlier, ticks the
 * period checkbox and syncs the date fields' enabled state to it. While the box is ticked,
 * hasExConstr reports an extra condition and addAdditionFilter writes a BETWEEN condition on the
 * DATEBALANCE column of the given FilterModel; unticked, the model is left untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Balance
{
    /// <summary>
    /// Форма созданием доп. условия фильтра данных
    /// </summary>
    public class FilterBalanceForm : CreateFilterForm
    {
        #region Конструкторы -----------------------------------------------------
        public FilterBalanceForm()
            : base()
        {
            InitializeComponent();         
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="coordinationParam">Параметры для координации учетного 
        /// модуля</param>
        /// <param name="formCaption">Надпись формы фильтрации</param>
        /// <param name="messageUser">Сообщение пользователства о фильтре</param>
        /// <param name="filtredTable">Таблица, по которой идет фильтрация</param>
        /// <param name="ColumForFilter">Имя колонки фильтрации</param>
        public FilterBalanceForm(CreatedWindowParam coordinationParam, string formCaption, string messageUser, string filtredTable, string ColumForFilter)
            : base(coordinationParam, formCaption, messageUser,
                   filtredTable, ColumForFilter)
        {
            // Must run before the setters below, because the date fields and checkbox are created
            // here and the CheckedChanged handler is wired here.
            InitializeComponent();

            // Replaces the designer caption with the one passed in.
            this.Text = formCaption;
            setDefDataValue();
            // Switching Checked from its false default to true also raises CheckedChanged, so
            // setDefEnabledState runs once from the handler and again on the next line.
            setDefCheckState();
            setDefEnabledState();
        }
        #endregion

        #region Установка свойств формы -------------------------------------------

        /// <summary>
        /// Устанавливает флажок выбора периода по умолчанию
        /// </summary>
        private void setDefCheckState()
        {
            chBoxPeriod.Checked = true;
        }

        /// <summary>
        /// Устанавливает активность элементов по умолчанию
        /// </summary>
        private void setDefEnabledState()
        {
            // Date fields are editable only while the period is selected, so the dialog never
            // shows editable dates that would be ignored.
            if (chBoxPeriod.Checked)
            {
                dtxtBegPeriod.Enabled = true;
                dtxtEndPeriod.Enabled = true;
            }
            else
            {
                dtxtBegPeriod.Enabled = false;
                dtxtEndPeriod.Enabled = false;
            }
        }

        /// <summary>
        /// Установка значений для дат в соответствии с текущим периодом
        /// </summary>
        private void setDefDataValue()
        {
            DateTime dt = DateTime.Now;
            // AddMonths keeps the day number but clamps it to the last day of the target month
            // when that month is shorter.
            DateTime dtm3 = dt.AddMonths(-3);
            // Dates are stored as text in the current culture's short format, which is what the
            // filter later receives.
            dtxtBegPeriod.TextValue = dtm3.ToShortDateString();
            dtxtEndPeriod.TextValue = dt.ToShortDateString();
        }

        /// <summary>
        /// Добавляет дополнительные условия к запросу выборки данных
        /// </summary>
        protected override void addAdditionFilter(ref FilterModel fm)
        {
            // With the box unticked no DATEBALANCE condition is added, so an existing entry for
            // that column keeps its previous values.
            if (chBoxPeriod.Checked)
            {                
                // The start date goes into LessValue and the end date into GreaterValue; BETWEEN
                // then takes them as the lower and upper bounds.
                fm["DATEBALANCE"].LessValue = dtxtBegPeriod.TextValue;
                fm["DATEBALANCE"].GreaterValue = dtxtEndPeriod.TextValue;
                fm["DATEBALANCE"].SqlOperation = SqlOperations.BETWEEN;
            }
        }

        /// <summary>
        /// Событие выбора элемента Период
        /// </summary>
        private void chBoxPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluates the date fields' enabled state on every toggle of the checkbox.
            setDefEnabledState();
        }
        #endregion

        /// <summary>
        /// true если выбраны параметры для фильтрации
        /// </summary>
        protected override bool hasExConstr()
        {
            // Mirrors the condition in addAdditionFilter, so a ticked box means an extra
            // constraint was or will be added.
            return chBoxPeriod.Checked;
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPo = new System.Windows.Forms.Label();
            this.dtxtBegPeriod = new DateTextBox.DateTextBox();
            this.dtxtEndPeriod = new DateTextBox.DateTextBox();
            this.lblS = new System.Windows.Forms.Label();
            this.chBoxPeriod = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // createFiltrBtn
            // 
            this.createFiltrBtn.Location = new System.Drawing.Point(27, 112);
            this.createFiltrBtn.Text = "Показать";
            // 
            // valueTxtBox
            // 
            this.valueTxtBox.Visible = false;
            // 
            // messageLbl
            // 
            this.messageLbl.Visible = false;
            // 
            // DescriptLbl
            // 
            this.DescriptLbl.Visible = false;
            // 
            // lblPo
            // 
            this.lblPo.AutoSize = true;
            this.lblPo.Location = new System.Drawing.Point(145, 67);
            this.lblPo.Name = "lblPo";
            this.lblPo.Size = new System.Drawing.Size(25, 18);
            this.lblPo.TabIndex = 13;
            this.lblPo.Text = "по";
            // 
            // dtxtBegPeriod
            // 
            this.dtxtBegPeriod.AutoSize = true;
            this.dtxtBegPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtBegPeriod.Location = new System.Drawing.Point(41, 58);
            this.dtxtBegPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtBegPeriod.Name = "dtxtBegPeriod";
            this.dtxtBegPeriod.Size = new System.Drawing.Size(103, 32);
            this.dtxtBegPeriod.TabIndex = 10;
            this.dtxtBegPeriod.TextValue = "";
            // 
            // dtxtEndPeriod
            // 
            this.dtxtEndPeriod.AutoSize = true;
            this.dtxtEndPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtxtEndPeriod.Location = new System.Drawing.Point(171, 58);
            this.dtxtEndPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.dtxtEndPeriod.Name = "dtxtEndPeriod";
            this.dtxtEndPeriod.Size = new System.Drawing.Size(103, 32);
            this.dtxtEndPeriod.TabIndex = 11;
            this.dtxtEndPeriod.TextValue = "";
            // 
            // lblS
            // 
            this.lblS.AutoSize = true;
            this.lblS.Location = new System.Drawing.Point(24, 66);
            this.lblS.Name = "lblS";
            this.lblS.Size = new System.Drawing.Size(16, 18);
            this.lblS.TabIndex = 12;
            this.lblS.Text = "с";
            // 
            // chBoxPeriod
            // 
            this.chBoxPeriod.AutoSize = true;
            this.chBoxPeriod.Location = new System.Drawing.Point(19, 38);
            this.chBoxPeriod.Name = "chBoxPeriod";
            this.chBoxPeriod.Size = new System.Drawing.Size(243, 22);
            this.chBoxPeriod.TabIndex = 14;
            this.chBoxPeriod.Text = "Показывать данные за период";
            this.chBoxPeriod.UseVisualStyleBackColor = true;
            this.chBoxPeriod.CheckedChanged += new System.EventHandler(this.chBoxPeriod_CheckedChanged);
            // 
            // FilterBalanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 190);
            this.Controls.Add(this.chBoxPeriod);
            this.Controls.Add(this.lblPo);
            this.Controls.Add(this.dtxtBegPeriod);
            this.Controls.Add(this.dtxtEndPeriod);
            this.Controls.Add(this.lblS);
            this.Name = "FilterBalanceForm";
            this.Text = "Данные за период";
            this.Controls.SetChildIndex(this.createFiltrBtn, 0);
            this.Controls.SetChildIndex(this.valueTxtBox, 0);
            this.Controls.SetChildIndex(this.messageLbl, 0);
            this.Controls.SetChildIndex(this.DescriptLbl, 0);
            this.Controls.SetChildIndex(this.lblS, 0);
            this.Controls.SetChildIndex(this.dtxtEndPeriod, 0);
            this.Controls.SetChildIndex(this.dtxtBegPeriod, 0);
            this.Controls.SetChildIndex(this.lblPo, 0);
            this.Controls.SetChildIndex(this.chBoxPeriod, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Элементы формы --------------------------------------------
        private Label lblPo;
        private DateTextBox.DateTextBox dtxtBegPeriod;
        private DateTextBox.DateTextBox dtxtEndPeriod;
        private Label lblS;
        private CheckBox chBoxPeriod;

        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
