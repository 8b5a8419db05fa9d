/*
 * Adds nothing to DefaultSqlTxts and only passes the connection manager and table name to its
 * constructor.
 */
namespace Talnovio.WC.Tema
{
    using System;
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;

    public class TemaSqlTxts : DefaultSqlTxts
	{
        public TemaSqlTxts(
			ManagerConnectionSystem mcs, 
			String nameTable
			)
			: base(mcs,nameTable)
		{		
		}
	}
}
