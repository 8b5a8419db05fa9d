/*
 * Derives from DefaultSqlTxts adding nothing; the constructor hands connection system and table
 * name on.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Vidnalognaklad
{
    public class VidnalognakladSqlTxts : DefaultSqlTxts
    {
        public VidnalognakladSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        { }
    }
}
