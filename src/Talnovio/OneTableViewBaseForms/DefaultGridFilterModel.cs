using System.Globalization;
using System.Text;

using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    public class DefaultGridFilterModel : DefaultFilterModel
    {
        bool useAllFields = false;

        protected FilterModel sqlFilterModel;

        bool filtred = false;

        public bool Filtred
        {
            get { return this.filtred; }
            set { this.filtred = value; }
        }

        public DefaultGridFilterModel( FilterModel fm )
            : base( fm )
        {
            // The query filter is kept so that query-side calls are delegated to it, not answered
            // from the grid values.
            this.sqlFilterModel = fm; //for getExpressionForQuery()
            setGridFilterValues();

        }

        /// <summary>
        /// заполняет поле gridFilterValues значениями по умолчанию взятыми из фильтра запроса
        /// </summary>
        private void setGridFilterValues()
        {
            if ( sqlFilterModel != null )
            {
                // Each query condition seeds one grid filter entry with the same column name,
                // type, length and current value.
                foreach ( string curSqlFilterColName in sqlFilterModel.getKeys() )
                {
                    ColumValueFilterInfo FilterInfo =
                        new ColumValueFilterInfo( curSqlFilterColName,
                                                  sqlFilterModel[ curSqlFilterColName ].Type.Name,
                                                  sqlFilterModel[ curSqlFilterColName ].LengthValue );

                    FilterInfo.Value = sqlFilterModel[ curSqlFilterColName ].Value;
                    base.Add( FilterInfo );
                }
            }
        }

        /// <summary>
        /// возвращает выражения фильтра для where выражения 
        /// </summary>
        public override string getExpressionForQuery()
        {
            // Throws if the model was built with a null FilterModel, since sqlFilterModel is not
            // checked here.
            return this.sqlFilterModel.getExpressionForQuery();
        }

        public override bool canUseFilter()
        {
            return this.sqlFilterModel.canUseFilter();
        }

        /// <returns>фильтр для dataView</returns>
        public override string getExpressionForDataView()
        {
            // Builds a DataView RowFilter by joining one parenthesised clause per grid filter
            // entry. Entries with no value are skipped unless their operation is IsNull or
            // IsNotNull. An empty result means no grid filter applies.
            StringBuilder result = new StringBuilder();
            if ( isGridFilterApply() )
            {
                foreach ( ColumValueFilterInfo fi in this.gridFilterValues )
                {
                    if ( isFilterValuePresent( fi ) || ( fi.SqlOperation == SqlOperations.ISNULL || fi.SqlOperation == SqlOperations.ISNOTNULL ) )
                    {
                        if ( result.Length == 0 )
                        {
                            setFilterValueToColumn( ref result, fi );
                        }
                        else
                        {
                            // The logic operator of the current entry joins it to the clause
                            // before. The first emitted entry's operator is never written.
                            result.Append( FilterModel.logicOperationToString( fi.LogicOperation ) );
                            setFilterValueToColumn( ref result, fi );
                        }
                    }
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// проверяет наличие фильтра в выоре модели представления
        /// </summary>
        /// <returns>true - если фильт применен</returns>
        public override bool isFilterApply()
        {
            // A filter counts as applied when the row filter is non-empty or Filtred was set. With
            // Filtred true, this returns true even when the expression is empty.
            return ( !string.IsNullOrEmpty( getExpressionForDataView() ) || this.Filtred );
        }


        /// <summary>
        /// проверяет наличие значения в value структуры ColumValueFilterInfo 
        /// </summary>
        /// <param name="fi">структура типа ColumValueFilterInfo</param>
        private static bool isFilterValuePresent( ColumValueFilterInfo fi )
        {
            return ( fi.Value != null && fi.Value.Length > 0 );
        }

        /// <summary>
        /// проверка 
        /// </summary>
        private bool isGridFilterApply()
        {
            return ( this.gridFilterValues != null && this.gridFilterValues.Count > 0 );
        }

        /// <summary>
        /// добавляет в результат (result) критерий фильтра состоящий из (столбец - оператор - значение)
        /// </summary>
        private void setFilterValueToColumn( ref StringBuilder result, ColumValueFilterInfo fi )
        {
            result.Append( "(" );

            addColumnName( ref result, fi );

            SqlOperations sqlop = setSqlOperation( fi );

            // A column whose type name is not VARCHAR, DATE, INTEGER or DOUBLE gets a clause that
            // matches every row. Type names are compared in upper case.
            if ( isStringTypeColumn( fi ) )
            {
                addSqlOperationToStringTypeColumn( ref result, fi, sqlop );
            }
            else if ( isDateTimeTypeColumn( fi ) )
            {
                addSqlOperationToDateTimeTypeColumn( ref result, fi, sqlop );
            }
            else if ( isIntOrDoubleTypeColumn( fi ) )
            {
                addSqlOperationToIntOrDoubleTypeColumn( ref result, fi, sqlop );
            }
            else
            {
                addMatchAllRows( ref result, fi );
            }
            result.Append( ")" );

        }

        private void addSqlOperationToIntOrDoubleTypeColumn( ref StringBuilder result, ColumValueFilterInfo fi, SqlOperations sqlop )
        {
            // LIKE, or a value that is not a number, is dropped for numeric columns, leaving a
            // clause that matches every row. A number is read as typed (current culture, as the
            // filter form checks it) and appended unquoted in the invariant form, e.g. "1,5" as 1.5.
            decimal curValue;
            if ( sqlop == SqlOperations.ISNULL || sqlop == SqlOperations.ISNOTNULL )
            {
                result.Append( " " + FilterModel.sqlOperationToString( sqlop ) + " " );
            }
            else if ( sqlop != SqlOperations.LIKE && decimal.TryParse( fi.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out curValue ) )
            {
                result.Append( " " + FilterModel.sqlOperationToString( sqlop ) + " " );
                result.Append( curValue.ToString( CultureInfo.InvariantCulture ) );
            }
            else
            {
                addMatchAllRows( ref result, fi );
            }
        }

        private static void addMatchAllRows( ref StringBuilder result, ColumValueFilterInfo fi )
        {
            result.Append( " IS NULL OR " + fi.ColumName + " IS NOT NULL " );
        }

        private static string quoteValue( string value )
        {
            return " '" + ( value ?? string.Empty ).Replace( "'", "''" ) + "' ";
        }

        private bool isIntOrDoubleTypeColumn( ColumValueFilterInfo fi )
        {
            return ( fi.Type.Name.ToUpper() == "INTEGER" || fi.Type.Name.ToUpper() == "DOUBLE" );

        }

        private bool isStringTypeColumn( ColumValueFilterInfo fi )
        {
            return ( fi.Type.Name.ToUpper() == "VARCHAR" || fi.Type.Name.ToUpper() == "VARCHAR" );
        }

        private void addSqlOperationToDateTimeTypeColumn( ref StringBuilder result, ColumValueFilterInfo fi, SqlOperations sqlop )
        {
            System.DateTime curDate;

            // A LIKE on a date column is written as a range covering that whole day when the
            // value parses as a date. Otherwise the clause matches every row, as for a LIKE on a
            // numeric column.
            if ( sqlop == SqlOperations.LIKE )
            {
                if ( System.DateTime.TryParse( fi.Value, out curDate ) )
                {
                    result.Append( " >= #" + curDate.Date.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) + "# AND " + fi.ColumName
                                   + " < #" + curDate.Date.AddDays( 1 ).ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) + "# " );
                }
                else
                {
                    addMatchAllRows( ref result, fi );
                }
            }
            else if ( sqlop != SqlOperations.ISNULL && sqlop != SqlOperations.ISNOTNULL )
            {
                result.Append( " " + FilterModel.sqlOperationToString( sqlop ) + " " );
                result.Append( " '" + fi.Value + "' " );
            }
            else
            {
                result.Append( " " + FilterModel.sqlOperationToString( sqlop ) + " " );
            }


        }

        private static void addSqlOperationToStringTypeColumn( ref StringBuilder result, ColumValueFilterInfo fi, SqlOperations sqlop )
        {
            result.Append( " " + FilterModel.sqlOperationToString( sqlop ) + " " );

            if ( sqlop != SqlOperations.ISNULL && sqlop != SqlOperations.ISNOTNULL )
            {
                if ( sqlop == SqlOperations.LIKE ) result.Append( quoteValue( fi.Value ) );
                else if ( fi.Type.Name.ToUpper() == "VARCHAR" || fi.Type.Name.ToUpper() == "VARCHAR" )
                    result.Append( quoteValue( fi.Value ) );
                else  result.Append( fi.Value );
            }
            else
            {
                if ( sqlop == SqlOperations.ISNULL )
                {
                    // For text columns, an IsNull check also matches a value of a single space.
                    result.Append( " or " + fi.ColumName + "= ' ' " );
                }
                if ( sqlop == SqlOperations.ISNOTNULL )
                {
                    // For text columns, an IsNotNull check also excludes values of a single
                    // space.
                    result.Append( " and " + fi.ColumName + "<> ' ' " );
                }

            }
        }


        /// <summary>
        /// проверяет является ли тип колонки датой или временем
        /// </summary>
        private static bool isDateTimeTypeColumn( ColumValueFilterInfo fi )
        {
            return ( fi.Type.Name.ToUpper() == "DATE" );

        }

        /// <summary>
        /// если фильтр состоит из условий запроса и поле фильтра имеет IsAutoFill = false - то 
        /// устанавливается SqlOperation тот же что и в условии запроса 
        /// </summary>
        private SqlOperations setSqlOperation( ColumValueFilterInfo fi )
        {
            SqlOperations result;
            // When the query text defines filter values and this column's entry has IsAutoFill
            // false, the query's operation overrides the one chosen in the grid. This lookup
            // assumes the column exists in getSqlFilterValues.
            if ( isFilterFromSqlText() && !getSqlFilterValues[ fi.ColumName ].IsAutoFill )
            {
                result = getSqlFilterValues[ fi.ColumName ].SqlOperation;
            }
            else
            {
                result = fi.SqlOperation;
            }
            return result;
        }

        private static void addColumnName( ref StringBuilder result, ColumValueFilterInfo fi )
        {
            result.Append( fi.ColumName );
        }

        private bool isFilterFromSqlText()
        {
            return ( getSqlFilterValues != null && getSqlFilterValues.Count > 0 );
        }

        public override void useAllFieldsFromQueryInFilter( bool curValue )
        {
            this.useAllFields = curValue;
        }
    }
}
