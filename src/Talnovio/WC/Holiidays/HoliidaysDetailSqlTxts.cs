/*
 * Thin subclass of DefaultSqlTxts for the holiday detail table; its constructor only forwards the
 * connection system and table name to the base.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Holiidays
{
    public class HoliidaysDetailSqlTxts : DefaultSqlTxts
    {
        public HoliidaysDetailSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        { }
    }
}
