/*
 * Builds the add/edit dialog for one row of a rates table. It has two date boxes for the period
 * start and end and a text box for the value, all placed in the base form's dataPanel. The data
 * constructor creates the controls and then runs the base filling steps for the given row, ending
 * with setBidingComponentsWithRow. The parameterless constructor only lays out the controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.SocL
{
	public class SocLAddEditForm : forOneTableAddEditBaseForm
	{
		#region swf defines 
		//-----------------------------------------------------------------------
		private DateTextBox.DateTextBox edateDTxtBox;
		private Label bdateLbl;
		private Label stavkaLbl;
		private DateTextBox.DateTextBox bdateDTxtBox;
		private TextBox stavkaTxtBox;
		private Label edateLbl;
		//-----------------------------------------------------------------------
		#endregion
		//-----------------------------------------------------------------------

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//-----------------------------------------------------------------------
		//конструктор(ы)
		public SocLAddEditForm()
		{
			InitializeComponent();
		}
		public SocLAddEditForm(
							   DataModel dm, int activeRow,
							   IManagerCoordinationSystem mCoordSys
							  ) : base(dm, activeRow, mCoordSys)
		{
			InitializeComponent();
			// Runs after InitializeComponent so the control fields already exist when the filling
			// steps receive this form.
			setFillingAddEditingProperies(activeRow);
		}
		//-----методы-------------------------------------------------------------
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			// Loads the link arrays before setFillingProperties and the row step that follow in
			// this override.
			fillArrayLinks();
			base.setFillingProperties();
			//заполнение комбобоксов и связанных полей
			base.setBidingComponentsWithRow(activeRow);
		}
		protected override void fillArrayLinks()
		{
			// Passes this form so the base loader works on this dialog's own controls.
			base.fillArrayLinksFromDB(this);
		}
		//-----------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//-----------------------------------------------------------------------
		#region swf code 
		private void InitializeComponent()
		{
			this.edateDTxtBox = new DateTextBox.DateTextBox();
			this.bdateLbl = new System.Windows.Forms.Label();
			this.bdateDTxtBox = new DateTextBox.DateTextBox();
			this.edateLbl = new System.Windows.Forms.Label();
			this.stavkaTxtBox = new System.Windows.Forms.TextBox();
			this.stavkaLbl = new System.Windows.Forms.Label();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 131);
			this.buttonsPanel.Size = new System.Drawing.Size(402, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.edateDTxtBox);
			this.dataPanel.Controls.Add(this.bdateLbl);
			this.dataPanel.Controls.Add(this.stavkaLbl);
			this.dataPanel.Controls.Add(this.bdateDTxtBox);
			this.dataPanel.Controls.Add(this.stavkaTxtBox);
			this.dataPanel.Controls.Add(this.edateLbl);
			this.dataPanel.Size = new System.Drawing.Size(402, 194);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(137, 18);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(257, 18);
			// 
			// edateDTxtBox
			// 
			this.edateDTxtBox.AutoSize = true;
			this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.edateDTxtBox.Location = new System.Drawing.Point(169, 45);
			this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.edateDTxtBox.Name = "edateDTxtBox";
			this.edateDTxtBox.Size = new System.Drawing.Size(182, 32);
			this.edateDTxtBox.TabIndex = 17;
			this.edateDTxtBox.TextValue = "";
			// 
			// bdateLbl
			// 
			this.bdateLbl.AutoSize = true;
			this.bdateLbl.Location = new System.Drawing.Point(23, 22);
			this.bdateLbl.Name = "bdateLbl";
			this.bdateLbl.Size = new System.Drawing.Size(118, 18);
			this.bdateLbl.TabIndex = 12;
			this.bdateLbl.Text = "Период начала ";
			// 
			// bdateDTxtBox
			// 
			this.bdateDTxtBox.AutoSize = true;
			this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bdateDTxtBox.Location = new System.Drawing.Point(169, 16);
			this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.bdateDTxtBox.Name = "bdateDTxtBox";
			this.bdateDTxtBox.Size = new System.Drawing.Size(182, 32);
			this.bdateDTxtBox.TabIndex = 16;
			this.bdateDTxtBox.TextValue = "";
			// 
			// edateLbl
			// 
			this.edateLbl.AutoSize = true;
			this.edateLbl.Location = new System.Drawing.Point(23, 54);
			this.edateLbl.Name = "edateLbl";
			this.edateLbl.Size = new System.Drawing.Size(139, 18);
			this.edateLbl.TabIndex = 13;
			this.edateLbl.Text = "Период окончания";
			// 
			// stavkaTxtBox
			// 
			this.stavkaTxtBox.Location = new System.Drawing.Point(169, 84);
			this.stavkaTxtBox.Name = "stavkaTxtBox";
			this.stavkaTxtBox.Size = new System.Drawing.Size(201, 24);
			this.stavkaTxtBox.TabIndex = 15;
			// 
			// stavkaLbl
			// 
			this.stavkaLbl.AutoSize = true;
			this.stavkaLbl.Location = new System.Drawing.Point(23, 87);
			this.stavkaLbl.Name = "stavkaLbl";
			this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
			this.stavkaLbl.TabIndex = 14;
			this.stavkaLbl.Text = "Значение";
			// 
			// SocLAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(402, 194);
			this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.Name = "SocLAddEditForm";
			this.Text = "Редактирование : Ставки Соц льготы";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
