/*
 * Filter model adding no members to DefaultFilterModel; its constructor only calls the base one.
 */
using Talnovio.DataModels;
using System.Windows.Forms;

namespace Talnovio.WC.Reports.MO4
{
    public class MO4FilterModel: DefaultFilterModel
    {

        public MO4FilterModel()
            : base()
        {
            
            
        }

    }

}
