/*
 * Declares the filter model for the Privinix import report. It adds no members of its own, so all
 * filter behaviour comes from DefaultFilterModel.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using Talnovio.SystemFunctions;
using System.Resources;
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using PerpetuumSoft.Reporting.Export.Prt;
using Talnovio.ManagerMainWindow;
using Talnovio.OneTableViewBaseForms;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Components;


namespace Talnovio.WC.Reports.PffExportToDbfMedoc
{
    public class ImportDBFromPrivinixFormFilterModel : DefaultFilterModel
    {
        /// <summary>
        /// Does nothing beyond the parameterless base constructor, so an instance differs from a
        /// DefaultFilterModel only in its type.
        /// </summary>
        public ImportDBFromPrivinixFormFilterModel()
            : base()
        {
        }
    }
}
