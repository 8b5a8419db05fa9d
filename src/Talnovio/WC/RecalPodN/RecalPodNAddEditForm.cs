/*
 * Add/edit dialog for one row of a single-table grid. The data constructor hands the model, row
 * index and coordination system to the base form, builds the controls, and then runs the filling
 * sequence for activeRow.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.RecalPodN
{
    public partial class RecalPodNAddEditForm : forOneTableAddEditBaseForm
    {
        public RecalPodNAddEditForm()
        {
            InitializeComponent();
        }

        public RecalPodNAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            this.setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);

            // The linked tables are loaded from the database first, after the base setup and
            // before the properties are set and the controls are bound to activeRow.
            fillArrayLinks();

            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);
        }

        // для привязки компонентов - связанные таблицы
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }
    }
}
