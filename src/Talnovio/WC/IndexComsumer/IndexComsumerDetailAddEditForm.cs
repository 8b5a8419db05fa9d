/*
 * Dialog for adding or editing one INDEXZP detail row, with a month date box and an index text box
 * in dataPanel. The constructor first builds the controls and then runs
 * setFillingAddEditingProperies, which does the base setup, loads link arrays from the database,
 * fills properties and binds the controls to activeRow in that order. It is opened by the master
 * edit form with the detail model.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using DateTextBox;

namespace Talnovio.WC.IndexComsumer
{
	public class IndexComsumerDetailAddEditForm : forOneTableAddEditBaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label frommonthLbl;
		private DateTextBox.DateTextBox frommonthDTxtBox;
		
		private System.Windows.Forms.Label indexforzpLbl;
		private System.Windows.Forms.TextBox indexforzpTxtBox;
		
		
		public IndexComsumerDetailAddEditForm()
		{
			InitializeComponent();
		}
		
		public IndexComsumerDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
			:base(dm, activeRow, mCoordSys)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because the binding needs the controls to exist.
			setFillingAddEditingProperies(activeRow);
		}

		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			
			fillArrayLinks();
			
			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}
		
		protected override void fillArrayLinks()
		{
			// Passes this form so the base can find the controls that get link data from the
			// database.
			base.fillArrayLinksFromDB(this);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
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
			this.frommonthLbl = new System.Windows.Forms.Label();
			this.frommonthDTxtBox = new DateTextBox.DateTextBox();
			
			this.indexforzpLbl = new System.Windows.Forms.Label();
			this.indexforzpTxtBox = new System.Windows.Forms.TextBox();
			
			
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 85);
			this.buttonsPanel.Size = new System.Drawing.Size(471, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.frommonthLbl);
			this.dataPanel.Controls.Add(this.frommonthDTxtBox);
			
			this.dataPanel.Controls.Add(this.indexforzpLbl);
			this.dataPanel.Controls.Add(this.indexforzpTxtBox);
			
			this.dataPanel.Size = new System.Drawing.Size(471,148);
			// 
			// okBtn
			//
			this.okBtn.Location = new Point(123, 17);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(252, 17);
			
			// 
			// frommonthLbl
			// 
			this.frommonthLbl.AutoSize = true;
			this.frommonthLbl.Location = new System.Drawing.Point(10, 13);
			this.frommonthLbl.Name = "frommonthLbl";
			this.frommonthLbl.Size = new System.Drawing.Size(53, 18);
			this.frommonthLbl.TabIndex = 0;
			this.frommonthLbl.Text = "Месяц";
			// 
			// frommonthDTxtBox
			// 
			this.frommonthDTxtBox.AutoSize = true;
			this.frommonthDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.frommonthDTxtBox.Location = new System.Drawing.Point(66, 10);
			this.frommonthDTxtBox.Margin = new System.Windows.Forms.Padding(4);
			this.frommonthDTxtBox.Name = "frommonthDTxtBox";
			this.frommonthDTxtBox.Size = new System.Drawing.Size(103, 32);
			this.frommonthDTxtBox.TabIndex = 0;
			this.frommonthDTxtBox.TextValue = "";
			// 
			// indexforzpLbl
			// 
			this.indexforzpLbl.AutoSize = true;
			this.indexforzpLbl.Location = new System.Drawing.Point(10, 46);
			this.indexforzpLbl.Name = "indexforzpLbl";
			this.indexforzpLbl.Size = new System.Drawing.Size(60, 18);
			this.indexforzpLbl.TabIndex = 0;
			this.indexforzpLbl.Text = "Индекс";
			// 
			// indexforzpTxtBox
			// 
			this.indexforzpTxtBox.Location = new System.Drawing.Point(69, 43);
			this.indexforzpTxtBox.Name = "indexforzpTxtBox";
			this.indexforzpTxtBox.Size = new System.Drawing.Size(138, 24);
			this.indexforzpTxtBox.TabIndex = 0;

			//
			// IndexComsumerDetailAddEditForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 148);
			this.Name = "IndexComsumerDetailAddEditForm";
			this.Text = "Редактирование : Индекс ЗП";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();

			this.ResumeLayout(false);
		}
		#endregion
	}
}
