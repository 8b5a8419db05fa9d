/*
 * Declares the SQL text provider that StavkaNFZPForm.createWindow builds its DataModel from,
 * adding nothing to DefaultSqlTxts.
 */
#region using
using System;
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
#endregion
namespace Talnovio.WC.StavkaNFZP
{
    public class StavkaNFZPSqlTxts : DefaultSqlTxts
    {
        public StavkaNFZPSqlTxts(ManagerConnectionSystem mcs, String nameTable) 
            : base(mcs,nameTable)
        {
        }

    }
}
