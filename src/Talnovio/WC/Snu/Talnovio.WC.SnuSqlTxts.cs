/*
 * Internal SQL text provider with no additions; every query comes from DefaultSqlTxts for the
 * named table.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Snu
{
    class SnuSqlTxts : DefaultSqlTxts
    {
        public SnuSqlTxts(ManagerConnectionSystem mcs, string nameTable) :
            base(mcs, nameTable)
        {
        }

    }
}
