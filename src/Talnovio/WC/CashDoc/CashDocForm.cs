/*
 * Lists CASHDOC payment documents and opens CashDocAddEditForm for adding and editing rows.
 * createWindow is the factory: it builds the form only for the CASHDOC table name and returns null
 * otherwise. Deletion is gated twice, once for the button's enabled state and once when delete is
 * executed. Both checks need the CANDELDOC option to be non-empty and free of "NO", and the
 * selected row's RECINDICATION to allow it, before the base checks apply. The export button opens
 * a payment register dialog over the PROPS data model.
 */
using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;



namespace Talnovio.WC.CashDoc
{
    public partial class CashDocForm : forOneTableViewBaseForm
    {
        /// <summary>
        /// Ім*я для таблиці CASHDOC, для створення вікна
        /// </summary>
        public static String TABLENAME = "CASHDOC";


        public CashDocForm()
        {
            InitializeComponent();
        }


        public CashDocForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys)
            : base(model, state, manCoordinationSys)
        {
            InitializeComponent();

            // Search, filter and print are enabled for the list.
            formManager.changeState(FormManagerStates.PRINTED);
        }

        /// <summary>
        /// переопреділяємо функцію для створення вікна фільтра
        /// </summary>
        protected override System.Windows.Forms.Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The filter form works on a grid filter model seeded from the current filter, and
            // that model is first installed on the data model so the form edits the active filter.
            FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(fm);
            return new DefaultFilterForm(dm, dgv, mcs);
        }

        /// <summary>
        /// Функція створення необхідного вікна, яка буде передана в DLL що створює дані вікна, її
        /// в подальшому буде запущено в потрібному форматтаблиці
        /// </summary>
        /// <param name="param">Параметри, потрібні для ініціалізації необхідного вікна</param>
        /// <returns>null - якщо створення вікна не вдалось, в протилежному випадку - об*єкт вікна</returns>
        public static IforOneTableViewBaseForm createWindow(CreatedWindowParam param)
        {
            if (param.nameTable == TABLENAME)//якщо потрібно створити вікно для даної таблиці
            { 
                // A table-specific SqlTxts is built with the connection system from the
                // parameters, and the DataModel is constructed over it.
                SqlTxts sqlTxts = new CashDocSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);
                DataModel dm = null;
                dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys);

                return new CashDocForm(dm, param.formStates, param.manCoordSys);
            }
            else return null;
        }
     
        protected override IforMasterDetailTableViewAddEditBaseForm createAddForm(DataModel dataModel, int numRow, string idMasterTable)
        {
            return new CashDocAddEditForm(dataModel, numRow,
                    managerCoordinationSystem, idMasterTable, false);
        }

        protected override Form createAddEditForm(DataModel dm, int numRow)
        {
            // The selected row's own id field value is passed as the master-table id. For example,
            // a row whose id is 42 opens the editor with idMasterTable "42".
            IforMasterDetailTableViewAddEditBaseForm form = createAddForm(dm, numRow,
                                    dm.getRow(numRow)[dm.TableIdFieldName].ToString());
            return (Form)form;
        }

        protected override bool canDelActionExecuteForeEnabledButtons()
        {
            
          String ss= getOptionValue("CANDELDOC");

          // An empty option, or any value containing "NO" such as "NO" or "CANDELNO", disables
          // deletion outright.
          if(String.IsNullOrEmpty(ss)||ss.Contains("NO"))return false;
          else
          {
              //для того, щоб було неможливо видалити проведені документи
          bool rb=false;
                try
                {
                    // RECINDICATION "0" allows deletion and "1" blocks it, while an empty value
                    // allows it. Any exception while reading the selected row also allows it,
                    // leaving the decision to the base check.
                    String ind = getCurWorkingDataModel().getSelectedRow()["RECINDICATION"].ToString();
                    if (!String.IsNullOrEmpty(ind)) rb = ind.Contains("0");
                    else rb = true;
                }
                catch (Exception)
                {
                    rb = true;
                }
                
             // The && short-circuits, so the base check runs only when the document is not blocked
             // here.
             return rb&&base.canDelActionExecuteForeEnabledButtons();
         }

        }

        protected override bool canDelActionExecute()
        {
           
            string ss = getOptionValue("CANDELDOC");

            // This mirrors canDelActionExecuteForeEnabledButtons, but each refusal also shows a
            // warning explaining why.
            if (String.IsNullOrEmpty(ss) || ss.Contains("NO"))
            {
                MessageBox.Show("Видалення документу заборонено в настройках програми. Спочатку скасуйте опцію \"видалення документу заборонено\"", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
              //для того, щоб було неможливо видалити проведені документи
                bool rb=false;
                try
                {
                    String ind = getCurWorkingDataModel().getSelectedRow()["RECINDICATION"].ToString();
                    if (!String.IsNullOrEmpty(ind)) rb = ind.Contains("0");
                    else rb = true;
                }
                catch (Exception)
                {
                    rb = true;
                }

                // A blocked document shows its warning here, and because of the short-circuit
                // below, the base delete check is never reached.
                if (!rb)
                {
                    MessageBox.Show("Видалення вже проведеного документу заборонено. Спочатку скауйте \"проведення\" документу", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


                return rb && base.canDelActionExecute();

            }
        }

        private void exportReestrBtn_Click(object sender, EventArgs e)
        {
            // The dialog gets the PROPS data model and the coordination system, and it runs modal
            // over this form.
            DataModel dm = getDataModelForTable("PROPS");
             ExportReestrDialogForm ef=new ExportReestrDialogForm(managerCoordinationSystem,dm);
             ef.ShowDialog(this);

        }
    }
}
