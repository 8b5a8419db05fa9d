/*
 * Builds the data for a report of sums paid to employees over a period, taken either from posted
 * cash documents or from employees' one-time accruals, as the filter model selects. initDataSet
 * reads flags from the filter and picks one of two pairs of SQL texts, one listing distinct
 * payment dates and one listing detail rows. Both queries run on one connection and fill the DATES
 * and REPTABLE1 tables of the inherited DataSet, which a PAYS relation then links on pldate. A
 * one-row DATEINFO table is then created and filled with the period and a note about which source
 * was used. For cash documents only, optional lists of CODESNU codes narrow both queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Talnovio.OneTableViewBaseForms;
using Talnovio.ManagerConnection;
using Talnovio.DataModels;
using Talnovio.SimpleReport;

using FirebirdSql.Data.FirebirdClient;
using PerpetuumSoft.Reporting.Components;

namespace Talnovio.WC.Reports.PaydSums
{
    public class ReportSPaydSumsSotrEx : DefaultSimpleReportForOneTable
    {
        public ReportSPaydSumsSotrEx(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Does nothing unless a filter model is present and its ISCREATEOPERATION flag is
        /// non-empty and does not contain "YES". The steps below must keep their order: the SQL
        /// texts are built, then parameters are bound, then the tables are filled, then the
        /// relation is made, then DATEINFO is created and filled.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm != null)
            {
                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);

                if (checkCreateActionStatus(isCreateAction))
                {
                    ArrayList EXCEPTION_LIST = new ArrayList();

                    #region Получение строки запроса для форирования промежуточной таблицы с датами начислений сумм к выплате.
                    StringBuilder SelectText;
                    string isCashDoc = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
                    // ISCASHDOC containing "YES" selects posted cash documents as the source;
                    // anything else, including an empty or missing flag, selects one-time
                    // accruals.
                    if (checkCashDocStatus(isCashDoc))
                    {
                        SelectText = createSqlTextForDatesListFromCashDoc(fdm, true);
                    }
                    else
                    {
                        SelectText = createSqlTextForDatesListFromOnceCh(fdm, true);
                    }
                    #endregion

                    // получить данные по всем выплатам из промежуточной таблицы с распределением по датам и типам выплат
                    #region Получение данных из промежуточной таблицы
                    FbConnection conn = managerConnection.getNewConnection(ref EXCEPTION_LIST);

                    FbDataAdapter fbDaView = new FbDataAdapter(SelectText.ToString(), conn);
                    FbDataAdapter fbDaReptable1;
                    if (checkCashDocStatus(isCashDoc))
                    {
                        fbDaReptable1 = new FbDataAdapter(createSqlTextForGetReptable1FromCashDoc(fdm).ToString(), conn);
                    }
                    else
                    {
                        fbDaReptable1 = new FbDataAdapter(createSqlTextForGetReptable1FromOnceCh(fdm).ToString(), conn);
                    }
                    // Each adapter has its own select command, so each needs its own copy of the
                    // period parameters.
                    addPeriodParameters(fbDaView, fdm);
                    addPeriodParameters(fbDaReptable1, fdm);
                    try
                    {
                        // The connection is opened inside the try, so a failure to connect also
                        // reaches the message box below, and the finally block always disposes the
                        // connection.
                        conn.Open();
                        fbDaView.Fill(this.DataSet, "DATES");
                        fbDaReptable1.Fill(this.DataSet, "REPTABLE1");

                        // createConstraints is false, so REPTABLE1 rows need no matching DATES row
                        // and no unique constraint is put on DATES.pldate. Each date row leads to
                        // the detail rows paid on that date.
                        DataRelation PAYS = new DataRelation("PAYS", DataSet.Tables["DATES"].Columns["pldate"], DataSet.Tables["REPTABLE1"].Columns["pldate"], false);
                        // Skipping an existing PAYS relation avoids the exception a duplicate
                        // relation name would raise if the DataSet is filled again.
                        if (!DataSet.Relations.Contains("PAYS")) DataSet.Relations.Add(PAYS);

                        // DATEINFO must exist before addDateInformation adds its row to it.
                        createStructureTableForHeaderInfo(DataSet);
                        addDateInformation(DataSet, fdm);
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.ToString(), "error в доступе к базе данных");
                        tst();
                    }
                    finally
                    {
                        conn.Dispose();
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Binds the BEGPERIOD and ENDPERIOD filter values as strings and converts them to the
        /// parameter types. A missing bound becomes DBNull; any comparison with NULL is unknown in
        /// SQL, so the query then returns no rows.
        /// </summary>
        private static void addPeriodParameters(FbDataAdapter adapter, FilterModel filterModel)
        {
            string begPeriod = FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel);
            string endPeriod = FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel);
            adapter.SelectCommand.Parameters.AddWithValue("@BEGPERIOD", (object)begPeriod ?? DBNull.Value);
            adapter.SelectCommand.Parameters.AddWithValue("@ENDPERIOD", (object)endPeriod ?? DBNull.Value);
        }

        /// <summary>
        /// Returns true only when the flag is non-empty and contains "YES". Null, empty or any
        /// other text gives false.
        /// </summary>
        private bool checkCashDocStatus(string isCashDoc)
        {
            bool result = true;
            if (!string.IsNullOrEmpty(isCashDoc) && isCashDoc.Contains("YES"))
            {

            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Selects one row per one-time accrual that is linked to a document. Its date is exposed
        /// as pldate so the PAYS relation can match it. The filter is not used here, so the CODESNU
        /// lists never narrow this source.
        /// </summary>
        private StringBuilder createSqlTextForGetReptable1FromOnceCh(FilterModel filterModel)
        {
            #region Сам текст для получения записей для отчета из таблицы с разовыми начислениями
            StringBuilder SelectText = new StringBuilder();
            SelectText.Append(" select ");
            SelectText.Append(" sfin.codesource, ");
            SelectText.Append(" (select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)) as typesotr, ");
            SelectText.Append(" dep.namedep, ");
            SelectText.Append(" onc.registrdate as pldate, ");
            SelectText.Append(" cd.ncashdoc, ");
            SelectText.Append(" cast(sn.codesnu as varchar(10))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
            SelectText.Append(" sotr.fio, ");
            SelectText.Append(" onc.sumavalue as sumval ");
            SelectText.Append(" from ");
            SelectText.Append(" sotrudnik sotr ");
            SelectText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            SelectText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            SelectText.Append(" left join oncech onc  on sotr.id_sotrudnik=onc.id_sotrudnik ");
            SelectText.Append(" left join cashdoc cd on onc.id_doc=cd.id_cashdoc ");
            SelectText.Append(" left join snu sn on sn.id_snu=onc.id_snu ");
            SelectText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            SelectText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            // The test on onc.id_doc also drops employees with no joined accrual, so the left join
            // to oncech acts like an inner join.
            SelectText.Append(" where onc.id_doc is not null ");
            SelectText.Append(" and (onc.registrdate>=@BEGPERIOD and onc.registrdate<=@ENDPERIOD) ");
            SelectText.Append(" order by onc.registrdate,dep.namedep,sfin.codesource,sotr.fio,tcd.nametypecashdoc,cd.ncashdoc,sn.codesnu ");
            #endregion

            return SelectText;
        }

        /// <summary>
        /// Returns the distinct registration dates in the period for one-time accruals that have a
        /// document. Because only pldate is selected and distinct is applied, each date appears
        /// once even though the grouping has more columns.
        /// </summary>
        private StringBuilder createSqlTextForDatesListFromOnceCh(FilterModel filterModel, bool p)
        {
            #region Текст для получения списка дат из таблицы с разовыми начислениями
            StringBuilder SelectText = new StringBuilder();
            SelectText.Append(" select  distinct ");
            SelectText.Append(" onc.registrdate as pldate ");
            SelectText.Append(" from ");
            SelectText.Append(" sotrudnik sotr ");
            SelectText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            SelectText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            SelectText.Append(" left join oncech onc  on sotr.id_sotrudnik=onc.id_sotrudnik ");
            SelectText.Append(" left join cashdoc cd on onc.id_doc=cd.id_cashdoc ");
            SelectText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            SelectText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            SelectText.Append(" where onc.id_doc is not null ");
            SelectText.Append(" and (onc.registrdate>=@BEGPERIOD and onc.registrdate<=@ENDPERIOD) ");
            SelectText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,onc.registrdate,cd.ncashdoc,tp.nametypepay ");
            SelectText.Append(" order by onc.registrdate,sfin.codesource,tp.nametypepay,cd.ncashdoc ");
            #endregion

            return SelectText;
        }

        /// <summary>
        /// Returns the distinct payment dates of posted cash documents in the period, where
        /// recindication is '1'. These are the parent rows for the detail query from the same
        /// source.
        /// </summary>
        private StringBuilder createSqlTextForDatesListFromCashDoc(FilterModel filterModel, bool p)
        {
            #region Текст для получения списка дат из проведенных платежей
            StringBuilder SelectText = new StringBuilder();
            SelectText.Append(" select distinct ");
            SelectText.Append(" cd.datepay as pldate ");
            SelectText.Append(" from ");
            SelectText.Append(" cashdoc cd ");
            SelectText.Append(" left join snu sn on sn.id_snu=cd.id_snu ");
            SelectText.Append(" left join cashdocdet cddet on cddet.id_cashdoc=cd.id_cashdoc ");
            SelectText.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=cddet.id_sotrudnik ");
            SelectText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            SelectText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            SelectText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            SelectText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            SelectText.Append(" where cd.recindication is not null and cd.recindication='1' ");
            SelectText.Append(" and (cd.datepay>=@BEGPERIOD and cd.datepay<=@ENDPERIOD) ");
            // Any CODESNU condition has to go here, after the period test and before group by, or
            // the SQL would be invalid. Both the date query and the detail query get the same
            // conditions, so their dates stay consistent.
            addConstrainToWhereExpression(ref filterModel, ref SelectText);
            SelectText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,cd.datepay,cd.ncashdoc,tp.nametypepay ");
            SelectText.Append(" order by cd.datepay,tp.nametypepay,cd.ncashdoc ");
            #endregion

            return SelectText;
        }

        /// <summary>
        /// Selects one row per detail line of a posted cash document. Its amount becomes sumval and
        /// its payment date becomes pldate. The same joins, posting test, period and CODESNU
        /// conditions as the date query are used.
        /// </summary>
        private StringBuilder createSqlTextForGetReptable1FromCashDoc(FilterModel filterModel)
        {
            #region Текст для получения записей для отчета из проведенных платежей
            StringBuilder SelectText = new StringBuilder();
            SelectText.Append(" select ");
            SelectText.Append(" sfin.codesource, ");
            SelectText.Append(" (select NAME_TYPE from  GET_NAME_TYPEPENTAX_FOR_REPORT(sotr.id_pentax)) as typesotr, ");
            SelectText.Append(" dep.namedep, ");
            SelectText.Append(" cd.datepay as pldate, ");
            SelectText.Append(" cd.ncashdoc, ");
            // nametypepay combines the CODESNU code and the document type name, with '-' standing
            // in for a missing type. For example, code 12 with no type gives "12 -".
            SelectText.Append(" cast(sn.codesnu as varchar(10))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
            SelectText.Append(" sotr.fio, ");
            SelectText.Append(" cddet.amount as sumval ");
            SelectText.Append(" from ");
            SelectText.Append(" cashdoc cd ");
            SelectText.Append(" left join snu sn on sn.id_snu=cd.id_snu ");
            SelectText.Append(" left join cashdocdet cddet on cddet.id_cashdoc=cd.id_cashdoc ");
            SelectText.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=cddet.id_sotrudnik ");
            SelectText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            SelectText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            SelectText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            SelectText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            SelectText.Append(" where cd.recindication is not null and cd.recindication='1' ");
            SelectText.Append(" and (cd.datepay>=@BEGPERIOD and cd.datepay<=@ENDPERIOD) ");
            addConstrainToWhereExpression(ref filterModel, ref SelectText);
            SelectText.Append(" order by cd.datepay,dep.namedep,sfin.codesource,tcd.nametypecashdoc,cd.ncashdoc,sn.codesnu ");
            #endregion

            return SelectText;
        }

        /// <summary>
        /// Adds the single header row. If either period bound is empty, CALCDATE fills both BEGDATE
        /// and ENDDATE. The source note follows the same ISCASHDOC test that picked the queries.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            string begPeriod = FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel);
            string endPeriod = FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel);
            DataRow newRow = DataSet.Tables["DATEINFO"].NewRow();
            if (string.IsNullOrEmpty(begPeriod) || string.IsNullOrEmpty(endPeriod))
            {
                newRow["BEGDATE"] = calcDate;
                newRow["ENDDATE"] = calcDate;
            }
            else
            {
                newRow["BEGDATE"] = begPeriod;
                newRow["ENDDATE"] = endPeriod;
            }
            // This reads the flag from the fdm field and not from the filterModel parameter.
            // initDataSet passes fdm itself, so in that call both are the same object.
            string isCashDocs = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
            if (checkCashDocStatus(isCashDocs))
            {
                newRow["REPINFO"] = "на основании проведенных платежей.";
            }
            else
            {
                newRow["REPINFO"] = "на основании данных в разовой части сотрудника.";
            }
            DataSet.Tables["DATEINFO"].Rows.Add(newRow);
            // AcceptChanges marks the new row as unchanged, so it is not seen as a pending insert.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Describes DATEINFO as two DATE columns, BEGDATE and ENDDATE, and a VARCHAR(100) REPINFO
        /// column. It then passes that description to DataSetStructManager to build the table in
        /// the given DataSet.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            #region Структура таблицы информации по дате начисления
            string nameTable = "DATEINFO";
            List<ColumnBaseInfo> listColumn = new List<ColumnBaseInfo>();

            {
                #region 1) "BEGDATE","DATE","0""
                string nameColumn = "BEGDATE";
                string typeColumn = "DATE";
                string maxLength = "0";
                ColumnBaseInfo newColumn = new ColumnBaseInfo(nameColumn, typeColumn, int.Parse(maxLength), false);
                listColumn.Add(newColumn);
                #endregion

                #region 2) "ENDDATE","DATE","0"
                nameColumn = "ENDDATE";
                typeColumn = "DATE";
                maxLength = "0";
                newColumn = new ColumnBaseInfo(nameColumn, typeColumn, int.Parse(maxLength), false);
                listColumn.Add(newColumn);
                #endregion

                #region 3) "REPINFO","VARCHAR","100"
                nameColumn = "REPINFO";
                typeColumn = "VARCHAR";
                maxLength = "100";
                newColumn = new ColumnBaseInfo(nameColumn, typeColumn, int.Parse(maxLength), false);
                listColumn.Add(newColumn);
                #endregion
            }

            DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, listColumn, true);
            #endregion
        }

        /// <summary>
        /// Returns true only when the flag is non-empty and does not contain "YES". For example,
        /// "NO" gives true, while "YES" or an empty value gives false, and false stops initDataSet
        /// from loading anything.
        /// </summary>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(isCreateAction) && !isCreateAction.Contains("YES"))
            {
                result = true;
            }
            return result;
        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The ref parameters are passed on as they are. Only the StringBuilder is changed, by
        /// appending to it.
        /// </summary>
        private static void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            addAndCashsCodeListConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// The cash list and the bank list are checked on their own. Each is applied only when both
        /// its flag and its code list are non-empty. If both apply, two AND conditions are added,
        /// so a row must have a CODESNU in both lists.
        /// </summary>
        private static void addAndCashsCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isCashsList = FilterModel.getConstrainFromFilterModel("ISCASHLIST", filterModel);
            string cashsCodeList = FilterModel.getConstrainFromFilterModel("CODECASHLIST", filterModel);
            if (!(string.IsNullOrEmpty(isCashsList) || string.IsNullOrEmpty(cashsCodeList)))
            {
                doAction(sqlText, isCashsList, cashsCodeList);
            }

            string isBanksList = FilterModel.getConstrainFromFilterModel("ISBANKLIST", filterModel);
            string banksCodeList = FilterModel.getConstrainFromFilterModel("CODEBANKLIST", filterModel);
            if (!(string.IsNullOrEmpty(isBanksList) || string.IsNullOrEmpty(banksCodeList)))
            {
                doAction(sqlText, isBanksList, banksCodeList);
            }
        }

        private static void doAction(StringBuilder sqlText, string isCashsList, string cashsCodeList)
        {
            // Empty entries are dropped, so "01, 02,,03" splits into "01", " 02" and "03". These
            // become " and ( sn.CODESNU in ('01','02','03') )".
            string[] cashs = cashsCodeList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // The flag must contain "YES". A list with no non-empty entries, such as ",,", adds
            // nothing, which avoids an empty IN ().
            if (isCashsList.Contains("YES") && (cashs.Length > 0))
            {
                sqlText.Append(" and (");
                StringBuilder cashsCode = new StringBuilder(quoteCode(cashs[0]));
                for (int i = 1; i < cashs.Length; i++)
                {
                    cashsCode.Append(",");
                    cashsCode.Append(quoteCode(cashs[i]));
                }
                sqlText.Append(" sn.CODESNU in (" + cashsCode.ToString() + ")");
                sqlText.Append(" )");
            }
        }

        /// <summary>
        /// Trims the code and doubles any single quote inside it before wrapping it in quotes. For
        /// example, " A'1 " becomes 'A''1'.
        /// </summary>
        private static string quoteCode(string code)
        {
            return "'" + code.Trim().Replace("'", "''") + "'";
        }
    }
}
