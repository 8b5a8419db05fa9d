using System;
using System.Collections;

namespace Talnovio.WageCalculator
{
    /// <summary>
    /// Хранит установленные опции у сотрудника для расчета налогов
    /// </summary>
    public class SotudnikOptions
    {
        /// <summary>
        /// признак того что сотрудник платил прибыльный налог
        /// </summary>
        public char outworkTax;
        /// <summary>
        /// Проф. налог
        /// </summary>
        public char profTax;
        /// <summary>
        /// ЕПВ
        /// </summary>
        public char pensionTax;
        /// <summary>
        /// Льготная пенсия
        /// </summary>
        public char pensionCh;
        /// <summary>
        /// Аттестован ос состав
        /// </summary>
        public char attestovsostav;
        /// <summary>
        /// Конструктор
        /// </summary>
        public SotudnikOptions()
        {
            // The constructor resets every flag, so a new instance has all options off until they
            // are read from the employee record.
            setNull();
        }
        /// <summary>
        /// устанавливаем по нолям все поля
        /// </summary>
        public void setNull()
        {
            // '0' means the option is off. The query texts compare the matching database flags
            // with '1'.
            outworkTax = '0';
            profTax = '0';
            pensionTax = '0';
            pensionCh = '0';
            attestovsostav = '0';
        }
    }
    /// <summary>
    /// Хранит установленные опции конкретного вида алиментов
    /// </summary>
    public class RemitteeOptions
    {
        /// <summary>
        /// процент
        /// </summary>
        public double procent;
        /// <summary>
        /// сумма
        /// </summary>
        public double summa;
        /// <summary>
        /// начало действия
        /// </summary>
        public DateTime begindate;
        /// <summary>
        /// Конец действия
        /// </summary>
        public DateTime enddate;
        /// <summary>
        /// ID вида алиментов
        /// </summary>
        public int idRemittee;
        /// <summary>
        /// постоплата/предоплата
        /// </summary>
        public double postage;
        /// <summary>
        /// Конструктор
        /// </summary>
        public RemitteeOptions()
        {
            // The dates are left at DateTime.MinValue until they are filled from the setting's
            // begindate and enddate.
            procent = 0;
            summa = 0;
            idRemittee = 0;
            // A zero postage value is the default when the remittee row supplies none.
            postage = 0;
        }
    }
    /// <summary>
    /// Результаты расчета налога на алименты
    /// </summary>
    public class ResumeCalcAlementi
    {
        /// <summary>
        /// Значение налога
        /// </summary>
        public double alimentiTax;
        /// <summary>
        /// Id вида алиментов
        /// </summary>
        public int idRemittee;
        /// <summary>
        /// Конструктор
        /// </summary>
        public ResumeCalcAlementi()
        {
            // Zero tax and id 0 mean no alimony has been computed yet. An id of 0 refers to no
            // remittee.
            alimentiTax = 0;
            idRemittee = 0;
        }
    }
    /// <summary>
    /// Результаты расчета налога по месяцам
    /// </summary>
    public class ResumCalcTaxForMonth
    {
        /// <summary>
        /// Месяц (дата)
        /// </summary>
        public DateTime dater;
        /// <summary>
        /// ЕПВ
        /// </summary>
        public double pensionTax;
        /// <summary>
        /// Прибыльный
        /// </summary>
        public double outworkTax;
        /// <summary>
        /// Мед. страхование
        /// </summary>
        public double socialTax;
        /// <summary>
        /// Подоходный
        /// </summary>
        public double pnTax;
        /// <summary>
        /// Возврат подоходного
        /// </summary>
        public double returnPnTax;
        /// <summary>
        /// Профсоюзные сборы
        /// </summary>
        public double profTax;
        /// <summary>
        /// Доход для расчета алиментов
        /// </summary>
        public double dohodForAlimenti;
        /// <summary>
        /// Результаты расчета алиментов
        /// </summary>
        public ArrayList alimentiTax;
        /// <summary>
        /// Устанавливаем по нолям все поля
        /// </summary>
        public void setNullTax()
        {
            // The dater and dohodForAlimenti fields are not reset, so one instance can be reused
            // for the same month with fresh tax totals.
            pensionTax = 0;
            outworkTax = 0;
            socialTax = 0;
            pnTax = 0;
            returnPnTax = 0;
            profTax = 0;
            // A new list is allocated instead of clearing the old one. Any list handed out earlier
            // keeps its previous alimony results. Until this method runs, alimentiTax is null.
            alimentiTax = new ArrayList();
        }
    }
}
