/*
 * Builds the data for the printed prepayment report. On initialization it runs several
 * parameterised Firebird queries against PREPAYMENTDET for one prepayment id taken from the filter
 * model, and fills each result into the report's DataSet as a named table. It then links
 * department and source-of-finance groups to their employee rows with a DataRelation, and adds a
 * one-row DATEINFO table that holds the prepayment date. The SQL builder methods only produce
 * text: initDataSet binds @ID_PREPAYMENT and does all the filling on one shared connection, while
 * the date lookup opens a connection of its own.
 */
namespace Talnovio.WC.Prepayment
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System;
    using System.Windows.Forms;

    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;
    using Talnovio.ManagerAutorisation;
    using Talnovio.SimpleReport;

    using FirebirdSql.Data.FirebirdClient;

    /// <summary>
    /// Relies on the base class for fdm, managerConnection and the DataSet that initDataSet fills.
    /// </summary>
    public class ReportPrePayment : DefaultSimpleReportForOneTable
    {
        public ReportPrePayment(ManagerConnectionSystem manConnection,
                                FilterModel fdm,
                                string repName,
                                PerpetuumSoft.Reporting.Components.ReportManager reportManager,
                                string nameDataSource,
                                object dataSource,
                                Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// Overrides the base hook that fills the DataSet. When fdm is null or the create check
        /// fails, it returns without adding any table.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm != null)
            {
                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION",fdm);
                // For example, a missing ISCREATEOPERATION value or one containing YES skips all
                // loading, and any other non-empty value loads the data.
                if (checkCreateActionStatus(isCreateAction))
                {
                    StringBuilder stInfoSQL = createSqlTextForPrepaymentDetcInfo(fdm, true);

                    ArrayList exList = new ArrayList();
                    // One connection serves all five adapters. It is opened once below and closed
                    // in the finally block.
                    FbConnection connection = this.managerConnection.getNewConnection(ref exList);
                    FbDataAdapter fbAdapterItemInfo = new FbDataAdapter(stInfoSQL.ToString(), connection);
                    StringBuilder stDep = createSqlTextForGetDep(fdm);
                    StringBuilder stDep2 = createSqlTextForGetDep2(fdm);
                    StringBuilder stSourceFin = createSqlTextForGetSource(fdm);
                    // DEP and DEPFORTOTAL2 are filled from the same department-plus-source query,
                    // while DEPFORTOTAL uses the department-only query, so DEPFORTOTAL has one row
                    // per department rather than one per department and source pair.
                    FbDataAdapter depAdapter = new FbDataAdapter(stDep2.ToString(), connection);
                    FbDataAdapter depAdapterForTotal = new FbDataAdapter(stDep.ToString(), connection);
                    FbDataAdapter depAdapterForTotal2 = new FbDataAdapter(stDep2.ToString(), connection);

                    FbDataAdapter sourceFinAdapterForTotal = new FbDataAdapter(stSourceFin.ToString(), connection);

                    // Each adapter has its own SelectCommand, so the same id string is bound to
                    // every one of them.
                    string idPrepayment = FilterModel.getConstrainFromFilterModel("ID_PREPAYMENT", fdm);
                    fbAdapterItemInfo.SelectCommand.Parameters.AddWithValue("@ID_PREPAYMENT", idPrepayment);
                    depAdapter.SelectCommand.Parameters.AddWithValue("@ID_PREPAYMENT", idPrepayment);
                    depAdapterForTotal.SelectCommand.Parameters.AddWithValue("@ID_PREPAYMENT", idPrepayment);
                    depAdapterForTotal2.SelectCommand.Parameters.AddWithValue("@ID_PREPAYMENT", idPrepayment);
                    sourceFinAdapterForTotal.SelectCommand.Parameters.AddWithValue("@ID_PREPAYMENT", idPrepayment);
                    try
                    {
                        // Opening before the fills keeps the connection open across all of them,
                        // because Fill leaves an already open connection open instead of opening
                        // and closing it for each table.
                        connection.Open();

                        // DEP and PREPAY must both be filled before the relation below is built,
                        // because it looks up their columns by name.
                        depAdapter.Fill(this.DataSet, "DEP");
                        fbAdapterItemInfo.Fill(this.DataSet, "PREPAY");

                        depAdapterForTotal.Fill(this.DataSet, "DEPFORTOTAL");
                        depAdapterForTotal2.Fill(this.DataSet, "DEPFORTOTAL2");
                        sourceFinAdapterForTotal.Fill(this.DataSet, "SOURCETOTAL");

                        // The parent key is the pair of department id and source-of-finance id.
                        // For example, a PREPAY row with (5, 2) becomes a child of the DEP row (5,
                        // 2), which groups employees under each department and source.
                        DataColumn[] parentColumnsDepSfin = new DataColumn[2];
                        parentColumnsDepSfin[0] = this.DataSet.Tables["DEP"].Columns["ID_DEPARTMANTS"];
                        parentColumnsDepSfin[1] = this.DataSet.Tables["DEP"].Columns["id_sourcefinance"];
                        DataColumn[] childColumnsDepSfin = new DataColumn[2];
                        childColumnsDepSfin[0] = this.DataSet.Tables["PREPAY"].Columns["ID_DEPARTMANTS"];
                        childColumnsDepSfin[1] = this.DataSet.Tables["PREPAY"].Columns["id_sourcefinance"];

                        // Passing false for createConstraints adds no unique or foreign-key
                        // constraint, so duplicate parent keys or PREPAY rows without a matching
                        // DEP row raise no error.
                        DataRelation drelDepSFin = new DataRelation("PREPAY",
                            parentColumnsDepSfin, childColumnsDepSfin, false);
                        // Relation names must be unique within a DataSet, so this check avoids a
                        // duplicate-name exception when the DataSet already holds a relation
                        // called PREPAY.
                        if (!this.DataSet.Relations.Contains("PREPAY"))
                            this.DataSet.Relations.Add(drelDepSFin);

                        // The DATEINFO table has to exist before addDateInformation adds its row
                        // to it.
                        createStructureTableForHeaderInfo(this.DataSet);
                        addDateInformation(this.DataSet, fdm);
                    }
                    catch (Exception err)
                    {
                        // Any failure in the fills or the relation setup is shown with its full
                        // text. tst then throws, so the error still leaves initDataSet, after the
                        // finally block has closed the connection.
                        System.Windows.Forms.MessageBox.Show(err.ToString(), "error в доступе к базе данных");
                        this.tst();
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Adds exactly one row to DATEINFO, with DATEREP set to the value from getDatePrepayment.
        /// AcceptChanges marks that row as unchanged, so it does not count as a pending insert.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string id = FilterModel.getConstrainFromFilterModel("ID_PREPAYMENT", filterModel);
            string currentDate = this.getDatePrepayment(id);
            DataRow newRow = DataSet.Tables["DATEINFO"].NewRow();
            newRow["DATEREP"] = currentDate;
            
            DataSet.Tables["DATEINFO"].Rows.Add(newRow);
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }

        /// <summary>
        /// Starts from today's short date string, which is returned when the reader cannot be set
        /// up or yields no row. Each row read overwrites the result, so with several rows the last
        /// one wins, and today's date is also passed to getValue as its fallback.
        /// </summary>
        private string getDatePrepayment(string id)
        {
            string returnstr = DateTime.Now.ToShortDateString();

            ParamValues ps = new ParamValues();
            ParamValueInfo ie = new ParamValueInfo("INTEGER", 0, id);
            ps.Add("ID_PREPAYMENT", ie);

            ArrayList exList = new ArrayList();
            FbConnection connection = new FbConnection();
            // Uses a connection separate from the one in initDataSet, and closes it and clears its
            // pool before returning.
            connection = this.managerConnection.getNewConnection(ref exList);
            string stSql = "select DATEPREPAYMENT from PREPAYMENT where ID_PREPAYMENT=@ID_PREPAYMENT";
            FbDataReader fbDataReaderForDataSet;
            // The reader is read and closed only when configReaderForSelect reports success, but
            // the connection is closed either way.
            if (DataModel.configReaderForSelect(connection, stSql, ref ps, out fbDataReaderForDataSet))
            {
                while (fbDataReaderForDataSet.Read())
                {
                    returnstr = DefaultSqlTxts.getValue(fbDataReaderForDataSet, "DATEPREPAYMENT", DateTime.Now.ToShortDateString());
                }
                fbDataReaderForDataSet.Close();
            }
            connection.Close();
            FbConnection.ClearPool(connection);
            return returnstr;
        }

        /// <summary>
        /// метод для создания структуры таблицы информации о датах
        /// </summary>
        /// <param name="ds"></param>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            // Defines DATEINFO with the single column DATEREP, whose type name is DATE.
            // compareType parses to 0.
            string nameTable = "DATEINFO";


            List<ColumnBaseInfo> listColumns = new List<ColumnBaseInfo>();
            string columnNameMAIN = "DATEREP";
            string typeMAIN = "DATE";
            string compareType = "0";
            ColumnBaseInfo columnBD_ID_DOC = new ColumnBaseInfo(columnNameMAIN, typeMAIN, int.Parse(compareType), false);
            listColumns.Add(columnBD_ID_DOC);
            DataSetStructManager.createStructureForTableInDataSet(ref ds,nameTable,listColumns, true);
        }

        /// <summary>
        /// Produces one row per source of finance, with every amount column summed over the
        /// prepayment's detail rows. COALESCE turns the sum of a group that holds only nulls into
        /// 0. Because of the left joins, detail rows whose employee has no source fall into a group
        /// whose source columns are null.
        /// </summary>
        private StringBuilder createSqlTextForGetSource(FilterModel filterModel)
        {
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" select  distinct s.id_sourcefinance,sfin.codesource,sfin.namesource ");
            sqlText.Append(" , COALESCE(sum(pd.S), 0) as S, COALESCE(sum(pd.SUMPNTAX),0) as SUMPNTAX, COALESCE(sum(pd.SUMESVTAX),0) as SUMESVTAX, ");
            sqlText.Append("  COALESCE(sum(pd.SUMESVCH),0) as SUMESVCH , COALESCE(sum(pd.SFORPAY),0) as SFORPAY , COALESCE(sum(pd.SUMESVTAXSICK),0) as SUMESVTAXSICK, ");
            sqlText.Append("  COALESCE(sum(pd.SUMESVTAXGE),0) as SUMESVTAXGE, COALESCE(sum(pd.SUMESVTACME),0) as SUMESVTACME, COALESCE(sum(pd.SUMESVTAXWC),0) as SUMESVTAXWC, ");
            sqlText.Append("  COALESCE(sum(pd.SUMESVCHSICK),0) as SUMESVCHSICK, COALESCE(sum(pd.SUMESVCHME),0) as SUMESVCHME, COALESCE(sum(pd.SUMESVCHWC),0) as SUMESVCHWC, ");
            sqlText.Append("  COALESCE(sum(pd.SUMESVCHDISABLED),0) as SUMESVCHDISABLED, COALESCE(sum(pd.WTAX),0) as WTAX, COALESCE(sum(pd.SUMPROFTAX),0) as SUMPROFTAX ");

            sqlText.Append(" from PREPAYMENTDET pd ");

            sqlText.Append(" left join sotrudnik s on s.id_sotrudnik = pd.id_sotrudnik ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=s.id_sourcefinance  ");

            sqlText.Append(" where ID_PREPAYMENT= @ID_PREPAYMENT");

            sqlText.Append(" group by s.id_sourcefinance,sfin.codesource,sfin.namesource ");
            sqlText.Append(" order by sfin.codesource,sfin.namesource ");
            return sqlText;
        }

        //выборка отделов
        private StringBuilder createSqlTextForGetDep2(FilterModel filterModel)
        {
            // Returns the distinct department and source-of-finance pairs that become parent rows
            // of the PREPAY relation, ordered by department code. It uses the same employee joins
            // as the detail query, so the pairs match the detail rows.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append("select  distinct  d.id_departmants,d.codedep,d.namedep,s.id_sourcefinance,sfin.codesource,sfin.namesource ");

            sqlText.Append(" from PREPAYMENTDET pd ");

            sqlText.Append(" left join sotrudnik s on s.id_sotrudnik = pd.id_sotrudnik ");
            sqlText.Append(" left join departmants d on s.id_departmants = d.id_departmants ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=s.id_sourcefinance ");

            sqlText.Append(" where ID_PREPAYMENT= @ID_PREPAYMENT");
            sqlText.Append(" order by d.codedep");

            return sqlText;
        }

        //выборка отделов
        private StringBuilder createSqlTextForGetDep(FilterModel filterModel)
        {
            // Uses the same joins as the pair query but leaves out the source of finance, so each
            // department appears only once.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append("select  distinct  d.id_departmants,d.codedep,d.namedep ");

            sqlText.Append(" from PREPAYMENTDET pd ");
            sqlText.Append(" left join sotrudnik s on s.id_sotrudnik = pd.id_sotrudnik ");
            sqlText.Append(" left join departmants d on s.id_departmants = d.id_departmants ");

            sqlText.Append(" where ID_PREPAYMENT= @ID_PREPAYMENT");
            sqlText.Append(" order by d.codedep");

            return sqlText;
        }

        //выборка дополнительных наименований
        private StringBuilder createSqlTextForPrepaymentDetcInfo(FilterModel filterModel, bool hasSFin)
        {
            // Returns one row per detail line, with the employee's tab number and name plus the
            // department and source ids that make it a child row in the relation. Each amount is
            // COALESCEd to 0 on its own, and rows are ordered by tab number, then name.
            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" select  distinct d.id_departmants,d.codedep,d.namedep,s.id_sourcefinance,sfin.codesource,sfin.namesource,s.tabnumber,s.fio, ");

            sqlText.Append(" pd.ID_PREPAYMENTDET, pd.ID_PREPAYMENT, pd.ID_SOTRUDNIK, COALESCE(pd.S, 0) as S, COALESCE(pd.SUMPNTAX, 0) as SUMPNTAX,  ");
            sqlText.Append(" COALESCE(pd.SUMESVTAX, 0) as SUMESVTAX, COALESCE(pd.SUMESVCH, 0) as SUMESVCH, COALESCE(pd.SFORPAY, 0) as SFORPAY, COALESCE(pd.SUMESVTAXSICK, 0) as SUMESVTAXSICK, COALESCE(pd.SUMESVTAXGE, 0) as SUMESVTAXGE, ");
            sqlText.Append(" COALESCE(pd.SUMESVTACME, 0) as SUMESVTACME, COALESCE(pd.SUMESVTAXWC, 0) as SUMESVTAXWC, COALESCE(pd.SUMESVCHSICK, 0) as SUMESVCHSICK, COALESCE(pd.SUMESVCHME, 0) as SUMESVCHME, ");
            sqlText.Append(" COALESCE(pd.SUMESVCHWC, 0) as SUMESVCHWC, COALESCE(pd.SUMESVCHDISABLED, 0) as SUMESVCHDISABLED, COALESCE(pd.WTAX, 0) as WTAX, COALESCE(pd.SUMPROFTAX, 0) as SUMPROFTAX, ");
            sqlText.Append(" pd.RECINDICATION, pd.USER_ID, pd.MODEL_ID ");
            
            sqlText.Append("  ");
            sqlText.Append(" from PREPAYMENTDET pd ");
            sqlText.Append(" left join sotrudnik s on s.id_sotrudnik = pd.id_sotrudnik ");
            sqlText.Append(" left join departmants d on s.id_departmants = d.id_departmants  ");
            sqlText.Append(" left join sourcefinance sfin on sfin.id_sourcefinance=s.id_sourcefinance  ");

            sqlText.Append(" where ID_PREPAYMENT= @ID_PREPAYMENT");
            sqlText.Append(" order by  s.tabnumber, s.fio ");

            return sqlText;
        }

        /// <summary>
        /// проверяем, создается новый экземпляр совмещения или он уже существует
        /// </summary>
        /// <param name="isCreateAction"></param>
        /// <returns></returns>
        static bool checkCreateActionStatus(string isCreateAction)
        {
            // Returns false for a null or empty value or for any value containing YES, and true
            // otherwise; the Contains check is case-sensitive. For example, NO gives true and yes
            // gives true.
            bool okCheck = true;
            okCheck = !(
            string.IsNullOrEmpty(isCreateAction)
            ||
            (isCreateAction.Contains("YES"))
            );
            return okCheck;
        }

        private void tst()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
