using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Report.DF
{
    /// <summary>
    /// Adds nothing to DefaultSqlTxts; used for the DFMASTER table of 1DF reports.
    /// </summary>
    public class DFSqlTxts : DefaultSqlTxts
    {
        public DFSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }

    /// <summary>
    /// Adds nothing to DefaultSqlTxts; used for the DFDET rows of one 1DF report.
    /// </summary>
    public class DFDetSqlTxts : DefaultSqlTxts
    {
        public DFDetSqlTxts(ManagerConnectionSystem mcs, string nameTable)
            : base(mcs, nameTable)
        {
        }
    }
}
