/*
 * Builds and runs a Firebird query that gives, for one SNU code, the average nonzero percentage
 * value per position, with an optional breakdown by department, for a report that uses one table.
 * createSqlText reads the control date, SNU code and department flag from a filter model, fills in
 * defaults and assembles the SQL text. initDataSet passes the report's fdm to createSqlText, runs
 * the resulting text on a new connection and loads the rows into the report's DataSet.
 * createSqlText is static and uses no instance state, so it can be called without a report object.
 */
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Report.MediumProcentFromPositionsSnu
{
    public class MediumProcentFromPositionSnuReport :
        DefaultSimpleReportForOneTable
    {
        public MediumProcentFromPositionSnuReport(ManagerConnectionSystem manConnection,
                                              FilterModel fdm,
                                              string repName,
                                              ReportManager reportManager,
                                              string nameDataSource,
                                              object dataSource,
                                              Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {

        }

        public static StringBuilder createSqlText(
            Talnovio.DataModels.FilterModel filterModel)
        {
            // A missing control date falls back to today's date in the current culture's short
            // format, which is also the culture the string is parsed with below.
            string controlDate = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("controlDate", filterModel);
            if (string.IsNullOrEmpty(controlDate))
            {
                controlDate = DateTime.Now.ToShortDateString();
            }
            string codesnu = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("CODESNU", filterModel);
            if (string.IsNullOrEmpty(codesnu))
            {
                codesnu = "0";
            }
            // The code is appended to the SQL without quotes, so an empty or non-numeric value is
            // replaced by "0"; only text that parses as a long reaches the query.
            long codesnuNumber;
            if (!long.TryParse(codesnu, out codesnuNumber))
            {
                codesnu = "0";
            }
            // Any value other than "1" leaves the department code and name out of the query, and
            // an empty value defaults to "1".
            string isFromDep = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("isFromDep", filterModel);
            if (string.IsNullOrEmpty(isFromDep))
            {
                isFromDep = "1";
            }
            DateTime dt;
            // nextDate is the day before the same day one month later, so the 15th of one month
            // gives the 14th of the next.
            DateTime.TryParse(controlDate, out dt);
            dt = dt.AddMonths(1);
            dt = dt.AddDays(-1);
            string nextDate = dt.ToShortDateString();
            // Single quotes in the control date are doubled before it goes inside the quoted
            // literals below.
            string safeControlDate = controlDate.Replace("'", "''");
            StringBuilder sql = new StringBuilder();
            sql.Append(" select distinct ");
            // Department columns added here are matched in the group by and order by further down,
            // so the three isFromDep checks must stay in step.
            if (isFromDep == "1")
                sql.Append(" d.codedep, d.namedep, ");
            sql.Append(" p.id_positions, p.namepositions, nu.codesnu, ");
            // serednya is the per-group average: the summed percentages divided by the number of
            // constantch rows in that group.
            sql.Append(" sum(c.procentvalue), count(c.id_constantch), (sum(c.procentvalue)/count(c.id_constantch)) as serednya ");
            sql.Append(" from constantch c "); //постоянная часть.
            sql.Append(" left join sotrudnik s on s.id_sotrudnik=c.id_sotrudnik ");
            sql.Append(" left join departmants d on d.id_departmants=s.id_departmants ");
            sql.Append(" left join positions p on p.id_positions=s.id_positions ");
            sql.Append(" left join snu nu on nu.id_snu=c.id_snu ");
            sql.Append(" where ((c.begindate<='" + safeControlDate + "') or (c.begindate<='" + nextDate + "')) ");
            sql.Append(" and ((c.enddate>='" + safeControlDate + "') or (c.enddate>='" + nextDate + "')) ");
            // Only rows with a nonzero percentage and no sum amount count, and only for employees
            // whose recindication is null or '0'.
            sql.Append(" and ((c.procentvalue>0) or (c.procentvalue<0)) and ((c.sumavalue=0) or (c.sumavalue is null)) ");
            sql.Append(" and ((s.recindication is null) or (s.recindication='0')) ");
            // This condition on the left-joined snu table drops rows that have no matching snu.
            sql.Append(" and nu.codesnu=" + codesnu);
            sql.Append(" group by p.namepositions, p.id_positions, ");
            if (isFromDep == "1")
                sql.Append(" d.codedep,  d.namedep, ");
            sql.Append(" nu.codesnu ");
            sql.Append(" order by ");
            if (isFromDep == "1")
                sql.Append(" d.codedep, ");
            sql.Append(" p.namepositions, nu.codesnu ");
            return sql;
        }

        protected override void initDataSet()
        {
            StringBuilder sql = createSqlText(fdm);
            ArrayList connectionList = new ArrayList();
            FbConnection newFirebirdConnection = managerConnection.getNewConnection(ref connectionList);
            FbDataAdapter dataAdapter = new FbDataAdapter(sql.ToString(), newFirebirdConnection);
            try
            {
                newFirebirdConnection.Open();
                // Rows land in the DataSet table named REPTABLE.
                dataAdapter.Fill(this.DataSet, "REPTABLE");
            }
            catch (Exception e)
            {
                // Any failure while opening or filling is shown in a message box and not rethrown,
                // so the method returns normally with whatever the DataSet holds.
                MessageBox.Show(e.ToString(), "error в доступе к базе данных");
            }
            finally
            {
                // The adapter and the connection are disposed whether or not the query succeeded.
                dataAdapter.Dispose();
                newFirebirdConnection.Dispose();
            }
        }
    }//MediumProcentFromPositionSnuReport.
}//namespace.

//Talnovio.WC.Report.MediumProcentFromPositionsSnu
