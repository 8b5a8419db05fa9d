/*
 * A dialog that adds or edits a single row, reusing the panels and OK/Cancel buttons of the base
 * add/edit form and only resizing them. The model constructor lays out the controls and then runs
 * the setup chain. That chain does base setup for the row, fills links from the database, fills
 * properties and finally binds the components to the active row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using FirebirdSql.Data.FirebirdClient;

//Добавить стаж 
namespace Talnovio.WC.Specstazh
{
    public class SpecstazhAddEditForm : forOneTableAddEditBaseForm
    {

        private IContainer components = null;

        #region Constructor

        public SpecstazhAddEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor only builds the layout. This one also hands the model, row
        /// index and coordination system to the base before any setup runs.
        /// </summary>
        public SpecstazhAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
        }

      
        #endregion
        #region Init

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Order of the chain: base setup for activeRow, then the fillArrayLinks override, then
            // property filling, and binding to activeRow last.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        /// <summary>
        /// Переопределяет базовую заполнение массива links
        /// </summary>
        protected override void fillArrayLinks()
        {
            // Passes this form itself to the base's database-backed link fill.
            base.fillArrayLinksFromDB(this);
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose releases anything.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.dataPanel.Size = new System.Drawing.Size(471, 132);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(196, 17);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(325, 17);
            // 
            // SpecstazhAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 132);
            this.Name = "SpecstazhAddEditForm";
            this.Text = "Change ME!!!";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
