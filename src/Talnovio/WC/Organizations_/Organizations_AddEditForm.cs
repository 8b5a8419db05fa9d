/*
 * Add/edit dialog for one row of the organizations data model, with label and text-box pairs for
 * number, name, INN and VAT certificate number inside the base data panel. The data constructor
 * builds these controls first, then runs the base setup, link filling and binding for the given
 * row.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
namespace Talnovio.WC.Organizations_
{
	public class Organizations_AddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
	{
        private Label norganizationsLbl;
        private TextBox norganizationsTxtBox;
        private Label nameorganizationsLbl;
        private TextBox nameorganizationsTxtBox;
        private Label innLbl;
        private TextBox innTxtBox;
        private Label n_sv_ndsLbl;
        private TextBox n_sv_ndsTxtBox;
		// Required designer variable.    	
		private System.ComponentModel.IContainer components = null;
		/// <summary>    		
		/// Конструктор    		
		/// </summary>    		
		public Organizations_AddEditForm()
		{
			//    			
			// Required for Windows Form Designer support    			
			//   			
			InitializeComponent();
		}
		/// <summary>
		/// InitializeComponent must run before setFillingAddEditingProperies, because that call
		/// hands this form to the base for linking and binding, and the text boxes do not exist
		/// until InitializeComponent creates them.
		/// </summary>
		public Organizations_AddEditForm(DataModels.DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
			: base(dm, activeRow, mCoordSys)
		{
			InitializeComponent();
			setFillingAddEditingProperies(activeRow);
		}
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			// The order matters: base preparation first, then links, then filling properties, and
			// binding to activeRow last.
			base.setFillingAddEditingProperies(activeRow);
			fillArrayLinks();
			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}
		protected override void fillArrayLinks()
		{
			// Passes the form itself, so the base works from this form's own controls.
			base.fillArrayLinksFromDB(this);
		}
		/// <summary>
		/// Clean up any resources being used.    		
		/// </summary>    		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.norganizationsLbl = new System.Windows.Forms.Label();
			this.norganizationsTxtBox = new System.Windows.Forms.TextBox();
			this.nameorganizationsLbl = new System.Windows.Forms.Label();
			this.nameorganizationsTxtBox = new System.Windows.Forms.TextBox();
			this.innLbl = new System.Windows.Forms.Label();
			this.innTxtBox = new System.Windows.Forms.TextBox();
			this.n_sv_ndsLbl = new System.Windows.Forms.Label();
			this.n_sv_ndsTxtBox = new System.Windows.Forms.TextBox();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();

			//
			// buttonsPanel  

			this.buttonsPanel.Location = new System.Drawing.Point(0, 141);
			this.buttonsPanel.Size = new System.Drawing.Size(471, 63);

			//
			// dataPanel  
			this.dataPanel.Controls.Add(this.n_sv_ndsLbl);
			this.dataPanel.Controls.Add(this.n_sv_ndsTxtBox);
			this.dataPanel.Controls.Add(this.norganizationsLbl);
			this.dataPanel.Controls.Add(this.norganizationsTxtBox);
			this.dataPanel.Controls.Add(this.nameorganizationsLbl);
			this.dataPanel.Controls.Add(this.nameorganizationsTxtBox);
			this.dataPanel.Controls.Add(this.innLbl);
			this.dataPanel.Controls.Add(this.innTxtBox);
			this.dataPanel.Size = new System.Drawing.Size(471, 204);

			//
			// okBtn  

			this.okBtn.Location = new System.Drawing.Point(198, 4);

			//
			// cancelBtn  

			this.cancelBtn.Location = new System.Drawing.Point(327, 4);

			//
			// norganizationsLbl  

			this.norganizationsLbl.AutoSize = true;
			this.norganizationsLbl.Location = new System.Drawing.Point(10, 13);
			this.norganizationsLbl.Name = "norganizationsLbl";
			this.norganizationsLbl.Size = new System.Drawing.Size(23, 18);
			this.norganizationsLbl.TabIndex = 0;
			this.norganizationsLbl.Text = "№";

			//
			// norganizationsTxtBox  

			this.norganizationsTxtBox.Location = new System.Drawing.Point(95, 10);
			this.norganizationsTxtBox.Name = "norganizationsTxtBox";
			this.norganizationsTxtBox.Size = new System.Drawing.Size(76, 24);
			this.norganizationsTxtBox.TabIndex = 0;

			//
			// nameorganizationsLbl  

			this.nameorganizationsLbl.AutoSize = true;
			this.nameorganizationsLbl.Location = new System.Drawing.Point(10, 38);
			this.nameorganizationsLbl.Name = "nameorganizationsLbl";
			this.nameorganizationsLbl.Size = new System.Drawing.Size(75, 18);
			this.nameorganizationsLbl.TabIndex = 0;
			this.nameorganizationsLbl.Text = "Название";

			//
			// nameorganizationsTxtBox  

			this.nameorganizationsTxtBox.Location = new System.Drawing.Point(95, 35);
			this.nameorganizationsTxtBox.Name = "nameorganizationsTxtBox";
			this.nameorganizationsTxtBox.Size = new System.Drawing.Size(353, 24);
			this.nameorganizationsTxtBox.TabIndex = 0;

			//
			// innLbl  

			this.innLbl.AutoSize = true;
			this.innLbl.Location = new System.Drawing.Point(10, 63);
			this.innLbl.Name = "innLbl";
			this.innLbl.Size = new System.Drawing.Size(41, 18);
			this.innLbl.TabIndex = 0;
			this.innLbl.Text = "ИНН";

			//
			// innTxtBox  

			this.innTxtBox.Location = new System.Drawing.Point(95, 60);
			this.innTxtBox.Name = "innTxtBox";
			this.innTxtBox.Size = new System.Drawing.Size(150, 24);
			this.innTxtBox.TabIndex = 0;

			//
			// n_sv_ndsLbl  

			this.n_sv_ndsLbl.AutoSize = true;
			this.n_sv_ndsLbl.Location = new System.Drawing.Point(10, 89);
			this.n_sv_ndsLbl.Name = "n_sv_ndsLbl";
			this.n_sv_ndsLbl.Size = new System.Drawing.Size(81, 18);
			this.n_sv_ndsLbl.TabIndex = 2;
			this.n_sv_ndsLbl.Text = "№ св.НДС";

			//
			// n_sv_ndsTxtBox  

			this.n_sv_ndsTxtBox.Location = new System.Drawing.Point(95, 86);
			this.n_sv_ndsTxtBox.Name = "n_sv_ndsTxtBox";
			this.n_sv_ndsTxtBox.Size = new System.Drawing.Size(150, 24);
			this.n_sv_ndsTxtBox.TabIndex = 1;

			//
			// Organizations_AddEditForm  

			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 204);
			this.Name = "Organizations_AddEditForm";
			this.Text = "Редактирование : Организации";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
