/*
 * Declares a SQL text provider type that only passes its connection system and table name to
 * DefaultSqlTxts.
 */
namespace Talnovio.WC.Businesstrip
{
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    
    public class BusinesstripDetailSqlTxts : DefaultSqlTxts
    {
        public BusinesstripDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
