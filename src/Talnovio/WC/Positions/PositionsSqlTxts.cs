/*
 * SQL text provider for positions that adds nothing of its own; the constructor only forwards the
 * connection manager and table name to DefaultSqlTxts.
 */
using System;


using System.Windows.Forms;
using Talnovio;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;

namespace Talnovio.WC.Positions
{
    public class PositionsSqlTxts :DefaultSqlTxts
    {
        public PositionsSqlTxts(ManagerConnectionSystem mcs, String nameTable) :
            base(mcs, nameTable) { }
    }
}
