/*
 * Add and edit dialog for one record of the calculation-form table, built on the shared one-table
 * add/edit base form. The parameterised constructor passes the data model, row index and
 * coordination system to the base and creates the controls. It then runs
 * setFillingAddEditingProperies, which does the base setup, loads the referenced-table arrays,
 * sets the form properties and finally binds the controls to the chosen row. The designer code
 * places a number box and a name box into the inherited data panel.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Formarascheta
{
    /// <summary>
    /// Форма добавления/редактирования форм расчета.
    /// </summary>
    public class FormaraschetaAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Требуемый конструктор.
        /// </summary>
        public FormaraschetaAddEditForm()
        {
            // Only builds the controls; no model, row or binding is set up here.
            InitializeComponent();
        }




        /// <summary>
        /// Конструктор с параметрами для добавления новой записи.
        /// </summary>
        public FormaraschetaAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // The controls are created before the row setup below, so they exist when the form is
            // bound to the row.
            InitializeComponent();
            //Задает информацию формы в соответсвии с параметрами.
            setFillingAddEditingProperies(activeRow);
        }




        /// <summary>
        /// Установить начальные данные формы
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            // Binding runs last, after the referenced-table arrays and form properties are in
            // place.
            setBidingComponentsWithRow(activeRow);                
        }



        /// <summary>
        /// Заполнить массиы объектов ссылочных таблиц.
        /// </summary>
        protected override void fillArrayLinks()
        {
               fillArrayLinksFromDB(this);
        }


        /// <summary>
        /// Очищает используемые ресурсы.
        /// </summary>
        /// <param name="disposing">istrue, если управляемый ресурс должен
        /// быть удален; иначе ложь.</param>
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
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.nformaraschetaLbl = new System.Windows.Forms.Label();
            this.nformaraschetaTxtBox = new System.Windows.Forms.TextBox();
            this.nameformaraschetaLbl = new System.Windows.Forms.Label();
            this.nameformaraschetaTxtBox = new System.Windows.Forms.TextBox();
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
            this.dataPanel.Controls.Add(this.nformaraschetaLbl);
            this.dataPanel.Controls.Add(this.nformaraschetaTxtBox);
            this.dataPanel.Controls.Add(this.nameformaraschetaLbl);
            this.dataPanel.Controls.Add(this.nameformaraschetaTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 132);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(129, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(258, 17);
            // 
            // nformaraschetaLbl
            // 
            this.nformaraschetaLbl.AutoSize = true;
            this.nformaraschetaLbl.Location = new System.Drawing.Point(10, 13);
            this.nformaraschetaLbl.Name = "nformaraschetaLbl";
            this.nformaraschetaLbl.Size = new System.Drawing.Size(23, 18);
            this.nformaraschetaLbl.TabIndex = 0;
            this.nformaraschetaLbl.Text = "№";
            // 
            // nformaraschetaTxtBox
            // 
            this.nformaraschetaTxtBox.Location = new System.Drawing.Point(86, 10);
            this.nformaraschetaTxtBox.Name = "nformaraschetaTxtBox";
            this.nformaraschetaTxtBox.Size = new System.Drawing.Size(82, 24);
            this.nformaraschetaTxtBox.TabIndex = 0;
            // 
            // nameformaraschetaLbl
            // 
            this.nameformaraschetaLbl.AutoSize = true;
            this.nameformaraschetaLbl.Location = new System.Drawing.Point(10, 38);
            this.nameformaraschetaLbl.Name = "nameformaraschetaLbl";
            this.nameformaraschetaLbl.Size = new System.Drawing.Size(75, 18);
            this.nameformaraschetaLbl.TabIndex = 0;
            this.nameformaraschetaLbl.Text = "Название";
            // 
            // nameformaraschetaTxtBox
            // 
            this.nameformaraschetaTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nameformaraschetaTxtBox.Name = "nameformaraschetaTxtBox";
            this.nameformaraschetaTxtBox.Size = new System.Drawing.Size(278, 24);
            this.nameformaraschetaTxtBox.TabIndex = 0;
            // 
            // FormaraschetaAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 132);
            this.Name = "FormaraschetaAddEditForm";
            this.Text = "Редавтирование : Форма расчета";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Требуемая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label nformaraschetaLbl;
        private System.Windows.Forms.TextBox nformaraschetaTxtBox;
        private System.Windows.Forms.Label nameformaraschetaLbl;
        private System.Windows.Forms.TextBox nameformaraschetaTxtBox;
    }
}
#endregion
