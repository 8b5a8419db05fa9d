/*
 * Supplies the SQL text object that ViddogovorForm.createWindow hands to the DataModel for the
 * VIDDOGOVOR table.
 */
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Viddogovor
{
    /// <summary>
    /// Adds no members, so all behaviour comes from DefaultSqlTxts.
    /// </summary>
    public class ViddogovorSqlTxts : DefaultSqlTxts
    {
        //переопределенный конструктор
        public ViddogovorSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable) { }
    }
}
