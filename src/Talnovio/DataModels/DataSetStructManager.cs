using System;
using System.Collections.Generic;
using System.Data;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Adds empty, typed tables to a DataSet: either with the columns that SQLFIELDSINFOARRAY
    /// describes for a database table, or with a column list built in code. The column types
    /// come from the type names of MyTypes (INTEGER, VARCHAR, DOUBLE, DATE; anything else is a
    /// string column).
    /// </summary>
    public static class DataSetStructManager
    {
        /// <summary>
        /// Adds to ds an empty table named tableName whose columns are the SQLFIELDSINFOARRAY rows
        /// of srcTable (column NAME, type TYPEFIELD, in INDEXFIELD order). sqlFieldsInfoModel is a
        /// loaded model of SQLFIELDSINFOARRAY. A table of that name already in ds is replaced.
        /// </summary>
        public static void createStructureForTableInDataSet(ref DataSet ds, string tableName, string srcTable, DataModel sqlFieldsInfoModel)
        {
            DataTable fieldsInfo = sqlFieldsInfoModel.getDataSource().Tables[sqlFieldsInfoModel.TableName];
            DataRow[] fields = fieldsInfo.Select("TABLENAME = '" + srcTable.Replace("'", "''") + "'");
            if (fields.Length == 0)
                fields = findFieldsIgnoreCase(fieldsInfo, srcTable);
            if (fields.Length == 0)
                throw new Exception("В структуре Базы данных нет информации о таблице " + srcTable);

            List<DataRow> ordered = new List<DataRow>(fields);
            ordered.Sort(delegate(DataRow a, DataRow b) { return getIndexField(a).CompareTo(getIndexField(b)); });

            DataTable table = new DataTable(tableName);
            foreach (DataRow field in ordered)
            {
                string name = field["NAME"].ToString().Trim();
                if (name.Length == 0 || table.Columns.Contains(name)) continue;
                string type = field["TYPEFIELD"] == DBNull.Value ? MyTypes.VARCHAR : field["TYPEFIELD"].ToString().Trim();
                table.Columns.Add(name, MyTypes.getFrameworkTypeFromMyTypeName(type));
            }
            addTable(ref ds, table, true);
        }

        /// <summary>
        /// Adds to ds an empty table named tableName with one column per entry of columns (its
        /// ColumName and Type.Name). With replaceExisting a table of that name already in ds is
        /// replaced; without it the table already there is kept as it is.
        /// </summary>
        public static void createStructureForTableInDataSet(ref DataSet ds, string tableName, List<ColumnBaseInfo> columns, bool replaceExisting)
        {
            DataTable table = new DataTable(tableName);
            foreach (ColumnBaseInfo column in columns)
            {
                if (table.Columns.Contains(column.ColumName)) continue;
                table.Columns.Add(column.ColumName, MyTypes.getFrameworkTypeFromMyTypeName(column.Type.Name));
            }
            addTable(ref ds, table, replaceExisting);
        }

        /// <summary>
        /// Same as the overload with replaceExisting set to true.
        /// </summary>
        public static void createStructureForTableInDataSet(ref DataSet ds, string tableName, List<ColumnBaseInfo> columns)
        {
            createStructureForTableInDataSet(ref ds, tableName, columns, true);
        }

        private static void addTable(ref DataSet ds, DataTable table, bool replaceExisting)
        {
            if (ds == null)
                ds = new DataSet();
            if (ds.Tables.Contains(table.TableName))
            {
                if (!replaceExisting) return;
                ds.Tables.Remove(table.TableName);
            }
            ds.Tables.Add(table);
        }

        private static DataRow[] findFieldsIgnoreCase(DataTable fieldsInfo, string srcTable)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in fieldsInfo.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (String.Equals(row["TABLENAME"].ToString().Trim(), srcTable, StringComparison.OrdinalIgnoreCase))
                    rows.Add(row);
            }
            return rows.ToArray();
        }

        private static int getIndexField(DataRow row)
        {
            int index;
            if (row.Table.Columns.Contains("INDEXFIELD") && Int32.TryParse(row["INDEXFIELD"].ToString(), out index))
                return index;
            return Int32.MaxValue;
        }
    }
}
