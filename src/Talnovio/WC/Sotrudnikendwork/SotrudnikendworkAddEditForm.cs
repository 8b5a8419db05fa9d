namespace Talnovio.WC.Sotrudnikendwork
{
    #region Using

    using Talnovio.DataModels;
    using Talnovio.ManagerCoordination;
    using Talnovio.OneTableViewBaseForms;
    using System.Windows.Forms;

    #endregion Using

    /// <summary>
    /// Форма редактирования и добавления записей таблицы "Вернуть уволенного сотрудника" 
    /// </summary>
    public class SotrudnikendworkAddEditForm : forOneTableAddEditBaseForm
    {
        #region Controls

        /// <summary>
        /// Таблица "Вернуть уволенного сотрудника"
        /// </summary>
        private Label recindicationLbl;

        /// <summary>
        /// Таблица "Вернуть уволенного сотрудника"
        /// </summary>
        private TextBox recindicationTxtBox;
 
        /// <summary>
        /// Таблица "Вернуть уволенного сотрудника"
        /// </summary>
        private Label tabnumberLbl;

        /// <summary>
        /// Таблица "Вернуть уволенного сотрудника"
        /// </summary>
        private TextBox tabnumberTxtBox;
 
        /// <summary>
        /// Таблица "Вернуть уволенного сотрудника"
        /// </summary>
        private Label fioLbl;

        /// <summary>
        /// Таблица "Вернуть уволенного сотрудника"
        /// </summary>
        private TextBox fioTxtBox;

        /// <summary>
        /// Контейнер компонентов формы.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Constructors

        /// <summary>
        /// Конструктор по умолчанию используется только конструктором WinForms Disigner - ом
        /// При использовании в отдельном проекте не рекомендуется к использованию
        /// </summary>
        public SotrudnikendworkAddEditForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор формы редактирования и добавления записей таблицы "Вернуть уволенного сотрудника.
        /// Конструктор используется стандартным валидатором
        /// </summary>
        /// <param name="dm">DataModel AddEdit формы</param>
        /// <param name="activeRow">Активная строка, которая передается при создании окна Edit.
        ///  При создании окна Add передается константа rowNoSelected, DataSet начинает управлять состоянием dataModel: 
        /// Edit - не привязан к строке, Add - привязан к строке. Режим Add устанавливается при вызове метода TableAdater.AddRow()</param>
        /// <param name="mCoordSys">Менеджер координации всей системы. Необходим для передачи в дочерние формы</param>
        public SotrudnikendworkAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the filling and binding steps work on this
            // form's controls, which exist only after it runs. The designer constructor skips this
            // call, so that form is never bound to a row.
            setFillingAddEditingProperies(activeRow);
        }

        #endregion Constructors

        #region Common Form Realized Methods

        /// <summary>
        /// Заполнение необходимыми данными об объекте Add, Edit форм
        /// Такими как: комбобоксы, сетки, зависимости и др.
        /// </summary>
        /// <param name="activeRow">Состояние View формы AddEdit
        /// При State == EditState - привязка к активной записи dataModel</param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Runs between the base setup and the property filling, so the links are in place
            // before properties are set.
            fillArrayLinks();
            base.setFillingProperties();
            // Binding to the row comes last, after the links and properties are filled. activeRow
            // is the edited row index, or -1 when the view opens the form for Add.
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Заполнить массив ссылок, если параметры связи таблиц статические.
        /// Создание массива здесь и в конструкторе - не случайность, это необходимо
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        #endregion Common Form Realized Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Освободить используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent and stays null, so this check
            // keeps Dispose from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whatever the check gives, so the controls added to the form are still disposed
            // by the Form base.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Метод формы редактирования и добавления записей.
        /// Цикл контроллера 1. Метод используется конструктором по умолчанию WinForms Disigner - ом.
        /// </summary>
        private void InitializeComponent()
        {
            this.recindicationLbl = new System.Windows.Forms.Label();
            this.recindicationTxtBox = new System.Windows.Forms.TextBox();
            this.tabnumberLbl = new System.Windows.Forms.Label();
            this.tabnumberTxtBox = new System.Windows.Forms.TextBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 96);
            this.buttonsPanel.Size = new System.Drawing.Size(532, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.recindicationLbl);
            this.dataPanel.Controls.Add(this.recindicationTxtBox);
            this.dataPanel.Controls.Add(this.tabnumberLbl);
            this.dataPanel.Controls.Add(this.tabnumberTxtBox);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(532, 159);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(184, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(313, 17);
            // 
            // recindicationLbl
            // 
            this.recindicationLbl.AutoSize = true;
            this.recindicationLbl.Location = new System.Drawing.Point(10, 13);
            this.recindicationLbl.Name = "recindicationLbl";
            this.recindicationLbl.Size = new System.Drawing.Size(60, 18);
            this.recindicationLbl.TabIndex = 0;
            this.recindicationLbl.Text = "Уволен";
            // 
            // recindicationTxtBox
            // 
            this.recindicationTxtBox.Location = new System.Drawing.Point(88, 10);
            this.recindicationTxtBox.Name = "recindicationTxtBox";
            this.recindicationTxtBox.Size = new System.Drawing.Size(43, 24);
            this.recindicationTxtBox.TabIndex = 0;
            // 
            // tabnumberLbl
            // 
            this.tabnumberLbl.AutoSize = true;
            this.tabnumberLbl.Location = new System.Drawing.Point(10, 38);
            this.tabnumberLbl.Name = "tabnumberLbl";
            this.tabnumberLbl.Size = new System.Drawing.Size(53, 18);
            this.tabnumberLbl.TabIndex = 0;
            this.tabnumberLbl.Text = "Таб.№";
            // 
            // tabnumberTxtBox
            // 
            this.tabnumberTxtBox.Location = new System.Drawing.Point(88, 35);
            this.tabnumberTxtBox.Name = "tabnumberTxtBox";
            this.tabnumberTxtBox.Size = new System.Drawing.Size(150, 24);
            this.tabnumberTxtBox.TabIndex = 0;
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(10, 63);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(44, 18);
            this.fioLbl.TabIndex = 0;
            this.fioLbl.Text = "ФИО";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Location = new System.Drawing.Point(88, 60);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.Size = new System.Drawing.Size(412, 24);
            this.fioTxtBox.TabIndex = 0;
            // 
            // SotrudnikendworkAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 159);
            this.Name = "SotrudnikendworkAddEditForm";
            this.Text = "Редактирование: Вернуть уволенного сотрудника";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
