/*
 * Subclasses DefaultFilterModel without adding members; its constructor just calls the base
 * constructor.
 */
using Talnovio.SystemFunctions;
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.PffExportToDbf
{
	public class ImportDBFromPrivinixFormFilterModel : DefaultFilterModel
	{
		public ImportDBFromPrivinixFormFilterModel()
			:base()
		{
		}
	}
}
