/*
 * Add/edit dialog for one tariff group row, with a number box and a multiline name box placed on
 * the inherited data panel. The data-model constructor builds the controls first and then runs the
 * filling sequence for the given row. That sequence ends by binding the controls to the row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.ManagerConnection;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;



namespace Talnovio.WC.Tariffgroup
{
	public class TariffgroupAddEditForm : forOneTableAddEditBaseForm
	{
				
 		private Label ntariffgroupLbl;
		private TextBox ntariffgroupTxtBox;
		private Label nametariffgroupLbl;
		private TextBox nametariffgroupTxtBox;
		private System.ComponentModel.IContainer components = null;


		public TariffgroupAddEditForm()
		{
			InitializeComponent();
		}
		

		public TariffgroupAddEditForm(DataModel dm, int activeRow,IManagerCoordinationSystem mCoordSys):
					base(dm,activeRow,mCoordSys)
		{
			
			InitializeComponent();
			
			// Runs after InitializeComponent, so the text boxes already exist when the filling
			// steps below run on this form.
			setFillingAddEditingProperies(activeRow);
			
		
		}



		protected override void setFillingAddEditingProperies(int activeRow)			
		{
			
		base.setFillingAddEditingProperies(activeRow);

		// Form-specific link arrays are loaded from the database for this form after the base
		// preparation, and before properties are set and the controls are bound to activeRow.
		fillArrayLinks();
		base.setFillingProperties();
	
        base.setBidingComponentsWithRow(activeRow);
				
		}


		protected override void fillArrayLinks()
		{
			
			base.fillArrayLinksFromDB(this);
		
		}


		protected override void Dispose( bool disposing )
		{
			// InitializeComponent leaves components null, so the guard keeps Dispose from touching
			// it; base.Dispose runs in every case.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


    #region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
		{
			this.ntariffgroupLbl = new System.Windows.Forms.Label();
			this.ntariffgroupTxtBox = new System.Windows.Forms.TextBox();
			this.nametariffgroupLbl = new System.Windows.Forms.Label();
			this.nametariffgroupTxtBox = new System.Windows.Forms.TextBox();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 113);
			this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.ntariffgroupLbl);
			this.dataPanel.Controls.Add(this.ntariffgroupTxtBox);
			this.dataPanel.Controls.Add(this.nametariffgroupLbl);
			this.dataPanel.Controls.Add(this.nametariffgroupTxtBox);
			this.dataPanel.Size = new System.Drawing.Size(471, 176);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(351, 11);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(412, 11);
			// 
			// ntariffgroupLbl
			// 
			this.ntariffgroupLbl.AutoSize = true;
			this.ntariffgroupLbl.Location = new System.Drawing.Point(10, 13);
			this.ntariffgroupLbl.Name = "ntariffgroupLbl";
			this.ntariffgroupLbl.Size = new System.Drawing.Size(23, 18);
			this.ntariffgroupLbl.TabIndex = 0;
			this.ntariffgroupLbl.Text = "№";
			// 
			// ntariffgroupTxtBox
			// 
			this.ntariffgroupTxtBox.Location = new System.Drawing.Point(76, 10);
			this.ntariffgroupTxtBox.Name = "ntariffgroupTxtBox";
			this.ntariffgroupTxtBox.Size = new System.Drawing.Size(98, 24);
			this.ntariffgroupTxtBox.TabIndex = 0;
			// 
			// nametariffgroupLbl
			// 
			this.nametariffgroupLbl.AutoSize = true;
			this.nametariffgroupLbl.Location = new System.Drawing.Point(10, 38);
			this.nametariffgroupLbl.Name = "nametariffgroupLbl";
			this.nametariffgroupLbl.Size = new System.Drawing.Size(51, 18);
			this.nametariffgroupLbl.TabIndex = 0;
			this.nametariffgroupLbl.Text = "Назва";
			// 
			// nametariffgroupTxtBox
			// 
			this.nametariffgroupTxtBox.Location = new System.Drawing.Point(76, 35);
			this.nametariffgroupTxtBox.Multiline = true;
			this.nametariffgroupTxtBox.Name = "nametariffgroupTxtBox";
			this.nametariffgroupTxtBox.Size = new System.Drawing.Size(361, 71);
			this.nametariffgroupTxtBox.TabIndex = 0;
			// 
			// TariffgroupAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 176);
			this.Name = "TariffgroupAddEditForm";
			this.Text = "Редагування : Тарифні групи";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
