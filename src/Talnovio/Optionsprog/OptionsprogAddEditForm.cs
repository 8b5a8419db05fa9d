/*
 * Edit dialog for one data-model row. After its controls are built, it runs the base setup for the
 * row, loads link arrays from the database for this form, and only then binds the controls to the
 * row.
 */
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.Optionsprog
{
    public partial class OptionsprogAddEditForm : forOneTableAddEditBaseForm
    {

        public OptionsprogAddEditForm()
        {
            InitializeComponent();
           
        }
        public OptionsprogAddEditForm(DataModel dm, int activeRow,IManagerCoordinationSystem mCoordSys) : base(dm,activeRow,mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls exist before they are bound.
            setFillingAddEditingProperies(activeRow);
        }
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setBidingComponentsWithRow(activeRow);
        }
      
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }
    }
}
