/*
 * Serves as the report's filter model type, adding no members of its own to DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Report.PrintRecalcpnFromYear
{
	public class PrintRecalcpnFromYearFilterModel: DefaultFilterModel
	{
		public PrintRecalcpnFromYearFilterModel()
		{
			
		}
	}
}
