/*
 * Add/edit dialog for one row of a data model, with three labelled text boxes for a database
 * value, its grid display value and a background colour. The data constructor builds the controls
 * and then runs a fixed setup chain: base setup, loading links from the database, setting filling
 * properties, and binding to the active row.
 */
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using System.Windows.Forms;

namespace Talnovio.SqlFieldsInfoArray
{
    public class DisplayInfoArrayAddEditForm : forOneTableAddEditBaseForm
    {
        private Label DbvalueLbl;
        private TextBox DisplayvaluefoncolorTxtBox;
        private TextBox DisplaygridvalueTxtBox;
        private TextBox DbvalueTxtBox;
        private Label DisplayvaluefoncolorLbl;
        private Label DisplaygridvalueLbl;
        private System.ComponentModel.IContainer components = null;

        public DisplayInfoArrayAddEditForm() {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first. InitializeComponent follows, so this form's controls
        /// exist before setFillingAddEditingProperies reaches the base binding steps.
        /// </summary>
        public DisplayInfoArrayAddEditForm(DataModel dm,int activeRow,IManagerCoordinationSystem mCoordSys):base(dm,activeRow,mCoordSys)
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
            base.fillArrayLinksFromDB(this);            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.DbvalueLbl = new System.Windows.Forms.Label();
            this.DisplaygridvalueLbl = new System.Windows.Forms.Label();
            this.DisplayvaluefoncolorLbl = new System.Windows.Forms.Label();
            this.DbvalueTxtBox = new System.Windows.Forms.TextBox();
            this.DisplaygridvalueTxtBox = new System.Windows.Forms.TextBox();
            this.DisplayvaluefoncolorTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 128);
            this.buttonsPanel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.buttonsPanel.Size = new System.Drawing.Size(459, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.DisplayvaluefoncolorTxtBox);
            this.dataPanel.Controls.Add(this.DisplaygridvalueTxtBox);
            this.dataPanel.Controls.Add(this.DbvalueTxtBox);
            this.dataPanel.Controls.Add(this.DisplayvaluefoncolorLbl);
            this.dataPanel.Controls.Add(this.DisplaygridvalueLbl);
            this.dataPanel.Controls.Add(this.DbvalueLbl);
            this.dataPanel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.dataPanel.Size = new System.Drawing.Size(459, 191);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(197, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(333, 17);
            // 
            // DbvalueLbl
            // 
            this.DbvalueLbl.AutoSize = true;
            this.DbvalueLbl.Location = new System.Drawing.Point(18, 12);
            this.DbvalueLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DbvalueLbl.Name = "DbvalueLbl";
            this.DbvalueLbl.Size = new System.Drawing.Size(129, 18);
            this.DbvalueLbl.TabIndex = 0;
            this.DbvalueLbl.Text = "Значение в БД";
            // 
            // DisplaygridvalueLbl
            // 
            this.DisplaygridvalueLbl.AutoSize = true;
            this.DisplaygridvalueLbl.Location = new System.Drawing.Point(18, 46);
            this.DisplaygridvalueLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DisplaygridvalueLbl.Name = "DisplaygridvalueLbl";
            this.DisplaygridvalueLbl.Size = new System.Drawing.Size(112, 18);
            this.DisplaygridvalueLbl.TabIndex = 1;
            this.DisplaygridvalueLbl.Text = "Значение в гриде";
            // 
            // DisplayvaluefoncolorLbl
            // 
            this.DisplayvaluefoncolorLbl.AutoSize = true;
            this.DisplayvaluefoncolorLbl.Location = new System.Drawing.Point(18, 80);
            this.DisplayvaluefoncolorLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DisplayvaluefoncolorLbl.Name = "DisplayvaluefoncolorLbl";
            this.DisplayvaluefoncolorLbl.Size = new System.Drawing.Size(92, 18);
            this.DisplayvaluefoncolorLbl.TabIndex = 2;
            this.DisplayvaluefoncolorLbl.Text = "Цвета фона";
            // 
            // DbvalueTxtBox
            // 
            this.DbvalueTxtBox.Location = new System.Drawing.Point(171, 8);
            this.DbvalueTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DbvalueTxtBox.Name = "DbvalueTxtBox";
            this.DbvalueTxtBox.Size = new System.Drawing.Size(266, 24);
            this.DbvalueTxtBox.TabIndex = 3;
            // 
            // DisplaygridvalueTxtBox
            // 
            this.DisplaygridvalueTxtBox.Location = new System.Drawing.Point(171, 42);
            this.DisplaygridvalueTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DisplaygridvalueTxtBox.Name = "DisplaygridvalueTxtBox";
            this.DisplaygridvalueTxtBox.Size = new System.Drawing.Size(266, 24);
            this.DisplaygridvalueTxtBox.TabIndex = 4;
            // 
            // DisplayvaluefoncolorTxtBox
            // 
            this.DisplayvaluefoncolorTxtBox.Location = new System.Drawing.Point(171, 76);
            this.DisplayvaluefoncolorTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DisplayvaluefoncolorTxtBox.Name = "DisplayvaluefoncolorTxtBox";
            this.DisplayvaluefoncolorTxtBox.Size = new System.Drawing.Size(266, 24);
            this.DisplayvaluefoncolorTxtBox.TabIndex = 5;
            // 
            // DisplayInfoArrayAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 191);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "DisplayInfoArrayAddEditForm";
            this.Text = "Редактирование : Массив DISPLAYINFOARRAY";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
