using System.Drawing;
using System.Windows.Forms;


using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Viddogovor
{
    /// <summary>
    /// Add/edit dialog for one contract-type row. The row index passed in selects the row whose
    /// values fill the two text boxes.
    /// </summary>
    public class ViddogovorAddEditForm : forOneTableAddEditBaseForm
    {
        private Label nviddogovorLbl;
        private TextBox nviddogovorTxtBox;
        private Label nameviddogovorLbl;
        private TextBox nameviddogovorTxtBox;
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //Конструктор для RAD среды
        public ViddogovorAddEditForm()
        {
            // Designer-only constructor. It has no data model, so no links are loaded and no
            // fields are bound.
            InitializeComponent();
        }

        /// <summary>
        /// Controls are created before setFillingAddEditingProperies runs, so the binding step at
        /// its end has text boxes to bind to the row.
        /// </summary>
        public ViddogovorAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            :base(dm, activeRow, mCoordSys)
        {
            //Устанавливаем визуальные компоненты формы
            InitializeComponent();

            //Установка свойств, связанных с добавлением и редактированием какой-либо записи в таблице БД
            setFillingAddEditingProperies(activeRow);
        }

        //Установка свойств, связанных с добавлением и редактированием какой-либо записи в таблице БД
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            //Установка основных свойств, связанных с добавлением/редактиррованием записи в таблице БД
            base.setFillingAddEditingProperies(activeRow);

            //Устанавка массива связей с другими формами, т.е. масива связей для типов полей с атрибутом foreign key
            fillArrayLinks();

            //Установка всех свойств, связанных с добавлением/редактированием записи в конкретной таблице
            base.setFillingProperties();

            //Установка связей компонент формы с данными
            base.setBidingComponentsWithRow(activeRow);
        }

        //Устанавка массива связей с другими формами, т.е. масива связей для типов полей с атрибутом foreign key
        override protected void fillArrayLinks()
        {
            //Установка связей на внешние ключи(связи формируются на осново названия полей)
            base.fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components. It is disposed
            // only on an explicit Dispose, not from the finalizer.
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
            this.nviddogovorLbl = new System.Windows.Forms.Label();
            this.nviddogovorTxtBox = new System.Windows.Forms.TextBox();
            this.nameviddogovorLbl = new System.Windows.Forms.Label();
            this.nameviddogovorTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 69);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nviddogovorLbl);
            this.dataPanel.Controls.Add(this.nviddogovorTxtBox);
            this.dataPanel.Controls.Add(this.nameviddogovorLbl);
            this.dataPanel.Controls.Add(this.nameviddogovorTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 132);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // nviddogovorLbl
            // 
            this.nviddogovorLbl.AutoSize = true;
            this.nviddogovorLbl.Location = new System.Drawing.Point(10, 13);
            this.nviddogovorLbl.Name = "nviddogovorLbl";
            this.nviddogovorLbl.Size = new System.Drawing.Size(23, 18);
            this.nviddogovorLbl.TabIndex = 0;
            this.nviddogovorLbl.Text = "№";
            // 
            // nviddogovorTxtBox
            // 
            this.nviddogovorTxtBox.Location = new System.Drawing.Point(86, 10);
            this.nviddogovorTxtBox.Name = "nviddogovorTxtBox";
            this.nviddogovorTxtBox.Size = new System.Drawing.Size(97, 24);
            this.nviddogovorTxtBox.TabIndex = 0;
            // 
            // nameviddogovorLbl
            // 
            this.nameviddogovorLbl.AutoSize = true;
            this.nameviddogovorLbl.Location = new System.Drawing.Point(10, 38);
            this.nameviddogovorLbl.Name = "nameviddogovorLbl";
            this.nameviddogovorLbl.Size = new System.Drawing.Size(75, 18);
            this.nameviddogovorLbl.TabIndex = 0;
            this.nameviddogovorLbl.Text = "Название";
            // 
            // nameviddogovorTxtBox
            // 
            this.nameviddogovorTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nameviddogovorTxtBox.Name = "nameviddogovorTxtBox";
            this.nameviddogovorTxtBox.Size = new System.Drawing.Size(278, 24);
            this.nameviddogovorTxtBox.TabIndex = 0;
            // 
            // ViddogovorAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 132);
            this.Name = "ViddogovorAddEditForm";
            this.Text = "Редактирование : Вид Договора";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
