using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.MaxZP
{
    /// <summary>
    /// A class that inherits from base class DefaultSqlTxts for
    /// working with table MaxZP.
    /// </summary>
    /// <inherits cref="DefaultSqlTxts"/>
    public class MaxZPSqlTxts : DefaultSqlTxts
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mcs">The managerConnectionSystem.</param>
        /// <param name="nameTable">The name of table.</param>
        public MaxZPSqlTxts(ManagerConnectionSystem mcs, string nameTable) : 
                                base(mcs, nameTable)
        {
        }
    }
}
