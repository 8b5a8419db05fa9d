/*
 * Edit dialog for one data-model row that shows three label and text-box pairs in the base
 * dialog's data panel. The data constructor builds the controls and then fills and binds them in
 * this order: it loads links from the database, sets the filling properties and binds the controls
 * to the row at activeRow.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.TNFZP 
{
	public class TNFZPAddEditForm : forOneTableAddEditBaseForm
	{
 		    private System.Windows.Forms.Label id_tnfzpLbl;
		    private System.Windows.Forms.TextBox id_tnfzp;
		    private System.Windows.Forms.Label nametnfzpLbl;
		    private System.Windows.Forms.TextBox nametnfzpTxtBox;
		    private System.Windows.Forms.Label recindicationLbl;
		    private System.Windows.Forms.TextBox recindicationChBox;
 

		private System.ComponentModel.Container components = null;
		public TNFZPAddEditForm()
		{
			// Builds the layout only, with no data model or row bound.
			InitializeComponent();
		}


		/*------------------------------------------------------------------------*/
		public TNFZPAddEditForm(DataModels.DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
			: base(dm, activeRow, mCoordSys)
		{
			InitializeComponent();

			// Binding has to come after InitializeComponent because the text boxes must exist
			// first.
			setFillingAddEditingProperies(activeRow);
		}

		/*------------------------------------------------------------------------*/
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);

			fillArrayLinks();
			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}
		/*------------------------------------------------------------------------*/
		protected override void fillArrayLinks()
		{			
			base.fillArrayLinksFromDB(this);		
		}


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
		    this.id_tnfzpLbl = new System.Windows.Forms.Label();
		    this.id_tnfzp = new System.Windows.Forms.TextBox();
		    this.nametnfzpLbl = new System.Windows.Forms.Label();
		    this.nametnfzpTxtBox = new System.Windows.Forms.TextBox();
		    this.recindicationLbl = new System.Windows.Forms.Label();
		    this.recindicationChBox = new System.Windows.Forms.TextBox();
        	this.buttonsPanel.SuspendLayout();
        	this.dataPanel.SuspendLayout();
        	this.SuspendLayout();
 
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 69);
			this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.id_tnfzpLbl);
			this.dataPanel.Controls.Add(this.id_tnfzp);
			this.dataPanel.Controls.Add(this.nametnfzpLbl);
			this.dataPanel.Controls.Add(this.nametnfzpTxtBox);
			this.dataPanel.Controls.Add(this.recindicationLbl);
			this.dataPanel.Controls.Add(this.recindicationChBox);
			this.dataPanel.Size = new System.Drawing.Size(471, 132);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(196, 17);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(325, 17);

            // id_tnfzp
            this.id_tnfzpLbl.AutoSize = true;
            this.id_tnfzpLbl.Location = new System.Drawing.Point(10, 13);
            this.id_tnfzpLbl.Name = "id_tnfzpLbl";
            this.id_tnfzpLbl.Size = new System.Drawing.Size(150, 18);
            this.id_tnfzpLbl.TabIndex = 0;
            this.id_tnfzpLbl.Text = "#";
            // 
            // id_tnfzp
            // 
            this.id_tnfzp.Location = new System.Drawing.Point(24, 10);
            this.id_tnfzp.Name = "id_tnfzp";
            this.id_tnfzp.Size = new System.Drawing.Size(150, 24);
            this.id_tnfzp.TabIndex = 0;
            // 
            // nametnfzpLbl
            // 
            this.nametnfzpLbl.AutoSize = true;
            this.nametnfzpLbl.Location = new System.Drawing.Point(10, 38);
            this.nametnfzpLbl.Name = "nametnfzp                      Lbl";
            this.nametnfzpLbl.Size = new System.Drawing.Size(150, 18);
            this.nametnfzpLbl.TabIndex = 0;
            this.nametnfzpLbl.Text = "Название";
            // 
            // nametnfzpTxtBox
            // 
            this.nametnfzpTxtBox.Location = new System.Drawing.Point(87, 35);
            this.nametnfzpTxtBox.Name = "nametnfzpTxtBox";
            this.nametnfzpTxtBox.Size = new System.Drawing.Size(150, 24);
            this.nametnfzpTxtBox.TabIndex = 0;
            // 
            // recindicationLbl
            // 
            this.recindicationLbl.AutoSize = true;
            this.recindicationLbl.Location = new System.Drawing.Point(10, 63);
            this.recindicationLbl.Name = "recindication                  Lbl";
            this.recindicationLbl.Size = new System.Drawing.Size(150, 18);
            this.recindicationLbl.TabIndex = 0;
            this.recindicationLbl.Text = "Используется(Да\\Нет)";
            // 
            // recindicationChBox
            // 
            this.recindicationChBox.Location = new System.Drawing.Point(195, 60);
            this.recindicationChBox.Name = "recindicationChBox";
            this.recindicationChBox.Size = new System.Drawing.Size(150, 24);
            this.recindicationChBox.TabIndex = 0;
 // 
			// TNFZPAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 132);
			this.Name = "TNFZPAddEditForm";
			this.Text = "Change ME!!!";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    	}
}
