using System.Text;

namespace Talnovio.WageCalculator
{
    public class WageCalculatorSqlTxts
    {
        /// <summary>
        /// Типы записей автоматической проводки
        /// </summary>
        public enum TypeAutoRec
        {
            /// <summary>
            /// Единоразовая проводка
            /// </summary>
            ONCE,
            /// <summary>
            /// периодическая проводка
            /// </summary>
            NOTONCE,
            /// <summary>
            /// Проводка с вычетом (тут группа налоги)
            /// </summary>
            NALOG,
            /// <summary>
            /// Проводка с алиментами
            /// </summary>
            ALIMENT
        }
        /// <summary>
        /// Типы налогов
        /// </summary>
        public enum TypeTax
        {
            /// <summary>
            /// Единый пенсионный вклад
            /// </summary>
            PENSION,
            /// <summary>
            /// Мед. страхование
            /// </summary>
            SOCIAL,
            /// <summary>
            /// Прибыльный налог
            /// </summary>
            OUTWORK,
            /// <summary>
            /// Подоходный налог
            /// </summary>
            PNTAX,
            /// <summary>
            /// Возврат подоходного налога
            /// </summary>
            RETURNPNTAX,
            /// <summary>
            /// Алименты
            /// </summary>
            ALIMENTI,
            /// <summary>
            /// Профсоюзный налог.
            /// </summary>
            PROFS,

            NONE
        }
        /// <summary>
        /// Возвращает код типа автоматической проводки
        /// </summary>
        public static string getAutoRecValue(TypeAutoRec typeRec)
        {
            // Each value maps to a one-letter code stored in the journal's autorec column. An
            // unlisted enum value falls to "X" instead of throwing, so a newly added type needs
            // its own case.
            switch (typeRec)
            {
                case TypeAutoRec.ONCE:
                    return "R";
                case TypeAutoRec.NALOG:
                    return "N";
                case TypeAutoRec.ALIMENT:
                    return "A";
                case TypeAutoRec.NOTONCE:
                    return "P";
                default:
                    return "X";
            }
        }
        /// <summary>
        /// возвращаем код первого налога.
        /// </summary>
        public static string getNachFirstCode()
        {
            // This value is the boundary between income codes and deduction codes. Every income
            // query appends it after "codesnu>", so changing it moves which journal lines count as
            // income for every deduction.
            return "2000";
        }
        /// <summary>
        /// Возвращает сиквел текст для добавления в таблицу journalCalczp проводки
        /// </summary>
        public static string getSqlTxtForInsertIntoJornalCalcZp()
        {
            // The insert lists the autorec column once, as autorec.
            // Callers must supply @autorec. This text is passed as-is to the
            // Firebird command, so the column and parameter lists must stay the same length and in
            // the same order.
            StringBuilder sbQuery = new StringBuilder(" insert into JOURNALCALCZP (ID_SOTRUDNIK, autorec, id_remittee, DATER, DATEU,ID_SNU, S,ID_HOZOPER, ID_KEKV, ID_SOURS, CODESNU) ");
            sbQuery.Append(" VALUES (@ID_SOTRUDNIK, @autorec, @id_remittee, @DATER, @DATEU,@ID_SNU, @S, @ID_HOZOPER, @ID_KEKV, @ID_SOURS, @CODESNU)");
            // Each call builds a new string. The result holds no state and can be cached by the
            // caller.
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для добавления в таблицу journalCalczp проводки с привязкой к дню.
        /// </summary>
        public static string getSqlTxtForInsertIntoJournalCalcZpWithDays()
        {
            // The D1 to D31 columns take one value per calendar day. All 31 parameters must be
            // supplied even for shorter months.
            StringBuilder sbQuery = new StringBuilder(" insert into JOURNALCALCZP (ID_SOTRUDNIK, autorec, DATER, DATEU,ID_SNU, S,ID_HOZOPER, ID_KEKV, ID_SOURS, CODESNU, ");
            // Days 1 to 31 are listed in order, and the VALUES list below must mirror them one for
            // one.
            sbQuery.Append(" D1, D2, D3, D4, D5, D6, D7, D8, D9, D10, D11, D12, D13, D14, D15, D16, D17, D18, D19, D20, D21, D22, D23, D24, D25, D26, D27, D28, D29, D30, D31, ");
            sbQuery.Append(" WORKDAYS, WORKHOURS ) ");
            sbQuery.Append(" VALUES (@ID_SOTRUDNIK, @autorec, @DATER, @DATEU,@ID_SNU, @S, @ID_HOZOPER, @ID_KEKV, @ID_SOURS, @CODESNU, ");
            sbQuery.Append(" @D1, @D2, @D3, @D4, @D5, @D6, @D7, @D8, @D9, @D10, @D11, @D12, @D13, @D14, @D15, @D16, @D17, @D18, @D19, @D20, @D21, @D22, @D23, @D24, @D25, @D26, @D27, @D28, @D29, @D30, @D31, ");
            sbQuery.Append(" @WORKDAYS, @WORKHOURS ) ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки дохода для расчета прибыльного налога.
        /// Берем доход только за месяц в котором делаем проводку налога.
        /// </summary>
        public static string getSqlTxtForSelectDohodForOutWork()
        {
            // No date filter is applied. The query returns one summed row per (dater, id_sours)
            // pair across all of the employee's journal entries.
            StringBuilder sbQuery = new StringBuilder("  select sum(jczp.s), jczp.dater, jczp.id_sours ");
            sbQuery.Append("  from journalcalczp jczp ");
            sbQuery.Append("  left join snu sn on sn.id_snu = jczp.id_snu and sn.outworktaxcal = '1' ");
            sbQuery.Append("  left join sotrudnik sotr on sotr.id_sotrudnik = jczp.id_sotrudnik ");
            // The WHERE clause tests sn.codesnu, so journal rows with no matching snu row are
            // dropped. A row has no match when the left join fails or the snu flag is not '1'. The
            // left join therefore acts as an inner join, and only income lines flagged for this
            // deduction count.
            sbQuery.Append("  where jczp.id_sotrudnik = @id_sotrudnik and sn.codesnu>");
            // The code is appended without quotes, so it reaches the SQL as a bare literal
            // compared with codesnu. Codes greater than it count as income. Codes at or below it,
            // such as the tax codes from getCodeTax, are excluded.
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            // Unlike the other income queries, this one also requires the employee's own
            // outworktaxcalc flag to be '1'. An employee without that flag gets no rows at all.
            sbQuery.Append("  and sotr.outworktaxcalc = '1' group by jczp.dater, jczp.id_sours ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки дохода для расчета единого фонда соц страхования.
        /// Берем доход только за месяц в котором делаем проводку налога.
        /// </summary>
        public static string getSqlTxtForSelectDohodForSocial()
        {
            StringBuilder sbQuery = new StringBuilder("  select sum(jczp.s), jczp.dater, jczp.id_sours ");
            sbQuery.Append("  from journalcalczp jczp ");
            sbQuery.Append("  left join snu sn on sn.id_snu = jczp.id_snu and sn.socialtaxcalc = '1' ");
            sbQuery.Append("  left join sotrudnik sotr on sotr.id_sotrudnik = jczp.id_sotrudnik ");
            sbQuery.Append("  where jczp.id_sotrudnik = @id_sotrudnik and sn.codesnu>");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            sbQuery.Append("  group by jczp.dater, jczp.id_sours ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки дохода для расчета единого пенсионного вклада.
        /// Берем доход только за месяц в котором делаем проводку налога.
        /// Пришлось наплевать на то что может что-то попадает повторно(больше месяца).
        /// Другого выхода не нашел.
        /// </summary>
        public static string getSqlTxtForSelectDohodForPension()
        {
            StringBuilder sbQuery = new StringBuilder("  select sum(jczp.s), jczp.dater, jczp.id_sours ");
            sbQuery.Append("  from journalcalczp jczp ");
            sbQuery.Append("  left join snu sn on sn.id_snu = jczp.id_snu and sn.pensiontaxcalc = '1' ");
            sbQuery.Append("  left join sotrudnik sotr on sotr.id_sotrudnik = jczp.id_sotrudnik ");
            sbQuery.Append("  where jczp.id_sotrudnik = @id_sotrudnik and sn.codesnu>");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            sbQuery.Append("  group by jczp.dater, jczp.id_sours ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки дохода для расчета профсоюзного налога.
        /// </summary>
        public static string getSqlTxtForSelectDohodForProf()
        {
            StringBuilder sbQuery = new StringBuilder("  select sum(jczp.s), jczp.dater, jczp.id_sours ");
            sbQuery.Append("  from journalcalczp jczp ");
            sbQuery.Append("  left join snu sn on sn.id_snu = jczp.id_snu and sn.proftraxcal = '1' ");
            sbQuery.Append("  left join sotrudnik sotr on sotr.id_sotrudnik = jczp.id_sotrudnik ");
            sbQuery.Append("  where jczp.id_sotrudnik = @id_sotrudnik and sn.codesnu>");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            sbQuery.Append("  group by jczp.dater, jczp.id_sours ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки дохода для расчета подоходного налога.
        /// Берем доход только за месяц в котором делаем проводку налога.
        /// </summary>
        public static string getSqlTxtForSelectDohodForPn()
        {
            StringBuilder sbQuery = new StringBuilder("  select sum(jczp.s), jczp.dater, jczp.id_sours ");
            sbQuery.Append("  from journalcalczp jczp ");
            sbQuery.Append("  left join snu sn on sn.id_snu = jczp.id_snu and sn.pntaxcalc = '1' ");
            sbQuery.Append("  left join sotrudnik sotr on sotr.id_sotrudnik = jczp.id_sotrudnik ");
            sbQuery.Append("  where jczp.id_sotrudnik = @id_sotrudnik and sn.codesnu>");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            sbQuery.Append("  group by jczp.dater, jczp.id_sours ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки дохода для расчета алиментов.
        /// </summary>
        public static string getSqlTxtForSelelectDohodForAlimenti()
        {
            StringBuilder sbQuery = new StringBuilder("  select sum(jczp.s), jczp.dater, jczp.id_sours ");
            sbQuery.Append("  from journalcalczp jczp ");
            sbQuery.Append("  left join snu sn on sn.id_snu = jczp.id_snu and sn.alimenttaxcalc = '1' ");
            sbQuery.Append("  left join sotrudnik sotr on sotr.id_sotrudnik = jczp.id_sotrudnik ");
            sbQuery.Append("  where jczp.id_sotrudnik = @id_sotrudnik and sn.codesnu>");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            sbQuery.Append("  group by jczp.dater, jczp.id_sours ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма налога в проводках свода для месяца. 
        /// используем для вычисления налога для расчета промежуточного налога.
        /// </summary>
        public static string getSqlTxtForSelelectNalogInNakForOutwork()
        {
            // SUM over no matching rows gives NULL, not zero, so the reader must handle a DBNull
            // result.
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.outworktaxcal = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            // @dater must equal the stored month date exactly. A date with a different day or time
            // part matches nothing.
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            // Here codesnu is matched exactly with @codesnu. The caller passes one tax code, and
            // the result is the tax already posted under it for that employee and month.
            sbQuery.Append(" and  sotr.outworktaxcalc = '1' and sn.codesnu = @codesnu ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма налога в проводках свода для месяца. 
        /// используем для вычисления налога для расчета промежуточного налога.
        /// </summary>
        public static string getSqlTxtForSelelectNalogInNakForSocial()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.socialtaxcalc = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu = @codesnu ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма налога в проводках свода для месяца. 
        /// используем для вычисления налога для расчета промежуточного налога.
        /// </summary>
        public static string getSqlTxtForSelelectNalogInNakForPension()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.pensiontaxcalc = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu = @codesnu ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма налога в проводках свода для месяца. 
        /// используем для вычисления налога для расчета промежуточного налога.
        /// </summary>
        public static string getSqlTxtForSelelectNalogInNakForProf()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.proftraxcal = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu = @codesnu ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма налога в проводках свода для месяца. 
        /// используем для вычисления налога для расчета промежуточного налога.
        /// </summary>
        public static string getSqlTxtForSelelectNalogInNakForPn()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.pntaxcalc = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu = @codesnu ");
            return sbQuery.ToString();
        }       
        /// <summary>
        /// Сиквел сумма дохода в проводках свода для расчета прибыльного налога промежуточное исчисление.
        /// </summary>
        public static string getSqlTxtForSelelectDohodInNakForOutwork()
        {
            // This returns a single total for one month, unlike the journalcalczp queries, which
            // group by month and source.
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.outworktaxcal = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            // As in the journalcalczp version, only employees with outworktaxcalc = '1' contribute
            // income here.
            sbQuery.Append(" and  sotr.outworktaxcalc = '1' and sn.codesnu >");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма дохода в проводках свода для 
        /// расчета единого фонда соц страхования промежуточное исчисление.
        /// </summary>
        public static string getSqlTxtForSelelectDohodInNakForSocial()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.socialtaxcalc = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu >");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма дохода в проводках свода для 
        /// расчета единого пенсионного вклада промежуточное исчисление.
        /// Получаем всю сумму
        /// </summary>
        public static string getSqlTxtForSelelectDohodInNakForPension()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.pensiontaxcalc = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu >");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            return sbQuery.ToString();
        }     
        /// <summary>
        /// Сиквел сумма дохода в проводках свода для расчета 
        /// профсоюзного налога.
        /// </summary>
        public static string getSqlTxtForSelelectDohodInNakForProf()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.proftraxcal = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu >");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма дохода в проводках свода для 
        /// расчета подоходного  налога промежуточное исчисление.
        /// </summary>
        public static string getSqlTxtForSelelectDohodInNakForPn()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.pntaxcalc = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu >");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел сумма дохода в проводках свода для расчета алиментов
        /// </summary>
        public static string getSqlTxtForSelelectDohodInNakForAlimenti()
        {
            StringBuilder sbQuery = new StringBuilder(" select sum(jnak.s) ");
            sbQuery.Append(" from journalnak jnak ");
            sbQuery.Append(" left join snu sn on sn.id_snu = jnak.id_snu and sn.alimenttaxcalc = '1' ");
            sbQuery.Append(" left join sotrudnik sotr on sotr.id_sotrudnik = jnak.id_sotrudnik ");
            sbQuery.Append(" where jnak.id_sotrudnik = @id_sotrudnik and jnak.dater = @dater ");
            sbQuery.Append(" and sn.codesnu >");
            sbQuery.Append(WageCalculatorSqlTxts.getNachFirstCode());
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки доп данных по свода вида алиментов.
        /// </summary>
        public static string getSqlTxtForSelectCountAlimentiForConstantch()
        {
            // There is no date filter, so this returns every alimony setting of the employee,
            // whether current or expired.
            StringBuilder sbQuery = new StringBuilder(" select ctch.procentvalue, ctch.begindate, ctch.enddate, ctch.id_remittee ");
            sbQuery.Append(" from constantch ctch ");
            sbQuery.Append(" left join snu sn on ctch.id_snu=sn.id_snu ");
            // The alimony code is compared with an equals sign, so only settings under that exact
            // snu code are read.
            sbQuery.Append(" where ((sn.codesnu = ");
            sbQuery.Append(WageCalculatorSqlTxts.getCodeTax(TypeTax.ALIMENTI));
            sbQuery.Append(" ) and (ctch.id_sotrudnik=@id_sotrudnik))");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки информации по свода вида алиментов.
        /// </summary>
        public static string getSqlTxtForSelectOptionsForAlimenti()
        {
            StringBuilder sbQuery = new StringBuilder(" select ctch.procentvalue, ctch.begindate, ctch.enddate, ctch.id_remittee, remit.postage ");
            sbQuery.Append(" from constantch ctch ");
            sbQuery.Append(" left join snu sn on ctch.id_snu=sn.id_snu ");
            // The left join keeps settings whose remittee row is missing. In that case postage
            // comes back NULL.
            sbQuery.Append(" left join remittee remit on remit.id_remittee=ctch.id_remittee");
            sbQuery.Append(" where  ((sn.codesnu = ");
            sbQuery.Append(WageCalculatorSqlTxts.getCodeTax(TypeTax.ALIMENTI));
            sbQuery.Append(") and (ctch.id_sotrudnik=@id_sotrudnik) ");
            // Both bounds are inclusive. A setting whose begindate or enddate equals @dater still
            // applies. A NULL enddate makes the comparison unknown, so that row is skipped.
            sbQuery.Append(" and (@dater>=ctch.begindate and @dater<=ctch.enddate))  ");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Сиквел текст для выборки месяца для перерасчета  проводок по налогам. 
        /// </summary>
        public static string getSqlTxtForSelectMonthForRecalcTaxInOncech()
        {
            // The distinct list gives each registration date once per employee, even when several
            // tax lines share it.
            StringBuilder sbQuery = new StringBuilder(" select distinct  onch.registrdate  from oncech onch ");
            sbQuery.Append(" left join snu sn on onch.id_snu=sn.id_snu ");
            // Only income tax, pension, profit tax and medical insurance are matched. The refund,
            // union and alimony codes do not trigger a recalculation month.
            sbQuery.Append(" where ((upper (sn.codesnu) in( upper(");
            sbQuery.Append(getCodeTax(TypeTax.PNTAX));
            sbQuery.Append("),upper(");
            sbQuery.Append(getCodeTax(TypeTax.PENSION));
            sbQuery.Append("),upper(");
            sbQuery.Append(getCodeTax(TypeTax.OUTWORK));
            sbQuery.Append("),upper(");
            sbQuery.Append(getCodeTax(TypeTax.SOCIAL));
            sbQuery.Append("))) and (onch.id_sotrudnik=@id_sotrudnik))");
            return sbQuery.ToString();
        }
        /// <summary>
        /// Возвращает код конкретного налога
        /// </summary>
        public static string getCodeTax(TypeTax typeTax)
        {
            // These codes are appended unquoted into the SQL text of the alimony and recalculation
            // queries. They must stay plain digit strings. NONE and any unlisted value give "000".
            switch (typeTax)
            {
                case TypeTax.OUTWORK:
                    return "333";
                case TypeTax.PENSION:
                    return "691";
                case TypeTax.SOCIAL:
                    return "366";
                case TypeTax.PNTAX:
                    return "681";
                case TypeTax.RETURNPNTAX:
                    // The refund code is the income-tax code with a trailing 0. It is not included
                    // in the recalculation month query.
                    return "6810";
                case TypeTax.ALIMENTI:
                    return "769";
                case TypeTax.PROFS:
                    return "762";
                default:
                    return "000";
            }
        }
    }
}
