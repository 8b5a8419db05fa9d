using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

using FirebirdSql.Data.FirebirdClient;

using Talnovio.ProgressBar;
using Talnovio.ManagerConnection;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Default class for SQL texts
    /// </summary>
    public class DefaultSqlTxts : SqlTxts
    {
        #region Члены

        /// <summary>
        /// Supplies a new connection for every query; each helper closes it when it is done.
        /// </summary>
        protected ManagerConnectionSystem managerConnect;

        #endregion Члены

        #region Конструкторы и иниализаторы

        public DefaultSqlTxts()
        {
            filterModel = getCurrentFilterModel();
        }

        /// <summary>
        /// Reads the stored SQL texts for this table from QUERYFORSQLTXTS, matched
        /// case-insensitively on TABLENAME.
        /// </summary>
        public DefaultSqlTxts(ManagerConnectionSystem mcs, string nameTable)
        {
            managerConnect = mcs;
            this.nameTable = nameTable;
            getSqlTxts(this.nameTable, "TABLENAME", "TABLENAME", out selectTxt, out deleteTxt, out insertTxt, out updateTxt, out selectModifyRecFromLogTxt, out idTxt, out selectTxtWithId);
            // Must follow getSqlTxts; sqlFieldsInfoArray is still null, so the filter model starts
            // empty.
            filterModel = getCurrentFilterModel();
        }

        #endregion Конструкторы и иниализаторы

        #region Методы

        #region types parsing and transforms

        /// <summary>
        /// Create different SQL strings for using in select, insert, update, delete operations
        /// </summary>
        /// <param name="tableName">Table name for that this methos is calling</param>
        /// <param name="nameFieldForWhere">Value which compare to value in field for SQL string create  ,usually table name</param>
        /// <param name="nameFieldForParametr">Name of paramer for SQL string create ,usually table name</param>
        /// <param name="selectTxt">Select SQL string</param>
        /// <param name="deleteTxt">Delete SQL string</param>
        /// <param name="insertTxt">Insert SQL string</param>
        /// <param name="updateTxt">Update SQL string</param>
        ///<param name="selectModifyRecFromLogTxt">Select modify rows from table logs for synchroizations</param>
        private void getSqlTxts(string tableName, string nameFieldForWhere, string nameFieldForParametr, out string selectTxt, out string deleteTxt, out string insertTxt, out string updateTxt, out string selectModifyRecFromLogTxt, out string idTxt, out string selectTxtWithId)
        {
            FbCommand fc = null;
            FbDataReader rf = null;
            // All outputs start empty, so a table with no QUERYFORSQLTXTS row gets empty texts.
            selectTxt = ""; deleteTxt = ""; insertTxt = ""; updateTxt = ""; idTxt = ""; selectModifyRecFromLogTxt = ""; selectTxtWithId = "";

            try
            {
                fc = configCommandForReader(managerConnect, getSqlTxtForSelectRecords("QUERYFORSQLTXTS", nameFieldForWhere, nameFieldForParametr, false), nameFieldForParametr, tableName);
                rf = fc.ExecuteReader();
                // If several rows match, the last one read wins.
                while (rf.Read())
                {
                    selectTxt = getValue(rf, "SELECTTXT", "");
                    whereExpressionForSelectTxt = getValue(rf, "SELECTTXTWHERE", "");
                    orderExpressionForSelectTxt = getValue(rf, "SELECTTXTORDER", "");
                    deleteTxt = getValue(rf, "DELETETXT", "");
                    insertTxt = getValue(rf, "INSERTTXT", "");
                    updateTxt = getValue(rf, "UPDATETXT", "");
                    idTxt = getValue(rf, "IDTXT", "");
                    selectModifyRecFromLogTxt = getValue(rf, "SELECTMODIFYRECFROMLOGTXT", "");
                    selectTxtWithId = getValue(rf, "SELECTTXTWITHID", "");
                    whereExpressionForSelectTxtWithId = getValue(rf, "SELECTTXTWITHIDWHERE", "");
                    orderExpressionForSelectTxtWithId = getValue(rf, "SELECTTXTWITHIDORDER", "");
                }
            }
            finally
            {
                // If the command fails before the reader exists, rf is null and Close throws,
                // hiding the first error.
                rf.Close();
                fc.Connection.Close();
            }
        }

        /// <summary>
        /// Configure command for select query to reader
        /// </summary>
        /// <param name="managerConnect">Connection manager</param>
        /// <param name="sqltxt">SQL txt</param>
        /// <param name="nameParametr">Name of replace parametr</param>
        /// <param name="valueParametr">Value of replace parametr</param>
        /// <returns>Configured command</returns>
        static public FbCommand configCommandForReader(ManagerConnectionSystem managerConnect, string sqltxt, string nameParametr, string valueParametr)
        {
            FbCommand result = new FbCommand();
            ArrayList workerVariables = null;
            // A new connection per command; the caller must close command.Connection, which ends
            // the open transaction as well.
            result.Connection = managerConnect.getNewConnection(ref workerVariables);
            result.Connection.Open();
            result.Transaction = result.Connection.BeginTransaction();
            result.CommandText = sqltxt;
            // The parameter name is "@" plus the given name and must match the placeholder built
            // in the SQL text.
            FbParameter fbp = result.Parameters.Add(new FbParameter("@" + nameParametr, FbDbType.VarChar));
            fbp.Value = valueParametr;
            return result;
        }

        /// <summary>
        /// Create different SQL strings for select count record
        /// </summary>
        /// <param name="tableName">Table name for that this methos is calling</param>
        /// <param name="nameFieldForWhere">Value which compare to value in field for SQL string create  ,usually table name</param>
        /// <param name="nameFieldForParametr">Name of paramer for SQL string create ,usually table name</param>
        /// <param name="isFillArrayLinks">Parametr present is used component not empty link</param>
        /// <returns>SQL string</returns>
        static public string getSqlTxtForSelectCountRecordInSelect(string tableName, string nameFieldForWhere, string nameFieldForParametr, bool isFillArrayLinks)
        {
            // Match is case-insensitive by upper() on both sides; table and field names are
            // spliced in, only the value is a parameter.
            string result = "select count(*) from " + tableName + " sq where upper(sq." + nameFieldForWhere + ")=upper(@" + nameFieldForParametr + ") ";
            if (isFillArrayLinks)
            {
                result = result + " and sq.component is not null";
            }
            return result;
        }

        /// <summary>
        /// Create different SQL strings for select all row in table
        /// </summary>
        /// <param name="tableName">Table name for that this methos is calling</param>
        /// <param name="nameFieldForWhere">Value which compare to value in field for SQL string create  ,usually table name</param>
        /// <param name="nameFieldForParametr">Name of paramer for SQL string create ,usually table name</param>
        /// <param name="isFillArrayLinks">Parametr present is used component not empty link</param>
        /// <returns>SQL string</returns>
        static public string getSqlTxtForSelectRecords(string tableName, string nameFieldForWhere, string nameFieldForParametr, bool isFillArrayLinks)
        {
            string result = "select sq.* from " + tableName + " sq where upper(sq." + nameFieldForWhere + ")=upper(@" + nameFieldForParametr + ") ";
            if (isFillArrayLinks)
            {
                result = result + " and sq.component is not null ";
            }
            // Field descriptions come back in indexfield order, which fixes the array order in
            // createFieldsInfo.
            if (tableName.Contains("SQLFIELDSINFOARRAY"))
                result = result + " order by sq.indexfield ";
            return result;
        }

        /// <summary>
        /// Count records in table
        /// </summary>
        /// <param name="managerConnect">Connection manager</param>
        /// <param name="tableName">Table name for check</param>
        /// <param name="nameFieldForWhere">Name of field  to compare for count records</param>
        /// <param name="valueParametr">Value which compare to value in field for</param>
        /// <param name="isFillArrayLinks">Parametr present is used component not empty link</param>
        /// <returns>Count records in table, if return 0 problem in count</returns>
        static public int getCountRecordInSelect(ManagerConnectionSystem managerConnect, string tableName, string nameFieldForWhere, string valueParametr, bool isFillArrayLinks)
        {
            FbCommand command = null;
            try
            {
                // The field name is also the parameter name, so the placeholder and the bound
                // parameter agree.
                command = configCommandForReader(managerConnect, getSqlTxtForSelectCountRecordInSelect(tableName, nameFieldForWhere, nameFieldForWhere, isFillArrayLinks), nameFieldForWhere, valueParametr);
                if (command != null)
                {
                    // Firebird 3 returns count(*) as BIGINT (Int64).
                    return Convert.ToInt32(command.ExecuteScalar());
                }
                else
                    return 0;
            }
            catch (Exception)
            {
                // Any failure, such as a connection error, reads as zero rows, so callers cannot
                // tell it from an empty table.
                return 0;
            }
            finally
            {
                if (command != null)
                    command.Connection.Close();
                else
                    FbConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// Method for easy getting values from data reader
        /// </summary>
        /// <param name="dr">Datareader</param>
        /// <param name="fieldName">Name of reading field</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Getting value or default value if field in dara reader string is null</returns>
        public static string getValue(FbDataReader dr, string fieldName, string defaultValue)
        {
            // Null (DBNull) and empty values both give the default; field names are upper-cased to
            // match Firebird columns.
            if (dr[fieldName.ToUpper()].ToString().Length == 0)
                return defaultValue;
            else
                return dr[fieldName.ToUpper()].ToString();
        }

        /// <summary>
        /// Method fo converting type code to name type.
        /// </summary>
        /// <param name="code">Code of type in Firebird database</param>
        /// <returns>Type name as string value</returns>
        public static string getNameTypeFromCode(string code)
        {
            // Unknown codes map to VARCHAR, like the listed code "37".
            switch (code)
            {
                case MyTypes.INTEGERCODE:
                    return "INTEGER";
                case MyTypes.DATECODE:
                    return "DATE";
                case MyTypes.VARCHARCODE:
                    return "VARCHAR";
                case MyTypes.DOUBLECODE:
                    return "DOUBLE";
                default:
                    return "VARCHAR";
            }
        }

        /// <summary>
        /// Method fo converting type from string
        /// </summary>
        /// <param name="typeName">Type name obtained from database</param>
        /// <returns>Type as FbDbType object</returns>
        public static FbDbType getTypeFromString(string typeName)
        {
            // Case-insensitive; unknown names map to VarChar.
            string upperTypeName = typeName.ToUpper();
            switch (upperTypeName)
            {
                case "INTEGER":
                    return FbDbType.Integer;
                case "VARCHAR":
                    return FbDbType.VarChar;
                case "DOUBLE":
                    return FbDbType.Double;
                case "DATE":
                    return FbDbType.Date;
                case "BINARY":
                    return FbDbType.Binary;
                default:
                    return FbDbType.VarChar;
            }
        }

        /// <summary>
        /// -1 means the column has no id; an empty array is returned without querying.
        /// </summary>
        protected CellDisplayInfo[] getDisplayInfoArray(int IdSqlFieldsInfoArray)
        {
            if (IdSqlFieldsInfoArray == -1)
                return new CellDisplayInfo[0];

            int count = getCountRecordInSelect(managerConnect, "DISPLAYINFOARRAY", "ID_SQLFIELDSINFOARRAY", IdSqlFieldsInfoArray.ToString(), false);
            if (count > 0)
            {
                CellDisplayInfo[] result = new CellDisplayInfo[count];
                // The count query sized the array; if rows were added between the two queries,
                // result[count] goes out of range.
                count = 0;

                FbCommand fc = null;
                FbDataReader rf = null;

                try
                {
                    fc = configCommandForReader(managerConnect, getSqlTxtForSelectRecords("DISPLAYINFOARRAY", "ID_SQLFIELDSINFOARRAY", "ID_SQLFIELDSINFOARRAY", false), "ID_SQLFIELDSINFOARRAY", IdSqlFieldsInfoArray.ToString());
                    rf = fc.ExecuteReader();
                    while (rf.Read())
                    {
                        result[count].DbValue = getValue(rf, "DBVALUE", "");
                        result[count].DisplayGridValue = getValue(rf, "DISPLAYGRIDVALUE", "");
                        // A missing colour defaults to "White"; text that is not a valid HTML
                        // colour makes FromHtml throw.
                        result[count].DisplayValueFonColor = ColorTranslator.FromHtml(getValue(rf, "DISPLAYVALUEFONCOLOR", "White"));
                        count++;
                    }
                    return result;
                }
                finally
                {
                    rf.Close();
                    fc.Connection.Close();
                }
            }
            return new CellDisplayInfo[0];
        }

        /// <summary>
        /// Create fields info for forms and grids
        /// </summary>
        public override void createFieldsInfo()
        {
            // The row count sizes the array before reading, so the count and the select must match
            // the same rows.
            int count = getCountRecordInSelect(managerConnect, "SQLFIELDSINFOARRAY", "TABLENAME", nameTable, false);
            if (count > 0)
            {
                sqlFieldsInfoArray = new SqlFieldInfo[count];
                count = 0;

                FbCommand fc = null;
                FbDataReader rf = null;

                try
                {
                    fc = configCommandForReader(managerConnect, getSqlTxtForSelectRecords("SQLFIELDSINFOARRAY", "TABLENAME", "TABLENAME", false), "TABLENAME", nameTable);
                    rf = fc.ExecuteReader();
                    while (rf.Read())
                    {
                        sqlFieldsInfoArray[count].idSqlFieldsInfoArrayFromDb = getValue(rf, "ID_SQLFIELDSINFOARRAY", "");
                        sqlFieldsInfoArray[count].name = getValue(rf, "NAME", "");
                        sqlFieldsInfoArray[count].type = getTypeFromString(getValue(rf, "TYPEFIELD", ""));
                        // int.Parse throws on text that is not a number, which stops the whole
                        // load.
                        sqlFieldsInfoArray[count].size = int.Parse(getValue(rf, "SIZEFIELD", "0"));
                        // Any value other than "0" counts as true; null also reads as "0", so
                        // false.
                        if (getValue(rf, "USEINREPORT", "0") == "0")
                            sqlFieldsInfoArray[count].useInReport = false;
                        else
                            sqlFieldsInfoArray[count].useInReport = true;
                        if (getValue(rf, "USEINPRINT", "0") == "0")
                            sqlFieldsInfoArray[count].useInPrint = false;
                        else
                            sqlFieldsInfoArray[count].useInPrint = true;
                        sqlFieldsInfoArray[count].maskOperations = getValue(rf, "MASKOPERATIONS", "");
                        // One extra count query and one read per column, each on its own
                        // connection.
                        sqlFieldsInfoArray[count].DisplayInfoArray = getDisplayInfoArray(int.Parse(getValue(rf, "ID_SQLFIELDSINFOARRAY", "-1")));

                        //column information
                        sqlFieldsInfoArray[count].columnDisplayInfo.caption = getValue(rf, "CAPTION", "");
                        if (getValue(rf, "VISIBLE", "0") == "0")
                            sqlFieldsInfoArray[count].columnDisplayInfo.visible = false;
                        else
                            sqlFieldsInfoArray[count].columnDisplayInfo.visible = true;
                        sqlFieldsInfoArray[count].columnDisplayInfo.index = int.Parse(getValue(rf, "INDEXFIELD", "0"));
                        sqlFieldsInfoArray[count].columnDisplayInfo.width = int.Parse(getValue(rf, "WIDTH", "0"));

                        //input info
                        if (getValue(rf, "NOTNULL", "0") == "0")
                            sqlFieldsInfoArray[count].inputFieldInfo.notnull = false;
                        else
                            sqlFieldsInfoArray[count].inputFieldInfo.notnull = true;
                        sqlFieldsInfoArray[count].inputFieldInfo.tabIndex = int.Parse(getValue(rf, "TABINDEX", "0"));
                        count++;
                    }
                }
                finally
                {
                    rf.Close();
                    fc.Connection.Close();
                }
            }
            else
                throw new Exception("В структуре Базы данных нет информации о таблице " + nameTable);
        }

        #endregion types parsing and transforms

        #endregion Методы
    }
}
