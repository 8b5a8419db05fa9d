/*
 * Edits one TYPECASHDOC row in a one-field dialog: the full constructor builds the label and text
 * box, then runs the filling step, which does the base setup, loads field links from the database
 * for this form and binds the controls to the row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeCashDoc
{
    /// <summary>
    /// Add/edit form for one TYPECASHDOC row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class TypeCashDocAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label nametypecashdocLbl;
        private System.Windows.Forms.TextBox nametypecashdocTxtBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no data model is attached and nothing is bound.
        /// </summary>
        public TypeCashDocAddEditForm() { InitializeComponent(); }
        public TypeCashDocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // The controls are created first, so the link and binding steps find the text box
            // already on the form.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			setBidingComponentsWithRow(activeRow);
		}

		protected override void fillArrayLinks()
		{
			fillArrayLinksFromDB(this);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons panel starts at y 49 and is 63 high, so it ends at 112, the client height.
        /// </summary>
        private void InitializeComponent()
        {
			this.nametypecashdocLbl = new System.Windows.Forms.Label();
			this.nametypecashdocTxtBox = new System.Windows.Forms.TextBox();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 49);
			this.buttonsPanel.Size = new System.Drawing.Size(450, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.nametypecashdocTxtBox);
			this.dataPanel.Controls.Add(this.nametypecashdocLbl);
			this.dataPanel.Size = new System.Drawing.Size(450, 112);
			// 
			// nametypecashdocLbl
			// 
			this.nametypecashdocLbl.AutoSize = true;
			this.nametypecashdocLbl.Location = new System.Drawing.Point(12, 12);
			this.nametypecashdocLbl.Name = "nametypecashdocLbl";
			this.nametypecashdocLbl.Size = new System.Drawing.Size(100, 18);
			this.nametypecashdocLbl.TabIndex = 0;
			this.nametypecashdocLbl.Text = "Найменування";
			// 
			// nametypecashdocTxtBox
			// 
			this.nametypecashdocTxtBox.Location = new System.Drawing.Point(130, 9);
			this.nametypecashdocTxtBox.Name = "nametypecashdocTxtBox";
			this.nametypecashdocTxtBox.Size = new System.Drawing.Size(300, 24);
			this.nametypecashdocTxtBox.TabIndex = 1;
			// 
			// TypeCashDocAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 112);
			this.Name = "TypeCashDocAddEditForm";
			this.Text = "Редагування : Тип платіжного документу";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
