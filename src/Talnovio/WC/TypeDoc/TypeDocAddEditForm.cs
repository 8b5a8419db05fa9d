/*
 * Edits one TYPEDOC row in a one-field dialog: the full constructor lays out the label and text
 * box, then the filling step runs the base setup, loads field links from the database for this
 * form and binds the controls to the given row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeDoc
{
    /// <summary>
    /// Add/edit form for one TYPEDOC row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class TypeDocAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label nametypedocLbl;
        private System.Windows.Forms.TextBox nametypedocTxtBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lays out the controls only; no data model is attached and nothing is bound.
        /// </summary>
        public TypeDocAddEditForm() { InitializeComponent(); }
        public TypeDocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // The text box must exist before the links are filled and the controls bound, so
            // layout comes first.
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
        /// The text box runs from x 130 to 430, leaving 20 pixels at the right of the 450-wide
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
			this.nametypedocLbl = new System.Windows.Forms.Label();
			this.nametypedocTxtBox = new System.Windows.Forms.TextBox();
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
			this.dataPanel.Controls.Add(this.nametypedocTxtBox);
			this.dataPanel.Controls.Add(this.nametypedocLbl);
			this.dataPanel.Size = new System.Drawing.Size(450, 112);
			// 
			// nametypedocLbl
			// 
			this.nametypedocLbl.AutoSize = true;
			this.nametypedocLbl.Location = new System.Drawing.Point(12, 12);
			this.nametypedocLbl.Name = "nametypedocLbl";
			this.nametypedocLbl.Size = new System.Drawing.Size(100, 18);
			this.nametypedocLbl.TabIndex = 0;
			this.nametypedocLbl.Text = "Найменування";
			// 
			// nametypedocTxtBox
			// 
			this.nametypedocTxtBox.Location = new System.Drawing.Point(130, 9);
			this.nametypedocTxtBox.Name = "nametypedocTxtBox";
			this.nametypedocTxtBox.Size = new System.Drawing.Size(300, 24);
			this.nametypedocTxtBox.TabIndex = 1;
			// 
			// TypeDocAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 112);
			this.Name = "TypeDocAddEditForm";
			this.Text = "Редагування : Вид документа";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
