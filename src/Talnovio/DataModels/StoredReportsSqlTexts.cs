namespace Talnovio.DataModels
{
    /// <summary>
    /// SQL texts for reports whose cells are stored in a table of their own (one row per cell:
    /// report id REPID, row NROW, column NCOL and the value VAL).
    /// </summary>
    public static class StoredReportsSqlTexts
    {
        /// <summary>
        /// Update of one stored cell's value; takes @VAL, @REPID, @NROW and @NCOL.
        /// </summary>
        public static string setValueToDbSqlText(string tableName)
        {
            return "update " + tableName + " set VAL = @VAL where REPID = @REPID and NROW = @NROW and NCOL = @NCOL";
        }
    }
}
