/*
 * Supplies the SQL texts for the CURDATEDOC table entirely through DefaultSqlTxts;
 * CurDateDocForm.createWindow builds it from the connection manager and table name.
 */
using System;

using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;

using Talnovio.ManagerConnection;

namespace Talnovio.WC.CurDateDoc
{
    /// <summary>
    /// Sql-тексты для формы CurDateDoc
    /// </summary>
    public class CurDateDocSqlTxts : DefaultSqlTxts
    {
        public CurDateDocSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
