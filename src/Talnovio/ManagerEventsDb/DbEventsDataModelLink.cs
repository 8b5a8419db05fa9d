/*
 * Holds the state ManagerEventsDbSystem keeps for each link: a database event name, the data model
 * it refreshes, a link count, a busy flag and the highest log record version already applied.
 */
using Talnovio.DataModels;

namespace Talnovio.ManagerEventsDb
{
   public class DbEventsDataModelLink
    {
        private string nameDbEvents;

        public string NameDbEvents
        {
            get { return nameDbEvents; }
            set { nameDbEvents = value; }
        }
        private DataModel dataModel;

        public DataModel Model
        {
            get { return dataModel; }
            set { dataModel = value; }
        }
		
	    private int countLink;

        public int CountLink
        {
            get { return countLink; }
            set { countLink = value; }
        }

        /// <summary>
        /// True while the event handler refreshes this link; a notification for the same name that
        /// arrives meanwhile is dropped.
        /// </summary>
        private bool isEventWork;

        public bool IsEventWork
        {
            get { return isEventWork; }
            set { isEventWork = value; }
        }

        /// <summary>
        /// Starts at 0 and is put back to its previous value when a refresh fails.
        /// </summary>
        private int last_max_rec_version;

        public int Last_max_rec_version
        {
            get { return last_max_rec_version; }
            set { last_max_rec_version = value; }
        }
    }
}
