using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DataSchema;
using PerpetuumSoft.Reporting.EmbeddedScripts;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using Talnovio.ManagerAutorisation;

namespace Talnovio.WC.Reports.BalanceInfo
{
    #region Класс ReportBalanceInfo
    /// <summary>
    /// Класс ReportBalanceInfo
    /// Отчет для отображения оборотно-сальдовая ведомости по счетам. расширеной для формирования
    ///  информации об остатках на начало конец периода и об оборотах по счетам
    /// </summary>
    public class ReportBalanceInfo : DefaultSimpleReportForOneTable
    {
        #region конструктор
        /// <summary>
        /// Конструктор
        /// Получает данные из источника данных , подготавливает и возвращает датасет с нужными
        /// данными и структурой заполненный данными
        /// </summary>
        /// <param name="manConnection">класс менеджер соединения с базой Firebird</param>
        public ReportBalanceInfo(ManagerConnectionSystem manConnection
             , FilterModel fdm, string repName
             , ReportManager reportManager, string nameDataSource
             , object dataSource, Form ownerForm)
                    : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }
        #endregion конструктор

        #region initDataSet - возвращает датасет его структуру и заполняет данными
        /// <summary>
        /// initDataSet - инициализация датасета
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm != null)
            {
                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);
                // The report is built only when ISCREATEOPERATION is present and does not contain
                // YES. An empty or missing flag skips the whole dataset fill.
                if (checkCreateActionStatus(isCreateAction))
                {
                    ArrayList queryParams = new ArrayList();
                    string isCashDoc = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
                    // SCHETS lists the distinct account numbers that have an opening saldo on the
                    // period start or any posting within the period. It becomes the parent side of
                    // the INFO relation.
                    StringBuilder sqlTSchetList = createSqlTextForSchetList(fdm, true);
                    FbConnection localConnection = managerConnection.getNewConnection(ref queryParams);
                    FbDataAdapter odaSchetList = new FbDataAdapter(sqlTSchetList.ToString(), localConnection);
                    try
                    {
                        //открываем соединение с базой
                        localConnection.Open();

                        //заполняем датасет данными, датасет передан в конструктор,изначально он был создан
                        //в конструкторе класса DataSetStructManager при помощи конструктор копирования
                        //,таким образом сторим копию объекта а не ссылаемся на один и тотже  объект
                        //так как датасет каждого отчета должен формироваться в отдельном объекте иначе будет 
                        //формироваться только один последний отчет копия которого находиться в памяти
                        odaSchetList.Fill(base.DataSet, "SCHETS");
                        //создаем промежуточную таблицу для формирования инфо о сальдо и оборотах по счетам
                        createStructureTableForInfoPart(base.DataSet);

                        //добавляем информацию о датах для инфо о сальдо и оборотах по счетам
                        addDateInformationToInfoPart(base.DataSet, fdm);

                        //строим отношение между таблицами
                        DataRelation relInfo = new DataRelation("INFO"
                            , base.DataSet.Tables["SCHETS"].Columns["NSCHET"]
                            , base.DataSet.Tables["REPTABLE1"].Columns["NSCHET"], false);
                        // initDataSet may run again on the same dataset. The guard stops a second
                        // Add from throwing over the duplicate relation name. The last argument,
                        // false, means no constraints, so sub-account rows whose NSCHET has no
                        // parent are still allowed.
                        if (!base.DataSet.Relations.Contains("INFO"))
                        base.DataSet.Relations.Add(relInfo);

                        //создаем промежуточную таблицу для формирования информации шапки отчета
                        createStructureTableForHeaderInfo(base.DataSet);
                        
                        //добавляем информацию в таблицу шапки для указания дат формирования
                        addDateInformation(base.DataSet, fdm);
                        
                    }
                    catch (Exception ex)
                    {
                        // The error text is shown to the user first. The rethrow from tst then
                        // passes the failure to the caller.
                        MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                        tst();
                    }
                    finally
                    {
                        localConnection.Close();
                    }
                }
            }//if (fdm != null)
        }
        #endregion initDataSet - возвращает датасет его структуру и заполняет данными
        #region addDateInformationToInfoPart - метод возвращает дополненый датасет с 
        /// <summary>
        /// метод добавляет в таблицу с инфо о начальном сальдо остатках шаблоны по счетам и расчитывает
        /// суммы расчитаных параметров по счетам за указанный период 
        /// </summary>
        /// <param name="DataSet"></param>
        /// <returns></returns>
        private void addDateInformationToInfoPart(DataSet DataSet, FilterModel filterModel)
        {
            string isCalcSld = FilterModel.getConstrainFromFilterModel("ISCALCSLD", filterModel);

            //connectionString
            ArrayList queryParams = new ArrayList();
            FbConnection localConnection = managerConnection.getNewConnection(ref queryParams);
            //создаем объект построения sql текста
            StringBuilder sqlTextSubSchetList = createSqlTextForSubSchetList(fdm, true);
            //адаптер запроса
            FbDataAdapter odaSubSchetList = new FbDataAdapter(sqlTextSubSchetList.ToString(), localConnection);
            try
            {
                //открываем соединение с базой
                localConnection.Open();
                odaSubSchetList.Fill(DataSet, "SUBSCHETS");
                //берем таблицу подсчетов
                DataTable SubSchetTable = DataSet.Tables["SUBSCHETS"];
                //перебераем построчно таблицу подсчетов
                foreach (DataRow rowSubSchet in SubSchetTable.Rows)
                {
                    //извлекаем параметры которые будут использованы в запросе
                    string id_schet = rowSubSchet["id_schet"].ToString();
                    string id_kekv = string.Empty;
                    // An indexer over a DataRow returns DBNull rather than null for an empty
                    // field, so this check always passes. A null id_kekv becomes the empty string,
                    // and that steers the SQL builders to their "id_kekv is null" branch.
                    if (rowSubSchet["id_kekv"] != null)
                    {
                        id_kekv = rowSubSchet["id_kekv"].ToString();
                    }
                    //поключить криетий по которому берутся сальдо нач периода
                    bool useBegDate = true;
                    //формируем sql текст для суммирования по кредиту,по дебету,а также начальных остатков
                    //  делается в объединенном sql запросе для увеличения скорости звыполнения запроса
                    StringBuilder _sqlTextBSld = createSqlTextForSldSums(fdm, id_schet, id_kekv, useBegDate);
                    FbDataAdapter odaBSld = new FbDataAdapter(_sqlTextBSld.ToString(), localConnection);
                    // Fill appends rows to an existing table. The previous sub-account's rows are
                    // cleared so that Rows[0] belongs to the current query.
                    if (DataSet.Tables.Contains("BSLDSCHET") && DataSet.Tables["BSLDSCHET"].Rows.Count > 0)
                    {
                        //если данные присутствуют то очищаем иначе последующий метод fill
                        //будет добавлять новые данные в таблицу
                        DataSet.Tables["BSLDSCHET"].Rows.Clear();
                    }
                    //заполняем данными из запроса,итоговая таблица BSLDSCHET
                    odaBSld.Fill(DataSet, "BSLDSCHET");
                    DataTable qtsum = DataSet.Tables["BSLDSCHET"];
                    DataRow newRowReport = DataSet.Tables["REPTABLE1"].NewRow();


                    newRowReport["ID_KEKV"] = rowSubSchet["id_kekv"];
                    newRowReport["CODEKEKV"] = rowSubSchet["codekekv"];
                    newRowReport["NSCHET"] = rowSubSchet["nschet"];
                    string newRowTextSchet = rowSubSchet["nschet"].ToString();

                    //если специальный счет то проставляем и затем вывод делаем 
                    if (rowSubSchet["subschet"] != null && rowSubSchet["subschet"].ToString().Length > 0)
                    {
                        newRowTextSchet = newRowTextSchet + "." + rowSubSchet["subschet"].ToString();
                    }

                    newRowReport["NAMESCHET"] = newRowTextSchet;
                    double qtsumValues = 0;
                    //суммарный дебетовое начальное сальдо
                    double dtBeginSaldoSum = 0;
                    //суммарный кредитовое начальное сальдо
                    double ktBeginSaldoSum = 0;
                    //суммарный оборотов по дебету
                    double dtBalanceSum = 0;
                    //суммарный оборотов по кредиту
                    double ktBalanceSum = 0;

                    //если полученный результат не пустой то складываем данные в
                    //объект построитель строки отчета
                    if (qtsum != null && qtsum.Rows.Count > 0)
                    {
                        qtsumValues = 0;
                        // A DBNull sum (no matching rows) turns into an empty string. TryParse
                        // then fails and leaves qtsumValues at 0, so the "0" fallback here only
                        // ever covers a literal null.
                        string beginSaldoDtAmount = (qtsum.Rows[0]["dtsum"] != null) ? qtsum.Rows[0]["dtsum"].ToString() : "0";
                        // TryParse uses the current culture. The numbers come straight from the
                        // provider, and ToString then parses them back in the same culture.
                        double.TryParse(beginSaldoDtAmount, out qtsumValues);
                        newRowReport["BEGSALDODTSUM"] = qtsumValues;
                        dtBeginSaldoSum = qtsumValues;

                        qtsumValues = 0;
                        beginSaldoDtAmount = (qtsum.Rows[0]["ktsum"] != null) ? qtsum.Rows[0]["ktsum"].ToString() : "0";
                        double.TryParse(beginSaldoDtAmount, out qtsumValues);
                        newRowReport["BEGSALDOKTSUM"] = qtsumValues;
                        ktBeginSaldoSum = qtsumValues;
                    }
                    //создаем обьект построитель для дебет дт тренировочного счета
                    StringBuilder _sqlTextBalanceDt = createSqlTextBalanceDtSums(fdm, id_schet, id_kekv);
                    //дата адаптер для запроса суммы дт
                    FbDataAdapter odaBalanceDt = new FbDataAdapter(_sqlTextBalanceDt.ToString(), localConnection);
                    if (DataSet.Tables.Contains("BALANCEDT") && DataSet.Tables["BALANCEDT"].Rows.Count > 0)
                    {
                        //если данные присутствуют то очищаем иначе последующий метод fill
                        //будет добавлять новые данные в таблицу
                        DataSet.Tables["BALANCEDT"].Rows.Clear();
                    }
                    //заполняем данными из запроса,итоговая таблица BALANCEDT
                    odaBalanceDt.Fill(DataSet, "BALANCEDT");
                    DataTable dbsummTable = DataSet.Tables["BALANCEDT"];
                    //если полученный результат не пустой то складываем данные в
                    //объект построитель строки отчета
                    qtsumValues = 0;
                    // qtsumValues is reset before each optional block, so a missing result never
                    // carries the previous figure forward. When this block is skipped, the
                    // BALANCEDTSUM column stays unset (DBNull) while dtBalanceSum stays 0.
                    if (dbsummTable != null && dbsummTable.Rows.Count > 0)
                    {
                        qtsumValues = 0;
                        string dbsum = (dbsummTable.Rows[0]["dbsum"] != null) ? dbsummTable.Rows[0]["dbsum"].ToString() : "0";
                        double.TryParse(dbsum, out qtsumValues);
                        newRowReport["BALANCEDTSUM"] = qtsumValues;
                        dtBalanceSum = qtsumValues;
                    }
                    //создаем обьект построитель для кредит кт тренировочного счета
                    StringBuilder _sqlTextBalanceKt = createSqlTextBalanceKtSums(fdm, id_schet, id_kekv);
                    FbDataAdapter odaBalanceKt = new FbDataAdapter(_sqlTextBalanceKt.ToString(), localConnection);
                    if (DataSet.Tables.Contains("BALANCEKT") && DataSet.Tables["BALANCEKT"].Rows.Count > 0)
                    {
                        //если данные присутствуют то очищаем иначе последующий метод fill
                        //будет добавлять новые данные в таблицу
                        DataSet.Tables["BALANCEKT"].Rows.Clear();
                    }
                    odaBalanceKt.Fill(DataSet, "BALANCEKT");
                    DataTable krsummTable = DataSet.Tables["BALANCEKT"];
                    qtsumValues = 0;
                    if (krsummTable != null && krsummTable.Rows.Count > 0)
                    {
                        //если полученный результат не пустой то складываем данные в
                        //объект построитель строки отчета
                        qtsumValues = 0;
                        string krsum = (krsummTable.Rows[0]["krsum"] != null) ? krsummTable.Rows[0]["krsum"].ToString() : "0";
                        double.TryParse(krsum, out qtsumValues);
                        newRowReport["BALANCEKTSUM"] = qtsumValues;
                        ktBalanceSum = qtsumValues;
                    }

                    //формируем конечные остатки если соответствующая настройка включена и
                    //иначе берем их из запроса
                    qtsumValues = 0;
                    // Contains throws if ISCALCSLD is absent and the filter lookup returns null.
                    // Any exception inside this try is passed on to the caller by the catch
                    // below.
                    if (isCalcSld.Contains("YES"))
                    {
                        newRowReport["ENDSALDODTSUM"] = 0;
                        newRowReport["ENDSALDOKTSUM"] = 0;
                        // NTYPESCHET picks which side carries the closing balance. 0 keeps it on
                        // the debit side: begin 100, debit 40, credit 30 gives a debit closing
                        // balance of 110. 1 mirrors this on the credit side. Any other value,
                        // including DBNull, leaves both closing sums at 0.
                        if (rowSubSchet["NTYPESCHET"] != null && rowSubSchet["NTYPESCHET"].ToString() == "0")
                        {
                            // Debit turnover raises a debit balance and credit turnover lowers it.
                            // A negative result is written as it stands, with no move to the
                            // credit column.
                            newRowReport["ENDSALDODTSUM"] = dtBeginSaldoSum + dtBalanceSum - ktBalanceSum;
                            newRowReport["ENDSALDOKTSUM"] = 0;
                        }
                        else if (rowSubSchet["NTYPESCHET"] != null && rowSubSchet["NTYPESCHET"].ToString() == "1")
                        {
                            // This is the mirror of the debit formula, for accounts that carry
                            // credit balances.
                            newRowReport["ENDSALDOKTSUM"] = ktBeginSaldoSum + ktBalanceSum - dtBalanceSum;
                            newRowReport["ENDSALDODTSUM"] = 0;
                        }
                        else if (rowSubSchet["NTYPESCHET"] != null && rowSubSchet["NTYPESCHET"].ToString() == "2")
                        {
                            // For type 2, the side of the nonzero opening balance decides the
                            // formula. The debit side wins when both are nonzero. The 0.001
                            // threshold treats rounding dust from double sums as zero.
                            if (Math.Abs(dtBeginSaldoSum) > 0.001)
                            {
                                newRowReport["ENDSALDODTSUM"] = dtBeginSaldoSum + dtBalanceSum - ktBalanceSum;
                                newRowReport["ENDSALDOKTSUM"] = 0;
                            }
                            else if (Math.Abs(ktBeginSaldoSum) > 0.001)
                            {
                                newRowReport["ENDSALDOKTSUM"] = ktBeginSaldoSum + ktBalanceSum - dtBalanceSum;
                                newRowReport["ENDSALDODTSUM"] = 0;
                            }
                            else
                            {
                                // When both opening balances are about zero, the closing balance is
                                // the period's net turnover, placed on the side its sign points to.
                                double netTurnover = dtBalanceSum - ktBalanceSum;
                                newRowReport["ENDSALDODTSUM"] = netTurnover > 0 ? netTurnover : 0;
                                newRowReport["ENDSALDOKTSUM"] = netTurnover < 0 ? -netTurnover : 0;
                            }

                        }

                    }
                    else
                    {
                        //берем конечные остатки расчитаные ранее 
                        //тут обратный вызов метода создания sql кода с учетом endDate
                        useBegDate = false;
                        //формируем sql текст для суммирования по кредиту,по дебету,а также начальных остатков
                        //  делается в объединенном sql запросе для увеличения скорости звыполнения запроса
                        //метод отличается от предыдушего только вызовом параметра useBegDate
                        _sqlTextBSld = createSqlTextForSldSums(fdm, id_schet, id_kekv, useBegDate);
                        // The end balance reuses the BSLDSCHET table. The clear below has to run
                        // first, or Rows[0] would still hold the opening balance.
                        odaBSld = new FbDataAdapter(_sqlTextBSld.ToString(), localConnection);
                        if (DataSet.Tables.Contains("BSLDSCHET") && DataSet.Tables["BSLDSCHET"].Rows.Count > 0)
                        {
                            //если данные присутствуют то очищаем иначе последующий метод fill
                            //будет добавлять новые данные в таблицу
                            DataSet.Tables["BSLDSCHET"].Rows.Clear();
                        }
                        //заполняем данными из запроса,итоговая таблица BSLDSCHET
                        odaBSld.Fill(DataSet, "BSLDSCHET");
                        DataTable qtsumEnd = DataSet.Tables["BSLDSCHET"];
                        if (qtsumEnd != null && qtsumEnd.Rows.Count > 0)
                        {
                            qtsumValues = 0;
                            string endSaldoDtAmount = (qtsumEnd.Rows[0]["dtsum"] != null) ? qtsumEnd.Rows[0]["dtsum"].ToString() : "0";
                            double.TryParse(endSaldoDtAmount, out qtsumValues);
                            newRowReport["ENDSALDODTSUM"] = qtsumValues;

                            qtsumValues = 0;
                            endSaldoDtAmount = (qtsumEnd.Rows[0]["ktsum"] != null) ? qtsumEnd.Rows[0]["ktsum"].ToString() : "0";
                            double.TryParse(endSaldoDtAmount, out qtsumValues);
                            newRowReport["ENDSALDOKTSUM"] = qtsumValues;
                        }
                    }

                    // Each sub-account and budget code pair gives exactly one report row.
                    // AcceptChanges keeps the table free of pending changes for the report engine.
                    DataSet.Tables["REPTABLE1"].Rows.Add(newRowReport);
                    DataSet.Tables["REPTABLE1"].AcceptChanges();
                }

            }
            catch
            {
                throw;
            }
            finally
            {
                // Close runs even after an exception. The adapters were created on this
                // connection and are used only inside the try.
                localConnection.Close();
            }
        }
        #endregion addDateInformationToInfoPart - метод возвращает дополненый датасет с 
        #region createSqlTextBalanceKtSums - метод создает и возвращает sql текст для синхронизации
        /// <summary>
        ///метод создает и возвращает sql текст по кредиту
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="id_schet"></param>
        /// <param name="id_kekv"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextBalanceKtSums(FilterModel filterModel, string id_schet, string id_kekv)
        {
            // These literals are overwritten on the next lines. Only the filter values reach the
            // SQL.
            string beginPeriod = "'01.12.2011'";
            string endPeriod = "'31.12.2011'";
            // The filter dates are wrapped in single quotes, and inner quotes are doubled, because
            // the values are written into the SQL text and not passed as parameters.
            beginPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel)) + "'";
            endPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel)) + "'";

            // create sql text               

            StringBuilder _sqlTextBalanceKt = new StringBuilder();
            // coalesce counts null amounts as zero. With no matching rows, sum still returns a
            // single row holding NULL, which the caller turns into 0.
            _sqlTextBalanceKt.Append(" select sum(coalesce(b.sumvalue,0)) as krsum ");
            // Credit turnover is matched through the operation's credit account (id_schetkr). The
            // date range includes both ends.
            _sqlTextBalanceKt.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            _sqlTextBalanceKt.Append(" left join  schet schkr on schkr.id_schet=hop.id_schetkr ");

            // id_schet and id_kekv go into the SQL unquoted, so they must be numeric ids as read
            // from SUBSCHETS.
            if (!string.IsNullOrEmpty(id_kekv))
            {

                _sqlTextBalanceKt.Append
                (" where " +
                "(b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod + " )" +
                " and schkr.id_schet=" + id_schet + " and b.id_kekv=" + id_kekv);
            }
            else
            {
                // An empty id_kekv means the amounts with no budget code. They are summed
                // separately from the coded ones.
                _sqlTextBalanceKt.Append
                (" where " +
                "(b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod + " )" +
                " and schkr.id_schet=" + id_schet + " and b.id_kekv is null");
            }



            return _sqlTextBalanceKt;
        }
        #endregion createSqlTextBalanceKtSums - метод создает и возвращает sql текст для синхронизации
        #region createSqlTextBalanceDtSums - метод создает и возвращает sql текст для синхронизации
        /// <summary>
        ///метод создает и возвращает sql текст по дебету
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="id_schet"></param>
        /// <param name="id_kekv"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextBalanceDtSums(FilterModel filterModel, string id_schet, string id_kekv)
        {
            string beginPeriod = "'01.12.2011'";
            string endPeriod = "'31.12.2011'";
            beginPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel)) + "'";
            endPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel)) + "'";

            // create sql text               

            StringBuilder _sqlTextBalanceDt = new StringBuilder();
            // This mirrors the credit query, but matches through the operation's debit account
            // (id_schetdb).
            _sqlTextBalanceDt.Append(" select sum(coalesce(b.sumvalue,0)) as dbsum ");
            _sqlTextBalanceDt.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            _sqlTextBalanceDt.Append(" left join  schet schdb on schdb.id_schet=hop.id_schetdb ");

            if (!string.IsNullOrEmpty(id_kekv))
            {

                _sqlTextBalanceDt.Append
                (" where " +
                "(b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod + " )" +
                " and schdb.id_schet=" + id_schet + " and b.id_kekv=" + id_kekv);
            }
            else
            {
                _sqlTextBalanceDt.Append
                (" where " +
                "(b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod + " )" +
                " and schdb.id_schet=" + id_schet + " and b.id_kekv is null");
            }



            return _sqlTextBalanceDt;
        }
        #endregion createSqlTextBalanceDtSums - метод создает и возвращает sql текст для синхронизации
        #region createSqlTextForSldSums - метод создает и возвращает sql текст для синхронизации
        /// <summary>
        ///создает и возвращает sql текст для вычислений по cальдо(суммы по кредиту и дебету)
        /// в параметрах указывается по какой дате берется сальдо начального периода или конечного
        /// для этого достаточно объекта filterModel и разыменованных параметорв id_sched и id_kekv
        /// и параметр useBegDate
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="id_schet"></param>
        /// <param name="id_kekv"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForSldSums(FilterModel filterModel, string id_schet, string id_kekv, bool useBegDate)
        {
            string beginPeriod = "'01.12.2011'";
            // ENDPERIOD is parsed here before it is quoted, so the day after the period can be
            // computed from it.
            string endPeriod = FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel);
            DateTime parceedEndPeriod;
            DateTime.TryParse(endPeriod, out parceedEndPeriod);
            // Stored saldo rows are keyed by the day after the period ends, so ENDPERIOD
            // 31.12.2011 turns into 01.01.2012. An unparsable ENDPERIOD leaves DateTime.MinValue,
            // and the lookup then goes to the day after it.
            parceedEndPeriod = parceedEndPeriod.AddDays(1);
            //строим выборку по границам ,формат даты для этой базы в кавычках и в виде dd.mm.yyyy

            beginPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel)) + "'";
            // This end date is built from ToShortDateString, so it follows the current culture's
            // short date format and is not quote-escaped. That differs from the other date bounds,
            // which pass the filter text through escapeSqlText.
            endPeriod = "'" + parceedEndPeriod.ToShortDateString() + "'";

            StringBuilder sqlTextBsld;
            // With useBegDate false, the stored closing balance is read from the same table by the
            // shifted end date instead of the period start.
            if (!useBegDate) beginPeriod = endPeriod;

            sqlTextBsld = new StringBuilder();
            // One query returns both saldo sides for one account and budget code on a single date,
            // with nulls counted as zero.
            sqlTextBsld.Append("select sum(coalesce(bsld.dtsum,0)) as dtsum,sum(coalesce(bsld.ktsum,0)) as ktsum ");
            sqlTextBsld.Append("from balancesaldo bsld ");
            if (!string.IsNullOrEmpty(id_kekv))
            {
                // This is an exact date match, so a saldo is found only if it was stored on
                // exactly that date.
                sqlTextBsld.Append
                ("where bsld.datesaldo=" + beginPeriod + " and bsld.id_schet=" + id_schet + " and bsld.id_kekv=" + id_kekv);
            }
            else
            {
                sqlTextBsld.Append
                ("where bsld.datesaldo=" + beginPeriod + " and bsld.id_schet=" + id_schet + " and bsld.id_kekv is null");
            }

            return sqlTextBsld;
        }
        #endregion createSqlTextForSldSums - метод создает и возвращает sql текст для синхронизации
        #region createSqlTextForSubSchetList - метод возвращает sql текст
        /// <summary>
        /// метод возвращает sql код для отбора подсчетов
        /// </summary>
        /// <param name="filterModel"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForSubSchetList(FilterModel filterModel, bool p)
        {
            string beginPeriod = "'01.12.2011'";
            string endPeriod = "'31.12.2011'";
            beginPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel)) + "'";
            endPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel)) + "'";
            // create sql text               
            StringBuilder newSqlText = new StringBuilder();
            // The union brings together every account and budget code that has an opening saldo,
            // credit postings or debit postings in the period. UNION also removes rows that appear
            // in more than one branch.
            newSqlText.Append(" select distinct ");
            newSqlText.Append(" kv.id_kekv,kv.codekekv,sch.id_schet,sch.nschet,sch.subschet,tsch.NTYPESCHET ");
            newSqlText.Append(" from ");
            newSqlText.Append(" balancesaldo bsld left join schet sch on sch.id_schet=bsld.id_schet ");
            newSqlText.Append(" left join kekv kv on kv.id_kekv=bsld.id_kekv ");
            newSqlText.Append(" left join TYPESCHET tsch on tsch.ID_TYPESCHET=sch.ID_TYPESCHET ");
            newSqlText.Append(" where bsld.datesaldo=" + beginPeriod);
            newSqlText.Append(" union ");
            newSqlText.Append(" select distinct ");
            newSqlText.Append(" kv.id_kekv,kv.codekekv,schkr.id_schet,schkr.nschet,schkr.subschet,tsch.NTYPESCHET ");
            newSqlText.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            newSqlText.Append(" left join  schet schkr on schkr.id_schet=hop.id_schetkr ");
            newSqlText.Append(" left join kekv kv on kv.id_kekv=b.id_kekv ");
            newSqlText.Append(" left join TYPESCHET tsch on tsch.ID_TYPESCHET=schkr.ID_TYPESCHET ");
            // The posting range includes both ends, the same as the turnover queries, so every
            // listed pair also gets its turnover summed.
            newSqlText.Append(" where b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod);
            newSqlText.Append(" union ");
            newSqlText.Append(" select distinct ");
            newSqlText.Append(" kv.id_kekv,kv.codekekv,schdb.id_schet ,schdb.nschet,schdb.subschet,tsch.NTYPESCHET ");
            newSqlText.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            newSqlText.Append(" left join  schet schdb on schdb.id_schet=hop.id_schetdb ");
            newSqlText.Append(" left join kekv kv on kv.id_kekv=b.id_kekv ");
            newSqlText.Append(" left join TYPESCHET tsch on tsch.ID_TYPESCHET=schdb.ID_TYPESCHET ");
            newSqlText.Append(" where b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod);
            // Rows are ordered by id_kekv and then nschet (positions 1 and 4), and that is the
            // order rows are added to REPTABLE1.
            newSqlText.Append(" order by 1,4 ");

            return newSqlText;
        }
        #endregion createSqlTextForSubSchetList - метод возвращает sql текст
        #region createStructureTableForInfoPart - создает структуру таблицы для вывычисляемых данных
        /// <summary>
        ///createStructureTableForInfoPart - создает структуру таблицы для вывычисляемых данных
        /// </summary>
        /// <param name="ds"></param>
        private void createStructureTableForInfoPart(DataSet ds)
        {
            string tableName = "REPTABLE1";
            List<ColumnBaseInfo> columns = new List<ColumnBaseInfo>();
            //создаем тип определения первичного ключа ключом является поле ID_KEKV
            string columnName1 = "ID_KEKV";
            // The type names are strings that DataSetStructManager understands, and the lengths
            // are parsed from text. A length of 0 is passed for the non-text types.
            string columnType = "INTEGER";
            string columnLength = "0";
            ColumnBaseInfo column1 = new ColumnBaseInfo(columnName1, columnType, int.Parse(columnLength), false);
            columns.Add(column1);
            //создаем тип определения  столбца с кодом кэкв
                        string columnName2 = "CODEKEKV";
            string columnType2 = "VARCHAR";
            string columnLength2 = "10";
            ColumnBaseInfo column2 = new ColumnBaseInfo(columnName2, columnType2, int.Parse(columnLength2), false);
            columns.Add(column2);
            //создаем тип определения  столбца с кодом счета
            string columnName3 = "NSCHET";
            string columnType3 = "VARCHAR";
            // NSCHET is limited to 3 characters, while NAMESCHET holds the full "nschet.subschet"
            // text, up to 100.
            string columnLength3 = "3";
            ColumnBaseInfo column3 = new ColumnBaseInfo(columnName3, columnType3, int.Parse(columnLength3), false);
            columns.Add(column3);
            //создаем тип определения  столбца с названием счета
            string columnName4 = "NAMESCHET";
            string columnType4 = "VARCHAR";
            string columnLength4 = "100";
            ColumnBaseInfo column4 = new ColumnBaseInfo(columnName4, columnType4, int.Parse(columnLength4), false);
            columns.Add(column4);
            //создаем тип определения  столбца с суммой дт начального сальдо
            string columnName5 = "BEGSALDODTSUM";
            string columnType5 = "DOUBLE";
            string columnLength5 = "0";
            ColumnBaseInfo column5 = new ColumnBaseInfo(columnName5, columnType5, int.Parse(columnLength5), false);
            columns.Add(column5);
            //создаем тип определения  столбца с суммой кт начального сальдо
            string columnName6 = "BEGSALDOKTSUM";
            string columnType6 = "DOUBLE";
            string columnLength6 = "0";
            ColumnBaseInfo column6 = new ColumnBaseInfo(columnName6, columnType6, int.Parse(columnLength6), false);
            columns.Add(column6);
            //создаем тип определения  столбца с суммой дт оборотов
            string columnName7 = "BALANCEDTSUM";
            string columnType7 = "DOUBLE";
            string columnLength7 = "0";
            ColumnBaseInfo column7 = new ColumnBaseInfo(columnName7, columnType7, int.Parse(columnLength7), false);
            columns.Add(column7);
            //создаем тип определения  столбца с суммой кт оборотов
            string columnName8 = "BALANCEKTSUM";
            string columnType8 = "DOUBLE";
            string columnLength8 = "0";
            ColumnBaseInfo column8 = new ColumnBaseInfo(columnName8, columnType8, int.Parse(columnLength8), false);
            columns.Add(column8);
            //создаем тип определения  столбца с суммой дт конечного сальдо
            string columnName9 = "ENDSALDODTSUM";
            string columnType9 = "DOUBLE";
            string columnLength9 = "0";
            ColumnBaseInfo column9 = new ColumnBaseInfo(columnName9, columnType9, int.Parse(columnLength9), false);
            columns.Add(column9);
            //создаем тип определения  столбца с суммой кт конечного сальдо
            string columnName10 = "ENDSALDOKTSUM";
            string columnType10 = "DOUBLE";
            string columnLength10 = "0";
            ColumnBaseInfo column10 = new ColumnBaseInfo(columnName10, columnType10, int.Parse(columnLength10), false);
            columns.Add(column10);

            //создаем структуру таблицы в текущем датасете
            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, columns, true);
        }
        #endregion createStructureTableForInfoPart - создает структуру таблицы для вывычисляемых данных
        #region addDateInformation - метод возвращает дополненый датасет с информационными вставками
        /// <summary>
        /// метод возвращает дополненый датасет с информационными вставками
        /// </summary>
        /// <returns></returns>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            //берем нужные нам параметры
            string CALCDATE = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            string BEGPERIOD = FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel);
            string ENDPERIOD = FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel);
            //добавляем их в датасет
            DataRow newRow = DataSet.Tables["DATEINFO"].NewRow();
            //если нет начала или окончания перриода то добавляем дату расчета как дату начала и окончания сальдо
            if (String.IsNullOrEmpty(BEGPERIOD) || String.IsNullOrEmpty(ENDPERIOD))
            {
                // If either period bound is missing, the header shows the calculation date as both
                // the start and the end.
                newRow["BEGDATE"] = CALCDATE;
                newRow["ENDDATE"] = CALCDATE;
            }
            else
            {
                newRow["BEGDATE"] = BEGPERIOD;
                newRow["ENDDATE"] = ENDPERIOD;
            }
            string isCalcSld = FilterModel.getConstrainFromFilterModel("ISCALCSLD", fdm);
            // The ISCALCSLD flag is tested with the cash document check, which means non-empty and
            // containing YES. That matches the branch test used when the rows are built.
            if (checkCashDocStatus(isCalcSld))
            {
                newRow["REPINFO"] = "с конечным сальдо, расчитанным при формировании отчета";
            }
            else
            {
                newRow["REPINFO"] = "на основании занесенного конечного сальдо";
            }

            DataSet.Tables["DATEINFO"].Rows.Add(newRow);
            DataSet.Tables["DATEINFO"].AcceptChanges();

        }
        #endregion addDateInformation - метод возвращает дополненый датасет с информационными вставками
        #region createStructureTableForHeaderInfo - метод создает структуру для вывода в шапку
        /// <summary>
        /// метод создает структуру для вывода в шапку
        /// </summary>
        /// <param name="ds"></param>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> columns = new List<ColumnBaseInfo>();
            //создаем тип определения  столбца с датой начала
            string columnName1 = "BEGDATE";
            string columnType1 = "DATE";
            string columnLength1 = "0";
            ColumnBaseInfo column1 = new ColumnBaseInfo(columnName1, columnType1, int.Parse(columnLength1), false);
            columns.Add(column1);
            //создаем тип определения  столбца с датой окончания
            string columnName2 = "ENDDATE";
            string columnType2 = "DATE";
            string columnLength2 = "0";
            ColumnBaseInfo column2 = new ColumnBaseInfo(columnName2, columnType2, int.Parse(columnLength2), false);
            columns.Add(column2);
            //создаем тип определения  столбца с информацией об отчете
            string columnName3 = "REPINFO";
            string columnType3 = "VARCHAR";
            string columnLength3 = "100";
            ColumnBaseInfo column3 = new ColumnBaseInfo(columnName3, columnType3, int.Parse(columnLength3), false);
            columns.Add(column3);
            //создаем структуру таблицы
            DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, columns, true);
        }
        #endregion createStructureTableForHeaderInfo - метод создает структуру для вывода в шапку
        #region методы расширяющие функциональность
        /// <summary>
        /// This returns true only for a non-empty value that contains YES. The initial true is
        /// always overwritten.
        /// </summary>
        private bool checkCashDocStatus(string isCashDoc)
        {
            bool result = true;
            result = !string.IsNullOrEmpty(isCashDoc) && isCashDoc.Contains("YES");
            return result;
        }
        /// <summary>
        /// метод проверяет надо ли выводить по текущему счету проводки
        /// </summary>
        /// <param name="isCreateAction"></param>
        /// <returns></returns>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            bool result = true;
            // The result is inverted compared with checkCashDocStatus: it is true only when the
            // value is non-empty and does not contain YES.
            result = !(string.IsNullOrEmpty(isCreateAction) || isCreateAction.Contains("YES"));
            return result;
        }

        /// <summary>
        /// экранирует кавычки в значении, вставляемом в sql текст
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escapeSqlText(string value)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal. Null passes
            // through unchanged and is then joined as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion методы расширяющие функциональность
        #region tst
        private void tst()
        {
            // Calling this always throws. From the catch in initDataSet, that rethrows a new,
            // generic exception after the message box.
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion tst
        #region createSqlTextForSchetList - метод создает и возвращает sql текст для извлечения элементарных счетов
        /// <summary>
        /// метод создает и возвращает sql текст для извлечения элементарных счетов
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForSchetList(FilterModel filterModel, bool p)
        {
            string beginPeriod = "'01.12.2011'";
            string endPeriod = "'31.12.2011'";
            beginPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel)) + "'";
            endPeriod = "'" + escapeSqlText(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel)) + "'";
            // create sql text               
            StringBuilder newSqlText = new StringBuilder();
            newSqlText.Append(" select distinct ");
            newSqlText.Append(" sch.nschet ");
            newSqlText.Append(" from ");
            newSqlText.Append(" balancesaldo bsld left join schet sch on sch.id_schet=bsld.id_schet ");
            // The account list uses the same date rules as the sub-account list, so every NSCHET
            // in REPTABLE1 has a parent row in SCHETS.
            newSqlText.Append(" where bsld.datesaldo=" + beginPeriod);
            newSqlText.Append(" union ");
            newSqlText.Append(" select distinct ");
            newSqlText.Append(" schkr.nschet ");
            newSqlText.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            newSqlText.Append(" left join  schet schkr on schkr.id_schet=hop.id_schetkr ");
            newSqlText.Append(" where b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod);
            newSqlText.Append(" union ");
            newSqlText.Append(" select distinct ");
            newSqlText.Append(" schdb.nschet ");
            newSqlText.Append(" from balance b left join hosoperations hop on hop.id_hosoperations=b.id_hozoperation ");
            newSqlText.Append(" left join  schet schdb on schdb.id_schet=hop.id_schetdb ");
            newSqlText.Append(" where b.datebalance>=" + beginPeriod + " and b.datebalance<=" + endPeriod);
            newSqlText.Append(" order by 1 ");

            return newSqlText;
        }
        #endregion createSqlTextForSchetList - create sql text for iniDataSet
     }
    #endregion Класс ReportBalanceInfo
}
