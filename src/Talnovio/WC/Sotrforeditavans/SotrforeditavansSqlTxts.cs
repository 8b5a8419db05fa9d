using System;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Sotrforeditavans
{
    /// <summary>
    /// Специалезированный класс для управления командой SELECT для таблицы Sotrforeditavans
    /// </summary>
    public class SotrforeditavansSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Adds nothing to DefaultSqlTxts; createWindow uses it as the SQL source for this table.
        /// </summary>
        public SotrforeditavansSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : 
                base (mcs, nameTable)
        { }
    }




}
