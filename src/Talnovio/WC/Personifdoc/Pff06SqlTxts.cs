/*
 * Adds no behaviour to DefaultSqlTxts; it only forwards the connection system and table name to
 * it.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.WC.Reports.PffExportToDbf;
namespace Talnovio.WC.Personifdoc
{
    public class Pff06SqlTxts : DefaultSqlTxts
    {

        /// <summary>
        /// All setup is done by the base constructor, so the body stays empty.
        /// </summary>
        public Pff06SqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base( mcs, nameTable)
        {

        }
    }
}
