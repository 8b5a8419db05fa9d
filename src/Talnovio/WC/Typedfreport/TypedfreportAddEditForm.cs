/*
 * Edit dialog for one table row, showing a number box and a name box on the inherited data panel.
 * The data-bound constructor builds the controls first and then runs the filling sequence: base
 * setup, then link loading from the database, then binding the controls to the active row.
 */
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Typedfreport
{
	public class TypedfreportAddEditForm : forOneTableAddEditBaseForm
	{
        #region Definitions
        private TextBox nametypedfreportTxtBox;
        private Label NameLbl;
        private TextBox ntypedfreportTxtBox;
        private Label nLbl;
		#endregion
        /// <summary>
        /// Builds the controls only; no data model or row is bound.
        /// </summary>
        public TypedfreportAddEditForm()
		{
			InitializeComponent();
        }
        public TypedfreportAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys): base(dm, activeRow, mCoordSys)
        {
			InitializeComponent();   
            setFillingAddEditingProperies(activeRow);
        }
        /// <summary>
        /// The controls must already exist, since the constructor calls InitializeComponent first;
        /// links are filled before the row is bound.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setBidingComponentsWithRow(activeRow);
        }
        protected override void fillArrayLinks()
        {
            // Passes this form itself to the base loader.
            base.fillArrayLinksFromDB(this);
        }
        #region Windows Forms Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
				components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.nametypedfreportTxtBox = new System.Windows.Forms.TextBox();
            this.NameLbl = new System.Windows.Forms.Label();
            this.ntypedfreportTxtBox = new System.Windows.Forms.TextBox();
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
            this.dataPanel.Controls.Add(this.nametypedfreportTxtBox);
            this.dataPanel.Controls.Add(this.NameLbl);
            this.dataPanel.Controls.Add(this.ntypedfreportTxtBox);
            this.dataPanel.Controls.Add(this.nLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 136);
            // 
            // nametypedfreportTxtBox
            // 
            this.nametypedfreportTxtBox.Location = new System.Drawing.Point(129, 31);
            this.nametypedfreportTxtBox.Name = "nametypedfreportTxtBox";
            this.nametypedfreportTxtBox.Size = new System.Drawing.Size(383, 24);
            this.nametypedfreportTxtBox.TabIndex = 11;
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
            // ntypedfreportTxtBox
            // 
            this.ntypedfreportTxtBox.Location = new System.Drawing.Point(129, 6);
            this.ntypedfreportTxtBox.Name = "ntypedfreportTxtBox";
            this.ntypedfreportTxtBox.Size = new System.Drawing.Size(38, 24);
            this.ntypedfreportTxtBox.TabIndex = 9;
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
            // TypedfreportAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 136);
            this.Name = "TypedfreportAddEditForm";
            this.Text = "Редактирование : Тип отчета 1ДФ";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
