/*
 * Supplies the SQL texts for BALANCEDOC2 headers by passing the connection system and table name
 * unchanged to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
namespace Talnovio.WC.Balancedoc2
{
    public class Balancedoc2SqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public Balancedoc2SqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
