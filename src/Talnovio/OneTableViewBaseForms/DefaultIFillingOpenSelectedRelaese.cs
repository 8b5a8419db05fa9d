namespace Talnovio.OneTableViewBaseForms
{
    #region Используемые пространства имен
    using System.Windows.Forms;
    using System.Data;
    using System.Collections.Generic;
    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;
    #endregion
    /// <summary>
    /// Класс для релиза интерфейса выбора и открытия из базы включающий в себя функции и функции класса DefaultIFillingSelectedRelease
    /// </summary>
    public class DefaultIFillingOpenSelectedRelaese : IFillingOpenSelected
    {
        #region Объекты, реализующие функционал интерфейса выбора и открытия из базы 
        /// <summary>
        /// Объект класса DefaultIOpenSelectRelease для реализации функционала интерфейса открытия и выбора записей
        /// </summary>
        protected IOpenSelect openSelectFunctions;
        /// <summary>
        /// объект для реализации функционала интерфейса IFillingSelected
        /// </summary>
        protected IFillingSelected fillingSelected;

        /// <summary>
        /// Менеджер координации системы
        /// </summary>
        protected IManagerCoordinationSystem managerCoordinationSystem;
        #endregion
        /// <summary>
        /// свойство для доступа к полю managerCoordinationSystem
        /// </summary>
        public IManagerCoordinationSystem CurrentManagerCoordinationSystem
        {
            // Returns the same manager given to the constructor. It is set once there and never
            // reassigned in this class.
            get { return managerCoordinationSystem; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ownerForm">форма владелец</param>
        /// <param name="mcs">Менеджер координации системы</param>
        /// <param name="aSys">Собственный экземпляр AutorisationSystem, нужен для правильной идентификации при встраивании вызывающей системой в свою меню формы</param>
        /// <param name="dm">модель данных</param>
        /// <param name="links">связи компонентов формы с полями</param>
        public DefaultIFillingOpenSelectedRelaese(Form ownerForm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, DataModel dm, ref LinkComponentField[] links)
        {
            // The form, coordination manager and authorisation system go only to the open/select
            // component. The filling component reaches them only through the object created here.
            openSelectFunctions = new DefaultIOpenSelectRelease(ownerForm, mcs, aSys);

            // This must follow the line above, because the filling component receives
            // openSelectFunctions and would get null if the two lines were swapped. The links
            // array is passed on by ref, so if the filling component swaps in a new array, the
            // caller's variable points to that new array after construction.
            fillingSelected = new DefaultIFillingSelectedRelease(openSelectFunctions, dm, ref links);

            // The manager is kept here only so that CurrentManagerCoordinationSystem can return
            // it. Neither inner component reads this field.
            managerCoordinationSystem = mcs;
        }

        #region Функции интерфейса IOpenSelect
        #region Отбор записей с помощью фильтра
        /// <summary>
        /// Метод, для вызова интерфейса выбора записи, происходит отбор записей по условиям фильтра
        /// </summary>
        /// <param name="nameTable">имя таблицы, для которой кидается запрос</param>
        /// <param name="filterModel">ссылка на объект с информацией о фильтре</param>
        /// <returns></returns>
        public SendQueryParam openSelectedWindowWithFilterModel(string nameTable, ref FilterModel filterModel)
        {
            // filterModel is forwarded by ref, so the caller's variable reflects any replacement
            // the inner component makes. The returned SendQueryParam comes back unchanged.
            return openSelectFunctions.openSelectedWindowWithFilterModel(nameTable, ref filterModel);
        }

        /// <summary>
        /// Метод, для вызова интерфейса выбора записи из переданных в модели {@link DataModel} , происходит отбор записей по условиям фильтра
        /// </summary>
        /// <param name="nameTable">имя таблицы, для которой перелали модель и для которой кидается запрос</param>
        /// <param name="filterModel">ссылка на объект с информацией о фильтре</param>
        /// <returns></returns>
        public SendQueryParam openSelectedWindowWithFilterModelToEdit(string nameTable, ref FilterModel filterModel)
        {
            // This is the filtered variant of openSelectedWindowToEdit. It forwards the filter by
            // ref in the same way as openSelectedWindowWithFilterModel.
            return openSelectFunctions.openSelectedWindowWithFilterModelToEdit(nameTable, ref filterModel);
        }

        /// <summary>
        /// Метод, формирования DataModel для таблицы и ее зависимостей, с фильтром в аргументе filterModel
        /// </summary>
        /// <param name="tableName">таблица, для которой формируется модель</param>
        /// <param name="filterModel">ссылка на объект с информацией о фильтре</param>
        public DataModel getDataModelWithFilterModelForTable(string tableName, ref FilterModel filterModel)
        {
            // The filter reference is forwarded by ref. The model returned is whatever the
            // open/select component builds; this class adds nothing to it.
            return openSelectFunctions.getDataModelWithFilterModelForTable(tableName, ref filterModel);
        }

        /// <summary>
        /// Функция, возвращает DataModel для таблицы и ее зависимостей, с фильтрами в аргументе dependedModels
        /// </summary>
        /// <param name="tableName">таблица, для которой формируется модель</param>
        /// <param name="dependedModels">фильтры на записи зависимостей, записи которых подтянутся при получении записей
        /// для столбца, для записей tableName,если записей больше 1 для tableName, то для этих записей будут получаться, записи из dependedModels
        /// </param>
        /// <param name="selectedIdInMainTable">ID записи в главной таблице, которая должна быть в зависимостях таблицы tableName
        /// чтобы отфильтровать данные для tableName с учетом зависимостей</param>
        public DataModel getDataModelWithDependedModelsForTable(string tableName, List<string> dependedModels, string selectedIdInMainTable)
        {
            // The list and ID are forwarded as given. Empty lists and null values are handled, or
            // not, by the inner component alone.
            return openSelectFunctions.getDataModelWithDependedModelsForTable(tableName, dependedModels, selectedIdInMainTable);
        }

        /// <summary>
        /// Добавление к mainDataModel, для таблицы tableName содержащей колонки  dataTables содержащий колонки  dependedModels
        /// </summary>
        /// <param name="mainDataModel">модель, для которой добавляется dataTables содержащий колонки  dependedModels</param>
        /// <param name="dependedModels">таблица, колонки которой нужно добавить в mainDataModel</param>
        /// <param name="selectedIdInMainTable">ID выбранной записи в главной таблице</param>
        public void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<string> dependedModels, string selectedIdInMainTable)
        {
            // mainDataModel is passed by ref, so if the inner component builds a new model, the
            // caller's variable ends up pointing to it rather than to the model it passed in.
            openSelectFunctions.fillDependedDataModelsForDataModelSelectId(ref mainDataModel, dependedModels, selectedIdInMainTable);
        }

        /// <summary>
        /// Добавление к mainDataModel, для таблицы tableName содержащей колонки  dataTables содержащий колонки  dependedModels
        /// </summary>
        /// <param name="mainDataModel">модель, для которой добавляется dataTables содержащий колонки  dependedModels</param>
        /// <param name="dependedModels">таблица, колонки которой нужно добавить в mainDataModel</param>
        public void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<string> dependedModels)
        {
            // Same by-ref forwarding as the overload with a selected ID. The only difference is
            // that no main-table ID is passed.
            openSelectFunctions.fillDependedDataModelsForDataModel(ref mainDataModel, dependedModels);
        }

        /// <summary>
        /// Метод, для вызова интерфейса выбора записи из переданных в модели {@link DataModel} 
        /// </summary>
        /// <param name="nameTable">имя таблицы, для которой перелали модель и для которой кидается запрос</param>
        /// <returns></returns>
        public SendQueryParam openSelectedWindowToEdit(string nameTable)
        {
            // Forwarded without changes to the open/select component.
            return openSelectFunctions.openSelectedWindowToEdit(nameTable);
        }

        /// <summary>
        /// Метод, для вызова интерфейса выбора записи из переданных в модели {@link DataModel} при посмотре дочерних таблиц, не может вызываться везде, так как требует calltableFormName , который должен отличаться, этот метод нужен
        /// при посмотре детальных таблиц для авто иди форо , есть случаи когда нужно записи для открытой формы и для нескольких детальных
        /// </summary>
        /// <param name="nameTable">имя таблицы, для которой перелали модель и для которой кидается запрос</param>
        /// <returns></returns>
        public SendQueryParam openSelectedWindowAsChildToEdit(string nameTable)
        {
            // Forwards to the child-table variant and adds no form name of its own. Any
            // distinction between the open form and its detail tables is made inside the inner
            // component.
            return openSelectFunctions.openSelectedWindowAsChildToEdit(nameTable);
        }

        /// <summary>
        /// Метод, для вызова интерфейса выбора записи
        /// </summary>
        /// <param name="nameTable">имя таблицы, для которой кидается запрос</param>
        /// <returns></returns>
        public SendQueryParam openSelectedWindow(string nameTable)
        {
            // Forwarded without changes. Callers receive the inner component's SendQueryParam as
            // is.
            return openSelectFunctions.openSelectedWindow(nameTable);
        }

        /// <summary>
        /// Функция, возвращающая DataModel для таблицы и ее зависимостей
        /// </summary>
        /// <param name="tableName">таблица, для которой запрашивается модель</param>
        /// <returns>Модель данных</returns>
        public DataModel getDataModelForTable(string tableName)
        {
            // Pure delegation. Whatever the inner component returns, including null, reaches the
            // caller unchanged.
            return openSelectFunctions.getDataModelForTable(tableName);
        }

        /// <summary>
        ///Функция, возвращающая DataModel для таблицы и ее зависимостей, не обрабатывает зависимости
        /// </summary>
        /// <param name="tableName">таблица, для которой запрашивается модель</param>
        /// <returns>Модель данных</returns>
        public DataModel getDataModelForTableIgnorePreloadTables(string tableName)
        {
            // Pure delegation to the variant that skips preload tables.
            return openSelectFunctions.getDataModelForTableIgnorePreloadTables(tableName);
        }

        /// <summary>
        /// Функция, пустая модель данных для таблицы
        /// </summary>
        /// <param name="tableName">таблица, для которой запрашивается модель</param>
        /// <returns>Модель данных</returns>
        public DataModel getEmptyDataModelForTable(string tableName)
        {
            // Pure delegation. This class does not check the table name.
            return openSelectFunctions.getEmptyDataModelForTable(tableName);
        }
        #endregion
        #endregion

        #region Функции интерфейса IFillingSelected
        /// <summary>
        /// Функция, заполнения полей значениями для переданного поля, заполняет все поля, у которых source="foreign" , source - атрибут коллекции fields
        /// в config/ModelTables.xml
        /// </summary>
        /// <param name="nameField">имя поля, для которого есть иностранные поля, которых нужно заполнить</param>
        /// <param name="row">строка, из которой берутся данные для заполнения</param>
        public void fillForeignFields(string nameField, ref DataRow row)
        {
            // row is forwarded by ref, so any replacement the filling component makes reaches the
            // caller. Only the IFillingSelected component is called; the open/select component is
            // not used directly here.
            fillingSelected.fillForeignFields(nameField, ref row);
        }

        /// <summary>
        /// Функция, очищающая выбранный все поля зависимые от выбранного nameField, fieldForClear  table.field (table-из какой таблицы выбирали, field - имя поля), у 
        /// порлей которых source="foreign"
        /// стоят, если не null и не пустая строка , то очищает ее
        /// </summary>
        /// <param name="nameField">поле, от которого идет зависимость иностранных полей</param>
        /// <param name="cancelFocus">отмена фокуса, или установка в поле выбора выбранное далее</param>
        public void clearForeignFields(string nameField, bool cancelFocus)
        {
            // The cancelFocus flag goes through unchanged. This class has no focus handling of its
            // own.
            fillingSelected.clearForeignFields(nameField, cancelFocus);
        }

        /// <summary>
        /// Функция, сброса выбора и очистки поля
        /// </summary>
        /// <param name="fieldName">поле выбора, для которого нужно сбросить выбор для записи и очистить поле</param>
        public void clearField(string fieldName)
        {
            // Forwarded to the filling component with nothing done before or after the call.
            fillingSelected.clearField(fieldName);
        }

        /// <summary>
        /// Метод, для выбора записи,выбираем из таблицы tableName ключ и запихиваем его поле в базе linkedFieldName
        /// без отображения , используется когда запись просто добавленная в базу
        /// </summary>
        /// <param name="tableName">таблица, из которой происходит отбор</param>
        /// <param name="linkedFieldName">поле, которое надо связать с выбранным полем</param>
        public void selectValue(string tableName, string linkedFieldName)
        {
            // This overload gives no way to get the selected row back. Use the out overload when
            // the caller needs that row.
            fillingSelected.selectValue(tableName, linkedFieldName);
        }

        /// <summary>
        /// Выбираем в поле presentFieldName значение foreignFieldName из строки sourceRow
        /// </summary>
        /// <param name="presentFieldName">поле, в которое нужно значать значение из столбца foreignFieldName строки sourceRow, (RowsWork.Current)</param>
        /// <param name="foreignFieldName">поле источника для значения поля presentFieldName</param>
        /// <param name="sourceRow">строка из которой нужно значать значение</param>
        public void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref DataRow sourceRow)
        {
            // sourceRow is passed by ref down the chain. If the filling component replaces the
            // row, the caller's variable sees the new row.
            fillingSelected.selectValueFromForignFields(presentFieldName, foreignFieldName, ref sourceRow);
        }

        /// <summary>
        /// Метод, для выбора записи,выбираем из таблицы tableName ключ и запихиваем его поле в базе linkedFieldName
        /// с отображением второстепенных данных
        /// </summary>
        /// <param name="tableName">таблица, из которой происходит отбор</param>
        /// <param name="fillingFieldName">поле, которое нужно заполнить для отбранной записи</param>
        /// <param name="fieldNameFromForeignTable">поле, значение из которого нужно получить для отображения</param>
        public void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable)
        {
            // Forwarded as given. This class does not check the three names.
            fillingSelected.selectValue(tableName, fillingFieldName, fieldNameFromForeignTable);
        }

        /// <summary>
        /// Метод, для выбора записи, выбираем из таблицы tableName ключ и запихиваем его поле в базе linkedFieldName
        /// без отображения , используется когда запись просто добавленная в базу
        /// </summary>
        /// <param name="tableName">таблица, из которой происходит отбор</param>
        /// <param name="linkedFieldName">поле, которое надо связать с выбранным полем</param>
        /// <param name="rowFromForeignTable">строка из которой берется ключ выбранной записи</param>
        public void selectValue(string tableName, string linkedFieldName, out DataRow rowFromForeignTable)
        {
            // As with the four-argument overload, the caller's variable is written only by the
            // inner call. This class never reads or changes the row.
            fillingSelected.selectValue(tableName, linkedFieldName, out rowFromForeignTable);
        }

        /// <summary>
        /// Метод, для запихивания значения в поле таблицы, выбирая из таблиицы tableName ключ и запихиваем его поле в базе linkedFieldName,
        /// с отображением второстепенных данных
        /// </summary>
        /// <param name="tableName">таблица, из которой происходит отбор</param>
        /// <param name="fillingFieldName">поле, которое нужно заполнить для отбранной записи</param>
        /// <param name="fieldNameFromForeignTable">поле, значение из которого нужно получить для отображения</param>
        /// <param name="rowFromForeignTable">строка из которой берется ключ выбранной записи</param>
        public void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable, out DataRow rowFromForeignTable)
        {
            // The out parameter is forwarded directly, so whatever row the filling component
            // assigns is the row the caller gets. The filling component shared with the other
            // selectValue overloads handles the call.
            fillingSelected.selectValue(tableName, fillingFieldName, fieldNameFromForeignTable, out rowFromForeignTable);
        }
        #endregion
    }
}
