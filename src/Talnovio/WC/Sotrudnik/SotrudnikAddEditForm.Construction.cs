using System.Collections;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.forMasterDetailTableBaseForm;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Sotrudnik
{
    public partial class SotrudnikAddEditForm : forMasterDetailTableViewAddEditBaseForm
    {
        /// <summary>
        /// Карточка сотрудника: строка SOTRUDNIK и зависимые модели по закладкам
        /// (ONCECH, CONSTANTCH, PRIVILEGE, TABEL, JOURNALNAK, EXPERIENCE, PREPAYMENTFORSOTR,
        /// INDEXSATIONWAGES). Dependent models other than CONSTANTCH are loaded in a thread when the
        /// form is loaded (SotrudnikAddEditForm_Load).
        /// </summary>
        public SotrudnikAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys, string idMasterTable, bool onlyAdd)
            : base(dm, activeRow, mCoordSys, idMasterTable)
        {
            InitializeComponent();
            activeRowMainTable = activeRow;

            ArrayList error = new ArrayList();
            AutorisationSystem autoSys = dataModel.getAutorisationSystem();
            setFillingAddEditingProperies(activeRow);
            dataSetForWageCalc = mCoordSys.getSingletonDataSetForWageCalc(ref openSelectFunctions);
            setBegValueCompState();
            createDependedDataModel(ref dataModel, mCoordSys, idMasterTable, ref error, ref autoSys);
            detailDataModel = constantchDM;

            dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.Visible = false;
            dgv.Parent = this;

            setBegVisibleCompState();

            formManager = new FormManager(this, getCurWorkingDbGrid());
            formManager.changeState(FormManagerStates.DEFAULT);
            formManager.setFormType(FormTypes.MASTERDETAIL_FORM);
        }

        /// <summary>
        /// Applies the period filter (or "all data") to the timesheets.
        /// </summary>
        private void btnApplyFiltr_Click(object sender, System.EventArgs e)
        {
            setAndApllyFilterModelForDependedTable(ref tabelDM);
        }

        /// <summary>
        /// A separate wage-calculation set for a recalculation, so the shared set of the
        /// coordinator is left untouched.
        /// </summary>
        private Talnovio.DataModels.DataSetForWageCalc createDataSetForWageCalc()
        {
            IOpenSelect ios = openSelectFunctions;
            return new Talnovio.DataModels.DataSetForWageCalc(ref ios);
        }
    }
}
