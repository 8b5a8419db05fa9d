/*
 * Loads the data for a payroll report from a Firebird database into the report's DataSet.
 * initDataSet reads the filter model, builds eleven SELECT statements with the createSqlText
 * methods, and fills one named table from each over a single connection. createData then folds six
 * of those per-employee sum tables into an INV table with one row per employee. Relations tying
 * finance sources to departments and department totals are added, and a one-row DATEINFO table is
 * built. Every query appends the shared department filters through addConstrainToWhereExpression,
 * and filter values go through toSqlNumber or toSqlString before being concatenated into SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;
using Talnovio.OneTableViewBaseForms;
using PerpetuumSoft.Reporting.Components;

using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.WC.Reports.NFZP
{
    /// <summary>
    /// Report form whose only extra work is building its DataSet in initDataSet; display and report
    /// wiring come from DefaultSimpleReportForOneTable.
    /// </summary>
    public class ReportNfzp : DefaultSimpleReportForOneTable
    {

        /// <summary>
        /// Adds no state of its own; every argument is handed unchanged to the base class.
        /// </summary>
        public ReportNfzp(ManagerConnectionSystem manConnection, FilterModel fdm, string repName,
            PerpetuumSoft.Reporting.Components.ReportManager reportManager, string nameDataSource, object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {

        }

        /// <summary>
        /// Builds every table the report reads. The order is: build all queries, open the
        /// connection, fill the tables, build INV from LISTSOTR and the sum tables, add the
        /// relations, then add the DATEINFO header. With a null filter model or a create-action
        /// flag that fails the check, nothing is loaded and the DataSet is left as it was.
        /// </summary>
        protected override void initDataSet()
        {
            // All query builders read constraints from fdm, so there is nothing to query without
            // it.
            if (fdm != null)
            {
                string isCreateAction = FilterModel.getConstrainFromFilterModel("ISCREATEOPERATION", fdm);
                // Loading goes ahead only when ISCREATEOPERATION is present and does not contain
                // "YES"; an empty or missing flag skips the whole load.
                if (checkCreateActionStatus(isCreateAction))
                {
                    // Produces the per finance source and department totals that are filled into
                    // HASSFIN; the second argument does not change the text that is built.
                    StringBuilder sb = createSqlTextForJournalCalcInfo(fdm,true);
                    ArrayList pl=new ArrayList();
                    FbConnection newConnection = managerConnection.getNewConnection(ref pl);
                   
                    // Every adapter below shares this one connection. The SQL is built before the
                    // try block, so an exception thrown while building it or while getting the
                    // connection is not caught here.
                    FbDataAdapter da = new FbDataAdapter(sb.ToString(), newConnection);

                    StringBuilder sbsfin = createSqlTextForGetSFin(fdm);
                    FbDataAdapter dasfin = new FbDataAdapter(sbsfin.ToString(), newConnection);

                    StringBuilder sbdep = createSqlTextForGetDepList(fdm);
                    FbDataAdapter dadep = new FbDataAdapter(sbdep.ToString(), newConnection);

                    StringBuilder sbsotr = createSqlTextForGetSotrList(fdm);
                    FbDataAdapter dasotr = new FbDataAdapter(sbsotr.ToString(), newConnection);


                    StringBuilder sbfzp1 = createSqlTextForGetFzp1(fdm);
                    FbDataAdapter dafzp1 = new FbDataAdapter(sbfzp1.ToString(), newConnection);

                    StringBuilder sbnfzp1 = createSqlTextForGetNfzp1(fdm);
                    FbDataAdapter danfzp1 = new FbDataAdapter(sbnfzp1.ToString(), newConnection);

                    StringBuilder sbfzp2 = createSqlTextForGetFzp2(fdm);
                    FbDataAdapter dafzp2 = new FbDataAdapter(sbfzp2.ToString(), newConnection);

                    StringBuilder sbnfzp2 = createSqlTextForGetNfzp2(fdm);
                    FbDataAdapter danfzp2 = new FbDataAdapter(sbnfzp2.ToString(), newConnection);

                    StringBuilder sbminzp = createSqlTextForGetListMInZP(fdm);
                    FbDataAdapter daminzp = new FbDataAdapter(sbminzp.ToString(), newConnection);
                    
                    // The code value is written into the SQL text unchanged, so it must be a
                    // numeric literal. These calls fill INVUDER and INVUDERSL, which differ only
                    // in this code.
                    StringBuilder sbUder = createSqlTextForGetInvUder(fdm,"320");
                    FbDataAdapter daUder = new FbDataAdapter(sbUder.ToString(), newConnection);

                    StringBuilder sbUderSlu = createSqlTextForGetInvUder(fdm, "300");
                    FbDataAdapter daUderSlu = new FbDataAdapter(sbUderSlu.ToString(), newConnection);


                    try
                    {
                        // Opening the connection once lets every Fill below run on the same open
                        // connection; Fill leaves it open, and the finally block disposes it.
                        newConnection.Open();
                        // SFIN and DEP must both be filled before the relations further down are
                        // created, because those relations look up their columns by name.
                        dasfin.Fill(this.DataSet, "SFIN");
                       da.Fill(this.DataSet, "HASSFIN");
                        dadep.Fill(this.DataSet, "DEP");
                        dasotr.Fill(this.DataSet, "LISTSOTR");
                        
                        dafzp1.Fill(this.DataSet, "INVFZP1");
                        
                        daUder.Fill(this.DataSet, "INVUDER");
                        daUderSlu.Fill(this.DataSet, "INVUDERSL");

                        danfzp1.Fill(this.DataSet, "INVNFZP1");
                        dafzp2.Fill(this.DataSet, "INVFZP2");
                        danfzp2.Fill(this.DataSet, "INVNFZP2");
                        daminzp.Fill(this.DataSet, "MINZP");

                        // INV is built empty and then gets one row per LISTSOTR row, in LISTSOTR's
                        // order, which is department code and then tab number.
                        DataTable dtresult = MakeTable();
                        foreach (DataRow curRow in this.DataSet.Tables["LISTSOTR"].Rows) {

                            // createData rescans all six sum tables for each employee, so the work
                            // grows with employees times sum rows.
                            createData(this.DataSet,ref dtresult,curRow);
                        }

                        // INV is added only after it is fully populated.
                        this.DataSet.Tables.Add(dtresult);

                        // With constraints enabled, this relation needs id_sourcefinance to be
                        // unique in SFIN and every non-null DEP value to exist there. If either
                        // fails, an exception is thrown and the catch block handles it.
                        // Relations.Add throws on a duplicate name, so the Contains check skips
                        // adding it a second time.
                        DataRelation drl = new DataRelation("DEP", this.DataSet.Tables["SFIN"].Columns["id_sourcefinance"], this.DataSet.Tables["DEP"].Columns["id_sourcefinance"], true);
                        if (!this.DataSet.Relations.Contains("DEP")) this.DataSet.Relations.Add(drl);

                        // DEP and HASSFIN are linked on the pair (department, finance source), so
                        // each DEP row finds its own totals row in HASSFIN.
                        DataColumn[] parentColumns = new DataColumn[2];

                        parentColumns[0] = this.DataSet.Tables["DEP"].Columns["id_departmants"];
                        parentColumns[1] = this.DataSet.Tables["DEP"].Columns["id_sourcefinance"];

                        DataColumn[] childColumns = new DataColumn[2];
                        childColumns[0] = this.DataSet.Tables["HASSFIN"].Columns["id_departmants"];
                        childColumns[1] = this.DataSet.Tables["HASSFIN"].Columns["id_sourcefinance"];

                        // Created without constraints, so HASSFIN rows whose pair is missing from
                        // DEP do not cause an error.
                        DataRelation relation = new DataRelation("HASSFIN", parentColumns, childColumns,false);
                        if (!this.DataSet.Relations.Contains("HASSFIN")) this.DataSet.Relations.Add(relation);


                        // DATEINFO has to exist before addDateInformation adds a row to it.
                        createStructureTableForHeaderInfo(this.DataSet);
                        addDateInformation(this.DataSet, fdm);

                    }
                    catch (Exception er)
                    {

                        // Every failure from opening, filling, building or relating is shown in a
                        // message box with the exception's full text.
                        MessageBox.Show(er.ToString(),"error в доступе к базе данных");
                        tst();
                    }
                    finally
                    {
                        // Runs whether or not loading succeeded, and closes the connection that
                        // Open left in use.
                        newConnection.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// Sums journalcalczp amounts per (employee, pay item, finance source, department) for the
        /// single item code given. It uses the same filters as createSqlTextForGetFzp1, except that
        /// the code is an exact match instead of greater than 2000. createData adds up the Nachsum
        /// values per employee across all the groups.
        /// </summary>
        private StringBuilder createSqlTextForGetInvUder(FilterModel filterModel,string codeuder)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sb.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sb.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            // Rows with a non-null id_typenfzp are excluded here; those rows are read by the NFZP
            // queries instead.
            sb.Append(" where jczp.id_typenfzp is null and s.codesnu = " + codeuder);
            sb.Append(" and s.esvcherge=1 ");
            // Item groups 1 to 70 inclusive. createSqlTextForGetFzp2 covers 71 to 73 instead.
            sb.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
            sb.Append(" and tes.ntypeesv in (1,2) ");
            sb.Append(" and tas.codetypeassurance=2 ");

            // The department filters start with " and", so they must come after an existing where
            // clause and before group by.
            addConstrainToWhereExpression(ref filterModel, ref sb);
            string isUseTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string iD_typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            // The type filter is added only when ISUSETYPEESV contains "YES" and ID_TYPEESV is
            // present and not "-1". For example, ID_TYPEESV "4" adds " and sotr.id_typeesv=4 ",
            // while "-1" adds nothing.
            if (!(string.IsNullOrEmpty(isUseTypeEsv) || (string.IsNullOrEmpty(iD_typeEsv))))
            {
                if (isUseTypeEsv.Contains("YES"))
                {

                    if ((iD_typeEsv != "-1"))
                    {

                        sb.Append(" and sotr.id_typeesv=" + toSqlNumber(iD_typeEsv) + " ");

                    }

                }
            }

           
            
            sb.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
            sb.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

            return sb;
        }

        /// <summary>
        /// Lists active employees whose period total is below the MINZP value. For each employee it
        /// returns the total of codes above 2000, plus the NFZP and UDER totals, taking journalnak
        /// rows only for the CALCDATE date. MINZP is read from the fdm field rather than from the
        /// parameter; initDataSet passes fdm as the parameter as well.
        /// </summary>
        private StringBuilder createSqlTextForGetListMInZP(FilterModel filterModel)
        {
            string minzp = FilterModel.getConstrainFromFilterModel("MINZP", fdm);
            string date = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            // The date is put inside quotes in the SQL, so any quote it contains is doubled. A
            // missing date becomes an empty literal.
            string date_toDB = toSqlString(date);
            StringBuilder sb = new StringBuilder();
            
            // jnak holds one journalnak total per employee, so sum(distinct jnak.s) takes that
            // total once per group.
            sb.Append("select sotr.id_sotrudnik,sotr.tabnumber,sotr.fio, (coalesce(sum( jczp.s ),0) + coalesce( sum( distinct jnak.s ),0) ) as Nachsum , ");
            sb.Append(" ( coalesce((select sum( jczp.s )");
            sb.Append(" from journalcalczp  jczp ");
            // NFZP adds all journalcalczp rows with a non-null id_typenfzp to the journalnak rows
            // of the same kind for the report date. Each part is coalesced to 0, so an employee
            // with no such rows gets 0 rather than null.
            sb.Append(" where jczp.id_typenfzp is not null and jczp.id_sotrudnik = sotr.id_sotrudnik),0)  + coalesce((select sum( jn1.s ) from journalnak  jn1  where jn1.id_typenfzp is not null and jn1.id_sotrudnik = sotr.id_sotrudnik and jn1.dateu='" + date_toDB + "'),0)  ) as NFZP, ");
            sb.Append(" ( coalesce((select sum( jczp2.s )");
            sb.Append(" from journalcalczp  jczp2 ");
            // UDER uses the same two-part sum, but over rows with a null id_typenfzp and codesnu
            // below 2000.
            sb.Append(" where jczp2.id_typenfzp is null and jczp2.codesnu < 2000 and jczp2.id_sotrudnik = sotr.id_sotrudnik),0)   + coalesce((select sum( jn2.s ) from journalnak  jn2  where jn2.id_typenfzp is null and jn2.codesnu < 2000 and jn2.id_sotrudnik = sotr.id_sotrudnik and jn2.dateu='" + date_toDB + "'),0) ) as UDER ");

            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join (select jn.id_sotrudnik, sum(jn.s) as s from journalnak jn where jn.dateu= '" + date_toDB + "' and jn.id_typenfzp is null and jn.codesnu > 2000 group by jn.id_sotrudnik) jnak on jnak.id_sotrudnik=jczp.id_sotrudnik");
            // The employment conditions are in the join, so an employee who has left or starts
            // later yields null sotr columns instead of losing the journal row. The tw condition
            // in the where clause then drops those rows, because tw is null for them.
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik and sotr.ENDWORKDATE is null and sotr.BEGWORKDATE <'"+date_toDB+"'");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants = sotr.id_departmants ");
            sb.Append(" left join TYPEWORKSOTRUDNIK tw on tw.ID_TYPEWORKSOTRUDNIK = sotr.SOTRUDNIK_TYPE ");
            sb.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 and tw.CODETYPEWORKSOTRUDNIK = 0 ");
            

            

            addConstrainToWhereExpression(ref filterModel, ref sb);
            string isUseTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string iD_typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isUseTypeEsv) || (string.IsNullOrEmpty(iD_typeEsv))))
            {
                if (isUseTypeEsv.Contains("YES"))
                {

                    if ((iD_typeEsv != "-1"))
                    {

                        sb.Append(" and sotr.id_typeesv=" + toSqlNumber(iD_typeEsv) + " ");

                    }

                }
            }

            sb.Append("  group by sotr.id_sotrudnik,sotr.tabnumber,sotr.fio ");
            // Keeps only the groups whose combined total is below MINZP. If MINZP is not numeric,
            // toSqlNumber turns it into null, the comparison is never true, and the result is
            // empty.
            sb.Append("  having   (coalesce( sum( jczp.s),0) + coalesce( sum( distinct jnak.s ),0)) < " + toSqlNumber(minzp));
            sb.Append("   order by sotr.id_sotrudnik,sotr.tabnumber,sotr.fio ");
           
            return sb;
        }

        /// <summary>
        /// Defines the empty INV result table. It has ID, name and tab number columns, plus six
        /// double sum columns that createData always fills.
        /// </summary>
        private DataTable MakeTable()
        {

            DataTable Inv = new DataTable("INV");

            DataColumn id_sotrudnik = new DataColumn();
            id_sotrudnik.DataType = Type.GetType("System.Int32");
            id_sotrudnik.ColumnName = "ID_SOTRUDNIK";
            // AutoIncrement has no effect in practice, because createData assigns every ID
            // explicitly from the employee row.
            id_sotrudnik.AutoIncrement = true;
            Inv.Columns.Add(id_sotrudnik);

            DataColumn FIO = new DataColumn();
            FIO.DataType = Type.GetType("System.String");
            FIO.ColumnName = "FIO";
            FIO.DefaultValue = "";
            Inv.Columns.Add(FIO);

            DataColumn TABNUMBER = new DataColumn();
            TABNUMBER.DataType = Type.GetType("System.String");
            TABNUMBER.ColumnName = "TABNUMBER";
            TABNUMBER.DefaultValue = "";
            Inv.Columns.Add(TABNUMBER);

            DataColumn FZP1 = new DataColumn();
            FZP1.DataType = Type.GetType("System.Double");
            FZP1.ColumnName = "FZP1";
            Inv.Columns.Add(FZP1);

            DataColumn NFZP1 = new DataColumn();
            NFZP1.DataType = Type.GetType("System.Double");
            NFZP1.ColumnName = "NFZP1";
            Inv.Columns.Add(NFZP1);


            DataColumn Uder = new DataColumn();
            Uder.DataType = Type.GetType("System.Double");
            Uder.ColumnName = "UDER";
            Inv.Columns.Add(Uder);

            
            
            DataColumn UderSlu = new DataColumn();
            UderSlu.DataType = Type.GetType("System.Double");
            UderSlu.ColumnName = "UDERSL";
            Inv.Columns.Add(UderSlu);
           
            DataColumn FZP2 = new DataColumn();
            FZP2.DataType = Type.GetType("System.Double");
            FZP2.ColumnName = "FZP2";
            Inv.Columns.Add(FZP2);

           
            DataColumn NFZP2 = new DataColumn();
            NFZP2.DataType = Type.GetType("System.Double");
            NFZP2.ColumnName = "NFZP2";
            Inv.Columns.Add(NFZP2);

         


            
            return Inv;

            
        }



        /// <summary>
        /// Adds one INV row for curRow's employee. Each dictionary is seeded with that employee at
        /// 0.0, so the final lookups never throw; an employee missing from a sum table gets 0. Each
        /// loop totals Nachsum per id for every employee in its table, but only curRow's id is read
        /// afterwards.
        /// </summary>
        private void createData(DataSet dsSource,ref DataTable dtResult,DataRow curRow)
        {
            

            DataRow row = dtResult.NewRow();

            string id_sotr = curRow["ID_SOTRUDNIK"].ToString();
            string fio = curRow["FIO"].ToString();
            string tabnumber = curRow["TABNUMBER"].ToString();
            
            // d1 totals INVFZP1, d2 INVNFZP1, d3 INVUDER, d4 INVFZP2, d5 INVUDERSL, and d6
            // INVNFZP2.
            Dictionary<string,double> d1=new Dictionary<string, double>();
            d1.Add(id_sotr, 0.0);

            Dictionary<string, double> d2 = new Dictionary<string, double>();
            d2.Add(id_sotr, 0.0);

            Dictionary<string, double> d3 = new Dictionary<string, double>();
            d3.Add(id_sotr, 0.0);

            Dictionary<string, double> d4 = new Dictionary<string, double>();
            d4.Add(id_sotr, 0.0);

            Dictionary<string, double> d5 = new Dictionary<string, double>();
            d5.Add(id_sotr, 0.0);

            Dictionary<string, double> d6 = new Dictionary<string, double>();
            d6.Add(id_sotr, 0.0);

            foreach (DataRow curDrFzp1 in dsSource.Tables["INVFZP1"].Rows)
            {
                if (!d1.ContainsKey(curDrFzp1["id_sotrudnik"].ToString()))
                {
                    d1.Add(curDrFzp1["id_sotrudnik"].ToString(),0.0);
                }
                // Keys are the text form of the id, so a null id_sotrudnik becomes the key "". The
                // (double) cast needs Nachsum to be a boxed double; DBNull or any other numeric
                // type throws InvalidCastException. For example, rows of 100.0 and 250.5 for id
                // "7" give d1["7"] = 350.5.
                d1[curDrFzp1["id_sotrudnik"].ToString()] = d1[curDrFzp1["id_sotrudnik"].ToString()] + (double)curDrFzp1["Nachsum"];
            }

            foreach (DataRow curDrUder in dsSource.Tables["INVUDER"].Rows)
            {
                if (!d3.ContainsKey(curDrUder["id_sotrudnik"].ToString()))
                {
                    d3.Add(curDrUder["id_sotrudnik"].ToString(), 0.0);
                }
                d3[curDrUder["id_sotrudnik"].ToString()] = d3[curDrUder["id_sotrudnik"].ToString()] + (double)curDrUder["Nachsum"];
            }

            foreach (DataRow curDrUderSl in dsSource.Tables["INVUDERSL"].Rows)
            {
                if (!d5.ContainsKey(curDrUderSl["id_sotrudnik"].ToString()))
                {
                    d5.Add(curDrUderSl["id_sotrudnik"].ToString(), 0.0);
                }
                d5[curDrUderSl["id_sotrudnik"].ToString()] = d5[curDrUderSl["id_sotrudnik"].ToString()] + (double)curDrUderSl["Nachsum"];
            }

            foreach (DataRow curDrNFzp1 in dsSource.Tables["INVNFZP1"].Rows)
            {
                if (!d2.ContainsKey(curDrNFzp1["id_sotrudnik"].ToString()))
                {
                    d2.Add(curDrNFzp1["id_sotrudnik"].ToString(), 0.0);
                }
                d2[curDrNFzp1["id_sotrudnik"].ToString()] = d2[curDrNFzp1["id_sotrudnik"].ToString()] + (double)curDrNFzp1["Nachsum"];
            }

            foreach (DataRow curDrFzp2 in dsSource.Tables["INVFZP2"].Rows)
            {
                if (!d4.ContainsKey(curDrFzp2["id_sotrudnik"].ToString()))
                {
                    d4.Add(curDrFzp2["id_sotrudnik"].ToString(), 0.0);
                }
                d4[curDrFzp2["id_sotrudnik"].ToString()] = d4[curDrFzp2["id_sotrudnik"].ToString()] + (double)curDrFzp2["Nachsum"];
            }

            foreach (DataRow curDrNFzp2 in dsSource.Tables["INVNFZP2"].Rows)
            {
                if (!d6.ContainsKey(curDrNFzp2["id_sotrudnik"].ToString()))
                {
                    d6.Add(curDrNFzp2["id_sotrudnik"].ToString(), 0.0);
                }
                d6[curDrNFzp2["id_sotrudnik"].ToString()] = d6[curDrNFzp2["id_sotrudnik"].ToString()] + (double)curDrNFzp2["Nachsum"];
            }

            

            // The id is stored as text and converted to Int32 by the column on assignment.
            row["ID_SOTRUDNIK"] = id_sotr;
            row["FIO"] = fio;
            row["TABNUMBER"] = tabnumber;
            row["FZP1"] = d1[id_sotr];
            row["UDER"] = d3[id_sotr];
            row["UDERSL"] = d5[id_sotr];
            row["NFZP1"] = d2[id_sotr];
            row["FZP2"] = d4[id_sotr];
            row["NFZP2"] = d6[id_sotr];




            dtResult.Rows.Add(row);

            
        }

        /// <summary>
        /// Sums pay items with codes above 2000 in groups 1 to 70, limited to certain ESV and
        /// assurance types. The rows are grouped the same way as createSqlTextForGetInvUder, and
        /// the result fills INVFZP1.
        /// </summary>
        private StringBuilder createSqlTextForGetFzp1(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sb.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sb.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            sb.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 ");
            sb.Append(" and s.esvcherge=1 ");
            sb.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
            sb.Append(" and tes.ntypeesv in (1,2) ");
            sb.Append(" and tas.codetypeassurance=2 ");

            addConstrainToWhereExpression(ref filterModel, ref sb);
            string isUseTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string iD_typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isUseTypeEsv) || (string.IsNullOrEmpty(iD_typeEsv))))
            {
                if (isUseTypeEsv.Contains("YES"))
                {

                    if ((iD_typeEsv != "-1"))
                    {

                        sb.Append(" and sotr.id_typeesv=" + toSqlNumber(iD_typeEsv) + " ");

                    }

                }
            }

            sb.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
            sb.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

            return sb;
        }

        /// <summary>
        /// Sums the rows whose id_typenfzp is 8, for INVNFZP1. Unlike the FZP queries, it has no
        /// item-code, group, ESV or assurance filters, only the department and type filters.
        /// </summary>
        private StringBuilder createSqlTextForGetNfzp1(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append(" where jczp.id_typenfzp=8 ");

            addConstrainToWhereExpression(ref filterModel, ref sb);
            string isUseTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string iD_typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isUseTypeEsv) || (string.IsNullOrEmpty(iD_typeEsv))))
            {
                if (isUseTypeEsv.Contains("YES"))
                {

                    if ((iD_typeEsv != "-1"))
                    {

                        sb.Append(" and sotr.id_typeesv=" + toSqlNumber(iD_typeEsv) + " ");

                    }

                }
            }

            sb.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
            sb.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

            return sb;
        }

        /// <summary>
        /// Same as createSqlTextForGetFzp1, except that it takes item groups 71, 72 and 73. It
        /// fills INVFZP2.
        /// </summary>
        private StringBuilder createSqlTextForGetFzp2(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants,sum(  jczp.s) as Nachsum ");
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sb.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sb.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            sb.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 ");
            sb.Append(" and s.esvcherge=1 ");
            sb.Append(" and tgr.ntypegroupsnu in(71,72,73) ");
            sb.Append(" and tes.ntypeesv in (1,2) ");
            sb.Append(" and tas.codetypeassurance=2 ");

            addConstrainToWhereExpression(ref filterModel, ref sb);
            string isUseTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string iD_typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isUseTypeEsv) || (string.IsNullOrEmpty(iD_typeEsv))))
            {
                if (isUseTypeEsv.Contains("YES"))
                {

                    if ((iD_typeEsv != "-1"))
                    {

                        sb.Append(" and sotr.id_typeesv=" + toSqlNumber(iD_typeEsv) + " ");

                    }

                }

            }

            sb.Append(" group by sotr.id_sotrudnik,s.id_snu, sfin.id_sourcefinance,dep.id_departmants ");
            sb.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

            return sb;
        }

        /// <summary>
        /// Same as createSqlTextForGetNfzp1, but for id_typenfzp 7. It fills INVNFZP2.
        /// </summary>
        private StringBuilder createSqlTextForGetNfzp2(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select sotr.id_sotrudnik,s.id_snu,sfin.ID_SOURCEFINANCE,dep.id_departmants,sum( jczp.s) as Nachsum ");
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append(" where jczp.id_typenfzp=7 ");

            addConstrainToWhereExpression(ref filterModel, ref sb);
            string isUseTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string iD_typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isUseTypeEsv) || (string.IsNullOrEmpty(iD_typeEsv))))
            {
                if (isUseTypeEsv.Contains("YES"))
                {

                    if ((iD_typeEsv != "-1"))
                    {

                        sb.Append(" and sotr.id_typeesv=" + toSqlNumber(iD_typeEsv) + " ");

                    }

                }
            }

            sb.Append(" group by sotr.id_sotrudnik,s.id_snu,sfin.id_sourcefinance,dep.id_departmants ");
            sb.Append(" order by sotr.id_sotrudnik,sfin.id_sourcefinance,dep.id_departmants ");

            return sb;
        }


        /// <summary>
        /// Returns each distinct employee matching the same filters as the FZP1 query, which gives
        /// the rows of INV. The ESV type filter is not applied here. The zero columns are
        /// constants; createData ignores them and computes the sums from the sum tables.
        /// </summary>
        private StringBuilder createSqlTextForGetSotrList(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct ");
            sb.Append(" sotr.id_sotrudnik ,sotr.fio, sotr.tabnumber,dep.id_departmants,0.0 as FZP1 , 0.0 as NFZP1,0.0 as FZP2 , 0.0 as NFZP2 ");
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append(" left join typegroupsnu tgr on tgr.id_typegroupsnu=s.groupsnu ");
            sb.Append(" left join typeesv tes on tes.id_typeesv=sotr.id_typeesv ");
            sb.Append(" left join typeassurance tas on tas.id_typeassurance=sotr.id_typeassurance ");
            sb.Append(" left join stateyn stn on stn.id_stateyn=sotr.proftaxcalc ");
            sb.Append(" where jczp.id_typenfzp is null and s.codesnu > 2000 ");
            sb.Append(" and s.esvcherge=1 ");
            sb.Append(" and ((tgr.ntypegroupsnu  >=1)and(tgr.ntypegroupsnu  <=70)) ");
            sb.Append(" and tes.ntypeesv in (1,2) ");
            sb.Append(" and tas.codetypeassurance=2 ");

            addConstrainToWhereExpression(ref filterModel, ref sb);

            // This order becomes the row order of INV, because initDataSet walks LISTSOTR in
            // sequence.
            sb.Append(" order by dep.codedep,sotr.tabnumber ");

            return sb;
        }

        /// <summary>
        /// Adds the single header row, holding the raw CALCDATE and MINZP filter strings.
        /// AcceptChanges marks it as unchanged. The DATEINFO table must already exist.
        /// </summary>
        private void addDateInformation(DataSet DataSet, FilterModel filterModel)
        {
            string date = FilterModel.getConstrainFromFilterModel("CALCDATE", filterModel);
            string minzp = FilterModel.getConstrainFromFilterModel("MINZP", filterModel);
            DataRow row = DataSet.Tables["DATEINFO"].NewRow();
            row["DATEREP"] = date;
            row["MINZP"] = minzp;
            DataSet.Tables["DATEINFO"].Rows.Add(row);
            DataSet.Tables["DATEINFO"].AcceptChanges();
        }
        /// <summary>
        /// Defines DATEINFO with a DATEREP column typed "DATE" and a MINZP column typed "STRING",
        /// both with count 0, through the shared structure manager.
        /// </summary>
        private static void createStructureTableForHeaderInfo(DataSet ds)
        {
            string tableName = "DATEINFO";
            List<ColumnBaseInfo> listColumn = new List<ColumnBaseInfo>();
            string nameColumn = "DATEREP";
            string typeColumn = "DATE";
            string countElement = "0";
            ColumnBaseInfo HDLRN_TIN = new ColumnBaseInfo(nameColumn, typeColumn, int.Parse(countElement), false);
            listColumn.Add(HDLRN_TIN);
            nameColumn = "MINZP";
            typeColumn = "STRING";
            countElement = "0";
            ColumnBaseInfo CODESNU = new ColumnBaseInfo(nameColumn, typeColumn, int.Parse(countElement), false);
            listColumn.Add(CODESNU);


            Talnovio.DataModels.DataSetStructManager.createStructureForTableInDataSet(ref ds, tableName, listColumn, true);

        }

        /// <summary>
        /// Returns true only when the flag is non-empty and does not contain "YES". For example,
        /// null gives false, "NO" gives true, and "YES" gives false.
        /// </summary>
        private static bool checkCreateActionStatus(string isCreateAction)
        {
            bool retValue = true;
            retValue =(!(string.IsNullOrEmpty(isCreateAction) || (isCreateAction.Contains("YES"))));
            return (retValue);
        }
        private void tst()
        {

            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Lists the distinct finance sources that appear on journal rows with a pay item. This
        /// fills SFIN, the parent table of the DEP relation.
        /// </summary>
        public static StringBuilder createSqlTextForGetSFin(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
           
            sb.Append("select distinct ");
            sb.Append(" sfin.id_sourcefinance, sfin.codesource,sfin.namesource ");

            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append("where jczp.id_snu is not null ");

            addConstrainToWhereExpression(ref filterModel, ref sb);

            sb.Append(" order by sfin.codesource,sfin.namesource ");
           
            return (sb);
        }



        /// <summary>
        /// Builds one row per (finance source, department), each holding eighteen columns: FZP,
        /// UDER and NFZP for groups 5 to 10, with each value coming from a stored procedure and
        /// coalesced to 0. When a specific ESV type is selected, the "2" procedures are called with
        /// that type as an extra argument; otherwise the plain ones are called. Both branches
        /// return the same column names.
        /// </summary>
        public static StringBuilder createSqlTextForJournalCalcInfo(FilterModel filterModel,bool hasSFin)
        {
            StringBuilder sb = new StringBuilder();


            string isUseTypeEsv = FilterModel.getConstrainFromFilterModel("ISUSETYPEESV", filterModel);
            string iD_typeEsv = FilterModel.getConstrainFromFilterModel("ID_TYPEESV", filterModel);
            if (!(string.IsNullOrEmpty(isUseTypeEsv) || (string.IsNullOrEmpty(iD_typeEsv))) && isUseTypeEsv.Contains("YES") && (iD_typeEsv != "-1"))
            {
                // Turns the type into numeric text, or into "null" if it is not a number, before
                // it is placed into each procedure call.
                iD_typeEsv = toSqlNumber(iD_typeEsv);

                sb.Append("select distinct sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep, ");
                sb.Append(" coalesce( (select summa from get_SUM_PROFTAX2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",5)),0) as FZP_TP5, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",5)),0) as NFZP_TP5, ");
                sb.Append(" coalesce( (select summa from GET_SUM_PROFTAX_UDER2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",5,762)),0) as UDER_TP5, ");

                sb.Append(" coalesce( (select summa from get_SUM_ESV_FIZ_GOS_NOT_SICK2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",6)),0) as FZP_TP6, ");
                sb.Append(" coalesce( (select summa from GET_SUM_ESV_FZ_GOS_NT_SICK_UDR2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",6,320)),0) as UDER_TP6, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",6)),0) as NFZP_TP6, ");

                sb.Append(" coalesce( (select summa from get_SUM_ESV_SICK2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",7)),0) as FZP_TP7, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",7)),0) as NFZP_TP7, ");
                sb.Append(" coalesce( (select summa from GET_SUM_ESV_SICK_UDER2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",7,300)),0) as UDER_TP7, ");

                sb.Append(" coalesce( (select summa from get_SUM_FZP_INVALID_NOT_SICK2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",8)),0) as FZP_TP8, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",8)),0) as NFZP_TP8, ");
                sb.Append(" coalesce( (select summa from GET_SUM_FZP_INVLID_NT_SICK_UDR2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",8,320)),0) as UDER_TP8, ");

                sb.Append(" coalesce( (select summa from get_SUM_ESV_CPH2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",9)),0) as FZP_TP9, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",9)),0) as NFZP_TP9, ");
                sb.Append(" coalesce( (select summa from GET_SUM_ESV_CPH_UDER2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",9,305)),0) as UDER_TP9, ");

                sb.Append(" coalesce( (select summa from get_SUM_VOEN_ATT2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",10)),0) as FZP_TP10, ");
                sb.Append(" coalesce( (select summa from GET_SUM_VOEN_ATT_UDER2(sfin.id_sourcefinance,dep.id_departmants," + iD_typeEsv + ",10,310)),0) as UDER_TP10, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp2(sfin.id_sourcefinance,dep.id_departmants,"+iD_typeEsv+",10)),0) as NFZP_TP10 ");

            }
            else
            {

                sb.Append("select distinct sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep, ");
                sb.Append(" coalesce( (select summa from get_SUM_PROFTAX(sfin.id_sourcefinance,dep.id_departmants,5)),0) as FZP_TP5, ");
                sb.Append(" coalesce( (select summa from GET_SUM_PROFTAX_UDER(sfin.id_sourcefinance,dep.id_departmants,5,762)),0) as UDER_TP5, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,5)),0) as NFZP_TP5, ");

                sb.Append(" coalesce( (select summa from get_SUM_ESV_FIZ_GOS_NOT_SICK(sfin.id_sourcefinance,dep.id_departmants,6)),0) as FZP_TP6, ");
                sb.Append(" coalesce( (select summa from GET_SUM_ESV_FIZ_GOS_NT_SICK_UDR(sfin.id_sourcefinance,dep.id_departmants,6,320)),0) as UDER_TP6, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,6)),0) as NFZP_TP6, ");

                sb.Append(" coalesce( (select summa from get_SUM_ESV_SICK(sfin.id_sourcefinance,dep.id_departmants,7)),0) as FZP_TP7, ");
                sb.Append(" coalesce( (select summa from GET_SUM_ESV_SICK_UDER(sfin.id_sourcefinance,dep.id_departmants,7,300)),0) as UDER_TP7, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,7)),0) as NFZP_TP7, ");

                sb.Append(" coalesce( (select summa from get_SUM_FZP_INVALID_NOT_SICK(sfin.id_sourcefinance,dep.id_departmants,8)),0) as FZP_TP8, ");
                sb.Append(" coalesce( (select summa from GET_SUM_FZP_INVALID_NT_SICK_UDR(sfin.id_sourcefinance,dep.id_departmants,8,320)),0) as UDER_TP8, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,8)),0) as NFZP_TP8, ");

                sb.Append(" coalesce( (select summa from get_SUM_ESV_CPH(sfin.id_sourcefinance,dep.id_departmants,9)),0) as FZP_TP9, ");
                sb.Append(" coalesce( (select summa from GET_SUM_ESV_CPH_UDER(sfin.id_sourcefinance,dep.id_departmants,9,305)),0) as UDER_TP9, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,9)),0) as NFZP_TP9, ");

                sb.Append(" coalesce( (select summa from get_SUM_VOEN_ATT(sfin.id_sourcefinance,dep.id_departmants,10)),0) as FZP_TP10, ");
                sb.Append(" coalesce( (select summa from GET_SUM_VOEN_ATT_UDER(sfin.id_sourcefinance,dep.id_departmants,10,310)),0) as UDER_TP10, ");
                sb.Append(" coalesce( (select summa from get_sum_nfzp(sfin.id_sourcefinance,dep.id_departmants,10)),0) as NFZP_TP10 ");

            }
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");

            sb.Append(" where jczp.id_snu is not null ");

            addConstrainToWhereExpression(ref filterModel, ref sb);
            // Grouping on all four selected columns makes each (source, department) pair appear
            // once, which the composite HASSFIN relation relies on.
            sb.Append(" group by sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep ");
            sb.Append(" order by sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep ");
            
            return sb;
        }

        /// <summary>
        /// Lists the distinct (finance source, department) pairs for DEP. DEP is both a child of
        /// SFIN and the parent of HASSFIN.
        /// </summary>
        private StringBuilder createSqlTextForGetDepList(FilterModel filterModel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct sfin.id_sourcefinance,dep.id_departmants,dep.codedep,dep.namedep ");
            sb.Append(" from journalcalczp  jczp ");
            sb.Append(" left join sotrudnik sotr on jczp.id_sotrudnik=sotr.id_sotrudnik ");
            sb.Append(" left join snu s on s.id_snu=jczp.id_snu ");
            sb.Append(" left join departmants dep on dep.id_departmants=sotr.id_departmants ");
            sb.Append(" left join SOURCEFINANCE sfin on sfin.ID_SOURCEFINANCE=jczp.ID_SOURS ");
            sb.Append(" where jczp.id_snu is not null ");

            addConstrainToWhereExpression(ref filterModel, ref sb);
            sb.Append(" order by sfin.codesource,dep.codedep ");
            return sb;
        }

        /// <summary>
        /// Appends the single-department filter first and then the department-code-list filter.
        /// Each one is added only if its flag is set, so either, both or neither may appear.
        /// </summary>
        private static void addConstrainToWhereExpression(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            addAndDepartmantIdConstrain(ref filterModel, ref sqlText);
            addAndDepartmantCodeListConstrain(ref filterModel, ref sqlText);
        }

        /// <summary>
        /// When ISDEPARTMANTSLIST contains "YES", keeps only the department codes from CODEDEPLIST.
        /// For example, "3,,5" splits into "3" and "5", which adds " and ( dep.codedep in (3,5) )".
        /// A non-numeric entry becomes null and matches nothing.
        /// </summary>
        private static void addAndDepartmantCodeListConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isAllObject = FilterModel.getConstrainFromFilterModel("ISDEPARTMANTSLIST", filterModel);
            string CodeDepList = FilterModel.getConstrainFromFilterModel("CODEDEPLIST", filterModel);
            if (!(string.IsNullOrEmpty(isAllObject) || string.IsNullOrEmpty(CodeDepList)))
            {
                string[] arrCodeDep = CodeDepList.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                if ((isAllObject.Contains("YES")) && (arrCodeDep.Length > 0))
                {
                    sqlText.Append(" and (");
                    StringBuilder arrTextCodeDep = new StringBuilder(toSqlNumber(arrCodeDep[0]));

                    for (int k = 1; k < arrCodeDep.Length; k++)
                    {
                        arrTextCodeDep.Append(",");
                        arrTextCodeDep.Append(toSqlNumber(arrCodeDep[k]));
                    }
                    sqlText.Append(" dep.codedep in (" + arrTextCodeDep.ToString() + ")");

                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// When ISONEDEPARTMANT contains "YES" and ID_DEPARTMANTS is present, limits the rows to
        /// that department id, for example " and ( dep.id_departmants = 12 )".
        /// </summary>
        private static void addAndDepartmantIdConstrain(ref FilterModel filterModel, ref StringBuilder sqlText)
        {
            string isOnlyDepartmant = FilterModel.getConstrainFromFilterModel("ISONEDEPARTMANT", filterModel);
            string iD_Department = FilterModel.getConstrainFromFilterModel("ID_DEPARTMANTS", filterModel);
            if (!(string.IsNullOrEmpty(isOnlyDepartmant) || string.IsNullOrEmpty(iD_Department)))
            {
                if ((isOnlyDepartmant.Contains("YES")))
                {
                    sqlText.Append(" and (");

                    sqlText.Append(" dep.id_departmants = " + toSqlNumber(iD_Department));

                    sqlText.Append(" )");
                }
            }
        }

        /// <summary>
        /// Returns the trimmed input if it parses as an invariant-culture decimal with optional
        /// sign, surrounding spaces and a point; otherwise it returns the SQL literal null. For
        /// example, " -3.5 " gives "-3.5", while "1,5" and "abc" both give "null".
        /// </summary>
        private static string toSqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value.Trim();
            }
            return "null";
        }

        /// <summary>
        /// Prepares text for use inside a quoted SQL literal by doubling each single quote; null
        /// becomes an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string toSqlString(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
