/*
 * A dialog for adding or editing one record, with a "№" text box and a "Значение" text box placed
 * in the base form's data panel. The constructor that takes a model first builds the controls,
 * then runs setFillingAddEditingProperies. That method does the base setup, fills the
 * element-to-model links and binds the controls to the active row, in that order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.statewm
{
    public class statewmAddEditForm : forOneTableAddEditBaseForm
    {
        #region Поля
        /// <summary>
        /// Поле No
        /// </summary>
        private Label nstatewmLbl;
        /// <summary>
        /// Поле представляющие 
        /// </summary>
        private TextBox valuestatewmTxtBox;
        /// <summary>
        /// Информационная надпись для поля 
        /// </summary>
        private Label valuestatewmLbl;
        /// <summary>
        /// Поле представляющие №
        /// </summary>
        private TextBox nstatewmTxtBox;
        /// <summary>
        /// Контейнер компонентов формы
        /// </summary>
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Обязательный конструктор формы
        /// </summary> 
        public statewmAddEditForm()
        {
            // This constructor only lays out the controls, with no model, row or binding.
            InitializeComponent();
        }

        /// <summary>
        ///  Конструктор создает форму для добавления или редактирования записи
        /// </summary> 
        /// <param name="dm">Модель таблицы</param>
        /// <param name="activeRow">Номер редактируемой записи</param>
        public statewmAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        ///  Установка свойств элемнтов формы
        /// </summary>
        /// <param name="activeRow">Номер активной записи</param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies( activeRow );
            // The links are filled after the base setup and before the row is bound, so binding
            // runs last.
            fillArrayLinks();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        ///  Заполнить массив связей элементов формы и модели данных
        /// </summary>
        protected  override void fillArrayLinks()
        {
            // Passes this form instance to the base routine, which builds the links from it.
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Освобождение используемых ресурсов
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть освобождены</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and the null
            // check skips its disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in every case, whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация элементов формы
        /// </summary>
        private void InitializeComponent()
        {
            this.nstatewmLbl = new Label();
            this.nstatewmTxtBox = new TextBox();
            this.valuestatewmLbl = new Label();
            this.valuestatewmTxtBox = new TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new Point(0, 67);
            this.buttonsPanel.Size = new Size(363, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.valuestatewmTxtBox);
            this.dataPanel.Controls.Add(this.valuestatewmLbl);
            this.dataPanel.Controls.Add(this.nstatewmTxtBox);
            this.dataPanel.Controls.Add(this.nstatewmLbl);
            this.dataPanel.Size = new Size(363, 130);
            // 
            // okBtn
            // 
            this.okBtn.Location = new Point(117, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new Point(237, 17);
            // 
            // nstatewmLbl
            // 
            this.nstatewmLbl.AutoSize = true;
            this.nstatewmLbl.Location = new Point(23, 9);
            this.nstatewmLbl.Name = "nstatewmLbl";
            this.nstatewmLbl.Size = new Size(23, 18);
            this.nstatewmLbl.TabIndex = 0;
            this.nstatewmLbl.Text = "№";
            // 
            // nstatewmTxtBox
            // 
            this.nstatewmTxtBox.Location = new Point(107, 6);
            this.nstatewmTxtBox.Name = "nstatewmTxtBox";
            this.nstatewmTxtBox.Size = new Size(38, 24);
            this.nstatewmTxtBox.TabIndex = 1;
            // 
            // valuestatewmLbl
            // 
            this.valuestatewmLbl.AutoSize = true;
            this.valuestatewmLbl.Location = new Point(23, 34);
            this.valuestatewmLbl.Name = "valuestatewmLbl";
            this.valuestatewmLbl.Size = new Size(74, 18);
            this.valuestatewmLbl.TabIndex = 2;
            this.valuestatewmLbl.Text = "Значение";
            // 
            // valuestatewmTxtBox
            // 
            this.valuestatewmTxtBox.Location = new Point(107, 31);
            this.valuestatewmTxtBox.Name = "valuestatewmTxtBox";
            this.valuestatewmTxtBox.Size = new Size(121, 24);
            this.valuestatewmTxtBox.TabIndex = 3;
            // 
            // statewmAddEditForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(363, 130);
            this.Name = "statewmAddEditForm";
            this.Text = "Редактирование : пол";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
