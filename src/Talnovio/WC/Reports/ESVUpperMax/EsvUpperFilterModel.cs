/*
 * Filter model for the ESV upper-limit report; it adds nothing to DefaultFilterModel.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Reports.ESVUpperMax
{
    public class EsvUpperFilterModel:DefaultFilterModel
    {
    }



}
