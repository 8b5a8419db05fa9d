/*
 * SQL text provider for one table that passes its arguments unchanged to the default.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.TypeNFZP
{
    public class TypeNFZPSqlTxts : DefaultSqlTxts
    {
        public TypeNFZPSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
