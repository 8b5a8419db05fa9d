/*
 * Subclasses DefaultSqlTxts without adding behavior, forwarding the connection system and table
 * name unchanged to its constructor.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.Props
{
    public class PropsSqlTxts:DefaultSqlTxts
    {
        public PropsSqlTxts(ManagerConnectionSystem mcs,string nameTable)
            : base(mcs,nameTable)
        { }
    }
}
