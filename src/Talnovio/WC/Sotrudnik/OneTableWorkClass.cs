namespace Talnovio.WC.Sotrudnik
{
    /// <summary>
    /// Имена таблиц и полей, которыми пользуются формы расчета по сотруднику.
    /// </summary>
    internal static class OneTableWorkClass
    {
        /// <summary>Таблица видов начислений/удержаний.</summary>
        public const string tableSNUName = "SNU";
        /// <summary>Поле кода вида начисления (показывается в списках выбора).</summary>
        public const string generatorSNUFieldName = "CODESNU";
        /// <summary>Таблица текущей даты расчета зарплаты.</summary>
        public const string tableCURDATECALCZPName = "CURDATECALCZP";
    }

    /// <summary>
    /// Сравнение для условия параметра запроса; its value is passed as the length argument of
    /// ParamValueInfo / ColumValueFilterInfo, where 0 means a plain equality value.
    /// </summary>
    internal enum CompareType
    {
        Equal = 0
    }
}
