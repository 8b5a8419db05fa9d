/*
 * Holds a report name together with the coordination and authorisation systems as plain public
 * fields.
 */
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;

namespace Talnovio.OneTableViewBaseForms
{
    public class CreateReportWindowParam
    {
        public string reportName;
        public ManagerCoordinationSystem managerCoordination;
        public AutorisationSystem autorisationSys;
    }
}
