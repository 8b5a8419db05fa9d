/*
 * Loads the data behind the MO5 report form. When the filter model's ISCREATEOPERATION value is
 * non-empty and lacks YES, initDataSet runs newVersion. newVersion reads the ID_MO5 filter value,
 * binds it as @ID_MO5 into ten Firebird queries over MO5DET, and fills their results through one
 * shared connection into named tables of the inherited DataSet. It then links those tables with
 * DataRelations: SFIN is the parent of HOP, NUCHSNU, UDRSNU and FONDSNU, and HOP is the parent of
 * HASSFIN. Finally it adds a one-row DATEINFO table carrying the CALCDATE filter value. The query
 * builders only return SQL text, and the department helpers only append conditions to a
 * StringBuilder, so all database work happens inside the load methods' try blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using System.Data;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;

namespace Talnovio.WC.Mo5
{
    /// <summary>
    /// fdm, DataSet and managerConnection are inherited members; the load methods read fdm and
    /// write their results straight into DataSet.
    /// </summary>
    public class ReportMO5 : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Passes every argument unchanged to the base form and reads no data itself; data is
        /// loaded only through initDataSet.
        /// </summary>
        public ReportMO5(Talnovio.ManagerConnection.ManagerConnectionSystem manConnection
            , FilterModel fdm, string repName, ReportManager reportManager, string nameDataSource
                , object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        { }

        /// <summary>
        /// Leaves the DataSet untouched when fdm is null; otherwise whether anything loads depends
        /// on the ISCREATEOPERATION value as checkCreateActionStatus judges it.
        /// </summary>
        override protected void initDataSet()
        {

            if (fdm != null)
            {
                String isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);
                // Examples: a value of NO loads the data, while YES, an empty string or a missing
                // (null) value skip the load entirely.
                if (checkCreateActionStatus(isCreateAction))
                {
                    newVersion();
                }
            }

        }

        /// <summary>
        /// Works in three phases: build the SQL and adapters, fill every table while one connection
        /// is open, then link the tables with relations and add the date table.
        /// </summary>
        private void newVersion()
        {
            StringBuilder sb = createSqlTextForJournalCalcInfo(fdm, true);
            ArrayList conList = new ArrayList();
            FbConnection connection = managerConnection.getNewConnection(ref conList);
            FbDataAdapter adapter = new FbDataAdapter(sb.ToString(), connection);
            StringBuilder sb2 = createSqlTextForGetSFin(fdm);
            FbDataAdapter adapter2 = new FbDataAdapter(sb2.ToString(), connection);

            StringBuilder sb3 = createSqlTextForGetTotalNuchSFin(fdm);
            FbDataAdapter adapter3 = new FbDataAdapter(sb3.ToString(), connection);

            StringBuilder sb4 = createSqlTextForGetTotalUdrSFin(fdm);
            FbDataAdapter adapter4 = new FbDataAdapter(sb4.ToString(), connection);

            StringBuilder sb5 = createSqlTextForGetTotalNuchFondSFond(fdm);
            FbDataAdapter adapter5 = new FbDataAdapter(sb5.ToString(), connection);

            StringBuilder sb6 = createSqlTextForGetTotalSums(fdm);
            FbDataAdapter adapter6 = new FbDataAdapter(sb6.ToString(), connection);

            StringBuilder sb7 = createSqlTextForGetTotalNuch(fdm);
            FbDataAdapter adapter7 = new FbDataAdapter(sb7.ToString(), connection);

            StringBuilder sb8 = createSqlTextForGetTotalUdr(fdm);
            FbDataAdapter adapter8 = new FbDataAdapter(sb8.ToString(), connection);

            StringBuilder sb9 = createSqlTextForGetTotalNuchFond(fdm);
            FbDataAdapter adapter9 = new FbDataAdapter(sb9.ToString(), connection);

            StringBuilder sb10 = createSqlTextForGetHosOperations(fdm);
            FbDataAdapter adapter10 = new FbDataAdapter(sb10.ToString(), connection);

            // Binds the same ID_MO5 value to all ten queries; the PROPS adapter created later has
            // no @ID_MO5 marker and is left out.
            addIdMo5Parameter(fdm, adapter, adapter2, adapter3, adapter4, adapter5,
                adapter6, adapter7, adapter8, adapter9, adapter10);

            try
            {
                // Opening the connection once keeps it open across all eleven Fill calls; a
                // DbDataAdapter given a closed connection opens and closes it again around each
                // Fill.
                connection.Open();
                // PROPS is read whole, with no filter, into a table of the same name.
                FbDataAdapter adapter11 = new FbDataAdapter("select * from PROPS", connection);
                adapter11.Fill(DataSet, "PROPS");
                // Fill creates each named table on first use, with columns taken from the query
                // result.
                adapter2.Fill(DataSet, "SFIN");

                adapter.Fill(DataSet, "HASSFIN");

                adapter3.Fill(DataSet, "NUCHSNU");
                adapter4.Fill(DataSet, "UDRSNU");
                adapter5.Fill(DataSet, "FONDSNU");

                // The four TOTAL tables are filled but get no relation, so they stand alone in the
                // DataSet.
                adapter6.Fill(DataSet, "TOTALSNU");
                adapter7.Fill(DataSet, "TOTALNUCHSNU");
                adapter8.Fill(DataSet, "TOTALUDRSNU");
                adapter9.Fill(DataSet, "TOTALNUCHFOND");

                adapter10.Fill(DataSet, "HOP");

                // Relations are built only after every Fill, since the columns they link must
                // already exist. Passing false creates no UniqueConstraint on
                // SFIN.id_sourcefinance and no ForeignKeyConstraint on the child, so HOP rows
                // whose source is null or absent from SFIN are still accepted. Column lookup falls
                // back to a case-insensitive match, so these lower-case names can find the query
                // columns.
                DataRelation dr = new DataRelation("HOP",
                DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                DataSet.Tables["HOP"].Columns["id_sourcefinance"], false);



                // Adds the relation only when none of this name is present, so a DataSet that
                // already holds it does not throw on a duplicate name; in that case the existing
                // relation is kept and this one is dropped.
                if (!DataSet.Relations.Contains("HOP")) DataSet.Relations.Add(dr);

                // Links HOP to HASSFIN on both operation and source. A HASSFIN row with operation
                // 7 and source 3 therefore becomes a child only of the HOP row (7, 3), not of the
                // HOP row (7, 4).
                DataRelation dr2 = new DataRelation("HASSFIN",
                      new DataColumn[] { DataSet.Tables["HOP"].Columns["id_hosoperations"], DataSet.Tables["HOP"].Columns["id_sourcefinance"] },
                      new DataColumn[] { DataSet.Tables["HASSFIN"].Columns["id_hosoperations"], DataSet.Tables["HASSFIN"].Columns["id_sourcefinance"] },
                      false);
                if (!DataSet.Relations.Contains("HASSFIN")) DataSet.Relations.Add(dr2);

                // NUCHSNU, UDRSNU and FONDSNU hang off SFIN by source id in the same way, which is
                // why their queries keep sfin.id_sourcefinance in the select list while the TOTAL
                // queries drop it.
                DataRelation dr3 = new DataRelation("NUCHSNU",
                     DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                     DataSet.Tables["NUCHSNU"].Columns["id_sourcefinance"],
                     false);
                if (!DataSet.Relations.Contains("NUCHSNU")) DataSet.Relations.Add(dr3);

                DataRelation dr4 = new DataRelation("UDRSNU",
                     DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                     DataSet.Tables["UDRSNU"].Columns["id_sourcefinance"],
                     false);
                if (!DataSet.Relations.Contains("UDRSNU")) DataSet.Relations.Add(dr4);

                DataRelation dr5 = new DataRelation("FONDSNU",
                     DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                     DataSet.Tables["FONDSNU"].Columns["id_sourcefinance"],
                     false);
                if (!DataSet.Relations.Contains("FONDSNU")) DataSet.Relations.Add(dr5);


                // DATEINFO has to exist before addDateInformation looks it up by name; in the
                // opposite order Tables["DATEINFO"] would be null.
                createStructureTableForHeaderInfo(DataSet);
                addDateInformation(DataSet, fdm);
            }
            catch (Exception ex)
            {
                // Shows the full exception text, then tst throws a new Exception with its own
                // message, so the caller still gets an exception. The finally block runs before it
                // leaves.
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                tst();
            }
            finally
            {
                // Runs on success and on failure, so the connection opened for this load is closed
                // and disposed either way.
                connection.Close();
                connection.Dispose();
            }

        }

        /// <summary>
        /// Fills the same report tables as newVersion, with three differences. PROPS is not read.
        /// NUCHSNU comes from the journal query, which has no codesnu filter, so it holds every snu
        /// rather than only codes above 2000. HASSFIN is linked to HOP by operation alone.
        /// </summary>
        private void oldVersion()
        {
            StringBuilder sb = createSqlTextForJournalCalcInfo(fdm, true);
            ArrayList conList = new ArrayList();
            FbConnection connection = managerConnection.getNewConnection(ref conList);
            FbDataAdapter adapter = new FbDataAdapter(sb.ToString(), connection);
            StringBuilder sb2 = createSqlTextForGetSFin(fdm);
            FbDataAdapter adapter2 = new FbDataAdapter(sb2.ToString(), connection);

            StringBuilder sb4 = createSqlTextForJournalCalcInfo(fdm, false);
            FbDataAdapter adapter4 = new FbDataAdapter(sb4.ToString(), connection);

            StringBuilder sb5 = createSqlTextForGetTotalUdrSFin(fdm);
            FbDataAdapter adapter5 = new FbDataAdapter(sb5.ToString(), connection);
            StringBuilder sb6 = createSqlTextForGetTotalNuchFondSFond(fdm);
            FbDataAdapter adapter6 = new FbDataAdapter(sb6.ToString(), connection);


            StringBuilder sb7 = createSqlTextForGetTotalSums(fdm);
            FbDataAdapter adapter7 = new FbDataAdapter(sb7.ToString(), connection);
            StringBuilder sb8 = createSqlTextForGetTotalNuch(fdm);
            FbDataAdapter adapter8 = new FbDataAdapter(sb8.ToString(), connection);
            StringBuilder sb9 = createSqlTextForGetTotalUdr(fdm);
            FbDataAdapter adapter9 = new FbDataAdapter(sb9.ToString(), connection);
            StringBuilder sb10 = createSqlTextForGetTotalNuchFond(fdm);
            FbDataAdapter adapter10 = new FbDataAdapter(sb10.ToString(), connection);

            StringBuilder sb11 = createSqlTextForGetHosOperations(fdm);
            FbDataAdapter adapter11 = new FbDataAdapter(sb11.ToString(), connection);

            addIdMo5Parameter(fdm, adapter, adapter2, adapter4, adapter5, adapter6,
                adapter7, adapter8, adapter9, adapter10, adapter11);

            try
            {
                connection.Open();

                adapter2.Fill(DataSet, "SFIN");
                adapter.Fill(DataSet, "HASSFIN");
                adapter4.Fill(DataSet, "NUCHSNU");
                adapter5.Fill(DataSet, "UDRSNU");
                adapter6.Fill(DataSet, "FONDSNU");
                adapter7.Fill(DataSet, "TOTALSNU");
                adapter8.Fill(DataSet, "TOTALNUCHSNU");
                adapter9.Fill(DataSet, "TOTALUDRSNU");
                adapter10.Fill(DataSet, "TOTALNUCHFOND");

                adapter11.Fill(DataSet, "HOP");


                DataRelation dr = new DataRelation("HOP",
                DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                DataSet.Tables["HOP"].Columns["id_sourcefinance"], false);

            

                if (!DataSet.Relations.Contains("HOP")) DataSet.Relations.Add(dr);

                //Добавляем к HOP отношение HASSfin
                DataRelation dr2 = new DataRelation("HASSFIN",
                     DataSet.Tables["HOP"].Columns["id_hosoperations"],
                     DataSet.Tables["HASSFIN"].Columns["id_hosoperations"], false);

                if (!DataSet.Relations.Contains("HASSFIN")) DataSet.Relations.Add(dr2);

                DataRelation dr3 = new DataRelation("NUCHSNU",
                     DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                     DataSet.Tables["NUCHSNU"].Columns["id_sourcefinance"],
                     false);
                if (!DataSet.Relations.Contains("NUCHSNU")) DataSet.Relations.Add(dr3);

                DataRelation dr4 = new DataRelation("UDRSNU",
                     DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                     DataSet.Tables["UDRSNU"].Columns["id_sourcefinance"],
                     false);
                if (!DataSet.Relations.Contains("UDRSNU")) DataSet.Relations.Add(dr4);

                DataRelation dr5 = new DataRelation("FONDSNU",
                     DataSet.Tables["SFIN"].Columns["id_sourcefinance"],
                     DataSet.Tables["FONDSNU"].Columns["id_sourcefinance"],
                     false);


                if (!DataSet.Relations.Contains("FONDSNU")) DataSet.Relations.Add(dr5);





                createStructureTableForHeaderInfo(DataSet);
                addDateInformation(DataSet, fdm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                tst();
            }

        }

        private static void addIdMo5Parameter(FilterModel filterModel, params FbDataAdapter[] adapters)
        {
            String filterCons = FilterModel.getConstrainFromFilterModel("ID_MO5", filterModel);
            foreach (FbDataAdapter adapter in adapters)
            {
                // A missing ID_MO5 is sent as DBNull. Because jczp.ID_MO5 = NULL is never true in
                // SQL, every filtered table then comes back empty instead of the load failing.
                adapter.SelectCommand.Parameters.AddWithValue("@ID_MO5", (object)filterCons ?? DBNull.Value);
            }
        }

        /// <summary>
        /// Дата расчета баланса
        /// </summary>
        /// <param name="DataSet"></param>
        /// <param name="filterModel"></param>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            // Adds one row to DATEINFO holding the CALCDATE filter value as DATEREP.
            DataRow dr;
            String DATECALC = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            dr = DataSet.Tables["DATEINFO"].NewRow();
            dr["DATEREP"] = DATECALC;
            DataSet.Tables["DATEINFO"].Rows.Add(dr);
            // Accepting changes marks the new row as unchanged rather than added.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Describes DATEINFO as a table with the single column DATEREP of type DATE, and hands
        /// that description to createStructureForTableInDataSet to build the table in ds.
        /// </summary>
        private static void createStructureTableForHeaderInfo(System.Data.DataSet ds)
        {
            string dataTableName = "DATEINFO";
            List<ColumnBaseInfo> columnInfo = new List<ColumnBaseInfo>();

            // формируем дату справки
            string nameCol3 = "DATEREP";
            string typeCol3 = "DATE";
            string sizeCol3 = "0";
            ColumnBaseInfo cl3 = new ColumnBaseInfo(nameCol3, typeCol3, int.Parse(sizeCol3), false);
            columnInfo.Add(cl3);
            DataSetStructManager.createStructureForTableInDataSet(ref ds, dataTableName, columnInfo, true);
        }


        /// <summary>
        /// запуск из ollReport - в док-т операции создания
        /// </summary>
        /// <param name="isCreateAction"></param>
        /// <returns></returns>
        private static Boolean checkCreateActionStatus(string isCreateAction)
        {
            // Returns true only for a non-empty value without the substring YES. Contains is
            // case-sensitive, so NO and yes give true, while YES, YES_NEW, null and the empty
            // string give false.
            Boolean checkStatus = true;
            if (!String.IsNullOrEmpty(isCreateAction) && !isCreateAction.Contains("YES"))
            {
                checkStatus = true;
            }
            else
            {
                checkStatus = false;
            }
            return checkStatus;
        }

        /// <summary>
        /// Always throws. Both load methods call it from their catch blocks right after the message
        /// box, so the method ends with this exception.
        /// </summary>
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Новый блок
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        private StringBuilder createSqlTextForGetTotalNuchSFin(FilterModel filterModel)
        {
            // Per-source sums of MO5DET.s for SNU codes above 2000, filled as NUCHSNU. Rows are
            // grouped by source, KEKV, snu, operation text and the operation's account fields, so
            // two detail rows with s of 100 and 40 that share all of these become one row with
            // Nachsum 140.
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            // Filtering on the left-joined s.codesnu drops detail rows whose id_snu has no snu
            // match, since codesnu is null there. Code 2000 itself fits neither this query nor the
            // one with < 2000.
            sb.Append(" where s.codesnu > 2000 ");
            sb.Append(" and jczp.ID_MO5 = @ID_MO5");
            // s.codesnu is grouped though not selected, and rows are ordered by it first, then by
            // the account fields.
            sb.Append(" group by sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }
        /// <summary>
        /// Same as the query above but for SNU codes below 2000; filled as UDRSNU and linked to
        /// SFIN by source.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalUdrSFin(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            sb.Append(" where s.codesnu < 2000 ");
            sb.Append(" and jczp.ID_MO5 = @ID_MO5");
            sb.Append(" group by sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }

        /// <summary>
        /// Same shape again, but it selects detail rows whose id_snu is -1 instead of filtering on
        /// codesnu; filled as FONDSNU.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalNuchFondSFond(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            // The test is on the detail column itself, so these rows are kept whether or not snu
            // has a row with id -1.
            sb.Append(" where jczp.id_snu = -1 ");
            sb.Append(" and jczp.ID_MO5 = @ID_MO5");
            sb.Append(" group by sfin.id_sourcefinance,kvk.id_kekv,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }


        /// <summary>
        /// Total across all sources for codes above 2000, filled as TOTALNUCHSNU.
        /// sfin.id_sourcefinance is left out of both select and grouping, so one KEKV, snu and
        /// operation with 100 under source 1 and 50 under source 2 gives a single row with Nachsum
        /// 150 instead of two.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalNuch(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            sb.Append(" where s.codesnu > 2000 ");
            sb.Append(" and jczp.ID_MO5 = @ID_MO5");
            sb.Append(" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }
        /// <summary>
        /// Source-free total for codes below 2000, filled as TOTALUDRSNU.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalUdr(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            sb.Append(" where s.codesnu < 2000 ");
            sb.Append(" and jczp.ID_MO5 = @ID_MO5");
            sb.Append(" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }

        /// <summary>
        /// Source-free total for detail rows with id_snu of -1, filled as TOTALNUCHFOND.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalNuchFond(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            sb.Append(" where jczp.id_snu = -1 ");
            sb.Append(" and jczp.ID_MO5 = @ID_MO5");
            sb.Append(" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }

        /// <summary>
        /// Source-free total over every detail row that has an id_snu, filled as TOTALSNU. With no
        /// codesnu filter, rows with code 2000, which neither codesnu filter accepts, appear here
        /// and in neither split total.
        /// </summary>
        private StringBuilder createSqlTextForGetTotalSums(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct kvk.id_kekv,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            sb.Append(" where jczp.id_snu is not null ");
            sb.Append(" and jczp.ID_MO5 = @ID_MO5");
            sb.Append(" group by kvk.id_kekv,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }

        /// <summary>
        /// Distinct financing sources used by this MO5, filled as SFIN, the parent of four
        /// relations; ordered by code, then name.
        /// </summary>
        private StringBuilder createSqlTextForGetSFin(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct ");
            sb.Append(" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");
            sb.Append(" from MO5DET  jczp ");
            // Because this is a left join, a detail whose ID_SOURCE has no SOURCEFINANCE row
            // yields a row with null id, code and name.
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append("where jczp.ID_MO5 = @ID_MO5");
            sb.Append(" order by sfin.codesource,sfin.namesource ");
            return sb;
        }

        /// <summary>
        /// Создает запрос SQL для получения информации из журнала начислений
        /// </summary>
        /// <param name="filterModel">модель фильтра</param>
        /// <returns>SQL стр-а</returns>
        private StringBuilder createSqlTextForJournalCalcInfo(FilterModel filterModel, bool hasSFin)
        {
            // Per-source sums over all snu codes, filled as HASSFIN, and in oldVersion also as
            // NUCHSNU. It carries both sfin.id_sourcefinance and ID_HOSOPERATIONS, the two columns
            // the composite HOP relation in newVersion matches on. Unlike the split queries, it
            // selects kvk.codekekv without kvk.id_kekv.
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct sfin.id_sourcefinance,kvk.codekekv,jczp.id_snu, ");
            sb.Append("  jczp.ABOUTOPERATION as NAMEOP, ");
            sb.Append(" hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub,sum(jczp.s) as Nachsum ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            sb.Append("where jczp.ID_MO5 = @ID_MO5");
            sb.Append(" group by sfin.id_sourcefinance,kvk.codekekv,jczp.id_snu, s.codesnu, jczp.ABOUTOPERATION,hop.ID_HOSOPERATIONS,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            sb.Append(" order by s.codesnu,hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }



        /// <summary>
        /// Distinct pairs of source and operation with no sums, filled as HOP; this table is the
        /// child of SFIN and the parent of HASSFIN in the relations.
        /// </summary>
        private StringBuilder createSqlTextForGetHosOperations(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct sfin.id_sourcefinance, ");
            sb.Append(" hop.ID_HOSOPERATIONS ");
            sb.Append(" from MO5DET  jczp ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURCE ");
            sb.Append(" left join hosoperations hop on hop.id_hosoperations=jczp.ID_HOSOPERATION ");
            sb.Append(" left join kekv kvk on kvk.id_kekv=jczp.id_kekv ");
            sb.Append("where jczp.ID_MO5 = @ID_MO5");
            sb.Append(" order by hop.bsd,hop.bsdsub,hop.bsk,hop.bsksub ");
            return sb;
        }

        /// <summary>
        /// Добавление к SQL-запросу выбора строк по шаблону
        /// </summary>        
        /// <param name="filterModel">модель фильтра</param>
        /// <param name="sqlText">строка с SQL-текстом</param>
        private void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Applies the single-department condition first and the department-list condition
            // second. Each appends its own " and (...)", so sqlText must already end inside a
            // WHERE clause of a query that joins a table under the alias dep.
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);

        }
        /// <summary>
        /// Добавление к условия SQL-запросу (Структурные подразделения) (по спискувкоду подразделений) 
        /// </summary>
        /// <param name="filterModel">модель фильтра</param>
        /// <param name="sqlText">sql-строка запроса</param>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Both ISDEPARTMANTSLIST and CODEDEPLIST must be non-empty, or nothing is appended.
            String isList = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            String strList = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            if (!String.IsNullOrEmpty(isList) && !String.IsNullOrEmpty(strList))
            {
                // Example: CODEDEPLIST "10,,20" splits, with empty entries removed, into 10 and
                // 20, and the code appends " and ( dep.codedep in (10,20) )". A value made only of
                // commas leaves no entries and appends nothing.
                string[] intList = strList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // YES is matched as a case-sensitive substring.
            if (isList.Contains("YES") && intList.Length > 0)
            {
                sqlText.Append(" and (");
                // Starts with the first code and puts a comma before each later one, so no
                // trailing comma appears; the codes go into the SQL text as they stand.
                StringBuilder strDepList = new StringBuilder(intList[0]);
                for (int i = 1; i < intList.Length; i++)
                {
                    strDepList.Append(",");
                    strDepList.Append(intList[i]);
                }
                sqlText.Append(" dep.codedep in (" + strDepList.ToString() + ")");
                sqlText.Append(" )");
            }
        }
        }

        /// <summary>
        /// Добавление к условия SQL-запросу (Структурные подразделения) (по единичному id подразд) 
        /// </summary> 
        /// <param name="filterModel">модель фильтра</param>
        /// <param name="sqlText">sql-строка запроса</param>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            // Appends " and ( dep.id_departmants = 5 )" when ISONEDEPARTMANT contains YES and
            // ID_DEPARTMANTS is 5. If either value is null or empty, sqlText is left as it was.
            String isOnePodr = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            String podrId = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!String.IsNullOrEmpty(isOnePodr) && !String.IsNullOrEmpty(podrId))
            {
                if (isOnePodr.Contains("YES"))
                {
                    sqlText.Append(" and (");
                    sqlText.Append(" dep.id_departmants = " + podrId);
                    sqlText.Append(" )");
                }
            }
        }



    }

}
