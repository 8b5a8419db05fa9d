/*
 * Holds the SQL texts and column descriptions for one table and assembles the final select
 * statement from them. Subclasses fill the text fields and sqlFieldsInfoArray, and
 * createFieldsInfo is left abstract for that. getSelectSql has three outcomes: it returns a text
 * pinned through setSelectSql; or it joins a base select with its stored where and order parts and
 * the filter model's query expression; or, when no such parts are stored, it appends the filter
 * and moves an ORDER BY found inside the base text behind it. The filter model is created lazily
 * from sqlFieldsInfoArray, so it lists columns only if that array is filled before
 * getCurrentFilterModel first runs. Static lookups map between column names and display captions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.ProgressBar;
using Talnovio.ManagerConnection;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Abstract class for SQL text
    /// </summary>
    public abstract class SqlTxts
    {
        #region Члены

        /// <summary>
        /// Column descriptions read by the caption lookups and by createEmptyFilterModel; null
        /// until a subclass fills it.
        /// </summary>
        public SqlFieldInfo[] sqlFieldsInfoArray;

        /// <summary>
        /// Once true, getSelectSql returns selectTxt as it stands, skipping where, order and filter
        /// assembly; within this class only setSelectSql sets it.
        /// </summary>
        public bool selectSqlTextAllreadyCreated;

        /// <summary>
        /// Base select used when getSelectSql is called with isSelectWitoutId true.
        /// </summary>
        protected string selectTxt;

        /// <summary>
        /// Contain string for use in not empty string contain 'where ' first word
        /// </summary>
        protected string whereExpressionForSelectTxt;

        /// <summary>
        /// Contain string for use in not empty string contain 'order by ' first word
        /// </summary>
        protected string orderExpressionForSelectTxt;

        /// <summary>
        /// Base select used when getSelectSql is called with isSelectWitoutId false.
        /// </summary>
        protected string selectTxtWithId;

        /// <summary>
        /// Contain string for use in not empty string contain 'where ' first word
        /// </summary>
        protected string whereExpressionForSelectTxtWithId;

        /// <summary>
        /// Contain string for use in not empty string contain 'order by ' first word
        /// </summary>
        protected string orderExpressionForSelectTxtWithId;

        /// <summary>
        /// These statement texts are returned unchanged by their getters; no filter or ordering is
        /// ever added to them.
        /// </summary>
        protected string insertTxt;

        protected string deleteTxt;

        protected string updateTxt;

        protected string idTxt;

        protected string selectModifyRecFromLogTxt;

        /// <summary>
        /// Compared with LETTERS to choose between AND and WHERE and to add the default ordering.
        /// </summary>
        protected string nameTable;

        #endregion Члены

        #region Разное

        /// <summary>
        /// newVersion and versionBeforePart call this directly with no null check, so it must be
        /// set before getSelectSql builds a text.
        /// </summary>
        protected DataModels.FilterModel filterModel;

        #endregion Разное

        protected SqlTxts() { }

        public string SelectSqlText
        {
            get { return selectTxt; }
        }

        /// <summary>
        /// The only stored part with a setter; a non-empty value sends later getSelectSql calls
        /// through newVersion.
        /// </summary>
        public string WhereForSelectSqlText
        {
            get { return whereExpressionForSelectTxt; }

            set { whereExpressionForSelectTxt = value; }
        }

        public string OrderForSelectSqlText
        {
            get { return orderExpressionForSelectTxt; }
        }

        public string SelectSqlTextWithId
        {
            get { return selectTxtWithId; }
        }

        public string WhereForSelectWithIdSqlText
        {
            get { return whereExpressionForSelectTxtWithId; }
        }

        public string OrderForSelectWithIdSqlText
        {
            get { return orderExpressionForSelectTxtWithId; }
        }

        /// <summary>
        /// Subclasses fill sqlFieldsInfoArray here.
        /// </summary>
        public abstract void createFieldsInfo();

        /// <summary>
        /// Find name of Firebird database column by visible caption
        /// </summary>
        /// <param name="sqlFieldsInfoArray">Reference for field with discription of table structure</param>
        /// <param name="caption">Visible Caption</param>
        /// <param name="size">length of datafield</param>
        /// <param name="type">type of datafield</param>
        /// <returns>Name of Firebird database column</returns>
        public static string findNameForCaption(ref SqlFieldInfo[] sqlFieldsInfoArray, string caption, out int size, out FbDbType type)
        {
            // On a null array or no matching caption, the outputs stay size 0 and VarChar and the
            // name is null.
            size = 0;
            type = FbDbType.VarChar;
            string result = null;
            if (sqlFieldsInfoArray != null)
            {
                foreach (SqlFieldInfo sf in sqlFieldsInfoArray)
                {
                    // Exact, case-sensitive comparison; the first matching field wins.
                    if (sf.columnDisplayInfo.caption == caption)
                    {
                        size = sf.size;
                        type = sf.type;
                        return sf.name;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Find visible caption of Firebird database column by column name
        /// </summary>
        /// <param name="sqlFieldsInfoArray">Reference for field with discription of table structure</param>
        /// <param name="name">Name of datafield in Firebird database</param>
        /// <param name="size">length of datafield</param>
        /// <param name="type">type of datafield</param>
        /// <returns>Visible Caption</returns>
        public static string findCaptionForName(ref SqlFieldInfo[] sqlFieldsInfoArray, string name, out int size, out FbDbType type)
        {
            size = 0;
            type = FbDbType.VarChar;
            if (sqlFieldsInfoArray != null)
            {
                foreach (SqlFieldInfo sf in sqlFieldsInfoArray)
                {
                    if (sf.name == name)
                    {
                        size = sf.size;
                        type = sf.type;
                        return sf.columnDisplayInfo.caption;
                    }
                }
            }
            // Unlike findNameForCaption, a miss gives an empty string rather than null.
            return "";
        }

        public virtual DataModels.FilterModel getCurrentFilterModel()
        {
            // Created on first use and kept afterwards; later calls return the same instance.
            if (filterModel == null)
            {
                filterModel = createEmptyFilterModel();
            }
            return filterModel;
        }

        public void setFilterModel(DataModels.FilterModel filterModel)
        {
            // A null argument is ignored and the current model stays.
            if (filterModel != null)
                this.filterModel = filterModel;
        }

        public DataModels.FilterModel createEmptyFilterModel()
        {
            Dictionary<string, DataModels.ColumValueFilterInfo> colums = new Dictionary<string, DataModels.ColumValueFilterInfo>();
            DataModels.FilterModel fm = new DataModels.DefaultFilterModel(ref colums);
            if (sqlFieldsInfoArray != null)
            {
                foreach (SqlFieldInfo sf in sqlFieldsInfoArray)
                {
                    // Each column is keyed by its name; the type is passed as the FbDbType enum
                    // name, for example Integer or VarChar.
                    fm.Add(sf.name, new DataModels.ColumValueFilterInfo(sf.name, sf.type.ToString(), sf.size));
                }
            }
            return fm;
        }

        public string getSelectSqlWithId()
        {
            return selectTxtWithId;
        }

        /// <summary>
        /// Pins the text: afterwards getSelectSql ignores where, order, filter and the
        /// isSelectWitoutId flag.
        /// </summary>
        public void setSelectSql(string sqlText)
        {
            selectTxt = sqlText;
            selectSqlTextAllreadyCreated = true;
        }

        /// <summary>
        /// The where and order checks look at both variants, so a part stored for either variant
        /// routes both variants to newVersion.
        /// </summary>
        public string getSelectSql(bool isSelectWitoutId)
        {
            if (selectSqlTextAllreadyCreated == true)
                return selectTxt;
            else
                if (isWhereExpressionPresent() == true || isOrderExpressionPresent() == true)
                return newVersion(isSelectWitoutId);
            else
                return versionBeforePart(isSelectWitoutId);
        }

        public bool isWhereExpressionPresent()
        {
            // True if either variant has a where part.
            return !string.IsNullOrEmpty(whereExpressionForSelectTxt) || !string.IsNullOrEmpty(whereExpressionForSelectTxtWithId) ? true : false;
        }

        public bool isOrderExpressionPresent()
        {
            return !string.IsNullOrEmpty(orderExpressionForSelectTxt) || !string.IsNullOrEmpty(orderExpressionForSelectTxtWithId) ? true : false;
        }

        private string newVersion(bool isSelectWitoutId)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Fetched once up front, even if canUseFilter later turns out false.
            string filterExpression = filterModel.getExpressionForQuery();
            if (isSelectWitoutId)
            {
                result.Append(selectTxt + " ");
                if (!string.IsNullOrEmpty(whereExpressionForSelectTxt))
                {
                    // Example: select "select * from T", where "A=1", filter "B=2", order "C"
                    // gives "select * from T  where A=1 and(B=2) order by C".
                    result.Append(" where " + whereExpressionForSelectTxt);
                    if (filterModel.canUseFilter())
                    {
                        if (filterExpression.Length > 0)
                        {
                            result.Append(" and("+filterExpression+")");
                        }
                    }
                }
                else
                {
                    if (filterModel.canUseFilter())
                    {
                        if (filterExpression.Length > 0)
                        {
                            // With no stored where part, the filter alone becomes the where
                            // clause.
                            result.Append(" where " + filterExpression);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(orderExpressionForSelectTxt))
                {
                    result.Append(" order by " + orderExpressionForSelectTxt);
                }
            }
            else
            {
                // Appended without the trailing space used for selectTxt; the where and order
                // parts bring their own leading space.
                result.Append(selectTxtWithId);
                if (!string.IsNullOrEmpty(whereExpressionForSelectTxtWithId))
                {
                    result.Append(" where " + whereExpressionForSelectTxtWithId);
                    if (filterModel.canUseFilter())
                    {
                        if (filterExpression.Length > 0)
                        {
                            result.Append(" and(" + filterExpression + ")");
                        }
                    }
                }
                else
                {
                    if (filterModel.canUseFilter())
                    {
                        if (filterExpression.Length > 0)
                        {
                            result.Append(" where " + filterExpression);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(orderExpressionForSelectTxtWithId))
                {
                    result.Append(" order by " + orderExpressionForSelectTxtWithId);
                }
            }

            return result.ToString();
        }

        private string versionBeforePart(bool isSelectWitoutId)
        {
            StringBuilder result = new StringBuilder();
            // For the id variant this stays empty, so a non-empty filter is appended directly
            // after selectTxtWithId with no keyword or separator.
            string expressionWord = "";
            if (isSelectWitoutId)
            {
                result.Append(selectTxt);
                if (filterModel.canUseFilter())
                {
                    // For LETTERS the base select counts as already constrained, so the filter is
                    // joined with AND and its parenthesis is closed at the append below.
                    if (constrainAllReadyPresent())
                        expressionWord = " AND (";
                    else
                        expressionWord = " WHERE ";
                }
            }
            else
            {
                result.Append(selectTxtWithId);
            }
            if (filterModel.canUseFilter())
            {
                string filterExpression = filterModel.getExpressionForQuery();
                if (filterExpression.Length > 0)
                {
                    result.Append(expressionWord);
                    if (expressionWord == " AND (")
                        result.Append(filterExpression + ")");
                    else
                        result.Append(filterExpression);
                }
            }
            // The filter went onto the end, possibly after an ORDER BY inside the base select; the
            // call below moves that clause behind it.
            return setUpOrderByIfExists(result);
        }


        private bool constrainAllReadyPresent()
        {
            bool result = false;
            // Only a table named exactly LETTERS counts as already constrained.
            result = nameTable == "LETTERS" ? true : false;
            return result;
        }


        private void tst()
        {
            throw new Exception("Error in public string getSelectSql(bool isSelectWitoutId):The method or operation is not implemented.");
        }


        /// <summary>
        /// Example: "select * from T ORDER BY X WHERE F=1" has "ORDER BY X " cut out and put back
        /// at the end, giving "select * from T  WHERE F=1 ORDER BY X ". Only the first ORDER BY and
        /// the first WHERE after it are used.
        /// </summary>
        private string setUpOrderByIfExists(StringBuilder result)
        {
            string result1;
            string upperSql = result.ToString().ToUpper();
            string orderBy = "ORDER BY";
            string wherePart = "WHERE";
            if (upperSql.Contains(orderBy))
            {
                int indexOrderBy = upperSql.IndexOf(orderBy);
                // This is -1 when no WHERE follows the ORDER BY, and the text is then returned
                // unchanged.
                int indexWherePart = upperSql.IndexOf(wherePart, indexOrderBy);
                if (indexOrderBy > 0 && indexWherePart > 0)
                {
                    // The array holds exactly the copied order part.
                    char[] arrayOrderBy = new char[indexWherePart - indexOrderBy];
                    result.CopyTo(indexOrderBy, arrayOrderBy, 0, indexWherePart - indexOrderBy);
                    StringBuilder orderByPart = new StringBuilder();
                    orderByPart.Append(arrayOrderBy);
                    result.Remove(indexOrderBy, indexWherePart - indexOrderBy);
                    result.Insert(indexOrderBy, " ");
                    result.Append(" ");
                    result.Append(orderByPart.ToString());
                }
            }
            else
                if (constrainAllReadyPresent())
            {
                // Used only when the text has no ORDER BY at all; tables other than LETTERS stay
                // unordered.
                result.Append(" ORDER BY LET.DATEIN,LET.NLETTERS");
            }
            result1 = result.ToString();
            return result1;
        }

        public string getSelectModifyRecFromLogTxt()
        {
            return selectModifyRecFromLogTxt;
        }

        public string getIdSql()
        {
            return idTxt;
        }

        public string getInsertSql()
        {
            return insertTxt;
        }

        public string getDeleteSql()
        {
            return deleteTxt;
        }

        public string getUpdateSql()
        {
            return updateTxt;
        }
    }
}
