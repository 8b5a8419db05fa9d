/*
 * Builds a dialog with two date boxes for the start and end periods and two text boxes for the
 * rate value and the threshold, then hands the form to its base class. The data-model constructor
 * must create the controls first, because setFillingAddEditingProperies passes this form to the
 * base and binds the controls to activeRow. The parameterless constructor skips all of that setup.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Socialtax
{
	/// <summary>
	/// Add/edit dialog for one SOCIALTAX row: start period, end period, rate value and threshold.
	/// </summary>
	public class SocialtaxAddEditForm : forOneTableAddEditBaseForm
	{
		private TextBox barTxtBox;
		private Label bdateLbl;
		private Label barLbl;
		private Label edateLbl;
		private DateTextBox.DateTextBox edateDTxtBox;
		private TextBox stavkaTxtBox;
		private DateTextBox.DateTextBox bdateDTxtBox;
		private Label stavkaLbl;

        /// <summary>
        /// Designer-only constructor; no row is bound here.
        /// </summary>
        public SocialtaxAddEditForm()
		{ this.InitializeComponent();}

        /// <summary>
        /// Binds the dialog to row activeRow of dm; mCoordSys is only passed on to the base.
        /// </summary>
        public SocialtaxAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
			: base( dm, activeRow, mCoordSys ) 
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, because the setup works on the controls it creates.
			this.setFillingAddEditingProperies(activeRow);
		}

		/// <summary>
		/// The order is kept on purpose: base setup, then the control links, then properties, then
		/// binding to activeRow.
		/// </summary>
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow); 
			this.fillArrayLinks();
			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}

		protected override void fillArrayLinks()
		{
			base.fillArrayLinksFromDB(this);
		}

		protected override void Dispose( bool disposing )
		{
			// components starts as null and InitializeComponent never assigns it, so the null
			// check keeps Dispose from failing.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.barTxtBox = new System.Windows.Forms.TextBox();
			this.barLbl = new System.Windows.Forms.Label();
			this.edateDTxtBox = new DateTextBox.DateTextBox();
			this.bdateLbl = new System.Windows.Forms.Label();
			this.stavkaLbl = new System.Windows.Forms.Label();
			this.bdateDTxtBox = new DateTextBox.DateTextBox();
			this.stavkaTxtBox = new System.Windows.Forms.TextBox();
			this.edateLbl = new System.Windows.Forms.Label();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 174);
			this.buttonsPanel.Size = new System.Drawing.Size(417, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.barTxtBox);
			this.dataPanel.Controls.Add(this.bdateLbl);
			this.dataPanel.Controls.Add(this.barLbl);
			this.dataPanel.Controls.Add(this.edateLbl);
			this.dataPanel.Controls.Add(this.edateDTxtBox);
			this.dataPanel.Controls.Add(this.stavkaTxtBox);
			this.dataPanel.Controls.Add(this.bdateDTxtBox);
			this.dataPanel.Controls.Add(this.stavkaLbl);
			this.dataPanel.Size = new System.Drawing.Size(417, 237);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(137, 18);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(270, 18);
			// 
			// barTxtBox
			// 
			this.barTxtBox.Location = new System.Drawing.Point(171, 121);
			this.barTxtBox.Name = "barTxtBox";
			this.barTxtBox.Size = new System.Drawing.Size(212, 24);
			this.barTxtBox.TabIndex = 27;
			// 
			// barLbl
			// 
			this.barLbl.AutoSize = true;
			this.barLbl.Location = new System.Drawing.Point(25, 124);
			this.barLbl.Name = "barLbl";
			this.barLbl.Size = new System.Drawing.Size(58, 18);
			this.barLbl.TabIndex = 26;
			this.barLbl.Text = "Барьер";
			// 
			// edateDTxtBox
			// 
			this.edateDTxtBox.AutoSize = true;
			this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.edateDTxtBox.Location = new System.Drawing.Point(171, 49);
			this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.edateDTxtBox.Name = "edateDTxtBox";
			this.edateDTxtBox.Size = new System.Drawing.Size(136, 32);
			this.edateDTxtBox.TabIndex = 25;
			this.edateDTxtBox.TextValue = "";
			// 
			// bdateLbl
			// 
			this.bdateLbl.AutoSize = true;
			this.bdateLbl.Location = new System.Drawing.Point(25, 26);
			this.bdateLbl.Name = "bdateLbl";
			this.bdateLbl.Size = new System.Drawing.Size(118, 18);
			this.bdateLbl.TabIndex = 20;
			this.bdateLbl.Text = "Период начала ";
			// 
			// stavkaLbl
			// 
			this.stavkaLbl.AutoSize = true;
			this.stavkaLbl.Location = new System.Drawing.Point(25, 91);
			this.stavkaLbl.Name = "stavkaLbl";
			this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
			this.stavkaLbl.TabIndex = 22;
			this.stavkaLbl.Text = "Значение";
			// 
			// bdateDTxtBox
			// 
			this.bdateDTxtBox.AutoSize = true;
			this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bdateDTxtBox.Location = new System.Drawing.Point(171, 20);
			this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.bdateDTxtBox.Name = "bdateDTxtBox";
			this.bdateDTxtBox.Size = new System.Drawing.Size(136, 32);
			this.bdateDTxtBox.TabIndex = 24;
			this.bdateDTxtBox.TextValue = "";
			// 
			// stavkaTxtBox
			// 
			this.stavkaTxtBox.Location = new System.Drawing.Point(171, 88);
			this.stavkaTxtBox.Name = "stavkaTxtBox";
			this.stavkaTxtBox.Size = new System.Drawing.Size(212, 24);
			this.stavkaTxtBox.TabIndex = 23;
			// 
			// edateLbl
			// 
			this.edateLbl.AutoSize = true;
			this.edateLbl.Location = new System.Drawing.Point(25, 58);
			this.edateLbl.Name = "edateLbl";
			this.edateLbl.Size = new System.Drawing.Size(139, 18);
			this.edateLbl.TabIndex = 21;
			this.edateLbl.Text = "Период окончания";
			// 
			// SocialtaxAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(417, 237);
			this.Name = "SocialtaxAddEditForm";
			this.Text = "Редактирование : Ставки Соц. Страха";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

    }
}
