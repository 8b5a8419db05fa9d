/*
 * Edit form for a single row: the designer lays out two date boxes and two text boxes, and the
 * base add/edit form's routines then fill and bind them in a fixed order.
 */
using System.Windows.Forms;

using Talnovio.DataModels; 

using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
 

namespace Talnovio.WC.PnTax
{
    public partial class PnTaxAddEditForm : forOneTableAddEditBaseForm
    {
        
        public PnTaxAddEditForm()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Calls InitializeComponent before setFillingAddEditingProperies, so the designer controls
        /// exist before the form is passed to fillArrayLinksFromDB and bound to the row.
        /// </summary>
        public PnTaxAddEditForm(DataModel dm, int activeRow, Talnovio.DataModels.IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent(); 
            setFillingAddEditingProperies(activeRow); 
        }

        /// <summary>
        /// Runs in this order: base preparation for the row, then this class's link filling, then
        /// base property filling, then binding the controls to activeRow.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow) {
            base.setFillingAddEditingProperies(activeRow); 
            
            fillArrayLinks(); 

            
            base.setFillingProperties();     
            
            
            base.setBidingComponentsWithRow(activeRow);       ///  привязка компонента к данным 
        }
        
        protected override void fillArrayLinks() {
            // Passes this form instance itself to the base loader.
            base.fillArrayLinksFromDB(this); 
        }
    }
}
