/*
 * Filter model for this report that adds nothing to DefaultFilterModel; its constructor only calls
 * the base constructor.
 */
namespace Talnovio.WC.Report.MediumProcentFromPositionsSnu
{
    public class ReportMediumProcentFromPositionSnuFilterModel : Talnovio.DataModels.DefaultFilterModel
    {
        public ReportMediumProcentFromPositionSnuFilterModel()
            : base()
        {
        }
    }//ReportMediumProcentFromPositionSnuFilterModel.
}//namespace.

//Talnovio.WC.Report.MediumProcentFromPositionsSnu
