/*
 * Edits one TYPEVALUE row in a one-field dialog: the full constructor lays out the label and text
 * box, then the filling step runs the base setup, loads field links from the database for this
 * form and binds the controls to the given row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeValue
{
    /// <summary>
    /// Add/edit form for one TYPEVALUE row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class TypeValueAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label nametypevalueLbl;
        private System.Windows.Forms.TextBox nametypevalueTxtBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; nothing is bound and no data model is attached.
        /// </summary>
        public TypeValueAddEditForm() { InitializeComponent(); }
        public TypeValueAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Controls are created first so the link and binding steps find the text box on the
            // form.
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
        /// The buttons panel spans y 49 to 112, the client height; the text box ends at x 430 of
        /// 450.
        /// </summary>
        private void InitializeComponent()
        {
			this.nametypevalueLbl = new System.Windows.Forms.Label();
			this.nametypevalueTxtBox = new System.Windows.Forms.TextBox();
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
			this.dataPanel.Controls.Add(this.nametypevalueTxtBox);
			this.dataPanel.Controls.Add(this.nametypevalueLbl);
			this.dataPanel.Size = new System.Drawing.Size(450, 112);
			// 
			// nametypevalueLbl
			// 
			this.nametypevalueLbl.AutoSize = true;
			this.nametypevalueLbl.Location = new System.Drawing.Point(12, 12);
			this.nametypevalueLbl.Name = "nametypevalueLbl";
			this.nametypevalueLbl.Size = new System.Drawing.Size(100, 18);
			this.nametypevalueLbl.TabIndex = 0;
			this.nametypevalueLbl.Text = "Найменування";
			// 
			// nametypevalueTxtBox
			// 
			this.nametypevalueTxtBox.Location = new System.Drawing.Point(130, 9);
			this.nametypevalueTxtBox.Name = "nametypevalueTxtBox";
			this.nametypevalueTxtBox.Size = new System.Drawing.Size(300, 24);
			this.nametypevalueTxtBox.TabIndex = 1;
			// 
			// TypeValueAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 112);
			this.Name = "TypeValueAddEditForm";
			this.Text = "Редагування : Тип значення";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
