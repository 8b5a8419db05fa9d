/*
 * Declares a SQL text provider for the business-trip table that adds nothing to DefaultSqlTxts.
 */
namespace Talnovio.WC.Businesstrip
{
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    
    public class BusinesstripSqlTxts : DefaultSqlTxts
    {
        public BusinesstripSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
