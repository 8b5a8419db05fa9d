/*
 * Dialog for adding or editing one table row through three label and text box pairs (number, name,
 * note) placed in the base form's data panel. The data constructor hands the model, row index and
 * coordination system to the base, builds the controls, then runs the fill sequence that loads
 * links from the database and binds the boxes to the row.
 */
namespace Talnovio.WC.Tema
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using Talnovio.OneTableViewBaseForms;
    using Talnovio.ManagerCoordination;
    using Talnovio.DataModels;

	public class TemaAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
	{
		private System.Windows.Forms.Label ntemaLbl;
        private System.Windows.Forms.TextBox ntemaTxtBox;
		private System.Windows.Forms.Label nametemaLbl;
		private System.Windows.Forms.TextBox nametemaTxtBox;
		private System.Windows.Forms.Label aboutLbl;
        private System.Windows.Forms.TextBox aboutTxtBox;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only; no row is bound and no links are loaded.
		/// </summary>
		public TemaAddEditForm()
		{
            InitializeComponent();
        }

		public TemaAddEditForm(Talnovio.DataModels.DataModel dm , int activeRow, IManagerCoordinationSystem mCoordSys)
			: base(dm,activeRow, mCoordSys)
		{
		    InitializeComponent();

            // Must run after InitializeComponent, because binding needs the text boxes to exist.
            setFillingAddEditingProperies(activeRow);
		}

        /// <summary>
        /// Order matters: base setup, then links from the database, then properties, then binding
        /// to the active row.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);

            fillArrayLinks();

            base.setFillingProperties();

            // Binding comes last, so the row's values land in fully prepared controls.
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // Called from setFillingAddEditingProperies before properties are set; it hands this
            // form to the base loader.
            base.fillArrayLinksFromDB(this);
        }

		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so here it stays null and only the
			// base disposal runs.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// buttonsPanel, dataPanel, okBtn and cancelBtn come from the base form; only their sizes
        /// and positions change here. Labels sit at x=10 and boxes at x=105, with rows 25 pixels
        /// apart (y 13, 38, 63).
        /// </summary>
        private void InitializeComponent()
        {
            this.ntemaLbl = new System.Windows.Forms.Label();
            this.ntemaTxtBox = new System.Windows.Forms.TextBox();
            this.nametemaLbl = new System.Windows.Forms.Label();
            this.nametemaTxtBox = new System.Windows.Forms.TextBox();
            this.aboutLbl = new System.Windows.Forms.Label();
            this.aboutTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 107);
            this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.ntemaLbl);
            this.dataPanel.Controls.Add(this.ntemaTxtBox);
            this.dataPanel.Controls.Add(this.nametemaLbl);
            this.dataPanel.Controls.Add(this.nametemaTxtBox);
            this.dataPanel.Controls.Add(this.aboutLbl);
            this.dataPanel.Controls.Add(this.aboutTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(471, 170);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(123, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(252, 17);
            // 
            // ntemaLbl
            // 
            this.ntemaLbl.AutoSize = true;
            this.ntemaLbl.Location = new System.Drawing.Point(10, 13);
            this.ntemaLbl.Name = "ntemaLbl";
            this.ntemaLbl.Size = new System.Drawing.Size(23, 18);
            this.ntemaLbl.TabIndex = 0;
            this.ntemaLbl.Text = "№";
            this.ntemaTxtBox.Location = new System.Drawing.Point(105, 10);
            this.ntemaTxtBox.Name = "ntemaTxtBox";
            this.ntemaTxtBox.Size = new System.Drawing.Size(74, 24);
            this.ntemaTxtBox.TabIndex = 0;
            this.nametemaLbl.AutoSize = true;
            this.nametemaLbl.Location = new System.Drawing.Point(10, 38);
            this.nametemaLbl.Name = "nametemaLbl";
            this.nametemaLbl.Size = new System.Drawing.Size(75, 18);
            this.nametemaLbl.TabIndex = 0;
            this.nametemaLbl.Text = "Название";
            this.nametemaTxtBox.Location = new System.Drawing.Point(105, 35);
            this.nametemaTxtBox.Name = "nametemaTxtBox";
            this.nametemaTxtBox.Size = new System.Drawing.Size(260, 24);
            this.nametemaTxtBox.TabIndex = 0;
            this.aboutLbl.AutoSize = true;
            this.aboutLbl.Location = new System.Drawing.Point(10, 63);
            this.aboutLbl.Name = "aboutLbl";
            this.aboutLbl.Size = new System.Drawing.Size(94, 18);
            this.aboutLbl.TabIndex = 0;
            this.aboutLbl.Text = "Примечание";
            this.aboutTxtBox.Location = new System.Drawing.Point(105, 60);
            this.aboutTxtBox.Name = "aboutTxtBox";
            this.aboutTxtBox.Size = new System.Drawing.Size(331, 24);
            this.aboutTxtBox.TabIndex = 0;
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 170);
            this.Name = "TemaAddEditForm";
            this.Text = "Редактирование : Тема";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
