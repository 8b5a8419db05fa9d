/*
 * Edit form for the organisation requisites. InitializeComponent places nine label/text box pairs
 * on the inherited dataPanel and moves the inherited buttonsPanel below them. The data constructor
 * then has the base class fill links from the database and bind the chosen row to those boxes. The
 * parameterless constructor only lays out the controls.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.Props
{
    /// <summary>
    /// Add/edit form for one PROPS row; the text boxes are bound to the columns named by
    /// SQLFIELDSINFOARRAY.COMPONENT.
    /// </summary>
    public class PropsAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Nine label/text box pairs, one per edited column. Each label sits at x=12 and its box at
        /// x=200 on the same row, and the rows are 30 pixels apart, starting at y=12.
        /// </summary>
        private System.Windows.Forms.Label nameorgLbl;
        private System.Windows.Forms.TextBox nameorgTxtBox;
        private System.Windows.Forms.Label edrpouLbl;
        private System.Windows.Forms.TextBox edrpouTxtBox;
        private System.Windows.Forms.Label okponalogLbl;
        private System.Windows.Forms.TextBox okponalogTxtBox;
        private System.Windows.Forms.Label namedLbl;
        private System.Windows.Forms.TextBox namedTxtBox;
        private System.Windows.Forms.Label dolgnostdLbl;
        private System.Windows.Forms.TextBox dolgnostdTxtBox;
        private System.Windows.Forms.Label inndirectorLbl;
        private System.Windows.Forms.TextBox inndirectorTxtBox;
        private System.Windows.Forms.Label namebLbl;
        private System.Windows.Forms.TextBox namebTxtBox;
        private System.Windows.Forms.Label dolgnostbLbl;
        private System.Windows.Forms.TextBox dolgnostbTxtBox;
        private System.Windows.Forms.Label innbuhLbl;
        private System.Windows.Forms.TextBox innbuhTxtBox;
        /// <summary>
        /// Container for non-visual components; Dispose releases it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no data model or row is bound.
        /// </summary>
        public PropsAddEditForm() { InitializeComponent(); }
        /// <summary>
        /// The base constructor receives the model, row index and coordination system before any
        /// control declared in this class exists.
        /// </summary>
        public PropsAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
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
        /// Creates the pairs and adds them to dataPanel between SuspendLayout and ResumeLayout, so
        /// layout runs once at the end. Each label's TabIndex comes just before its box's, which
        /// gives a top-to-bottom tab order. buttonsPanel starts at y=289 with height 63, so it ends
        /// exactly at the client height of 352.
        /// </summary>
        private void InitializeComponent()
        {
			this.nameorgLbl = new System.Windows.Forms.Label();
			this.nameorgTxtBox = new System.Windows.Forms.TextBox();
			this.edrpouLbl = new System.Windows.Forms.Label();
			this.edrpouTxtBox = new System.Windows.Forms.TextBox();
			this.okponalogLbl = new System.Windows.Forms.Label();
			this.okponalogTxtBox = new System.Windows.Forms.TextBox();
			this.namedLbl = new System.Windows.Forms.Label();
			this.namedTxtBox = new System.Windows.Forms.TextBox();
			this.dolgnostdLbl = new System.Windows.Forms.Label();
			this.dolgnostdTxtBox = new System.Windows.Forms.TextBox();
			this.inndirectorLbl = new System.Windows.Forms.Label();
			this.inndirectorTxtBox = new System.Windows.Forms.TextBox();
			this.namebLbl = new System.Windows.Forms.Label();
			this.namebTxtBox = new System.Windows.Forms.TextBox();
			this.dolgnostbLbl = new System.Windows.Forms.Label();
			this.dolgnostbTxtBox = new System.Windows.Forms.TextBox();
			this.innbuhLbl = new System.Windows.Forms.Label();
			this.innbuhTxtBox = new System.Windows.Forms.TextBox();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Location = new System.Drawing.Point(0, 289);
			this.buttonsPanel.Size = new System.Drawing.Size(620, 63);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.nameorgTxtBox);
			this.dataPanel.Controls.Add(this.nameorgLbl);
			this.dataPanel.Controls.Add(this.edrpouTxtBox);
			this.dataPanel.Controls.Add(this.edrpouLbl);
			this.dataPanel.Controls.Add(this.okponalogTxtBox);
			this.dataPanel.Controls.Add(this.okponalogLbl);
			this.dataPanel.Controls.Add(this.namedTxtBox);
			this.dataPanel.Controls.Add(this.namedLbl);
			this.dataPanel.Controls.Add(this.dolgnostdTxtBox);
			this.dataPanel.Controls.Add(this.dolgnostdLbl);
			this.dataPanel.Controls.Add(this.inndirectorTxtBox);
			this.dataPanel.Controls.Add(this.inndirectorLbl);
			this.dataPanel.Controls.Add(this.namebTxtBox);
			this.dataPanel.Controls.Add(this.namebLbl);
			this.dataPanel.Controls.Add(this.dolgnostbTxtBox);
			this.dataPanel.Controls.Add(this.dolgnostbLbl);
			this.dataPanel.Controls.Add(this.innbuhTxtBox);
			this.dataPanel.Controls.Add(this.innbuhLbl);
			this.dataPanel.Size = new System.Drawing.Size(620, 352);
			// 
			// nameorgLbl
			// 
			this.nameorgLbl.AutoSize = true;
			this.nameorgLbl.Location = new System.Drawing.Point(12, 12);
			this.nameorgLbl.Name = "nameorgLbl";
			this.nameorgLbl.Size = new System.Drawing.Size(180, 18);
			this.nameorgLbl.TabIndex = 0;
			this.nameorgLbl.Text = "Найменування організації";
			// 
			// nameorgTxtBox
			// 
			this.nameorgTxtBox.Location = new System.Drawing.Point(200, 9);
			this.nameorgTxtBox.Name = "nameorgTxtBox";
			this.nameorgTxtBox.Size = new System.Drawing.Size(400, 24);
			this.nameorgTxtBox.TabIndex = 1;
			// 
			// edrpouLbl
			// 
			this.edrpouLbl.AutoSize = true;
			this.edrpouLbl.Location = new System.Drawing.Point(12, 42);
			this.edrpouLbl.Name = "edrpouLbl";
			this.edrpouLbl.Size = new System.Drawing.Size(180, 18);
			this.edrpouLbl.TabIndex = 2;
			this.edrpouLbl.Text = "Код ЄДРПОУ";
			// 
			// edrpouTxtBox
			// 
			this.edrpouTxtBox.Location = new System.Drawing.Point(200, 39);
			this.edrpouTxtBox.Name = "edrpouTxtBox";
			this.edrpouTxtBox.Size = new System.Drawing.Size(150, 24);
			this.edrpouTxtBox.TabIndex = 3;
			// 
			// okponalogLbl
			// 
			this.okponalogLbl.AutoSize = true;
			this.okponalogLbl.Location = new System.Drawing.Point(12, 72);
			this.okponalogLbl.Name = "okponalogLbl";
			this.okponalogLbl.Size = new System.Drawing.Size(180, 18);
			this.okponalogLbl.TabIndex = 4;
			this.okponalogLbl.Text = "Код податкової";
			// 
			// okponalogTxtBox
			// 
			this.okponalogTxtBox.Location = new System.Drawing.Point(200, 69);
			this.okponalogTxtBox.Name = "okponalogTxtBox";
			this.okponalogTxtBox.Size = new System.Drawing.Size(150, 24);
			this.okponalogTxtBox.TabIndex = 5;
			// 
			// namedLbl
			// 
			this.namedLbl.AutoSize = true;
			this.namedLbl.Location = new System.Drawing.Point(12, 102);
			this.namedLbl.Name = "namedLbl";
			this.namedLbl.Size = new System.Drawing.Size(180, 18);
			this.namedLbl.TabIndex = 6;
			this.namedLbl.Text = "Керівник (ПІБ)";
			// 
			// namedTxtBox
			// 
			this.namedTxtBox.Location = new System.Drawing.Point(200, 99);
			this.namedTxtBox.Name = "namedTxtBox";
			this.namedTxtBox.Size = new System.Drawing.Size(400, 24);
			this.namedTxtBox.TabIndex = 7;
			// 
			// dolgnostdLbl
			// 
			this.dolgnostdLbl.AutoSize = true;
			this.dolgnostdLbl.Location = new System.Drawing.Point(12, 132);
			this.dolgnostdLbl.Name = "dolgnostdLbl";
			this.dolgnostdLbl.Size = new System.Drawing.Size(180, 18);
			this.dolgnostdLbl.TabIndex = 8;
			this.dolgnostdLbl.Text = "Посада керівника";
			// 
			// dolgnostdTxtBox
			// 
			this.dolgnostdTxtBox.Location = new System.Drawing.Point(200, 129);
			this.dolgnostdTxtBox.Name = "dolgnostdTxtBox";
			this.dolgnostdTxtBox.Size = new System.Drawing.Size(400, 24);
			this.dolgnostdTxtBox.TabIndex = 9;
			// 
			// inndirectorLbl
			// 
			this.inndirectorLbl.AutoSize = true;
			this.inndirectorLbl.Location = new System.Drawing.Point(12, 162);
			this.inndirectorLbl.Name = "inndirectorLbl";
			this.inndirectorLbl.Size = new System.Drawing.Size(180, 18);
			this.inndirectorLbl.TabIndex = 10;
			this.inndirectorLbl.Text = "ІПН керівника";
			// 
			// inndirectorTxtBox
			// 
			this.inndirectorTxtBox.Location = new System.Drawing.Point(200, 159);
			this.inndirectorTxtBox.Name = "inndirectorTxtBox";
			this.inndirectorTxtBox.Size = new System.Drawing.Size(150, 24);
			this.inndirectorTxtBox.TabIndex = 11;
			// 
			// namebLbl
			// 
			this.namebLbl.AutoSize = true;
			this.namebLbl.Location = new System.Drawing.Point(12, 192);
			this.namebLbl.Name = "namebLbl";
			this.namebLbl.Size = new System.Drawing.Size(180, 18);
			this.namebLbl.TabIndex = 12;
			this.namebLbl.Text = "Бухгалтер (ПІБ)";
			// 
			// namebTxtBox
			// 
			this.namebTxtBox.Location = new System.Drawing.Point(200, 189);
			this.namebTxtBox.Name = "namebTxtBox";
			this.namebTxtBox.Size = new System.Drawing.Size(400, 24);
			this.namebTxtBox.TabIndex = 13;
			// 
			// dolgnostbLbl
			// 
			this.dolgnostbLbl.AutoSize = true;
			this.dolgnostbLbl.Location = new System.Drawing.Point(12, 222);
			this.dolgnostbLbl.Name = "dolgnostbLbl";
			this.dolgnostbLbl.Size = new System.Drawing.Size(180, 18);
			this.dolgnostbLbl.TabIndex = 14;
			this.dolgnostbLbl.Text = "Посада бухгалтера";
			// 
			// dolgnostbTxtBox
			// 
			this.dolgnostbTxtBox.Location = new System.Drawing.Point(200, 219);
			this.dolgnostbTxtBox.Name = "dolgnostbTxtBox";
			this.dolgnostbTxtBox.Size = new System.Drawing.Size(400, 24);
			this.dolgnostbTxtBox.TabIndex = 15;
			// 
			// innbuhLbl
			// 
			this.innbuhLbl.AutoSize = true;
			this.innbuhLbl.Location = new System.Drawing.Point(12, 252);
			this.innbuhLbl.Name = "innbuhLbl";
			this.innbuhLbl.Size = new System.Drawing.Size(180, 18);
			this.innbuhLbl.TabIndex = 16;
			this.innbuhLbl.Text = "ІПН бухгалтера";
			// 
			// innbuhTxtBox
			// 
			this.innbuhTxtBox.Location = new System.Drawing.Point(200, 249);
			this.innbuhTxtBox.Name = "innbuhTxtBox";
			this.innbuhTxtBox.Size = new System.Drawing.Size(150, 24);
			this.innbuhTxtBox.TabIndex = 17;
			// 
			// PropsAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(620, 352);
			this.Name = "PropsAddEditForm";
			this.Text = "Редагування : Реквізити організації";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
        }
	}
}
