/*
 * Builds the data set behind a report of paid sums over a period, filling it from Firebird with
 * queries assembled as SQL text from filter constraints. initDataSet picks one of two sources by
 * the ISCASHDOC constraint: cash documents keyed by their payment date, or oncech records keyed by
 * their registration date. Each source yields a list of distinct dates (DATES) and per-date rows
 * (REPTABLE1), which are tied to those dates through the PAYS relation. It also yields totals per
 * code and document type (ITOGO), and another query fills RESULTS. All query builders read
 * BEGPERIOD and ENDPERIOD and splice them into the SQL as quoted literals. A single-row DATEINFO
 * table is then created and filled with the period and a description of the source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Talnovio.SimpleReport;
using PerpetuumSoft.Reporting.Components;
using Talnovio.DataModels;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Reports.PaydSums
{
    /// <summary>
    /// Report over one data set whose only own work is initDataSet; the fields fdm,
    /// managerConnection and DataSet used below are not declared here and come from the base class.
    /// </summary>
    public class ReportSPaydSums:DefaultSimpleReportForOneTable
    {
        public ReportSPaydSums(ManagerConnectionSystem manConnection, FilterModel fdm, string repName, 
            ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        //here is default method for initialize Dataset
        protected override void initDataSet()
        {
            // Without a filter model nothing is loaded and DataSet is left as it is.
            if (fdm != null)
            {
                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);
                // Loading goes ahead only when ISCREATEOPERATION is set and does not contain YES;
                // see checkCreateActionStatus.
                if (checkCreateActionStatus(isCreateAction))
                {
                    ArrayList messages = new ArrayList();
                    string qTextDate=String.Empty;
                    string qTextRepTable1=String.Empty;
                    StringBuilder qTextRepTable1Resum=null;
                    string isCashDoc = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
                    // ISCASHDOC containing YES selects cash documents as the source; any other
                    // value, including a missing one, selects the oncech records.
                    if (checkCashDocStatus(isCashDoc))
                    {
                        qTextDate = createSqlTextForDatesListFromCashDoc(fdm,true).ToString();
                        qTextRepTable1 = createSqlTextForGetReptable1FromCashDoc(fdm,false).ToString();
                        // With resumOnly true the same cash-document query drops the date and
                        // document columns and groups only by code and document type, which gives
                        // the ITOGO totals.
                        qTextRepTable1Resum = createSqlTextForGetReptable1FromCashDoc(fdm, true);
                    }
                    else
                    {
                        qTextDate = createSqlTextForDatesListFromOnceCh(fdm,true).ToString();
                        qTextRepTable1 = createSqlTextForGetReptable1FromOnceCh(fdm).ToString();
                        // In this branch the totals are also taken from cash documents.
                        qTextRepTable1Resum=createSqlTextForGetReptable1FromCashDoc(fdm,true);
                    }
                    
                    
                    // All four adapters share this one connection; it is opened in the try block
                    // and disposed in finally, whether filling succeeds or not.
                    FbConnection connect = managerConnection.getNewConnection(ref messages);
                    FbDataAdapter adapterDates = new FbDataAdapter(qTextDate, connect);
                    FbDataAdapter adapterDeps = new FbDataAdapter(qTextRepTable1, connect);
                    StringBuilder sbt = ReportSPaydSumsEx.createSqlTextForGetCommonResumFromCashDoc(fdm);
                    FbDataAdapter adapterResults = new FbDataAdapter(sbt.ToString(), connect);
                    FbDataAdapter adapterIt = new FbDataAdapter(qTextRepTable1Resum.ToString(), connect);

                    try
                    {

                        connect.Open();
                        // DATES must be filled before REPTABLE1, and both before the relation is
                        // built, because the relation needs the pldate column of each table to
                        // exist.
                        adapterDates.Fill(DataSet, "DATES");
                        adapterDeps.Fill(DataSet, "REPTABLE1");

                        // Links each date row to its payment rows by pldate; passing false creates
                        // no unique or foreign-key constraints, so duplicate dates in DATES or
                        // child dates without a parent do not throw.
                        DataRelation relRoleSot = new DataRelation("PAYS", DataSet.Tables["DATES"].Columns["pldate"], DataSet.Tables["REPTABLE1"].Columns["pldate"], false);
                        // Adding a relation whose name is already in the collection throws, so a
                        // repeated load keeps the existing PAYS relation.
                        if (!DataSet.Relations.Contains("PAYS")) DataSet.Relations.Add(relRoleSot);

                        adapterResults.Fill(DataSet, "RESULTS");
                        adapterIt.Fill(DataSet, "ITOGO");

                        // The DATEINFO table has to exist before addDateInformation adds its row.
                        createStructureTableForHeaderInfo(DataSet);
                        addDateInformation(DataSet, fdm);
                    }
                    catch (Exception ex)
                    {
                        // Any failure while opening or filling is shown in a message box with the
                        // full exception text, including the stack trace.
                        MessageBox.Show(ex.ToString(), "error в доступе к базе данных");
                        tst();
                    }
                    finally
                    {
                        connect.Dispose();
                    }

                }
            }
        }

        /// <summary>
        /// Returns true only when the value is non-empty and contains YES anywhere, e.g. YES gives
        /// true, while NO, null or empty gives false.
        /// </summary>
        private bool checkCashDocStatus(string isCashDoc)
        {
            bool status = true;
            status = !String.IsNullOrEmpty(isCashDoc) && isCashDoc.Contains("YES");
            return status;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and a null concatenated between the quotes produces
        /// ''.
        /// </summary>
        private static string escapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds per-date rows from oncech. For each registration date, cash document number, code
        /// and document type it sums sumavalue, under a label made of the code, a space and the
        /// type name, or - when no type is found. Only rows linked to a document (id_doc not null)
        /// within the period are counted.
        /// </summary>
        private System.Text.StringBuilder createSqlTextForGetReptable1FromOnceCh(Talnovio.DataModels.FilterModel filterModel)
        {
            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";
            // The period bounds come from BEGPERIOD and ENDPERIOD and are wrapped in quotes after
            // escaping.
            begDate = "'"+escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel))+"'";
            endDate ="'"+escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel))+"'";
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append(" select ");
            sqlText.Append(" onc.registrdate as pldate, ");
            sqlText.Append(" cd.ncashdoc, ");
            sqlText.Append(" cast(sn.codesnu as varchar(10))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
            sqlText.Append(" sum(onc.sumavalue) as sumval ");
            sqlText.Append(" from ");
            sqlText.Append(" sotrudnik sotr ");
            sqlText.Append(" left join oncech onc  on sotr.id_sotrudnik=onc.id_sotrudnik ");
            sqlText.Append(" left join snu sn on sn.id_snu=onc.id_snu ");
            sqlText.Append(" left join cashdoc cd on onc.id_doc=cd.id_cashdoc ");
            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            sqlText.Append(" where onc.id_doc is not null ");
            // Both bounds are inclusive, so rows registered on the first or last day of the period
            // are counted.
            sqlText.Append(" and (onc.registrdate>=" + begDate + " and onc.registrdate<=" + endDate + ") ");
            // The grouping keys match the non-aggregated select columns, so each row holds one sum
            // per date, document, code and type.
            sqlText.Append(" group by onc.registrdate,cd.ncashdoc,sn.codesnu,tcd.nametypecashdoc ");
            sqlText.Append(" order by onc.registrdate,sn.codesnu,tcd.nametypecashdoc,cd.ncashdoc ");
            
            return sqlText;
            
        }
        /// <summary>
        /// Lists the distinct registration dates of oncech rows that are linked to a document
        /// within the period; these become the DATES parent rows for the per-date oncech rows.
        /// </summary>
        private System.Text.StringBuilder createSqlTextForDatesListFromOnceCh(Talnovio.DataModels.FilterModel filterModel,bool p)
        {
            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";
            begDate = "'" + escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel)) + "'";
            endDate = "'" + escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel)) + "'";
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append(" select  distinct ");
            sqlText.Append(" onc.registrdate as pldate ");
            sqlText.Append(" from ");
            sqlText.Append(" sotrudnik sotr ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            sqlText.Append(" left join oncech onc  on sotr.id_sotrudnik=onc.id_sotrudnik ");
            sqlText.Append(" left join cashdoc cd on onc.id_doc=cd.id_cashdoc ");
            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            sqlText.Append(" where onc.id_doc is not null ");
            sqlText.Append(" and (onc.registrdate>=" + begDate + " and onc.registrdate<=" + endDate + ") ");
            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,onc.registrdate,cd.ncashdoc,tp.nametypepay ");
            sqlText.Append(" order by onc.registrdate,tp.nametypepay,cd.ncashdoc ");
                
            return sqlText;
            
        }
        /// <summary>
        /// Lists the distinct payment dates of cash documents whose recindication is 1 and whose
        /// datepay falls inclusively within the period; these become the DATES parent rows in the
        /// cash-document branch.
        /// </summary>
        private System.Text.StringBuilder createSqlTextForDatesListFromCashDoc(Talnovio.DataModels.FilterModel filterModel,bool p)
        {
            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";
            begDate = "'" + escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel)) + "'";
            endDate = "'" + escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel)) + "'";
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append(" select distinct ");
            sqlText.Append(" cd.datepay as pldate ");
            sqlText.Append(" from ");
            sqlText.Append(" cashdoc cd ");
            sqlText.Append(" left join cashdocdet cddet on cddet.id_cashdoc=cd.id_cashdoc ");
            sqlText.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=cddet.id_sotrudnik ");
            sqlText.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=sotr.id_sourcefinance ");
            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            sqlText.Append(" where cd.recindication is not null and cd.recindication='1' ");
            sqlText.Append(" and (cd.datepay>=" + begDate + " and cd.datepay<=" + endDate + ") ");
            sqlText.Append(" group by sfin.codesource,sotr.id_pentax,dep.namedep,cd.datepay,cd.ncashdoc,tp.nametypepay ");
            sqlText.Append(" order by cd.datepay,tp.nametypepay,cd.ncashdoc ");
                
            return sqlText;
            
        }
        /// <summary>
        /// Builds the cash-document sums, which both branches use for the totals. With resumOnly
        /// false it returns one sum of detail amounts per payment date, document number, code and
        /// type, ordered by date; with resumOnly true it returns one sum per code and type over the
        /// whole period.
        /// </summary>
        public static System.Text.StringBuilder createSqlTextForGetReptable1FromCashDoc(Talnovio.DataModels.FilterModel filterModel,bool resumOnly)
        {
            string begDate = "'01.12.2011'";
            string endDate = "'31.12.2011'";
            begDate = "'"+escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel))+"'";
            endDate ="'"+escapeSqlLiteral(FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel))+"'";
            StringBuilder sqlText = new StringBuilder();
            if (!resumOnly)
            {
                sqlText.Append(" select ");
                sqlText.Append(" cd.datepay as pldate, ");
                sqlText.Append(" cd.ncashdoc, ");
                sqlText.Append(" sn.codesnu, ");
                // The label joins the code as text, a space and the document type name, with - in
                // place of the name when the type join finds nothing.
                sqlText.Append(" cast(sn.codesnu as varchar(10))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
                sqlText.Append(" sum(cddet.amount) as sumval ");
            }
            else {
                sqlText.Append(" select ");
                sqlText.Append(" cast(sn.codesnu as varchar(10))||' '||coalesce(tcd.nametypecashdoc,'-') as nametypepay, ");
                sqlText.Append(" sn.codesnu, ");
                sqlText.Append(" sum(cddet.amount) as sumval ");
            }
            sqlText.Append(" from ");
            sqlText.Append(" cashdoc cd ");
            // The code is joined from the cash document itself while the amounts come from its
            // detail rows, so a document without details still yields a row whose sum is null.
            sqlText.Append(" left join snu sn on sn.id_snu=cd.id_snu ");
            sqlText.Append(" left join cashdocdet cddet on cddet.id_cashdoc=cd.id_cashdoc ");
            sqlText.Append(" left join sotrudnik sotr on sotr.id_sotrudnik=cddet.id_sotrudnik ");
            sqlText.Append(" left join typecashdoc tcd on tcd.id_typecashdoc=cd.id_typecashdoc ");
            sqlText.Append(" left join typepay tp on tp.id_typepay=sotr.payplace ");
            // The same recindication and period filter applies in both modes.
            sqlText.Append(" where cd.recindication is not null and cd.recindication='1' ");
            sqlText.Append(" and (cd.datepay>=" + begDate + " and cd.datepay<=" + endDate + ") ");
            if (!resumOnly)
            {
                sqlText.Append(" group by cd.datepay,cd.ncashdoc,sn.codesnu,tcd.nametypecashdoc ");
                sqlText.Append(" order by cd.datepay,sn.codesnu,tcd.nametypecashdoc,cd.ncashdoc ");
            }
            else
            {
                // Grouping only by code and type collapses all dates and documents into one total
                // per label.
                sqlText.Append(" group by sn.codesnu,tcd.nametypecashdoc ");
                sqlText.Append(" order by sn.codesnu,tcd.nametypecashdoc ");
            }
            
                
            return sqlText;
            
        }
        
        /// <summary>
        /// Fills the single DATEINFO row with the report period, or with CALCDATE in both date
        /// columns when either bound is missing, plus a source description chosen by the same
        /// ISCASHDOC test as initDataSet.
        /// </summary>
        private void addDateInformation(DataSet DataSet, Talnovio.DataModels.FilterModel filterModel)
        {
            
            string calcDate = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            string begDate = FilterModel.getConstrainFromFilterModel("BEGPERIOD", filterModel);
            string endDate=FilterModel.getConstrainFromFilterModel("ENDPERIOD", filterModel);
            DataRow dr = DataSet.Tables["DATEINFO"].NewRow();
            if (string.IsNullOrEmpty(begDate) || string.IsNullOrEmpty(endDate))
            {
                dr["BEGDATE"] = calcDate;
                dr["ENDDATE"] = calcDate;
            }
            else
            {
                dr["BEGDATE"] = begDate;
                dr["ENDDATE"] = endDate;
            }
            
            // The flag is read from the fdm field rather than the filterModel parameter;
            // initDataSet passes fdm, so the two are the same there.
            string isCashDoc = FilterModel.getConstrainFromFilterModel("ISCASHDOC", fdm);
            if (checkCashDocStatus(isCashDoc))
            {
                dr["REPINFO"] = "на основании проведенных платежей.";
            }
            else
            {
                dr["REPINFO"] = "на основании данных в разовой части сотрудника.";
            }
            DataSet.Tables["DATEINFO"].Rows.Add(dr);
            
            // AcceptChanges marks the new row as unchanged, so the table carries no pending
            // additions.
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Defines DATEINFO through DataSetStructManager before any row is added: BEGDATE and
        /// ENDDATE of type DATE, and REPINFO of type VARCHAR given 100.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string nameTable = "DATEINFO";
            List<ColumnBaseInfo> listCBI = new List<ColumnBaseInfo>();
            ColumnBaseInfo cbi = new ColumnBaseInfo("BEGDATE", "DATE", Int32.Parse("0"), false);
            listCBI.Add(cbi);
            cbi = new ColumnBaseInfo("ENDDATE", "DATE", Int32.Parse("0"), false);
            listCBI.Add(cbi);
            cbi = new ColumnBaseInfo("REPINFO", "VARCHAR", Int32.Parse("100"), false);
            listCBI.Add(cbi);
            DataSetStructManager.createStructureForTableInDataSet(ref ds, nameTable, listCBI, true);
        }

        /// <summary>
        /// Appends a condition excluding codes whose group has ntypegroupsnu 111 or 112. It does so
        /// only when ISPREDPERIODCALC contains YES, CALCDATE is set and ISONLYNOTPAYD contains YES;
        /// otherwise sqlText is left unchanged. The condition refers to the alias jczp, so the
        /// query it is added to must define that alias.
        /// </summary>
        private static void addSnuConstrain(FilterModel filterModel, StringBuilder sqlText)
        {
            string isPredPeriodCalc = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("ISPREDPERIODCALC", filterModel);
            string calcDate = Talnovio.DataModels.FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            // The negated OR reads as: the flag is present, it contains YES, and CALCDATE is
            // present.
            if (!(String.IsNullOrEmpty(isPredPeriodCalc) || !isPredPeriodCalc.Contains("YES") || String.IsNullOrEmpty(calcDate)))
            {
                string isOnlyNotPayd = FilterModel.getConstrainFromFilterModel("ISONLYNOTPAYD", filterModel);
                if (!String.IsNullOrEmpty(isOnlyNotPayd))
                {
                    if (isOnlyNotPayd.Contains("YES"))
                    {
                        sqlText.Append(" and (");
                        sqlText.Append(" jczp.codesnu not in (select snu.codesnu from snu where snu.groupsnu in (select typegroupsnu.id_typegroupsnu from typegroupsnu where typegroupsnu.ntypegroupsnu in (111,112)) ) ");
                        sqlText.Append(" )");
                    }
                }

            }
        }

        /// <summary>
        /// Returns true only when ISCREATEOPERATION is present and does not contain YES, e.g. NO
        /// gives true while YES, null or empty gives false; a false result makes initDataSet load
        /// nothing.
        /// </summary>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            bool status = true;
            status = !String.IsNullOrEmpty(isCreateAction) && !isCreateAction.Contains("YES");
            return status;
        }
        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Appends the single-department condition and then the department-code list condition;
        /// each adds an and-clause only when its own flag and value are set, and both refer to the
        /// alias dep.
        /// </summary>
        private static void addConstrainToWhereExpression(ref Talnovio.DataModels.FilterModel filterModel, ref StringBuilder sqlText)
        {
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);

            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// Appends an in-list on dep.codedep when ISDEPARTMANTSLIST contains YES and CODEDEPLIST
        /// has at least one non-empty item. For example, 10,,20 splits into 10 and 20 and yields
        /// and ( dep.codedep in (10,20) ).
        /// </summary>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isDepListConstrain = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string strCodeFilerList = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            if (!String.IsNullOrEmpty(isDepListConstrain) && !String.IsNullOrEmpty(strCodeFilerList))
            {
                string[] separator = { "," };
                string[] codeFilterList = strCodeFilerList.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                if ((isDepListConstrain.Contains("YES")) && (codeFilterList.Length > 0))
                {
                    sqlText.Append(" and (");
                    StringBuilder strForCondition = new StringBuilder(codeFilterList[0]);
                    for (int i = 1; i < codeFilterList.Length; i++)
                    {
                        strForCondition.Append(",");
                        strForCondition.Append(codeFilterList[i]);
                    }
                    sqlText.Append(" dep.codedep in (" + strForCondition.ToString() + ")");
                    sqlText.Append(" )");

                }
            }
        }

        /// <summary>
        /// Appends an equality on dep.id_departmants when ISONEDEPARTMANT contains YES and
        /// ID_DEPARTMANTS parses as a long, e.g. 42 gives and ( dep.id_departmants = 42 ); a
        /// non-numeric id adds nothing.
        /// </summary>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isOneDepConstrain = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string idOneDep = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!String.IsNullOrEmpty(isOneDepConstrain) && !String.IsNullOrEmpty(idOneDep))
            {
                long idValue;
                if (isOneDepConstrain.Contains("YES") && long.TryParse(idOneDep, out idValue))
                {
                    sqlText.Append(" and (");
                    // The original string is inserted rather than idValue; TryParse only decides
                    // whether anything is appended.
                    sqlText.Append(" dep.id_departmants = " + idOneDep);
                    sqlText.Append(" )");
                }
            }
        }


    }
}
