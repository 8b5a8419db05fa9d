/*
 * Supplies SQL texts for the SOCL table, adding nothing to DefaultSqlTxts; the constructor only
 * forwards both arguments.
 */
using System;


using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.SocL
{
	/// <summary>
	/// класс Ставки Соц льготы
	/// </summary>
	public class SocLSqlTxts : DefaultSqlTxts
	{
		#region constructors
		public SocLSqlTxts(ManagerConnectionSystem mcs, String nameTable)
            : base(mcs, nameTable)
		{
		}
		#endregion
	}
}
