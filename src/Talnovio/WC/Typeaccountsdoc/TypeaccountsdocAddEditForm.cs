/*
 * Edits one table row in a WinForms form. The full constructor hands the data model, row index and
 * coordination system to the base class, builds the controls, and then runs the fill sequence for
 * that row: links from the database, then properties, then binding of the controls to the row.
 */
using System.Windows.Forms;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Typeaccountsdoc
{
    /// <summary>
    /// форма добавления/редактирования одной записи в таблице
    /// </summary>
    public partial class TypeaccountsdocAddEditForm : forOneTableAddEditBaseForm
    {
        private Label ntypeaccountsdocLbl;
        private TextBox ntypeaccountsdocTxtBox;
        private Label nametypeaccountsdocLbl;
        private TextBox nametypeaccountsdocTxtBox;
        private Label namehosoperationsLbl;
        private ComboBox hoCBox;
        private Label codetypedocLbl;
        private TextBox codetypedocTxtBox;

        /// <summary>
        /// Builds only the controls; no data model or row is attached.
        /// </summary>
        public TypeaccountsdocAddEditForm()   
        {
            InitializeComponent();
        }

        public TypeaccountsdocAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            :base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls exist before they are filled and
            // bound to the row.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Keep this order: links are loaded from the database before properties are filled and
            // the controls are bound to the row.
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            // Hands this form itself to the base loader.
            base.fillArrayLinksFromDB(this);
        }
    }
}
