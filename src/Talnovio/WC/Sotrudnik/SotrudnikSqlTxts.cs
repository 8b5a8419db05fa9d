/*
 * Gives the SOTRUDNIK table its SQL texts, passing the connection system and table name to
 * DefaultSqlTxts unchanged.
 */
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using System.Data.OleDb;
namespace Talnovio.WC.Sotrudnik
{
    public class SotrudnikSqlTxts :DefaultSqlTxts
    {

        public SotrudnikSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            :base(mcs, nameTable)
        {
        }
    }

}
