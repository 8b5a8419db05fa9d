using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace Talnovio.DataModels
{
    //Класс для хранения имен таблиц и делегатов для классов, которые будут выводить содержимое этих таблиц в виде списка
    public abstract class CommonListWindowForTables
    {
        /// <summary>
        /// Each entry pairs a table name with the delegate that builds its list form. The array is
        /// meant to be filled by createLinkes.
        /// </summary>
        public WindowForTaleInfo[] linkes;	// Массив структур для сохранение связи объектов DataModel и webform для вывода
        public abstract void createLinkes();	// В зависимости от проекта приложения эту функцию необходимо перегрузить
        public String[] preloadTables = null; //Массив предзагружаемых таблиц.  Это устранит дубликаты запросов в словарную таблицу
        public CommonListWindowForTables()
        {
            // createLinkes is abstract, so this call runs the derived override before the derived
            // constructor body has run. The override must not depend on fields that the derived
            // constructor assigns.
            createLinkes();
        }
        public CommonListWindowForTables(String[] preloadTablesList)
        {
            // preloadTables is assigned before createLinkes runs, so the override can already read
            // the list passed in here.
            preloadTables = preloadTablesList;
            createLinkes();
        }
        //Вернем список таблиц, которые должны быть загружены ранее других таблиц для предотвращения дупликации
        //запросов в словарные таблицы.
        public static string[] getPreloadTables(ref Talnovio.ManagerAutorisation.AutorisationSystem auSys, ref IManagerCoordinationSystem managerCoordinationSys, String dataBaseCode)
        {
            String[] preloadTables = null;
            String[] encodingTables = new String[] { "PRELOADTABLES" };    //Имя таблицы перекодировки значений для списка отображаемых таблиц.

            //Загрузим специально обработанные таблицы сразу же до отображения окна
            DataModel encodingDM = null;
            CreatedWindowParam preloadTablesParam = new CreatedWindowParam();
            preloadTablesParam.newFilterModel = null;
            preloadTablesParam.nameTable = "PRELOADTABLES";
            Talnovio.ManagerConnection.ManagerConnectionSystem mcs = managerCoordinationSys.getManagerConnectionSystem();
            // The table must be loaded through the coordination system first.
            // getRegistredDataModelIfExists only finds models that are already registered.
            managerCoordinationSys.loadForeignTables(ref mcs, ref auSys, ref encodingTables);
            encodingDM = managerCoordinationSys.getRegistredDataModelIfExists(preloadTablesParam);
            if (encodingDM != null)
            {
                // Single quotes are doubled so the code can sit inside the DataTable.Select
                // literal; for example O'K becomes 'O''K'. A null code is treated as an empty
                // string. Only rows with NSTATEYN = 1 are used.
                DataRow[] rws = encodingDM.getDataSource().Tables[preloadTablesParam.nameTable].Select("DATABASECODE='" + (dataBaseCode ?? String.Empty).Replace("'", "''") + "' and NSTATEYN = 1");
                List<String> preloadTablesList = new List<String>();
                // Names are added in the order Select returns the rows. Duplicates are kept as
                // they are.
                foreach (DataRow rw in rws) preloadTablesList.Add(rw["NAMEPRELOADTABLES"].ToString());
                preloadTables = preloadTablesList.ToArray();
            }

            return preloadTables;
        }
        public struct WindowForTaleInfo // структура описывает форму для создания окна отображения таблицы в виде списка
        {
            public String nameTable;		// Имя таблицы
            public TDelegate nameDelegate;	// делегат для создания полной формы для отображения в виде списка
            /// <summary>
            /// The delegate gets the window parameters and returns the list form for one table.
            /// </summary>
            public delegate IforOneTableViewBaseForm TDelegate(CreatedWindowParam param);
        }
    }
    /// <summary>
    /// Holds the raw database value next to the text and background colour shown in the grid cell.
    /// </summary>
    public struct CellDisplayInfo
    {
        string dbvalue;
        string displayGridValue;
        public Color DisplayValueFonColor;
        public String DbValue
        {
            get { return dbvalue; }
            set { dbvalue = value; }
        }
        public String DisplayGridValue
        {
            get { return displayGridValue; }
            set { displayGridValue = value; }
        }
    }
    public abstract class BindingFieldNamesForComponent //Жестко связывает компоненты формы заполняющей значения с именами полей
    {
        public FieldNameForComponent[] bindingArray; //Массив структур для биндинга лебэлов и компонентов

        /// <summary>
        /// Derived classes fill bindingArray here. The base constructor does not call it, so the
        /// owner must call it before reading bindingArray.
        /// </summary>
        public abstract void createBinding(); //Чтобы избавиться от передачи неинициализированной переменной в кострукторе, тем более нету никакого смысла разрешать переопределять данное свойство
        protected BindingFieldNamesForComponent() { }
    }
    public class MyTypes //Типы полей таблиц
    {
        public const String equalOp = "=";
        public const String notEqualOp = "<>";
        public const String lessOp = "<";
        public const String greaterOp = ">";
        public const String notLessOp = ">=";
        public const String notGreaterOp = "<=";
        public const String likeOp = "like";
        //Типы
        public const String INTEGER = "INTEGER";
        public const String VARCHAR = "VARCHAR";
        /// <summary>
        /// STRING has the same value as VARCHAR, so both names match the same switch branch and the
        /// same stored type name.
        /// </summary>
        public const String STRING = "VARCHAR";
        public const String DOUBLE = "DOUBLE";
        public const String DATE = "DATE";
        public const String BINARY = "BINARY";
        /// <summary>
        /// These codes are kept as strings and are compared as text wherever they are used.
        /// </summary>
        public const String INTEGERCODE = "8";
        public const String VARCHARCODE = "37";
        public const String DOUBLECODE = "27";
        public const String DATECODE = "12";
        String type;
        int length;

        //Иногда нам необходимо опеределять обычный числовой тип, например, для проведения математических операций и отличать его 
        //от вещественных и целочисленных значений.  Например, это необходимо для того, чтобы конвертировать введенные с клавы значения
        //в верный формат для передачи во внутренние переменные.
        public static bool isFrameworkRealType(String typeName)
        {
            return (typeName == "Double" || typeName == "Float");
        }
        public static bool isFrameworkIntegerType(String typeName)
        {
            return (typeName == "Int32");
        }
        public static bool isFrameworkDateTimeType(String typeName)
        {
            return (typeName == "DateTime");
        }
        /// <summary>
        /// Matching uses substring search on the mask, so an operation counts as supported whenever
        /// its symbol text appears anywhere in the mask.
        /// </summary>
        public static bool isOperationPresentInMask(SqlOperations op, String mask) //Определимся, поддерживается ли эта SQL-операция в маске
        {
            bool flResult = false;
            if (mask.Contains(equalOp) && op == SqlOperations.EQUAL) flResult = true;
            if (mask.Contains(notEqualOp) && op == SqlOperations.NOTEQUAL) flResult = true;
            if (mask.Contains(lessOp) && op == SqlOperations.LESS) flResult = true;
            if (mask.Contains(greaterOp) && op == SqlOperations.GREATE) flResult = true;
            if (mask.Contains(notLessOp) && op == SqlOperations.GREATEOREQUAL) flResult = true;
            if (mask.Contains(notGreaterOp) && op == SqlOperations.LESSOREQUAL) flResult = true;
            if (mask.Contains(likeOp) && op == SqlOperations.LIKE) flResult = true;
            return flResult;
        }
        //Для устранения путаницы в обращении с типами расширим этот класс функцией, переводящей строковое имя типа, выбранное из
        //базы, в системные типы фрэймворка
        public static Type getFrameworkTypeFromMyTypeName(String typeName) //Здесь обрабатываются типы, участвующие в визуализации
        {
            // The upper-casing makes "integer" and "INTEGER" map the same way. Any unknown or
            // BINARY name falls back to string.
            switch (typeName.ToUpper())
            {
                case INTEGER:
                    return typeof(int);
                case VARCHAR:
                    return typeof(string);
                case DOUBLE:
                    return typeof(double);
                case DATE:
                    return typeof(DateTime);
            }
            // A null typeName throws at ToUpper before this line is reached.
            return typeof(string);
        }
        public String Name
        {
            get { return type; }
        }
        public int LengthType
        {
            get { return length; }
        }

        public MyTypes(String typeName, int length)
        {
            type = typeName;
            this.length = length;
        }

        /// <summary>
        /// Unlike getFrameworkTypeFromMyTypeName, this compares the stored name exactly and is
        /// case-sensitive. Any other name, including BINARY, returns false with
        /// TryWorkWithUnknownType.
        /// </summary>
        public bool check(String value, out ErrorDescript.ErrorTypes errorType)
        {
            int testValue;
            double testDoubleValue;
            errorType = ErrorDescript.ErrorTypes.TryWorkWithUnknownType;
            DateTime testDateTime;

            switch (type)
            {
                case INTEGER:
                    // Int32.TryParse rejects values outside the Int32 range, so "3000000000" fails
                    // as NotCorrectValueForType.
                    if (Int32.TryParse(value, out testValue) == true) return true;
                    errorType = ErrorDescript.ErrorTypes.NotCorrectValueForType;
                    return false;
                case DOUBLE:
                    // The parse follows the current culture's number format, so the decimal
                    // separator depends on the user's locale.
                    if (Double.TryParse(value, out testDoubleValue) != true)
                    {
                        errorType = ErrorDescript.ErrorTypes.NotCorrectValueForType;
                        return false;
                    }
                    return true;
                case DATE:
                    // Dates are also parsed with the current culture.
                    if (DateTime.TryParse(value, out testDateTime) != true)
                    {
                        errorType = ErrorDescript.ErrorTypes.NotCorrectValueForType;
                        return false;
                    }
                    return true;
                case VARCHAR:
                    // The length is an upper bound, not an exact size. With length 10, an input of
                    // 10 or fewer characters passes, and 11 fails with
                    // CurrentLegthGreaterMaxLength.
                    if (value.Length == length) return true;
                    if (value.Length > length)
                    {
                        errorType = ErrorDescript.ErrorTypes.CurrentLegthGreaterMaxLength;
                        return false;
                    }
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds either a text value or a byte array, depending on which constructor built it. The
    /// other one stays null.
    /// </summary>
    public class ParamValueInfo //Описывает параметр запроса, например, словарные неразвернутые таблицы для встроки
    {
        protected String valueParam; //В принципе для параметров значения не имеют шибко большого значения, также 
        protected byte[] byte_valueParam; //Битовый массив изображений
        protected MyTypes type;
        protected int lengthParam;

        public String Value
        {
            get { return valueParam; }
        }
        public byte[] ByteValue
        {
            get { return byte_valueParam; }
        }
        public MyTypes Type
        {
            get { return type; }
        }
        public int LengthParam
        {
            get { return lengthParam; }
        }
        public ParamValueInfo(String type, int length, String value)
        {
            this.type = new MyTypes(type, length);
            this.valueParam = value;
        }
        public ParamValueInfo(String type, int length, byte[] value)
        {
            this.type = new MyTypes(type, length);
            this.byte_valueParam = value;
        }
    }

    public class ParamValues
    {
        protected Dictionary<String, ParamValueInfo> paramValues;
        public ParamValues()
        {
            paramValues = new Dictionary<string, ParamValueInfo>();
        }
        public ParamValueInfo this[String key]
        {
            get { return paramValues[key]; }
            // The setter adds or replaces an entry.
            set { paramValues[key] = value; }
        }
        public void Add(String nameParam, ParamValueInfo pvi)
        {
            // Add throws if nameParam is already present. Use the indexer to overwrite.
            paramValues.Add(nameParam, pvi);
        }
        public int Count
        {
            get { return paramValues.Count; }
        }
        public Dictionary<String, ParamValueInfo>.KeyCollection getKeys()
        {
            // The key collection is a live view: later Add calls show up in it, and changing the
            // dictionary while enumerating it throws.
            return paramValues.Keys;
        }
    }
    //Для упрощения класса ColumValueFilterInfo данный класс будет хранить только значения и проверять их
    //параметры


    public class ColumnValueInfo
    {
        protected bool isAutoFill;
        protected String valueColumn;
        protected String lessValueColumn; //Произведем проверку на подобие
        protected String greaterValueColumn; //И здесь
        protected int lengthValue;
        protected MyTypes type; //Для контроля
        protected bool notNull;
        protected bool isCorrectValue;
        protected bool isCorrectLessValue;
        protected bool isCorrectGreaterValue;
        /// <summary>
        /// isAutoFill starts as true and becomes false on the first assignment to Value, LessValue
        /// or GreaterValue. DataModelRow skips columns that are still auto-filled when it collects
        /// errors.
        /// </summary>
        public ColumnValueInfo(String type, int length, bool notNull)
        {
            this.type = new MyTypes(type, length);
            this.notNull = notNull;
            isAutoFill = true; //исключим не желательные совпадения с реальными значениями
        }
        public bool IsAutoFill
        {
            get { return isAutoFill; }
        }
        public String Value
        {
            set
            {
                isAutoFill = false; //исключим не желательные совпадения с реальными значениями
                valueColumn = value;
            }
            get { return valueColumn; }
        }
        public String LessValue
        {
            set
            {
                isAutoFill = false; //исключим не желательные совпадения с реальными значениями
                lessValueColumn = value;
            }
            get { return lessValueColumn; }
        }
        public String GreaterValue
        {
            set
            {
                isAutoFill = false; //исключим не желательные совпадения с реальными значениями
                greaterValueColumn = value;
            }
            get { return greaterValueColumn; }
        }
        public int LengthValue
        {
            get { return lengthValue; }
        }
        public MyTypes Type
        {
            get { return type; }
        }
        public bool NotNull
        {
            get { return notNull; }
        }
        public bool IsCorrectValue
        {
            get
            {
                isCorrectValue = false;
                if (notNull == false && valueColumn.Length == 0 || valueColumn.Length > 0) isCorrectValue = true; else isCorrectValue = false;
                ErrorDescript.ErrorTypes errorType;
                // The result needs both the not-null rule above and the type and length rule from
                // type.check.
                if (isCorrectValue && type.check(valueColumn, out errorType) == true) isCorrectValue = true; else isCorrectValue = false;
                return isCorrectValue;
            }
        }
        public bool IsCorrectLessValue
        {
            get
            {
                isCorrectLessValue = false;
                if (lessValueColumn.Length > 0) isCorrectLessValue = true; else isCorrectLessValue = false;
                ErrorDescript.ErrorTypes errorType;
                // The same type and length rule as for Value is applied to the lower bound of a
                // range filter.
                if (type.check(lessValueColumn, out errorType) == true) isCorrectLessValue = true; else isCorrectLessValue = false;
                return isCorrectLessValue;
            }
        }
        public bool IsCorrectGreaterValue
        {
            get
            {
                isCorrectGreaterValue = false;
                if (greaterValueColumn.Length > 0) isCorrectGreaterValue = true; else isCorrectGreaterValue = false;
                ErrorDescript.ErrorTypes errorType;
                // The same rule is applied to the upper bound.
                if (type.check(greaterValueColumn, out errorType) == true) isCorrectGreaterValue = true; else isCorrectGreaterValue = false;
                return isCorrectGreaterValue;
            }
        }
    }
    public class ColumnBaseInfo : ColumnValueInfo //Описывает параметры базового запроса таблицы и маски столбца таблицы
    {
        protected String aliaseTableName;
        protected String columName; //для упрощения кода заменим свойство set на стандартное создание указаной переменной
        /// <summary>
        /// The last argument goes to the base notNull parameter.
        /// </summary>
        public ColumnBaseInfo(String nameColumn, String type, int length, bool isNull)
            : base(type, length, isNull)
        {
            columName = nameColumn;
        }
        public String ALiaseTableName
        {
            get { return aliaseTableName; }
            set { aliaseTableName = value; }
        }
        public String ColumName
        {
            get { return columName; }
        }
    }

    public  class ColumValueFilterInfo : ColumnBaseInfo  //Описывает параметры столбца фильтра
    {
        protected String filterDisplayValue; //Выводимая в фильтр, в комбо-список для убеждения пользователя в правильности выбора колонок
        protected SqlOperations sqlOperation;
        protected LogicOperations logicOperation;
        public String FilterDisplayValue
        {
            get { return filterDisplayValue; }
        }
        //Пришлось разделить конструктор на два, чтобы использовать специальный определитель для полей заполнения, так как в зависимости
        //от одного из значений поля будут использоваться различные определители
        public ColumValueFilterInfo(String nameColumn, String type, int length, String columnCaption) : base(nameColumn, type, length, false)
        {
            columName = nameColumn;
            filterDisplayValue = columnCaption;
        }
        //Стандартный конструктор
        public ColumValueFilterInfo(String nameColumn, String type, int length) : base(nameColumn, type, length, false)
        {
            columName = nameColumn;
        }
        public SqlOperations SqlOperation
        {
            set { sqlOperation = value; }
            get { return sqlOperation; }
        }
        public LogicOperations LogicOperation
        {
            set { logicOperation = value; }
            get { return logicOperation; }
        }
    }


    public class DataModelRow //Хранит массивы новых значений 
    {
        protected Dictionary<String, ColumnValueInfo> newRow;
        protected List<ErrorDescript> errorList;
        /// <summary>
        /// This constructor leaves newRow null, so a derived class must assign it before Add, the
        /// indexer or getErrors is used.
        /// </summary>
        protected DataModelRow() //добавили - т. к. разработаем заранее финальный класс для добавления новой строки
        {

        }
        /// <summary>
        /// The dictionary is stored by reference, not copied, so Add and the indexer setter change
        /// the caller's dictionary too.
        /// </summary>
        public DataModelRow(ref Dictionary<string, ColumnValueInfo> newRow)
        {
            this.newRow = newRow;
        }
        public void Add(String key, ColumnValueInfo newValue)
        {
            newRow.Add(key, newValue);
        }
        public ColumnValueInfo this[String key]
        {
            get { return newRow[key]; }
            set { newRow[key] = value; }
        }
        //Нам понадобится получить список "битых" полей.  Позаботимся об этом
        public List<ErrorDescript> getErrors()
        {
            createErrorList();
            return errorList;
        }
        //Список ключей
        public Dictionary<String, ColumnValueInfo>.KeyCollection getKeys()
        {
            return newRow.Keys;
        }
        private void createErrorList()
        {
            errorList = new List<ErrorDescript>();
            ErrorDescript.ErrorTypes currError;
            ColumnValueInfo cvi;
            foreach (String key in newRow.Keys)
            {
                // Columns that were never assigned are not validated, so a default value is never
                // reported as an input error.
                if (newRow[key].IsAutoFill != true)
                {
                    cvi = newRow[key];
                    if (cvi.Type.check(cvi.Value, out currError) != true || (cvi.NotNull == true && cvi.Value.Length == 0))
                    {
                        // An empty value in a not-null column is reported as NotFillNotNull. For
                        // example, an empty value in a not-null INTEGER column is reported as
                        // NotFillNotNull instead of NotCorrectValueForType.
                        if (cvi.NotNull == true && cvi.Value.Length == 0) currError = ErrorDescript.ErrorTypes.NotFillNotNull;
                        errorList.Add(new ErrorDescript(key, currError));
                    }
                }
            }
        }
    }
    /// <summary>
    /// Pairs a column key from DataModelRow with the kind of validation failure found for it.
    /// </summary>
    public class ErrorDescript //Класс описывающий ошибки для DataModelRow
    {
        //Наименование столбца, содержащего ошибочные данные
        private String columName;
        public String ColumName
        {
            get { return columName; }
        }
        //Типы ощибок ErrorDescript
        public enum ErrorTypes
        {
            NotFillNotNull,		            //Не заполнен не нулевой столбец 
            NotCorrectValueForType,			//Значение не соответствует типу принимаемого значения 
            CurrentLegthGreaterMaxLength,	//Длина введенного значения больше, чем допускается типом.
            TryWorkWithUnknownType,			//Неверный тип принимаемого значения 
        }
        private ErrorTypes errorType;
        public ErrorTypes ErrorType
        {
            get { return errorType; }
        }

        public ErrorDescript(String columnWithErrorName, ErrorDescript.ErrorTypes typeError)
        {
            columName = columnWithErrorName;
            errorType = typeError;
        }
    }

}
