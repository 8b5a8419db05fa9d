/*
 * Builds the edit window for a single record, with two date boxes and one text box on the
 * inherited data panel. The data constructor first creates these controls and then runs the fill
 * sequence: base preparation for the row, link arrays read through the base class, property
 * filling and binding of the controls to the row.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.MaxZP
{
	/// <summary>
	/// Class representing the window of single editing of one record from the table
    /// MaxZP.
	/// </summary>
    /// <inherits cref="forOneTableAddEditBaseForm"/>
	public class MaxZPAddEditForm : forOneTableAddEditBaseForm
	{
		private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Only builds the controls, with no data model and no binding to a row.
        /// </summary>
        public MaxZPAddEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dm">DataModel for working.</param>
		/// <param name="activeRow">The activation line for data of the opening 
        /// record or index of new created value.</param>
        /// <param name="mCoordSys">The managerCoordinationSystem.</param>
        public MaxZPAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls already exist when links and bindings
            // are set up.
            setFillingAddEditingProperies(activeRow);
        }

        /// <summary>
        ///Function of filling properties and components this formWork.
        ///</summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Links are built before the properties are filled and before the controls are bound
            // to activeRow.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        ///Function filling link arrays between data fields this class and his components.
        ///</summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The components field stays null because nothing in this class assigns it, so
				// this check skips it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
            this.buttonsPanel.Location = new System.Drawing.Point(0, 127);
            this.buttonsPanel.Size = new System.Drawing.Size(405, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.bdateDTxtBox);
            this.dataPanel.Controls.Add(this.bdateLbl);
            this.dataPanel.Controls.Add(this.stavkaLbl);
            this.dataPanel.Controls.Add(this.stavkaTxtBox);
            this.dataPanel.Controls.Add(this.edateLbl);
            this.dataPanel.Controls.Add(this.edateDTxtBox);
            this.dataPanel.Size = new System.Drawing.Size(405, 190);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(139, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(275, 17);
            // 
            // edateDTxtBox
            // 
            this.edateDTxtBox.AutoSize = true;
            this.edateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edateDTxtBox.Location = new System.Drawing.Point(151, 29);
            this.edateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.edateDTxtBox.Name = "edateDTxtBox";
            this.edateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.edateDTxtBox.TabIndex = 17;
            this.edateDTxtBox.TextValue = "";
            // 
            // bdateLbl
            // 
            this.bdateLbl.AutoSize = true;
            this.bdateLbl.Location = new System.Drawing.Point(12, 12);
            this.bdateLbl.Name = "bdateLbl";
            this.bdateLbl.Size = new System.Drawing.Size(118, 18);
            this.bdateLbl.TabIndex = 12;
            this.bdateLbl.Text = "Период начала ";
            // 
            // bdateDTxtBox
            // 
            this.bdateDTxtBox.AutoSize = true;
            this.bdateDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bdateDTxtBox.Location = new System.Drawing.Point(151, 3);
            this.bdateDTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.bdateDTxtBox.Name = "bdateDTxtBox";
            this.bdateDTxtBox.Size = new System.Drawing.Size(103, 32);
            this.bdateDTxtBox.TabIndex = 16;
            this.bdateDTxtBox.TextValue = "";
            // 
            // edateLbl
            // 
            this.edateLbl.AutoSize = true;
            this.edateLbl.Location = new System.Drawing.Point(12, 39);
            this.edateLbl.Name = "edateLbl";
            this.edateLbl.Size = new System.Drawing.Size(139, 18);
            this.edateLbl.TabIndex = 13;
            this.edateLbl.Text = "Период окончания";
            // 
            // stavkaTxtBox
            // 
            this.stavkaTxtBox.Location = new System.Drawing.Point(155, 60);
            this.stavkaTxtBox.Name = "stavkaTxtBox";
            this.stavkaTxtBox.Size = new System.Drawing.Size(201, 24);
            this.stavkaTxtBox.TabIndex = 15;
            // 
            // stavkaLbl
            // 
            this.stavkaLbl.AutoSize = true;
            this.stavkaLbl.Location = new System.Drawing.Point(12, 63);
            this.stavkaLbl.Name = "stavkaLbl";
            this.stavkaLbl.Size = new System.Drawing.Size(74, 18);
            this.stavkaLbl.TabIndex = 14;
            this.stavkaLbl.Text = "Значение";
            // 
            // MaxZPAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 190);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "MaxZPAddEditForm";
            this.Text = "Редактирование : Ставки Максимально ЗП для обложения";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

		}

        private DateTextBox.DateTextBox edateDTxtBox;
        private DateTextBox.DateTextBox bdateDTxtBox;
        private System.Windows.Forms.Label bdateLbl;
        private System.Windows.Forms.Label stavkaLbl;
        private System.Windows.Forms.TextBox stavkaTxtBox;
        private System.Windows.Forms.Label edateLbl;
	}
}
