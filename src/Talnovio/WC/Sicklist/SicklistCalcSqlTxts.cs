/*
 * Supplies SQL texts for a named table entirely through DefaultSqlTxts, adding no behaviour.
 */
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Sicklist
{
    public class SicklistCalcSqlTxts : DefaultSqlTxts
    {

        public SicklistCalcSqlTxts(ManagerConnectionSystem mcs, string nameTable):base (mcs, nameTable){}

    }
}
