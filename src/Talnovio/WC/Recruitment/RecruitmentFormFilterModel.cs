/*
 * Filter model for recruitment forms that adds nothing to DefaultFilterModel; its empty
 * constructor only runs the base constructor.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Recruitment
{
    public class RecruitmentFormFilterModel : DefaultFilterModel
    {
        public RecruitmentFormFilterModel()
        {

        }
    }
}
