/*
 * Filter model with no members of its own, relying entirely on DefaultFilterModel.
 */
using Talnovio.DataModels;


namespace Talnovio.WC.QRecruitment
{
    public class QRecruitmentFormFilterModel:DefaultFilterModel
    {
        public QRecruitmentFormFilterModel()
        {}
    }
}
