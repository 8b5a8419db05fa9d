/*
 * Shows a small add/edit dialog for one row of the data model, with two labelled text boxes on the
 * base form's data panel. The constructor that takes a model hands it to the base class, builds
 * the controls, and then runs the overridden setup. That setup runs the base setup, loads link
 * lists from the database, and binds the active row, in that order. The parameterless constructor
 * only builds the controls.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.CashDocRepFile
{
    /// <summary>
    /// Add/edit form for one CASHDOCREPFILE row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class CashDocRepFileAddEditForm : forOneTableAddEditBaseForm
    {
        private System.Windows.Forms.Label namecashdocrepfileLbl;
        private System.Windows.Forms.TextBox namecashdocrepfileTxtBox;
        private System.Windows.Forms.Label namerepfileLbl;
        private System.Windows.Forms.TextBox namerepfileTxtBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no data model or row is bound.
        /// </summary>
        public CashDocRepFileAddEditForm() { InitializeComponent(); }
        public CashDocRepFileAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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
		/// Link lists come from the database through the base helper, which receives this form
		/// instance.
		/// </summary>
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
        /// Adds the controls to dataPanel and resizes buttonsPanel, both created by the base class;
        /// C# runs the base constructor before this body, so both already exist.
        /// </summary>
        private void InitializeComponent()
        {
			this.namecashdocrepfileLbl = new System.Windows.Forms.Label();
			this.namecashdocrepfileTxtBox = new System.Windows.Forms.TextBox();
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
			this.dataPanel.Controls.Add(this.namecashdocrepfileTxtBox);
			this.dataPanel.Controls.Add(this.namecashdocrepfileLbl);
			this.dataPanel.Controls.Add(this.namerepfileTxtBox);
			this.dataPanel.Controls.Add(this.namerepfileLbl);
			this.dataPanel.Size = new System.Drawing.Size(450, 142);
			// 
			// namecashdocrepfileLbl
			// 
			this.namecashdocrepfileLbl.AutoSize = true;
			this.namecashdocrepfileLbl.Location = new System.Drawing.Point(12, 12);
			this.namecashdocrepfileLbl.Name = "namecashdocrepfileLbl";
			this.namecashdocrepfileLbl.Size = new System.Drawing.Size(100, 18);
			this.namecashdocrepfileLbl.TabIndex = 0;
			this.namecashdocrepfileLbl.Text = "Найменування";
			// 
			// namecashdocrepfileTxtBox
			// 
			this.namecashdocrepfileTxtBox.Location = new System.Drawing.Point(130, 9);
			this.namecashdocrepfileTxtBox.Name = "namecashdocrepfileTxtBox";
			this.namecashdocrepfileTxtBox.Size = new System.Drawing.Size(300, 24);
			this.namecashdocrepfileTxtBox.TabIndex = 1;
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
			// CashDocRepFileAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 142);
			this.Name = "CashDocRepFileAddEditForm";
			this.Text = "Редагування : Вид репорта для  документів";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
