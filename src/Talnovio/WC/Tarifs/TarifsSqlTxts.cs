/*
 * SQL texts for the master tariff table. The constructor only forwards its arguments to
 * DefaultSqlTxts, and TarifsForm.createWindow uses it for TARIFS.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Tarifs
{
    /// <summary>
    /// должностные тарифы
    /// </summary>
    public class TarifsSqlTxts : DefaultSqlTxts
    {
        public TarifsSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }      

    }
}
