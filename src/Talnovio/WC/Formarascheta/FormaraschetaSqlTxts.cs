/*
 * Adds nothing to DefaultSqlTxts; its constructor only passes the connection manager and table
 * name to the base.
 */
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Formarascheta
{
    public class FormaraschetaSqlTxts: DefaultSqlTxts
    {
        public FormaraschetaSqlTxts(ManagerConnectionSystem mcs,string nameTable)
            : base(mcs,nameTable)
        { }
    }
}
