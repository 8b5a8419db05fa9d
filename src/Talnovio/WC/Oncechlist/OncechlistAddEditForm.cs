/*
 * Edits one row of a data model handed in by the caller. The three-argument constructor builds the
 * controls and then runs setFillingAddEditingProperies, which chains the base setup, loads the
 * form's link arrays from the database, fills the form properties and binds the controls to the
 * active row, in that order. Lookup buttons call the base selectValue with a reference table name
 * and key column. Clear buttons call clearForeignFields with the matching key column.
 */
using System;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using DateTextBox;
using ExtendedComboBox;






namespace Talnovio.WC.Oncechlist
{
    public partial class OncechlistAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {


        #region Конструктор.

        public OncechlistAddEditForm()
        {
            InitializeComponent();
        }


        public OncechlistAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls exist before setup reaches them
            // through this form.
            setFillingAddEditingProperies(activeRow);
          
        }

        #endregion


        #region Методы

   
        /// <summary>
        /// Общие методы заполнения свойств формы.
        /// </summary>
        /// <param name="activeRow">Активная запись.</param>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);
            // Links are filled before the base properties and the binding step, which come next.
            fillArrayLinks();

            base.setFillingProperties();
            
            base.setBidingComponentsWithRow(activeRow);
        }


        protected override void fillArrayLinks()
        {
            // Passes this form so the base can read link data for its controls.
            base.fillArrayLinksFromDB(this);
        }


        /// <summary>
        /// Клик кнопки выбора кода НУ.
        /// </summary>
        private void codesnuCBoxBtn_Click(object sender, EventArgs e)
        {
            //Выбор значения в справочнике
            base.selectValue("SNU", "ID_SNU");
        }



        private void codesnuCBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_SNU", false);
        }



       

        private void fioTxtBoxBtn_Click(object sender, EventArgs e)
        {
            // Wired only to the control's Click, not its BtnClick.
            base.selectValue("SOTRUDNIK", "ID_SOTRUDNIK");
        }

       

        private void codekekvCBoxBtn_Click(object sender, EventArgs e)
        {
            base.selectValue("KEKV", "ID_KEKV");
        }

       

        private void codekekvCBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_KEKV", false);
        }

       

        private void codesourceCBoxBtn_Click(object sender, EventArgs e)
        {
            //Выбор из справочника
            base.selectValue("SOURCEFINANCE", "ID_SOURCE");
        }

       

        /// <summary>
        /// The designer attaches this to both Click and BtnClick, so either one opens the
        /// HOSOPERATIONS lookup.
        /// </summary>
        private void namehosoperationTxtBoxBtn_Click(object sender, EventArgs e)
        {
            //Выбор из справочника
            base.selectValue("HOSOPERATIONS", "ID_HOSOPERATION");
        }

       



        private void cancelBtn_Click(object sender, EventArgs e)
        {

        }

        private void okBtn_Click(object sender, EventArgs e)
        {
           
        }

       

        private void namedepTxtBox_BtnClick(object sender, EventArgs e)
        {
            // The only lookup here that uses the three-argument overload, passing both ID_DEP and
            // ID_DEPARTMANTS.
            base.selectValue("DEPARTMANTS", "ID_DEP", "ID_DEPARTMANTS");
        }

        

        

        private void codesourceCBoxBtn_ClearClick(object sender, EventArgs e)
        {
            base.clearForeignFields("ID_SOURCE", false);
        }

        /// <summary>
        /// This is the handler the designer attaches to codesourceCBoxBtn.Click.
        /// </summary>
        private void codesourceCBoxBtn_Click_1(object sender, EventArgs e)
        {
            //Выбор из справочника
            base.selectValue("SOURCEFINANCE", "ID_SOURCE");
        }
        #endregion


    }
}
