/*
 * Declares a filter model that adds no members of its own to DefaultFilterModel.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using System.Data.SqlClient;

namespace Talnovio.WC.Reports.WageCalcLists
{
    public class SotrudniksWageListFilterModel:DefaultFilterModel
    {
        /// <summary>
        /// The empty body still runs the base class's parameterless constructor implicitly.
        /// </summary>
        public SotrudniksWageListFilterModel()
        {
        }
    }
}
