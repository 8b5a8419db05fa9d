/*
 * Holds one account and KEKV pair as id strings read by the account query. Both fields start
 * empty, and empty means absent: the SQL builders then filter on null, and the insert leaves that
 * column unset.
 */
namespace Talnovio.WC.CalcBalanceSaldo
{
    #region

    using System.Windows.Forms;
    using FirebirdSql.Data.FirebirdClient;
    using PerpetuumSoft.Reporting;
    using PerpetuumSoft.Reporting.Components;
    using PerpetuumSoft.Reporting.DOM;
    using PerpetuumSoft.Reporting.Export.Html;
    using PerpetuumSoft.Reporting.Export.Pdf;
    using PerpetuumSoft.Reporting.Export.Text;
    using PerpetuumSoft.Reporting.Export.Xls;
    using PerpetuumSoft.Reporting.Rendering;
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;

    #endregion

     public class SchetKekv
    {

        public string id_kekv;
        public string id_schet;

        public SchetKekv()
        {
            id_kekv = string.Empty;
            id_schet = string.Empty;
        }
    }
}
