/*
 * Edit dialog for one row of a table, built on the shared add/edit base form. It places a
 * personnel-number text box, a name text box and a department combo box in the base form's data
 * panel. The base class then fills and binds these controls. The constructor that takes a data
 * model runs InitializeComponent first, so the controls exist before setFillingAddEditingProperies
 * loads links from the database and binds them to activeRow. The parameterless constructor only
 * builds the layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Sotrudnikmol
{
    public class SotrudnikmolAddEditForm : forOneTableAddEditBaseForm
    {

		//вставка свойств полей
		private System.Windows.Forms.Label tabnumberLbl;
		private System.Windows.Forms.TextBox tabnumberTxtBox;
		private System.Windows.Forms.Label fioLbl;
		private System.Windows.Forms.TextBox fioTxtBox;

		private System.Windows.Forms.Label namedepLbl;
		private System.Windows.Forms.ComboBox depCBox;

		private System.ComponentModel.IContainer components = null;
		public SotrudnikmolAddEditForm(): base()
		{
			InitializeComponent();
		}

		public SotrudnikmolAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
		{
			//инициализация компонентов формы
			InitializeComponent();			
			//установка свойств, полей из просмотровой формы, дополнения свойств
			setFillingAddEditingProperies(activeRow);
		}

		/// <summary>
		/// The steps run in this order: base setup, link loading through fillArrayLinks, property
		/// filling, then binding to activeRow.
		/// </summary>
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);//установка свойств, полей
			fillArrayLinks();
			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}

		protected override void fillArrayLinks()
		{
			// Passes this form instance itself to the base loader.
			base.fillArrayLinksFromDB(this);
		}



        /// <summary>
        /// Nothing in this class assigns components, so the null check skips it here. The method
        /// always ends by calling the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
				this.tabnumberLbl = new System.Windows.Forms.Label();
				this.tabnumberTxtBox = new System.Windows.Forms.TextBox();
				this.fioLbl = new System.Windows.Forms.Label();
				this.fioTxtBox = new System.Windows.Forms.TextBox();

				this.namedepLbl = new System.Windows.Forms.Label();
				this.depCBox = new System.Windows.Forms.ComboBox();


			    this.buttonsPanel.SuspendLayout();
			    this.dataPanel.SuspendLayout();
			    this.SuspendLayout();
				this.buttonsPanel.Location = new System.Drawing.Point(0, 119);
				this.buttonsPanel.Size = new System.Drawing.Size(576, 63);
				this.dataPanel.Controls.Add(this.tabnumberLbl);
				this.dataPanel.Controls.Add(this.tabnumberTxtBox);
				this.dataPanel.Controls.Add(this.fioLbl);
				this.dataPanel.Controls.Add(this.fioTxtBox);

				this.dataPanel.Controls.Add(this.namedepLbl);
				this.dataPanel.Controls.Add(this.depCBox);

				this.dataPanel.Size = new System.Drawing.Size(576, 182);
				this.okBtn.Location = new System.Drawing.Point(228, 17);
				this.cancelBtn.Location = new System.Drawing.Point(357, 17);

				this.tabnumberLbl.AutoSize = true;
				this.tabnumberLbl.Location = new System.Drawing.Point(10, 13);
				this.tabnumberLbl.Name = "tabnumberLbl";
				this.tabnumberLbl.Size = new System.Drawing.Size(53, 18);
				this.tabnumberLbl.TabIndex = 0;
				this.tabnumberLbl.Text = @"Таб.№";

				this.tabnumberTxtBox.Location = new System.Drawing.Point(131, 10);
				this.tabnumberTxtBox.Name = "tabnumberTxtBox";
				this.tabnumberTxtBox.Size = new System.Drawing.Size(95, 24);
				this.tabnumberTxtBox.TabIndex = 0;

				this.fioLbl.AutoSize = true;
				this.fioLbl.Location = new System.Drawing.Point(10, 38);
				this.fioLbl.Name = "fioLbl";
				this.fioLbl.Size = new System.Drawing.Size(56, 18);
				this.fioLbl.TabIndex = 0;
				this.fioLbl.Text = @"Ф.И.О.";

				this.fioTxtBox.Location = new System.Drawing.Point(131, 35);
				this.fioTxtBox.Name = "fioTxtBox";
				this.fioTxtBox.Size = new System.Drawing.Size(411, 24);
				this.fioTxtBox.TabIndex = 0;

				this.namedepLbl.AutoSize = true;
				this.namedepLbl.Location = new System.Drawing.Point(10, 63);
				this.namedepLbl.Name = "namedepLbl";
				this.namedepLbl.Size = new System.Drawing.Size(119, 18);
				this.namedepLbl.TabIndex = 0;
				this.namedepLbl.Text = @"Подразделение";

				this.depCBox.FormattingEnabled = true;
				this.depCBox.Location = new System.Drawing.Point(131, 60);
				this.depCBox.Name = "depCBox";
				this.depCBox.Size = new System.Drawing.Size(411, 26);
				this.depCBox.TabIndex = 0;

			
				this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(576, 182);
				this.Name = "SotrudnikmolAddEditForm";
				this.Text = "Редактирование : Сотрудники МОЛ";

		    this.buttonsPanel.ResumeLayout(false);
		    this.dataPanel.ResumeLayout(false);
		    this.dataPanel.PerformLayout();
		    this.ResumeLayout(false);
        }

        #endregion
    }
}
