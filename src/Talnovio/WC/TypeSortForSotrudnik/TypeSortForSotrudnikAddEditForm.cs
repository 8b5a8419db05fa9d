/*
 * Edits one TYPESORTFORSOTRUDNIK row in a one-field dialog: the full constructor builds the label
 * and text box, then the filling step runs the base setup, loads field links from the database for
 * this form and binds the controls to the given row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TypeSortForSotrudnik
{
    /// <summary>
    /// Add/edit form for one TYPESORTFORSOTRUDNIK row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class TypeSortForSotrudnikAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label nametypesortforsotrudnikLbl;
        private System.Windows.Forms.TextBox nametypesortforsotrudnikTxtBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only, with no data model and no binding.
        /// </summary>
        public TypeSortForSotrudnikAddEditForm() { InitializeComponent(); }
        public TypeSortForSotrudnikAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // Layout must come before filling, so the link and binding steps find the text box on
            // the form.
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

		/// <summary>
		/// The order is base setup, then links, then binding to row activeRow; binding comes last.
		/// </summary>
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
        /// Label ends at x 112, before the text box at 130; the buttons panel spans y 49 to 112,
        /// the client height.
        /// </summary>
        private void InitializeComponent()
        {
			this.nametypesortforsotrudnikLbl = new System.Windows.Forms.Label();
			this.nametypesortforsotrudnikTxtBox = new System.Windows.Forms.TextBox();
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
			this.dataPanel.Controls.Add(this.nametypesortforsotrudnikTxtBox);
			this.dataPanel.Controls.Add(this.nametypesortforsotrudnikLbl);
			this.dataPanel.Size = new System.Drawing.Size(450, 112);
			// 
			// nametypesortforsotrudnikLbl
			// 
			this.nametypesortforsotrudnikLbl.AutoSize = true;
			this.nametypesortforsotrudnikLbl.Location = new System.Drawing.Point(12, 12);
			this.nametypesortforsotrudnikLbl.Name = "nametypesortforsotrudnikLbl";
			this.nametypesortforsotrudnikLbl.Size = new System.Drawing.Size(100, 18);
			this.nametypesortforsotrudnikLbl.TabIndex = 0;
			this.nametypesortforsotrudnikLbl.Text = "Найменування";
			// 
			// nametypesortforsotrudnikTxtBox
			// 
			this.nametypesortforsotrudnikTxtBox.Location = new System.Drawing.Point(130, 9);
			this.nametypesortforsotrudnikTxtBox.Name = "nametypesortforsotrudnikTxtBox";
			this.nametypesortforsotrudnikTxtBox.Size = new System.Drawing.Size(300, 24);
			this.nametypesortforsotrudnikTxtBox.TabIndex = 1;
			// 
			// TypeSortForSotrudnikAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 112);
			this.Name = "TypeSortForSotrudnikAddEditForm";
			this.Text = "Редагування : Тип сортування";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
