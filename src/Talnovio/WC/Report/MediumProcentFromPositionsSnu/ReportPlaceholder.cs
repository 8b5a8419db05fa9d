/*
 * Empty class whose only member is a parameterless constructor that does nothing.
 */
namespace Talnovio.WC.Report.MediumProcentFromPositionsSnu
{
    public class ReportPlaceholder
    {
        public ReportPlaceholder()
        {
        }
    }
}//namespace.
