using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.ProgressBar;
using Talnovio.SystemFunctions;

namespace Talnovio.DataModels
{
    public interface IforOneTableAddEditBaseForm
    {
        //основные методы для работы с моделью
        DataModel getEmptyDataModelForTable(String tableName);
        DataModel getDataModelForTable(String tableName);
        DataModel getDataModelForTableIgnorePreloadTables(String tableName);
        /// <summary>
        /// filterModel is passed by ref, so the implementation may change it and the caller sees
        /// the result.
        /// </summary>
        DataModel getDataModelWithFilterModelForTable(String tableName, ref FilterModel filterModel);
        DataModel getDataModelWithDependedModelsForTable(String tableName, List<String> dependedModels, String selectedIdInMainTable);

        void fillDependedDataModelsForDataModel(ref DataModel mainDataModel, List<String> dependedModels);
        /// <summary>
        /// The first entry of dependedModels must be the main transactor; the rest are filled
        /// relative to it and to selectedIdInMainTable.
        /// </summary>
        void fillDependedDataModelsForDataModelSelectId(ref DataModel mainDataModel, List<String> dependedModels, String selectedIdInMainTable);//первым должен быть main transactor,

        string createShablon();//по шаблону для таблицы присуствубщей в модели создается код соответсвующие компоненты формы

        //методы для работы с выбором из других справочников(таблиц) 
        IFillingOpenSelected getOpenSelectFunctions();
        SendQueryParam openSelectedWindowToEdit(String nameTable);
        SendQueryParam openSelectedWindow(String nameTable);
        SendQueryParam openSelectedWindowAsChildToEdit(String nameTable);

        SendQueryParam openSelectedWindowWithFilterModelToEdit(String nameTable, ref FilterModel filterModel);
        SendQueryParam openSelectedWindowWithFilterModel(String nameTable, ref FilterModel filterModel);
        //validation
        bool isAllInput();//проверяет все ли введенно правильно

        /// <summary>
        /// InputFieldInfo is a struct, so an unset field is all defaults: null foreignFieldName,
        /// notnull false, tabIndex 0. This check tells such an empty value apart from a filled one.
        /// </summary>
        bool isFillInputFieldInfo(InputFieldInfo fi);//проверяет является ли вообще не нулевой структура InputFieldInfo по умолчанию она ведет ссебя как 0

        /// <summary>
        /// Control, BindingSource and the key event creator are passed by ref so the same instances
        /// are wired to the binding and to tab-stop handling.
        /// </summary>
        void setBindingForComponent(ref Control component, ref BindingSource bs, String fieldName, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);

        void setTabIndex(ref Control control, ref InputFieldInfo inputFieldInfo, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);

        /// <summary>
        /// isForeignFieldValidate selects checking against a linked table rather than the field's
        /// own value.
        /// </summary>
        void setValidator(ref Control control, ref SqlFieldInfo fi, bool isForeignFieldValidate, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater);

        void delValidator(Control control);
        void setTextLength(Control control, SqlFieldInfo inputFieldInfo);

        //methods for restoring values to controls from BindingSource
        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable, out DataRow rowFromForeignTable);
        void selectValue(string tableName, string fillingFieldName, string fieldNameFromForeignTable);
        void selectValue(string tableName, string linkedFieldName, out DataRow rowFromForeignTable);
        void selectValue(string tableName, string linkedFieldName);
        void selectValueFromForignFields(string presentFieldName, string foreignFieldName, ref DataRow sourceRow);


        /// <summary>
        /// Returns whether fieldNameForFind has a link in arrayLinks; nameForeignField is only
        /// meaningful when this returns true.
        /// </summary>
        bool findForeignFieldNameForWithField(String fieldNameForFind, ref LinkComponentField[] arrayLinks, out String nameForeignField);
        void clearForeignFields(String nameField, bool cancelFocus);

        // converts from string to boolean and reverse
        void strValueToBoolean(object sender, ConvertEventArgs cevent);
        void boolaenValueToString(object sender, ConvertEventArgs cevent);

        void setFocusNext(Control component);
        void setFocusPred(Control component);

        string getReportFileNameFromSysTable(String sysRepCode, String defaultValue);

        void fillArrayLinksFromDB(Form childForm);

        LinkComponentField[] getFillingArrayLinks();

        /// <summary>
        /// result reports NOTPRESENT when no entry matches fieldName, so the returned struct must
        /// not be used in that case.
        /// </summary>
        LinkComponentField findLinkComponentInfo(LinkComponentField[] arrayLinks, string fieldName, out LinkComponentField.FindLinkCompomentFieldTypeResult result);

        void fillForeignFields(String nameField, ref DataRow row);


        SqlFieldInfo findFieldsInfo(SqlFieldInfo[] sqlFieldInfo, string fieldName);

        Control getComponentFromForm(Control.ControlCollection formsControl, String nameComponent);

        void setActiveFirstComponent();

        void clearField(string fieldName);

        void doBeforeCloseAction();

        void EnableDoubleBuffering();

        void storeControlsValues();

        void restoreControlsValues();

      /// <summary>
      /// Fills a component's code from row numRow of dm, at the given template position.
      /// </summary>
      void setCodeInComponent(DataModel dm, int numRow, DataModel.ShablonPosition shablonPosition);

      void setBidingComponentsWithRow(int activeRow);

    }

    /// <summary>
    /// One field name and value pair used to constrain a query.
    /// </summary>
    public struct ParamsForConstrain
    {
        public string nameField;
        public string value;
    }

    public struct InputFieldInfo
    {
        public string foreignFieldName;//Имя поля в связаной модели
        public bool notnull;           //обязательно ли заполнять поле
        public int tabIndex;           // порядок покдлючения компонента по tab 
    }

    public struct SqlFieldInfo
    {
        /// <summary>
        /// Id of this entry in the field-info array loaded from the database.
        /// </summary>
        public string idSqlFieldsInfoArrayFromDb; // id в massive массиве
        public string name;                //полное имя поля
        /// <summary>
        /// Type is a Firebird provider type, so the field metadata is tied to that provider.
        /// </summary>
        public FirebirdSql.Data.FirebirdClient.FbDbType type;                //тип данных в доменах firebird 
        public int size;                   // размер поля
        //информация по отображению поля на печати или в отчетах
        public bool useInReport;
        public bool useInPrint;
        public string maskOperations; // маска для операций для работы в отчетах

        // информация по отображению в гриде для текущей таблицы
        public CellDisplayInfo[] DisplayInfoArray;

        public ColumnDisplayInfo columnDisplayInfo;  // информация по отображению в гриде для связной таблицы

        public InputFieldInfo inputFieldInfo;        // информация по компоненту для ввода

    }

    /// <summary>
    /// Links a form control to a field. When isNotForeignField is false, nameForeignTable and
    /// nameForeignField name the linked table and field to look up.
    /// </summary>
    public struct LinkComponentField
    {
        public Control component;
        public String fieldName;
        public Boolean isNotForeignField;

        public String nameForeignTable;
        public String nameForeignField;

        /// <summary>
        /// A null value means the prompt field is shown instead.
        /// </summary>
        public String nameVisualisationField;//если null то поле prompt
        public String foreignFieldForVisualisation;//если null то поле prompt

        public enum FindLinkCompomentFieldTypeResult{NOTPRESENT, PRESENT,}
    }

    /// <summary>
    /// Comparison kinds for filters. ISNULL and ISNOTNULL take no value, and BETWEEN takes two.
    /// </summary>
    public enum SqlOperations { EQUAL, NOTEQUAL, GREATE, LESS, GREATEOREQUAL, LESSOREQUAL, LIKE, ISNULL,ISNOTNULL,BETWEEN}
    public enum UpdateType { INSERT, UPDATE, DELETE }
    public enum LogicOperations {OR, AND,NOT}

}
