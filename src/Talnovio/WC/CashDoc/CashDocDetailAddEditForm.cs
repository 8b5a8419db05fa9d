/*
 * Edits one detail row of a payment document. The constructor runs the base setup, loads link
 * definitions from the database and then binds the controls to the active row. Clicking the
 * employee box opens a SOTRUDNIK picker, narrowed to the department id passed in when there is
 * one, and copies the chosen row into the ID_SOTRUDNIK fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;



namespace Talnovio.WC.CashDoc
{
    public partial class CashDocDetailAddEditForm : forOneTableAddEditBaseForm
    {
        private string id_departmant; //для вивида співробітника із цим id_department
        
        public CashDocDetailAddEditForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The department id is stored after setup has run; nothing in setup reads it, because only
        /// the employee click handler uses it.
        /// </summary>
        public CashDocDetailAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string id_dep)
            : base(dm, activeRow, mCoordSys)
        { 
            InitializeComponent();
            
            setFillingAddEditingProperies(activeRow);
            
            id_departmant = id_dep;
        }

        /// <summary>
        /// Order matters: the link definitions must be loaded before the filling properties are
        /// set, and binding to the row comes last, once the controls are configured.
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            
            fillArrayLinks();

            base.setFillingProperties();

            base.setBidingComponentsWithRow(activeRow);
        }

        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);
        }

        private void fioTxtBox_Click(object sender, EventArgs e)
        {
            // A null or empty department id falls back to the plain, unfiltered employee
            // selection.
            if (!String.IsNullOrEmpty(id_departmant))
            {
                String nameTab = "SOTRUDNIK";
                String fieldFilterName = "ID_DEPARTMANTS";
                DataModel DM = getEmptyDataModelForTable(nameTab);
                FilterModel fm = DM.getSqlTxts().createEmptyFilterModel();
                // This builds an equality filter s.ID_DEPARTMANTS = id_departmant on a fresh,
                // empty filter model for SOTRUDNIK.
                fm[fieldFilterName].ALiaseTableName = "s";
                fm[fieldFilterName].Value = id_departmant.ToString();
                fm[fieldFilterName].SqlOperation = SqlOperations.EQUAL;
                DataRow row = openSelectedWindowWithFilterModel(nameTab, ref fm).fillingRow;
                // A null row leaves the employee fields unchanged.
                if (row != null)
                    this.fillForeignFields("ID_SOTRUDNIK", ref row);
            }
            else
            {
                this.selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
            }
        }     
    }
}
