/*
 * Uses the default SQL texts for the given table unchanged; the constructor only forwards its
 * arguments.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Pensiontax
{
    public class PensiontaxSqlTxts : DefaultSqlTxts
    {
         
        public PensiontaxSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }

         
    }
}
