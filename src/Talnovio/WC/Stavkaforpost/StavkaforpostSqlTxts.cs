namespace Talnovio.WC.Stavkaforpost
    {
        using Talnovio.DataModels;
        using Talnovio.ManagerConnection;

        /// <summary>
        /// Класс StavkaforpostSqlTxts содержит sql текстовые запросы к базе данных для
        /// формы "Ставки перевода алиментов"
        /// </summary>
        public class StavkaforpostSqlTxts : DefaultSqlTxts
        {
            //--------------------------------------------------------------------------------------------------

            public StavkaforpostSqlTxts(ManagerConnectionSystem mcs, string nameTable)
                : base(mcs, nameTable) {
                }
            }
        }
