/*
 * Extends CreatedWindowParam with three public fields that start empty: no row, DialogResult.None
 * and false.
 */
using System.Data;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.ListWindowsForTables;
using Talnovio.SystemFunctions;
using Talnovio.ListWindowsForReports;

namespace Talnovio.ManagerCoordination
{
	public class SendQueryParam : CreatedWindowParam
	{
		public DataRow fillingRow = null;
        /// <summary>
        /// None is distinct from OK and Cancel, so it marks a result that has not been set yet.
        /// </summary>
        public DialogResult dialogResult = DialogResult.None;
        public bool doNotUsePreloadTables = false;
	} // класс SendQueryParam
}
