/*
 * Gives the KEKV table SQL texts unchanged from DefaultSqlTxts, built from the connection system
 * and table name.
 */
namespace Talnovio.WC.Kekv
{
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    
    public class KekvSqlTxts : Talnovio.DataModels.DefaultSqlTxts
    {
        public KekvSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        }
    }
}
