/*
 * Edit form for a report type with two fields, a report code and a report file name.
 * InitializeComponent lays them out on the inherited dataPanel. The data constructor then fills
 * links from the database and binds the active row, in the same order as the requisites form.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.ReportType
{
    /// <summary>
    /// Add/edit form for one REPORTTYPE row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class ReportTypeAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Two label/text box pairs: labels at x=12, boxes at x=130, rows 30 pixels apart starting
        /// at y=12.
        /// </summary>
        private System.Windows.Forms.Label report_codeLbl;
        private System.Windows.Forms.TextBox report_codeTxtBox;
        private System.Windows.Forms.Label namerepfileLbl;
        private System.Windows.Forms.TextBox namerepfileTxtBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no data model or row is bound.
        /// </summary>
        public ReportTypeAddEditForm() { InitializeComponent(); }
        /// <summary>
        /// The base constructor stores the model, row and coordination system before
        /// InitializeComponent creates the boxes.
        /// </summary>
        public ReportTypeAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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
		/// Delegates to the base helper and passes this form itself.
		/// </summary>
		protected override void fillArrayLinks()
		{
			fillArrayLinksFromDB(this);
		}

        /// <summary>
        /// Releases components only when disposing is true, then always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonsPanel starts at y=79 with height 63, ending at the client height of 142. The
        /// file-name box (300 wide) is wider than the code box (200).
        /// </summary>
        private void InitializeComponent()
        {
			this.report_codeLbl = new System.Windows.Forms.Label();
			this.report_codeTxtBox = new System.Windows.Forms.TextBox();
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
			this.dataPanel.Controls.Add(this.report_codeTxtBox);
			this.dataPanel.Controls.Add(this.report_codeLbl);
			this.dataPanel.Controls.Add(this.namerepfileTxtBox);
			this.dataPanel.Controls.Add(this.namerepfileLbl);
			this.dataPanel.Size = new System.Drawing.Size(450, 142);
			// 
			// report_codeLbl
			// 
			this.report_codeLbl.AutoSize = true;
			this.report_codeLbl.Location = new System.Drawing.Point(12, 12);
			this.report_codeLbl.Name = "report_codeLbl";
			this.report_codeLbl.Size = new System.Drawing.Size(100, 18);
			this.report_codeLbl.TabIndex = 0;
			this.report_codeLbl.Text = "Код звіту";
			// 
			// report_codeTxtBox
			// 
			this.report_codeTxtBox.Location = new System.Drawing.Point(130, 9);
			this.report_codeTxtBox.Name = "report_codeTxtBox";
			this.report_codeTxtBox.Size = new System.Drawing.Size(200, 24);
			this.report_codeTxtBox.TabIndex = 1;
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
			// ReportTypeAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 142);
			this.Name = "ReportTypeAddEditForm";
			this.Text = "Редагування : Вид репорту для звіту";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
