namespace Talnovio.WC.Sotrudnikendwork
{
    #region Using

    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;

    #endregion Using

    /// <summary>
    /// Определение свойств объекта для работы с текстами запросов определенной таблицы
    /// </summary>
    public class SotrudnikendworkSqlTxts : DefaultSqlTxts
    {
        #region Constructor

        /// <summary>
        /// Перегрузка констуктора для создания объекта sqlTxts в AddEdit формах.
        /// Данный конструктор используется в конструкторе AddEditForm по умолчанию
        /// </summary>
        /// <param name="mcs">Менеджер соединений в приложении</param>
        /// <param name="nameTable">Имя таблицы</param>
        public SotrudnikendworkSqlTxts(ManagerConnectionSystem mcs, string nameTable) : base(mcs, nameTable)
        {
        }
      
        #endregion Constructor
    }
}
