/*
 * Edits one row of a data model in a dialog. The dialog has text boxes for number, code and note,
 * plus a usage check box, all placed on the inherited data panel. The model-taking constructor
 * builds the controls, has the base form fill its properties and bind the controls to the active
 * row, and then disables the code box so it shows its value but cannot be edited. The
 * parameterless constructor only builds the controls, without any binding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Spetsstazh
{
    /// <summary>
    /// оброботчик формы добавления/редактирования
    /// </summary>
    public class SpetsstazhAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// These labels, text boxes and the check box are created and positioned in
        /// InitializeComponent; linking them to row values is left to the base form's binding step.
        /// </summary>
        private Label nspetsstazhLbl;
        private TextBox nspetsstazhTxtBox;
        private Label codespetsstazhLbl;
        private TextBox codespetsstazhTxtBox;
        private Label aboutspetsstazhLbl;
        private TextBox aboutspetsstazhTxtBox;
        private CheckBox isUseChBox;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// пустой конструкор
        /// </summary>
        public SpetsstazhAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="dm">модель данных</param>
        /// <param name="activeRow">активная строка</param>
        /// <param name="mCoordSys">менеджер координации системы</param>
        public SpetsstazhAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {

            // The controls must exist before the next call binds them to the active row.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
            // Disabled after binding, so the code still displays the row's value.
            codespetsstazhTxtBox.Enabled = false;
        }

        /// <summary>
        /// выполняет очередность иди посторяемых действий при открытии формы и добавления/изменения записи
        /// </summary>
        /// <param name="activeRow">активная строка</param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // The link array is filled after base setup and before property filling and binding,
            // passing this form to the database-based fill.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// заполняет массив связей полеё вторичными ключами таблиц, которые она опрделяет ,если такие имеются
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);         
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when it was set; the base form then disposes its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nspetsstazhLbl = new System.Windows.Forms.Label();
            this.nspetsstazhTxtBox = new System.Windows.Forms.TextBox();
            this.codespetsstazhLbl = new System.Windows.Forms.Label();
            this.codespetsstazhTxtBox = new System.Windows.Forms.TextBox();
            this.aboutspetsstazhLbl = new System.Windows.Forms.Label();
            this.aboutspetsstazhTxtBox = new System.Windows.Forms.TextBox();
            this.isUseChBox = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 119);
            this.buttonsPanel.Size = new System.Drawing.Size(541, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.isUseChBox);
            this.dataPanel.Controls.Add(this.nspetsstazhLbl);
            this.dataPanel.Controls.Add(this.nspetsstazhTxtBox);
            this.dataPanel.Controls.Add(this.codespetsstazhLbl);
            this.dataPanel.Controls.Add(this.codespetsstazhTxtBox);
            this.dataPanel.Controls.Add(this.aboutspetsstazhLbl);
            this.dataPanel.Controls.Add(this.aboutspetsstazhTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(541, 182);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(260, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(389, 17);
            // 
            // nspetsstazhLbl
            // 
            this.nspetsstazhLbl.AutoSize = true;
            this.nspetsstazhLbl.Location = new System.Drawing.Point(10, 10);
            this.nspetsstazhLbl.Name = "nspetsstazhLbl";
            this.nspetsstazhLbl.Size = new System.Drawing.Size(23, 18);
            this.nspetsstazhLbl.TabIndex = 0;
            this.nspetsstazhLbl.Text = "№";
            // 
            // nspetsstazhTxtBox
            // 
            this.nspetsstazhTxtBox.Location = new System.Drawing.Point(107, 7);
            this.nspetsstazhTxtBox.Name = "nspetsstazhTxtBox";
            this.nspetsstazhTxtBox.Size = new System.Drawing.Size(46, 24);
            this.nspetsstazhTxtBox.TabIndex = 0;
            // 
            // codespetsstazhLbl
            // 
            this.codespetsstazhLbl.AutoSize = true;
            this.codespetsstazhLbl.Location = new System.Drawing.Point(10, 35);
            this.codespetsstazhLbl.Name = "codespetsstazhLbl";
            this.codespetsstazhLbl.Size = new System.Drawing.Size(36, 18);
            this.codespetsstazhLbl.TabIndex = 0;
            this.codespetsstazhLbl.Text = "Код";
            // 
            // codespetsstazhTxtBox
            // 
            this.codespetsstazhTxtBox.Location = new System.Drawing.Point(107, 32);
            this.codespetsstazhTxtBox.Name = "codespetsstazhTxtBox";
            this.codespetsstazhTxtBox.Size = new System.Drawing.Size(89, 24);
            this.codespetsstazhTxtBox.TabIndex = 0;
            // 
            // aboutspetsstazhLbl
            // 
            this.aboutspetsstazhLbl.AutoSize = true;
            this.aboutspetsstazhLbl.Location = new System.Drawing.Point(10, 60);
            this.aboutspetsstazhLbl.Name = "aboutspetsstazhLbl";
            this.aboutspetsstazhLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutspetsstazhLbl.TabIndex = 0;
            this.aboutspetsstazhLbl.Text = "Примечание";
            // 
            // aboutspetsstazhTxtBox
            // 
            this.aboutspetsstazhTxtBox.Location = new System.Drawing.Point(107, 57);
            this.aboutspetsstazhTxtBox.Name = "aboutspetsstazhTxtBox";
            this.aboutspetsstazhTxtBox.Size = new System.Drawing.Size(398, 24);
            this.aboutspetsstazhTxtBox.TabIndex = 0;
            // 
            // isUseChBox
            // 
            this.isUseChBox.AutoSize = true;
            this.isUseChBox.Location = new System.Drawing.Point(13, 90);
            this.isUseChBox.Name = "isUseChBox";
            this.isUseChBox.Size = new System.Drawing.Size(120, 22);
            this.isUseChBox.TabIndex = 1;
            this.isUseChBox.Text = "Применяется";
            this.isUseChBox.UseVisualStyleBackColor = true;
            // 
            // SpetsstazhAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 182);
            this.Name = "SpetsstazhAddEditForm";
            this.Text = "Редактирование : Виды спецстажа";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
