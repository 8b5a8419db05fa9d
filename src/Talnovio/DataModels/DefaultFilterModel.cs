/*
 * Builds an SQL WHERE fragment from the filter dictionary inherited from FilterModel. It writes
 * one condition for each entry that is not auto-filled, joins them with "and", and names each
 * parameter after its column key. Entries are taken in dictionary order, and each condition may be
 * prefixed with the entry's table alias. The DataView expression is always empty, and canUseFilter
 * reports whether the dictionary holds any entries at all.
 */
using System.Collections.Generic;
using System.Text;

namespace Talnovio.DataModels
{
    public class DefaultFilterModel : FilterModel
    {
        /*
              * Флаг показывает, что в запросе будут использоваться все поля указанные запросе.
              * Значение задается программистом
              */
        private bool useAllFields;

        public DefaultFilterModel(ref 
            Dictionary<string, ColumValueFilterInfo> newRow) 
            : base(ref newRow) 
        { 
        }

        protected DefaultFilterModel() :base()
        {
        } 
        /// <summary>
        /// Takes the other filter's dictionary object itself rather than a copy, so later changes
        /// made through either filter are seen by both; when that dictionary is null, newRow is
        /// left unset.
        /// </summary>
        public DefaultFilterModel(FilterModel fm) :base()
        {
            if (fm.getSqlFilterValues != null)
                newRow = fm.getSqlFilterValues;
        }
        public override string getExpressionForDataView()
        {
            return "";

        }
        public override string getExpressionForQuery()
        {
            System.Text.StringBuilder andExpression = new System.Text.StringBuilder();
            string aliaseTName;
            foreach (string s in newRow.Keys)
            {
                if (!newRow[s].IsAutoFill)
                {
                    aliaseTName = newRow[s].ALiaseTableName;

                    // With no alias the column gets a single leading space; otherwise "alias." is
                    // prefixed, e.g. alias "t" and key "SUM" give "t.SUM".
                    if (aliaseTName == null || aliaseTName.Length == 0)
                        aliaseTName = " ";
                    else
                        aliaseTName += ".";
                                        //Если уже задано несколько полей фильтра
                    if (andExpression.Length > 0) andExpression.Append(" and ");

                    // BETWEEN expands to two bounds whose parameters are named key+"beg" and
                    // key+"end", e.g. key "D" with alias "t" gives "t.D>=@Dbeg and t.D<=@Dend".
                    if (newRow[s].SqlOperation ==
                                         SqlOperations.BETWEEN)
                    {
                        andExpression.Append(aliaseTName + s +
                            sqlOperationToString(SqlOperations.GREATEOREQUAL) +
                            "@" + s + "beg");
                        andExpression.Append(" and ");
                        andExpression.Append(aliaseTName + s +
                            sqlOperationToString(SqlOperations.LESSOREQUAL)
                            + "@" + s + "end");

                    } else if (
                        newRow[s].SqlOperation ==
                                         SqlOperations.LIKE)
                    {
                        // Only the column is wrapped in upper(); the parameter is used as given,
                        // e.g. " upper(t.NAME) lIKE @NAME".
                        andExpression.Append(" upper(" + aliaseTName + s + ") "
                             + sqlOperationToString(newRow[s].SqlOperation) + " @" + s);
                    }
                    else if ( newRow[s].SqlOperation ==
                                     SqlOperations.ISNOTNULL ||
                        newRow[s].SqlOperation== 
                                     SqlOperations.ISNULL)
                    {
                        // Null tests take no parameter, e.g. key "X" with alias "t" gives "t.X IS
                        // NULL".
                        andExpression.Append(
                          aliaseTName + s + " " +
                          sqlOperationToString(newRow[s].SqlOperation));
                    }
                    else
                    {
                        // Every other operation gives column, operator and @key with no spaces,
                        // e.g. "t.SUM>=@SUM"; unknown operations fall back to "=".
                        andExpression.Append(aliaseTName + s +
                            sqlOperationToString(newRow[s].SqlOperation)
                            + "@" + s);
                    }
                }
            }
            return andExpression.ToString();
        }
        /// <summary>
        /// Counts every entry, auto-filled ones included, so a dictionary holding only auto-filled
        /// entries returns true even though getExpressionForQuery then returns an empty string.
        /// </summary>
        public override bool canUseFilter()
        {
            //В случае отсуствия условий может привести к результирующему запросу не ограниченному условиями. 
            //Для таких случаев этот флаг сбрасывается.
            return (newRow.Count > 0) ;
        }

        public override void useAllFieldsFromQueryInFilter(bool curValue)
        {
            useAllFields = curValue;
        } 
    }
}
