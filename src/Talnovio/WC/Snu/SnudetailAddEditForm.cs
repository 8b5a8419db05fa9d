/*
 * Edits one row of the SNU dependence data. The constructor fills and binds the controls to the
 * active row, then links the code box to a label that shows the matching name. Clicking the code
 * box opens a selection from the SNU table for the ID_SNUDEP field.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerCoordination;
using TextBoxWithButton;

namespace Talnovio.WC.Snu
{
    public partial class SnudetailAddEditForm : forOneTableAddEditBaseForm
    {
        ComponentWithLabelManager componentWithLabelManager;

        public SnudetailAddEditForm() : base()
        {
            InitializeComponent();
        }

        public SnudetailAddEditForm(DataModel dm, int  activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
            // Runs after the row binding, so the label link is made on controls already bound.
            createSnuNameBinding();
        }

        private void createSnuNameBinding()
        {           
            componentWithLabelManager = new ComponentWithLabelManager(ref codesnuTxtBox, ref lblNameSnu, ref dataModel, DataBaseData.SnuDependence.NAMESNU);
        }


        protected override void setFillingAddEditingProperies(int activeRow)
        {
            // Steps run in a fixed order: base setup, links from the database, properties, then
            // binding to the active row.
            base.setFillingAddEditingProperies(activeRow);
            fillArrayLinks();
            base.setFillingProperties();
            base.setBidingComponentsWithRow(activeRow);           
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        private void codesnuTxtBox_Click(object sender, EventArgs e)
        {
            // Picks a value from the SNU table into the ID_SNUDEP field.
            selectValue("SNU", "ID_SNUDEP");
        }

    }
}
