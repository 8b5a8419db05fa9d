using System;

namespace Talnovio.DataModels
{
    /// <summary>
    /// Сводная выборка начислений по виду начисления и источнику финансирования
    /// </summary>
    public class ZPForGroupAndSourceZP
    {
        /// <summary>
        /// Total of accruals for this group, source and month.
        /// </summary>
        public double sum;
        public int group;
        public int source;
        /// <summary>
        /// Month of the accruals, held as a full date and time.
        /// </summary>
        public DateTime month;



    }
}
