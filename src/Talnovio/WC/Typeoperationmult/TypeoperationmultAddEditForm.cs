/*
 * Builds a dialog for adding or editing one row with two text boxes and their labels inside the
 * base class's data panel. The three-argument constructor hands the model, row index and
 * coordination system to the base, creates the controls, then fills links and binds the controls
 * to that row.
 */
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeoperationmult/* NameMainNamespace */
{
    /// <summary>
    /// Add/edit dialog for one row of the table: a number field and a name field.
    /// </summary>
    public class TypeoperationmultAddEditForm : forOneTableAddEditBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves the text boxes unbound; only the three-argument constructor binds them to a row.
        /// </summary>
        public TypeoperationmultAddEditForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same activeRow goes to the base constructor and to the binding setup, so both refer
        /// to one row.
        /// </summary>
        public TypeoperationmultAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
        {
       
            InitializeComponent();

            // Must follow InitializeComponent, because binding needs the text boxes to exist.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Base setup first, then links, then binding to the row at activeRow.
            base.setFillingAddEditingProperies(activeRow);
        
            // This override hands this form to the base fillArrayLinksFromDB.
            fillArrayLinks();

            //методы биндят компоненты  с источниками данных
         
            setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on both base panels and the form while controls are added, then
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()        
        {

            this.nametypeoperationmultTxtBox = new System.Windows.Forms.TextBox();
            this.ntypeoperationmultTxtBox = new System.Windows.Forms.TextBox();
            this.nameTypeoperationmultLbl = new System.Windows.Forms.Label();
            this.nTypeoperationmultLbl = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 67);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypeoperationmultTxtBox);
            this.dataPanel.Controls.Add(this.ntypeoperationmultTxtBox);
            this.dataPanel.Controls.Add(this.nameTypeoperationmultLbl);
            this.dataPanel.Controls.Add(this.nTypeoperationmultLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 130);
            // 
            // nametypeoperationmultTxtBox
            // 
            this.nametypeoperationmultTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.nametypeoperationmultTxtBox.Location = new System.Drawing.Point(176, 30);
            this.nametypeoperationmultTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.nametypeoperationmultTxtBox.Name = "nametypeoperationmultTxtBox";
            this.nametypeoperationmultTxtBox.Size = new System.Drawing.Size(337, 24);
            this.nametypeoperationmultTxtBox.TabIndex = 17;
            // 
            // ntypeoperationmultTxtBox
            // 
            this.ntypeoperationmultTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ntypeoperationmultTxtBox.Location = new System.Drawing.Point(176, 5);
            this.ntypeoperationmultTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.ntypeoperationmultTxtBox.Name = "ntypeoperationmultTxtBox";
            this.ntypeoperationmultTxtBox.Size = new System.Drawing.Size(68, 24);
            this.ntypeoperationmultTxtBox.TabIndex = 16;
            // 
            // nameTypeoperationmultLbl
            // 
            this.nameTypeoperationmultLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.nameTypeoperationmultLbl.AutoSize = true;
            this.nameTypeoperationmultLbl.Location = new System.Drawing.Point(13, 33);
            this.nameTypeoperationmultLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nameTypeoperationmultLbl.Name = "nameTypeoperationmultLbl";
            this.nameTypeoperationmultLbl.Size = new System.Drawing.Size(111, 18);
            this.nameTypeoperationmultLbl.TabIndex = 15;
            this.nameTypeoperationmultLbl.Text = "Наименование";
            // 
            // nTypeoperationmultLbl
            // 
            this.nTypeoperationmultLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.nTypeoperationmultLbl.AutoSize = true;
            this.nTypeoperationmultLbl.Location = new System.Drawing.Point(13, 9);
            this.nTypeoperationmultLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nTypeoperationmultLbl.Name = "nTypeoperationmultLbl";
            this.nTypeoperationmultLbl.Size = new System.Drawing.Size(23, 18);
            this.nTypeoperationmultLbl.TabIndex = 14;
            this.nTypeoperationmultLbl.Text = "№";



            // 
            // TypeoperationmultAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 130);
            this.Name = "TypeoperationmultAddEditForm";
            this.Text = "Редактирование : Операции умножения";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
 

        private TextBox nametypeoperationmultTxtBox;
        private TextBox ntypeoperationmultTxtBox;
        private Label nameTypeoperationmultLbl;
        private Label nTypeoperationmultLbl;
        
    }
}
