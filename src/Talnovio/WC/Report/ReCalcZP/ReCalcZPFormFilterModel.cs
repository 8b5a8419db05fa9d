/*
 * Filter model type that inherits DefaultFilterModel unchanged; its constructor adds no setup.
 */
using Talnovio.DataModels;

namespace Talnovio.WC.Report.ReCalcZP
{
   public class ReCalcZPFormFilterModel: DefaultFilterModel
   {
      public ReCalcZPFormFilterModel()
      {
         
      }
   }
}
