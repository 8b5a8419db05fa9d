/*
 * Shows a two-field dialog for adding or editing one DOCREPFILE row, built on
 * forOneTableAddEditBaseForm. The data constructor passes the model, the row index and the
 * coordination system to the base, creates the controls, and then runs the fill sequence: base
 * setup, filling links from the database for this form, and binding the row to the text boxes. The
 * parameterless constructor only lays out the controls.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.DocRepFile
{
    /// <summary>
    /// Add/edit form for one DOCREPFILE row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class DocRepFileAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label namedocrepfileLbl;
        private System.Windows.Forms.TextBox namedocrepfileTxtBox;
        private System.Windows.Forms.Label namerepfileLbl;
        private System.Windows.Forms.TextBox namerepfileTxtBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no data model or row is bound.
        /// </summary>
        public DocRepFileAddEditForm() { InitializeComponent(); }
        public DocRepFileAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the text boxes already exist when links are
            // filled and the row is bound.
            setFillingAddEditingProperies(activeRow);
        }

		/// <summary>
		/// Keeps the order: base setup, then links from the database, then binding the active row
		/// to the controls.
		/// </summary>
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			setBidingComponentsWithRow(activeRow);
		}

		/// <summary>
		/// Hands this form itself to fillArrayLinksFromDB. The fill sequence calls this hook
		/// between base setup and row binding.
		/// </summary>
		protected override void fillArrayLinks()
		{
			fillArrayLinksFromDB(this);
		}

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base release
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

        private void InitializeComponent()
        {
			this.namedocrepfileLbl = new System.Windows.Forms.Label();
			this.namedocrepfileTxtBox = new System.Windows.Forms.TextBox();
			this.namerepfileLbl = new System.Windows.Forms.Label();
			this.namerepfileTxtBox = new System.Windows.Forms.TextBox();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 79);
			this.buttonsPanel.Size = new System.Drawing.Size(450, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.namedocrepfileTxtBox);
			this.dataPanel.Controls.Add(this.namedocrepfileLbl);
			this.dataPanel.Controls.Add(this.namerepfileTxtBox);
			this.dataPanel.Controls.Add(this.namerepfileLbl);
			this.dataPanel.Size = new System.Drawing.Size(450, 142);
			// 
			// namedocrepfileLbl
			// 
			this.namedocrepfileLbl.AutoSize = true;
			this.namedocrepfileLbl.Location = new System.Drawing.Point(12, 12);
			this.namedocrepfileLbl.Name = "namedocrepfileLbl";
			this.namedocrepfileLbl.Size = new System.Drawing.Size(100, 18);
			this.namedocrepfileLbl.TabIndex = 0;
			this.namedocrepfileLbl.Text = "Найменування";
			// 
			// namedocrepfileTxtBox
			// 
			this.namedocrepfileTxtBox.Location = new System.Drawing.Point(130, 9);
			this.namedocrepfileTxtBox.Name = "namedocrepfileTxtBox";
			this.namedocrepfileTxtBox.Size = new System.Drawing.Size(300, 24);
			this.namedocrepfileTxtBox.TabIndex = 1;
			// 
			// namerepfileLbl
			// 
			this.namerepfileLbl.AutoSize = true;
			this.namerepfileLbl.Location = new System.Drawing.Point(12, 42);
			this.namerepfileLbl.Name = "namerepfileLbl";
			this.namerepfileLbl.Size = new System.Drawing.Size(100, 18);
			this.namerepfileLbl.TabIndex = 2;
			this.namerepfileLbl.Text = "Файл репорту";
			// 
			// namerepfileTxtBox
			// 
			this.namerepfileTxtBox.Location = new System.Drawing.Point(130, 39);
			this.namerepfileTxtBox.Name = "namerepfileTxtBox";
			this.namerepfileTxtBox.Size = new System.Drawing.Size(300, 24);
			this.namerepfileTxtBox.TabIndex = 3;
			// 
			// DocRepFileAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 142);
			this.Name = "DocRepFileAddEditForm";
			this.Text = "Редагування : Вид репорта для касового документу";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
