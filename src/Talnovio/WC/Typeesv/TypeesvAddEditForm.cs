/*
 * Edit dialog for one row of the types table, with two text boxes (number and name) and their
 * labels placed on the base class's dataPanel. The data constructor builds the controls, then lets
 * the base class load linked values, fill properties and bind the controls to the given row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;



namespace Talnovio.WC.Typeesv
{
    public class TypeesvAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Name field, placed under the number box; both start at x 129.
        /// </summary>
        private TextBox nametypeesv;
        private TextBox ntypeesvTxtBox;
        private Label nametypeesvLbl;
        private Label ntypeesvLbl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Конструкторы окна редактирования
        public TypeesvAddEditForm()
        {
            InitializeComponent();
        }

        public TypeesvAddEditForm(DataModels.DataModel dm, Int32 activeRow,
            IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Called after InitializeComponent so the text boxes exist before the base class binds
            // them to the row.
            setFillingAddEditingProperies(activeRow);
        }


        /// <summary>
        /// Заполнение свойств окна редактирования и привязка компонентов к строке
        /// </summary>
        protected override void setFillingAddEditingProperies(Int32 activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            
            // Linked values are loaded before properties are filled and controls bound.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
            
        }
        #endregion
        /// <summary>
        /// Модификация получения ссылочных элеметов БД
        /// для колонок, имеющих в качестве источника данных другие таблицы
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }
        
        /// <summary>
        /// Frees the designer container only on explicit disposal, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.nametypeesv = new System.Windows.Forms.TextBox();
            this.ntypeesvTxtBox = new System.Windows.Forms.TextBox();
            this.nametypeesvLbl = new System.Windows.Forms.Label();
            this.ntypeesvLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 68);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypeesv);
            this.dataPanel.Controls.Add(this.ntypeesvTxtBox);
            this.dataPanel.Controls.Add(this.nametypeesvLbl);
            this.dataPanel.Controls.Add(this.ntypeesvLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 131);
            // 
            // nametypeesv
            // 
            this.nametypeesv.Location = new System.Drawing.Point(129, 31);
            this.nametypeesv.Name = "nametypeesv";
            this.nametypeesv.Size = new System.Drawing.Size(384, 24);
            this.nametypeesv.TabIndex = 8;
            // 
            // ntypeesvTxtBox
            // 
            this.ntypeesvTxtBox.Location = new System.Drawing.Point(129, 6);
            this.ntypeesvTxtBox.Name = "ntypeesvTxtBox";
            this.ntypeesvTxtBox.Size = new System.Drawing.Size(69, 24);
            this.ntypeesvTxtBox.TabIndex = 7;
            // 
            // nametypeesvLbl
            // 
            this.nametypeesvLbl.AutoSize = true;
            this.nametypeesvLbl.Location = new System.Drawing.Point(12, 34);
            this.nametypeesvLbl.Name = "nametypeesvLbl";
            this.nametypeesvLbl.Size = new System.Drawing.Size(111, 18);
            this.nametypeesvLbl.TabIndex = 6;
            this.nametypeesvLbl.Text = "Наименование";
            // 
            // ntypeesvLbl
            // 
            this.ntypeesvLbl.AutoSize = true;
            this.ntypeesvLbl.Location = new System.Drawing.Point(12, 9);
            this.ntypeesvLbl.Name = "ntypeesvLbl";
            this.ntypeesvLbl.Size = new System.Drawing.Size(23, 18);
            this.ntypeesvLbl.TabIndex = 5;
            this.ntypeesvLbl.Text = "№";
            // 
            // TypeesvAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 131);
            this.Name = "TypeesvAddEditForm";
            this.Text = "Редактирование : Виды Ед.Соц.Взноса";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
