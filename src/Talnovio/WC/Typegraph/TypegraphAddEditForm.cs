using System.Windows.Forms;

using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;

using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typegraph
{
  public partial class TypegraphAddEditForm : forOneTableAddEditBaseForm
  {
    // конструктор
    public TypegraphAddEditForm()
    {
      // Builds the controls only: no row is bound and nothing is loaded from the database.
      InitializeComponent();
    }

    public TypegraphAddEditForm(DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys) : base(dm, activeRow, mCoordSys)
    {
      InitializeComponent();
      // Must run after InitializeComponent, because binding attaches the text boxes created there
      // to the cells of row activeRow.
      setFillingAddEditingProperies(activeRow);
    }

    // устанавливает связанные со способом отображения свойства и их значения. В том числе, DataGridViewRow, соответствующую выбранной записи в выбранной таблице
    protected override void setFillingAddEditingProperies(int activeRow) 
    {
      // устанавливается значение индикатора инициализации
      base.setFillingAddEditingProperies(activeRow);

      // заполняется массив связанных объектов базы данных
      fillArrayLinks();

      // связываются компоненты визуального представления с ячейками строки-источника данных - в зависимости от порядка индексов складывающихся таблиц
      base.setBidingComponentsWithRow(activeRow);
    }

    // заполняется массив связанных объектов базы данных
    protected override void fillArrayLinks()
    {
      // The form itself is passed so the loaded linked objects can be matched to its controls.
      base.fillArrayLinksFromDB(this); // загружает данные из БД, но не все связанные объекты встраивает в array_links, только те, что определенны в файле конфигурации
    }
  }
}
