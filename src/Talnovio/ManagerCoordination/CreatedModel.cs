/*
 * Holds a DataModel together with an integer counter, both exposed as plain read-write properties
 * with no checks.
 */
using Talnovio.DataModels;

namespace Talnovio.ManagerCoordination
{
    public class CreatedModel
    {

        private DataModel model;
        public DataModel Model
        {
            get { return model; }
            set { model = value; }
        }
        private int counter;
        public int Counter
        {
            get { return counter; }
            set { counter = value; }
        }

    }
}
