/*
 * Provides the dialog for adding or editing one row of the data model, with a number box and a
 * name box placed on the inherited data panel. The model-based constructor first builds the
 * controls. It then calls setFillingAddEditingProperies, which runs the base setup, loads link
 * data from the database, and binds the controls to the active row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Typestatedoc
{
    public class TypestatedocAddEditForm : forOneTableAddEditBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Конструкторы
        /// <summary>
        /// Builds only the controls; no model row is bound.
        /// </summary>
        public TypestatedocAddEditForm() : base()
        {
            InitializeComponent();
        }
        public TypestatedocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) :
            base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so both text boxes exist before any binding to
            // activeRow happens.
            setFillingAddEditingProperies(activeRow);
        }
        #endregion конструкторы

        #region Ивенты
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            this.fillArrayLinks();
            // Binding runs last, after base setup and after link data has been loaded.
            this.setBidingComponentsWithRow(activeRow);
        }
        #endregion ивенты

        #region Методы
        protected override void fillArrayLinks()
        {
            this.fillArrayLinksFromDB(this);           
        }
        #endregion Методы

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the controls to the inherited dataPanel and moves the inherited buttonsPanel, so it
        /// relies on the base constructor having created both panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.nametypestatedocTxtBox = new System.Windows.Forms.TextBox();
            this.NameLbl = new System.Windows.Forms.Label();
            this.ntypestatedocTxtBox = new System.Windows.Forms.TextBox();
            this.nLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 73);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypestatedocTxtBox);
            this.dataPanel.Controls.Add(this.NameLbl);
            this.dataPanel.Controls.Add(this.ntypestatedocTxtBox);
            this.dataPanel.Controls.Add(this.nLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 136);
            // 
            // nametypestatedocTxtBox
            // 
            this.nametypestatedocTxtBox.Location = new System.Drawing.Point(129, 31);
            this.nametypestatedocTxtBox.Name = "nametypestatedocTxtBox";
            this.nametypestatedocTxtBox.Size = new System.Drawing.Size(383, 24);
            this.nametypestatedocTxtBox.TabIndex = 11;
            // 
            // NameLbl
            // 
            this.NameLbl.AutoSize = true;
            this.NameLbl.Location = new System.Drawing.Point(12, 34);
            this.NameLbl.Name = "NameLbl";
            this.NameLbl.Size = new System.Drawing.Size(111, 18);
            this.NameLbl.TabIndex = 10;
            this.NameLbl.Text = "Наименование";
            // 
            // ntypestatedocTxtBox
            // 
            this.ntypestatedocTxtBox.Location = new System.Drawing.Point(129, 6);
            this.ntypestatedocTxtBox.Name = "ntypestatedocTxtBox";
            this.ntypestatedocTxtBox.Size = new System.Drawing.Size(38, 24);
            this.ntypestatedocTxtBox.TabIndex = 9;
            // 
            // nLbl
            // 
            this.nLbl.AutoSize = true;
            this.nLbl.Location = new System.Drawing.Point(12, 9);
            this.nLbl.Name = "nLbl";
            this.nLbl.Size = new System.Drawing.Size(23, 18);
            this.nLbl.TabIndex = 8;
            this.nLbl.Text = "№";
            // 
            // TypestatedocAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 136);
            this.Name = "TypestatedocAddEditForm";
            this.Text = "Редактирование : Состояния документа";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Рисованные объекты
        private TextBox nametypestatedocTxtBox;
        private Label NameLbl;
        private TextBox ntypestatedocTxtBox;
        private Label nLbl;
        #endregion объявление объектов

    }
}
