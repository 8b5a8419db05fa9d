using System;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SystemFunctions;
using Talnovio.ManagerAutorisation;

namespace Talnovio.OneTableViewBaseForms
{
    /// <summary>
    /// Специальная форма для запроса строки для поиска в базе
    /// </summary>
    public partial class CreateFilterForm : Form
    {
        /// <summary>
        /// A lone "*" counts as no search value. Like an empty box, it opens the table without a
        /// filter.
        /// </summary>
        private const string GET_ALL = "*";
        /// <summary>
        /// Выступает в качестве хелпера для главного модуля
        /// </summary>
        IOpenSelect openSelectFunctions;

        IManagerCoordinationSystem managerCoordinationSys;
        /// <summary>
        /// Название окна фильтра
        /// </summary>
        String formCaption;

        /// <summary>
        /// Сообщение для пользователя под системы в окне с запросом
        /// </summary>
        String messageUser;

        /// <summary>
        /// Таблица, по которой будет осуществляться поиск
        /// </summary>
        String filtredTable;

        /// <summary>
        /// Колонка, по которой будет фильтроваться окно поиска
        /// </summary>
        String ColumForFilter;


        /// <summary>
        /// Builds only the controls. The helper, table and column stay unset.
        /// </summary>
        protected CreateFilterForm()
        {
            InitializeComponent();
        }

        public CreateFilterForm(CreatedWindowParam coordinationParam,
            String formCaption, String messageUser, String filtredTable, String ColumForFilter)
        {
            InitializeComponent();
            this.formCaption = formCaption;
            this.messageUser = messageUser;
            this.filtredTable = filtredTable;
            this.ColumForFilter = ColumForFilter;

            this.Text = this.formCaption;
            messageLbl.Text = messageUser;
            // The events manager from the parameter is handed to the coordination manager before
            // the helper is created with it.
            managerCoordinationSys = coordinationParam.manCoordSys;
            SendQueryParam sqp = new SendQueryParam();
            sqp.managerEventsDb = coordinationParam.managerEventsDb;
            managerCoordinationSys.setManagerEventsDb(sqp);
            openSelectFunctions = new DefaultIOpenSelectRelease(this, managerCoordinationSys,
                coordinationParam.autorisationSys);
        }

        private void DescriptLbl_Click(object sender, EventArgs e)
        {

        }
 
        private void createFiltrBtn_Click(object sender, EventArgs e)
        {
            // A filter is built when a subclass adds extra conditions or the box holds a real
            // value. Otherwise, for empty text or a lone "*", all records open without a filter.
            if (hasExConstr() || (!String.IsNullOrEmpty(valueTxtBox.Text) && valueTxtBox.Text != GET_ALL))
            {
                DataModel dm = openSelectFunctions.getEmptyDataModelForTable(filtredTable);
                FilterModel fm = dm.getSqlTxts().createEmptyFilterModel();
                // With only extra conditions, the filter holds just those and the search column
                // stays unset.
                if (!String.IsNullOrEmpty(valueTxtBox.Text) && valueTxtBox.Text != GET_ALL)
                {    
                    // The text goes through the mask formatter and is matched with LIKE.
                    fm[ColumForFilter].Value = DefaultFilterForm.FilterFunctions.formatMaskSymbol(valueTxtBox.Text);
                    fm[ColumForFilter].SqlOperation = Talnovio.DataModels.SqlOperations.LIKE;
                }
                if (hasExConstr())
                {
                    //Добавляем доп фильтр если есть
                    addAdditionFilter(ref fm);
                }
                openSelectFunctions.openSelectedWindowWithFilterModelToEdit(filtredTable, ref fm);
            }
            else
            {//фильтр не сработал, запускаем просмотр без фильтра
                openSelectFunctions.openSelectedWindowToEdit(filtredTable);
            }
        }

        /// <summary>
        /// Для добавления дополнительных условий в фильтр
        /// </summary>
        /// <param name="fm"></param>
        protected virtual void addAdditionFilter(ref FilterModel fm)
        { 
        
        }

        /// <summary>
        /// Есть доп. условия для фильтра
        /// </summary>
        /// <returns></returns>
        protected virtual bool hasExConstr()
        {
            // By default there are no extra conditions, so only the text box decides.
            return false;
        }

        private void valueTxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter runs the same search as the button.
                createFiltrBtn_Click(this, e);
            }
        }
    }
}
