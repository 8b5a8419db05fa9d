/*
 * Abstract base for filters that keeps two separate stores. One is a dictionary of conditions
 * keyed by column name, used for SQL expressions, key listing and validation. The other is a list
 * of grid filter values reached by integer index and Count. Subclasses supply the DataView and
 * query expressions and canUseFilter. Static helpers map SqlOperations and LogicOperations to and
 * from their SQL text, falling back to "=", EQUAL or AND for unknown input, and look up a grid
 * value by column name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talnovio.DataModels
{
    public abstract class FilterModel : IFilterFunctions
    {
        protected List<ColumValueFilterInfo> gridFilterValues = new List<ColumValueFilterInfo>();

        protected FilterModel() { }

        /// <summary>
        /// Keeps the caller's dictionary object itself, so entries added later through either
        /// reference appear in this filter.
        /// </summary>
        public FilterModel(ref  Dictionary<string, ColumValueFilterInfo> newRow)
        {
            this.newRow = newRow;
        }

        public abstract string getExpressionForDataView();

        public abstract string getExpressionForQuery();
        public abstract bool canUseFilter();

        public abstract void useAllFieldsFromQueryInFilter(bool curValue);

        /// <summary>
        /// Scans the grid list, not the dictionary, and compares names after ToUpper so case is
        /// ignored; it returns the first match's Value, or null when the filter is null or no
        /// column matches.
        /// </summary>
        public static string getConstrainFromFilterModel(string findValue, Talnovio.DataModels.FilterModel filterModel)
        {
            string constraIndexValue = null;
            if (filterModel != null)
            {
                for (int i = 0; i < filterModel.Count; i++)
                {
                    if (filterModel[i].ColumName.ToUpper() == findValue.ToUpper())
                    {
                        return filterModel[i].Value;
                    }
                }
            }

            return constraIndexValue;
        }


        /// <summary>
        /// Unknown values fall back to "=", the same default that getSqlOperationFromName uses when
        /// it falls back to EQUAL.
        /// </summary>
        public static string sqlOperationToString(SqlOperations columnValueOperations)
        {
            switch (columnValueOperations)
            {
                    case SqlOperations.EQUAL: return "=";
                    case SqlOperations.GREATE: return ">";
                    case SqlOperations.GREATEOREQUAL: return ">=";
                    case SqlOperations.LESS: return "<";
                    case SqlOperations.LESSOREQUAL: return "<=";
                    case SqlOperations.LIKE: return "lIKE";
                    case SqlOperations.NOTEQUAL: return "<>";
                    case SqlOperations.ISNULL: return "IS NULL";
                    case SqlOperations.ISNOTNULL: return "IS NOT NULL";
                    default: return "=";
                };
        }
        public static string logicOperationToString(LogicOperations logicOperation)
        {
            switch (logicOperation)
            {
                case LogicOperations.AND: return "AND";
                case LogicOperations.NOT: return "NOT";
                case LogicOperations.OR : return "OR";
                default: return "AND";
            };
        }

        /// <summary>
        /// Matching is exact and case-sensitive; e.g. "or" is not recognised and returns the
        /// default AND.
        /// </summary>
        public static LogicOperations getLogicOperationFromName(string name)
        {
            switch (name)
            {
                case "AND":return LogicOperations.AND; 
                case "NOT": return LogicOperations.NOT; 
                case "OR": return LogicOperations.OR; 
                default:return LogicOperations.AND; 
            }
        }
        /// <summary>
        /// Names must match exactly, including the inner spaces of "IS NULL" and "IS NOT NULL"; any
        /// other text maps to EQUAL.
        /// </summary>
        public static SqlOperations getSqlOperationFromName(string name)
        {
            switch (name)
            {
                case "=":  return SqlOperations.EQUAL;
                case ">" : return SqlOperations.GREATE;
                case ">=": return SqlOperations.GREATEOREQUAL;
                case "<" : return SqlOperations.LESS;
                case "<=": return SqlOperations.LESSOREQUAL;
                case "LIKE": return SqlOperations.LIKE;
                case "<>": return SqlOperations.NOTEQUAL;
                case "IS NULL" : return SqlOperations.ISNULL;
                case "IS NOT NULL": return SqlOperations.ISNOTNULL;
                default: return SqlOperations.EQUAL;
            }
        }
        
        /// <summary>
        /// Base filters report false unless a subclass overrides this.
        /// </summary>
        public virtual bool isFilterApply()
        {
            return false;
        }
        #region Вспомогательные методы и свойства необходимые для ведения фильтров. Можно выделить в отдельный класс.
        //Вспомогательные методы и свойства необходимые для ведения фильтров. Можно выделить в отдельный класс
        protected Dictionary<string, ColumValueFilterInfo> newRow; //Словарь с условиями фильтра. На основе него будет формироваться выражение WHERE
        protected List<ErrorDescript> errorList;

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the key is already present, whereas the
        /// string indexer's setter replaces the existing entry.
        /// </summary>
        public void Add(string key, ColumValueFilterInfo newValue)
        {
            newRow.Add(key, newValue);
        }

        public ColumValueFilterInfo this[string key]
        {
            get
            {
                return newRow[key];
            }
            set
            {
                newRow[key] = value;
            }
        }


        /// <summary>
        /// Rebuilds the error list from the current dictionary on every call, so the result
        /// reflects the conditions as they are at that moment.
        /// </summary>
        public List<ErrorDescript> getErrors()
        {
            createErrorList();
            return errorList;
        }

        #region Методы интерфейса IFilterFunctions
        public Dictionary<string, ColumValueFilterInfo>.KeyCollection getKeys()
        {
            return newRow.Keys;
        }
        #endregion 
        private void createErrorList()
        {
            errorList = new List<ErrorDescript>();

            ErrorDescript.ErrorTypes curError;
            ColumValueFilterInfo curValue;
            foreach (string s in newRow.Keys)
            {
                // Auto-filled entries are skipped and never validated.
                if (!newRow[s].IsAutoFill)
                {
                    curValue = newRow[s];

                    if (!curValue.Type.check(curValue.Value, out curError))
                    {
                        // A failed check on an empty value in a NotNull column is reported as
                        // NotFillNotNull rather than the type checker's own error; e.g. a NotNull
                        // column whose value is "" gives NotFillNotNull.
                        if (curValue.NotNull && curValue.Value.Length == 0) curError = ErrorDescript.ErrorTypes.NotFillNotNull;

                        errorList.Add(new ErrorDescript(s, curError));
                    }
                }
            }
        }

        /// <summary>
        /// Integer indexing reads the grid list, while string indexing reads the dictionary; the
        /// two stores are not linked.
        /// </summary>
        public  ColumValueFilterInfo this[int index]
        {
            get
            {
                return gridFilterValues[index];
            }
            set
            {
                gridFilterValues[index] = value;
            }
        }

        /// <summary>
        /// Counts the grid list only, not the dictionary entries.
        /// </summary>
        public int Count { get { return gridFilterValues.Count; } }
        
        public void Add(ColumValueFilterInfo v)
        {
            gridFilterValues.Add(v);
        }

        public void Clear()
        {
            gridFilterValues.Clear();
        }
        
        #endregion

        #region Свойства
        /// <summary>
        /// Returns the live dictionary, not a copy.
        /// </summary>
        public Dictionary<string,ColumValueFilterInfo> getSqlFilterValues
        {
            get
            {
                 return newRow;
            }
        }
        #endregion 
    }
}
