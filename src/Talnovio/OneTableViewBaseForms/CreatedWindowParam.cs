using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerEventsDb;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    /*
     * Параметры начального открытия окна. Эти параметры при открытии окна поместятся в Tag окна
     */
    public class CreatedWindowParam
    {
        /// <summary>
        /// The existing comment says this whole object is placed in the window's Tag when it opens,
        /// so readers of Tag cast it back to CreatedWindowParam.
        /// </summary>
        public string nameTable;
        public Talnovio.ManagerAutorisation.AutorisationSystem autorisationSys;
        public FbConnection connection;
        public ManagerEventsDbSystem managerEventsDb;	//здесь будем хранить события, которые могут произойти с DBGrid-ом
        public Form owner;                              //Владелец окна
        public Control parent;                          // Родительский элемент окна
        /// <summary>
        /// Chooses between plain selection for editing and selection by id for editing.
        /// </summary>
        public FormStates formStates;
        public ManagerCoordinationSystem manCoordSys;
        public FilterModel newFilterModel;
        /// <summary>
        /// Selects opening as a child of parent rather than as a window owned by owner.
        /// </summary>
        public bool showAsChild;
    }
}
