using System;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;

namespace Talnovio.WC.Typedocs
{
    /// <summary>
    /// Adds no queries of its own; every SQL text comes from DefaultSqlTxts for nameTable.
    /// </summary>
    public class TypedocsSqlTxts : DefaultSqlTxts
    {

        #region конструктор
        /// <summary>
        /// Конструктор
        /// Создает строки Sql запросов для формы
        /// <param name="mcs">менеджер {@link ManagerConnectionSystem}</param>
        /// <param name="nameTable">наименование таблицы</param>
        /// </summary>
        public TypedocsSqlTxts(ManagerConnectionSystem mcs, String nameTable) : base(mcs, nameTable)
        {
        }
        #endregion

    }
}
