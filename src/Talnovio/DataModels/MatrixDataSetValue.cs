/*
 * Holds one cell of a report matrix: report id, table, row, column, column name, rule code and
 * text value. It also tracks whether that value was only filled in or later changed. The two
 * static methods write a value for one row and column of a report into a table, using the SQL text
 * from StoredReportsSqlTexts and DataModel.executeModifySql. setValueToDb manages its own
 * connection and transaction, while storeValueToDb works inside the caller's.
 */
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.DataModels
{
    public class MatrixDataSetValue
    {
        public enum ValueStates { AUTOFILL, CHANGED };
        protected FbConnection connection;
        protected ValueStates valueState;
        protected int countChange;
        protected string idRep;
        protected string tableName;
        protected string matrixValue;
        protected int row;
        protected int column;
        protected string columnName;
        protected string codeRule;
        protected string cellInfoId;

        public ValueStates ValueState
        {
            get
            {
                return valueState;
            }
        }
        public string IdReport
        {
            get { return idRep; }
        }
        public string TableName
        {
            get { return tableName; }
        }
        public string MatrixValue
        {
            get { return matrixValue; }
            // Only a differing value counts: the first such value sets AUTOFILL and every later
            // one sets CHANGED. E.g. the constructor stores "5" (AUTOFILL, countChange 1), setting
            // "7" gives CHANGED and countChange 2, and setting "7" again changes nothing. A null
            // first value equals the null field, so the state stays AUTOFILL and countChange stays
            // 0.
            set
            {
                if (matrixValue != value)
                {
                    matrixValue = value;
                    if (countChange > 0)
                    {
                        valueState = ValueStates.CHANGED;

                    }
                    else
                    {
                        valueState = ValueStates.AUTOFILL;
                    }
                    countChange++;
                }
            }
        }
        public string ColumnName
        {
            get { return columnName; }
        }
        public string CodeRule
        {
            get { return codeRule; }
        }
        public string CellInfoId
        {
            get { return cellInfoId; }
        }

        public MatrixDataSetValue(ref FbConnection con, string tableName, string idRep,
            int nr, int nc, string v, string columnName, string codeRule)
        {
            connection = con;
            this.tableName = tableName;
            this.idRep = idRep;
            row = nr;
            column = nc;
            // Going through the property makes the constructor's value the first counted change,
            // so a new cell starts as AUTOFILL with countChange 1.
            MatrixValue = v;
            this.columnName = columnName;
            this.codeRule = codeRule;
        }

        /// <summary>
        /// Opens the given connection, writes in a new transaction, and commits only when
        /// executeModifySql reports success; otherwise the connection is closed with nothing
        /// committed. ClearPool then drops the pooled connections for that connection string.
        /// </summary>
        public static void setValueToDb(string tableName,
             FbConnection connection, int i, int j, string idRep, string value)
        {
            string tableCell = StoredReportsSqlTexts.setValueToDbSqlText(tableName);

            ParamValues ps = new ParamValues();
            ParamValueInfo par1 = new ParamValueInfo("INTEGER", 0, idRep);
            ParamValueInfo par2 = new ParamValueInfo("VARCHAR", 30, value);
            // Row and column are sent as VARCHAR(30) text, and the report id as INTEGER.
            ParamValueInfo par3 = new ParamValueInfo("VARCHAR", 30, i.ToString());
            ParamValueInfo par4 = new ParamValueInfo("VARCHAR", 30, j.ToString());
            ps.Add("VAL", par2);
            ps.Add("REPID", par1);
            ps.Add("NROW", par3);
            ps.Add("NCOL", par4);
            connection.Open();
            FbTransaction tr = connection.BeginTransaction();
            if (DataModel.executeModifySql(ref connection, ref tr, tableCell.ToString(), ref ps))
            {
                tr.Commit();
            }
            connection.Close();
            FbConnection.ClearPool(connection);
        }

        /// <summary>
        /// Does the same write as setValueToDb but on the caller's connection and transaction, with
        /// no open, commit or close here, so the caller decides when to commit; it returns the
        /// executeModifySql result.
        /// </summary>
        internal static bool  storeValueToDb(string tableName,
            FbConnection connection, FbTransaction tr,
             int row, int column, string idRep, string value)
        {
            string tableCell = StoredReportsSqlTexts.setValueToDbSqlText(tableName);

            ParamValues ps = new ParamValues();
            ParamValueInfo par1 = new ParamValueInfo("INTEGER", 0, idRep);
            ParamValueInfo par2 = new ParamValueInfo("VARCHAR", 30, value);
            ParamValueInfo par3 = new ParamValueInfo("VARCHAR", 30, row.ToString());
            ParamValueInfo par4 = new ParamValueInfo("VARCHAR", 30, column.ToString());
            ps.Add("VAL", par2);
            ps.Add("REPID", par1);
            ps.Add("NROW", par3);
            ps.Add("NCOL", par4);
            if (DataModel.executeModifySql(ref connection, ref tr, tableCell.ToString(), ref ps))
            {
                return true;  
            }
            else
                return false;  
        }
    }
}
