/*
 * Builds the SQL text for a report form based on the accrual journal. createDynamicSql reads the
 * ISPREDPERIODCALC filter constraint: when it contains "YES", the query is built here, otherwise
 * the inherited query is used. The query built here selects employees left-joined to the journal
 * source aliased jzp. It adds saldo, one sum column for each entry of listNach and listUderj, and
 * the accrual, deduction and balance totals. It then appends the filter constraints and the sort
 * order. createMainTableName checks the same flag again to choose the journal source, so both
 * checks must stay in step.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.ManagerAutorisation;
using Talnovio.SystemFunctions;
using Talnovio.WageCalculator;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Reports.FormP50
{
    // Класс предназначен для формирования отчетов типа 1-П50с
    // Данные берет из журнала начислений
    public class ReportFormP50ForJournalnak : ReportFormP50
    {
        /// <summary>
        /// Passes every argument unchanged to the base report and adds no state of its own.
        /// </summary>
        public ReportFormP50ForJournalnak(ManagerConnectionSystem managerConnectionSystem, 
                                           FilterModel fdm1, 
                                           string p1, 
                                           ReportManager reportManager, 
                                           string p2, 
                                           DataSet FormP50DataSet,
                                           ReportFormP50MainForm reportFormP50MainForm)
            : base(managerConnectionSystem, fdm1, p1, reportManager, p2, FormP50DataSet, reportFormP50MainForm)
        {
        }

        protected override string createDynamicSql()
        {            
            // Формируем динамический запрос      
            // Если отчет идет за предыдущий период то считаем по одному запросу
            string isPrevPeriodCalc = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", fdm);
            // A null or empty flag goes to the base query. Any value containing the substring YES
            // anywhere takes the journal path.
            if (!string.IsNullOrEmpty(isPrevPeriodCalc) && isPrevPeriodCalc.Contains("YES"))
            {
                return createDynamicSqlForPrevPeriod();
            }
            else {
                return base.createDynamicSql();            
            }        
        }

        /// <summary>
        /// Every per-item subquery receives the report month's first day as a quoted string
        /// literal. The finance source id is inlined only after it has been checked as numeric.
        /// </summary>
        private string createDynamicSqlForPrevPeriod()
        {
            var dateCalc = FilterModel.getConstrainFromFilterModel("REPDATE", fdm);

            DateTime docDateCalcTmp;
            // The parse result is ignored. If REPDATE does not parse, docDateCalcTmp stays
            // DateTime.MinValue and dateCalc becomes "01.1.1".
            DateTime.TryParse(dateCalc, out docDateCalcTmp);
            
            // The month and year are not zero-padded. A REPDATE in month 3 of year Y gives
            // "01.3.Y".
            dateCalc = "01." + docDateCalcTmp.Month.ToString() + "." + docDateCalcTmp.Year.ToString();

            string useSourceFinance = FilterModel.getConstrainFromFilterModel("USESOURCEFINANCE", fdm);
            string source = FilterModel.getConstrainFromFilterModel("ID_SOURCEFINANCE", fdm);
            long sourceId;
            // A non-numeric source is blanked, so every later branch falls back to the functions
            // that take no source. As a result, only digits are ever concatenated into the SQL.
            if (!string.IsNullOrEmpty(source) && !long.TryParse(source, out sourceId)) source = string.Empty;
            string useTblAlws = FilterModel.getConstrainFromFilterModel("USETBLALWS", fdm);

            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct dep.id_departmants,dep.codedep, jzp.id_sotrudnik, sotr.tabnumber,sotr.fio,sotr.IDCODE,sotr.SEX, kat.namekategory, rnk.namerank , ");

            // Дни, часы, доп.. информация
            AddDaysHoursInfo(useTblAlws, useSourceFinance, source, sb);
            
            // Saldo
            if (string.IsNullOrEmpty(source) || useSourceFinance.Contains("NO")) sb.Append("coalesce((select sumsaldo from getsimplesaldo(sotr.id_sotrudnik,jzp.dater)),0)as sumsaldo, ");
            else sb.Append("coalesce((select sumsaldo from getsimplesaldo_ex(sotr.id_sotrudnik,jzp.dater," + source + ")),0)as sumsaldo, ");

            // One builder is reused for each subquery. Setting Length to 0 at the start of every
            // iteration clears the previous text.
            StringBuilder sbForEachSumSndr = new StringBuilder();

            // Because of short-circuiting, useSourceFinance is read only when source is non-empty.
            // With a source set, the USESOURCEFINANCE value must therefore be present.
            if (string.IsNullOrEmpty(source) || useSourceFinance.Contains("NO"))
            {
                for (int i = 0; i < listNach.Count; ++i)
                {
                    sbForEachSumSndr.Length = 0;
                    // Each accrual item becomes a column named sumsnu plus its codeSnu. Its value
                    // comes from getsumsnu2 for that employee, item id and month start.
                    sbForEachSumSndr.Append("(select ss.sumsnu from getsumsnu2(jzp.id_sotrudnik," + listNach[i].idSnu + ",'" + dateCalc + "') ss)");
                    sb.Append(sbForEachSumSndr + "as sumsnu" + listNach[i].codeSnu + ", ");
                }

                for (int i = 0; i < listUderj.Count; ++i)
                {
                    sbForEachSumSndr.Length = 0;
                    sbForEachSumSndr.Append("(select ss.sumsnu from getsumsnu2(jzp.id_sotrudnik," + listUderj[i].idSnu + ",'" + dateCalc + "') ss)");
                    sb.Append(sbForEachSumSndr + "as sumsnu" + listUderj[i].codeSnu + ", ");
                }
            }
            else 
            {
                for (int i = 0; i < listNach.Count; ++i)
                {
                    sbForEachSumSndr.Length = 0;
                    // This is the same per-item column as above, but taken from getsumsnu_ex2 with
                    // the finance source id added as an extra argument.
                    sbForEachSumSndr.Append("(select ss.sumsnu from getsumsnu_ex2(jzp.id_sotrudnik," + listNach[i].idSnu + "," + source + ",'" + dateCalc + "') ss)");
                    sb.Append(sbForEachSumSndr + "as sumsnu" + listNach[i].codeSnu + ", ");
                }

                for (int i = 0; i < listUderj.Count; ++i)
                {
                    sbForEachSumSndr.Length = 0;
                    sbForEachSumSndr.Append("(select ss.sumsnu from getsumsnu_ex2(jzp.id_sotrudnik," + listUderj[i].idSnu + "," + source + ",'" + dateCalc + "') ss)");
                    sb.Append(sbForEachSumSndr + "as sumsnu" + listUderj[i].codeSnu + ", ");
                }
            }

            

            // Sotrsum is the period difference plus the saldo, with missing values counted as 0.
            // For example, a difference of 100 and a saldo of 20 give 120.
            if (string.IsNullOrEmpty(source) || useSourceFinance.Contains("NO")) sb.Append(" coalesce(proc_sumsnu.sum_nuch,0) as Nachsum, coalesce(proc_sumsnu.sum_udr,0) as Uderjsum, (coalesce(proc_sumsnu.sum_diff,0) + (coalesce((select sumsaldo from getsimplesaldo(sotr.id_sotrudnik,jzp.dater)),0)) )as Sotrsum ");
            else sb.Append("  coalesce(proc_sumsnu.sum_nuch,0) as Nachsum,  coalesce(proc_sumsnu.sum_udr,0) as Uderjsum, ( coalesce(proc_sumsnu.sum_diff,0) + (coalesce((select sumsaldo from getsimplesaldo_ex(sotr.id_sotrudnik,jzp.dater," + source + ")),0)) )as Sotrsum ");
            
            sb.Append(" from sotrudnik sotr left join ");
            // On this path the flag is YES, so the appended source is getjournalnak for the month
            // start, aliased jzp.
            createMainTableName(ref fdm, ref sb, "jzp");
            sb.Append("  on sotr.id_sotrudnik = jzp.id_sotrudnik ");
            sb.Append(" left join departmants dep on dep.id_departmants = sotr.id_departmants ");
            sb.Append(" left join saldo sld2 on sld2.id_sotrudnik=jzp.id_sotrudnik ");
            if (string.IsNullOrEmpty(source) || useSourceFinance.Contains("NO"))
                sb.Append(" left join get_jcalc_sum_nuch_udr_diff2(jzp.id_sotrudnik,null,jzp.dater) proc_sumsnu on proc_sumsnu.Id_sotrudnik=jzp.id_sotrudnik ");
            else
                sb.Append(" left join get_jcalc_sum_nuch_udr_diff2(jzp.id_sotrudnik," + source + ",jzp.dater) proc_sumsnu on proc_sumsnu.Id_sotrudnik=jzp.id_sotrudnik ");

            sb.Append("left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jzp.ID_SOURS ");
            sb.Append("left join kategory kat on kat.id_kategory=sotr.id_kategory ");
            sb.Append("left join rank rnk on rnk.id_rank=sotr.id_rank ");
            // Only rows that have a department are kept, and only employees whose RECINDICATION is
            // null or '0'.
            sb.Append(" where dep.id_departmants is not null and (sotr.RECINDICATION is null or (sotr.RECINDICATION is not null and sotr.RECINDICATION='0'))");

            // The inherited constraint builder appends the remaining filter conditions after the
            // fixed where clause.
            addConstrainToWhereExpression(ref fdm, ref sb, true);
            var isFioOrder = FilterModel.getConstrainFromFilterModel("ISFIOORDER", fdm);
            // Any non-empty ISFIOORDER value sorts by name alone. Otherwise rows are ordered by
            // department code, tab number, name, category and rank.
            if (string.IsNullOrEmpty(isFioOrder))
            {
                sb.Append(" order by dep.codedep, sotr.tabnumber,sotr.fio, kat.codekategory,rnk.nrank ");
            }
            else 
            {
                sb.Append(" order by sotr.fio asc");
            }
           return sb.ToString();
        }

        /// <summary>
        /// Appends the journal source and its alias to sqlText. If the flag contains YES, the
        /// source is getjournalnak for the first day of the REPDATE month. Otherwise it is the
        /// journalcalczp table.
        /// </summary>
        static protected void createMainTableName(ref FilterModel filterModel, ref StringBuilder sqlText, string mainTableSecondName)
        { 
            // Если отчет за предыдущий месяц считаем из журнала начислений
            var isPrevPeriodCalc = FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            var dateCalc = FilterModel.getConstrainFromFilterModel("REPDATE", filterModel);

            if (!string.IsNullOrEmpty(isPrevPeriodCalc) && isPrevPeriodCalc.Contains("YES"))
            {
                DateTime docDateCalcTmp;
                DateTime.TryParse(dateCalc, out docDateCalcTmp);                                
                // This repeats the month-start normalisation from createDynamicSqlForPrevPeriod,
                // so both produce the same date string.
                dateCalc = "01."+docDateCalcTmp.Month.ToString()+"."+docDateCalcTmp.Year.ToString();

                sqlText.Append("getjournalnak('" + dateCalc + "') " + mainTableSecondName + " ");
            }
            else                
                sqlText.Append("journalcalczp  "+ mainTableSecondName+ " ");
        }        
    }
}
