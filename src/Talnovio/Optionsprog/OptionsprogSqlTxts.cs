/*
 * Passes the connection system and table name straight to the default SQL texts, adding no
 * queries.
 */
using System;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;


namespace Talnovio.Optionsprog
{
    public class OptionsprogSqlTxts : DefaultSqlTxts
    {

        public OptionsprogSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
        {

        }
    }
}
