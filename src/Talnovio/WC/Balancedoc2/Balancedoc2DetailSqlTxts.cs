/*
 * Supplies the SQL texts for detail lines by passing the connection system and table name
 * unchanged to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Balancedoc2
{
    public class Balancedoc2DetailSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public Balancedoc2DetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
