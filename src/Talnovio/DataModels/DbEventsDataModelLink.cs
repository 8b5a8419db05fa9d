/*
 * Holds one subscription entry used by ManagerEventsDbSystem: a database event name tied to a
 * DataModel, a link count, a busy flag that stops overlapping refreshes, and the highest log
 * record version already applied.
 */
namespace Talnovio.DataModels
{
    public class DbEventsDataModelLink
    {
        private string nameDbEvents;
        private DataModel dataModel;
        private int countLink;
        private bool isEventWork;
        private int last_max_rec_version;
                       
        public string NameDbEvents { get { return nameDbEvents; } set { nameDbEvents=value; } }
        public DataModel Model { get { return dataModel; } set { dataModel=value; } }
        public int CountLink { get { return countLink; } set { countLink=value; } }
        public bool IsEventWork { get { return isEventWork; } set { isEventWork=value; } }
        public int Last_max_rec_version { get { return last_max_rec_version; } set { last_max_rec_version=value; } }
      
    }
}
