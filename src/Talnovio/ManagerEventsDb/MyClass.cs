/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Talnovio.ManagerEventsDb
{
    public class MyClass 
    {
        
        public MyClass()
        {
        }

    }


}
