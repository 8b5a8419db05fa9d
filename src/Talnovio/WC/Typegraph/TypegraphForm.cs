using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typegraph
{
    public partial class TypegraphForm : forOneTableViewBaseForm
    {
      public TypegraphForm() // конструктор
      {
        InitializeComponent();
      }

      public TypegraphForm(DataModel model, FormStates state, IManagerCoordinationSystem manCoordinationSys): base( model,  state, manCoordinationSys)
      // конструктор активирует метод родительского класса
      {
        InitializeComponent();

        // Only this constructor puts the form manager into waitEvent; the parameterless one leaves
        // its state as the base sets it.
        formManager.changeState(FormManagerStates.FILTRED);
      }

      // переопределен метод родительского класса, формирует форму фильтра выбранной таблицы
      protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
      {
        // формируется фильтр модели таблицы (полностью) 
        FilterModel fm = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel()); // выход -- структура фильтра с неопределенными (пустыми) значениями

        // ФИЛЬТР МОДЕЛИ ТАБЛИЦЫ УСТАНАВЛИВАЕТСЯ В МОДЕЛЬ ДАННЫХ
        dm.setFilterModel(fm);

        // формируется форма задавания фильтра
        // Each call replaces the model's filter with a new one whose values are empty, so any
        // earlier filter is dropped.
        return new DefaultFilterForm(dm, dgv, mcs);
      }

      // формирует окно выбранной таблицы ОТ РАДИТЕЛЯ
      public static forOneTableViewBaseForm createWindow(CreatedWindowParam param)
      {
        // формируется объект описания текстов SQL запросов с выбранной таблицей
        SqlTxts sqlTxts = new TypegraphSqlTxts(param.manCoordSys.getManagerConnectionSystem(), param.nameTable);

        DataModel dm = null; // модель данных
   
        // autorisationSys goes by ref, so DataModel can reassign the field in param.
        dm = new DataModel(param.nameTable, sqlTxts, param.connection, ref param.autorisationSys); // модель данных обертка

        return new TypegraphForm(dm, param.formStates, param.manCoordSys);
      }

      // переопределен метод родительского класса, формирует форму редактирования выбранной записи
      protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, int numRow)
      {
        // Each call makes a new edit form bound to row numRow and sharing this form's coordination
        // system.
        return new TypegraphAddEditForm(dataModel, numRow, managerCoordinationSystem);
      }
    }
}
