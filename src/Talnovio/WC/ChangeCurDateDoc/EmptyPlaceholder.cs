/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Talnovio.WC.ChangeCurDateDoc
{
    public class EmptyPlaceholder
    {
        public EmptyPlaceholder() { }
    }
}
