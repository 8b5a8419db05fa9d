/*
 * SQL text provider that adds nothing, leaving all behaviour to DefaultSqlTxts for the named
 * table.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Snu
{
    public class SnudependenceSqlTxts : DefaultSqlTxts
    {
        public SnudependenceSqlTxts(ManagerConnectionSystem mcs,string nameTable) :
            base(mcs, nameTable)
        {
        }
    }
}
