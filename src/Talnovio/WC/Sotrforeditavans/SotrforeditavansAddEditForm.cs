/*
 * Add/edit dialog for one row of an employee advance table, with a disabled employee field and
 * editable percent and sum text boxes placed in the base form's dataPanel. The data constructor
 * builds the controls and then runs setFillingAddEditingProperies. That method lets the base class
 * prepare first, fills link arrays through fillArrayLinksFromDB, sets form properties, and only
 * then binds the controls to row activeRow.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.SystemFunctions;
using System.Resources;


namespace Talnovio.WC.Sotrforeditavans
{
    public class SotrforeditavansAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {
        private TextBox avanceprocTxtBox;


        /// <summary>
        /// Shown disabled, so the employee value from the bound row can be seen but not edited
        /// here.
        /// </summary>
        private TextBox fioTxtBox;

        private Label avanceprocLbl;

        private Label fioLbl;


        private TextBox avancesumTxtBox;


        private Label avancesumLbl;

        private IContainer components = null;

        /// <summary>
        /// The parameterless constructor only builds the controls; no row is bound.
        /// </summary>
        public SotrforeditavansAddEditForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Вход в окно редактирования записи в таблице
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="activeRow"></param>
        public SotrforeditavansAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // This must follow InitializeComponent, because binding needs the text boxes to exist
            // already.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        /// Создание событий и заполнение свойств формы Add/Edit
        /// </summary>
        /// <param name="activeRow"></param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            setFillingProperties();
            // Binding runs last, after the link arrays and form properties are set up, so the
            // controls receive the fully prepared row.
            setBidingComponentsWithRow(activeRow);
        }


        /// <summary>
        /// Функции настройки дополнительных свойств отдельных компонент формы Add/Edit
        /// </summary>
        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);
        }

        /// <summary>
        /// Очистка ресурсов
        /// </summary>
        /// <param name="disposing">истина если управляемые ресурсы должны быть удалены; иначе ложь.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null; base disposal
            // always runs afterwards.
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
            this.avanceprocTxtBox = new System.Windows.Forms.TextBox();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.avanceprocLbl = new System.Windows.Forms.Label();
            this.fioLbl = new System.Windows.Forms.Label();
            this.avancesumTxtBox = new System.Windows.Forms.TextBox();
            this.avancesumLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 98);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.avancesumTxtBox);
            this.dataPanel.Controls.Add(this.avancesumLbl);
            this.dataPanel.Controls.Add(this.avanceprocTxtBox);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.avanceprocLbl);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 161);
            // 
            // avanceprocTxtBox
            // 
            this.avanceprocTxtBox.Location = new System.Drawing.Point(129, 31);
            this.avanceprocTxtBox.Name = "avanceprocTxtBox";
            this.avanceprocTxtBox.Size = new System.Drawing.Size(113, 24);
            this.avanceprocTxtBox.TabIndex = 12;
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Enabled = false;
            this.fioTxtBox.Location = new System.Drawing.Point(129, 6);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.Size = new System.Drawing.Size(384, 24);
            this.fioTxtBox.TabIndex = 11;
            // 
            // avanceprocLbl
            // 
            this.avanceprocLbl.AutoSize = true;
            this.avanceprocLbl.Location = new System.Drawing.Point(12, 34);
            this.avanceprocLbl.Name = "avanceprocLbl";
            this.avanceprocLbl.Size = new System.Drawing.Size(114, 18);
            this.avanceprocLbl.TabIndex = 10;
            this.avanceprocLbl.Text = "Аванс відсоток";
            // 
            // fioLbl
            // 
            this.fioLbl.AutoSize = true;
            this.fioLbl.Enabled = false;
            this.fioLbl.Location = new System.Drawing.Point(12, 9);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(98, 18);
            this.fioLbl.TabIndex = 9;
            this.fioLbl.Text = "Співробітник";
            // 
            // avancesumTxtBox
            // 
            this.avancesumTxtBox.Location = new System.Drawing.Point(129, 56);
            this.avancesumTxtBox.Name = "avancesumTxtBox";
            this.avancesumTxtBox.Size = new System.Drawing.Size(113, 24);
            this.avancesumTxtBox.TabIndex = 14;
            // 
            // avancesumLbl
            // 
            this.avancesumLbl.AutoSize = true;
            this.avancesumLbl.Location = new System.Drawing.Point(12, 59);
            this.avancesumLbl.Name = "avancesumLbl";
            this.avancesumLbl.Size = new System.Drawing.Size(87, 18);
            this.avancesumLbl.TabIndex = 13;
            this.avancesumLbl.Text = "Аванс сума";
            // 
            // SotrforeditavansAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 161);
            this.Name = "SotrforeditavansAddEditForm";
            this.Text = "Редагування : Аванс по співробітнику";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
