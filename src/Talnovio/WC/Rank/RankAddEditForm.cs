/*
 * Defines the dialog for adding or editing one row: a data panel holding a number box, a name box,
 * a category combo box and percent and sum boxes, set above the inherited OK and Cancel buttons.
 * The data constructor builds the controls first. Then the override of
 * setFillingAddEditingProperies runs the base setup, loads link data from the database, fills
 * properties and binds the controls to the chosen row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Rank
{
    public class RankAddEditForm : forOneTableAddEditBaseForm
    {
        #region Components

        private Label nrankLbl;
        private TextBox nrankTxtBox;
        private Label namerankLbl;
        private TextBox namerankTxtBox;
        private Label namekategoryLbl;
        private ComboBox kategoryCBox;
        private Label pLbl;
        private TextBox pTxtBox;
        private Label sLbl;
        private TextBox sTxtBox;
        private System.ComponentModel.IContainer components = null;
        
        #endregion Components

        /// <summary>
        /// Конструктор класса, без параметров.
        /// </summary>
        public RankAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must come before the filling call so that the controls exist when
        /// the row is bound; the parameterless constructor only lays out the form and loads no row.
        /// </summary>
        public RankAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);
        }

        #region Components

        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not during
            // finalization, before the base releases its own resources.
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
            this.nrankLbl = new System.Windows.Forms.Label();
            this.nrankTxtBox = new System.Windows.Forms.TextBox();
            this.namerankLbl = new System.Windows.Forms.Label();
            this.namerankTxtBox = new System.Windows.Forms.TextBox();
            this.namekategoryLbl = new System.Windows.Forms.Label();
            this.kategoryCBox = new System.Windows.Forms.ComboBox();
            this.pLbl = new System.Windows.Forms.Label();
            this.pTxtBox = new System.Windows.Forms.TextBox();
            this.sLbl = new System.Windows.Forms.Label();
            this.sTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 173);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nrankLbl);
            this.dataPanel.Controls.Add(this.nrankTxtBox);
            this.dataPanel.Controls.Add(this.namerankLbl);
            this.dataPanel.Controls.Add(this.namerankTxtBox);
            this.dataPanel.Controls.Add(this.namekategoryLbl);
            this.dataPanel.Controls.Add(this.kategoryCBox);
            this.dataPanel.Controls.Add(this.pLbl);
            this.dataPanel.Controls.Add(this.pTxtBox);
            this.dataPanel.Controls.Add(this.sLbl);
            this.dataPanel.Controls.Add(this.sTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 236);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // nrankLbl
            // 
            this.nrankLbl.AutoSize = true;
            this.nrankLbl.Location = new System.Drawing.Point(10, 13);
            this.nrankLbl.Name = "nrankLbl";
            this.nrankLbl.Size = new System.Drawing.Size(23, 18);
            this.nrankLbl.TabIndex = 0;
            this.nrankLbl.Text = "№";
            // 
            // nrankTxtBox
            // 
            this.nrankTxtBox.Location = new System.Drawing.Point(123, 10);
            this.nrankTxtBox.Name = "nrankTxtBox";
            this.nrankTxtBox.Size = new System.Drawing.Size(55, 24);
            this.nrankTxtBox.TabIndex = 0;
            // 
            // namerankLbl
            // 
            this.namerankLbl.AutoSize = true;
            this.namerankLbl.Location = new System.Drawing.Point(10, 38);
            this.namerankLbl.Name = "namerankLbl";
            this.namerankLbl.Size = new System.Drawing.Size(111, 18);
            this.namerankLbl.TabIndex = 0;
            this.namerankLbl.Text = "Наименование";
            // 
            // namerankTxtBox
            // 
            this.namerankTxtBox.Location = new System.Drawing.Point(123, 35);
            this.namerankTxtBox.Name = "namerankTxtBox";
            this.namerankTxtBox.Size = new System.Drawing.Size(311, 24);
            this.namerankTxtBox.TabIndex = 0;
            // 
            // namekategoryLbl
            // 
            this.namekategoryLbl.AutoSize = true;
            this.namekategoryLbl.Location = new System.Drawing.Point(10, 63);
            this.namekategoryLbl.Name = "namekategoryLbl";
            this.namekategoryLbl.Size = new System.Drawing.Size(80, 18);
            this.namekategoryLbl.TabIndex = 0;
            this.namekategoryLbl.Text = "Категория";
            // 
            // kategoryCBox
            // 
            this.kategoryCBox.FormattingEnabled = true;
            this.kategoryCBox.Location = new System.Drawing.Point(123, 60);
            this.kategoryCBox.Name = "kategoryCBox";
            this.kategoryCBox.Size = new System.Drawing.Size(311, 26);
            this.kategoryCBox.TabIndex = 0;
            // 
            // pLbl
            // 
            this.pLbl.AutoSize = true;
            this.pLbl.Location = new System.Drawing.Point(10, 90);
            this.pLbl.Name = "pLbl";
            this.pLbl.Size = new System.Drawing.Size(67, 18);
            this.pLbl.TabIndex = 0;
            this.pLbl.Text = "Процент";
            // 
            // pTxtBox
            // 
            this.pTxtBox.Location = new System.Drawing.Point(123, 87);
            this.pTxtBox.Name = "pTxtBox";
            this.pTxtBox.Size = new System.Drawing.Size(69, 24);
            this.pTxtBox.TabIndex = 0;
            // 
            // sLbl
            // 
            this.sLbl.AutoSize = true;
            this.sLbl.Location = new System.Drawing.Point(10, 115);
            this.sLbl.Name = "sLbl";
            this.sLbl.Size = new System.Drawing.Size(56, 18);
            this.sLbl.TabIndex = 0;
            this.sLbl.Text = "Сумма";
            // 
            // sTxtBox
            // 
            this.sTxtBox.Location = new System.Drawing.Point(123, 112);
            this.sTxtBox.Name = "sTxtBox";
            this.sTxtBox.Size = new System.Drawing.Size(69, 24);
            this.sTxtBox.TabIndex = 0;
            // 
            // RankAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 236);
            this.Name = "RankAddEditForm";
            this.Text = "Редактирование : Звания";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Components
    }
}
