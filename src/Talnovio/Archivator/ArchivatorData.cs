using Talnovio.DataModels;

namespace Talnovio.Archivator
{
    /// <summary>
    /// Filter of the archivator window: it filters nothing, the year is typed in the window.
    /// </summary>
    public class ArchivatorFilterModel : DefaultFilterModel
    {
        public ArchivatorFilterModel()
            : base()
        {
        }
    }

    /// <summary>
    /// Data source "repDS" of the ARCHIVATOR report: the result text of each step and the year.
    /// </summary>
    public class DataSourceForArchivator
    {
        public string ARCHIVEYEAR { get; set; }
        public string COPYDB { get; set; }
        public string ARCHIVATEDB { get; set; }
        public string BACKUPDB { get; set; }
        public string REATEDB { get; set; }
        public string CLEANDB { get; set; }
        public string REGISTERDB { get; set; }
    }

    /// <summary>
    /// Report of the archivator run; the form drives its template through its own report slot.
    /// </summary>
    public class ArchivatorReport
    {
    }
}
